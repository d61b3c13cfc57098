/*
 * A touch-screen sale-order screen that puts an order grid on the left, tabbed restaurant menus
 * with modifier buttons on the right, and a row of action buttons below. Nearly every action is
 * handed on to the embedded RestuOrderGrid: modifier, menu-item and action-button clicks are
 * passed through with their original sender, and the grid's five events are raised again from this
 * control. The control does its own work in three places. Load builds one menu tab per allowed
 * menu and sets up the department map for reports. The view size drives fonts, images and row and
 * column sizes for the grid, the buttons and every menu tab. F4 and the switch-user button add
 * keyboard payment and re-filter the menus for each user. The constructor must run
 * InitializeComponent before the property setters can pass values on to the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSaleOrderControl3 : UserControl
    {
        #region VIEW FIELDS ....

        /// <summary>
        /// Handle of the owner form, resolved on the first key press
        /// </summary>
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;

        /// <summary>
        /// Payment Shortcut label shown on the "btnPay" button
        /// </summary>
        protected CNotification lblShortCutF4PayCash = new CNotification() { Text = "F4" };

        /// <summary>
        /// View Size determines the View's Font and Controls sizes
        /// </summary>
        protected enSize m_ViewSize = enSize.normal;
        
        /// <summary>
        /// Backing fields for the public properties below. Each setter also copies its value to
        /// ctrlRestuOrderGrid when that field is non-null; a value set while the grid is still null
        /// is kept only here.
        /// </summary>
        protected bool m_ViewOnly;
        protected enView m_ViewMode;
        /// <summary>
        /// The DefaultValue attribute on OrderSourceType only guides designer serialization. This
        /// field starts at the enum's zero value, and Load and SetViewSize branch on it.
        /// </summary>
        private enRestuOrderSourceType m_OrderSourceType;
        /// <summary>
        /// -1 is the "no floor" value and matches the DefaultValue(-1) on FloorId; TableOrRoomId
        /// below follows the same convention.
        /// </summary>
        private int m_FloorId = -1;
        private string m_FloorName = "";
        private int m_TableOrRoomId = -1;
        private string m_TableOrRoomName = "";
        private VMAccounts m_Customer;
        private VMRestuOrder m_RestuOrder;
        private VMOrderDeliveryDetails m_OrderDeliveryDetails;
        private VMOrderDeliveryAddress m_OrderDeliveryAddress;
        private List<RestuSaleOrderItemsGroup> m_RestuOrderItems = new List<RestuSaleOrderItemsGroup>();


        /// <summary>
        /// Row indexes into tblMain as laid out by InitializeComponent: the split container is in
        /// row 0 and the button panel in row 1. tblMainSize changes the height of row 1.
        /// </summary>
        public const int TBL_MAIN_ROW_INDEX_CONTROLS = 0;
        public const int TBL_MAIN_ROW_INDEX_BUTTONS = 1;

        /// <summary>
        /// lblMenuName sits in row 0 of tblMenu. SetViewSize resizes that row for each view size.
        /// </summary>
        public const int ROW_INDEX_MENU_NAME = 0;

        public const int COL_INDEX_PNL_MODIFIERS = 0;
        /// <summary>
        /// btnFlipMenu is placed in row 2 of tblModifiers. SetViewSize sets that row's absolute
        /// height.
        /// </summary>
        public const int ROW_INDEX_BTN_FLIP_MENU = 2;


        /// <summary>
        /// Mirrors the read-only flag to the grid. The setter does not touch this control's own
        /// buttons.
        /// </summary>
        public virtual Boolean _ViewOnly
        {
            get
            {
                return m_ViewOnly;
            }
            set
            {
                m_ViewOnly = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid._ViewOnly = value;
                }
            }
        }

        public virtual enView _ViewMode
        {
            get
            {
                return m_ViewMode;
            }
            set
            {
                m_ViewMode = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid._ViewMode = value;
                }
            }
        }

        /// <summary>
        /// Setting the view size re-applies the whole layout at once through SetViewSize. It must
        /// therefore only be set after InitializeComponent has created the child controls.
        /// </summary>
        public virtual enSize _ViewSize
        {
            get
            {
                return m_ViewSize;
            }
            set
            {
                m_ViewSize = value;

                SetViewSize();
            }
        }


        /// <summary>
        /// Besides being passed to the grid, this value picks the caption and icon of
        /// btnPickOrDeliverOrServe in Load and its icon in SetViewSize.
        /// </summary>
        [System.ComponentModel.DefaultValue(typeof(enRestuOrderSourceType), "TakeAway")]
        public enRestuOrderSourceType OrderSourceType
        {
            get
            {
                return m_OrderSourceType;
            }
            set
            {
                m_OrderSourceType = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.OrderSourceType = value;
                }
            }
        }

        [System.ComponentModel.DefaultValue(-1)]
        public int FloorId
        {
            get
            {
                return m_FloorId;
            }
            set
            {
                m_FloorId = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.FloorId = value;
                }
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string FloorName
        {
            get
            {
                return m_FloorName;
            }
            set
            {
                m_FloorName = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.FloorName = value;
                }
            }
        }

        [System.ComponentModel.DefaultValue(-1)]
        public int TableOrRoomId
        {
            get
            {
                return m_TableOrRoomId;
            }
            set
            {
                m_TableOrRoomId = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.TableOrRoomId = value;
                }
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string TableOrRoomName
        {
            get
            {
                return m_TableOrRoomName;
            }
            set
            {
                m_TableOrRoomName = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.TableOrRoomName = value;
                }
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public VMAccounts Customer
        {
            get
            {
                return m_Customer;
            }
            set
            {
                m_Customer = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.Customer = value;
                }
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public VMOrderDeliveryDetails OrderDeliveryDetails
        {
            get
            {
                return m_OrderDeliveryDetails;
            }
            set
            {
                m_OrderDeliveryDetails = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.OrderDeliveryDetails = value;
                }
            }
        }

        [System.ComponentModel.DefaultValue(null)]
        public VMOrderDeliveryAddress OrderDeliveryAddress
        {
            get
            {
                return m_OrderDeliveryAddress;
            }
            set
            {
                m_OrderDeliveryAddress = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.OrderDeliveryAddress = value;
                }
            }
        }

        /// <summary>
        /// The setter is private, so callers outside this class load an order through SetRestuOrder
        /// instead.
        /// </summary>
        [System.ComponentModel.DefaultValue(null)]
        public VMRestuOrder RestuOrder
        {
            get
            {
                return m_RestuOrder;
            }
            private set
            {
                m_RestuOrder = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.RestuOrder = value;
                }
            }
        }


        #endregion VIEW FIELDS


        #region VIEW CONSTRUCTOR ...

        /// <summary>
        /// InitializeComponent runs first, so that btnPay and the property targets exist before the
        /// F4 label is attached.
        /// </summary>
        public RestaurantSaleOrderControl3()
        {
            InitializeComponent();

            // The F4 label becomes a child of btnPay at (1,1), and BringToFront keeps it above the
            // button's own drawing.
            btnPay.Controls.Add(lblShortCutF4PayCash);
            lblShortCutF4PayCash.Location = new Point(1, 1);
            lblShortCutF4PayCash.BringToFront();

            // The label is moved back to (1,1) whenever btnPay is resized, for example when the
            // button row height changes in tblMainSize.
            btnPay.SizeChanged += delegate (Object sender, EventArgs e)
            {
                lblShortCutF4PayCash.Location = new Point(1, 1);
            };

            lblShortCutF4PayCash.MouseHover += delegate (Object sender, EventArgs e)
            {
                lblShortCutF4PayCash.Cursor = Cursors.Hand;
            };
            // Clicking the label works like pressing F4: it pays only while btnPay is enabled.
            lblShortCutF4PayCash.Click += lblShortCutF4PayCash_Click;
        }

        /// <summary>
        /// Runs once when the control is first shown. It localizes the captions, shares the action
        /// buttons with the grid, builds the menu tabs and sets up the department-to-item map used
        /// by reports.
        /// </summary>
        private void RestuSaleOrderControl_Load(object sender, EventArgs e)
        {

            // In the designer the method returns before any call to CClientContext or CLocale.
            if (this.IsDesignMode()) { return; }


            // Switching user only makes sense with more than one active user. With one user, or
            // none, the button is disabled.
            btnSwitchUser.Enabled = (CClientContext.Current.LinkedPOS.GetActiveUsersCount() > 1 ? true : false);

            // The designer Text values ("MENU", "PAY", "SAVE" and so on) act as locale keys.
            // Running this twice would look up the already translated text as a key.
            btnFlipMenu.Text = CLocale.GetTextByName(btnFlipMenu.Text);

            btnPay.Text = CLocale.GetTextByName(btnPay.Text);
            btnSave.Text = CLocale.GetTextByName(btnSave.Text);
            btnPrintKOT.Text = CLocale.GetTextByName(btnPrintKOT.Text);
            btnPrepare.Text = CLocale.GetTextByName(btnPrepare.Text);
            btnPrintOrder.Text = CLocale.GetTextByName(btnPrintOrder.Text);
            btnClear.Text = CLocale.GetTextByName(btnClear.Text);
            btnVoid.Text = CLocale.GetTextByName(btnVoid.Text);


            // The grid gets direct references to these buttons. btnPay and the others start
            // disabled in the designer, so their Enabled state after this point is up to the code
            // that holds these references.
            ctrlRestuOrderGrid.btnPay = btnPay;
            ctrlRestuOrderGrid.btnSave = btnSave;
            ctrlRestuOrderGrid.btnPrepare = btnPrepare;
            ctrlRestuOrderGrid.btnPickOrDeliverOrServe = btnPickOrDeliverOrServe;
            ctrlRestuOrderGrid.btnPrintOrder = btnPrintOrder;
            ctrlRestuOrderGrid.btnClear = btnClear;
            ctrlRestuOrderGrid.btnVoid = btnVoid;


            // Picks the localized caption and icon for the pickup/serve/deliver button from the
            // order source. For any other source type the designer's "SERVE" text and icon are
            // left unchanged.
            if (this.OrderSourceType == enRestuOrderSourceType.TakeAway)
            {
                btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("PICKUP");
                btnPickOrDeliverOrServe.Image = Properties.Resources.pickup32x32;
            }
            else if ((this.OrderSourceType == enRestuOrderSourceType.DiningIn) || (this.OrderSourceType == enRestuOrderSourceType.BarOrder))
            {
                btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("SERVE");
                btnPickOrDeliverOrServe.Image = Properties.Resources.serve32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.HomeDelivery)
            {
                btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("DELIVER");
                btnPickOrDeliverOrServe.Image = Properties.Resources.delivery32x32;
            }


            // The first tab always shows the globally selected menu. It is added before the menu
            // list is loaded and filtered, so it stays even when menu security would filter out
            // that name.
            var TabPage = new TabPage()
            {
                Text = CClientGlobal.RESTU_SELECTED_MENU,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };

            RestaurantSaleOrderMenuControl3 ctrlRestuMenu = new RestaurantSaleOrderMenuControl3()
            {
                MenuName = CClientGlobal.RESTU_SELECTED_MENU
            };
            ctrlRestuMenu._OnMenuItemClick += btnMenuItem_Click;
            TabPage.Controls.Add(ctrlRestuMenu);
            ctrlRestuMenu.Dock = DockStyle.Fill;
            // Added once it holds its menu: Mono raises SelectedIndexChanged when the first tab is added.
            tabCtrlAllMenus.TabPages.Add(TabPage);

            // The heading is set directly here because the tab control's SelectedIndexChanged
            // handler may not run for this first tab.
            lblMenuName.Text = CClientGlobal.RESTU_SELECTED_MENU;


            //Load all menu names 
            List<VMRestuMenuName> allMenu = null;
            // Fills allMenu by reference. If it comes back null or empty, no extra tabs are
            // created.
            CClientContext.Current.LinkedPOS.GetMenuList(ref allMenu);

            if( allMenu?.Count > 0)
            {
                // With restaurant menu security on, each menu name is checked case-insensitively
                // against the current user's allowed list. If that list comes back null, nothing
                // is filtered.
                if(CRuntimeSettings.EnableRetaurantMenuSecurity)
                {
                    //Get user specific menu.
                    List<String> userMenu = null;
                    CClientContext.Current.LinkedPOS.GetUserRestuMenu(CClientContext.Current.LinkedPOS.CurrentUser.UserId, ref userMenu);


                    if( userMenu != null)
                    {
                        // The loop removes in place while iterating. The k-- after RemoveAt makes
                        // the next pass look again at the item that slid into the freed index.
                        // Example: allMenu [A,B,C] with userMenu [a,c] removes B at k=1, k drops
                        // to 0 then rises to 1, and C is checked next.
                        for(var k=0; k < allMenu.Count; k++)
                        {
                            bool isFound = false;
                            foreach(var um in userMenu)
                            {
                                if (String.Compare(allMenu[k].MenuName, um, true) == 0) 
                                {
                                    isFound = true; break;
                                }
                            }

                            if(!isFound) //only show menu names that are allowed
                            {
                                // A menu missing from the user's list is hidden only when
                                // CheckAnyPermissions(0) does not return OK.
                                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0) !=enReturnCode.OK)
                                {
                                    allMenu.RemoveAt(k);
                                    k--;
                                }
                            }
                        }
                    }
                }

                // Creates one tab per remaining menu. This tab page is added to the tab control
                // before its menu control is placed inside it, which is the opposite order to the
                // first tab.
                for(int k=0; k < allMenu.Count; k++)
                {
                    // The comparison ignores case, so "Bar" and "BAR" both count as the
                    // already-added first menu and are skipped.
                    if (String.Compare(CClientGlobal.RESTU_SELECTED_MENU, allMenu[k].MenuName, true) != 0)   //the above manually added first menu has same name!  //do not create again in that case!
                    {
                        TabPage = new TabPage()
                        {
                            Text = allMenu[k].MenuName,
                            Padding = new Padding(0),
                            Margin = new Padding(0)
                        };
                        tabCtrlAllMenus.TabPages.Add(TabPage);

                        ctrlRestuMenu = new RestaurantSaleOrderMenuControl3()
                        {
                            MenuName = allMenu[k].MenuName
                        };
                        ctrlRestuMenu._OnMenuItemClick += btnMenuItem_Click;
                        TabPage.Controls.Add(ctrlRestuMenu);
                        ctrlRestuMenu.Dock = DockStyle.Fill;
                    }
                }
            }
            // Flipping needs at least two tabs. With only the first tab the button is disabled.
            btnFlipMenu.Enabled = (tabCtrlAllMenus.TabPages.Count > 1) ? true : false;




            //Load Restu Dept Report Filter Settings
            SortedList<int, VMRestuDepartments> depts = null;
            // Loads the departments for the current user's offices. If none come back,
            // SetRestuDepartmentMap is never called from here.
            CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref depts);
            if(depts?.Count > 0)
            {
                Dictionary<int, VMRestuDepartments> deptsMap = new Dictionary<int, VMRestuDepartments>();
                foreach(var d in depts)
                {
                    // Dictionary.Add throws ArgumentException if two departments share the same
                    // RestuDepartmentIdPK.
                    deptsMap.Add(d.Value.RestuDepartmentIdPK, d.Value);
                }

                List<VMRestuDepartmentMenu> deptItems = null;
                CClientContext.Current.LinkedPOS.GetRestuDepartmentItems(ref deptItems);
                // Item ids are matched without regard to case, so "ab1" and "AB1" map to the same
                // entry.
                Dictionary<string, VMRestuDepartments> itemsMap = new Dictionary<string, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);
                if (deptItems?.Count > 0)
                {
                    foreach(var i in deptItems)
                    {
                        // Items whose department id is not in deptsMap are skipped. The indexer
                        // assignment below means that if an item appears under several
                        // departments, the last one read wins.
                        if (deptsMap.TryGetValue(i.RestuDepartmentIdFK, out var dept))
                        {
                            itemsMap[i.ItemIdFK] = dept;
                        }
                    }
                }
                // This runs even when deptItems is empty. In that case the report manager receives
                // the departments with an empty item map.
                CReportManagerEx.SetRestuDepartmentMap(deptsMap, itemsMap);
            }

        }

        /// <summary>
        /// Both the size handler and the font handler re-apply the button-row height for the
        /// current view size.
        /// </summary>
        private void RestuSaleOrderControl_SizeChanged(object sender, EventArgs e)
        {
            tblMainSize(_ViewSize);
        }

        private void RestuSaleOrderControl_FontChanged(object sender, EventArgs e)
        {
            tblMainSize(_ViewSize);
        }


        /// <summary>
        /// Handles F4 as a pay shortcut without consuming it: the method always returns the base
        /// result, so other shortcut handling still sees every key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are only acted on, and logged through Trace, while this application is the
            // active one.
            if (CWin32NativeMethods.ApplicationIsActivated())  //is the main application form active
            {
                Trace.WriteLine(Name + " : " + keyData.ToString());

                // The owner form handle is looked up on the first key press and kept from then on.
                // It stays zero until FindForm returns a form with a handle.
                if (m_OwnerFormHandle == IntPtr.Zero)
                {
                    var frm = this.FindForm();
                    if (frm != null && frm.Handle != IntPtr.Zero)
                    {
                        m_OwnerFormHandle = frm.Handle;
                    }
                }

                // F4 triggers payment only when the owner form is the foreground window, so F4
                // pressed in another window of the same application does not pay.
                if ((m_OwnerFormHandle == CWin32NativeMethods.GetForegroundWindow()) && (keyData == Keys.F4))
                {
                    lblShortCutF4PayCash_Click(this.lblShortCutF4PayCash, new EventArgs());

                    //allow base.ProcessCmdKey() to take over processing for button press shortcuts
                }
            }

            // allow default processing
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Keeps the heading in step with the selected tab and gives the newly shown menu the
        /// current view size.
        /// </summary>
        private void tabCtrlAllMenus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(tabCtrlAllMenus.SelectedTab != null)
            {
                lblMenuName.Text = tabCtrlAllMenus.SelectedTab.Text;
                // Controls[0] throws ArgumentOutOfRangeException for a page that has no child yet.
                // This is why each page gets its menu control before the tab change can be raised
                // for it.
                if (tabCtrlAllMenus.SelectedTab.Controls[0] is RestaurantSaleOrderMenuControl3 restuMenu)
                {
                    restuMenu._ViewSize = _ViewSize;
                }
            }
        }

        #endregion VIEW CONSTRUCTOR


        #region MODIFIER BUTTONS CLICK ...

        /// <summary>
        /// The five modifier handlers pass the click to the grid's method of the same name, keeping
        /// the original sender.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnADD_Click(sender, e);
        }

        private void btnEXTRA_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnEXTRA_Click(sender, e);
        }

        private void btnLIGHT_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnLIGHT_Click(sender, e);
        }

        private void btnNO_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnNO_Click(sender, e);
        }

        private void btnFREE_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnFREE_Click(sender, e);
        }

        #endregion MODIFIER BUTTONS CLICK


        #region LAYOUT ...

        /// <summary>
        /// Applies _ViewSize everywhere in one pass: grid, button-row height, action-button text
        /// and image layout, fonts and icons, modifier buttons, menu heading and column widths, and
        /// finally every menu tab.
        /// </summary>
        protected void SetViewSize()
        {
            if (ctrlRestuOrderGrid != null)
            {
                ctrlRestuOrderGrid._ViewSize = _ViewSize;
            }

            // The button-row height is applied before the fonts and images below are changed.
            tblMainSize(_ViewSize);

            // The pickup icon is the fallback. Serve is used for DiningIn and BarOrder, and
            // delivery for HomeDelivery, matching the choice made in Load; the button caption
            // itself is not changed here.
            var pUpDownImg = Properties.Resources.pickup32x32;
            if ((this.OrderSourceType == enRestuOrderSourceType.DiningIn) || (this.OrderSourceType == enRestuOrderSourceType.BarOrder))
            {
                pUpDownImg = Properties.Resources.serve32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.HomeDelivery )
            {
                pUpDownImg = Properties.Resources.delivery32x32;
            }



            // The image-above-text layout is reset on every call. Without this, moving from a
            // small size back to a larger one would keep the side-by-side layout set by the switch
            // below.
            btnPay.TextImageRelation = TextImageRelation.ImageAboveText;
            btnSave.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPrepare.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPickOrDeliverOrServe.TextImageRelation = TextImageRelation.ImageAboveText;
            btnPrintOrder.TextImageRelation = TextImageRelation.ImageAboveText;
            btnClear.TextImageRelation = TextImageRelation.ImageAboveText;
            btnVoid.TextImageRelation = TextImageRelation.ImageAboveText;

            btnPay.ImageAlign = ContentAlignment.TopCenter;
            btnSave.ImageAlign = ContentAlignment.TopCenter;
            btnPrepare.ImageAlign = ContentAlignment.TopCenter;
            btnPickOrDeliverOrServe.ImageAlign = ContentAlignment.TopCenter;
            btnPrintOrder.ImageAlign = ContentAlignment.TopCenter;
            btnClear.ImageAlign = ContentAlignment.TopCenter;
            btnVoid.ImageAlign = ContentAlignment.TopCenter;

            btnPay.TextAlign = ContentAlignment.BottomCenter;
            btnSave.TextAlign = ContentAlignment.BottomCenter;
            btnPrepare.TextAlign = ContentAlignment.BottomCenter;
            btnPickOrDeliverOrServe.TextAlign = ContentAlignment.BottomCenter;
            btnPrintOrder.TextAlign = ContentAlignment.BottomCenter;
            btnClear.TextAlign = ContentAlignment.BottomCenter;
            btnVoid.TextAlign = ContentAlignment.BottomCenter;

            // Only the two smallest sizes put the image beside the text with the text on the
            // right, to fit the shorter button row.
            switch (_ViewSize)
            {
                case enSize.smaller7x5:
                case enSize.small8x6:
                    btnPay.TextImageRelation = TextImageRelation.ImageBeforeText;
                    btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
                    btnPrepare.TextImageRelation = TextImageRelation.ImageBeforeText;
                    btnPickOrDeliverOrServe.TextImageRelation = TextImageRelation.ImageBeforeText;
                    btnPrintOrder.TextImageRelation = TextImageRelation.ImageBeforeText;
                    btnClear.TextImageRelation = TextImageRelation.ImageBeforeText;
                    btnVoid.TextImageRelation = TextImageRelation.ImageBeforeText;

                    btnPay.TextAlign = ContentAlignment.MiddleRight;
                    btnSave.TextAlign = ContentAlignment.MiddleRight;
                    btnPrepare.TextAlign = ContentAlignment.MiddleRight;
                    btnPickOrDeliverOrServe.TextAlign = ContentAlignment.MiddleRight;
                    btnPrintOrder.TextAlign = ContentAlignment.MiddleRight;
                    btnClear.TextAlign = ContentAlignment.MiddleRight;
                    btnVoid.TextAlign = ContentAlignment.MiddleRight;
                    break;
            }

            // Each icon is rebuilt from its original 32x32 resource rather than from the button's
            // current image, so repeated resizes do not lose quality.
            btnFlipMenu.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            btnFlipMenu.Image = CImageUtility.ResizeImage(Properties.Resources.flip_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));


            btnPay.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            btnSave.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            btnPrepare.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            btnPickOrDeliverOrServe.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            btnPrintOrder.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            btnClear.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            btnVoid.Font = CLayoutConstants.GetButtonFont(_ViewSize);


            btnPay.Image = CImageUtility.ResizeImage(Properties.Resources.cash_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            btnSave.Image = CImageUtility.ResizeImage(Properties.Resources.save_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            btnPrepare.Image = CImageUtility.ResizeImage(Properties.Resources.kitchen_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            btnPickOrDeliverOrServe.Image = CImageUtility.ResizeImage(pUpDownImg, CLayoutConstants.GetButtonImageSize(_ViewSize));
            btnPrintOrder.Image = CImageUtility.ResizeImage(Properties.Resources.print_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            btnClear.Image = CImageUtility.ResizeImage(Properties.Resources.refresh_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            btnVoid.Image = CImageUtility.ResizeImage(Properties.Resources.cancel_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));

            lblShortCutF4PayCash.Font = CLayoutConstants.GetShortcutFont(_ViewSize);

            lblMenuName.Font = CLayoutConstants.GetMenuNameFont(_ViewSize);

            btnADD.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);
            btnEXTRA.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);
            btnLIGHT.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);
            btnNO.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);
            btnFREE.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);

            btnADD.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);
            btnEXTRA.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);
            btnLIGHT.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);
            btnNO.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);
            btnFREE.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);

            // Sets the width of the modifier column, the height of the menu heading and the height
            // of the flip-button row. For example, extraLarge10x7 gives 135 / 40 / 70 and
            // smaller7x5 gives 105 / 25 / 50.
            switch (_ViewSize)
            {
                case enSize.smaller7x5:
                    tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 105;
                    tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 25;

                    tblModifiers.RowStyles[ROW_INDEX_BTN_FLIP_MENU].Height = 50;
                    break;

                case enSize.small8x6:
                    tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 110;
                    tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 30;

                    tblModifiers.RowStyles[ROW_INDEX_BTN_FLIP_MENU].Height = 55;
                    break;
                // The default case covers normal and any other size: 115 / 35 / 60. C# matches
                // case labels regardless of their order, so placing default here does not stop the
                // two cases below it from matching.
                default: 
                    tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 115;
                    tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 35;

                    tblModifiers.RowStyles[ROW_INDEX_BTN_FLIP_MENU].Height = 60;
                    break;
                case enSize.larger9x7: 
                    tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 125;
                    tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 35;

                    tblModifiers.RowStyles[ROW_INDEX_BTN_FLIP_MENU].Height = 65;
                    break;
                case enSize.extraLarge10x7: 
                    tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 135;
                    tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 40;

                    tblModifiers.RowStyles[ROW_INDEX_BTN_FLIP_MENU].Height = 70;
                    break;
            }


            // Pushes the size into every tab's menu control, not just the selected one, so
            // flipping tabs shows menus that are already scaled.
            foreach ( var tab in tabCtrlAllMenus.TabPages )
            {
                if (tab is TabPage page && page.Controls[0] is RestaurantSaleOrderMenuControl3 menu)
                {
                    menu._ViewSize = _ViewSize;
                }
            }
        }

        /// <summary>
        /// The base class has no settings to save and returns an empty dictionary; SetViewSettings
        /// below likewise ignores its input. Both are virtual so a derived view can override them.
        /// </summary>
        public virtual Dictionary<string, string> GetViewSettings()
        {
            return new Dictionary<string, string>();
        }

        public virtual void SetViewSettings(Dictionary<string, string> viewSettings)
        { }

        #endregion LAYOUT 


        #region EVENTS ...

        /// <summary>
        /// These events are raised again, with the same arguments, whenever the embedded grid
        /// raises its own event of the same name.
        /// </summary>
        public event OrderCustomerChanged OnCustomerChanged;

        public event RestuOrderReset OnRestuOrderReset;

        public event RestuOrderChanged OnRestuOrderChanged;

        public event RestuOrderCancelled OnRestuOrderCancelled;

        public event OrderDeliveryRiderSelected OnOrderDeliveryRiderSelected;

        #endregion EVENTS ...


        #region PUBLIC FUNCTIONS ...

        /// <summary>
        /// Passes the order and its optional customer and delivery data to the grid and returns the
        /// grid's result. This control's own RestuOrder, Customer and delivery fields are not
        /// updated by this call.
        /// </summary>
        public bool SetRestuOrder(VMRestuOrder _RestuOrder, VMAccounts _Account=null, VMOrderDeliveryDetails _OrderDeliveryDetails = null, VMOrderDeliveryAddress _OrderDeliveryAddress = null)
        {
            return ctrlRestuOrderGrid.SetRestuOrder(_RestuOrder, _Account, _OrderDeliveryDetails, _OrderDeliveryAddress);
        }

        public void PrintDeliveryOrderForRider()
        {
            ctrlRestuOrderGrid.PrintDeliveryOrderForRider();
        }

        #endregion PUBLIC FUNCTIONS ...


        #region PROTECTED FUNCTIONS ...

        /// <summary>
        /// The parameter has the same name as the _ViewSize property and hides it, so the switch
        /// uses the value passed in. The designer height of 70 is replaced on the first call.
        /// </summary>
        private void tblMainSize(enSize _ViewSize)
        {
            try
            {
                // Button-row heights: smaller7x5 gives 50, small8x6 gives 60, larger9x7 gives 78,
                // extraLarge10x7 gives 81, and normal or any other value gives 75. Any exception
                // raised while setting the height is swallowed by the empty catch.
                switch (_ViewSize )
                {
                    case enSize.smaller7x5: 
                        tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 50;
                        break;

                    case enSize.small8x6:
                        tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 60;
                        break;
                    default: 
                        tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 75;
                        break;
                    case enSize.larger9x7: 
                        tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 78;
                        break;
                    case enSize.extraLarge10x7: 
                        tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 81;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps all common error codes to the appropriate dialog type
        /// </summary>
        /// <param name="_ReturnCode"></param>
        private void HandleError(enReturnCode _ReturnCode)
        {
            // The INTERNAL_ERROR cases and the default case all make the same call, passing a text
            // looked up in MsgMap.INST by the current language's ISO2 code and the return code as
            // the second argument. Only the invalid selling price case passes a fixed English
            // sentence instead.
            switch (_ReturnCode)
            {
                case enReturnCode.INTERNAL_ERROR:
                case enReturnCode.INTERNAL_ERROR1:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString()
                        , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;
                case enReturnCode.INTERNAL_ERROR2:
                case enReturnCode.INTERNAL_ERROR3:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;
                case enReturnCode.RESTU_MENU_ITEM_ERR_INVALID_SELLING_PRICE:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString()
                           , "Selling Price must be greater than 0."));
                    break;
                default:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString()
                        , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;
            }
        }

        #endregion PROTECTED FUNCTIONS ...


        #region SHORTCUT KEYS ...

        /// <summary>
        /// Shared by the F4 key and clicks on the F4 label. Returning while btnPay is disabled
        /// means the shortcut can never pay when the button itself could not be clicked.
        /// </summary>
        public void lblShortCutF4PayCash_Click(object sender, EventArgs e)
        {
            if (!btnPay.Enabled)
            {
                return;
            }

            btnPay_Click(btnPay, e);
        }

        #endregion SHORTCUT KEYS


        #region RestuOrder GRID EVENTS ....

        /// <summary>
        /// Each grid handler checks for subscribers before raising the event, so with no
        /// subscribers the grid's notification is simply dropped.
        /// </summary>
        private void ctrlRestuOrderGrid_OnCustomerChanged(VMAccounts _Customer)
        {
            if (OnCustomerChanged != null)
            {
                OnCustomerChanged(_Customer);
            }
        }

        private void ctrlRestuOrderGrid_OnRestuOrderReset()
        {
            if (OnRestuOrderReset != null)
            {
                OnRestuOrderReset();
            }
        }

        private void ctrlRestuOrderGrid_OnRestuOrderChanged(VMRestuOrder _RestuOrder)
        {
            if (OnRestuOrderChanged != null)
            {
                OnRestuOrderChanged(_RestuOrder);
            }
        }

        private void ctrlRestuOrderGrid_OnRestuOrderCancelled(VMRestuOrder _RestuOrder)
        {
            if (OnRestuOrderCancelled != null)
            {
                OnRestuOrderCancelled(_RestuOrder);
            }
        }

        private void ctrlRestuOrderGrid_OnOrderDeliveryRiderSelected(VMRestuOrder _RestuOrder)
        {
            if (OnOrderDeliveryRiderSelected != null)
            {
                OnOrderDeliveryRiderSelected(_RestuOrder);
            }
        }

        #endregion RestuOrder GRID EVENTS ....

        /// <summary>
        /// Cycles through the tabs and wraps around. With three tabs the order is 0, 1, 2, then
        /// back to 0, and a selected index of -1 moves to 0.
        /// </summary>
        private void btnFlipMenu_Click(object sender, EventArgs e)
        {
            if(tabCtrlAllMenus.SelectedIndex < tabCtrlAllMenus.TabPages.Count - 1)
            {
                tabCtrlAllMenus.SelectedIndex = tabCtrlAllMenus.SelectedIndex + 1;
            }
            else
            {
                tabCtrlAllMenus.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Menu controls in every tab send item clicks here, and each click is passed to the grid
        /// with the menu's original sender.
        /// </summary>
        private void btnMenuItem_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The action-button handlers below pass the click straight to the grid's method of the
        /// same name.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnPay_Click(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnSave_Click(sender, e);
        }

        private void btnPrepare_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnPrepare_Click(sender, e);
        }

        private void btnPrintKOT_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnPrintKOT_Click(sender, e);
        }

        private void btnPickOrDeliverOrServe_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnPickOrDeliverOrServe_Click(sender, e);
        }
          
        private void btnPrintOrder_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnPrintOrder_Click(sender, e);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnClear_Click(sender, e);
        }

        private void btnVoid_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnVoid_Click(sender, e);
        }

        private void btnSwitchUser_Click(object sender, EventArgs e)
        {
            // The user id is kept so the menus are filtered again only when menu security is on
            // and the forced switch actually changed the user.
            int cu = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

            // Forces the user-switch dialog, with the owner form returned by FindForm as the
            // argument.
            CUserAuth.SwitchUserForce(this.FindForm());

            // Re-filtering is skipped when menu security is off or when the user did not change.
            if(CRuntimeSettings.EnableRetaurantMenuSecurity && cu != CClientContext.Current.LinkedPOS.CurrentUser.UserId )
            {
                List<string> userMenu = new List<string>();
                CClientContext.Current.LinkedPOS.GetUserRestuMenu(CClientContext.Current.LinkedPOS.CurrentUser.UserId, ref userMenu);
                // A new user with no allowed menus closes the hosting form. If FindForm returns
                // null, the method ends without removing any tabs.
                if( userMenu == null || userMenu.Count == 0)
                {
                    var frm = this.FindForm();
                    if (frm != null)
                    {
                        frm.Close();
                        return;
                    }
                }
                else
                {
                    // Unlike Load, this check does not call CheckAnyPermissions: any tab whose
                    // text is not in the new user's list is removed, including the first,
                    // selected-menu tab. Tabs are never added back here, so a later switch to a
                    // user with more menus does not restore the removed ones.
                    for(var t=0; t<tabCtrlAllMenus.TabPages.Count; t++)
                    {
                        bool isFound = false;
                        for (var m = 0; m < userMenu.Count; m++)
                        {
                            if (String.Compare(userMenu[m], tabCtrlAllMenus.TabPages[t].Text, true) == 0)
                            {
                                isFound = true; break;
                            }
                        }

                        if (!isFound) //only show menu names that are allowed
                        {
                            // The t-- after RemoveAt makes the next pass look again at the tab
                            // that moved into the freed index. If none of the names match, every
                            // tab is removed.
                            tabCtrlAllMenus.TabPages.RemoveAt(t);
                            t--;
                        }
                    }
                }
            }

        }
    }
}

/*
 * Runs a restaurant order screen: the order grid on the left, a tabbed menu browser on the right
 * and a strip of action buttons below. On load it fetches the menu list and builds one tab per
 * menu, narrowing the menus by the user's assignments when menu security is on, and hands
 * department lookups to the report manager. Modifier, bottom-strip and menu-item clicks pass
 * straight to the grid with their original sender, and the grid's events are raised again from
 * this control. The order-context properties keep a copy of each value and push it into the grid.
 * Setting _ViewSize runs SetViewSize, which resizes fonts, images and table rows and walks the tab
 * tree LoadMenu built, so the two must keep the same nesting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSaleOrderControl : UserControl
    {
        /// <summary>
        /// Raised again from the grid's events of the same names by the ctrlRestuOrderGrid_*
        /// handlers below, with the same argument, so a subscriber here does not need access to the
        /// grid.
        /// </summary>
        public event OrderCustomerChanged OnCustomerChanged;
        public event RestuOrderReset OnRestuOrderReset;
        public event RestuOrderChanged OnRestuOrderChanged;
        public event RestuOrderCancelled OnRestuOrderCancelled;
        public event OrderDeliveryRiderSelected OnOrderDeliveryRiderSelected;

        /// <summary>
        /// Stores the flag and pushes it to the grid, so the grid and this control report the same
        /// view-only state; the field keeps the value even when there is no grid.
        /// </summary>
        public virtual bool _ViewOnly
        {
            get
            {
                return this.m_ViewOnly;
            }
            set
            {
                this.m_ViewOnly = value;
                if (this.ctrlRestuOrderGrid != null)
                    this.ctrlRestuOrderGrid._ViewOnly = value;
            }
        }

        /// <summary>
        /// Same store-and-forward pattern as _ViewOnly. The designer sets the grid to View1 and
        /// this field starts at View1, so both agree until the property is changed.
        /// </summary>
        public virtual enView _ViewMode
        {
            get
            {
                return this.m_ViewMode;
            }
            set
            {
                this.m_ViewMode = value;
                if (this.ctrlRestuOrderGrid != null)
                    this.ctrlRestuOrderGrid._ViewMode = value;
            }
        }

        /// <summary>
        /// Unlike the other two view properties, setting this runs SetViewSize, which forwards the
        /// size to the grid and lays out fonts, images, row heights and every menu button again;
        /// the full pass runs on each set, even when the value is unchanged.
        /// </summary>
        public virtual enSize _ViewSize
        {
            get
            {
                return this.m_ViewSize;
            }
            set
            {
                this.m_ViewSize = value;
                this.SetViewSize();
            }
        }
        /// <summary>
        /// Indicate the order source type of the pending order (restaurant only).
        /// </summary>
        [DefaultValue(typeof(enRestuOrderSourceType), "TakeAway")]
        public enRestuOrderSourceType OrderSourceType
        {
            get
            {
                return this.m_OrderSourceType;
            }
            // Only the field and the grid change here. The pickup/serve/deliver button text is
            // chosen once in Load and its icon again in SetViewSize, so a change after Load leaves
            // the button text as it was.
            set
            {
                this.m_OrderSourceType = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.OrderSourceType = value;
            }
        }

        /// <summary>
        /// Indicate the floor if present (restaurant only).
        /// </summary>
        [DefaultValue(-1)]
        public int FloorId
        {
            get
            {
                return this.m_FloorId;
            }
            // The start value -1 matches the DefaultValue attribute, so the designer does not
            // serialize an unchanged value; the setter forwards whatever it gets, with no range
            // check.
            set
            {
                this.m_FloorId = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.FloorId = value;
            }
        }

        /// <summary>
        /// Indicate the floor name if present (restaurant only).
        /// </summary>
        [DefaultValue("")]
        public string FloorName
        {
            get
            {
                return this.m_FloorName;
            }
            set
            {
                this.m_FloorName = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.FloorName = value;
            }
        }

        /// <summary>
        /// Indicate the table or room ID if present (restaurant only).
        /// </summary>
        [DefaultValue(-1)]
        public int TableOrRoomId
        {
            get
            {
                return this.m_TableOrRoomId;
            }
            set
            {
                this.m_TableOrRoomId = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.TableOrRoomId = value;
            }
        }

        /// <summary>
        /// Indicate the table or room name if present (restaurant only).
        /// </summary>
        [DefaultValue("")]
        public string TableOrRoomName
        {
            get
            {
                return this.m_TableOrRoomName;
            }
            set
            {
                this.m_TableOrRoomName = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.TableOrRoomName = value;
            }
        }
        /// <summary>
        /// Like the other context properties, the setter copies the account into the grid too.
        /// SetRestuOrder further down passes its account to the grid directly and does not touch
        /// this field.
        /// </summary>
        [DefaultValue(null)]
        public VMAccounts Customer
        {
            get
            {
                return this.m_Customer;
            }
            set
            {
                this.m_Customer = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.Customer = value;
            }
        }

        /// <summary>
        /// Indicate the order delivery details if present (restaurant only).
        /// </summary>
        [DefaultValue(null)]
        public VMOrderDeliveryDetails OrderDeliveryDetails
        {
            get
            {
                return this.m_OrderDeliveryDetails;
            }
            set
            {
                this.m_OrderDeliveryDetails = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.OrderDeliveryDetails = value;
            }
        }

        /// <summary>
        /// Indicate the order delivery address if present (restaurant only).
        /// </summary>
        [DefaultValue(null)]
        public VMOrderDeliveryAddress OrderDeliveryAddress
        {
            get
            {
                return this.m_OrderDeliveryAddress;
            }
            set
            {
                this.m_OrderDeliveryAddress = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.OrderDeliveryAddress = value;
            }
        }

        [DefaultValue(null)]
        public VMRestuOrder RestuOrder
        {
            get
            {
                return this.m_RestuOrder;
            }
            // Private setter: only this class can replace the order, and when it does, the field
            // and the grid are kept in step.
            private set
            {
                this.m_RestuOrder = value;
                if (ctrlRestuOrderGrid != null)
                    ctrlRestuOrderGrid.RestuOrder = value;
            }
        } 


        /// <summary>
        /// Handle of the form that hosts this control. ProcessCmdKey fills it the first time a key
        /// arrives while a hosting form with a created handle exists; IntPtr.Zero means none has
        /// been found yet.
        /// </summary>
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;
        /// <summary>
        /// Small F4 badge that the constructor lays into the top-left corner of the PAY button;
        /// clicking it has the same effect as pressing F4.
        /// </summary>
        protected CNotification lblShortCutF4PayCash = new CNotification() { Text = "F4", Size = new Size(40, 20) };
        /// <summary>
        /// Indices into the designer tables: tblMain row 0 holds the splitter and row 1 the button
        /// strip, tblMenu row 0 is the menu heading, divider column 0 holds the modifiers panel and
        /// tblModifiers row 2 holds the flip button. SetViewSize and tblMainSize use the same
        /// indices as literals.
        /// </summary>
        public const int TBL_MAIN_ROW_INDEX_CONTROLS = 0;
        public const int TBL_MAIN_ROW_INDEX_BUTTONS = 1;
        public const int ROW_INDEX_MENU_NAME = 0;
        public const int COL_INDEX_PNL_MODIFIERS = 0;
        public const int ROW_INDEX_BTN_FLIP_MENU = 2;
        /// <summary>
        /// Backing fields whose start values match the designer and DefaultValue settings, for
        /// example View1 and S130, the values InitializeComponent sets on the grid.
        /// </summary>
        protected bool m_ViewOnly = false;
        protected enView m_ViewMode = enView.View1;
        protected enSize m_ViewSize = enSize.S130;
        private enRestuOrderSourceType m_OrderSourceType = enRestuOrderSourceType.TakeAway;
        private int m_FloorId = -1;
        private string m_FloorName = "";
        private int m_TableOrRoomId = -1;
        private string m_TableOrRoomName = "";
        VMAccounts m_Customer;
        VMOrderDeliveryDetails m_OrderDeliveryDetails;
        VMOrderDeliveryAddress m_OrderDeliveryAddress;
        VMRestuOrder m_RestuOrder;
        private List<RestuSaleOrderItemsGroup> m_RestuOrderItems = new List<RestuSaleOrderItemsGroup>();

        /// <summary>
        /// InitializeComponent must run first because it creates btnPay, which the badge is added
        /// to. The badge sits at (1,1) and is brought to the front so it draws over the button
        /// image; the SizeChanged handler puts it back at (1,1) after each resize of the button.
        /// </summary>
        public RestaurantSaleOrderControl()
        {
            this.InitializeComponent();

            this.btnPay.Controls.Add(this.lblShortCutF4PayCash);
            this.lblShortCutF4PayCash.Location = new Point(1, 1);
            this.lblShortCutF4PayCash.BringToFront();
            this.btnPay.SizeChanged += (object sender, EventArgs e) => { this.lblShortCutF4PayCash.Location = new Point(1, 1); };

            this.lblShortCutF4PayCash.MouseHover += (object sender, EventArgs e) => { this.lblShortCutF4PayCash.Cursor = Cursors.Hand; };
            this.lblShortCutF4PayCash.Click += this.lblShortCutF4PayCash_Click;
        }

        private void RestuSaleOrderControl_Load(object sender, EventArgs e)
        {
            // Returns at once in design mode, so the designer never queries CClientContext or
            // builds menus.
            if (this.IsDesignMode())
                return;
            // Switching user is offered only when more than one user is active; with exactly one
            // active user the button stays disabled.
            this.btnSwitchUser.Enabled = CClientContext.Current.LinkedPOS.GetActiveUsersCount() > 1;
            // Each button's designer text, such as PAY, serves as the locale key. A second pass
            // would look up the already translated text, so these lines suit a single run.
            this.btnFlipMenu.Text = CLocale.GetTextByName(this.btnFlipMenu.Text);
            this.btnPay.Text = CLocale.GetTextByName(this.btnPay.Text);
            this.btnSave.Text = CLocale.GetTextByName(this.btnSave.Text);
            this.btnPrepare.Text = CLocale.GetTextByName(this.btnPrepare.Text);
            this.btnPrintOrder.Text = CLocale.GetTextByName(this.btnPrintOrder.Text);
            this.btnClear.Text = CLocale.GetTextByName(this.btnClear.Text);
            this.btnVoid.Text = CLocale.GetTextByName(this.btnVoid.Text);
            // Gives the grid references to the bottom-strip buttons, so the grid and this control
            // work on the same button instances.
            this.ctrlRestuOrderGrid.btnPay = this.btnPay;
            this.ctrlRestuOrderGrid.btnSave = this.btnSave;
            this.ctrlRestuOrderGrid.btnPrepare = this.btnPrepare;
            this.ctrlRestuOrderGrid.btnPickOrDeliverOrServe = this.btnPickOrDeliverOrServe;
            this.ctrlRestuOrderGrid.btnPrintOrder = this.btnPrintOrder;
            this.ctrlRestuOrderGrid.btnClear = this.btnClear;
            this.ctrlRestuOrderGrid.btnVoid = this.btnVoid;
            // Text and icon follow the order source type: TakeAway gives PICKUP, DineIn and Room
            // give SERVE, Delivery gives DELIVER. Any other value keeps the designer's
            // untranslated SERVE text and the serve icon.
            if (this.OrderSourceType == enRestuOrderSourceType.TakeAway)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("PICKUP");
                this.btnPickOrDeliverOrServe.Image = ElteRio.LinkedPOS.Properties.Resources.pickup32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.DineIn || this.OrderSourceType == enRestuOrderSourceType.Room)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("SERVE");
                this.btnPickOrDeliverOrServe.Image = ElteRio.LinkedPOS.Properties.Resources.serve32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.Delivery)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("DELIVER");
                this.btnPickOrDeliverOrServe.Image = ElteRio.LinkedPOS.Properties.Resources.delivery32x32;
            }
            // The selected menu gets the first tab before the menu list is fetched, so it is
            // present even if the user filter below would drop that name from the list; the
            // heading starts with its name.
            TabPage tp = new TabPage()
            {
                Text = CClientGlobal.RESTU_SELECTED_MENU,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            this.tabCtrlAllMenus.TabPages.Add(tp);
            LoadMenu(CClientGlobal.RESTU_SELECTED_MENU, tp);
            this.lblMenuName.Text = CClientGlobal.RESTU_SELECTED_MENU;
            List<VMRestuMenuName> list = null;
            // GetMenuList fills the list by ref. A null or empty result leaves only the
            // selected-menu tab.
            CClientContext.Current.LinkedPOS.GetMenuList(ref list);
            if (list?.Count > 0)
            {
                if (CRuntimeSettings.EnableRetaurantMenuSecurity)
                {
                    List<string> userMenuNames = null;
                    CClientContext.Current.LinkedPOS.GetUserRestuMenu(CClientContext.Current.LinkedPOS.CurrentUser.UserId, ref userMenuNames);
                    // A user with no menu assignments at all keeps only the menus the permission
                    // check below keeps. btnSwitchUser_Click treats the same empty list as an
                    // error and closes the form.
                    if (userMenuNames != null)
                    {
                        // Walks by index because removal is in place: after RemoveAt(i), i-- makes
                        // the next pass read the element that slid into slot i. Example: menus A,
                        // B, C and user menus [a]; B fails the check and is removed at i = 1, i
                        // drops to 0, and the loop's i++ lands on 1, which is now C.
                        for (int i = 0; i < list.Count; i++)
                        {
                            bool isAssigned = false;
                            foreach (string b in userMenuNames)
                            {
                                if (string.Compare(list[i].MenuName, b, true) == 0)
                                {
                                    isAssigned = true;
                                    break;
                                }
                            }
                            // An unassigned menu is still kept when the permission check returns
                            // SUCCESS. Because of the && order, the check runs only for menus not
                            // already assigned.
                            if (!isAssigned && CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[1]) != enReturnCode.SUCCESS)
                            {
                                list.RemoveAt(i);
                                i--;
                            }
                        }
                    }
                }
                // Adds one tab per remaining menu in list order, skipping any name that equals the
                // selected menu ignoring case, since that menu already has the first tab.
                for (int j = 0; j < list.Count; j++)
                {
                    if (string.Compare(CClientGlobal.RESTU_SELECTED_MENU, list[j].MenuName, true) != 0)
                    {
                        tp = new TabPage()
                        {
                            Text = list[j].MenuName,
                            Padding = new Padding(0),
                            Margin = new Padding(0)
                        };
                        this.tabCtrlAllMenus.TabPages.Add(tp);
                        LoadMenu(list[j].MenuName, tp);
                    }
                }
            }
            // With a single tab there is nothing to flip to, so the button is disabled.
            this.btnFlipMenu.Enabled = this.tabCtrlAllMenus.TabPages.Count > 1;
            // Builds two lookups for reporting and hands them over together: departments by their
            // primary key, and item ids mapped to departments.
            SortedList<int, VMRestuDepartments> departments = null;
            CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref departments);
            if (departments?.Count > 0)
            {
                // The SortedList key is ignored and departments are keyed again by
                // RestuDepartmentIdPK; Dictionary.Add throws if two departments share that id.
                Dictionary<int, VMRestuDepartments> dictionary = new Dictionary<int, VMRestuDepartments>();
                foreach (KeyValuePair<int, VMRestuDepartments> keyValuePair in departments)
                {
                    dictionary.Add(keyValuePair.Value.RestuDepartmentIdPK, keyValuePair.Value);
                }
                List<VMRestuDepartmentMenu> departmentItems = null;
                CClientContext.Current.LinkedPOS.GetRestuDepartmentItems(ref departmentItems);
                Dictionary<string, VMRestuDepartments> dictionary2 = new Dictionary<string, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);
                if (departmentItems?.Count > 0)
                {
                    foreach (VMRestuDepartmentMenu vmrestuDepartmentMenu in departmentItems)
                    {
                        // A department item whose department is not among those loaded for the
                        // user's offices is skipped. Item ids are
                        // matched ignoring case, and an item listed twice keeps its last
                        // department.
                        VMRestuDepartments department;
                        if (dictionary.TryGetValue(vmrestuDepartmentMenu.RestuDepartmentIdFK, out department))
                            dictionary2[vmrestuDepartmentMenu.ItemIdFK] = department;
                    }
                }
                // Runs only when at least one department was loaded; the item map may be empty if
                // no department items came back.
                CReportManagerEx.SetRestuDepartmentMap(dictionary, dictionary2);
            }
        }

        private void RestuSaleOrderControl_SizeChanged(object sender, EventArgs e)
        {
            // Reapplies the button-strip height for the current view size whenever the control is
            // resized.
            this.tblMainSize(this._ViewSize);
        }

        private void RestuSaleOrderControl_FontChanged(object sender, EventArgs e)
        {
            // Same height update on a font change, so the strip keeps the height chosen for the
            // view size.
            this.tblMainSize(this._ViewSize);
        }

        /// <summary>
        /// F4 is handled only while this application is active and the hosting form is the
        /// foreground window, so the key does nothing when another window has focus. The base call
        /// still runs afterwards and its result is returned, so F4 is not consumed here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool processCmdKey;
            if (CWin32NativeMethods.ApplicationIsActivated())
            {
                // Each key seen is written to the trace output, prefixed with the control's name.
                Trace.WriteLine(this.Name + " : " + keyData.ToString());
                // The handle is cached once a hosting form with a created handle is found; until
                // then the foreground test below compares against IntPtr.Zero.
                if (this.m_OwnerFormHandle == IntPtr.Zero)
                {
                    Form form = this.FindForm();
                    if (form != null && form.Handle != IntPtr.Zero)
                        this.m_OwnerFormHandle = form.Handle;
                }
                if (this.m_OwnerFormHandle == CWin32NativeMethods.GetForegroundWindow())
                {
                    if (keyData == Keys.F4)
                    {
                        // Goes through the badge handler, so F4 obeys the same PAY-enabled check
                        // as a click on the badge.
                        this.lblShortCutF4PayCash_Click(this.lblShortCutF4PayCash, new EventArgs());
                    }
                }
            }
            processCmdKey = base.ProcessCmdKey(ref msg, keyData);
            return processCmdKey;
        }

        /// <summary>
        /// Fills one menu tab with a nested browser: a tab control of categories, where each
        /// category page holds either a flow panel of item buttons or, when the category has
        /// subcategories, a second tab control. SetViewSize walks this nesting through Controls[0]
        /// at each level, so the first child of each page must stay the control added here.
        /// </summary>
        private void LoadMenu(string _MenuName, TabPage tabPageMenu)
        {
            // A blank menu name leaves the tab page with no child controls.
            if (string.IsNullOrWhiteSpace(_MenuName))
                return;
            TabControlEx tabCategories = new TabControlEx()
            {
                Name = "tabCtrlMenuCategories",
                SizeMode = TabSizeMode.Fixed,
                Font = new Font("Segoe UI", 10f),
                Location = new Point(0, 0),
                Margin = new Padding(0),
                Multiline = true,
                RightToLeft = RightToLeft.No,
                SelectedIndex = 0,
                Dock = DockStyle.Fill,
                ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize)
            };
            tabPageMenu.Controls.Add(tabCategories);
            tabCategories.Dock = DockStyle.Fill;
            SortedList<int, VMRestuMenuCategory> list = new SortedList<int, VMRestuMenuCategory>();
            CClientContext.Current.LinkedPOS.GetRestuMenuCategories(_MenuName, ref list);
            // The fetch can replace the list with null, hence the check; categories arrive in the
            // SortedList's key order.
            if (list != null && list.Count > 0)
            {
                foreach (KeyValuePair<int, VMRestuMenuCategory> keyValuePair in list)
                {
                    SortedList<int, VMRestuMenu> menuItems = new SortedList<int, VMRestuMenu>();
                    CClientContext.Current.LinkedPOS.GetRestuMenuItems(keyValuePair.Value.MenuCategoryIdPK, ref menuItems);
                    SortedList<int, VMRestuMenuSubCategory> subCategories = new SortedList<int, VMRestuMenuSubCategory>();
                    CClientContext.Current.LinkedPOS.GetRestuMenuSubCategories(keyValuePair.Value.MenuCategoryIdPK, ref subCategories);
                    TabPage tabPage = new TabPage()
                    {
                        Text = keyValuePair.Value.MenuCategoryName,
                        Padding = new Padding(0),
                        Margin = new Padding(0)
                    };
                    tabCategories.TabPages.Add(tabPage);
                    // Without subcategories, the category page holds a single flow panel with
                    // buttons for the category's own items.
                    if (subCategories == null || subCategories.Count == 0)
                    {
                        FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel
                        {
                            AutoScroll = true,
                            BackColor = Color.White
                        };
                        tabPage.Controls.Add(flowLayoutPanel);
                        flowLayoutPanel.Dock = DockStyle.Fill;
                        foreach (KeyValuePair<int, VMRestuMenu> keyValuePair2 in menuItems)
                        {
                            VMItem allSellableItemsAndProductsById = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(keyValuePair2.Value.ItemIdFK);
                            // Only items found in the sellable-items cache with StatusIdFK equal
                            // to 1 get a button. Others are skipped without notice, so a category
                            // can end up with an empty panel.
                            if (allSellableItemsAndProductsById != null && allSellableItemsAndProductsById.StatusIdFK == 1)
                            {
                                // Each button carries the cached VMItem in Tag, shows the item
                                // name untranslated and routes its click to btnMenuItem_Click. The
                                // 115 by 85 size holds until SetViewSize resizes the menu buttons.
                                ButtonFlat buttonFlat = new ButtonFlat
                                {
                                    Size = new Size(115, 85),
                                    _ButtonType = enButtonType.Default,
                                    _TranslationEnabled = false,
                                    Text = allSellableItemsAndProductsById.ItemName,
                                    _WrapText = true,
                                    Tag = allSellableItemsAndProductsById
                                };
                                flowLayoutPanel.Controls.Add(buttonFlat);
                                buttonFlat.Click += this.btnMenuItem_Click;
                            }
                        }
                    }
                    else
                    {
                        // With subcategories, the category page holds an inner tab control. Its
                        // first page, named after the category itself, lists the category's own
                        // items, and each later page lists one subcategory.
                        TabControlEx tabControlEx = new TabControlEx()
                        {
                            Margin = new Padding(0),
                            Padding = new Point(0),
                            SizeMode = TabSizeMode.Fixed,
                            ItemSize = new Size(0, 1)
                        };
                        tabControlEx.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
                        tabPage.Controls.Add(tabControlEx);
                        tabControlEx.Dock = DockStyle.Fill;
                        TabPage tabPage2 = new TabPage()
                        {
                            Text = keyValuePair.Value.MenuCategoryName,
                            Padding = new Padding(0),
                            Margin = new Padding(0),
                            BackColor = Color.White
                        };
                        tabControlEx.TabPages.Add(tabPage2);
                        FlowLayoutPanel flowLayoutPanel2 = new FlowLayoutPanel
                        {
                            AutoScroll = true,
                            BackColor = Color.White
                        };
                        tabPage2.Controls.Add(flowLayoutPanel2);
                        flowLayoutPanel2.Dock = DockStyle.Fill;
                        foreach (KeyValuePair<int, VMRestuMenu> keyValuePair3 in menuItems)
                        {
                            VMItem allSellableItemsAndProductsById2 = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(keyValuePair3.Value.ItemIdFK);
                            if (allSellableItemsAndProductsById2 != null && allSellableItemsAndProductsById2.StatusIdFK == 1)
                            {
                                ButtonFlat buttonFlat2 = new ButtonFlat
                                {
                                    Size = new Size(115, 85),
                                    _ButtonType = enButtonType.Default,
                                    _TranslationEnabled = false,
                                    Text = allSellableItemsAndProductsById2.ItemName,
                                    _WrapText = true,
                                    Tag = allSellableItemsAndProductsById2
                                };
                                flowLayoutPanel2.Controls.Add(buttonFlat2);
                                buttonFlat2.Click += this.btnMenuItem_Click;
                            }
                        }
                        tabControlEx.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
                        foreach (KeyValuePair<int, VMRestuMenuSubCategory> keyValuePair4 in subCategories)
                        {
                            SortedList<int, VMRestuMenuSubCategoryItems> subCategoryItems = new SortedList<int, VMRestuMenuSubCategoryItems>();
                            // Subcategory items are looked up by both the category id and the
                            // subcategory id.
                            CClientContext.Current.LinkedPOS.GetRestuMenuSubCategoryItems(keyValuePair.Value.MenuCategoryIdPK, keyValuePair4.Value.MenuSubCategoryIdPK, ref subCategoryItems);
                            // A subcategory with no items gets no page, while the category's own
                            // first page is added even when it has no buttons.
                            if (subCategoryItems != null && subCategoryItems.Count != 0)
                            {
                                tabPage2 = new TabPage()
                                {
                                    Text = keyValuePair4.Value.MenuSubCategoryName,
                                    Padding = new Padding(0),
                                    Margin = new Padding(0),
                                    BackColor = Color.White
                                };
                                tabControlEx.TabPages.Add(tabPage2);
                                flowLayoutPanel2 = new FlowLayoutPanel
                                {
                                    AutoScroll = true,
                                    BackColor = Color.White
                                };
                                tabPage2.Controls.Add(flowLayoutPanel2);
                                flowLayoutPanel2.Dock = DockStyle.Fill;
                                foreach (KeyValuePair<int, VMRestuMenuSubCategoryItems> keyValuePair5 in subCategoryItems)
                                {
                                    VMItem allSellableItemsAndProductsById3 = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(keyValuePair5.Value.ItemIdFK);
                                    if (allSellableItemsAndProductsById3 != null && allSellableItemsAndProductsById3.StatusIdFK == 1)
                                    {
                                        ButtonFlat buttonFlat3 = new ButtonFlat
                                        {
                                            Size = new Size(115, 85),
                                            _ButtonType = enButtonType.Default,
                                            _TranslationEnabled = false,
                                            Text = allSellableItemsAndProductsById3.ItemName,
                                            _WrapText = true,
                                            Tag = allSellableItemsAndProductsById3
                                        };
                                        flowLayoutPanel2.Controls.Add(buttonFlat3);
                                        buttonFlat3.Click += this.btnMenuItem_Click;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void tabCtrlAllMenus_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the heading in step with the visible menu tab. This also covers
            // btnFlipMenu_Click, which only changes SelectedIndex.
            if (this.tabCtrlAllMenus.SelectedTab != null)
            {
                this.lblMenuName.Text = this.tabCtrlAllMenus.SelectedTab.Text;
            }
        }

        /// <summary>
        /// Each of the five modifier buttons passes straight to the grid's handler of the same name
        /// with the original sender and arguments; what each modifier does is decided in the grid.
        /// </summary>
        private void btnADD_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnADD_Click(sender, e);
        }

        private void btnEXTRA_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnEXTRA_Click(sender, e);
        }

        private void btnLIGHT_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnLIGHT_Click(sender, e);
        }

        private void btnNO_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnNO_Click(sender, e);
        }

        private void btnFREE_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnFREE_Click(sender, e);
        }

        /// <summary>
        /// Forwards the size to the grid, then resizes this control's strip, fonts, images, table
        /// rows and every menu item button LoadMenu built. Called before Load, the final loop finds
        /// no menu tabs, and buttons created later keep the fixed 115 by 85 size until the size is
        /// set again.
        /// </summary>
        protected void SetViewSize()
        {
            if (this.ctrlRestuOrderGrid != null)
                this.ctrlRestuOrderGrid._ViewSize = this._ViewSize;
            this.tblMainSize(this._ViewSize);
            // The pickup icon serves TakeAway and any unlisted source type, serve covers DineIn
            // and Room, and delivery covers Delivery.
            Image image = ElteRio.LinkedPOS.Properties.Resources.pickup32x32;
            if (this.OrderSourceType == enRestuOrderSourceType.DineIn || this.OrderSourceType == enRestuOrderSourceType.Room)
            {
                image = ElteRio.LinkedPOS.Properties.Resources.serve32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.Delivery)
            {
                image = ElteRio.LinkedPOS.Properties.Resources.delivery32x32;
            }
            // Layouts are first reset to image above text, so moving back from a small size undoes
            // the side-by-side layout set just below.
            this.btnPay.TextImageRelation = this.btnSave.TextImageRelation = this.btnPrepare.TextImageRelation = this.btnPickOrDeliverOrServe.TextImageRelation = this.btnPrintOrder.TextImageRelation = this.btnClear.TextImageRelation = this.btnVoid.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnPay.ImageAlign = this.btnSave.ImageAlign = this.btnPrepare.ImageAlign = this.btnPickOrDeliverOrServe.ImageAlign = this.btnPrintOrder.ImageAlign = this.btnClear.ImageAlign = this.btnVoid.ImageAlign = ContentAlignment.TopCenter;
            this.btnPay.TextAlign = this.btnSave.TextAlign = this.btnPrepare.TextAlign = this.btnPickOrDeliverOrServe.TextAlign = this.btnPrintOrder.TextAlign = this.btnClear.TextAlign = this.btnVoid.TextAlign = ContentAlignment.BottomCenter;
            switch (this._ViewSize)
            {
                // At S110 and S120 tblMainSize makes the strip 50 and 60 pixels high, so the text
                // sits to the right of the image instead of under it.
                case enSize.S110:
                case enSize.S120:
                    this.btnPay.TextImageRelation = this.btnSave.TextImageRelation = this.btnPrepare.TextImageRelation = this.btnPickOrDeliverOrServe.TextImageRelation = this.btnPrintOrder.TextImageRelation = this.btnClear.TextImageRelation = this.btnVoid.TextImageRelation = TextImageRelation.ImageBeforeText;
                    this.btnPay.TextAlign = this.btnSave.TextAlign = this.btnPrepare.TextAlign = this.btnPickOrDeliverOrServe.TextAlign = this.btnPrintOrder.TextAlign = this.btnClear.TextAlign = this.btnVoid.TextAlign = ContentAlignment.MiddleRight;
                    break;
            }
            this.btnFlipMenu.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            // Images are scaled again from the 32 by 32 resources on each call rather than from
            // the current button image, so repeated size changes do not stack scaling.
            this.btnFlipMenu.Image = CImageUtility.ResizeImage(ElteRio.LinkedPOS.Properties.Resources.flip_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            this.btnPay.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            this.btnSave.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            this.btnPrepare.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            this.btnPickOrDeliverOrServe.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            this.btnPrintOrder.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            this.btnClear.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            this.btnVoid.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            this.btnPay.Image = CImageUtility.ResizeImage(ElteRio.LinkedPOS.Properties.Resources.cash_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            this.btnSave.Image = CImageUtility.ResizeImage(ElteRio.LinkedPOS.Properties.Resources.save_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            this.btnPrepare.Image = CImageUtility.ResizeImage(ElteRio.LinkedPOS.Properties.Resources.kitchen_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            this.btnPickOrDeliverOrServe.Image = CImageUtility.ResizeImage(image, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            this.btnPrintOrder.Image = CImageUtility.ResizeImage(ElteRio.LinkedPOS.Properties.Resources.print_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            this.btnClear.Image = CImageUtility.ResizeImage(ElteRio.LinkedPOS.Properties.Resources.refresh_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            this.btnVoid.Image = CImageUtility.ResizeImage(ElteRio.LinkedPOS.Properties.Resources.cancel_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            this.lblShortCutF4PayCash.Font = CLayoutConstants.GetShortcutFont(this._ViewSize);
            this.lblMenuName.Font = CLayoutConstants.GetMenuNameFont(this._ViewSize);
            this.btnADD.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            this.btnEXTRA.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            this.btnLIGHT.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            this.btnNO.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            this.btnFREE.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            this.btnADD.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            this.btnEXTRA.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            this.btnLIGHT.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            this.btnNO.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            this.btnFREE.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            // The default arm covers S130 and any size not listed; C# matches cases by value, so
            // its position before S140 changes nothing. Example: S130 gives a 35 pixel heading
            // row, a 115 pixel modifiers column and a 60 pixel flip row, against designer values
            // of 30, 125 and 60.
            switch (this._ViewSize)
            {
                case enSize.S110:
                    this.tblMenu.RowStyles[0].Height = 25f;
                    this.tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 105f;
                    this.tblModifiers.RowStyles[2].Height = 50f;
                    break;
                case enSize.S120:
                    this.tblMenu.RowStyles[0].Height = 30f;
                    this.tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 110f;
                    this.tblModifiers.RowStyles[2].Height = 55f;
                    break;
                default:
                    this.tblMenu.RowStyles[0].Height = 35f;
                    this.tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 115f;
                    this.tblModifiers.RowStyles[2].Height = 60f;
                    break;
                case enSize.S140:
                    this.tblMenu.RowStyles[0].Height = 35f;
                    this.tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 125f;
                    this.tblModifiers.RowStyles[2].Height = 65f;
                    break;
                case enSize.S150:
                    this.tblMenu.RowStyles[0].Height = 40f;
                    this.tblModifiersMenuItemsDivider.ColumnStyles[0].Width = 135f;
                    this.tblModifiers.RowStyles[2].Height = 70f;
                    break;
            }
            // Follows LoadMenu's nesting: menu tab, then the categories tab control, then each
            // category page's first child, which is either a flow panel of item buttons or a
            // subcategory tab control whose pages each hold a flow panel.
            foreach (object menuPage in this.tabCtrlAllMenus.TabPages)
            {
                TabControlEx tabControlEx = ((TabPage)menuPage).Controls[0] as TabControlEx;
                if (tabControlEx != null)
                {
                    tabControlEx.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
                    foreach (TabPage categoryPage in tabControlEx.TabPages)
                    {
                        // Both lookups use 'as', so each category page is tested for a flow panel
                        // and for a tab control, and whichever matches is resized.
                        FlowLayoutPanel flowLayoutPanel = categoryPage.Controls[0] as FlowLayoutPanel;
                        if (flowLayoutPanel != null)
                        {
                            foreach (object buttonControl in flowLayoutPanel.Controls)
                            {
                                ButtonFlat buttonFlat = (ButtonFlat)buttonControl;
                                if (buttonFlat != null)
                                {
                                    buttonFlat.Size = CLayoutConstants.GetMenuItemButtonsSize(this._ViewSize);
                                    buttonFlat.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
                                }
                            }
                        }
                        TabControlEx tabControlEx2 = categoryPage.Controls[0] as TabControlEx;
                        if (tabControlEx2 != null)
                        {
                            tabControlEx2.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
                            foreach (object subCategoryPage in tabControlEx2.TabPages)
                            {
                                flowLayoutPanel = (((TabPage)subCategoryPage).Controls[0] as FlowLayoutPanel);
                                if (flowLayoutPanel != null)
                                {
                                    foreach (object buttonControl in flowLayoutPanel.Controls)
                                    {
                                        ButtonFlat buttonFlat2 = (ButtonFlat)buttonControl;
                                        if (buttonFlat2 != null)
                                        {
                                            buttonFlat2.Size = CLayoutConstants.GetMenuItemButtonsSize(this._ViewSize);
                                            buttonFlat2.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The base versions keep no settings: GetViewSettings returns a new empty dictionary on
        /// each call and SetViewSettings ignores its input, leaving both for derived controls to
        /// override.
        /// </summary>
        public virtual Dictionary<string, string> GetViewSettings()
        {
            return new Dictionary<string, string>();
        }

        public virtual void SetViewSettings(Dictionary<string, string> viewSettings)
        {
        }

        /// <summary>
        /// Sets only the button-strip row, row 1 of tblMain. Example: S150 gives 81 pixels, S140
        /// 78, S130 and unlisted sizes 75, S120 60 and S110 50. Any exception while setting it is
        /// ignored.
        /// </summary>
        private void tblMainSize(enSize _ViewSize)
        {
            try
            {
                switch (_ViewSize)
                {
                    case enSize.S110:
                        this.tblMain.RowStyles[1].Height = 50f;
                        break;
                    case enSize.S120:
                        this.tblMain.RowStyles[1].Height = 60f;
                        break;
                    default:
                        this.tblMain.RowStyles[1].Height = 75f;
                        break;
                    case enSize.S140:
                        this.tblMain.RowStyles[1].Height = 78f;
                        break;
                    case enSize.S150:
                        this.tblMain.RowStyles[1].Height = 81f;
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows a localized error for a return code. INVALID_SELLING_PRICE passes its own English
        /// sentence as the second argument; every other code takes that argument from MsgMap,
        /// looked up by the current language's ISO code and the same return code.
        /// </summary>
        private void HandleError(enReturnCode _ReturnCode)
        {
            if (_ReturnCode == enReturnCode.INVALID_SELLING_PRICE)
            {
                Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), "Selling Price must be greater than 0."));
                return;
            }
            Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
        }

        /// <summary>
        /// Public so the shortcut can be triggered from outside as well as by F4. It does nothing
        /// while PAY is disabled, so the shortcut cannot pay when the button itself could not be
        /// clicked.
        /// </summary>
        public void lblShortCutF4PayCash_Click(object sender, EventArgs e)
        {
            if (!this.btnPay.Enabled)
                return;
            this.btnPay_Click(this.btnPay, e);
        }

        private void ctrlRestuOrderGrid_OnCustomerChanged(VMAccounts _Customer)
        {
            // Forwards only when someone has subscribed; the same null check guards each of the
            // forwarders below.
            if (this.OnCustomerChanged != null)
            {
                this.OnCustomerChanged(_Customer);
            }
        }

        private void ctrlRestuOrderGrid_OnRestuOrderReset()
        {
            if (this.OnRestuOrderReset != null)
            {
                this.OnRestuOrderReset();
            }
        }

        private void ctrlRestuOrderGrid_OnRestuOrderChanged(VMRestuOrder _RestuOrder)
        {
            if (this.OnRestuOrderChanged != null)
            {
                this.OnRestuOrderChanged(_RestuOrder);
            }
        }

        private void ctrlRestuOrderGrid_OnRestuOrderCancelled(VMRestuOrder _RestuOrder)
        {
            if (this.OnRestuOrderCancelled != null)
            {
                this.OnRestuOrderCancelled(_RestuOrder);
            }
        }

        private void ctrlRestuOrderGrid_OnOrderDeliveryRiderSelected(VMRestuOrder _RestuOrder)
        {
            if (this.OnOrderDeliveryRiderSelected != null)
            {
                this.OnOrderDeliveryRiderSelected(_RestuOrder);
            }
        }

        /// <summary>
        /// Hands the order and its optional account and delivery data straight to the grid and
        /// returns the grid's result; this control's own RestuOrder, Customer and delivery fields
        /// are not set by this call.
        /// </summary>
        public bool SetRestuOrder(VMRestuOrder _RestuOrder, VMAccounts _Account = null, VMOrderDeliveryDetails _OrderDeliveryDetails = null, VMOrderDeliveryAddress _OrderDeliveryAddress = null)
        {
            return this.ctrlRestuOrderGrid.SetRestuOrder(_RestuOrder, _Account, _OrderDeliveryDetails, _OrderDeliveryAddress);
        }

        public void PrintDeliveryOrderForRider()
        {
            this.ctrlRestuOrderGrid.PrintDeliveryOrderForRider();
        }

        private void btnFlipMenu_Click(object sender, EventArgs e)
        {
            // Cycles forward through the menu tabs and wraps round: with 3 tabs, index 0 goes to
            // 1, 1 goes to 2, and 2 goes back to 0.
            if (this.tabCtrlAllMenus.SelectedIndex < this.tabCtrlAllMenus.TabPages.Count - 1)
            {
                this.tabCtrlAllMenus.SelectedIndex = this.tabCtrlAllMenus.SelectedIndex + 1;
                return;
            }
            this.tabCtrlAllMenus.SelectedIndex = 0;
        }

        /// <summary>
        /// Receives clicks from every item button LoadMenu creates; the sender's Tag carries the
        /// VMItem the grid works with.
        /// </summary>
        private void btnMenuItem_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The bottom-strip handlers pass to the grid's own handlers with the original sender. The
        /// designer wires PREPARE to btnKitchen_Click, which calls the grid's btnPrepare_Click.
        /// </summary>
        private void btnPay_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnPay_Click(sender, e);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnSave_Click(sender, e);
        }

        private void btnKitchen_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnPrepare_Click(sender, e);
        }

        private void btnPrintKOT_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnPrintKOT_Click(sender, e);
        }

        private void btnPickOrDeliverOrServe_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnPickOrDeliverOrServe_Click(sender, e);
        }

        private void btnPrintOrder_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnPrintOrder_Click(sender, e);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnClear_Click(sender, e);
        }

        private void btnVoid_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnVoid_Click(sender, e);
        }

        /// <summary>
        /// Does nothing unless the forced switch actually changed the user id. With menu security
        /// on, a user with no menu assignments gets an error, and the owning form is closed if
        /// there is one. Otherwise the current order is cleared, and with menu security on the
        /// menus are narrowed.
        /// </summary>
        private void btnSwitchUser_Click(object sender, EventArgs e)
        {
            // The id is read before the forced switch, so the rest runs only when the id actually
            // differs afterwards.
            int userId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            Form form = this.FindForm();
            CUserAuth.SwitchUserForce(form);
            if (userId != CClientContext.Current.LinkedPOS.CurrentUser.UserId)
            {
                List<string> list = new List<string>();
                // The new user's menu assignments are fetched even with menu security off; in that
                // case the tab loop below removes nothing, because its removal test also requires
                // security.
                CClientContext.Current.LinkedPOS.GetUserRestuMenu(CClientContext.Current.LinkedPOS.CurrentUser.UserId, ref list);
                if (CRuntimeSettings.EnableRetaurantMenuSecurity && (list == null || list.Count == 0))
                {
                    Msg.Err(CLocale.GetTextByName(enReturnCode.CHECK_USER_FIRST.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.CHECK_USER_FIRST]));
                    // Without an owning form the method ends after the error, leaving the order
                    // and the tabs unchanged.
                    if (form != null)
                    {
                        form.Close();
                        return;
                    }
                }
                else
                {
                    // Clears the current order through the same path as the CLEAR button before
                    // the tabs are narrowed.
                    this.btnClear_Click(this.btnClear, EventArgs.Empty);
                    // Same in-place removal pattern as in Load, matching tab text against the new
                    // user's menus ignoring case. Unlike Load there is no permission fallback, the
                    // selected-menu tab can be removed too, and tabs are only removed here, never
                    // added back.
                    for (int i = 0; i < this.tabCtrlAllMenus.TabPages.Count; i++)
                    {
                        bool isAssigned = false;
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (string.Compare(list[j], this.tabCtrlAllMenus.TabPages[i].Text, true) == 0)
                            {
                                isAssigned = true;
                                break;
                            }
                        }
                        if (!isAssigned && CRuntimeSettings.EnableRetaurantMenuSecurity)
                        {
                            this.tabCtrlAllMenus.TabPages.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }
    }
}

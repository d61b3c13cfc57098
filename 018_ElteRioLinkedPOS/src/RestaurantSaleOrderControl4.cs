/*
 * Hosts an order grid beside a stack of menu tabs, with a strip of action buttons below, and hands
 * almost every user action to the embedded RestuOrderGrid, which does the order work. Most public
 * properties keep their own field and push the same value into the grid. The Load handler
 * localizes captions, gives the grid references to the bottom buttons, builds one tab per menu
 * (filtered when menu security is on) and registers department maps with CReportManagerEx. Setting
 * _ViewSize re-lays out fonts, images and row heights for the chosen screen profile. The grid's
 * five events are re-raised unchanged as this control's events.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSaleOrderControl4 : UserControl
    {
        #region Delegates
        /// <summary>
        /// Each event is raised only by the matching ctrlRestuOrderGrid_On... handler below, with
        /// the grid's argument passed through as is; nothing happens when no one has subscribed.
        /// </summary>
        public event OrderCustomerChanged OnCustomerChanged;
        public event RestuOrderReset OnRestuOrderReset;
        public event RestuOrderChanged OnRestuOrderChanged;
        public event RestuOrderCancelled OnRestuOrderCancelled;
        public event OrderDeliveryRiderSelected OnOrderDeliveryRiderSelected;
        #endregion

        #region Properties
        protected Boolean m_ViewOnly = false;
        /// <summary>
        /// Stores the flag and copies it to the grid. The null check matters only if the setter
        /// runs before InitializeComponent has created the grid.
        /// </summary>
        public virtual Boolean _ViewOnly
        {
            get { return m_ViewOnly; }
            set
            {
                m_ViewOnly = value;
                if (ctrlRestuOrderGrid != null)
                {
                    this.ctrlRestuOrderGrid._ViewOnly = value;
                }
            }
        }
        protected enView m_ViewMode = enView._POS;
        /// <summary>
        /// Same store-and-forward pattern as _ViewOnly. Only the grid uses the mode; no layout in
        /// this control depends on it.
        /// </summary>
        public virtual enView _ViewMode
        {
            get { return m_ViewMode; }
            set
            {
                m_ViewMode = value;
                if (ctrlRestuOrderGrid != null)
                {
                    this.ctrlRestuOrderGrid._ViewMode = value;
                }
            }
        }
        /// <summary>
        /// The default matches the _ViewSize the designer gives the grid, so the two agree before
        /// anyone sets this property.
        /// </summary>
        protected enSize m_ViewSize = enSize._1024x768ProV6;
        public virtual enSize _ViewSize
        {
            get
            {
                return m_ViewSize;
            }
            set
            {
                m_ViewSize = value;
                // Unlike the other setters, this one re-runs the whole layout on every assignment,
                // even when the value is unchanged, and it also reaches the grid and every
                // existing menu tab.
                SetViewSize();
            }
        }

        /// <summary>
        /// Filled lazily by ProcessCmdKey the first time the control has a form with a handle.
        /// After that it is compared with the foreground window, so F4 only acts while this
        /// control's own form is in front.
        /// </summary>
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;
        /// <summary>
        /// A small "F4" badge that the constructor places on the PAY button. Clicking it takes the
        /// same path as pressing F4, which is lblShortCutF4PayCash_Click.
        /// </summary>
        protected CNotification lblShortCutF4PayCash = new CNotification() { Text = "F4" };

        /// <summary>
        /// Besides being passed to the grid, the source type picks the pickup, serve or deliver
        /// caption in the Load handler and the matching image in SetViewSize. The caption is set
        /// only during Load, so a later change here only reaches the image, and only on the next
        /// SetViewSize.
        /// </summary>
        private enRestuOrderSourceType m_OrderSourceType = enRestuOrderSourceType.TakeAway;
        [DefaultValue(enRestuOrderSourceType.TakeAway)]
        public enRestuOrderSourceType OrderSourceType
        {
            get { return m_OrderSourceType; }
            set
            {
                m_OrderSourceType = value;
                if (ctrlRestuOrderGrid != null)
                {
                    ctrlRestuOrderGrid.OrderSourceType = value;
                }
            }
        }
        /// <summary>
        /// The -1 default is passed to the grid unchanged. This control never reads the value
        /// itself.
        /// </summary>
        int m_FloorId = -1;
        [DefaultValue(-1)]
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
        /// <summary>
        /// Forwarded to the grid like FloorId. The empty default is what the grid gets if no one
        /// sets it.
        /// </summary>
        string m_FloorName = "";
        [DefaultValue("")]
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
        /// <summary>
        /// Same pattern as FloorId, with a -1 default that is passed through unchanged.
        /// </summary>
        int m_TableOrRoomId = -1;
        [DefaultValue(-1)]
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
        string m_TableOrRoomName = "";
        [DefaultValue("")]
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
        /// <summary>
        /// Values flow one way only. When the grid changes the customer,
        /// ctrlRestuOrderGrid_OnCustomerChanged re-raises the event but does not update m_Customer,
        /// so this getter returns only what was last assigned here.
        /// </summary>
        VMAccounts m_Customer = null;
        [DefaultValue(null)]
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
        /// <summary>
        /// Store-and-forward like Customer. The getter returns only the last value assigned through
        /// this property.
        /// </summary>
        VMOrderDeliveryDetails m_OrderDeliveryDetails = null;
        [DefaultValue(null)]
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
        /// <summary>
        /// Same one-way pattern as OrderDeliveryDetails.
        /// </summary>
        VMOrderDeliveryAddress m_OrderDeliveryAddress = null;
        [DefaultValue(null)]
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
        /// Can be set only from inside this class. SetRestuOrder hands the order straight to the
        /// grid without going through this setter, so this getter does not reflect that call.
        /// </summary>
        VMRestuOrder m_RestuOrder = null;
        [DefaultValue(null)]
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
        List<RestuSaleOrderItemsGroup> m_RestuOrderItems = new List<RestuSaleOrderItemsGroup>();
        #endregion

        /// <summary>
        /// InitializeComponent has to run first because btnPay does not exist until it does. The
        /// badge is put back at (1,1) after every resize of btnPay so it stays in the button's
        /// top-left corner, and hovering over it shows a hand cursor.
        /// </summary>
        public RestaurantSaleOrderControl4()
        {
            InitializeComponent();

            this.btnPay.Controls.Add(lblShortCutF4PayCash);
            lblShortCutF4PayCash.Location = new Point(1, 1);
            lblShortCutF4PayCash.BringToFront();
            this.btnPay.SizeChanged += (object sender, EventArgs e) =>
            {
                this.lblShortCutF4PayCash.Location = new Point(1, 1);
            };
            this.lblShortCutF4PayCash.MouseHover += (object sender, EventArgs e) =>
            {
                this.lblShortCutF4PayCash.Cursor = System.Windows.Forms.Cursors.Hand;
            };
            this.lblShortCutF4PayCash.Click += new System.EventHandler(this.lblShortCutF4PayCash_Click);
        }

        #region Event Handlers - SaleOrderControl
        private void RestuSaleOrderControl_Load(object sender, EventArgs e)
        {
            // Returns before any context, locale or database call when the control is hosted in
            // the designer.
            if (this.IsDesignMode())
            {
                return;
            }

            // Checked once at load. With one active user or none, switching has no target, so the
            // button stays disabled.
            this.btnSwitchUser.Enabled = (CClientContext.Current.LinkedPOS.GetActiveUsersCount() > 1);
            // Each call uses the button's current text as the lookup key, so these lines depend on
            // the captions still holding their designer keys when Load runs. The
            // pickup/serve/deliver caption is localized separately below.
            this.btnFlipMenu.Text = CLocale.GetTextByName(this.btnFlipMenu.Text);
            this.btnPay.Text = CLocale.GetTextByName(this.btnPay.Text);
            this.btnSave.Text = CLocale.GetTextByName(this.btnSave.Text);
            this.btnPrintKOT.Text = CLocale.GetTextByName(this.btnPrintKOT.Text);
            this.btnPrepare.Text = CLocale.GetTextByName(this.btnPrepare.Text);
            this.btnPrintOrder.Text = CLocale.GetTextByName(this.btnPrintOrder.Text);
            this.btnClear.Text = CLocale.GetTextByName(this.btnClear.Text);
            this.btnVoid.Text = CLocale.GetTextByName(this.btnVoid.Text);

            // The grid gets these references because the designer leaves every button here except
            // VOID disabled, and nothing in this control ever enables them.
            ctrlRestuOrderGrid.btnPay = this.btnPay;
            ctrlRestuOrderGrid.btnSave = this.btnSave;
            ctrlRestuOrderGrid.btnPrepare = this.btnPrepare;
            ctrlRestuOrderGrid.btnPickOrDeliverOrServe = this.btnPickOrDeliverOrServe;
            ctrlRestuOrderGrid.btnPrintOrder = this.btnPrintOrder;
            ctrlRestuOrderGrid.btnClear = this.btnClear;
            ctrlRestuOrderGrid.btnVoid = this.btnVoid;

            // Worked case: DeliveryService shows the localized DELIVER caption with the delivery
            // image. Any source type not listed keeps the designer caption SERVE unlocalized,
            // together with the serve image.
            if (this.OrderSourceType == enRestuOrderSourceType.TakeAway)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("PICKUP");
                this.btnPickOrDeliverOrServe.Image = Properties.Resources.pickup32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.QRCodeOrder ||
                        this.OrderSourceType == enRestuOrderSourceType.DelayedOrder)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("SERVE");
                this.btnPickOrDeliverOrServe.Image = Properties.Resources.serve32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.DeliveryService)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("DELIVER");
                this.btnPickOrDeliverOrServe.Image = Properties.Resources.delivery32x32;
            }

            // Add main restaurant menu first
            TabPage _MainTab = new TabPage()
            {
                Text = CClientGlobal.RESTU_SELECTED_MENU,
                Padding = new Padding(0),
                Margin = new Padding(0)
            };
            // The main tab always comes first and, in this method, is never removed by the
            // menu-security filter. Its menu is built from the same RESTU_SELECTED_MENU name used
            // for the tab text.
            RestaurantSaleOrderMenuControl4 _MainTabMenu = new RestaurantSaleOrderMenuControl4()
            {
                MenuName = CClientGlobal.RESTU_SELECTED_MENU
            };
            _MainTabMenu._OnMenuItemClick += this.btnMenuItem_Click;
            _MainTab.Controls.Add(_MainTabMenu);
            _MainTabMenu.Dock = DockStyle.Fill;
            // Added once it holds its menu: Mono raises SelectedIndexChanged when the first tab is added.
            this.tabCtrlAllMenus.TabPages.Add(_MainTab);
            // Set here directly so the heading is correct even where adding the first tab raises
            // no SelectedIndexChanged.
            this.lblMenuName.Text = CClientGlobal.RESTU_SELECTED_MENU;

            // Get all menus from DB and add them to tabs one by one
            List<VMRestuMenuName> _AllMenus = null;
            var ret = CClientContext.Current.LinkedPOS.GetMenuList(ref _AllMenus);
            // A null or empty menu list leaves only the main tab, and then the flip button ends up
            // disabled.
            if ((_AllMenus?.Count ?? 0) > 0)
            {
                if (CRuntimeSettings.EnableRetaurantMenuSecurity == true)
                {
                    // Display only the allowed menus to the user
                    List<string> _UserAllowedRestuMenus = null;
                    // Fetched for the current user only. btnSwitchUser_Click runs a similar filter
                    // when the user changes.
                    ret = CClientContext.Current.LinkedPOS.GetUserRestuMenu(CClientContext.Current.LinkedPOS.CurrentUser.UserId, ref _UserAllowedRestuMenus);
                    // A null allowed list is treated as empty, so only menus kept by the
                    // permission check are shown. btnSwitchUser_Click closes the form on the
                    // same empty result.
                    _UserAllowedRestuMenus = _UserAllowedRestuMenus ?? new List<string>();
                    if (_UserAllowedRestuMenus != null)
                    {
                        // Worked case: menus [A, B, C], allowed list [b], and the permission check
                        // does not return OK. A is removed at index 0, the index steps back, B
                        // matches without regard to case and stays, and C is removed, leaving [B].
                        for (int _iAllMenus = 0; _iAllMenus < _AllMenus.Count; _iAllMenus++)
                        {
                            Boolean _IsFound = false;
                            foreach (string _UserAllowedMenu in _UserAllowedRestuMenus)
                            {
                                if (String.Compare(_AllMenus[_iAllMenus].MenuName, _UserAllowedMenu, true) == 0)
                                {
                                    _IsFound = true;
                                    break;
                                }
                            }
                            // The permission check runs once for each menu that is not in the
                            // allowed list. When it returns OK, unmatched menus are kept, so that
                            // result overrides the allowed list.
                            if (!_IsFound && CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0 }) != ElteRio.LinkedPOS.Exceptions.enReturnCode.OK)
                            {
                                _AllMenus.RemoveAt(_iAllMenus);
                                _iAllMenus--;   // don't lose the current index
                            }
                        }
                    }
                }

                // The menu whose name matches RESTU_SELECTED_MENU, compared without regard to
                // case, is skipped because the main tab already shows it. Every other entry gets
                // its own tab, each with a fresh menu control wired to btnMenuItem_Click.
                for (int i = 0; i < _AllMenus.Count; i++)
                {
                    if (String.Compare(CClientGlobal.RESTU_SELECTED_MENU, _AllMenus[i].MenuName, true) != 0)
                    {
                        var _menuTab = new TabPage()
                        {
                            Text = _AllMenus[i].MenuName,
                            Padding = new Padding(0),
                            Margin = new Padding(0)
                        };
                        tabCtrlAllMenus.TabPages.Add(_menuTab);
                        var _menu = new RestaurantSaleOrderMenuControl4()
                        {
                            MenuName = _AllMenus[i].MenuName
                        };
                        _menu._OnMenuItemClick += this.btnMenuItem_Click;
                        _menuTab.Controls.Add(_menu);
                        _menu.Dock = DockStyle.Fill;
                    }
                }
            }
            // Flipping needs at least two tabs. This is set only during Load and is not recomputed
            // when tabs are removed later.
            this.btnFlipMenu.Enabled = (this.tabCtrlAllMenus.TabPages.Count > 1);

            // Attach Restu Departments information to the report manager
            SortedList<Int32, VMRestuDepartments> _AllRestuDepts = null;
            // Departments are limited to the current user's offices, and that limit then decides
            // which menu items get a department mapping below.
            ret = CClientContext.Current.LinkedPOS.GetRestuDepartments(
                CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref _AllRestuDepts);
            if (_AllRestuDepts?.Count > 0)
            {
                Dictionary<Int32, VMRestuDepartments> _RestuDeptMapIdKey = new Dictionary<Int32, VMRestuDepartments>();
                foreach (KeyValuePair<Int32, VMRestuDepartments> _pair in _AllRestuDepts)
                {
                    // Dictionary.Add throws on a repeated key, so the returned departments must
                    // have unique RestuDepartmentIdPK values for Load to finish.
                    _RestuDeptMapIdKey.Add(_pair.Value.RestuDepartmentIdPK, _pair.Value);
                }
                List<VMRestuDepartmentMenu> _RestuDepartmentItems = null;
                ret = CClientContext.Current.LinkedPOS.GetRestuDepartmentItems(ref _RestuDepartmentItems);
                Dictionary<String, VMRestuDepartments> _RestuDeptMapMenuItemKey = new Dictionary<String, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);
                if (_RestuDepartmentItems?.Count > 0)
                {
                    foreach (VMRestuDepartmentMenu _Item in _RestuDepartmentItems)
                    {
                        // An item that names a department not returned for the current user's
                        // offices is skipped. Keys ignore case, and a later row for the same item
                        // replaces an earlier one.
                        VMRestuDepartments _ItemDept;
                        if (_RestuDeptMapIdKey.TryGetValue(_Item.RestuDepartmentIdFK, out _ItemDept))
                            _RestuDeptMapMenuItemKey[_Item.ItemIdFK] = _ItemDept;
                    }
                }
                // Called only when at least one department was returned. With none, the report
                // manager is not given a map at all by this control.
                CReportManagerEx.SetRestuDepartmentMap(_RestuDeptMapIdKey, _RestuDeptMapMenuItemKey);
            }
        }
        private void RestuSaleOrderControl_SizeChanged(object sender, System.EventArgs e)
        {
            // A resize or font change re-applies only the button-row height, not the rest of
            // SetViewSize.
            tblMainSize(this._ViewSize);
        }

        private void RestuSaleOrderControl_FontChanged(object sender, EventArgs e)
        {
            tblMainSize(this._ViewSize);
        }
        #endregion

        /// <summary>
        /// The F4 check runs only while the application is active. The key is always passed on to
        /// the base class, so F4 is never reported as handled here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // If this application is activated & form is active
            if (CWin32NativeMethods.ApplicationIsActivated())
            {
                // Every key that reaches this point is written to the trace output, prefixed with
                // the control name.
                Trace.WriteLine(this.Name + " : " + keyData.ToString());
                if (this.m_OwnerFormHandle == IntPtr.Zero)
                {
                    Form _form = this.FindForm();
                    if (_form != null && _form.Handle != IntPtr.Zero)
                    {
                        this.m_OwnerFormHandle = _form.Handle;
                    }
                }
                // The cached handle is compared with the foreground window, so a second open form
                // with the same control does not trigger this one's payment.
                if (this.m_OwnerFormHandle == CWin32NativeMethods.GetForegroundWindow())
                {
                    if (keyData == Keys.F4)
                    {
                        this.lblShortCutF4PayCash_Click(this.lblShortCutF4PayCash, new EventArgs());
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Menu Handling
        /// <summary>
        /// A null SelectedTab, as when no tab is selected, leaves the heading unchanged.
        /// </summary>
        private void tabCtrlAllMenus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabCtrlAllMenus.SelectedTab != null)
            {
                this.lblMenuName.Text = tabCtrlAllMenus.SelectedTab.Text;
                // Controls[0] needs every tab to already contain its control when it is selected.
                // This is why the main tab receives its menu before it is added.
                RestaurantSaleOrderMenuControl4 _tabMenu = tabCtrlAllMenus.SelectedTab.Controls[0] as RestaurantSaleOrderMenuControl4;
                if (_tabMenu != null)
                {
                    _tabMenu._ViewSize = this._ViewSize; // To make sure that menu columns remain resized
                }
            }
        }

        private void btnADD_Click(object sender, EventArgs e)
        {
            // Each modifier button forwards to the grid method of the same name, passing along the
            // original sender and event arguments.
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
        #endregion
        #region Control Size Settings According to View Size
        protected void SetViewSize()
        {
            // The grid is sized first, then the button row, so the grid layout and this control's
            // layout change together.
            if (ctrlRestuOrderGrid != null)
            {
                this.ctrlRestuOrderGrid._ViewSize = this._ViewSize;
            }
            this.tblMainSize(this._ViewSize);
            // Worked case: QRCodeOrder or DelayedOrder uses the serve image and DeliveryService
            // uses the delivery image. TakeAway and any other type fall back to the pickup image.
            Image _imgPickOrDeliverOrServe = Properties.Resources.pickup32x32;
            if (OrderSourceType == enRestuOrderSourceType.QRCodeOrder || OrderSourceType == enRestuOrderSourceType.DelayedOrder)
            {
                _imgPickOrDeliverOrServe = Properties.Resources.serve32x32;
            }
            else if (OrderSourceType == enRestuOrderSourceType.DeliveryService)
            {
                _imgPickOrDeliverOrServe = Properties.Resources.delivery32x32;
            }

            // Defaults that apply to every size: image above text and text at the bottom. The
            // switch below overrides them for the two smallest profiles only.
            btnPay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnPrepare.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnPickOrDeliverOrServe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnPrintOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnVoid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;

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

            switch (_ViewSize)
            {
                // Only _800x600 and _1024x768Pro put the image beside the text, right-aligned,
                // presumably to save height in their shorter button rows. Image alignment stays
                // TopCenter in every case.
                case enSize._800x600:
                case enSize._1024x768Pro:
                    btnPay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    btnPrepare.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    btnPickOrDeliverOrServe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    btnPrintOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    btnVoid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    btnPay.TextAlign = ContentAlignment.MiddleRight;
                    btnSave.TextAlign = ContentAlignment.MiddleRight;
                    btnPrepare.TextAlign = ContentAlignment.MiddleRight;
                    btnPickOrDeliverOrServe.TextAlign = ContentAlignment.MiddleRight;
                    btnPrintOrder.TextAlign = ContentAlignment.MiddleRight;
                    btnClear.TextAlign = ContentAlignment.MiddleRight;
                    btnVoid.TextAlign = ContentAlignment.MiddleRight;
                    break;
            }

            // Each call rebuilds every button image from its 32x32 resource, scaled to the size
            // that CLayoutConstants gives for the profile.
            this.btnFlipMenu.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            btnFlipMenu.Image = Common.CImageUtility.ResizeImage(Properties.Resources.flip_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            this.btnPay.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            this.btnSave.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            this.btnPrepare.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            this.btnPickOrDeliverOrServe.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            this.btnPrintOrder.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            this.btnClear.Font = CLayoutConstants.GetButtonFont(_ViewSize);
            this.btnVoid.Font = CLayoutConstants.GetButtonFont(_ViewSize);

            this.btnPay.Image = Common.CImageUtility.ResizeImage(Properties.Resources.cash_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            this.btnSave.Image = Common.CImageUtility.ResizeImage(Properties.Resources.save_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            this.btnPrepare.Image = Common.CImageUtility.ResizeImage(Properties.Resources.kitchen_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            this.btnPickOrDeliverOrServe.Image = Common.CImageUtility.ResizeImage(_imgPickOrDeliverOrServe, CLayoutConstants.GetButtonImageSize(_ViewSize));
            this.btnPrintOrder.Image = Common.CImageUtility.ResizeImage(Properties.Resources.print_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            this.btnClear.Image = Common.CImageUtility.ResizeImage(Properties.Resources.refresh_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));
            this.btnVoid.Image = Common.CImageUtility.ResizeImage(Properties.Resources.cancel_32x32, CLayoutConstants.GetButtonImageSize(_ViewSize));

            this.lblShortCutF4PayCash.Font = CLayoutConstants.GetShortcutFont(_ViewSize);
            this.lblMenuName.Font = CLayoutConstants.GetMenuNameFont(_ViewSize);
            this.btnADD.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);
            this.btnEXTRA.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);
            this.btnLIGHT.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);
            this.btnNO.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);
            this.btnFREE.Font = CLayoutConstants.GetMenuItemButtonsFont(_ViewSize);

            // The five modifier buttons get the same font and size, so they stay uniform in the
            // modifier row.
            this.btnADD.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);
            this.btnEXTRA.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);
            this.btnLIGHT.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);
            this.btnNO.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);
            this.btnFREE.Size = CLayoutConstants.GetAddOnButtonSize(_ViewSize);

            // Worked case: _1300x780Pro gives a 35-pixel heading row and an 85-pixel modifier row.
            // _1024x768ProV6 and any profile not listed both use 35 and 75, because C# tries the
            // named cases before default, wherever default appears.
            switch (_ViewSize)
            {
                case enSize._800x600:
                    this.tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 25;
                    this.tblMenu.RowStyles[ROW_INDEX_PNL_MODIFIERS].Height = 55;
                    break;
                case enSize._1024x768Pro:
                    this.tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 30;
                    this.tblMenu.RowStyles[ROW_INDEX_PNL_MODIFIERS].Height = 65;
                    break;
                case enSize._1024x768ProV6:
                default:
                    this.tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 35;
                    this.tblMenu.RowStyles[ROW_INDEX_PNL_MODIFIERS].Height = 75;
                    break;
                case enSize._1300x780Pro:
                    this.tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 35;
                    this.tblMenu.RowStyles[ROW_INDEX_PNL_MODIFIERS].Height = 85;
                    break;
                case enSize._1366x768Win8:
                    this.tblMenu.RowStyles[ROW_INDEX_MENU_NAME].Height = 40;
                    this.tblMenu.RowStyles[ROW_INDEX_PNL_MODIFIERS].Height = 95;
                    break;
            }

            // Set size on all menu tabs as well
            foreach (TabPage _tab in this.tabCtrlAllMenus.TabPages)
            {
                // Reaches only the tabs that exist right now. Tabs created later by Load keep
                // their own default size until they are selected, when
                // tabCtrlAllMenus_SelectedIndexChanged copies _ViewSize to them.
                RestaurantSaleOrderMenuControl4 _tabMenu = _tab.Controls[0] as RestaurantSaleOrderMenuControl4;
                if (_tabMenu != null)
                {
                    _tabMenu._ViewSize = this._ViewSize;
                }
            }
        }
        /// <summary>
        /// Returns a new empty dictionary on each call. Derived controls can override this to
        /// persist their own view settings.
        /// </summary>
        public virtual Dictionary<string, string> GetViewSettings()
        {
            Dictionary<string, string> _Settings = new Dictionary<string, string>();
            return _Settings;
        }
        /// <summary>
        /// Ignores its input, including null. This is an override point for derived controls.
        /// </summary>
        public virtual void SetViewSettings(Dictionary<string, string> viewSettings)
        {
        }
        #endregion

        #region Size and Error Handling
        /// <summary>
        /// The parameter hides the _ViewSize property, so the value that is passed in is the one
        /// used. Worked case: _1366x768Win8 gives an 81-pixel button row. Any exception, such as a
        /// missing row style, is swallowed and the height stays as it was.
        /// </summary>
        private void tblMainSize(enSize _ViewSize)
        {
            try
            {
                switch (_ViewSize)
                {
                    case enSize._800x600:
                        {
                            tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 50;

                        }; break;
                    case enSize._1024x768Pro:
                        {
                            tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 60;

                        }; break;
                    case enSize._1024x768ProV6:
                    default:
                        {
                            tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 75;
                        }; break;
                    case enSize._1300x780Pro:
                        {
                            tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 78;
                        }; break;
                    case enSize._1366x768Win8:
                        {
                            tblMain.RowStyles[TBL_MAIN_ROW_INDEX_BUTTONS].Height = 81;
                        }; break;
                }
            }
            catch
            {
            }
        }

        private void HandleError(enReturnCode _ReturnCode)
        {
            // Switches on the offset from OTHER_ERROR_CODES. For example, OTHER_ERROR_CODES + 2
            // gives offset 2. Every branch shows text localized by the code's name, and all but
            // INVALID_SELLING_PRICE fall back to the MsgMap entry for the current language.
            switch (_ReturnCode - enReturnCode.OTHER_ERROR_CODES)
            {
                case 0:
                case 2:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;
                case 1:
                case 3:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;
                case enReturnCode.INVALID_SELLING_PRICE - enReturnCode.OTHER_ERROR_CODES:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), "Selling Price must be greater than 0."));
                    break;
                default:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;
            }
        }
        #endregion


        #region Button Functions
        /// <summary>
        /// Public, so a host can trigger payment directly. Both the badge click and the F4 key come
        /// here, and a disabled PAY button makes the call do nothing.
        /// </summary>
        public void lblShortCutF4PayCash_Click(object sender, EventArgs e)
        {
            if (this.btnPay.Enabled == false)
            {
                return;
            }
            this.btnPay_Click(this.btnPay, e);
        }
        private void ctrlRestuOrderGrid_OnCustomerChanged(VMAccounts _Customer)
        {
            // Re-raised without touching m_Customer, so subscribers see the new customer but the
            // Customer property does not.
            this.OnCustomerChanged?.Invoke(_Customer);
        }

        private void ctrlRestuOrderGrid_OnRestuOrderReset()
        {
            this.OnRestuOrderReset?.Invoke();
        }

        private void ctrlRestuOrderGrid_OnRestuOrderChanged(VMRestuOrder _RestuOrder)
        {
            this.OnRestuOrderChanged?.Invoke(_RestuOrder);
        }

        private void ctrlRestuOrderGrid_OnRestuOrderCancelled(VMRestuOrder _RestuOrder)
        {
            this.OnRestuOrderCancelled?.Invoke(_RestuOrder);
        }

        private void ctrlRestuOrderGrid_OnOrderDeliveryRiderSelected(VMRestuOrder _RestuOrder)
        {
            this.OnOrderDeliveryRiderSelected?.Invoke(_RestuOrder);
        }

        public bool SetRestuOrder(VMRestuOrder _RestuOrder, VMAccounts _Account = null,
            VMOrderDeliveryDetails _OrderDeliveryDetails = null, VMOrderDeliveryAddress _OrderDeliveryAddress = null)
        {
            // Returns the grid's result unchanged. The optional customer and delivery arguments
            // default to null and go straight to the grid.
            return this.ctrlRestuOrderGrid.SetRestuOrder(_RestuOrder, _Account, _OrderDeliveryDetails, _OrderDeliveryAddress);
        }

        public void PrintDeliveryOrderForRider()
        {
            // Delegates entirely to the grid, which holds the current order.
            this.ctrlRestuOrderGrid.PrintDeliveryOrderForRider();
        }

        private void btnFlipMenu_Click(object sender, EventArgs e)
        {
            // Cycles through the tabs. With three tabs the index goes 0, 1, 2, then back to 0.
            if (tabCtrlAllMenus.SelectedIndex < (tabCtrlAllMenus.TabPages.Count - 1))
            {
                tabCtrlAllMenus.SelectedIndex++;
            }
            else
            {
                tabCtrlAllMenus.SelectedIndex = 0;
            }
        }

        private void btnMenuItem_Click(object sender, EventArgs e)
        {
            // Every menu tab's item clicks come here, so the grid receives the clicked item as the
            // sender no matter which tab it came from.
            this.ctrlRestuOrderGrid.btnMenuItem_Click(sender, e);
        }
        private void btnPay_Click(object sender, EventArgs e)
        {
            // Also reached from the F4 badge and the F4 key, where the sender is btnPay.
            this.ctrlRestuOrderGrid.btnPay_Click(sender, e);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnSave_Click(sender, e);
        }
        private void btnPrepare_Click(object sender, EventArgs e)
        {
            this.ctrlRestuOrderGrid.btnPrepare_Click(sender, e);
        }
        private void btnPrintKOT_Click(object sender, EventArgs e)
        {
            // Forwards to the grid like the other buttons, with its own sender.
            this.ctrlRestuOrderGrid.btnPrintKOT_Click(sender, e);
        }
        private void btnPickOrDeliverOrServe_Click(object sender, EventArgs e)
        {
            // The grid receives the same handler whether the caption reads PICKUP, SERVE or
            // DELIVER.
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
        /// Tabs are filtered only when menu security is on and a different user ends up signed
        /// in. Cancelling, or signing in as the same user, changes nothing.
        /// </summary>
        private void btnSwitchUser_Click(object sender, EventArgs e)
        {
            // Captured before switching so the comparison below can tell whether a different user
            // is now signed in.
            int _CurrentUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

            // The owning form is passed so the switch can run in its context; the new user is read
            // back from CClientContext afterwards.
            CUserAuth.SwitchUserForce(this.FindForm());

            if (CRuntimeSettings.EnableRetaurantMenuSecurity && _CurrentUserId != CClientContext.Current.LinkedPOS.CurrentUser.UserId)
            {
                List<string> _UserAllowedRestuMenus = new List<string>();
                var ret = CClientContext.Current.LinkedPOS.GetUserRestuMenu(CClientContext.Current.LinkedPOS.CurrentUser.UserId, ref _UserAllowedRestuMenus);
                // An empty allowed list closes the owning form. If the control has no form, the
                // method ends with nothing filtered.
                if (_UserAllowedRestuMenus == null || _UserAllowedRestuMenus.Count == 0)
                {
                    // This use can't access Restu; close it
                    Form _FormToClose = this.FindForm();
                    if (_FormToClose != null)
                    {
                        _FormToClose.Close();
                        return;
                    }
                }
                else
                {
                    // Unlike the filter in Load, there is no permission override here, and the
                    // main tab is removed too when it is not allowed. Worked case: tabs [Main, A,
                    // B] with allowed list [a] leaves only [A]. Removed tabs are not rebuilt if a
                    // later switch brings in a user with more menus.
                    for (int i = 0; i < this.tabCtrlAllMenus.TabPages.Count; i++)
                    {
                        Boolean _IsFound = false;
                        for (int j = 0; j < _UserAllowedRestuMenus.Count; j++)
                        {
                            if (String.Compare(_UserAllowedRestuMenus[j], this.tabCtrlAllMenus.TabPages[i].Text, true) == 0)
                            {
                                _IsFound = true;
                                break;
                            }
                        }
                        if (!_IsFound)
                        {
                            this.tabCtrlAllMenus.TabPages.RemoveAt(i);
                            // Steps back so the tab that moved into slot i is checked next.
                            i--;
                        }
                    }
                }
            }
        }
        #endregion

    }
}

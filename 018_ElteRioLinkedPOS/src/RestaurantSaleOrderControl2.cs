/*
 * Wraps an order grid in a restaurant sale screen with a menu browser, a modifier strip and a row
 * of action buttons. The control mostly relays: the grid holds the order and its logic, while this
 * control builds menu tabs on Load, resizes fonts, images and rows on each view-size change, and
 * passes clicks, the F4 key and grid events on to the grid or to its own subscribers. Menu tabs
 * are built once, in Load, from the data API; a later user switch can only remove them. The
 * property setters copy values into the grid, so they work both before and after the grid exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSaleOrderControl2 : UserControl
    {

        /// <summary>
        /// Row indexes in tblMain. Row 0 holds the split area with the grid and menus, and row 1
        /// holds the button panel whose height tblMainSize sets.
        /// </summary>
        public const int TBL_MAIN_ROW_INDEX_CONTROLS = 0;
        public const int TBL_MAIN_ROW_INDEX_BUTTONS = 1;

        /// <summary>
        /// Row indexes in tblMenu that SetViewSize uses when it resizes the heading row and the
        /// modifier row. The menu tabs sit in row 2, which takes the remaining height.
        /// </summary>
        public const int ROW_INDEX_MENU_NAME = 0;
        public const int ROW_INDEX_PNL_MODIFIERS = 1;

        /// <summary>
        /// Handle of the host form. ProcessCmdKey fills it on the first key press and then compares
        /// it with the foreground window.
        /// </summary>
        public IntPtr m_OwnerFormHandle = IntPtr.Zero;

        protected bool m_ViewOnly = false;
        /// <summary>
        /// Each mirrored property stores its own copy and pushes the value to the grid only if the
        /// grid exists, because a setter can run before InitializeComponent has created it.
        /// </summary>
        public virtual bool _ViewOnly { get { return m_ViewOnly; } set { m_ViewOnly = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid._ViewOnly = value; } }

        protected enView m_ViewMode = enView.Charge;

        /// <summary>
        /// Unlike _ViewOnly, this setter changes only the stored mode and the grid; nothing else in
        /// this control reads the mode.
        /// </summary>
        public virtual enView _ViewMode { get { return m_ViewMode; } set { m_ViewMode = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid._ViewMode = value; } }

        protected enSize m_ViewSize = enSize._90p;
        /// <summary>
        /// Setting the size reflows the whole control at once through SetViewSize, which covers the
        /// grid, the row heights, the fonts, the images and any menu tabs that already exist.
        /// </summary>
        public virtual enSize _ViewSize { get { return m_ViewSize; } set { m_ViewSize = value; this.SetViewSize(); } }

        enRestuOrderSourceType m_OrderSourceType;
        [System.ComponentModel.DefaultValue(typeof(enRestuOrderSourceType), "TakeAway")]
        public enRestuOrderSourceType OrderSourceType { get { return m_OrderSourceType; } set { m_OrderSourceType = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.OrderSourceType = value; } }

        int m_FloorId = -1;
        [System.ComponentModel.DefaultValue(-1)]
        public int FloorId { get { return m_FloorId; } set { m_FloorId = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.FloorId = value; } }

        string m_FloorName = "";
        [System.ComponentModel.DefaultValue("")]
        public string FloorName { get { return m_FloorName; } set { m_FloorName = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.FloorName = value; } }

        int m_TableOrRoomId = -1;
        [System.ComponentModel.DefaultValue(-1)]
        public int TableOrRoomId { get { return m_TableOrRoomId; }set { m_TableOrRoomId = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.TableOrRoomId = value; } }

        string m_TableOrRoomName = "";
        [System.ComponentModel.DefaultValue("")]
        public string TableOrRoomName { get { return m_TableOrRoomName; } set { m_TableOrRoomName = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.TableOrRoomName = value; } }

        VMAccounts m_Customer = null;
        [System.ComponentModel.DefaultValue(null)]
        public VMAccounts Customer { get { return m_Customer; } set { m_Customer = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.Customer = value; } }

        VMOrderDeliveryDetails m_OrderDeliveryDetails = null;
        [System.ComponentModel.DefaultValue(null)]
        public VMOrderDeliveryDetails OrderDeliveryDetails { get { return m_OrderDeliveryDetails; } set { m_OrderDeliveryDetails = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.OrderDeliveryDetails = value; } }

        VMOrderDeliveryAddress m_OrderDeliveryAddress = null;
        [System.ComponentModel.DefaultValue(null)]
        public VMOrderDeliveryAddress OrderDeliveryAddress { get { return m_OrderDeliveryAddress; } set { m_OrderDeliveryAddress = value; if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.OrderDeliveryAddress = value; } }

        /// <summary>
        /// Backing field for RestuOrder. The private setter copies the value into the grid, but
        /// orders are loaded through SetRestuOrder, which goes straight to the grid.
        /// </summary>
        VMRestuOrder m_RestuOrder = null;

        [System.ComponentModel.DefaultValue(null)]
        public VMRestuOrder RestuOrder
        {
            get { return m_RestuOrder; }
            private set
            {
                m_RestuOrder = value;
                if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid.RestuOrder = value;
            }
        }

        List<RestuSaleOrderItemsGroup> m_RestuOrderItems = new List<RestuSaleOrderItemsGroup>();
        /// <summary>
        /// F4 badge drawn on the Pay button. The constructor makes it a child of btnPay, and
        /// clicking it acts like pressing F4.
        /// </summary>
        protected CNotification lblShortCutF4PayCash = new CNotification() { Text = "F4" };

        

        /// <summary>
        /// Each event is raised only when the matching grid event fires, with the grid's own
        /// arguments passed through unchanged.
        /// </summary>
        public event OrderCustomerChanged OnCustomerChanged;
        public event RestuOrderReset OnRestuOrderReset;
        public event RestuOrderChanged OnRestuOrderChanged;
        public event RestuOrderCancelled OnRestuOrderCancelled;
        public event OrderDeliveryRiderSelected OnOrderDeliveryRiderSelected;


        /// <summary>
        /// The badge is added after InitializeComponent because btnPay does not exist before that
        /// call.
        /// </summary>
        public RestaurantSaleOrderControl2()
        {
            InitializeComponent();

            // As a child of btnPay, the badge moves with the button and is painted over it once
            // BringToFront has run.
            this.btnPay.Controls.Add(lblShortCutF4PayCash);
            this.lblShortCutF4PayCash.Location = new Point(1, 1);
            this.lblShortCutF4PayCash.BringToFront();

            // The top-left position is set again after every resize, which keeps the badge pinned
            // at (1,1) inside the button.
            this.btnPay.SizeChanged += delegate(object sender, EventArgs e)
            {
                this.lblShortCutF4PayCash.Location = new Point(1, 1);
            };

            this.lblShortCutF4PayCash.MouseHover += delegate(object sender, EventArgs e)
            {
                this.lblShortCutF4PayCash.Cursor = Cursors.Hand;
            };
            this.lblShortCutF4PayCash.Click += new EventHandler(this.lblShortCutF4PayCash_Click);
        }

        /// <summary>
        /// Builds everything that depends on runtime data: localized texts, the buttons handed to
        /// the grid, the menu tabs and the department maps for reports. It runs once per Load, so
        /// menus are not reloaded when the user or the settings change later.
        /// </summary>
        private void RestuSaleOrderControl_Load(object sender, EventArgs e)
        {
            // In the designer there is no client context or data, so nothing past this point can
            // run.
            if (this.IsDesignMode())
            {
                return;
            }

            // Switching user is offered only when more than one user is active; with a single
            // active user the button stays disabled.
            this.btnSwitchUser.Enabled = CClientContext.Current.LinkedPOS.GetActiveUsersCount() > 1;
            // The designer texts such as "PAY" serve as locale keys, so changing a designer text
            // also changes which translation is looked up.
            this.btnFlipMenu.Text = CLocale.GetTextByName(this.btnFlipMenu.Text);
            this.btnPay.Text = CLocale.GetTextByName(this.btnPay.Text);
            this.btnSave.Text = CLocale.GetTextByName(this.btnSave.Text);
            this.btnPrintKOT.Text = CLocale.GetTextByName(this.btnPrintKOT.Text);
            this.btnPrepare.Text = CLocale.GetTextByName(this.btnPrepare.Text);
            this.btnPrintOrder.Text = CLocale.GetTextByName(this.btnPrintOrder.Text);
            this.btnClear.Text = CLocale.GetTextByName(this.btnClear.Text);
            this.btnVoid.Text = CLocale.GetTextByName(this.btnVoid.Text);
            // Gives the grid direct references to the action buttons. btnPrintKOT and
            // btnSwitchUser are not handed over, so the grid cannot change their state.
            this.ctrlRestuOrderGrid.btnPay = this.btnPay;
            this.ctrlRestuOrderGrid.btnSave = this.btnSave;
            this.ctrlRestuOrderGrid.btnPrepare = this.btnPrepare;
            this.ctrlRestuOrderGrid.btnPickOrDeliverOrServe = this.btnPickOrDeliverOrServe;
            this.ctrlRestuOrderGrid.btnPrintOrder = this.btnPrintOrder;
            this.ctrlRestuOrderGrid.btnClear = this.btnClear;
            this.ctrlRestuOrderGrid.btnVoid = this.btnVoid;

            // The shared action button is relabelled to match the order source. For any other
            // source type it keeps the designer text "SERVE" and its image without a locale
            // lookup.
            if (this.OrderSourceType == enRestuOrderSourceType.TakeAway)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("PICKUP");
                this.btnPickOrDeliverOrServe.Image = Resources.pickup32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.CounterDineIn
                || this.OrderSourceType == enRestuOrderSourceType.TableDineIn)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("SERVE");
                this.btnPickOrDeliverOrServe.Image = Resources.serve32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.Delivery)
            {
                this.btnPickOrDeliverOrServe.Text = CLocale.GetTextByName("DELIVER");
                this.btnPickOrDeliverOrServe.Image = Resources.delivery32x32;
            }

            //load menus
			var selectedTab = new TabPage() {
				Text = CClientGlobal.RESTU_SELECTED_MENU,
				Padding = new Padding(0), Margin = new Padding(0)
			};
            // The selected menu always becomes the first tab, index 0, which is where btnFlipMenu
            // wraps back to. It is added before GetMenuList runs, so it appears even when that
            // list is empty.
            this.tabCtrlAllMenus.TabPages.Add(selectedTab);            
            LoadMenu(CClientGlobal.RESTU_SELECTED_MENU, selectedTab);
            

            this.lblMenuName.Text = CClientGlobal.RESTU_SELECTED_MENU;

            // GetMenuList fills this by reference. When the result is null or empty, only the
            // selected-menu tab exists and the flip button ends up disabled.
            List<VMRestuMenuName> allMenus = null;
            CClientContext.Current.LinkedPOS.GetMenuList(ref allMenus);

            if (allMenus?.Count > 0)
            {
                // Menu security filters the list before any tabs are added. A user with no allowed
                // menu names still keeps every menu in the list if the permission check passes.
                if (CRuntimeSettings.EnableRetaurantMenuSecurity)
                {
                    List<string> userMenus = null;
                    CClientContext.Current.LinkedPOS.GetUserRestuMenu(CClientContext.Current.LinkedPOS.CurrentUser.UserId, ref userMenus);
                    if (userMenus != null)
                    {
                        // Menus are filtered only when menu security is on, also for a user with
                        // an empty menu list. Names compare ignoring case.
                        for (int i = 0; i < allMenus.Count; i++)
                        {
                            bool bFound = false;
                            foreach (var userMenu in userMenus)
                            {
                                if (string.Compare(allMenus[i].MenuName, userMenu, true) == 0) { bFound = true; break; }

                            }

                            if(!bFound)
                            {
                                // A menu that is not on the user's list is removed only when
                                // CheckAnyPermissions with argument 0 does not return
                                // HasPermissions. Decrementing i makes the loop read the item that
                                // moved into the freed slot.
                                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)0) != ElteRio.LinkedPOS.Exceptions.enReturnCode.HasPermissions)
                                {
                                    allMenus.RemoveAt(i);
                                    i--;
                                }
                            }

                        }

                    }

                }



                // Adds one tab per remaining menu and skips the name equal to RESTU_SELECTED_MENU,
                // ignoring case, so the selected menu is not listed twice. Duplicate names in the
                // list would each get a tab of their own.
                for (int i = 0; i < allMenus.Count; i++)
                {
					if (string.Compare(CClientGlobal.RESTU_SELECTED_MENU, allMenus[i].MenuName, true) != 0)
					{
						var tabPageMenu = new TabPage() {
							Text = allMenus[i].MenuName,
							Padding = new Padding(0), Margin = new Padding(0)
						};
						this.tabCtrlAllMenus.TabPages.Add(tabPageMenu);
						LoadMenu(allMenus[i].MenuName, tabPageMenu);
					}
                }
            }

            // Flipping needs at least two tabs. Example: with the selected menu plus two others
            // there are 3 tabs, so the button is enabled.
            this.btnFlipMenu.Enabled = this.tabCtrlAllMenus.TabPages.Count > 1;


            //load department restu items    
            SortedList<int, VMRestuDepartments> restuDepartments = null;
            // Departments are fetched for the current user's offices. When none come back,
            // SetRestuDepartmentMap is not called at all, so the report side keeps whatever maps
            // it held before.
            CClientContext.Current.LinkedPOS.GetRestuDepartments(CClientContext.Current.LinkedPOS.CurrentUser.Offices, ref restuDepartments);
            if (restuDepartments?.Count > 0)
            {
                // Keyed by department id for the lookups below. Add throws if two departments
                // share the same RestuDepartmentIdPK.
                Dictionary<int, VMRestuDepartments> restuDepartmentMap = new Dictionary<int, VMRestuDepartments>();
                foreach(var kv in restuDepartments)
                {
                    restuDepartmentMap.Add(kv.Value.RestuDepartmentIdPK, kv.Value);
                }

                List<VMRestuDepartmentMenu> restuDepartmentItems = null;
                CClientContext.Current.LinkedPOS.GetRestuDepartmentItems(ref restuDepartmentItems);
                // Maps an item id to its department, ignoring case, and is passed to the report
                // manager together with the department map.
                Dictionary<string, VMRestuDepartments> itemDepartmentMap = new Dictionary<string, VMRestuDepartments>(StringComparer.OrdinalIgnoreCase);

                if (restuDepartmentItems?.Count > 0)
                {
                
                    foreach (var rdmItem in restuDepartmentItems)
                    {
                        // Items whose department was not returned above for the current user's
                        // offices are skipped. For the same item id, compared ignoring case, the
                        // last row wins.
                        if (restuDepartmentMap.TryGetValue(rdmItem.RestuDepartmentIdFK, out var rdmDepartment))
                            itemDepartmentMap[rdmItem.ItemIdFK] = rdmDepartment;
                    }
                }
                // Both maps are handed over even when the item map is empty, which happens when no
                // department items come back or none match.
                CReportManagerEx.SetRestuDepartmentMap(restuDepartmentMap, itemDepartmentMap);
            }
            
        }

        /// <summary>
        /// Only the height of the button row follows a resize or font change; fonts and images
        /// change only through SetViewSize.
        /// </summary>
        private void RestuSaleOrderControl_SizeChanged(object sender, EventArgs e)
        {
            tblMainSize(this._ViewSize);
        }

        private void RestuSaleOrderControl_FontChanged(object sender, EventArgs e)
        {
            this.tblMainSize(this._ViewSize);
        }

        /// <summary>
        /// Handles F4 for the whole control before child controls see the key. The check runs only
        /// while this application is the active one.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (CWin32NativeMethods.ApplicationIsActivated())
            {
                System.Diagnostics.Trace.WriteLine(this.Name + " : " + keyData.ToString());

                // The owner form's handle is looked up once and then cached. While the control is
                // not yet on a form, the lookup is tried again on every key.
                if (m_OwnerFormHandle == IntPtr.Zero)
                {
                    Form f = this.FindForm();
                    if (f != null && f.Handle != IntPtr.Zero)
                    {
                        m_OwnerFormHandle = f.Handle;
                    }
                }

                // F4 is acted on only when the owning form is the foreground window, so a key
                // press while another form of the same application has focus triggers nothing
                // here.
                if (m_OwnerFormHandle == CWin32NativeMethods.GetForegroundWindow())
                {
                    switch (keyData)
                    {
                        case Keys.F4:
                            lblShortCutF4PayCash_Click(lblShortCutF4PayCash, new EventArgs());
                            break;

                    }
                }
            }

            // The key always goes on to the base class, even after F4 was handled, so the return
            // value is the base class's.
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Builds the tab tree for one menu inside tabPageMenu: a category tab control, and under
        /// each category either a panel of item buttons or a further tab control. Its first page
        /// holds the category's own items and the next pages hold one sub-category each. Every item
        /// button carries its VMItem in Tag and hands its click to the grid.
        /// </summary>
        void LoadMenu(string _MenuName, TabPage tabPageMenu)
        {
            // A blank name leaves the tab page with no child control at all. SetViewSize reads
            // Controls[0] on every menu tab.
            if (string.IsNullOrWhiteSpace(_MenuName))
            {
                return;
            }

            // The designer size is not used here; tab width comes from
            // GetTabControlVerticalItemSize for the current _ViewSize, and SetViewSize sets it
            // again later.
            var tabCtrlMenu = new TabControlEx()
            {
                Alignment = TabAlignment.Left,
                Font = new System.Drawing.Font("Segoe UI", 10F),
                Margin = new Padding(0),
                Padding = new Point(0),
                Multiline = true,
                SizeMode = TabSizeMode.Fixed
            };
            tabCtrlMenu.ItemSize = CLayoutConstants.GetTabControlVerticalItemSize(this._ViewSize);
            
            tabPageMenu.Controls.Add(tabCtrlMenu);

            tabCtrlMenu.Dock = DockStyle.Fill;


            // Categories come back as a SortedList, so tabs appear in key order. A null or empty
            // result leaves the category tab control with no pages.
            SortedList<int, VMRestuMenuCategory> menuCategories = new SortedList<int, VMRestuMenuCategory>();
            CClientContext.Current.LinkedPOS.GetRestuMenuCategories(_MenuName, ref menuCategories);
            if (menuCategories?.Count > 0)
            {
                foreach (var menuCat in menuCategories)
                {
                    // Both the category's direct items and its sub-categories are fetched before
                    // the tab is built, because the choice of layout depends on whether any
                    // sub-categories exist.
                    SortedList<int, VMRestuMenu> _Menus = new SortedList<int, VMRestuMenu>();
                    CClientContext.Current.LinkedPOS.GetRestuMenuItems(menuCat.Value.MenuCategoryIdPK, ref _Menus);

                    SortedList<int, VMRestuMenuSubCategory> _SubMenus = new SortedList<int, VMRestuMenuSubCategory>();
                    CClientContext.Current.LinkedPOS.GetRestuMenuSubCategories(menuCat.Value.MenuCategoryIdPK, ref _SubMenus);

                    var tabPageMenuCategory = new TabPage()
                    {
                        Text = menuCat.Value.MenuCategoryName,
                        Padding = new Padding(0),
                        Margin = new Padding(0)
                    };
                    tabCtrlMenu.TabPages.Add(tabPageMenuCategory);

                    // With no sub-categories, the category page holds one scrolling panel of
                    // buttons. This is the shape SetViewSize looks for first, when Controls[0] is
                    // a FlowLayoutPanel.
                    if (_SubMenus==null || _SubMenus.Count == 0)
                    {
                        var panel1 = new FlowLayoutPanel()
                        {
                            AutoScroll = true,
                            BackColor = Color.White
                        };

                        tabPageMenuCategory.Controls.Add(panel1);

                        panel1.Dock = DockStyle.Fill;

                        foreach (var menu in _Menus)
                        {
                            VMItem item = CAppExtensionMethods.GetAllSellableItemsAndProductsById(
                                CClientContext.Current.LinkedPOS.Cache, 
                                menu.Value.ItemIdFK);

                            // An item gets a button only when the cache lookup finds it and its
                            // StatusIdFK equals 1. Any other item is skipped without notice, which
                            // can leave the panel empty.
                            if (item != null && item.StatusIdFK == 1)
                            {
                                var btnMenu = new ButtonFlat();
                                btnMenu.Size = new Size(115, 85);
                                btnMenu._ButtonType = enButtonType.Default;
                                btnMenu._TranslationEnabled = false;
                                btnMenu.Text = item.ItemName;
                                btnMenu._WrapText = true;

                                // The grid's btnMenuItem_Click receives this button as the sender,
                                // with the item itself stored in Tag. New buttons start at 115 by
                                // 85 and only reach the view-size size when SetViewSize runs
                                // again.
                                btnMenu.Tag = item;
                                

                                panel1.Controls.Add(btnMenu);
                                btnMenu.Click += btnMenuItem_Click;

                            }
                        }
                    }
                    else
                    {
                        // With sub-categories, the category page holds a nested tab control
                        // instead of a panel. SetViewSize tells the two layouts apart by checking
                        // what Controls[0] is.
                        TabControlEx subCtrlMenu = new TabControlEx()
                        {
                            Margin = new Padding(0),
                            Padding = new Point(0),
                            SizeMode = TabSizeMode.Fixed,
                            ItemSize = new Size(0,1),
                            Alignment = TabAlignment.Left
                        };
                        subCtrlMenu.ItemSize = CLayoutConstants.GetTabControlVerticalItemSize(this._ViewSize);
                        
                        tabPageMenuCategory.Controls.Add(subCtrlMenu);
                        subCtrlMenu.Dock = DockStyle.Fill;


                        //Load Default Menu Category
                        {

                            // This first page carries the category's own name and its direct
                            // items. It is created even when the category has no direct items, in
                            // which case the page is empty.
                            var tabPage = new TabPage()
                            {
                                Text = menuCat.Value.MenuCategoryName,
                                Padding = new Padding(0),
                                Margin = new Padding(0),
                                BackColor = Color.White
                            };
                            subCtrlMenu.TabPages.Add(tabPage);

                            var panel1 = new FlowLayoutPanel()
                            {
                                AutoScroll = true,
                                BackColor = Color.White
                            };

                            tabPage.Controls.Add(panel1);
                            panel1.Dock = DockStyle.Fill;

                            foreach (var menu in _Menus)
                            {
                                VMItem item = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, menu.Value.ItemIdFK);
                                if (item != null && item.StatusIdFK == 1)
                                {
                                    var btnMenu = new ButtonFlat();
                                    btnMenu.Size = new Size(115, 85);
                                    btnMenu._ButtonType = enButtonType.Default;
                                    btnMenu._TranslationEnabled = false;
                                    btnMenu.Text = item.ItemName;
                                    btnMenu._WrapText = true;

                                    btnMenu.Tag = item; 

                                    panel1.Controls.Add(btnMenu);
                                    btnMenu.Click += btnMenuItem_Click;

                                }
                            }
                        }


                        //Load Sub Menu
                        foreach (var submenu in _SubMenus)
                        {
                            //Add subCategoryItems
                            SortedList<int, VMRestuMenuSubCategoryItems> subCategoryMenu = new SortedList<int, VMRestuMenuSubCategoryItems>();
                            // Items are fetched per sub-category within this category. A
                            // sub-category with no rows gets no page, but one whose rows are all
                            // skipped by the status filter still gets an empty page.
                            CClientContext.Current.LinkedPOS.GetRestuMenuSubCategoryItems(menuCat.Value.MenuCategoryIdPK, submenu.Value.MenuSubCategoryIdPK, ref subCategoryMenu);
                            if (subCategoryMenu == null || subCategoryMenu.Count == 0) continue;

                            var tabPage = new TabPage()
                            {
                                Text = submenu.Value.MenuSubCategoryName,
                                Padding = new Padding(0),
                                Margin = new Padding(0),
                                BackColor = Color.White
                            };
                            subCtrlMenu.TabPages.Add(tabPage);

                            var panel1 = new FlowLayoutPanel()
                            {
                                AutoScroll = true,
                                BackColor = Color.White
                            };

                            tabPage.Controls.Add(panel1);
                            panel1.Dock = DockStyle.Fill;


                            foreach (var _subMenu in subCategoryMenu)
                            {

                                VMItem item = CAppExtensionMethods.GetAllSellableItemsAndProductsById(CClientContext.Current.LinkedPOS.Cache, _subMenu.Value.ItemIdFK);
                                if (item != null && item.StatusIdFK == 1)
                                {
                                    var btnMenu = new ButtonFlat();
                                    btnMenu.Size = new Size(115, 85);
                                    btnMenu._ButtonType = enButtonType.Default;
                                    btnMenu._TranslationEnabled = false;
                                    btnMenu.Text = item.ItemName;
                                    btnMenu._WrapText = true;

                                    btnMenu.Tag = item;
                                    

                                    panel1.Controls.Add(btnMenu);
                                    btnMenu.Click += btnMenuItem_Click;

                                }
                            }

                        }

                    }

                }
            }

        }

        /// <summary>
        /// Keeps the heading in step with the visible menu, whether the change came from the flip
        /// button or from removing tabs.
        /// </summary>
        private void tabCtrlAllMenus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabCtrlAllMenus.SelectedTab != null)
            {
                this.lblMenuName.Text = this.tabCtrlAllMenus.SelectedTab.Text;
            }
        }

        /// <summary>
        /// The five modifier buttons do nothing here apart from forwarding the click to the grid's
        /// handler of the same name, with sender and event arguments unchanged.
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

        /// <summary>
        /// Applies the current _ViewSize to everything sized in code. It runs each time _ViewSize
        /// is set, and because the loop at the end reaches only tabs that already exist, setting
        /// the size before Load leaves menu item buttons at the size LoadMenu gave them.
        /// </summary>
        protected void SetViewSize()
        {
            // The grid is resized first, then the button row of tblMain; tblMainSize ignores any
            // error it meets.
            if (ctrlRestuOrderGrid != null) ctrlRestuOrderGrid._ViewSize = this._ViewSize;

            tblMainSize(this._ViewSize);
            // The pickup image is the fallback choice, so any source type other than dine-in or
            // delivery gets it. This matches the Load branch for TakeAway.
            Image img = Resources.pickup32x32;

            if (this.OrderSourceType == enRestuOrderSourceType.CounterDineIn
                || this.OrderSourceType == enRestuOrderSourceType.TableDineIn)
            {
                img = Resources.serve32x32;
            }
            else if (this.OrderSourceType == enRestuOrderSourceType.Delivery)
            {
                img = Resources.delivery32x32;
            }

            // The layout with the image above the text is set first for every size; only the two
            // smallest sizes switch below to the image beside the text.
            this.btnPay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrepare.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPickOrDeliverOrServe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrintOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnVoid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;

            this.btnPay.ImageAlign = ContentAlignment.TopCenter;
            this.btnSave.ImageAlign = ContentAlignment.TopCenter;
            this.btnPrepare.ImageAlign = ContentAlignment.TopCenter;
            this.btnPickOrDeliverOrServe.ImageAlign = ContentAlignment.TopCenter;
            this.btnPrintOrder.ImageAlign = ContentAlignment.TopCenter;
            this.btnClear.ImageAlign = ContentAlignment.TopCenter;
            this.btnVoid.ImageAlign = ContentAlignment.TopCenter;

            this.btnPay.TextAlign = ContentAlignment.BottomCenter;
            this.btnSave.TextAlign = ContentAlignment.BottomCenter;
            this.btnPrepare.TextAlign = ContentAlignment.BottomCenter;
            this.btnPickOrDeliverOrServe.TextAlign = ContentAlignment.BottomCenter;
            this.btnPrintOrder.TextAlign = ContentAlignment.BottomCenter;
            this.btnClear.TextAlign = ContentAlignment.BottomCenter;
            this.btnVoid.TextAlign = ContentAlignment.BottomCenter;

            // Example: at _70p or _80p the buttons put the image before the text and align the
            // text middle-right. At _90p and larger they keep the image on top and the text at the
            // bottom.
            switch (this._ViewSize)
            {
                case enSize._70p:
                case enSize._80p:

                    this.btnPay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    this.btnPrepare.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    this.btnPickOrDeliverOrServe.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    this.btnPrintOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
                    this.btnVoid.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;

                    this.btnPay.TextAlign = ContentAlignment.MiddleRight;
                    this.btnSave.TextAlign = ContentAlignment.MiddleRight;
                    this.btnPrepare.TextAlign = ContentAlignment.MiddleRight;
                    this.btnPickOrDeliverOrServe.TextAlign = ContentAlignment.MiddleRight;
                    this.btnPrintOrder.TextAlign = ContentAlignment.MiddleRight;
                    this.btnClear.TextAlign = ContentAlignment.MiddleRight;
                    this.btnVoid.TextAlign = ContentAlignment.MiddleRight;
                    break;
            }

            

            // Images are scaled copies of the 32x32 resources at the size that GetButtonImageSize
            // gives, so a new copy is made on every call.
            btnFlipMenu.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            btnFlipMenu.Image = CImageUtility.ResizeImage(Resources.flip_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));

            btnPay.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            btnSave.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            btnPrepare.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            btnPickOrDeliverOrServe.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            btnPrintOrder.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            btnClear.Font = CLayoutConstants.GetButtonFont(this._ViewSize);
            btnVoid.Font = CLayoutConstants.GetButtonFont(this._ViewSize);


            btnPay.Image = CImageUtility.ResizeImage(Resources.cash_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            btnSave.Image = CImageUtility.ResizeImage(Resources.save_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            btnPrepare.Image = CImageUtility.ResizeImage(Resources.kitchen_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            btnPickOrDeliverOrServe.Image = CImageUtility.ResizeImage(img, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            btnPrintOrder.Image = CImageUtility.ResizeImage(Resources.print_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            btnClear.Image = CImageUtility.ResizeImage(Resources.refresh_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));
            btnVoid.Image = CImageUtility.ResizeImage(Resources.cancel_32x32, CLayoutConstants.GetButtonImageSize(this._ViewSize));

            lblShortCutF4PayCash.Font = CLayoutConstants.GetShortcutFont(this._ViewSize);
            lblMenuName.Font = CLayoutConstants.GetMenuNameFont(this._ViewSize);
            btnADD.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            btnEXTRA.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            btnLIGHT.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            btnNO.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
            btnFREE.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);

            btnADD.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            btnEXTRA.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            btnLIGHT.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            btnNO.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);
            btnFREE.Size = CLayoutConstants.GetAddOnButtonSize(this._ViewSize);

            // Fixed heights per size. Example: _70p gives a heading row of 25 and a modifier row
            // of 55, while _90p and any value not listed give 35 and 75, the same as the
            // designer's 75 for the modifier row.
            switch (this._ViewSize)
            {
                case enSize._70p:
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_MENU_NAME].Height = 25;
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_PNL_MODIFIERS].Height = 55;
                    break;
                case enSize._80p:
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_MENU_NAME].Height = 30;
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_PNL_MODIFIERS].Height = 65;
                    break;
                case enSize._90p:
                default:
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_MENU_NAME].Height = 35;
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_PNL_MODIFIERS].Height = 75;
                    break;
                case enSize._100p:
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_MENU_NAME].Height = 35;
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_PNL_MODIFIERS].Height = 85;
                    break;
                case enSize._120p:
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_MENU_NAME].Height = 40;
                    this.tblMenu.RowStyles[RestaurantSaleOrderControl2.ROW_INDEX_PNL_MODIFIERS].Height = 95;
                    break;
            }


            // Walks the tree that LoadMenu built and resizes the category tabs and the item
            // buttons for both layouts. Every menu tab is expected to hold a child control at
            // index 0.
            foreach (TabPage tabPageMenu in this.tabCtrlAllMenus.TabPages)
            {
                if (tabPageMenu.Controls[0] is TabControlEx tabCtrlMenu)
                {
                    tabCtrlMenu.ItemSize = CLayoutConstants.GetTabControlVerticalItemSize(this._ViewSize);

                    foreach (TabPage tabPageMenuCategory in tabCtrlMenu.TabPages)
                    {
                        // Matches a category page that holds a plain panel of item buttons.
                        if (tabPageMenuCategory.Controls[0] is FlowLayoutPanel panel1)
                        {
                            foreach (var item in panel1.Controls)
                            {
                                if (item is ButtonFlat btnMenu)
                                {
                                    // Buttons here take GetMenuItemButtonsSize, replacing the
                                    // fixed 115 by 85 from LoadMenu.
                                    btnMenu.Size = CLayoutConstants.GetMenuItemButtonsSize(this._ViewSize);
                                    btnMenu.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
                                }
                            }
                        }

                        // Matches a category page that holds sub-category tabs; each of its pages
                        // holds one panel, resized in the same way.
                        if (tabPageMenuCategory.Controls[0] is TabControlEx subCtrlMenu)
                        {
                            subCtrlMenu.ItemSize = CLayoutConstants.GetTabControlVerticalItemSize(this._ViewSize);

                            foreach (TabPage tabPageSubMenu in subCtrlMenu.TabPages)
                            {
                                if (tabPageSubMenu.Controls[0] is FlowLayoutPanel panel2)
                                {
                                    foreach (var item in panel2.Controls)
                                    {
                                        if (item is ButtonFlat btnMenu)
                                        {
                                            btnMenu.Size = CLayoutConstants.GetMenuItemButtonsSize(this._ViewSize);
                                            btnMenu.Font = CLayoutConstants.GetMenuItemButtonsFont(this._ViewSize);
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
        /// Returns a new empty dictionary on every call; a derived class can override it to supply
        /// settings.
        /// </summary>
        public virtual Dictionary<string, string> GetViewSettings()
        {
            Dictionary<string, string> retVal = new Dictionary<string, string>();

            return retVal;
        }

        /// <summary>
        /// Accepts and ignores the settings; a derived class can override it to read them.
        /// </summary>
        public virtual void SetViewSettings(Dictionary<string, string> viewSettings)
        {

        }

        /// <summary>
        /// Sets the height of tblMain's button row, row 1. Example: _70p gives 50, _90p and
        /// unlisted values give 75, and _120p gives 81.
        /// </summary>
        private void tblMainSize(enSize _ViewSize)
        {
            // Any exception while setting the row height is caught and ignored, so the row keeps
            // its previous height.
            try
            {
                switch (_ViewSize)
                {
                    case enSize._70p:
                        tblMain.RowStyles[1].Height = 50;
                        break;
                    case enSize._80p:
                        tblMain.RowStyles[1].Height = 60;
                        break;
                    case enSize._90p:
                    default:
                        tblMain.RowStyles[1].Height = 75;
                        break;
                    case enSize._100p:
                        tblMain.RowStyles[1].Height = 78;
                        break;
                    case enSize._120p:
                        tblMain.RowStyles[1].Height = 81;
                        break;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Shows one error dialog for a return code. The text is looked up by the code's name, and
        /// for most codes the fallback comes from MsgMap for the current language.
        /// </summary>
        void HandleError(ElteRio.LinkedPOS.Exceptions.enReturnCode _ReturnCode)
        {
            switch (_ReturnCode)
            {

                case ElteRio.LinkedPOS.Exceptions.enReturnCode.MigratedUserRequiresTransctionPasswordToCommitThis:
                case ElteRio.LinkedPOS.Exceptions.enReturnCode.UserRequiresTransctionPasswordToCommitThis:
                    // The two transaction-password groups and the default case all use the same
                    // lookup; only SellPriceMustBGreaterThan0 uses a fixed English fallback.
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;


                case ElteRio.LinkedPOS.Exceptions.enReturnCode.MigratedUserMustSupplyTransactionPassword:
                case ElteRio.LinkedPOS.Exceptions.enReturnCode.UserMustSupplyTransactionPassword:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;

                case ElteRio.LinkedPOS.Exceptions.enReturnCode.SellPriceMustBGreaterThan0:

                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), "Selling Price must be greater than 0."));
                    break;
                default:
                    Msg.Err(CLocale.GetTextByName(_ReturnCode.ToString(), ElteRio.LinkedPOS.Exceptions.MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode]));
                    break;


            }
        }




        /// <summary>
        /// Shared by F4 and by clicks on the badge: payment runs only while btnPay is enabled, so a
        /// key press or click on a disabled Pay button does nothing.
        /// </summary>
        public void lblShortCutF4PayCash_Click(object sender, EventArgs e)
        {
            // The grid controls whether btnPay is enabled through the reference it received in
            // Load.
            if (!this.btnPay.Enabled) return;

            this.btnPay_Click(btnPay, e);
        }

        /// <summary>
        /// Grid events are raised again from this control with the same arguments; a handler left
        /// without subscribers is skipped by the null check.
        /// </summary>
        private void ctrlRestuOrderGrid_OnCustomerChanged(VMAccounts _Customer)
        {
            if (OnCustomerChanged != null)
                this.OnCustomerChanged(_Customer);
        }

        private void ctrlRestuOrderGrid_OnRestuOrderReset()
        {
            if (OnRestuOrderReset != null)
                this.OnRestuOrderReset();
        }

        private void ctrlRestuOrderGrid_OnRestuOrderChanged(VMRestuOrder _RestuOrder)
        {
            if (OnRestuOrderChanged != null)
                this.OnRestuOrderChanged(_RestuOrder);
        }

        private void ctrlRestuOrderGrid_OnRestuOrderCancelled(VMRestuOrder _RestuOrder)
        {
            if (OnRestuOrderCancelled != null)
                this.OnRestuOrderCancelled(_RestuOrder);
        }

        private void ctrlRestuOrderGrid_OnOrderDeliveryRiderSelected(VMRestuOrder _RestuOrder)
        {
            if (OnOrderDeliveryRiderSelected != null)
                this.OnOrderDeliveryRiderSelected(_RestuOrder);
        }

        /// <summary>
        /// Loads an order directly into the grid and returns the grid's result. The mirrored fields
        /// here, such as Customer and RestuOrder, are not updated by this call.
        /// </summary>
        public bool SetRestuOrder(VMRestuOrder _RestuOrder, VMAccounts _Account = null, VMOrderDeliveryDetails _OrderDeliveryDetails = null, VMOrderDeliveryAddress _OrderDeliveryAddress = null)
        {
            return ctrlRestuOrderGrid.SetRestuOrder(_RestuOrder, _Account, _OrderDeliveryDetails, _OrderDeliveryAddress);
        }

        /// <summary>
        /// Printing for the rider is done entirely by the grid.
        /// </summary>
        public void PrintDeliveryOrderForRider()
        {
            ctrlRestuOrderGrid.PrintDeliveryOrderForRider();
        }

        /// <summary>
        /// Moves to the next menu tab and wraps around. Example: with 3 tabs, index 2 goes back to
        /// 0; with a single tab the button is disabled in Load.
        /// </summary>
        private void btnFlipMenu_Click(object sender, EventArgs e)
        {
            if (this.tabCtrlAllMenus.SelectedIndex < this.tabCtrlAllMenus.TabPages.Count - 1)
            {
                this.tabCtrlAllMenus.SelectedIndex = this.tabCtrlAllMenus.SelectedIndex + 1;
            }
            else
            {
                this.tabCtrlAllMenus.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Every item button built in LoadMenu is wired here, so the grid receives the clicked
        /// button, with its VMItem in Tag.
        /// </summary>
        private void btnMenuItem_Click(object sender, EventArgs e)
        {
            ctrlRestuOrderGrid.btnMenuItem_Click(sender, e);
        }

        #region Functions Buttons Click Event Handlers
        /// <summary>
        /// Each action button forwards its click to the grid's handler of the same name, with
        /// sender and event arguments unchanged.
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

        #endregion

        /// <summary>
        /// Forces a user switch and, when menu security is on, shrinks the menu tabs to the new
        /// user's list. A change of user with security off leaves the tabs and the switch button's
        /// state as they were.
        /// </summary>
        private void btnSwitchUser_Click(object sender, EventArgs e)
        {
            // The old id is kept so the menu check below runs only when the switch really changed
            // the user.
            int iOldUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            CUserAuth.SwitchUserForce(this.FindForm());

            // Cancelling the switch or choosing the same user leaves the id unchanged and skips
            // the menu check.
            if(CRuntimeSettings.EnableRetaurantMenuSecurity && iOldUserId != CClientContext.Current.LinkedPOS.CurrentUser.UserId)
            {
                //check users for menu
                List<string> userMenus = new List<string>();
                CClientContext.Current.LinkedPOS.GetUserRestuMenu(CClientContext.Current.LinkedPOS.CurrentUser.UserId, ref userMenus);

                // A new user with no menu list, or an empty one, gets no menus here, so the host
                // form is closed instead.
                if (userMenus == null || userMenus.Count == 0)
                {
                    Form frmThis = this.FindForm();
                    if (frmThis != null)
                    {
                        frmThis.Close();
                    }
                }
                else
                {
                    // Tabs are only removed here, never added back. Any tab whose name is missing
                    // from the new user's list goes, including the selected-menu tab, when menu
                    // security is on.
                    for (int i = 0; i < this.tabCtrlAllMenus.TabPages.Count; i++)
                    {
                        bool bFound = false;
                        for (int j = 0; j < userMenus.Count; j++)
                        {
                            if (string.Compare(userMenus[j], this.tabCtrlAllMenus.TabPages[i].Text, true) == 0) { bFound = true; break; }
                        }

                        // Tab names are compared with the user's menu names, ignoring case.
                        // Decrementing i after RemoveAt makes the loop check the tab that moved
                        // into index i.
                        if (!bFound)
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

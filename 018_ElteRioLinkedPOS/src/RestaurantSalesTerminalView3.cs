/*
 * Hosts a restaurant point-of-sale screen as a WinForms user control. Its main tabs cover
 * take-away, dine-in, room service, delivery and an all-orders grid, and each service tab holds a
 * sale-order screen and order lists. On load it builds one tab and display canvas per floor from
 * the stored "FLOOR PLAN" setting. When property management is enabled it does the same per
 * property floor from "PROPERTY FLOOR PLAN", then wires the order lists' filter and edit events.
 * The take-away lists fill their grids by adding fixed source, stage and status filters and
 * querying the LinkedPOS client, and an edit click reloads the order into the take-away sale
 * screen. The view size flows from _ViewSize into m_ViewSettings, the tab item sizes and the sale
 * screens, and round-trips through GetViewSettings and SetViewSettings.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using System;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView3 : UserControl, ISalesTerminalView
    {
        /// <summary>
        /// Starts at Middle through the field initializer, which bypasses the _ViewSize setter, so
        /// SetViewSize is not run for this default.
        /// </summary>
        protected enSize m_ViewSize = enSize.Middle;
        /// <summary>
        /// Persisted view state: "_ViewSize" holds the enum name and "SaleOrderGridSettings" holds
        /// a serialized string; GetViewSettings returns this same instance, not a copy.
        /// </summary>
        protected Dictionary<string, string> m_ViewSettings = new Dictionary<string, string>();
        protected bool m_ViewOnly;
        protected enView m_ViewMode;

        private IContainer components;
        private TabControlEx ctrlTabMain;
        private TabPage tabDineIn;
        private TabPage tabTakeAway;
        private TabPage tabDelivery;
        private TabPage tabMain;
        private TabPage tabMainFloor;
        private TabControlEx ctrlTabTakeAway;
        private TabPage tabTakeAwayOrderScreen;
        private TabPage tabTakeAwayKitchen;
        private TabControlEx ctrlTabDelivery;
        private TabPage tabDeliveryOrderScreen;
        private TabPage tabDeliveryKitchen;
        private TabPage tabDeliveryDelivery;
        private TabPage tabTakeAwayPickUp;
        private TabControlEx ctrlTabDineIn;
        private TabPage tabDineInKitchen;
        private TabPage tabDineInOrderScreen;
        private TabPage tabTakeAwayOrdersList;
        private TabPage tabDineInOrdersList;
        private TabPage tabDineInFloorsTables;
        private TableLayoutPanel tblFloorTableOrder;
        private TabControlEx ctrlTablFloorTableLayout;
        private TabPage tabDeliveryOrdersList;
        private RestaurantTakeAwayOrdersListControl ctrlTakeAwayOrdersList;
        private RestaurantDineInOrdersListControl ctrlDineInOrdersList;
        private RestaurantDeliveryOrdersListControl ctrlDeliveryOrdersList;
        private RestaurantSaleOrderControl3 ctrlSaleScreenTakeAway;
        private RestaurantSaleOrderControl3 ctrlSaleScreenDineIn;
        private RestaurantSaleOrderControl3 ctrlSaleScreenDelivery;
        private RestaurantTakeAwayOrdersListControl ctrlTakeAwayKitchenOrdersList;
        private RestaurantDineInOrdersListControl ctrlDineInKitchenOrdersList;
        private RestaurantDeliveryOrdersListControl ctrlDeliveryKitchenOrdersList;
        private RestaurantTakeAwayOrdersListControl ctrlTakeAwayPickupOrdersList;
        private RestaurantDeliveryOrdersListControl ctrlDeliveryDeliveryOrdersList;
        private TabPage tabDineInServed;
        private RestaurantDineInOrdersListControl ctrlDineInServedOrdersList;
        private TableLayoutPanel tblDeliveryOrder;
        private PanelEx pnlDeliveryAddress;
        private TableLayoutPanel tblDeliveryAddress;
        private Panel pnlCustomerAccount;
        private Separator separator1;
        private Panel pnlPhoneEmail;
        private TextBoxField fldPhoneNumber;
        private Separator separator2;
        private TextBoxField fldMobileNumber;
        private MultilineField fldAddress;
        private SeparatorVertical separatorVertical1;
        private SeparatorVertical separatorVertical2;
        private TextBoxField fldAccountNumber;
        private Button btnPrintDeliveryOrder;
        private TextBoxField fldDeliveryRider;
        private TabPage tabAllOrders;
        private GridViewSimple GridAllOrders;
        private TabPage tabRoomService;
        private TabControlEx ctrlTabRoomService;
        private TabPage tabRoomServiceOrderScreen;
        private TableLayoutPanel tableLayoutPanel1;
        private RestaurantSaleOrderControl ctrlSaleScreenRoomService;
        private TabPage tabRoomServiceFloorsRooms;
        private TabControlEx ctrlTablPropertyFloorLayout;
        private TabPage tabRoomServiceOrderList;
        private RestaurantRoomServiceOrdersListControl ctrlRoomServiceOrdersList;
        private TabPage tabRoomServiceKitchen;
        private RestaurantRoomServiceOrdersListControl ctrlRoomServiceKitchenOrdersList;
        private TabPage tabRoomServiceServed;
        private RestaurantRoomServiceOrdersListControl ctrlRoomServiceServedOrdersList;
        private ToolStripEx tbTables;
        private ToolStripButton btnTransferTable;
        private ToolStripEx tbRooms;
        private ToolStripButton btnTransferRoom;
        

        public virtual bool _ViewOnly
        {
            get { return m_ViewOnly; }
            set { m_ViewOnly = value; }
        }

        public virtual enView _ViewMode
        {
            get { return m_ViewMode; }
            set { m_ViewMode = value; }
        }

        /// <summary>
        /// Setting the size also records it in m_ViewSettings when that dictionary exists and
        /// pushes it to every tab control and sale screen via SetViewSize; for example, assigning
        /// enSize.Middle stores the string "Middle" under "_ViewSize".
        /// </summary>
        public virtual enSize _ViewSize
        {
            get { return m_ViewSize; }
            set
            {
                m_ViewSize = value;

                if (m_ViewSettings != null)
                {
                    m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
                }

                SetViewSize();
            }
        }

        /// <summary>
        /// Replaces the settings dictionary wholesale; a null here makes the _ViewSize setter skip
        /// recording, while GetViewSettings requires a non-null dictionary.
        /// </summary>
        public virtual Dictionary<string, string> _ViewSettings
        {
            get { return m_ViewSettings; }
            set { m_ViewSettings = value; }
        }

        /// <summary>
        /// Filled from the "PROPERTY FLOOR PLAN" setting during Load, and stays empty when property
        /// management is disabled or the setting is blank.
        /// </summary>
        CPropertyFloorPlan m_PropertyFloorPlan = new CPropertyFloorPlan();
        /// <summary>
        /// Property floors keyed by PropertyFloorId, kept in ascending id order by SortedList,
        /// independent of tab order.
        /// </summary>
        SortedList<int, CPropertyFloor> m_PropertyFloorPlanMap = new SortedList<int, CPropertyFloor>();

        public CPropertyFloorPlan PropertyFloorPlan
        {
            get { return m_PropertyFloorPlan; }
        }
        public SortedList<int, CPropertyFloor> PropertyFloorPlanMap
        {
            get { return m_PropertyFloorPlanMap; }
        }
        
        public RestaurantSalesTerminalView3()
        {
            this.InitializeComponent(); 
        }

        /// <summary>
        /// Windows Forms timer that runs from construction, ticking every 15000 ms (15 seconds) on
        /// the UI thread; its Tick handler is only attached at the end of Load, so earlier ticks do
        /// nothing.
        /// </summary>
        Timer m_FloorRefresher = new Timer { Enabled = true, Interval = 15000};
        /// <summary>
        /// Order matters here: texts are translated first, then floor tabs are built, then list and
        /// sale-screen events are wired, and the refresh timer is hooked up last.
        /// </summary>
        private void RestaurantSalesTerminalView_Load(object sender, EventArgs e)
        {
            this.TranslateControls();

            // set button text
            StringBuilder sb = new StringBuilder();
            // AppendLine puts a line break after "Print" and "Delivery" while the last part uses
            // Append, so the button shows three lines with no trailing blank line.
            sb.AppendLine(CLocale.GetTextByName("PRINT", "Print"));
            sb.AppendLine(CLocale.GetTextByName("DELIVERY", "Delivery"));
            sb.Append(CLocale.GetTextByName("ORDER", "Order"));
            btnPrintDeliveryOrder.Text = sb.ToString();
            sb.Clear();
            sb.Length = 0;
            sb = null;

            this.btnTransferTable.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
            // Assigned through the canvas type rather than an instance, so all floor canvases
            // share this one transfer button.
            FloorDisplayCanvas.TransferTable = this.btnTransferTable;

            this.btnTransferRoom.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
            PropertyFloorDisplayCanvas.TransferRoom = this.btnTransferRoom;
            
            VMSettings vmSettings = new VMSettings();
            // The table floor plan is built only when the setting loads and has non-blank content;
            // otherwise no floor tabs are added.
            if (vmSettings.LoadSetting("FLOOR PLAN"))
            {
                if (!string.IsNullOrWhiteSpace(vmSettings.SettingValueEx))
                {
                    CRestaurantFloorPlan rfp = new CRestaurantFloorPlan();
                    // Parses the stored plan; the floors it yields drive one tab page, one panel
                    // and one canvas each, in list order.
                    rfp.Open(vmSettings.SettingValueEx);

                    int floorCount = rfp.Floors.Count;
                    if (floorCount > 0)
                    {
                        // create tab pages 
                        for (int i = 0; i < floorCount; i++)
                        {
                            // The floor object is kept in Tag on the tab, panel and canvas alike,
                            // so handlers can recover the floor from whichever control they
                            // receive.
                            TabPage fTabPage = new TabPage
                            {
                                Text = rfp.Floors[i].FloorName,
                                Tag = rfp.Floors[i]
                            };

                            // add tab pages to table layout
                            ctrlTablFloorTableLayout.TabPages.Add(fTabPage);

                            // create floor display panel
                            PanelEx pnlFloorPanel = new PanelEx
                            {
                                Margin = new Padding(3),
                                Padding = new Padding(0),
                                Tag = rfp.Floors[i]
                            };

                            // add panel to tab page
                            fTabPage.Controls.Add(pnlFloorPanel);
                            pnlFloorPanel.Dock = DockStyle.Fill;

                            // create floor display canvas
                            FloorDisplayCanvas floorDCanvas = new FloorDisplayCanvas
                            { 
                                Margin = new Padding(0), 
                                Tag = rfp.Floors[i] 
                            };
                            // Each canvas is given its floor with a second argument of 0.
                            floorDCanvas.SetFloor(rfp.Floors[i], 0);

                            // add floor display canvas to panel
                            pnlFloorPanel.Controls.Add(floorDCanvas);
                            floorDCanvas.Dock = DockStyle.Fill;

                            // All table canvases report activations to the same handler, which can
                            // tell floors apart through the canvas Tag.
                            floorDCanvas.OnFloorDisplayObjectActivated +=new FloorDisplayObjectActivated(OnFloorDisplayObjectActivated_Handler);
                        }
                    }
                }
            }


            // property floor
            if (!CRuntimeSettings.PropertyManagementFeatureEnabled)
            {
                // With property management off, the whole room-service tab is removed, so its sale
                // screen and lists are never shown.
                ctrlTabMain.TabPages.Remove(this.tabRoomService);
            }
            else
            {
                // Failures while reading or building the property floor plan are logged and Load
                // continues; tabs already added before the failure stay in place.
                try
                {
                    vmSettings = new VMSettings();
                    if (vmSettings.LoadSetting("PROPERTY FLOOR PLAN"))
                    {
                        if (!string.IsNullOrWhiteSpace(vmSettings.SettingValueEx))
                        {
                            // Loads into the field so the parsed floors stay reachable through
                            // PropertyFloorPlan and PropertyFloorPlanMap after Load.
                            m_PropertyFloorPlan.Open(vmSettings.SettingValueEx);

                            int propertyFloorCount = m_PropertyFloorPlan.Floors.Count;
                            for (int i = 0; i < propertyFloorCount; i++)
                            {
                                TabPage propertyTabPage = new TabPage()
                                {
                                    Padding = new Padding(0),
                                    Text = m_PropertyFloorPlan.Floors[i].PropertyFloorName
                                };

                                // add tab pages to table layout
                                ctrlTablPropertyFloorLayout.TabPages.Add(propertyTabPage);

                                // Unlike the table canvases, property canvases go straight onto
                                // the tab page with no panel and no Tag.
                                PropertyFloorDisplayCanvas floorDCanvas = new PropertyFloorDisplayCanvas(1);
                                floorDCanvas.SetFloor(m_PropertyFloorPlan.Floors[i], 0);

                                // add floor display canvas to panel
                                propertyTabPage.Controls.Add(floorDCanvas);
                                floorDCanvas.Dock = DockStyle.Fill;

                                floorDCanvas.OnPropertyFloorDisplayObjectActivated += new PropertyFloorDisplayObjectActivated(OnPropertyFloorDisplayObjectActivated_Handler);

                                // SortedList.Add throws on an id already present, which lands in
                                // the catch below, so floors after a repeated id get no tab.
                                m_PropertyFloorPlanMap.Add(m_PropertyFloorPlan.Floors[i].PropertyFloorId, m_PropertyFloorPlan.Floors[i]);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is only logged; the room-service tab stays visible with
                    // whatever property floor tabs were built.
                    CLoggingHelper.INSTANCE.Write(ex);
                }
            }
            #region Table Management


            // Each order list calls its own filter handler to fill the grid and its own edit
            // handler when a row's edit button is clicked; the two are wired in pairs per list.
            ctrlTakeAwayOrdersList.OnGridViewFilter += new GridViewFilter(ctrlTakeAwayOrdersList__OnGridViewFilter);
            ctrlTakeAwayOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlTakeAwayOrdersList__OnEditButtonClicked);

            ctrlTakeAwayKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlTakeAwayKitchenOrdersList__OnGridViewFilter);
            ctrlTakeAwayKitchenOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlTakeAwayKitchenOrdersList__OnEditButtonClicked);

            ctrlTakeAwayPickupOrdersList.OnGridViewFilter += new GridViewFilter(ctrlTakeAwayPickupOrdersList__OnGridViewFilter);
            ctrlTakeAwayPickupOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlTakeAwayPickupOrdersList__OnEditButtonClicked);


            ctrlDineInOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInOrdersList__OnGridViewFilter);
            ctrlDineInOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDineInOrdersList__OnEditButtonClicked);

            ctrlDineInKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInKitchenOrdersList__OnGridViewFilter);
            ctrlDineInKitchenOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDineInKitchenOrdersList__OnEditButtonClicked);

            ctrlDineInServedOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInServedOrdersList__OnGridViewFilter);
            ctrlDineInServedOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDineInServedOrdersList__OnEditButtonClicked);



            ctrlRoomServiceOrdersList.OnGridViewFilter += ctrlRoomServiceOrdersList__OnGridViewFilter;
            ctrlRoomServiceOrdersList.OnEditButtonClicked += ctrlRoomServiceOrdersList__OnEditButtonClicked;

            ctrlRoomServiceKitchenOrdersList.OnGridViewFilter += ctrlRoomServiceKitchenOrdersList__OnGridViewFilter;
            ctrlRoomServiceKitchenOrdersList.OnEditButtonClicked += ctrlRoomServiceKitchenOrdersList__OnEditButtonClicked;

            ctrlRoomServiceServedOrdersList.OnGridViewFilter += ctrlRoomServiceServedOrdersList__OnGridViewFilter;
            ctrlRoomServiceServedOrdersList.OnEditButtonClicked += ctrlRoomServiceServedOrdersList__OnEditButtonClicked;


            ctrlDeliveryOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryOrdersList__OnGridViewFilter);
            ctrlDeliveryOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryOrdersList__OnEditButtonClicked);

            ctrlDeliveryKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryKitchenOrdersList__OnGridViewFilter);
            ctrlDeliveryKitchenOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryKitchenOrdersList__OnEditButtonClicked);
            
            ctrlDeliveryDeliveryOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryDeliveryOrdersList__OnGridViewFilter);
            ctrlDeliveryDeliveryOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryDeliveryOrdersList__OnEditButtonClicked);

            #endregion

            #region Sales Screens

            this.ctrlSaleScreenTakeAway.OrderSourceType = enRestuOrderSourceType.TakeAway;
            
            this.ctrlSaleScreenDineIn.OrderSourceType = enRestuOrderSourceType.DineIn;
            // An empty handler is attached, so reset on the dine-in screen triggers no extra work
            // in this view.
            this.ctrlSaleScreenDineIn.OnRestuOrderReset += () => { };
            
            this.ctrlSaleScreenRoomService.OrderSourceType = enRestuOrderSourceType.RoomService;
            this.ctrlSaleScreenRoomService.OnRestuOrderReset += () => { };

            this.ctrlSaleScreenDelivery.OrderSourceType = enRestuOrderSourceType.Delivery;

            // Resetting a delivery order clears the phone, mobile and address fields and passes
            // null for the last argument.
            this.ctrlSaleScreenDelivery.OnRestuOrderReset += () => { this.SetOrderDeliveryAddress(String.Empty, String.Empty, String.Empty, null); };
            // The rider name prefers the order's delivery details and falls back to the order's
            // own DeliveredByFullName; if both are blank, the field keeps its previous value.
            this.ctrlSaleScreenDelivery.OnOrderDeliveryRiderSelected += _RestuOrder =>
            {
                if (_RestuOrder.OrderDeliveryDetails != null && !String.IsNullOrWhiteSpace(_RestuOrder.OrderDeliveryDetails.DeliveredByFullName))
                {
                    this.fldDeliveryRider._Value = _RestuOrder.OrderDeliveryDetails.DeliveredByFullName;
                }
                else if (!String.IsNullOrWhiteSpace(_RestuOrder.DeliveredByFullName))
                {
                    this.fldDeliveryRider._Value = _RestuOrder.DeliveredByFullName;
                }
            };
            #endregion

            // Attached last so timer ticks only re-run the floor-layout selection handler once the
            // floor tabs exist.
            m_FloorRefresher.Tick += ctrlTablFloorTableLayout_SelectedIndexChanged;
        }
        
        /// <summary>
        /// A sale screen's size is synced only when its tab is shown and its size differs, which
        /// avoids relayout on every tab switch.
        /// </summary>
        private void ctrlTabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabMain.SelectedTab == tabDineIn)
            {
                if (this.ctrlSaleScreenDineIn._ViewSize != this._ViewSize)
                {
                    this.ctrlSaleScreenDineIn._ViewSize = this._ViewSize;
                }
            }
            else if (ctrlTabMain.SelectedTab == tabRoomService)
            {
                if (this.ctrlSaleScreenRoomService._ViewSize != this._ViewSize)
                {
                    this.ctrlSaleScreenRoomService._ViewSize = this._ViewSize;
                }
            }
            else if (ctrlTabMain.SelectedTab == tabDelivery)
            {
                if (this.ctrlSaleScreenDelivery._ViewSize != this._ViewSize)
                {
                    this.ctrlSaleScreenDelivery._ViewSize = this._ViewSize;
                }
            }
            else if (ctrlTabMain.SelectedTab == tabAllOrders)
            {
                // The grid refresh is marshalled through the owning form, and any exception from
                // it is discarded so switching tabs cannot fail.
                CUtility.InvokeUIMethod(this.FindForm(), delegate()
                {
                    try
                    {
                        this.GridAllOrders.RefreshCurrentPage(false);
                    }
                    catch { }
                });
            }
        }

        /// <summary>
        /// Applies the same item size to the five tab controls and the current size to each sale
        /// screen that exists, skipping screens that are null.
        /// </summary>
        protected void SetViewSize()
        {
            this.ctrlTabMain.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
            this.ctrlTabTakeAway.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
            this.ctrlTabDineIn.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
            this.ctrlTabRoomService.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
            this.ctrlTabDelivery.ItemSize = CLayoutConstants.GetTabControItemSize(_ViewSize);
            
            if (this.ctrlSaleScreenTakeAway != null)
            {
                this.ctrlSaleScreenTakeAway._ViewSize = this._ViewSize;
            }

            if (this.ctrlSaleScreenDineIn != null)
            {
                this.ctrlSaleScreenDineIn._ViewSize = this._ViewSize;
            }

            if (this.ctrlSaleScreenRoomService != null)
            {
                this.ctrlSaleScreenRoomService._ViewSize = this._ViewSize;
            }
            
            if (this.ctrlSaleScreenDelivery != null)
            {
                this.ctrlSaleScreenDelivery._ViewSize = this._ViewSize;
            }
        }

        /// <summary>
        /// A fresh SaleOrderGridSettings is serialized on every call, so the stored grid string
        /// reflects its state at that moment, not at load.
        /// </summary>
        public Dictionary<string, string> GetViewSettings()
        {
            SaleOrderGridSettings saleOrderGridSettings = new SaleOrderGridSettings();
            m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
            m_ViewSettings["SaleOrderGridSettings"] = saleOrderGridSettings.GetAsString();

            // Returns the live dictionary, so changes the caller makes to it also change this
            // view's settings.
            return this._ViewSettings;
        }

        /// <summary>
        /// Null input skips both keys, and then only the take-away sale screen is resized to the
        /// current size.
        /// </summary>
        public void SetViewSettings(Dictionary<string, string> viewSettings)
        {
            if (viewSettings != null)
            {
                if (viewSettings.ContainsKey("_ViewSize"))
                    _ViewSize = (enSize)CTypeHelper.ToEnum(viewSettings["_ViewSize"], typeof(enSize), enSize.Middle);

                if (viewSettings.ContainsKey("SaleOrderGridSettings"))
                {
                    if (!String.IsNullOrWhiteSpace(viewSettings["SaleOrderGridSettings"]))
                    {
                        SaleOrderGridSettings saleOrderGridSettings = new SaleOrderGridSettings();
                        // Blank grid settings are ignored; otherwise the string is applied through
                        // a new SaleOrderGridSettings instance.
                        saleOrderGridSettings.SetFromString(viewSettings["SaleOrderGridSettings"]);
                    }
                }
            }

            if (this.ctrlSaleScreenTakeAway != null)
            {
                this.ctrlSaleScreenTakeAway._ViewSize = this._ViewSize;
            }
        }

        #region Take Away

        /// <summary>
        /// Each sub-tab reloads only its own list's current page when selected, so lists are
        /// fetched on demand.
        /// </summary>
        private void ctrlTabTakeAway_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabTakeAway.SelectedTab == this.tabTakeAwayOrdersList)
            {
                ctrlTakeAwayOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabTakeAway.SelectedTab == this.tabTakeAwayKitchen)
            {
                ctrlTakeAwayKitchenOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabTakeAway.SelectedTab == this.tabTakeAwayPickUp)
            {
                ctrlTakeAwayPickupOrdersList.RefreshCurrentPage();
            }
        }

        /// <summary>
        /// Restricts the grid to pending take-away orders and returns them as a DataTable through
        /// dataSource.
        /// </summary>
        void ctrlTakeAwayOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> vmRestuOrders = null;

            // A null filter list is replaced with an empty one; otherwise the fixed filters are
            // appended to the caller's own list, not to a copy.
            if (filtersList == null)
                filtersList = new List<CFilter>();

            // Take Away - 0
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo",
            };
            // The source-type id goes into Values twice.
            filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filtersList.Add(filter);

            // The second filter limits rows to Pending status; both filters are appended, so a row
            // must pass each of them.
            filter = new CFilter
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo",
            };
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(filter);

            // The final false argument is passed as-is to GetRestuOrdersList, and the query
            // results come back through the ref list.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref vmRestuOrders, filtersList.Transform(), false);
            // When the call yields no list, dataSource is left as it was on entry.
            if (vmRestuOrders != null)
            {
                dataSource = vmRestuOrders.ToDataTable(true);
            }

        }

        /// <summary>
        /// Loads the clicked order in full and opens it in the take-away sale screen;
        /// _ShouldRefreshGrid is never changed.
        /// </summary>
        void ctrlTakeAwayOrdersList__OnEditButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref Boolean _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            // The grid row is mapped onto a take-away order object only to read its
            // RestuOrderIdPK.
            VMRestuOrder vmSelectedRestuOrder = new RestuOrderEx(enRestuOrderSourceType.TakeAway).InjectFrom<RestuOrderEx>(_RowData);

            VMAccounts vmSelectedAccounts = null;
            VMRestuOrder vmRestuOrder = null;
            // Fetches the full order by id; the account lookup and the Edit action only apply when
            // the order is found.
            CClientContext.Current.LinkedPOS.GetRestuOrder(vmSelectedRestuOrder.RestuOrderIdPK, null, ref vmRestuOrder);
            if (vmRestuOrder != null)
            {
                vmRestuOrder.Action = enAction.Edit;
                // A missing AccountIdFK becomes an empty string before the account lookup.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref vmSelectedAccounts);
            }
            // Called even when the order was not found, in which case null is passed for both the
            // order and the account.
            ctrlSaleScreenTakeAway.SetRestuOrder(vmRestuOrder, vmSelectedAccounts);

            // Switching tabs last shows the sale screen after it already holds the order.
            ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;
        }



        /// <summary>
        /// Same as the take-away list filter but adds a stage filter, so only pending take-away
        /// orders at the Kitchen stage are listed.
        /// </summary>
        void ctrlTakeAwayKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> vmRestuOrders = null;

            if (filtersList == null)
                filtersList = new List<CFilter>();

            // Take Away - 0
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo",
            };
            filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filtersList.Add(filter);

            // Kitchen - 1
            filter = new CFilter
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo",
            };
            // The Kitchen stage id goes into Values twice, as in the source filter.
            filter.Values.Add(((int)enRestuOrderStage.Kitchen).ToString());
            filter.Values.Add(((int)enRestuOrderStage.Kitchen).ToString());
            filtersList.Add(filter);

            // Pending - 0
            filter = new CFilter
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo",
            };
            // The Pending status filter is added last; a row must pass all three filters.
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(filter);

            // filtersList is non-null by this point, so the Transform branch is the one taken.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref vmRestuOrders, filtersList != null ? filtersList.Transform() : null, false);
            // With no result the grid's dataSource is left unchanged.
            if (vmRestuOrders != null)
            {
                dataSource = vmRestuOrders.ToDataTable(true);
            }
        }

        /// <summary>
        /// Behaves like the take-away list edit: it opens the kitchen order in the shared take-away
        /// sale screen.
        /// </summary>
        void ctrlTakeAwayKitchenOrdersList__OnEditButtonClicked(int _RowIndex, System.Data.DataRow _RowData, ref Boolean _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            // Only RestuOrderIdPK is read from this mapped row.
            VMRestuOrder vmSelectedRestuOrder = new RestuOrderEx(enRestuOrderSourceType.TakeAway).InjectFrom<RestuOrderEx>(_RowData);

            VMAccounts vmSelectedAccounts = null;
            VMRestuOrder vmRestuOrder = null;
            // The account is fetched and Edit is set only when the order exists.
            CClientContext.Current.LinkedPOS.GetRestuOrder(vmSelectedRestuOrder.RestuOrderIdPK, null, ref vmRestuOrder);
            if (vmRestuOrder != null)
            {
                vmRestuOrder.Action = enAction.Edit;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref vmSelectedAccounts);
            }
            // A null order is passed on unchanged when the lookup fails.
            ctrlSaleScreenTakeAway.SetRestuOrder(vmRestuOrder, vmSelectedAccounts);

            // Leaves the kitchen list and shows the order screen tab.
            ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;
        }

        #endregion

    }
}

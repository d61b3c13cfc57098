/*
 * A WinForms user control that acts as a restaurant sales terminal, with top-level tabs for
 * dine-in, take-away, delivery, room service and all orders, each holding its own order screen and
 * order lists. On load it translates captions and builds one tab per floor from the saved "FLOOR
 * PLAN" setting. When property management is enabled it also builds one tab per floor from
 * "PROPERTY FLOOR PLAN"; otherwise it removes the room service tab. It then wires every order
 * list's filter and edit events and tags each sale screen with its order source type. Setting
 * _ViewSize stores the value in the view settings and pushes matching tab sizes to all tab
 * controls and sale screens. The list handlers add fixed filters before fetching orders through
 * CClientContext.Current.LinkedPOS. The edit handlers reload the full order and its account, then
 * switch to the order screen tab.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.MessagingClient;

using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView2 : UserControl, ISalesTerminalView
    {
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
        private RestaurantSaleOrderControl2 ctrlSaleScreenTakeAway;
        private RestaurantSaleOrderControl2 ctrlSaleScreenDineIn;
        private RestaurantSaleOrderControl2 ctrlSaleScreenDelivery;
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

        #region ISalesTerminalView Members

        /// <summary>
        /// Backing field for _ViewSize; it starts at enSize.Base until SetViewSettings or a caller
        /// changes it.
        /// </summary>
        protected enSize m_ViewSize = enSize.Base;
        /// <summary>
        /// The setter does three things in order: store the size, mirror it into the settings
        /// dictionary as the enum name (for example "Base"), then call SetViewSize so the tabs and
        /// every sale screen resize at once.
        /// </summary>
        public virtual enSize _ViewSize
        {
            get { return m_ViewSize; }
            set
            {
                m_ViewSize = value;
                // The _ViewSettings setter accepts any dictionary, including null, so the write is
                // skipped rather than throwing when no dictionary is present.
                if (m_ViewSettings != null)
                {
                    m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
                }
                this.SetViewSize();
            }
        }

        protected bool m_ViewOnly = false;
        public virtual bool _ViewOnly
        {
            get { return m_ViewOnly; }
            set { m_ViewOnly = value; }
        }

        protected enView m_ViewMode;
        public virtual enView _ViewMode
        {
            get { return m_ViewMode; }
            set { m_ViewMode = value; }
        }

        /// <summary>
        /// Shared settings store: the _ViewSize setter and GetViewSettings both write into this
        /// same instance, and GetViewSettings hands it back to callers rather than a copy of its
        /// own.
        /// </summary>
        protected Dictionary<string, string> m_ViewSettings = new Dictionary<string, string>();
        public virtual Dictionary<string, string> _ViewSettings
        {
            get { return m_ViewSettings; }
            set { m_ViewSettings = value; }
        }

        #endregion ISalesTerminalView Members 

        /// <summary>
        /// Only the designer controls are created here; floor tabs, list event wiring and sale
        /// screen source types are set up later in RestaurantSalesTerminalView_Load.
        /// </summary>
        public RestaurantSalesTerminalView2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled only in Load and only when property management is enabled; otherwise it stays as
        /// an empty plan.
        /// </summary>
        CPropertyFloorPlan m_PropertyFloorPlan = new CPropertyFloorPlan();
        /// <summary>
        /// Maps PropertyFloorId to its floor. SortedList.Add throws on a repeated key, so a second
        /// floor with the same id ends the property floor loop inside Load's try block. That error
        /// is logged, and the tabs added before it stay on screen.
        /// </summary>
        SortedList<int, CPropertyFloor> m_PropertyFloorPlanMap = new SortedList<int, CPropertyFloor>();
        /// <summary>
        /// Enabled in the initializer, so it runs from construction and fires every 15000 ms (15
        /// s), but its Tick handler is only attached at the end of Load.
        /// </summary>
        Timer m_FloorRefresher = new Timer() { Enabled = true, Interval = 15000 };

        public CPropertyFloorPlan PropertyFloorPlan
        {
            get
            {
                return m_PropertyFloorPlan;
            }
        }

        public SortedList<int, CPropertyFloor> PropertyFloorPlanMap
        {
            get
            {
                return m_PropertyFloorPlanMap;
            }
        }

        /// <summary>
        /// All one-time setup happens here rather than in the constructor. Captions are translated,
        /// floor tabs are built, list and sale screen events are wired, and the refresh timer is
        /// hooked last.
        /// </summary>
        private void RestaurantSalesTerminalView_Load(object sender, EventArgs e)
        {
            // Translate visible text to current language
            this.TranslateControls();


            // Builds a three-line caption, "Print", "Delivery", "Order" in English. AppendLine
            // adds a line break after the first two words, and the final Append adds none, so
            // there is no trailing blank line.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendLine(CLocale.GetTextByName("PRINT", "Print"));
            sb.AppendLine(CLocale.GetTextByName("DELIVERY", "Delivery"));
            sb.Append(CLocale.GetTextByName("ORDER", "Order"));
            this.btnPrintDeliveryOrder.Text = sb.ToString();
            sb.Clear();
            sb.Length = 0;
            sb = null;
            this.btnTransferTable.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
            // The button is assigned through the type name rather than an instance, so every
            // FloorDisplayCanvas shares this one transfer button.
            FloorDisplayCanvas.TransferTable = this.btnTransferTable;

            this.btnTransferRoom.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
            PropertyFloorDisplayCanvas.TransferRoom = this.btnTransferRoom;


            // Retrieve floor plan
            VMSettings VMS = new VMSettings();
            // The floor plan is built only when the setting loads and its value is not blank; if
            // either check fails, no floor tabs are created.
            if (CAppExtensionMethods.LoadSetting(VMS, "FLOOR PLAN") &&
                !String.IsNullOrWhiteSpace(VMS.SettingValueEx))
            {
                // This plan object is local and not kept in a field; after Load each floor is
                // reachable only through the Tag of its tab page, panel and canvas.
                CRestaurantFloorPlan FloorPlan = new CRestaurantFloorPlan();
                FloorPlan.Open(VMS.SettingValueEx);
                Int32 FloorCount = FloorPlan.Floors.Count;
                // A plan with zero floors leaves the floor layout tab control with no pages.
                if (FloorCount > 0)
                {
                    for (Int32 idx = 0; idx < FloorCount; idx++)
                    {
                        TabPage TP = new TabPage();
                        TP.Text = FloorPlan.Floors[idx].FloorName;
                        TP.Tag = FloorPlan.Floors[idx];
                        ctrlTablFloorTableLayout.TabPages.Add(TP);

                        PanelEx PFLOOR = new PanelEx();
                        PFLOOR.Margin = new Padding(3);
                        PFLOOR.Padding = new Padding(0);

                        PFLOOR.Tag = FloorPlan.Floors[idx];
                        TP.Controls.Add(PFLOOR);
                        PFLOOR.Dock = DockStyle.Fill;

                        FloorDisplayCanvas FLOORPLAN = new FloorDisplayCanvas();
                        FLOORPLAN.Margin = new Padding(0);
                        FLOORPLAN.Tag = FloorPlan.Floors[idx];
                        FLOORPLAN.SetFloor(FloorPlan.Floors[idx], 0);
                        PFLOOR.Controls.Add(FLOORPLAN);
                        FLOORPLAN.Dock = DockStyle.Fill;

                        // Every floor canvas reports activations to the same handler, which can
                        // tell floors apart through the canvas Tag set above.
                        FLOORPLAN.OnFloorDisplayObjectActivated += new FloorDisplayObjectActivated(OnFloorDisplayObjectActivated_Handler);
                    }
                }
            }

            // With the feature off, the room service tab is removed and the property floor plan is
            // never loaded. PropertyFloorPlan and PropertyFloorPlanMap therefore stay empty.
            if (!CRuntimeSettings.PropertyManagementFeatureEnabled)
            {
                this.ctrlTabMain.TabPages.Remove(this.tabRoomService);                    
            }
            else  // setup property floor plan
            {
                // Any error while opening or laying out the property plan is logged and swallowed,
                // so the rest of Load still runs. Floors added before the failure keep their tabs.
                try
                {
                    VMS = new VMSettings();
                    if (CAppExtensionMethods.LoadSetting(VMS, "PROPERTY FLOOR PLAN") &&
                        !String.IsNullOrWhiteSpace(VMS.SettingValueEx))
                    {    
                        m_PropertyFloorPlan.Open(VMS.SettingValueEx);
                        Int32 FloorCount = m_PropertyFloorPlan.Floors.Count;
                        for(Int32 idx = 0; idx < FloorCount; idx++)
                        {
                            TabPage TP = new TabPage();
                            TP.Padding = new Padding(0);
                            TP.Text = m_PropertyFloorPlan.Floors[idx].PropertyFloorName;
                            this.ctrlTablPropertyFloorLayout.TabPages.Add(TP);

                            PropertyFloorDisplayCanvas PFLOOR = new PropertyFloorDisplayCanvas(1);                            
                            PFLOOR.SetFloor(m_PropertyFloorPlan.Floors[idx], 0);
                            TP.Controls.Add(PFLOOR);
                            PFLOOR.Dock = DockStyle.Fill;

                            PFLOOR.OnPropertyFloorDisplayObjectActivated += new PropertyFloorDisplayObjectActivated(OnPropertyFloorDisplayObjectActivated_Handler);
                            // Each floor is added to the map after its tab, so a duplicate id
                            // still leaves that floor's tab in place even though the map add
                            // fails.
                            m_PropertyFloorPlanMap.Add(m_PropertyFloorPlan.Floors[idx].PropertyFloorId, m_PropertyFloorPlan.Floors[idx]);
                        }
                    }
                }
                catch (Exception error)
                {
                    CLoggingHelper.INSTANCE.Write(error);                    
                }
            }

            // Each order list gets its own filter and edit handler pair: the filter handler
            // decides which orders the grid shows, and the edit handler opens the clicked order on
            // the matching sale screen.
            this.ctrlTakeAwayOrdersList.OnGridViewFilter +=new GridViewFilter(ctrlTakeAwayOrdersList__OnGridViewFilter);
            this.ctrlTakeAwayOrdersList.OnEditButtonClicked +=new ElteRio.Windows.EditButtonClicked(ctrlTakeAwayOrdersList__OnEditButtonClicked);
            this.ctrlTakeAwayKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlTakeAwayKitchenOrdersList__OnGridViewFilter);
            this.ctrlTakeAwayKitchenOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlTakeAwayKitchenOrdersList__OnEditButtonClicked);
            this.ctrlTakeAwayPickupOrdersList.OnGridViewFilter += new GridViewFilter(ctrlTakeAwayPickupOrdersList__OnGridViewFilter);
            this.ctrlTakeAwayPickupOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlTakeAwayPickupOrdersList__OnEditButtonClicked);

            this.ctrlDineInOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInOrdersList__OnGridViewFilter);
            this.ctrlDineInOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlDineInOrdersList__OnEditButtonClicked);
            this.ctrlDineInKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInKitchenOrdersList__OnGridViewFilter);
            this.ctrlDineInKitchenOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlDineInKitchenOrdersList__OnEditButtonClicked);
            this.ctrlDineInServedOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInServedOrdersList__OnGridViewFilter);
            this.ctrlDineInServedOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlDineInServedOrdersList__OnEditButtonClicked);

            this.ctrlRoomServiceOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceOrdersList__OnGridViewFilter);
            this.ctrlRoomServiceOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlRoomServiceOrdersList__OnEditButtonClicked);
            this.ctrlRoomServiceKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceKitchenOrdersList__OnGridViewFilter);
            this.ctrlRoomServiceKitchenOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlRoomServiceKitchenOrdersList__OnEditButtonClicked);
            this.ctrlRoomServiceServedOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceServedOrdersList__OnGridViewFilter);
            this.ctrlRoomServiceServedOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlRoomServiceServedOrdersList__OnEditButtonClicked);


            this.ctrlDeliveryOrdersList.OnGridViewFilter +=new GridViewFilter(ctrlDeliveryOrdersList__OnGridViewFilter);
            this.ctrlDeliveryOrdersList.OnEditButtonClicked +=new ElteRio.Windows.EditButtonClicked(ctrlDeliveryOrdersList__OnEditButtonClicked);
            this.ctrlDeliveryKitchenOrdersList.OnGridViewFilter +=new GridViewFilter(ctrlDeliveryKitchenOrdersList__OnGridViewFilter);
            this.ctrlDeliveryKitchenOrdersList.OnEditButtonClicked +=new ElteRio.Windows.EditButtonClicked(ctrlDeliveryKitchenOrdersList__OnEditButtonClicked);
            this.ctrlDeliveryDeliveryOrdersList.OnGridViewFilter +=new GridViewFilter(ctrlDeliveryDeliveryOrdersList__OnGridViewFilter);
            this.ctrlDeliveryDeliveryOrdersList.OnEditButtonClicked +=new ElteRio.Windows.EditButtonClicked(ctrlDeliveryDeliveryOrdersList__OnEditButtonClicked);

            // Each sale screen is tagged with the source type matching its tab; the filter
            // handlers below use the same enum values to restrict each list.
            this.ctrlSaleScreenTakeAway.OrderSourceType = enRestuOrderSourceType.TakeAway;
            this.ctrlSaleScreenDineIn.OrderSourceType = enRestuOrderSourceType.DineIn;
            this.ctrlSaleScreenDineIn.OnRestuOrderReset += new RestuOrderReset(() => 
                {
                });

            this.ctrlSaleScreenRoomService.OrderSourceType = enRestuOrderSourceType.RoomService;
            this.ctrlSaleScreenRoomService.OnRestuOrderReset += new RestuOrderReset(() =>
            {
            });

            this.ctrlSaleScreenDelivery.OrderSourceType = enRestuOrderSourceType.Delivery;
            // When the delivery order is reset, the address panel is reset too by passing empty
            // strings and null to SetOrderDeliveryAddress.
            ctrlSaleScreenDelivery.OnRestuOrderReset += new RestuOrderReset(() => 
            { 
                SetOrderDeliveryAddress(String.Empty, String.Empty, String.Empty, null);
            });
            // The delivery details' rider name is preferred over the order-level
            // DeliveredByFullName. If both are blank, the rider field keeps whatever it showed
            // before.
            ctrlSaleScreenDelivery.OnOrderDeliveryRiderSelected +=new OrderDeliveryRiderSelected((VMRestuOrder _RestuOrder) =>
                {
                    if (_RestuOrder.OrderDeliveryDetails != null &&
                        !String.IsNullOrWhiteSpace(_RestuOrder.OrderDeliveryDetails.DeliveredByFullName))
                    {
                        this.fldDeliveryRider._Value = _RestuOrder.OrderDeliveryDetails.DeliveredByFullName;
                    }
                    else if (!String.IsNullOrWhiteSpace(_RestuOrder.DeliveredByFullName))
                    {
                        this.fldDeliveryRider._Value = _RestuOrder.DeliveredByFullName;
                    }
                });

            // The 15 s timer reuses the floor tab selection handler, so the same code runs on each
            // tick as when the user switches floor tabs.
            this.m_FloorRefresher.Tick += new EventHandler(ctrlTablFloorTableLayout_SelectedIndexChanged);
        }

        /// <summary>
        /// Selecting a main tab brings that tab's sale screen up to the current view size. Only a
        /// screen whose size differs is assigned, which avoids a needless resize.
        /// </summary>
        private void ctrlTabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTabMain.SelectedTab == this.tabDineIn)
            {
                if (this.ctrlSaleScreenDineIn._ViewSize != this._ViewSize)
                {
                    this.ctrlSaleScreenDineIn._ViewSize = this._ViewSize;
                }
            }
            else if (this.ctrlTabMain.SelectedTab == this.tabRoomService)
            {
                if (this.ctrlSaleScreenRoomService._ViewSize != this._ViewSize)
                {
                    this.ctrlSaleScreenRoomService._ViewSize = this._ViewSize;
                }
            }
            else if (this.ctrlTabMain.SelectedTab == this.tabDelivery)
            {
                if (this.ctrlSaleScreenDelivery._ViewSize != this._ViewSize)
                {
                    this.ctrlSaleScreenDelivery._ViewSize = this._ViewSize;
                }
            }
            else if (this.ctrlTabMain.SelectedTab == this.tabAllOrders)
            {
                // The all orders grid is refreshed through the form's InvokeUIMethod. Any
                // exception from the refresh is swallowed, so a failed reload leaves the grid
                // showing its previous page.
                this.FindForm().InvokeUIMethod(
                    delegate()
                    {
                        try
                        {
                            this.GridAllOrders.RefreshCurrentPage();
                        }
                        catch
                        {
                        }
                    });
            }
        }

        /// <summary>
        /// Called from the _ViewSize setter. The same item size from CLayoutConstants is applied to
        /// all five tab controls, then each sale screen that exists receives the new size.
        /// </summary>
        protected void SetViewSize()
        {
            this.ctrlTabMain.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            this.ctrlTabTakeAway.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize); 
            this.ctrlTabDineIn.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            this.ctrlTabRoomService.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);           
            this.ctrlTabDelivery.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);

            if (ctrlSaleScreenTakeAway != null)
            {
                ctrlSaleScreenTakeAway._ViewSize = _ViewSize;
            }

            if (ctrlSaleScreenDineIn != null)
            {
                ctrlSaleScreenDineIn._ViewSize = _ViewSize;
            }

            if (ctrlSaleScreenRoomService != null)
            {
                ctrlSaleScreenRoomService._ViewSize = _ViewSize;
            }

            if (ctrlSaleScreenDelivery != null)
            {
                ctrlSaleScreenDelivery._ViewSize = _ViewSize;
            }
        }

        /// <summary>
        /// The current view size is written back first so the returned dictionary holds it even if
        /// it was never set through the property. A freshly created SaleOrderGridSettings is then
        /// stored as a string under "SaleOrderGridSettings".
        /// </summary>
        public Dictionary<string, string> GetViewSettings()
        {
            SaleOrderGridSettings SaleOrderGridSettings =
                new SaleOrderGridSettings();
            this.m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
            this.m_ViewSettings["SaleOrderGridSettings"] = SaleOrderGridSettings.GetAsString();
            return _ViewSettings;
        }

        /// <summary>
        /// A null dictionary is skipped entirely. A missing "_ViewSize" key leaves the size
        /// unchanged. A value ToEnum cannot read falls back to the enSize.Base default it is given.
        /// </summary>
        public void SetViewSettings(Dictionary<string, string> viewSettings)
        {
            if (viewSettings != null)
            {
                if (viewSettings.ContainsKey("_ViewSize"))
                {
                    // Assigning through the property, not the field, triggers SetViewSize, so all
                    // tab controls and sale screens resize here.
                    this._ViewSize = (enSize)CTypeHelper.ToEnum(viewSettings["_ViewSize"],
                        typeof(enSize), enSize.Base);
                }
                // Blank or missing grid settings are ignored; only a non-blank string is passed to
                // SetFromString.
                if (viewSettings.ContainsKey("SaleOrderGridSettings") &&
                    !String.IsNullOrWhiteSpace(viewSettings["SaleOrderGridSettings"]))
                {
                    SaleOrderGridSettings SaleOrderGridSettings =
                        new SaleOrderGridSettings();
                    SaleOrderGridSettings.SetFromString(viewSettings["SaleOrderGridSettings"]);
                }
            }
            if (ctrlSaleScreenTakeAway != null)
            {
                ctrlSaleScreenTakeAway._ViewSize = _ViewSize;
            }
        }

        /// <summary>
        /// Switching take-away sub-tabs reloads only the list on the tab just shown; the order
        /// screen tab triggers no refresh.
        /// </summary>
        private void ctrlTabTakeAway_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTabTakeAway.SelectedTab == this.tabTakeAwayOrdersList)
            {
                this.ctrlTakeAwayOrdersList.RefreshCurrentPage();
            }
            else if (this.ctrlTabTakeAway.SelectedTab == this.tabTakeAwayKitchen)
            {
                this.ctrlTakeAwayKitchenOrdersList.RefreshCurrentPage();
            }
            else if (this.ctrlTabTakeAway.SelectedTab == this.tabTakeAwayPickUp)
            {
                this.ctrlTakeAwayPickupOrdersList.RefreshCurrentPage();
            }
        }

        /// <summary>
        /// Restricts the take-away orders list to orders whose source type is TakeAway and whose
        /// status is Pending. The filters are appended to the list the grid passes in, or to a new
        /// list if it passes null.
        /// </summary>
        private void ctrlTakeAwayOrdersList__OnGridViewFilter(List<CFilter> filtersList, 
            Boolean includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> RestuOrdersList = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            CFilter Filter = new CFilter();
            Filter.CLRDataType = typeof(int).ToString();
            Filter.ColumnName = "OrderSourceTypeIdFK";
            Filter.ContentType = enGridColumnContentType.Number;
            Filter.Operator = "EqualTo";
            // The same value is added twice to this filter's Values; the kitchen handler below
            // builds its filters the same way.
            Filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            Filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filtersList.Add(Filter);

            Filter = new CFilter();
            Filter.CLRDataType = typeof(int).ToString();
            Filter.ColumnName = "RestuOrderStatusIdFK";
            Filter.ContentType = enGridColumnContentType.Number;
            Filter.Operator = "EqualTo";
            Filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            Filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(Filter);

            // dataSource is replaced only when the fetch returns a list. If RestuOrdersList stays
            // null, the grid keeps the table it already had.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref RestuOrdersList, filtersList.Transform(), false);
            if (RestuOrdersList != null)
            {
                dataSource = RestuOrdersList.ToDataTable(true);
            }
        }

        /// <summary>
        /// A null row does nothing. The row is first mapped onto a take-away order model only to
        /// read RestuOrderIdPK, then the full order is fetched by that id.
        /// </summary>
        private void ctrlTakeAwayOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData,
            ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder ViewModel = CValueIjector.InjectFrom<RestuOrderEx>(
                new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData);

            VMAccounts RestuAccount = null;

            VMRestuOrder ResultViewModel = null;
            // If the order is found, it is marked for update and its account is fetched using the
            // row's AccountIdFK. If it is not found, both values stay null and SetRestuOrder
            // receives null for each.
            CClientContext.Current.LinkedPOS.GetRestuOrder(ViewModel.RestuOrderIdPK, null, ref ResultViewModel);
            if (ResultViewModel != null)
            {
                ResultViewModel.Action = enAction.Update;

                // ToStr with a String.Empty default turns a missing or unconvertible AccountIdFK
                // into an empty string before the account lookup.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty),
                    ref RestuAccount);
            }

            this.ctrlSaleScreenTakeAway.SetRestuOrder(ResultViewModel, RestuAccount);

            // The switch to the order screen happens even when the order lookup found nothing, so
            // the user lands on whatever SetRestuOrder showed for null.
            this.ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;                       
        }

        /// <summary>
        /// Same as the take-away list filter, with a third condition: the order stage must be
        /// KitchenStage. For example, a pending take-away order moved past the kitchen stage drops
        /// out of this list.
        /// </summary>
        private void ctrlTakeAwayKitchenOrdersList__OnGridViewFilter(
            List<CFilter> filtersList, Boolean includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> RestuOrdersList = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            CFilter Filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = "OrderSourceTypeIdFK",
                    ContentType = enGridColumnContentType.Number,
                    Operator = "EqualTo"
                };
            
            Filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            Filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filtersList.Add(Filter);

            Filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = "RestuOrderStageIdFK",
                    ContentType = enGridColumnContentType.Number,
                    Operator = "EqualTo"
                };
            Filter.Values.Add(((int)enRestuOrderStage.KitchenStage).ToString());
            Filter.Values.Add(((int)enRestuOrderStage.KitchenStage).ToString());
            filtersList.Add(Filter);

            Filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = "RestuOrderStatusIdFK",
                    ContentType = enGridColumnContentType.Number,
                    Operator = "EqualTo"
                };
            Filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            Filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(Filter);

            // filtersList is never null at this point because of the check above, so the
            // conditional always passes filtersList.Transform().
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref RestuOrdersList, 
                filtersList != null? 
                filtersList.Transform () : null, false);
            if (RestuOrdersList != null)
            {
                dataSource = RestuOrdersList.ToDataTable(true);
            }
        }

        /// <summary>
        /// Follows the same steps as the take-away list edit handler, including loading the order
        /// into the take-away sale screen and switching to its order tab. The _ShouldRefreshGrid
        /// flag is left untouched.
        /// </summary>
        private void ctrlTakeAwayKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData,
            ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder ViewModel = CValueIjector.InjectFrom<RestuOrderEx>(
                new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData);

            VMAccounts RestuAccount = null;

            VMRestuOrder ResultViewModel = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(ViewModel.RestuOrderIdPK, null, ref ResultViewModel);
            if (ResultViewModel != null)
            {
                ResultViewModel.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty),
                    ref RestuAccount);
            }

            this.ctrlSaleScreenTakeAway.SetRestuOrder(ResultViewModel, RestuAccount);
            this.ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;
        }
    }
}

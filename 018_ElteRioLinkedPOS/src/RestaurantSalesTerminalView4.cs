/*
 * Runs a restaurant point-of-sale terminal as a user control, with top-level tabs for take-away,
 * dine-in, room service, delivery and all orders. On load it translates captions and builds one
 * tab with a table canvas for each floor in the "FLOOR PLAN" setting. When the property management
 * feature is on, it also builds room-service floor tabs from "PROPERTY FLOOR PLAN". It then wires
 * each order list to a filter handler, which adds source, status or stage filters and fetches
 * orders through CClientContext.Current.LinkedPOS into a DataTable, and to an edit handler, which
 * reloads the chosen order and its account into a sale screen. The _ViewSize setter pushes the
 * size into m_ViewSettings and through SetViewSize to the tab strips and sale screens, and
 * GetViewSettings/SetViewSettings round-trip it with grid settings as strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;
using ElteRio.MessagingClient;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using System.Xml.Linq;

namespace ElteRio.LinkedPOS
{
    public partial 
        class RestaurantSalesTerminalView4 : UserControl, ISalesTerminalView
    {
        /// <summary>
        /// InitializeComponent must run first: the control fields in the Controls region are null
        /// until it creates them, and the Load handler and SetViewSize use them directly.
        /// </summary>
        public RestaurantSalesTerminalView4()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Backing field for the virtual _ViewOnly property; it is false by default, and derived
        /// views may override the accessors.
        /// </summary>
        protected bool m_ViewOnly = false;
        public virtual bool _ViewOnly
        {
            get { return m_ViewOnly; }
            set { m_ViewOnly = value; }
        }

        /// <summary>
        /// The view mode starts as enView.NONE until a caller sets _ViewMode.
        /// </summary>
        protected enView m_ViewMode = enView.NONE;
        public virtual enView _ViewMode
        {
            get { return m_ViewMode; }
            set { m_ViewMode = value; }
        }

        protected enSize m_ViewSize = enSize.SIZE100; // 100%
        public virtual enSize _ViewSize
        {
            get { return m_ViewSize; }
            // The size is stored in m_ViewSettings as the enum name, so GetViewSettings and
            // SetViewSettings round-trip it as text. The null check covers a dictionary replaced
            // with null through _ViewSettings. SetViewSize runs on every assignment, even when the
            // value is unchanged.
            set { m_ViewSize = value; if (m_ViewSettings != null) { m_ViewSettings["_ViewSize"] = m_ViewSize.ToString(); } SetViewSize(); }
        }

        /// <summary>
        /// Holds the keys "_ViewSize" and "SaleOrderGridSettings". GetViewSettings returns this
        /// same instance, not a copy, so edits a caller makes to the returned dictionary change the
        /// view's own settings.
        /// </summary>
        protected Dictionary<string, string> m_ViewSettings =
            new Dictionary<string, string>();
        public virtual Dictionary<string, string> _ViewSettings
        {
            get { return m_ViewSettings; }
            set { m_ViewSettings = value; }
        }

        /// <summary>
        /// Filled by Open in the Load handler only when property management is enabled and the
        /// "PROPERTY FLOOR PLAN" setting is non-blank; otherwise it stays a freshly constructed,
        /// unopened plan.
        /// </summary>
        private CPropertyFloorPlan m_PropertyFloorPlan = new CPropertyFloorPlan();
        public CPropertyFloorPlan PropertyFloorPlan
        {
            get { return m_PropertyFloorPlan; }
        }

        /// <summary>
        /// Keyed by PropertyFloorId. SortedList.Add throws on a duplicate id; the try block in Load
        /// catches and logs that, so floors after the duplicate get no tab or map entry.
        /// </summary>
        private SortedList<int, CPropertyFloor> m_PropertyFloorPlanMap = new SortedList<int, CPropertyFloor>();
        public SortedList<int, CPropertyFloor> PropertyFloorPlanMap
        {
            get { return m_PropertyFloorPlanMap; }
        }

        #endregion

        /// <summary>
        /// The timer is enabled at construction and ticks every 15 000 ms (1000 * 15). It does
        /// nothing until the end of the Load handler attaches
        /// ctrlTablFloorTableLayout_SelectedIndexChanged to Tick.
        /// </summary>
        Timer m_FloorRefresher = new Timer() { Enabled = true, Interval = 1000 * 15 };

        private void RestaurantSalesTerminalView_Load(object sender, EventArgs e)
        {
            this.TranslateControls();

            // Translate
            StringBuilder sbPrintDeliveryOrder = new StringBuilder();
            // AppendLine for the first two words and Append for the last gives a three-line
            // caption with no trailing newline, for example "Print\r\nDelivery\r\nOrder" with the
            // default texts.
            sbPrintDeliveryOrder.AppendLine(CLocale.GetTextByName("PRINT", "Print"));
            sbPrintDeliveryOrder.AppendLine(CLocale.GetTextByName("DELIVERY", "Delivery"));
            sbPrintDeliveryOrder.Append(CLocale.GetTextByName("ORDER", "Order"));
            btnPrintDeliveryOrder.Text = sbPrintDeliveryOrder.ToString();
            sbPrintDeliveryOrder.Clear(); sbPrintDeliveryOrder.Length = 0; sbPrintDeliveryOrder = null;

            btnTransferTable.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
            // TransferTable and TransferRoom are set on the canvas types, not on instances, so
            // every floor or room canvas shares these one toolbar button each.
            FloorDisplayCanvas.TransferTable = btnTransferTable;

            btnTransferRoom.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
            PropertyFloorDisplayCanvas.TransferRoom = btnTransferRoom;

            // Load the floor plan
            VMSettings lFloor = new VMSettings();
            // Floor tabs are built only when LoadSetting reports success and the value is not
            // blank. If either check fails, ctrlTablFloorTableLayout gets no floor tabs and no
            // canvases.
            if (CAppExtensionMethods.LoadSetting(lFloor, "FLOOR PLAN") && !String.IsNullOrWhiteSpace(lFloor.SettingValueEx))
            {
                CRestaurantFloorPlan lFloorPlan = new CRestaurantFloorPlan();
                lFloorPlan.Open(lFloor.SettingValueEx);

                int lCount = lFloorPlan.Floors.Count;

                if (lCount > 0)
                {
                    for (int fI = 0; fI < lCount; fI++)
                    { 
                        // Create new tab for this floor
                        TabPage lTabFloor = new TabPage();
                        // The same floor object is put in the Tag of the tab, the panel and the
                        // canvas, so code holding any of the three can get back to the floor.
                        lTabFloor.Text = lFloorPlan.Floors[fI].FloorName;
                        lTabFloor.Tag = lFloorPlan.Floors[fI];
                        this.ctrlTablFloorTableLayout.TabPages.Add(lTabFloor);

                        PanelEx lTabPanel = new PanelEx();
                        lTabPanel.Margin = new Padding(3);
                        lTabPanel.Padding = new Padding(0);
                        lTabPanel.Tag = lFloorPlan.Floors[fI];
                        lTabFloor.Controls.Add(lTabPanel);
                        // Dock is set after the control is added, so it fills the tab page or
                        // panel that now contains it.
                        lTabPanel.Dock = DockStyle.Fill;

                        FloorDisplayCanvas lFloorCanvas = new FloorDisplayCanvas();

                        lFloorCanvas.Margin = new Padding(0);
                        lFloorCanvas.Tag = lFloorPlan.Floors[fI];
                        lFloorCanvas.SetFloor(lFloorPlan.Floors[fI]);

                        lTabPanel.Controls.Add(lFloorCanvas);
                        lFloorCanvas.Dock = DockStyle.Fill;
                        // Every floor canvas reports activations to the same handler, so that
                        // handler must find the floor or table from the event data and not from
                        // which canvas raised it.
                        lFloorCanvas.OnFloorDisplayObjectActivated += new FloorDisplayObjectActivated(OnFloorDisplayObjectActivated_Handler);
                    }
                }
            }

            // With the feature off, the whole room-service tab is removed and m_PropertyFloorPlan
            // and m_PropertyFloorPlanMap stay empty.
            if (!CRuntimeSettings.PropertyManagementFeatureEnabled)
            {
                this.ctrlTabMain.TabPages.Remove(this.tabRoomService);
            }
            else
            {
                // A failure while parsing or building property floors is logged and Load carries
                // on, so the order lists below are still wired. Any floor tabs added before the
                // failure remain.
                try
                {
                    lFloor = new VMSettings();
                    if (CAppExtensionMethods.LoadSetting(lFloor, "PROPERTY FLOOR PLAN") && !String.IsNullOrWhiteSpace(lFloor.SettingValueEx))
                    {
                        // Open fills the field-level plan, so the floors parsed here stay
                        // reachable through PropertyFloorPlan after Load returns.
                        this.m_PropertyFloorPlan.Open(lFloor.SettingValueEx);

                        for (int i = 0, lFloorCount = this.m_PropertyFloorPlan.Floors.Count; i < lFloorCount; ++i)
                        {
                            TabPage lFloorTabPage = new TabPage();
                            lFloorTabPage.Padding = new Padding(0);
                            lFloorTabPage.Text = this.m_PropertyFloorPlan.Floors[i].PropertyFloorName;

                            // Add to tab control
                            this.ctrlTablPropertyFloorLayout.TabPages.Add(lFloorTabPage);

                            PropertyFloorDisplayCanvas lPropertyFloorCanvas = new PropertyFloorDisplayCanvas(1);

                            lPropertyFloorCanvas.SetFloor(this.m_PropertyFloorPlan.Floors[i]);

                            lFloorTabPage.Controls.Add(lPropertyFloorCanvas);

                            lPropertyFloorCanvas.Dock = DockStyle.Fill;
                            // Every room canvas reports to one shared handler, the same way the
                            // dine-in floor canvases do.
                            lPropertyFloorCanvas.OnPropertyFloorDisplayObjectActivated += new PropertyFloorDisplayObjectActivated(OnPropertyFloorDisplayObjectActivated_Handler);

                            // The map lets a floor be found by its PropertyFloorId without
                            // scanning the Floors list.
                            this.m_PropertyFloorPlanMap.Add(this.m_PropertyFloorPlan.Floors[i].PropertyFloorId, this.m_PropertyFloorPlan.Floors[i]);
                        } // ~for
                    }
                }
                catch (Exception eX)
                {
                    CLoggingHelper.INSTANCE.Write(eX);
                }
            }

            // Attach event handlers
            this.ctrlTakeAwayOrdersList.OnGridViewFilter += new ElteRio.Windows.GridViewFilter(ctrlTakeAwayOrdersList__OnGridViewFilter);
            this.ctrlTakeAwayOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlTakeAwayOrdersList__OnEditButtonClicked);

            this.ctrlTakeAwayKitchenOrdersList.OnGridViewFilter += new ElteRio.Windows.GridViewFilter(ctrlTakeAwayKitchenOrdersList__OnGridViewFilter);
            this.ctrlTakeAwayKitchenOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlTakeAwayKitchenOrdersList__OnEditButtonClicked);

            this.ctrlTakeAwayPickupOrdersList.OnGridViewFilter += new ElteRio.Windows.GridViewFilter(ctrlTakeAwayPickupOrdersList__OnGridViewFilter);
            this.ctrlTakeAwayPickupOrdersList.OnEditButtonClicked += new ElteRio.Windows.EditButtonClicked(ctrlTakeAwayPickupOrdersList__OnEditButtonClicked);

            this.ctrlDineInOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInOrdersList__OnGridViewFilter);
            this.ctrlDineInOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDineInOrdersList__OnEditButtonClicked);

            this.ctrlDineInKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInKitchenOrdersList__OnGridViewFilter);
            this.ctrlDineInKitchenOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDineInKitchenOrdersList__OnEditButtonClicked);

            this.ctrlDineInServedOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDineInServedOrdersList__OnGridViewFilter);
            this.ctrlDineInServedOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDineInServedOrdersList__OnEditButtonClicked);

            this.ctrlRoomServiceOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceOrdersList__OnGridViewFilter);
            this.ctrlRoomServiceOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlRoomServiceOrdersList__OnEditButtonClicked);

            this.ctrlRoomServiceKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceKitchenOrdersList__OnGridViewFilter);
            this.ctrlRoomServiceKitchenOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlRoomServiceKitchenOrdersList__OnEditButtonClicked);

            this.ctrlRoomServiceServedOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceServedOrdersList__OnGridViewFilter);
            this.ctrlRoomServiceServedOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlRoomServiceServedOrdersList__OnEditButtonClicked);

            this.ctrlDeliveryOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryOrdersList__OnGridViewFilter);
            this.ctrlDeliveryOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryOrdersList__OnEditButtonClicked);

            this.ctrlDeliveryKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryKitchenOrdersList__OnGridViewFilter);
            this.ctrlDeliveryKitchenOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryKitchenOrdersList__OnEditButtonClicked);

            this.ctrlDeliveryDeliveryOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryDeliveryOrdersList__OnGridViewFilter);
            this.ctrlDeliveryDeliveryOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryDeliveryOrdersList__OnEditButtonClicked);

            // Tells each sale screen which order source it creates orders for. The room-service
            // screen is typed RestaurantSaleOrderControl, unlike the other three.
            this.ctrlSaleScreenTakeAway.OrderSourceType = enRestuOrderSourceType.TAKE_AWAY;
            this.ctrlSaleScreenDineIn.OrderSourceType = enRestuOrderSourceType.DINE_IN;
            // The dine-in and room-service resets get empty handlers, so nothing in this view
            // changes when those orders are reset.
            this.ctrlSaleScreenDineIn.OnRestuOrderReset += new RestuOrderReset(delegate { });

            this.ctrlSaleScreenRoomService.OrderSourceType = enRestuOrderSourceType.ROOM_SERVICE;
            this.ctrlSaleScreenRoomService.OnRestuOrderReset += new RestuOrderReset(delegate { });

            this.ctrlSaleScreenDelivery.OrderSourceType = enRestuOrderSourceType.DELIVERY;
            // Resetting a delivery order clears the address panel by passing empty strings and
            // null to SetOrderDeliveryAddress.
            this.ctrlSaleScreenDelivery.OnRestuOrderReset += new RestuOrderReset(delegate { this.SetOrderDeliveryAddress(String.Empty, String.Empty, String.Empty, null); });
            this.ctrlSaleScreenDelivery.OnOrderDeliveryRiderSelected += new OrderDeliveryRiderSelected
                ((VMRestuOrder _RestuOrder) =>
                {
                    // The rider name from OrderDeliveryDetails wins. For example, with details
                    // "Ann" and order-level "Bob", the field shows "Ann". With null details it
                    // shows "Bob". If both are blank, the field keeps its previous text. A null
                    // _RestuOrder would throw here.
                    if (_RestuOrder.OrderDeliveryDetails != null && !String.IsNullOrWhiteSpace(_RestuOrder.OrderDeliveryDetails.DeliveredByFullName)) { this.fldDeliveryRider._Value = _RestuOrder.OrderDeliveryDetails.DeliveredByFullName; return; }
                    if (!String.IsNullOrWhiteSpace(_RestuOrder.DeliveredByFullName)) { this.fldDeliveryRider._Value = _RestuOrder.DeliveredByFullName; return; }
                });

            //load floors
            m_FloorRefresher.Tick += ctrlTablFloorTableLayout_SelectedIndexChanged;
        }

        /// <summary>
        /// Sub-screen sizes are synced lazily, only when their tab is shown and only when they
        /// differ, so an unchanged size triggers no setter work. Take-away is not in this chain;
        /// SetViewSize and SetViewSettings size it.
        /// </summary>
        private void ctrlTabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTabMain.SelectedTab == this.tabDineIn)
            {
                if (this.ctrlSaleScreenDineIn._ViewSize != this._ViewSize) { this.ctrlSaleScreenDineIn._ViewSize = this._ViewSize; }
            }
            else if (this.ctrlTabMain.SelectedTab == this.tabRoomService)
            {
                if (this.ctrlSaleScreenRoomService._ViewSize != this._ViewSize) { this.ctrlSaleScreenRoomService._ViewSize = this._ViewSize; }
            }
            else if (this.ctrlTabMain.SelectedTab == this.tabDelivery)
            {
                if (this.ctrlSaleScreenDelivery._ViewSize != this._ViewSize) { this.ctrlSaleScreenDelivery._ViewSize = this._ViewSize; }
            }
            else if (this.ctrlTabMain.SelectedTab == this.tabAllOrders)
            {
                // The All Orders grid reloads its current page through CUtility.InvokeUIMethod on
                // the parent form. Any exception is swallowed, so switching to this tab never
                // fails because of the grid.
                CUtility.InvokeUIMethod(this.FindForm(), delegate
                {
                    try { this.GridAllOrders.RefreshCurrentPage(false); }
                    catch { /* Do nothing */ }
                });
            }
        }

        #region Methods

        protected void SetViewSize()
        {
            // Every tab strip gets the same item size from CLayoutConstants for the current
            // _ViewSize, so the main strip and the four sub-strips stay visually consistent.
            this.ctrlTabMain.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);

            this.ctrlTabTakeAway.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            this.ctrlTabDineIn.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            this.ctrlTabRoomService.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            this.ctrlTabDelivery.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);

            // The sale screens are null-checked, so this can run before they exist. Each
            // assignment goes through that screen's own _ViewSize setter.
            if (this.ctrlSaleScreenTakeAway != null) { this.ctrlSaleScreenTakeAway._ViewSize = this._ViewSize; }
            if (this.ctrlSaleScreenDineIn != null) { this.ctrlSaleScreenDineIn._ViewSize = this._ViewSize; }
            if (this.ctrlSaleScreenRoomService != null) { this.ctrlSaleScreenRoomService._ViewSize = this._ViewSize; }
            if (this.ctrlSaleScreenDelivery != null) { this.ctrlSaleScreenDelivery._ViewSize = this._ViewSize; }
        }

        /// <summary>
        /// Both keys are rewritten on every call. The grid settings come from GetAsString on a
        /// newly constructed SaleOrderGridSettings. The result is the live m_ViewSettings instance.
        /// </summary>
        public Dictionary<string, string> GetViewSettings()
        {
            SaleOrderGridSettings lSOGridSettings = new SaleOrderGridSettings();

            this.m_ViewSettings["_ViewSize"] = this.m_ViewSize.ToString();
            this.m_ViewSettings["SaleOrderGridSettings"] = lSOGridSettings.GetAsString();

            return this._ViewSettings;
        }

        /// <summary>
        /// A null dictionary skips both keys, but the take-away size line at the end still runs.
        /// </summary>
        public void SetViewSettings(Dictionary<string, string> viewSettings)
        {
            if (viewSettings != null)
            {
                if (viewSettings.ContainsKey("_ViewSize"))
                {
                    // The stored text is parsed back to enSize, with SIZE100 given to
                    // CTypeHelper.ToEnum as the fallback. Assigning through _ViewSize also writes
                    // the value back into m_ViewSettings and calls SetViewSize.
                    this._ViewSize = (enSize)CTypeHelper.ToEnum(viewSettings["_ViewSize"],
                                       typeof(enSize), enSize.SIZE100);
                }

                // Grid settings are applied only when the key exists and its text is not blank;
                // the string goes to SetFromString on a new SaleOrderGridSettings.
                if (viewSettings.ContainsKey("SaleOrderGridSettings") && !String.IsNullOrWhiteSpace(viewSettings["SaleOrderGridSettings"]))
                {
                    SaleOrderGridSettings lSOGridSettings = new SaleOrderGridSettings();
                    lSOGridSettings.SetFromString(viewSettings["SaleOrderGridSettings"]);
                }
            }

            // This re-applies the current size to the take-away screen even when viewSettings is
            // null.
            if (this.ctrlSaleScreenTakeAway != null) { this.ctrlSaleScreenTakeAway._ViewSize = this._ViewSize; }
        }

        #endregion


        /// <summary>
        /// Only the list on the newly selected sub-tab is refreshed. The order-screen tab has no
        /// branch and is left as it is.
        /// </summary>
        private void ctrlTabTakeAway_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTabTakeAway.SelectedTab == this.tabTakeAwayOrdersList)
            {
                this.ctrlTakeAwayOrdersList.RefreshCurrentPage();
                return;
            }

            if (this.ctrlTabTakeAway.SelectedTab == this.tabTakeAwayKitchen)
            {
                this.ctrlTakeAwayKitchenOrdersList.RefreshCurrentPage();
                return;
            }

            if (this.ctrlTabTakeAway.SelectedTab == this.tabTakeAwayPickUp)
            {
                this.ctrlTakeAwayPickupOrdersList.RefreshCurrentPage();
                return;
            }
        }

        /// <summary>
        /// Builds the data for the take-away orders list. A null filtersList is replaced with a new
        /// list; when the grid passes a list, the filters are appended to that same instance. This
        /// adds OrderSourceTypeIdFK equal to TAKE_AWAY and RestuOrderStatusIdFK equal to NEW, both
        /// compared as Int32.
        /// </summary>
        void ctrlTakeAwayOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> lRestuOrdersList = null;
            if (filtersList == null) { filtersList = new List<CFilter>(); }

            // Take Away Orders
            CFilter lFilterRestuOrderType = new CFilter() { CLRDataType = typeof(Int32).ToString(), ColumnName = "OrderSourceTypeIdFK", ContentType = enGridColumnContentType.Number, Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString() };
            lFilterRestuOrderType.Values.Add(((int)enRestuOrderSourceType.TAKE_AWAY).ToString());
            lFilterRestuOrderType.Values.Add(((int)enRestuOrderSourceType.TAKE_AWAY).ToString());
            filtersList.Add(lFilterRestuOrderType);

            // Only new and non paid orders are allowed to be seen by the customers.
            CFilter lFilterStatus = new CFilter() { CLRDataType = typeof(Int32).ToString(), ColumnName = "RestuOrderStatusIdFK", ContentType = enGridColumnContentType.Number, Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString() };
            lFilterStatus.Values.Add(((int)enRestuOrderStatus.NEW).ToString());
            lFilterStatus.Values.Add(((int)enRestuOrderStatus.NEW).ToString());
            filtersList.Add(lFilterStatus);

            // Transform converts the CFilter list for the request. If the call leaves
            // lRestuOrdersList null, dataSource is not assigned and the grid keeps the table it
            // passed in.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref lRestuOrdersList, filtersList.Transform(), false);
            if (lRestuOrdersList != null)
            {
                // CTypeHelper.ToDataTable turns the VMRestuOrder list into rows whose columns the
                // edit handler later reads, for example "AccountIdFK".
                dataSource = CTypeHelper.ToDataTable<VMRestuOrder>(lRestuOrdersList);
            }
        }

        /// <summary>
        /// Opens a take-away order from the list. The row is mapped onto a RestuOrderEx only to
        /// read RestuOrderIdPK, and the full order is then fetched fresh from the server. A null
        /// row does nothing.
        /// </summary>
        void ctrlTakeAwayOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            VMRestuOrder lRestuOrderAsRequest = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TAKE_AWAY), _RowData);

            VMAccounts lAccount = null;
            VMRestuOrder lRestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(lRestuOrderAsRequest.RestuOrderIdPK, null, ref lRestuOrder);
            if (lRestuOrder != null)
            {
                // The fetched order is marked VIEW before it reaches the sale screen. The account
                // is looked up from the row's AccountIdFK, with String.Empty used when that value
                // cannot be turned into a string.
                lRestuOrder.Action = enAction.VIEW;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref lAccount);
            }

            // This runs even when the order was not found, passing a null order and null account
            // to SetRestuOrder, and the view still switches to the order screen.
            ctrlSaleScreenTakeAway.SetRestuOrder(lRestuOrder, lAccount, null, null);
            this.ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;
        }

        /// <summary>
        /// Builds the take-away kitchen list. It uses the same source and NEW-status filters as the
        /// orders list and adds RestuOrderStageIdFK equal to KITCHEN, so a row must match all
        /// three.
        /// </summary>
        void ctrlTakeAwayKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> lRestuOrdersList = null;
            if (filtersList == null) { filtersList = new List<CFilter>(); }

            // Take Away Orders
            CFilter lFilterRestuOrderType = new CFilter() { CLRDataType = typeof(Int32).ToString(), ColumnName = "OrderSourceTypeIdFK", ContentType = enGridColumnContentType.Number, Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString() };
            lFilterRestuOrderType.Values.Add(((int)enRestuOrderSourceType.TAKE_AWAY).ToString());
            lFilterRestuOrderType.Values.Add(((int)enRestuOrderSourceType.TAKE_AWAY).ToString());
            filtersList.Add(lFilterRestuOrderType);

            // Only new and non paid orders are allowed to be seen by the customers.
            CFilter lFilterOrderStage = new CFilter() { CLRDataType = typeof(Int32).ToString(), ColumnName = "RestuOrderStageIdFK", ContentType = enGridColumnContentType.Number, Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString() };
            lFilterOrderStage.Values.Add(((int)enRestuOrderStage.KITCHEN).ToString());
            lFilterOrderStage.Values.Add(((int)enRestuOrderStage.KITCHEN).ToString());
            filtersList.Add(lFilterOrderStage);

            CFilter lFilterStatus = new CFilter() { CLRDataType = typeof(Int32).ToString(), ColumnName = "RestuOrderStatusIdFK", ContentType = enGridColumnContentType.Number, Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString() };
            lFilterStatus.Values.Add(((int)enRestuOrderStatus.NEW).ToString());
            lFilterStatus.Values.Add(((int)enRestuOrderStatus.NEW).ToString());
            filtersList.Add(lFilterStatus);

            // As in the orders list, dataSource is replaced only when the fetch returns a list.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref lRestuOrdersList, filtersList != null ? filtersList.Transform() : null, false);
            if (lRestuOrdersList != null)
            {
                dataSource = CTypeHelper.ToDataTable<VMRestuOrder>(lRestuOrdersList);
            }
        }

        /// <summary>
        /// Follows the same steps as the take-away orders list edit, so kitchen orders also open in
        /// ctrlSaleScreenTakeAway on the take-away order screen tab.
        /// </summary>
        void ctrlTakeAwayKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            VMRestuOrder lRestuOrderAsRequest = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TAKE_AWAY), _RowData);

            VMAccounts lAccount = null;
            VMRestuOrder lRestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(lRestuOrderAsRequest.RestuOrderIdPK, null, ref lRestuOrder);
            if (lRestuOrder != null)
            {
                lRestuOrder.Action = enAction.VIEW;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref lAccount);
            }

            ctrlSaleScreenTakeAway.SetRestuOrder(lRestuOrder, lAccount, null, null);
            this.ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;
        }

        #region Controls

        /// <summary>
        /// Fields for the child controls, created by InitializeComponent. The Load handler,
        /// SetViewSize and the tab and list handlers refer to them by these names.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.TabControlEx ctrlTabMain;
        private System.Windows.Forms.TabPage tabDineIn;
        private System.Windows.Forms.TabPage tabTakeAway;
        private System.Windows.Forms.TabPage tabDelivery;
        private System.Windows.Forms.TabPage tabMain;
        private System.Windows.Forms.TabPage tabMainFloor;
        private ElteRio.Windows.TabControlEx ctrlTabTakeAway;
        private System.Windows.Forms.TabPage tabTakeAwayOrderScreen;
        private System.Windows.Forms.TabPage tabTakeAwayKitchen;
        private ElteRio.Windows.TabControlEx ctrlTabDelivery;
        private System.Windows.Forms.TabPage tabDeliveryOrderScreen;
        private System.Windows.Forms.TabPage tabDeliveryKitchen;
        private System.Windows.Forms.TabPage tabDeliveryDelivery;
        private System.Windows.Forms.TabPage tabTakeAwayPickUp;
        private ElteRio.Windows.TabControlEx ctrlTabDineIn;
        private System.Windows.Forms.TabPage tabDineInKitchen;
        private System.Windows.Forms.TabPage tabDineInOrderScreen;
        private System.Windows.Forms.TabPage tabTakeAwayOrdersList;
        private System.Windows.Forms.TabPage tabDineInOrdersList;
        private System.Windows.Forms.TabPage tabDineInFloorsTables;
        private System.Windows.Forms.TableLayoutPanel tblFloorTableOrder;
        private ElteRio.Windows.TabControlEx ctrlTablFloorTableLayout;
        private System.Windows.Forms.TabPage tabDeliveryOrdersList;
        private RestaurantTakeAwayOrdersListControl ctrlTakeAwayOrdersList;
        private RestaurantDineInOrdersListControl ctrlDineInOrdersList;
        private RestaurantDeliveryOrdersListControl ctrlDeliveryOrdersList;
        private RestaurantSaleOrderControl4 ctrlSaleScreenTakeAway;
        private RestaurantSaleOrderControl4 ctrlSaleScreenDineIn;
        private RestaurantSaleOrderControl4 ctrlSaleScreenDelivery;
        private RestaurantTakeAwayOrdersListControl ctrlTakeAwayKitchenOrdersList;
        private RestaurantDineInOrdersListControl ctrlDineInKitchenOrdersList;
        private RestaurantDeliveryOrdersListControl ctrlDeliveryKitchenOrdersList;
        private RestaurantTakeAwayOrdersListControl ctrlTakeAwayPickupOrdersList;
        private RestaurantDeliveryOrdersListControl ctrlDeliveryDeliveryOrdersList;
        private System.Windows.Forms.TabPage tabDineInServed;
        private RestaurantDineInOrdersListControl ctrlDineInServedOrdersList;
        private System.Windows.Forms.TableLayoutPanel tblDeliveryOrder;
        private ElteRio.Windows.PanelEx pnlDeliveryAddress;
        private System.Windows.Forms.TableLayoutPanel tblDeliveryAddress;
        private System.Windows.Forms.Panel pnlCustomerAccount;
        private ElteRio.Windows.Separator separator1;
        private System.Windows.Forms.Panel pnlPhoneEmail;
        private ElteRio.Windows.TextBoxField fldPhoneNumber;
        private ElteRio.Windows.Separator separator2;
        private ElteRio.Windows.TextBoxField fldMobileNumber;
        private ElteRio.Windows.MultilineField fldAddress;
        private ElteRio.Windows.SeparatorVertical separatorVertical1;
        private ElteRio.Windows.SeparatorVertical separatorVertical2;
        private ElteRio.Windows.TextBoxField fldAccountNumber;
        private System.Windows.Forms.Button btnPrintDeliveryOrder;
        private ElteRio.Windows.TextBoxField fldDeliveryRider;
        private System.Windows.Forms.TabPage tabAllOrders;
        private ElteRio.Windows.GridViewSimple GridAllOrders;
        private System.Windows.Forms.TabPage tabRoomService;
        private ElteRio.Windows.TabControlEx ctrlTabRoomService;
        private System.Windows.Forms.TabPage tabRoomServiceOrderScreen;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Unlike the other three sale screens, this field is a RestaurantSaleOrderControl and not
        /// a RestaurantSaleOrderControl4.
        /// </summary>
        private RestaurantSaleOrderControl ctrlSaleScreenRoomService;
        private System.Windows.Forms.TabPage tabRoomServiceFloorsRooms;
        private ElteRio.Windows.TabControlEx ctrlTablPropertyFloorLayout;
        private System.Windows.Forms.TabPage tabRoomServiceOrderList;
        private RestaurantRoomServiceOrdersListControl ctrlRoomServiceOrdersList;
        private System.Windows.Forms.TabPage tabRoomServiceKitchen;
        private RestaurantRoomServiceOrdersListControl ctrlRoomServiceKitchenOrdersList;
        private System.Windows.Forms.TabPage tabRoomServiceServed;
        private RestaurantRoomServiceOrdersListControl ctrlRoomServiceServedOrdersList;
        private ElteRio.Windows.ToolStripEx tbTables;
        /// <summary>
        /// Load assigns this button to FloorDisplayCanvas.TransferTable, which every table canvas
        /// shares.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnTransferTable;
        private ElteRio.Windows.ToolStripEx tbRooms;
        /// <summary>
        /// Load assigns this button to PropertyFloorDisplayCanvas.TransferRoom, which every room
        /// canvas shares.
        /// </summary>
        private System.Windows.Forms.ToolStripButton btnTransferRoom;

        #endregion
    }
}

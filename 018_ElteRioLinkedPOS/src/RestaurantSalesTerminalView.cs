/*
 * Runs the restaurant sales terminal as a tabbed user control, with take-away, dine-in,
 * room-service, delivery and all-orders areas. Each area has a sale order screen and filtered
 * order lists. On Load the control builds floor tabs from the stored floor plan settings, binds
 * every orders list to its filter and edit handlers, and tells each sale screen which order source
 * it serves. The take-away filter handlers add source, stage and status filters, fetch matching
 * orders through the client context and hand them back as a DataTable. The edit handlers reload
 * the chosen order and open it on the take-away sale screen. A view size set through _ViewSize or
 * the saved view settings reaches the tab strips and the sale screens.
 */
using System;
using System.Text;
using System.Linq;
using System.Data;
using System.Diagnostics;
using System.Net.Mail;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using TenTec.Windows.iGridLib;
using System.Runtime.CompilerServices;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView : UserControl, ISalesTerminalView
    {
        private IContainer components;
        /// <summary>
        /// The main tab control holds tabDineIn, tabTakeAway, tabRoomService, tabDelivery and
        /// tabAllOrders, as the selection handler and Load show. Load removes tabRoomService when
        /// the property management feature is off.
        /// </summary>
        private TabControlEx ctrlTabMain;
        private TabPage tabDineIn;
        private TabPage tabTakeAway;
        private TabPage tabDelivery;
        private TabPage tabMain;
        private TabPage tabMainFloor;
        /// <summary>
        /// The take-away tab control switches between the order screen, the open orders list, the
        /// kitchen list and the pick-up list. Selecting one of the list tabs refreshes that list's
        /// current page.
        /// </summary>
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
        /// <summary>
        /// Load fills this tab control with one tab per floor of the "FLOOR PLAN" setting. It
        /// starts with no floor tabs of its own.
        /// </summary>
        private TabControlEx ctrlTablFloorTableLayout;
        private TabPage tabDeliveryOrdersList;
        private RestaurantTakeAwayOrdersListControl ctrlTakeAwayOrdersList;
        private RestaurantDineInOrdersListControl ctrlDineInOrdersList;
        private RestaurantDeliveryOrdersListControl ctrlDeliveryOrdersList;
        private RestaurantSaleOrderControl ctrlSaleScreenTakeAway;
        private RestaurantSaleOrderControl ctrlSaleScreenDineIn;
        private RestaurantSaleOrderControl ctrlSaleScreenDelivery;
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
        /// <summary>
        /// Load fills this tab control with one tab per property floor, but only when the property
        /// management feature is enabled.
        /// </summary>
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

        /// <summary>
        /// Large is the starting size and also the fallback that SetViewSettings uses when a saved
        /// size cannot be parsed.
        /// </summary>
        protected enSize m_ViewSize = enSize.Large;
        /// <summary>
        /// Holds string settings keyed by name, such as "_ViewSize" and "SaleOrderGridSettings".
        /// GetViewSettings hands back this same instance, not a copy.
        /// </summary>
        protected Dictionary<string, string> m_ViewSettings = new Dictionary<string, string>();

        public RestaurantSalesTerminalView()
        {
            InitializeComponent();
        }

        protected bool m_ViewOnly = false;
        /// <summary>
        /// Only stores the flag; nothing in this class reads m_ViewOnly.
        /// </summary>
        public virtual bool _ViewOnly
        {
            [DebuggerStepThrough()]
            get
            {
                return m_ViewOnly;
            }

            [DebuggerStepThrough()]
            set
            {
                m_ViewOnly = value;
            }
        }

        protected enView m_ViewMode;
        public virtual enView _ViewMode
        {
            [DebuggerStepThrough()]
            get
            {
                return m_ViewMode;
            }

            [DebuggerStepThrough()]
            set
            {
                m_ViewMode = value;
            }
        }

        /// <summary>
        /// Setting the size records it in the settings dictionary and immediately resizes the tabs
        /// and the sale screens through SetViewSize.
        /// </summary>
        public virtual enSize _ViewSize
        {
            [DebuggerStepThrough()]
            get
            {
                return m_ViewSize;
            }

            [DebuggerStepThrough()]
            set
            {
                m_ViewSize = value;
                // The guard is needed because _ViewSettings can be assigned null from outside.
                if (m_ViewSettings != null)
                {
                    m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
                }

                SetViewSize();
            }
        }

        /// <summary>
        /// Replacing the dictionary swaps the instance that the _ViewSize setter and
        /// GetViewSettings write into.
        /// </summary>
        public virtual Dictionary<string, string> _ViewSettings
        {
            [DebuggerStepThrough()]
            get
            {
                return m_ViewSettings;
            }

            [DebuggerStepThrough()]
            set
            {
                m_ViewSettings = value;
            }
        }

        /// <summary>
        /// Stays empty until Load opens the "PROPERTY FLOOR PLAN" setting into it. The dine-in
        /// floor plan, by contrast, lives only in a local variable during Load.
        /// </summary>
        private CPropertyFloorPlan m_PropertyFloorPlan = new CPropertyFloorPlan();
        public CPropertyFloorPlan PropertyFloorPlan
        {
            [DebuggerStepThrough()]
            get
            {
                return m_PropertyFloorPlan;
            }
        }

        /// <summary>
        /// Maps PropertyFloorId to its floor, sorted by id. Load fills it alongside the
        /// room-service floor tabs.
        /// </summary>
        private SortedList<int, CPropertyFloor> m_PropertyFloorPlanMap = new SortedList<int, CPropertyFloor>();
        public SortedList<int, CPropertyFloor> PropertyFloorPlanMap
        {
            [DebuggerStepThrough()]
            get
            {
                return m_PropertyFloorPlanMap;
            }
        }

        /// <summary>
        /// A Windows Forms timer that fires every 15000 ms (15 s) on the UI thread. It is enabled
        /// from construction, but its Tick has no handler until Load attaches the floor tab
        /// handler, so ticks before Load do nothing.
        /// </summary>
        Timer m_FloorRefresher = new Timer { Interval = 15000, Enabled = true };

        private void RestaurantSalesTerminalView_Load(object sender, EventArgs e)
        {
            // Do language translation manually
            this.TranslateControls();

            // Builds a three-line caption for the print button: the first two parts end in a line
            // break and the last does not.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(CLocale.GetTextByName("PRINT", "Print"));
            sb.AppendLine(CLocale.GetTextByName("DELIVERY", "Delivery"));
            sb.Append(CLocale.GetTextByName("ORDER", "Order"));
            btnPrintDeliveryOrder.Text = sb.ToString();
            sb.Clear();
            sb.Length = 0;
            sb = null;
            btnTransferTable.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
            // Both assignments go to static members on the canvas classes, so every floor canvas
            // shares these transfer buttons.
            FloorDisplayCanvas.TransferTable = btnTransferTable;
            btnTransferRoom.Text = CLocale.GetTextByName("TRANSFER", "Transfer");
            PropertyFloorDisplayCanvas.TransferRoom = btnTransferRoom;

            VMSettings settings = new VMSettings();
            // Floor tabs are built only when the setting loads and holds non-blank text. Otherwise
            // the floor tab control keeps no floor pages.
            if (CAppExtensionMethods.LoadSetting(settings, "FLOOR PLAN") && !string.IsNullOrWhiteSpace(settings.SettingValueEx))
            {
                CRestaurantFloorPlan frm = new CRestaurantFloorPlan();
                frm.Open(settings.SettingValueEx);

                int iCount = frm.Floors.Count;
                if (iCount > 0)
                {
                    for (int i = 0; i < iCount; i++)
                    {
                        // Each floor becomes a tab holding a filling PanelEx, which in turn holds
                        // a filling FloorDisplayCanvas. The tab, panel and canvas all carry the
                        // floor object in Tag, so a handler can reach the floor from any of them.
                        TabPage tabPage = new TabPage { Text = frm.Floors[i].FloorName, Tag = frm.Floors[i] };
                        ctrlTablFloorTableLayout.TabPages.Add(tabPage);

                        PanelEx panel = new PanelEx { Margin = new Padding(3), Padding = new Padding(0), Tag = frm.Floors[i] };
                        tabPage.Controls.Add(panel);
                        panel.Dock = DockStyle.Fill;

                        FloorDisplayCanvas displayCanvas = new FloorDisplayCanvas { Margin = new Padding(0), Tag = frm.Floors[i] };
                        displayCanvas.SetFloor(frm.Floors[i], 0);
                        panel.Controls.Add(displayCanvas);
                        displayCanvas.Dock = DockStyle.Fill;
                        // Activations on every floor canvas are routed to the single handler
                        // OnFloorDisplayObjectActivated_Handler.
                        displayCanvas.OnFloorDisplayObjectActivated +=
                            new FloorDisplayObjectActivated(this.OnFloorDisplayObjectActivated_Handler);
                    }
                }
            }

            // When the feature is off the whole room-service tab is removed, and no property floor
            // plan is loaded.
            if (CRuntimeSettings.PropertyManagementFeatureEnabled == false)
            {
                ctrlTabMain.TabPages.Remove(tabRoomService);
            }
            else
            {
                try
                {
                    VMSettings propertyFloorPlanSettings = new VMSettings();
                    if (CAppExtensionMethods.LoadSetting(propertyFloorPlanSettings, "PROPERTY FLOOR PLAN") && !string.IsNullOrWhiteSpace(propertyFloorPlanSettings.SettingValueEx))
                    {
                        m_PropertyFloorPlan.Open(propertyFloorPlanSettings.SettingValueEx);

                        // i holds the floor count and k walks the floors, so a plan with 0 floors
                        // adds no tabs.
                        for (int i = m_PropertyFloorPlan.Floors.Count, k = 0; k < i; k++)
                        {
                            TabPage tabPage = new TabPage
                            {
                                Padding = new Padding(0),
                                Text = m_PropertyFloorPlan.Floors[k].PropertyFloorName
                            };

                            ctrlTablPropertyFloorLayout.TabPages.Add(tabPage);

                            PropertyFloorDisplayCanvas displayCanvas = new PropertyFloorDisplayCanvas(1);
                            displayCanvas.SetFloor(m_PropertyFloorPlan.Floors[k], 0);
                            tabPage.Controls.Add(displayCanvas);
                            displayCanvas.Dock = DockStyle.Fill;
                            displayCanvas.OnPropertyFloorDisplayObjectActivated +=
                                new PropertyFloorDisplayObjectActivated(OnPropertyFloorDisplayObjectActivated_Handler);

                            // SortedList.Add throws on a duplicate PropertyFloorId. The catch
                            // below then logs the error and ends the loop, so floors added before
                            // the duplicate keep their tabs while later floors are skipped.
                            m_PropertyFloorPlanMap.Add(m_PropertyFloorPlan.Floors[k].PropertyFloorId, m_PropertyFloorPlan.Floors[k]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while loading the property floor plan is only logged. Load
                    // continues with the event wiring, and the room-service tab stays with
                    // whatever floors were added.
                    CLoggingHelper.INSTANCE.Write(ex);
                }
            }

            // Each orders list gets its own pair of handlers: the filter handler supplies the grid
            // rows, and the edit handler opens the selected order.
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

            ctrlRoomServiceOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceOrdersList__OnGridViewFilter);
            ctrlRoomServiceOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlRoomServiceOrdersList__OnEditButtonClicked);
            ctrlRoomServiceKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceKitchenOrdersList__OnGridViewFilter);
            ctrlRoomServiceKitchenOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlRoomServiceKitchenOrdersList__OnEditButtonClicked);
            ctrlRoomServiceServedOrdersList.OnGridViewFilter += new GridViewFilter(ctrlRoomServiceServedOrdersList__OnGridViewFilter);
            ctrlRoomServiceServedOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlRoomServiceServedOrdersList__OnEditButtonClicked);

            ctrlDeliveryOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryOrdersList__OnGridViewFilter);
            ctrlDeliveryOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryOrdersList__OnEditButtonClicked);
            ctrlDeliveryKitchenOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryKitchenOrdersList__OnGridViewFilter);
            ctrlDeliveryKitchenOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryKitchenOrdersList__OnEditButtonClicked);
            ctrlDeliveryDeliveryOrdersList.OnGridViewFilter += new GridViewFilter(ctrlDeliveryDeliveryOrdersList__OnGridViewFilter);
            ctrlDeliveryDeliveryOrdersList.OnEditButtonClicked += new EditButtonClicked(ctrlDeliveryDeliveryOrdersList__OnEditButtonClicked);

            // Tells each sale screen which order source it works with; each screen is paired with
            // its own tab area.
            ctrlSaleScreenTakeAway.OrderSourceType = enRestuOrderSourceType.TakeAway;

            ctrlSaleScreenDineIn.OrderSourceType = enRestuOrderSourceType.DineIn;
            ctrlSaleScreenDineIn.OnRestuOrderReset += () =>
            {
            };

            ctrlSaleScreenRoomService.OrderSourceType = enRestuOrderSourceType.RoomService;
            ctrlSaleScreenRoomService.OnRestuOrderReset += () =>
            {
            };

            ctrlSaleScreenDelivery.OrderSourceType = enRestuOrderSourceType.Delivery;
            // When the delivery order is reset, the delivery address is cleared by passing empty
            // strings and null to SetOrderDeliveryAddress.
            ctrlSaleScreenDelivery.OnRestuOrderReset += () =>
            {
                SetOrderDeliveryAddress(string.Empty, string.Empty, string.Empty, null);
            };
            // The rider name from the order's delivery details wins over the order-level name. If
            // both are blank the rider field keeps its previous text.
            ctrlSaleScreenDelivery.OnOrderDeliveryRiderSelected += (VMRestuOrder _RestuOrder) =>
            {
                if (_RestuOrder.OrderDeliveryDetails != null &&
                    !string.IsNullOrWhiteSpace(_RestuOrder.OrderDeliveryDetails.DeliveredByFullName))
                {
                    fldDeliveryRider._Value = _RestuOrder.OrderDeliveryDetails.DeliveredByFullName;
                }
                else if (!string.IsNullOrWhiteSpace(_RestuOrder.DeliveredByFullName))
                {
                    fldDeliveryRider._Value = _RestuOrder.DeliveredByFullName;
                }
            };

            // Every tick runs the floor tab selection handler, which repeats the floor tab refresh
            // every 15 seconds once Load has run.
            m_FloorRefresher.Tick += ctrlTablFloorTableLayout_SelectedIndexChanged;
        }

        private void ctrlTabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabMain.SelectedTab == tabDineIn)
            {
                // Sale screens receive the current view size only when their tab is shown and the
                // size differs. This avoids a layout pass on a screen whose size already matches.
                if (ctrlSaleScreenDineIn._ViewSize != this._ViewSize)
                {
                    ctrlSaleScreenDineIn._ViewSize = this._ViewSize;
                }
            }
            else if (ctrlTabMain.SelectedTab == tabRoomService)
            {
                if (ctrlSaleScreenRoomService._ViewSize != this._ViewSize)
                {
                    ctrlSaleScreenRoomService._ViewSize = this._ViewSize;
                }
            }
            else if (ctrlTabMain.SelectedTab == tabDelivery)
            {
                if (ctrlSaleScreenDelivery._ViewSize != this._ViewSize)
                {
                    ctrlSaleScreenDelivery._ViewSize = this._ViewSize;
                }
            }
            else if (ctrlTabMain.SelectedTab == tabAllOrders)
            {
                // The all-orders grid reload runs through CUtility.InvokeUIMethod with this
                // control's form. Any exception from the refresh is swallowed, so the tab switch
                // itself always completes.
                CUtility.InvokeUIMethod(this.FindForm(), () =>
                {
                    try
                    {
                        GridAllOrders.RefreshCurrentPage(false);
                    }
                    catch
                    {
                    }
                });
            }
        }

        protected void SetViewSize()
        {
            // Every tab strip takes its item size from CLayoutConstants for the current view size,
            // so all strips share one size.
            ctrlTabMain.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            ctrlTabTakeAway.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            ctrlTabDineIn.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            ctrlTabRoomService.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);
            ctrlTabDelivery.ItemSize = CLayoutConstants.GetTabControItemSize(this._ViewSize);

            // The null checks let this method run even when a sale screen control has not been
            // created.
            if (ctrlSaleScreenTakeAway != null)
            {
                ctrlSaleScreenTakeAway._ViewSize = this._ViewSize;
            }
            if (ctrlSaleScreenDineIn != null)
            {
                ctrlSaleScreenDineIn._ViewSize = this._ViewSize;
            }
            if (ctrlSaleScreenRoomService != null)
            {
                ctrlSaleScreenRoomService._ViewSize = this._ViewSize;
            }
            if (ctrlSaleScreenDelivery != null)
            {
                ctrlSaleScreenDelivery._ViewSize = this._ViewSize;
            }
        }

        public Dictionary<string, string> GetViewSettings()
        {
            // The grid settings string comes from a new SaleOrderGridSettings instance, not from
            // any grid on this view.
            SaleOrderGridSettings gridSettings = new SaleOrderGridSettings();
            m_ViewSettings["_ViewSize"] = m_ViewSize.ToString();
            m_ViewSettings["SaleOrderGridSettings"] = gridSettings.GetAsString();
            return this._ViewSettings;
        }

        /// <summary>
        /// A null dictionary skips the parsing steps, but the take-away sale screen is still given
        /// the current view size below.
        /// </summary>
        public void SetViewSettings(Dictionary<string, string> viewSettings)
        {
            if (viewSettings != null)
            {
                if (viewSettings.ContainsKey("_ViewSize"))
                {
                    // Goes through the _ViewSize setter, so the parsed size is also written back
                    // into m_ViewSettings and the layout is refreshed. Text that does not parse
                    // becomes enSize.Large.
                    this._ViewSize = (enSize)CTypeHelper.ToEnum(viewSettings["_ViewSize"], typeof(enSize), enSize.Large);
                }
                if (viewSettings.ContainsKey("SaleOrderGridSettings") && !string.IsNullOrWhiteSpace(viewSettings["SaleOrderGridSettings"]))
                {
                    // The saved grid settings are applied through a new SaleOrderGridSettings via
                    // SetFromString. Blank text skips this step.
                    SaleOrderGridSettings gridSettings = new SaleOrderGridSettings();
                    gridSettings.SetFromString(viewSettings["SaleOrderGridSettings"]);
                }
            }
            // The other sale screens pick up the size when their tab is selected, or from
            // SetViewSize; this line covers only the take-away screen.
            if (ctrlSaleScreenTakeAway != null)
            {
                ctrlSaleScreenTakeAway._ViewSize = this._ViewSize;
            }
        }

        #region Take Away Tab

        /// <summary>
        /// Only the list tabs trigger a refresh. Selecting the order screen tab leaves it as it is.
        /// </summary>
        private void ctrlTabTakeAway_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabTakeAway.SelectedTab == tabTakeAwayOrdersList)
            {
                ctrlTakeAwayOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabTakeAway.SelectedTab == tabTakeAwayKitchen)
            {
                ctrlTakeAwayKitchenOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabTakeAway.SelectedTab == tabTakeAwayPickUp)
            {
                ctrlTakeAwayPickupOrdersList.RefreshCurrentPage();
            }
        }

        /// <summary>
        /// Adds two filters, source type TakeAway and status OPEN, then loads the matching orders
        /// into dataSource. A caller's non-null list is extended in place; a null list is replaced
        /// by a new local list that the caller never sees.
        /// </summary>
        private void ctrlTakeAwayOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> orders = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            // The same TakeAway code is placed in both Values entries of this EqualTo filter.
            filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filtersList.Add(filter);

            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
            filtersList.Add(filter);
            // The filters are passed through Transform() to the order service, which fills orders
            // by ref.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref orders, filtersList.Transform(), false, -1);
            // If no list comes back, dataSource is left untouched and the grid keeps what the
            // caller passed in.
            if (orders != null)
            {
                dataSource = CTypeHelper.ToDataTable(orders, true);
            }
        }
        /// <summary>
        /// Opens a take-away row on the take-away sale screen. A null row does nothing, and
        /// _ShouldRefreshGrid is never changed.
        /// </summary>
        private void ctrlTakeAwayOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }
            // The row is mapped onto a TakeAway RestuOrderEx only to read its RestuOrderIdPK. The
            // full order is then fetched fresh by that id.
            VMRestuOrder order = CValueIjector.InjectFrom<RestuOrderEx>(
                new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData);

            VMAccounts account = null;
            VMRestuOrder retrievedOrder = null;

            // If the order is not found, retrievedOrder stays null and no account is fetched. The
            // sale screen then receives a null order and a null account.
            CClientContext.Current.LinkedPOS.GetRestuOrder(order.RestuOrderIdPK, null, ref retrievedOrder);
            if (retrievedOrder != null)
            {
                // The fetched order is marked for Update, so saving it changes the existing order.
                retrievedOrder.Action = enAction.Update;
                // The account is looked up from the row's AccountIdFK value, with string.Empty as
                // the fallback argument to ToStr.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
            }
            ctrlSaleScreenTakeAway.SetRestuOrder(retrievedOrder, account, null, null);
            // After loading, the order screen tab is selected so the user sees the loaded order.
            ctrlTabTakeAway.SelectedTab = tabTakeAwayOrderScreen;
        }

        /// <summary>
        /// Filters take-away orders that are in the PREPARING stage and still OPEN, which makes
        /// three filters in all. As with the open list, a non-null caller list is extended in
        /// place.
        /// </summary>
        private void ctrlTakeAwayKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> orders = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.TakeAway).ToString());
            filtersList.Add(filter);
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            // The PREPARING stage code goes into both Values entries, in the same pattern as the
            // other filters.
            filter.Values.Add(((int)enRestuOrderStage.PREPARING).ToString());
            filter.Values.Add(((int)enRestuOrderStage.PREPARING).ToString());
            filtersList.Add(filter);
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.OPEN).ToString());
            filtersList.Add(filter);

            // filtersList is never null at this point, because a null input was replaced above.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref orders, filtersList != null ? filtersList.Transform() : null, false, -1);
            if (orders != null)
            {
                dataSource = CTypeHelper.ToDataTable(orders, true);
            }
        }
        /// <summary>
        /// Handles edits from the kitchen list the same way as the open orders list: it reloads the
        /// order by id, marks it for Update, fetches the account and opens the take-away order
        /// screen.
        /// </summary>
        private void ctrlTakeAwayKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }
            VMRestuOrder order = CValueIjector.InjectFrom<RestuOrderEx>(
                new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData);

            VMAccounts account = null;
            VMRestuOrder retrievedOrder = null;

            // A missing order again leaves both retrievedOrder and the account null when they are
            // passed to SetRestuOrder.
            CClientContext.Current.LinkedPOS.GetRestuOrder(order.RestuOrderIdPK, null, ref retrievedOrder);
            if (retrievedOrder != null)
            {
                retrievedOrder.Action = enAction.Update;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
            }
            ctrlSaleScreenTakeAway.SetRestuOrder(retrievedOrder, account, null, null);
            // Switches from the kitchen list to the order screen tab, inside the take-away tab
            // control.
            ctrlTabTakeAway.SelectedTab = tabTakeAwayOrderScreen;
        }
        #endregion
    }
}

/*
 * Event handlers for the take-away pickup, dine-in and room-service tabs of the sales terminal.
 * Each grid filter handler adds fixed filters on source type, status and sometimes stage to the
 * filters the grid passes in, fetches the matching orders through CClientContext.Current.LinkedPOS
 * and turns them into a DataTable for the grid. Each edit handler rebuilds an order from the
 * clicked row only to get its key, reloads the full order, looks up its account, passes both to a
 * sale screen and then switches to that screen's tab. The floor handlers either load the open
 * order for a table or room or build a new Insert order. The dine-in list and order-changed
 * handlers keep table occupancy markers on the floor canvases in step with open orders.
 */
using ElteRio;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView3 : UserControl, ISalesTerminalView
    { 
        /// <summary>
        /// Grid filter for take-away pickup orders: it keeps the grid's own filters and adds
        /// CallServer source, Serve stage and Open status. If the fetch returns null, dataSource is
        /// not assigned, so the grid keeps the table it passed in.
        /// </summary>
        private void ctrlTakeAwayPickupOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _RestuOrders = null;

            // A null list is replaced so the fixed filters can still be added. A list passed in by
            // the grid gets the filters appended to that same object, so the caller sees them
            // after the call.
            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            // Each fixed filter compares an int column with EqualTo against the strings in its
            // Values collection. The enum member is cast to int and then turned into a string.
            var _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderSourceType.CallServer).ToString());
            _Filter.Values.Add(((int)enRestuOrderSourceType.CallServer).ToString());
            filtersList.Add(_Filter);

            _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderStage.Serve).ToString());
            _Filter.Values.Add(((int)enRestuOrderStage.Serve).ToString());
            filtersList.Add(_Filter);

            _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            filtersList.Add(_Filter);

            // The orders come back through the ref parameter. If the call fills nothing in,
            // _RestuOrders stays null.
            CClientContext.Current
                .LinkedPOS
                .GetRestuOrdersList(ref _RestuOrders, filtersList?.Transform(), false);

            // Only a non-null result replaces the grid's data source.
            if (_RestuOrders != null)
            {
                dataSource = _RestuOrders.ToDataTable();
            }
        }

        /// <summary>
        /// Edit handler for the take-away pickup grid: it loads the clicked order into the
        /// take-away sale screen and switches to the order tab. _RowIndex is not read, and
        /// _ShouldRefreshGrid is never set.
        /// </summary>
        private void ctrlTakeAwayPickupOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            // Clicking with no row does nothing, and the tab stays as it is.
            if (_RowData == null)
            {
                return;
            }

            // The row values are injected into a new CallServer RestuOrderEx only to read
            // RestuOrderIdPK. The full order is then loaded from LinkedPOS by that key.
            VMRestuOrder _souce = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.CallServer), _RowData);

            VMAccounts _Account = null;
            VMRestuOrder _TargetRestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(
                _souce.RestuOrderIdPK, 
                null,
                ref _TargetRestuOrder);

            // If no order is found for the key, both _TargetRestuOrder and _Account stay null, and
            // SetRestuOrder below is still called with nulls.
            if (_TargetRestuOrder != null)
            {
                // Update marks this as an existing order, unlike the Insert orders built by the
                // floor handlers.
                _TargetRestuOrder.Action = enAction.Update;

                // The account id comes from the grid row's AccountIdFK cell, not from the loaded
                // order. ToStr is given string.Empty as its fallback value.
                CClientContext.Current.LinkedPOS.GetAccount(
                    CTypeHelper.ToStr(
                        _RowData["AccountIdFK"],
                        string.Empty), 
                    ref _Account);
            }

            // The order is set before the tab switch, so the order screen already holds it when it
            // appears.
            this.ctrlSaleScreenTakeAway.SetRestuOrder(_TargetRestuOrder, _Account);
            this.ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;
        }

        /// <summary>
        /// Refreshes the list or floor layout that belongs to the dine-in tab that was just
        /// selected. The order-screen tab matches no branch and triggers no refresh.
        /// </summary>
        private void ctrlTabDineIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTabDineIn.SelectedTab == this.tabDineInOrdersList)
            {
                this.ctrlDineInOrdersList.RefreshCurrentPage();
            }
            else if (this.ctrlTabDineIn.SelectedTab == this.tabDineInKitchen)
            {
                this.ctrlDineInKitchenOrdersList.RefreshCurrentPage();
            }
            else if (this.ctrlTabDineIn.SelectedTab == this.tabDineInServed)
            {
                this.ctrlDineInServedOrdersList.RefreshCurrentPage();
            }
            else if (this.ctrlTabDineIn.SelectedTab == this.tabDineInFloorsTables)
            {
                // The floors tab has no list to refresh. It reuses the floor layout handler with
                // the same sender and arguments.
                this.ctrlTablFloorTableLayout_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Refreshes the table canvas of the selected floor. The inner try catches failures of
        /// RefreshFloor, and the outer try catches failures while walking the control tree. Both
        /// only log, so an error never leaves this handler.
        /// </summary>
        private void ctrlTablFloorTableLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            //refresh the objects of the floor being selected

            try
            {
                // Requiring the dine-in floors tab means that switching floor tabs while another
                // dine-in tab is showing causes no refresh. The canvas is expected two levels
                // down, inside the first child of the selected floor tab.
                if (this.ctrlTabDineIn.SelectedTab == this.tabDineInFloorsTables
                    && this.ctrlTablFloorTableLayout.SelectedTab != null
                    && this.ctrlTablFloorTableLayout.SelectedTab.Controls.Count > 0
                    && this.ctrlTablFloorTableLayout.SelectedTab.Controls[0].Controls.Count > 0)
                {
                    // The as cast gives null when that control is not a FloorDisplayCanvas, and
                    // the refresh is then skipped.
                    FloorDisplayCanvas 
                        _FloorDisplayCanvas = this.ctrlTablFloorTableLayout.SelectedTab.Controls[0].Controls[0] as FloorDisplayCanvas;

                    if (_FloorDisplayCanvas != null)
                    {
                        try
                        {
                            _FloorDisplayCanvas.RefreshFloor();
                        }
                        catch (Exception _ex)
                        {
                            CLoggingHelper.INSTANCE.Write(_ex);
                        }
                    }
                }
            }
            catch (Exception _ex)
            {
                CLoggingHelper.INSTANCE.Write(_ex);
            }
        }

        /// <summary>
        /// Runs when a table on a dine-in floor is activated. It opens that table's open order on
        /// the dine-in sale screen, or starts a new order when there is none.
        /// </summary>
        private void OnFloorDisplayObjectActivated_Handler(IFloorDisplayObject _FloorObject)
        {
            // The floor id is the index of the selected floor tab.
            // ctrlSaleScreenDineIn_OnRestuOrderChanged later uses FloorId to index TabPages, so
            // the two must keep the same meaning.
            int _FloorId = this.ctrlTablFloorTableLayout.SelectedIndex;
            string _FloorName = this.ctrlTablFloorTableLayout.SelectedTab.Text;

            VMRestuOrder _RestuOrder = _FloorObject.RestuOrder;

            // The table or room id is taken from the floor object's OrderId.
            int _TableOrRoomId = _FloorObject.FloorObject.OrderId;
            string _TableOrRoomName = _FloorObject.FloorObject.Text;

            this.ctrlTabDineIn.SelectedTab = this.tabDineInFloorsTables;

            // The sale screen gets the floor and table location before any order is loaded or
            // built.
            this.ctrlSaleScreenDineIn.FloorId = _FloorId;
            this.ctrlSaleScreenDineIn.FloorName = _FloorName;
            this.ctrlSaleScreenDineIn.TableOrRoomId = _TableOrRoomId;
            this.ctrlSaleScreenDineIn.TableOrRoomName = _TableOrRoomName;

            VMAccounts _Account = null;

            VMRestuOrder _TargetRestuOrder = null;

            // An order key held by the floor object is used to load that exact order. Without a
            // key, the lookup goes by DineIn source, floor index and table id.
            if (_RestuOrder != null && !string.IsNullOrWhiteSpace(_RestuOrder.RestuOrderIdPK))
            {
                CClientContext.Current
                    .LinkedPOS
                    .GetRestuOrder(
                        _RestuOrder.RestuOrderIdPK,
                        null,
                        ref _TargetRestuOrder);
            }
            else
            {
                CClientContext.Current
                    .LinkedPOS
                    .GetRestuOrder(enRestuOrderSourceType.DineIn,
                    _FloorId,
                    _TableOrRoomId,
                    ref _TargetRestuOrder);
            }

            // Only an Open order is reused. A found order with any other status is replaced by a
            // new order below, so a closed table starts fresh.
            if (_TargetRestuOrder != null && _TargetRestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.Open)
            {
                _TargetRestuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(_TargetRestuOrder.AccountIdFK, ref _Account);

                // The table is shown as occupied only when an open order already exists. A new
                // order does not set the flag here.
                _FloorObject.IsOccupied = true;
            }
            else
            {
                // A new order gets a fresh GUID key, Insert action, Select stage and Open status,
                // and is stamped with the current user, office and sale desk. _Account stays null
                // for it.
                _TargetRestuOrder = new RestuOrderEx(enRestuOrderSourceType.DineIn)
                {
                    Action = enAction.Insert,
                    RestuOrderIdPK = Guid.NewGuid().ToString(),
                    OrderSourceTypeIdFK = (int)enRestuOrderSourceType.DineIn,
                    OrderTypeIdFK = (int)enOrderType.DineIn,
                    FloorId = _FloorId,
                    FloorName = _FloorName,
                    TableOrRoomId = _TableOrRoomId,
                    TableOrRoomName = _TableOrRoomName,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    RestuOrderStageIdFK = (int)enRestuOrderStage.Select,
                    RestuOrderStatusIdFK = (int)enRestuOrderStatus.Open,

                    CreatedDate = CUtility.GetCurrentDateTime(),
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                };
            }

            // The tab switches to the order screen only when SetRestuOrder returns true. Otherwise
            // the floors tab stays selected.
            if (this.ctrlSaleScreenDineIn.SetRestuOrder(_TargetRestuOrder, _Account))
            {
                this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
            }
        }

        /// <summary>
        /// Updates the occupancy marker of the table that holds the given order. It is also called
        /// for each order while the dine-in list loads.
        /// </summary>
        private void ctrlSaleScreenDineIn_OnRestuOrderChanged(VMRestuOrder _RestuOrder)
        {
            if (_RestuOrder == null)
                return;

            // Negative ids mean the order has no floor or table position, so there is no marker to
            // update.
            if (_RestuOrder.FloorId < 0 || _RestuOrder.TableOrRoomId < 0)
                return;

            // FloorId is used as a tab index. For example, with three floor tabs, FloorId 2
            // selects the third tab and FloorId 3 returns here.
            if (_RestuOrder.FloorId >= this.ctrlTablFloorTableLayout.TabPages.Count)
                return;

            var _Tab = this.ctrlTablFloorTableLayout.TabPages[_RestuOrder.FloorId];

            // The floor tab is expected to hold a PanelEx that holds the canvas. The code checks
            // each level and does nothing if a level is missing or has another type.
            if (_Tab.Controls.Count > 0)
            {
                PanelEx _PnlFloor = _Tab.Controls[0] as PanelEx;

                if (_PnlFloor != null && _PnlFloor.Controls.Count > 0)
                {
                    FloorDisplayCanvas _FloorDisplayCanvas = _PnlFloor.Controls[0] as FloorDisplayCanvas;

                    if (_FloorDisplayCanvas != null)
                    {
                        // The marker is set as occupied only when the order's status is Open. Any
                        // other status passes false for that table.
                        _FloorDisplayCanvas.SetOccuppied(_RestuOrder, _RestuOrder.TableOrRoomId, _RestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.Open);
                    }
                }
            }
        }

        /// <summary>
        /// Grid filter for the dine-in orders list: DineIn source and Open status, with no stage
        /// filter, so orders of every stage are shown. Loading the list also refreshes the table
        /// markers.
        /// </summary>
        private void ctrlDineInOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _RestuOrders = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            var _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderSourceType.DineIn).ToString());
            _Filter.Values.Add(((int)enRestuOrderSourceType.DineIn).ToString());
            filtersList.Add(_Filter);

            _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            filtersList.Add(_Filter);

            CClientContext.Current
                .LinkedPOS
                .GetRestuOrdersList(
                    ref _RestuOrders,
                    filtersList?.Transform(),
                    false);

            if (_RestuOrders != null)
            {
                //refresh the status of the floor/table
                foreach (var _RestuOrder in _RestuOrders)
                {
                    // Orders with a negative FloorId are skipped here. The marker handler would
                    // return early for them anyway.
                    if (_RestuOrder.FloorId >= 0)
                    {
                        this.ctrlSaleScreenDineIn_OnRestuOrderChanged(_RestuOrder);
                    }
                }

                // The DataTable is built only after all markers are updated.
                dataSource = _RestuOrders.ToDataTable();
            }
        }

        /// <summary>
        /// Edit handler for the dine-in orders list. It works the same way as the take-away edit,
        /// but builds a DineIn RestuOrderEx and fills ctrlSaleScreenDineIn.
        /// </summary>
        private void ctrlDineInOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            // As in the take-away edit, the row is used only to get the order key for the reload
            // below.
            VMRestuOrder _souce = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DineIn), _RowData);

            VMAccounts _Account = null;
            VMRestuOrder _TargetRestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(
                _souce.RestuOrderIdPK,
                null,
                ref _TargetRestuOrder);

            // A missing order leaves both values null, and those nulls are still passed to the
            // sale screen.
            if (_TargetRestuOrder != null)
            {
                _TargetRestuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(
                    CTypeHelper.ToStr(
                        _RowData["AccountIdFK"],
                        string.Empty),
                    ref _Account);
            }

            this.ctrlSaleScreenDineIn.SetRestuOrder(_TargetRestuOrder, _Account);
            this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
        }

        /// <summary>
        /// Grid filter for the dine-in kitchen list: DineIn source, Prepare stage and Open status,
        /// added to the grid's filters. It does not update the table markers.
        /// </summary>
        private void ctrlDineInKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _RestuOrders = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            var _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderSourceType.DineIn).ToString());
            _Filter.Values.Add(((int)enRestuOrderSourceType.DineIn).ToString());
            filtersList.Add(_Filter);

            _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderStage.Prepare).ToString());
            _Filter.Values.Add(((int)enRestuOrderStage.Prepare).ToString());
            filtersList.Add(_Filter);

            _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            filtersList.Add(_Filter);

            // The fixed filters are added to whatever search filters the grid already passed in.
            CClientContext.Current
                .LinkedPOS
                .GetRestuOrdersList(
                    ref _RestuOrders,
                    filtersList?.Transform(),
                    false);

            if (_RestuOrders != null)
            {
                dataSource = _RestuOrders.ToDataTable();
            }
        }

        /// <summary>
        /// Edit handler for the kitchen list. It uses the same steps as the dine-in orders list
        /// edit and opens the order on the dine-in order screen.
        /// </summary>
        private void ctrlDineInKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder _souce = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DineIn), _RowData);

            VMAccounts _Account = null;
            VMRestuOrder _TargetRestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(
                _souce.RestuOrderIdPK,
                null,
                ref _TargetRestuOrder);

            // The account id again comes from the row's AccountIdFK cell, with string.Empty as the
            // fallback.
            if (_TargetRestuOrder != null)
            {
                _TargetRestuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(
                    CTypeHelper.ToStr(
                        _RowData["AccountIdFK"],
                        string.Empty),
                    ref _Account);
            }

            this.ctrlSaleScreenDineIn.SetRestuOrder(_TargetRestuOrder, _Account);
            this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
        }

        /// <summary>
        /// Grid filter for the dine-in served list: DineIn source, Served stage and Open status.
        /// Served is a separate enum member from the Serve stage used by the take-away pickup
        /// filter.
        /// </summary>
        private void ctrlDineInServedOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _RestuOrders = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            var _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderSourceType.DineIn).ToString());
            _Filter.Values.Add(((int)enRestuOrderSourceType.DineIn).ToString());
            filtersList.Add(_Filter);

            _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderStage.Served).ToString());
            _Filter.Values.Add(((int)enRestuOrderStage.Served).ToString());
            filtersList.Add(_Filter);

            _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            filtersList.Add(_Filter);

            CClientContext.Current
                .LinkedPOS
                .GetRestuOrdersList(
                    ref _RestuOrders,
                    filtersList?.Transform(),
                    false);

            // As in the other filters, a null result leaves the grid's current data source
            // unchanged.
            if (_RestuOrders != null)
            {
                dataSource = _RestuOrders.ToDataTable();
            }
        }

        /// <summary>
        /// Edit handler for the served list. It uses the same steps as the other dine-in edits and
        /// switches to the dine-in order screen.
        /// </summary>
        private void ctrlDineInServedOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder _souce = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DineIn), _RowData);

            VMAccounts _Account = null;
            VMRestuOrder _TargetRestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(
                _souce.RestuOrderIdPK,
                null,
                ref _TargetRestuOrder);

            if (_TargetRestuOrder != null)
            {
                _TargetRestuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(
                    CTypeHelper.ToStr(
                        _RowData["AccountIdFK"],
                        string.Empty),
                    ref _Account);
            }

            this.ctrlSaleScreenDineIn.SetRestuOrder(_TargetRestuOrder, _Account);
            this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
        }

        /// <summary>
        /// Refreshes the list or room layout that belongs to the room-service tab that was just
        /// selected. This mirrors the dine-in tab handler.
        /// </summary>
        private void ctrlTabRoomService_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTabRoomService.SelectedTab == this.tabRoomServiceOrderList)
            {
                this.ctrlRoomServiceOrdersList.RefreshCurrentPage();
            }
            else if (this.ctrlTabRoomService.SelectedTab == this.tabRoomServiceKitchen)
            {
                this.ctrlRoomServiceKitchenOrdersList.RefreshCurrentPage();
            }
            else if (this.ctrlTabRoomService.SelectedTab == this.tabRoomServiceServed)
            {
                this.ctrlRoomServiceServedOrdersList.RefreshCurrentPage();
            }
            else if (this.ctrlTabRoomService.SelectedTab == this.tabRoomServiceFloorsRooms)
            {
                this.ctrlTablPropertyFloorLayout_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Refreshes the room canvas of the selected property floor, showing only CheckedIn
        /// reservations. Unlike the dine-in version, it does not check which room-service tab is
        /// selected. It expects the canvas directly as the first child of the floor tab, and only
        /// RefreshFloor is inside the try.
        /// </summary>
        private void ctrlTablPropertyFloorLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            //refresh the objects of the floor being selected

            if (this.ctrlTablPropertyFloorLayout.SelectedTab != null
                && this.ctrlTablPropertyFloorLayout.SelectedTab.Controls.Count > 0)
            {
                PropertyFloorDisplayCanvas
                    _FloorDisplayCanvas = this.ctrlTablPropertyFloorLayout.SelectedTab.Controls[0] as PropertyFloorDisplayCanvas;

                if (_FloorDisplayCanvas != null)
                {
                    try
                    {
                        _FloorDisplayCanvas.RefreshFloor(new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckedIn });
                    }
                    catch (Exception _ex)
                    {
                        CLoggingHelper.INSTANCE.Write(_ex);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a room is activated. It opens the room's open room-service order, or starts a
        /// new one linked to the room's reservation. Without exactly one checked-in reservation it
        /// does nothing.
        /// </summary>
        private void OnPropertyFloorDisplayObjectActivated_Handler(IPropertyFloorDisplayObject _FloorObject)
        {
            // Here the floor id is the object's PropertyFloorId, not a tab index as in the dine-in
            // handler.
            int _FloorId = _FloorObject.FloorObject.PropertyFloorId;
            string _FloorName = this.ctrlTablPropertyFloorLayout.SelectedTab.Text;

            int _TableOrRoomId = _FloorObject.FloorObject.PropertyUnitId;
            string _TableOrRoomName = _FloorObject.FloorObject.Text;

            VMPropertyReservations _PropertyReservation = null;

            List<VMPropertyReservations> _PropertyReservations = null;

            // Only CheckedIn reservations for this floor and room are fetched. If the call does
            // not return Success, _PropertyReservation stays null.
            if (CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(
                _FloorId,
                _TableOrRoomId,
                new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckedIn },
                ref _PropertyReservations, nameof(VMPropertyReservations.ReservationNumber))
                == enReturnCode.Success)
            {
                // Exactly one reservation is used. Zero or several reservations give null. For
                // example, two checked-in reservations on one room return without opening
                // anything.
                _PropertyReservation =
                    _PropertyReservations?.Count > 0 && _PropertyReservations.Count == 1
                        ? _PropertyReservations?[0]//get the only one
                        : null;
            }

            if (_PropertyReservation == null)//no single active reservation found
            {
                return;
            }

            // The floors-rooms tab and the location fields are set only after a reservation has
            // been confirmed.
            this.ctrlTabRoomService.SelectedTab = this.tabRoomServiceFloorsRooms;

            this.ctrlSaleScreenRoomService.FloorId = _FloorId;
            this.ctrlSaleScreenRoomService.FloorName = _FloorName;
            this.ctrlSaleScreenRoomService.TableOrRoomId = _TableOrRoomId;
            this.ctrlSaleScreenRoomService.TableOrRoomName = _TableOrRoomName;

            VMAccounts _Account = null;
            VMRestuOrder _TargetRestuOrder = null;

            // Room-service orders are always looked up by source, floor and room. There is no
            // lookup by key as on the dine-in path.
            CClientContext.Current
                    .LinkedPOS
                    .GetRestuOrder(
                    enRestuOrderSourceType.RoomService,
                    _FloorId,
                    _TableOrRoomId,
                    ref _TargetRestuOrder);


            // Only an Open order is reused. No occupancy flag is set on the room object in this
            // branch.
            if (_TargetRestuOrder != null && _TargetRestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.Open)
            {
                _TargetRestuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(_TargetRestuOrder.AccountIdFK, ref _Account);
            }
            else
            {
                // A new order is linked to the single checked-in reservation through
                // PropertyReservationIdFK. Its order type is DineIn, while its source type is
                // RoomService.
                _TargetRestuOrder = new RestuOrderEx(enRestuOrderSourceType.RoomService)
                {
                    Action = enAction.Insert,
                    RestuOrderIdPK = Guid.NewGuid().ToString(),
                    OrderSourceTypeIdFK = (int)enRestuOrderSourceType.RoomService,
                    PropertyReservationIdFK = _PropertyReservation.PropertyReservationIdPK,//set reservation link
                    OrderTypeIdFK = (int)enOrderType.DineIn,
                    FloorId = _FloorId,
                    FloorName = _FloorName,
                    TableOrRoomId = _TableOrRoomId,
                    TableOrRoomName = _TableOrRoomName,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    RestuOrderStageIdFK = (int)enRestuOrderStage.Select,
                    RestuOrderStatusIdFK = (int)enRestuOrderStatus.Open,

                    CreatedDate = CUtility.GetCurrentDateTime(),
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                };
            }

            // SetRestuOrder's return value is not checked here, so the tab always switches to the
            // room-service order screen.
            this.ctrlSaleScreenRoomService.SetRestuOrder(_TargetRestuOrder, _Account);
            this.ctrlTabRoomService.SelectedTab = this.tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Grid filter for the room-service orders list: RoomService source and Open status, with
        /// no stage filter. It then goes through the orders to update dine-in table markers.
        /// </summary>
        private void ctrlRoomServiceOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _RestuOrders = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            var _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderSourceType.RoomService).ToString());
            _Filter.Values.Add(((int)enRestuOrderSourceType.RoomService).ToString());
            filtersList.Add(_Filter);

            _Filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            _Filter.Values.Add(((int)enRestuOrderStatus.Open).ToString());
            filtersList.Add(_Filter);

            CClientContext.Current
                .LinkedPOS
                .GetRestuOrdersList(
                    ref _RestuOrders, 
                    filtersList?.Transform(),
                    false);

            if (_RestuOrders != null)
            {
                //refresh the status of the floor/table
                foreach (var _RestuOrder in _RestuOrders)
                {
                    // The dine-in marker handler indexes the dine-in floor tabs by FloorId, so
                    // only dine-in orders are passed to it.
                    if (_RestuOrder.FloorId >= 0
                        && _RestuOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.DineIn)
                    {
                        this.ctrlSaleScreenDineIn_OnRestuOrderChanged(_RestuOrder);
                    }
                }

                // The grid data is built from all fetched orders, whether or not a marker was
                // updated for them.
                dataSource = _RestuOrders.ToDataTable();
            }
        }
    }
}

/*
 * Drives the dine-in, take-away pickup and room-service tabs of the restaurant sales terminal by
 * answering grid, tab and floor-layout events. Each list grid asks for rows through an
 * OnGridViewFilter handler, which adds fixed filters on source type, stage and status and loads
 * matching orders from CClientContext.Current.LinkedPOS. Edit clicks on a row, and clicks on a
 * table or room on a floor canvas, fetch the full order (or build a new one) and hand it with its
 * account to the matching sale screen, then switch to that screen's tab. Dine-in floor tab
 * positions double as FloorId values, so activation and occupancy updates must agree on that
 * indexing.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView : UserControl, ISalesTerminalView
    {

        /// <summary>
        /// Supplies rows for the take-away pickup grid: open take-away orders whose stage is
        /// PICKUP, together with whatever filters the grid passed in.
        /// </summary>
        private void ctrlTakeAwayPickupOrdersList__OnGridViewFilter(List<CFilter> filtersList, 
                                                                    bool includeImages,
                                                                    ref DataTable dataSource)
        {
            List<VMRestuOrder> data = null;

            // The grid may pass no filter list; a new one is created so the fixed filters below
            // always have somewhere to go. When a list is passed, the filters are appended to that
            // same list object.
            if (filtersList == null)
            { 
                filtersList = new List<CFilter>();
            }

            {
                // Limits rows to the take-away source type by comparing the integer
                // OrderSourceTypeIdFK column for equality with the enum's numeric value.
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.OrderSourceTypeIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)(enRestuOrderSourceType.TakeAway)).ToString());
                filter.Values.Add(((int)(enRestuOrderSourceType.TakeAway)).ToString());
                filtersList.Add(filter);
            }

            {
                // Limits rows to orders at the PICKUP stage, which keeps kitchen and served orders
                // out of this grid.
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.RestuOrderStageIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)enRestuOrderStage.PICKUP).ToString());
                filter.Values.Add(((int)enRestuOrderStage.PICKUP).ToString());
                filtersList.Add(filter);
            }

            {
                // Only orders still NotComplete are listed; finished orders drop out of the pickup
                // list.
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.RestuOrderStatusIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filtersList.Add(filter);
            }

            // The filters are converted with Transform() before the query; the result comes back
            // through the ref list, which stays null if nothing is returned.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref data, 
                filtersList != null ? filtersList.Transform() : null);

            // When no list came back, dataSource is left as the grid passed it rather than
            // cleared.
            if (data != null)
            {
                dataSource = CTypeHelper.ToDataTable(data);
            }

        }

        /// <summary>
        /// Opens the take-away order in the row the user chose for editing on the take-away sale
        /// screen.
        /// </summary>
        private void ctrlTakeAwayPickupOrdersList__OnEditButtonClicked(int _RowIndex, 
                                                                       DataRow _RowData,
                                                                       ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            { 
                return;
            }
            // Builds a take-away order view model from the grid row's columns; only its
            // RestuOrderIdPK is used, to fetch the full order from the service.
            VMRestuOrder restuOrder_old = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData);

            VMAccounts account = null;
            VMRestuOrder restuOrder = null;

            // Reloads the order by id so the sale screen works on current data rather than on the
            // grid's copy of the row.
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder_old.RestuOrderIdPK, 
                                                           null, 
                                                           ref restuOrder);

            // Only a found order is marked for update and gets its account; when the lookup fails
            // both values stay null and are still passed on.
            if (restuOrder != null)
            {
                restuOrder.Action = enAction.Update;

                // The account id is read from the row's AccountIdFK column, with string.Empty as
                // the fallback given to ToStr.
                CClientContext.Current.LinkedPOS.GetAccount(_RowData[nameof(RestuOrderEx.AccountIdFK)].ToStr(string.Empty), 
                                                            ref account);
            }

            // The return value of SetRestuOrder is not checked here, so the tab switch below
            // happens even when the order could not be set.
            ctrlSaleScreenTakeAway.SetRestuOrder(restuOrder, 
                                                account);

            // Brings the take-away order screen to the front after the order is loaded.
            ctrlTabTakeAway.SelectedTab = tabTakeAwayOrderScreen;
        }

        /// <summary>
        /// Refreshes the grid on whichever dine-in sub-tab was just selected, so lists show current
        /// orders each time the user returns to them.
        /// </summary>
        private void ctrlTabDineIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabDineIn.SelectedTab == tabDineInOrdersList)
            {
                ctrlDineInOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabDineIn.SelectedTab == tabDineInKitchen)
            {
                ctrlDineInKitchenOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabDineIn.SelectedTab == tabDineInServed)
            {
                ctrlDineInServedOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabDineIn.SelectedTab == tabDineInFloorsTables)
            {
                // The floors tab has no grid; its canvas refresh is shared with the floor-layout
                // tab change handler, which checks the selected tab again.
                ctrlTablFloorTableLayout_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Redraws the floor canvas on the selected floor tab, but only while the dine-in tab
        /// control is showing the floors and tables page.
        /// </summary>
        private void ctrlTablFloorTableLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The canvas is expected two levels down: the floor tab's first control is a
                // container whose first child is the canvas. An empty tab or empty container skips
                // the refresh.
                if (ctrlTabDineIn.SelectedTab == tabDineInFloorsTables &&
                    (ctrlTablFloorTableLayout.SelectedTab?.Controls?.Count > 0) &&
                    (ctrlTablFloorTableLayout.SelectedTab.Controls[0].Controls.Count > 0))
                {
                    // Any other control type in that slot is ignored without error.
                    if (ctrlTablFloorTableLayout.SelectedTab?.Controls[0].Controls[0] is FloorDisplayCanvas floorDisplayCanvas)
                    {
                        // Refresh failures are logged and swallowed so a bad floor does not break
                        // tab switching; the outer catch logs failures while reaching the canvas.
                        try
                        {
                            floorDisplayCanvas.RefreshFloor();
                        }
                        catch (Exception Ex)
                        {
                            CLoggingHelper.INSTANCE.Write(Ex);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CLoggingHelper.INSTANCE.Write(Ex);
            }
        }

        /// <summary>
        /// Handles a click on a dine-in table: loads the open order for that table or starts a new
        /// one, then shows it on the dine-in sale screen.
        /// </summary>
        private void OnFloorDisplayObjectActivated_Handler(IFloorDisplayObject _FloorObject)
        {
            // FloorId is the position of the selected floor tab, not a database id;
            // ctrlSaleScreenDineIn_OnRestuOrderChanged indexes TabPages with the same value, so
            // both must keep this meaning.
            int floorId = ctrlTablFloorTableLayout.SelectedIndex;
            string floorName = ctrlTablFloorTableLayout.SelectedTab.Text;
            VMRestuOrder restuOrder_old = _FloorObject.RestuOrder;
            int tableOrRoomId = _FloorObject.FloorObject.OrderId;
            string tableOrRoomName = _FloorObject.FloorObject.Text;

            // Selects the floors tab and copies floor and table details to the sale screen before
            // an order is chosen.
            ctrlTabDineIn.SelectedTab = tabDineInFloorsTables;

            ctrlSaleScreenDineIn.FloorId = floorId;
            ctrlSaleScreenDineIn.FloorName = floorName;
            ctrlSaleScreenDineIn.TableOrRoomId = tableOrRoomId;
            ctrlSaleScreenDineIn.TableOrRoomName = tableOrRoomName;

            VMAccounts account = null;
            VMRestuOrder restuOrder = null;

            // An order already attached to the floor object with a non-blank id is fetched by that
            // id; otherwise the open dine-in order is looked up by floor position and table id.
            if (restuOrder_old != null &&
                !string.IsNullOrWhiteSpace(restuOrder_old.RestuOrderIdPK))
            {
                CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder_old.RestuOrderIdPK,
                                                               null,
                                                               ref restuOrder);
            }
            else
            {
                CClientContext.Current.LinkedPOS.GetRestuOrder(enRestuOrderSourceType.DineIn,
                                                               floorId,
                                                               tableOrRoomId,
                                                               ref restuOrder);
            }

            // Only an order that is still NotComplete is resumed; a missing or finished order
            // falls through to the new-order branch, so a table with a completed order starts
            // fresh.
            if (restuOrder != null &&
                restuOrder.RestuOrderStatusIdFK == (int)enOrderStatus.NotComplete)
            {
                restuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(restuOrder.AccountIdFK, 
                                                            ref account);

                // Marks the clicked table as occupied because an open order was found for it.
                _FloorObject.IsOccupied = true;
            }
            else
            {
                // A new order gets a fresh GUID as its key, is flagged for Insert, starts at stage
                // ORDER with status NotComplete, and takes office, sales desk and user ids from
                // the current user with created and modified times set now.
                restuOrder = new RestuOrderEx(enRestuOrderSourceType.DineIn)
                {
                    Action = enAction.Insert,
                    RestuOrderIdPK = Guid.NewGuid().ToString(),
                    OrderSourceTypeIdFK = (int)(enRestuOrderSourceType.DineIn),
                    OrderTypeIdFK = (int)(enOrderType.DineIn),
                    FloorId = floorId,
                    FloorName = floorName,
                    TableOrRoomId = tableOrRoomId,
                    TableOrRoomName = tableOrRoomName,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    RestuOrderStageIdFK = (int)enRestuOrderStage.ORDER,
                    RestuOrderStatusIdFK = (int)enOrderStatus.NotComplete,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                };
            }

            // The order screen is shown only when SetRestuOrder reports success; on failure the
            // user stays on the floors tab.
            if (ctrlSaleScreenDineIn.SetRestuOrder(restuOrder,
                                                   account))
            {
                ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
            }
        }

        /// <summary>
        /// Keeps the dine-in floor canvas in step with an order: the order's table is marked
        /// occupied while the order is NotComplete and cleared otherwise.
        /// </summary>
        private void ctrlSaleScreenDineIn_OnRestuOrderChanged(VMRestuOrder _RestuOrder)
        {
            if (_RestuOrder == null)
            {
                return;
            }

            // Negative FloorId or TableOrRoomId means the order has no table on a floor, so there
            // is nothing to mark.
            if (_RestuOrder.FloorId < 0 ||
                _RestuOrder.TableOrRoomId < 0 )
            {
                return;
            }

            // FloorId is used as a tab index; a value at or past the number of floor tabs is
            // ignored rather than throwing.
            if(_RestuOrder.FloorId >=  ctrlTablFloorTableLayout.TabPages.Count)
            { 
                return;
            }
            // For example, FloorId 1 with TableOrRoomId 7 selects the second floor tab, and table
            // 7 on its canvas is marked if the order is still open.
            TabPage tabpage = ctrlTablFloorTableLayout.TabPages[_RestuOrder.FloorId];

            if (tabpage.Controls.Count > 0)
            {
                if (tabpage.Controls[0] is PanelEx panel)
                {
                    if (panel.Controls.Count > 0)
                    {
                        if (panel.Controls[0] is FloorDisplayCanvas floorDisplayCanvas)
                        { 
                            // The control path is tab page, then PanelEx, then FloorDisplayCanvas;
                            // any other layout leaves the canvas untouched. The last argument is
                            // true only for NotComplete orders.
                            floorDisplayCanvas.SetOccuppied(
                                _RestuOrder,
                                _RestuOrder.TableOrRoomId, 
                                _RestuOrder.RestuOrderStatusIdFK == (int)enOrderStatus.NotComplete);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Supplies rows for the main dine-in orders grid: all open dine-in orders at any stage,
        /// plus the grid's own filters.
        /// </summary>
        private void ctrlDineInOrdersList__OnGridViewFilter(List<CFilter> filtersList, 
                                                            bool includeImages, 
                                                            ref DataTable dataSource)
        {
            List<VMRestuOrder> data = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            {
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.OrderSourceTypeIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)(enRestuOrderSourceType.DineIn)).ToString());
                filter.Values.Add(((int)(enRestuOrderSourceType.DineIn)).ToString());
                filtersList.Add(filter);
            }

            {
                // Status NotComplete is the only other fixed filter; no stage filter is added, so
                // ORDER, PREPARING and SERVED orders all appear.
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.RestuOrderStatusIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filtersList.Add(filter);
            }


            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref data, 
                filtersList != null ? filtersList.Transform() : null);

            if (data != null)
            {
                // Each time the list loads, every listed order that has a floor is pushed to the
                // floor canvas, so table occupancy follows the open orders.
                foreach (VMRestuOrder _RestuOrder in data)
                {
                    if (_RestuOrder.FloorId >= 0)
                    {
                        ctrlSaleScreenDineIn_OnRestuOrderChanged(_RestuOrder);
                    }
                }
                dataSource = CTypeHelper.ToDataTable(data);
            }
        }

        /// <summary>
        /// Opens the chosen dine-in row on the dine-in sale screen, reloading the order by id and
        /// setting it to update.
        /// </summary>
        private void ctrlDineInOrdersList__OnEditButtonClicked(int _RowIndex,
                                                               DataRow _RowData,
                                                               ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            // The row is mapped into a dine-in order only to get RestuOrderIdPK for the reload
            // below.
            VMRestuOrder restuOrder_old = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DineIn), _RowData);

            VMAccounts account = null;
            VMRestuOrder restuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder_old.RestuOrderIdPK, 
                                                           null, 
                                                           ref restuOrder);

            if (restuOrder != null)
            {
                restuOrder.Action = enAction.Update;

                // The account is looked up by the row's AccountIdFK value and only when the order
                // was found.
                CClientContext.Current.LinkedPOS.GetAccount(_RowData[nameof(RestuOrderEx.AccountIdFK)].ToStr(string.Empty), 
                                                            ref account);
            }

            // Here the tab switch does not depend on SetRestuOrder's result, unlike a table click
            // on the floor.
            ctrlSaleScreenDineIn.SetRestuOrder(restuOrder, 
                                               account);

            ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the dine-in kitchen grid: open dine-in orders at the PREPARING stage.
        /// </summary>
        private void ctrlDineInKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, 
                                                                   bool includeImages,
                                                                   ref DataTable dataSource)
        {
            List<VMRestuOrder> data = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }
            {
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.OrderSourceTypeIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)(enRestuOrderSourceType.DineIn)).ToString());
                filter.Values.Add(((int)(enRestuOrderSourceType.DineIn)).ToString());
                filtersList.Add(filter);
            }

            {
                // The PREPARING stage filter is what separates this grid from the main dine-in and
                // served lists.
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.RestuOrderStageIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)enRestuOrderStage.PREPARING).ToString());
                filter.Values.Add(((int)enRestuOrderStage.PREPARING).ToString());
                filtersList.Add(filter);
            }

            {
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.RestuOrderStatusIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filtersList.Add(filter);
            }


            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref data, 
                filtersList != null ? filtersList.Transform() : null);

            if (data != null)
            {
                dataSource = CTypeHelper.ToDataTable(data);
            }
        }

        /// <summary>
        /// Opens a kitchen-grid row on the dine-in sale screen in the same way as the main dine-in
        /// list.
        /// </summary>
        private void ctrlDineInKitchenOrdersList__OnEditButtonClicked(int _RowIndex,
                                                                      DataRow _RowData, 
                                                                      ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder restuOrder_old = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DineIn), _RowData);

            VMAccounts account = null;
            VMRestuOrder restuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder_old.RestuOrderIdPK, 
                                                           null, 
                                                           ref restuOrder);

            if (restuOrder != null)
            {
                restuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(_RowData[nameof(RestuOrderEx.AccountIdFK)].ToStr(string.Empty), 
                                                            ref account);
            }

            ctrlSaleScreenDineIn.SetRestuOrder(restuOrder, 
                                               account);

            ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the dine-in served grid: open dine-in orders whose stage is SERVED.
        /// </summary>
        private void ctrlDineInServedOrdersList__OnGridViewFilter(List<CFilter> filtersList,
                                                                  bool includeImages, 
                                                                  ref DataTable dataSource)
        {
            List<VMRestuOrder> data = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }
            {
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.OrderSourceTypeIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)(enRestuOrderSourceType.DineIn)).ToString());
                filter.Values.Add(((int)(enRestuOrderSourceType.DineIn)).ToString());
                filtersList.Add(filter);
            }

            {
                // The SERVED stage filter keeps orders still in the kitchen out of this grid.
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.RestuOrderStageIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)enRestuOrderStage.SERVED).ToString());
                filter.Values.Add(((int)enRestuOrderStage.SERVED).ToString());
                filtersList.Add(filter);
            }

            {
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.RestuOrderStatusIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filtersList.Add(filter);
            }


            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref data, 
                filtersList != null ? filtersList.Transform() : null);

            if (data != null)
            {
                dataSource = CTypeHelper.ToDataTable(data);
            }
        }

        /// <summary>
        /// Opens a served-grid row on the dine-in sale screen, reloading the order by id and
        /// loading its account.
        /// </summary>
        private void ctrlDineInServedOrdersList__OnEditButtonClicked(int _RowIndex,
                                                                     DataRow _RowData,
                                                                     ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder restuOrder_old = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DineIn), _RowData);

            VMAccounts account = null;
            VMRestuOrder restuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder_old.RestuOrderIdPK, 
                                                           null, 
                                                           ref restuOrder);

            if (restuOrder != null)
            {
                restuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(_RowData[nameof(RestuOrderEx.AccountIdFK)].ToStr(string.Empty), 
                                                            ref account);
            }

            ctrlSaleScreenDineIn.SetRestuOrder(restuOrder, 
                                               account);

            ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
        }

        /// <summary>
        /// Refreshes the grid on the room-service sub-tab just selected; the floors and rooms page
        /// redraws its property floor canvas instead.
        /// </summary>
        private void ctrlTabRoomService_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabRoomService.SelectedTab == tabRoomServiceOrderList)
            {
                ctrlRoomServiceOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabRoomService.SelectedTab == tabRoomServiceKitchen)
            {
                ctrlRoomServiceKitchenOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabRoomService.SelectedTab == tabRoomServiceServed)
            {
                ctrlRoomServiceServedOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabRoomService.SelectedTab == tabRoomServiceFloorsRooms)
            {
                ctrlTablPropertyFloorLayout_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Redraws the property floor canvas on the selected floor tab; null-conditional access
        /// covers a missing control, tab or control collection.
        /// </summary>
        private void ctrlTablPropertyFloorLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTablPropertyFloorLayout?.SelectedTab?.Controls?.Count > 0)
            {
                // Unlike the dine-in layout, the property canvas is the tab's first control
                // directly, not nested in a container.
                if (ctrlTablPropertyFloorLayout.SelectedTab.Controls[0] is PropertyFloorDisplayCanvas canvas)
                {
                    try
                    {
                        // The canvas is refreshed for reservations in the CheckedIn and NotArrived
                        // statuses; a failure is logged and does not reach the caller.
                        canvas.RefreshFloor(enPropertyReservationStatus.CheckedIn,
                                            enPropertyReservationStatus.NotArrived
                                            );
                    }
                    catch (Exception Ex)
                    {
                        CLoggingHelper.INSTANCE.Write(Ex);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on a room: requires one checked-in reservation for it, then resumes the
        /// open room-service order or starts a new one tied to that reservation.
        /// </summary>
        private void OnPropertyFloorDisplayObjectActivated_Handler(IPropertyFloorDisplayObject _FloorObject)
        {
            // Here the floor id comes from the floor object's PropertyFloorId, not from the tab
            // position, while the floor name still comes from the selected tab's text.
            int floorId = _FloorObject.FloorObject.PropertyFloorId;
            string floorName = ctrlTablPropertyFloorLayout.SelectedTab.Text;
            int tableOrRoomId = _FloorObject.FloorObject.PropertyUnitId;
            string tableOrRoomName = _FloorObject.FloorObject.Text;

            VMPropertyReservations propertyReservation = null;
            List<VMPropertyReservations> data = null;

             // A reservation is used only when the call returns Success and exactly one CheckedIn
             // reservation matches; zero or several matches leave it null.
             if (CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(floorId, 
                                                                       tableOrRoomId, 
                                                                       new[] { enPropertyReservationStatus.CheckedIn },
                                                                       ref data,
                                                                       nameof(VMPropertyReservations.ReservationNumber)) == enReturnCode.Success && 
                data?.Count > 0 &&
                data.Count == 1)
            { 
                propertyReservation = data[0];
            }

            // Without a single checked-in reservation the click does nothing: no tab change and no
            // order is loaded.
            if (propertyReservation == null)
            { 
                return;
            }

            ctrlTabRoomService.SelectedTab = tabRoomServiceFloorsRooms;

            ctrlSaleScreenRoomService.FloorId = floorId;
            ctrlSaleScreenRoomService.FloorName = floorName;
            ctrlSaleScreenRoomService.TableOrRoomId = tableOrRoomId;
            ctrlSaleScreenRoomService.TableOrRoomName = tableOrRoomName;

            VMAccounts account = null;
            VMRestuOrder restuOrder = null;

            // Looks up an existing room-service order by property floor id and unit id.
            CClientContext.Current.LinkedPOS.GetRestuOrder(enRestuOrderSourceType.RoomService,
                                                           floorId,
                                                           tableOrRoomId,
                                                           ref restuOrder);

            // As with dine-in, only a NotComplete order is resumed; otherwise a new order is
            // built.
            if (restuOrder != null &&
                restuOrder.RestuOrderStatusIdFK == (int)enOrderStatus.NotComplete)
            {
                restuOrder.Action = enAction.Update;

                CClientContext.Current.LinkedPOS.GetAccount(restuOrder.AccountIdFK, ref account);
            }
            else
            {
                // The new order carries the reservation's key in PropertyReservationIdFK and the
                // room-service source type, while its order type is set to DineIn.
                restuOrder = new RestuOrderEx((enRestuOrderSourceType.RoomService))
                {
                    Action = enAction.Insert,
                    RestuOrderIdPK = Guid.NewGuid().ToString(),
                    OrderSourceTypeIdFK = (int)(enRestuOrderSourceType.RoomService),
                    PropertyReservationIdFK = propertyReservation.PropertyReservationIdPK,
                    OrderTypeIdFK = (int)(enOrderType.DineIn), 
                    FloorId = floorId,
                    FloorName = floorName,
                    TableOrRoomId = tableOrRoomId,
                    TableOrRoomName = tableOrRoomName,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    RestuOrderStageIdFK = (int)enRestuOrderStage.ORDER,
                    RestuOrderStatusIdFK = (int)enOrderStatus.NotComplete,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                };
            }

            // The room-service order screen is shown whatever SetRestuOrder returns.
            ctrlSaleScreenRoomService.SetRestuOrder(restuOrder, 
                                                    account);

            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the room-service orders grid: open room-service orders at any stage,
        /// plus the grid's own filters.
        /// </summary>
        private void ctrlRoomServiceOrdersList__OnGridViewFilter(List<CFilter> filtersList, 
                                                                 bool includeImages, 
                                                                 ref DataTable dataSource)
        {
            List<VMRestuOrder> data = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            {
                // The source type filter uses the RoomService value, so dine-in and take-away
                // orders are excluded from this grid.
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.OrderSourceTypeIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)(enRestuOrderSourceType.RoomService)).ToString());
                filter.Values.Add(((int)(enRestuOrderSourceType.RoomService)).ToString());
                filtersList.Add(filter);
            }

            {
                CFilter filter = new CFilter
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = nameof(RestuOrderEx.RestuOrderStatusIdFK),
                    ContentType = enGridColumnContentType.Number,
                    Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
                };
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filter.Values.Add(((int)enOrderStatus.NotComplete).ToString());
                filtersList.Add(filter);
            }


            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref data, 
                filtersList != null ? filtersList.Transform() : null);

            if (data != null)
            {
                foreach (VMRestuOrder _RestuOrder in data)
                {
                    if (_RestuOrder.FloorId >= 0 &&
                        _RestuOrder.OrderSourceTypeIdFK == (int)(enRestuOrderSourceType.DineIn))
                    {
                        ctrlSaleScreenDineIn_OnRestuOrderChanged(_RestuOrder);
                    }
                }
                dataSource = CTypeHelper.ToDataTable(data);
            }
        }
    }
}

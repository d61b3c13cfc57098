/*
 * Drives the dine-in, takeaway pickup and room-service parts of the restaurant sales terminal.
 * Each grid-filter handler appends fixed filters for source type, status and sometimes stage to
 * the grid's filters. It then fetches orders through
 * CClientContext.Current.LinkedPOS.GetRestuOrdersList and returns a DataTable by ref. Each
 * edit-button handler reloads the clicked order by id, loads its account and opens it in the
 * matching sale screen tab. Activating a table or room either reopens the in-process order there
 * or builds a new Add order stamped with the current user, office and sales desk. For dine-in, an
 * order's FloorId is used as the index of its floor tab, both when opening a table and when
 * pushing occupancy back to the floor canvas.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView4 : UserControl, ISalesTerminalView
    {
        #region Private Methods
        /// <summary>
        /// Supplies rows for the takeaway pickup grid: only orders with Takeaway source, _Ready
        /// stage and InProcess status are listed, on top of whatever filters the grid itself passes
        /// in. If the fetch leaves outList null, dataSource keeps the value the caller passed.
        /// </summary>
        private void ctrlTakeAwayPickupOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> outList = null;
            // When the grid passes its own list, the filters below are appended to that same list
            // object; a null list is replaced so there is something to append to.
            if (filtersList == null)
                filtersList = new List<CFilter>();

            // Each CFilter targets one integer column with the EqualTo operator; the enum is cast
            // to int and then to text because Values holds strings.
            CFilter cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderSourceType.Takeaway).ToString());
            cFil.Values.Add(((int)enRestuOrderSourceType.Takeaway).ToString());
            filtersList.Add(cFil);
            // Second filter, on the order stage column, built the same way as the source-type
            // filter.
            cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderStage._Ready).ToString());
            cFil.Values.Add(((int)enRestuOrderStage._Ready).ToString());
            filtersList.Add(cFil);

            // Third filter, on the order status column, so finished orders drop out of the pickup
            // list.
            cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            filtersList.Add(cFil);

            // GetRestuOrdersList fills outList through the ref argument; the CFilter list is
            // converted with Transform before it is sent.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref outList,
                filtersList == null ? null : filtersList.Transform(), false, -1);
            if (outList != null)
            {
                // Only a non-null result replaces dataSource; the grid binds to this table.
                dataSource = outList.ToDataTable(true);
            }
        }

        /// <summary>
        /// Opens the clicked takeaway row in the takeaway sale screen. The row is mapped onto a
        /// RestuOrderEx only to read its id, and the full order is then fetched again so the screen
        /// works from stored data rather than grid columns.
        /// </summary>
        private void ctrlTakeAwayPickupOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;
            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Takeaway), _RowData);
            VMAccounts account = null;
            VMRestuOrder vmRestuOrder = null;
            // Fetch by id; the null second argument is passed as shown, and vmRestuOrder stays
            // null if nothing is returned.
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref vmRestuOrder);
            if (vmRestuOrder != null)
            {
                // A reopened order is put in View mode, in contrast to the Add mode given to newly
                // built orders.
                vmRestuOrder.Action = enAction.View;
                // The account id comes from the row's AccountIdFK column, with String.Empty as the
                // fallback value for CTypeHelper.ToStr.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref account);
            }
            // Runs whether or not the order was found; when the fetch returned nothing, both the
            // order and the account passed here are null, and the order tab is still selected.
            this.ctrlSaleScreenTakeAway.SetRestuOrder(vmRestuOrder, account, null, null);
            this.ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;
        }
        #endregion Private Methods
        #region Private Methods
        /// <summary>
        /// Refreshes the grid behind whichever dine-in tab became visible; the floors tab instead
        /// hands off to the floor layout handler so the canvas of the selected floor redraws.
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
            else
            if (this.ctrlTabDineIn.SelectedTab == this.tabDineInFloorsTables)
                this.ctrlTablFloorTableLayout_SelectedIndexChanged(sender, e);
        }
        /// <summary>
        /// Redraws the table canvas on the selected floor tab, but only while the dine-in floors
        /// tab is showing; switching floor tabs while another dine-in tab is active does nothing.
        /// </summary>
        private void ctrlTablFloorTableLayout_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Any failure in the control lookups is logged by the outer catch, and a failure
            // inside RefreshFloor is logged by the inner one; neither is rethrown, so a tab change
            // never raises.
            try
            {
                if (this.ctrlTabDineIn.SelectedTab == this.tabDineInFloorsTables)
                {
                    if (this.ctrlTablFloorTableLayout.SelectedTab != null)
                    {
                        if (this.ctrlTablFloorTableLayout.SelectedTab.Controls.Count > 0)
                        {
                            if (this.ctrlTablFloorTableLayout.SelectedTab.Controls[0].Controls.Count > 0)
                            {
                                // The canvas is expected as the first child of the tab page's
                                // first child; any other layout leaves fc null and nothing is
                                // refreshed.
                                FloorDisplayCanvas fc = this.ctrlTablFloorTableLayout.SelectedTab.Controls[0].Controls[0] as FloorDisplayCanvas;
                                if (fc != null)
                                {
                                    try
                                    {
                                        fc.RefreshFloor();
                                    }
                                    catch (Exception exx)
                                    {
                                        CLoggingHelper.INSTANCE.Write(exx);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }
        /// <summary>
        /// Handles a table on the floor canvas being activated: it either reopens that table's
        /// in-process order or prepares a new dine-in order, then shows it in the dine-in sale
        /// screen.
        /// </summary>
        void OnFloorDisplayObjectActivated_Handler(IFloorDisplayObject _FloorObject)
        {
            // The floor id is the index of the selected floor tab, not a stored id; the third
            // floor tab gives floorId 2, which ctrlSaleScreenDineIn_OnRestuOrderChanged later uses
            // to find the same tab.
            int floorId = this.ctrlTablFloorTableLayout.SelectedIndex;
            string floorName = this.ctrlTablFloorTableLayout.SelectedTab.Text;
            VMRestuOrder restuOrder = _FloorObject.RestuOrder;
            // The floor object's OrderId serves as the table or room id stored on the order.
            int tableOrRoomId = _FloorObject.FloorObject.OrderId;
            string tableOrRoomName = _FloorObject.FloorObject.Text;

            // The sale screen is given the floor and table before SetRestuOrder is called below.
            this.ctrlTabDineIn.SelectedTab = this.tabDineInFloorsTables;
            this.ctrlSaleScreenDineIn.FloorId = floorId;
            this.ctrlSaleScreenDineIn.FloorName = floorName;
            this.ctrlSaleScreenDineIn.TableOrRoomId = tableOrRoomId;
            this.ctrlSaleScreenDineIn.TableOrRoomName = tableOrRoomName;


            VMAccounts account = null;
            VMRestuOrder vmRestuOrder = null;
            // An order id already on the table object is used for a direct fetch; otherwise the
            // order is looked up by Restaurant source, floor index and table id.
            if (restuOrder != null && !String.IsNullOrWhiteSpace(restuOrder.RestuOrderIdPK))
            {
                CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref vmRestuOrder);
            }
            else
            {
                CClientContext.Current.LinkedPOS.GetRestuOrder(enRestuOrderSourceType.Restaurant, floorId, tableOrRoomId, ref vmRestuOrder);

            }
            // Only an InProcess order is reopened and marks the table occupied; a missing order or
            // any other status falls through to building a fresh order, so a closed order on the
            // table is never reopened.
            if (vmRestuOrder != null && vmRestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.InProcess)
            {
                vmRestuOrder.Action = enAction.View;
                CClientContext.Current.LinkedPOS.GetAccount(vmRestuOrder.AccountIdFK, ref account);
                _FloorObject.IsOccupied = true;
            }
            else
            {
                // New order: fresh GUID id, Preview stage, InProcess status, and the same user and
                // timestamp for both the created and modified fields. The account stays null.
                vmRestuOrder = new RestuOrderEx(enRestuOrderSourceType.Restaurant)
                {
                    Action = enAction.Add,
                    RestuOrderIdPK = Guid.NewGuid().ToString(),
                    OrderSourceTypeIdFK = (int)enRestuOrderSourceType.Restaurant,
                    OrderTypeIdFK = (int)enOrderType.DineIn,
                    FloorId = floorId,
                    FloorName = floorName,
                    TableOrRoomId = tableOrRoomId,
                    TableOrRoomName = tableOrRoomName,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    RestuOrderStageIdFK = (int)enRestuOrderStage._Preview,
                    RestuOrderStatusIdFK = (int)enRestuOrderStatus.InProcess,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                };
            }
            // The order tab is selected only when SetRestuOrder returns true; otherwise the floors
            // tab selected above stays visible.
            if (this.ctrlSaleScreenDineIn.SetRestuOrder(vmRestuOrder, account, null, null))
            {
                this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
            }
        }
        /// <summary>
        /// Mirrors an order onto its table on the floor canvas, marking it occupied only while the
        /// status is InProcess. Orders with a negative floor or table id, or a FloorId at or past
        /// the tab count, are ignored. With three floor tabs, FloorId 1 selects the second tab and
        /// FloorId 3 is skipped.
        /// </summary>
        private void ctrlSaleScreenDineIn_OnRestuOrderChanged(VMRestuOrder _RestuOrder)
        {
            if (_RestuOrder == null)
                return;
            if (_RestuOrder.FloorId < 0 || _RestuOrder.TableOrRoomId < 0)
                return;
            if (_RestuOrder.FloorId >= this.ctrlTablFloorTableLayout.TabPages.Count)
                return;
            TabPage tp = this.ctrlTablFloorTableLayout.TabPages[_RestuOrder.FloorId];
            if (tp.Controls.Count > 0)
            {
                // The canvas must sit inside a PanelEx that is the tab page's first control; any
                // other arrangement is silently skipped.
                PanelEx pnl = tp.Controls[0] as PanelEx;
                if (pnl != null)
                {
                    if (pnl.Controls.Count > 0)
                    {
                        FloorDisplayCanvas fc = pnl.Controls[0] as FloorDisplayCanvas;
                        if (fc != null)
                        {
                            fc.SetOccuppied(_RestuOrder, _RestuOrder.TableOrRoomId, _RestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.InProcess);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Supplies the dine-in orders grid with Restaurant-source orders in InProcess status at
        /// any stage. While listing, it also pushes each order's occupancy to the floor canvas, so
        /// loading this grid keeps the table layout in step.
        /// </summary>
        private void ctrlDineInOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> outList = null;
            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderSourceType.Restaurant).ToString());
            cFil.Values.Add(((int)enRestuOrderSourceType.Restaurant).ToString());
            filtersList.Add(cFil);

            cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            filtersList.Add(cFil);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref outList,
                filtersList == null ? null : filtersList.Transform(), false, -1);
            if (outList != null)
            {
                foreach (var o in outList)
                {
                    // Orders with a negative FloorId are not tied to a table and are skipped here;
                    // the TableOrRoomId and tab-count checks happen inside the called method.
                    if (o.FloorId >= 0)
                        this.ctrlSaleScreenDineIn_OnRestuOrderChanged(o);
                }

                // Occupancy is updated before the table is built, and only when the fetch returned
                // a list.
                dataSource = outList.ToDataTable(true);
            }
        }

        /// <summary>
        /// Same reload-and-open sequence as the takeaway edit handler, but the order is seeded with
        /// the Restaurant source and opened in the dine-in sale screen.
        /// </summary>
        private void ctrlDineInOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;
            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Restaurant), _RowData);
            VMAccounts account = null;
            VMRestuOrder vmRestuOrder = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref vmRestuOrder);
            if (vmRestuOrder != null)
            {
                vmRestuOrder.Action = enAction.View;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref account);
            }
            this.ctrlSaleScreenDineIn.SetRestuOrder(vmRestuOrder, account, null, null);
            this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
        }

        /// <summary>
        /// Supplies the kitchen grid: Restaurant-source orders at the _SentToKitchen stage that are
        /// still InProcess.
        /// </summary>
        private void ctrlDineInKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> outList = null;
            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderSourceType.Restaurant).ToString());
            cFil.Values.Add(((int)enRestuOrderSourceType.Restaurant).ToString());
            filtersList.Add(cFil);
            // Stage filter that separates kitchen orders from the other dine-in lists.
            cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderStage._SentToKitchen).ToString());
            cFil.Values.Add(((int)enRestuOrderStage._SentToKitchen).ToString());
            filtersList.Add(cFil);
            cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            filtersList.Add(cFil);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref outList,
                filtersList == null ? null : filtersList.Transform(), false, -1);
            if (outList != null)
            {
                dataSource = outList.ToDataTable(true);
            }
        }

        /// <summary>
        /// Opens a kitchen-list row in the dine-in sale screen using the same reload-by-id steps as
        /// the other edit handlers; the order tab is selected even when the fetch finds nothing.
        /// </summary>
        private void ctrlDineInKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;
            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Restaurant), _RowData);
            VMAccounts account = null;
            VMRestuOrder vmRestuOrder = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref vmRestuOrder);
            if (vmRestuOrder != null)
            {
                vmRestuOrder.Action = enAction.View;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref account);
            }
            this.ctrlSaleScreenDineIn.SetRestuOrder(vmRestuOrder, account, null, null);
            this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
        }

        /// <summary>
        /// Supplies the served grid: Restaurant-source orders at the _Served stage that are still
        /// InProcess.
        /// </summary>
        private void ctrlDineInServedOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> outList = null;
            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderSourceType.Restaurant).ToString());
            cFil.Values.Add(((int)enRestuOrderSourceType.Restaurant).ToString());
            filtersList.Add(cFil);
            // Stage filter that limits this list to orders already served.
            cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderStage._Served).ToString());
            cFil.Values.Add(((int)enRestuOrderStage._Served).ToString());
            filtersList.Add(cFil);

            cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            filtersList.Add(cFil);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref outList,
                filtersList == null ? null : filtersList.Transform(), false, -1);

            if (outList != null)
            {
                dataSource = outList.ToDataTable(true);
            }
        }

        /// <summary>
        /// Opens a served-list row in the dine-in sale screen by reloading it by id and loading its
        /// account from the row's AccountIdFK.
        /// </summary>
        private void ctrlDineInServedOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;
            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Restaurant), _RowData);
            VMAccounts account = null;
            VMRestuOrder vmRestuOrder = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref vmRestuOrder);
            if (vmRestuOrder != null)
            {
                vmRestuOrder.Action = enAction.View;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref account);
            }
            this.ctrlSaleScreenDineIn.SetRestuOrder(vmRestuOrder, account, null, null);
            this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
        }
        #endregion Private Methods

        #region Private Methods
        /// <summary>
        /// Refreshes the grid behind whichever room-service tab became visible; the rooms tab hands
        /// off to the property floor handler.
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
            else
            if (this.ctrlTabRoomService.SelectedTab == this.tabRoomServiceFloorsRooms)
                this.ctrlTablPropertyFloorLayout_SelectedIndexChanged(sender, e);
        }
        /// <summary>
        /// Redraws the room canvas on the selected property floor tab, showing only CheckIn
        /// reservations. Here the canvas is the tab page's first child directly, and the refresh
        /// runs whichever room-service tab is showing.
        /// </summary>
        private void ctrlTablPropertyFloorLayout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ctrlTablPropertyFloorLayout.SelectedTab != null)
            {
                if (this.ctrlTablPropertyFloorLayout.SelectedTab.Controls.Count > 0)
                {
                    PropertyFloorDisplayCanvas fc = this.ctrlTablPropertyFloorLayout.SelectedTab.Controls[0] as PropertyFloorDisplayCanvas;
                    if (fc != null)
                    {
                        try
                        {
                            // Errors from the redraw are logged and not rethrown.
                            fc.RefreshFloor(new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckIn });
                        }
                        catch (Exception ex)
                        {
                            CLoggingHelper.INSTANCE.Write(ex);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles a room being activated: it opens room service only for a unit with exactly one
        /// checked-in reservation. It reuses that unit's in-process Property order or builds one
        /// linked to the reservation.
        /// </summary>
        void OnPropertyFloorDisplayObjectActivated_Handler(IPropertyFloorDisplayObject _FloorObject)
        {
            // Unlike dine-in, the floor id is the floor object's PropertyFloorId rather than the
            // selected tab's index.
            int floorId = _FloorObject.FloorObject.PropertyFloorId;
            string floorName = this.ctrlTablPropertyFloorLayout.SelectedTab.Text;
            int tableOrRoomId = _FloorObject.FloorObject.PropertyUnitId;
            string tableOrRoomName = _FloorObject.FloorObject.Text;

            VMPropertyReservations propertyReservation = null;
            List<VMPropertyReservations> lstPropReservation = null;
            // Looks up reservations for this floor and unit, restricted to CheckIn status; only a
            // Success return code is considered.
            if (CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(floorId,
                                        tableOrRoomId,
                                        new enPropertyReservationStatus[]
                                            {
                                                enPropertyReservationStatus.CheckIn
                                            },
                                        ref lstPropReservation,
                                        "ReservationNumber") == enReturnCode.Success)
            {

                // The null-conditional makes a null list compare false, so only a list with
                // exactly one entry is accepted; two check-ins on the same unit leave
                // propertyReservation null.
                if ((lstPropReservation?.Count() > 0) && (lstPropReservation.Count() == 1))
                    propertyReservation = lstPropReservation[0];
            }

            // With no single checked-in reservation, nothing changes on screen and no order is
            // opened.
            if (propertyReservation == null)
                return;

            // Location details go to the room-service sale screen before its order is set.
            this.ctrlTabRoomService.SelectedTab = this.tabRoomServiceFloorsRooms;
            this.ctrlSaleScreenRoomService.FloorId = floorId;
            this.ctrlSaleScreenRoomService.FloorName = floorName;
            this.ctrlSaleScreenRoomService.TableOrRoomId = tableOrRoomId;
            this.ctrlSaleScreenRoomService.TableOrRoomName = tableOrRoomName;


            VMAccounts account = null;
            VMRestuOrder vmRestuOrder = null;
            // Property orders are found only by source, floor and unit; there is no fetch by an
            // order id here.
            CClientContext.Current.LinkedPOS.GetRestuOrder(enRestuOrderSourceType.Property, floorId, tableOrRoomId, ref vmRestuOrder);

            // An InProcess order is reopened in View mode; unlike dine-in, no occupancy flag is
            // set on the floor object.
            if (vmRestuOrder != null && vmRestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.InProcess)
            {
                vmRestuOrder.Action = enAction.View;
                CClientContext.Current.LinkedPOS.GetAccount(vmRestuOrder.AccountIdFK, ref account);
            }
            else
            {
                // New room-service order tied to the reservation through PropertyReservationIdFK,
                // with OrderTypeIdFK set to DineIn and the same Preview and InProcess defaults as
                // dine-in.
                vmRestuOrder = new RestuOrderEx(enRestuOrderSourceType.Property)
                {
                    Action = enAction.Add,
                    RestuOrderIdPK = Guid.NewGuid().ToString(),
                    OrderSourceTypeIdFK = (int)enRestuOrderSourceType.Property,
                    PropertyReservationIdFK = propertyReservation.PropertyReservationIdPK,
                    OrderTypeIdFK = (int)enOrderType.DineIn,
                    FloorId = floorId,
                    FloorName = floorName,
                    TableOrRoomId = tableOrRoomId,
                    TableOrRoomName = tableOrRoomName,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    RestuOrderStageIdFK = (int)enRestuOrderStage._Preview,
                    RestuOrderStatusIdFK = (int)enRestuOrderStatus.InProcess,
                    CreatedDate = CUtility.GetCurrentDateTime(),
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedDate = CUtility.GetCurrentDateTime(),
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                };
            }
            // The order tab is selected whatever SetRestuOrder returns, unlike the dine-in
            // handler, which checks the result.
            this.ctrlSaleScreenRoomService.SetRestuOrder(vmRestuOrder, account, null, null);
            this.ctrlTabRoomService.SelectedTab = this.tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Supplies the room-service orders grid with Property-source orders in InProcess status.
        /// If any of them has a FloorId of zero or more, the selected property floor canvas is
        /// redrawn once before binding.
        /// </summary>
        private void ctrlRoomServiceOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> outList = null;
            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderSourceType.Property).ToString());
            cFil.Values.Add(((int)enRestuOrderSourceType.Property).ToString());
            filtersList.Add(cFil);

            cFil = new CFilter()
            {
                CLRDataType = typeof(Int32).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            cFil.Values.Add(((int)enRestuOrderStatus.InProcess).ToString());
            filtersList.Add(cFil);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref outList,
                filtersList == null ? null : filtersList.Transform(), false, -1);
            if (outList != null)
            {
                foreach (var o in outList)
                {
                    if (o.FloorId >= 0)
                    {
                        // The handler does not read its sender or event arguments, so this and
                        // EventArgs.Empty are passed; the break limits the redraw to one call
                        // however many orders qualify.
                        this.ctrlTablPropertyFloorLayout_SelectedIndexChanged(this, EventArgs.Empty);
                        break;
                    }
                }

                // Binding happens only when the fetch returned a list; otherwise dataSource is
                // left as passed.
                dataSource = outList.ToDataTable(true);
            }
        }
        #endregion Private Methods
    }
}

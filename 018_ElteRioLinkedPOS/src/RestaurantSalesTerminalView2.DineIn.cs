/*
 * Event handlers for the dine-in, take-away and room-service tabs of the restaurant terminal. Each
 * grid filter callback adds fixed column filters to the caller's list, fetches orders through
 * CClientContext.Current.LinkedPOS and turns them into a DataTable for the grid. Each edit-button
 * handler reloads the chosen order by id, marks it for editing, loads it with its account into a
 * sale screen and switches to that screen's tab. Activating a table or room opens its open order
 * or builds a new one. A dine-in order's FloorId is the position of its floor tab, and
 * ctrlSaleScreenDineIn_OnRestuOrderChanged later uses that position to find the floor canvas
 * again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using TenTec.Windows.iGridLib;
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq;

namespace ElteRio.LinkedPOS
{
public partial class RestaurantSalesTerminalView2 : UserControl, ISalesTerminalView
  {
    /// <summary>
    /// Grid callback for the take-away pickup list. It adds three filters on source type, stage and
    /// status to the list it is given. If a list is passed in, the filters are added to that same
    /// list object. If the fetch returns a null list, dataSource is left as it was.
    /// </summary>
    private void ctrlTakeAwayPickupOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource )
    {
      List<VMRestuOrder> listOrder = null;
      if( filtersList == null )
      {
        filtersList = new List<CFilter>();
      }
      {
        // Each filter is wrapped in its own brace block so that every block can declare a local
        // named filter.
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "OrderSourceTypeIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("0".ToString());
        filter.Values.Add("0".ToString());

        filtersList.Add(filter);
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "RestuOrderStageIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("2".ToString());
        filter.Values.Add("2".ToString());

        filtersList.Add(filter);
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "RestuOrderStatusIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("0".ToString());
        filter.Values.Add("0".ToString());

        filtersList.Add(filter);
      }
      // Transform converts the grid's CFilter list into the form GetRestuOrdersList accepts; the
      // orders come back through the ref argument.
      CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref listOrder, filtersList != null ? filtersList.Transform() : null);
      if( listOrder != null )
      {
        // The second argument of ToDataTable is passed as true in every grid callback here.
        dataSource = CTypeHelper.ToDataTable(listOrder, true);
      }
    }

    /// <summary>
    /// Loads the clicked take-away row into the take-away sale screen. The grid row only supplies
    /// the order id and account id; the full order is fetched again so the screen gets the stored
    /// state rather than the grid's copy.
    /// </summary>
    private void ctrlTakeAwayPickupOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid )
    {
      if( _RowData == null )
      {
        return;
      }
      
      // Copies the row's columns onto a fresh take-away order only to read RestuOrderIdPK from it.
      VMRestuOrder order = CValueIjector.InjectFrom( new RestuOrderEx( enRestuOrderSourceType.TakeAway ), _RowData );
      VMAccounts account = null;
      VMRestuOrder updatedOrder = null;
      // The null argument is passed as-is. If no order is found, updatedOrder stays null and the
      // account is not fetched.
      CClientContext.Current.LinkedPOS.GetRestuOrder(order.RestuOrderIdPK, null, ref updatedOrder);
      if( updatedOrder != null )
      {
        updatedOrder.Action = enAction.Edit;
        CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
      }
      // The screen is loaded and its tab is selected even when updatedOrder is null.
      ctrlSaleScreenTakeAway.SetRestuOrder(updatedOrder, account, null, null );
      ctrlTabTakeAway.SelectedTab = tabTakeAwayOrderScreen;
    }

    /// <summary>
    /// Refreshes only the list on the tab that just became visible, so hidden tabs are not reloaded
    /// on every switch. The floors tab goes through the floor-layout handler, which redraws the
    /// selected floor.
    /// </summary>
    private void ctrlTabDineIn_SelectedIndexChanged(object sender, EventArgs e)
    {
      if( ctrlTabDineIn.SelectedTab == tabDineInOrdersList )
      {
        ctrlDineInOrdersList.RefreshCurrentPage();
      }
      else if( ctrlTabDineIn.SelectedTab == tabDineInKitchen )
      {
        ctrlDineInKitchenOrdersList.RefreshCurrentPage();
      }
      else if( ctrlTabDineIn.SelectedTab == tabDineInServed )
      {
        ctrlDineInServedOrdersList.RefreshCurrentPage();
      }
      else if( ctrlTabDineIn.SelectedTab == tabDineInFloorsTables )
      {
        ctrlTablFloorTableLayout_SelectedIndexChanged(sender, e);
      }
    }

    /// <summary>
    /// Redraws the selected floor canvas, but only while the floors tab itself is showing. The
    /// canvas is expected as the first child of the first child of the floor tab page. Errors from
    /// the lookups and from RefreshFloor are logged, not rethrown, so a failed redraw leaves the
    /// tab usable.
    /// </summary>
    private void ctrlTablFloorTableLayout_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if( ctrlTabDineIn.SelectedTab == tabDineInFloorsTables &&
          ctrlTablFloorTableLayout.SelectedTab != null &&
          ctrlTablFloorTableLayout.SelectedTab.Controls.Count > 0 &&
          ctrlTablFloorTableLayout.SelectedTab.Controls[0].Controls.Count > 0 )
        {
          FloorDisplayCanvas floorDisplayCtrl = ctrlTablFloorTableLayout.SelectedTab.Controls[0].Controls[0] as FloorDisplayCanvas;
          if( floorDisplayCtrl != null )
          {
            try
            {
              floorDisplayCtrl.RefreshFloor();
            }
            catch (System.Exception ex) 
            {
              CLoggingHelper.INSTANCE.Write(ex);
            }
          }
        }
      }
      catch (System.Exception ex) 
      {
        CLoggingHelper.INSTANCE.Write(ex);
      }
    }

    /// <summary>
    /// Opens the order for an activated table. The floor tab index and text, and the table's id and
    /// text, are read before any tab changes. The tab index becomes FloorId; for example, a table
    /// on the third floor tab gets FloorId 2.
    /// </summary>
    private void OnFloorDisplayObjectActivated_Handler(IFloorDisplayObject _FloorObject )
    {
      int selectedTabIndex = ctrlTablFloorTableLayout.SelectedIndex;
      string selectedTabText = ctrlTablFloorTableLayout.SelectedTab.Text;
      VMRestuOrder referenceOrder = _FloorObject.RestuOrder;
      int orderId = _FloorObject.FloorObject.OrderId;
      string orderName = _FloorObject.FloorObject.Text;
      // Keeps the floors tab selected while the order is being loaded.
      ctrlTabDineIn.SelectedTab = tabDineInFloorsTables;
      ctrlSaleScreenDineIn.FloorId = selectedTabIndex;
      ctrlSaleScreenDineIn.FloorName = selectedTabText;
      ctrlSaleScreenDineIn.TableOrRoomId = orderId;
      ctrlSaleScreenDineIn.TableOrRoomName = orderName;
      VMAccounts account = null;
      VMRestuOrder updatedOrder = null;
      // Uses the order already attached to the table when it has an id. Otherwise the order is
      // looked up by source type, floor index and table id.
      if( referenceOrder != null && !string.IsNullOrWhiteSpace(referenceOrder.RestuOrderIdPK) )
      {
        CClientContext.Current.LinkedPOS.GetRestuOrder(referenceOrder.RestuOrderIdPK, null, ref updatedOrder);
      }
      else
      {
        CClientContext.Current.LinkedPOS.GetRestuOrder(enRestuOrderSourceType.DineIn, selectedTabIndex, orderId, ref updatedOrder);
      }
      // Only an Open order is reopened for editing, and the table is then flagged as occupied. A
      // missing or non-open order leads to a new order for the same table.
      if( updatedOrder != null && updatedOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.Open )
      {
        updatedOrder.Action = enAction.Edit;
        CClientContext.Current.LinkedPOS.GetAccount(updatedOrder.AccountIdFK, ref account);
        _FloorObject.IsOccupied = true;
      }
      else
      {
        // The new order gets a fresh GUID as its key and Action Add. Office, sales desk and user
        // come from the current user. The stage is CreateOrder and the status Open. The created
        // and modified stamps are taken by two separate GetCurrentDateTime calls.
        updatedOrder = new RestuOrderEx(enRestuOrderSourceType.DineIn)
        {
          Action = enAction.Add,
          RestuOrderIdPK = Guid.NewGuid().ToString(),
          OrderSourceTypeIdFK = (int) enRestuOrderSourceType.DineIn,
          OrderTypeIdFK = (int)enOrderType.DineIn,
          FloorId = selectedTabIndex,
          FloorName = selectedTabText,
          TableOrRoomId = orderId,
          TableOrRoomName = orderName,
          OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
          SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
          RestuOrderStageIdFK = (int) enRestuOrderStage.CreateOrder,
          RestuOrderStatusIdFK = (int) enRestuOrderStatus.Open,
          CreatedDate = CUtility.GetCurrentDateTime(),
          CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
          ModifiedDate = CUtility.GetCurrentDateTime(),
          ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
        };
      }
      // Switches to the order screen only when SetRestuOrder returns true; otherwise the floors
      // tab stays in front.
      if (ctrlSaleScreenDineIn.SetRestuOrder(updatedOrder, account, null, null)) 
      { 
        ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
      }
    }

    /// <summary>
    /// Updates the table mark on the dine-in floor canvas for an order. It finds the floor by using
    /// FloorId as an index into the floor tab pages.
    /// </summary>
    private void ctrlSaleScreenDineIn_OnRestuOrderChanged(VMRestuOrder _RestuOrder )
    {
      if( _RestuOrder == null )
      {
        return;
      }
      // Negative ids mean the order has no table or floor; they are skipped so the index below
      // cannot be negative.
      if (_RestuOrder.FloorId < 0 || _RestuOrder.TableOrRoomId < 0) { return; }
      // Guards the index: with three floor tabs, FloorId 3 or higher returns without doing
      // anything.
      if (_RestuOrder.FloorId >= ctrlTablFloorTableLayout.TabPages.Count) { return; }
      TabPage floor = ctrlTablFloorTableLayout.TabPages[_RestuOrder.FloorId];
      if( floor.Controls.Count > 0 )
      {
        // Here the floor tab page's first child is expected to be a PanelEx that holds the canvas.
        PanelEx panelEx = floor.Controls[0] as PanelEx;
        if( panelEx != null && panelEx.Controls.Count > 0 )
        {
          FloorDisplayCanvas floorCtrl = panelEx.Controls[0] as FloorDisplayCanvas;
          if( floorCtrl != null )
          {
            // The occupancy flag passed on is true only when the order's status equals Open.
            floorCtrl.SetOccuppied(_RestuOrder, _RestuOrder.TableOrRoomId, _RestuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.Open);
          }
        }
      }
    }

    /// <summary>
    /// Grid callback for dine-in orders, filtered on source type and status with no stage filter.
    /// Besides filling the grid, it updates the floor table marks from the fetched orders.
    /// </summary>
    private void ctrlDineInOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource )
    {
      List<VMRestuOrder> listOrder = null;
      if( filtersList == null )
      {
        filtersList = new List<CFilter>();
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "OrderSourceTypeIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("2".ToString());
        filter.Values.Add("2".ToString());
        filtersList.Add(filter);
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "RestuOrderStatusIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("0".ToString());
        filter.Values.Add("0".ToString());
        filtersList.Add(filter);
      }
      CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref listOrder, filtersList != null ? filtersList.Transform() : null);
      if( listOrder != null )
      {
        // Each order with a floor index of zero or more updates its table on the floor canvas
        // before the grid table is built; orders with a negative FloorId are skipped.
        foreach( VMRestuOrder order in listOrder )
        {
          if (order.FloorId >= 0)
          {
            ctrlSaleScreenDineIn_OnRestuOrderChanged(order);
          }
        }
        dataSource = CTypeHelper.ToDataTable(listOrder, true);
      }
    }

    /// <summary>
    /// Same flow as the take-away edit handler, but the row is read as a dine-in order and loaded
    /// into the dine-in sale screen.
    /// </summary>
    private void ctrlDineInOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid )
    {
      if( _RowData == null )
      {
        return;
      }
      
      VMRestuOrder order = CValueIjector.InjectFrom( new RestuOrderEx( enRestuOrderSourceType.DineIn ), _RowData );
      VMAccounts account = null;
      VMRestuOrder updatedOrder = null;
      CClientContext.Current.LinkedPOS.GetRestuOrder(order.RestuOrderIdPK, null, ref updatedOrder);
      if( updatedOrder != null )
      {
        updatedOrder.Action = enAction.Edit;
        CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
      }
      ctrlSaleScreenDineIn.SetRestuOrder(updatedOrder, account, null, null );
      ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
    }

    /// <summary>
    /// Grid callback for the dine-in kitchen list: the same source-type and status filters as the
    /// dine-in list, plus a stage filter. Unlike the dine-in list, it does not update table marks.
    /// </summary>
    private void ctrlDineInKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource )
    {
      List<VMRestuOrder> listOrder = null;
      if( filtersList == null )
      {
        filtersList = new List<CFilter>();
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "OrderSourceTypeIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("2".ToString());
        filter.Values.Add("2".ToString());
        filtersList.Add(filter);
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "RestuOrderStageIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("1".ToString());
        filter.Values.Add("1".ToString());
        filtersList.Add(filter);
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "RestuOrderStatusIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("0".ToString());
        filter.Values.Add("0".ToString());
        filtersList.Add(filter);
      }
      CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref listOrder, filtersList != null ? filtersList.Transform() : null);
      if( listOrder != null )
      {
        dataSource = CTypeHelper.ToDataTable(listOrder, true);
      }
    }

    /// <summary>
    /// Opens a kitchen-list row in the dine-in sale screen, reloading the order by id exactly as
    /// the dine-in list does.
    /// </summary>
    private void ctrlDineInKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid )
    {
      if( _RowData == null )
      {
        return;
      }
      
      VMRestuOrder order = CValueIjector.InjectFrom( new RestuOrderEx( enRestuOrderSourceType.DineIn ), _RowData );
      VMAccounts account = null;
      VMRestuOrder updatedOrder = null;
      CClientContext.Current.LinkedPOS.GetRestuOrder(order.RestuOrderIdPK, null, ref updatedOrder);
      if( updatedOrder != null )
      {
        updatedOrder.Action = enAction.Edit;
        CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
      }
      ctrlSaleScreenDineIn.SetRestuOrder(updatedOrder, account, null, null );
      ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
    }

    /// <summary>
    /// Grid callback for the dine-in served list, which differs from the kitchen list only in the
    /// stage value it filters on.
    /// </summary>
    private void ctrlDineInServedOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource )
    {
      List<VMRestuOrder> listOrder = null;
      if( filtersList == null )
      {
        filtersList = new List<CFilter>();
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "OrderSourceTypeIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("2".ToString());
        filter.Values.Add("2".ToString());
        filtersList.Add(filter);
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "RestuOrderStageIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("4".ToString());
        filter.Values.Add("4".ToString());
        filtersList.Add(filter);
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "RestuOrderStatusIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("0".ToString());
        filter.Values.Add("0".ToString());
        filtersList.Add(filter);
      }
      CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref listOrder, filtersList != null ? filtersList.Transform() : null);
      if( listOrder != null )
      {
        dataSource = CTypeHelper.ToDataTable(listOrder, true);
      }
    }

    /// <summary>
    /// Opens a served-list row in the dine-in sale screen after reloading it by id.
    /// </summary>
    private void ctrlDineInServedOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid )
    {
      if( _RowData == null )
      {
        return;
      }
      
      VMRestuOrder order = CValueIjector.InjectFrom( new RestuOrderEx( enRestuOrderSourceType.DineIn ), _RowData );
      VMAccounts account = null;
      VMRestuOrder updatedOrder = null;
      CClientContext.Current.LinkedPOS.GetRestuOrder(order.RestuOrderIdPK, null, ref updatedOrder);
      if( updatedOrder != null )
      {
        updatedOrder.Action = enAction.Edit;
        CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
      }
      ctrlSaleScreenDineIn.SetRestuOrder(updatedOrder, account, null, null );
      ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
    }

    /// <summary>
    /// Room-service counterpart of the dine-in tab handler: it refreshes only the list now showing,
    /// and redraws the property floor when the rooms tab is shown.
    /// </summary>
    private void ctrlTabRoomService_SelectedIndexChanged(object sender, EventArgs e)
    {
      if( ctrlTabRoomService.SelectedTab == tabRoomServiceOrderList )
      {
        ctrlRoomServiceOrdersList.RefreshCurrentPage();
      }
      else if( ctrlTabRoomService.SelectedTab == tabRoomServiceKitchen )
      {
        ctrlRoomServiceKitchenOrdersList.RefreshCurrentPage();
      }
      else if( ctrlTabRoomService.SelectedTab == tabRoomServiceServed )
      {
        ctrlRoomServiceServedOrdersList.RefreshCurrentPage();
      }
      else if( ctrlTabRoomService.SelectedTab == tabRoomServiceFloorsRooms )
      {
        ctrlTablPropertyFloorLayout_SelectedIndexChanged(sender, e);
      }
    }

    /// <summary>
    /// The property canvas is the first direct child of the tab page, with no panel in between.
    /// Only rooms with CheckedIn reservations are requested. Only exceptions from RefreshFloor are
    /// caught and logged.
    /// </summary>
    private void ctrlTablPropertyFloorLayout_SelectedIndexChanged(object sender, EventArgs e)
    {
      if( ctrlTablPropertyFloorLayout.SelectedTab != null && ctrlTablPropertyFloorLayout.SelectedTab.Controls.Count > 0 )
      {
        PropertyFloorDisplayCanvas floorDisplayCtrl = ctrlTablPropertyFloorLayout.SelectedTab.Controls[0] as PropertyFloorDisplayCanvas;
        if( floorDisplayCtrl != null )
        {
          try
          {
            floorDisplayCtrl.RefreshFloor(new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckedIn });
          }
          catch (System.Exception ex) 
          {
            CLoggingHelper.INSTANCE.Write(ex);
          }
        }
      }
    }

    /// <summary>
    /// Opens the room-service order for an activated room. Unlike dine-in, FloorId here is the
    /// floor object's PropertyFloorId, not a tab index.
    /// </summary>
    private void OnPropertyFloorDisplayObjectActivated_Handler(IPropertyFloorDisplayObject _FloorObject )
    {
      int floorId = _FloorObject.FloorObject.PropertyFloorId;
      string floorName = ctrlTablPropertyFloorLayout.SelectedTab.Text;
      int roomId = _FloorObject.FloorObject.PropertyUnitId;
      string roomName = _FloorObject.FloorObject.Text;
      VMPropertyReservations reservation = null;
      List<VMPropertyReservations> reservations = null;
      // The lookup must return Success and exactly one CheckedIn reservation. With zero or several
      // reservations, reservation stays null.
      if (CClientContext.Current.LinkedPOS.GetPropertyReservationOnly(floorId, roomId, new enPropertyReservationStatus[] { enPropertyReservationStatus.CheckedIn }, ref reservations, "ReservationNumber") == enReturnCode.Success)
      {
        if (reservations?.Count > 0 && reservations.Count == 1)
        {
          reservation = reservations[0];
        }
      }
      // Returning here leaves the tabs and the sale screen untouched.
      if (reservation == null)
      {
        return;
      }
      ctrlTabRoomService.SelectedTab = tabRoomServiceFloorsRooms;
      ctrlSaleScreenRoomService.FloorId = floorId;
      ctrlSaleScreenRoomService.FloorName = floorName;
      ctrlSaleScreenRoomService.TableOrRoomId = roomId;
      ctrlSaleScreenRoomService.TableOrRoomName = roomName;
      VMAccounts account = null;
      VMRestuOrder updatedOrder = null;
      // Looks up any order for this room by source type, floor id and room id; there is no id
      // shortcut as in the dine-in path.
      CClientContext.Current.LinkedPOS.GetRestuOrder(enRestuOrderSourceType.RoomService, floorId, roomId, ref updatedOrder);
      // As in dine-in, only an Open order is edited; otherwise a new order is built. No occupancy
      // flag is set in this path.
      if( updatedOrder != null && updatedOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.Open )
      {
        updatedOrder.Action = enAction.Edit;
        CClientContext.Current.LinkedPOS.GetAccount(updatedOrder.AccountIdFK, ref account);
      }
      else
      {
        // The new order is linked to the single checked-in reservation through
        // PropertyReservationIdFK. OrderTypeIdFK is set to DineIn, the same as for table orders.
        updatedOrder = new RestuOrderEx(enRestuOrderSourceType.RoomService)
        {
          Action = enAction.Add,
          RestuOrderIdPK = Guid.NewGuid().ToString(),
          OrderSourceTypeIdFK = (int)enRestuOrderSourceType.RoomService,
          PropertyReservationIdFK = reservation.PropertyReservationIdPK,
          OrderTypeIdFK = (int)enOrderType.DineIn,
          FloorId = floorId,
          FloorName = floorName,
          TableOrRoomId = roomId,
          TableOrRoomName = roomName,
          OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
          SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
          RestuOrderStageIdFK = (int) enRestuOrderStage.CreateOrder,
          RestuOrderStatusIdFK = (int) enRestuOrderStatus.Open,
          CreatedDate = CUtility.GetCurrentDateTime(),
          CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
          ModifiedDate = CUtility.GetCurrentDateTime(),
          ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId
        };
      }
      // The order-screen tab is selected regardless of what SetRestuOrder returns, unlike the
      // dine-in path.
      ctrlSaleScreenRoomService.SetRestuOrder(updatedOrder, account, null, null );
      ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
    }

    /// <summary>
    /// Grid callback for the room-service list, filtered on source type and status with no stage
    /// filter.
    /// </summary>
    private void ctrlRoomServiceOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource )
    {
      List<VMRestuOrder> listOrder = null;
      if( filtersList == null )
      {
        filtersList = new List<CFilter>();
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "OrderSourceTypeIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("3".ToString());
        filter.Values.Add("3".ToString());
        filtersList.Add(filter);
      }
      {
        CFilter filter = new CFilter()
        {
          CLRDataType = typeof(int).ToString(),
          ColumnName = "RestuOrderStatusIdFK",
          ContentType = enGridColumnContentType.Number,
          Operator = "EqualTo",
        };
        filter.Values.Add("0".ToString());
        filter.Values.Add("0".ToString());
        filtersList.Add(filter);
      }
      CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref listOrder, filtersList != null ? filtersList.Transform() : null);
      if( listOrder != null )
      {
        // Each fetched order is checked; any order that has a floor and a DineIn source type is
        // sent to the table-mark handler.
        foreach( VMRestuOrder order in listOrder )
        {
          if( order.FloorId >= 0 && order.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.DineIn )
          {
            // Only dine-in orders with a floor are passed to the table-marking handler, since that
            // handler reads the dine-in floor tabs.
            ctrlSaleScreenDineIn_OnRestuOrderChanged(order);
          }
        }
        // The grid receives every fetched order, including any that were passed on above.
        dataSource = CTypeHelper.ToDataTable(listOrder, true);
      }
    }

  }
}

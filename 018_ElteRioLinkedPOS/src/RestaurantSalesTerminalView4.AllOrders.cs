/*
 * Handlers for the all-orders grid: one loads the rows, defaulting to today's orders, and one
 * opens a chosen row in its own sale screen. The filter handler fills the grid's DataTable from
 * the restaurant order list; the view handler and the double-click handler both take a DataRow
 * from that table. Opening an order reloads it by its key, fetches its account and, for
 * deliveries, the delivery details and address. It then switches the main tab and the inner tab to
 * that order type's order screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView4 : UserControl, ISalesTerminalView
    {
        /// <summary>
        /// Today's range is appended only when no filter in the list is on CreatedDate.
        /// </summary>
        private void GridAllOrders__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            // Stays true unless the caller already filters on CreatedDate, so an unfiltered grid
            // shows only today.
            bool bDefDateFilter = true;
            // A null list is replaced so the default date filter has somewhere to go; it is then
            // always added.
            if (null == filtersList)
            {
                filtersList = new List<CFilter>();
            }
            else if (filtersList.Exists(f => string.Compare(f.ColumnName, "CreatedDate", true) == 0))
            {
                bDefDateFilter = false;
            }

            if (bDefDateFilter)
            {
                CFilter todayFilter = new CFilter()
                {
                    CLRDataType = typeof(DateTime).ToString(),
                    ColumnName = "CreatedDate",
                    ContentType = enGridColumnContentType.DateTime,
                    Operator = "Between"
                };
                // Both bounds come from the same DateTime.Today, so the range covers one calendar
                // day.
                todayFilter.Values.Add(CTypeHelper.ToStartOfDay(DateTime.Today));
                todayFilter.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today));
                filtersList.Add(todayFilter);
            }
            List<VMRestuOrder> restuOrdersList = new List<VMRestuOrder>();
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref restuOrdersList, filtersList.Transform(), true, -1);

            // If the service hands back null, the ref DataTable is left as the grid passed it.
            if (null != restuOrdersList)
            {
                dataSource = restuOrdersList.ToDataTable(true);
            }
        }

        private void GridAllOrders__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (null == _RowData)
            {
                return;
            }
            // A temporary order built from the grid row gives the key and the source type used
            // below. The full order is loaded from the service next.
            VMRestuOrder restuOrderData = new RestuOrderEx(enRestuOrderSourceType.TakeAway).InjectFrom<RestuOrderEx>(_RowData);
            VMAccounts account = null;
            VMRestuOrder prevRestuOrder = null;
            VMOrderDeliveryDetails orderDeliveryDetail = null;
            VMOrderDeliveryAddress orderDeliveryAddress = null;

            // The reloaded order may stay null; the sale screens below still get called with it.
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrderData.RestuOrderIdPK, null, ref prevRestuOrder);
            if (null != prevRestuOrder)
            {
                // A status of 0 flags the reloaded order with AddAfterDelete before it is shown.
                if (prevRestuOrder.RestuOrderStatusIdFK == 0)
                {
                    prevRestuOrder.Action = ElteRio.Common.enAction.AddAfterDelete;
                }
                // The account is only looked up when the order was found, so it stays null
                // otherwise.
                CClientContext.Current.LinkedPOS.GetAccount(_RowData["AccountIdFK"].ToStr(string.Empty), ref account);
            }
            // A source type that matches none of the four branches leaves the tabs unchanged.
            if (restuOrderData.OrderSourceTypeIdFK == (byte)enRestuOrderSourceType.TakeAway)
            {
                ctrlTabMain.SelectedTab = tabTakeAway;
                ctrlSaleScreenTakeAway.SetRestuOrder(prevRestuOrder, account, null, null);
                ctrlTabTakeAway.SelectedTab = tabTakeAwayOrderScreen;
            }
            else if (restuOrderData.OrderSourceTypeIdFK == (byte)enRestuOrderSourceType.Delivery)
            {
                ctrlTabMain.SelectedTab = tabDelivery;

                // The address lookup needs the key held on the delivery details, so it is skipped
                // when none exist.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, restuOrderData.RestuOrderIdPK, ref orderDeliveryDetail);
                if (null != orderDeliveryDetail)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(orderDeliveryDetail.OrderDeliveryAddressIdFK, ref orderDeliveryAddress);
                }
                if (null != account)
                {
                    // The null-conditional with ?? gives an empty driver name when there are no
                    // delivery details.
                    this.SetOrderDeliveryAddress(account.AccountName, account.AccountNumber, orderDeliveryDetail?.DeliveredByFullName ?? "", orderDeliveryAddress);
                }
                else
                {
                    this.SetOrderDeliveryAddress("", "", orderDeliveryDetail?.DeliveredByFullName ?? "", orderDeliveryAddress);
                }
                ctrlSaleScreenDelivery.SetRestuOrder(prevRestuOrder, account, orderDeliveryDetail, orderDeliveryAddress);

                ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
            }
            else if (restuOrderData.OrderSourceTypeIdFK == (byte)enRestuOrderSourceType.TableService)
            {
                ctrlTabMain.SelectedTab = tabDineIn;
                ctrlSaleScreenDineIn.SetRestuOrder(prevRestuOrder, account, null, null);
                ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
            }
            else if (restuOrderData.OrderSourceTypeIdFK == (byte)enRestuOrderSourceType.RoomService)
            {
                ctrlTabMain.SelectedTab = tabRoomService;
                ctrlSaleScreenRoomService.SetRestuOrder(prevRestuOrder, account, null, null);
                ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
            }
        }
        private void GridAllOrders__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click opens the order exactly as the view button does.
            GridAllOrders__OnViewButtonClicked(_RowIndex, _RowData);
        }
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

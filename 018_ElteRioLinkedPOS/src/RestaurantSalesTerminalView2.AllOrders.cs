/*
 * Handles the all-orders grid on the restaurant sales terminal: its filter event loads restaurant
 * orders through the LinkedPOS client into a DataTable, and its view and double-click events open
 * the selected order on the sale screen for its source type. A grid row is first turned into an
 * order object to get its id and source type, and then the full order, account and, for
 * deliveries, the delivery details and address are fetched before the matching tab is shown. The
 * control also releases its designer components when disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{   
    public partial class RestaurantSalesTerminalView2 : UserControl, ISalesTerminalView
    {
        #region Event Handlers

        private void GridAllOrders__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref  DataTable dataSource)
        {
            // A null or empty filter list, or one with no CreatedDate filter, is limited to
            // today's orders.
            bool daterangeFilterFound = true;
            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            else
            if (filtersList.Exists(f => string.Compare(f.ColumnName, "CreatedDate", true) == 0)) // Any other filter will default the date range
            {
                daterangeFilterFound = false;
            }

            if (daterangeFilterFound == true)
            {
                // Adds a Between filter from the start to the end of the current day.
                CFilter dateFilter = new CFilter();
                dateFilter.CLRDataType = typeof(DateTime).ToString();
                dateFilter.ColumnName = "CreatedDate";
                dateFilter.ContentType = enGridColumnContentType.Date;
                dateFilter.Operator = "Between";

                dateFilter.Values.Add(CTypeHelper.ToStartOfDay(DateTime.Today));
                dateFilter.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today));
                filtersList.Add(dateFilter);
            }

            List<VMRestuOrder> lstOrder = new List<VMRestuOrder>();
            // The filters are converted with CAppExtensionMethods.Transform before the call, and
            // the results are written into lstOrder by reference.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref lstOrder, CAppExtensionMethods.Transform( filtersList), true);
            // If the call leaves the list null, dataSource is not reassigned, so the grid keeps
            // whatever table the caller passed in.
            if (lstOrder != null)
            {
                dataSource = lstOrder.ToDataTable();               
            }
        }

        private void GridAllOrders__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            if (_RowData == null)
            {
                return;
            }
            
            // Copies the row's values into a new POS-sourced RestuOrderEx so that the order id and
            // source type can be read from it.
            var dbOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.POS), _RowData);
            
            VMAccounts account = null;
            VMRestuOrder order = null; 
            VMOrderDeliveryDetails deliveryDetails = null;
            VMOrderDeliveryAddress deliveryAddress = null;
            
            // Reloads the full order by id. If nothing is found, order stays null and no account
            // is looked up, but the tab switch below still runs.
            CClientContext.Current.LinkedPOS.GetRestuOrder(dbOrder.RestuOrderIdPK, null, ref order);
            if (order != null)
            {
                // Only pending orders are marked for editing. Orders in any other status keep the
                // Action they were returned with.
                if (order.RestuOrderStatusIdFK == (int)enRestuOrderStatus.Pending)
                {
                    order.Action = ElteRio.Common.enAction.Edit;
                }
                // The account id is taken from the row's AccountIdFK column and becomes an empty
                // string if it cannot be converted.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
            }

            // Each branch selects the main tab, loads the order into that tab's sale screen, and
            // then shows the order-screen sub-tab. A source type that matches none of the four
            // branches changes no tab.
            if (dbOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.TakeAway)
            {
                ctrlTabMain.SelectedTab = tabTakeAway;
                ctrlSaleScreenTakeAway.SetRestuOrder(order, account, null, null);
                ctrlTabTakeAway.SelectedTab = tabTakeAwayOrderScreen;

            }
            else
            if (dbOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.Delivery)
            {
                ctrlTabMain.SelectedTab = tabDelivery;
                // Delivery details are looked up by order id, and the address is fetched only when
                // details were found.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, dbOrder.RestuOrderIdPK, ref deliveryDetails);
                if (deliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(deliveryDetails.OrderDeliveryAddressIdFK, ref deliveryAddress);
                }

                // Without an account, the name and number are blank. A missing driver name becomes
                // an empty string.
                if (account != null)
                {
                    SetOrderDeliveryAddress(account.AccountName, account.AccountNumber, deliveryDetails?.DeliveredByFullName ?? "", deliveryAddress);
                }
                else
                {
                    SetOrderDeliveryAddress("", "" ,deliveryDetails?.DeliveredByFullName ?? "", deliveryAddress);
                }
                ctrlSaleScreenDelivery.SetRestuOrder(order, account, deliveryDetails, deliveryAddress);
                ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;

            }
            else
            if (dbOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.DineIn)
            {
                ctrlTabMain.SelectedTab = tabDineIn;
                ctrlSaleScreenDineIn.SetRestuOrder(order, account, null, null);
                ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;

            }
            else
            if (dbOrder.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.RoomService)
            {
                ctrlTabMain.SelectedTab = tabRoomService;
                ctrlSaleScreenRoomService.SetRestuOrder(order, account, null, null);
                ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
            }
            
        }

        private void GridAllOrders__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click behaves exactly like the view button.
            GridAllOrders__OnViewButtonClicked(_RowIndex, _RowData);
        }

        #endregion

        #region ISalesTerminalView Implementation
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on explicit disposal, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

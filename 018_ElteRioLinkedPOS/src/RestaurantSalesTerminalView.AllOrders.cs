/*
 * Serves the All Orders grid of the restaurant sales terminal. Filtering loads orders through the
 * linked POS client context into a DataTable, adding today's CreatedDate range when the caller
 * supplies no date filter. Viewing a row, by button or double-click, reloads the full order and
 * its account, switches the main tab to the screen for the order's source type and passes the
 * order to that screen's sale control.
 */
namespace ElteRio.LinkedPOS
{
    using ElteRio.Common;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.Windows;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    public partial class RestaurantSalesTerminalView : UserControl, ISalesTerminalView
    {
        #region Grid All Orders Controls Events

        private void GridAllOrders__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            bool showDefaultDateFilterInGridView = true;

            // With no filters, the list becomes just the default Between filter from the start to
            // the end of today.
            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }
            else if (filtersList.Exists(f => String.Compare(f.ColumnName, "CreatedDate", true) == 0))
            {
                // Any CreatedDate filter in the list replaces today's default range.
                showDefaultDateFilterInGridView = false;
            }

            if (showDefaultDateFilterInGridView)
            {
                CFilter createDFilter = new CFilter { CLRDataType = typeof(DateTime).ToString(), ColumnName = "CreatedDate", ContentType = enGridColumnContentType.Date, Operator = "Between" };
                createDFilter.Values.Add(CTypeHelper.ToStartOfDay(DateTime.Today));
                createDFilter.Values.Add(CTypeHelper.ToEndOfDay(DateTime.Today));
                // A non-null list passed by the caller receives the default filter too, so the
                // added filter stays in that list.
                filtersList.Add(createDFilter);
            }

            List<VMRestuOrder> data = new List<VMRestuOrder>();
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref data, filtersList.Transform(), true, -1);

            // The lookup takes data by ref and may set it to null, in which case dataSource keeps
            // whatever value it had on entry.
            if (data != null)
            {
                dataSource = data.ToDataTable(true);
            }
        }

        private void GridAllOrders__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
        {
            // A null row, such as a click with nothing selected, does nothing.
            if (_RowData == null) return;

            // The row's values fill a fresh RestuOrderEx; only its order id and source type are
            // read below.
            var eData = new RestuOrderEx(enRestuOrderSourceType.TakeAway).InjectFrom<RestuOrderEx>(_RowData) as VMRestuOrder;
            VMAccounts account = null;

            VMRestuOrder restuOrder = null;
            // If the order isn't found, restuOrder stays null, no account is loaded, and the
            // matching screen still receives the null order.
            CClientContext.Current.LinkedPOS.GetRestuOrder(eData.RestuOrderIdPK, null, ref restuOrder);
            if (restuOrder != null)
            {
                // A voided order is passed to the sale screen with its Action set to None.
                if (restuOrder.RestuOrderStatusIdFK == (int)enRestuOrderStatus.VoidSale) restuOrder.Action = enAction.None;
                // The account id comes from the grid row, with an empty string when the value is
                // missing.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref account);
            }

            // A source type outside the four handled here leaves every tab unchanged.
            if (eData.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.TakeAway)
            {
                this.ctrlTabMain.SelectedTab = this.tabTakeAway;
                this.ctrlSaleScreenTakeAway.SetRestuOrder(restuOrder, account);

                this.ctrlTabTakeAway.SelectedTab = this.tabTakeAwayOrderScreen;
            }
            else if (eData.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.Delivery)
            {
                this.ctrlTabMain.SelectedTab = this.tabDelivery;

                VMOrderDeliveryDetails dDetails = null;
                VMOrderDeliveryAddress deliveryAdd = null;
                // Delivery details are looked up by order id alone. The address is fetched only
                // when details exist; otherwise a null address is passed on.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, eData.RestuOrderIdPK, ref dDetails);
                if (dDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(dDetails.OrderDeliveryAddressIdFK, ref deliveryAdd);
                }
                // With no account, the name and number are blank. With no details, the deliverer
                // name is an empty string.
                if (account != null) SetOrderDeliveryAddress(account.AccountName, account.AccountNumber, dDetails?.DeliveredByFullName ?? "", deliveryAdd);
                else SetOrderDeliveryAddress(string.Empty, string.Empty, dDetails?.DeliveredByFullName ?? "", deliveryAdd);
                
                this.ctrlSaleScreenDelivery.SetRestuOrder(restuOrder, account, dDetails, deliveryAdd);

                this.ctrlTabDelivery.SelectedTab = this.tabDeliveryOrderScreen;
            }
            else if (eData.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.DineIn)
            {
                this.ctrlTabMain.SelectedTab = this.tabDineIn;
                this.ctrlSaleScreenDineIn.SetRestuOrder(restuOrder, account);

                this.ctrlTabDineIn.SelectedTab = this.tabDineInOrderScreen;
            }
            else if (eData.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.RoomService)
            {
                this.ctrlTabMain.SelectedTab = this.tabRoomService;
                this.ctrlSaleScreenRoomService.SetRestuOrder(restuOrder, account);

                this.ctrlTabRoomService.SelectedTab = this.tabRoomServiceOrderScreen;
            }
        }

        private void GridAllOrders__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
        {
            // A double-click behaves exactly like the view button.
            this.GridAllOrders__OnViewButtonClicked(_RowIndex, _RowData);
        }

        #endregion Grid All Orders Controls Events


        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and only when a
            // container was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

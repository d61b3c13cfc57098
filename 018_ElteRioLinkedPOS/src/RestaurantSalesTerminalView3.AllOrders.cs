/*
 * Handlers for the all-orders grid. The filter handler fills the grid's DataTable with restaurant
 * orders, limited to today's orders unless the caller already filters on CreatedDate. Viewing a
 * row, by button or double-click, reloads the full order and its account by the row's ids. It then
 * switches the main tab to the screen matching the order's source type and hands the data to that
 * screen's sale control, with delivery orders also loading their delivery details and address.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS
{
	public partial class RestaurantSalesTerminalView3 : UserControl, ISalesTerminalView
	{
		#region Grid Events
		private void GridAllOrders__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
		{
			// Loading Orders of only today by default
			var loadOnlyToday = true;
			// A null list is replaced by a new one and still gets the default date filter. The
			// CreatedDate check ignores case, so "createddate" also turns the default off.
			if (filtersList == null)
			{
				filtersList = new List<CFilter>();
			}
			else if (filtersList.Exists(f => string.Compare(f.ColumnName, "CreatedDate", true) == 0))
			{
				loadOnlyToday = false;
			}

			if (loadOnlyToday)
			{
				var dateFilter = new CFilter()
				{
					CLRDataType = typeof(DateTime).ToString(),
					ColumnName = "CreatedDate",
					Values = {},
					ContentType = enGridColumnContentType.Date,
					Operator = "Between"
				};
				// The two Between operands are the start and then the end of DateTime.Today. A
				// non-null caller list is changed in place by the Add below.
				dateFilter.Values.Add(((DateTime?)DateTime.Today).ToStartOfDay());
				dateFilter.Values.Add(((DateTime?)DateTime.Today).ToEndOfDay());
				filtersList.Add(dateFilter);
			}

			var listOrders = new List<VMRestuOrder>();
			CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref listOrders, filtersList.Transform(), true);
			if (listOrders != null)
			{
				// If the service leaves the list null, dataSource keeps whatever value it came in
				// with.
				dataSource = listOrders.ToDataTable(true);
			}
		}

		private void GridAllOrders__OnViewButtonClicked(int _RowIndex, DataRow _RowData)
		{
			if (_RowData == null) return;

			// The row is copied into a typed order only to read its id, source type and account;
			// the full order is fetched next.
			var rowData = new RestuOrderEx(enRestuOrderSourceType.Takeaway).InjectFrom(_RowData) as VMRestuOrder;

			VMAccounts accountInfo = null;
			VMRestuOrder restuOrder = null;
			VMOrderDeliveryDetails deliveryDetails = null;
			VMOrderDeliveryAddress deliveryAddress = null;

			CClientContext.Current.LinkedPOS.GetRestuOrder(rowData.RestuOrderIdPK, null, ref restuOrder);
			if (restuOrder != null)
			{
				//makes orders editable
				if (restuOrder.RestuOrderStatusIdFK == 0)
				{
					((ViewModelBase)restuOrder).Action = enAction.Update;
				}
				// The account is looked up only when the order loads; otherwise accountInfo stays
				// null and the sale screens receive nulls.
				CClientContext.Current.LinkedPOS.GetAccount(_RowData["AccountIdFK"].ToStr(string.Empty), ref accountInfo);
			}

			// A source type matching none of the four branches leaves every tab unchanged.
			if (rowData.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.Takeaway)
			{
				ctrlTabMain.SelectedTab = tabTakeAway;
				ctrlSaleScreenTakeAway.SetRestuOrder(restuOrder, accountInfo);
				ctrlTabTakeAway.SelectedTab = tabTakeAwayOrderScreen;
			}
			else if (rowData.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.Delivery)
			{ 
				ctrlTabMain.SelectedTab = tabDelivery;

				CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, rowData.RestuOrderIdPK, ref deliveryDetails);

				if (deliveryDetails != null)
				{
					CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(deliveryDetails.OrderDeliveryAddressIdFK, ref deliveryAddress);
				}

				// Without an account, name and number become empty strings; without delivery
				// details, the deliverer name is empty too.
				if (accountInfo != null)
				{
					SetOrderDeliveryAddress(accountInfo.AccountName, accountInfo.AccountNumber, deliveryDetails?.DeliveredByFullName ?? "", deliveryAddress);
				}
				else
				{
					SetOrderDeliveryAddress("", "", deliveryDetails?.DeliveredByFullName ?? "", deliveryAddress);
				}

				ctrlSaleScreenDelivery.SetRestuOrder(restuOrder, accountInfo, deliveryDetails, deliveryAddress);
				ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
			}
			else if (rowData.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.Dinein)
			{ 
				ctrlTabMain.SelectedTab = tabDineIn;
				ctrlSaleScreenDineIn.SetRestuOrder(restuOrder, accountInfo);
				ctrlTabDineIn.SelectedTab = tabDineInOrderScreen;
			}
			else if (rowData.OrderSourceTypeIdFK == (int)enRestuOrderSourceType.RoomService)
			{
				ctrlTabMain.SelectedTab = tabRoomService;
				ctrlSaleScreenRoomService.SetRestuOrder(restuOrder, accountInfo);
				ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
			}
		}
		private void GridAllOrders__OnRowDoubleClicked(int _RowIndex, DataRow _RowData)
		{
			// Double-clicking a row behaves exactly like its view button.
			GridAllOrders__OnViewButtonClicked(_RowIndex, _RowData);
		}

		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on explicit disposal, while the base class is
			// disposed in every case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

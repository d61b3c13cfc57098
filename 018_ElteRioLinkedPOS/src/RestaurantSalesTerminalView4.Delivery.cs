/*
 * Backs the room-service and delivery tabs of the restaurant sales terminal. Each order-list grid
 * has a filter handler that appends fixed conditions (order source type, stage and Pending status)
 * to the user's filters and asks CClientContext.Current.LinkedPOS for matching orders. Each grid
 * also has an edit handler that reloads the full order, its customer and, for delivery, its
 * delivery details and address, hands them to the sale screen control and switches to the order
 * screen tab. SetOrderDeliveryAddress fills the shared rider, account, phone, mobile and address
 * fields and enables printing only while an address is shown. It is used both when a delivery
 * order is opened and when the delivery customer changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MachineLearning;
using ElteRio.Windows;

using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView4 : UserControl, ISalesTerminalView
    {

        #region Room Service
        /// <summary>
        /// Opens a room-service order from the list grid. The row is only used to recover the
        /// order's primary key and the AccountIdFK column; the full order is fetched again from the
        /// service. The sale screen and tab switch happen even when the lookup returns nothing, in
        /// which case the screen receives a null order and a null customer.
        /// </summary>
        private void ctrlRoomServiceOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;

            // Injecting the row into a fresh RestuOrderEx is just a way to read RestuOrderIdPK
            // from the DataRow with typed access.
            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData);
            VMAccounts customer = null;
            VMRestuOrder _RestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref _RestuOrder);

            if (_RestuOrder != null)
            {
                // The reloaded order is flagged enAction.Update, the counterpart of the
                // enAction.Add used for newly built records in this class.
                _RestuOrder.Action = enAction.Update;
                // The customer id comes straight from the row's AccountIdFK column, converted to a
                // string with an empty default when the cell is null or DBNull.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref customer);
            }

            // Room-service orders carry no delivery details or address, so those two arguments are
            // passed as null.
            ctrlSaleScreenRoomService.SetRestuOrder(_RestuOrder, customer, null, null);
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the room-service kitchen grid. The grid's own filters are kept and
        /// three EqualTo filters are appended: source type RoomService, stage Kitchen and status
        /// Pending. For example, a user filter on table number ends up as four conditions sent
        /// together to GetRestuOrdersList.
        /// </summary>
        private void ctrlRoomServiceKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> allOrders = null;

            // The grid may pass no filters at all, so a list is created to hold the fixed
            // conditions.
            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderSourceType.RoomService).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.RoomService).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStage.Kitchen).ToString());
            filter.Values.Add(((int)enRestuOrderStage.Kitchen).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(filter);

            // Transform converts the CFilter list into the form the service call expects. The
            // false and -1 arguments are the same in every list handler here.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref allOrders, filtersList == null ? null : filtersList.Transform(), false, -1);

            // When the service returns no list, dataSource is left as the grid passed it rather
            // than replaced with an empty table.
            if (allOrders != null)
                dataSource = CTypeHelper.ToDataTable(allOrders, true);
        }

        /// <summary>
        /// Same flow as the room-service orders list: reload the order by key, look up the customer
        /// from the row, then show it on the room-service sale screen.
        /// </summary>
        private void ctrlRoomServiceKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;

            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData);
            VMAccounts customer = null;
            VMRestuOrder _RestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref _RestuOrder);

            if (_RestuOrder != null)
            {
                _RestuOrder.Action = enAction.Update;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref customer);
            }

            ctrlSaleScreenRoomService.SetRestuOrder(_RestuOrder, customer, null, null);
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the room-service served grid. It uses the same three conditions as the
        /// kitchen grid, except that the stage is Served instead of Kitchen.
        /// </summary>
        private void ctrlRoomServiceServedOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> allOrders = null;

            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderSourceType.RoomService).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.RoomService).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStage.Served).ToString());
            filter.Values.Add(((int)enRestuOrderStage.Served).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref allOrders, filtersList == null ? null : filtersList.Transform(), false, -1);

            if (allOrders != null)
                dataSource = CTypeHelper.ToDataTable(allOrders, true);
        }

        /// <summary>
        /// Same flow as the other room-service edit handlers, here for rows picked from the served
        /// grid.
        /// </summary>
        private void ctrlRoomServiceServedOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;

            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData);
            VMAccounts customer = null;
            VMRestuOrder _RestuOrder = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref _RestuOrder);

            if (_RestuOrder != null)
            {
                _RestuOrder.Action = enAction.Update;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref customer);
            }

            ctrlSaleScreenRoomService.SetRestuOrder(_RestuOrder, customer, null, null);
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }
        #endregion
        #region Delivery

        /// <summary>
        /// Refreshes only the list on the tab just selected, so its page reflects orders whose
        /// stage or status changed while another tab was showing. Selecting any other tab, such as
        /// the order screen, refreshes nothing.
        /// </summary>
        private void ctrlTabDelivery_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabDelivery.SelectedTab == tabDeliveryOrdersList)
                ctrlDeliveryOrdersList.RefreshCurrentPage();
            else if (ctrlTabDelivery.SelectedTab == tabDeliveryKitchen)
                ctrlDeliveryKitchenOrdersList.RefreshCurrentPage();
            else if (ctrlTabDelivery.SelectedTab == tabDeliveryDelivery)
                ctrlDeliveryDeliveryOrdersList.RefreshCurrentPage();
        }

        /// <summary>
        /// Runs when the delivery sale screen picks a customer. It stores the customer, makes sure
        /// the customer has at least one saved delivery address when contact data exists, and then
        /// lets the user choose an address in a dialog. The customer is dereferenced without a
        /// check, so callers must pass a non-null account.
        /// </summary>
        private void ctrlSaleScreenDelivery_OnCustomerChanged(VMAccounts _Customer)
        {
            ctrlSaleScreenDelivery.Customer = _Customer;

            List<VMOrderDeliveryAddress> addresses = null;
            // The saved addresses are read only to decide whether one must be seeded from the
            // customer record; the dialog below loads its own list.
            CClientContext.Current.LinkedPOS.GetOrderDeliveryAddressesList(_Customer.AccountIdPK, ref addresses);
            if (addresses == null || addresses.Count == 0)
            {
                //Set the address from the customer
                if (!(string.IsNullOrWhiteSpace(_Customer.Phone) && string.IsNullOrWhiteSpace(_Customer.Mobile) && string.IsNullOrWhiteSpace(_Customer.PostalAddress)))
                {
                    VMOrderDeliveryAddress _Address = new VMOrderDeliveryAddress()
                    {
                        Action = enAction.Add,
                        OrderDeliveryAddressIdPK = Guid.NewGuid().ToString(),
                        AccountIdFK = _Customer.AccountIdPK,
                        Phone = _Customer.Phone,
                        Mobile = _Customer.Mobile,
                        Address = _Customer.PostalAddress,
                        City = _Customer.City,
                        StateOrProvince = _Customer.StateOrProvince,
                        ZipCode = _Customer.ZipCode,
                        CountryISOFK = _Customer.CountryISOFK
                    };

                    // A failed save stops the handler before the dialog opens, so the user never
                    // picks from a list missing the seeded address.
                    enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveUpdateOrderDeliveryAddress(_Address);
                    if (retCode != enReturnCode.Success)
                    {
                        // The message map is looked up by the current language and the return
                        // code. When it only yields the generic unknown-error text (compared
                        // ignoring case), the locale text for the code name is used alone;
                        // otherwise msgText is passed along with the code name.
                        string msgText = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                        if (String.Compare(msgText, "Unknown error occurred.", true) == 0)
                            Msg.Err(CLocale.GetTextByName(retCode.ToString()));
                        else
                            Msg.Err(CLocale.GetTextByName(retCode.ToString(), msgText));

                        return;
                    }
                }
            }

            // The dialog is owned by the containing form and disposed when the using block ends.
            // It is seeded with the account id, number and name so it can list that customer's
            // addresses.
            using (DeliveryAddressListDialog dlg = new DeliveryAddressListDialog() { AccountId = _Customer.AccountIdPK, AccountNumber = _Customer.AccountNumber, AccountName = _Customer.AccountName })
            {
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The address chosen in the dialog goes onto the sale screen first, and the
                    // same object is then rendered into the delivery fields. Cancelling leaves
                    // both untouched.
                    ctrlSaleScreenDelivery.OrderDeliveryAddress = dlg.OrderDeliveryAddress;
                    // No rider is known for a newly chosen address, so an empty rider name is
                    // shown.
                    SetOrderDeliveryAddress(_Customer.AccountName, _Customer.AccountNumber, string.Empty, ctrlSaleScreenDelivery.OrderDeliveryAddress);
                }
            }
        }

        /// <summary>
        /// Supplies rows for the main delivery orders list. Only source type Delivery and status
        /// Pending are added, with no stage condition. Pending delivery orders at every stage
        /// therefore appear here, including those also shown on the kitchen and delivery tabs.
        /// </summary>
        private void ctrlDeliveryOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> allOrders = null;

            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderSourceType.Delivery).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.Delivery).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref allOrders, filtersList == null ? null : filtersList.Transform(), false, -1);

            if (allOrders != null)
                dataSource = CTypeHelper.ToDataTable(allOrders, true);
        }

        /// <summary>
        /// Opens a delivery order from the main list. It reloads the order by key, then the
        /// customer, then the order's delivery details, then the address those details point to.
        /// Each later lookup is skipped when its input is missing, and the results fill both the
        /// delivery fields and the delivery sale screen.
        /// </summary>
        private void ctrlDeliveryOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;

            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Delivery), _RowData);
            VMAccounts customer = null;
            VMRestuOrder _RestuOrder = null;
            VMOrderDeliveryDetails _OrderDeliveryDetails = null;
            VMOrderDeliveryAddress _OrderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref _RestuOrder);

            if (_RestuOrder != null)
            {
                _RestuOrder.Action = enAction.Update;
                // Unlike the room-service handlers, the customer id is read from the injected
                // object rather than directly from the row.
                CClientContext.Current.LinkedPOS.GetAccount(restuOrder.AccountIdFK, ref customer);
                // Details are looked up by order id, with null passed as the first argument.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, restuOrder.RestuOrderIdPK, ref _OrderDeliveryDetails);

                // The address key lives on the delivery details, so an order without details shows
                // no address. SetOrderDeliveryAddress then clears the fields and disables
                // printing.
                if (_OrderDeliveryDetails != null)
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(_OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref _OrderDeliveryAddress);

                // Without a customer, the name and number are blank while the rider and address
                // still show. The rider name falls back to an empty string when there are no
                // details or the name is null.
                if (customer != null)
                    SetOrderDeliveryAddress(customer.AccountName, customer.AccountNumber, _OrderDeliveryDetails?.DeliveredByFullName ?? "", _OrderDeliveryAddress);
                else
                    SetOrderDeliveryAddress("", "", _OrderDeliveryDetails?.DeliveredByFullName ?? "", _OrderDeliveryAddress);
            }

            // This is called even when the order was not found, passing nulls for everything
            // loaded above.
            ctrlSaleScreenDelivery.SetRestuOrder(_RestuOrder, customer, _OrderDeliveryDetails, _OrderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the delivery kitchen grid: source type Delivery, stage Kitchen, status
        /// Pending.
        /// </summary>
        private void ctrlDeliveryKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> allOrders = null;

            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderSourceType.Delivery).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.Delivery).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStage.Kitchen).ToString());
            filter.Values.Add(((int)enRestuOrderStage.Kitchen).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref allOrders, filtersList == null ? null : filtersList.Transform(), false, -1);

            if (allOrders != null)
                dataSource = CTypeHelper.ToDataTable(allOrders, true);
        }

        /// <summary>
        /// Same load chain as the main delivery list edit handler: order, customer, delivery
        /// details, then address. Rows come from the kitchen grid.
        /// </summary>
        private void ctrlDeliveryKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;

            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Delivery), _RowData);
            VMAccounts customer = null;
            VMRestuOrder _RestuOrder = null;
            VMOrderDeliveryDetails _OrderDeliveryDetails = null;
            VMOrderDeliveryAddress _OrderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref _RestuOrder);

            if (_RestuOrder != null)
            {
                _RestuOrder.Action = enAction.Update;
                CClientContext.Current.LinkedPOS.GetAccount(restuOrder.AccountIdFK, ref customer);
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, restuOrder.RestuOrderIdPK, ref _OrderDeliveryDetails);

                if (_OrderDeliveryDetails != null)
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(_OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref _OrderDeliveryAddress);

                if (customer != null)
                    SetOrderDeliveryAddress(customer.AccountName, customer.AccountNumber, _OrderDeliveryDetails?.DeliveredByFullName ?? "", _OrderDeliveryAddress);
                else
                    SetOrderDeliveryAddress("", "", _OrderDeliveryDetails?.DeliveredByFullName ?? "", _OrderDeliveryAddress);
            }

            ctrlSaleScreenDelivery.SetRestuOrder(_RestuOrder, customer, _OrderDeliveryDetails, _OrderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the delivery-stage grid: source type Delivery, stage
        /// ConfirmAndWaitForPayment, status Pending.
        /// </summary>
        private void ctrlDeliveryDeliveryOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> allOrders = null;

            if (filtersList == null)
                filtersList = new List<CFilter>();

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderSourceType.Delivery).ToString());
            filter.Values.Add(((int)enRestuOrderSourceType.Delivery).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            // The delivery tab lists orders at the ConfirmAndWaitForPayment stage, the delivery
            // stage an order reaches when it is sent out.
            filter.Values.Add(((int)enRestuOrderStage.ConfirmAndWaitForPayment).ToString());
            filter.Values.Add(((int)enRestuOrderStage.ConfirmAndWaitForPayment).ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = "EqualTo"
            };
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filter.Values.Add(((int)enRestuOrderStatus.Pending).ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref allOrders, filtersList == null ? null : filtersList.Transform(), false, -1);

            if (allOrders != null)
                dataSource = CTypeHelper.ToDataTable(allOrders, true);
        }

        /// <summary>
        /// Same load chain as the other delivery edit handlers, for rows picked from the
        /// delivery-stage grid.
        /// </summary>
        private void ctrlDeliveryDeliveryOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
                return;

            VMRestuOrder restuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Delivery), _RowData);
            VMAccounts customer = null;
            VMRestuOrder _RestuOrder = null;
            VMOrderDeliveryDetails _OrderDeliveryDetails = null;
            VMOrderDeliveryAddress _OrderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref _RestuOrder);

            if (_RestuOrder != null)
            {
                _RestuOrder.Action = enAction.Update;
                CClientContext.Current.LinkedPOS.GetAccount(restuOrder.AccountIdFK, ref customer);
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, restuOrder.RestuOrderIdPK, ref _OrderDeliveryDetails);

                if (_OrderDeliveryDetails != null)
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(_OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref _OrderDeliveryAddress);

                if (customer != null)
                    SetOrderDeliveryAddress(customer.AccountName, customer.AccountNumber, _OrderDeliveryDetails?.DeliveredByFullName ?? "", _OrderDeliveryAddress);
                else
                    SetOrderDeliveryAddress("", "", _OrderDeliveryDetails?.DeliveredByFullName ?? "", _OrderDeliveryAddress);
            }

            ctrlSaleScreenDelivery.SetRestuOrder(_RestuOrder, customer, _OrderDeliveryDetails, _OrderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Renders a delivery address into the delivery info fields. It keeps btnPrintDeliveryOrder
        /// enabled only while an address is displayed.
        /// </summary>
        private void SetOrderDeliveryAddress(string _AccountName, string _AccountNumber, string _DeliveryRider, VMOrderDeliveryAddress _OrderDeliveryAddress)
        {
            // With no address every field is blanked and printing is disabled, so stale data from
            // a previously opened order cannot remain on screen.
            if (_OrderDeliveryAddress == null)
            {
                fldDeliveryRider._Value = "";
                fldAccountNumber._Value = "";
                fldPhoneNumber._Value = "";
                fldMobileNumber._Value = "";
                fldAddress._Value = "";
                btnPrintDeliveryOrder.Enabled = false;
                return;
            }

            // Null inputs are shown as empty strings, so the fields never receive null.
            fldDeliveryRider._Value = _DeliveryRider ?? "";
            fldAccountNumber._Value = _AccountNumber ?? "";
            fldPhoneNumber._Value = _OrderDeliveryAddress.Phone ?? "";
            fldMobileNumber._Value = _OrderDeliveryAddress.Mobile ?? "";

            // Each non-blank part is appended as a localized label, " : ", the value and a comma,
            // in a fixed order from flat or house to country. For example, FlatOrHouse "12" and
            // City "Springfield" with everything else blank give "<flat label> : 12,<city label> :
            // Springfield,", with no space between parts and a trailing comma.
            StringBuilder addressText = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.FlatOrHouse))
                addressText.AppendFormat("{0} : {1},", CLocale.GetTextByName("FLAT_OR_HOUSE"), _OrderDeliveryAddress.FlatOrHouse);

            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.AreaOrBlock))
                addressText.AppendFormat("{0} : {1},", CLocale.GetTextByName("AREA_OR_BLOCK"), _OrderDeliveryAddress.AreaOrBlock);

            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.Address))
                addressText.AppendFormat("{0} : {1},", CLocale.GetTextByName("ADDRESS"), _OrderDeliveryAddress.Address);

            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.City))
                addressText.AppendFormat("{0} : {1},", CLocale.GetTextByName("CITY"), _OrderDeliveryAddress.City);

            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.StateOrProvince))
                addressText.AppendFormat("{0} : {1},", CLocale.GetTextByName("STATE_OR_PROVINCE"), _OrderDeliveryAddress.StateOrProvince);

            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.ZipCode))
                addressText.AppendFormat("{0} : {1},", CLocale.GetTextByName("ZIP_POSTAL_CODE"), _OrderDeliveryAddress.ZipCode);

            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.CountryName))
                addressText.AppendFormat("{0} : {1},", CLocale.GetTextByName("COUNTRY"), _OrderDeliveryAddress.CountryName);

            fldAddress._Value = addressText.ToString();

            addressText.Clear();
            addressText.Length = 0;
            addressText = null;

            // Printing is allowed only once an address has been rendered; the null branch above is
            // the only place that turns it off.
            btnPrintDeliveryOrder.Enabled = true;
        }

        /// <summary>
        /// Printing is delegated to the delivery sale screen. The button is enabled only after
        /// SetOrderDeliveryAddress has shown an address.
        /// </summary>
        private void btnPrintDeliveryOrder_Click(object sender, EventArgs e)
        {
            ctrlSaleScreenDelivery.PrintDeliveryOrderForRider();
        }

        #endregion

        /// <summary>
        /// The initial load reuses the filter handler with no user filters and images off, so
        /// loading and filtering share one code path.
        /// </summary>
        private void GridAllOrders__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridAllOrders__OnGridViewFilter(null, false, ref dataSource);
        }
    }
}

/*
 * Backs the room-service and delivery tabs of the sales terminal. Each grid filter handler adds
 * fixed order-source, stage and status filters to the grid's own filters, fetches matching orders
 * through CClientContext.Current.LinkedPOS and returns them as a DataTable. Each edit handler
 * reloads the clicked order by its key and marks it for editing. It then passes the order to the
 * tab's sale screen control and switches to the order-screen tab; delivery edits also fetch the
 * account, delivery details and address. When the delivery customer changes, an address is created
 * from the account's contact fields if the account has none, and the user then picks one in a
 * dialog. SetOrderDeliveryAddress writes the shared summary fields and the print button's enabled
 * state, which later edits, address picks and the print button depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using System.Data.SqlClient;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    partial class RestaurantSalesTerminalView
    {
        /// <summary>
        /// Opens a room-service order from the main list. The row is mapped onto a RestuOrderEx
        /// only to read its RestuOrderIdPK; the full order is then fetched from the server. The
        /// customer ID comes straight from the row's "AccountIdFK" column. If the server returns no
        /// order, SetRestuOrder still gets a null order and null customer, and the tab still
        /// switches.
        /// </summary>
        private void ctrlRoomServiceOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null) { return; }
            // The RoomService source type is set on the target object before the row values are
            // copied onto it.
            VMRestuOrder _RestuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.RoomService), _RowData);
            VMAccounts _Customer = null;
            VMRestuOrder _RosResult = null;
            {
                // The second argument is passed as null; only the order key drives this lookup.
                CClientContext.Current.LinkedPOS.GetRestuOrder(_RestuOrder.RestuOrderIdPK, null, ref _RosResult);
                if (_RosResult != null)
                {
                    // The account lookup is skipped when the order was not found, so the customer
                    // stays null in that case.
                    _RosResult.Action = enAction.Edit;
                    // A missing row value falls back to the string.Empty given here, so the lookup
                    // never receives null.
                    CClientContext.Current.LinkedPOS.GetAccount(_RowData["AccountIdFK"].ToStr(string.Empty), ref _Customer);
                }
            }

            // Hands the loaded order and customer to the room-service sale screen before showing
            // it, so the screen already has the data when it appears.
            ctrlSaleScreenRoomService.SetRestuOrder(_RosResult, _Customer);

            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the room-service kitchen list. Three equality filters are appended to
        /// the list that was passed in, not to a copy: source type "3", stage "1" and status "0".
        /// Any filters the grid already holds are kept and combined with them.
        /// </summary>
        private void ctrlRoomServiceKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _List = null;
            // A null list is replaced here, so the Transform call below always runs on a list with
            // at least these three filters.
            if (filtersList == null) { filtersList = new List<CFilter>(); }
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "OrderSourceTypeIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "3" } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStageIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "1" } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStatusIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "0" } });

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref _List, filtersList?.Transform());
            // When the server returns no list, dataSource is left as the caller passed it rather
            // than set to an empty table.
            if (_List != null)
            {
                dataSource = _List.ToDataTable();
            }
        }

        /// <summary>
        /// Same flow as the main room-service list's edit handler. It reloads the order by key,
        /// marks it Edit, looks up the account from the row's "AccountIdFK", then loads it into the
        /// room-service sale screen and switches tabs.
        /// </summary>
        private void ctrlRoomServiceKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null) { return; }
            VMRestuOrder _RestuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.RoomService), _RowData);
            VMAccounts _Customer = null;
            VMRestuOrder _RosResult = null;
            {
                CClientContext.Current.LinkedPOS.GetRestuOrder(_RestuOrder.RestuOrderIdPK, null, ref _RosResult);
                if (_RosResult != null)
                {
                    _RosResult.Action = enAction.Edit;
                    CClientContext.Current.LinkedPOS.GetAccount(_RowData["AccountIdFK"].ToStr(string.Empty), ref _Customer);
                }
            }

            ctrlSaleScreenRoomService.SetRestuOrder(_RosResult, _Customer);

            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the room-service served list. It uses the same source type "3" and
        /// status "0" filters as the kitchen list, but stage "4" instead of "1", so the two grids
        /// show different stages of the same kind of order.
        /// </summary>
        private void ctrlRoomServiceServedOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _List = null;
            if (filtersList == null) { filtersList = new List<CFilter>(); }
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "OrderSourceTypeIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "3" } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStageIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "4" } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStatusIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "0" } });

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref _List, filtersList?.Transform());
            if (_List != null)
            {
                dataSource = _List.ToDataTable();
            }
        }

        /// <summary>
        /// Same flow as the other room-service edit handlers, for rows of the served list.
        /// </summary>
        private void ctrlRoomServiceServedOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null) { return; }
            VMRestuOrder _RestuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.RoomService), _RowData);
            VMAccounts _Customer = null;
            VMRestuOrder _RosResult = null;
            {
                CClientContext.Current.LinkedPOS.GetRestuOrder(_RestuOrder.RestuOrderIdPK, null, ref _RosResult);
                if (_RosResult != null)
                {
                    _RosResult.Action = enAction.Edit;
                    CClientContext.Current.LinkedPOS.GetAccount(_RowData["AccountIdFK"].ToStr(string.Empty), ref _Customer);
                }
            }

            ctrlSaleScreenRoomService.SetRestuOrder(_RosResult, _Customer);

            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Refreshes only the grid on the newly selected delivery tab, so each list shows current
        /// server data when it is shown. Selecting any other tab, such as the order screen,
        /// triggers no refresh.
        /// </summary>
        private void ctrlTabDelivery_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabDelivery.SelectedTab == tabDeliveryOrdersList)
            {
                ctrlDeliveryOrdersList.RefreshCurrentPage();
            } else if (ctrlTabDelivery.SelectedTab == tabDeliveryKitchen)
            {
                ctrlDeliveryKitchenOrdersList.RefreshCurrentPage();
            } else if (ctrlTabDelivery.SelectedTab == tabDeliveryDelivery)
            {
                ctrlDeliveryDeliveryOrdersList.RefreshCurrentPage();
            }

        }

        /// <summary>
        /// Runs when the delivery sale screen reports a new customer. The customer is stored on the
        /// screen first, then the account's saved delivery addresses are read. If there are none,
        /// one is created from the account's contact fields. Unless that save fails, the
        /// address-picker dialog is then shown.
        /// </summary>
        private void ctrlSaleScreenDelivery_OnCustomerChanged(VMAccounts _Customer)
        {
            ctrlSaleScreenDelivery.Customer = _Customer;

            List<VMOrderDeliveryAddress> _AddressList = null;
            CClientContext.Current.LinkedPOS.GetOrderDeliveryAddressesList(_Customer.AccountIdPK, ref _AddressList);

            // The auto-created address is only made when the account has no address yet. It also
            // needs at least one of phone, mobile or postal address to be non-blank. Example: an
            // account with only a mobile number gets one address carrying that mobile number, with
            // its city, state, zip and country fields copied as they are.
            if (_AddressList == null || _AddressList.Count == 0)
            {
                // Save new address
                if (!String.IsNullOrWhiteSpace(_Customer.Phone) || !String.IsNullOrWhiteSpace(_Customer.Mobile) || !String.IsNullOrWhiteSpace(_Customer.PostalAddress))
                {
                    VMOrderDeliveryAddress _OrderDeliveryAddress = new VMOrderDeliveryAddress()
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
                    // A return code other than OK stops the whole handler, so the picker dialog is
                    // not shown after a failed save.
                    enReturnCode _ReturnCode = CClientContext.Current.LinkedPOS.SaveUpdateOrderDeliveryAddress(_OrderDeliveryAddress);
                    if (_ReturnCode != enReturnCode.OK)
                    {
                        // The message is looked up by the current UI language's two-letter code
                        // and the return code.
                        string _ServerLocalizedMessage = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, _ReturnCode];
                        // The comparison ignores case. When the mapped text is the generic
                        // unknown-error text, only the return code's name is used for the
                        // localized message. Otherwise the server message is passed to
                        // GetTextByName as a second argument.
                        if (String.Compare(_ServerLocalizedMessage, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(_ReturnCode.ToString().GetTextByName());
                        } else
                        {
                            Msg.Err(_ReturnCode.ToString().GetTextByName(_ServerLocalizedMessage));
                        }
                        return;
                    }
                }
            }


            // The dialog is scoped to this account's ID, number and name. It opens whether the
            // account already had addresses, one was just created, or none could be created
            // because all contact fields were blank.
            using (DeliveryAddressListDialog _Dlg = new DeliveryAddressListDialog() { AccountId = _Customer.AccountIdPK, AccountNumber = _Customer.AccountNumber, AccountName = _Customer.AccountName })
            {
                // Only an OK result changes anything; cancelling leaves the screen's current
                // delivery address and summary fields as they were.
                if (_Dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    ctrlSaleScreenDelivery.OrderDeliveryAddress = _Dlg.OrderDeliveryAddress;
                    // The rider argument is empty because a newly chosen address has no rider
                    // assigned yet.
                    SetOrderDeliveryAddress(_Customer.AccountName, _Customer.AccountNumber, string.Empty, ctrlSaleScreenDelivery.OrderDeliveryAddress);
                }
            }
        }

        /// <summary>
        /// Supplies rows for the main delivery list. It filters by the DeliveryService source type
        /// and status "0" but adds no stage filter, so orders at every stage are included. This
        /// differs from the kitchen and delivery grids.
        /// </summary>
        private void ctrlDeliveryOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _List = null;
            if (filtersList == null) { filtersList = new List<CFilter>(); }
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "OrderSourceTypeIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { ((int)enRestuOrderSourceType.DeliveryService).ToString() } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStatusIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "0" } });

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref _List, filtersList?.Transform());
            if (_List != null)
            {
                dataSource = _List.ToDataTable();
            }
        }

        /// <summary>
        /// Opens a delivery order. After the order is found, it loads the account, then the order's
        /// delivery details, and then the address those details point to. The summary fields are
        /// filled and everything goes to the delivery sale screen. If the order is not found, the
        /// summary fields keep their previous values while the screen receives nulls.
        /// </summary>
        private void ctrlDeliveryOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null) { return; }
            VMRestuOrder _RestuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DeliveryService), _RowData);
            VMAccounts _Customer = null;
            VMRestuOrder _RosResult = null;
            VMOrderDeliveryDetails _OrderDeliveryDetails = null;
            VMOrderDeliveryAddress _OrderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(_RestuOrder.RestuOrderIdPK, null, ref _RosResult);
            if (_RosResult != null)
            {
                _RosResult.Action = enAction.Edit;
                // Unlike the room-service handlers, the account key is read from the mapped
                // RestuOrderEx rather than directly from the row.
                CClientContext.Current.LinkedPOS.GetAccount(_RestuOrder.AccountIdFK, ref _Customer);
                // Details are looked up by order key with the first argument null; the address
                // lookup below needs the key they return.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, _RestuOrder.RestuOrderIdPK, ref _OrderDeliveryDetails);
                // Without delivery details there is no address key, so the address stays null.
                // SetOrderDeliveryAddress then clears the summary fields and disables printing.
                if (_OrderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(_OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref _OrderDeliveryAddress);
                }
                // When the account is missing, empty name and number are passed so the account
                // number field is blanked rather than left from a previous order.
                if (_Customer != null)
                {
                    SetOrderDeliveryAddress(_Customer.AccountName, _Customer.AccountNumber, _OrderDeliveryDetails?.DeliveredByFullName , _OrderDeliveryAddress);
                } else
                {
                    SetOrderDeliveryAddress("", "", _OrderDeliveryDetails?.DeliveredByFullName, _OrderDeliveryAddress);
                }
            }

            // Receives all four objects, any of which may be null depending on which lookups above
            // succeeded.
            ctrlSaleScreenDelivery.SetRestuOrder(_RosResult, _Customer, _OrderDeliveryDetails, _OrderDeliveryAddress);

            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the delivery kitchen grid. It uses the DeliveryService source type,
        /// stage "1" and status "0", the same stage and status values as the room-service kitchen
        /// grid.
        /// </summary>
        private void ctrlDeliveryKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _List = null;
            if (filtersList == null) { filtersList = new List<CFilter>(); }
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "OrderSourceTypeIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { ((int)enRestuOrderSourceType.DeliveryService).ToString() } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStageIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "1" } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStatusIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "0" } });

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref _List, filtersList?.Transform());
            if (_List != null)
            {
                dataSource = _List.ToDataTable();
            }
        }

        /// <summary>
        /// Same flow as the main delivery list's edit handler, for rows of the delivery kitchen
        /// grid.
        /// </summary>
        private void ctrlDeliveryKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null) { return; }
            VMRestuOrder _RestuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DeliveryService), _RowData);
            VMAccounts _Customer = null;
            VMRestuOrder _RosResult = null;
            VMOrderDeliveryDetails _OrderDeliveryDetails = null;
            VMOrderDeliveryAddress _OrderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(_RestuOrder.RestuOrderIdPK, null, ref _RosResult);
            if (_RosResult != null)
            {
                _RosResult.Action = enAction.Edit;
                CClientContext.Current.LinkedPOS.GetAccount(_RestuOrder.AccountIdFK, ref _Customer);
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, _RestuOrder.RestuOrderIdPK, ref _OrderDeliveryDetails);
                if (_OrderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(_OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref _OrderDeliveryAddress);
                }
                if (_Customer != null)
                {
                    SetOrderDeliveryAddress(_Customer.AccountName, _Customer.AccountNumber, _OrderDeliveryDetails?.DeliveredByFullName, _OrderDeliveryAddress);
                }
                else
                {
                    SetOrderDeliveryAddress("", "", _OrderDeliveryDetails?.DeliveredByFullName, _OrderDeliveryAddress);
                }
            }

            ctrlSaleScreenDelivery.SetRestuOrder(_RosResult, _Customer, _OrderDeliveryDetails, _OrderDeliveryAddress);

            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Supplies rows for the delivery grid of the delivery tab, with the DeliveryService source
        /// type, stage "3" and status "0".
        /// </summary>
        private void ctrlDeliveryDeliveryOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> _List = null;
            if (filtersList == null) { filtersList = new List<CFilter>(); }
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "OrderSourceTypeIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { ((int)enRestuOrderSourceType.DeliveryService).ToString() } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStageIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "3" } });
            filtersList.Add(new CFilter() { CLRDataType = typeof(int).ToString(), ColumnName = "RestuOrderStatusIdFK", ContentType = enGridColumnContentType.ComboBox, Operator = "EqualTo", Values = { "0" } });

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref _List, filtersList?.Transform());
            if (_List != null)
            {
                dataSource = _List.ToDataTable();
            }
        }

        /// <summary>
        /// Same flow as the other delivery edit handlers, for rows of the delivery grid.
        /// </summary>
        private void ctrlDeliveryDeliveryOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null) { return; }
            VMRestuOrder _RestuOrder = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.DeliveryService), _RowData);
            VMAccounts _Customer = null;
            VMRestuOrder _RosResult = null;
            VMOrderDeliveryDetails _OrderDeliveryDetails = null;
            VMOrderDeliveryAddress _OrderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(_RestuOrder.RestuOrderIdPK, null, ref _RosResult);
            if (_RosResult != null)
            {
                _RosResult.Action = enAction.Edit;
                CClientContext.Current.LinkedPOS.GetAccount(_RestuOrder.AccountIdFK, ref _Customer);
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, _RestuOrder.RestuOrderIdPK, ref _OrderDeliveryDetails);
                if (_OrderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(_OrderDeliveryDetails.OrderDeliveryAddressIdFK, ref _OrderDeliveryAddress);
                }
                if (_Customer != null)
                {
                    SetOrderDeliveryAddress(_Customer.AccountName, _Customer.AccountNumber, _OrderDeliveryDetails?.DeliveredByFullName, _OrderDeliveryAddress);
                } else
                {
                    SetOrderDeliveryAddress("", "", _OrderDeliveryDetails?.DeliveredByFullName, _OrderDeliveryAddress);
                }
            }

            ctrlSaleScreenDelivery.SetRestuOrder(_RosResult, _Customer, _OrderDeliveryDetails, _OrderDeliveryAddress);

            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Fills the delivery summary fields and sets whether the rider slip can be printed. A null
        /// address clears every field and disables printing. Otherwise each null text becomes an
        /// empty string, and the address field is built from the address parts.
        /// </summary>
        private void SetOrderDeliveryAddress(string _AccountName, string _AccountNumber, string _DeliveryRider, VMOrderDeliveryAddress _OrderDeliveryAddress)
        {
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

            // Rider and account number come from the arguments, while phone and mobile come from
            // the address record rather than the account.
            fldDeliveryRider._Value = _DeliveryRider ?? ""; 
            fldAccountNumber._Value = _AccountNumber ?? "";
            fldPhoneNumber._Value = _OrderDeliveryAddress.Phone ?? "";
            fldMobileNumber._Value = _OrderDeliveryAddress.Mobile ?? "";

            // Each non-blank part is added as "label : value," in a fixed order: flat or house,
            // area or block, address, city, state or province, zip, country. Every part ends with
            // a comma, including the last, and nothing separates parts beyond that comma. Example:
            // FlatOrHouse "12" and City "X" give "<FLAT_OR_HOUSE text> : 12,<CITY text> : X,". An
            // address with every part blank yields an empty field while printing is still enabled.
            StringBuilder _AddressBuilder = new StringBuilder();
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.FlatOrHouse)) { _AddressBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("FLAT_OR_HOUSE"), _OrderDeliveryAddress.FlatOrHouse); }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.AreaOrBlock)) { _AddressBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("AREA_OR_BLOCK"), _OrderDeliveryAddress.AreaOrBlock); }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.Address)) { _AddressBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("ADDRESS"), _OrderDeliveryAddress.Address); }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.City)) { _AddressBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("CITY"), _OrderDeliveryAddress.City); }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.StateOrProvince)) { _AddressBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("STATE_OR_PROVINCE"), _OrderDeliveryAddress.StateOrProvince); }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.ZipCode)) { _AddressBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("ZIP_POSTAL_CODE"), _OrderDeliveryAddress.ZipCode); }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.CountryName)) { _AddressBuilder.AppendFormat("{0} : {1},", CLocale.GetTextByName("COUNTRY"), _OrderDeliveryAddress.CountryName); }
            fldAddress._Value = _AddressBuilder.ToString();
            // ToString has already produced a separate string, so clearing the builder does not
            // change the text stored in fldAddress.
            _AddressBuilder.Clear();
            _AddressBuilder.Length = 0;
            _AddressBuilder = null;
            // Printing is enabled only on this path, which is reached when an address object was
            // supplied.
            btnPrintDeliveryOrder.Enabled = true;
        }

        /// <summary>
        /// Printing is delegated to the delivery sale screen, which works from whatever order it
        /// currently holds.
        /// </summary>
        private void btnPrintDeliveryOrder_Click(object sender, EventArgs e)
        {
            ctrlSaleScreenDelivery.PrintDeliveryOrderForRider();
        }

        /// <summary>
        /// The initial load reuses the filter handler with no filters and includeImages set to
        /// false, whatever value the grid passes for includeImages.
        /// </summary>
        private void GridAllOrders__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridAllOrders__OnGridViewFilter(null, false, ref dataSource);
        }
    }
}

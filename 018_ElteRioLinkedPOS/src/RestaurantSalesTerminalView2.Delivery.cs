/*
 * Loads and edits restaurant orders for the room service and delivery tabs of the sales terminal.
 * Each grid's filter handler appends fixed source, stage and status filters to the grid's own
 * filters, asks the LinkedPOS service for matching orders and returns them as a DataTable. Each
 * edit handler uses the clicked row only for its order key, fetches the full order and its account
 * (and, for delivery, the delivery details and address), hands them to the matching sale screen
 * and switches to the order screen tab. On the delivery side, SetOrderDeliveryAddress fills the
 * rider and address panel and turns the print button on or off. Choosing a customer on the
 * delivery sale screen can first save a delivery address built from the customer's own contact
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MessagingClient;
using ElteRio.MessagingCommon;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView2 : UserControl, ISalesTerminalView
    {
        #region ctrlTabRoomService

        /// <summary>
        /// Opens a room service order from the orders list for editing. The grid row supplies only
        /// the order key and account key, and everything shown on the sale screen is reloaded from
        /// the service.
        /// </summary>
        private void ctrlRoomServiceOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref Boolean _ShouldRefreshGrid)
        {
            // With no row there is nothing to open, so the tab and sale screen stay as they are.
            if (_RowData == null) return;

            // Copying the row into a RestuOrderEx only gives access to RestuOrderIdPK for the
            // lookup below; this object is not passed on.
            VMRestuOrder restuOrder = new RestuOrderEx(enRestuOrderSourceType.RoomService).InjectFrom(_RowData) as VMRestuOrder;
            VMAccounts customer = null;

            VMRestuOrder restuOrder1 = null;
            // Reloads the order from the service so the sale screen gets its current state rather
            // than the grid's possibly stale row.
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref restuOrder1);
            if (restuOrder1 != null)
            {
                // Marks the loaded order as an edit so that a later save on the sale screen
                // updates it rather than adding it.
                restuOrder1.Action = enAction.Edit;

                // The account key is read straight from the row's AccountIdFK column, with
                // String.Empty when the value is missing. The account is looked up only when the
                // order was found.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref customer);
            }

            // If the order lookup returned null, the sale screen still receives a null order and a
            // null customer. The room service screen gets no delivery details or address.
            ctrlSaleScreenRoomService.SetRestuOrder(restuOrder1, customer, null, null);
            // Switching tabs after SetRestuOrder means the order screen is already filled when it
            // becomes visible.
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Supplies the room service kitchen grid. It adds three equality filters on source type,
        /// stage and status to whatever filters the grid passed, so the user's own filters narrow
        /// this set further.
        /// </summary>
        private void ctrlRoomServiceKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> list = null;
            // A null filter list from the grid is replaced with an empty one so the fixed filters
            // can still be added. When the grid passes a list, the filters are appended to that
            // same list object.
            if (filtersList == null)
                filtersList = new List<CFilter>();
            //Source Type = RoomService
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(3.ToString());
            filter.Values.Add(3.ToString());
            filtersList.Add(filter);

            //Stage Type = Fresh Orders
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(1.ToString());
            filter.Values.Add(1.ToString());
            filtersList.Add(filter);

            //Status Type = Pending
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(0.ToString());
            filter.Values.Add(0.ToString());
            filtersList.Add(filter);

            // Transform converts the CFilter list into the form GetRestuOrdersList takes; the
            // false argument is passed as is.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref list, filtersList.Transform(), false);
            // If the service returns no list, dataSource keeps whatever value the grid passed in
            // rather than being set to an empty table.
            if (list != null)
                dataSource = list.ToDataTable(true);
        }

        /// <summary>
        /// Edit handler for the room service kitchen grid. It follows the same steps as the orders
        /// list handler: reload by key, mark as edit, load the account from the row, fill the room
        /// service screen and switch to it.
        /// </summary>
        private void ctrlRoomServiceKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref Boolean _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            VMRestuOrder restuOrder = new RestuOrderEx(enRestuOrderSourceType.RoomService).InjectFrom(_RowData) as VMRestuOrder;
            VMAccounts customer = null;

            VMRestuOrder restuOrder1 = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref restuOrder1);
            if (restuOrder1 != null)
            {
                restuOrder1.Action = enAction.Edit;

                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref customer);
            }

            ctrlSaleScreenRoomService.SetRestuOrder(restuOrder1, customer, null, null);
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Supplies the room service served grid. It uses the same source and status filters as the
        /// kitchen grid and differs only in the stage value, so each order appears in at most one
        /// of these two grids.
        /// </summary>
        private void ctrlRoomServiceServedOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> list = null;
            if (filtersList == null)
                filtersList = new List<CFilter>();
            //Source Type = RoomService
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(3.ToString());
            filter.Values.Add(3.ToString());
            filtersList.Add(filter);

            //Stage Type = Served
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(4.ToString());
            filter.Values.Add(4.ToString());
            filtersList.Add(filter);

            //Status Type = Pending
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(0.ToString());
            filter.Values.Add(0.ToString());
            filtersList.Add(filter);

            // Same service call and null handling as the kitchen grid, so an empty result leaves
            // the grid's existing data source in place.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref list, filtersList.Transform(), false);
            if (list != null)
                dataSource = list.ToDataTable(true);
        }

        /// <summary>
        /// Edit handler for the served grid. Its behaviour matches the other room service edit
        /// handlers, so a change to one usually needs the same change in all three.
        /// </summary>
        private void ctrlRoomServiceServedOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref Boolean _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            VMRestuOrder restuOrder = new RestuOrderEx(enRestuOrderSourceType.RoomService).InjectFrom(_RowData) as VMRestuOrder;
            VMAccounts customer = null;

            VMRestuOrder restuOrder1 = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref restuOrder1);
            if (restuOrder1 != null)
            {
                restuOrder1.Action = enAction.Edit;

                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], String.Empty), ref customer);
            }

            ctrlSaleScreenRoomService.SetRestuOrder(restuOrder1, customer, null, null);
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        #endregion

        #region ctrlTabDelivery

        /// <summary>
        /// Reloads only the grid on the tab just selected, so a list shows current orders each time
        /// the user returns to it. Selecting the order screen tab refreshes nothing.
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
        /// Runs when a customer is chosen on the delivery sale screen. It sets the customer, makes
        /// sure at least one delivery address exists when the customer has contact data, then lets
        /// the user pick an address. _Customer must not be null, because its fields are read
        /// without a check.
        /// </summary>
        private void ctrlSaleScreenDelivery_OnCustomerChanged(VMAccounts _Customer)
        {
            // The customer is assigned before any address work, so it stays set even when saving
            // the address fails or the dialog is cancelled.
            ctrlSaleScreenDelivery.Customer = _Customer;

            List<VMOrderDeliveryAddress> orderDeliveryAddressesList = null;
            // Loads the delivery addresses already saved for this account; the result may be null
            // or empty.
            CClientContext.Current.LinkedPOS.GetOrderDeliveryAddressesList(_Customer.AccountIdPK, ref orderDeliveryAddressesList);

            if (orderDeliveryAddressesList == null || orderDeliveryAddressesList.Count == 0)
            {
                // A starter address is created only if phone, mobile or postal address has a
                // non-blank value. A customer with none of these gets no saved address and goes
                // straight to the dialog.
                if (false == String.IsNullOrWhiteSpace(_Customer.Phone) || false == String.IsNullOrWhiteSpace(_Customer.Mobile) || false == String.IsNullOrWhiteSpace(_Customer.PostalAddress))
                {
                    // The new address copies the customer's contact and location fields and gets a
                    // fresh GUID string as its key, so no server-side key is needed before saving.
                    VMOrderDeliveryAddress orderDeliveryAddress = new VMOrderDeliveryAddress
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
                    // Saves the starter address so that the dialog below can list it.
                    enReturnCode code = CClientContext.Current.LinkedPOS.SaveUpdateOrderDeliveryAddress(orderDeliveryAddress);
                    if (code != enReturnCode.OK)
                    {
                        // Looks up the message template for the return code in the current
                        // language.
                        String msgTemplate = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, code];
                        // When the template is the generic unknown-error text (compared ignoring
                        // case), only the localized name of the code is shown; otherwise the
                        // template goes to GetTextByName as its second argument.
                        if (String.Compare(msgTemplate, "Unknown error occurred.", true) == 0)
                            Msg.Err(CLocale.GetTextByName(code.ToString()), (IWin32Window)null);
                        else
                            Msg.Err(CLocale.GetTextByName(code.ToString(), msgTemplate), (IWin32Window)null);
                        // A failed save ends the handler before the dialog, so no address is
                        // picked and the rider panel is left unchanged.
                        return;
                    }
                }
                

            }

            // The dialog receives the account's id, number and name so it can list and manage that
            // account's addresses. The using block disposes the dialog once it closes.
            using (DeliveryAddressListDialog dlg = new DeliveryAddressListDialog() 
                                                        { 
                                                            AccountId = _Customer.AccountIdPK, 
                                                            AccountNumber = _Customer.AccountNumber,
                                                            AccountName = _Customer.AccountName
                                                        })
            {
                // Only an OK result changes the order's address; after a cancel, the previous
                // address and panel contents stay.
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    ctrlSaleScreenDelivery.OrderDeliveryAddress = dlg.OrderDeliveryAddress;
                    // A newly picked address has no rider yet, so the rider field is cleared while
                    // the account and address are shown.
                    SetOrderDeliveryAddress(_Customer.AccountName, _Customer.AccountNumber, String.Empty, ctrlSaleScreenDelivery.OrderDeliveryAddress);
                }
            }
        }

        /// <summary>
        /// Supplies the main delivery orders grid. Unlike the kitchen and delivery grids it adds no
        /// stage filter, so it lists delivery-source orders with the fixed status value at every
        /// stage.
        /// </summary>
        private void ctrlDeliveryOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> list = null;
            if (filtersList == null)
                filtersList = new List<CFilter>();

            //Source Type = Delivery
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(1.ToString());
            filter.Values.Add(1.ToString());
            filtersList.Add(filter);

            //Status Type = Pending
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(0.ToString());
            filter.Values.Add(0.ToString());
            filtersList.Add(filter);

            // Fetches the matching orders; when the result is null, dataSource keeps the value
            // passed in by the grid.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref list, filtersList.Transform(), false );
            if (list != null)
                dataSource = list.ToDataTable(true);
        }

        /// <summary>
        /// Opens a delivery order for editing. Besides the order and account, it loads the delivery
        /// details and the linked address, fills the rider panel, and gives all four objects to the
        /// delivery sale screen.
        /// </summary>
        private void ctrlDeliveryOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref Boolean _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            // The injected row provides both RestuOrderIdPK and AccountIdFK for the lookups below.
            VMRestuOrder restuOrder = new RestuOrderEx(enRestuOrderSourceType.Delivery).InjectFrom(_RowData) as VMRestuOrder;
            VMAccounts customer = null;
            VMRestuOrder restuOrder1 = null;
            VMOrderDeliveryDetails orderDeliveryDetails = null;
            VMOrderDeliveryAddress orderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref restuOrder1);
            if (restuOrder1 != null)
            {
                restuOrder1.Action = enAction.Edit;

                // The account key comes from the injected row object, not from the reloaded order.
                CClientContext.Current.LinkedPOS.GetAccount(restuOrder.AccountIdFK, ref customer);

                // Delivery details are looked up by order id (the first argument is null). They
                // may not exist, for example for an order that has no rider or address yet.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, restuOrder.RestuOrderIdPK, ref orderDeliveryDetails);
                if (orderDeliveryDetails != null)
                {
                    // The address is fetched only through the details' OrderDeliveryAddressIdFK,
                    // so an order without details shows no address.
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(orderDeliveryDetails.OrderDeliveryAddressIdFK, ref orderDeliveryAddress);
                }
                // Without a customer the panel gets empty name and number. The rider name falls
                // back to an empty string when details or the name are missing.
                if (customer != null)
                    SetOrderDeliveryAddress(customer.AccountName, customer.AccountNumber, orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                else
                    SetOrderDeliveryAddress("", "", orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
            }
        
            // This call is made even when the order was not found; the rider panel is then left as
            // it was, because SetOrderDeliveryAddress is only called inside the block above.
            ctrlSaleScreenDelivery.SetRestuOrder(restuOrder1, customer, orderDeliveryDetails, orderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }
        /// <summary>
        /// Supplies the delivery kitchen grid. It uses the same stage and status values as the room
        /// service kitchen grid but filters on the delivery source value instead.
        /// </summary>
        private void ctrlDeliveryKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> list = null;
            if (filtersList == null)
                filtersList = new List<CFilter>();

            //Source Type = Delivery
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(1.ToString());
            filter.Values.Add(1.ToString());
            filtersList.Add(filter);

            //Stage Type = Fresh Orders
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(1.ToString());
            filter.Values.Add(1.ToString());
            filtersList.Add(filter);

            //Status Type = Pending
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(0.ToString());
            filter.Values.Add(0.ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref list, filtersList.Transform(), false );
            if (list != null)
                dataSource = list.ToDataTable(true);
        }

        /// <summary>
        /// Edit handler for the delivery kitchen grid. It follows the same steps as the delivery
        /// orders list handler, so changes to the loading order must be made in all three delivery
        /// handlers.
        /// </summary>
        private void ctrlDeliveryKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref Boolean _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            VMRestuOrder restuOrder = new RestuOrderEx(enRestuOrderSourceType.Delivery).InjectFrom(_RowData) as VMRestuOrder;
            VMAccounts customer = null;
            VMRestuOrder restuOrder1 = null;
            VMOrderDeliveryDetails orderDeliveryDetails = null;
            VMOrderDeliveryAddress orderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref restuOrder1);
            if (restuOrder1 != null)
            {
                restuOrder1.Action = enAction.Edit;

                CClientContext.Current.LinkedPOS.GetAccount(restuOrder.AccountIdFK, ref customer);

                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, restuOrder.RestuOrderIdPK, ref orderDeliveryDetails);
                if (orderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(orderDeliveryDetails.OrderDeliveryAddressIdFK, ref orderDeliveryAddress);
                }
                if (customer != null)
                    SetOrderDeliveryAddress(customer.AccountName, customer.AccountNumber, orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                else
                    SetOrderDeliveryAddress("", "", orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
            }
        
            ctrlSaleScreenDelivery.SetRestuOrder(restuOrder1, customer, orderDeliveryDetails, orderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }
        /// <summary>
        /// Supplies the delivery grid of the delivery tab. It filters on the delivery source, the
        /// fixed status value and stage value 3.
        /// </summary>
        private void ctrlDeliveryDeliveryOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> list = null;
            if (filtersList == null)
                filtersList = new List<CFilter>();
            //Source Type = Delivery
            CFilter filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(1.ToString());
            filter.Values.Add(1.ToString());
            filtersList.Add(filter);

            // The stage filter uses the same structure as the other grids; here the value is 3.
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(3.ToString());
            filter.Values.Add(3.ToString());
            filtersList.Add(filter);

            //Status Type = Pending
            filter = new CFilter
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Text,
                Operator = "EqualTo"
            };
            filter.Values.Add(0.ToString());
            filter.Values.Add(0.ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref list, filtersList.Transform(), false );
            if (list != null)
                dataSource = list.ToDataTable(true);
        }

        /// <summary>
        /// Edit handler for the delivery grid. It loads the order, account, delivery details and
        /// address in the same order as the other delivery edit handlers and opens the delivery
        /// order screen.
        /// </summary>
        private void ctrlDeliveryDeliveryOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref Boolean _ShouldRefreshGrid)
        {
            if (_RowData == null) return;

            VMRestuOrder restuOrder = new RestuOrderEx(enRestuOrderSourceType.Delivery).InjectFrom(_RowData) as VMRestuOrder;
            VMAccounts customer = null;
            VMRestuOrder restuOrder1 = null;
            VMOrderDeliveryDetails orderDeliveryDetails = null;
            VMOrderDeliveryAddress orderDeliveryAddress = null;

            CClientContext.Current.LinkedPOS.GetRestuOrder(restuOrder.RestuOrderIdPK, null, ref restuOrder1);
            if (restuOrder1 != null)
            {
                restuOrder1.Action = enAction.Edit;

                CClientContext.Current.LinkedPOS.GetAccount(restuOrder.AccountIdFK, ref customer);

                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, restuOrder.RestuOrderIdPK, ref orderDeliveryDetails);
                if (orderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(orderDeliveryDetails.OrderDeliveryAddressIdFK, ref orderDeliveryAddress);
                }
                if (customer != null)
                    SetOrderDeliveryAddress(customer.AccountName, customer.AccountNumber, orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                else
                    SetOrderDeliveryAddress("", "", orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
            }
        
            ctrlSaleScreenDelivery.SetRestuOrder(restuOrder1, customer, orderDeliveryDetails, orderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Fills the delivery panel next to the delivery sale screen. The address object decides
        /// everything: with no address the panel is cleared and printing is disabled, otherwise the
        /// fields are filled and printing is enabled.
        /// </summary>
        private void SetOrderDeliveryAddress(string _AccountName, string _AccountNumber, string _DeliveryRider, VMOrderDeliveryAddress _OrderDeliveryAddress)
        {
            // A null address clears all fields, including rider and account number, even when
            // those arguments were given.
            if (_OrderDeliveryAddress == null)
            {
                fldDeliveryRider._Value = "";
                fldAccountNumber._Value = "";
                fldPhoneNumber._Value = "";
                fldMobileNumber._Value = "";
                fldAddress._Value = "";
                // Printing for the rider is only offered when an address is shown.
                btnPrintDeliveryOrder.Enabled = false;
                return;
            }

            // Null inputs become empty strings so the fields never receive null.
            fldDeliveryRider._Value = _DeliveryRider ?? "";
            fldAccountNumber._Value = _AccountNumber ?? "";
            fldPhoneNumber._Value = _OrderDeliveryAddress.Phone ?? "";
            fldMobileNumber._Value = _OrderDeliveryAddress.Mobile ?? "";
            // Builds one line from the non-blank address parts in a fixed order: flat, area,
            // address, city, state, zip, then country name. Each part is written as "localized
            // label : value," with no space between parts, and the last comma is kept. For
            // example, with only FlatOrHouse "12" and City "Springfield", the text is "<flat
            // label> : 12,<city label> : Springfield,".
            StringBuilder _AddressStr = new StringBuilder();
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.FlatOrHouse))
            {
                _AddressStr.AppendFormat("{0} : {1},", CLocale.GetTextByName("FLAT_OR_HOUSE"), _OrderDeliveryAddress.FlatOrHouse);
            }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.AreaOrBlock))
            {
                _AddressStr.AppendFormat("{0} : {1},", CLocale.GetTextByName("AREA_OR_BLOCK"), _OrderDeliveryAddress.AreaOrBlock);
            }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.Address))
            {
                _AddressStr.AppendFormat("{0} : {1},", CLocale.GetTextByName("ADDRESS"), _OrderDeliveryAddress.Address);
            }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.City))
            {
                _AddressStr.AppendFormat("{0} : {1},", CLocale.GetTextByName("CITY"), _OrderDeliveryAddress.City);
            }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.StateOrProvince))
            {
                _AddressStr.AppendFormat("{0} : {1},", CLocale.GetTextByName("STATE_OR_PROVINCE"), _OrderDeliveryAddress.StateOrProvince);
            }
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.ZipCode))
            {
                _AddressStr.AppendFormat("{0} : {1},", CLocale.GetTextByName("ZIP_POSTAL_CODE"), _OrderDeliveryAddress.ZipCode);
            }
            // The country is shown by its CountryName, not by the CountryISOFK code that the
            // starter address stores.
            if (!String.IsNullOrWhiteSpace(_OrderDeliveryAddress.CountryName))
            {
                _AddressStr.AppendFormat("{0} : {1},", CLocale.GetTextByName("COUNTRY"), _OrderDeliveryAddress.CountryName);
            }
            // The text is copied into the field before the builder is cleared, so clearing it
            // afterwards does not change what is displayed.
            fldAddress._Value = _AddressStr.ToString();
            _AddressStr.Clear();
            _AddressStr.Length = 0;
            _AddressStr = null;

            // Reached only when an address was given, whether or not any of its parts produced
            // text.
            btnPrintDeliveryOrder.Enabled = true;
        }

        /// <summary>
        /// Delegates printing to the delivery sale screen, which prints the order it currently
        /// holds; the button is enabled only after SetOrderDeliveryAddress has shown an address.
        /// </summary>
        private void btnPrintDeliveryOrder_Click(object sender, EventArgs e)
        {
            ctrlSaleScreenDelivery.PrintDeliveryOrderForRider();
        }

        #endregion

        /// <summary>
        /// The initial load of the all-orders grid runs through its filter handler with no user
        /// filters and no images, so the first load and later filtering take the same path.
        /// </summary>
        private void GridAllOrders__OnGridViewLoad(Boolean includeImages, ref DataTable dataSource)
        {
            GridAllOrders__OnGridViewFilter(null, false, ref dataSource);
        }
    }
}

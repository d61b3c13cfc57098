/*
 * Runs the room service and delivery tabs of the restaurant sales terminal. Each grid filter
 * handler adds fixed equality filters (order source type, usually a stage, and Pending status) to
 * the filters the grid passes in, then loads the matching orders as a DataTable. Each edit handler
 * reloads the clicked order by its key, marks it Modified, and fetches its account. The delivery
 * handlers also fetch the order's delivery details and address. The handler then gives everything
 * to the matching sale screen and switches to its order tab. The delivery sale screen
 * (ctrlSaleScreenDelivery) holds the current customer and delivery address: the customer-change
 * handler and the delivery edit handlers set them, SetOrderDeliveryAddress mirrors them into the
 * info fields, and the print button uses them.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class RestaurantSalesTerminalView3 : UserControl, ISalesTerminalView
    {
        /// <summary>
        /// Edit handler for the room service orders grid. A null row does nothing. Otherwise the
        /// row is mapped into a RestuOrderEx only to read its RestuOrderIdPK. The full order is
        /// then fetched again from LinkedPOS instead of being built from the grid's columns.
        /// </summary>
        private void ctrlRoomServiceOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            // Only RestuOrderIdPK is read from this row-mapped copy; every other value shown in
            // the editor comes from the order loaded on the next lines.
            VMRestuOrder orderTemp = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData) as VMRestuOrder;
            VMAccounts account = null;
            VMRestuOrder order = null;
            // The second argument is null and the order comes back through the ref parameter; if
            // no order is found, it stays null.
            CClientContext.Current.LinkedPOS.GetRestuOrder(orderTemp.RestuOrderIdPK, null, ref order);
            if (order != null)
            {
                // Flags the reloaded order as an existing record under edit, not a new one
                // (enAction.Modified).
                order.Action = enAction.Modified;
                // The account id comes straight from the row's AccountIdFK column, with
                // string.Empty passed as the fallback for ToStr. The account is only looked up
                // when the order was found.
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
            }

            // Called even when the order is null, so the room service sale screen receives a null
            // order and a null account. The last two arguments are null because this path loads no
            // delivery details or address.
            ctrlSaleScreenRoomService.SetRestuOrder(order, account, null, null);
            // Switching tabs after SetRestuOrder means the order screen is already filled when it
            // becomes visible.
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Filter handler for the room service kitchen grid. A null filter list is replaced by a
        /// new one. A non-null list from the grid is extended in place with three equality filters:
        /// source RoomService, stage OnKitchen, status Pending. The grid's own filters and these
        /// fixed ones are therefore sent together.
        /// </summary>
        private void ctrlRoomServiceKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> dataSourceList2 = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            // CFilter.Values holds strings, so the enum's int value is converted to text here;
            // CLRDataType tells the receiver to read it as an int.
            filter.Values.Add(enRestuOrderSourceType.RoomService.AsInt().ToString());
            filter.Values.Add(enRestuOrderSourceType.RoomService.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderStage.OnKitchen.AsInt().ToString());
            filter.Values.Add(enRestuOrderStage.OnKitchen.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filtersList.Add(filter);

            // Transform turns the CFilter list into the form GetRestuOrdersList takes. The result
            // comes back through the ref list.
            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref dataSourceList2, filtersList != null ? filtersList.Transform() : null);
            // When the lookup returns no list, dataSource is left as the grid passed it, because
            // it is a ref parameter that is not assigned on this path.
            if (dataSourceList2 != null)
            {
                dataSource = CTypeHelper.ToDataTable(dataSourceList2, true);
            }
        }

        /// <summary>
        /// Edit handler for the room service kitchen grid. It follows the same steps as the room
        /// service orders edit: reload the order by key, mark it Modified, load the account from
        /// the row's AccountIdFK, fill the room service sale screen, then show its order tab.
        /// </summary>
        private void ctrlRoomServiceKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder orderTemp = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData) as VMRestuOrder;
            VMAccounts account = null;
            VMRestuOrder order = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(orderTemp.RestuOrderIdPK, null, ref order);
            if (order != null)
            {
                order.Action = enAction.Modified;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
            }

            ctrlSaleScreenRoomService.SetRestuOrder(order, account, null, null);
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Filter handler for the room service served grid. The fixed filters are source
        /// RoomService, stage Completed and status Pending, appended to the grid's own filters.
        /// </summary>
        private void ctrlRoomServiceServedOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> dataSourceList2 = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderSourceType.RoomService.AsInt().ToString());
            filter.Values.Add(enRestuOrderSourceType.RoomService.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            // Completed is the only stage filter that differs from the kitchen grid's filters; the
            // source and status filters are the same.
            filter.Values.Add(enRestuOrderStage.Completed.AsInt().ToString());
            filter.Values.Add(enRestuOrderStage.Completed.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref dataSourceList2, filtersList != null ? filtersList.Transform() : null);
            if (dataSourceList2 != null)
            {
                dataSource = CTypeHelper.ToDataTable(dataSourceList2, true);
            }
        }

        /// <summary>
        /// Edit handler for the room service served grid. It uses the same reload, mark Modified,
        /// load account, fill sale screen and switch tab sequence as the other room service edits.
        /// </summary>
        private void ctrlRoomServiceServedOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder orderTemp = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.TakeAway), _RowData) as VMRestuOrder;
            VMAccounts account = null;
            VMRestuOrder order = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(orderTemp.RestuOrderIdPK, null, ref order);
            if (order != null)
            {
                order.Action = enAction.Modified;
                CClientContext.Current.LinkedPOS.GetAccount(CTypeHelper.ToStr(_RowData["AccountIdFK"], string.Empty), ref account);
            }

            ctrlSaleScreenRoomService.SetRestuOrder(order, account, null, null);
            ctrlTabRoomService.SelectedTab = tabRoomServiceOrderScreen;
        }

        /// <summary>
        /// Refreshes only the grid on the newly selected delivery tab, so each list shows current
        /// data when the user comes back to it. Selecting the delivery order screen tab matches
        /// none of these branches and refreshes nothing.
        /// </summary>
        private void ctrlTabDelivery_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabDelivery.SelectedTab == tabDeliveryOrdersList)
            {
                ctrlDeliveryOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabDelivery.SelectedTab == tabDeliveryKitchen)
            {
                ctrlDeliveryKitchenOrdersList.RefreshCurrentPage();
            }
            else if (ctrlTabDelivery.SelectedTab == tabDeliveryDelivery)
            {
                ctrlDeliveryDeliveryOrdersList.RefreshCurrentPage();
            }
        }

        /// <summary>
        /// Runs when the delivery sale screen reports a new customer. The customer is stored on the
        /// sale screen first. If the customer has no saved delivery addresses but has a phone,
        /// mobile or postal address, one address is created from those account fields and saved.
        /// The address dialog then opens. _Customer must be non-null because its AccountIdPK is
        /// read at once.
        /// </summary>
        private void ctrlSaleScreenDelivery_OnCustomerChanged(VMAccounts _Customer)
        {
            ctrlSaleScreenDelivery.Customer = _Customer;

            List<VMOrderDeliveryAddress> orderDeliveryAddressesList = null;
            CClientContext.Current.LinkedPOS.GetOrderDeliveryAddressesList(_Customer.AccountIdPK, ref orderDeliveryAddressesList);
            // A null list and an empty list are treated the same: both mean the customer has no
            // saved delivery address yet.
            if (orderDeliveryAddressesList == null || orderDeliveryAddressesList.Count == 0)
            {
                // If phone, mobile and postal address are all blank, nothing is created, and the
                // dialog opens with whatever addresses it loads for the account.
                if (!string.IsNullOrWhiteSpace(_Customer.Phone) || !string.IsNullOrWhiteSpace(_Customer.Mobile) || !string.IsNullOrWhiteSpace(_Customer.PostalAddress))
                {
                    // The new address gets a fresh Guid string as its key and Action Add. It
                    // copies the phone, mobile, postal address, city, state, zip and country from
                    // the account, so the dialog has at least one entry to choose.
                    VMOrderDeliveryAddress tempOrderDeliveryAddress = new VMOrderDeliveryAddress()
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

                    // The new address must be saved before the dialog opens, because the dialog is
                    // given only the account id, number and name, not this object.
                    enReturnCode retCode = CClientContext.Current.LinkedPOS.SaveUpdateOrderDeliveryAddress(tempOrderDeliveryAddress);
                    if (retCode != enReturnCode.Success)
                    {
                        // The return code is looked up in MsgMap for the current UI language's
                        // two-letter ISO code.
                        string errMsg = MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, retCode];
                        // The comparison ignores case. When the map gives only the generic
                        // unknown-error text, the localized text for the return code's name is
                        // shown. Otherwise the mapped message is passed to GetTextByName as a
                        // second argument. In both cases the handler returns without opening the
                        // dialog.
                        if (string.Compare(errMsg, "Unknown error occurred.", true) == 0)
                        {
                            Msg.Err(CLocale.GetTextByName(retCode.ToString()), null);
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName(retCode.ToString(), errMsg), null);
                        }
                        return;
                    }
                }
            }

            // The using block disposes the dialog after it closes, whichever button the user
            // pressed.
            using (DeliveryAddressListDialog dlg = new DeliveryAddressListDialog { AccountId = _Customer.AccountIdPK,
                AccountNumber = _Customer.AccountNumber, AccountName = _Customer.AccountName })
            {
                // Only OK changes anything; if the user cancels, the sale screen keeps its
                // previous delivery address and the info fields are left as they were.
                if (dlg.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The chosen address is stored on the sale screen first, and the next line
                    // reads it back from there, so the fields show exactly what the sale screen
                    // holds.
                    ctrlSaleScreenDelivery.OrderDeliveryAddress = dlg.OrderDeliveryAddress;
                    // The rider is passed as empty because an address picked here is not yet tied
                    // to any delivery details.
                    SetOrderDeliveryAddress(_Customer.AccountName, _Customer.AccountNumber, string.Empty, ctrlSaleScreenDelivery.OrderDeliveryAddress);
                }
            }
        }

        /// <summary>
        /// Filter handler for the delivery orders grid. It appends only two fixed filters, source
        /// Delivery and status Pending, with no stage filter. So this list includes pending
        /// delivery orders at every stage, while the kitchen and delivery tabs each narrow it to
        /// one stage.
        /// </summary>
        private void ctrlDeliveryOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> dataSourceList2 = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderSourceType.Delivery.AsInt().ToString());
            filter.Values.Add(enRestuOrderSourceType.Delivery.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref dataSourceList2, filtersList != null ? filtersList.Transform() : null);
            if (dataSourceList2 != null)
            {
                dataSource = CTypeHelper.ToDataTable(dataSourceList2, true);
            }
        }

        /// <summary>
        /// Edit handler for the delivery orders grid. After reloading the order by key, it loads
        /// the account, the order's delivery details and, through the details'
        /// OrderDeliveryAddressIdFK, the delivery address. It fills the info fields, then gives all
        /// four objects to the delivery sale screen and shows its order tab.
        /// </summary>
        private void ctrlDeliveryOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            // The row is mapped with the Delivery source type, and both RestuOrderIdPK and
            // AccountIdFK are read from this mapped copy below.
            VMRestuOrder orderTemp = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Delivery), _RowData) as VMRestuOrder;
            VMAccounts account = null;
            VMRestuOrder order = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(orderTemp.RestuOrderIdPK, null, ref order);
            VMOrderDeliveryDetails orderDeliveryDetails = null;
            VMOrderDeliveryAddress orderDeliveryAddress = null;
            // If no order is found, no account, details or address is loaded and the info fields
            // keep their previous values. The sale screen then receives four nulls.
            if (order != null)
            {
                order.Action = enAction.Modified;
                CClientContext.Current.LinkedPOS.GetAccount(orderTemp.AccountIdFK, ref account);
                // The details are looked up by order key; the first argument is null.
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, orderTemp.RestuOrderIdPK, ref orderDeliveryDetails);
                // The address can only be found through the details, so an order without details
                // always ends with a null address. SetOrderDeliveryAddress then clears the fields
                // and disables printing.
                if (orderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(orderDeliveryDetails.OrderDeliveryAddressIdFK, ref orderDeliveryAddress);
                }

                // Without an account, the name and number are blank, but the rider and address are
                // still shown. The rider name falls back to an empty string when there are no
                // details or no name.
                if (account != null)
                {
                    SetOrderDeliveryAddress(account.AccountName, account.AccountNumber, orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                }
                else
                {
                    SetOrderDeliveryAddress("", "", orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                }
            }

            // Runs after the info fields are filled, so both the fields and the sale screen
            // reflect the same reloaded order.
            ctrlSaleScreenDelivery.SetRestuOrder(order, account, orderDeliveryDetails, orderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Filter handler for the delivery kitchen grid. The fixed filters are source Delivery,
        /// stage OnKitchen and status Pending, added to the grid's own filters before the query.
        /// </summary>
        private void ctrlDeliveryKitchenOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> dataSourceList2 = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderSourceType.Delivery.AsInt().ToString());
            filter.Values.Add(enRestuOrderSourceType.Delivery.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderStage.OnKitchen.AsInt().ToString());
            filter.Values.Add(enRestuOrderStage.OnKitchen.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref dataSourceList2, filtersList != null ? filtersList.Transform() : null);
            if (dataSourceList2 != null)
            {
                dataSource = CTypeHelper.ToDataTable(dataSourceList2, true);
            }
        }

        /// <summary>
        /// Edit handler for the delivery kitchen grid. It uses the same sequence as the delivery
        /// orders edit: reload order, account, delivery details and address, fill the info fields,
        /// then load the delivery sale screen and show its order tab.
        /// </summary>
        private void ctrlDeliveryKitchenOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder orderTemp = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Delivery), _RowData) as VMRestuOrder;
            VMAccounts account = null;
            VMRestuOrder order = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(orderTemp.RestuOrderIdPK, null, ref order);
            VMOrderDeliveryDetails orderDeliveryDetails = null;
            VMOrderDeliveryAddress orderDeliveryAddress = null;
            if (order != null)
            {
                order.Action = enAction.Modified;
                CClientContext.Current.LinkedPOS.GetAccount(orderTemp.AccountIdFK, ref account);
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, orderTemp.RestuOrderIdPK, ref orderDeliveryDetails);
                if (orderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(orderDeliveryDetails.OrderDeliveryAddressIdFK, ref orderDeliveryAddress);
                }

                if (account != null)
                {
                    SetOrderDeliveryAddress(account.AccountName, account.AccountNumber, orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                }
                else
                {
                    SetOrderDeliveryAddress("", "", orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                }
            }

            ctrlSaleScreenDelivery.SetRestuOrder(order, account, orderDeliveryDetails, orderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Filter handler for the delivery tab's in-delivery grid. The fixed filters are source
        /// Delivery, stage Dispatched and status Pending.
        /// </summary>
        private void ctrlDeliveryDeliveryOrdersList__OnGridViewFilter(List<CFilter> filtersList, bool includeImages, ref DataTable dataSource)
        {
            List<VMRestuOrder> dataSourceList2 = null;

            if (filtersList == null)
            {
                filtersList = new List<CFilter>();
            }

            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "OrderSourceTypeIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderSourceType.Delivery.AsInt().ToString());
            filter.Values.Add(enRestuOrderSourceType.Delivery.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStageIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderStage.Dispatched.AsInt().ToString());
            filter.Values.Add(enRestuOrderStage.Dispatched.AsInt().ToString());
            filtersList.Add(filter);

            filter = new CFilter()
            {
                CLRDataType = typeof(int).ToString(),
                ColumnName = "RestuOrderStatusIdFK",
                ContentType = enGridColumnContentType.Number,
                Operator = ElteRio.DbClient.enDbFilterOperator.EqualTo.ToString()
            };
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filter.Values.Add(enRestuOrderStatus.Pending.AsInt().ToString());
            filtersList.Add(filter);

            CClientContext.Current.LinkedPOS.GetRestuOrdersList(ref dataSourceList2, filtersList != null ? filtersList.Transform() : null);
            if (dataSourceList2 != null)
            {
                dataSource = CTypeHelper.ToDataTable(dataSourceList2, true);
            }
        }

        /// <summary>
        /// Edit handler for the in-delivery grid. It uses the same reload-and-display sequence as
        /// the other two delivery edit handlers.
        /// </summary>
        private void ctrlDeliveryDeliveryOrdersList__OnEditButtonClicked(int _RowIndex, DataRow _RowData, ref bool _ShouldRefreshGrid)
        {
            if (_RowData == null)
            {
                return;
            }

            VMRestuOrder orderTemp = CValueIjector.InjectFrom<RestuOrderEx>(new RestuOrderEx(enRestuOrderSourceType.Delivery), _RowData) as VMRestuOrder;
            VMAccounts account = null;
            VMRestuOrder order = null;
            CClientContext.Current.LinkedPOS.GetRestuOrder(orderTemp.RestuOrderIdPK, null, ref order);
            VMOrderDeliveryDetails orderDeliveryDetails = null;
            VMOrderDeliveryAddress orderDeliveryAddress = null;
            if (order != null)
            {
                order.Action = enAction.Modified;
                CClientContext.Current.LinkedPOS.GetAccount(orderTemp.AccountIdFK, ref account);
                CClientContext.Current.LinkedPOS.GetOrderDeliveryDetails(null, orderTemp.RestuOrderIdPK, ref orderDeliveryDetails);
                if (orderDeliveryDetails != null)
                {
                    CClientContext.Current.LinkedPOS.GetOrderDeliveryAddress(orderDeliveryDetails.OrderDeliveryAddressIdFK, ref orderDeliveryAddress);
                }

                if (account != null)
                {
                    SetOrderDeliveryAddress(account.AccountName, account.AccountNumber, orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                }
                else
                {
                    SetOrderDeliveryAddress("", "", orderDeliveryDetails?.DeliveredByFullName ?? "", orderDeliveryAddress);
                }
            }

            ctrlSaleScreenDelivery.SetRestuOrder(order, account, orderDeliveryDetails, orderDeliveryAddress);
            ctrlTabDelivery.SelectedTab = tabDeliveryOrderScreen;
        }

        /// <summary>
        /// Fills the delivery info fields (rider, account number, phone, mobile and a one-line
        /// address) from the given values and enables the print button. A null address clears all
        /// five fields and disables printing, so the button is enabled only while an address is
        /// displayed.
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

            // Each value falls back to an empty string, so a missing phone or rider shows as
            // blank.
            fldDeliveryRider._Value = _DeliveryRider ?? "";
            fldAccountNumber._Value = _AccountNumber ?? "";
            fldPhoneNumber._Value = _OrderDeliveryAddress.Phone ?? "";
            fldMobileNumber._Value = _OrderDeliveryAddress.Mobile ?? "";

            // Builds the address from the parts that are not blank, in a fixed order: flat, area,
            // street address, city, state, zip, country. Each part appears as "localized label :
            // value,". For example, FlatOrHouse "12" and City "Springfield", with the rest blank,
            // give "<flat label> : 12,<city label> : Springfield,". If every part is blank, the
            // result is an empty string.
            StringBuilder sbAddress = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.FlatOrHouse))
            {
                sbAddress.AppendFormat("{0} : {1},", CLocale.GetTextByName("FLAT_OR_HOUSE"), _OrderDeliveryAddress.FlatOrHouse);
            }
            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.AreaOrBlock))
            {
                sbAddress.AppendFormat("{0} : {1},", CLocale.GetTextByName("AREA_OR_BLOCK"), _OrderDeliveryAddress.AreaOrBlock);
            }
            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.Address))
            {
                sbAddress.AppendFormat("{0} : {1},", CLocale.GetTextByName("ADDRESS"), _OrderDeliveryAddress.Address);
            }
            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.City))
            {
                sbAddress.AppendFormat("{0} : {1},", CLocale.GetTextByName("CITY"), _OrderDeliveryAddress.City);
            }
            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.StateOrProvince))
            {
                sbAddress.AppendFormat("{0} : {1},", CLocale.GetTextByName("STATE_OR_PROVINCE"), _OrderDeliveryAddress.StateOrProvince);
            }
            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.ZipCode))
            {
                sbAddress.AppendFormat("{0} : {1},", CLocale.GetTextByName("ZIP_POSTAL_CODE"), _OrderDeliveryAddress.ZipCode);
            }
            if (!string.IsNullOrWhiteSpace(_OrderDeliveryAddress.CountryName))
            {
                sbAddress.AppendFormat("{0} : {1},", CLocale.GetTextByName("COUNTRY"), _OrderDeliveryAddress.CountryName);
            }
            // The finished address text is copied into the field here, before the builder is
            // emptied.
            fldAddress._Value = sbAddress.ToString();
            sbAddress.Clear();
            sbAddress.Length = 0;
            sbAddress = null;

            // Printing is enabled only on this path, after an address has been shown.
            btnPrintDeliveryOrder.Enabled = true;
        }

        /// <summary>
        /// Prints the delivery order for the rider from the delivery sale screen's current order.
        /// </summary>
        private void btnPrintDeliveryOrder_Click(object sender, EventArgs e)
        {
            ctrlSaleScreenDelivery.PrintDeliveryOrderForRider();
        }

        /// <summary>
        /// The initial load runs the filter handler with a null filter list and includeImages set
        /// to false, so loading and filtering use the same query path.
        /// </summary>
        private void GridAllOrders__OnGridViewLoad(bool includeImages, ref DataTable dataSource)
        {
            GridAllOrders__OnGridViewFilter(null, false, ref dataSource);
        }
    }
}

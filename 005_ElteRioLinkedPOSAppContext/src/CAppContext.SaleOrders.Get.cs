/*
 * Builds a VMSaleOrder view model from a stored sale order, and updates a stored order's external
 * invoice number. GetSaleOrder chooses between order id and invoice number, while GetSaleOrderById
 * and GetSaleOrderByInvoiceNumber each take one key. All three then run the same steps: copy the
 * order header, add each sold line with its item details, attach delivery details and address, and
 * turn positive ledger debits into payment entries. They share m_DbContext and m_RequestContext,
 * the item caches on CAppCache.INSTANCE, and the payment type names in Cache.
 * UpdateExternalInvoiceNumber loads the order row, stamps it with CurrentUser and the current
 * time, and saves it as modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{

    /// <summary>
    /// Integration Interface for ElteRio linkedPOS, this class exposes a set of functions to interact with other types of integrations to be implemented later.
    /// </summary>
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        #region Interface Functions.   ------------------------------------------------------------ 

        /// <summary>
        /// Get Sale Order.
        /// </summary>
        /// <param name="_OrderId"></param>
        /// <param name="_InvoiceNumber"></param>
        /// <param name="_SaleOrder"></param>
        /// <returns></returns>
        public enReturnCode GetSaleOrder(ref VMSaleOrder _SaleOrder, string _OrderId = null, string _InvoiceNumber = null)
        {
            // Ret starts as Success and carries the code of the most recent database call that
            // assigns it, so the value returned at the end reflects the last step that set it.
            enReturnCode Ret = enReturnCode.Success;
            // This check rejects the case where both keys are null, empty or whitespace, so at
            // least one branch below always runs.
            if (string.IsNullOrWhiteSpace(_OrderId) && string.IsNullOrWhiteSpace(_InvoiceNumber))
            {
                // Returning here leaves the caller's _SaleOrder reference untouched, and no
                // database call is made.
                return Ret = enReturnCode.Order_IdInvalid;
            }

            // The row is pre-allocated and passed by ref, so the lookup can replace it or set it
            // to null; that is why the null check below is needed as well as the return code.
            SaleOrders saleOrders = new SaleOrders();
            // Order id takes priority: with _OrderId "A1" and _InvoiceNumber "INV-9", only the id
            // branch runs and the invoice number is ignored.
            if (string.IsNullOrWhiteSpace(_OrderId) == false)
            {
                Ret = m_DbContext.GetSaleOrderById(m_RequestContext, ref saleOrders, _OrderId, null);
            }
            else if (string.IsNullOrWhiteSpace(_InvoiceNumber) == false)
            {
                // The same database method serves both keys; passing null in the id slot and the
                // invoice number in the last slot selects the lookup by invoice number.
                Ret = m_DbContext.GetSaleOrderById(m_RequestContext, ref saleOrders, null, _InvoiceNumber);
            }

            // When the lookup fails or yields no row, _SaleOrder keeps whatever the caller passed
            // in and the failure code is returned.
            if (Ret == enReturnCode.Success && saleOrders != null)
            {
                // A new view model replaces the caller's object, so any data the caller had put on
                // _SaleOrder before the call is not carried over; header fields come from the
                // stored row.
                _SaleOrder = CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), saleOrders);
                List<SaleOrderItems> saleOrderItems = new List<SaleOrderItems>();
                // Ret is overwritten here: if fetching the lines fails, _SaleOrder already holds
                // the header but no lines, delivery or payments, and this failure code is what the
                // method returns.
                Ret = m_DbContext.GetSaleOrderItems(m_RequestContext, saleOrders.SaleOrderIdPK, false, ref saleOrderItems);
                if (Ret == enReturnCode.Success && saleOrderItems != null)
                {
                    foreach (SaleOrderItems saleOrderItem in saleOrderItems)
                    {
                        // Item details are resolved in a fixed order: sellable items cache, then
                        // sellable products cache, then the database. Each cache search scans
                        // Values linearly with a case-insensitive id compare, so an id stored as
                        // "abc" still matches "ABC".
                        VMItem VItem = CAppCache.INSTANCE.SellableItemsById.Values.FirstOrDefault(itm => string.Compare(itm.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);
                        if (VItem == null)
                        {
                            VItem = CAppCache.INSTANCE.SellableProductsById.Values.FirstOrDefault(prod => string.Compare(prod.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);
                        }
                        if (VItem == null)
                        {
                            Items itemV = null;
                            // The return code of GetItem is ignored; only whether itemV was filled
                            // decides the outcome. Nothing is cached, so an id that misses both
                            // caches costs one database read per sold line.
                            m_DbContext.GetItem(m_RequestContext, saleOrderItem.ItemIdFK, null, ref itemV, false);
                            if (itemV != null)
                            {
                                VItem = CValueIjector.InjectFrom<VMItem>(new VMItem(), itemV);
                            }
                        }


                        // The line is added even when VItem is still null, so consumers of
                        // SoldItems must allow a null Item.
                        VMSaleOrderItemSold VSOSold = CValueIjector.InjectFrom<VMSaleOrderItemSold>(new VMSaleOrderItemSold(), saleOrderItem);
                        VSOSold.Item = VItem;
                        _SaleOrder.SoldItems.Add(VSOSold);
                    }

                    OrderDeliveryDetails orderDeliveryDetails = null;
                    // The return code is not checked; the first delivery row whose OrderIdFK
                    // matches the order is used, and with no row OrderDeliveryDetails keeps its
                    // value from the new view model.
                    m_DbContext.GetFirstOrDefault(ref orderDeliveryDetails, new { OrderIdFK = _SaleOrder.SaleOrderIdPK });
                    if (orderDeliveryDetails != null)
                    {
                        _SaleOrder.OrderDeliveryDetails = CValueIjector.InjectFrom<VMOrderDeliveryDetails>(new VMOrderDeliveryDetails(), orderDeliveryDetails);
                    }

                    // The address is found through the delivery details' foreign key, so this step
                    // must run after the delivery details have been loaded.
                    if (_SaleOrder.OrderDeliveryDetails != null)
                    {
                        OrderDeliveryAddress orderDeliveryAddress = null;
                        m_DbContext.GetFirstOrDefault(ref orderDeliveryAddress, new { OrderDeliveryAddressIdPK = _SaleOrder.OrderDeliveryDetails.OrderDeliveryAddressIdFK });
                        if (orderDeliveryAddress != null)
                        {
                            _SaleOrder.OrderDeliveryAddress = CValueIjector.InjectFrom<VMOrderDeliveryAddress>(new VMOrderDeliveryAddress(), orderDeliveryAddress);
                        }
                    }

                    List<LedgerGeneral> Ledgers = null;
                    // Payment entries are keyed by the SaleOrderIdPK copied onto the view model
                    // from the stored row; the return code of this call is not checked.
                    m_DbContext.GetPaymentEntries(ref Ledgers, _SaleOrder.SaleOrderIdPK);
                    if (Ledgers != null && Ledgers.Count > 0)
                    {
                        foreach (LedgerGeneral ledger in Ledgers)
                        {
                            // Only positive debits become payments; entries with a zero or
                            // negative debit are skipped.
                            if (ledger.Debit > 0)
                            {
                                VMPaymentInfo vPaymentInfo = null;
                                // Account ids are compared case-insensitively and the first match
                                // wins. A debit to an account not in this chain leaves
                                // vPaymentInfo null and is dropped. The bank account maps to the
                                // CHEQUE mode.
                                if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Cash.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CASH };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Mobile_Money.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.MOBILEMONEY };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_EFT.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.EFT };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Debit_Cards.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.DEBITCARD };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Credit_Cards.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CREDITCARD };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Bank_Account.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CHEQUE };
                                }

                                if (vPaymentInfo != null)
                                {
                                    // The numeric payment mode is the key into Cache.PaymentTypes
                                    // for the display name.
                                    vPaymentInfo.PaymentModeName = Cache.PaymentTypes[vPaymentInfo.PaymentMode].PaymentModeName;
                                    // Each debit is treated as fully settled: a debit of 250.00
                                    // gives due, received and settled amounts of 250.00 with a
                                    // balance of 0. Two cash debits of 100 and 50 yield two
                                    // separate entries, not one of 150.
                                    vPaymentInfo.DueAmount = ledger.Debit;
                                    vPaymentInfo.ReceivedAmount = ledger.Debit;
                                    vPaymentInfo.SettledAmount = ledger.Debit;
                                    vPaymentInfo.BalAmount = 0.0m;

                                    _SaleOrder.PaymentInfoList.Add(vPaymentInfo);
                                }
                            }
                        }
                    }
                }
            }

            // This is either the code from the header lookup or, once the header was found, the
            // code from the line-items fetch.
            return Ret;
        }


        /// <summary>
        /// Get the Sale Order that belongs to the specified details.
        /// </summary>
        /// <param name="_SaleOrder"></param>
        /// <param name="_OrderId"></param>
        /// <returns></returns>
        public enReturnCode GetSaleOrderById(ref VMSaleOrder _SaleOrder, string _OrderId)
        {
            // Ret starts as Success but is replaced by the header lookup's code once the id passes
            // the null check.
            enReturnCode Ret = enReturnCode.Success;
            // Only null is rejected here; an empty or whitespace id goes on to the database
            // lookup, unlike in GetSaleOrder.
            if (_OrderId == null)
            {
                return Ret = enReturnCode.Order_IdInvalid;
            }

            SaleOrders saleOrders = new SaleOrders();
            // The invoice slot is null, so only the order id drives this lookup.
            Ret = m_DbContext.GetSaleOrderById(m_RequestContext, ref saleOrders, _OrderId, null);

            if (Ret == enReturnCode.Success && saleOrders != null)
            {
                // From here on the steps match GetSaleOrder: the header copy replaces the caller's
                // object, and the caller's object is kept only when the lookup fails.
                _SaleOrder = CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), saleOrders);
                List<SaleOrderItems> saleOrderItems = new List<SaleOrderItems>();
                // A failure here is returned even though _SaleOrder already carries the header.
                Ret = m_DbContext.GetSaleOrderItems(m_RequestContext, saleOrders.SaleOrderIdPK, false, ref saleOrderItems);
                if (Ret == enReturnCode.Success && saleOrderItems != null)
                {
                    foreach (SaleOrderItems saleOrderItem in saleOrderItems)
                    {
                        // The lookup falls from the items cache to the products cache and then to
                        // the database, matching ids without regard to case.
                        VMItem VItem = CAppCache.INSTANCE.SellableItemsById.Values.FirstOrDefault(itm => string.Compare(itm.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);
                        if (VItem == null)
                        {
                            VItem = CAppCache.INSTANCE.SellableProductsById.Values.FirstOrDefault(prod => string.Compare(prod.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);
                        }
                        if (VItem == null)
                        {
                            Items itemV = null;
                            // A null itemV after this call leaves the sold line without item
                            // details rather than stopping the loop.
                            m_DbContext.GetItem(m_RequestContext, saleOrderItem.ItemIdFK, null, ref itemV, false);
                            if (itemV != null)
                            {
                                VItem = CValueIjector.InjectFrom<VMItem>(new VMItem(), itemV);
                            }
                        }


                        // Quantity, price and other line fields come from the stored line; only
                        // Item is set by hand.
                        VMSaleOrderItemSold VSOSold = CValueIjector.InjectFrom<VMSaleOrderItemSold>(new VMSaleOrderItemSold(), saleOrderItem);
                        VSOSold.Item = VItem;
                        _SaleOrder.SoldItems.Add(VSOSold);
                    }

                    OrderDeliveryDetails orderDeliveryDetails = null;
                    // A missing delivery row is not an error; the order is returned without
                    // delivery data.
                    m_DbContext.GetFirstOrDefault(ref orderDeliveryDetails, new { OrderIdFK = _SaleOrder.SaleOrderIdPK });
                    if (orderDeliveryDetails != null)
                    {
                        _SaleOrder.OrderDeliveryDetails = CValueIjector.InjectFrom<VMOrderDeliveryDetails>(new VMOrderDeliveryDetails(), orderDeliveryDetails);
                    }

                    if (_SaleOrder.OrderDeliveryDetails != null)
                    {
                        OrderDeliveryAddress orderDeliveryAddress = null;
                        // This runs only when delivery details exist, since it needs their
                        // OrderDeliveryAddressIdFK.
                        m_DbContext.GetFirstOrDefault(ref orderDeliveryAddress, new { OrderDeliveryAddressIdPK = _SaleOrder.OrderDeliveryDetails.OrderDeliveryAddressIdFK });
                        if (orderDeliveryAddress != null)
                        {
                            _SaleOrder.OrderDeliveryAddress = CValueIjector.InjectFrom<VMOrderDeliveryAddress>(new VMOrderDeliveryAddress(), orderDeliveryAddress);
                        }
                    }

                    List<LedgerGeneral> Ledgers = null;
                    // A null or empty ledger list leaves PaymentInfoList as created with the view
                    // model.
                    m_DbContext.GetPaymentEntries(ref Ledgers, _SaleOrder.SaleOrderIdPK);
                    if (Ledgers != null && Ledgers.Count > 0)
                    {
                        foreach (LedgerGeneral ledger in Ledgers)
                        {
                            // Credits and zero entries on the order are not reported as payments.
                            if (ledger.Debit > 0)
                            {
                                VMPaymentInfo vPaymentInfo = null;
                                // Debits on accounts outside these six are ignored when building
                                // payment entries.
                                if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Cash.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CASH };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Mobile_Money.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.MOBILEMONEY };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_EFT.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.EFT };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Debit_Cards.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.DEBITCARD };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Credit_Cards.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CREDITCARD };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Bank_Account.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CHEQUE };
                                }

                                if (vPaymentInfo != null)
                                {
                                    // The name comes from the cached payment types keyed by mode;
                                    // the amounts mirror the ledger debit with no balance left.
                                    vPaymentInfo.PaymentModeName = Cache.PaymentTypes[vPaymentInfo.PaymentMode].PaymentModeName;
                                    vPaymentInfo.DueAmount = ledger.Debit;
                                    vPaymentInfo.ReceivedAmount = ledger.Debit;
                                    vPaymentInfo.SettledAmount = ledger.Debit;
                                    vPaymentInfo.BalAmount = 0.0m;

                                    _SaleOrder.PaymentInfoList.Add(vPaymentInfo);
                                }
                            }
                        }
                    }
                }
            }

            // The returned code comes from the header lookup or, once a header was found, from the
            // line-items fetch.
            return Ret;
        }

        /// <summary>
        /// Get the Sale Order that belongs to the specified details.
        /// </summary>
        /// <param name="_SaleOrder"></param>
        /// <param name="_InvoiceNumber"></param>
        /// <returns></returns>
        public enReturnCode GetSaleOrderByInvoiceNumber(ref VMSaleOrder _SaleOrder, string _InvoiceNumber)
        {
            enReturnCode Ret = enReturnCode.Success;
            // As in GetSaleOrderById, only null is refused; an empty string reaches the database.
            if (_InvoiceNumber == null)
            {
                return Ret = enReturnCode.Order_IdInvalid;
            }

            SaleOrders saleOrders = new SaleOrders();
            // The id slot is null, so the order is located by invoice number alone.
            Ret = m_DbContext.GetSaleOrderById(m_RequestContext, ref saleOrders, null, _InvoiceNumber);
            if (Ret == enReturnCode.Success && saleOrders != null)
            {
                // Success with a row replaces the caller's object; otherwise it is left as passed
                // in.
                _SaleOrder = CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), saleOrders);
                List<SaleOrderItems> saleOrderItems = new List<SaleOrderItems>();
                // Lines are fetched by the primary key of the row found, not by the invoice
                // number.
                Ret = m_DbContext.GetSaleOrderItems(m_RequestContext, saleOrders.SaleOrderIdPK, false, ref saleOrderItems);
                if (Ret == enReturnCode.Success && saleOrderItems != null)
                {
                    foreach (SaleOrderItems saleOrderItem in saleOrderItems)
                    {
                        // The same cache-then-database fallback applies, matching item ids without
                        // regard to case.
                        VMItem VItem = CAppCache.INSTANCE.SellableItemsById.Values.FirstOrDefault(itm => string.Compare(itm.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);
                        if (VItem == null)
                        {
                            VItem = CAppCache.INSTANCE.SellableProductsById.Values.FirstOrDefault(prod => string.Compare(prod.ItemIdPK, saleOrderItem.ItemIdFK, true) == 0);
                        }
                        if (VItem == null)
                        {
                            Items itemV = null;
                            // The GetItem return code is discarded; a failed read just leaves the
                            // item unset.
                            m_DbContext.GetItem(m_RequestContext, saleOrderItem.ItemIdFK, null, ref itemV, false);
                            if (itemV != null)
                            {
                                VItem = CValueIjector.InjectFrom<VMItem>(new VMItem(), itemV);
                            }
                        }


                        VMSaleOrderItemSold VSOSold = CValueIjector.InjectFrom<VMSaleOrderItemSold>(new VMSaleOrderItemSold(), saleOrderItem);
                        VSOSold.Item = VItem;
                        _SaleOrder.SoldItems.Add(VSOSold);
                    }

                    OrderDeliveryDetails orderDeliveryDetails = null;
                    m_DbContext.GetFirstOrDefault(ref orderDeliveryDetails, new { OrderIdFK = _SaleOrder.SaleOrderIdPK });
                    if (orderDeliveryDetails != null)
                    {
                        _SaleOrder.OrderDeliveryDetails = CValueIjector.InjectFrom<VMOrderDeliveryDetails>(new VMOrderDeliveryDetails(), orderDeliveryDetails);
                    }

                    if (_SaleOrder.OrderDeliveryDetails != null)
                    {
                        OrderDeliveryAddress orderDeliveryAddress = null;
                        // The address is loaded only when delivery details were found above.
                        m_DbContext.GetFirstOrDefault(ref orderDeliveryAddress, new { OrderDeliveryAddressIdPK = _SaleOrder.OrderDeliveryDetails.OrderDeliveryAddressIdFK });
                        if (orderDeliveryAddress != null)
                        {
                            _SaleOrder.OrderDeliveryAddress = CValueIjector.InjectFrom<VMOrderDeliveryAddress>(new VMOrderDeliveryAddress(), orderDeliveryAddress);
                        }
                    }

                    List<LedgerGeneral> Ledgers = null;
                    m_DbContext.GetPaymentEntries(ref Ledgers, _SaleOrder.SaleOrderIdPK);
                    if (Ledgers != null && Ledgers.Count > 0)
                    {
                        foreach (LedgerGeneral ledger in Ledgers)
                        {
                            // Only positive debits turn into payment entries.
                            if (ledger.Debit > 0)
                            {
                                VMPaymentInfo vPaymentInfo = null;
                                if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Cash.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CASH };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Mobile_Money.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.MOBILEMONEY };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_EFT.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.EFT };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Debit_Cards.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.DEBITCARD };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Credit_Cards.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CREDITCARD };
                                }
                                else if (string.Compare(ledger.AccountIdFK, POSConstants.ACCOUNT_Bank_Account.AccountIdPK, true) == 0)
                                {
                                    vPaymentInfo = new VMPaymentInfo() { PaymentMode = (int)enPaymentMode.CHEQUE };
                                }

                                if (vPaymentInfo != null)
                                {
                                    // Each matched debit is reported as paid in full, with a zero
                                    // balance.
                                    vPaymentInfo.PaymentModeName = Cache.PaymentTypes[vPaymentInfo.PaymentMode].PaymentModeName;
                                    vPaymentInfo.DueAmount = ledger.Debit;
                                    vPaymentInfo.ReceivedAmount = ledger.Debit;
                                    vPaymentInfo.SettledAmount = ledger.Debit;
                                    vPaymentInfo.BalAmount = 0.0m;

                                    _SaleOrder.PaymentInfoList.Add(vPaymentInfo);
                                }
                            }
                        }
                    }
                }
            }

            // The code from the header lookup or line-items fetch is returned, whichever ran last.
            return Ret;
        }


        /// <summary>
        /// Update a Sale order's external invoice number.
        /// </summary>
        /// <param name="_SaleOrder"></param>
        /// <returns></returns>
        public enReturnCode UpdateExternalInvoiceNumber(VMSaleOrder _SaleOrder)
        {
            // When the guards below reject the input, Success is returned without reading or
            // writing anything.
            enReturnCode Ret = enReturnCode.Success;
            // A null order or a blank external number is silently accepted as a no-op.
            if (_SaleOrder != null && string.IsNullOrWhiteSpace(_SaleOrder.ExternalInvoiceNumber) == false)
            {
                // The number must contain at least one digit: "INV-" is skipped and still returns
                // Success, while "INV-7" goes on to be saved.
                if (_SaleOrder.ExternalInvoiceNumber.Any(letter => Char.IsDigit(letter)))
                {
                    SaleOrders saleOrders = null;
                    // The row is reloaded by SaleOrderIdPK, so only the external number and audit
                    // fields change; other edits on _SaleOrder are not written.
                    Ret = m_DbContext.GetFirstOrDefault(ref saleOrders, new { SaleOrderIdPK = _SaleOrder.SaleOrderIdPK });
                    if (Ret == enReturnCode.Success && saleOrders != null)
                    {
                        // When no row is found, nothing is saved and the lookup's return code is
                        // passed back.
                        saleOrders.ExternalInvoiceNumber = _SaleOrder.ExternalInvoiceNumber;
                        // Modified date and user come from CUtility and CurrentUser, not from the
                        // incoming view model.
                        saleOrders.ModifiedDate = CUtility.GetCurrentDateTime();
                        saleOrders.ModifiedBy = CurrentUser.UserId;
                        saleOrders.ModifiedByName = CurrentUser.FullName;

                        // The row is saved with the Modified state, and its result becomes the
                        // returned code.
                        Ret = m_DbContext.SaveUpdate<SaleOrders>(saleOrders, enEntityState.Modified);
                    }
                }
            }

            // The code returned is Success for skipped input, the lookup's code when no row was
            // found, or the save's result.
            return Ret;
        }

        #endregion Interface Functions.   ---------------------------------------------------------
    }
}

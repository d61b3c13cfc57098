/*
 * Part of the CAppContext class that deletes quotations, turns a quotation into a posted retail
 * sale order, and looks up accounts and accounting heads. DeleteQuotation collects the quotation
 * row and all its discount, tax, item, item-discount and item-tax rows into one DbEntityList and
 * commits them with a single SaveUpdateTransaction call. ConvertQuotationToSaleOrder copies the
 * quotation's header, totals, rules and payment into a new VMSaleOrder, validates it, resolves
 * item definitions from CAppCache, stamps an invoice number from the InvoiceNo counter, builds the
 * sold items and hands the order to PostRetailSaleOrder. The lookup methods call m_DbContext and
 * map entities to view models with InjectFrom; the account lookups leave the ref output untouched
 * when nothing is found, while the head lookups always replace it with a fresh list.
 */
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : ElteRio.Common.CDisposable, ILinkedPOS, IElteRio
    {
        #region DB ACCESS

        /// <summary>
        /// Only QuotationIdPK of the view model is used. When the quotation is not found nothing is
        /// saved and the code from GetQuotation is returned; otherwise the result is the code of
        /// the transaction.
        /// </summary>
        public enReturnCode DeleteQuotation(VMQuotations _VMQuotns)
        {
            enReturnCode rc = enReturnCode.Undefined;
            DbEntityList lstDbList = new DbEntityList();
            Quotations quote = null;
            // The return code is kept but not checked here; whether deletion proceeds depends only
            // on quote being non-null.
            rc = m_DbContext.GetQuotation(m_RequestContext,_VMQuotns.QuotationIdPK, ref quote);
            if (quote!= null)
            {
                lstDbList.Delete(quote);
                List<QuotationDiscounts> listQuotDisc = null;
                // Return codes of the child lookups are ignored. The "?.Count > 0" test is false
                // for both a null list and an empty one, so either case simply adds nothing.
                m_DbContext.GetAppliedQuotationDiscounts(m_RequestContext,_VMQuotns.QuotationIdPK, ref listQuotDisc);
                if (listQuotDisc?.Count > 0)
                {
                    foreach (var disc in listQuotDisc)
                    {
                        lstDbList.Delete(disc);
                    }
                }
                List<QuotationTaxes> listQuoteTax = null;
                m_DbContext.GetAppliedQuotationTaxes(m_RequestContext,_VMQuotns.QuotationIdPK, ref listQuoteTax);
                if (listQuoteTax?.Count > 0)
                {
                    foreach (var taxes in listQuoteTax)
                    {
                        lstDbList.Delete(taxes);
                    }
                }
                List<QuotationItems> listQuoteItems = null;
                m_DbContext.GetQuotationItems(m_RequestContext,_VMQuotns.QuotationIdPK, ref listQuoteItems);
                if (listQuoteItems?.Count > 0)
                {
                    foreach (var items in listQuoteItems)
                    {
                        lstDbList.Delete(items);
                    }
                }
                List<QuotationItemDiscounts> listQuotItemDisc = null;
                m_DbContext.GetAppliedQuotationItemDiscounts(m_RequestContext,_VMQuotns.QuotationIdPK, ref listQuotItemDisc);
                if (listQuotItemDisc?.Count > 0)
                {
                    foreach (var disc in listQuotItemDisc)
                    {
                        lstDbList.Delete(disc);
                    }
                }
                List<QuotationItemTaxes> listQuotItemTax = null;
                m_DbContext.GetAppliedQuotationItemTaxes(m_RequestContext, _VMQuotns.QuotationIdPK, ref listQuotItemTax);
                if (listQuotItemTax?.Count > 0)
                {
                    foreach (var tax in listQuotItemTax)
                    {
                        lstDbList.Delete(tax);
                    }
                }
            }
            // Once the quotation is found it is in the list, so the count is zero only when the
            // quotation was missing.
            if(lstDbList.Count > 0)
            {
                // All header and child deletions go through one call, so they are committed
                // together rather than row by row.
                rc = m_DbContext.SaveUpdateTransaction(lstDbList);
            }
            return rc;
        }
        /// <summary>
        /// After the null check _SaleOrder is replaced before any validation, so on an early error
        /// return the caller's ref already holds the partly built order. On success the result is
        /// the code from PostRetailSaleOrder.
        /// </summary>
        public enReturnCode ConvertQuotationToSaleOrder(VMQuotations _Quotation, ref VMSaleOrder _SaleOrder)
        {
            enReturnCode rc = enReturnCode.Undefined;

            if (_Quotation == null)
            {
                return enReturnCode.Input_Param_Null_Conversion_Failed;
            }

            DateTime dtNow = CDT.GetCurrentDateTime();
            int nCurrentUser = CurrentUser.UserId;
            // An office of 0 falls back to 1; this value is used only in the invoice number, where
            // office 0 would otherwise print as "000".
            int nCurrentOffice = CurrentUser.CurrentOffice == 0 ? 1 : CurrentUser.CurrentOffice;

            // Quotation totals map one to one onto order totals (QuantityQuoted becomes
            // QuantitySold). Unpaid is grand total minus the settled amount, e.g. GrandTotal
            // 150.00 and SettledAmount 40.00 give UnpaidUnsettled 110.00. The enum name of the
            // payment mode is passed as both arguments of CLocale.GetTextByName.
            _SaleOrder = new VMSaleOrder()
            {
                Action = enAction.Add,
                SaleOrderIdPK = System.Guid.NewGuid().ToString(),
                AccountIdFK = _Quotation.AccountIdFK,
                AccountNumber = _Quotation.AccountNumber,
                AccountName = _Quotation.AccountName,
                PostalAddress = _Quotation.PostalAddress,
                City = _Quotation.City,
                StateOrProvince = _Quotation.StateOrProvince,
                ZipCode = _Quotation.ZipCode,
                CountryISOFK = _Quotation.CountryISOFK,
                CountryName = _Quotation.CountryName,
                BadgeIdFK = _Quotation.BadgeIdFK,
                OfficeIdFK = _Quotation.OfficeIdFK,
                OfficeName = _Quotation.OfficeName,
                SalesDeskIdFK = _Quotation.SalesDeskIdFK,
                SalesDeskName = (_Quotation.SalesDeskName),
                EntrySourceTypeId = (int)enEntrySourceType.Quotation,
                EntrySourceId = _Quotation.QuotationIdPK,
                OrderTypeIdFK = (int)enOrderType.NEW_GOODS,
                PaymentModeIdFK = _Quotation.PaymentInfo.PaymentMode,
                PaymentModeName = CLocale.GetTextByName(((enPaymentMode)_Quotation.PaymentInfo.PaymentMode).ToString(), ((enPaymentMode)_Quotation.PaymentInfo.PaymentMode).ToString()),
                ItemsSubTotal = _Quotation.ItemsSubTotal,
                ItemsDiscountAmount = _Quotation.ItemsDiscountAmount,
                ItemsTaxableSubTotal = _Quotation.ItemsTaxableSubTotal,
                ItemsTaxAmount = _Quotation.ItemsTaxAmount,
                ItemsTotal = _Quotation.ItemsTotal,
                QuantitySold = _Quotation.QuantityQuoted,
                OrderSubTotal = _Quotation.QuotationSubTotal,
                OrderCustomerDiscountAmount = _Quotation.QuotationCustomerDiscountAmount,
                OrderDiscountAmount = _Quotation.QuotationDiscountAmount,
                OrderTaxableSubTotal = _Quotation.QuotationTaxableSubTotal,
                OrderTaxAmount = _Quotation.QuotationTaxAmount,
                OrderExpensesAmount = _Quotation.QuotationExpensesAmount,
                OrderTotal = _Quotation.QuotationTotal,
                GrandSubTotal = _Quotation.GrandSubTotal,
                GrandDiscountAmount = _Quotation.GrandDiscountAmount,
                GrandTaxableSubTotal = _Quotation.GrandTaxableSubTotal,
                GrandTaxAmount = _Quotation.GrandTaxAmount,
                GrandTotal = _Quotation.GrandTotal,
                PaidSettled = _Quotation.PaymentInfo.SettledAmount,
                UnpaidUnsettled = (_Quotation.GrandTotal - _Quotation.PaymentInfo.SettledAmount),
                TotalOfRcvdInstruments = 0.0M,
                ChangeReturnedAsCash = 0.0M,
                CreatedBy = nCurrentUser,
                CreatedDate = dtNow,
                CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                ModifiedBy = nCurrentUser,
                ModifiedDate = dtNow,
                ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                SaleOrderStatusIdFK = (int)enSaleOrderStatus.OPEN
            };
            
            // Quotation-level discount and tax rules are carried into the order's invoice-level
            // lists; customer discount rules go into the list of the same name.
            if(_Quotation.AppliedQuotationDiscountRuleList?.Count > 0)
            {
                foreach(var disc in _Quotation.AppliedQuotationDiscountRuleList)
                {
                    _SaleOrder.AppliedInvoiceDiscountRuleList.Add(disc);
                }
            }
            if (_Quotation.AppliedCustomerDiscountRuleList?.Count > 0)
            {
                foreach (var disc in _Quotation.AppliedCustomerDiscountRuleList)
                {
                    _SaleOrder.AppliedCustomerDiscountRuleList.Add(disc);
                }
            }
            if (_Quotation.AppliedQuotationTaxRuleList?.Count > 0)
            {
                foreach (var tax in _Quotation.AppliedQuotationTaxRuleList)
                {
                    _SaleOrder.AppliedInvoiceTaxRuleList.Add(tax);
                }
            }
            
            // The checks that follow require AccountIdFK to be exactly 36 characters, the length
            // of a hyphenated GUID string, and OrderSubTotal and GrandTotal to lie between 0.0001
            // and 2147483647.999999, so a zero-total quotation cannot be converted.
            _SaleOrder.PaymentInfoList.Add(_Quotation.PaymentInfo);

            // Validate Input Params
            if ((rc = CValidator.ValidateString(_SaleOrder.AccountIdFK, 36, 36)) != enReturnCode.Success)
            {
                return rc;
            }
            if ((rc = CValidator.ValidateDecimal(_SaleOrder.OrderSubTotal, 0.0001M, 2147483647.999999M)) != enReturnCode.Success)
            {
                return rc;
            }
            if ((rc = CValidator.ValidateDecimal(_SaleOrder.GrandTotal, 0.0001M, 2147483647.999999M)) != enReturnCode.Success)
            {
                return rc;
            }


            // First pass: fill in a missing Item from the cache, trying SellableItemsById before
            // SellableProductsById, and stop with Object_Not_Found if the id is in neither. A
            // blank ItemIdFK skips the lookup and is then subject to the 1-to-36 length check.
            foreach (var item in _Quotation.QuotedItems)
            {
                if(item.Item == null && !string.IsNullOrWhiteSpace(item.ItemIdFK))
                {
                    if (CAppCache.INSTANCE.SellableItemsById.ContainsKey(item.ItemIdFK))
                        item.Item = CAppCache.INSTANCE.SellableItemsById[item.ItemIdFK];
                    else if (CAppCache.INSTANCE.SellableProductsById.ContainsKey(item.ItemIdFK))
                        item.Item = CAppCache.INSTANCE.SellableProductsById[item.ItemIdFK];
                    else
                        return enReturnCode.Object_Not_Found;
                }
                if ((rc = CValidator.ValidateString(item.ItemIdFK, 1, 36)) != enReturnCode.Success)
                {
                    return rc;
                }
                // Quantity and unit price must both be at least 0.0001, so zero or negative lines
                // end the conversion before any counter is consumed.
                if ((rc = CValidator.ValidateDecimal(item.QuantityQuoted, 0.0001M, 2147483647.999999M)) != enReturnCode.Success)
                {
                    return rc;
                }
                if ((rc = CValidator.ValidateDecimal(item.PricePerUnit, 0.0001M, 2147483647.999999M)) != enReturnCode.Success)
                {
                    return rc;
                }
            }

            int nCounter = 0;
            // The counter is drawn only after every validation has passed; its return code is not
            // checked.
            m_DbContext.GetNextCounter((int)enCounter.InvoiceNo, ref nCounter);
            // Format is two-digit year, month and day (two digits each), office (three digits),
            // sale desk (three digits) and counter (eight digits): office 1, desk 5 and counter 42
            // end in "00100500000042", for 20 characters in all. The office comes from the
            // fallback above, the desk from CClientContext.
            _SaleOrder.InvoiceNumber = string.Format("{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}", dtNow.Year.ToString().Substring(2), dtNow.Month, dtNow.Day, nCurrentOffice, CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk, nCounter);

            new SaleOrders().InjectFrom<SaleOrders>(_SaleOrder);



            // Second pass: build one sold item per quoted item, using the item definition resolved
            // above or GetItem when it is still null.
            VMItem itemDefinition = null;
            foreach (var item in _Quotation.QuotedItems)
            {
                itemDefinition = item.Item;
                if (itemDefinition == null) {
                    GetItem(item.ItemIdFK, ref itemDefinition, false);
                }
                // ItemIdFK prefers the quotation line's own id and falls back to the definition's
                // ItemIdPK. Configured and edited prices fall back to PricePerUnit when null, e.g.
                // ConfiguredPricePerUnit null with PricePerUnit 9.50 gives 9.50.
                var soItem = new VMSaleOrderItemSold()
                {
                    SaleOrderItemIdPK = System.Guid.NewGuid().ToString(),
                    ItemIdFK = !string.IsNullOrWhiteSpace(item.ItemIdFK) ? item.ItemIdFK : item.Item.ItemIdPK,
                    ItemCode = itemDefinition.ItemCode,
                    InternalItemCode = itemDefinition.InternalItemCode,
                    InternationalItemCode = itemDefinition.InternationalItemCode,
                    ItemName = itemDefinition.ItemName,
                    ItemShortName = itemDefinition.ItemShortName,
                    SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,
                    SerialNumber = item.SerialNumber,
                    HasCustomizedDiscountRules = item.HasCustomizedDiscountRules,
                    HasCustomizedOrderTaxRules = item.HasCustomizedOrderTaxRules,
                    ItemSpecialSaleType = item.ItemSpecialSaleType,
                    ConfiguredPricePerUnit = item.ConfiguredPricePerUnit == null ? item.PricePerUnit : (decimal)item.ConfiguredPricePerUnit,
                    EditedPricePerUnit = item.EditedPricePerUnit == null ? item.PricePerUnit : (decimal)item.EditedPricePerUnit,
                    PricePerUnit = item.PricePerUnit,
                    PriceDiscountAmount = item.PriceDiscountAmount,
                    PriceTaxableAmount = item.PriceTaxableAmount,
                    PriceTaxAmount = item.PriceTaxAmount,
                    PriceNetPerUnit = item.PriceNetPerUnit,
                    QuantitySold = item.QuantityQuoted,
                    ItemSubTotal = item.ItemSubTotal,
                    ItemTotalDiscount = item.ItemTotalDiscount,
                    ItemTaxableSubTotal = item.ItemTaxableSubTotal,
                    ItemTotalTax = item.ItemTotalTax,
                    ItemTotal = item.ItemTotal,
                    CreatedDate = dtNow,
                    ModifiedDate = dtNow,
                    CreatedBy = nCurrentUser,
                    ModifiedBy = nCurrentUser,
                    Item = item.Item
                };
                // Line-level discount and tax rules are copied onto the sold item so the posted
                // order keeps the quoted pricing.
                if(item.AppliedDiscountRuleList?.Count > 0)
                {
                    foreach (var disc in item.AppliedDiscountRuleList)
                    {
                        soItem.AppliedDiscountRuleList.Add(disc);
                    }
                }
                if (item.AppliedTaxRuleList?.Count > 0)
                {
                    foreach (var tax in item.AppliedTaxRuleList)
                    {
                        soItem.AppliedTaxRuleList.Add(tax);
                    }
                }
                _SaleOrder.SoldItems.Add(soItem);
            }
            // The quotation is passed along with the order; the second argument is null here.
            rc = PostRetailSaleOrder(_SaleOrder, null, _Quotation);
            return rc;
        }

        /// <summary>
        /// Draws the next value of the AccountRegistrationNo counter straight from the database
        /// context and returns its code.
        /// </summary>
        public enReturnCode GetNextAccountRegistrationNumber(ref int _AccountRegistrationNumber)
        {
            return m_DbContext.GetNextCounter((int)enCounter.AccountRegistrationNo, ref _AccountRegistrationNumber);
        }

        /// <summary>
        /// The output list is always replaced, so on failure or no rows the caller gets an empty
        /// list instead of its old contents. Each entity is mapped to a view model with InjectFrom.
        /// </summary>
        public enReturnCode GetAccountsMainHeads(ref List<VMAccountingMainHead> _AccountingMainHeads)
        {
            ElteRio.LinkedPOS.Exceptions.enReturnCode rc = enReturnCode.Undefined;
            _AccountingMainHeads = new List<VMAccountingMainHead>();
            List<AccountingMainHeads> _AccountingMainHeadsDbList = new List<AccountingMainHeads>();
            rc = m_DbContext.GetAccountsMainHeads(ref _AccountingMainHeadsDbList);
            if (rc == enReturnCode.Success && _AccountingMainHeadsDbList?.Count > 0)
            {
                foreach (AccountingMainHeads vMainHead in _AccountingMainHeadsDbList)
                {
                    _AccountingMainHeads.Add(new VMAccountingMainHead().InjectFrom(vMainHead) as VMAccountingMainHead);
                }
            }
            return rc;
        }
        /// <summary>
        /// Same pattern as GetAccountsMainHeads, limited to the sub-heads under _MainHeadId; an
        /// unknown id yields an empty list with whatever code the context returns.
        /// </summary>
        public enReturnCode GetAccountsSubHeads(int _MainHeadId, ref List<VMAccountingSubHead> _AccountingSubHeads)
        {
            ElteRio.LinkedPOS.Exceptions.enReturnCode rc = enReturnCode.Undefined;
            _AccountingSubHeads = new List<VMAccountingSubHead>();
            List<AccountingSubHeads> _AccountingSubHeadsDbList = new List<AccountingSubHeads>();
            rc = m_DbContext.GetAccountsSubHeads(_MainHeadId, ref _AccountingSubHeadsDbList);
            if (rc == enReturnCode.Success && _AccountingSubHeadsDbList?.Count > 0)
            {
                foreach (AccountingSubHeads vSubHead in _AccountingSubHeadsDbList)
                {
                    _AccountingSubHeads.Add(new VMAccountingSubHead().InjectFrom(vSubHead) as VMAccountingSubHead);
                }
            }
            return rc;
        }

        /// <summary>
        /// Equivalent to GetAccountById with includeImages false. _VMAcc is assigned only on
        /// Success with a non-null entity, so callers should check the code rather than rely on the
        /// ref being reset.
        /// </summary>
        public enReturnCode GetAccount(string _AccountId, ref VMAccounts _VMAcc)
        {
            Accounts acc = null;
            enReturnCode rc = m_DbContext.GetAccountById(m_RequestContext, _AccountId, false, ref acc);
            if (rc == enReturnCode.Success && acc != null)
            {
                _VMAcc = new VMAccounts().InjectFrom(acc) as VMAccounts;
            }
            return rc;
        }
        /// <summary>
        /// includeImages is passed through to the database query; the mapping to VMAccounts is the
        /// same as in GetAccount.
        /// </summary>
        public enReturnCode GetAccountById(string _AccountId, bool includeImages, ref VMAccounts _VMAcc)
        {
            Accounts acc = null;
            enReturnCode rc = m_DbContext.GetAccountById(m_RequestContext, _AccountId, includeImages, ref acc);
            if (rc == enReturnCode.Success && acc != null)
            {
                _VMAcc = new VMAccounts().InjectFrom(acc) as VMAccounts;      
            }
            return rc;
        }

        /// <summary>
        /// Fetches the account that the context reports as linked to _AccountId and maps it the
        /// same way; the ref is left as is when nothing comes back.
        /// </summary>
        public enReturnCode GetLinkedAccount(string _AccountId, ref VMAccounts _VMAcc)
        {
            Accounts acc = null;
            enReturnCode rc = m_DbContext.GetLinkedAccount(m_RequestContext, _AccountId, ref acc);
            if (rc == enReturnCode.Success && acc != null)
            {
                _VMAcc = new VMAccounts().InjectFrom(acc) as VMAccounts;
            }
            return rc;
        }
        
        /// <summary>
        /// Looks up the account by its profile id; as with the other account lookups, _VMAcc
        /// changes only on Success with a found entity.
        /// </summary>
        public enReturnCode GetAccountByProfilId(string _PrfileId, ref VMAccounts _VMAcc)
        {
            Accounts acc = null;
            enReturnCode rc = m_DbContext.GetAccountByProfilId(m_RequestContext, _PrfileId, ref acc);
            if (rc == enReturnCode.Success && acc != null)
            {
                _VMAcc = new VMAccounts().InjectFrom(acc) as VMAccounts;
            }
            return rc;
        }
        #endregion
    }
}

/*
 * Reads purchase-order returns and quotations from the database context, turns the rows into view
 * models, and recomputes the amounts on a quotation. The list readers either build a
 * CRequestContext from the given offices and the current language or use m_RequestContext. They
 * then call the matching m_DbContext query and copy each row into a new view model through
 * CValueIjector.InjectFrom. FinalizeQuotation zeroes the quotation totals, then resets each quoted
 * item's prices, runs the item discount and tax rules, and adds the item's amounts into the
 * quotation. Only after every item is done does it run the quotation-level discount and tax rules
 * and derive the grand totals, so the item pass must come first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region Purchases & COrders ...............Returns
        /// <summary>
        /// Returns each return recorded against one purchase order, with its returned items
        /// attached. rc reflects only the returns list query; the per-return item queries do not
        /// change it.
        /// </summary>
        public enReturnCode GetPurchaseOrdersReturned(string _PurchaseOrderId, ref List<VMPurchaseOrdersReturned> _RelatedPurchaseOrdersReturned)
        {
            enReturnCode rc = enReturnCode.Undefined;

            #region PARAMETERS VALIDATION
            // A null, empty or whitespace-only id stops here with a specific code, and the output
            // list is left untouched.
            if (string.IsNullOrWhiteSpace(_PurchaseOrderId))
            {
                return rc = enReturnCode.Fail_InvalidParameters_PurchaseOrderId_07;
            }
            #endregion PARAMETERS VALIDATION

            // The output list is replaced, not appended to, so results from an earlier call are
            // dropped.
            _RelatedPurchaseOrdersReturned = new List<VMPurchaseOrdersReturned>();
            List<PurchaseOrdersReturned> purchaseReturns = new List<PurchaseOrdersReturned>();

            #region BUILD FILTER OBJECT
            List<CDFilter> filterList = new List<CDFilter>();

            // A single equality filter on the purchase-order foreign key. The id is supplied as
            // the filter's value.
            CDFilter filterObj = new CDFilter();
            filterObj.FieldName = "PurchaseOrderIdFK";
            filterObj.ContentType = enContentType.CTextDirect;
            filterObj.CLRDataType = typeof(string).ToString();
            filterObj.Operator = "EqualTo";
            filterObj.Values.Add(_PurchaseOrderId);
            filterObj.Values.Add(_PurchaseOrderId);
            filterList.Add(filterObj);
            #endregion BUILD FILTER OBJECT

            #region DB OPS
            // Only the first page of up to 1000 returns is fetched, and the page count written
            // back is not used afterwards.
            int totalPages = 1;
            rc = m_DbContext.GetPurchaseOrderReturnsList(m_RequestContext, ref purchaseReturns, filterList, 1, 1000, false, ref totalPages);
            // Mapping is guarded only by a null check, not by rc, so any rows the query filled in
            // are mapped whatever code it returned.
            if (null != purchaseReturns)
            {
                VMPurchaseOrdersReturned vm = null;
                foreach (PurchaseOrdersReturned per in purchaseReturns)
                {
                    // Each row becomes a new view model, which is added to the output before its
                    // items are filled, so the items land on the same object the caller receives.
                    vm = CValueIjector.InjectFrom<VMPurchaseOrdersReturned>(new VMPurchaseOrdersReturned(), per);
                    _RelatedPurchaseOrdersReturned.Add(vm);

                    // RETURN COrderED ITEMS
                    List<PurchaseOrdersReturnedItems> purchaseOrderReturnedItems = null;
                    // The returned-item lookup ignores its own return code; when it leaves the
                    // list null, the view model keeps an empty item collection.
                    m_DbContext.GetPurchaseOrderReturnItems(m_RequestContext, vm.PurchaseOrderIdPK, ref purchaseOrderReturnedItems);
                    if (null != purchaseOrderReturnedItems)
                    {
                        foreach (PurchaseOrdersReturnedItems por in purchaseOrderReturnedItems)
                        {
                            vm.OrderReturnedItems.Add(CValueIjector.InjectFrom<VMPurchaseOrdersReturnedItems>(new VMPurchaseOrdersReturnedItems(), por));
                        }
                    }
                }
            }
            #endregion DB OPS

            return rc;
        }

        /// <summary>
        /// Passes the query straight through with a request context scoped to the given offices and
        /// the current language, filling a DataTable instead of view models.
        /// </summary>
        public enReturnCode GetPurchaseOrderReturnedList(List<int> _OfficesList, ref DataTable _PurchaseReturns, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            CRequestContext requestInfo = new CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };

            return m_DbContext.GetPurchaseOrderReturnsList(requestInfo, ref _PurchaseReturns, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
        }

        /// <summary>
        /// Same query as the DataTable overload, but each row is mapped into a view model. The
        /// output list is reset even when the query fails.
        /// </summary>
        public enReturnCode GetPurchaseOrderReturnedList(List<int> _OfficesList, ref List<VMPurchaseOrdersReturned> _PurchaseReturnsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Undefined;

            List<PurchaseOrdersReturned> purchaseReturns = null;

            _PurchaseReturnsList = new List<VMPurchaseOrdersReturned>();

            #region SET PARAMETERS
            CRequestContext requestInfo = new CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };
            #endregion SET PARAMETERS

            rc = m_DbContext.GetPurchaseOrderReturnsList(requestInfo, ref purchaseReturns, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            // Rows are mapped only on Success; any other code leaves the output list empty and is
            // returned unchanged.
            if (rc == enReturnCode.Success && purchaseReturns != null)
            {
                foreach (PurchaseOrdersReturned type in purchaseReturns)
                {
                    _PurchaseReturnsList.Add(CValueIjector.InjectFrom<VMPurchaseOrdersReturned>(new VMPurchaseOrdersReturned(), type));
                }
            }

            return rc;
        }

        /// <summary>
        /// Lists the stock entries tied to a purchase order. The id is passed on without validation
        /// and without a request context.
        /// </summary>
        public enReturnCode GetPurchaseOrderItemStockList(string _PurchaseOrderId, ref List<VMItemStock> _PurchaseOrderItemStockList)
        {
            enReturnCode rc = enReturnCode.Undefined;

            _PurchaseOrderItemStockList = new List<VMItemStock>();

            #region DB OPS
            List<ItemStock> dbItemStockOnly = null;
            rc = m_DbContext.GetPurchaseOrderItemStockList(_PurchaseOrderId, ref dbItemStockOnly);
            if (rc == enReturnCode.Success && dbItemStockOnly != null)
            {
                foreach (ItemStock prod in dbItemStockOnly)
                {
                    _PurchaseOrderItemStockList.Add(CValueIjector.InjectFrom<VMItemStock>(new VMItemStock(), prod));
                }
            }
            #endregion DB OPS

            return rc;
        }
        #endregion Purchases & COrders ...............Returns

        /// <summary>
        /// Recomputes every item and quotation amount in place on the given view model. Apart from
        /// the null check, the method returns Undefined, because rc is never assigned on the normal
        /// path.
        /// </summary>
        public enReturnCode FinalizeQuotation(VMQuotations vmQuotation)
        {
            enReturnCode rc = enReturnCode.Undefined;
            
            #region PARAMETER VALIDATION
            if (null == vmQuotation)
            {
                return rc = enReturnCode.Fail_InvalidParameters_QuotationIsNull_MinusThree;
            }
            #endregion PARAMETER VALIDATION

            #region CLEAR QUOTATION AMOUNTS
            // Customer discount rules are always cleared. Quotation discount and tax rule lists
            // are kept only when their customized flag is set to Yes; a null or any other flag
            // value clears them so the rules rebuild them.
            vmQuotation.AppliedCustomerDiscountRuleList.Clear();
            if (!vmQuotation.HasCustomizedDiscountRules.HasValue || vmQuotation.HasCustomizedDiscountRules.Value != (int)enYesNo.Yes)
            {
                vmQuotation.AppliedQuotationDiscountRuleList.Clear();
            }
            if (!vmQuotation.HasCustomizedOrderTaxRules.HasValue || vmQuotation.HasCustomizedOrderTaxRules.Value != (int)enYesNo.Yes)
            {
                vmQuotation.AppliedQuotationTaxRuleList.Clear();
            }

            // The totals are zeroed before the loop because the loop adds into them with +=; stale
            // values from an earlier finalize would otherwise be counted twice.
            vmQuotation.QuantityQuoted = 0;

            vmQuotation.ItemsSubTotal = 0;
            vmQuotation.ItemsDiscountAmount = 0;
            vmQuotation.ItemsTaxableSubTotal = 0;
            vmQuotation.ItemsTaxAmount = 0;
            vmQuotation.ItemsTotal = 0;

            vmQuotation.QuotationSubTotal = 0;
            vmQuotation.QuotationCustomerDiscountAmount = 0;
            vmQuotation.QuotationDiscountAmount = 0;
            vmQuotation.QuotationTaxableSubTotal = 0;
            vmQuotation.QuotationTaxAmount = 0;
            vmQuotation.QuotationExpensesAmount = 0;
            vmQuotation.QuotationTotal = 0;

            vmQuotation.GrandSubTotal = 0;
            vmQuotation.GrandDiscountAmount = 0;
            vmQuotation.GrandTaxableSubTotal = 0;
            vmQuotation.GrandTaxAmount = 0;
            vmQuotation.GrandTotal = 0;
            #endregion CLEAR QUOTATION AMOUNTS

            foreach (VMQuotationItemsQuoted quotedItem in vmQuotation.QuotedItems)
            {
                // Null entries in QuotedItems are skipped and add nothing to the totals.
                if (null != quotedItem)
                {
                    #region INITIALIZE ITEM AMOUNTS FOR CALCULATIONS
                    VMItem item = null;
                    // The item is looked up in the app cache first and loaded with GetItemOnly
                    // only when its id is not a cache key.
                    if (CAppCache.INSTANCE.AllSellableItemsAndProductsById.ContainsKey(quotedItem.ItemIdFK))
                    {
                        item = CAppCache.INSTANCE.AllSellableItemsAndProductsById[quotedItem.ItemIdFK];
                    }
                    else
                    {
                        GetItemOnly(quotedItem.ItemIdFK, ref item);
                    }

                    // EditedPricePerUnit must have a value; .Value throws
                    // InvalidOperationException when it is null. The edited price is the starting
                    // point for every price field below, before discounts and taxes change them.
                    quotedItem.PricePerUnit = quotedItem.EditedPricePerUnit.Value;

                    quotedItem.PriceDiscountAmount = 0;
                    quotedItem.PriceTaxableAmount = quotedItem.EditedPricePerUnit.Value;
                    quotedItem.PriceTaxAmount = 0;

                    quotedItem.PriceNetPerUnit = quotedItem.EditedPricePerUnit.Value;

                    quotedItem.ItemSubTotal = decimal.Zero;
                    quotedItem.ItemTotalDiscount = 0;
                    quotedItem.ItemTaxableSubTotal = 0;
                    quotedItem.ItemTotalTax = 0;
                    quotedItem.ItemTotal = 0;
                    #endregion INITIALIZE ITEM AMOUNTS FOR CALCULATIONS

                    #region DISCOUNTS ON ITEM
                    // As at quotation level, a customized flag of Yes keeps the item's existing
                    // discount rules; otherwise the list is cleared. Customer discounts are
                    // applied before permanent and temporary ones.
                    if (!quotedItem.HasCustomizedDiscountRules.HasValue || quotedItem.HasCustomizedDiscountRules.Value != (int)enYesNo.Yes)
                    {
                        // RE-CALCULATE ALL APPLICABLE DISCOUNT RULES
                        quotedItem.AppliedDiscountRuleList.Clear();
                    }

                    // CUSTOMER DISCOUNTS
                    this.ApplyQuotationItemCustomerDiscountRules(quotedItem, vmQuotation);

                    // PERMANENT AND TEMPORARY DISCOUNTS
                    this.ApplyQuotationItemDiscountRules(quotedItem, vmQuotation);
                    #endregion DISCOUNTS ON ITEM

                    #region TAXES ON ITEM
                    if (!quotedItem.HasCustomizedOrderTaxRules.HasValue || quotedItem.HasCustomizedOrderTaxRules.Value != (int)enYesNo.Yes)
                    {
                        // RE-CALCULATE ALL APPLICABLE TAX RULES
                        quotedItem.AppliedTaxRuleList.Clear();
                    }

                    // ITEM PRICE TAX-INCLUSIVE
                    if (null == item)
                    {
                        GetItemOnly(quotedItem.ItemIdFK, ref item);
                    }
                    // Bitwise test: the price counts as tax-inclusive when the
                    // EnablePriceIncludesTaxes bit is set, whatever other bits PriceInclusiveTaxes
                    // carries. With no item found, the ordinary tax rules are used.
                    if (null != item && (item.PriceInclusiveTaxes & (int)enPriceInclusiveTaxes.EnablePriceIncludesTaxes) == (int)enPriceInclusiveTaxes.EnablePriceIncludesTaxes)
                    {
                        this.ApplyQuotationItemPriceInclusiveTaxRules(quotedItem, false, true);
                    }
                    else
                    {
                        // TAX SALE - APPLY QUOTATION TAX RULES
                        // HERE WE CALCULATE TAXABLE AMOUNT AND TAX AMOUNT
                        this.ApplyQuotationItemTaxRules(quotedItem);
                    }
                    #endregion TAXES ON ITEM

                    #region QUOTATION AMOUNTS SUMMARY
                    // Items with zero quantity are still recalculated above but add nothing to the
                    // quotation totals.
                    if (quotedItem.QuantityQuoted != 0)
                    {
                        vmQuotation.QuantityQuoted += quotedItem.QuantityQuoted;

                        vmQuotation.ItemsSubTotal += quotedItem.ItemSubTotal;

                        vmQuotation.ItemsDiscountAmount += quotedItem.ItemTotalDiscount;

                        vmQuotation.ItemsTaxableSubTotal += quotedItem.ItemTaxableSubTotal;
                        vmQuotation.ItemsTaxAmount += quotedItem.ItemTotalTax;

                        vmQuotation.ItemsTotal += quotedItem.ItemTotal;
                    }
                    #endregion QUOTATION AMOUNTS SUMMARY
                }
            }//foreach

            // When the summed quantity is zero, the else branch sets every quotation and grand
            // amount to zero and skips the quotation-level rules.
            if (vmQuotation.QuantityQuoted != 0)
            {
                // Quotation subtotal and taxable subtotal start from the item sums, and the
                // quotation-level discounts and taxes start at zero, so the three rule calls below
                // build on them in order: customer discounts, then other discounts, then taxes.
                vmQuotation.QuotationSubTotal = vmQuotation.ItemsSubTotal;

                vmQuotation.QuotationCustomerDiscountAmount = 0;
                vmQuotation.QuotationDiscountAmount = 0;

                vmQuotation.QuotationTaxableSubTotal = vmQuotation.ItemsTaxableSubTotal;

                vmQuotation.QuotationTaxAmount = 0;

                vmQuotation.QuotationExpensesAmount = 0;
                vmQuotation.QuotationTotal = 0;

                // QUOTATION LEVEL DISCOUNTS
                CClientContext.Current.LinkedPOS.ApplyQuotationCustomerDiscountRules(vmQuotation);

                // QUOTATION LEVEL DISCOUNTS
                CClientContext.Current.LinkedPOS.ApplyQuotationDiscountRules(vmQuotation);

                // QUOTATION LEVEL TAXES, TAX GROUP
                CClientContext.Current.LinkedPOS.ApplyQuotationTaxRules(vmQuotation);

                // FINAL COMPUTATION
                vmQuotation.GrandSubTotal = vmQuotation.ItemsSubTotal;

                // Grand discount adds item, quotation and customer discounts. For example, item
                // discounts of 10 plus a quotation discount of 5 give 15.
                vmQuotation.GrandDiscountAmount = vmQuotation.ItemsDiscountAmount + vmQuotation.QuotationDiscountAmount + vmQuotation.QuotationCustomerDiscountAmount;

                vmQuotation.GrandTaxableSubTotal = vmQuotation.QuotationTaxableSubTotal;

                vmQuotation.GrandTaxAmount = vmQuotation.ItemsTaxAmount + vmQuotation.QuotationTaxAmount;

                vmQuotation.GrandExpensesAmount = 0;
                // The grand total is the taxable base left by the rule calls plus all tax. For
                // example, a taxable subtotal of 90 with item tax 9 and quotation tax 0 gives 99.
                // Discounts are not subtracted again here.
                vmQuotation.GrandTotal = vmQuotation.GrandTaxableSubTotal + vmQuotation.GrandTaxAmount;
            }
            else
            {
                vmQuotation.QuotationSubTotal = 0;

                vmQuotation.QuotationCustomerDiscountAmount = 0;
                vmQuotation.QuotationDiscountAmount = 0;

                vmQuotation.QuotationTaxableSubTotal = 0;

                vmQuotation.QuotationTaxAmount = 0;

                vmQuotation.QuotationExpensesAmount = 0;
                vmQuotation.QuotationTotal = 0;

                vmQuotation.GrandSubTotal = 0;

                vmQuotation.GrandDiscountAmount = 0;

                vmQuotation.GrandTaxableSubTotal = 0;

                vmQuotation.GrandTaxAmount = 0;

                vmQuotation.GrandExpensesAmount = 0;
                vmQuotation.GrandTotal = 0;
            }

            return rc;
        }
        // Quotations ...................................................................
        public enReturnCode GetQuotationList(List<int> _OfficesList, ref List<VMQuotations> _Quotations, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Undefined;

            #region PARAMETERS VALIDATION
            // An empty office list is rejected before any query runs.
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.Fail_InvalidParameters_OfficesNotSet_MinusTen;
            }
            #endregion PARAMETERS VALIDATION

            #region SET PARAMETERS
            CRequestContext requestInfo = new CRequestContext()
            {
                Offices = _OfficesList,
                LanguageISO2 = this.CurrentLanguage.LanguageISO2
            };
            #endregion SET PARAMETERS

            #region DB OPS
            List<Quotations> dbQuotations = null;
            rc = m_DbContext.GetQuotationList(requestInfo, ref dbQuotations, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            // Rows are added only when the query returns Success; otherwise the caller's list
            // keeps whatever it held.
            if (rc == enReturnCode.Success && dbQuotations != null)
            {
                foreach (Quotations quot in dbQuotations)
                {
                    _Quotations.Add(CValueIjector.InjectFrom<VMQuotations>(new VMQuotations(), quot));
                }
            }
            #endregion DB OPS

            return rc;
        }
    }
}

/*
 * Recomputes a retail sale order's totals and then writes the order to the database inside a
 * transaction. FinalizeSaleOrder clears the order's rule lists and summary fields, reprices each
 * non-null, non-exchanged sold item through the item discount and tax rule methods, and sums every
 * counted line onto the order. It then applies order-level discounts, coupons and taxes through
 * the LinkedPOS context before deriving grand totals and the unpaid balance. PostRetailSaleOrder
 * validates the account and items, may take a sale order counter and build the order id, opens a
 * transaction, may lock sold items, and hands the write to an overload that takes the open
 * context. After commit it marks a matching delivery record delivered, updates loyalty points and
 * may save temporary stock rows.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio, IDisposable
    {
        #region Members


        #endregion

        #region Properties

        #endregion

        #region Methods

        #region Retail

        /// <summary>
        /// Changes saleOrder in place and returns Success, or Fail_LogicalError_1003 when it is
        /// null; the summary fields below are zeroed and rebuilt from the sold items on each call.
        /// </summary>
        public enReturnCode FinalizeSaleOrder(VMSaleOrder saleOrder)
        {
            var returnCode = enReturnCode.Success;
            if (saleOrder == null)
            {
                return returnCode = enReturnCode.Fail_LogicalError_1003;
            }

            #region Reset listed sale order rules
            // Customer discount and earned coupon lists are always cleared, while invoice discount
            // and tax rule lists are kept only when their HasCustomized flag equals 1, so manually
            // set rules survive recalculation; a null or 0 flag clears the list.
            saleOrder.AppliedCustomerDiscountRuleList.Clear();
            if (saleOrder.HasCustomizedDiscountRules.HasValue == false || saleOrder.HasCustomizedDiscountRules.Value != 1)
            {
                saleOrder.AppliedInvoiceDiscountRuleList.Clear();
            }

            if (saleOrder.HasCustomizedOrderTaxRules.HasValue == false || saleOrder.HasCustomizedOrderTaxRules.Value != 1)
            {
                saleOrder.AppliedInvoiceTaxRuleList.Clear();
            }

            saleOrder.EarnedDiscountCouponsList.Clear();

            #endregion

            #region Reset sale order external summary
            // Zeroing before the item loop matters because the loop adds with +=; without it, a
            // second call would double every items total.
            saleOrder.QuantitySold = 0;
            saleOrder.QuantityExchanged = 0;

            saleOrder.ItemsSubTotal = 0;
            saleOrder.ItemsDiscountAmount = 0;
            saleOrder.ItemsTaxableSubTotal = 0;
            saleOrder.ItemsTaxAmount = 0;
            saleOrder.ItemsTotal = 0;

            saleOrder.OrderSubTotal = 0;
            saleOrder.OrderCustomerDiscountAmount = 0;
            saleOrder.OrderDiscountAmount = 0;
            saleOrder.OrderTaxableSubTotal = 0;
            saleOrder.OrderTaxAmount = 0;
            saleOrder.OrderExpensesAmount = 0;

            saleOrder.GrandSubTotal = 0;
            saleOrder.GrandDiscountAmount = 0;
            saleOrder.GrandTaxableSubTotal = 0;
            saleOrder.GrandTaxAmount = 0;
            saleOrder.GrandTotal = 0;

            // Payment and change fields are zeroed as well, so earlier payment figures do not
            // carry into the new totals.
            saleOrder.PaidSettled = 0;
            saleOrder.UnpaidUnsettled = 0;

            saleOrder.TotalOfRcvdInstruments = 0;
            saleOrder.ChangeReturnedAsCash = 0;
            #endregion

            #region Process sold items first
            VMItem item = null;
            foreach (var saleOrderItem in saleOrder.SoldItems)
            {
                if (saleOrderItem != null)
                {
                    item = null;
                    // The cache is checked first; GetItemOnly is the fallback and may leave item
                    // null.
                    if (CAppCache.INSTANCE.AllSellableItemsAndProductsById.ContainsKey(saleOrderItem.ItemIdFK))
                    {
                        item = CAppCache.INSTANCE.AllSellableItemsAndProductsById[saleOrderItem.ItemIdFK];
                    }
                    else
                    {
                        GetItemOnly(saleOrderItem.ItemIdFK, ref item);
                    }

                    #region Reset the item discount, tax and sub total calculations
                    // Exchanged lines (IsExchangedItem == 1) are not repriced; their stored
                    // per-line totals are added to the order unchanged.
                    if (saleOrderItem.IsExchangedItem != 1)
                    {
                        // The edited unit price seeds every price field, so before any rule runs
                        // the taxable and net unit prices equal it and the discount and tax are
                        // zero.
                        saleOrderItem.PricePerUnit = saleOrderItem.EditedPricePerUnit;

                        saleOrderItem.PriceDiscountAmount = 0;
                        saleOrderItem.PriceTaxableAmount = saleOrderItem.EditedPricePerUnit;
                        saleOrderItem.PriceTaxAmount = 0;
                        saleOrderItem.PriceNetPerUnit = saleOrderItem.EditedPricePerUnit;

                        saleOrderItem.ItemSubTotal = 0;
                        saleOrderItem.ItemTotalDiscount = 0;
                        saleOrderItem.ItemTaxableSubTotal = 0;
                        saleOrderItem.ItemTotalTax = 0;
                        saleOrderItem.ItemTotal = 0;

                        // A customized line keeps its discount rule list; a null or 0 flag clears
                        // it before the discount methods run.
                        if (saleOrderItem.HasCustomizedDiscountRules.HasValue == false || saleOrderItem.HasCustomizedDiscountRules.Value != 1)
                        {
                            saleOrderItem.AppliedDiscountRuleList.Clear();
                        }

                        #region Apply discounts on sold item
                        // The three item discount methods run in this fixed order and all before
                        // the tax methods, so tax rules see the line as the discounts left it.
                        ApplySaleOrderItemDiscountRules(saleOrderItem, saleOrder);
                        ApplySaleOrderItemCustomerDiscountRules(saleOrderItem, saleOrder);
                        ApplySaleOrderItemCustomerItemDiscountRules(saleOrderItem, saleOrder);
                        #endregion

                        #region Apply taxes on sold item
                        if (saleOrderItem.HasCustomizedOrderTaxRules.HasValue == false || saleOrderItem.HasCustomizedOrderTaxRules.Value != 1)
                        {
                            saleOrderItem.AppliedTaxRuleList.Clear();
                        }
                        // The item is looked up again if the first lookup left it null; an item
                        // found nowhere is priced with the ordinary tax rules.
                        if (item is null)
                        {
                            GetItemOnly(saleOrderItem.ItemIdFK, ref item);
                        }
                        // Bit 1 of PriceInclusiveTaxes chooses the inclusive-tax path: a value of
                        // 3 has that bit set and takes it, while 2 does not and uses
                        // ApplySaleOrderItemTaxRules.
                        if (item != null && (item.PriceInclusiveTaxes & 1) == 1)
                        {
                            ApplySaleOrderItemPriceInclusiveTaxRules(saleOrderItem, false, true);
                        }
                        else
                        {
                            ApplySaleOrderItemTaxRules(saleOrderItem);
                        }
                        #endregion
                    }
                    #endregion

                    #region Accumulate item summary onto sale order
                    // Exchanged quantities are added as absolute values, so a QuantitySold of -2
                    // adds 2 to QuantityExchanged, while the money totals are added with their
                    // sign.
                    if (saleOrderItem.IsExchangedItem == 1)
                    {
                        saleOrder.QuantityExchanged += Math.Abs(saleOrderItem.QuantitySold);
                        saleOrder.ItemsSubTotal += saleOrderItem.ItemSubTotal;
                        saleOrder.ItemsDiscountAmount += saleOrderItem.ItemTotalDiscount;
                        saleOrder.ItemsTaxableSubTotal += saleOrderItem.ItemTaxableSubTotal;
                        saleOrder.ItemsTaxAmount += saleOrderItem.ItemTotalTax;
                        saleOrder.ItemsTotal += saleOrderItem.ItemTotal;
                    }
                    else if (saleOrderItem.QuantitySold != 0)
                    {
                        saleOrder.QuantitySold += saleOrderItem.QuantitySold;
                        saleOrder.ItemsSubTotal += saleOrderItem.ItemSubTotal;
                        saleOrder.ItemsDiscountAmount += saleOrderItem.ItemTotalDiscount;
                        saleOrder.ItemsTaxableSubTotal += saleOrderItem.ItemTaxableSubTotal;
                        saleOrder.ItemsTaxAmount += saleOrderItem.ItemTotalTax;
                        saleOrder.ItemsTotal += saleOrderItem.ItemTotal;
                    }
                    #endregion
                }
            }
            #endregion

            // Order-level rules run only when at least one line was counted; otherwise the else
            // branch zeroes the order and grand figures.
            if (saleOrder.QuantitySold != 0 || saleOrder.QuantityExchanged != 0)
            {
                saleOrder.OrderSubTotal = saleOrder.ItemsSubTotal;
                saleOrder.OrderDiscountAmount = 0;
                saleOrder.OrderCustomerDiscountAmount = 0;
                saleOrder.OrderTaxableSubTotal = saleOrder.ItemsTaxableSubTotal;
                saleOrder.OrderTaxAmount = 0;
                saleOrder.OrderExpensesAmount = 0;
                saleOrder.OrderTotal = 0;
                #region Update sale order discount
                // Applied coupons replace the customer, general and loyalty order discount rules;
                // only one of the two paths runs.
                if (saleOrder.AppliedDiscountCouponsList?.Count > 0)
                {
                    CClientContext.Current.LinkedPOS.ApplySaleOrderDiscountCoupons(saleOrder);
                }
                else
                {
                    #region Apply Sale order level discounts...
                    CClientContext.Current.LinkedPOS.ApplySaleOrderCustomerDiscountRules(saleOrder);
                    CClientContext.Current.LinkedPOS.ApplySaleOrderDiscountRules(saleOrder);
                    CClientContext.Current.LinkedPOS.ApplySaleOrderLoyaltyDiscountRules(saleOrder);
                    #endregion
                }
                #endregion

                #region Update sale order tax
                // Delivery charges are added to the subtotal and to the taxable subtotal, which
                // the discount methods may already have reduced, just before the tax rules run, so
                // those rules receive them included; ItemsSubTotal 100 with DeliveryCharges 10
                // gives an OrderSubTotal of 110.
                saleOrder.OrderSubTotal = saleOrder.DeliveryCharges + saleOrder.ItemsSubTotal;
                saleOrder.OrderTaxableSubTotal = saleOrder.DeliveryCharges + saleOrder.OrderTaxableSubTotal;
                #region Apply Sale order level taxes...
                CClientContext.Current.LinkedPOS.ApplySaleOrderTaxRules(saleOrder);
                #endregion
                #endregion

                #region Update sale order total
                #region /*for Discount Coupon*/
                // ApplySaleOrderDiscountCouponRules runs only when no coupon was applied, and only
                // after the order taxes.
                if (saleOrder.AppliedDiscountCouponsList == null || saleOrder.AppliedDiscountCouponsList.Count == 0)
                {
                    CClientContext.Current.LinkedPOS.ApplySaleOrderDiscountCouponRules(saleOrder);
                }
                #endregion
                saleOrder.GrandSubTotal = saleOrder.DeliveryCharges + saleOrder.ItemsSubTotal;
                // The grand discount is the sum of the item, order and order customer discounts.
                saleOrder.GrandDiscountAmount = saleOrder.ItemsDiscountAmount + saleOrder.OrderDiscountAmount + saleOrder.OrderCustomerDiscountAmount;
                saleOrder.GrandTaxableSubTotal = saleOrder.OrderTaxableSubTotal;
                saleOrder.GrandTaxAmount = saleOrder.ItemsTaxAmount + saleOrder.OrderTaxAmount;
                saleOrder.GrandExpensesAmount = 0;
                // GrandTotal is the taxable subtotal plus all tax: an OrderTaxableSubTotal of 110,
                // ItemsTaxAmount 5 and OrderTaxAmount 6 give 121, and that full amount starts as
                // unpaid.
                saleOrder.GrandTotal = saleOrder.GrandTaxableSubTotal + saleOrder.GrandTaxAmount;

                saleOrder.PaidSettled = 0;
                saleOrder.UnpaidUnsettled = saleOrder.GrandTotal;
                #endregion
            }
            else
            {
                #region Reset sale order calculated fields
                saleOrder.OrderSubTotal = 0;
                saleOrder.OrderCustomerDiscountAmount = 0;
                saleOrder.OrderDiscountAmount = 0;
                saleOrder.OrderTaxableSubTotal = 0;
                saleOrder.OrderTaxAmount = 0;
                saleOrder.OrderExpensesAmount = 0;
                saleOrder.OrderTotal = 0;

                saleOrder.GrandSubTotal = 0;
                saleOrder.GrandDiscountAmount = 0;
                saleOrder.GrandTaxableSubTotal = 0;
                saleOrder.GrandTaxAmount = 0;
                saleOrder.GrandExpensesAmount = 0;
                saleOrder.GrandTotal = 0;

                // PaidSettled keeps the zero set during the earlier reset.
                saleOrder.UnpaidUnsettled = 0;

                #endregion
            }

            return returnCode;
        }

        /// <summary>
        /// Returns the first non-success code from validation, opening the transaction, locking or
        /// the inner post; the delivery update, commit and follow-ups run only after the inner post
        /// succeeds.
        /// </summary>
        public enReturnCode PostRetailSaleOrder(VMSaleOrder _SaleOrder, string _HoldInvoiceId, VMQuotations _Quotation = null)
        {

            var returnCode = enReturnCode.Success;
            m_LastErrorMessage = string.Empty;
            // One timestamp is used both for the date part of the order id and for the delivery
            // record fields.
            DateTime dt = CDT.GetCurrentDateTime();

            #region /*Formal Field Validation*/
            // AccountIdFK must be exactly 36 characters long.
            returnCode = CValidator.ValidateString(_SaleOrder.AccountIdFK, 36, 36);
            if (returnCode != enReturnCode.Success)
            {
                return returnCode;
            }
            foreach (var soldItem in _SaleOrder.SoldItems)
            {
                // The id comes from the attached Item when it is present, otherwise from ItemIdFK,
                // and must be 1 to 36 characters long.
                returnCode = CValidator.ValidateString(soldItem.Item?.ItemIdPK ?? soldItem.ItemIdFK, 1, 36);
                if (returnCode != enReturnCode.Success)
                {
                    return returnCode;
                }

                // A quantity outside 0.0001 to 2147483647.999999 fails only on non-exchanged
                // lines, so an exchanged line with -1 passes.
                returnCode = CValidator.ValidateDecimal(soldItem.QuantitySold, (decimal)0.0001, 2147483647.999999m);
                if (returnCode != enReturnCode.Success && soldItem.IsExchangedItem != 1)
                {
                    return returnCode = enReturnCode.Error_SaleOrderitem_0019;
                }
            }
            #endregion

            int orderMaxCntr = 0;
            string SaleOrderID = string.Empty;
            // When no lock is needed, the counter is taken from the shared context before the
            // transaction and the id is built from it; otherwise SaleOrderID stays empty and
            // orderMaxCntr stays 0, and both are passed to the inner overload as they are, the
            // counter by reference.
            if (m_DbContext.IsLockRequired() == false)
            {
                m_DbContext.GetNextCounter((int)enCounter.SaleOrder, ref orderMaxCntr);
                // The id is a two-digit year, month and day, then a three-digit office, a
                // three-digit sale desk and an eight-digit counter; office 2, desk 7 and counter
                // 15 give the six-digit date followed by 002007 and 00000015.
                SaleOrderID = $"{dt.Year.ToString().Substring(2)}{dt.Month:00}{dt.Day:00}{CurrentUser.CurrentOffice:000}{CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk:000}{orderMaxCntr:00000000}";
            }

            int discountCouponCntr = -1;
            // The current coupon counter is read only for the Starter edition when coupons were
            // earned; otherwise -1 is passed to the inner overload.
            if (_SaleOrder.EarnedDiscountCouponsList?.Count > 0 && CLicenseInfo.INSTANCE.Edition == enEdition.Starter)
            {
                m_DbContext.GetCurrentCounter((int)enCounter.DiscountCoupon, ref discountCouponCntr);
            }

            // saved marks a committed transaction, so an exception during the loyalty or stock
            // work after commit keeps the last code set instead of becoming
            // Fail_LogicalError_1003.
            bool saved = false;
            using (var dbContext = new CDbContext())
            {
                try
                {
                    returnCode = dbContext.OpenTransactionDbContext();
                    if (returnCode != enReturnCode.Success)
                    {
                        return returnCode;
                    }

                    // Locks are taken on the transaction's own context; lines whose loaded Item is
                    // a service are skipped, while lines with no loaded Item are still locked by
                    // ItemIdFK.
                    if (dbContext.IsLockRequired())
                    {
                        var aLock = new List<SaleOrderItemsSync>();
                        foreach (var soldItem in _SaleOrder.SoldItems)
                        {
                            if (soldItem.Item != null)
                            {
                                if (soldItem.Item?.ItemType == (Int16)enItemType.Service) { continue; } //we do not lock the services here.
                            }
                            aLock.Add(new SaleOrderItemsSync() { ItemIdFK = soldItem.ItemIdFK });
                        }
                        // When every line is a skipped service, AcquireLock is not called and
                        // returnCode stays Success.
                        if (aLock.Count > 0)
                        {
                            returnCode = dbContext.AcquireLock(aLock);
                        }
                    }

                    if (returnCode != enReturnCode.Success)
                    {
                        return returnCode;
                    }

                    // The inner overload does the actual write within this transaction, receiving
                    // the prebuilt id and both counters by reference.
                    returnCode = PostRetailSaleOrder(dbContext, _SaleOrder, SaleOrderID, ref orderMaxCntr, ref discountCouponCntr, _HoldInvoiceId, _Quotation);
                    if (returnCode == enReturnCode.Success)
                    {
                        SaleOrderOnDelivery so = null;
                        // A delivery record keyed by the order's SaleOrderIdPK is marked delivered
                        // in the same transaction; a missing record is not treated as an error,
                        // and the lookup's code is overwritten by the save below.
                        returnCode = dbContext.GetFirstOrDefault(ref so, new { SaleOrderForDeliveryIdPK = _SaleOrder.SaleOrderIdPK });
                        if (returnCode == enReturnCode.Success && so != null)
                        {
                            so.ModifiedBy = CurrentUser.UserId;
                            so.ModifiedDate = dt;
                            so.DeliveredAtDateTime = dt;
                            so.OrderDeliveryStatusIdFK = (int)enOrderDeliveryStatus.DELIVERED;
                            dbContext.DbEntityCollection.Update(so);
                        }

                        // A failed commit returns its code, and the loyalty and stock follow-ups
                        // are skipped.
                        returnCode = dbContext.SaveTransactionDbContext();
                        if (returnCode != enReturnCode.Success)
                        {
                            return returnCode;
                        }
                        saved = true;
                        // The loyalty and stock follow-ups use m_DbContext rather than the
                        // committed transaction context.
                        m_DbContext.UpdateLoyaltyPoints();

                        foreach (var soldItem in _SaleOrder.SoldItems)
                        {
                            if (soldItem.ItemStockTemp != null)
                            {
                                ItemStock itemStock = null;
                                returnCode = m_DbContext.GetFirstOrDefault(ref itemStock, new { ItemStockIdPK = soldItem.ItemStockTemp.ItemStockIdPK });
                                // A copy of the line's temporary stock row is saved only when the
                                // live stock row is at zero or below.
                                if (itemStock != null && itemStock.StockAvailable <= 0) // could be negative in very rare cases.
                                {
                                    m_DbContext.SaveUpdate(CValueIjector.InjectFrom<ItemStockTemp>(new ItemStockTemp(), soldItem.ItemStockTemp));
                                }
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    // Exceptions are logged and not rethrown; when the transaction was not
                    // saved, the caller receives a failure return code.
                    CLoggingHelper.INSTANCE.Write(Ex);
                    if (!saved)
                    {
                        returnCode = enReturnCode.Fail_LogicalError_1003;
                    }
                }
                finally
                {
                    // Closing runs on every exit after the context is created, including early
                    // returns and caught exceptions.
                    dbContext.CloseTransactionDbContext();
                }
            }

            return returnCode;
        }
        #endregion
        #endregion
    }
}

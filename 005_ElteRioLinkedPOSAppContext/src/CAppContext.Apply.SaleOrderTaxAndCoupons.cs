using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// The retail sale-order tax and coupon rules that ILinkedPOS declares and FinalizeSaleOrder
    /// calls. They follow their purchase, quotation and restaurant counterparts
    /// (ApplyPurchaseOrderItemTaxRules, ApplyQuotationItemPriceInclusiveTaxRules,
    /// ApplyRestuOrderTaxRules, ApplyRestuOrderDiscountCouponRules) with the same rule ids:
    /// TaxTypeIdFK 1 fixed amount, 0 percent; AppliesToIdFK 0 everything, 1 listed items,
    /// 2 conditional; item conditions 5 (line amount) and 6 (quantity), order conditions 3
    /// (taxable subtotal) and 4 (quantity).
    /// </summary>
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        #region Sale order taxes

        /// <summary>
        /// Adds every active item sale tax rule that matches the line on top of its taxable price,
        /// then recomputes the net unit price and the line totals.
        /// </summary>
        public enReturnCode ApplySaleOrderItemTaxRules(VMSaleOrderItemSold _ItemSold)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            if (_ItemSold == null || _ItemSold.Item == null)
            {
                return enRetCode = enReturnCode.OrderItemNotFound;
            }

            if (_ItemSold.AppliedTaxRuleList == null)
            {
                _ItemSold.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            }

            foreach (VMTaxDefinitions taxDef in Cache.ItemSaleTaxDefinations)
            {
                if (taxDef.EndedAt < CDT.GetCurrentDateTime() || !IsSaleOrderItemTaxRuleMet(taxDef, _ItemSold))
                {
                    continue;
                }

                VMTaxDefinitionSold taxSold = new VMTaxDefinitionSold(taxDef);
                // Fixed taxes are an amount per unit; percent taxes are taken from the taxable
                // unit price, e.g. 100.00 at 5 gives 5.00.
                taxSold.UnitTaxAmountCalculated = taxDef.TaxTypeIdFK == (int)enTaxType.FIXED
                    ? Math.Round(taxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                    : Math.Round(_ItemSold.PriceTaxableAmount / 100.0M * taxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                taxSold.TotalTaxAmountCalculated = Math.Round(_ItemSold.QuantitySold * taxSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);

                _ItemSold.AppliedTaxRuleList.Add(taxSold);
                _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount + taxSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
            }

            if (_ItemSold.AppliedTaxRuleList.Count > 0)
            {
                _ItemSold.PriceNetPerUnit = Math.Round(_ItemSold.PriceTaxableAmount + _ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                _ItemSold.PriceTaxAmount = 0.0M;
                _ItemSold.PriceNetPerUnit = Math.Round(_ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }

            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalTax = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            return enRetCode;
        }

        /// <summary>
        /// For a price that already holds its taxes: each matching rule's share is taken out of
        /// the same inclusive price (fixed: the amount; percent: P * r / (100 + r), e.g. 115.00 at
        /// 15 gives 15.00), and the taxable price is lowered by their sum. The net unit price
        /// stays the inclusive price. A weighing-scale line keeps the ItemTotal its caller set.
        /// _UseBankersRounding picks the rounding as in ApplyPurchaseOrderItemPriceInclusiveTaxRules.
        /// </summary>
        public enReturnCode ApplySaleOrderItemPriceInclusiveTaxRules(VMSaleOrderItemSold _ItemSold, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            if (_ItemSold == null || _ItemSold.Item == null)
            {
                return enRetCode = enReturnCode.OrderItemNotFound;
            }

            if (_ItemSold.AppliedTaxRuleList == null)
            {
                _ItemSold.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            }

            foreach (VMTaxDefinitions taxDef in Cache.ItemSaleTaxDefinations)
            {
                if (taxDef.EndedAt < CDT.GetCurrentDateTime() || !IsSaleOrderItemTaxRuleMet(taxDef, _ItemSold))
                {
                    continue;
                }

                VMTaxDefinitionSold taxSold = new VMTaxDefinitionSold(taxDef);
                taxSold.UnitTaxAmountCalculated = taxDef.TaxTypeIdFK == (int)enTaxType.FIXED
                    ? CTypeHelper.Round(taxDef.TaxAmountOrPercent, _UseBankersRounding)
                    : CTypeHelper.Round(_ItemSold.PriceTaxableAmount * taxDef.TaxAmountOrPercent / (100.0M + taxDef.TaxAmountOrPercent), _UseBankersRounding);
                taxSold.TotalTaxAmountCalculated = CTypeHelper.Round(_ItemSold.QuantitySold * taxSold.UnitTaxAmountCalculated, _UseBankersRounding);
                _ItemSold.AppliedTaxRuleList.Add(taxSold);
            }

            if (_ItemSold.AppliedTaxRuleList.Count > 0)
            {
                decimal totalUnitTax = 0.0M;
                foreach (VMTaxDefinitionSold taxSold in _ItemSold.AppliedTaxRuleList)
                {
                    totalUnitTax += taxSold.UnitTaxAmountCalculated;
                }
                _ItemSold.PriceTaxAmount = CTypeHelper.Round(totalUnitTax, _UseBankersRounding);
                _ItemSold.PricePerUnit = CTypeHelper.Round(_ItemSold.PriceTaxableAmount + _ItemSold.PriceDiscountAmount - totalUnitTax, _UseBankersRounding);
                _ItemSold.PriceTaxableAmount = CTypeHelper.Round(_ItemSold.PriceTaxableAmount - totalUnitTax, _UseBankersRounding);
            }
            else
            {
                _ItemSold.PriceTaxAmount = 0.0M;
            }

            _ItemSold.ItemSubTotal = CTypeHelper.Round(_ItemSold.QuantitySold * _ItemSold.PricePerUnit, _UseBankersRounding);
            _ItemSold.ItemTaxableSubTotal = CTypeHelper.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, _UseBankersRounding);
            _ItemSold.ItemTotalTax = CTypeHelper.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxAmount, _UseBankersRounding);
            if (!_IsWeigingScaleItem)
            {
                _ItemSold.ItemTotal = CTypeHelper.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, _UseBankersRounding);
            }

            return enRetCode;
        }

        /// <summary>
        /// Prices the invoice tax rules against OrderTaxableSubTotal and QuantitySold, adds them to
        /// OrderTaxAmount and sets OrderTotal. With customized order tax rules only the rules
        /// already in AppliedInvoiceTaxRuleList are priced again; an unmet one counts zero.
        /// </summary>
        public enReturnCode ApplySaleOrderTaxRules(VMSaleOrder _SaleOrder)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            if (_SaleOrder == null)
            {
                return enRetCode = enReturnCode.NullObject;
            }

            if (_SaleOrder.AppliedInvoiceTaxRuleList == null)
            {
                _SaleOrder.AppliedInvoiceTaxRuleList = new List<VMTaxDefinitionSold>();
            }

            bool isCustomized = _SaleOrder.HasCustomizedOrderTaxRules.HasValue && _SaleOrder.HasCustomizedOrderTaxRules.Value != 0;
            if (!isCustomized)
            {
                foreach (VMTaxDefinitions taxDef in Cache.InvoiceTaxDefinations)
                {
                    if (taxDef.EndedAt < CDT.GetCurrentDateTime() || !IsSaleOrderTaxRuleMet(taxDef, _SaleOrder))
                    {
                        continue;
                    }
                    _SaleOrder.AppliedInvoiceTaxRuleList.Add(new VMTaxDefinitionSold(taxDef));
                }
            }

            foreach (VMTaxDefinitionSold taxSold in _SaleOrder.AppliedInvoiceTaxRuleList)
            {
                VMTaxDefinitions taxDef = taxSold.TaxDefinition;
                if (!IsSaleOrderTaxRuleMet(taxDef, _SaleOrder))
                {
                    taxSold.UnitTaxAmountCalculated = 0;
                }
                else if (taxDef.TaxTypeIdFK == (int)enTaxType.FIXED)
                {
                    taxSold.UnitTaxAmountCalculated = Math.Round(taxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                }
                else
                {
                    // E.g. a taxable subtotal of 250.00 at 5 gives 12.50.
                    taxSold.UnitTaxAmountCalculated = Math.Round(_SaleOrder.OrderTaxableSubTotal / 100 * taxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                }
                taxSold.TotalTaxAmountCalculated = taxSold.UnitTaxAmountCalculated;
                _SaleOrder.OrderTaxAmount = Math.Round(_SaleOrder.OrderTaxAmount + taxSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
            }

            if (_SaleOrder.AppliedInvoiceTaxRuleList.Count == 0)
            {
                _SaleOrder.OrderTaxAmount = 0.0M;
            }
            _SaleOrder.OrderTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal + _SaleOrder.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);

            return enRetCode;
        }

        private static bool IsSaleOrderItemTaxRuleMet(VMTaxDefinitions _TaxDef, VMSaleOrderItemSold _ItemSold)
        {
            if (_TaxDef.TaxTypeIdFK != (int)enTaxType.PERCENT && _TaxDef.TaxTypeIdFK != (int)enTaxType.FIXED)
            {
                return false;
            }
            if (_TaxDef.AppliesToIdFK == (int)enAppliesTo.ALL)
            {
                return true;
            }
            // Listed-item rules match the item id without regard to case; a null list never matches.
            if (_TaxDef.AppliesToIdFK == (int)enAppliesTo.SELECTED
                && !(_TaxDef.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false))
            {
                return false;
            }
            if (_TaxDef.AppliesToIdFK != (int)enAppliesTo.SELECTED && _TaxDef.AppliesToIdFK != (int)enAppliesTo.CONDITIONAL)
            {
                return false;
            }
            if (_TaxDef.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
            {
                return Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _TaxDef.MaxLimit;
            }
            return _TaxDef.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN && _ItemSold.QuantitySold >= _TaxDef.MaxLimit;
        }

        private static bool IsSaleOrderTaxRuleMet(VMTaxDefinitions _TaxDef, VMSaleOrder _SaleOrder)
        {
            if ((_TaxDef.TaxTypeIdFK != (int)enTaxType.PERCENT && _TaxDef.TaxTypeIdFK != (int)enTaxType.FIXED) || (_TaxDef.AppliesToIdFK != (int)enAppliesTo.ALL && _TaxDef.AppliesToIdFK != (int)enAppliesTo.CONDITIONAL))
            {
                return false;
            }
            if (_TaxDef.AppliesToIdFK == (int)enAppliesTo.ALL)
            {
                return true;
            }
            if (_TaxDef.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
            {
                return _SaleOrder.OrderTaxableSubTotal >= _TaxDef.MaxLimit;
            }
            return _TaxDef.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN && _SaleOrder.QuantitySold >= _TaxDef.MaxLimit;
        }

        #endregion

        #region Sale order discount coupons

        /// <summary>
        /// Builds the coupons the customer earns with this order and puts them in place of those in
        /// EarnedDiscountCouponsList; no order amount changes. Type 0 coupons are worth the fixed
        /// amount, type 1 that percentage of GrandTotal. Condition 3 measures GrandTotal,
        /// condition 4 QuantitySold; frequency 1 issues one coupon, frequency 0 one per whole
        /// MaxLimit reached (250.00 with a MaxLimit of 100.00 gives 2).
        /// </summary>
        public enReturnCode ApplySaleOrderDiscountCouponRules(VMSaleOrder _SaleOrder)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            if (_SaleOrder == null)
            {
                return enRetCode = enReturnCode.E_110_NO_VALUE;
            }

            if (_SaleOrder.EarnedDiscountCouponsList == null)
            {
                _SaleOrder.EarnedDiscountCouponsList = new List<VMDiscountCouponsIssuedEarned>();
            }
            _SaleOrder.EarnedDiscountCouponsList.Clear();

            DateTime currentDateTime = CDT.GetCurrentDateTime();
            int userId = CurrentUser.UserId;
            string userName = CurrentUser.FullName;

            foreach (VMDiscountCouponDefinitions couponDef in CAppCache.INSTANCE.DiscountCouponDefinitions)
            {
                if (couponDef.EndedDate < currentDateTime
                    || (couponDef.DiscountCouponTypeIdFK != (int)enDiscountCouponType.FIXED && couponDef.DiscountCouponTypeIdFK != (int)enDiscountCouponType.PERCENT))
                {
                    continue;
                }

                decimal measure;
                if (couponDef.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                {
                    measure = _SaleOrder.GrandTotal;
                }
                else if (couponDef.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                {
                    measure = _SaleOrder.QuantitySold;
                }
                else
                {
                    continue;
                }

                if (measure < couponDef.MaxLimit || measure <= 0m)
                {
                    continue;
                }

                int couponCount = 0;
                if (couponDef.ApplyFrequencyIdFK == (int)enApplyFrequency.ONETIME)
                {
                    couponCount = 1;
                }
                else if (couponDef.ApplyFrequencyIdFK == (int)enApplyFrequency.REPEAT)
                {
                    couponCount = (int)(measure / couponDef.MaxLimit);
                }

                decimal couponAmount = couponDef.DiscountCouponTypeIdFK == (int)enDiscountCouponType.FIXED
                    ? couponDef.DiscountCouponAmountOrPercent
                    : Math.Round(_SaleOrder.GrandTotal / 100m * couponDef.DiscountCouponAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);

                for (int i = 0; i < couponCount; i++)
                {
                    _SaleOrder.EarnedDiscountCouponsList.Add(new VMDiscountCouponsIssuedEarned
                    {
                        DiscountCouponIdPK = Guid.NewGuid().ToString(),
                        DiscountCouponDefinitionIdFK = couponDef.DiscountCouponDefinitionIdPK,
                        InvoiceNumber = _SaleOrder.InvoiceNumber,
                        SaleOrderIdFK = _SaleOrder.SaleOrderIdPK,
                        DiscountCouponAmount = couponAmount,
                        DiscountCouponExpiryDate = couponDef.EndedDate,
                        CreatedBy = userId,
                        CreatedDate = currentDateTime,
                        ModifiedBy = userId,
                        ModifiedDate = currentDateTime,
                        CreatedByName = userName,
                        ModifiedByName = userName,
                        OfficeIdFK = _SaleOrder.OfficeIdFK,
                        PaymentMode = _SaleOrder.PaymentModeIdFK,
                        DiscountCouponStatusIdFK = 0,
                        DiscountCouponDefinition = couponDef
                    });
                }
            }

            return enRetCode;
        }

        #endregion
    }
}

/*
 * Works out tax and discounts for a restaurant order, either per sold item or for the whole order,
 * and writes the results back onto the objects it is given. The item method reads the cached
 * sale-tax definitions in two passes: it first backs the summed tax out of a tax-inclusive price,
 * then records each matching rule against the reduced price and fills in the item subtotals. The
 * two order methods subtract either coupon amounts or matching customer discount rules from
 * OrderTaxableSubTotal and set OrderTotal to the result. Both order methods change the same
 * subtotal, so whichever runs second sees the already reduced figure.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Timers;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        /// <summary>
        /// Treats PriceTaxableAmount as tax-inclusive and rewrites it as the pre-tax unit price,
        /// then adds one VMTaxDefinitionSold to AppliedTaxRuleList for each matching, unexpired
        /// rule and sets the tax and subtotal fields from those rules.
        /// </summary>
        public enReturnCode ApplyRestuOrderItemModifierPriceInclusiveTaxRules_Original(VMRestuOrderItemModifierSold _ItemSold, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true)
        {
            // Stays at the zero value of enReturnCode unless the item is missing, so callers see
            // one failure code only.
            enReturnCode eReturnCode = (enReturnCode)0;
            // Returns before any field is touched, so a missing item leaves the object exactly as
            // it was passed in.
            if (_ItemSold == null || _ItemSold.Item == null)
            {
                return eReturnCode = enReturnCode.CANNOT_GET_AN_ITEM;
            }

            // Existing entries are not cleared, so rules added here are appended after anything
            // the list already holds.
            if (_ItemSold.AppliedTaxRuleList == null)
            {
                _ItemSold.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            }

            // The percent sum is in percentage points (10 means 10%), and the fixed sum is an
            // amount per unit.
            Decimal TaxAmountOrPercent_N1_P = 0.0m;
            Decimal TaxFixedAmount_N1 = 0.0m;
            // First pass only sums the rates of active rules that match this item, to back tax out
            // of the inclusive price. Percent rules add to this rate, and fixed-amount rules add
            // to a separate fixed sum.
            foreach (VMTaxDefinitions itr in this.Cache.ItemSaleTaxDefinations)
            {
                // Rules whose EndedAt is earlier than the current time are skipped; the second
                // pass repeats this test so both passes see the same rule set.
                if (itr.EndedAt < CDT.GetCurrentDateTime())
                {
                    continue;
                }

                // AppliesToIdFK 0 matches every item with no condition.
                if (itr.AppliesToIdFK == (byte)0)
                {
                    TaxAmountOrPercent_N1_P += itr.TaxTypeIdFK == (int)enTaxType.PERCENT ? itr.TaxAmountOrPercent : 0.0m;
                    TaxFixedAmount_N1 += itr.TaxTypeIdFK == (int)enTaxType.FIXED ? itr.TaxAmountOrPercent : 0.0m;
                }
                else if (itr.AppliesToIdFK == (byte)2)
                {
                    // For AppliesToIdFK 2 only conditions 5 and 6 add anything; any other
                    // ConditionIdFK leaves the rule out.
                    if (itr.ConditionIdFK == (byte)5)
                    {
                        // Condition 5 is a spend threshold on the rounded inclusive line total;
                        // with price 120, quantity 5 and MaxLimit 500, the total of 600 qualifies.
                        if ((Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= itr.MaxLimit))
                        {
                            TaxAmountOrPercent_N1_P += itr.TaxTypeIdFK == (int)enTaxType.PERCENT ? itr.TaxAmountOrPercent : 0.0m;
                            TaxFixedAmount_N1 += itr.TaxTypeIdFK == (int)enTaxType.FIXED ? itr.TaxAmountOrPercent : 0.0m;
                        }
                    }
                    else if (itr.ConditionIdFK == (byte)6)
                    {
                        // Condition 6 compares the quantity itself, so MaxLimit 3 is met by
                        // quantity 3 but not by 2.5.
                        if (_ItemSold.QuantitySold >= itr.MaxLimit)
                        {
                            TaxAmountOrPercent_N1_P += itr.TaxTypeIdFK == (int)enTaxType.PERCENT ? itr.TaxAmountOrPercent : 0.0m;
                            TaxFixedAmount_N1 += itr.TaxTypeIdFK == (int)enTaxType.FIXED ? itr.TaxAmountOrPercent : 0.0m;
                        }
                    }
                }
                else if (itr.AppliesToIdFK == (byte)1)
                {
                    // AppliesToIdFK 1 limits the rule to items listed in TaxEntities, compared
                    // case-insensitively; a null TaxEntities counts as no match.
                    if (itr.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                    {
                        if (itr.ConditionIdFK == (byte)5)
                        {
                            if ((Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= itr.MaxLimit))
                            {
                                TaxAmountOrPercent_N1_P += itr.TaxTypeIdFK == (int)enTaxType.PERCENT ? itr.TaxAmountOrPercent : 0.0m;
                                TaxFixedAmount_N1 += itr.TaxTypeIdFK == (int)enTaxType.FIXED ? itr.TaxAmountOrPercent : 0.0m;
                            }
                        }
                        else if (itr.ConditionIdFK == (byte)6)
                        {
                            if (_ItemSold.QuantitySold >= itr.MaxLimit)
                            {
                                TaxAmountOrPercent_N1_P += itr.TaxTypeIdFK == (int)enTaxType.PERCENT ? itr.TaxAmountOrPercent : 0.0m;
                                TaxFixedAmount_N1 += itr.TaxTypeIdFK == (int)enTaxType.FIXED ? itr.TaxAmountOrPercent : 0.0m;
                            }
                        }
                    }
                }
            }

            // Captured before the back-out changes PriceTaxableAmount, so the spend checks in the
            // second pass use the same inclusive total as the first pass.
            decimal InclusiveLineTotal_N1 = Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount);

            // With no matching rate or fixed amount, both prices keep their inclusive value.
            if (TaxAmountOrPercent_N1_P > 0.0m || TaxFixedAmount_N1 > 0.0m)
            {
                // Backs tax out of a tax-inclusive unit price:
                // tax = fixed + (price - fixed) * rate / (100 + rate).
                // With price 110, no fixed amount and a summed rate of 10, tax = 110 * 10 / 110 = 10, leaving 100
                // as the pre-tax price.
                decimal itemTaxAmount = Math.Round(TaxFixedAmount_N1 + ((_ItemSold.PriceTaxableAmount - TaxFixedAmount_N1) * TaxAmountOrPercent_N1_P / (100.0m + TaxAmountOrPercent_N1_P)), CLocale.DigitsAfterDecimalInAmount);
                // The unit tax is rounded before it is subtracted; with price 115, fixed 5 and
                // rate 10 the tax is 5 + 110 * 10 / 110 = 15, leaving 100. PricePerUnit and
                // PriceTaxableAmount are both set to that pre-tax price.
                _ItemSold.PricePerUnit = _ItemSold.PriceTaxableAmount - itemTaxAmount;
                _ItemSold.PriceTaxableAmount = _ItemSold.PriceTaxableAmount - itemTaxAmount;
            }

            // Second pass builds the sold tax rules on the reduced price. It must run after the
            // back-out, because the percent amounts here read PriceTaxableAmount after tax has been
            // removed. Spend checks use the line total from before the back-out, as the first pass did.
            foreach (VMTaxDefinitions itr in this.Cache.ItemSaleTaxDefinations)
            {
                // Same expiry test as the first pass.
                if (itr.EndedAt < CDT.GetCurrentDateTime())
                {
                    continue;
                }

                // Stays null when the rule does not match this item, which the checks after the
                // type branches use to skip it.
                VMTaxDefinitionSold taxDefinitionSold = null;

                // Type 1 rules store their amount as a per-unit tax, rounded to the locale's
                // amount digits and not scaled by price.
                if (itr.TaxTypeIdFK == (byte)1)    // Add Amount
                {
                    if (itr.AppliesToIdFK == (byte)0)
                    {
                        taxDefinitionSold = new VMTaxDefinitionSold(itr);
                        taxDefinitionSold.UnitTaxAmountCalculated = Math.Round(itr.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (itr.AppliesToIdFK == (byte)2)
                    {
                        // Same AppliesTo and condition tests as the first pass; again only
                        // conditions 5 and 6 can match.
                        if (itr.ConditionIdFK == (byte)5)
                        {
                            if ((InclusiveLineTotal_N1 >= itr.MaxLimit))
                            {
                                taxDefinitionSold = new VMTaxDefinitionSold(itr);
                                taxDefinitionSold.UnitTaxAmountCalculated = Math.Round(itr.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (itr.ConditionIdFK == (byte)6)
                        {
                            if (_ItemSold.QuantitySold >= itr.MaxLimit)
                            {
                                taxDefinitionSold = new VMTaxDefinitionSold(itr);
                                taxDefinitionSold.UnitTaxAmountCalculated = Math.Round(itr.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                    else if (itr.AppliesToIdFK == (byte)1)
                    {
                        // Same case-insensitive entity match as the first pass.
                        if (itr.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (itr.ConditionIdFK == (byte)5)
                            {
                                if ((InclusiveLineTotal_N1 >= itr.MaxLimit))
                                {
                                    taxDefinitionSold = new VMTaxDefinitionSold(itr);
                                    taxDefinitionSold.UnitTaxAmountCalculated = Math.Round(itr.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (itr.ConditionIdFK == (byte)6)
                            {
                                if (_ItemSold.QuantitySold >= itr.MaxLimit)
                                {
                                    taxDefinitionSold = new VMTaxDefinitionSold(itr);
                                    taxDefinitionSold.UnitTaxAmountCalculated = Math.Round(itr.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }

                }
                else if (itr.TaxTypeIdFK == (byte)0) // Add Percent
                {
                    // Type 0 rules are a percentage of the reduced, pre-tax unit price.
                    if (itr.AppliesToIdFK == (byte)0)
                    {
                        taxDefinitionSold = new VMTaxDefinitionSold(itr);
                        // With the back-out example above, 100 / 100 * 10 gives a unit tax of 10,
                        // which adds with the fixed 5 to the 15 removed earlier.
                        taxDefinitionSold.UnitTaxAmountCalculated = Math.Round((_ItemSold.PriceTaxableAmount / 100.0m * itr.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (itr.AppliesToIdFK == (byte)2)
                    {
                        if (itr.ConditionIdFK == (byte)5)
                        {
                            if ((InclusiveLineTotal_N1 >= itr.MaxLimit))
                            {
                                taxDefinitionSold = new VMTaxDefinitionSold(itr);
                                taxDefinitionSold.UnitTaxAmountCalculated = Math.Round((_ItemSold.PriceTaxableAmount / 100.0m * itr.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (itr.ConditionIdFK == (byte)6)
                        {
                            if (_ItemSold.QuantitySold >= itr.MaxLimit)
                            {
                                taxDefinitionSold = new VMTaxDefinitionSold(itr);
                                taxDefinitionSold.UnitTaxAmountCalculated = Math.Round((_ItemSold.PriceTaxableAmount / 100.0m * itr.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                        }

                    }
                    else if (itr.AppliesToIdFK == (byte)1)
                    {
                        if (itr.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (itr.ConditionIdFK == (byte)5)
                            {
                                // Uses the line total captured before the back-out, not the
                                // reduced price.
                                if ((InclusiveLineTotal_N1 >= itr.MaxLimit))
                                {
                                    taxDefinitionSold = new VMTaxDefinitionSold(itr);
                                    taxDefinitionSold.UnitTaxAmountCalculated = Math.Round((_ItemSold.PriceTaxableAmount / 100.0m * itr.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (itr.ConditionIdFK == (byte)6)
                            {
                                if (_ItemSold.QuantitySold >= itr.MaxLimit)
                                {
                                    taxDefinitionSold = new VMTaxDefinitionSold(itr);
                                    taxDefinitionSold.UnitTaxAmountCalculated = Math.Round((_ItemSold.PriceTaxableAmount / 100.0m * itr.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }
                }

                // PriceTaxAmount is summed per rule and rounded at each step, starting from the
                // value it held on entry.
                if (taxDefinitionSold != null)
                {
                    _ItemSold.AppliedTaxRuleList.Add(taxDefinitionSold);
                    _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount + taxDefinitionSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                }

                if (taxDefinitionSold != null)
                {
                    // The rule's total is quantity times its rounded unit tax, so 3 units at 10
                    // give 30.
                    taxDefinitionSold.TotalTaxAmountCalculated = Math.Round(_ItemSold.QuantitySold * taxDefinitionSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                }
            }


            // The count includes any entries the list held on entry, not only rules added in this
            // call.
            if (_ItemSold.AppliedTaxRuleList?.Count > 0)
            {
                _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no rules at all, the per-unit tax is forced to zero whatever it held
                // before.
                _ItemSold.PriceTaxAmount = 0;
            }

            // Calculate the SubTotals
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            // Both subtotals multiply the quantity by already rounded unit values and then round
            // again.
            _ItemSold.ItemTotalTax = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);

            // For weighing-scale items ItemTotal is left as it was on entry.
            if (!_IsWeigingScaleItem)
            {
                // PriceNetPerUnit is read as given; this method never sets it.
                _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            }


            return eReturnCode;
        }

        /// <summary>
        /// Adds every applied coupon amount to OrderDiscountAmount and takes that amount off the
        /// taxable subtotal, which then also becomes the order total.
        /// </summary>
        public enReturnCode ApplyRestuOrderDiscountCoupons(VMRestuOrder _RestuOrder)
        {
            enReturnCode eReturnCode = (enReturnCode)0;
            // A null order returns the failure code with nothing changed.
            if (_RestuOrder == null)
            {
                return eReturnCode = enReturnCode.CANNOT_GET_AN_ORDER;
            }

            // A null or empty coupon list leaves every order amount untouched, including
            // OrderTotal.
            if (_RestuOrder.AppliedDiscountCouponsList?.Count > 0)
            {
                foreach (VMDiscountCouponApplied itr in _RestuOrder.AppliedDiscountCouponsList)
                {
                    // Adds onto the incoming OrderDiscountAmount, rounding after each coupon.
                    _RestuOrder.OrderDiscountAmount = Math.Round(_RestuOrder.OrderDiscountAmount + itr.DiscountCouponAmount, CLocale.DigitsAfterDecimalInAmount);
                }

                _RestuOrder.OrderDiscountAmount = Math.Round(_RestuOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);

                // The whole accumulated discount, including any value it held on entry, is
                // subtracted; with subtotal 200 and coupons of 15 and 5 from zero, the subtotal
                // becomes 180.
                _RestuOrder.OrderTaxableSubTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal - _RestuOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // OrderTotal is set to the reduced taxable subtotal; no tax is added here.
                _RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }

            return eReturnCode;
        }

        /// <summary>
        /// Checks each unexpired customer discount rule against the order, adds the matching ones
        /// to AppliedCustomerDiscountRuleList and takes their sum off the taxable subtotal, which
        /// then also becomes the order total.
        /// </summary>
        public enReturnCode ApplyRestuOrderCustomerDiscountRules(VMRestuOrder _RestuOrder)
        {
            enReturnCode eReturnCode = (enReturnCode)0;
            // A null order returns the failure code with nothing changed.
            if (_RestuOrder == null)
            {
                return eReturnCode = enReturnCode.CANNOT_GET_AN_ORDER;
            }

            // Existing entries are kept, and new matches are appended after them.
            if (_RestuOrder.AppliedCustomerDiscountRuleList == null)
            {
                _RestuOrder.AppliedCustomerDiscountRuleList = new List<VMDiscountDefinitionSold>();
            }

            foreach (VMDiscountDefinitions itr in this.Cache.CustomerDiscountDefinations)
            {
                // Rules whose EndedAt is earlier than the current time are skipped.
                if (itr.EndedAt < CDT.GetCurrentDateTime())
                {
                    continue;
                }

                // Stays null when the rule does not match this order.
                VMDiscountDefinitionSold discountDefinitionSold = null;

                // Type 1 rules give their amount directly as the discount, rounded to the locale's
                // amount digits.
                if (itr.DiscountTypeIdFK == (byte)1)     // Discount Amount
                {
                    // AppliesToIdFK 0 applies to every order with no condition.
                    if (itr.AppliesToIdFK == (byte)0)
                    {
                        discountDefinitionSold = new VMDiscountDefinitionSold(itr);
                        discountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(itr.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (itr.AppliesToIdFK == (byte)2)
                    {
                        // Conditions 0, 1 and 2 each need BadgeIdFK to hold that same number and
                        // the subtotal to reach MaxLimit; other condition or AppliesTo values
                        // match nothing.
                        if (itr.ConditionIdFK == (byte)0)
                        {
                            // With BadgeIdFK 0, subtotal 250 and MaxLimit 200 the rule applies;
                            // with BadgeIdFK 1 it does not.
                            if (_RestuOrder.BadgeIdFK == 0 && _RestuOrder.OrderTaxableSubTotal >= itr.MaxLimit)
                            {
                                discountDefinitionSold = new VMDiscountDefinitionSold(itr);
                                discountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(itr.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (itr.ConditionIdFK == (byte)1)
                        {
                            if (_RestuOrder.BadgeIdFK == 1 && _RestuOrder.OrderTaxableSubTotal >= itr.MaxLimit)
                            {
                                discountDefinitionSold = new VMDiscountDefinitionSold(itr);
                                discountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(itr.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (itr.ConditionIdFK == (byte)2)
                        {
                            if (_RestuOrder.BadgeIdFK == 2 && _RestuOrder.OrderTaxableSubTotal >= itr.MaxLimit)
                            {
                                discountDefinitionSold = new VMDiscountDefinitionSold(itr);
                                discountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(itr.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }
                else if (itr.DiscountTypeIdFK == 0)     // Discount Percent
                {
                    // Type 0 rules are a percentage of the taxable subtotal.
                    if (itr.AppliesToIdFK == (byte)0)
                    {
                        discountDefinitionSold = new VMDiscountDefinitionSold(itr);
                        // The subtotal is not reduced inside this loop, so every percent rule uses
                        // the same base; 10% of 200 is 20 even when other rules also match.
                        discountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(((_RestuOrder.OrderTaxableSubTotal / 100.0m) * itr.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (itr.AppliesToIdFK == (byte)2)
                    {
                        if (itr.ConditionIdFK == (byte)0)
                        {
                            if (_RestuOrder.BadgeIdFK == 0 && _RestuOrder.OrderTaxableSubTotal >= itr.MaxLimit)
                            {
                                discountDefinitionSold = new VMDiscountDefinitionSold(itr);
                                discountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(((_RestuOrder.OrderTaxableSubTotal / 100.0m) * itr.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (itr.ConditionIdFK == (byte)1)
                        {
                            // Condition 1 needs BadgeIdFK 1 as well as the spend threshold.
                            if (_RestuOrder.BadgeIdFK == 1 && _RestuOrder.OrderTaxableSubTotal >= itr.MaxLimit)
                            {
                                discountDefinitionSold = new VMDiscountDefinitionSold(itr);
                                discountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(((_RestuOrder.OrderTaxableSubTotal / 100.0m) * itr.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (itr.ConditionIdFK == (byte)2)
                        {
                            // Condition 2 needs BadgeIdFK 2 as well as the spend threshold.
                            if (_RestuOrder.BadgeIdFK == 2 && _RestuOrder.OrderTaxableSubTotal >= itr.MaxLimit)
                            {
                                discountDefinitionSold = new VMDiscountDefinitionSold(itr);
                                discountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(((_RestuOrder.OrderTaxableSubTotal / 100.0m) * itr.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }

                // The discount sum starts from the OrderCustomerDiscountAmount held on entry and
                // is rounded at each step.
                if (discountDefinitionSold != null)
                {
                    _RestuOrder.AppliedCustomerDiscountRuleList.Add(discountDefinitionSold);
                    _RestuOrder.OrderCustomerDiscountAmount = Math.Round(_RestuOrder.OrderCustomerDiscountAmount + discountDefinitionSold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                }

            }

            // The count includes entries that were in the list on entry, not only rules matched in
            // this call.
            if (_RestuOrder.AppliedCustomerDiscountRuleList?.Count > 0)
            {
                _RestuOrder.OrderCustomerDiscountAmount = Math.Round(_RestuOrder.OrderCustomerDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // With subtotal 200, a 10% rule and a 5 amount rule, the discount is 25 and the
                // subtotal becomes 175.
                _RestuOrder.OrderTaxableSubTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal - _RestuOrder.OrderCustomerDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // OrderTotal is set to the reduced taxable subtotal; no tax is added here.
                _RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no rules in the list, the discount is reset to zero and the subtotal is
                // only rounded.
                _RestuOrder.OrderCustomerDiscountAmount = 0;
                _RestuOrder.OrderTaxableSubTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                // OrderTotal is still set to the taxable subtotal in this branch, so the method
                // always leaves the two equal.
                _RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }

            // Returns the zero value of enReturnCode whenever an order was given.
            return eReturnCode;
        }
    }
}

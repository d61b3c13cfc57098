/*
 * Applies the item discount rules from the shared discount cache to one sold line item, treating
 * the item's current taxable amount as a price that already has the percentage discounts inside
 * it, and then recomputes the item's per-unit and line totals. When the order carries no coupons,
 * a first pass sums every eligible percentage rule and grosses the unit price up by that combined
 * percentage. A second pass then records each eligible fixed or percentage rule as an applied
 * discount against the grossed-up price. The item is changed in place, and both passes read the
 * cache after asking CAppCache to refresh it for the request's language.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : ElteRio.Common.CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Works on _ItemSold in place and reads only the coupon list from _RestuOrder, which may
        /// be null. The result depends on the item's PricePerUnit, PriceTaxableAmount,
        /// QuantitySold, PriceDiscountAmount and AppliedDiscountRuleList as they stand on entry,
        /// because none of them is reset before the rules run.
        /// </summary>
        public enReturnCode ApplyRestuOrderItemPriceInclusiveDiscountRules(VMRestuOrderItemSold _ItemSold, VMRestuOrder _RestuOrder)
        {
            // Nothing on the normal path reassigns this, so enReturnCode.Undefined is what a fully
            // processed item returns.
            enReturnCode l_enReturnCode = enReturnCode.Undefined;

            // A null item, or one without its Item, returns SalesItemNull here before anything is
            // changed. The Item check matters because the SELECTED rules below compare against
            // Item.ItemIdPK.
            if (_ItemSold == null || _ItemSold.Item == null)
            {
                return l_enReturnCode = enReturnCode.SalesItemNull;
            }
            // The list is created when missing but never cleared, so entries already on the item
            // stay and also count in the check after the rule passes.
            if (_ItemSold.AppliedDiscountRuleList == null)
            {
                _ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            }
            // Count is null when the order or its coupon list is null, so a missing order behaves
            // like one with no coupons. With any coupon present, both rule passes are skipped and
            // only the final recalculation runs, using whatever discount amount and rule entries
            // the item already has.
            if (_RestuOrder?.AppliedDiscountCouponsList?.Count == null || _RestuOrder?.AppliedDiscountCouponsList?.Count <= 0)
            {
                // Sum of the percentages of every eligible PERCENT rule. Rules simply add, so
                // rules of 10 and 5 give 15.
                decimal l_DiscountDefaultAllItems = 0.0m;
                // Asks the cache to refresh before Cache.ItemDiscountDefinations is read. The same
                // call is made again before the second pass.
                CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);
                foreach (var l_DiscountPolicyPercent in Cache.ItemDiscountDefinations)
                {
                    // Only PERCENT rules that IsDateTimeInRange accepts for the current local
                    // time, given their start, end and weekday flags, feed the gross-up. FIXED
                    // rules are left to the second pass.
                    if (DateTime.Now.IsDateTimeInRange(l_DiscountPolicyPercent.StartedAt,
                                                      l_DiscountPolicyPercent.EndedAt,
                                                      l_DiscountPolicyPercent.SundayOn,
                                                      l_DiscountPolicyPercent.MondayOn,
                                                      l_DiscountPolicyPercent.TuesdayOn,
                                                      l_DiscountPolicyPercent.WednesdayOn,
                                                      l_DiscountPolicyPercent.ThursdayOn,
                                                      l_DiscountPolicyPercent.FridayOn,
                                                      l_DiscountPolicyPercent.SaturdayOn)
                                                       && l_DiscountPolicyPercent.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                    {
                        // ALL rules count for every item, with no condition.
                        if (l_DiscountPolicyPercent.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            l_DiscountDefaultAllItems += l_DiscountPolicyPercent.DiscountAmountOrPercent;
                        }
                        else if (l_DiscountPolicyPercent.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                        {
                            // The total-price test uses unit price times quantity, rounded to the
                            // locale's amount precision, and passes at equality too. For example,
                            // 2 units at 25.00 meet a MaxLimit of 50.00.
                            if (l_DiscountPolicyPercent.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= l_DiscountPolicyPercent.MaxLimit)
                                {
                                    l_DiscountDefaultAllItems += l_DiscountPolicyPercent.DiscountAmountOrPercent;
                                }
                            }
                            else if (l_DiscountPolicyPercent.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN && _ItemSold.QuantitySold >= l_DiscountPolicyPercent.MaxLimit)
                            {
                                // The quantity test also passes at equality, so 3 units meet a
                                // MaxLimit of 3. A CONDITIONAL rule with any other condition id
                                // adds nothing.
                                l_DiscountDefaultAllItems += l_DiscountPolicyPercent.DiscountAmountOrPercent;
                            }
                        }
                        else if (l_DiscountPolicyPercent.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                        {
                            // specific item.... refer entity
                            if (l_DiscountPolicyPercent.DiscountEntities?.Exists(te =>
                            {
                                // Matches the rule's entity id to the item id, ignoring case. A
                                // rule with null DiscountEntities yields false through the ?? and
                                // is skipped.
                                return string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0;
                            }) ?? false)
                            {
                                // A SELECTED rule that matches the item still needs its condition
                                // to hold. A matching rule whose condition id is neither of these
                                // two adds nothing.
                                if (l_DiscountPolicyPercent.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= l_DiscountPolicyPercent.MaxLimit)
                                    {
                                        l_DiscountDefaultAllItems += l_DiscountPolicyPercent.DiscountAmountOrPercent;
                                    }
                                }
                                else if (l_DiscountPolicyPercent.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN && _ItemSold.QuantitySold >= l_DiscountPolicyPercent.MaxLimit)
                                {
                                    l_DiscountDefaultAllItems += l_DiscountPolicyPercent.DiscountAmountOrPercent;
                                }
                            }
                        }
                    }
                }
                // A sum of zero means no rule applied. A sum of 100 or more is skipped because the
                // divisor below would be zero or negative.
                if (l_DiscountDefaultAllItems > 0.0m && l_DiscountDefaultAllItems < 100.0m)
                {
                    // Grosses the taxable amount up to the price before the combined discount.
                    // With a taxable amount of 90.00 and a combined 10, 90.00 / 0.90 gives 100.00.
                    var l_ExcludingTax = Math.Round(_ItemSold.PriceTaxableAmount / ((100 - l_DiscountDefaultAllItems) / 100), CLocale.DigitsAfterDecimalInAmount);
                    // In that example the difference is 10.00.
                    var l_TaxDifference = l_ExcludingTax - _ItemSold.PriceTaxableAmount;
                    // This overwrites PricePerUnit with the grossed-up value (100.00 in the
                    // example), replacing the unit price the item had. The second pass takes
                    // percentage discounts and total-price tests from this figure.
                    _ItemSold.PricePerUnit = _ItemSold.PriceTaxableAmount + l_TaxDifference;
                    // The taxable amount is raised to the same grossed-up value. It is brought
                    // back down from PricePerUnit and the recorded discount after the second pass.
                    _ItemSold.PriceTaxableAmount = _ItemSold.PriceTaxableAmount + l_TaxDifference;
                }
                CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);
                // Second pass over all rules, of either type. Each eligible rule produces at most
                // one applied-discount entry.
                foreach (var l_DiscountPolicyAbsolute in Cache.ItemDiscountDefinations)
                {
                    // Only the date, time and weekday window is checked here; the discount type is
                    // checked inside.
                    if (DateTime.Now.IsDateTimeInRange(l_DiscountPolicyAbsolute.StartedAt,
                                                      l_DiscountPolicyAbsolute.EndedAt,
                                                      l_DiscountPolicyAbsolute.SundayOn,
                                                      l_DiscountPolicyAbsolute.MondayOn,
                                                      l_DiscountPolicyAbsolute.TuesdayOn,
                                                      l_DiscountPolicyAbsolute.WednesdayOn,
                                                      l_DiscountPolicyAbsolute.ThursdayOn,
                                                      l_DiscountPolicyAbsolute.FridayOn,
                                                      l_DiscountPolicyAbsolute.SaturdayOn))
                    {
                        // Stays null when the rule does not apply to this item, so nothing is
                        // recorded for it.
                        VMDiscountDefinitionSold l_ItemAppliedDiscountDefinition = null;

                        // A FIXED rule's amount becomes the per-unit discount, rounded to the
                        // locale's amount precision, whatever the unit price is.
                        if (l_DiscountPolicyAbsolute.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                        {
                            if (l_DiscountPolicyAbsolute.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round(l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (l_DiscountPolicyAbsolute.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                if (l_DiscountPolicyAbsolute.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    // Conditions here use PricePerUnit after the gross-up. So a
                                    // total-price rule can pass in this pass even when its test
                                    // failed against the unit price in the first pass.
                                    if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= l_DiscountPolicyAbsolute.MaxLimit)
                                    {
                                        l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                        l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round(l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (l_DiscountPolicyAbsolute.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN && _ItemSold.QuantitySold >= l_DiscountPolicyAbsolute.MaxLimit)
                                {
                                    l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                    l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round(l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (l_DiscountPolicyAbsolute.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                            {
                                // specific item.... refer entity
                                if (l_DiscountPolicyAbsolute.DiscountEntities?.Exists(te =>
                                {
                                    // Same case-insensitive entity match as in the first pass,
                                    // with null DiscountEntities treated as no match.
                                    return string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0;
                                }) ?? false)
                                {
                                    if (l_DiscountPolicyAbsolute.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= l_DiscountPolicyAbsolute.MaxLimit)
                                        {
                                            l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                            l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round(l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (l_DiscountPolicyAbsolute.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN && _ItemSold.QuantitySold >= l_DiscountPolicyAbsolute.MaxLimit)
                                    {
                                        l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                        l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round(l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }
                        else if (l_DiscountPolicyAbsolute.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                        {
                            // A PERCENT rule becomes an amount taken from the grossed-up unit
                            // price.
                            if (l_DiscountPolicyAbsolute.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                // For a unit price of 100.00 and a 10 percent rule this yields
                                // 10.00. Once that is subtracted below, the taxable amount returns
                                // to the original 90.00.
                                l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit) / 100 * l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (l_DiscountPolicyAbsolute.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                if (l_DiscountPolicyAbsolute.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= l_DiscountPolicyAbsolute.MaxLimit)
                                    {
                                        l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                        l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit) / 100 * l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (l_DiscountPolicyAbsolute.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN && _ItemSold.QuantitySold >= l_DiscountPolicyAbsolute.MaxLimit)
                                {
                                    l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                    l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit) / 100 * l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (l_DiscountPolicyAbsolute.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                            {
                                // specific item.... refer entity
                                if (l_DiscountPolicyAbsolute.DiscountEntities?.Exists(te =>
                                {
                                    return string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0;
                                }) ?? false)
                                {
                                    if (l_DiscountPolicyAbsolute.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= l_DiscountPolicyAbsolute.MaxLimit)
                                        {
                                            l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                            l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit) / 100 * l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (l_DiscountPolicyAbsolute.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN && _ItemSold.QuantitySold >= l_DiscountPolicyAbsolute.MaxLimit)
                                    {
                                        l_ItemAppliedDiscountDefinition = new VMDiscountDefinitionSold(l_DiscountPolicyAbsolute);
                                        l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit) / 100 * l_DiscountPolicyAbsolute.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }
                        // Records the rule and adds its unit discount to PriceDiscountAmount. The
                        // running sum starts from the item's existing PriceDiscountAmount, not
                        // from zero.
                        if (l_ItemAppliedDiscountDefinition != null)
                        {
                            _ItemSold.AppliedDiscountRuleList.Add(l_ItemAppliedDiscountDefinition);
                            // Rounding after each addition keeps the running discount at the
                            // locale's amount precision.
                            _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + l_ItemAppliedDiscountDefinition.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                }
            }
            // Any entry in the list selects this branch. That includes entries already on the item
            // before this call, such as when the coupon path skipped both passes.
            if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
            {
                _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The taxable amount becomes the rounded unit price less the discount, so any
                // earlier gross-up of the taxable amount is replaced by the discounted price.
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit - _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no recorded rule, the discount is zeroed and the taxable amount is just the
                // rounded unit price.
                _ItemSold.PriceDiscountAmount = 0.0m;
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            }
            // Each line total multiplies a per-unit figure by QuantitySold and is rounded on its
            // own. For 2 units at 100.00 with a 10.00 discount, the subtotal is 200.00, the total
            // discount 20.00 and the taxable subtotal 180.00.
            _ItemSold.ItemSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalDiscount = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            // ItemTotal comes from PriceNetPerUnit, which this method never assigns, so it
            // reflects however that value is derived on the item.
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            return l_enReturnCode;
        }
    }
}

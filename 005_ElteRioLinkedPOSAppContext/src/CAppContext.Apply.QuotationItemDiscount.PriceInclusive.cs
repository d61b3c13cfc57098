/*
 * Turns a quoted item's discount-inclusive unit price back into its undiscounted price, then
 * applies the active discount rules again to set the item's discount, taxable price and line
 * totals. A first pass over the cached item discount definitions adds up the matching percentage
 * rules and fixed-amount rules, and those totals turn the incoming taxable amount into a new unit
 * price. A second pass matches the rules against that new price, records each match in the item's
 * applied rule list and adds its per-unit amount to the discount. The quoted item is changed in
 * place and a result code is returned.
 */
using System;
using System.Collections.Generic;

using ElteRio.Common;

using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
        : CDisposable
        , ILinkedPOS
        , IElteRio
    {
        public enReturnCode ApplyQuotationItemPriceInclusiveDiscountRules(VMQuotationItemsQuoted _ItemQuoted, VMQuotations _Quotation)
        {
            enReturnCode rc = enReturnCode.Success;

            // Returns before anything is changed. Item must be present because the specific-item
            // match reads its ItemIdPK.
            if (_ItemQuoted == null || _ItemQuoted.Item == null) { return rc = enReturnCode.Error108_NullParameters; }

            // Makes sure the second pass has a list to add to. Entries already in the list are
            // kept.
            if (_ItemQuoted.AppliedDiscountRuleList == null) { _ItemQuoted.AppliedDiscountRuleList = new List<VMDiscountDefinitionQuoted>(); }

            // The first pass adds percentage rules here in percent points, for example 10 for ten
            // percent. Fixed rules are added to the per-unit amount on the next line.
            decimal itemTotalDiscountPercent = 0.0M;
            decimal itemTotalDiscountFixed = 0.0M;

            // Refreshes the shared item discount definitions for the request's language before
            // they are read from Cache.
            CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);

            // Both flags are nullable; null and 0 both mean the flag is not set.
            bool skipDiscountRules = (_ItemQuoted.Item.SkipDiscountRules != null && _ItemQuoted.Item.SkipDiscountRules != 0)
                || (_ItemQuoted.HasCustomizedDiscountRules != null && _ItemQuoted.HasCustomizedDiscountRules != 0);

            // When the item or the quoted line opts out of discount rules, no price reversal
            // happens. The second pass below checks this flag too, so no rule is recorded or
            // added to the discount.
            if (!skipDiscountRules)
            {
                foreach (VMDiscountDefinitions _ItemDiscount in Cache.ItemDiscountDefinations)
                {
                    // A rule counts only when the current time passes the helper's check against
                    // the rule's start, end and weekday flags.
                    if (AppContextExtensionMethods.IsDateTimeInRange(DateTime.Now, _ItemDiscount.StartedAt, _ItemDiscount.EndedAt, _ItemDiscount.SundayOn, _ItemDiscount.MondayOn, _ItemDiscount.TuesdayOn, _ItemDiscount.WednesdayOn, _ItemDiscount.ThursdayOn, _ItemDiscount.FridayOn, _ItemDiscount.SaturdayOn))
                    {
                        // The running percent is saved so that this rule's share can be taken out
                        // again afterwards if the rule is not a percentage rule.
                        decimal percentBeforeRule = itemTotalDiscountPercent;
                        // Rules for all items add their value without checking quantity or amount.
                        if (_ItemDiscount.AppliesToIdFK == 0 /*ALL*/)
                        {
                            itemTotalDiscountPercent += _ItemDiscount.DiscountAmountOrPercent;
                        }
                        else if (_ItemDiscount.AppliesToIdFK == 2 /*SAME_ITEM_QUANTITY*/)
                        {
                            // Condition 5 uses MaxLimit as a minimum line amount. For example, a
                            // price of 20 and a quantity of 3 give 60, which meets a MaxLimit of
                            // 50. Here PricePerUnit is still the incoming price. A condition other
                            // than 5 or 6 adds nothing.
                            if (_ItemDiscount.ConditionIdFK == 5) /*MINIMUM_AMOUNT*/
                            {
                                if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _ItemDiscount.MaxLimit)
                                {
                                    itemTotalDiscountPercent += _ItemDiscount.DiscountAmountOrPercent;
                                }
                            }
                            else if (_ItemDiscount.ConditionIdFK == 6) /*MINIMUM_QUANTITY*/
                            {
                                // Condition 6 uses MaxLimit as a minimum quantity.
                                if (_ItemQuoted.QuantityQuoted >= _ItemDiscount.MaxLimit)
                                {
                                    itemTotalDiscountPercent += _ItemDiscount.DiscountAmountOrPercent;
                                }
                            }
                        }
                        else if (_ItemDiscount.AppliesToIdFK == 1 /*SPECIFIC_ITEM_OR_ITEM_CATEGORY*/)
                        {
                            // Compares each discount entity id with the item's id, ignoring case.
                            // A null entity list counts as no match.
                            if (_ItemDiscount.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                            {
                                if (_ItemDiscount.ConditionIdFK == 5) /*MINIMUM_AMOUNT*/
                                {
                                    if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _ItemDiscount.MaxLimit)
                                    {
                                        itemTotalDiscountPercent += _ItemDiscount.DiscountAmountOrPercent;
                                    }
                                }
                                else if (_ItemDiscount.ConditionIdFK == 6) /*MINIMUM_QUANTITY*/
                                {
                                    if (_ItemQuoted.QuantityQuoted >= _ItemDiscount.MaxLimit)
                                    {
                                        itemTotalDiscountPercent += _ItemDiscount.DiscountAmountOrPercent;
                                    }
                                }
                            }
                        }
                        // Every branch above adds to the percent total, whatever the rule's type.
                        // For a fixed rule the amount it added is moved to the fixed total. For
                        // example, with 10 percent so far and a matching fixed rule of 5, the
                        // percent briefly reaches 15, then 5 goes to the fixed total and the
                        // percent goes back to 10. Rules of any other type are dropped.
                        if (_ItemDiscount.DiscountTypeIdFK != (int)enDiscountType.PERCENT)
                        {
                            if (_ItemDiscount.DiscountTypeIdFK == (int)enDiscountType.FIXED) { itemTotalDiscountFixed += itemTotalDiscountPercent - percentBeforeRule; }
                            itemTotalDiscountPercent = percentBeforeRule;
                        }
                    }
                }
            }

            // The first pass sums percentage rules into the percent and fixed-amount rules into
            // a separate per-unit amount, both used to reverse the price.
            if ((itemTotalDiscountPercent > 0.0M || itemTotalDiscountFixed > 0.0M) && itemTotalDiscountPercent < 100.0M)
            {
                // Converts the discount-inclusive unit price back to the undiscounted price by
                // adding back the fixed amounts and dividing by the remaining fraction. For
                // example, 90.00 at a combined 10 percent gives 90 / 0.90 = 100.00. A combined
                // percent of 100 or more leaves no remaining fraction, so no reversal is done.
                decimal calculatedPriceExclPerUnitForItemQuoted = Math.Round((_ItemQuoted.PriceTaxableAmount + itemTotalDiscountFixed) / ((100 - itemTotalDiscountPercent) / 100), CLocale.DigitsAfterDecimalInAmount);
                // The difference between the new price and the incoming taxable amount is added
                // back to the taxable amount, so both fields end up at the new price. For example,
                // a taxable amount of 85 with 10 percent and a fixed 5 gives (85 + 5) / 0.90 =
                // 100.
                decimal calculatedPriceExlTaxPerUnitForItemQuoted = calculatedPriceExclPerUnitForItemQuoted - _ItemQuoted.PriceTaxableAmount;
                _ItemQuoted.PricePerUnit = _ItemQuoted.PriceTaxableAmount + calculatedPriceExlTaxPerUnitForItemQuoted;
                _ItemQuoted.PriceTaxableAmount = _ItemQuoted.PriceTaxableAmount + calculatedPriceExlTaxPerUnitForItemQuoted;
            }

            // Refreshes the definitions again before the second pass reads them.
            CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);

            foreach (VMDiscountDefinitions _ItemDiscount in Cache.ItemDiscountDefinations)
            {
                // skipDiscountRules is checked on every rule, so nothing is recorded when the item
                // opts out.
                if (!skipDiscountRules && AppContextExtensionMethods.IsDateTimeInRange(DateTime.Now, _ItemDiscount.StartedAt, _ItemDiscount.EndedAt, _ItemDiscount.SundayOn, _ItemDiscount.MondayOn, _ItemDiscount.TuesdayOn, _ItemDiscount.WednesdayOn, _ItemDiscount.ThursdayOn, _ItemDiscount.FridayOn, _ItemDiscount.SaturdayOn))
                {
                    VMDiscountDefinitionQuoted objectToAddIntoAppliedDiscountRuleList = null;

                    // A fixed rule's per-unit discount is its amount as it stands, and it is
                    // matched under the same conditions as in the first pass. MINIMUM_AMOUNT here
                    // tests the reversed PricePerUnit.
                    if (_ItemDiscount.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                    {
                        if (_ItemDiscount.AppliesToIdFK == 0 /*ALL*/)
                        {
                            objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                            objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = _ItemDiscount.DiscountAmountOrPercent;
                        }
                        else if (_ItemDiscount.AppliesToIdFK == 2 /*SAME_ITEM_QUANTITY*/)
                        {
                            if (_ItemDiscount.ConditionIdFK == 5) /*MINIMUM_AMOUNT*/
                            {
                                if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _ItemDiscount.MaxLimit)
                                {
                                    objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                                    objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = _ItemDiscount.DiscountAmountOrPercent;
                                }
                            }
                            else if (_ItemDiscount.ConditionIdFK == 6) /*MINIMUM_QUANTITY*/
                            {
                                if (_ItemQuoted.QuantityQuoted >= _ItemDiscount.MaxLimit)
                                {
                                    objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                                    objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = _ItemDiscount.DiscountAmountOrPercent;
                                }
                            }
                        }
                        else if (_ItemDiscount.AppliesToIdFK == 1 /*SPECIFIC_ITEM_OR_ITEM_CATEGORY*/)
                        {
                            // This is the same case-insensitive match on the item id as in the
                            // first pass.
                            if (_ItemDiscount.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                            {
                                if (_ItemDiscount.ConditionIdFK == 5) /*MINIMUM_AMOUNT*/
                                {
                                    if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _ItemDiscount.MaxLimit)
                                    {
                                        objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                                        objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = _ItemDiscount.DiscountAmountOrPercent;
                                    }
                                }
                                else if (_ItemDiscount.ConditionIdFK == 6) /*MINIMUM_QUANTITY*/
                                {
                                    if (_ItemQuoted.QuantityQuoted >= _ItemDiscount.MaxLimit)
                                    {
                                        objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                                        objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = _ItemDiscount.DiscountAmountOrPercent;
                                    }
                                }
                            }
                        }
                    }
                    else if (_ItemDiscount.DiscountTypeIdFK == 0 /*PERCENTAGE*/)
                    {
                        // A percentage rule's per-unit discount is that percent of the reversed
                        // unit price. For example, 100 / 100 * 10 gives 10.
                        if (_ItemDiscount.AppliesToIdFK == 0 /*ALL*/)
                        {
                            objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                            objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100) * _ItemDiscount.DiscountAmountOrPercent;
                        }
                        else if (_ItemDiscount.AppliesToIdFK == 2 /*SAME_ITEM_QUANTITY*/)
                        {
                            if (_ItemDiscount.ConditionIdFK == 5) /*MINIMUM_AMOUNT*/
                            {
                                if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _ItemDiscount.MaxLimit)
                                {
                                    objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                                    objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100) * _ItemDiscount.DiscountAmountOrPercent;
                                }
                            }
                            else if (_ItemDiscount.ConditionIdFK == 6) /*MINIMUM_QUANTITY*/
                            {
                                if (_ItemQuoted.QuantityQuoted >= _ItemDiscount.MaxLimit)
                                {
                                    objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                                    objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100) * _ItemDiscount.DiscountAmountOrPercent;
                                }
                            }
                        }
                        else if (_ItemDiscount.AppliesToIdFK == 1 /*SPECIFIC_ITEM_OR_ITEM_CATEGORY*/)
                        {
                            if (_ItemDiscount.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                            {
                                if (_ItemDiscount.ConditionIdFK == 5) /*MINIMUM_AMOUNT*/
                                {
                                    if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _ItemDiscount.MaxLimit)
                                    {
                                        objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                                        objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100) * _ItemDiscount.DiscountAmountOrPercent;
                                    }
                                }
                                else if (_ItemDiscount.ConditionIdFK == 6) /*MINIMUM_QUANTITY*/
                                {
                                    if (_ItemQuoted.QuantityQuoted >= _ItemDiscount.MaxLimit)
                                    {
                                        objectToAddIntoAppliedDiscountRuleList = new VMDiscountDefinitionQuoted(_ItemDiscount);
                                        objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100) * _ItemDiscount.DiscountAmountOrPercent;
                                    }
                                }
                            }
                        }
                    }

                    // Only matched rules reach this point. Each one is added to the list and to
                    // the running discount, which is rounded after each addition.
                    // PriceDiscountAmount is not reset earlier in this method, so the sum starts
                    // from the value it had on entry.
                    if (objectToAddIntoAppliedDiscountRuleList != null)
                    {
                        _ItemQuoted.AppliedDiscountRuleList.Add(objectToAddIntoAppliedDiscountRuleList);
                        _ItemQuoted.PriceDiscountAmount = Math.Round(_ItemQuoted.PriceDiscountAmount + objectToAddIntoAppliedDiscountRuleList.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }

            // The list is not cleared in this method, so entries present on entry also count. With
            // a 10 percent rule and a fixed rule of 5 on a price of 100, and a discount starting
            // at 0, the discount is 15 and the taxable amount is 85, matching the incoming taxable
            // amount.
            if (_ItemQuoted.AppliedDiscountRuleList?.Count > 0)
            {
                _ItemQuoted.PriceDiscountAmount = Math.Round(_ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The taxable amount is the rounded unit price less the discount.
                _ItemQuoted.PriceTaxableAmount = Math.Round(_ItemQuoted.PricePerUnit - _ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // When no rule is recorded, there is no discount and the taxable amount is the
                // rounded unit price.
                _ItemQuoted.PriceDiscountAmount = 0.0M;
                _ItemQuoted.PriceTaxableAmount = Math.Round(_ItemQuoted.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            }

            // The line totals multiply the quoted quantity by each per-unit value and round to the
            // locale's amount digits. For example, a quantity of 2 at 100 gives a subtotal of 200.
            _ItemQuoted.ItemSubTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            _ItemQuoted.ItemTotalDiscount = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemQuoted.ItemTaxableSubTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            // PriceNetPerUnit is not set in this method, so the line total uses whatever value it
            // already holds.
            _ItemQuoted.ItemTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            // The result is Success whenever the null check passed.
            return rc;
        }
    }
}

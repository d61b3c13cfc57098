/*
 * Works out price-inclusive discounts for one sold line of a sale order and writes the resulting
 * unit prices and line totals back onto that line. It leaves the line alone when the order carries
 * coupons. Otherwise it checks the item's filtered discount rules against the current time, the
 * rule's scope and its threshold, and appends a sold-discount record with a per-unit amount for
 * each rule that passes. Lines flagged for customized rules skip that matching; the records
 * already in their list are recalculated in place instead. At the end, the per-unit amounts in the
 * list are summed and subtracted from the edited unit price, and the subtotal, discount, taxable
 * and net totals are set from quantity times those unit values.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Returns InvalidParameter when the line or its item is missing, and Success on every
        /// other path, including the early coupon exit. All results are written into _ItemSold
        /// rather than returned. _SaleOrder is only read for its coupon list and may be null.
        /// Pricing here is inclusive: a percentage p removes p/(100+p) of the unit price rather
        /// than p/100. The taxable and net unit prices are set equal to the discounted price, with
        /// nothing further split off.
        /// </summary>
        public enReturnCode ApplySaleOrderItemPriceInclusiveDiscountRules (VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder)
        {
            // Only the parameter check below changes this value; every other exit returns Success.
            enReturnCode retVal = enReturnCode.Success; // Success

            // The item is needed as well as the line, because it supplies the skip flag, the id
            // matched by selected-entity rules and the input to advanced rules.
            if (_ItemSold == null || _ItemSold.Item == null)
            {
                // Nothing on the line is modified on this path.
                return retVal = enReturnCode.InvalidParameter; // 78 Invalid parameter
            }

            // Captured once so that every rule is measured against the same edited price, even
            // though PricePerUnit is rewritten later. Discounts never compound: each one is
            // computed from this value and the results are summed at the end.
            decimal itemPrice = _ItemSold.EditedPricePerUnit;

            // Guarantees a list to append to and iterate. Entries already present are kept, since
            // nothing in this method removes any, so they take part in the final sum alongside new
            // ones.
            if (_ItemSold.AppliedDiscountRuleList == null)
            {
                _ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            }

            // An order-level coupon takes precedence: the method returns before any price or total
            // on the line is touched, so those keep their values on entry. A null order, or a null
            // or empty coupon list, lets rule matching go ahead, because a null Count compared
            // with zero is false.
            if (_SaleOrder != null && _SaleOrder.AppliedDiscountCouponsList?.Count > 0)
            {
                return retVal; // Don't use item level coupon if it has overall level coupon
            }
            else if ((_ItemSold.Item.SkipDiscountRules ?? 0) != 0 || (_ItemSold.HasCustomizedDiscountRules ?? 0) != 0)
            { } // Item price ignore any discount or customize discount rul
            else
            {
                // Holds the rule under examination and is reassigned on each pass of the loop.
                VMDiscountDefinitions discountDefinition = null;
                // Candidate rules come from the filter helper for this line. The loop still
                // applies its own time, scope and threshold checks to each one, and every rule
                // that passes is recorded, so several rules can stack on one line.
                List<VMDiscountDefinitions> discountDefinitionList
                    = GetSaleOrderItemFilteredDiscountRules (_ItemSold);

                // Rules are visited in the order the filter returns them; the order affects which
                // record is appended first and which one last sets the line's total discount.
                for (int i = 0; i < discountDefinitionList.Count; i++)
                {
                    discountDefinition = discountDefinitionList[i];

                    // The range helper gets the current local time, the rule's start and end, and
                    // its seven weekday flags. A rule that fails the check is skipped entirely and
                    // adds nothing to the list.
                    if (AppContextExtensionMethods.IsDateTimeInRange (DateTime.Now, discountDefinition.StartedAt, discountDefinition.EndedAt,
                            discountDefinition.SundayOn, discountDefinition.MondayOn, discountDefinition.TuesdayOn, discountDefinition.WednesdayOn,
                            discountDefinition.ThursdayOn, discountDefinition.FridayOn, discountDefinition.SaturdayOn))
                    {
                        // Stays null when no branch matches, so an unknown type, scope or
                        // condition, or an unmet threshold, produces no record for this rule.
                        VMDiscountDefinitionSold discountDefinitionSold = null;

                        // A fixed rule uses its configured amount as the per-unit discount,
                        // whatever the price; a fixed 5 on a unit priced 110 takes 5 off each
                        // unit.
                        if (discountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                        {
                            // Scope ALL applies with no further condition beyond the time window.
                            if (discountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                // Rounded to the locale's amount precision. Math.Round without a
                                // mode rounds a midpoint to the even neighbour, so 2.345 at two
                                // digits becomes 2.34.
                                discountDefinitionSold.UnitDiscountAmountCalculated
                                    = Math.Round (discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (discountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                // Conditional scope needs one of two thresholds measured against
                                // MaxLimit. Any other condition id leaves the rule unapplied.
                                if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    // The line total is the edited unit price times quantity,
                                    // rounded before the comparison. The test is inclusive: with
                                    // price 20, quantity 5 and MaxLimit 100, the total of 100
                                    // qualifies.
                                    if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                        >= discountDefinition.MaxLimit)
                                    {
                                        discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                        discountDefinitionSold.UnitDiscountAmountCalculated
                                            = Math.Round (discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    // Also inclusive: a quantity equal to MaxLimit qualifies.
                                    // MaxLimit is a money amount in the total-price condition and
                                    // a count here.
                                    if (_ItemSold.QuantitySold >= discountDefinition.MaxLimit)
                                    {
                                        discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                        discountDefinitionSold.UnitDiscountAmountCalculated
                                            = Math.Round (discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                            else if (discountDefinition.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                            {
                                // Selected scope applies only if one of the rule's entities has an
                                // id equal to the item's id, ignoring case. A null entity list
                                // counts as no match, because the null-conditional result is
                                // compared with true.
                                if (discountDefinition.DiscountEntities?.Exists (te =>
                                        string.Compare (te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) == true)
                                {
                                    // After the entity match, the same two inclusive thresholds as
                                    // the conditional scope decide. A condition id that is neither
                                    // leaves the rule unapplied even though the entity matched.
                                    if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                            >= discountDefinition.MaxLimit)
                                        {
                                            discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round (discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        // Quantity threshold, inclusive of MaxLimit, as in the
                                        // conditional scope.
                                        if (_ItemSold.QuantitySold >= discountDefinition.MaxLimit)
                                        {
                                            discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round (discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                            else if (discountDefinition.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                            {
                                // Advanced scope hands the eligibility test for the item to the
                                // rule's advanced options. A rule with no options object never
                                // applies, since null is not equal to true.
                                if (discountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable (_ItemSold.Item) == true)
                                {
                                    // The same inclusive total-price and quantity thresholds as
                                    // the other scopes follow the eligibility test.
                                    if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                            >= discountDefinition.MaxLimit)
                                        {
                                            discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round (discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_ItemSold.QuantitySold >= discountDefinition.MaxLimit)
                                        {
                                            discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round (discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                        }
                        else if (discountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                        {
                            // A percentage rule treats the edited price as already including the
                            // percentage, so the per-unit discount is price times p divided by 100
                            // plus p. With price 110 and p 10 that is 1100 / 110 = 10, leaving
                            // 100. With price 100 and p 10 it is 9.0909…, which rounds to 9.09 at
                            // two decimal places.
                            if (discountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                // Computed from the unrounded edited price and rounded only once,
                                // after the division.
                                discountDefinitionSold.UnitDiscountAmountCalculated
                                    = Math.Round ((itemPrice * discountDefinition.DiscountAmountOrPercent) /
                                        (100.0M + discountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (discountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                // Same inclusive total-price and quantity thresholds as the fixed
                                // branch; only the amount formula differs.
                                if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    // Compares the rounded line total, not the per-unit price,
                                    // against MaxLimit.
                                    if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                        >= discountDefinition.MaxLimit)
                                    {
                                        discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                        discountDefinitionSold.UnitDiscountAmountCalculated
                                            = Math.Round ((itemPrice * discountDefinition.DiscountAmountOrPercent) /
                                                (100.0M + discountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_ItemSold.QuantitySold >= discountDefinition.MaxLimit)
                                    {
                                        discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                        discountDefinitionSold.UnitDiscountAmountCalculated
                                            = Math.Round ((itemPrice * discountDefinition.DiscountAmountOrPercent) /
                                                (100.0M + discountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                            else if (discountDefinition.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                            {
                                // Same case-insensitive match of the item id against the rule's
                                // entities as in the fixed branch.
                                if (discountDefinition.DiscountEntities?.Exists (te =>
                                        string.Compare (te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) == true)
                                {
                                    if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                            >= discountDefinition.MaxLimit)
                                        {
                                            discountDefinitionSold = new VMDiscountDefinitionSold(discountDefinition);
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round ((itemPrice * discountDefinition.DiscountAmountOrPercent) /
                                                    (100.0M + discountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_ItemSold.QuantitySold >= discountDefinition.MaxLimit)
                                        {
                                            discountDefinitionSold = new VMDiscountDefinitionSold(discountDefinition);
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round ((itemPrice * discountDefinition.DiscountAmountOrPercent) /
                                                    (100.0M + discountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                            else if (discountDefinition.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                            {
                                // Same advanced eligibility test as in the fixed branch; a missing
                                // options object means the rule is not applied.
                                if (discountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable (_ItemSold.Item) == true)
                                {
                                    if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                            >= discountDefinition.MaxLimit)
                                        {
                                            discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round ((itemPrice * discountDefinition.DiscountAmountOrPercent) /
                                                    (100.0M + discountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (discountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_ItemSold.QuantitySold >= discountDefinition.MaxLimit)
                                        {
                                            discountDefinitionSold = new VMDiscountDefinitionSold (discountDefinition);
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round ((itemPrice * discountDefinition.DiscountAmountOrPercent) /
                                                    (100.0M + discountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                        }

                        // Each matched rule sets the line's total discount to quantity times its
                        // own per-unit amount, so during the loop this field holds the most recent
                        // match only; the totals at the end set it again from the summed discount.
                        // The record is then appended, and the list is what the summing step
                        // reads.
                        if (discountDefinitionSold != null)
                        {
                            // For quantity 3 and a per-unit discount of 10, this stores 30.
                            _ItemSold.ItemTotalDiscount = Math.Round ((_ItemSold.QuantitySold *
                                discountDefinitionSold.UnitDiscountAmountCalculated),
                                CLocale.DigitsAfterDecimalInAmount);
                            _ItemSold.AppliedDiscountRuleList.Add (discountDefinitionSold);
                        }
                    }
                }
            }

            // Customized discount rules
            if ((_ItemSold.Item.SkipDiscountRules ?? 0) != 0)
            { } // Item price ignore any discount
            else if ((_ItemSold.HasCustomizedDiscountRules ?? 0) != 0 && _ItemSold.AppliedDiscountRuleList?.Count > 0)
            {
                // Runs only when the skip flag is clear, the customized flag is set and the list
                // already holds records. The first stage was skipped for customized lines, so
                // these are records the line carried on entry. Each record is recalculated in
                // place from its own definition; none are added or removed.
                foreach (VMDiscountDefinitionSold soldDiscount in _ItemSold.AppliedDiscountRuleList)
                {
                    // The definition stored on the record, not a freshly filtered rule, drives the
                    // recalculation.
                    VMDiscountDefinitions discountDefinitions = soldDiscount.DiscountDefinition;
                    // The stored amount is recalculated below, so a rule that is no longer active,
                    // or whose condition no longer holds, takes nothing off.
                    soldDiscount.UnitDiscountAmountCalculated = 0.0M;

                    // Definitions with id -1 or -2 go straight to the recalculation without the
                    // time-window check. Every other definition must pass the same range test as
                    // in the first stage; if it fails, its amount stays at the zero set above and
                    // nothing is added to PriceDiscountAmount.
                    if (discountDefinitions.DiscountDefinitionIdPK == -1
                            || discountDefinitions.DiscountDefinitionIdPK == -2
                            || AppContextExtensionMethods.IsDateTimeInRange (DateTime.Now, discountDefinitions.StartedAt, discountDefinitions.EndedAt,
                                discountDefinitions.SundayOn, discountDefinitions.MondayOn, discountDefinitions.TuesdayOn, discountDefinitions.WednesdayOn,
                                discountDefinitions.ThursdayOn, discountDefinitions.FridayOn, discountDefinitions.SaturdayOn))
                    {
                        // The branches mirror the first stage, except that the amount is written
                        // onto the existing record instead of a new one.
                        if (discountDefinitions.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                        {
                            if (discountDefinitions.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                // This local refers to the same record object, so assigning
                                // through it updates the entry held in the list.
                                VMDiscountDefinitionSold discountDefinitionSold
                                    = soldDiscount;
                                discountDefinitionSold.UnitDiscountAmountCalculated
                                    = Math.Round (discountDefinitions.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (discountDefinitions.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                // Thresholds use the current quantity and edited price, so a
                                // customized rule falls back to zero once the line no longer
                                // reaches MaxLimit.
                                if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                        >= discountDefinitions.MaxLimit)
                                    {
                                        VMDiscountDefinitionSold discountDefinitionSold
                                            = soldDiscount;
                                        discountDefinitionSold.UnitDiscountAmountCalculated
                                            = Math.Round (discountDefinitions.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    // Inclusive quantity test, as in the first stage.
                                    if (_ItemSold.QuantitySold >= discountDefinitions.MaxLimit)
                                    {
                                        VMDiscountDefinitionSold discountDefinitionSold
                                            = soldDiscount;
                                        discountDefinitionSold.UnitDiscountAmountCalculated
                                            = Math.Round (discountDefinitions.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                            else if (discountDefinitions.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                            {
                                // Selected scope still requires the item's id among the rule's
                                // entities, compared case-insensitively.
                                if (discountDefinitions.DiscountEntities?.Exists (te =>
                                        string.Compare (te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) == true)
                                {
                                    if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                            >= discountDefinitions.MaxLimit)
                                        {
                                            VMDiscountDefinitionSold discountDefinitionSold
                                                = soldDiscount;
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round (discountDefinitions.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_ItemSold.QuantitySold >= discountDefinitions.MaxLimit)
                                        {
                                            VMDiscountDefinitionSold discountDefinitionSold
                                                = soldDiscount;
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round (discountDefinitions.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                            else if (discountDefinitions.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                            {
                                // Advanced scope again depends on the rule's options accepting the
                                // item; without options the amount stays zero.
                                if (discountDefinitions.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable (_ItemSold.Item) == true)
                                {
                                    if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                            >= discountDefinitions.MaxLimit)
                                        {
                                            VMDiscountDefinitionSold discountDefinitionSold
                                                = soldDiscount;
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round (discountDefinitions.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_ItemSold.QuantitySold >= discountDefinitions.MaxLimit)
                                        {
                                            VMDiscountDefinitionSold discountDefinitionSold
                                                = soldDiscount;
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round (discountDefinitions.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                        }
                        else if (discountDefinitions.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                        {
                            // Same inclusive percentage share as in the first stage: price times p
                            // over 100 plus p.
                            if (discountDefinitions.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                VMDiscountDefinitionSold discountDefinitionSold
                                    = soldDiscount;
                                // For price 55 and p 10 this gives 550 / 110 = 5.
                                discountDefinitionSold.UnitDiscountAmountCalculated
                                    = Math.Round ((itemPrice * discountDefinitions.DiscountAmountOrPercent) /
                                        (100.0M + discountDefinitions.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (discountDefinitions.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                // Total-price threshold on the rounded line total, inclusive of
                                // MaxLimit.
                                if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                        >= discountDefinitions.MaxLimit)
                                    {
                                        VMDiscountDefinitionSold discountDefinitionSold
                                            = soldDiscount;
                                        discountDefinitionSold.UnitDiscountAmountCalculated
                                            = Math.Round ((itemPrice * discountDefinitions.DiscountAmountOrPercent) /
                                                (100.0M + discountDefinitions.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_ItemSold.QuantitySold >= discountDefinitions.MaxLimit)
                                    {
                                        VMDiscountDefinitionSold discountDefinitionSold
                                            = soldDiscount;
                                        discountDefinitionSold.UnitDiscountAmountCalculated
                                            = Math.Round ((itemPrice * discountDefinitions.DiscountAmountOrPercent) /
                                                (100.0M + discountDefinitions.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                            else if (discountDefinitions.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                            {
                                // Entity match by item id, ignoring case, before the thresholds
                                // are checked.
                                if (discountDefinitions.DiscountEntities?.Exists (te =>
                                        string.Compare (te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) == true)
                                {
                                    if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                            >= discountDefinitions.MaxLimit)
                                        {
                                            VMDiscountDefinitionSold discountDefinitionSold
                                                = soldDiscount;
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round ((itemPrice * discountDefinitions.DiscountAmountOrPercent) /
                                                    (100.0M + discountDefinitions.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_ItemSold.QuantitySold >= discountDefinitions.MaxLimit)
                                        {
                                            VMDiscountDefinitionSold discountDefinitionSold
                                                = soldDiscount;
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round ((itemPrice * discountDefinitions.DiscountAmountOrPercent) /
                                                    (100.0M + discountDefinitions.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                            else if (discountDefinitions.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                            {
                                // Advanced options decide eligibility before the thresholds are
                                // checked.
                                if (discountDefinitions.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable (_ItemSold.Item) == true)
                                {
                                    if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round (itemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount)
                                            >= discountDefinitions.MaxLimit)
                                        {
                                            VMDiscountDefinitionSold discountDefinitionSold
                                                = soldDiscount;
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round ((itemPrice * discountDefinitions.DiscountAmountOrPercent) /
                                                    (100.0M + discountDefinitions.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (discountDefinitions.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_ItemSold.QuantitySold >= discountDefinitions.MaxLimit)
                                        {
                                            VMDiscountDefinitionSold discountDefinitionSold
                                                = soldDiscount;
                                            discountDefinitionSold.UnitDiscountAmountCalculated
                                                = Math.Round ((itemPrice * discountDefinitions.DiscountAmountOrPercent) /
                                                    (100.0M + discountDefinitions.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                            }
                        }

                        // Reached for each record that passed the window check.
                        // PriceDiscountAmount starts from its value on entry and grows by each
                        // recalculated amount, rounded at each step; since the list is non-empty
                        // here, the summing block below then replaces it with the plain total of
                        // the list.
                        if (soldDiscount != null)
                        {
                            // The recalculated per-unit discount of each customized rule is added
                            // onto the line's current discount amount, rounded at each step.
                            _ItemSold.PriceDiscountAmount = Math.Round (_ItemSold.PriceDiscountAmount +
                                soldDiscount.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                }
            }

            // Every record in the list counts, whether new, recalculated or carried in unchanged;
            // an empty list means no discount applies.
            if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
            {
                // Amounts are summed without further rounding until the subtraction below.
                decimal tempPriceDiscountAmount = 0.0M;
                foreach (VMDiscountDefinitionSold sold in _ItemSold.AppliedDiscountRuleList)
                {
                    // Records reset to zero in the customized stage stay in the list but add
                    // nothing.
                    tempPriceDiscountAmount += sold.UnitDiscountAmountCalculated;
                }

                // Example: edited price 110, with a 10% rule worth 10 and a fixed rule worth 5,
                // gives a sum of 15 and a PricePerUnit of 95.
                _ItemSold.PricePerUnit = Math.Round (itemPrice - tempPriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // Stored per unit; the line totals below multiply it by quantity.
                _ItemSold.PriceDiscountAmount = Math.Round (tempPriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // Under inclusive pricing nothing is split off here, so the taxable unit price and
                // the net unit price both equal the discounted price.
                _ItemSold.PriceTaxableAmount = Math.Round (_ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = Math.Round (_ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no records the discount is cleared. PricePerUnit and PriceTaxableAmount
                // keep their values on entry, and the net price is copied from the existing
                // taxable price.
                _ItemSold.PriceDiscountAmount = 0.0M;
                _ItemSold.PriceNetPerUnit = Math.Round (_ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }

            // The subtotal uses the undiscounted edited price: price 110 and quantity 3 give 330.
            _ItemSold.ItemSubTotal = Math.Round ((_ItemSold.QuantitySold * itemPrice), CLocale.DigitsAfterDecimalInAmount);
            // Replaces any value set during rule matching. In the example, 3 times 15 gives 45.
            _ItemSold.ItemTotalDiscount = Math.Round ((_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount), CLocale.DigitsAfterDecimalInAmount);
            // Taxable subtotal from the discounted unit price: 3 times 95 gives 285.
            _ItemSold.ItemTaxableSubTotal = Math.Round ((_ItemSold.QuantitySold * _ItemSold.PricePerUnit), CLocale.DigitsAfterDecimalInAmount);
            // In the discounted case this equals the taxable subtotal, because the net and taxable
            // unit prices are the same. Each product is rounded on its own, so with a fractional
            // quantity the subtotal can differ by one rounding step from the taxable subtotal plus
            // the total discount.
            _ItemSold.ItemTotal = Math.Round ((_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit), CLocale.DigitsAfterDecimalInAmount);

            // Success; the line's totals have been rewritten from the values above.
            return retVal;
        }
    }
}

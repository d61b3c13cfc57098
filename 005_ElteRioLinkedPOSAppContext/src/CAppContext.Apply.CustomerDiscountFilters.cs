/*
 * Picks which customer discount rules apply to a sale order item or a quotation item, then applies
 * coupon amounts and customer discount rules to a sale order's totals. The two item filters read
 * the shared customer rule list from the cache and make up to two passes over it. The first pass
 * stops at the first active rule marked FIRST that matches the item. If nothing matched, the
 * second pass gathers every matching rule not marked LAST, and if that also finds nothing the
 * whole list is returned. The two order-level methods each change OrderTaxableSubTotal and
 * OrderTotal on the order passed in, so each call lowers the subtotal left by any earlier step.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region private methods
        /// <summary>
        /// Returns the customer discount rules that fit one sold item, judged on its unit price,
        /// quantity, item id and the rule's date window and priority. The result is one FIRST rule,
        /// a set of matching rules, or the full cached list when no rule matched. The returned list
        /// is new, but in the fallback case it holds the same rule objects as the cache.
        /// </summary>
        List<VMDiscountDefinitions> GetSaleOrderItemFilteredCustomerDiscountRules(VMSaleOrderItemSold _ItemSold)
        {
            // Lets the app-wide cache reload its discount definitions for the request's language
            // once its refresh interval has passed, so the list read below is current.
            CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);
            /*
                In the context of discounting eligibilities (Applies To),
                There are 3 types - Invoice, Item and Advanced
               
                Assume there are three discount rules:Applied on Item
                    Rule 1 = Item Apple: minimum 5 dollars purchased, discount 3 dollars
                    Rule 2 = Item Orange: minimum 4 items, discount 2 dollars
                    Rule 3 = Item Orange: minimum 2 dollars purchased, discount 3 dollars
                    
                It is sometimes difficult to get the business
                intention from configuration of the rules, however, lets try to
                figure out what all intentions are possible to all discounts for each item sold
                
                I guess 4 intentions are promising
                    1-    Rule/Discount applies when the item(s) purchased matches in itself. There can be multiple rules matching for an item's quantity sold, but _the 1st rule will take effect. _
                    2- _    Rule/Discount applies on price per unit of item(s) such as if the item's price is greater than 2 dollars, discount of 1 dollar is calculated on item (quantity=1).
                    3- _    Rule/Discount applies when the multiple rules are matching together
                    4- _    Rule/Discount applies with both rules1 and rule2
                
                This logic applies to all discount rules and type, whether it is applied to Invoice, Item or Advanced
             */
            List<VMDiscountDefinitions> lstCustomerDiscountRules = Cache.CustomerDiscountDefinations;
            //  This is the intention 1: Waiting for 1st rule to match with item
            bool bApply = true;
            // Collects matched rules; bApply stays true only while nothing has been added, and it
            // decides whether the later passes run.
            List<VMDiscountDefinitions> lstApplicableRules = new List<VMDiscountDefinitions>();
            VMDiscountDefinitions tmpCustomerRule = null;
            // First pass: only rules that are active right now and whose priority text equals
            // FIRST are candidates, and the first one that matches ends the loop.
            for (int i = 0; i < lstCustomerDiscountRules.Count; i++)
            {
                tmpCustomerRule = lstCustomerDiscountRules[i];
                // The rule must fall within its start and end dates and be switched on for today's
                // weekday; the same check is not used in the second pass.
                if (!AppContextExtensionMethods.IsDateTimeInRange(DateTime.Now, tmpCustomerRule.StartedAt, tmpCustomerRule.EndedAt, tmpCustomerRule.SundayOn, tmpCustomerRule.MondayOn,
                    tmpCustomerRule.TuesdayOn, tmpCustomerRule.WednesdayOn, tmpCustomerRule.ThursdayOn, tmpCustomerRule.FridayOn, tmpCustomerRule.SaturdayOn))
                    continue; //  Rule is not applicable since it is not active now
                if (string.IsNullOrEmpty(tmpCustomerRule.ApplyRulePriority))
                    continue;   //  Checks and move to next rule, otherwise immediate return will bypass intenion 2 which is not required in this stage
                // The priority is compared to the enum name case-insensitively, so "first" or
                // "First" also count as FIRST.
                if (string.Compare(tmpCustomerRule.ApplyRulePriority, enApplyPriority.FIRST.ToString(), true) == 0)
                {
                    // A rule that applies to everything matches without looking at the item's
                    // price or quantity.
                    if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.ALL)
                    {
                        lstApplicableRules.Add(tmpCustomerRule);
                        bApply = false;
                        break;  //  Intention 1
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                    {
                        // A conditional rule matches on either line total or quantity; a condition
                        // id other than these two never matches, and the loop moves on.
                        if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            // Line total is unit price times quantity, rounded to the locale's
                            // amount digits, and the limit is inclusive: unit price 2.50 times 2
                            // gives 5.00, which meets a MaxLimit of 5.
                            if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)//  Checks and move to next rule, otherwise immediate return will bypass intenion 2 which is not required in this stage
                            {
                                lstApplicableRules.Add(tmpCustomerRule);
                                bApply = false;
                                break;  //  Intention 1
                            }
                        }
                        else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            // Inclusive as well: selling exactly 4 units meets a MaxLimit of 4.
                            if (_ItemSold.QuantitySold >= tmpCustomerRule.MaxLimit)//  Checks and move to next rule, otherwise immediate return will bypass intenion 2 which is not required in this stage
                            {
                                lstApplicableRules.Add(tmpCustomerRule);
                                bApply = false;
                                break;  //  Intention 1
                            }
                        }
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                    {
                        // The rule counts only when its entity list holds this item's id, compared
                        // without case; a null entity list makes the test false instead of
                        // throwing.
                        if (tmpCustomerRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                                {

                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                    break;  //  Intention 1
                                }
                            }
                            else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                    break;  //  Intention 1
                                }
                            }
                        }
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                    {
                        // The rule's advanced options decide whether the item qualifies; with no
                        // options set the rule is skipped.
                        if (tmpCustomerRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
                        {
                            if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                    break;  //  Intention 1
                                }
                            }
                            else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                    break;  //  Intention 1
                                }
                            }
                        }
                    }
                }
            }//  outer for loop
            // Second pass, reached only when no FIRST rule matched; unlike the first pass it adds
            // every match and does not stop early.
            if (bApply)
            {
                //  Use of intention 2: All other rules are being checked and filtered for applicability
                //  Input is every customer discount rule that falls into this list
                for (int i = 0; i < lstCustomerDiscountRules.Count; i++)
                {
                    tmpCustomerRule = lstCustomerDiscountRules[i];
                    // Only the start date is checked here, so end dates and weekday flags do not
                    // filter rules in this pass.
                    if (!AppContextExtensionMethods.IsStartDateReached(DateTime.Now, tmpCustomerRule.StartedAt))
                        continue; //  Rule is not applicable since it does not meet start date requirement
                    // Rules marked LAST are left out, while rules with no priority and rules
                    // marked FIRST are both evaluated again here.
                    if (!string.IsNullOrEmpty(tmpCustomerRule.ApplyRulePriority) && string.Compare(tmpCustomerRule.ApplyRulePriority, enApplyPriority.LAST.ToString(), true) == 0)
                        continue;   //  Moves onto the next rule since it needs to be executed at the end of the entire list
                    // Each matching rule is appended in cache order. Clearing bApply here only
                    // stops the fallback below; it does not end the loop.
                    if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.ALL)
                    {
                        lstApplicableRules.Add(tmpCustomerRule);
                        bApply = false;
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                    {
                        if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                            {
                                lstApplicableRules.Add(tmpCustomerRule);
                                bApply = false;
                            }
                        }
                        else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            if (_ItemSold.QuantitySold >= tmpCustomerRule.MaxLimit)
                            {
                                lstApplicableRules.Add(tmpCustomerRule);
                                bApply = false;
                            }
                        }
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                    {
                        if (tmpCustomerRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                }
                            }
                            else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                }
                            }
                        }
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                    {
                        if (tmpCustomerRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
                        {
                            if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                }
                            }
                            else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                }
                            }
                        }
                    }
                }
            }
            // When neither pass matched anything, every cached rule is returned, whatever its
            // dates, priority or conditions.
            if (bApply)
            {
                lstApplicableRules.AddRange(lstCustomerDiscountRules);
            }

            //  Res: Now has all the matched rules
            return lstApplicableRules;
        }

        /// <summary>
        /// Does the same two-pass selection as the sale order item filter, but uses the quotation
        /// item's quantity quoted. A change to the matching rules there needs the same change here
        /// to keep quotes and sales consistent.
        /// </summary>
        List<VMDiscountDefinitions> GetQuotationItemFilteredCustomerDiscountRules(VMQuotationItemsQuoted _ItemQuoted)
        {
            // Refreshes the shared cache for the request's language before the rule list is read,
            // just as the sale path does.
            CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);
            VMDiscountDefinitions tmpCustomerRule = null;
            List<VMDiscountDefinitions> lstCustomerDiscountRules = Cache.CustomerDiscountDefinations;
            bool bApply = true;
            List<VMDiscountDefinitions> lstApplicableRules = new List<VMDiscountDefinitions>();
            // First pass: the first active rule marked FIRST that matches the quoted item wins and
            // ends the loop.
            for (int i = 0; i < lstCustomerDiscountRules.Count; i++)
            {
                tmpCustomerRule = lstCustomerDiscountRules[i];
                // Active means inside the start and end dates and enabled for the current weekday.
                if (!AppContextExtensionMethods.IsDateTimeInRange(DateTime.Now, tmpCustomerRule.StartedAt, tmpCustomerRule.EndedAt, tmpCustomerRule.SundayOn, tmpCustomerRule.MondayOn,
                    tmpCustomerRule.TuesdayOn, tmpCustomerRule.WednesdayOn, tmpCustomerRule.ThursdayOn, tmpCustomerRule.FridayOn, tmpCustomerRule.SaturdayOn))
                    continue;
                // Rules with no priority text cannot win this pass, but they are still considered
                // in the second pass.
                if (string.IsNullOrEmpty(tmpCustomerRule.ApplyRulePriority))
                    continue;
                if (string.Compare(tmpCustomerRule.ApplyRulePriority, enApplyPriority.FIRST.ToString(), true) == 0)
                {
                    if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.ALL)
                    {
                        lstApplicableRules.Add(tmpCustomerRule);
                        bApply = false;
                        break;
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                    {
                        if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            // Inclusive threshold on the rounded quoted line total: unit price
                            // 1.25 times 8 gives 10.00, which meets a MaxLimit of 10.
                            if (Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                            {
                                lstApplicableRules.Add(tmpCustomerRule);
                                bApply = false;
                                break;
                            }
                        }
                        else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            if (_ItemQuoted.QuantityQuoted >= tmpCustomerRule.MaxLimit)
                            {
                                lstApplicableRules.Add(tmpCustomerRule);
                                bApply = false;
                                break;
                            }
                        }
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                    {
                        // Matches only if the quoted item's id is among the rule's entities,
                        // compared without case; a null entity list counts as no match.
                        if (tmpCustomerRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                    break;
                                }
                            }
                            else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemQuoted.QuantityQuoted >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                    break;
                                }
                            }
                        }
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                    {
                        // Missing advanced options count as not applicable rather than raising an
                        // error.
                        if (tmpCustomerRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) ?? false)
                        {
                            if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                    break;
                                }
                            }
                            else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemQuoted.QuantityQuoted >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Reached only when no FIRST rule matched the quoted item.
            if (bApply)
            {
                // Gathers every rule whose start date has passed and that is not marked LAST, in
                // cache order and without stopping at the first match.
                for (int i = 0; i < lstCustomerDiscountRules.Count; i++)
                {
                    tmpCustomerRule = lstCustomerDiscountRules[i];
                    // End date and weekday are not checked in this pass.
                    if (!AppContextExtensionMethods.IsStartDateReached(DateTime.Now, tmpCustomerRule.StartedAt))
                        continue;
                    if (!string.IsNullOrEmpty(tmpCustomerRule.ApplyRulePriority) && string.Compare(tmpCustomerRule.ApplyRulePriority, enApplyPriority.LAST.ToString(), true) == 0)
                        continue;
                    // Rules that apply to everything are added with no price or quantity test.
                    if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.ALL)
                    {
                        lstApplicableRules.Add(tmpCustomerRule);
                        bApply = false;
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                    {
                        if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            if (Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                            {
                                lstApplicableRules.Add(tmpCustomerRule);
                                bApply = false;
                            }
                        }
                        else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            if (_ItemQuoted.QuantityQuoted >= tmpCustomerRule.MaxLimit)
                            {
                                lstApplicableRules.Add(tmpCustomerRule);
                                bApply = false;
                            }
                        }
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                    {
                        if (tmpCustomerRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                }
                            }
                            else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemQuoted.QuantityQuoted >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                }
                            }
                        }
                    }
                    else if (tmpCustomerRule.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                    {
                        if (tmpCustomerRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) ?? false)
                        {
                            if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                }
                            }
                            else if (tmpCustomerRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemQuoted.QuantityQuoted >= tmpCustomerRule.MaxLimit)
                                {
                                    lstApplicableRules.Add(tmpCustomerRule);
                                    bApply = false;
                                }
                            }
                        }
                    }
                }
            }
            // No match in either pass means the caller gets the whole cached rule list.
            if (bApply)
            {
                lstApplicableRules.AddRange(lstCustomerDiscountRules);
            }

            return lstApplicableRules;
        }

        /// <summary>
        /// Adds up the amounts of the order's applied coupons into OrderDiscountAmount, then takes
        /// that whole discount off the taxable subtotal and sets the order total to the result. It
        /// returns PARAMETER_VALUE_INVALID for a null order and SUCCESS otherwise, including when
        /// there are no coupons.
        /// </summary>
        public enReturnCode ApplySaleOrderDiscountCoupons(VMSaleOrder _SaleOrder)
        {
            enReturnCode rc = enReturnCode.SUCCESS;
            /*
                The coupons are applied such as, Says the totalAmount is 1000, of which when a datatran returns 20% discount, of value 200 => then the 20% maths to 200 for setting
                -   SaleOrder.OrderDiscountAmount = _SaleOrder.OrderDiscountAmount + DT coupon amount (200) 
                    _SaleOrder.OrderTaxableSubTotal = _SaleOrder.OrderTaxableSubTotal - _SaleOrder.OrderDiscountAmount
                    _SaleOrder.OrderTotal = _SaleOrder.OrderTaxableSubTotal
             */
            if (_SaleOrder == null)
                return rc = enReturnCode.PARAMETER_VALUE_INVALID;
            // A null or empty coupon list leaves every amount on the order unchanged.
            if (_SaleOrder.AppliedDiscountCouponsList?.Count > 0)
            {
                foreach (VMDiscountCouponApplied oVMDiscountCouponApplied in _SaleOrder.AppliedDiscountCouponsList)
                {
                    // Coupon amounts are added on top of any discount already on the order,
                    // rounding after each one: a starting 0 plus coupons of 200 and 50 gives 250.
                    _SaleOrder.OrderDiscountAmount = Math.Round(_SaleOrder.OrderDiscountAmount + oVMDiscountCouponApplied.DiscountCouponAmount, CLocale.DigitsAfterDecimalInAmount);
                }
                _SaleOrder.OrderDiscountAmount = Math.Round(_SaleOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The whole OrderDiscountAmount is subtracted, including any value it held before
                // this call: a subtotal of 1000 with a discount of 250 becomes 750.
                _SaleOrder.OrderTaxableSubTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal - _SaleOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The order total is set equal to the new taxable subtotal, with nothing else
                // added.
                _SaleOrder.OrderTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                //  We need not to apply discount for order items since discount amount of discount coupons can be negative, so using just the invoice

            }
            return rc;
        }



        /// <summary>
        /// Checks the cached customer discount definitions against the whole order and records each
        /// one that qualifies on the order. It adds their amounts to OrderCustomerDiscountAmount,
        /// then lowers the taxable subtotal and total by that sum. It does nothing to the amounts
        /// in the LITE edition, and it evaluates no rules when the order already has coupons
        /// applied.
        /// </summary>
        public enReturnCode ApplySaleOrderCustomerDiscountRules(VMSaleOrder _SaleOrder)
        {
            enReturnCode rc = enReturnCode.SUCCESS;
            if (_SaleOrder == null)
                return rc = enReturnCode.PARAMETER_VALUE_INVALID;
            // The applied-rule list is created before the edition check so callers never see it as
            // null, even when the method returns early.
            if (_SaleOrder.AppliedCustomerDiscountRuleList == null)
                _SaleOrder.AppliedCustomerDiscountRuleList = new List<VMDiscountDefinitionSold>();
            // In the LITE edition the order's amounts are left untouched and no rules are
            // evaluated.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.LITE) { return rc; }
            // Customer rules are evaluated only when no coupons are applied, so coupons and
            // customer rules are not stacked by this method.
            if (!(_SaleOrder?.AppliedDiscountCouponsList?.Count > 0))
            {
                // Every cached definition is checked and all that qualify are applied, so two
                // qualifying rules both lower the order.
                foreach (VMDiscountDefinitions dfndb in Cache.CustomerDiscountDefinations)
                {
                    // Only the end date is checked against the current time here; start date and
                    // weekday flags are not consulted in this method.
                    if (dfndb.EndedAt < CDT.GetCurrentDateTime())
                        continue;

                    // Stays null unless a branch below builds a sold-rule record, and only a
                    // non-null record is applied.
                    VMDiscountDefinitionSold dfndbsold = null;
                    //  Current behavior: If already matches a item rule, move to next item, but customer rule might apply, thus needs not to be moved onto next rule until tested this defn.
                    //  Zero means percent
                    if (dfndb.DiscountTypeIdFK == 1)
                    {
                        // With type 1 the value is used as a fixed amount, taken as is after
                        // rounding, for the whole invoice.
                        if (dfndb.AppliesToIdFK == 0 /* Invoice */)
                        {
                            dfndbsold = new VMDiscountDefinitionSold(dfndb);
                            dfndbsold.UnitDiscountAmountCalculated = Math.Round(dfndb.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (dfndb.AppliesToIdFK == 2 /* Advanced */)
                        {
                            // Advanced rules pair a badge condition with a minimum subtotal: the
                            // order's badge id must equal the value the condition expects, and the
                            // subtotal must be at least MaxLimit.
                            if (dfndb.ConditionIdFK == 0 /* Badge is GST */)
                            {
                                if ((_SaleOrder.BadgeIdFK == 0) && _SaleOrder.OrderTaxableSubTotal >= dfndb.MaxLimit /* If the invoice gets eligibled for this 1% customer rule, let the item also get this rule applied and this items normal 10% gst rule applied (for PST, not HST) */)
                                {
                                    dfndbsold = new VMDiscountDefinitionSold(dfndb);
                                    dfndbsold.UnitDiscountAmountCalculated = Math.Round(dfndb.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (dfndb.ConditionIdFK == 1 /* Badge is Loyalty */)
                            {
                                if ((_SaleOrder.BadgeIdFK == 1) && _SaleOrder.OrderTaxableSubTotal >= dfndb.MaxLimit)
                                {
                                    dfndbsold = new VMDiscountDefinitionSold(dfndb);
                                    dfndbsold.UnitDiscountAmountCalculated = Math.Round(dfndb.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (dfndb.ConditionIdFK == 2 /* Badge is Senior */ && _SaleOrder.BadgeIdFK == 2)
                            {
                                // Only the Senior case also tests the badge in its else-if, so a
                                // Senior rule on an order with another badge goes to no branch and
                                // is not applied.
                                if ((_SaleOrder.BadgeIdFK == 2) && _SaleOrder.OrderTaxableSubTotal >= dfndb.MaxLimit)
                                {
                                    dfndbsold = new VMDiscountDefinitionSold(dfndb);
                                    dfndbsold.UnitDiscountAmountCalculated = Math.Round(dfndb.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }
                    else if (dfndb.DiscountTypeIdFK == 0)
                    {
                        // The type commented as percent takes that percentage of the current
                        // taxable subtotal.
                        if (dfndb.AppliesToIdFK == 0 /* Invoice */)
                        {
                            dfndbsold = new VMDiscountDefinitionSold(dfndb);
                            // For a subtotal of 250.00 and a value of 10, the result is 250.00 /
                            // 100 × 10 = 25.00. The subtotal is not lowered inside the loop, so
                            // two such 10% rules give 25 + 25, not a compounded amount.
                            dfndbsold.UnitDiscountAmountCalculated = Math.Round((((_SaleOrder.OrderTaxableSubTotal) / 100.0m) * dfndb.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (dfndb.AppliesToIdFK == 2 /* Advanced */)
                        {
                            // Same badge and minimum-subtotal tests as the fixed-amount branch,
                            // with the amount taken as a percentage of the subtotal.
                            if (dfndb.ConditionIdFK == 0 /* GST */)
                            {
                                if ((_SaleOrder.BadgeIdFK == 0) && _SaleOrder.OrderTaxableSubTotal >= dfndb.MaxLimit/* If the invoice gets eligibled for this 1% customer rule, let the item also get this rule applied and this items normal 10% gst rule applied (for PST, not HST) */)
                                {
                                    dfndbsold = new VMDiscountDefinitionSold(dfndb);
                                    dfndbsold.UnitDiscountAmountCalculated = Math.Round((((_SaleOrder.OrderTaxableSubTotal) / 100.0m) * dfndb.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (dfndb.ConditionIdFK == 1 /* Loyalty */)
                            {
                                if ((_SaleOrder.BadgeIdFK == 1) && _SaleOrder.OrderTaxableSubTotal >= dfndb.MaxLimit)
                                {
                                    dfndbsold = new VMDiscountDefinitionSold(dfndb);
                                    dfndbsold.UnitDiscountAmountCalculated = Math.Round((((_SaleOrder.OrderTaxableSubTotal) / 100.0m) * dfndb.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (dfndb.ConditionIdFK == 2 /* Senior */)
                            {
                                if ((_SaleOrder.BadgeIdFK == 2) && _SaleOrder.OrderTaxableSubTotal >= dfndb.MaxLimit)
                                {
                                    dfndbsold = new VMDiscountDefinitionSold(dfndb);
                                    dfndbsold.UnitDiscountAmountCalculated = Math.Round((((_SaleOrder.OrderTaxableSubTotal) / 100.0m) * dfndb.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }
                    // A definition that matched no branch, such as an unknown type or applies-to
                    // value, leaves the order unchanged.
                    if (dfndbsold != null)
                    {
                        _SaleOrder.AppliedCustomerDiscountRuleList.Add(dfndbsold);
                        // The running customer discount is kept rounded after each addition, so
                        // later steps work with rounded amounts.
                        _SaleOrder.OrderCustomerDiscountAmount = Math.Round(_SaleOrder.OrderCustomerDiscountAmount + dfndbsold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }

            // When the applied list holds entries, the summed customer discount comes off the
            // taxable subtotal. With a subtotal of 250.00 and a discount of 25.00, both the
            // subtotal and the total become 225.00.
            if (_SaleOrder.AppliedCustomerDiscountRuleList?.Count > 0)
            {
                _SaleOrder.OrderCustomerDiscountAmount = Math.Round(_SaleOrder.OrderCustomerDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The subtotal this step reduces already reflects any earlier changes made to the
                // order, since all amounts are updated in place.
                _SaleOrder.OrderTaxableSubTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal - _SaleOrder.OrderCustomerDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _SaleOrder.OrderTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With nothing applied, the customer discount is reset to zero and the subtotal
                // and total are only rounded, so no leftover value is subtracted.
                _SaleOrder.OrderCustomerDiscountAmount = 0.0m;
                _SaleOrder.OrderTaxableSubTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                _SaleOrder.OrderTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }
            return rc;
        }
        #endregion
    }
}

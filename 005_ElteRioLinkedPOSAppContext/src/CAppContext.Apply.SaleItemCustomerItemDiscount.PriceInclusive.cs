/*
 * Works out a customer discount for one sale line whose price already includes that discount, and
 * writes the per-unit prices and line totals back onto the line item. The public method reads
 * rules from Cache.CustomerItemDiscountDefinations. It keeps those whose discount type, badge
 * condition, item scope and minimum amount all match, and appends them to the item's applied-rule
 * list. It then sums every entry in that list into one unit discount and derives all price and
 * total fields from it. The private helper works separately on Cache.ItemDiscountDefinations. It
 * picks item-level rules in up to three stages: one qualifying first-priority rule, then every
 * qualifying rule not tagged second-priority, and finally the whole list if nothing qualified.
 */
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ElteRio;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;

using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region "  -- Supplimentary Helper Methods --  "

        /// <summary>
        /// Mutates _ItemSold in place and reads _SaleOrder only for its coupon list and BadgeIdFK.
        /// A null _SaleOrder is allowed: it counts as having no coupons and no badge, so only the
        /// unconditional ALL rules can match. Every amount is rounded to
        /// CLocale.DigitsAfterDecimalInAmount with Math.Round on decimals, which uses banker's
        /// rounding by default. With two digits, 2.345 rounds to 2.34 and 2.355 rounds to 2.36.
        /// </summary>
        public enReturnCode ApplySaleOrderCustomerItemPriceInclusiveDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder)
        {
            // Stays at the default enReturnCode value on every path except the invalid-parameter
            // exit, so a normal run returns default(enReturnCode).
            enReturnCode returnCode = default(enReturnCode);

            // Both the line and its Item must exist, because the rule checks read Item.ItemIdPK
            // and Item.SkipDiscountRules. On failure the method returns before any field of the
            // line is touched.
            if (_ItemSold == null || _ItemSold.Item == null)
            {
                returnCode = (enReturnCode)enReturnCode.InvalidParameter;
                return returnCode;
            }

            // The edited unit price is captured before PricePerUnit is overwritten further down.
            // It is the base for percent discounts, the percent threshold, ItemSubTotal and the
            // final PricePerUnit, so the result does not depend on whatever PricePerUnit held
            // beforehand.
            decimal temp_Amount = _ItemSold.EditedPricePerUnit;

            // The list is only created when missing, never cleared. Entries already present are
            // kept and counted in the sum below. A second call on the same line appends the
            // matching customer rules again, so their discounts are counted twice.
            if (_ItemSold.AppliedDiscountRuleList == null)
                _ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();

            // Cache rules are only considered when no coupons are on the order, SkipDiscountRules
            // is null or 0, and HasCustomizedDiscountRules is null or 0. A null coupon list makes
            // `?.Count > 0` false, so it counts as no coupons. When this gate is closed, the
            // totals below are still computed from whatever the applied list already holds.
            if ((_SaleOrder == null || !(_SaleOrder.AppliedDiscountCouponsList?.Count > 0)) &&
                    (!_ItemSold.Item.SkipDiscountRules.HasValue || _ItemSold.Item.SkipDiscountRules.Value == 0) &&
                    (!_ItemSold.HasCustomizedDiscountRules.HasValue || _ItemSold.HasCustomizedDiscountRules.Value == 0))
            {
                VMDiscountDefinitions customerDiscountRule = null;
                // Every cached customer rule is checked with no early exit. Several matching rules
                // are all appended, and their unit discounts add up later.
                for (int i = 0; i < Cache.CustomerItemDiscountDefinations.Count; i++)
                {
                    customerDiscountRule = Cache.CustomerItemDiscountDefinations[i];

                    // Reset for each rule. The flag records that the badge and item-scope tests
                    // passed; the minimum-amount test is applied afterwards.
                    // stock_DiscountDefinationSold stays null unless the rule fully qualifies.
                    bool shouldCheckForStockDiscount = false;
                    VMDiscountDefinitionSold stock_DiscountDefinationSold = null;

                    // Only FIXED and PERCENT types are handled. A rule of any other type leaves
                    // stock_DiscountDefinationSold null and contributes nothing.
                    if (customerDiscountRule.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                    {
                        #region " - For FIXED Customer Discounts - "

                        // An unconditional fixed rule applies to every item, with no badge or
                        // minimum-amount check. Its unit discount is simply the rule amount
                        // rounded, for example 5.00 off each unit.
                        if (customerDiscountRule.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            stock_DiscountDefinationSold = new VMDiscountDefinitionSold(customerDiscountRule);
                            stock_DiscountDefinationSold.UnitDiscountAmountCalculated = Math.Round(customerDiscountRule.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (customerDiscountRule.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                        {
                            // Only the rule whose condition matches the order's customer badge is
                            // considered. With no order there is no badge, so none matches.
                            if (customerDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER
                                    && _SaleOrder?.BadgeIdFK == (int)enBadge.SILVER)
                            {
                                // ConditionIdFK2 holds the item scope, compared against
                                // enAppliesTo values. ALL matches any item. SELECTED matches when
                                // the item id is among DiscountEntities. ADVANCED defers to the
                                // rule's advanced options. Any other value leaves the flag false.
                                if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ALL)
                                {
                                    shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.SELECTED)
                                {
                                    // Ids are compared ignoring case. A null DiscountEntities list
                                    // makes the `?.Exists` result null, which is not `== true`, so
                                    // the item does not match.
                                    if (customerDiscountRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ADVANCED)
                                {
                                    // A null DiscountAdvancedOptions likewise yields null rather
                                    // than true, so the rule is skipped for this item.
                                    if (customerDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                            }
                            else if (customerDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD
                                    && _SaleOrder?.BadgeIdFK == (int)enBadge.GOLD)
                            {
                                // The gold branch repeats the silver scope logic. It only runs
                                // when the rule's condition is the gold badge and the order's
                                // badge is gold.
                                if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ALL)
                                {
                                    shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.SELECTED)
                                {
                                    if (customerDiscountRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ADVANCED)
                                {
                                    if (customerDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                            }
                            else if (customerDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM
                                    && _SaleOrder?.BadgeIdFK == (int)enBadge.PLATINUM)
                            {
                                // The platinum branch follows the same scope logic for platinum
                                // rules and platinum orders.
                                if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ALL)
                                {
                                    shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.SELECTED)
                                {
                                    if (customerDiscountRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ADVANCED)
                                {
                                    if (customerDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                            }

                            // Scope matched. A fixed conditional rule still needs the line amount
                            // to reach MaxLimit before it is applied.
                            if (shouldCheckForStockDiscount == true)
                            {
                                // The fixed threshold uses the current PricePerUnit, not the
                                // edited price. For example, PricePerUnit 25 and quantity 4 give
                                // 100.00, which passes a MaxLimit of 100 because the test is
                                // inclusive.
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= customerDiscountRule.MaxLimit)
                                {
                                    stock_DiscountDefinationSold = new VMDiscountDefinitionSold(customerDiscountRule);
                                    // Once qualified, a fixed discount is per unit regardless of
                                    // quantity. It is later multiplied by QuantitySold for the
                                    // line totals.
                                    stock_DiscountDefinationSold.UnitDiscountAmountCalculated = Math.Round(customerDiscountRule.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                        #endregion  
                    }
                    else if (customerDiscountRule.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                    {
                        #region " - For PERCENTAGE Customer Discounts - "

                        // An unconditional percent rule applies to every item, with no badge or
                        // minimum-amount check.
                        if (customerDiscountRule.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            stock_DiscountDefinationSold = new VMDiscountDefinitionSold(customerDiscountRule);
                            // The price already includes the percentage, so the discount is the
                            // share temp × p / (100 + p). For an edited price of 110 and p = 10,
                            // the discount is 110 × 10 / 110 = 10.00, leaving 100.00. For 60 and p
                            // = 20, it is 60 × 20 / 120 = 10.00.
                            stock_DiscountDefinationSold.UnitDiscountAmountCalculated = Math.Round(temp_Amount * customerDiscountRule.DiscountAmountOrPercent / (100.0m + customerDiscountRule.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (customerDiscountRule.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                        {
                            // Badge and scope matching here mirror the fixed branch exactly; only
                            // the threshold base and the discount formula differ.
                            if (customerDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER
                                    && _SaleOrder?.BadgeIdFK == (int)enBadge.SILVER)
                            {
                                if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ALL)
                                {
                                    shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.SELECTED)
                                {
                                    if (customerDiscountRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ADVANCED)
                                {
                                    if (customerDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                            }
                            else if (customerDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD
                                    && _SaleOrder?.BadgeIdFK == (int)enBadge.GOLD)
                            {
                                if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ALL)
                                {
                                    shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.SELECTED)
                                {
                                    if (customerDiscountRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ADVANCED)
                                {
                                    if (customerDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                            }
                            else if (customerDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM
                                    && _SaleOrder?.BadgeIdFK == (int)enBadge.PLATINUM)
                            {
                                if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ALL)
                                {
                                    shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.SELECTED)
                                {
                                    if (customerDiscountRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                                else if (customerDiscountRule.ConditionIdFK2 == (int)enAppliesTo.ADVANCED)
                                {
                                    if (customerDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                        shouldCheckForStockDiscount = true;
                                }
                            }

                            // Scope matched for a percent conditional rule; the minimum-amount
                            // test follows.
                            if (shouldCheckForStockDiscount == true)
                            {
                                // Unlike the fixed branch, this threshold uses the edited price.
                                // With temp_Amount 110 and quantity 2, the line amount is 220.00,
                                // which passes any MaxLimit up to 220.
                                if (Math.Round(temp_Amount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= customerDiscountRule.MaxLimit)
                                {
                                    stock_DiscountDefinationSold = new VMDiscountDefinitionSold(customerDiscountRule);
                                    // Uses the same inclusive-share formula as the unconditional
                                    // percent case.
                                    stock_DiscountDefinationSold.UnitDiscountAmountCalculated = Math.Round(temp_Amount * customerDiscountRule.DiscountAmountOrPercent / (100.0m + customerDiscountRule.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                        #endregion  
                    }

                    // Null here means the rule did not match this line for its type, badge, scope
                    // or threshold.
                    if (stock_DiscountDefinationSold != null)
                    {
                        // This per-rule line discount is replaced further down, where
                        // ItemTotalDiscount is recomputed from the summed PriceDiscountAmount.
                        _ItemSold.ItemTotalDiscount = Math.Round((_ItemSold.QuantitySold * stock_DiscountDefinationSold.UnitDiscountAmountCalculated), CLocale.DigitsAfterDecimalInAmount);
                        _ItemSold.AppliedDiscountRuleList.Add(stock_DiscountDefinationSold);
                    }
                }
            }

            // This runs whether or not the cache loop ran, so discounts already on the list before
            // the call are applied too.
            if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
            {
                decimal totalUnitDiscount = 0;
                foreach (VMDiscountDefinitionSold appliedDiscountDefinition in _ItemSold.AppliedDiscountRuleList)
                {
                    // A plain sum with no cap. If the combined discount exceeds the edited price,
                    // PricePerUnit below becomes negative, since nothing clamps it.
                    totalUnitDiscount = totalUnitDiscount + appliedDiscountDefinition.UnitDiscountAmountCalculated;
                }

                /// Calculate PricePerUnit and other item price
                ///
                _ItemSold.PricePerUnit = Math.Round((temp_Amount - totalUnitDiscount), CLocale.DigitsAfterDecimalInAmount);
                // PriceDiscountAmount holds the total per-unit discount from all applied rules,
                // not the discount of one rule.
                _ItemSold.PriceDiscountAmount = Math.Round(totalUnitDiscount, CLocale.DigitsAfterDecimalInAmount);
                // Prices here already include the discount, so no tax is added at this point. The
                // taxable amount and the net unit price are both set equal to the discounted
                // PricePerUnit. With 110 and a 10.00 discount, all three become 100.00.
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = Math.Round(_ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no applied rules, PricePerUnit and PriceTaxableAmount are left as they
                // were. The net price is copied from the existing taxable amount rather than from
                // temp_Amount.
                _ItemSold.PriceDiscountAmount = 0;
                _ItemSold.PriceNetPerUnit = Math.Round(_ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }

            /// Calculate ItemTotal and Other Total Values
            ///
            _ItemSold.ItemSubTotal = Math.Round((_ItemSold.QuantitySold * temp_Amount), CLocale.DigitsAfterDecimalInAmount);
            // The line totals scale the unit values by QuantitySold. ItemSubTotal uses the
            // undiscounted edited price. For 110 × 2 with a 10.00 unit discount, the results are
            // subtotal 220.00, discount 20.00, taxable subtotal 200.00 and total 200.00.
            _ItemSold.ItemTotalDiscount = Math.Round((_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount), CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTaxableSubTotal = Math.Round((_ItemSold.QuantitySold * _ItemSold.PricePerUnit), CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotal = Math.Round((_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit), CLocale.DigitsAfterDecimalInAmount);

            // On the normal path the default code is returned, whether or not any discount
            // applied.
            return returnCode;
        }

        /// <summary>
        /// Chooses which item-level rules from Cache.ItemDiscountDefinations apply to the line. The
        /// stages are ordered, and each later stage runs only when the earlier ones added nothing.
        /// The line is only read, never changed.
        /// </summary>
        private List<VMDiscountDefinitions> GetSaleOrderItemFilteredDiscountRules(VMSaleOrderItemSold _ItemSold)
        {
            // The cache refresh is requested before the list is read, so a reload in this call is
            // visible to the filtering below. The request's two-letter language code is passed
            // through.
            CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);

            VMDiscountDefinitions stockDiscountRule = null;
            // The cached list is read once and reused for all three stages, so all of them see the
            // same list.
            List<VMDiscountDefinitions> ItemDiscountDefinations = Cache.ItemDiscountDefinations;

            // Stays true until some rule is added. It decides both whether the second pass runs
            // and whether the full-list fallback is used.
            bool shouldApplyAllStockDiscounts = true;

            List<VMDiscountDefinitions> filteredDiscountsList = new List<VMDiscountDefinitions>();

            /// First Priority Rules
            ///
            for (int i = 0; i < ItemDiscountDefinations.Count; i++)
            {
                stockDiscountRule = ItemDiscountDefinations[i];

                // A rule counts only while it is active now, by date range and weekday. The
                // priority text is compared without regard to case against the enum name.
                if (DateTime.Now.IsDateTimeInRange(stockDiscountRule.StartedAt, stockDiscountRule.EndedAt, stockDiscountRule.SundayOn, stockDiscountRule.MondayOn,
                        stockDiscountRule.TuesdayOn, stockDiscountRule.WednesdayOn, stockDiscountRule.ThursdayOn, stockDiscountRule.FridayOn, stockDiscountRule.SaturdayOn)
                        && string.IsNullOrEmpty(stockDiscountRule.ApplyRulePriority) == false &&
                        string.Compare(stockDiscountRule.ApplyRulePriority, enApplyPriority.FIRST_PRIORITY_RULES.ToString(), true) == 0)
                {
                    // The first qualifying first-priority rule in cache order ends the pass with
                    // break, so this stage yields at most one rule. An ALL rule qualifies with no
                    // further test.
                    if (stockDiscountRule.AppliesToIdFK == (int)enAppliesTo.ALL)
                    {
                        filteredDiscountsList.Add(stockDiscountRule);
                        shouldApplyAllStockDiscounts = false;
                        break;
                    }
                    else if (stockDiscountRule.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                    {
                        // Both thresholds are inclusive. With MaxLimit 3, a quantity of 3
                        // qualifies, and so does a rounded line amount of exactly 3.00. A
                        // CONDITIONAL rule with any other ConditionIdFK never qualifies.
                        if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= stockDiscountRule.MaxLimit)
                            {
                                filteredDiscountsList.Add(stockDiscountRule);
                                shouldApplyAllStockDiscounts = false;
                                break;
                            }
                        }
                        else if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            if (_ItemSold.QuantitySold >= stockDiscountRule.MaxLimit)
                            {
                                filteredDiscountsList.Add(stockDiscountRule);
                                shouldApplyAllStockDiscounts = false;
                                break;
                            }
                        }
                    }
                    else if (stockDiscountRule.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                    {
                        // A SELECTED rule needs both membership and a threshold. The item id must
                        // appear in DiscountEntities, compared ignoring case, and then one of the
                        // two recognized conditions must pass. A null list or an unrecognized
                        // condition means no match.
                        if (stockDiscountRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                        {
                            if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= stockDiscountRule.MaxLimit)
                                {
                                    filteredDiscountsList.Add(stockDiscountRule);
                                    shouldApplyAllStockDiscounts = false;
                                    break;
                                }
                            }
                            else if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= stockDiscountRule.MaxLimit)
                                {
                                    filteredDiscountsList.Add(stockDiscountRule);
                                    shouldApplyAllStockDiscounts = false;
                                    break;
                                }
                            }
                        }
                    }
                    else if (stockDiscountRule.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                    {
                        // An ADVANCED rule must first pass its advanced options check, which is
                        // false when the options are null. It then applies the same price or
                        // quantity threshold as the other scopes.
                        if (stockDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                        {
                            if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= stockDiscountRule.MaxLimit)
                                {
                                    filteredDiscountsList.Add(stockDiscountRule);
                                    shouldApplyAllStockDiscounts = false;
                                    break;
                                }
                            }
                            else if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= stockDiscountRule.MaxLimit)
                                {
                                    filteredDiscountsList.Add(stockDiscountRule);
                                    shouldApplyAllStockDiscounts = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // The second pass only runs when the first-priority pass added nothing.
            if (shouldApplyAllStockDiscounts)
            {
                /// Second Priority Rules
                ///
                for (int i = 0; i < ItemDiscountDefinations.Count; i++)
                {
                    stockDiscountRule = ItemDiscountDefinations[i];

                    // Only the start date is checked here. Unlike the first pass, end dates and
                    // weekday flags are not consulted, so a rule past its EndedAt can still be
                    // picked.
                    if (DateTime.Now.IsStartDateReached(stockDiscountRule.StartedAt))
                    {
                        // Rules tagged SECOND_PRIORITY_RULES, compared ignoring case, are skipped.
                        // Rules with no priority and first-priority rules that failed the first
                        // pass are still evaluated here.
                        if (string.IsNullOrEmpty(stockDiscountRule.ApplyRulePriority) == false &&
                                string.Compare(stockDiscountRule.ApplyRulePriority, enApplyPriority.SECOND_PRIORITY_RULES.ToString(), true) == 0)
                        {
                            continue;
                        }

                        // There is no break in this pass. Every qualifying rule is collected in
                        // cache order, so several rules may be returned.
                        if (stockDiscountRule.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            filteredDiscountsList.Add(stockDiscountRule);
                            shouldApplyAllStockDiscounts = false;
                        }
                        else if (stockDiscountRule.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                        {
                            if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= stockDiscountRule.MaxLimit)
                                {
                                    filteredDiscountsList.Add(stockDiscountRule);
                                    shouldApplyAllStockDiscounts = false;
                                }
                            }
                            else if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= stockDiscountRule.MaxLimit)
                                {
                                    filteredDiscountsList.Add(stockDiscountRule);
                                    shouldApplyAllStockDiscounts = false;
                                }
                            }
                        }
                        else if (stockDiscountRule.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                        {
                            if (stockDiscountRule.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                            {
                                if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= stockDiscountRule.MaxLimit)
                                    {
                                        filteredDiscountsList.Add(stockDiscountRule);
                                        shouldApplyAllStockDiscounts = false;
                                    }
                                }
                                else if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_ItemSold.QuantitySold >= stockDiscountRule.MaxLimit)
                                    {
                                        filteredDiscountsList.Add(stockDiscountRule);
                                        shouldApplyAllStockDiscounts = false;
                                    }
                                }
                            }
                        }
                        else if (stockDiscountRule.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                        {
                            if (stockDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                            {
                                if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= stockDiscountRule.MaxLimit)
                                    {
                                        filteredDiscountsList.Add(stockDiscountRule);
                                        shouldApplyAllStockDiscounts = false;
                                    }
                                }
                                else if (stockDiscountRule.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_ItemSold.QuantitySold >= stockDiscountRule.MaxLimit)
                                    {
                                        filteredDiscountsList.Add(stockDiscountRule);
                                        shouldApplyAllStockDiscounts = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // If neither pass added a rule, the entire cached list is returned unfiltered,
            // ignoring dates, priority and conditions. An empty cache yields an empty list.
            if (shouldApplyAllStockDiscounts)
            {
                /// If no discounts apply to second priority rules then fill all
                ///
                filteredDiscountsList.AddRange(ItemDiscountDefinations);
            }

            // A new list is built on every call, so callers can add or remove entries without
            // changing the cached list itself.
            return filteredDiscountsList;
        }
        
        #endregion

    }
}

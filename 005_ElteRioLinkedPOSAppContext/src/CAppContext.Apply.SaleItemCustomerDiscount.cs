/*
 * Computes one sold item's unit discount, its taxable and net unit prices, and its line totals
 * from the customer discount rules that match it, in the business edition only. First it decides
 * whether rules apply at all: coupons on the order, or skip or customized flags on the item,
 * bypass them. It then takes the candidate list from GetSaleOrderItemFilteredCustomerDiscountRules
 * and keeps each rule that is active now by date range and weekday. Each kept rule yields a unit
 * discount from its type (fixed or percent) and its target (all items, or a customer badge
 * condition). That discount is appended to the item's applied list and summed into its discount. A
 * final block turns the summed unit discount into per-unit prices and quantity-based totals, each
 * rounded to CLocale.DigitsAfterDecimalInAmount.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        /// <summary>
        /// Changes _ItemSold in place and reports only a return code. _SaleOrder may be null; then
        /// no coupon skip happens and no badge condition can match, so only rules that apply to all
        /// items can take effect.
        /// </summary>
        public Exceptions.enReturnCode ApplySaleOrderItemCustomerDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder)
        {
            Exceptions.enReturnCode rCode = Exceptions.enReturnCode.Success;

            if (_ItemSold == null || _ItemSold.Item == null)
            {
                // A null item or a null Item reference stops the method at once with an error
                // code, before any price field is touched.
                return rCode = Exceptions.enReturnCode.Err_SaleOrderItemNotFound;
            }

            // Only for business edition.
            if (CLicenseInfo.INSTANCE.Edition != ElteRio.Common.enEdition.Business)
            {
                // Outside the business edition the item comes back unchanged with Success, and
                // none of the price fields or totals below are recomputed.
                return rCode;
            }

            // The edited unit price is the base for percent discounts, for the percent badge
            // thresholds and for every figure in the final block.
            decimal tSellingPrice = _ItemSold.EditedPricePerUnit;

            if (_ItemSold.AppliedDiscountRuleList == null)
            {
                // The list is created here so the later Add, Clear and Count calls need no null
                // checks. Entries it already holds are kept and are not cleared at the start.
                _ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            }

            // Any one of three conditions bypasses the rule loop: at least one coupon on the
            // order, a nonzero SkipDiscountRules on the item, or a nonzero
            // HasCustomizedDiscountRules. The final block still runs on whatever applied list and
            // discount the item already holds.
            bool tSkipDiscountRules = (_SaleOrder?.AppliedDiscountCouponsList?.Count > 0) || (_ItemSold.Item.SkipDiscountRules.GetValueOrDefault() != 0) || (_ItemSold.HasCustomizedDiscountRules.GetValueOrDefault() != 0);

            if (!tSkipDiscountRules)
            {
                VMDiscountDefinitions filteredDiscount = null;
                List<VMDiscountDefinitions> _FilteredCustomerDiscountRules = this.GetSaleOrderItemFilteredCustomerDiscountRules(_ItemSold);
                // With no candidate rules the method returns here, before the final block, so the
                // item's prices and totals keep the values they had on entry.
                if (_FilteredCustomerDiscountRules == null || _FilteredCustomerDiscountRules.Count == 0)
                {
                    return rCode;
                }

                // Rules are evaluated in list order and every active one that qualifies is added,
                // so discounts stack. An emerald rule clears the entries left by earlier rules,
                // but rules after it still add on top.
                for (int x=0; x< _FilteredCustomerDiscountRules.Count; x++)
                {
                    filteredDiscount = _FilteredCustomerDiscountRules[x];

                    // A rule counts only if the current local time lies between StartedAt and
                    // EndedAt and falls on a weekday whose flag is on. Rules that fail this check
                    // are passed over without any record.
                    if (DateTime.Now.IsDateTimeInRange(filteredDiscount.StartedAt, filteredDiscount.EndedAt,
                                                       filteredDiscount.SundayOn, filteredDiscount.MondayOn,
                                                       filteredDiscount.TuesdayOn, filteredDiscount.WednesdayOn,
                                                       filteredDiscount.ThursdayOn, filteredDiscount.FridayOn,
                                                       filteredDiscount.SaturdayOn) == true)
                    {
                        // Stays null when no branch below qualifies, so nothing is recorded for
                        // this rule. Rule types other than FIXED and PERCENT, and targets other
                        // than all or conditional, also leave it null.
                        VMDiscountDefinitionSold appliedDiscountRule = null;
                        if (filteredDiscount.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                        {
                            if (filteredDiscount.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                // A fixed rule for all items takes DiscountAmountOrPercent as the
                                // unit discount, only rounded. At two digits, 5.125 rounds to even
                                // and gives 5.12.
                                appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (filteredDiscount.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                // The emerald case prices against the stored item instead of the
                                // edited price. It reads the item's stored selling price and its
                                // purchase price, then sets the taxable price to purchase price
                                // plus a margin taken from the rule.
                                if (filteredDiscount.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_EMERALD)
                                {
                                    // Special condition.
                                    if (_SaleOrder?.BadgeIdFK == 3 /*emerald*/ &&
                                        filteredDiscount.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                    {
                                        VMItem _Item = null;
                                        // Get original price from database.
                                        decimal tPricePerUnit = decimal.Zero;
                                        decimal tPurPricePerUnit = decimal.Zero;
                                        // GetItem fills _Item by reference with the stored item.
                                        // GetItemAvailableStockPurchasePrice fills the two price
                                        // variables by reference, and tPurPricePerUnit is the one
                                        // used below.
                                        CClientContext.Current.LinkedPOS.GetItem(_ItemSold.ItemIdFK, ref _Item, false);
                                        CClientContext.Current.LinkedPOS.GetItemAvailableStockPurchasePrice(_ItemSold.ItemIdFK, enItemType.None, ref tPricePerUnit, ref tPurPricePerUnit);
                                
                                        decimal tNetPrice = Math.Round(filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        // The discount is whatever brings the stored selling price
                                        // down to purchase price plus the fixed margin. With
                                        // selling 100, purchase 60 and amount 10, tNetPrice is 10
                                        // and tDiscPrice is 100 - 70 = 30.
                                        decimal tDiscPrice = (_Item.SellingPricePerUnit) - (tPurPricePerUnit + tNetPrice);

                                        // Earlier rules' entries and their summed discount are
                                        // dropped, so the emerald discount starts from zero. The
                                        // taxable and net values set here are later recomputed by
                                        // the final block from the edited price, and
                                        // PriceTaxAmount stays 0.
                                        _ItemSold.AppliedDiscountRuleList.Clear();
                                        _ItemSold.PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                        _ItemSold.PriceDiscountAmount = 0.0M;
                                        _ItemSold.PriceTaxableAmount = Math.Round((_Item.SellingPricePerUnit - tDiscPrice), CLocale.DigitsAfterDecimalInAmount);
                                        _ItemSold.PriceTaxAmount = 0.0M;
                                        _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;

                                        appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                        // Recorded as this rule's unit discount, so the summing
                                        // step below adds 30 onto the freshly zeroed discount in
                                        // the example.
                                        appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(tDiscPrice, CLocale.DigitsAfterDecimalInAmount);
                                    }

                                }
                                else
                                {
                                    // Silver, gold and platinum conditions require the rule's
                                    // advanced options to accept the item and the order's badge to
                                    // equal the condition's badge.
                                    if (filteredDiscount.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                    {
                                        if (filteredDiscount.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER)
                                        {
                                            if (_SaleOrder?.BadgeIdFK == (int)enBadge.SILVER)
                                            {
                                                // The fixed-branch threshold takes the line value at
                                                // PricePerUnit and treats MaxLimit as a minimum. For
                                                // example, 20 x 3 = 60 qualifies against a MaxLimit
                                                // of 50, while 20 x 2 = 40 does not.
                                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= filteredDiscount.MaxLimit)
                                                {
                                                    appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                                    appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }

                                            }
                                        }
                                        else if (filteredDiscount.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD)
                                        {
                                            if (_SaleOrder?.BadgeIdFK == (int)enBadge.GOLD)
                                            {
                                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= filteredDiscount.MaxLimit)
                                                {
                                                    appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                                    appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }

                                            }
                                        }
                                        else if (filteredDiscount.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM)
                                        {
                                            if (_SaleOrder?.BadgeIdFK == (int)enBadge.PLATINUM)
                                            {
                                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= filteredDiscount.MaxLimit)
                                                {
                                                    appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                                    appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (filteredDiscount.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                        {
                            if (filteredDiscount.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                // Percent of the edited unit price: an edited price of 80 at 15%
                                // gives 80 / 100 x 15 = 12.00.
                                appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((tSellingPrice / 100.0M) * filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (filteredDiscount.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                if (filteredDiscount.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_EMERALD)
                                {
                                    // Special condition.
                                    if (_SaleOrder?.BadgeIdFK == 3 /*emerald*/ &&
                                        filteredDiscount.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                    {
                                        VMItem _Item = null;
                                        // Get original price from database.
                                        decimal tPricePerUnit = decimal.Zero;
                                        decimal tPurPricePerUnit = decimal.Zero;
                                        CClientContext.Current.LinkedPOS.GetItem(_ItemSold.ItemIdFK, ref _Item, false);
                                        CClientContext.Current.LinkedPOS.GetItemAvailableStockPurchasePrice(_ItemSold.ItemIdFK, enItemType.None, ref tPricePerUnit, ref tPurPricePerUnit);

                                        // Same emerald pricing as the fixed branch, but the margin
                                        // is a percent of the purchase price. Purchase 60 at 20%
                                        // gives a margin of 12, and with a stored selling price of
                                        // 100 the discount is 100 - 72 = 28.
                                        decimal tNetPrice = Math.Round((tPurPricePerUnit / 100.0M) * filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        decimal tDiscPrice = (_Item.SellingPricePerUnit) - (tPurPricePerUnit + tNetPrice);

                                        _ItemSold.AppliedDiscountRuleList.Clear();
                                        _ItemSold.PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                        _ItemSold.PriceDiscountAmount = 0.0M;
                                        _ItemSold.PriceTaxableAmount = Math.Round((_Item.SellingPricePerUnit - tDiscPrice), CLocale.DigitsAfterDecimalInAmount);
                                        _ItemSold.PriceTaxAmount = 0.0M;
                                        _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;

                                        appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                        appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(tDiscPrice, CLocale.DigitsAfterDecimalInAmount);
                                    }

                                }
                                else
                                {
                                    if (filteredDiscount.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                    {
                                        if (filteredDiscount.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER)
                                        {
                                            if (_SaleOrder?.BadgeIdFK == (int)enBadge.SILVER)
                                            {
                                                // Unlike the fixed branch, the percent thresholds
                                                // use the edited price tSellingPrice, so an edited
                                                // price changes whether the rule qualifies. For
                                                // example, 80 x 2 = 160 meets a MaxLimit of 150.
                                                if (Math.Round(tSellingPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= filteredDiscount.MaxLimit)
                                                {
                                                    appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                                    appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((tSellingPrice / 100.0M) * filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }

                                            }
                                        }
                                        else if (filteredDiscount.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD)
                                        {
                                            if (_SaleOrder?.BadgeIdFK == (int)enBadge.GOLD)
                                            {
                                                if (Math.Round(tSellingPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= filteredDiscount.MaxLimit)
                                                {
                                                    appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                                    appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((tSellingPrice / 100.0M) * filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }

                                            }
                                        }
                                        else if (filteredDiscount.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM)
                                        {
                                            if (_SaleOrder?.BadgeIdFK == (int)enBadge.PLATINUM)
                                            {
                                                if (Math.Round(tSellingPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= filteredDiscount.MaxLimit)
                                                {
                                                    appliedDiscountRule = new VMDiscountDefinitionSold(filteredDiscount);
                                                    appliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((tSellingPrice / 100.0M) * filteredDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Each qualifying rule is appended and its unit discount is summed onto
                        // PriceDiscountAmount, starting from the value that field held on entry.
                        // Rules giving 12.00 and then 5.00 raise it by 17.00.
                        if (appliedDiscountRule != null)
                        {
                            _ItemSold.AppliedDiscountRuleList.Add(appliedDiscountRule);

                            _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + appliedDiscountRule.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                        }


                    }

                }
            }

            // Any applied entry, whether added in this call or kept from before, makes the summed
            // discount count. With an edited price of 80 and a discount of 17, the taxable and net
            // unit prices become 63.
            if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
            {
                _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceTaxableAmount = Math.Round(tSellingPrice - _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
            }
            else
            {
                // With nothing applied, the discount is reset and the edited price passes through
                // unchanged as taxable and net price.
                _ItemSold.PriceDiscountAmount = 0.0M;
                _ItemSold.PriceTaxableAmount = Math.Round(tSellingPrice, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
            }

            // Line totals multiply each unit figure by QuantitySold and round once. Quantity 3 at
            // edited price 80 with a unit discount of 17 gives subtotal 240, total discount 51,
            // and a taxable subtotal and total of 189 each.
            _ItemSold.ItemSubTotal = Math.Round(_ItemSold.QuantitySold * tSellingPrice, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalDiscount = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            // Success is returned on every path past the null check, whether or not any rule was
            // applied.
            return rCode;
        }

    }
}

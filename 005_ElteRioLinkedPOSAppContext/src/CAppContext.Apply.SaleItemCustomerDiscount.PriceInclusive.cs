/*
 * Works out per-unit and line discounts for one sold item whose price already includes tax, using
 * the customer discount rules that are active now.
 * ApplySaleOrderItemPriceInclusiveCustomerDiscountRules starts from the item's edited unit price.
 * It runs each filtered rule through a branch chosen by type (fixed or percent) and target (all,
 * or a badge condition), then adds each resulting unit discount to the item's applied list and to
 * PriceDiscountAmount. Reseller-style badge rules also read the catalog item and its stock
 * purchase price through CClientContext.Current.LinkedPOS, and overwrite the item's price fields
 * before their own discount is added. Finally the unit taxable and net prices and the four line
 * totals are recomputed from the captured price and the quantity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ShopifySharp;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Policy;
using System.Net.Mail;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {

        /// <summary>
        /// Changes _ItemSold in place and returns OK on every path except a missing item.
        /// _SaleOrder may be null; then no badge rule can match and coupon skipping does not apply.
        /// </summary>
        public enReturnCode ApplySaleOrderItemPriceInclusiveCustomerDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder)
        {
            enReturnCode RetCode = enReturnCode.OK;

            // A null sold item, or one without its Item, is reported through the return code
            // rather than thrown, before any field is touched.
            if (_ItemSold == null || _ItemSold.Item == null) return RetCode = enReturnCode.SaleOrderItemDoesNotExist;

            // Outside the ENTERPRISE edition the item is returned unchanged; even its totals are
            // not recomputed.
            if (CLicenseInfo.INSTANCE.Edition != enEdition.ENTERPRISE) return RetCode;

            // Captured once before any rule runs, so every percent rule and the final totals use
            // the same base even if a reseller branch later rewrites PricePerUnit.
            decimal ItemPriceBeforeApplyDiscount = _ItemSold.EditedPricePerUnit;

            // Created here so that the Clear and Add calls below and the count check after the
            // loop never see null.
            if (_ItemSold.AppliedDiscountRuleList == null)  _ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();

            // Rules are skipped when the order carries any discount coupon, or when the item's
            // SkipDiscountRules or HasCustomizedDiscountRules flag is nonzero; a null flag counts
            // as zero.
            bool IsDiscountRulesSkipped = _SaleOrder?.AppliedDiscountCouponsList?.Count > 0 || _ItemSold.Item.SkipDiscountRules.GetValueOrDefault() != 0 || _ItemSold.HasCustomizedDiscountRules.GetValueOrDefault() != 0;

            VMDiscountDefinitions DiscountDefinition = null;
            // When rules are skipped, the empty list makes the loop do nothing. The method still
            // goes on to recompute prices and totals from the discounts already on the item,
            // because AppliedDiscountRuleList is not cleared on that path.
            List<VMDiscountDefinitions> FilteredCustomerDiscountRulesList = IsDiscountRulesSkipped ? new List<VMDiscountDefinitions>() : GetSaleOrderItemFilteredCustomerDiscountRules(_ItemSold);
            
            // When rules are not skipped but none pass the filter, the method returns before the
            // totals step and leaves every price field as it was.
            if (!IsDiscountRulesSkipped && (FilteredCustomerDiscountRulesList == null || FilteredCustomerDiscountRulesList.Count == 0)) return RetCode;

            // Rules are applied in list order and their unit discounts add up, but a later
            // reseller rule wipes out what earlier rules contributed.
            for (int i = 0; i < FilteredCustomerDiscountRulesList.Count; i++)
            {
                DiscountDefinition = FilteredCustomerDiscountRulesList[i];

                // A rule is considered only if the current local time falls within its start and
                // end window and its flag for today's weekday is on.
                if (DateTime.Now.IsDateTimeInRange(DiscountDefinition.StartedAt, DiscountDefinition.EndedAt, DiscountDefinition.SundayOn, DiscountDefinition.MondayOn
                    , DiscountDefinition.TuesdayOn, DiscountDefinition.WednesdayOn, DiscountDefinition.ThursdayOn, DiscountDefinition.FridayOn, DiscountDefinition.SaturdayOn))
                {
                    // Stays null when no branch matches, so nothing is added for that rule.
                    VMDiscountDefinitionSold DiscountDefinitionSold = null;

                    if (DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED) //Increase the price by..
                    {
                        if (DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                            // A fixed rule's amount is used as-is per unit, rounded to the
                            // locale's amount digits, whatever the quantity.
                            DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount); //Positive
                        }
                        else if (DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                        {
                            // The emerald condition is checked before the advanced-options test
                            // that guards the other badges, and it makes that test itself inside.
                            if (DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_EMERALD)
                            {
                                //Reseller Discounts
                                if (_SaleOrder?.BadgeIdFK == 3 /*emerald*/ && DiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                {
                                    //Get reseller cost
                                    VMItem Item = null;
                                    decimal CurrentSellingPriceWithVAT = 0.0m, CurrentSellingPriceWithoutVAT = 0.0m;
                                    CClientContext.Current.LinkedPOS.GetItem(_ItemSold.ItemIdFK, ref Item, false);
                                    CClientContext.Current.LinkedPOS.GetItem(_ItemSold.ItemIdFK, ref Item, false);
                                    // Only the with-VAT value filled by this call is used; it is
                                    // the base to which the rule's amount is added.
                                    CClientContext.Current.LinkedPOS.GetItemAvailableStockPurchasePrice(_ItemSold.ItemIdFK, enItemType.NotSet, ref CurrentSellingPriceWithoutVAT, ref CurrentSellingPriceWithVAT);

                                    decimal DiscountedAmount = Math.Round(DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    // Worked example: a selling price of 100, a with-VAT value of
                                    // 60 and a rule amount of 5 give DiscountedPrice 100 - (60 +
                                    // 5) = 35, which becomes this rule's unit discount.
                                    decimal DiscountedPrice = Item.SellingPricePerUnit - (CurrentSellingPriceWithVAT + DiscountedAmount);

                                    // The applied list and PriceDiscountAmount are reset so this
                                    // branch's discount starts from zero; any rules applied
                                    // earlier in the loop are dropped.
                                    _ItemSold.AppliedDiscountRuleList.Clear();
                                    _ItemSold.PricePerUnit = Math.Round(Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                    _ItemSold.PriceDiscountAmount = 0.0m;
                                    // Selling price minus DiscountedPrice works out to the
                                    // with-VAT value plus the rule amount, 65 in the example.
                                    // PriceTaxAmount is then zeroed and the net price is set equal
                                    // to this value.
                                    _ItemSold.PriceTaxableAmount = Math.Round(Item.SellingPricePerUnit - DiscountedPrice, CLocale.DigitsAfterDecimalInAmount);
                                    _ItemSold.PriceTaxAmount = 0.0m;
                                    _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;

                                    DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                                    // At the end of the loop body this is added onto the zeroed
                                    // PriceDiscountAmount. After the loop the taxable price is
                                    // recomputed as the captured edited price minus 35, which
                                    // gives 65 again only when the edited price equals the catalog
                                    // selling price.
                                    DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(DiscountedPrice, CLocale.DigitsAfterDecimalInAmount); //Positive
                                }
                            }
                            else if (DiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                            {
                                // Silver, gold and platinum rules apply only when the rule's
                                // advanced options accept this item.
                                if (DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER)
                                {
                                    // The threshold compares the line value, unit price times
                                    // quantity, with MaxLimit. A unit price of 20 and a quantity
                                    // of 3 give 60, so a MaxLimit of 50 passes and 70 does not.
                                    // This fixed branch uses the current PricePerUnit, while the
                                    // percent branches use the captured edited price.
                                    if (_SaleOrder?.BadgeIdFK == (int)enBadge.SILVER && Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= DiscountDefinition.MaxLimit)
                                    {
                                        DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                                        DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount); //Positive
                                    }
                                }
                                else if (DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD)
                                {
                                    if (_SaleOrder?.BadgeIdFK == (int)enBadge.GOLD && Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= DiscountDefinition.MaxLimit)
                                    {
                                        DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                                        DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount); //Positive
                                    }
                                }
                                else if (DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM)
                                {
                                    if (_SaleOrder?.BadgeIdFK == (int)enBadge.PLATINUM && Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= DiscountDefinition.MaxLimit)
                                    {
                                        DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                                        DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount); //Positive
                                    }
                                }
                            }                           
                        }
                    }
                    else if (DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT) //Decrease the price by..
                    {
                        if (DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                            // Removes the percent from a price that already includes it. With 110
                            // and 10 percent, 110 × 10 / 110 = 10, leaving a taxable price of 100,
                            // whereas a plain 10 percent of 110 would give 11.
                            DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(ItemPriceBeforeApplyDiscount * DiscountDefinition.DiscountAmountOrPercent / (100.0m + DiscountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                        {
                            // Same structure as the fixed branch; only the way the reseller amount
                            // is derived differs.
                            if (DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_EMERALD)
                            {
                                //Reseller Discounts
                                if (_SaleOrder?.BadgeIdFK == 3 /*emerald*/ && DiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                                {
                                    //Get reseller cost
                                    VMItem Item = null;
                                    decimal CurrentSellingPriceWithVAT = 0.0m, CurrentSellingPriceWithoutVAT = 0.0m;
                                    CClientContext.Current.LinkedPOS.GetItem(_ItemSold.ItemIdFK, ref Item, false);
                                    // As in the fixed branch, the catalog item and the with-VAT
                                    // value returned by this call feed the reseller price.
                                    CClientContext.Current.LinkedPOS.GetItemAvailableStockPurchasePrice(_ItemSold.ItemIdFK, enItemType.NotSet, ref CurrentSellingPriceWithoutVAT, ref CurrentSellingPriceWithVAT);

                                    // Here the rule's percent is taken of the with-VAT value. 60
                                    // and 10 percent give 6, so DiscountedPrice is 100 - 66 = 34
                                    // for a selling price of 100.
                                    decimal DiscountedAmount = Math.Round(CurrentSellingPriceWithVAT / 100.0m * DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);                                                                       
                                    decimal DiscountedPrice = Item.SellingPricePerUnit - (CurrentSellingPriceWithVAT + DiscountedAmount);

                                    _ItemSold.AppliedDiscountRuleList.Clear();
                                    _ItemSold.PricePerUnit = Math.Round(Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                    _ItemSold.PriceDiscountAmount = 0.0m;
                                    // Equals the with-VAT value plus its percentage, 66 in the
                                    // example, until the totals step recomputes it from the
                                    // captured edited price.
                                    _ItemSold.PriceTaxableAmount = Math.Round(Item.SellingPricePerUnit - DiscountedPrice, CLocale.DigitsAfterDecimalInAmount);
                                    _ItemSold.PriceTaxAmount = 0.0m;
                                    _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;

                                    DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                                    DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(DiscountedPrice, CLocale.DigitsAfterDecimalInAmount); //Positive
                                }
                            }
                            else if (DiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) == true)
                            {
                                if (DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER)
                                {
                                    // Same threshold test as in the fixed branch, but based on the
                                    // captured edited price times the quantity.
                                    if (_SaleOrder?.BadgeIdFK == (int)enBadge.SILVER && Math.Round(ItemPriceBeforeApplyDiscount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= DiscountDefinition.MaxLimit)
                                    {
                                        DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                                        // Same inclusive-percent formula as the unconditional
                                        // percent rule.
                                        DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(ItemPriceBeforeApplyDiscount * DiscountDefinition.DiscountAmountOrPercent / (100.0m + DiscountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD)
                                {
                                    if (_SaleOrder?.BadgeIdFK == (int)enBadge.GOLD && Math.Round(ItemPriceBeforeApplyDiscount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= DiscountDefinition.MaxLimit)
                                    {
                                        DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                                        DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(ItemPriceBeforeApplyDiscount * DiscountDefinition.DiscountAmountOrPercent / (100.0m + DiscountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM)
                                {
                                    if (_SaleOrder?.BadgeIdFK == (int)enBadge.PLATINUM && Math.Round(ItemPriceBeforeApplyDiscount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= DiscountDefinition.MaxLimit)
                                    {
                                        DiscountDefinitionSold = new VMDiscountDefinitionSold(DiscountDefinition);
                                        DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(ItemPriceBeforeApplyDiscount * DiscountDefinition.DiscountAmountOrPercent / (100.0m + DiscountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }                         
                        }
                    }

                    if (DiscountDefinitionSold != null)
                    {
                        _ItemSold.AppliedDiscountRuleList.Add(DiscountDefinitionSold);
                        // Accumulates onto whatever PriceDiscountAmount held when the method was
                        // entered; within the loop, only the reseller branches reset it.
                        _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + DiscountDefinitionSold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }

            // A non-empty list may also hold entries that were already on the item when rules were
            // skipped, so that discount still applies here.
            if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
            {
                _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // Taxable and net unit prices are the captured edited price less the accumulated
                // discount. PriceTaxAmount is left as it was, and net equals taxable.
                _ItemSold.PriceTaxableAmount = Math.Round(ItemPriceBeforeApplyDiscount - _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
            }
            else
            {
                // With no rule applied, the discount is zeroed and the unit prices fall back to
                // the captured price.
                _ItemSold.PriceDiscountAmount = 0.0m;
                _ItemSold.PriceTaxableAmount = Math.Round(ItemPriceBeforeApplyDiscount, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
            }
            
            // Line totals are quantity times unit values, each rounded. A quantity of 3, a price
            // of 110 and a unit discount of 10 give a subtotal of 330, a total discount of 30, and
            // a taxable subtotal and total of 300.
            _ItemSold.ItemSubTotal = Math.Round(_ItemSold.QuantitySold * ItemPriceBeforeApplyDiscount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalDiscount = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            return RetCode;
        }
    }
}

/*
 * Applies the customer discount rules that match one quoted item and then recomputes that item's
 * per-unit prices and line totals, changing the passed _ItemQuoted in place. After the parameter
 * and Premium-edition checks, it gets candidate rules from
 * GetQuotationItemFilteredCustomerDiscountRules and walks them in list order. Each rule whose
 * active window covers the current local time is turned into a VMDiscountDefinitionQuoted with a
 * per-unit amount, chosen by discount type (fixed or percent) and audience (all customers or a
 * customer-badge condition). Each matched rule is appended to AppliedDiscountRuleList and its
 * amount is added to PriceDiscountAmount. The final block then derives the taxable, net and total
 * amounts from EditedPricePerUnit and QuantityQuoted.
 */
#region

using System;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using Shopify = ShopifySharp;

#endregion

namespace ElteRio.LinkedPOS.AppContext
{
    partial class CAppContext
        : ILinkedPOS
    {
        /// <summary>
        ///     Apply customer discount rules, if any.
        /// </summary>
        public enReturnCode ApplyQuotationItemCustomerDiscountRules(VMQuotationItemsQuoted _ItemQuoted, VMQuotations _Quotation)
        {
            // The code stays Normal on every path except the parameter check below, including when
            // the license gate or an empty rule list ends the method early.
            enReturnCode _ReturnCode = enReturnCode.Normal;


            #region Validate Parameter

            // Item is required because Item.SkipDiscountRules and the advanced-rule checks read it
            // further down; on failure nothing on the item is changed.
            if ((_ItemQuoted == null) || (_ItemQuoted.Item == null)) return _ReturnCode = enReturnCode.InvalidParameters;

            #endregion


            #region Validate Licensing

            //Check if the license edition is Premium.
            if (CLicenseInfo.INSTANCE.Edition != enEdition.Premium) return _ReturnCode;

            #endregion


            // A null edited price becomes 0, so every percent discount and every total computed
            // from it below also comes out 0.
            decimal _EditedPricePerUnit = _ItemQuoted.EditedPricePerUnit ?? 0.0M;

            //Make sure the quoted item's discount rule is not null.
            if (_ItemQuoted.AppliedDiscountRuleList == null)
                _ItemQuoted.AppliedDiscountRuleList = new System.Collections.Generic.List<VMDiscountDefinitionQuoted>();

            //Skip discount applying if the item is not allowed to be applied by discount rules.
            if (_ItemQuoted.Item.SkipDiscountRules == null || _ItemQuoted.Item.SkipDiscountRules == 0)
            {
                // When the item already carries customized rules, the loop is skipped and the
                // totals below are rebuilt from the existing AppliedDiscountRuleList and
                // PriceDiscountAmount.
                if (_ItemQuoted.HasCustomizedDiscountRules == null || _ItemQuoted.HasCustomizedDiscountRules == 0)
                {
                    //Apply more rules to the item quoted.
                    VMDiscountDefinitions _DefinitionSelected = null;
                    // With no candidate rules the method returns here, before the totals block, so
                    // the item's amounts stay as they were on entry.
                    var                   _FilteredDiscounts  = this.GetQuotationItemFilteredCustomerDiscountRules(_ItemQuoted);
                    if ((_FilteredDiscounts == null) || (_FilteredDiscounts.Count == 0)) return _ReturnCode;

                    // PriceDiscountAmount is not reset before this loop, so each matched rule adds
                    // on top of the value the item already had, unless an emerald branch resets it
                    // first.
                    for (int i = 0; i < _FilteredDiscounts.Count; i++)
                    {
                        _DefinitionSelected = _FilteredDiscounts[i];

                        // A rule is considered only if IsDateTimeInRange accepts the current local
                        // time against the rule's start, end and per-weekday flags; otherwise the
                        // iteration adds nothing.
                        if (DateTime.Now.IsDateTimeInRange(_DefinitionSelected.StartedAt, _DefinitionSelected.EndedAt,
                                                           _DefinitionSelected.SundayOn,
                                                           _DefinitionSelected.MondayOn, _DefinitionSelected.TuesdayOn,
                                                           _DefinitionSelected.WednesdayOn, _DefinitionSelected.ThursdayOn,
                                                           _DefinitionSelected.FridayOn,
                                                           _DefinitionSelected.SaturdayOn))
                        {
                            // Stays null when no branch matches (for example a badge or condition
                            // that does not fit), and then nothing is added for this rule.
                            VMDiscountDefinitionQuoted _DefinitionQuoted = null;
                            if (_DefinitionSelected.DiscountTypeIdFK == (long) enDiscountType.FIXED)
                            {
                                if (_DefinitionSelected.AppliesToIdFK == (long) enAppliesTo.ALL)
                                {
                                    _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                    // Fixed rule for all customers: the stored amount is used as
                                    // the per-unit discount, rounded to the locale's amount
                                    // digits, e.g. 5.004 with two digits gives 5.00.
                                    _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_DefinitionSelected.DiscountAmountOrPercent,
                                                                                      CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DefinitionSelected.AppliesToIdFK == (long) enAppliesTo.CONDITIONAL)
                                {
                                    if (_DefinitionSelected.ConditionIdFK == (long) enDiscountCondition.IF_CUSTOMER_BADGE_IS_EMERALD)
                                    {
                                        if (_Quotation.BadgeIdFK == 3 /*emerald*/)
                                        {
                                            // The rule's advanced options must exist and accept
                                            // the item; a null DiscountAdvancedOptions makes the
                                            // comparison false and the rule is skipped.
                                            if (_DefinitionSelected.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) == true)
                                            {
                                                VMItem _Item                   = null;
                                                decimal _WACPriceWithoutTax    = 0.0M, _HighestPurchasePrice = 0.0M;
                                                decimal _DiscountApplicableSum = 0.0M;

                                                // Loads the catalog item and the stock purchase
                                                // prices by the quoted item's id; only the
                                                // weighted-average price without tax is used below,
                                                // and the highest purchase price is filled but not
                                                // read.
                                                CClientContext.Current.LinkedPOS.GetItem(_ItemQuoted.ItemIdFK, ref _Item, false);
                                                CClientContext.Current.LinkedPOS.GetItemAvailableStockPurchasePrice(_ItemQuoted.ItemIdFK, enItemType.Stockable, 
                                                                                                                    ref _HighestPurchasePrice, ref _WACPriceWithoutTax);

                                                var _DiscountApplicable = Math.Round(_DefinitionSelected.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                // The recorded discount is the gap between the
                                                // selling price and cost plus the fixed amount, e.g.
                                                // selling 100, cost 60, amount 5 gives 100 - (60 +
                                                // 5) = 35.
                                                _DiscountApplicableSum = _Item.SellingPricePerUnit - (_WACPriceWithoutTax + _DiscountApplicable);

                                                //Remove other applied discount rules.
                                                _ItemQuoted.AppliedDiscountRuleList.Clear();

                                                // This branch wipes earlier rules from the list and
                                                // resets price fields, so only this rule and any
                                                // later matches in the loop remain applied.
                                                _ItemQuoted.PricePerUnit          = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                                _ItemQuoted.PriceDiscountAmount   = 0.0M;
                                                // Selling price minus the gap equals cost plus
                                                // amount: with 100, 60 and 5 the taxable price is
                                                // 100 - 35 = 65.
                                                _ItemQuoted.PriceTaxableAmount =
                                                    Math.Round(_Item.SellingPricePerUnit - _DiscountApplicableSum, 
                                                               CLocale.DigitsAfterDecimalInAmount);
                                                _ItemQuoted.PriceTaxAmount  = 0.0M;
                                                // Net equals taxable here since the tax amount is
                                                // set to zero; the totals block later overwrites
                                                // both from EditedPricePerUnit.
                                                _ItemQuoted.PriceNetPerUnit = _ItemQuoted.PriceTaxableAmount;

                                                _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                                // The per-unit amount stored on the rule is the gap
                                                // itself, 35 in the example, and is added to
                                                // PriceDiscountAmount after the branches.
                                                _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountApplicableSum, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For the silver, gold and platinum conditions the
                                        // advanced-option check comes before the badge check, so
                                        // the rule must accept the item and also match the
                                        // quotation's badge.
                                        if (_DefinitionSelected.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) == true)
                                        {
                                            if (_DefinitionSelected.ConditionIdFK == (long) enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER)
                                            {
                                                // Qualifies only when the quotation badge matches
                                                // and the rounded line value PricePerUnit ×
                                                // QuantityQuoted is at least MaxLimit, e.g. 12.50 ×
                                                // 8 = 100.00 qualifies against a limit of 100.
                                                if ((_Quotation.BadgeIdFK == (long) enBadge.SILVER) &&
                                                    Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >=
                                                     _DefinitionSelected.MaxLimit)
                                                {
                                                    _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                                    // The fixed amount is used per unit, the same as for
                                                    // the all-customers case.
                                                    _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_DefinitionSelected.DiscountAmountOrPercent,
                                                                                                      CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                            else if (_DefinitionSelected.ConditionIdFK == (long) enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD)
                                            {
                                                // Same threshold test as the silver case, against
                                                // the gold badge, using the item's PricePerUnit
                                                // rather than the edited price.
                                                if ((_Quotation.BadgeIdFK == (long) enBadge.GOLD) &&
                                                    Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >=
                                                     _DefinitionSelected.MaxLimit)
                                                {
                                                    _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                                    _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_DefinitionSelected.DiscountAmountOrPercent,
                                                                                                      CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                            else if (_DefinitionSelected.ConditionIdFK == (long) enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM)
                                            {
                                                // Same threshold test against the platinum badge;
                                                // the condition ids are tested in a fixed order and
                                                // only one can match per rule.
                                                if ((_Quotation.BadgeIdFK == (long) enBadge.PLATINUM) &&
                                                    Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >=
                                                     _DefinitionSelected.MaxLimit)
                                                {
                                                    _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                                    _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_DefinitionSelected.DiscountAmountOrPercent,
                                                                                                      CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            else if (_DefinitionSelected.DiscountTypeIdFK == (long) enDiscountType.PERCENT)
                            {
                                if (_DefinitionSelected.AppliesToIdFK == (long) enAppliesTo.ALL)
                                {
                                    _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                    // Percent rule for all customers: edited price / 100 ×
                                    // percent, e.g. 25.00 at 8 percent gives 2.00 off per unit.
                                    _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_EditedPricePerUnit / (decimal) 100.0 *
                                                                                      _DefinitionSelected.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DefinitionSelected.AppliesToIdFK == (long) enAppliesTo.CONDITIONAL)
                                {
                                    if (_DefinitionSelected.ConditionIdFK == (long) enDiscountCondition.IF_CUSTOMER_BADGE_IS_EMERALD)
                                    {
                                        // Percent variant of the emerald branch; it follows the
                                        // same flow as the fixed one, but the margin is a percent
                                        // of cost.
                                        if (_Quotation.BadgeIdFK == 3 /*emerald*/)
                                        {
                                            if (_DefinitionSelected.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) == true)
                                            {
                                                VMItem _Item                   = null;
                                                decimal _WACPriceWithoutTax    = 0.0M, _HighestPurchasePrice = 0.0M;
                                                decimal _DiscountApplicableSum = 0.0M;

                                                CClientContext.Current.LinkedPOS.GetItem(_ItemQuoted.ItemIdFK, ref _Item, false);
                                                CClientContext.Current.LinkedPOS.GetItemAvailableStockPurchasePrice(_ItemQuoted.ItemIdFK, enItemType.Stockable, 
                                                                                                                    ref _HighestPurchasePrice, ref _WACPriceWithoutTax);

                                                // The margin over cost is a percent of the
                                                // weighted-average cost, e.g. cost 60 at 10 percent
                                                // gives 6.00.
                                                var _DiscountApplicable = Math.Round(_WACPriceWithoutTax / 100.0M * _DefinitionSelected.DiscountAmountOrPercent,
                                                                                     CLocale.DigitsAfterDecimalInAmount);
                                                // With selling 100, cost 60 and margin 6, the gap is
                                                // 100 - 66 = 34, which becomes the per-unit
                                                // discount.
                                                _DiscountApplicableSum = _Item.SellingPricePerUnit - (_WACPriceWithoutTax + _DiscountApplicable);

                                                //Remove other applied discount rules.
                                                _ItemQuoted.AppliedDiscountRuleList.Clear();

                                                // As in the fixed emerald case, earlier applied
                                                // rules are gone and the item's price fields are
                                                // reset before this rule is recorded.
                                                _ItemQuoted.PricePerUnit          = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                                                _ItemQuoted.PriceDiscountAmount   = 0.0M;
                                                // Taxable price becomes cost plus margin, 66 in the
                                                // example above, until the totals block replaces it.
                                                _ItemQuoted.PriceTaxableAmount =
                                                    Math.Round(_Item.SellingPricePerUnit - _DiscountApplicableSum,
                                                               CLocale.DigitsAfterDecimalInAmount);
                                                _ItemQuoted.PriceTaxAmount  = 0.0M;
                                                // Net equals taxable because the tax amount was just
                                                // zeroed.
                                                _ItemQuoted.PriceNetPerUnit = _ItemQuoted.PriceTaxableAmount;

                                                _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                                // The 34 gap is stored as the rule's per-unit amount
                                                // and accumulated after the branches.
                                                _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountApplicableSum, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Same order as the fixed case: advanced options must
                                        // accept the item before any badge condition is tested.
                                        if (_DefinitionSelected.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) == true)
                                        {
                                            if (_DefinitionSelected.ConditionIdFK == (long) enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER)
                                            {
                                                // Unlike the fixed branches, the threshold here uses
                                                // the edited price: 20.00 × 5 = 100.00 meets a
                                                // MaxLimit of 100.
                                                if ((_Quotation.BadgeIdFK == (long) enBadge.SILVER) &&
                                                    Math.Round(_EditedPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >=
                                                     _DefinitionSelected.MaxLimit)
                                                {
                                                    _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                                    // Percent of the edited price per unit, e.g. 20.00
                                                    // at 10 percent gives 2.00.
                                                    _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_EditedPricePerUnit / (decimal) 100.0 *
                                                                                                      _DefinitionSelected.DiscountAmountOrPercent,
                                                                                                      CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                            else if (_DefinitionSelected.ConditionIdFK == (long) enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD)
                                            {
                                                // Same edited-price threshold against the gold
                                                // badge.
                                                if ((_Quotation.BadgeIdFK == (long) enBadge.GOLD) &&
                                                    Math.Round(_EditedPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >=
                                                     _DefinitionSelected.MaxLimit)
                                                {
                                                    _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                                    // Same percent computation on the edited price as
                                                    // the silver case.
                                                    _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_EditedPricePerUnit / (decimal) 100.0 *
                                                                                                      _DefinitionSelected.DiscountAmountOrPercent,
                                                                                                      CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                            else if (_DefinitionSelected.ConditionIdFK == (long) enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM)
                                            {
                                                // Same edited-price threshold against the platinum
                                                // badge.
                                                if ((_Quotation.BadgeIdFK == (long) enBadge.PLATINUM) &&
                                                    Math.Round(_EditedPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >=
                                                     _DefinitionSelected.MaxLimit)
                                                {
                                                    _DefinitionQuoted                          = new VMDiscountDefinitionQuoted(_DefinitionSelected);
                                                    // Same percent computation; a discount type or
                                                    // audience value other than those tested leaves
                                                    // _DefinitionQuoted null.
                                                    _DefinitionQuoted.UnitDiscountAmountCalculated = Math.Round(_EditedPricePerUnit / (decimal) 100.0 *
                                                                                                      _DefinitionSelected.DiscountAmountOrPercent,
                                                                                                      CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (_DefinitionQuoted != null)
                            {
                                // Matched rules are appended in loop order, and the same rule
                                // would be added again if it appears twice in the filtered list.
                                _ItemQuoted.AppliedDiscountRuleList.Add(_DefinitionQuoted);

                                // Amounts accumulate across rules, e.g. two matches of 2.00 and
                                // 1.50 give 3.50 per unit, rounded after each addition.
                                _ItemQuoted.PriceDiscountAmount =
                                    Math.Round(_ItemQuoted.PriceDiscountAmount + _DefinitionQuoted.UnitDiscountAmountCalculated,
                                               CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }
            }

            //Compute item's unit and total amount.
            if ((_ItemQuoted.AppliedDiscountRuleList?.Count ?? 0) > 0)
            {
                // This block also runs for items that skip discount rules or keep customized ones
                // whenever their list is non-empty, so their existing PriceDiscountAmount is kept.
                _ItemQuoted.PriceDiscountAmount = Math.Round(_ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // Taxable price is always rebuilt from the edited price here, replacing any value
                // an emerald branch set, e.g. 20.00 - 2.00 = 18.00.
                _ItemQuoted.PriceTaxableAmount  = Math.Round(_EditedPricePerUnit - _ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _ItemQuoted.PriceNetPerUnit     = _ItemQuoted.PriceTaxableAmount;
            }
            else
            {
                // With no applied rules, any leftover discount is dropped and the edited price
                // passes through as taxable and net.
                _ItemQuoted.PriceDiscountAmount = 0.0M;
                _ItemQuoted.PriceTaxableAmount  = Math.Round(_EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                _ItemQuoted.PriceNetPerUnit = _ItemQuoted.PriceTaxableAmount;
            }

            // Line totals multiply quantity by the per-unit figures, e.g. quantity 3, edited 20.00
            // and discount 2.00 give subtotal 60.00, discount 6.00, taxable 54.00 and total 54.00.
            _ItemQuoted.ItemSubTotal         = Math.Round(_ItemQuoted.QuantityQuoted * _EditedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            _ItemQuoted.ItemTotalDiscount    = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemQuoted.ItemTaxableSubTotal  = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            // Total uses the net price, which equals the taxable price on both paths above, so
            // ItemTotal matches ItemTaxableSubTotal.
            _ItemQuoted.ItemTotal            = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            // Reached on the full path; the fields set above are the method's real output.
            return _ReturnCode;
        }
    }
}

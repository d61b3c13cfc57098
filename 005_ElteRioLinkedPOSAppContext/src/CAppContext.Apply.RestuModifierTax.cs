/*
 * Works out the tax on a sold item modifier (VMRestuOrderItemModifierSold) from the cached sale
 * tax rules in Cache.ItemSaleTaxDefinations, in one of two modes.
 * ApplyRestuOrderItemModifierTaxRules treats PriceTaxableAmount as a pre-tax price and adds each
 * matching rule's per-unit tax on top. ApplyRestuOrderItemModifierPriceInclusiveTaxRules treats
 * PriceTaxableAmount as a price that already includes tax. It sums the matching rates, backs that
 * tax out of the price, then reruns the rule matching on the reduced price to record each rule's
 * share. Both methods read the current time, match rules by ALL, CONDITIONAL or SELECTED scope,
 * and write every result into the passed item and its AppliedTaxRuleList.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Adds exclusive tax to the item: each live matching rule gives one VMTaxDefinitionSold
        /// entry, and that entry's unit tax is added to PriceTaxAmount. PriceTaxAmount and
        /// AppliedTaxRuleList are not cleared first, so the sums start from what the item already
        /// holds. Returns PreRequiredFieldIsEmpty without changing anything when the item or its
        /// Item is null; otherwise returns Success.
        /// </summary>
        public enReturnCode ApplyRestuOrderItemModifierTaxRules(VMRestuOrderItemModifierSold _ItemSold)
        {
            enReturnCode ret = enReturnCode.Success;

            // Item is required because SELECTED rules compare their entities against
            // Item.ItemIdPK.
            if (_ItemSold is null || _ItemSold.Item is null)
            {
                ret = enReturnCode.PreRequiredFieldIsEmpty;
                return ret;
            }

            // Created on demand so the Adds below never meet null; an existing list keeps its
            // entries and is appended to.
            if (_ItemSold.AppliedTaxRuleList is null)
            {
                _ItemSold.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            }
            // Rules are visited in cache order and do not exclude each other: every rule that
            // matches adds its own tax, so a 10 percent rule and a 5 percent rule both apply.
            foreach (var TxDef in Cache.ItemSaleTaxDefinations)
            {
                // A rule is skipped once its EndedAt is earlier than now; a rule ending exactly at
                // the current time is still applied. The clock is read once per rule.
                if (TxDef.EndedAt < CDT.GetCurrentDateTime())
                {
                    continue;
                }

                VMTaxDefinitionSold applicableTxDef = null;

                // Fixed rules charge TaxAmountOrPercent as a money amount per unit, rounded to
                // CLocale.DigitsAfterDecimalInAmount digits. Math.Round rounds midpoints to even,
                // so 0.125 at two digits gives 0.12.
                if (TxDef.TaxTypeIdFK == ((int)enTaxType.FIXED))
                {
                    if (TxDef.AppliesToIdFK == ((int)enAppliesTo.ALL))
                    {
                        applicableTxDef = new VMTaxDefinitionSold(TxDef);
                        applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.CONDITIONAL))
                    {
                        // The total-price condition compares the rounded line total (unit price
                        // times quantity) with MaxLimit using >=, so a total equal to the limit
                        // matches. For example, 12.50 x 4 = 50.00 against a limit of 50 applies
                        // the rule. A condition id other than the two handled here leaves the rule
                        // unapplied.
                        if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                        {
                            if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= TxDef.MaxLimit)
                            {
                                applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                        {
                            // The quantity test is also inclusive: QuantitySold 3 with MaxLimit 3
                            // applies the rule.
                            if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                            {
                                applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                    else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.SELECTED))
                    {
                        // SELECTED rules first need the item's ItemIdPK among the rule's
                        // TaxEntities, compared without regard to case; a null TaxEntities counts
                        // as no match. The same two conditions are then tested.
                        if (TxDef.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                            {
                                if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= TxDef.MaxLimit)
                                {
                                    applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                    applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                            {
                                if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                                {
                                    applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                    applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }
                }
                else if (TxDef.TaxTypeIdFK == ((int)enTaxType.PERCENT))
                {
                    // Percent rules charge that percent of the unit PriceTaxableAmount, dividing
                    // by 100 first: a price of 20.00 at 5 percent gives 20.00 / 100 * 5 = 1.00 per
                    // unit.
                    if (TxDef.AppliesToIdFK == ((int)enAppliesTo.ALL))
                    {
                        applicableTxDef = new VMTaxDefinitionSold(TxDef);
                        applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.CONDITIONAL))
                    {
                        if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                        {
                            if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= TxDef.MaxLimit)
                            {
                                applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                        {
                            if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                            {
                                applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                    else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.SELECTED))
                    {
                        // Same case-insensitive membership test as in the fixed branch.
                        if (TxDef.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                            {
                                if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= TxDef.MaxLimit)
                                {
                                    applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                    applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                            {
                                if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                                {
                                    applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                    applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }
                }

                // Only matched rules are recorded; a rule whose type is neither FIXED nor PERCENT
                // leaves applicableTxDef null and is ignored. The rule's line total is quantity
                // times its unit tax, for example 3 x 1.00 = 3.00. It is rounded apart from the
                // item-level sums below.
                if (!(applicableTxDef is null))
                {
                    _ItemSold.AppliedTaxRuleList.Add(applicableTxDef);
                    _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount + applicableTxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    applicableTxDef.TotalTaxAmountCalculated = Math.Round(_ItemSold.QuantitySold * applicableTxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                }
            }

            // With any rule in the list, the net unit price is taxable plus tax, e.g. 20.00 + 1.00
            // = 21.00. The count includes entries that were present before the call.
            if (_ItemSold.AppliedTaxRuleList?.Count > 0)
            {
                _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = Math.Round(_ItemSold.PriceTaxableAmount + _ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no rules, tax is forced to zero and the net unit price equals the taxable
                // price.
                _ItemSold.PriceTaxAmount = (decimal)0.0;
                _ItemSold.PriceNetPerUnit = Math.Round(_ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }

            // Line figures are the unit figures times quantity, each rounded: quantity 3 at 20.00
            // taxable and 1.00 tax gives 60.00, 3.00 and 63.00. ItemTotalTax comes from the summed
            // unit tax, so it can differ by rounding from the sum of the rules'
            // TotalTaxAmountCalculated.
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalTax = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            return ret;
        }

        /// <summary>
        /// Handles a tax-inclusive price. PriceTaxableAmount comes in holding the price with tax,
        /// and the combined rate of all matching rules is backed out of it. Each rule's tax is then
        /// recomputed on the ex-tax price and recorded as in ApplyRestuOrderItemModifierTaxRules.
        /// When _IsWeigingScaleItem is true, ItemTotal is left unchanged. Null handling and return
        /// codes match the exclusive method.
        /// </summary>
        public enReturnCode ApplyRestuOrderItemModifierPriceInclusiveTaxRules(VMRestuOrderItemModifierSold _ItemSold, bool _IsWeigingScaleItem =false, bool _UseBankersRounding = true)
        {
            enReturnCode ret = enReturnCode.Success;

            if (_ItemSold is null || _ItemSold.Item is null)
            {
                ret = enReturnCode.PreRequiredFieldIsEmpty;
                return ret;
            }

            // As in the exclusive method, an existing list is appended to rather than cleared.
            if (_ItemSold.AppliedTaxRuleList is null)
            {
                _ItemSold.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            }

            // Every matching active percent rule adds its TaxAmountOrPercent to TaxPercent, and
            // every matching fixed rule adds it to TaxFixed. If both totals are zero or less, the
            // price is left as given.
            decimal TaxPercent = 0.0M;
            decimal TaxFixed = 0.0M;
            // This first pass uses the same live, ALL, CONDITIONAL and SELECTED tests as the
            // second pass, with limits checked against the original inclusive price. It only sums
            // rates and writes nothing to the item.
            foreach (var TxDef in Cache.ItemSaleTaxDefinations)
            {
                if (TxDef.EndedAt < CDT.GetCurrentDateTime())
                {
                    continue;
                }
                // The snapshot lets the code below see how much this rule added, whichever branch
                // matched.
                decimal TaxPercentBeforeRule = TaxPercent;
                if (TxDef.AppliesToIdFK == ((int)enAppliesTo.ALL))
                {
                    TaxPercent += TxDef.TaxAmountOrPercent;
                }
                else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.CONDITIONAL))
                {
                    if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                    {
                        if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= TxDef.MaxLimit)
                        {
                            TaxPercent += TxDef.TaxAmountOrPercent;
                        }
                    }
                    else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                    {
                        if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                        {
                            TaxPercent += TxDef.TaxAmountOrPercent;
                        }
                    }
                }
                else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.SELECTED))
                {
                    if (TxDef.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                    {
                        if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                        {
                            if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= TxDef.MaxLimit)
                            {
                                TaxPercent += TxDef.TaxAmountOrPercent;
                            }
                        }
                        else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                        {
                            if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                            {
                                TaxPercent += TxDef.TaxAmountOrPercent;
                            }
                        }
                    }
                }
                // Matching adds to TaxPercent regardless of type, so a FIXED rule's addition is
                // moved here into TaxFixed. Any type other than FIXED stays counted in TaxPercent.
                if (TxDef.TaxTypeIdFK == ((int)enTaxType.FIXED))
                {
                    TaxFixed += TaxPercent - TaxPercentBeforeRule;
                    TaxPercent = TaxPercentBeforeRule;
                }
            }

            // Taken from the inclusive price, before the back-out below changes
            // PriceTaxableAmount.
            decimal InclusiveLineTotal = Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount);

            if (TaxPercent > 0.0M || TaxFixed > 0.0M)
            {
                // This is the tax portion of an inclusive price: fixed + (price - fixed) * p /
                // (100 + p). For example, 110 at 10 percent and no fixed amount gives
                // 110 * 10 / 110 = 10, so the ex-tax price is 100. The portion is rounded before
                // it is subtracted, so the ex-tax price plus the portion always adds back to the
                // original price.
                decimal CalculatedTaxableAmt = Math.Round(TaxFixed + ((_ItemSold.PriceTaxableAmount - TaxFixed) * TaxPercent) / (100.0M + TaxPercent), CLocale.DigitsAfterDecimalInAmount);
                // Both the unit price and the taxable price become the ex-tax figure. Take a 10
                // percent rule and a fixed 2.00 rule on 24.00: 2 + (22 x 10) / 110 = 4.00, so both
                // become 20.00. The second pass then yields 2.00 + 2.00 = 4.00, which adds back to
                // 24.00.
                _ItemSold.PricePerUnit = _ItemSold.PriceTaxableAmount - CalculatedTaxableAmt;
                _ItemSold.PriceTaxableAmount = _ItemSold.PriceTaxableAmount - CalculatedTaxableAmt;
            }

            // This second pass runs against the reduced PriceTaxableAmount. A SimpleSubtotal limit
            // is tested on the line total from before the back-out, as the first pass did, so an
            // inclusive line of 110 with a limit of 105 still matches once reduced to 100.
            foreach (var TxDef in Cache.ItemSaleTaxDefinations)
            {
                if (TxDef.EndedAt < CDT.GetCurrentDateTime())
                {
                    continue;
                }

                // This pass repeats the exclusive matching, except that total-price limits use
                // InclusiveLineTotal and percent taxes are taken on the reduced unit price.
                VMTaxDefinitionSold applicableTxDef = null;

                if (TxDef.TaxTypeIdFK == ((int)enTaxType.FIXED))
                {
                    if (TxDef.AppliesToIdFK == ((int)enAppliesTo.ALL))
                    {
                        applicableTxDef = new VMTaxDefinitionSold(TxDef);
                        applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.CONDITIONAL))
                    {
                        if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                        {
                            if (InclusiveLineTotal >= TxDef.MaxLimit)
                            {
                                applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                        {
                            if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                            {
                                applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                    else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.SELECTED))
                    {
                        if (TxDef.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                            {
                                if (InclusiveLineTotal >= TxDef.MaxLimit)
                                {
                                    applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                    applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                            {
                                if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                                {
                                    applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                    applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }

                    // Fixed matches are recorded and summed onto PriceTaxAmount here; percent
                    // matches do the same in their own branch below.
                    if (!(applicableTxDef is null))
                    {
                        _ItemSold.AppliedTaxRuleList.Add(applicableTxDef);
                        _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount + applicableTxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
                else if (TxDef.TaxTypeIdFK == ((int)enTaxType.PERCENT))
                {
                    // Percent of the reduced unit price: in the 24.00 example, 20.00 / 100 * 10 =
                    // 2.00.
                    if (TxDef.AppliesToIdFK == ((int)enAppliesTo.ALL))
                    {
                        applicableTxDef = new VMTaxDefinitionSold(TxDef);
                        applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.CONDITIONAL))
                    {
                        if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                        {
                            if (InclusiveLineTotal >= TxDef.MaxLimit)
                            {
                                applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                        {
                            if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                            {
                                applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                    else if (TxDef.AppliesToIdFK == ((int)enAppliesTo.SELECTED))
                    {
                        if (TxDef.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN))
                            {
                                if (InclusiveLineTotal >= TxDef.MaxLimit)
                                {
                                    applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                    applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (TxDef.ConditionIdFK == ((int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN))
                            {
                                if (_ItemSold.QuantitySold >= TxDef.MaxLimit)
                                {
                                    applicableTxDef = new VMTaxDefinitionSold(TxDef);
                                    applicableTxDef.UnitTaxAmountCalculated = (decimal)Math.Round(_ItemSold.PriceTaxableAmount / 100 * TxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }

                    if (!(applicableTxDef is null))
                    {
                        _ItemSold.AppliedTaxRuleList.Add(applicableTxDef);
                        _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount + applicableTxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }
                }

                // The rule's line total is quantity times unit tax, set after either branch has
                // matched.
                if (!(applicableTxDef is null))
                {
                    applicableTxDef.TotalTaxAmountCalculated = Math.Round(_ItemSold.QuantitySold * applicableTxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                }
            }

            // Unlike the exclusive method, PriceNetPerUnit is not set here; only the tax is
            // rounded or zeroed.
            if (_ItemSold.AppliedTaxRuleList?.Count > 0)
            {
                _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                _ItemSold.PriceTaxAmount = (decimal)0.0;
            }

            // Subtotals use the reduced taxable price: quantity 2 at 20.00 taxable and 4.00 tax
            // gives 40.00 and 8.00.
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalTax = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            // ItemTotal is rebuilt from PriceNetPerUnit as it stands on the item, and is left
            // unchanged for weighing-scale items.
            if (!_IsWeigingScaleItem)
            {
                _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            }

            return ret;
        }


    }
}

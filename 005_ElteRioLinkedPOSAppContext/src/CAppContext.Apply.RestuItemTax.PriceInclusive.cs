/*
 * Splits a restaurant order item's tax out of a tax-inclusive unit price, using the sale tax
 * definitions held in Cache.ItemSaleTaxDefinations. Each definition whose EndedAt is not yet past
 * is matched against the item: to every item (ALL), when a total-price or quantity threshold is
 * reached (CONDITIONAL), or only for listed item ids (SELECTED). Each match becomes a
 * VMTaxDefinitionSold that is added to the item's AppliedTaxRuleList, and the tax is then taken
 * off the unit price. The item's subtotal, taxable subtotal, tax and total fields are then
 * recomputed from the new unit values. Two methods do this; they differ in how the percentage tax
 * is split out of the gross price.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Walks every tax definition once, builds a sold-rule entry for each that matches, then
        /// subtracts the sum of their unit taxes from the gross PriceTaxableAmount. It returns
        /// OrderItemNotFound for a missing item and AllOk otherwise, and reports no other failure
        /// through the return code. _UseBankersRounding is not read here; every rounding goes to
        /// CLocale.DigitsAfterDecimalInAmount places with Math.Round's default behaviour.
        /// </summary>
        public enReturnCode ApplyRestuOrderItemPriceInclusiveTaxRules(VMRestuOrderItemSold _ItemSold, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true)
        {
            enReturnCode _ReturnCode = enReturnCode.AllOk;

            // Item is needed below for its ItemIdPK when SELECTED rules are matched, so both the
            // sold line and its item must be present.
            if (_ItemSold == null || _ItemSold.Item == null)
            {
                return _ReturnCode = enReturnCode.OrderItemNotFound;
            }
            // The list is appended to and never cleared, so rules already on it are kept and are
            // also counted in the unit-tax sum further down.
            if (_ItemSold.AppliedTaxRuleList == null)
            {
                _ItemSold.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            }

            // Reset to null for each definition so that a definition which does not match adds
            // nothing.
            VMTaxDefinitionSold lv_ItemApplicableTaxDef = null;

            //Get and Set Applicable Tax Rules
            foreach (VMTaxDefinitions lv_TaxDef in Cache.ItemSaleTaxDefinations)
            {
                // Only the end time is compared with the current time; a definition with no later
                // EndedAt is skipped entirely.
                if (lv_TaxDef.EndedAt >= CDT.GetCurrentDateTime())
                {
                    lv_ItemApplicableTaxDef = null;

                    // FIXED definitions carry a money amount per unit rather than a rate, so their
                    // unit tax is the stored amount itself, rounded, and does not depend on the
                    // item's price.
                    if (lv_TaxDef.TaxTypeIdFK == (uint)enTaxType.FIXED)
                    {
                        if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.ALL)
                        {
                            lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                            lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.CONDITIONAL)
                        {
                            // A CONDITIONAL definition with any other ConditionIdFK value matches
                            // nothing and adds no rule.
                            if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                // The threshold uses the line total at the still-gross unit price,
                                // and reaching MaxLimit exactly counts as a match. Example: a unit
                                // price of 12.50 with quantity 4 gives 50.00, which matches a
                                // MaxLimit of 50.
                                if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                    lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                // Quantity is compared directly, so a quantity equal to MaxLimit
                                // also matches.
                                if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                    lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                        else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.SELECTED)
                        {
                            // The item must appear in the definition's TaxEntities, compared by id
                            // without regard to case; a null TaxEntities list compares as not
                            // found.
                            if (lv_TaxDef.TaxEntities?.Exists((te) => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                            {
                                if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                                    {
                                        lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                        lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                                    {
                                        lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                        lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }
                    }
                    else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.ALL)
                    {
                        // Any definition whose type is not FIXED is handled here as a rate that is
                        // already included in the price.
                        lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                        // The tax inside a gross price at rate r is price × r / (100 + r).
                        // Example: 118.00 at 18 gives 118 × 18 / 118 = 18.00, leaving 100.00. Each
                        // rate is taken against the same gross price, because PriceTaxableAmount
                        // is not changed until after the loop.
                        lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxableAmount * lv_TaxDef.TaxAmountOrPercent / (100.0M + lv_TaxDef.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.CONDITIONAL)
                    {
                        // Same threshold tests as the FIXED branch, each against the gross line
                        // total.
                        if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                            {
                                lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                // The unit tax is computed only once the threshold is met, using
                                // the same inclusive split as the ALL case.
                                lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxableAmount * lv_TaxDef.TaxAmountOrPercent / (100.0M + lv_TaxDef.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            // A quantity equal to MaxLimit counts as reaching it.
                            if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                            {
                                lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxableAmount * lv_TaxDef.TaxAmountOrPercent / (100.0M + lv_TaxDef.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                    else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.SELECTED)
                    {
                        // SELECTED rates apply only to listed item ids, and then only when their
                        // condition is also met; a listed item whose ConditionIdFK is neither
                        // threshold gets no rule.
                        if (lv_TaxDef.TaxEntities?.Exists((te) => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                        {
                            if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                    lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxableAmount * lv_TaxDef.TaxAmountOrPercent / (100.0M + lv_TaxDef.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                    lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxableAmount * lv_TaxDef.TaxAmountOrPercent / (100.0M + lv_TaxDef.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }

                    // The line's total tax for this rule is quantity × unit tax. Example: a unit
                    // tax of 18.00 with quantity 3 gives 54.00.
                    if (lv_ItemApplicableTaxDef != null)
                    {
                        lv_ItemApplicableTaxDef.TotalTaxAmountCalculated = Math.Round(_ItemSold.QuantitySold * lv_ItemApplicableTaxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                        _ItemSold.AppliedTaxRuleList.Add(lv_ItemApplicableTaxDef);
                    }
                }
            }

            // The sum runs over every entry on the list, including any that were already there
            // before this call.
            if (_ItemSold.AppliedTaxRuleList?.Count > 0)
            {
                // The same summed unit tax is subtracted from both PricePerUnit and
                // PriceTaxableAmount, so after this block both hold the net unit price. Calling
                // the method again on the same item would subtract the tax a second time.
                decimal lv_TotalTaxAmount = 0.0M;
                foreach (VMTaxDefinitionSold lv_AppliedTaxDef in _ItemSold.AppliedTaxRuleList)
                {
                    lv_TotalTaxAmount += lv_AppliedTaxDef.UnitTaxAmountCalculated;
                }
                ((VMRestuOrderItem)_ItemSold).PriceTaxAmount = Math.Round(lv_TotalTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                ((VMRestuOrderItem)_ItemSold).PricePerUnit = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxableAmount - lv_TotalTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                ((VMRestuOrderItem)_ItemSold).PriceTaxableAmount = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxableAmount - lv_TotalTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                ((VMRestuOrderItem)_ItemSold).PriceTaxAmount = 0.0M;
            }

            ((VMRestuOrderItem)_ItemSold).ItemSubTotal = Math.Round(((VMRestuOrderItem)_ItemSold).QuantitySold * ((VMRestuOrderItem)_ItemSold).PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            ((VMRestuOrderItem)_ItemSold).ItemTaxableSubTotal = Math.Round(((VMRestuOrderItem)_ItemSold).QuantitySold * ((VMRestuOrderItem)_ItemSold).PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            ((VMRestuOrderItem)_ItemSold).ItemTotalTax = Math.Round(((VMRestuOrderItem)_ItemSold).QuantitySold * ((VMRestuOrderItem)_ItemSold).PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            // For weighing-scale items ItemTotal is left as it was; for all others it is
            // recomputed from PriceNetPerUnit, which this method never sets.
            if (!_IsWeigingScaleItem)
            {
                ((VMRestuOrderItem)_ItemSold).ItemTotal = Math.Round(((VMRestuOrderItem)_ItemSold).QuantitySold * ((VMRestuOrderItem)_ItemSold).PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            }
            // Reaching this line always returns AllOk.
            return _ReturnCode;
        }

        /// <summary>
        /// Works in two passes. The first adds up the rates of every matching active definition and
        /// takes the combined tax out of the gross price. The second builds the sold-rule entries
        /// against the already reduced price and adds their unit taxes to PriceTaxableAmount's
        /// companion field PriceTaxAmount. ItemSubTotal is not recomputed here, and
        /// _UseBankersRounding is not read.
        /// </summary>
        public enReturnCode ApplyRestuOrderItemPriceInclusiveTaxRules_Original(VMRestuOrderItemSold _ItemSold, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true)
        {
            enReturnCode _ReturnCode = enReturnCode.AllOk;

            if (_ItemSold == null || _ItemSold.Item == null)
            {
                // Same early exit as above; nothing on the item is changed.
                return _ReturnCode = enReturnCode.OrderItemNotFound;
            }
            if (_ItemSold.AppliedTaxRuleList == null)
            {
                _ItemSold.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            }

            // This running total ends up as a combined rate used in one gross-to-net split below.
            decimal lv_ActiveTaxPer = 0.0M;
            //Get Active Tax Total
            foreach (VMTaxDefinitions lv_TaxDef in Cache.ItemSaleTaxDefinations)
            {
                // Only the end time is tested here, the same as in the second pass.
                if (lv_TaxDef.EndedAt >= CDT.GetCurrentDateTime())
                {
                    // This first pass does not test TaxTypeIdFK, so every matching definition's
                    // TaxAmountOrPercent, FIXED amounts included, is added into the combined rate.
                    if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.ALL)
                    {
                        lv_ActiveTaxPer += lv_TaxDef.TaxAmountOrPercent;
                    }
                    else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.CONDITIONAL)
                    {
                        if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                            {
                                lv_ActiveTaxPer += lv_TaxDef.TaxAmountOrPercent;
                            }
                        }
                        else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                            {
                                lv_ActiveTaxPer += lv_TaxDef.TaxAmountOrPercent;
                            }
                        }
                    }
                    else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.SELECTED)
                    {
                        // The matching rules here are the same as in the second pass: a
                        // case-insensitive id match, and a null TaxEntities list counts as no
                        // match.
                        if (lv_TaxDef.TaxEntities?.Exists((te) => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                        {
                            if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ActiveTaxPer += lv_TaxDef.TaxAmountOrPercent;
                                }
                            }
                            else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ActiveTaxPer += lv_TaxDef.TaxAmountOrPercent;
                                }
                            }
                        }
                    }
                }
            }

            // When no definition matched, or their values sum to zero or less, the price fields
            // are left gross.
            if (lv_ActiveTaxPer > 0.0M)
            {
                // One inclusive split on the combined rate. Example: 118.00 with rates 9 and 9
                // gives 118 × 18 / 118 = 18.00.
                decimal lv_TaxAmount = Math.Round(_ItemSold.PriceTaxableAmount * lv_ActiveTaxPer / (100.0M + lv_ActiveTaxPer), CLocale.DigitsAfterDecimalInAmount);
                // The difference is not rounded again; both operands are already stored amounts
                // and the rounded tax.
                _ItemSold.PricePerUnit = _ItemSold.PriceTaxableAmount - lv_TaxAmount;
                _ItemSold.PriceTaxableAmount = _ItemSold.PriceTaxableAmount - lv_TaxAmount;
            }

            //Get and Set Applicable Tax Rules
            foreach (VMTaxDefinitions lv_TaxDef in Cache.ItemSaleTaxDefinations)
            {
                // The second pass re-reads the definitions, and its conditions now compare against
                // the reduced PriceTaxableAmount set above, so a threshold met at the gross price
                // may no longer be met here.
                if (lv_TaxDef.EndedAt >= CDT.GetCurrentDateTime())
                {
                    VMTaxDefinitionSold lv_ItemApplicableTaxDef = null;
                    // Definitions whose type is neither FIXED nor PERCENT produce no entry in this
                    // pass, although the first pass may already have counted their value in the
                    // combined rate.
                    if (lv_TaxDef.TaxTypeIdFK == (uint)enTaxType.FIXED)
                    {
                        if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.ALL)
                        {
                            lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                            lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.CONDITIONAL)
                        {
                            if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                // Line total at the net unit price; meeting MaxLimit exactly
                                // matches.
                                if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                    lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                    lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                        else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.SELECTED)
                        {
                            if (lv_TaxDef.TaxEntities?.Exists((te) => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                            {
                                if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                                    {
                                        lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                        lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                                    {
                                        lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                        lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }

                        // PriceTaxAmount is added to starting from whatever value the item already
                        // held, because it is not reset before the loop.
                        if (lv_ItemApplicableTaxDef != null)
                        {
                            _ItemSold.AppliedTaxRuleList.Add(lv_ItemApplicableTaxDef);
                            ((VMRestuOrderItem)_ItemSold).PriceTaxAmount = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxAmount + lv_ItemApplicableTaxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                    else if (lv_TaxDef.TaxTypeIdFK == (uint)enTaxType.PERCENT)
                    {
                        // PERCENT rates here are applied forward to the net price rather than
                        // extracted from a gross one.
                        if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.ALL)
                        {
                            lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                            // Example: a net price of 100.00 at rate 18 gives 100 / 100 × 18 =
                            // 18.00, which equals the share the first pass removed for that rate.
                            lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(_ItemSold.PriceTaxableAmount / 100 * lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.CONDITIONAL)
                        {
                            if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                    lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(_ItemSold.PriceTaxableAmount / 100 * lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                                {
                                    lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                    lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(_ItemSold.PriceTaxableAmount / 100 * lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                        else if (lv_TaxDef.AppliesToIdFK == (uint)enAppliesTo.SELECTED)
                        {
                            if (lv_TaxDef.TaxEntities?.Exists((te) => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                            {
                                if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if (Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= lv_TaxDef.MaxLimit)
                                    {
                                        lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                        lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(_ItemSold.PriceTaxableAmount / 100 * lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (lv_TaxDef.ConditionIdFK == (uint)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_ItemSold.QuantitySold >= lv_TaxDef.MaxLimit)
                                    {
                                        lv_ItemApplicableTaxDef = new VMTaxDefinitionSold(lv_TaxDef);
                                        lv_ItemApplicableTaxDef.UnitTaxAmountCalculated = Math.Round(_ItemSold.PriceTaxableAmount / 100 * lv_TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }

                        // Each matched PERCENT rule is stored and its unit tax added into
                        // PriceTaxAmount, the same as for FIXED rules.
                        if (lv_ItemApplicableTaxDef != null)
                        {
                            _ItemSold.AppliedTaxRuleList.Add(lv_ItemApplicableTaxDef);
                            ((VMRestuOrderItem)_ItemSold).PriceTaxAmount = Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxAmount + lv_ItemApplicableTaxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }

                    // lv_ItemApplicableTaxDef is declared inside the loop, so this only sees a
                    // rule built for the current definition.
                    if (lv_ItemApplicableTaxDef != null)
                    {
                        // The per-line tax for the rule is quantity × unit tax, rounded; it is set
                        // after the rule is already on the list, through the same object
                        // reference.
                        lv_ItemApplicableTaxDef.TotalTaxAmountCalculated = Math.Round(_ItemSold.QuantitySold * lv_ItemApplicableTaxDef.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }

            ((VMRestuOrderItem)_ItemSold).PriceTaxAmount = _ItemSold.AppliedTaxRuleList?.Count > 0 ? Math.Round(((VMRestuOrderItem)_ItemSold).PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount) : ((VMRestuOrderItem)_ItemSold).PriceTaxAmount = 0.0M;

            ((VMRestuOrderItem)_ItemSold).ItemTaxableSubTotal = Math.Round(((VMRestuOrderItem)_ItemSold).QuantitySold * ((VMRestuOrderItem)_ItemSold).PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            ((VMRestuOrderItem)_ItemSold).ItemTotalTax = Math.Round(((VMRestuOrderItem)_ItemSold).QuantitySold * ((VMRestuOrderItem)_ItemSold).PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            // As above, the total is left as it was for weighing-scale items and otherwise
            // recomputed from PriceNetPerUnit.
            if (!_IsWeigingScaleItem)
            {
                ((VMRestuOrderItem)_ItemSold).ItemTotal = Math.Round(((VMRestuOrderItem)_ItemSold).QuantitySold * ((VMRestuOrderItem)_ItemSold).PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            }
            // Always AllOk once past the null check.
            return _ReturnCode;
        }
    }
}

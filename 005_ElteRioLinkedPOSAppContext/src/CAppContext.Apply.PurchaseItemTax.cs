/*
 * Computes per-unit and line-level tax figures for one purchase-order item from the cached
 * purchase tax definitions. ApplyPurchaseOrderItemTaxRules treats PriceTaxableAmount as a pre-tax
 * unit price. It walks every active definition, appends a VMTaxDefinitionPurchased entry for each
 * one that matches the item, then derives the net unit price and the line totals.
 * ApplyPurchaseOrderItemPriceInclusiveTaxRules first takes the matching tax percentages out of a
 * tax-inclusive unit price, then runs the same matching and totalling, rounding through
 * CTypeHelper.Round. Both methods change the passed item in place and read only
 * Cache.ItemPurchaseTaxDefinations and the current time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;


namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// This is the actual class which is run at the POS side to act as Context and facillitate the storing and accessing of application data
    /// </summary>
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region Methods
        /// <summary>
        /// Applies tax rules for a specific Purchase order item
        ///<para>returns a result of {enReturnCode.Success or Error Code}</para>
        /// </summary>
        /// <param name="_ItemPurchased">VMPurchaseOrderItemsPurchased Object</param>
        /// <returns>enReturnCode</returns>
        public enReturnCode ApplyPurchaseOrderItemTaxRules(VMPurchaseOrderItemsPurchased _ItemPurchased)
        {
            // The result stays Success unless the item or its Item is null. The method adds to
            // whatever AppliedTaxRuleList and PriceTaxAmount already hold, because neither is
            // cleared before the loop. Amounts go through Math.Round to
            // CLocale.DigitsAfterDecimalInAmount places, which by default rounds midpoints to the
            // even digit. Worked case: PriceTaxableAmount 10.00, quantity 3, one order-level 5
            // percent tax and PriceTaxAmount starting at 0 give 0.50 tax per unit, PriceNetPerUnit
            // 10.50, ItemTotalTax 1.50 and ItemTotal 31.50.
            enReturnCode functionReturnValue = enReturnCode.Success;

            // Item is needed later for the ItemIdPK lookup of item-level taxes, so both nulls are
            // rejected before anything on the item is changed.
            if (_ItemPurchased == null || _ItemPurchased.Item == null)
            {
                functionReturnValue = enReturnCode.DataConsistencyError;
                return functionReturnValue;
            }

            // Creating the list here means the Add calls in the loop and the Count check after it
            // never meet a null list.
            if (_ItemPurchased.AppliedTaxRuleList == null)
            {
                _ItemPurchased.AppliedTaxRuleList = new List<VMTaxDefinitionPurchased>();
            }

            //purchased item
            foreach (VMTaxDefinitions tax in Cache.ItemPurchaseTaxDefinations)
            {
                // A definition is skipped only when EndedAt lies strictly before the current time,
                // so one ending exactly now still applies. The clock is read again for each
                // definition.
                if (!(tax.EndedAt < CDT.GetCurrentDateTime()))
                {
                    // Stays null when the definition's type, scope or condition does not match,
                    // and then nothing is recorded for this definition. A TaxTypeIdFK other than 0
                    // or 1, or an AppliesToIdFK other than 0, 1 or 2, never matches.
                    VMTaxDefinitionPurchased newItemTaxDef = null;

                    //Flat amount taxes
                    if (tax.TaxTypeIdFK == 1)
                    {
                        //At Order Level
                        if (tax.AppliesToIdFK == 0)
                        {
                            newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                            // For type 1 the stored TaxAmountOrPercent is the per-unit tax as it
                            // stands, only rounded. Scope 0 attaches it to every item with no
                            // condition.
                            newItemTaxDef.TaxAmountCalculated = Math.Round(tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        //Applied when the amount or quantity reaches the limit
                        else if (tax.AppliesToIdFK == 2)
                        {
                            // Under scope 2, condition 5 compares the line amount (unit taxable
                            // price times quantity) with MaxLimit and condition 6 compares the
                            // quantity. Both comparisons are inclusive, and any other condition
                            // code adds no tax. Example: unit 10.00, quantity 3 and MaxLimit 30
                            // match condition 5, since 30.00 >= 30.
                            if (tax.ConditionIdFK == 5)
                            {
                                // The line amount is rounded before the comparison. With two
                                // decimal places, a product of 29.996 becomes 30.00 and meets a
                                // limit of 30.
                                if (Math.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, CLocale.DigitsAfterDecimalInAmount) >= tax.MaxLimit)
                                {
                                    newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                    newItemTaxDef.TaxAmountCalculated = Math.Round(tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                            {
                                newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                newItemTaxDef.TaxAmountCalculated = Math.Round(tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        //At Item Level
                        else if (tax.AppliesToIdFK == 1)
                        {
                            // Scope 1 first requires the item's ItemIdPK among TaxEntities,
                            // compared case-insensitively, and a null TaxEntities counts as no
                            // match. Only then are the condition 5 and 6 thresholds checked, so an
                            // item-level definition with any other condition code never applies.
                            if (tax.TaxEntities?.Exists(ct =>
                                string.Compare(ct.TaxableEntityIdFK, _ItemPurchased.Item.ItemIdPK, true) == 0) ?? false)
                            {
                                if (tax.ConditionIdFK == 5)
                                {
                                    if (Math.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, CLocale.DigitsAfterDecimalInAmount) >= tax.MaxLimit)
                                    {
                                        newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                        newItemTaxDef.TaxAmountCalculated = Math.Round(tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                                {
                                    newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                    newItemTaxDef.TaxAmountCalculated = Math.Round(tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }
                    //Percent taxes
                    else if (tax.TaxTypeIdFK == 0)
                    {
                        //At Order Level
                        if (tax.AppliesToIdFK == 0)
                        {
                            // For type 0 the tax is TaxAmountOrPercent percent of the unit taxable
                            // price, not of the line: 10.00 / 100 * 5 gives 0.50 per unit whatever
                            // the quantity.
                            newItemTaxDef = new VMTaxDefinitionPurchased(tax);

                            //Tax is Percent, PriceTaxableAmount is currently Unit Price per Unit
                            newItemTaxDef.TaxAmountCalculated =
                                Math.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        //Applied when the amount or quantity reaches the limit
                        else if (tax.AppliesToIdFK == 2)
                        {
                            // The thresholds are the same as in the flat branch; only the amount
                            // set on a match differs.
                            if (tax.ConditionIdFK == 5)
                            {
                                if (Math.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, CLocale.DigitsAfterDecimalInAmount) >= tax.MaxLimit)
                                {
                                    newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                    newItemTaxDef.TaxAmountCalculated =
                                        Math.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                            else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                            {
                                newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                newItemTaxDef.TaxAmountCalculated =
                                    Math.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                        //At Item Level
                        else if (tax.AppliesToIdFK == 1)
                        {
                            if (tax.TaxEntities?.Exists(ct =>
                                string.Compare(ct.TaxableEntityIdFK, _ItemPurchased.Item.ItemIdPK, true) == 0) ?? false)
                            {
                                if (tax.ConditionIdFK == 5)
                                {
                                    if (Math.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, CLocale.DigitsAfterDecimalInAmount) >= tax.MaxLimit)
                                    {
                                        newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                        newItemTaxDef.TaxAmountCalculated =
                                            Math.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                                {
                                    newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                    newItemTaxDef.TaxAmountCalculated =
                                        Math.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }
                        }
                    }

                    // One entry is appended for each matching definition, so two definitions with
                    // the same rate produce two entries and twice the tax.
                    if (newItemTaxDef != null)
                    {
                        _ItemPurchased.AppliedTaxRuleList.Add(newItemTaxDef);
                        // PriceTaxAmount is the running sum of per-unit taxes, rounded after each
                        // addition so that it stays at the locale's precision.
                        _ItemPurchased.PriceTaxAmount = Math.Round(_ItemPurchased.PriceTaxAmount + newItemTaxDef.TaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);

                        // The per-definition line tax is quantity times the already rounded unit
                        // tax. For example, 3 units at a unit tax of 0.499, rounded to 0.50, give
                        // 1.50.
                        newItemTaxDef.TotalTaxAmountCalculated =
                            Math.Round(_ItemPurchased.PurchasedQuantity * newItemTaxDef.TaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }

            // Entries that were in the list before this call also count here. An item that already
            // carried entries therefore keeps its accumulated PriceTaxAmount even when no
            // definition matched now.
            if (_ItemPurchased.AppliedTaxRuleList?.Count > 0)
            {
                _ItemPurchased.PriceTaxAmount =
                    Math.Round(_ItemPurchased.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);

                _ItemPurchased.PriceNetPerUnit = Math.Round(
                    _ItemPurchased.PriceTaxableAmount + _ItemPurchased.PriceTaxAmount,
                    CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With an empty list the unit tax is forced to zero, dropping any value the caller
                // left there, and the net unit price equals the taxable price.
                _ItemPurchased.PriceTaxAmount = 0.0m;

                _ItemPurchased.PriceNetPerUnit =
                    Math.Round(_ItemPurchased.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }

            // ItemSubTotal is built from PricePerUnit, while the next three totals come from
            // PriceTaxableAmount and the values derived from it. The two subtotals therefore
            // differ whenever those two prices differ.
            _ItemPurchased.ItemSubTotal = Math.Round(_ItemPurchased.PurchasedQuantity * _ItemPurchased.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            _ItemPurchased.ItemTaxableSubTotal = Math.Round(_ItemPurchased.PurchasedQuantity * _ItemPurchased.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            // Quantity times the rounded unit tax, so it matches the sum of the entries'
            // TotalTaxAmountCalculated only up to rounding.
            _ItemPurchased.ItemTotalTax = Math.Round(_ItemPurchased.PurchasedQuantity * _ItemPurchased.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            // Quantity times the rounded net unit price: 3 × 10.50 gives 31.50.
            _ItemPurchased.ItemTotal = Math.Round(_ItemPurchased.PurchasedQuantity * _ItemPurchased.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            // Only Success reaches this point.
            return functionReturnValue;
        }

        /// <summary>
        /// Applies tax rules for a specific Purchased Order item
        /// </summary>
        /// <param name="_ItemPurchased">VMPurchaseOrderItemsPurchased Object</param>
        /// <param name="_IsWeigingScaleItem">Are we deaingly with the weigh scale item</param>
        /// <param name="_UseBankersRounding">Should the calculation be done using bankers rounding?</param>
        /// <returns>enReturnCode</returns>
        public enReturnCode ApplyPurchaseOrderItemPriceInclusiveTaxRules(VMPurchaseOrderItemsPurchased _ItemPurchased, bool _IsWeigingScaleItem = false, bool _UseBankersRounding = true)
        {
            // Here the incoming PriceTaxableAmount is taken as including tax. Matching taxes are
            // removed from it, then added back through the same rules as
            // ApplyPurchaseOrderItemTaxRules, with all rounding done by CTypeHelper.Round using
            // _UseBankersRounding. Worked case: PriceTaxableAmount 105.00, quantity 2 and one
            // order-level 5 percent tax give 5.00 removed, a net of 100.00 and 5.00 added back.
            // The results are PriceNetPerUnit 105.00, ItemTotalTax 10.00 and ItemTotal 210.00.
            enReturnCode functionReturnValue = enReturnCode.Success;

            if (_ItemPurchased == null || _ItemPurchased.Item == null)
            {
                functionReturnValue = enReturnCode.DataConsistencyError;
                return functionReturnValue;
            }

            // As in the first method, this keeps the Add and Count calls below off a null list.
            if (_ItemPurchased.AppliedTaxRuleList == null)
            {
                _ItemPurchased.AppliedTaxRuleList = new List<VMTaxDefinitionPurchased>();
            }

            //Remove Inclusive Taxes from Amounts
            decimal inclusiveTaxPercents = 0.0m;

            // The first pass only sums TaxAmountOrPercent over the matching active definitions. It
            // does not look at TaxTypeIdFK, so a flat-amount definition's value is summed as a
            // percentage. Its threshold checks see the price before any tax is taken out.
            foreach (VMTaxDefinitions tax in Cache.ItemPurchaseTaxDefinations)
            {

                if (!(tax.EndedAt < CDT.GetCurrentDateTime()))
                {
                    //At Order Level
                    if (tax.AppliesToIdFK == 0)
                    {
                        // Scope 0 needs no condition here, the same as in the second pass.
                        inclusiveTaxPercents += tax.TaxAmountOrPercent;
                    }
                    //Applied when the amount or quantity reaches the limit
                    else if (tax.AppliesToIdFK == 2)
                    {
                        if (tax.ConditionIdFK == 5)
                        {
                            // The second pass tests this threshold against the reduced price.
                            // Example: unit 105.00, quantity 1, a 5 percent tax and MaxLimit 104
                            // match here at 105.00, so 5.00 is removed. At 100.00 the second pass
                            // does not match, so that 5.00 is not added back.
                            if (CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, _UseBankersRounding) >= tax.MaxLimit)
                            {
                                inclusiveTaxPercents += tax.TaxAmountOrPercent;
                            }
                        }
                        else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                        {
                            inclusiveTaxPercents += tax.TaxAmountOrPercent;
                        }
                    }
                    //At Item Level
                    else if (tax.AppliesToIdFK == 1)
                    {
                        // Same case-insensitive ItemIdPK lookup as the item-level branches of the
                        // second pass, with a null TaxEntities counting as no match.
                        if (tax.TaxEntities?.Exists(ct =>
                            string.Compare(ct.TaxableEntityIdFK, _ItemPurchased.Item.ItemIdPK, true) == 0) ?? false)
                        {
                            if (tax.ConditionIdFK == 5)
                            {
                                if (CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, _UseBankersRounding) >= tax.MaxLimit)
                                {
                                    inclusiveTaxPercents += tax.TaxAmountOrPercent;
                                }
                            }
                            else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                            {
                                inclusiveTaxPercents += tax.TaxAmountOrPercent;
                            }
                        }
                    }
                }
            }

            // When no definition matched, PricePerUnit and PriceTaxableAmount keep their incoming
            // values.
            if (inclusiveTaxPercents > 0.0m)
            {
                // The tax inside a gross price is price × p / (100 + p), where p is the summed
                // percentage: 105 × 5 / 105 gives 5.
                var inclusializedTaxAmount = CTypeHelper.Round(
                    _ItemPurchased.PriceTaxableAmount * inclusiveTaxPercents / (100.0m + inclusiveTaxPercents), _UseBankersRounding);
                // Both prices are overwritten with the net value, so ItemSubTotal and
                // ItemTaxableSubTotal agree afterwards. A second call on the same item starts from
                // the reduced price.
                _ItemPurchased.PricePerUnit = _ItemPurchased.PriceTaxableAmount - inclusializedTaxAmount;
                _ItemPurchased.PriceTaxableAmount = _ItemPurchased.PriceTaxableAmount - inclusializedTaxAmount;
            }

            // The second pass repeats the matching of ApplyPurchaseOrderItemTaxRules, now against
            // the reduced PriceTaxableAmount.
            foreach (VMTaxDefinitions tax in Cache.ItemPurchaseTaxDefinations)
            {
                if (!(tax.EndedAt < CDT.GetCurrentDateTime()))
                {
                    VMTaxDefinitionPurchased newItemTaxDef = null;

                    //Flat amount taxes
                    if (tax.TaxTypeIdFK == 1)
                    {
                        //At Order Level
                        if (tax.AppliesToIdFK == 0)
                        {
                            newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                            // Flat per-unit tax, only rounded with the caller's rounding choice.
                            newItemTaxDef.TaxAmountCalculated = CTypeHelper.Round(tax.TaxAmountOrPercent, _UseBankersRounding);
                        }
                        //Applied when the amount or quantity reaches the limit
                        else if (tax.AppliesToIdFK == 2)
                        {
                            if (tax.ConditionIdFK == 5)
                            {
                                if (CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, _UseBankersRounding) >= tax.MaxLimit)
                                {
                                    newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                    newItemTaxDef.TaxAmountCalculated = CTypeHelper.Round(tax.TaxAmountOrPercent, _UseBankersRounding);
                                }
                            }
                            else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                            {
                                newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                newItemTaxDef.TaxAmountCalculated = CTypeHelper.Round(tax.TaxAmountOrPercent, _UseBankersRounding);
                            }
                        }
                        //At Item Level
                        else if (tax.AppliesToIdFK == 1)
                        {
                            if (tax.TaxEntities?.Exists(ct =>
                                string.Compare(ct.TaxableEntityIdFK, _ItemPurchased.Item.ItemIdPK, true) == 0) ?? false)
                            {
                                if (tax.ConditionIdFK == 5)
                                {
                                    if (CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, _UseBankersRounding) >= tax.MaxLimit)
                                    {
                                        newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                        newItemTaxDef.TaxAmountCalculated = CTypeHelper.Round(tax.TaxAmountOrPercent, _UseBankersRounding);
                                    }
                                }
                                else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                                {
                                    newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                    newItemTaxDef.TaxAmountCalculated = CTypeHelper.Round(tax.TaxAmountOrPercent, _UseBankersRounding);
                                }
                            }
                        }
                    }
                    //Percent taxes
                    else if (tax.TaxTypeIdFK == 0)
                    {
                        //At Order Level
                        if (tax.AppliesToIdFK == 0)
                        {
                            // The percentage is taken of the net price, so with a single 5 percent
                            // tax a net of 100.00 yields 5.00 and restores 105.00 once added. With
                            // several percentages, the rounded parts can differ from the removed
                            // amount by a rounding step.
                            newItemTaxDef = new VMTaxDefinitionPurchased(tax);

                            //Tax is percent, PriceTaxableAmount is currently Unit price per Unit
                            newItemTaxDef.TaxAmountCalculated =
                                CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, _UseBankersRounding);
                        }
                        //Applied when the amount or quantity reaches the limit
                        else if (tax.AppliesToIdFK == 2)
                        {
                            if (tax.ConditionIdFK == 5)
                            {
                                if (CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, _UseBankersRounding) >= tax.MaxLimit)
                                {
                                    newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                    newItemTaxDef.TaxAmountCalculated =
                                        CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, _UseBankersRounding);
                                }
                            }
                            else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                            {
                                newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                newItemTaxDef.TaxAmountCalculated =
                                    CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, _UseBankersRounding);
                            }
                        }
                        //At Item Level
                        else if (tax.AppliesToIdFK == 1)
                        {
                            if (tax.TaxEntities?.Exists(ct =>
                                string.Compare(ct.TaxableEntityIdFK, _ItemPurchased.Item.ItemIdPK, true) == 0) ?? false)
                            {
                                if (tax.ConditionIdFK == 5)
                                {
                                    if (CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount * _ItemPurchased.PurchasedQuantity, _UseBankersRounding) >= tax.MaxLimit)
                                    {
                                        newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                        newItemTaxDef.TaxAmountCalculated =
                                            CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, _UseBankersRounding);
                                    }
                                }
                                else if (tax.ConditionIdFK == 6 && _ItemPurchased.PurchasedQuantity >= tax.MaxLimit)
                                {
                                    newItemTaxDef = new VMTaxDefinitionPurchased(tax);
                                    newItemTaxDef.TaxAmountCalculated =
                                        CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount / 100.0m * tax.TaxAmountOrPercent, _UseBankersRounding);
                                }
                            }
                        }
                    }

                    // Same accumulation as the first method: one entry per match and a running,
                    // rounded per-unit sum.
                    if (newItemTaxDef != null)
                    {
                        _ItemPurchased.AppliedTaxRuleList.Add(newItemTaxDef);
                        _ItemPurchased.PriceTaxAmount = CTypeHelper.Round(_ItemPurchased.PriceTaxAmount + newItemTaxDef.TaxAmountCalculated, _UseBankersRounding);
                    }

                    // Line tax for this definition is quantity times its rounded unit tax.
                    if (newItemTaxDef != null)
                    {
                        newItemTaxDef.TotalTaxAmountCalculated =
                            CTypeHelper.Round(_ItemPurchased.PurchasedQuantity * newItemTaxDef.TaxAmountCalculated, _UseBankersRounding);
                    }
                }
            }

            // Entries left in the list from before this call also make this count non-zero.
            if (_ItemPurchased.AppliedTaxRuleList?.Count > 0)
            {
                _ItemPurchased.PriceTaxAmount = CTypeHelper.Round(_ItemPurchased.PriceTaxAmount, _UseBankersRounding);
                //We need this to not add up the priceWOtax and the tax values in case of the weighted item
                //because the quantity is multiplied in each watchweight tick we get, making the taxes invalid
                if (!_IsWeigingScaleItem)
                {
                    _ItemPurchased.PriceNetPerUnit =
                    CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount + _ItemPurchased.PriceTaxAmount, _UseBankersRounding);
                }
            }
            else
            {
                // No entries means no unit tax, whatever PriceTaxAmount held before.
                _ItemPurchased.PriceTaxAmount = 0.0m;
                if (!_IsWeigingScaleItem)
                {
                    _ItemPurchased.PriceNetPerUnit =
                    CTypeHelper.Round(_ItemPurchased.PriceTaxableAmount, _UseBankersRounding);
                }
            }

            // When inclusive tax was removed, PricePerUnit now holds the same net price as
            // PriceTaxableAmount, so these two subtotals are equal.
            _ItemPurchased.ItemSubTotal = CTypeHelper.Round(_ItemPurchased.PurchasedQuantity * _ItemPurchased.PricePerUnit, _UseBankersRounding);
            _ItemPurchased.ItemTaxableSubTotal = CTypeHelper.Round(_ItemPurchased.PurchasedQuantity * _ItemPurchased.PriceTaxableAmount, _UseBankersRounding);
            _ItemPurchased.ItemTotalTax = CTypeHelper.Round(_ItemPurchased.PurchasedQuantity * _ItemPurchased.PriceTaxAmount, _UseBankersRounding);
            // For weighing-scale items, ItemTotal and PriceNetPerUnit keep whatever the caller
            // set; only the subtotals and the tax total are refreshed.
            if (!_IsWeigingScaleItem)
            {
                _ItemPurchased.ItemTotal = CTypeHelper.Round(_ItemPurchased.PurchasedQuantity * _ItemPurchased.PriceNetPerUnit, _UseBankersRounding);
            }

            // As in the first method, only the null checks at the start return anything but
            // Success.
            return functionReturnValue;
        }

        #endregion

    }
}

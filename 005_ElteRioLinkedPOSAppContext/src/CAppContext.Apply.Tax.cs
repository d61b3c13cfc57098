/*
 * Prices sale taxes for one quotation line from the cached tax definitions and then fills the
 * line's unit and total figures. Each unexpired definition is matched by type, fixed or percent,
 * and by scope: all items, a threshold on line value or quantity, or a list of selected items.
 * Matching taxes are appended to AppliedTaxRuleList with their own line totals, their unit amounts
 * are summed into PriceTaxAmount, and the net price, taxable subtotal, tax total and line total
 * are derived with rounding to CLocale.DigitsAfterDecimalInAmount.
 */
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        /// <summary>
        /// Returns QuotationItemsOrArticularParameterIsNull when the line or its item is null, else
        /// Success after updating the line in place. Tax is added onto any PriceTaxAmount already
        /// present, and the closing Count test also sees entries that were in AppliedTaxRuleList
        /// before the call.
        /// </summary>
        public enReturnCode ApplyQuotationItemTaxRules(VMQuotationItemsQuoted _ItemQuoted)
        {
            enReturnCode tmpReturnCode = enReturnCode.Success;
            if (_ItemQuoted == null || _ItemQuoted.Item == null) return tmpReturnCode = enReturnCode.QuotationItemsOrArticularParameterIsNull;
            // Created on demand so the Add below never meets a null list.
            if (_ItemQuoted.AppliedTaxRuleList == null) _ItemQuoted.AppliedTaxRuleList = new List<VMTaxDefinitionQuoted>();
            foreach (VMTaxDefinitions _tax in Cache.ItemSaleTaxDefinations)
            {
                // Only the end date is checked: a tax whose EndedAt is before now is skipped,
                // while one that has not started yet still applies.
                if (_tax.EndedAt < LinkedPOS.Common.CDT.GetCurrentDateTime()) { continue; }

                VMTaxDefinitionQuoted tmpTax = null;
                if (_tax.TaxTypeIdFK == (long)enTaxType.FIXED)
                {
                    if (_tax.AppliesToIdFK == (long)enAppliesTo.ALL)
                    {
                        //Calculation here
                        tmpTax = new VMTaxDefinitionQuoted(_tax);
                        tmpTax.UnitTaxAmountCalculated = _tax.TaxAmountOrPercent;
                    }
                    else if (_tax.AppliesToIdFK == (long)enAppliesTo.CONDITIONAL)
                    {
                        if (_tax.ConditionIdFK == (long)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            // Line value is the unit taxable price times quantity; with >=, a
                            // MaxLimit of 50 is met by 5 units at 10.00.
                            if ((_ItemQuoted.PriceTaxableAmount * _ItemQuoted.QuantityQuoted) >= _tax.MaxLimit)
                            {
                                tmpTax = new VMTaxDefinitionQuoted(_tax);
                                tmpTax.UnitTaxAmountCalculated = _tax.TaxAmountOrPercent;
                            }
                        }
                        else if (_tax.ConditionIdFK == (long)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            if (_ItemQuoted.QuantityQuoted >= _tax.MaxLimit)
                            {
                                tmpTax = new VMTaxDefinitionQuoted(_tax);
                                tmpTax.UnitTaxAmountCalculated = _tax.TaxAmountOrPercent;
                            }
                        }
                    }
                    else if (_tax.AppliesToIdFK == (long)enAppliesTo.SELECTED)
                    {
                        // Selected items match on ItemIdPK ignoring case; a null TaxEntities list
                        // counts as no match through ?? false.
                        if ((_tax.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemQuoted.Item.ItemIdPK,true) == 0))??false)
                        {
                            tmpTax = new VMTaxDefinitionQuoted(_tax);
                            tmpTax.UnitTaxAmountCalculated = _tax.TaxAmountOrPercent;
                        }
                    }
                }
                else if (_tax.TaxTypeIdFK == (long)enTaxType.PERCENT)
                {
                    if (_tax.AppliesToIdFK == (long)enAppliesTo.ALL)
                    {
                        //Calculation here
                        tmpTax = new VMTaxDefinitionQuoted(_tax);
                        // Percent tax is computed per unit: PriceTaxableAmount 10.00 at 20 percent
                        // gives 2.00, later multiplied by quantity.
                        tmpTax.UnitTaxAmountCalculated = (_ItemQuoted.PriceTaxableAmount / 100.0M * _tax.TaxAmountOrPercent);
                    }
                    else if (_tax.AppliesToIdFK == (long)enAppliesTo.CONDITIONAL)
                    {
                        if (_tax.ConditionIdFK == (long)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            if ((_ItemQuoted.PriceTaxableAmount * _ItemQuoted.QuantityQuoted) >= _tax.MaxLimit)
                            {
                                tmpTax = new VMTaxDefinitionQuoted(_tax);
                                tmpTax.UnitTaxAmountCalculated = (_ItemQuoted.PriceTaxableAmount / 100.0M * _tax.TaxAmountOrPercent);
                            }
                        }
                        else if (_tax.ConditionIdFK == (long)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                        {
                            if (_ItemQuoted.QuantityQuoted >= _tax.MaxLimit)
                            {
                                tmpTax = new VMTaxDefinitionQuoted(_tax);
                                tmpTax.UnitTaxAmountCalculated = (_ItemQuoted.PriceTaxableAmount / 100.0M * _tax.TaxAmountOrPercent);
                            }
                        }
                    }
                    else if (_tax.AppliesToIdFK == (long)enAppliesTo.SELECTED)
                    {
                        // Unlike the fixed case, a selected percent tax also needs one of the two
                        // conditions to hold; a selected item whose tax has any other
                        // ConditionIdFK gets nothing from it.
                        if ((_tax.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemQuoted.Item.ItemIdPK,true) == 0))??false)
                        {
                            if (_tax.ConditionIdFK == (long)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if ((_ItemQuoted.PriceTaxableAmount * _ItemQuoted.QuantityQuoted) >= _tax.MaxLimit)
                                {
                                    tmpTax = new VMTaxDefinitionQuoted(_tax);
                                    tmpTax.UnitTaxAmountCalculated = (_ItemQuoted.PriceTaxableAmount / 100.0M * _tax.TaxAmountOrPercent);
                                }
                            }
                            else if (_tax.ConditionIdFK == (long)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_ItemQuoted.QuantityQuoted >= _tax.MaxLimit)
                                {
                                    tmpTax = new VMTaxDefinitionQuoted(_tax);
                                    tmpTax.UnitTaxAmountCalculated = (_ItemQuoted.PriceTaxableAmount / 100.0M * _tax.TaxAmountOrPercent);
                                }
                            }
                        }
                    }
                }

                //add the tax to the list if found not null.
                if(tmpTax!=null)
                    {
                        _ItemQuoted.AppliedTaxRuleList.Add(tmpTax);
                        // PriceTaxAmount is a per-unit sum across rules, while each rule's line
                        // total is rounded on its own, so rounded rule totals need not add up
                        // exactly to ItemTotalTax.
                        _ItemQuoted.PriceTaxAmount = _ItemQuoted.PriceTaxAmount + tmpTax.UnitTaxAmountCalculated;
                        tmpTax.TotalTaxAmountCalculated = Math.Round(_ItemQuoted.QuantityQuoted * tmpTax.UnitTaxAmountCalculated
                            ,CLocale.DigitsAfterDecimalInAmount);
                    }
            }

            if (_ItemQuoted.AppliedTaxRuleList?.Count > 0)
            {
                _ItemQuoted.PriceTaxAmount = Math.Round(_ItemQuoted.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                // The net unit price is the taxable price plus the rounded unit tax.
                _ItemQuoted.PriceNetPerUnit = Math.Round(_ItemQuoted.PriceTaxableAmount + _ItemQuoted.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // No tax applied: the unit tax is reset to 0 and the net price equals the rounded
                // taxable price.
                _ItemQuoted.PriceTaxAmount = 0.0M;
                _ItemQuoted.PriceNetPerUnit = Math.Round(_ItemQuoted.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            // Example: price 10.00, quantity 3 and one 20 percent rule give ItemTaxableSubTotal
            // 30.00, ItemTotalTax 6.00 and ItemTotal 36.00. Each total multiplies already-rounded
            // unit figures by quantity and rounds again.
            _ItemQuoted.ItemTaxableSubTotal = Math.Round(_ItemQuoted.PriceTaxableAmount * _ItemQuoted.QuantityQuoted
                , CLocale.DigitsAfterDecimalInAmount);
            _ItemQuoted.ItemTotalTax = Math.Round(_ItemQuoted.PriceTaxAmount * _ItemQuoted.QuantityQuoted
                , CLocale.DigitsAfterDecimalInAmount);
            _ItemQuoted.ItemTotal =Math.Round(_ItemQuoted.PriceNetPerUnit * _ItemQuoted.QuantityQuoted
                , CLocale.DigitsAfterDecimalInAmount);
            return tmpReturnCode;
        }

    }
}

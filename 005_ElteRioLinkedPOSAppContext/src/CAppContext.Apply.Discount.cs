/*
 * Works out quotation-level discounts from the cached discount definitions and folds them into the
 * quotation's totals. Candidate rules are chosen first: the earliest exclusive rule active now, or
 * else every started rule not marked ineligible. Each candidate that is active now is then priced
 * as a fixed amount or a percentage, either unconditionally or when a subtotal or quantity
 * threshold is met, added to AppliedQuotationDiscountRuleList and summed into
 * QuotationDiscountAmount. Finally the discount is taken off QuotationTaxableSubTotal, and
 * QuotationTotal is set to that rounded result.
 */
using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {

        /// <summary>
        /// Returns QuotationsParameterNotFound for a null quotation, else Success after updating it
        /// in place. Discounts are added onto whatever QuotationDiscountAmount and
        /// AppliedQuotationDiscountRuleList already hold, and that list must be non-null whenever a
        /// rule applies.
        /// </summary>
        public enReturnCode ApplyQuotationDiscountRules(VMQuotations _VMQuotns)
        {
            enReturnCode tmpReturnCode = enReturnCode.Success;
            if (_VMQuotns == null) return tmpReturnCode = enReturnCode.QuotationsParameterNotFound;

            VMDiscountDefinitions tmpDiscountDefinition = null;
            // Rules are scanned in the cache's list order, which decides which exclusive rule
            // wins.
            List<VMDiscountDefinitions> Discounts = Cache.InvoiceDiscountDefinations;
            // isExit stays true only while no rule has been chosen or deliberately passed over;
            // either pass sets it false once that happens.
            bool isExit = true;
            List<VMDiscountDefinitions> tmpdiscountDefination = new List<VMDiscountDefinitions>();
            // The first rule marked Exclusive whose date range and weekdays match now is the only
            // one kept; later exclusive rules are ignored. An expired exclusive rule is passed over.
            for (int i = 0; i < Discounts.Count; i++)
            {
                tmpDiscountDefinition = Discounts[i];
                // A rule with an empty ApplyRulePriority is never taken as exclusive.
                if (DateTime.Now.IsDateTimeInRange(tmpDiscountDefinition.StartedAt, tmpDiscountDefinition.EndedAt,
                    tmpDiscountDefinition.SundayOn, tmpDiscountDefinition.MondayOn, tmpDiscountDefinition.TuesdayOn, tmpDiscountDefinition.WednesdayOn,
                    tmpDiscountDefinition.ThursdayOn, tmpDiscountDefinition.FridayOn, tmpDiscountDefinition.SaturdayOn)
                    && !string.IsNullOrEmpty(tmpDiscountDefinition.ApplyRulePriority))
                {
                    if (string.Compare(tmpDiscountDefinition.ApplyRulePriority, enApplyPriority.Exclusive.ToString(), true)==0)
                    {
                        tmpdiscountDefination.Add(tmpDiscountDefinition);
                        isExit = false;
                        break;
                    }
                }
            }
            if (isExit)
            {
                // Second pass, run only when no exclusive rule is active now: every started rule is
                // kept except those marked Ineligible.
                for (int i = 0; i < Discounts.Count; i++)
                {
                    tmpDiscountDefinition = Discounts[i];
                    // Only the start date is tested here; rules past their end date or outside
                    // their weekdays are still collected and are dropped by the range test in the
                    // pricing loop.
                    if (DateTime.Now.IsStartDateReached(tmpDiscountDefinition.StartedAt))
                    {
                        if(!string.IsNullOrEmpty(tmpDiscountDefinition.ApplyRulePriority))
                        {
                            // An ineligible rule is left out but still clears isExit.
                            if (string.Compare(tmpDiscountDefinition.ApplyRulePriority, enApplyPriority.Ineligible.ToString(), true) == 0)
                            {
                                isExit = false;
                                continue;
                            }
                        }
                        tmpdiscountDefination.Add(tmpDiscountDefinition);
                        isExit = false;
                    }
                }
            }
            if (isExit)
            {
                 tmpdiscountDefination.AddRange(tmpdiscountDefination);
            }


            // Every candidate is checked again against its date range and weekdays, so a rule
            // gathered in the second pass only counts when it is active now.
            for (int i = 0; i < tmpdiscountDefination.Count; i++)
            {
                tmpDiscountDefinition = tmpdiscountDefination[i];
                if (DateTime.Now.IsDateTimeInRange(tmpDiscountDefinition.StartedAt, tmpDiscountDefinition.EndedAt,
                    tmpDiscountDefinition.SundayOn, tmpDiscountDefinition.MondayOn, tmpDiscountDefinition.TuesdayOn, tmpDiscountDefinition.WednesdayOn,
                    tmpDiscountDefinition.ThursdayOn, tmpDiscountDefinition.FridayOn, tmpDiscountDefinition.SaturdayOn))
                {
                    //If DateTime.Now is within the start and end range, then apply the Quotation discount based on thr conditions.
                    VMDiscountDefinitionQuoted tmpInvoiceDiscountDefinitionQuoted = null;
                    // Fixed discounts add DiscountAmountOrPercent as it stands. The conditions use
                    // >=, so a rule with MaxLimit 100 already applies at a subtotal of exactly
                    // 100.
                    if (tmpDiscountDefinition.DiscountTypeIdFK == (long)enDiscountType.FIXED)
                    {
                        if (tmpDiscountDefinition.AppliesToIdFK == (long)enAppliesTo.ALL)
                        {
                            //Calculation here
                            tmpInvoiceDiscountDefinitionQuoted = new VMDiscountDefinitionQuoted(tmpDiscountDefinition);
                            tmpInvoiceDiscountDefinitionQuoted.UnitDiscountAmountCalculated = tmpDiscountDefinition.DiscountAmountOrPercent;
                        }
                        else if (tmpDiscountDefinition.AppliesToIdFK == (long)enAppliesTo.CONDITIONAL)
                        {
                            if (tmpDiscountDefinition.ConditionIdFK == (long)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                            {
                                if (_VMQuotns.QuotationTaxableSubTotal >= tmpDiscountDefinition.MaxLimit)
                                {
                                    tmpInvoiceDiscountDefinitionQuoted = new VMDiscountDefinitionQuoted(tmpDiscountDefinition);
                                    tmpInvoiceDiscountDefinitionQuoted.UnitDiscountAmountCalculated = tmpDiscountDefinition.DiscountAmountOrPercent;
                                }
                            }
                            else if (tmpDiscountDefinition.ConditionIdFK == (long)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                            {
                                // The quantity condition compares QuantityQuoted against the same
                                // MaxLimit field used for amounts.
                                if (_VMQuotns.QuantityQuoted >= tmpDiscountDefinition.MaxLimit)
                                {
                                    tmpInvoiceDiscountDefinitionQuoted = new VMDiscountDefinitionQuoted(tmpDiscountDefinition);
                                    tmpInvoiceDiscountDefinitionQuoted.UnitDiscountAmountCalculated = tmpDiscountDefinition.DiscountAmountOrPercent;
                                }
                            }
                        }
                    }
                    else if (tmpDiscountDefinition.DiscountTypeIdFK == (long)enDiscountType.PERCENT)
                    {
                        if (tmpDiscountDefinition.AppliesToIdFK == (long)enAppliesTo.ALL)
                        {
                            //Calculation here
                            tmpInvoiceDiscountDefinitionQuoted = new VMDiscountDefinitionQuoted(tmpDiscountDefinition);
                            // The unconditional percent is taken from ItemsTaxableSubTotal, while
                            // the conditional percent cases use QuotationTaxableSubTotal. Example:
                            // ItemsTaxableSubTotal 250 at 10 percent gives 25.
                            tmpInvoiceDiscountDefinitionQuoted.UnitDiscountAmountCalculated = (_VMQuotns.ItemsTaxableSubTotal / 100.0M * tmpDiscountDefinition.DiscountAmountOrPercent);
                        }
                        else if (tmpDiscountDefinition.AppliesToIdFK == (long)enAppliesTo.CONDITIONAL)
                        {
                            if (tmpDiscountDefinition.ConditionIdFK == (long)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                            {
                                if (_VMQuotns.QuotationTaxableSubTotal >= tmpDiscountDefinition.MaxLimit)
                                {
                                    tmpInvoiceDiscountDefinitionQuoted = new VMDiscountDefinitionQuoted(tmpDiscountDefinition);
                                    // Every percent rule uses the subtotal from before any
                                    // discount in this call, so two 10 percent rules on 200 give
                                    // 20 each, 40 in all, not compounded.
                                    tmpInvoiceDiscountDefinitionQuoted.UnitDiscountAmountCalculated = (_VMQuotns.QuotationTaxableSubTotal / 100.0M * tmpDiscountDefinition.DiscountAmountOrPercent);
                                }
                            }
                            else if (tmpDiscountDefinition.ConditionIdFK == (long)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_VMQuotns.QuantityQuoted >= tmpDiscountDefinition.MaxLimit)
                                {
                                    tmpInvoiceDiscountDefinitionQuoted = new VMDiscountDefinitionQuoted(tmpDiscountDefinition);
                                    tmpInvoiceDiscountDefinitionQuoted.UnitDiscountAmountCalculated = (_VMQuotns.QuotationTaxableSubTotal / 100.0M * tmpDiscountDefinition.DiscountAmountOrPercent);
                                }
                            }
                        }
                    }

                    //add the discount to the list if found not null.
                    if(tmpInvoiceDiscountDefinitionQuoted!=null)
                        {
                            _VMQuotns.AppliedQuotationDiscountRuleList.Add(tmpInvoiceDiscountDefinitionQuoted);
                            // The sum stays unrounded until after the loop.
                            _VMQuotns.QuotationDiscountAmount = _VMQuotns.QuotationDiscountAmount + tmpInvoiceDiscountDefinitionQuoted.UnitDiscountAmountCalculated;
                        }
                }
            }

            // The count includes entries already in the list before this call. Example: subtotal
            // 200 with discounts 20 and 5 leaves a taxable subtotal of 175, and QuotationTotal
            // becomes 175 as well; no tax is added here.
            if (_VMQuotns.AppliedQuotationDiscountRuleList?.Count > 0)
            {
                _VMQuotns.QuotationDiscountAmount = Math.Round(_VMQuotns.QuotationDiscountAmount
                    , CLocale.DigitsAfterDecimalInAmount);
                _VMQuotns.QuotationTaxableSubTotal = Math.Round(_VMQuotns.QuotationTaxableSubTotal 
                    - _VMQuotns.QuotationDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _VMQuotns.QuotationTotal = Math.Round(_VMQuotns.QuotationTaxableSubTotal
                    , CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // No rule applied: the discount is reset to 0 and both totals are only rounded.
                _VMQuotns.QuotationDiscountAmount = 0.0M;
                _VMQuotns.QuotationTaxableSubTotal = Math.Round(_VMQuotns.QuotationTaxableSubTotal
                    , CLocale.DigitsAfterDecimalInAmount);
                _VMQuotns.QuotationTotal = Math.Round(_VMQuotns.QuotationTaxableSubTotal, 
                    CLocale.DigitsAfterDecimalInAmount);
            }

            return tmpReturnCode;
        }





    }
}

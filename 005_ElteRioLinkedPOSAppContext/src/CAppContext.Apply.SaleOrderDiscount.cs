/*
 * Works out invoice-level and loyalty discounts for a VMSaleOrder and writes the discounted
 * OrderTaxableSubTotal, OrderDiscountAmount and OrderTotal back onto the same order.
 * ApplySaleOrderDiscountRules either picks rules from Cache.InvoiceDiscountDefinations and prices
 * them into AppliedInvoiceDiscountRuleList, or, when the order carries customized rules, reprices
 * the entries already in that list. Picking runs up to three passes: a single first-priority
 * match, then every qualifying rule not marked second priority, then the whole cache as a
 * fallback. ApplySaleOrderLoyaltyDiscountRules reprices each entry of
 * AppliedLoyaltyDiscountRuleList and takes only its own additions off the subtotal. Both methods
 * read OrderTaxableSubTotal as the base for percent rules and then overwrite it, so which runs
 * first, and whether one runs twice, changes the amounts.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        /// <summary>
        /// Selects or reprices the invoice discount rules for the order, adds their amounts into
        /// OrderDiscountAmount and then lowers OrderTaxableSubTotal and OrderTotal by that amount.
        /// It returns Success in every case except a null order, and it changes the order in place
        /// rather than returning a new one.
        /// </summary>
        public Exceptions.enReturnCode ApplySaleOrderDiscountRules(VMSaleOrder _SaleOrder)
        {
            Exceptions.enReturnCode _ReturnCode = Exceptions.enReturnCode.Success;

            // A null order returns MissingInputParameter at once, before any cache lookup or total
            // is touched.
            if (null == _SaleOrder)
            {
                return _ReturnCode = Exceptions.enReturnCode.MissingInputParameter;
            }

            // A null or zero flag means the rules are chosen fresh from the cache. Any other value
            // keeps the rules already on the order and only recomputes their amounts in the else
            // branch below.
            if (_SaleOrder.HasCustomizedDiscountRules == null || _SaleOrder.HasCustomizedDiscountRules == 0)
            {
                VMDiscountDefinitions _DiscountDefinition = null;
                var _RetailInvoiceDiscountDefinitions = Cache.InvoiceDiscountDefinations;
                // Despite its name, this flag stays true only while no rule has been chosen. Each
                // add sets it to false, and the later passes run only while it is still true.
                bool _HasRetailInvoiceSystemDiscount = true;
                // Candidate list that is built by the passes below and priced by the final loop;
                // it is separate from the cache list so that the cache itself is never changed.
                var _RetailInvoiceDiscountDefinitions_ = new System.Collections.Generic.List<VMDiscountDefinitions>();
                for (int i0 = 0; i0 < _RetailInvoiceDiscountDefinitions.Count; i0++)
                {
                    _DiscountDefinition = _RetailInvoiceDiscountDefinitions[i0];

                    // The first pass looks only at rules active now, by date range and weekday,
                    // whose priority text is not empty, and keeps at most one: every successful
                    // match ends the loop with break, so the first qualifying rule in cache order
                    // wins.
                    if (DateTime.Now.IsDateTimeInRange(_DiscountDefinition.StartedAt, _DiscountDefinition.EndedAt,
                        _DiscountDefinition.SundayOn, _DiscountDefinition.MondayOn, _DiscountDefinition.TuesdayOn, _DiscountDefinition.WednesdayOn,
                        _DiscountDefinition.ThursdayOn, _DiscountDefinition.FridayOn, _DiscountDefinition.SaturdayOn)
                        && !string.IsNullOrEmpty(_DiscountDefinition.ApplyRulePriority))
                    {
                        // The third argument of string.Compare makes the match case-insensitive
                        // against the enum member name, so a stored value of "firstapplypriority"
                        // also counts as first priority.
                        if (string.Compare(_DiscountDefinition.ApplyRulePriority, enApplyPriority.FirstApplyPriority.ToString(), true) == 0)
                        {
                            // Only FIXED and PERCENT types can be picked here; a rule of any other
                            // discount type is passed over and the loop moves on.
                            if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                            {
                                if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                                {
                                    _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                    _HasRetailInvoiceSystemDiscount = false;
                                    break;
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                                    {
                                        // The test is greater-than-or-equal, so the threshold
                                        // itself qualifies. With a MaxLimit of 100.00, a subtotal
                                        // of 100.00 picks the rule and 99.99 does not. A
                                        // conditional rule that fails its threshold does not
                                        // break, so the search goes on to the next rule.
                                        if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                        {
                                            _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                            _HasRetailInvoiceSystemDiscount = false;
                                            break;
                                        }
                                    }
                                    else if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                                    {
                                        // The quantity condition reuses the same MaxLimit field as
                                        // its threshold. With a MaxLimit of 5, selling 5 items
                                        // qualifies and selling 4 does not.
                                        if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                            _HasRetailInvoiceSystemDiscount = false;
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                            {
                                if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                                {
                                    if (string.IsNullOrEmpty(_DiscountDefinition.ApplyRulePriority))
                                    {
                                        continue;
                                    }

                                    if (string.Compare(_DiscountDefinition.ApplyRulePriority, enApplyPriority.FirstApplyPriority.ToString(), true) != 0)
                                    {
                                        continue;
                                    }

                                    _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                    _HasRetailInvoiceSystemDiscount = false;
                                    break;
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                        {
                                            _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                            _HasRetailInvoiceSystemDiscount = false;
                                            break;
                                        }
                                    }
                                    else if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                            _HasRetailInvoiceSystemDiscount = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The second pass runs only when the first pass found no first-priority rule that
                // is active now and meets its condition.
                if (_HasRetailInvoiceSystemDiscount == true)
                {
                    for (int i0 = 0; i0 < _RetailInvoiceDiscountDefinitions.Count; i0++)
                    {
                        _DiscountDefinition = _RetailInvoiceDiscountDefinitions[i0];
                        // This pass checks only that the start date has been reached. The end date
                        // and the weekday flags are checked later in the pricing loop, which drops
                        // any rule that has expired or is off for today.
                        if (DateTime.Now.IsStartDateReached(_DiscountDefinition.StartedAt))
                        {
                            // Rules marked second priority are skipped, while rules with an empty
                            // priority or first priority stay eligible. A first-priority rule that
                            // was off for today in the first pass can therefore be added here, but
                            // the pricing loop will still reject it.
                            if (!string.IsNullOrEmpty(_DiscountDefinition.ApplyRulePriority))
                            {
                                if (string.Compare(_DiscountDefinition.ApplyRulePriority, enApplyPriority.SecondApplyPriority.ToString(), true) == 0)
                                {
                                    continue;
                                }
                            }
                            // This pass has no break, so every qualifying rule is added and their
                            // amounts stack. For example, a fixed ALL rule and a percent ALL rule
                            // that have both started are both priced below.
                            if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                            {
                                if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                                {
                                    _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                    _HasRetailInvoiceSystemDiscount = false;
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                        {
                                            _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                            _HasRetailInvoiceSystemDiscount = false;
                                        }
                                    }

                                    if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                            _HasRetailInvoiceSystemDiscount = false;
                                        }
                                    }
                                }
                            }
                            else if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                            {
                                if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                                {
                                    _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                    _HasRetailInvoiceSystemDiscount = false;
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                        {
                                            _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                            _HasRetailInvoiceSystemDiscount = false;
                                        }
                                    }
                                    else if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _RetailInvoiceDiscountDefinitions_.Add(_DiscountDefinition);
                                            _HasRetailInvoiceSystemDiscount = false;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // When neither pass chose anything, every cached definition becomes a
                    // candidate, including second-priority ones. For example, a cache that holds
                    // only second-priority rules ends up here, and each of those rules is then
                    // filtered by date and condition in the next loop.
                    if (_HasRetailInvoiceSystemDiscount == true)
                    {
                        _RetailInvoiceDiscountDefinitions_.AddRange(_RetailInvoiceDiscountDefinitions);
                    }
                }

                // Prices each candidate and appends it to the order. Neither
                // AppliedInvoiceDiscountRuleList nor OrderDiscountAmount is cleared first, so the
                // new amounts are added on top of whatever the order held on entry.
                for (int i0 = 0; i0 < _RetailInvoiceDiscountDefinitions_.Count; i0++)
                {
                    _DiscountDefinition = _RetailInvoiceDiscountDefinitions_[i0];
                    // This is the full date-range and weekday check. It is what removes candidates
                    // that came from the start-date-only pass or from the whole-cache fallback but
                    // are not active today.
                    if (DateTime.Now.IsDateTimeInRange(_DiscountDefinition.StartedAt, _DiscountDefinition.EndedAt,
                        _DiscountDefinition.SundayOn, _DiscountDefinition.MondayOn, _DiscountDefinition.TuesdayOn, _DiscountDefinition.WednesdayOn,
                        _DiscountDefinition.ThursdayOn, _DiscountDefinition.FridayOn, _DiscountDefinition.SaturdayOn))
                    {
                        // Stays null when a conditional rule misses its threshold or the discount
                        // type is neither FIXED nor PERCENT, and in those cases nothing is added
                        // for this rule.
                        VMDiscountDefinitionSold _DiscountDefinitionSold = null;
                        if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                        {
                            if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition);
                                // A fixed rule contributes its stored amount as it is, rounded
                                // only, and is not scaled by quantity or subtotal. Math.Round on
                                // decimal rounds a midpoint to the even digit, so 10.125 becomes
                                // 10.12 at two places.
                                _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                // The two conditions are tested in separate if statements here,
                                // unlike the else-if chain used for percent rules below.
                                if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                                {
                                    if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition);
                                        _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }

                                if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition);
                                        _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }
                        else if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                        {
                            if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition);
                                // The percent is applied to the current OrderTaxableSubTotal. With
                                // 80.00 and 12.5 percent the result is 80.00 / 100 × 12.5 = 10.00.
                                // The subtotal is not reduced between rules in this loop, so every
                                // percent rule uses the same base.
                                _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                                {
                                    if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition);
                                        _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                                else if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                                {
                                    if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition);
                                        _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                        }

                        // Only priced rules are stored. Each one adds to the running
                        // OrderDiscountAmount, which is rounded after every addition rather than
                        // once at the end.
                        if (_DiscountDefinitionSold != null)
                        {
                            _SaleOrder.AppliedInvoiceDiscountRuleList.Add(_DiscountDefinitionSold);
                            _SaleOrder.OrderDiscountAmount = Math.Round(_SaleOrder.OrderDiscountAmount + _DiscountDefinitionSold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                }
            }
            else
            {
                // This is the customized path. It never consults the cache and only recomputes the
                // amounts of rules already attached to the order; an empty or null list leaves
                // nothing to reprice.
                if (_SaleOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                {
                    foreach (var _DiscountDefinitionSold0 in _SaleOrder.AppliedInvoiceDiscountRuleList)
                    {
                        VMDiscountDefinitions _DiscountDefinition = _DiscountDefinitionSold0.DiscountDefinition;
                        // Definitions whose key is -1 or -2 skip the date and weekday check and
                        // are always repriced. Any other rule that is out of range keeps its
                        // previous UnitDiscountAmountCalculated, but that amount is not added to
                        // the order total.
                        if (_DiscountDefinition.DiscountDefinitionIdPK == -1 || _DiscountDefinition.DiscountDefinitionIdPK == -2 || DateTime.Now.IsDateTimeInRange(_DiscountDefinition.StartedAt, _DiscountDefinition.EndedAt,
                            _DiscountDefinition.SundayOn, _DiscountDefinition.MondayOn, _DiscountDefinition.TuesdayOn, _DiscountDefinition.WednesdayOn,
                            _DiscountDefinition.ThursdayOn, _DiscountDefinition.FridayOn, _DiscountDefinition.SaturdayOn))
                        {
                            // A rule that is in range but of a type other than FIXED or PERCENT
                            // keeps its earlier calculated amount, and that amount is still added
                            // to the total below.
                            if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                            {
                                if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                                {
                                    _DiscountDefinitionSold0.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold0.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                        else
                                        {
                                            // Unlike the cache path, which simply never adds a
                                            // rule that misses its threshold, this path keeps the
                                            // rule on the order and sets its amount to zero. For
                                            // example, a rule with a 100.00 limit on a 90.00
                                            // subtotal stays listed at 0.
                                            _DiscountDefinitionSold0.UnitDiscountAmountCalculated = 0m;
                                        }
                                    }

                                    if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold0.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                        else
                                        {
                                            _DiscountDefinitionSold0.UnitDiscountAmountCalculated = 0m;
                                        }
                                    }
                                }
                            }
                            else if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                            {
                                if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                                {
                                    _DiscountDefinitionSold0.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold0.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                        else
                                        {
                                            _DiscountDefinitionSold0.UnitDiscountAmountCalculated = 0m;
                                        }
                                    }
                                    else if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold0.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                        else
                                        {
                                            _DiscountDefinitionSold0.UnitDiscountAmountCalculated = 0m;
                                        }
                                    }
                                }
                            }

                            if (_DiscountDefinitionSold0 != null)
                            {
                                // Adds the repriced amount to OrderDiscountAmount, which is not
                                // reset on this path either, so the total builds on the value the
                                // order already carried.
                                _SaleOrder.OrderDiscountAmount = Math.Round(_SaleOrder.OrderDiscountAmount + _DiscountDefinitionSold0.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }
            }

            // The decision rests on whether the list has entries, not on whether any of them
            // produced a non-zero amount.
            if (_SaleOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
            {
                _SaleOrder.OrderDiscountAmount = Math.Round(_SaleOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The whole OrderDiscountAmount, including any value it held on entry, is taken
                // off. For example, a 200.00 subtotal with rules worth 20.00 and 5.00 ends at a
                // 175.00 subtotal and a 175.00 total. Because the result is written back to
                // OrderTaxableSubTotal, a later call bases its percent rules on the reduced
                // figure.
                _SaleOrder.OrderTaxableSubTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal - _SaleOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // OrderTotal is set equal to the discounted subtotal, and no further amount is
                // added to it here.
                _SaleOrder.OrderTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no applied rules, any discount the order carried on entry is dropped and
                // the subtotal stays as it was, only rounded.
                _SaleOrder.OrderDiscountAmount = 0.0m;
                _SaleOrder.OrderTaxableSubTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                _SaleOrder.OrderTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }

            return _ReturnCode;
        }

        /// <summary>
        /// Reprices the loyalty rules already attached to the order, adds their amounts into
        /// OrderDiscountAmount and lowers the subtotal and total by only the loyalty part. It
        /// returns Success except for a null order.
        /// </summary>
        public Exceptions.enReturnCode ApplySaleOrderLoyaltyDiscountRules(VMSaleOrder _SaleOrder)
        {
            Exceptions.enReturnCode _ReturnCode = Exceptions.enReturnCode.Success;

            if (null == _SaleOrder)
            {
                return _ReturnCode = Exceptions.enReturnCode.MissingInputParameter;
            }

            // The discount before any loyalty amounts are added. It is needed later to work out
            // how much was added by the loyalty rules alone.
            decimal _PriorDiscountAmount = _SaleOrder.OrderDiscountAmount;

            // Loyalty rules get no date or weekday check. Every entry in the list is repriced on
            // each call.
            if (_SaleOrder.AppliedLoyaltyDiscountRuleList?.Count > 0)
            {
                foreach (var _RetailInvoiceLoyaltyDiscountDefinition_ in _SaleOrder.AppliedLoyaltyDiscountRuleList)
                {
                    VMDiscountDefinitions _DiscountDefinition = _RetailInvoiceLoyaltyDiscountDefinition_.DiscountDefinition;
                    if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                    {
                        if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            // A fixed loyalty rule contributes its stored amount, rounded,
                            // whatever the size of the order.
                            _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                        {
                            if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                            {
                                if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                {
                                    _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else
                                {
                                    // A rule that misses its threshold stays in the list with a
                                    // zero amount, so it adds nothing but still counts toward the
                                    // list having entries.
                                    _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = 0m;
                                }
                            }

                            if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                {
                                    _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else
                                {
                                    _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = 0m;
                                }
                            }
                        }
                    }
                    else if (_DiscountDefinition.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                    {
                        if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            // The percent base is the subtotal as it stands at this call. If the
                            // invoice method ran first, that base already has the invoice discount
                            // removed. For example, a subtotal reduced to 180.00 and a 5 percent
                            // rule give 9.00.
                            _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                        }
                        else if (_DiscountDefinition.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                        {
                            if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_AMOUNT_IS_GREATER_THAN)
                            {
                                if (_SaleOrder.OrderTaxableSubTotal >= _DiscountDefinition.MaxLimit)
                                {
                                    _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else
                                {
                                    _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = 0m;
                                }
                            }
                            else if (_DiscountDefinition.ConditionIdFK == (int)enDiscountCondition.IF_INVOICE_ITEMS_QUANTITY_IS_GREATER_THAN)
                            {
                                if (_SaleOrder.QuantitySold >= _DiscountDefinition.MaxLimit)
                                {
                                    _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = Math.Round((_SaleOrder.OrderTaxableSubTotal / 100m) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else
                                {
                                    _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated = 0m;
                                }
                            }
                        }
                    }

                    if (_RetailInvoiceLoyaltyDiscountDefinition_ != null)
                    {
                        // Each loyalty amount is added to the same OrderDiscountAmount that holds
                        // any invoice discount, and the sum is rounded after every step.
                        _SaleOrder.OrderDiscountAmount = Math.Round(_SaleOrder.OrderDiscountAmount + _RetailInvoiceLoyaltyDiscountDefinition_.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }

            // Only the loyalty part added above is subtracted; any invoice discount already in
            // OrderDiscountAmount stays in the total but is not taken off the subtotal again. For
            // example, with a 250.00 subtotal, a 25.00 invoice discount and a 10.00 loyalty
            // discount, the order ends at 215.00. The order of calls and what the subtotal holds
            // at each call decide the result.
            if (_SaleOrder.AppliedLoyaltyDiscountRuleList?.Count > 0)
            {
                _SaleOrder.OrderDiscountAmount = Math.Round(_SaleOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _SaleOrder.OrderTaxableSubTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal - (_SaleOrder.OrderDiscountAmount - _PriorDiscountAmount), CLocale.DigitsAfterDecimalInAmount);
                _SaleOrder.OrderTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no loyalty rules, OrderDiscountAmount is left as it is, unlike the invoice
                // method, which resets it to zero. Only the rounding of the subtotal and the copy
                // into OrderTotal happen.
                _SaleOrder.OrderTaxableSubTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                _SaleOrder.OrderTotal = Math.Round(_SaleOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }

            // Reaching this point always returns Success; the totals written above are the only
            // output besides the repriced rule entries.
            return _ReturnCode;
        }
    }
}

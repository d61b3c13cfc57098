/*
 * Computes the per-unit discount and the per-line totals for one quoted item by matching it
 * against discount rules. The method either builds a list of applied rules from the cached
 * discount definitions, or recalculates the amounts of a list the item already carries, depending
 * on two flags on the item and its catalogue entry. Both paths feed PriceDiscountAmount. A common
 * tail then derives the taxable and net unit prices from it and multiplies each by the quoted
 * quantity. All results are written back onto the item object passed in, so the caller reads them
 * from that object rather than from the return code.
 */
using ElteRio.LinkedPOS.DbContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;




namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Changes _ItemQuoted in place: AppliedDiscountRuleList, each entry's
        /// UnitDiscountAmountCalculated, PriceDiscountAmount, PriceTaxableAmount, PriceNetPerUnit
        /// and the four line totals. It returns POSQuotationItemsNotApplying only when the item or
        /// its Item is null; every other path returns Success.
        /// </summary>
        public enReturnCode ApplyQuotationItemDiscountRules(VMQuotationItemsQuoted _ItemQuoted, VMQuotations _Quotation)
        {
            // Only the null guard assigns a different value, so any call that passes the guard
            // reports Success whether or not any rule matched.
            enReturnCode _return = enReturnCode.Success;
            // Both the quoted item and its catalogue Item are dereferenced below for the flags,
            // ItemIdPK and the advanced rule check, so either being null ends the call before
            // anything on the item is changed.
            if (_ItemQuoted == null || _ItemQuoted.Item == null)
            {
                return _return = enReturnCode.POSQuotationItemsNotApplying;
            }
            // The edited unit price, with null treated as zero. Only the recalculation branch
            // reads it; the matching branch and the final totals use PricePerUnit instead.
            // Example: with EditedPricePerUnit null, a recalculated percent rule yields 0, and a
            // total-price condition compares 0 with MaxLimit.
            decimal _ItemPricePerUnit = _ItemQuoted.EditedPricePerUnit ?? 0.0m;
            // Makes sure a list exists, so the Add and Count calls below can rely on it; a list
            // the item already has is kept with its entries.
            if (_ItemQuoted.AppliedDiscountRuleList == null)
            {
                _ItemQuoted.AppliedDiscountRuleList = new List<VMDiscountDefinitionQuoted>();
            }

            // Lets the cache reload the definitions for the request language when its elapsed-time
            // rule says so, before Cache.ItemDiscountDefinations is enumerated below.
            CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);
            // Three cases follow. If neither SkipDiscountRules on the catalogue item nor
            // HasCustomizedDiscountRules on the quoted item is non-zero, every cached definition
            // is matched. If only HasCustomizedDiscountRules is non-zero, the rules already in the
            // list are recomputed. If SkipDiscountRules is non-zero, neither branch runs, and the
            // tail works from whatever list and PriceDiscountAmount the item already has. A null
            // flag counts as zero.
            if (!((_ItemQuoted.Item.SkipDiscountRules != null && _ItemQuoted.Item.SkipDiscountRules != 0)
                || ((_ItemQuoted.HasCustomizedDiscountRules != null && _ItemQuoted.HasCustomizedDiscountRules != 0))))
            {
                // Each cached definition is tested on its own, so several can match and their unit
                // discounts stack. No priority or best-rule choice is made.
                foreach (VMDiscountDefinitions _DiscountDefination in Cache.ItemDiscountDefinations)
                {

                    // A definition is considered only when the current local time falls within its
                    // start and end window and on one of its enabled weekdays, as decided by the
                    // IsDateTimeInRange extension.
                    if (DateTime.Now.IsDateTimeInRange(_DiscountDefination.StartedAt, _DiscountDefination.EndedAt, _DiscountDefination.SundayOn,
                        _DiscountDefination.MondayOn, _DiscountDefination.TuesdayOn, _DiscountDefination.WednesdayOn,
                        _DiscountDefination.ThursdayOn, _DiscountDefination.FridayOn, _DiscountDefination.SaturdayOn))
                    {
                        // Stays null unless a branch below matches. A definition whose type,
                        // applies-to or condition value is not handled here, ADVANCED included,
                        // adds nothing in this branch.
                        VMDiscountDefinitionQuoted _DiscountDefinationQuoted = null;
                        if (_DiscountDefination.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                        {
                            if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                // For a FIXED definition, DiscountAmountOrPercent is used directly
                                // as the money taken off each unit. It is not rounded here; the
                                // tail rounds the sum.
                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = _DiscountDefination.DiscountAmountOrPercent;
                            }
                            else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                // Only the two listed condition ids are handled; a CONDITIONAL
                                // definition with any other ConditionIdFK never matches.
                                if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    // The test is >=, so a line total equal to MaxLimit qualifies.
                                    // Example: PricePerUnit 25, QuantityQuoted 4 and MaxLimit 100
                                    // give 100 >= 100, so the discount applies.
                                    if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                    {
                                        _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                        _DiscountDefinationQuoted.UnitDiscountAmountCalculated = _DiscountDefination.DiscountAmountOrPercent;
                                    }
                                }
                                else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    // Compares the quoted quantity with MaxLimit, also inclusive:
                                    // quantity 5 with MaxLimit 5 qualifies.
                                    if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                    {
                                        _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                        _DiscountDefinationQuoted.UnitDiscountAmountCalculated = _DiscountDefination.DiscountAmountOrPercent;
                                    }
                                }
                            }
                            else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                            {

                                // A SELECTED rule matches only items whose id appears in
                                // DiscountEntities, compared without regard to case. A null entity
                                // list counts as no match, so the rule is skipped.
                                if (_DiscountDefination.DiscountEntities?.Exists((te) => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                                {
                                    if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                        {
                                            _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = _DiscountDefination.DiscountAmountOrPercent;
                                        }
                                    }
                                    else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                        {
                                            _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = _DiscountDefination.DiscountAmountOrPercent;
                                        }
                                    }
                                }

                            }
                        }
                        else if (_DiscountDefination.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                        {
                            // The PERCENT branches test the same applies-to and condition values
                            // as the FIXED ones; only the amount formula differs.
                            if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.ALL)
                            {
                                _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                // A percentage of the catalogue unit price, not rounded. Example:
                                // PricePerUnit 40 and DiscountAmountOrPercent 15 give 40 / 100 *
                                // 15 = 6 off each unit.
                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = _ItemQuoted.PricePerUnit / 100 * _DiscountDefination.DiscountAmountOrPercent;
                            }
                            else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                            {
                                if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                    {
                                        _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                        _DiscountDefinationQuoted.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100 * _DiscountDefination.DiscountAmountOrPercent);
                                    }
                                }
                                else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                {
                                    if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                    {
                                        _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                        _DiscountDefinationQuoted.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100 * _DiscountDefination.DiscountAmountOrPercent);
                                    }
                                }
                            }
                            else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                            {

                                // Same id match as the FIXED SELECTED case, with a null entity
                                // list again meaning the rule is skipped.
                                if (_DiscountDefination.DiscountEntities?.Exists((te) => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                                {
                                    if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if ((_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                        {
                                            _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100 * _DiscountDefination.DiscountAmountOrPercent);
                                        }
                                    }
                                    else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                        {
                                            _DiscountDefinationQuoted = new VMDiscountDefinitionQuoted(_DiscountDefination);
                                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = (_ItemQuoted.PricePerUnit / 100 * _DiscountDefination.DiscountAmountOrPercent);
                                        }
                                    }
                                }

                            }
                        }
                        if (_DiscountDefinationQuoted != null)
                        {
                            // Only definitions that produced an entry are recorded, so the list
                            // names exactly the rules that contributed in this pass.
                            _ItemQuoted.AppliedDiscountRuleList.Add(_DiscountDefinationQuoted);
                            // Added without rounding to the value PriceDiscountAmount already
                            // holds. Example: rules giving 6 and 1.235 raise it by 7.235, and the
                            // tail rounds the result once.
                            _ItemQuoted.PriceDiscountAmount += _DiscountDefinationQuoted.UnitDiscountAmountCalculated;
                        }
                    }
                }
            }
            else if (!(_ItemQuoted.Item.SkipDiscountRules != null && _ItemQuoted.Item.SkipDiscountRules != 0))
            {
                // Recalculation runs only when the item already carries applied rules. With an
                // empty list, PriceDiscountAmount is not touched here and the tail sets it to
                // zero.
                if (_ItemQuoted.AppliedDiscountRuleList?.Count > 0)
                {
                    // Cleared so the total is rebuilt from the list entries alone rather than
                    // added on top of an earlier result.
                    _ItemQuoted.PriceDiscountAmount = 0.0m;
                    foreach (VMDiscountDefinitionQuoted _DiscountDefinationQuoted in _ItemQuoted.AppliedDiscountRuleList)
                    {
                        // Each entry keeps the definition it was created from. Its amount is
                        // recomputed from that definition and from the item's current quantity and
                        // edited price.
                        VMDiscountDefinitions _DiscountDefination = _DiscountDefinationQuoted.DiscountDefinition;
                        // Definitions with id -1 or -2 skip the date and weekday test and are
                        // always recalculated. Any other entry outside its window keeps its
                        // previous UnitDiscountAmountCalculated but is not added into
                        // PriceDiscountAmount.
                        if ((_DiscountDefination.DiscountDefinitionIdPK == -1 || _DiscountDefination.DiscountDefinitionIdPK == -2)
                            || DateTime.Now.IsDateTimeInRange(_DiscountDefination.StartedAt, _DiscountDefination.EndedAt, _DiscountDefination.SundayOn,
                        _DiscountDefination.MondayOn, _DiscountDefination.TuesdayOn, _DiscountDefination.WednesdayOn,
                        _DiscountDefination.ThursdayOn, _DiscountDefination.FridayOn, _DiscountDefination.SaturdayOn))
                        {
                            // Cleared first, so an entry whose condition fails, or whose type or
                            // applies-to value is not handled, ends with zero.
                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = 0.0m;
                            if (_DiscountDefination.DiscountTypeIdFK == (int)enDiscountType.FIXED)
                            {
                                if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.ALL)
                                {
                                    // Unlike the matching branch, this branch rounds each amount
                                    // to CLocale.DigitsAfterDecimalInAmount. Math.Round with no
                                    // MidpointRounding argument rounds halves to even: with two
                                    // digits, 2.345 becomes 2.34 and 2.355 becomes 2.36.
                                    _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                                {
                                    if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        // Here the line total uses the edited unit price and is
                                        // rounded before the inclusive test. Example: edited price
                                        // 33.335 and quantity 3 give 100.005, which rounds to even
                                        // as 100.00 with two digits and still meets MaxLimit 100.
                                        if (Math.Round(_ItemPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefination.MaxLimit)
                                        {
                                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        // An inclusive quantity test, unaffected by the edited
                                        // price.
                                        if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                        {
                                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                                else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                                {

                                    // Same case-insensitive id match as the matching branch. A
                                    // null DiscountEntities means no match, and the entry stays at
                                    // zero.
                                    if (_DiscountDefination.DiscountEntities?.Exists((te) => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                                    {
                                        if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                        {
                                            if (Math.Round(_ItemPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefination.MaxLimit)
                                            {
                                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                        else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                        {
                                            if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                            {
                                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }

                                }
                                else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                                {
                                    // ADVANCED is handled only in this recalculation branch. The
                                    // rule's advanced options decide whether the catalogue item
                                    // qualifies, and null options count as not applicable.
                                    if (_DiscountDefination.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) ?? false)
                                    {
                                        // Once the advanced test passes, the same two inclusive
                                        // conditions apply as for SELECTED.
                                        if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                        {
                                            if (Math.Round(_ItemPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefination.MaxLimit)
                                            {
                                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                        else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                        {
                                            if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                            {
                                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round(_DiscountDefination.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (_DiscountDefination.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
                            {
                                if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.ALL)
                                {
                                    // A percentage of the edited unit price, rounded. Example:
                                    // edited price 19.99 and 15 percent give 19.99 / 100 * 15 =
                                    // 2.9985, which rounds to 3.00 with two digits.
                                    _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round((_ItemPricePerUnit / 100) * (_DiscountDefination.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
                                {
                                    // The same rounded, inclusive line-total and quantity tests as
                                    // the FIXED CONDITIONAL case.
                                    if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                    {
                                        if (Math.Round(_ItemPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefination.MaxLimit)
                                        {
                                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round((_ItemPricePerUnit / 100) * (_DiscountDefination.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                    {
                                        if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                        {
                                            _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round((_ItemPricePerUnit / 100) * (_DiscountDefination.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                                else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.SELECTED)
                                {
                                    // Same id match as above; without a match the entry keeps the
                                    // zero set before the type switch.
                                    if (_DiscountDefination.DiscountEntities?.Exists((te) => string.Compare(te.DiscountEntityIdFK, _ItemQuoted.Item.ItemIdPK, true) == 0) ?? false)
                                    {
                                        if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                        {
                                            if (Math.Round(_ItemPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefination.MaxLimit)
                                            {
                                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round((_ItemPricePerUnit / 100) * (_DiscountDefination.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                        else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                        {
                                            if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                            {
                                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round((_ItemPricePerUnit / 100) * (_DiscountDefination.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }

                                }
                                else if (_DiscountDefination.AppliesToIdFK == (int)enAppliesTo.ADVANCED)
                                {
                                    // Same advanced-options test as the FIXED case, with null
                                    // options meaning the entry stays at zero.
                                    if (_DiscountDefination.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) ?? false)
                                    {
                                        if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                        {
                                            if (Math.Round(_ItemPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefination.MaxLimit)
                                            {
                                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round((_ItemPricePerUnit / 100) * (_DiscountDefination.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                        else if (_DiscountDefination.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN)
                                        {
                                            if ((_ItemQuoted.QuantityQuoted) >= _DiscountDefination.MaxLimit)
                                            {
                                                _DiscountDefinationQuoted.UnitDiscountAmountCalculated = Math.Round((_ItemPricePerUnit / 100) * (_DiscountDefination.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                }
                            }
                            // The loop variable is never null, so every active entry is added. If
                            // an entry's condition failed, its amount was cleared above and it adds
                            // zero.
                            if (_DiscountDefinationQuoted != null)
                            {
                                // Rounded after each addition, so the total is built from rounded
                                // steps. Example: entry amounts 3.00 and 1.25 with two digits give
                                // 4.25.
                                _ItemQuoted.PriceDiscountAmount = Math.Round(_ItemQuoted.PriceDiscountAmount + _DiscountDefinationQuoted.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }
            }
            // The tail runs for every non-null item, the SkipDiscountRules case included. A
            // discount is kept only when the list is non-empty; otherwise it is set to zero,
            // whatever value PriceDiscountAmount held.
            if (_ItemQuoted.AppliedDiscountRuleList?.Count > 0)
            {
                // Rounds the unrounded sum from the matching branch; a sum already rounded in the
                // recalculation branch is unchanged.
                _ItemQuoted.PriceDiscountAmount = Math.Round(_ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The taxable unit price is the catalogue unit price minus the discount, using
                // PricePerUnit rather than the edited price. Example: 40 - 6 = 34.
                _ItemQuoted.PriceTaxableAmount = Math.Round(_ItemQuoted.PricePerUnit - _ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The net unit price is set equal to the taxable unit price; this method adds no
                // tax.
                _ItemQuoted.PriceNetPerUnit = Math.Round(_ItemQuoted.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // With no applied rules, the taxable and net unit prices both equal the rounded
                // PricePerUnit.
                _ItemQuoted.PriceDiscountAmount = 0.0m;
                _ItemQuoted.PriceTaxableAmount = Math.Round(_ItemQuoted.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                _ItemQuoted.PriceNetPerUnit = Math.Round(_ItemQuoted.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }

            // Each line total multiplies the quantity by one per-unit figure and rounds once.
            // Example: quantity 3, PricePerUnit 40, discount 6 and taxable price 34 give a
            // subtotal of 120, a total discount of 18, a taxable subtotal of 102 and a total of
            // 102.
            _ItemQuoted.ItemSubTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            // Built from the rounded per-unit discount, so it can differ from rounding the exact
            // line discount. Example: a per-unit discount of 0.3333 rounds to 0.33, and times 3
            // gives 0.99 rather than 1.00.
            _ItemQuoted.ItemTotalDiscount = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemQuoted.ItemTaxableSubTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            // Equals ItemTaxableSubTotal, because the net unit price was set equal to the taxable
            // unit price above.
            _ItemQuoted.ItemTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            // Success for every non-null item, whether or not any discount applied.
            return _return;
        }
    }
}

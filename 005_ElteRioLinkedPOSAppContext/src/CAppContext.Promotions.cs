/*
 * Computes the per-unit discount and the line totals of one sold order item from discount
 * definitions. It either rebuilds the item's list of applied discount entries from the cached
 * definitions or, when the item is marked as customized, recalculates the amounts of the entries
 * it already carries. Each definition is matched by its type, the scope it applies to and a
 * threshold condition, and the amounts of all matching definitions are summed. That sum then sets
 * the taxable and net unit prices and the four quantity-based totals written back onto the item.
 */
using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        /// <summary>
        /// Changes _ItemSold in place and returns a code; _RestuOrder is read only for its coupon
        /// list and may be null. The result is ItemRequired when the item or its Item is missing,
        /// and the enum's default value otherwise.
        /// </summary>
        public enReturnCode ApplyRestuOrderItemDiscountRules(VMRestuOrderItemSold _ItemSold, VMRestuOrder _RestuOrder)
        {
            var _ReturnValue = default(enReturnCode);

            // Both the sold line and its Item are needed: SkipDiscountRules and the item id used
            // for entity matching are read from Item. On this exit nothing on the line is changed.
            if (_ItemSold == null || _ItemSold.Item == null)
            {
                _ReturnValue = enReturnCode.ItemRequired;
                return _ReturnValue;
            }

            // Guarantees a list so Clear, Add and Count below never see null; a line that arrives
            // without one leaves with an empty list.
            if (_ItemSold.AppliedDiscountRuleList == null)
                _ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();

            // Rules are evaluated only when the order has no applied coupons and the item's
            // SkipDiscountRules is zero or null. A null order counts as having no coupons, because
            // the null-conditional comparison yields false. When rules are skipped, the existing
            // list and PriceDiscountAmount are kept and only the final price and total step runs.
            if (!(_RestuOrder?.AppliedDiscountCouponsList?.Count > 0 || _ItemSold.Item.SkipDiscountRules.GetValueOrDefault() != 0))
            {
                // A zero or null HasCustomizedDiscountRules rebuilds the list from all cached
                // definitions; any other value keeps the item's own entries and only recalculates
                // their amounts.
                if (_ItemSold.HasCustomizedDiscountRules.GetValueOrDefault() == 0)
                {
                    // Called before the cached definitions are read, so any refresh it performs is
                    // visible to the loop below; the request's language code is passed along.
                    CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);
                    // Both are reset so a repeated call for the same line starts from nothing and
                    // does not add the same definitions twice.
                    _ItemSold.AppliedDiscountRuleList.Clear();
                    _ItemSold.PriceDiscountAmount = 0.0M;

                    // Every cached definition is tested, several can match, and their per-unit
                    // amounts stack into PriceDiscountAmount.
                    foreach (VMDiscountDefinitions _DiscountDefinition in Cache.ItemDiscountDefinations)
                    {
                        // The current local time is checked against the definition's start and end
                        // and its seven weekday flags; a definition that fails contributes nothing
                        // and is not listed.
                        if (!DateTime.Now.IsDateTimeInRange(_DiscountDefinition.StartedAt, _DiscountDefinition.EndedAt, _DiscountDefinition.SundayOn,
                                _DiscountDefinition.MondayOn, _DiscountDefinition.TuesdayOn, _DiscountDefinition.WednesdayOn, _DiscountDefinition.ThursdayOn,
                                _DiscountDefinition.FridayOn, _DiscountDefinition.SaturdayOn))
                        {
                            continue;
                        }

                        // Stays null unless one of the type, scope and condition branches below
                        // matches; null means the definition is neither listed nor summed.
                        VMDiscountDefinitionSold _DiscountDefinitionSold = null;

                        // Type 1 uses DiscountAmountOrPercent as a fixed per-unit amount, only
                        // rounded. For example, 2.50 gives a discount of 2.50 on each unit
                        // whatever the unit price.
                        if (_DiscountDefinition.DiscountTypeIdFK == 1)
                        {
                            // Scope 0 applies to every item with no threshold; ConditionIdFK is
                            // not read in this branch.
                            if (_DiscountDefinition.AppliesToIdFK == 0)
                            {
                                // The entry is built from the definition and only the computed
                                // per-unit amount is set here, rounded to the locale's digit count
                                // for amounts.
                                _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                {
                                    UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                };
                            }
                            else if (_DiscountDefinition.AppliesToIdFK == 2)
                            {
                                // Scope 2 applies to any item but needs a threshold: condition 5
                                // compares the rounded line value with MaxLimit, condition 6
                                // compares the quantity. Any other condition value leaves the
                                // definition unmatched.
                                if (_DiscountDefinition.ConditionIdFK == 5)
                                {
                                    // The line value is unit price times quantity, rounded before
                                    // the comparison, and the test is inclusive. For example,
                                    // 12.00 × 3 = 36.00 meets a MaxLimit of 30.00, while 12.00 × 2
                                    // = 24.00 does not.
                                    if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                    {
                                        // The amount itself does not depend on quantity; the
                                        // threshold only decides whether the definition applies.
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                        {
                                            UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                        };
                                    }
                                }
                                else if (_DiscountDefinition.ConditionIdFK == 6)
                                {
                                    // Quantity threshold, also inclusive: with MaxLimit 3, a
                                    // quantity of 3 qualifies and 2 does not.
                                    if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                        {
                                            UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                        };
                                    }
                                }
                            }
                            else if (_DiscountDefinition.AppliesToIdFK == 1)
                            {
                                // Scope 1 requires the item id to appear among the definition's
                                // entities, compared case-insensitively under the current culture.
                                // A null entity list makes the null-conditional result null, which
                                // the == true test turns into no match. After a match, the same
                                // conditions 5 and 6 decide.
                                if (_DiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == 5)
                                    {
                                        if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                            {
                                                UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                            };
                                        }
                                    }
                                    else if (_DiscountDefinition.ConditionIdFK == 6)
                                    {
                                        if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                            {
                                                UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                            };
                                        }
                                    }
                                }
                            }
                        }
                        else if (_DiscountDefinition.DiscountTypeIdFK == 0)
                        {
                            // Type 0 treats DiscountAmountOrPercent as a percentage of the unit
                            // price.
                            if (_DiscountDefinition.AppliesToIdFK == 0)
                            {
                                // For example, a unit price of 12.00 and a percent of 15 give
                                // 12.00 / 100 × 15 = 1.80 per unit.
                                _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                {
                                    UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                };
                            }
                            else if (_DiscountDefinition.AppliesToIdFK == 2)
                            {
                                if (_DiscountDefinition.ConditionIdFK == 5)
                                {
                                    // Although condition 5 tests the whole line value, the
                                    // percentage is still taken of the unit price only, so the
                                    // discount is per unit.
                                    if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                        {
                                            UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                        };
                                    }
                                }
                                else if (_DiscountDefinition.ConditionIdFK == 6)
                                {
                                    if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                        {
                                            UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                        };
                                    }
                                }
                            }
                            else if (_DiscountDefinition.AppliesToIdFK == 1)
                            {
                                // Same entity test as for type 1; a definition listing other items
                                // is passed over for this line.
                                if (_DiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == 5)
                                    {
                                        if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                            {
                                                UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                            };
                                        }
                                    }
                                    else if (_DiscountDefinition.ConditionIdFK == 6)
                                    {
                                        if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                            {
                                                UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                            };
                                        }
                                    }
                                }
                            }
                        }
                        else if (_DiscountDefinition.DiscountTypeIdFK == 2)
                        {
                            // Type 2 sets the per-unit discount to the unit price minus
                            // DiscountAmountOrPercent. For example, a price of 12.00 and an amount
                            // of 10.00 give a discount of 2.00; when it is the only match, the
                            // taxable unit price becomes 10.00.
                            if (_DiscountDefinition.AppliesToIdFK == 0)
                            {
                                _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                {
                                    UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                };
                            }
                            else if (_DiscountDefinition.AppliesToIdFK == 2)
                            {
                                // The threshold checks mirror those of types 1 and 0; only the
                                // amount formula differs.
                                if (_DiscountDefinition.ConditionIdFK == 5)
                                {
                                    if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                        {
                                            UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                        };
                                    }
                                }
                                else if (_DiscountDefinition.ConditionIdFK == 6)
                                {
                                    if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                    {
                                        _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                        {
                                            UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                        };
                                    }
                                }
                            }
                            else if (_DiscountDefinition.AppliesToIdFK == 1)
                            {
                                if (_DiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                {
                                    if (_DiscountDefinition.ConditionIdFK == 5)
                                    {
                                        if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                            {
                                                UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                            };
                                        }
                                    }
                                    else if (_DiscountDefinition.ConditionIdFK == 6)
                                    {
                                        if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _DiscountDefinitionSold = new VMDiscountDefinitionSold(_DiscountDefinition)
                                            {
                                                UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount)
                                            };
                                        }
                                    }
                                }
                            }
                        }

                        // Only matched definitions are recorded, so the list shows exactly which
                        // definitions contributed to the sum.
                        if (_DiscountDefinitionSold != null)
                        {
                            _ItemSold.AppliedDiscountRuleList.Add(_DiscountDefinitionSold);
                            // The running sum is rounded after each addition. Math.Round on a
                            // decimal with a digit count rounds midpoints to even, so with two
                            // digits 0.125 becomes 0.12 and 0.135 becomes 0.14.
                            _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + _DiscountDefinitionSold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                        }
                    }
                }
                else
                {
                    // For customized lines no entries are added or removed; an empty list falls
                    // through to the final step, which sets the discount to zero.
                    if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
                    {
                        // The sum is rebuilt from the recalculated entries, so a total left from
                        // an earlier call is not carried over.
                        _ItemSold.PriceDiscountAmount = 0.0M;
                        foreach (VMDiscountDefinitionSold _DiscountDefinitionSold in _ItemSold.AppliedDiscountRuleList)
                        {
                            // The definition stored on each entry is reused as it is; nothing is
                            // reread from the cache in this branch.
                            var _DiscountDefinition = _DiscountDefinitionSold.DiscountDefinition;

                            // Entries whose definition id is -1 or -2 skip the date check and are
                            // always recalculated. Others must be inside their date and weekday
                            // window. An entry outside its window stays listed, keeps its previous
                            // UnitDiscountAmountCalculated and adds nothing to the sum.
                            if (_DiscountDefinition.DiscountDefinitionIdPK == -1 || _DiscountDefinition.DiscountDefinitionIdPK == -2 || DateTime.Now.IsDateTimeInRange(_DiscountDefinition.StartedAt, _DiscountDefinition.EndedAt, _DiscountDefinition.SundayOn, _DiscountDefinition.MondayOn, _DiscountDefinition.TuesdayOn, _DiscountDefinition.WednesdayOn, _DiscountDefinition.ThursdayOn, _DiscountDefinition.FridayOn, _DiscountDefinition.SaturdayOn))
                            {
                                // Only types 1 and 0 are recomputed here. The amount is cleared
                                // first, so an entry of any other type, or one whose condition is
                                // no longer met, adds nothing below.
                                _DiscountDefinitionSold.UnitDiscountAmountCalculated = 0.0M;
                                // Same fixed-amount rules as in the rebuild branch, written onto
                                // the existing entry instead of creating a new one.
                                if (_DiscountDefinition.DiscountTypeIdFK == 1)
                                {
                                    if (_DiscountDefinition.AppliesToIdFK == 0)
                                    {
                                        _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                    else if (_DiscountDefinition.AppliesToIdFK == 2)
                                    {
                                        if (_DiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                            {
                                                _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                        else if (_DiscountDefinition.ConditionIdFK == 6)
                                        {
                                            if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                            {
                                                _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                    else if (_DiscountDefinition.AppliesToIdFK == 1)
                                    {
                                        // The match uses the current item id and entity list. If
                                        // either has changed, the entry's amount stays zero while
                                        // the entry remains listed.
                                        if (_DiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                        {
                                            if (_DiscountDefinition.ConditionIdFK == 5)
                                            {
                                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                                {
                                                    _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                            else if (_DiscountDefinition.ConditionIdFK == 6)
                                            {
                                                if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                                {
                                                    _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (_DiscountDefinition.DiscountTypeIdFK == 0)
                                {
                                    // The percentage uses the current unit price, so a price
                                    // change since the entry was added is reflected. For example,
                                    // 15 percent of a new price of 14.00 gives 2.10.
                                    if (_DiscountDefinition.AppliesToIdFK == 0)
                                    {
                                        _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                    else if (_DiscountDefinition.AppliesToIdFK == 2)
                                    {
                                        if (_DiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                            {
                                                _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                        else if (_DiscountDefinition.ConditionIdFK == 6)
                                        {
                                            // Quantity is read at call time, so lowering it below
                                            // MaxLimit leaves this entry's amount at zero.
                                            if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                            {
                                                _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                    else if (_DiscountDefinition.AppliesToIdFK == 1)
                                    {
                                        if (_DiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) == true)
                                        {
                                            if (_DiscountDefinition.ConditionIdFK == 5)
                                            {
                                                if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                                {
                                                    _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                            else if (_DiscountDefinition.ConditionIdFK == 6)
                                            {
                                                if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                                {
                                                    _DiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_ItemSold.PricePerUnit / 100.0M * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Every entry that passed the date check adds its per-unit amount
                                // as recalculated above.
                                if (_DiscountDefinitionSold != null)
                                    _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + _DiscountDefinitionSold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }
            }

            // Runs for every path that passed the null check, including skipped rules and
            // customized lines. A non-empty list keeps the summed discount, and an empty one
            // forces it to zero.
            if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
            {
                _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // For example, a price of 12.00 with a discount of 1.80 gives a taxable unit price
                // of 10.20. The net unit price is set equal to it.
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit - _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
            }
            else
            {
                // No entries means no discount, even if a value was left from an earlier call or
                // kept because rules were skipped.
                _ItemSold.PriceDiscountAmount = 0.0M;
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
            }

            // Each total multiplies by quantity and is rounded on its own. Continuing the example
            // with quantity 3: subtotal 36.00, total discount 5.40, taxable subtotal 30.60 and
            // total 30.60. ItemTotal always equals ItemTaxableSubTotal because the net and taxable
            // unit prices are equal. With a fractional quantity, subtotal minus total discount can
            // differ from the taxable subtotal by one rounding unit.
            _ItemSold.ItemSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalDiscount = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);
            // Reached on every path except the missing-item exit, so the caller gets the default
            // code whether or not any discount applied.
            return _ReturnValue;
        }
    }
}

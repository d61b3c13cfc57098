/*
 * Works out the per-unit discount for one sold sale-order line and then fills in that line's unit
 * prices and totals. Discount rules are evaluated only when the order has no applied coupons and
 * the item does not skip discount rules. When they run, a line with customized rules re-prices
 * only the rules already in its AppliedDiscountRuleList. Any other line asks
 * GetSaleOrderItemFilteredDiscountRules for candidate definitions and appends an applied entry for
 * each one that matches. Each rule is tested against its date and weekday window, its discount
 * type, what it applies to and a subtotal or quantity condition, and matched per-unit amounts are
 * summed into PriceDiscountAmount. The closing block turns that sum into taxable and net unit
 * prices and multiplies them by the quantity, rounding every step to
 * CLocale.DigitsAfterDecimalInAmount.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {

        /// <summary>
        /// Mutates _ItemSold in place and reports through the returned code instead of throwing for
        /// a missing line or item. _SaleOrder is optional and is read only for its coupon list.
        /// Passing null lets the discount rules run as if the order carried no coupons.
        /// </summary>
        public enReturnCode ApplySaleOrderItemDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder = null)
        {
            // Stays Success on every path past the argument check below, since no later step
            // assigns it again.
            enReturnCode enReturnCode = enReturnCode.Success;
            // Both the line and its Item are dereferenced throughout, through SkipDiscountRules,
            // ItemIdPK and the advanced-option test. If either is null, the call ends here before
            // any price or total on the line is touched.
            if (_ItemSold == null || _ItemSold.Item == null)
            {
                // Assigns and returns in one expression. No price or total field is recalculated
                // for this case, so the caller sees the line exactly as it passed it in.
                return enReturnCode = enReturnCode.ItemSoldArgumentException;
            }

            // Every rule test and every total below works from this one captured unit price, the
            // edited price rather than any discounted one. Because of this, stacked rules do not
            // compound. A 1.00 amount rule and a 10 percent rule on 20.00 are each worked out from
            // 20.00, giving 3.00 off whatever order they come in.
            Decimal _ItemPrice = _ItemSold.EditedPricePerUnit;

            // Created when missing, so the Add on the filtered path and the Count tests further
            // down never meet a null list.
            if (_ItemSold.AppliedDiscountRuleList == null)
            {
                _ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            }

            // Rules run only when the order has no applied coupons and the item's
            // SkipDiscountRules is null or zero. If either gate blocks, no rule is evaluated. The
            // totals block at the end still runs, using whatever PriceDiscountAmount and
            // AppliedDiscountRuleList the line already holds.
            if (!(_SaleOrder != null && _SaleOrder.AppliedDiscountCouponsList?.Count > 0)
                && !(_ItemSold.Item.SkipDiscountRules != null && _ItemSold.Item.SkipDiscountRules != 0)
                )
            {
                // A nonzero HasCustomizedDiscountRules means the line keeps its own chosen rules;
                // null counts as off. On this path those rules are only re-priced, and none are
                // added or removed. Otherwise fresh definitions are fetched and matched in the
                // else branch.
                if (_ItemSold.HasCustomizedDiscountRules != null && _ItemSold.HasCustomizedDiscountRules != 0)
                {
                    // With an empty list nothing is re-priced and PriceDiscountAmount is left as
                    // it was. The totals block then takes its else branch and sets the discount to
                    // zero.
                    if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
                    {
                        // Cleared once before the loop, so the sum built below holds only the
                        // rules that pass this call's window test.
                        _ItemSold.PriceDiscountAmount = 0.00M;
                        // Walks the entries in their stored order. Only their calculated amounts
                        // change; the list itself is not modified while looping.
                        // DiscountDefinition is read without a null check, so every kept entry
                        // must carry its definition.
                        foreach (VMDiscountDefinitionSold _AppliedDiscountRule in _ItemSold.AppliedDiscountRuleList)
                        {
                            VMDiscountDefinitions _AppliedDiscountDefinition = _AppliedDiscountRule.DiscountDefinition;

                            // Rules with id -1 or -2 skip the date and weekday window and are
                            // always recalculated. Every other kept rule counts only while
                            // DateTime.Now is inside its window.
                            if (_AppliedDiscountDefinition.DiscountDefinitionIdPK == -1
                            || _AppliedDiscountDefinition.DiscountDefinitionIdPK == -2
                            ||
                                AppContextExtensionMethods.IsDateTimeInRange(DateTime.Now, _AppliedDiscountDefinition.StartedAt, _AppliedDiscountDefinition.EndedAt,
                                _AppliedDiscountDefinition.SundayOn, _AppliedDiscountDefinition.MondayOn, _AppliedDiscountDefinition.TuesdayOn,
                                _AppliedDiscountDefinition.WednesdayOn, _AppliedDiscountDefinition.ThursdayOn, _AppliedDiscountDefinition.FridayOn,
                                _AppliedDiscountDefinition.SaturdayOn)
                                )
                            {
                                // Only entries inside their window are cleared here. An entry
                                // outside its window keeps the amount left on it by an earlier
                                // call, but that amount is not added to PriceDiscountAmount this
                                // time.
                                _AppliedDiscountRule.UnitDiscountAmountCalculated = 0.00M;
                                // Type 1 takes a fixed amount off each unit, and type 0 below
                                // takes a percentage of the unit price. This path has branches for
                                // these two types only.
                                if (_AppliedDiscountDefinition.DiscountTypeIdFK == 1)        //Amount
                                {
                                    // All items: no condition and no membership test is made, so
                                    // the rule applies to every line that reaches it.
                                    if (_AppliedDiscountDefinition.AppliesToIdFK == 0)       //All items
                                    {
                                        // The configured amount is rounded with Math.Round's
                                        // default to-even rule. With two digits, 1.255 becomes
                                        // 1.26 and 1.245 becomes 1.24.
                                        _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                    else if (_AppliedDiscountDefinition.AppliesToIdFK == 2)  //Categories
                                    {
                                        // For categories, the only test made here is the
                                        // condition. Condition 5 compares the line subtotal with
                                        // MaxLimit and condition 6 compares the quantity with it.
                                        // Any other condition value leaves the amount at zero.
                                        if (_AppliedDiscountDefinition.ConditionIdFK == 5)
                                        {
                                            // Subtotal test on the undiscounted edited price. For
                                            // example, 12.50 times 4 rounds to 50.00, which meets
                                            // a MaxLimit of 50.00 because the comparison is
                                            // inclusive.
                                            if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _AppliedDiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }//subtotal
                                        else if (_AppliedDiscountDefinition.ConditionIdFK == 6)
                                        {
                                            // Quantity test, also inclusive: 3 units meet a
                                            // MaxLimit of 3, while 2 units do not. MaxLimit holds
                                            // a money threshold under condition 5 and a unit count
                                            // under condition 6.
                                            if (_ItemSold.QuantitySold >= _AppliedDiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                    else if (_AppliedDiscountDefinition.AppliesToIdFK == 1)  //Specific items
                                    {
                                        // The item matches when any entry's DiscountEntityIdFK
                                        // equals its ItemIdPK, ignoring case. A null
                                        // DiscountEntities list counts as no match, so the rule
                                        // adds zero.
                                        if (_AppliedDiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                                        {
                                            // Same subtotal and quantity conditions as for
                                            // categories, checked only after the item id has
                                            // matched.
                                            if (_AppliedDiscountDefinition.ConditionIdFK == 5)
                                            {
                                                if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _AppliedDiscountDefinition.MaxLimit)
                                                {
                                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }//subtotal
                                            else if (_AppliedDiscountDefinition.ConditionIdFK == 6)
                                            {
                                                if (_ItemSold.QuantitySold >= _AppliedDiscountDefinition.MaxLimit)
                                                {
                                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                        }
                                    }
                                    else if (_AppliedDiscountDefinition.AppliesToIdFK == 3)  //Advanced options
                                    {
                                        // The advanced-option test is delegated to the options
                                        // object. Null options count as not applicable, leaving
                                        // the amount at zero.
                                        if (_AppliedDiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
                                        {
                                            if (_AppliedDiscountDefinition.ConditionIdFK == 5)
                                            {
                                                if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _AppliedDiscountDefinition.MaxLimit)
                                                {
                                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }//subtotal
                                            else if (_AppliedDiscountDefinition.ConditionIdFK == 6)
                                            {
                                                if (_ItemSold.QuantitySold >= _AppliedDiscountDefinition.MaxLimit)
                                                {
                                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (_AppliedDiscountDefinition.DiscountTypeIdFK == 0)   //Percent
                                {
                                    // Same target and condition tests as the amount branch above,
                                    // but the per-unit amount is a share of the edited price.
                                    if (_AppliedDiscountDefinition.AppliesToIdFK == 0)       //All items
                                    {
                                        // Per-unit percentage of the edited price: 20.00 / 100 *
                                        // 15 = 3.00. The division is decimal, so 19.99 / 100 * 15
                                        // = 2.9985, which rounds to 3.00 with two digits.
                                        _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                    else if (_AppliedDiscountDefinition.AppliesToIdFK == 2)  //Categories
                                    {
                                        if (_AppliedDiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _AppliedDiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }//subtotal
                                        else if (_AppliedDiscountDefinition.ConditionIdFK == 6)
                                        {
                                            if (_ItemSold.QuantitySold >= _AppliedDiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                    else if (_AppliedDiscountDefinition.AppliesToIdFK == 1)  //Specific items
                                    {
                                        // Percent rules for specific items use the same
                                        // case-insensitive id match before the condition is
                                        // tested.
                                        if (_AppliedDiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                                        {
                                            if (_AppliedDiscountDefinition.ConditionIdFK == 5)
                                            {
                                                if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _AppliedDiscountDefinition.MaxLimit)
                                                {
                                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }//subtotal
                                            else if (_AppliedDiscountDefinition.ConditionIdFK == 6)
                                            {
                                                if (_ItemSold.QuantitySold >= _AppliedDiscountDefinition.MaxLimit)
                                                {
                                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                        }
                                    }
                                    else if (_AppliedDiscountDefinition.AppliesToIdFK == 3)  //Advanced options
                                    {
                                        // As in the amount branch, null advanced options mean the
                                        // percentage is not applied.
                                        if (_AppliedDiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
                                        {
                                            if (_AppliedDiscountDefinition.ConditionIdFK == 5)
                                            {
                                                if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _AppliedDiscountDefinition.MaxLimit)
                                                {
                                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }//subtotal
                                            else if (_AppliedDiscountDefinition.ConditionIdFK == 6)
                                            {
                                                if (_ItemSold.QuantitySold >= _AppliedDiscountDefinition.MaxLimit)
                                                {
                                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _AppliedDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                                }
                                            }
                                        }
                                    }
                                }

                                // _AppliedDiscountRule comes from the list itself here, so it is
                                // non-null whenever the window test passes. A rule whose type,
                                // target or condition matched no branch adds zero, as its amount
                                // is cleared before the branches.
                                if (_AppliedDiscountRule != null)
                                {
                                    // Adds to PriceDiscountAmount, which is set to zero before
                                    // this loop, so only the amounts of this call are summed.
                                    _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + _AppliedDiscountRule.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                                }

                            }
                        }
                    }
                }
                else
                {
                    // Candidate definitions come from this helper. Count is read with no null
                    // check, so the helper must return a list, though it may be empty. Each
                    // returned definition is still tested below against its window, type, target
                    // and condition.
                    List<VMDiscountDefinitions> _DiscountDefinitions = GetSaleOrderItemFilteredDiscountRules(_ItemSold);

                    // Walks the definitions in list order and appends matches in that same order.
                    // Every match adds to the discount, so rules stack rather than the single best
                    // one winning.
                    for (int _Index = 0; _Index < _DiscountDefinitions.Count; _Index++)
                    {
                        VMDiscountDefinitions _DiscountDefinition = _DiscountDefinitions[_Index];

                        // Unlike the customized path, no id is exempt from the window here. A
                        // definition outside its dates or weekdays is skipped, and nothing is
                        // added to the line for it.
                        if (AppContextExtensionMethods.IsDateTimeInRange(DateTime.Now, _DiscountDefinition.StartedAt, _DiscountDefinition.EndedAt,
                            _DiscountDefinition.SundayOn, _DiscountDefinition.MondayOn, _DiscountDefinition.TuesdayOn,
                            _DiscountDefinition.WednesdayOn, _DiscountDefinition.ThursdayOn, _DiscountDefinition.FridayOn,
                            _DiscountDefinition.SaturdayOn))
                        {
                            // Stays null unless one branch below matches. A null entry means the
                            // definition is dropped for this line.
                            VMDiscountDefinitionSold _AppliedDiscountRule = null;

                            // Three types are handled on this path: 1 for an amount, 0 for a
                            // percent and 2 for a unit price. Any other type leaves the entry
                            // null.
                            if (_DiscountDefinition.DiscountTypeIdFK == 1)        //Amount
                            {
                                if (_DiscountDefinition.AppliesToIdFK == 0)       //All items
                                {
                                    // An applied entry is built from the definition only when it
                                    // matches, so unmatched definitions never enter
                                    // AppliedDiscountRuleList.
                                    _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 2)  //Categories
                                {
                                    // As on the customized path, condition 5 tests the subtotal
                                    // and condition 6 tests the quantity, both inclusively against
                                    // MaxLimit. Any other condition value creates no entry.
                                    if (_DiscountDefinition.ConditionIdFK == 5)
                                    {
                                        // The subtotal uses the undiscounted edited price, so
                                        // rules matched earlier in this loop do not lower it. A
                                        // rule with MaxLimit 50.00 still fires on 12.50 × 4 after
                                        // another rule has matched.
                                        if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                        {
                                            _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                            _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }//subtotal
                                    else if (_DiscountDefinition.ConditionIdFK == 6)
                                    {
                                        if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                            _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 1)  //Specific items
                                {
                                    // Case-insensitive match of the item id against the
                                    // definition's entities. A null entity list means no entry is
                                    // created.
                                    if (_DiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                                    {
                                        if (_DiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }//subtotal
                                        else if (_DiscountDefinition.ConditionIdFK == 6)
                                        {
                                            if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 3)  //Advanced options
                                {
                                    // Null advanced options mean the rule does not apply to this
                                    // item, and no entry is created.
                                    if (_DiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
                                    {
                                        if (_DiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }//subtotal
                                        else if (_DiscountDefinition.ConditionIdFK == 6)
                                        {
                                            if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (_DiscountDefinition.DiscountTypeIdFK == 0)   //Percent
                            {
                                // Percent type: the per-unit discount is the given share of the
                                // edited price. For example, 8 percent of 25.00 is 2.00.
                                if (_DiscountDefinition.AppliesToIdFK == 0)       //All items
                                {
                                    _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 2)  //Categories
                                {
                                    if (_DiscountDefinition.ConditionIdFK == 5)
                                    {
                                        if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                        {
                                            _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                            _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }//subtotal
                                    else if (_DiscountDefinition.ConditionIdFK == 6)
                                    {
                                        if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                            _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 1)  //Specific items
                                {
                                    // Same case-insensitive entity match as the amount branch; the
                                    // percentage is taken only after the item matches and its
                                    // condition holds.
                                    if (_DiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                                    {
                                        if (_DiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }//subtotal
                                        else if (_DiscountDefinition.ConditionIdFK == 6)
                                        {
                                            if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 3)  //Advanced options
                                {
                                    if (_DiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
                                    {
                                        if (_DiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }//subtotal
                                        else if (_DiscountDefinition.ConditionIdFK == 6)
                                        {
                                            if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round((_ItemPrice / 100) * _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (_DiscountDefinition.DiscountTypeIdFK == 2)   //Unit Price
                            {
                                // Unit price type: DiscountAmountOrPercent is the price each unit
                                // should sell at, and the discount is the gap between that price
                                // and the edited price.
                                if (_DiscountDefinition.AppliesToIdFK == 0)       //All items
                                {
                                    _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                    // For example, an edited price of 20.00 and a unit price of
                                    // 17.50 give a discount of 2.50. If this is the only rule, the
                                    // taxable unit price ends at 17.50.
                                    _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_ItemPrice - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 2)  //Categories
                                {
                                    // The unit price type uses the same target and condition tests
                                    // as the other two types; only the amount formula differs.
                                    if (_DiscountDefinition.ConditionIdFK == 5)
                                    {
                                        if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                        {
                                            _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                            _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_ItemPrice - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }//subtotal
                                    else if (_DiscountDefinition.ConditionIdFK == 6)
                                    {
                                        if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                        {
                                            _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                            _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_ItemPrice - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 1)  //Specific items
                                {
                                    if (_DiscountDefinition.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false)
                                    {
                                        if (_DiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_ItemPrice - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }//subtotal
                                        else if (_DiscountDefinition.ConditionIdFK == 6)
                                        {
                                            if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_ItemPrice - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                }
                                else if (_DiscountDefinition.AppliesToIdFK == 3)  //Advanced options
                                {
                                    if (_DiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
                                    {
                                        if (_DiscountDefinition.ConditionIdFK == 5)
                                        {
                                            if (Math.Round(_ItemPrice * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_ItemPrice - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }//subtotal
                                        else if (_DiscountDefinition.ConditionIdFK == 6)
                                        {
                                            if (_ItemSold.QuantitySold >= _DiscountDefinition.MaxLimit)
                                            {
                                                _AppliedDiscountRule = new VMDiscountDefinitionSold(_DiscountDefinition);
                                                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_ItemPrice - _DiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                            }
                                        }
                                    }
                                }
                            }

                            // Only matched definitions reach here. For example, a 10 percent rule
                            // worth 2.00 and a 1.00 amount rule on 20.00 leave the line with two
                            // new entries and 3.00 off per unit.
                            if (_AppliedDiscountRule != null)
                            {
                                _ItemSold.AppliedDiscountRuleList.Add(_AppliedDiscountRule);
                                // Rounded after each addition, so the running sum stays at the
                                // locale's number of digits.
                                _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + _AppliedDiscountRule.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }
            }

            // The test looks at the list, not the amount. A line that holds entries from an
            // earlier call keeps its discount even when this call skipped the rules because of
            // coupons or SkipDiscountRules.
            if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
            {
                // On the filtered path PriceDiscountAmount is not reset. A second call on the same
                // line adds each rule's amount again on top of the earlier total, unless the
                // caller clears it first.
                _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The taxable unit price is the edited price minus the summed per-unit discount,
                // so 20.00 minus 3.00 gives 17.00.
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemPrice - _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The net unit price equals the taxable unit price; no tax is added in this
                // method.
                _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
            }
            else
            {
                // With no applied entries, any discount the line held is cleared and the full
                // edited price becomes taxable.
                _ItemSold.PriceDiscountAmount = 0.00M;
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemPrice, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
            }

            // Line totals multiply the quantity by unit values that are already rounded. With
            // price 20.00, quantity 3 and 3.00 off per unit, the subtotal is 60.00, the total
            // discount 9.00, the taxable subtotal 51.00 and the total 51.00.
            _ItemSold.ItemSubTotal = Math.Round(_ItemSold.QuantitySold * (_ItemPrice), CLocale.DigitsAfterDecimalInAmount);
            // Because the unit discount is rounded before multiplying, 3 units at a computed 0.333
            // off count as 3 times 0.33 = 0.99, not 1.00.
            _ItemSold.ItemTotalDiscount = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            // ItemTotal matches ItemTaxableSubTotal here, since PriceNetPerUnit was set equal to
            // PriceTaxableAmount just above.
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            // Success is returned whether or not any rule matched, and also when the coupon or
            // skip gate blocked the rules.
            return enReturnCode;
        }

    }
}

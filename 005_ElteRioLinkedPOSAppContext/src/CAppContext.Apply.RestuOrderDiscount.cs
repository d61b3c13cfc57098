/*
 * Computes order-level discounts and earned coupons for a restaurant order (VMRestuOrder) by
 * mutating the order object in place and returning E_110_NO_VALUE for a null order or OK
 * otherwise. ApplyRestuOrderDiscountRules adds invoice discount amounts into OrderDiscountAmount,
 * subtracts the total from OrderTaxableSubTotal and sets OrderTotal equal to the new subtotal.
 * ApplyRestuOrderLoyaltyDiscountRules then adds the loyalty discount on top and subtracts only its
 * own share, so it expects the invoice step to have run first on the same order.
 * ApplyRestuOrderDiscountCouponRules leaves totals alone and appends coupons earned from
 * GrandTotal or QuantitySold to EarnedDiscountCouponsList. All three round every money value with
 * Math.Round to CLocale.DigitsAfterDecimalInAmount, which uses banker's rounding, so 2.345 becomes
 * 2.34 at two digits.
 */
#region Using Directives

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.Exceptions;
#endregion


namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : ElteRio.Common.CDisposable, ILinkedPOS, IElteRio
    {
        #region Declarations

        /// <summary>
        /// Has two modes chosen by HasCustomizedDiscountRules: when it is null or 0, rules are
        /// picked fresh from the cached invoice definitions and appended; otherwise the rules
        /// already on the order are re-priced against its current subtotal and quantity. In both
        /// modes each amount is added to the existing OrderDiscountAmount rather than replacing it.
        /// The final block then turns the accumulated discount into the subtotal and total.
        /// </summary>
        public enReturnCode ApplyRestuOrderDiscountRules(VMRestuOrder _RestuOrder)
        {
            // Single exit value, so the null case and the normal path share one return statement.
            enReturnCode result;
            if (_RestuOrder == null)
            {
                // A null order is reported through the return code; nothing is read or changed.
                result = enReturnCode.E_110_NO_VALUE;
            } else
            {
                // Null counts the same as 0, so an order whose flag was never set is treated as
                // having no customized rules and gets automatic evaluation.
                if (!_RestuOrder.HasCustomizedDiscountRules.HasValue || _RestuOrder.HasCustomizedDiscountRules == 0)
                {
                    // Walks Cache.InvoiceDiscountDefinations with an explicit List enumerator,
                    // which behaves like a foreach over that list.
                    List<VMDiscountDefinitions>.Enumerator enumerator = this.Cache.InvoiceDiscountDefinations.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        VMDiscountDefinitions current = enumerator.Current;
                        // Passes the local current time, the definition's start and end, and its
                        // seven weekday flags to IsDateTimeInRange. Only definitions it accepts
                        // are priced; the others are skipped without touching the order.
                        if (DateTime.Now.IsDateTimeInRange(current.StartedAt, current.EndedAt, current.SundayOn, current.MondayOn, current.TuesdayOn, current.WednesdayOn, current.ThursdayOn, current.FridayOn, current.SaturdayOn))
                        {
                            // Stays null unless one of the branches below matches, and only a
                            // non-null result is added to the order. This leaves out unknown type,
                            // target or condition values, and thresholds that were not reached.
                            VMDiscountDefinitionSold vmdiscountDefinitionSold = null;
                            // DiscountTypeIdFK 1 uses DiscountAmountOrPercent as a fixed amount.
                            // The else branch for 0 treats it as a percentage of
                            // OrderTaxableSubTotal. AppliesToIdFK 0 applies without any condition,
                            // while 2 depends on ConditionIdFK: 3 compares the subtotal with
                            // MaxLimit and 4 compares the quantity sold.
                            if (current.DiscountTypeIdFK == 1)
                            {
                                if (current.AppliesToIdFK == 0)
                                {
                                    vmdiscountDefinitionSold = new VMDiscountDefinitionSold(current);
                                    // Fixed amount, unconditional: a definition of 5.005 at two
                                    // digits becomes 5.00 under banker's rounding.
                                    vmdiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(current.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (current.AppliesToIdFK == 2)
                                {
                                    // Condition 3 is a subtotal threshold, inclusive: with
                                    // MaxLimit 100, a subtotal of exactly 100 qualifies. The two
                                    // checks are separate ifs, but a definition has only one
                                    // ConditionIdFK, so at most one of them can fire.
                                    if (current.ConditionIdFK == 3 && _RestuOrder.OrderTaxableSubTotal >= current.MaxLimit)
                                    {
                                        vmdiscountDefinitionSold = new VMDiscountDefinitionSold(current);
                                        vmdiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(current.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                    // Condition 4 is a quantity threshold, also inclusive: with
                                    // MaxLimit 3, selling 3 items qualifies.
                                    if (current.ConditionIdFK == 4 && _RestuOrder.QuantitySold >= current.MaxLimit)
                                    {
                                        vmdiscountDefinitionSold = new VMDiscountDefinitionSold(current);
                                        vmdiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(current.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                            else if (current.DiscountTypeIdFK == 0)
                            {
                                // Percentage branch. The subtotal used here is the value from
                                // before this call, because the subtotal is changed only after the
                                // loop ends, so several percentage rules are all based on the same
                                // pre-discount figure.
                                if (current.AppliesToIdFK == 0)
                                {
                                    vmdiscountDefinitionSold = new VMDiscountDefinitionSold(current);
                                    // Worked example: subtotal 200 and 7.5 percent give 200 / 100
                                    // * 7.5 = 15.00. Dividing by 100 before multiplying keeps the
                                    // percentage in the same units as DiscountAmountOrPercent.
                                    vmdiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * current.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (current.AppliesToIdFK == 2)
                                {
                                    // Same subtotal threshold as the fixed branch, but here the
                                    // discount is a percentage of that same subtotal.
                                    if (current.ConditionIdFK == 3)
                                    {
                                        if (_RestuOrder.OrderTaxableSubTotal >= current.MaxLimit)
                                        {
                                            vmdiscountDefinitionSold = new VMDiscountDefinitionSold(current);
                                            vmdiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * current.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                    }
                                    else if (current.ConditionIdFK == 4 && _RestuOrder.QuantitySold >= current.MaxLimit)
                                    {
                                        vmdiscountDefinitionSold = new VMDiscountDefinitionSold(current);
                                        vmdiscountDefinitionSold.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * current.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }
                            }
                            // Only a matched rule is recorded. It goes into
                            // AppliedInvoiceDiscountRuleList so that later calls with customized
                            // rules can re-price it.
                            if (vmdiscountDefinitionSold != null)
                            {
                                // Assumes AppliedInvoiceDiscountRuleList already exists; the
                                // null-conditional check used further down is not applied here.
                                _RestuOrder.AppliedInvoiceDiscountRuleList.Add(vmdiscountDefinitionSold);
                                // Accumulates on top of whatever OrderDiscountAmount held on
                                // entry. With a fixed 10 and a 5 percent rule on a 200 subtotal,
                                // the total grows by 10 + 10 = 20.
                                _RestuOrder.OrderDiscountAmount = Math.Round(_RestuOrder.OrderDiscountAmount + vmdiscountDefinitionSold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }
                else if (_RestuOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                {
                    // Re-prices rules already attached to the order. None are added or removed
                    // here, so a rule that no longer qualifies stays in the list with an amount of
                    // 0.
                    List<VMDiscountDefinitionSold>.Enumerator enumerator = _RestuOrder.AppliedInvoiceDiscountRuleList.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        VMDiscountDefinitionSold current = enumerator.Current;
                        // Works from the definition stored on the applied rule, not the cached
                        // copy, so cache changes do not reach rules that are already attached.
                        VMDiscountDefinitions discountDefinition = current.DiscountDefinition;
                        // Only the end date is checked here; start date and weekday flags are not
                        // consulted. A rule that has ended is skipped, and its stored amount is
                        // neither recomputed nor added.
                        if (!(discountDefinition.EndedAt < CDT.GetCurrentDateTime()))
                        {
                            // Same type, target and condition matrix as the automatic branch. Here
                            // a threshold that is not met writes 0 into the rule instead of
                            // leaving it out.
                            if (discountDefinition.DiscountTypeIdFK == 1)
                            {
                                if (discountDefinition.AppliesToIdFK == 0)
                                {
                                    current.UnitDiscountAmountCalculated = Math.Round(discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (discountDefinition.AppliesToIdFK == 2)
                                {
                                    // Subtotal threshold for a fixed amount: with MaxLimit 100, a
                                    // subtotal of 99.99 gives 0 and a subtotal of 100 gives the
                                    // full amount.
                                    if (discountDefinition.ConditionIdFK == 3)
                                    {
                                        if (_RestuOrder.OrderTaxableSubTotal >= discountDefinition.MaxLimit)
                                        {
                                            current.UnitDiscountAmountCalculated = Math.Round(discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                        else
                                        {
                                            // Zeroing keeps an amount priced earlier from being
                                            // added again once the order drops below the
                                            // threshold.
                                            current.UnitDiscountAmountCalculated = 0m;
                                        }
                                    }
                                    // A separate if, not an else if. Since ConditionIdFK holds one
                                    // value, only one of the blocks at 106 and 117 runs.
                                    if (discountDefinition.ConditionIdFK == 4)
                                    {
                                        if (_RestuOrder.QuantitySold >= discountDefinition.MaxLimit)
                                        {
                                            current.UnitDiscountAmountCalculated = Math.Round(discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                        else
                                        {
                                            current.UnitDiscountAmountCalculated = 0m;
                                        }
                                    }
                                }
                            }
                            else if (discountDefinition.DiscountTypeIdFK == 0)
                            {
                                if (discountDefinition.AppliesToIdFK == 0)
                                {
                                    // Unconditional percentage, recomputed from the current
                                    // subtotal. If the subtotal has already been reduced by an
                                    // earlier run, the percentage applies to that reduced figure.
                                    current.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                                else if (discountDefinition.AppliesToIdFK == 2)
                                {
                                    if (discountDefinition.ConditionIdFK == 3)
                                    {
                                        if (_RestuOrder.OrderTaxableSubTotal >= discountDefinition.MaxLimit)
                                        {
                                            current.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                        else
                                        {
                                            // Below the subtotal threshold, the percentage rule
                                            // contributes nothing but stays on the order.
                                            current.UnitDiscountAmountCalculated = 0m;
                                        }
                                    }
                                    else if (discountDefinition.ConditionIdFK == 4)
                                    {
                                        if (_RestuOrder.QuantitySold >= discountDefinition.MaxLimit)
                                        {
                                            current.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                        }
                                        else
                                        {
                                            current.UnitDiscountAmountCalculated = 0m;
                                        }
                                    }
                                }
                            }
                            if (current != null)
                            {
                                // Adds the recomputed amount, including a zero, to the running
                                // discount. For a combination not listed above,
                                // UnitDiscountAmountCalculated keeps its previous value and that
                                // value is added.
                                _RestuOrder.OrderDiscountAmount = Math.Round(_RestuOrder.OrderDiscountAmount + current.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }
                    }
                }
                // The choice depends on whether the list has entries at all, not on whether this
                // call added any. Rules from earlier calls therefore still cause the subtraction.
                if (_RestuOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
                {
                    // Worked example: subtotal 200 and accumulated discount 20 give a subtotal of
                    // 180 and a total of 180. OrderTotal is set equal to the discounted subtotal,
                    // and nothing else is added to it in this method.
                    _RestuOrder.OrderDiscountAmount = Math.Round(_RestuOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                    // After this line OrderTaxableSubTotal is the discounted value. Any later step
                    // that needs the original subtotal has to take it from somewhere else.
                    _RestuOrder.OrderTaxableSubTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal - _RestuOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                    _RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                }
                else
                {
                    // With no applied rules, any discount accumulated earlier on the order is
                    // discarded and the subtotal is only rounded.
                    _RestuOrder.OrderDiscountAmount = 0m;
                    _RestuOrder.OrderTaxableSubTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                    _RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                }
                // OK is returned whether or not any rule matched.
                result = enReturnCode.OK;
            }
            return result;
        }

        /// <summary>
        /// Prices only the single loyalty definition from
        /// Cache.LoyaltySpecialDiscountFixedDefination found among AppliedLoyaltyDiscountRuleList
        /// and adds it to OrderDiscountAmount. AppliedLoyaltyDiscountRuleList must not be null,
        /// because a foreach over null throws NullReferenceException. Percentages are taken from
        /// the subtotal as it stands on entry, which is already reduced if the invoice rules ran
        /// first.
        /// </summary>
        public enReturnCode ApplyRestuOrderLoyaltyDiscountRules(VMRestuOrder _RestuOrder)
        {
            enReturnCode enReturnCode = enReturnCode.OK;
            if (_RestuOrder == null)
            {
                return enReturnCode = enReturnCode.E_110_NO_VALUE;
            }

            // The discount total from before this call is kept so the subtotal can later be
            // reduced by the loyalty share alone. Example: prior 20 plus loyalty 15 gives 35, and
            // the subtotal falls by 15.
            decimal priorDiscountAmount = _RestuOrder.OrderDiscountAmount;

            // The cached loyalty definition is read only when this list has entries; an empty list
            // never touches it.
            foreach (VMDiscountDefinitionSold appliedLoyaltyDiscountRule in _RestuOrder.AppliedLoyaltyDiscountRuleList)
            {
                VMDiscountDefinitions discountDefinition = appliedLoyaltyDiscountRule.DiscountDefinition;
                // Any applied loyalty rule whose definition id differs from the cached special
                // definition is skipped. Its amount is neither recomputed nor added.
                if (discountDefinition.DiscountDefinitionIdPK != Cache.LoyaltySpecialDiscountFixedDefination.DiscountDefinitionIdPK)
                {
                    continue;
                }

                // Same matrix as the invoice rules: type 1 is a fixed amount and type 0 a
                // percentage. Target 0 is unconditional, and target 2 uses condition 3 for the
                // subtotal or 4 for the quantity, both against MaxLimit inclusively. An unmet
                // threshold writes 0.
                if (discountDefinition.DiscountTypeIdFK == 1)
                {
                    if (discountDefinition.AppliesToIdFK == 0)
                    {
                        appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = Math.Round(discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (discountDefinition.AppliesToIdFK == 2)
                    {
                        // Inclusive subtotal threshold: with MaxLimit 50, a subtotal of exactly 50
                        // earns the fixed amount.
                        if (discountDefinition.ConditionIdFK == 3)
                        {
                            if (_RestuOrder.OrderTaxableSubTotal >= discountDefinition.MaxLimit)
                            {
                                appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = Math.Round(discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else
                            {
                                appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = 0m;
                            }
                        }

                        // A separate if from the block at 212. Only one of the two matches,
                        // because ConditionIdFK has a single value.
                        if (discountDefinition.ConditionIdFK == 4)
                        {
                            if (_RestuOrder.QuantitySold >= discountDefinition.MaxLimit)
                            {
                                appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = Math.Round(discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else
                            {
                                appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = 0m;
                            }
                        }
                    }
                }
                else if (discountDefinition.DiscountTypeIdFK == 0)
                {
                    // Percentage branch, based on OrderTaxableSubTotal as it stands now, not on
                    // the pre-invoice-discount value.
                    if (discountDefinition.AppliesToIdFK == 0)
                    {
                        // Example: a subtotal of 180 after invoice discounts at 10 percent gives
                        // 18.00, not the 20.00 that the original 200 would give.
                        appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                    }
                    else if (discountDefinition.AppliesToIdFK == 2)
                    {
                        if (discountDefinition.ConditionIdFK == 3)
                        {
                            if (_RestuOrder.OrderTaxableSubTotal >= discountDefinition.MaxLimit)
                            {
                                appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else
                            {
                                appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = 0m;
                            }
                        }
                        else if (discountDefinition.ConditionIdFK == 4)
                        {
                            if (_RestuOrder.QuantitySold >= discountDefinition.MaxLimit)
                            {
                                appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100m * discountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                            else
                            {
                                appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated = 0m;
                            }
                        }
                    }
                }

                if (appliedLoyaltyDiscountRule != null)
                {
                    // Adds the loyalty amount, including a zero, to the running order discount
                    // that already includes invoice discounts.
                    _RestuOrder.OrderDiscountAmount = Math.Round(_RestuOrder.OrderDiscountAmount + appliedLoyaltyDiscountRule.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                }
            }

            // The subtotal is reduced only when the order has invoice discount rules; the loyalty
            // list is not what decides this.
            if (_RestuOrder.AppliedInvoiceDiscountRuleList?.Count > 0)
            {
                _RestuOrder.OrderDiscountAmount = Math.Round(_RestuOrder.OrderDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                // The subtotal is reduced by the loyalty part added above only. Invoice discounts
                // already in OrderDiscountAmount were subtracted by ApplyRestuOrderDiscountRules.
                _RestuOrder.OrderTaxableSubTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal - (_RestuOrder.OrderDiscountAmount - priorDiscountAmount), CLocale.DigitsAfterDecimalInAmount);
                // The total follows the subtotal after the loyalty share is removed; in the
                // example, 180 - 15 gives 165.
                _RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                // In this branch the loyalty amount stays in OrderDiscountAmount, while the
                // subtotal and total are only rounded.
                _RestuOrder.OrderTaxableSubTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
                _RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
            }

            return enReturnCode;
        }
        /// <summary>
        /// Creates earned coupons from the cached coupon definitions according to the order's
        /// GrandTotal or QuantitySold and appends them to EarnedDiscountCouponsList. Order totals
        /// are not changed. Nothing clears the list first, so each call appends another set. Each
        /// coupon gets a new GUID string id and status 0, and records the invoice, order, office,
        /// payment mode, expiry and current user.
        /// </summary>
        public enReturnCode ApplyRestuOrderDiscountCouponRules(VMRestuOrder _RestuOrder)
        {
            enReturnCode enReturnCode = enReturnCode.OK;
            if (_RestuOrder == null)
            {
                return enReturnCode = enReturnCode.E_110_NO_VALUE;
            }

            // Read once, so every coupon created in this call shares the same created and modified
            // timestamps.
            DateTime currentDateTime = CDT.GetCurrentDateTime();
            // The id comes from this context's CurrentUser, while the display name comes from the
            // CClientContext LinkedPOS user, so both must be available before any coupon is built.
            int userId = this.CurrentUser.UserId;
            string userName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            if (this.CurrentUser.CurrentOffice > 0)
            {
                _ = this.CurrentUser.CurrentOffice;
            }

            // Iterates the shared CAppCache instance, not this context's Cache property.
            foreach (VMDiscountCouponDefinitions item in CAppCache.INSTANCE.DiscountCouponDefinitions)
            {
                // Only expiry is checked; a definition is considered until its EndedDate has
                // passed, with no start-date or weekday test.
                if (!(item.EndedDate < CDT.GetCurrentDateTime()))
                {
                    // Type 0 issues coupons worth DiscountCouponAmountOrPercent as is. Type 1,
                    // handled further down, is worth a percentage of GrandTotal. Both share the
                    // same qualifying rules.
                    if (item.DiscountCouponTypeIdFK == 0)
                    {
                        // Condition 3 qualifies on GrandTotal and condition 4 on QuantitySold.
                        // Other condition values issue nothing.
                        if (item.ConditionIdFK == 3)
                        {
                            // Inclusive threshold: with MaxLimit 100, a grand total of exactly 100
                            // qualifies.
                            if (_RestuOrder.GrandTotal >= item.MaxLimit)
                            {
                                // Also requires a positive grand total, which matters when
                                // MaxLimit is zero or negative and the threshold alone would let
                                // an empty order through.
                                if (!(_RestuOrder.GrandTotal <= 0m))
                                {
                                    // Frequency 1 issues exactly one coupon per qualifying order;
                                    // frequency 0 issues one for each whole multiple of MaxLimit.
                                    // Other values issue none.
                                    if (item.ApplyFrequencyIdFK == 1)
                                    {
                                        // Fixed coupon: the amount is copied from the definition
                                        // without rounding, and the definition object itself is
                                        // attached for later use.
                                        VMDiscountCouponsIssuedEarned earnedCoupon = new VMDiscountCouponsIssuedEarned
                                        {
                                            DiscountCouponIdPK = Guid.NewGuid().ToString(),
                                            DiscountCouponDefinitionIdFK = item.DiscountCouponDefinitionIdPK,
                                            InvoiceNumber = _RestuOrder.InvoiceNumber,
                                            SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                            DiscountCouponAmount = item.DiscountCouponAmountOrPercent,
                                            DiscountCouponExpiryDate = item.EndedDate,
                                            CreatedBy = userId,
                                            CreatedDate = currentDateTime,
                                            ModifiedBy = userId,
                                            ModifiedDate = currentDateTime,
                                            CreatedByName = userName,
                                            ModifiedByName = userName,
                                            OfficeIdFK = _RestuOrder.OfficeIdFK,
                                            PaymentMode = _RestuOrder.PaymentModeIdFK,
                                            DiscountCouponStatusIdFK = 0,
                                            DiscountCouponDefinition = item
                                        };
                                        _RestuOrder.EarnedDiscountCouponsList.Add(earnedCoupon);
                                    }
                                    else if (item.ApplyFrequencyIdFK == 0)
                                    {
                                        // The cast truncates: a grand total of 250 with MaxLimit
                                        // 100 gives 2.5, so 2 coupons. A MaxLimit of zero makes
                                        // this decimal division throw DivideByZeroException.
                                        int couponCount = (int)(_RestuOrder.GrandTotal / item.MaxLimit);
                                        // Each iteration builds an identical coupon except for its
                                        // GUID, so the count alone carries the multiple.
                                        for (int i = 0; i < couponCount; i++)
                                        {
                                            VMDiscountCouponsIssuedEarned earnedCoupon = new VMDiscountCouponsIssuedEarned
                                            {
                                                DiscountCouponIdPK = Guid.NewGuid().ToString(),
                                                DiscountCouponDefinitionIdFK = item.DiscountCouponDefinitionIdPK,
                                                InvoiceNumber = _RestuOrder.InvoiceNumber,
                                                SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                                DiscountCouponAmount = item.DiscountCouponAmountOrPercent,
                                                DiscountCouponExpiryDate = item.EndedDate,
                                                CreatedBy = userId,
                                                CreatedDate = currentDateTime,
                                                ModifiedBy = userId,
                                                ModifiedDate = currentDateTime,
                                                CreatedByName = userName,
                                                ModifiedByName = userName,
                                                OfficeIdFK = _RestuOrder.OfficeIdFK,
                                                PaymentMode = _RestuOrder.PaymentModeIdFK,
                                                DiscountCouponStatusIdFK = 0,
                                                DiscountCouponDefinition = item
                                            };
                                            _RestuOrder.EarnedDiscountCouponsList.Add(earnedCoupon);
                                        }
                                    }
                                }
                            }
                        }
                        else if (item.ConditionIdFK == 4 && _RestuOrder.QuantitySold >= item.MaxLimit && !(_RestuOrder.QuantitySold <= 0m))
                        {
                            // Quantity-based qualification has already passed the inclusive
                            // MaxLimit check and the positive-quantity check in the else if above.
                            if (item.ApplyFrequencyIdFK == 1)
                            {
                                VMDiscountCouponsIssuedEarned earnedCoupon = new VMDiscountCouponsIssuedEarned
                                {
                                    DiscountCouponIdPK = Guid.NewGuid().ToString(),
                                    DiscountCouponDefinitionIdFK = item.DiscountCouponDefinitionIdPK,
                                    InvoiceNumber = _RestuOrder.InvoiceNumber,
                                    SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                    DiscountCouponAmount = item.DiscountCouponAmountOrPercent,
                                    DiscountCouponExpiryDate = item.EndedDate,
                                    CreatedBy = userId,
                                    CreatedDate = currentDateTime,
                                    ModifiedBy = userId,
                                    ModifiedDate = currentDateTime,
                                    CreatedByName = userName,
                                    ModifiedByName = userName,
                                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                                    PaymentMode = _RestuOrder.PaymentModeIdFK,
                                    DiscountCouponStatusIdFK = 0,
                                    DiscountCouponDefinition = item
                                };
                                _RestuOrder.EarnedDiscountCouponsList.Add(earnedCoupon);
                            }
                            else if (item.ApplyFrequencyIdFK == 0)
                            {
                                // Example: 7 items sold with MaxLimit 3 gives 2.33, which
                                // truncates to 2 coupons. A MaxLimit of zero cannot reach here
                                // with a positive quantity without this division throwing.
                                int couponCount = (int)(_RestuOrder.QuantitySold / item.MaxLimit);
                                for (int j = 0; j < couponCount; j++)
                                {
                                    VMDiscountCouponsIssuedEarned earnedCoupon = new VMDiscountCouponsIssuedEarned
                                    {
                                        DiscountCouponIdPK = Guid.NewGuid().ToString(),
                                        DiscountCouponDefinitionIdFK = item.DiscountCouponDefinitionIdPK,
                                        InvoiceNumber = _RestuOrder.InvoiceNumber,
                                        SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                        DiscountCouponAmount = item.DiscountCouponAmountOrPercent,
                                        DiscountCouponExpiryDate = item.EndedDate,
                                        CreatedBy = userId,
                                        CreatedDate = currentDateTime,
                                        ModifiedBy = userId,
                                        ModifiedDate = currentDateTime,
                                        CreatedByName = userName,
                                        ModifiedByName = userName,
                                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                                        DiscountCouponStatusIdFK = 0,
                                        DiscountCouponDefinition = item
                                    };
                                    _RestuOrder.EarnedDiscountCouponsList.Add(earnedCoupon);
                                }
                            }
                        }
                        // Moves to the next definition once the type 0 handling is done, so the
                        // type 1 block below runs only for other types.
                        continue;
                    }

                    // Percentage coupons follow the same condition and frequency rules as type 0;
                    // only the amount differs.
                    if (item.DiscountCouponTypeIdFK == 1)
                    {
                        if (item.ConditionIdFK == 3)
                        {
                            if (_RestuOrder.GrandTotal >= item.MaxLimit)
                            {
                                if (!(_RestuOrder.GrandTotal <= 0m))
                                {
                                    if (item.ApplyFrequencyIdFK == 1)
                                    {
                                        // Example: a grand total of 250 at 10 percent gives 25.00,
                                        // rounded to CLocale.DigitsAfterDecimalInAmount.
                                        VMDiscountCouponsIssuedEarned earnedCoupon = new VMDiscountCouponsIssuedEarned
                                        {
                                            DiscountCouponIdPK = Guid.NewGuid().ToString(),
                                            DiscountCouponDefinitionIdFK = item.DiscountCouponDefinitionIdPK,
                                            InvoiceNumber = _RestuOrder.InvoiceNumber,
                                            SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                            DiscountCouponAmount = Math.Round(_RestuOrder.GrandTotal / 100m * item.DiscountCouponAmountOrPercent, CLocale.DigitsAfterDecimalInAmount),
                                            DiscountCouponExpiryDate = item.EndedDate,
                                            CreatedBy = userId,
                                            CreatedDate = currentDateTime,
                                            ModifiedBy = userId,
                                            ModifiedDate = currentDateTime,
                                            CreatedByName = userName,
                                            ModifiedByName = userName,
                                            OfficeIdFK = _RestuOrder.OfficeIdFK,
                                            PaymentMode = _RestuOrder.PaymentModeIdFK,
                                            DiscountCouponStatusIdFK = 0,
                                            DiscountCouponDefinition = item
                                        };
                                        _RestuOrder.EarnedDiscountCouponsList.Add(earnedCoupon);
                                    }
                                    else if (item.ApplyFrequencyIdFK == 0)
                                    {
                                        // Same truncating count as the fixed type: 250 / 100 gives
                                        // 2 coupons, each worth the same percentage of the full
                                        // grand total.
                                        int couponCount = (int)(_RestuOrder.GrandTotal / item.MaxLimit);
                                        for (int k = 0; k < couponCount; k++)
                                        {
                                            // Every coupon in the loop gets the full percentage of
                                            // GrandTotal. Two 10 percent coupons on 250 are each
                                            // worth 25.00, not split between them.
                                            VMDiscountCouponsIssuedEarned earnedCoupon = new VMDiscountCouponsIssuedEarned
                                            {
                                                DiscountCouponIdPK = Guid.NewGuid().ToString(),
                                                DiscountCouponDefinitionIdFK = item.DiscountCouponDefinitionIdPK,
                                                InvoiceNumber = _RestuOrder.InvoiceNumber,
                                                SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                                DiscountCouponAmount = Math.Round(_RestuOrder.GrandTotal / 100m * item.DiscountCouponAmountOrPercent, CLocale.DigitsAfterDecimalInAmount),
                                                DiscountCouponExpiryDate = item.EndedDate,
                                                CreatedBy = userId,
                                                CreatedDate = currentDateTime,
                                                ModifiedBy = userId,
                                                ModifiedDate = currentDateTime,
                                                CreatedByName = userName,
                                                ModifiedByName = userName,
                                                OfficeIdFK = _RestuOrder.OfficeIdFK,
                                                PaymentMode = _RestuOrder.PaymentModeIdFK,
                                                DiscountCouponStatusIdFK = 0,
                                                DiscountCouponDefinition = item
                                            };
                                            _RestuOrder.EarnedDiscountCouponsList.Add(earnedCoupon);
                                        }
                                    }
                                }
                            }
                        }
                        else if (item.ConditionIdFK == 4 && _RestuOrder.QuantitySold >= item.MaxLimit && !(_RestuOrder.QuantitySold <= 0m))
                        {
                            if (item.ApplyFrequencyIdFK == 1)
                            {
                                // Qualification here is by quantity, but the coupon value is still
                                // a percentage of GrandTotal.
                                VMDiscountCouponsIssuedEarned earnedCoupon = new VMDiscountCouponsIssuedEarned
                                {
                                    DiscountCouponIdPK = Guid.NewGuid().ToString(),
                                    DiscountCouponDefinitionIdFK = item.DiscountCouponDefinitionIdPK,
                                    InvoiceNumber = _RestuOrder.InvoiceNumber,
                                    SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                    DiscountCouponAmount = Math.Round(_RestuOrder.GrandTotal / 100m * item.DiscountCouponAmountOrPercent, CLocale.DigitsAfterDecimalInAmount),
                                    DiscountCouponExpiryDate = item.EndedDate,
                                    CreatedBy = userId,
                                    CreatedDate = currentDateTime,
                                    ModifiedBy = userId,
                                    ModifiedDate = currentDateTime,
                                    CreatedByName = userName,
                                    ModifiedByName = userName,
                                    OfficeIdFK = _RestuOrder.OfficeIdFK,
                                    PaymentMode = _RestuOrder.PaymentModeIdFK,
                                    DiscountCouponStatusIdFK = 0,
                                    DiscountCouponDefinition = item
                                };
                                _RestuOrder.EarnedDiscountCouponsList.Add(earnedCoupon);
                            }
                            else if (item.ApplyFrequencyIdFK == 0)
                            {
                                // Truncated quantity multiple: 7 sold with MaxLimit 3 gives 2
                                // coupons.
                                int couponCount = (int)(_RestuOrder.QuantitySold / item.MaxLimit);
                                for (int l = 0; l < couponCount; l++)
                                {
                                    // Every coupon in this loop carries the same GrandTotal-based
                                    // percentage amount.
                                    VMDiscountCouponsIssuedEarned earnedCoupon = new VMDiscountCouponsIssuedEarned
                                    {
                                        DiscountCouponIdPK = Guid.NewGuid().ToString(),
                                        DiscountCouponDefinitionIdFK = item.DiscountCouponDefinitionIdPK,
                                        InvoiceNumber = _RestuOrder.InvoiceNumber,
                                        SaleOrderIdFK = _RestuOrder.RestuOrderIdPK,
                                        DiscountCouponAmount = Math.Round(_RestuOrder.GrandTotal / 100m * item.DiscountCouponAmountOrPercent, CLocale.DigitsAfterDecimalInAmount),
                                        DiscountCouponExpiryDate = item.EndedDate,
                                        CreatedBy = userId,
                                        CreatedDate = currentDateTime,
                                        ModifiedBy = userId,
                                        ModifiedDate = currentDateTime,
                                        CreatedByName = userName,
                                        ModifiedByName = userName,
                                        OfficeIdFK = _RestuOrder.OfficeIdFK,
                                        PaymentMode = _RestuOrder.PaymentModeIdFK,
                                        DiscountCouponStatusIdFK = 0,
                                        DiscountCouponDefinition = item
                                    };
                                    _RestuOrder.EarnedDiscountCouponsList.Add(earnedCoupon);
                                }
                            }
                        }
                    }
                }
            }

            // OK is returned whether or not any coupon was added.
            return enReturnCode;
        }

        #endregion
    }

}

/*
 * Prices one sold modifier line of an order by working out which discount rules apply, then
 * deriving its per-unit and line totals. It takes one of three paths. If the line is marked as
 * customized, it recalculates the amounts of the rules already attached to it. Otherwise it
 * rebuilds the attached list from the cached discount definitions, unless the order carries
 * coupons or the item opts out, in which case it leaves the list alone. Every path ends in the
 * same block that turns PricePerUnit, QuantitySold and PriceDiscountAmount into the taxable, net
 * and total fields, and the line object is changed in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
/****************************************************************************************************/
namespace ElteRio.LinkedPOS.AppContext
{
	public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
	{
		/// <summary>
		/// Returns EverythingIsFine in every case except a null line or null Item, so callers learn
		/// whether a discount applied only from PriceDiscountAmount or AppliedDiscountRuleList.
		/// _RestuOrder may be null; then only the item's own SkipDiscountRules flag can suppress
		/// discounts.
		/// </summary>
		public enReturnCode ApplyRestuOrderItemModifierDiscountRules(VMRestuOrderItemModifierSold _ItemSold, VMRestuOrder _RestuOrder)
		{
			enReturnCode oResult = enReturnCode.EverythingIsFine;
			// Item is dereferenced below for SkipDiscountRules and ItemIdPK, so it is checked
			// together with the line; nothing on the line is changed on this early return.
			if (_ItemSold == null || _ItemSold.Item == null)
			{
				return oResult = enReturnCode.RequiredParameterNotFoundOrNullOrEmpty;
			}
			// Creating the list up front lets the cache path call Clear and Add without null
			// checks, and leaves callers with an empty list rather than null after any successful
			// call.
			if (_ItemSold.AppliedDiscountRuleList == null)
			{
				_ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
			}
			// Any coupon on the order, or the item flag, blocks both discount paths below. A null
			// order or coupon list counts as no coupons, because a null count compared with > 0 is
			// false. When skipped, the attached list and PriceDiscountAmount keep the values they
			// came in with, and only the totals block runs on them.
			bool bSkipDiscountRules = _RestuOrder?.AppliedDiscountCouponsList?.Count > 0 || _ItemSold.Item.SkipDiscountRules == (int)enYesNo.Yes;
			// A customized line keeps its own attached rules: the list is not rebuilt from the
			// cache, and only each attached rule's amount is recalculated.
			if (!bSkipDiscountRules && _ItemSold.HasCustomizedDiscountRules == (int)enYesNo.Yes)
			{
				// With an empty customized list nothing is summed here, and the totals block below
				// zeroes the discount.
				if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
				{
					// Reset before summing so that repeated calls do not add the same rules on top
					// of the previous total.
					_ItemSold.PriceDiscountAmount = 0.0M;
					foreach (VMDiscountDefinitionSold oAppliedDiscountItem in _ItemSold.AppliedDiscountRuleList)
					{
						VMDiscountDefinitions oDiscount = oAppliedDiscountItem.DiscountDefinition;
						// Rules whose definition id is -1 or -2 are recalculated regardless of
						// their date and weekday window. Any other rule outside its window stays
						// in the list, but it is skipped entirely: its
						// UnitDiscountAmountCalculated keeps its old value and is not added to
						// PriceDiscountAmount.
						if ((oDiscount.DiscountDefinitionIdPK == -1 || oDiscount.DiscountDefinitionIdPK == -2) || DateTime.Now.IsDateTimeInRange(oDiscount.StartedAt, oDiscount.EndedAt, oDiscount.SundayOn, oDiscount.MondayOn, oDiscount.TuesdayOn, oDiscount.WednesdayOn, oDiscount.ThursdayOn, oDiscount.FridayOn, oDiscount.SaturdayOn))
						{
							// Cleared first so that a rule whose condition is not met contributes
							// zero rather than a stale amount, while still staying attached to the
							// line.
							oAppliedDiscountItem.UnitDiscountAmountCalculated = 0.0M;
							// In this branch the stored DiscountAmountOrPercent is used directly
							// as the per-unit amount, only rounded; a value of 1.50 takes 1.50 off
							// each unit whatever the price.
							if (oDiscount.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
							{
								if (oDiscount.AppliesToIdFK == (int)enAppliesTo.ALL)
								{
									oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
								}
								else if (oDiscount.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
								{
									// The threshold is the line total before discount
									// (PricePerUnit × QuantitySold, rounded) and is met at
									// equality: a price of 4.00 × a quantity of 3 = 12.00
									// qualifies for a MaxLimit of 12.00.
									if (oDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN) //Order Cost
									{
										if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= oDiscount.MaxLimit)
										{
											oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
										}
									}
									else if (oDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) //Order Quantity
									{
										// The quantity threshold also uses >=, so a QuantitySold
										// equal to MaxLimit qualifies. A ConditionIdFK matching
										// neither value leaves the amount at zero.
										if (_ItemSold.QuantitySold >= oDiscount.MaxLimit)
										{
											oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
										}
									}
								}
								else if (oDiscount.AppliesToIdFK == (int)enAppliesTo.SELECTED)
								{
									// The item's id must appear among the definition's entities,
									// compared case-insensitively. A null entity list yields null
									// from ?., which is not equal to true, so the rule does not
									// apply. After a match, the same two conditions as in the
									// conditional case decide the amount.
									if (oDiscount.DiscountEntities?.Exists(te => (string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0)) == true)
									{
										if (oDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN) //Order Cost
										{
											if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= oDiscount.MaxLimit)
											{
												oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
											}
										}
										else if (oDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) //Order Quantity
										{
											if (_ItemSold.QuantitySold >= oDiscount.MaxLimit)
											{
												oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
											}
										}
									}
								}
							}
							else if (oDiscount.DiscountTypeIdFK == (int)enDiscountType.FIXED)
							{
								// In this branch DiscountAmountOrPercent is taken as a share of
								// the unit price: 250.00 / 100 × 10 = 25.00 off each unit.
								if (oDiscount.AppliesToIdFK == (int)enAppliesTo.ALL)
								{
									// Math.Round on decimals uses the default midpoint-to-even
									// rounding, so with two digits 2.345 becomes 2.34 and 2.355
									// becomes 2.36.
									oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit / 100.0M) * oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
								}
								else if (oDiscount.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
								{
									if (oDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN) //Order Cost
									{
										if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= oDiscount.MaxLimit)
										{
											oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit / 100.0M) * oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
										}
									}
									else if (oDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) //Order Quantity
									{
										if (_ItemSold.QuantitySold >= oDiscount.MaxLimit)
										{
											oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit / 100.0M) * oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
										}
									}
								}
								else if (oDiscount.AppliesToIdFK == (int)enAppliesTo.SELECTED)
								{
									if (oDiscount.DiscountEntities?.Exists(te => (string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0)) == true)
									{
										if (oDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN) //Order Cost
										{
											if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= oDiscount.MaxLimit)
											{
												oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit / 100.0M) * oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
											}
										}
										else if (oDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) //Order Quantity
										{
											if (_ItemSold.QuantitySold >= oDiscount.MaxLimit)
											{
												oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round((_ItemSold.PricePerUnit / 100.0M) * oDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
											}
										}
									}
								}
							}
							if (oAppliedDiscountItem != null)
							{
								// Amounts are summed per unit, so two applicable rules of 1.00 and
								// 2.50 stack to a PriceDiscountAmount of 3.50; no rule excludes
								// another.
								_ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + oAppliedDiscountItem.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
							}
						}
					}
				}
			}
			else if (!bSkipDiscountRules)
			{
				// The refresh is requested for the request's language before
				// Cache.ItemDiscountDefinations is read, so the loop below sees whatever
				// definitions the cache holds after that call.
				CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);
				// Clearing first makes this path a full rebuild: rules attached by an earlier call
				// are dropped, and only those that match now are kept.
				_ItemSold.AppliedDiscountRuleList.Clear();
				_ItemSold.PriceDiscountAmount = 0.0M;
				foreach (VMDiscountDefinitions cDiscount in Cache.ItemDiscountDefinations)
				{
					// Each definition is filtered by its date range and weekday flags against the
					// current local time. Unlike the customized path, no definition id is exempt
					// from this check.
					if (DateTime.Now.IsDateTimeInRange(cDiscount.StartedAt, cDiscount.EndedAt, cDiscount.SundayOn, cDiscount.MondayOn, cDiscount.TuesdayOn, cDiscount.WednesdayOn, cDiscount.ThursdayOn, cDiscount.FridayOn, cDiscount.SaturdayOn))
					{
						// Stays null unless a branch below finds the rule applicable, and that
						// alone decides whether the rule is attached.
						VMDiscountDefinitionSold oAppliedDiscountItem = null;
						if (cDiscount.DiscountTypeIdFK == (int)enDiscountType.PERCENT)
						{
							if (cDiscount.AppliesToIdFK == (int)enAppliesTo.ALL)
							{
								// The computed amount is written to this new record, not to the
								// cached definition it wraps.
								oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
								oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(cDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
							}
							else if (cDiscount.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
							{
								if (cDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN) //Order Cost
								{
									if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= cDiscount.MaxLimit)
									{
										oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
										oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(cDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
									}
								}
								else if (cDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) //Order Quantity
								{
									if (_ItemSold.QuantitySold >= cDiscount.MaxLimit)
									{
										oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
										oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(cDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
									}
								}
							}
							else if (cDiscount.AppliesToIdFK == (int)enAppliesTo.SELECTED)
							{
								// This is the same entity match as in the customized path; with no
								// match or no entity list, no record is created and the rule is
								// not attached.
								if (cDiscount.DiscountEntities?.Exists(te => (string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0)) == true)
								{
									if (cDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN) //Order Cost
									{
										if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= cDiscount.MaxLimit)
										{
											oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
											oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(cDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
										}
									}
									else if (cDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) //Order Quantity
									{
										if (_ItemSold.QuantitySold >= cDiscount.MaxLimit)
										{
											oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
											oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(cDiscount.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
										}
									}
								}
							}
						}
						else if (cDiscount.DiscountTypeIdFK == (int)enDiscountType.FIXED)
						{
							if (cDiscount.AppliesToIdFK == (int)enAppliesTo.ALL)
							{
								oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
								// This uses the same price-share formula as above, e.g. 12.00 /
								// 100 × 15 = 1.80 per unit.
								oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit / 100.0M) * cDiscount.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
							}
							else if (cDiscount.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL)
							{
								if (cDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN) //Order Cost
								{
									if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= cDiscount.MaxLimit)
									{
										oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
										oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit / 100.0M) * cDiscount.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
									}
								}
								else if (cDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) //Order Quantity
								{
									if (_ItemSold.QuantitySold >= cDiscount.MaxLimit)
									{
										oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
										oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit / 100.0M) * cDiscount.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
									}
								}
							}
							else if (cDiscount.AppliesToIdFK == (int)enAppliesTo.SELECTED)
							{
								if (cDiscount.DiscountEntities?.Exists(te => (string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0)) == true)
								{
									if (cDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN) //Order Cost
									{
										if (Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= cDiscount.MaxLimit)
										{
											oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
											oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit / 100.0M) * cDiscount.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
										}
									}
									else if (cDiscount.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) //Order Quantity
									{
										if (_ItemSold.QuantitySold >= cDiscount.MaxLimit)
										{
											oAppliedDiscountItem = new VMDiscountDefinitionSold(cDiscount);
											oAppliedDiscountItem.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit / 100.0M) * cDiscount.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
										}
									}
								}
							}
						}
						// Only applicable rules are attached and added to the running per-unit
						// discount, so an unmet condition leaves no trace on the line.
						if (oAppliedDiscountItem != null)
						{
							_ItemSold.AppliedDiscountRuleList.Add(oAppliedDiscountItem);
							_ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + oAppliedDiscountItem.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
						}
					}
				}
			}

			// A non-empty list decides whether the discount is used, so a skipped line that still
			// carries rules from an earlier call keeps its previous PriceDiscountAmount here.
			if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
			{
				_ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
				// Taxable and net per-unit prices are the same value: 12.50 − 2.00 = 10.50.
				_ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit - _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
				_ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
			}
			else
			{
				// With no rules the discount is forced to zero, which also clears any amount left
				// over from an earlier call.
				_ItemSold.PriceDiscountAmount = 0.0M;
				_ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
				_ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
			}
			//Calculate Sub-Totals
			_ItemSold.ItemSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
			// Each line figure multiplies a per-unit value by the quantity and rounds once. With a
			// price of 12.50, a discount of 2.00 and a quantity of 3, the subtotal is 37.50, the
			// total discount is 6.00, and both the taxable subtotal and the total are 31.50.
			_ItemSold.ItemTotalDiscount = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
			_ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
			// ItemTotal equals ItemTaxableSubTotal because PriceNetPerUnit was set equal to
			// PriceTaxableAmount above.
			_ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

			// Every path reaches this line after the null check, so the result here is always
			// EverythingIsFine.
			return oResult;
		}
	}
}

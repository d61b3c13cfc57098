/*
 * Applies the cached customer-item discount rules to one sold line of a sale order and then
 * recomputes that line's per-unit and line-total amounts. The single method walks
 * Cache.CustomerItemDiscountDefinations in order and matches each rule by discount type (fixed or
 * percent), by scope (all items, or conditional on the sale order's customer badge), and by item
 * selection (all, listed entity ids, or advanced options). A matched rule must also pass a
 * threshold on the line amount. It is then appended to the line's AppliedDiscountRuleList, and its
 * unit discount is added to PriceDiscountAmount. Finally the taxable, net, subtotal, discount and
 * total fields are derived from the unit price held at entry and the quantity sold.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;

namespace ElteRio.LinkedPOS.AppContext
{
	public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
	{
		/// <summary>
		/// Works only by mutating _ItemSold and returns InvalidParameters or Success. _SaleOrder
		/// may be null, in which case no badge condition can match and the coupon check cannot skip
		/// the rules.
		/// </summary>
		public enReturnCode ApplySaleOrderItemCustomerItemDiscountRules(VMSaleOrderItemSold _ItemSold, VMSaleOrder _SaleOrder)
		{
			enReturnCode enRetunCode = enReturnCode.Success;

			if (_ItemSold == null || _ItemSold.Item == null)
			{
				// Returns before anything on the line is touched, so its list and amounts keep
				// their previous values.
				return enRetunCode = enReturnCode.InvalidParameters;
			}

			// Undiscounted unit price used as the percentage base and for every derived amount
			// below. This method never writes EditedPricePerUnit, so the fixed-type threshold
			// below reads the same value.
			decimal dcHeldUnitPriceBeforeDiscount = _ItemSold.EditedPricePerUnit;

			// Created so the Add calls in the loop and the Count check after it have a list to
			// work on. An existing list is not cleared, so entries already in it still count.
			if (_ItemSold.AppliedDiscountRuleList == null)
			{
				_ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
			}

			// Skips all rules when the order carries any discount coupon, the item is flagged 1 in
			// SkipDiscountRules, or the line is flagged 1 in HasCustomizedDiscountRules. The
			// amounts below are still recomputed.
			bool bSkipDiscountRules =
				   ((_SaleOrder != null) && (_SaleOrder.AppliedDiscountCouponsList?.Count > 0))
				|| ((_ItemSold.Item.SkipDiscountRules.HasValue) && (_ItemSold.Item.SkipDiscountRules == 1))
				|| ((_ItemSold.HasCustomizedDiscountRules.HasValue) && (_ItemSold.HasCustomizedDiscountRules == 1));

			VMDiscountDefinitions objDiscountRule = null;

			// The skip flag never changes inside the loop, so either no rule is evaluated or all
			// are. Every matching rule is applied, so discounts from several rules stack.
			for (int i = 0; !bSkipDiscountRules && i < Cache.CustomerItemDiscountDefinations.Count; i++)
			{
				objDiscountRule = Cache.CustomerItemDiscountDefinations[i];

				bool bIsMatchingRule = false;
				VMDiscountDefinitionSold objDiscountApplied = null;

				// A rule whose type id is neither FIXED nor PERCENT leaves objDiscountApplied null
				// and is ignored.
				if (objDiscountRule.DiscountTypeIdFK == ((byte)enDiscountType.FIXED))
				{
					#region Applies Amount Type
					// ALL scope matches every item with no badge test. The threshold below still
					// applies.
					if (objDiscountRule.AppliesToIdFK == ((byte)enAppliesTo.ALL))
					{
						bIsMatchingRule = true;
					}
					else if (objDiscountRule.AppliesToIdFK == ((byte)enAppliesTo.CONDITIONAL))
					{

						#region Applies to Each Item
						// For CONDITIONAL scope, the rule's badge condition must equal the sale
						// order's badge, and ConditionIdFK2 then selects all items, listed items,
						// or advanced options. Any other condition id leaves the rule unmatched.
						if (objDiscountRule.ConditionIdFK == ((byte)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER))
						{
							if (_SaleOrder?.BadgeIdFK == ((byte)enBadge.SILVER))
							{
								//Match All Item
								if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ALL))
								{
									bIsMatchingRule = true;
								}
								//Specific Item
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.SELECTED))
								{
									// Item ids are compared case-insensitively. A null entity list
									// counts as no match.
									if (objDiscountRule.DiscountEntities?.Exists(te => String.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
								//Advanced Options
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ADVANCED))
								{

									// A rule without advanced options counts as no match.
									if (objDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
									{
										bIsMatchingRule = true;
									}
								}

							}
						}
						else if (objDiscountRule.ConditionIdFK == ((byte)enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD))
						{

							// Same item-selection logic as the silver branch, gated on the gold
							// badge.
							if (_SaleOrder?.BadgeIdFK == ((byte)enBadge.GOLD))
							{
								//Match All Item
								if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ALL))
								{
									bIsMatchingRule = true;
								}
								//Specific Item
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.SELECTED))
								{
									if (objDiscountRule.DiscountEntities?.Exists(te => String.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
								//Advanced Options
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ADVANCED))
								{

									if (objDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
							}
						}
						else if (objDiscountRule.ConditionIdFK == ((byte)enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM))
						{

							// Same item-selection logic as the silver branch, gated on the
							// platinum badge.
							if (_SaleOrder?.BadgeIdFK == ((byte)enBadge.PLATINUM))
							{
								//Match All Item
								if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ALL))
								{
									bIsMatchingRule = true;
								}
								//Specific Item
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.SELECTED))
								{
									if (objDiscountRule.DiscountEntities?.Exists(te => String.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
								//Advanced Options
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ADVANCED))
								{

									if (objDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
							}

						}
						#endregion Applied to Each Item
					}

					// minimum amount
					if (bIsMatchingRule && Math.Round(_ItemSold.EditedPricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= objDiscountRule.MaxLimit)
					{
						// MaxLimit acts as a minimum line amount: for example, price 12.50 × qty 3
						// = 37.50 qualifies for MaxLimit 30. A fixed rule then gives its rounded
						// amount off each unit, e.g. 2.00, regardless of the price.
						objDiscountApplied = new VMDiscountDefinitionSold(objDiscountRule);
						//item total amount must be recalculated before handling items totals
						objDiscountApplied.UnitDiscountAmountCalculated = Math.Round(objDiscountRule.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
					}
					#endregion
				}
				else if (objDiscountRule.DiscountTypeIdFK == ((byte)enDiscountType.PERCENT))
				{
					#region Applies Percentage Type
					if (objDiscountRule.AppliesToIdFK == ((byte)enAppliesTo.ALL))
					{
						bIsMatchingRule = true;
					}
					else if (objDiscountRule.AppliesToIdFK == ((byte)enAppliesTo.CONDITIONAL))
					{

						#region Applies to Each Item
						if (objDiscountRule.ConditionIdFK == ((byte)enDiscountCondition.IF_CUSTOMER_BADGE_IS_SILVER))
						{
							if (_SaleOrder?.BadgeIdFK == ((byte)enBadge.SILVER))
							{
								//Match All Item
								if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ALL))
								{
									bIsMatchingRule = true;
								}
								//Specific Item
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.SELECTED))
								{
									if (objDiscountRule.DiscountEntities?.Exists(te => String.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
								//Advanced Options
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ADVANCED))
								{

									if (objDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
									{
										bIsMatchingRule = true;
									}
								}

							}
						}
						else if (objDiscountRule.ConditionIdFK == ((byte)enDiscountCondition.IF_CUSTOMER_BADGE_IS_GOLD))
						{

							if (_SaleOrder?.BadgeIdFK == ((byte)enBadge.GOLD))
							{
								//Match All Item
								if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ALL))
								{
									bIsMatchingRule = true;
								}
								//Specific Item
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.SELECTED))
								{
									if (objDiscountRule.DiscountEntities?.Exists(te => String.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
								//Advanced Options
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ADVANCED))
								{

									if (objDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
									{
										bIsMatchingRule = true;
									}
								}

							}
						}
						else if (objDiscountRule.ConditionIdFK == ((byte)enDiscountCondition.IF_CUSTOMER_BADGE_IS_PLATINUM))
						{

							if (_SaleOrder?.BadgeIdFK == ((byte)enBadge.PLATINUM))
							{
								//Match All Item
								if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ALL))
								{
									bIsMatchingRule = true;
								}
								//Specific Item
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.SELECTED))
								{
									if (objDiscountRule.DiscountEntities?.Exists(te => String.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, ignoreCase: true) == 0) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
								//Advanced Options
								else if (objDiscountRule.ConditionIdFK2 == ((byte)enAppliesTo.ADVANCED))
								{

									if (objDiscountRule.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemSold.Item) ?? false)
									{
										bIsMatchingRule = true;
									}
								}
							}

						}
						#endregion Applied to Each Item
					}

					// minimum amount
					if (bIsMatchingRule && Math.Round(dcHeldUnitPriceBeforeDiscount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= objDiscountRule.MaxLimit)
					{
						// A percent rule takes that percentage of the held unit price: 12.50 / 100
						// × 10 = 1.25 off each unit.
						objDiscountApplied = new VMDiscountDefinitionSold(objDiscountRule);
						//item total amount must be recalculated before handling items totals
						objDiscountApplied.UnitDiscountAmountCalculated = Math.Round((dcHeldUnitPriceBeforeDiscount / 100.0m) * objDiscountRule.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
					}

					#endregion
				}

				// Non-null only when the rule matched and the line met its threshold.
				if (objDiscountApplied != null)
				{
					//Collect returned discounted amount and calculate unit net price
					_ItemSold.AppliedDiscountRuleList.Add(objDiscountApplied);

					//Track unit price discount
					_ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + objDiscountApplied.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
				}
			}


			// Also true when the list already held entries before this call.
			if (_ItemSold.AppliedDiscountRuleList?.Count > 0)
			{
				//Round all discounts !!!
				_ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
				// Taxable unit price is the held price minus the stacked discounts: 12.50 − 1.25 −
				// 2.00 = 9.25. Net per unit is set to the same value, since no tax is added here.
				_ItemSold.PriceTaxableAmount = Math.Round(dcHeldUnitPriceBeforeDiscount - _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
				_ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
			}
			else
			{
				// With no applied rules, any earlier discount on the line is reset to zero.
				_ItemSold.PriceDiscountAmount = 0.0m;
				_ItemSold.PriceTaxableAmount = Math.Round(dcHeldUnitPriceBeforeDiscount, CLocale.DigitsAfterDecimalInAmount);
				_ItemSold.PriceNetPerUnit = _ItemSold.PriceTaxableAmount;
			}

			// Each line amount is quantity times a per-unit figure, rounded separately. With qty
			// 3: subtotal 37.50 from the undiscounted price, discount 9.75, and taxable and total
			// both 27.75.
			_ItemSold.ItemSubTotal = Math.Round(_ItemSold.QuantitySold * dcHeldUnitPriceBeforeDiscount, CLocale.DigitsAfterDecimalInAmount);
			_ItemSold.ItemTotalDiscount = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
			_ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
			_ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

			// Reached only with Success; the computed amounts live on _ItemSold.
			return enRetunCode;
		}
	}
}

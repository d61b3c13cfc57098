/*
 * Recomputes a restaurant order's totals in place. FinalizeRestuOrder zeroes every item, modifier
 * and order amount, then re-runs the item and modifier discount and tax rules and adds their
 * results into the order's Items fields. It then applies order-level discounts, coupons and taxes,
 * and derives the Grand totals, service charge and unpaid balance. ApplyRestuOrderTaxRules is the
 * order-level tax step, reached through CClientContext.Current.LinkedPOS. It depends on
 * OrderTaxableSubTotal and QuantitySold already being filled in and on OrderTaxAmount starting
 * from zero. Both methods return an enReturnCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElteRio.Common;

// =============================================

using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;

// =============================================

namespace ElteRio.LinkedPOS.AppContext
{
	public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
	{
		/// <summary>
		/// Adds order-level invoice taxes to OrderTaxAmount and sets OrderTotal. A null or 0
		/// customization flag rebuilds the tax list from the cached definitions; any other value
		/// recomputes the existing list. TaxTypeIdFK 1 gives a flat amount and 0 a percent of
		/// OrderTaxableSubTotal. AppliesToIdFK 0 applies unconditionally, and 2 depends on
		/// ConditionIdFK: 3 tests the subtotal and 4 tests QuantitySold. OrderTaxAmount is added
		/// to, not reset, so the caller must zero it first, as FinalizeRestuOrder does.
		/// </summary>
		public enReturnCode ApplyRestuOrderTaxRules(VMRestuOrder _RestuOrder)
		{
			enReturnCode _rc = enReturnCode.Success;

			// A null order returns NullObject before any field is touched.
			if (_RestuOrder == null)
			{
				_rc = enReturnCode.NullObject;
				goto _return_code;
			}

			// Default mode: only a missing flag or a value of exactly 0 lands here. Every other
			// value, including values besides 1, takes the recompute branch below.
			if ((!_RestuOrder.HasCustomizedOrderTaxRules.HasValue) || (_RestuOrder.HasCustomizedOrderTaxRules.Value == 0))
			{
				foreach (VMTaxDefinitions _TaxDefinition in Cache.InvoiceTaxDefinations)
				{
					// Definitions whose EndedAt is earlier than now are skipped. No start time is
					// checked.
					if (_TaxDefinition.EndedAt < CDT.GetCurrentDateTime())
					{
						continue;
					}

					// The list is created only once at least one unexpired definition is met, so
					// it can stay null when every definition has ended.
					if (_RestuOrder.AppliedInvoiceTaxRuleList == null)
					{
						_RestuOrder.AppliedInvoiceTaxRuleList = new List<VMTaxDefinitionSold>();
					}

					VMTaxDefinitionSold _TaxDefinitionSold = null;

					// A flat tax is the stored amount rounded to the locale's decimals: a
					// TaxAmountOrPercent of 2.5 gives 2.50, whatever the order size.
					if (_TaxDefinition.TaxTypeIdFK == 1)
					{
						if (_TaxDefinition.AppliesToIdFK == 0)
						{
							_TaxDefinitionSold = new VMTaxDefinitionSold(_TaxDefinition);
							_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
						}
						else if (_TaxDefinition.AppliesToIdFK == 2)
						{
							// Rule Applies To:
							// Sub Total
							if (_TaxDefinition.ConditionIdFK == 3)
							{
								// The comparison is >=, so MaxLimit acts as a lower threshold.
								// With a limit of 50.00, a subtotal of exactly 50.00 qualifies and
								// 49.99 does not.
								if (_RestuOrder.OrderTaxableSubTotal >= _TaxDefinition.MaxLimit)
								{
									_TaxDefinitionSold = new VMTaxDefinitionSold(_TaxDefinition);
									_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
								}
							}
							// Condition:
							// Total Quantity
							else if (_TaxDefinition.ConditionIdFK == 4)
							{
								if (_RestuOrder.QuantitySold >= _TaxDefinition.MaxLimit)
								{
									_TaxDefinitionSold = new VMTaxDefinitionSold(_TaxDefinition);
									_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
								}
							}
						}
					}
					else if (_TaxDefinition.TaxTypeIdFK == 0)
					{
						if (_TaxDefinition.AppliesToIdFK == 0)
						{
							_TaxDefinitionSold = new VMTaxDefinitionSold(_TaxDefinition);
							// A percent tax is subtotal divided by 100, then multiplied by the
							// rate. A subtotal of 80.00 at 5 gives 80 / 100 * 5 = 4.00.
							_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100 * _TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
						}
						else if (_TaxDefinition.AppliesToIdFK == 2)
						{
							// Rule Applies To:
							// Sub Total
							if (_TaxDefinition.ConditionIdFK == 3)
							{
								if (_RestuOrder.OrderTaxableSubTotal >= _TaxDefinition.MaxLimit)
								{
									_TaxDefinitionSold = new VMTaxDefinitionSold(_TaxDefinition);
									_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100 * _TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
								}
							}
							// Condition:
							// Total Quantity
							else if (_TaxDefinition.ConditionIdFK == 4)
							{
								if (_RestuOrder.QuantitySold >= _TaxDefinition.MaxLimit)
								{
									_TaxDefinitionSold = new VMTaxDefinitionSold(_TaxDefinition);
									_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100 * _TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
								}
							}
						}
					}

					// If a definition matched no type, target or condition code, or failed its
					// threshold, it stays null and is not added to the list.
					if (_TaxDefinitionSold != null)
					{
						_RestuOrder.AppliedInvoiceTaxRuleList.Add(_TaxDefinitionSold);

						// The running tax is rounded after each addition. The entry's total equals
						// its rounded unit amount.
						_RestuOrder.OrderTaxAmount = Math.Round(_RestuOrder.OrderTaxAmount + _TaxDefinitionSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
						_TaxDefinitionSold.TotalTaxAmountCalculated = Math.Round(_TaxDefinitionSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
					}
				}
			}
			else
			{
				// Recompute mode keeps the stored entries and recalculates each one from its own
				// TaxDefinition without checking expiry. Unlike default mode, an entry that misses
				// its threshold is kept with amount 0 rather than dropped.
				if ((_RestuOrder.AppliedInvoiceTaxRuleList != null) && (_RestuOrder.AppliedInvoiceTaxRuleList.Count > 0))
				{
					foreach (VMTaxDefinitionSold _TaxDefinitionSold in _RestuOrder.AppliedInvoiceTaxRuleList)
					{
						var _TaxDefinition = _TaxDefinitionSold.TaxDefinition;

						if (_TaxDefinition.TaxTypeIdFK == 1)
						{
							if (_TaxDefinition.AppliesToIdFK == 0)
							{
								_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
							}
							else if (_TaxDefinition.AppliesToIdFK == 2)
							{
								// Rule Applies To:
								// Sub Total
								if (_TaxDefinition.ConditionIdFK == 3)
								{
									if (_RestuOrder.OrderTaxableSubTotal >= _TaxDefinition.MaxLimit)
									{
										_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
									}
									else
									{
										_TaxDefinitionSold.UnitTaxAmountCalculated = 0;
									}
								}
								// Condition:
								// Total Quantity
								else if (_TaxDefinition.ConditionIdFK == 4)
								{
									if (_RestuOrder.QuantitySold >= _TaxDefinition.MaxLimit)
									{
										_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
									}
									else
									{
										_TaxDefinitionSold.UnitTaxAmountCalculated = 0;
									}
								}
							}
						}
						else if (_TaxDefinition.TaxTypeIdFK == 0)
						{
							if (_TaxDefinition.AppliesToIdFK == 0)
							{
								_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100 * _TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
							}
							else if (_TaxDefinition.AppliesToIdFK == 2)
							{
								// Rule Applies To:
								// Sub Total
								if (_TaxDefinition.ConditionIdFK == 3)
								{
									if (_RestuOrder.OrderTaxableSubTotal >= _TaxDefinition.MaxLimit)
									{
										_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100 * _TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
									}
									else
									{
										_TaxDefinitionSold.UnitTaxAmountCalculated = 0;
									}
								}
								// Condition:
								// Total Quantity
								else if (_TaxDefinition.ConditionIdFK == 4)
								{
									if (_RestuOrder.QuantitySold >= _TaxDefinition.MaxLimit)
									{
										_TaxDefinitionSold.UnitTaxAmountCalculated = Math.Round(_RestuOrder.OrderTaxableSubTotal / 100 * _TaxDefinition.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
									}
									else
									{
										_TaxDefinitionSold.UnitTaxAmountCalculated = 0;
									}
								}
							}
						}

						// An entry with an unrecognised type or target keeps its previous
						// UnitTaxAmountCalculated, and that old value is still added to the order
						// tax.
						if (_TaxDefinitionSold != null)
						{
							_RestuOrder.OrderTaxAmount = Math.Round(_RestuOrder.OrderTaxAmount + _TaxDefinitionSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
							_TaxDefinitionSold.TotalTaxAmountCalculated = Math.Round(_TaxDefinitionSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
						}
					}
				}
			}

			// With at least one applied entry, OrderTotal is the taxable subtotal plus tax, e.g.
			// 80.00 + 4.00 = 84.00. With none, tax is forced to 0 and OrderTotal equals the
			// subtotal.
			if ((_RestuOrder.AppliedInvoiceTaxRuleList != null) && (_RestuOrder.AppliedInvoiceTaxRuleList.Count > 0))
			{
				_RestuOrder.OrderTaxAmount = Math.Round(_RestuOrder.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);
				_RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal + _RestuOrder.OrderTaxAmount, CLocale.DigitsAfterDecimalInAmount);
			}
			else
			{
				_RestuOrder.OrderTaxAmount = 0.0M;
				_RestuOrder.OrderTotal = Math.Round(_RestuOrder.OrderTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
			}

		_return_code:
			return _rc;
		}

		/// <summary>
		/// Rebuilds every amount on the order from its sold items and modifiers, then layers order
		/// discounts, order taxes, service charges, tip and delivery on top. Each run starts from
		/// zero, so the method can be called again after any edit without counting anything twice.
		/// </summary>
		public enReturnCode FinalizeRestuOrder(VMRestuOrder _RestuOrder)
		{
			enReturnCode _rc = enReturnCode.Success;

			// A null order returns InvalidParameter, a different code from the NullObject returned
			// by the tax method.
			if (_RestuOrder == null)
			{
				_rc = enReturnCode.InvalidParameter;
				goto _return_code;
			}

			// Customer discounts and earned coupons are always rebuilt. Invoice discount and tax
			// lists are kept only when their customization flag is exactly 1, so manually chosen
			// rules survive re-finalization.
			_RestuOrder.AppliedCustomerDiscountRuleList.Clear();

			if ((!_RestuOrder.HasCustomizedDiscountRules.HasValue) || (_RestuOrder.HasCustomizedDiscountRules.Value != 1))
			{
				_RestuOrder.AppliedInvoiceDiscountRuleList.Clear();
			}

			if ((!_RestuOrder.HasCustomizedOrderTaxRules.HasValue) || (_RestuOrder.HasCustomizedOrderTaxRules.Value != 1))
			{
				_RestuOrder.AppliedInvoiceTaxRuleList.Clear();
			}

			_RestuOrder.EarnedDiscountCouponsList.Clear();

			// These totals are built below with +=, so they must start at zero or a repeated run
			// would double them.
			_RestuOrder.QuantitySold = 0.0M;
			_RestuOrder.ItemsSubTotal = 0.0M;
			_RestuOrder.ItemsDiscountAmount = 0.0M;
			_RestuOrder.ItemsTaxableSubTotal = 0.0M;
			_RestuOrder.ItemsTaxAmount = 0.0M;
			_RestuOrder.ItemsTotal = 0.0M;

			_RestuOrder.OrderSubTotal = 0.0M;
			_RestuOrder.OrderCustomerDiscountAmount = 0.0M;
			_RestuOrder.OrderDiscountAmount = 0.0M;
			_RestuOrder.OrderTaxableSubTotal = 0.0M;
			_RestuOrder.OrderTaxAmount = 0.0M;
			_RestuOrder.OrderExpensesAmount = 0.0M;

			_RestuOrder.GrandSubTotal = 0.0M;
			_RestuOrder.GrandDiscountAmount = 0.0M;
			_RestuOrder.GrandTaxableSubTotal = 0.0M;
			_RestuOrder.GrandTaxAmount = 0.0M;
			_RestuOrder.GrandTotal = 0.0M;

			// Any settled amount is discarded here. The non-empty branch below then makes the
			// whole GrandTotal unpaid again.
			_RestuOrder.PaidSettled = 0.0M;
			_RestuOrder.UnpaidUnsettled = 0.0M;

			_RestuOrder.TotalOfRcvdInstruments = 0.0M;
			_RestuOrder.ChangeReturnedAsCash = 0.0M;


			// =================================
			// Finalize ItemList Here
			// Then, Proceed Further

			VMItem _SoldItem = null;
			VMItem _SoldItemModifier = null;

			// The per-item pass resolves each item definition, resets its prices, and reapplies
			// its discount rules before its tax rules.
			foreach (VMRestuOrderItemSold _RestuOrderItem in _RestuOrder.SoldItems)
			{
				if (_RestuOrderItem != null)
				{
					_SoldItem = null;
					// The app cache is checked first, and GetItemOnly fills the variable through
					// ref only on a cache miss. _SoldItem is reset just above so the previous
					// item's definition is never reused.
					if (CAppCache.INSTANCE.AllSellableItemsAndProductsById.ContainsKey(_RestuOrderItem.ItemIdFK))
					{
						_SoldItem = CAppCache.INSTANCE.AllSellableItemsAndProductsById[_RestuOrderItem.ItemIdFK];
					}
					else
					{
						GetItemOnly(_RestuOrderItem.ItemIdFK, ref _SoldItem);
					}


					// =============================

					_RestuOrderItem.PricePerUnit = _RestuOrderItem.EditedPricePerUnit;
					// Pricing restarts from the edited unit price. The taxable amount starts equal
					// to that price, and discounts and taxes start at zero until the rule methods
					// fill them.
					_RestuOrderItem.PriceDiscountAmount = 0.0M;
					_RestuOrderItem.PriceTaxableAmount = _RestuOrderItem.EditedPricePerUnit;
					_RestuOrderItem.PriceTaxAmount = 0.0M;
					_RestuOrderItem.PriceNetPerUnit = 0.0M;

					_RestuOrderItem.ItemSubTotal = 0;
					_RestuOrderItem.ItemTotalDiscount = 0.0M;
					_RestuOrderItem.ItemTaxableSubTotal = 0.0M;
					_RestuOrderItem.ItemTotalTax = 0.0M;
					_RestuOrderItem.ItemTotal = 0.0M;

					// The item's discount list is cleared unless it is marked customized with
					// value 1. The discount rules are then reapplied with the order passed in.
					if ((!_RestuOrderItem.HasCustomizedDiscountRules.HasValue) || (_RestuOrderItem.HasCustomizedDiscountRules.Value != 1))
					{
						_RestuOrderItem.AppliedDiscountRuleList.Clear();
					}

					ApplyRestuOrderItemDiscountRules(_RestuOrderItem, _RestuOrder);

					if ((!_RestuOrderItem.HasCustomizedOrderTaxRules.HasValue) || (_RestuOrderItem.HasCustomizedOrderTaxRules.Value != 1))
					{
						_RestuOrderItem.AppliedTaxRuleList.Clear();
					}

					// Only bit 0 of PriceInclusiveTaxes picks the tax path. A value of 3 gives 3 &
					// 1 = 1 and the inclusive path; a value of 2 gives the exclusive path.
					if ((_SoldItem.PriceInclusiveTaxes & 1) == 1)
						ApplyRestuOrderItemPriceInclusiveTaxRules(_RestuOrderItem, false, true);
					else
						ApplyRestuOrderItemTaxRules(_RestuOrderItem);

					// An item with zero quantity is still recomputed but left out of the order
					// sums. QuantitySold on the order counts both items and modifiers.
					if (_RestuOrderItem.QuantitySold != 0.0M)
					{
						_RestuOrder.QuantitySold += _RestuOrderItem.QuantitySold;
						_RestuOrder.ItemsSubTotal += _RestuOrderItem.ItemSubTotal;
						_RestuOrder.ItemsDiscountAmount += _RestuOrderItem.ItemTotalDiscount;
						_RestuOrder.ItemsTaxableSubTotal += _RestuOrderItem.ItemTaxableSubTotal;
						_RestuOrder.ItemsTaxAmount += _RestuOrderItem.ItemTotalTax;
						_RestuOrder.ItemsTotal += _RestuOrderItem.ItemTotal;
					}

					// Modifiers are processed even when their parent item's quantity is zero.
					// Their amounts go into the same Items totals as the items.
					foreach (var _RestuOrderItemModifier in _RestuOrderItem.ItemModifiers)
					{
						if (_RestuOrderItemModifier != null)
						{
							_SoldItemModifier = null;
							if (CAppCache.INSTANCE.AllSellableItemsAndProductsById.ContainsKey(_RestuOrderItemModifier.ItemIdFK))
							{
								_SoldItemModifier = CAppCache.INSTANCE.AllSellableItemsAndProductsById[_RestuOrderItemModifier.ItemIdFK];
							}
							else
							{
								GetItemOnly(_RestuOrderItemModifier.ItemIdFK, ref _SoldItemModifier);
							}


							// =============================

							_RestuOrderItemModifier.PricePerUnit = _RestuOrderItemModifier.EditedPricePerUnit;
							_RestuOrderItemModifier.PriceDiscountAmount = 0.0M;
							_RestuOrderItemModifier.PriceTaxableAmount = _RestuOrderItemModifier.EditedPricePerUnit;
							_RestuOrderItemModifier.PriceTaxAmount = 0.0M;
							_RestuOrderItemModifier.PriceNetPerUnit = 0.0M;

							_RestuOrderItemModifier.ItemSubTotal = 0;
							_RestuOrderItemModifier.ItemTotalDiscount = 0.0M;
							_RestuOrderItemModifier.ItemTaxableSubTotal = 0.0M;
							_RestuOrderItemModifier.ItemTotalTax = 0.0M;
							_RestuOrderItemModifier.ItemTotal = 0.0M;

							if ((!_RestuOrderItemModifier.HasCustomizedDiscountRules.HasValue) || (_RestuOrderItemModifier.HasCustomizedDiscountRules.Value != 1))
							{
								_RestuOrderItemModifier.AppliedDiscountRuleList.Clear();
							}

							ApplyRestuOrderItemModifierDiscountRules(_RestuOrderItemModifier, _RestuOrder);

							if ((!_RestuOrderItemModifier.HasCustomizedOrderTaxRules.HasValue) || (_RestuOrderItemModifier.HasCustomizedOrderTaxRules.Value != 1))
							{
								_RestuOrderItemModifier.AppliedTaxRuleList.Clear();
							}

							// Each modifier uses the same bit-0 test as items, but on its own item
							// definition, so a modifier's tax path can differ from its parent's.
							if ((_SoldItemModifier.PriceInclusiveTaxes & 1) == 1)
								ApplyRestuOrderItemModifierPriceInclusiveTaxRules(_RestuOrderItemModifier, false, true);
							else
								ApplyRestuOrderItemModifierTaxRules(_RestuOrderItemModifier);

							if (_RestuOrderItemModifier.QuantitySold != 0.0M)
							{
								_RestuOrder.QuantitySold += _RestuOrderItemModifier.QuantitySold;
								_RestuOrder.ItemsSubTotal += _RestuOrderItemModifier.ItemSubTotal;
								_RestuOrder.ItemsDiscountAmount += _RestuOrderItemModifier.ItemTotalDiscount;
								_RestuOrder.ItemsTaxableSubTotal += _RestuOrderItemModifier.ItemTaxableSubTotal;
								_RestuOrder.ItemsTaxAmount += _RestuOrderItemModifier.ItemTotalTax;
								_RestuOrder.ItemsTotal += _RestuOrderItemModifier.ItemTotal;
							}
						}
					}
				}
			}

			// =================================
			// Proceed Further Here

			if (_RestuOrder.QuantitySold != 0.0M)
			{
				// The order stage is seeded from the item sums. OrderTaxAmount is zeroed here
				// because ApplyRestuOrderTaxRules adds onto it.
				_RestuOrder.OrderSubTotal = _RestuOrder.ItemsSubTotal;
				_RestuOrder.OrderCustomerDiscountAmount = 0.0M;
				_RestuOrder.OrderDiscountAmount = 0.0M;
				_RestuOrder.OrderTaxableSubTotal = _RestuOrder.ItemsTaxableSubTotal;
				_RestuOrder.OrderTaxAmount = 0.0M;
				_RestuOrder.OrderExpensesAmount = 0.0M;
				_RestuOrder.OrderTotal = 0.0M;

				// Applied coupons and automatic discounts exclude each other. If any coupon is
				// applied, only the coupon discount runs; otherwise customer, invoice and loyalty
				// discount rules run in that order.
				if ((_RestuOrder.AppliedDiscountCouponsList != null) && (_RestuOrder.AppliedDiscountCouponsList.Count > 0))
				{
					CClientContext.Current.LinkedPOS.ApplyRestuOrderDiscountCoupons(_RestuOrder);
				}
				else
				{
					CClientContext.Current.LinkedPOS.ApplyRestuOrderCustomerDiscountRules(_RestuOrder);
					CClientContext.Current.LinkedPOS.ApplyRestuOrderDiscountRules(_RestuOrder);
					CClientContext.Current.LinkedPOS.ApplyRestuOrderLoyaltyDiscountRules(_RestuOrder);
				}

				// Order taxes run after the discounts, so they see whatever taxable subtotal the
				// discount steps leave.
				CClientContext.Current.LinkedPOS.ApplyRestuOrderTaxRules(_RestuOrder);

				// Coupon-earning rules are evaluated only when no coupon was redeemed on this
				// order.
				if ((_RestuOrder.AppliedDiscountCouponsList == null) || (_RestuOrder.AppliedDiscountCouponsList.Count == 0))
				{
					CClientContext.Current.LinkedPOS.ApplyRestuOrderDiscountCouponRules(_RestuOrder);
				}

				_RestuOrder.GrandSubTotal = _RestuOrder.ItemsSubTotal;
				// Items 100.00, item discount 5.00, order discount 10.00 and customer discount 0
				// give a discount of 15.00 and a taxable subtotal of 85.00. Item tax 4.00 plus
				// order tax 3.00 gives GrandTaxAmount 7.00.
				_RestuOrder.GrandDiscountAmount = _RestuOrder.ItemsDiscountAmount + _RestuOrder.OrderDiscountAmount + _RestuOrder.OrderCustomerDiscountAmount;
				_RestuOrder.GrandTaxableSubTotal = _RestuOrder.ItemsSubTotal - _RestuOrder.GrandDiscountAmount;
				_RestuOrder.GrandTaxAmount = _RestuOrder.ItemsTaxAmount + _RestuOrder.OrderTaxAmount;
				_RestuOrder.GrandExpensesAmount = 0.0M;

				_RestuOrder.ServiceChargesTotal = 0.0M;

				// ServiceChargesType 1 is a flat amount; any other type is a percent of taxable
				// subtotal plus tax. With 85.00 + 7.00 = 92.00 at 10, the charge is 9.20.
				// GrandTotal is set here only as the base and is overwritten below.
				if (_RestuOrder.ServiceCharges > 0)
				{
					if (_RestuOrder.ServiceChargesType == 1)
					{
						_RestuOrder.ServiceChargesTotal = _RestuOrder.ServiceCharges;
					}
					else
					{
						_RestuOrder.GrandTotal = _RestuOrder.GrandTaxableSubTotal + _RestuOrder.GrandTaxAmount;
						_RestuOrder.ServiceChargesTotal = Math.Round(_RestuOrder.GrandTotal / 100.0M * _RestuOrder.ServiceCharges, CLocale.DigitsAfterDecimalInAmount);
					}
				}

				// Continuing the example, 85.00 + 7.00 + tip 5.00 + delivery 0 + 9.20 gives
				// 106.20, and all of it becomes UnpaidUnsettled.
				_RestuOrder.GrandTotal = _RestuOrder.GrandTaxableSubTotal + _RestuOrder.GrandTaxAmount + _RestuOrder.Tip + _RestuOrder.DeliveryCharges + _RestuOrder.ServiceChargesTotal;

				_RestuOrder.PaidSettled = 0.0M;
				_RestuOrder.UnpaidUnsettled = _RestuOrder.GrandTotal;
			}
			else
			{
				// An order with zero total quantity is emptied. This also clears the order's own
				// DeliveryCharges and Tip, not only the derived totals.
				_RestuOrder.OrderSubTotal = 0.0M;
				_RestuOrder.OrderCustomerDiscountAmount = 0.0M;
				_RestuOrder.OrderDiscountAmount = 0.0M;
				_RestuOrder.OrderTaxableSubTotal = 0.0M;
				_RestuOrder.OrderTaxAmount = 0.0M;
				_RestuOrder.OrderExpensesAmount = 0.0M;
				_RestuOrder.OrderTotal = 0.0M;

				_RestuOrder.GrandSubTotal = 0.0M;
				_RestuOrder.GrandDiscountAmount = 0.0M;
				_RestuOrder.GrandTaxableSubTotal = 0.0M;
				_RestuOrder.GrandTaxAmount = 0.0M;
				_RestuOrder.GrandExpensesAmount = 0.0M;

				_RestuOrder.DeliveryCharges = 0.0M;
				_RestuOrder.Tip = 0.0M;

				_RestuOrder.GrandTotal = 0.0M;
				_RestuOrder.UnpaidUnsettled = 0.0M;
			}


		_return_code:
			return _rc;
		}
	}

}

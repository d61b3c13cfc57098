/*
 * Works out the per-unit and line totals of one sold order item by applying the cached discount
 * definitions and the cached sale-tax definitions. Both methods write their results into the
 * sold-item object they are given instead of returning amounts, and return only a status code. The
 * discount method can first raise the unit price so that qualifying percent discounts give back
 * the taxable price the item arrived with, then records each matching discount rule and sums them
 * into PriceDiscountAmount. The tax method takes its percentages from PriceTaxableAmount, so
 * whatever value the discount step left there is the base that taxes are worked on. Both add to
 * the running amounts and rule lists already on the item and never clear them first.
 */
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;


namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
		#region Discounts
        //---------------------------
        public enReturnCode ApplyRestuOrderItemModifierPriceInclusiveDiscountRules(VMRestuOrderItemModifierSold _ItemSold, VMRestuOrder _RestuOrder)
        {
            enReturnCode enRetCode = enReturnCode.Success;


            // A null item or item definition ends the method with InvalidMenuItem before any field
            // is touched, so the rule list is not created in that case.
            if ((null == _ItemSold) || (null == _ItemSold.Item))
            {
                return enRetCode = enReturnCode.InvalidMenuItem;
            }

            // Created here so the Add calls below and the Count check near the end can rely on a
            // list; any rules already in it are kept and added to.
            if (null == _ItemSold.AppliedDiscountRuleList)
            {
                _ItemSold.AppliedDiscountRuleList = new List<VMDiscountDefinitionSold>();
            }


            // When the order carries at least one coupon, no discount definition is applied to
            // this item, but the totals at the end are still recomputed from whatever the rule
            // list already holds. A null order or an empty coupon list lets the rules run.
            if ((null != _RestuOrder?.AppliedDiscountCouponsList) && (_RestuOrder.AppliedDiscountCouponsList.Count > 0))
            {
                //no discount


            } else {

                // Sum of the percentages of every active percent discount that matches this item,
                // used only to raise the unit price; fixed-amount definitions never add to it.
                decimal decTotalDiscountPercent = 0.0M;


                //Percent discounts included in the price
                //--------------------
                CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);

                // Read straight after the refresh, so the definitions used are those cached for
                // the request's language.
                foreach (VMDiscountDefinitions discDefEntry in Cache.ItemDiscountDefinations)
                {
                    // Definitions outside their start and end window, or on a weekday whose flag
                    // is off, are skipped; the check uses local DateTime.Now.
                    if (!AppContextExtensionMethods.IsDateTimeInRange(DateTime.Now, discDefEntry.StartedAt, discDefEntry.EndedAt, discDefEntry.SundayOn, discDefEntry.MondayOn, discDefEntry.TuesdayOn, discDefEntry.WednesdayOn, discDefEntry.ThursdayOn, discDefEntry.FridayOn, discDefEntry.SaturdayOn))
                    {
                        continue;
                    }

                    // This first pass looks only at percent discounts; fixed ones are handled in
                    // the second pass.
                    if (discDefEntry.DiscountTypeIdFK != (int)enDiscountType.PERCENT)
                    {
                        continue;
                    }


                    // An AppliesTo value other than ALL, CONDITIONAL or SELECTED adds nothing, and
                    // so does a condition id other than the two handled.
                    if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.ALL)
                    {
                        decTotalDiscountPercent = decTotalDiscountPercent + discDefEntry.DiscountAmountOrPercent;

                    } else if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL) {

                        // The threshold test is inclusive: with MaxLimit 50, a unit price of 25
                        // and quantity 2 gives a rounded line total of 50.00, which qualifies.
                        if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            if ((Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= discDefEntry.MaxLimit))
                            {
                                decTotalDiscountPercent = decTotalDiscountPercent + discDefEntry.DiscountAmountOrPercent;
                            }

                        } else if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                            // Also inclusive: quantity 3 against MaxLimit 3 qualifies.
                            if ((_ItemSold.QuantitySold >= discDefEntry.MaxLimit))
                            {
                                decTotalDiscountPercent = decTotalDiscountPercent + discDefEntry.DiscountAmountOrPercent;
                            }
                        }


                    } else if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.SELECTED) { // Applicable to Menu Items

                        // The item matches when any listed entity id equals its ItemIdPK ignoring
                        // case; a null entity list counts as no match.
                        bool bIsApplicable = discDefEntry.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false;

                        if (bIsApplicable)
                        {
                            if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if ((Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= discDefEntry.MaxLimit))
                                {
                                    decTotalDiscountPercent = decTotalDiscountPercent + discDefEntry.DiscountAmountOrPercent;
                                }

                            } else if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                                if ((_ItemSold.QuantitySold >= discDefEntry.MaxLimit))
                                {
                                    decTotalDiscountPercent = decTotalDiscountPercent + discDefEntry.DiscountAmountOrPercent;
                                }
                            }

                        }
                    }
                }


                // At 100 percent the divisor would be zero and decimal division would throw, and
                // above 100 it would turn negative, so only totals strictly between 0 and 100
                // change the price.
                if ((decTotalDiscountPercent > 0.0M) && (decTotalDiscountPercent < 100.0M))
                {
                    // Works back to the price before discount: with a taxable amount of 90.00 and
                    // 10 percent, 90 / 0.9 gives 100.00, so the included part is 10.00.
                    decimal decPresetPrice = Math.Round(_ItemSold.PriceTaxableAmount/((100.0M- decTotalDiscountPercent)/100.0M), CLocale.DigitsAfterDecimalInAmount);
                    decimal decIncludedPriceVat = decPresetPrice - _ItemSold.PriceTaxableAmount;

                    // Both fields end up at the raised figure (100.00 in that example); the
                    // earlier PricePerUnit is replaced, not added to.
                    _ItemSold.PricePerUnit = _ItemSold.PriceTaxableAmount + decIncludedPriceVat;
                    _ItemSold.PriceTaxableAmount = _ItemSold.PriceTaxableAmount + decIncludedPriceVat;

                }


                //Apply Item Definition based Discounts
                CAppCache.INSTANCE.RefreshItemDiscountDefinationsCacheAfterElapsedTime(m_RequestContext.LanguageISO2);

                // The same definitions are walked again, this time recording every kind of
                // matching rule and its per-unit amount.
                foreach (VMDiscountDefinitions discDefEntry in Cache.ItemDiscountDefinations)
                {
                    if (!AppContextExtensionMethods.IsDateTimeInRange(DateTime.Now, discDefEntry.StartedAt, discDefEntry.EndedAt, discDefEntry.SundayOn, discDefEntry.MondayOn, discDefEntry.TuesdayOn, discDefEntry.WednesdayOn, discDefEntry.ThursdayOn, discDefEntry.FridayOn, discDefEntry.SaturdayOn))
                    {
                        continue;
                    }

                    // Stays null unless a branch below matches, so each definition adds at most
                    // one record to the item.
                    VMDiscountDefinitionSold objDiscountSold = null;

                    // A fixed discount is the configured amount per unit, rounded, whatever the
                    // item's price.
                    if (discDefEntry.DiscountTypeIdFK == (int)enDiscountType.FIXED) {


                        if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                            // The amount is not capped at the unit price, so it can exceed it.
                            objDiscountSold.UnitDiscountAmountCalculated = Math.Round(discDefEntry.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);


                        } else if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL) {

                            if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if ((Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= discDefEntry.MaxLimit))
                                {
                                    objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                                    objDiscountSold.UnitDiscountAmountCalculated = Math.Round(discDefEntry.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }

                            } else if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                                if ((_ItemSold.QuantitySold >= discDefEntry.MaxLimit))
                                {
                                    objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                                    objDiscountSold.UnitDiscountAmountCalculated = Math.Round(discDefEntry.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }


                        } else if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.SELECTED) { // Applicable to Menu Items

                            bool bIsApplicable = discDefEntry.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false;

                            if (bIsApplicable)
                            {
                                if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if ((Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= discDefEntry.MaxLimit))
                                    {
                                        objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                                        objDiscountSold.UnitDiscountAmountCalculated = Math.Round(discDefEntry.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }

                                } else if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                                    if ((_ItemSold.QuantitySold >= discDefEntry.MaxLimit))
                                    {
                                        objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                                        objDiscountSold.UnitDiscountAmountCalculated = Math.Round(discDefEntry.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }

                            }
                        }

                    } else if (discDefEntry.DiscountTypeIdFK == (int)enDiscountType.PERCENT) {

                        if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.ALL)
                        {
                            objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                            // A percent discount is taken from PricePerUnit, which may already
                            // have been raised above: 10 percent of 100.00 gives 10.00, bringing
                            // the taxable price back to 90.00 at the end.
                            objDiscountSold.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit/100.0M) * discDefEntry.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);


                        } else if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL) {

                            if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if ((Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= discDefEntry.MaxLimit))
                                {
                                    objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                                    objDiscountSold.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit/100.0M) * discDefEntry.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }

                            } else if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                                if ((_ItemSold.QuantitySold >= discDefEntry.MaxLimit))
                                {
                                    objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                                    objDiscountSold.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit/100.0M) * discDefEntry.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }


                        } else if (discDefEntry.AppliesToIdFK == (int)enAppliesTo.SELECTED) { // Applicable to Menu Items

                            bool bIsApplicable = discDefEntry.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false;

                            if (bIsApplicable)
                            {
                                if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                                {
                                    if ((Math.Round(_ItemSold.PricePerUnit * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= discDefEntry.MaxLimit))
                                    {
                                        objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                                        objDiscountSold.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit/100.0M) * discDefEntry.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }

                                } else if (discDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                                    if ((_ItemSold.QuantitySold >= discDefEntry.MaxLimit))
                                    {
                                        objDiscountSold = new VMDiscountDefinitionSold(discDefEntry);
                                        objDiscountSold.UnitDiscountAmountCalculated = Math.Round(((_ItemSold.PricePerUnit/100.0M) * discDefEntry.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                    }
                                }

                            }
                        }
                    }


                    // Each matching rule is recorded and its per-unit amount added to
                    // PriceDiscountAmount, which starts from whatever value the item already held.
                    if (null != objDiscountSold)
                    {
                        _ItemSold.AppliedDiscountRuleList.Add(objDiscountSold);
                        _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount + objDiscountSold.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    }

                }

            }



            //----------------------------------
            if ((_ItemSold.AppliedDiscountRuleList?.Count??0) > 0)
            {
                // Once rules are recorded, the taxable price is the unit price less the
                // discount, and the discount total is kept only as a rounded figure.
                _ItemSold.PriceDiscountAmount = Math.Round(_ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit - _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);

            } else  {

                // With no recorded rules any earlier discount amount is cleared and the unit price
                // becomes the taxable price unchanged.
                _ItemSold.PriceDiscountAmount = 0.0M;
                _ItemSold.PriceTaxableAmount = Math.Round(_ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            }

            // The subtotal uses the list unit price, while the discount and taxable subtotals use
            // the per-unit figures settled above, each multiplied by quantity and rounded.
            _ItemSold.ItemSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PricePerUnit, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalDiscount = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            // PriceNetPerUnit is not set by this method, so the line total reflects whatever net
            // price the item already carried, such as one set by the tax method.
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            return enRetCode;
        }
		#endregion

		#region Taxes

        //---------------------------
        public enReturnCode ApplyRestuOrderItemTaxRules(VMRestuOrderItemSold _ItemSold)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            
            // Same guard as the discount method: InvalidMenuItem is returned before the rule list
            // or any amount is touched.
            if ((null == _ItemSold) || (null == _ItemSold.Item))
            {
                return enRetCode = enReturnCode.InvalidMenuItem;
            }

            // Created when missing so the Add below works; existing tax rules are kept and added
            // to.
            if (null == _ItemSold.AppliedTaxRuleList)
            {
                _ItemSold.AppliedTaxRuleList = new List<VMTaxDefinitionSold>();
            }
			
			
            // Unlike the discount method, no cache refresh is requested before the tax definitions
            // are read.
            foreach (VMTaxDefinitions taxDefEntry in Cache.ItemSaleTaxDefinations)
            {

                // Only expiry is checked here: a definition ending exactly now still applies, and
                // start date and weekday flags are not consulted.
                if (taxDefEntry.EndedAt < CDT.GetCurrentDateTime())
                {
                    continue;
                }
				

                VMTaxDefinitionSold objTaxRuleSold = null;


                // A fixed tax is the configured amount per unit, rounded, whatever the item's
                // price.
                if (taxDefEntry.TaxTypeIdFK == (int)enTaxType.FIXED)
                {


                    if (taxDefEntry.AppliesToIdFK == (int)enAppliesTo.ALL)
                    {
                        objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                        objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(taxDefEntry.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);


                    } else if (taxDefEntry.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL) {

                        if (taxDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            // Tax thresholds test the taxable price times quantity, so discounts
                            // already applied lower the figure compared; the comparison is
                            // inclusive.
                            if ((Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= taxDefEntry.MaxLimit))
                            {
                                objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                                objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(taxDefEntry.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }

                        } else if (taxDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                            if ((_ItemSold.QuantitySold >= taxDefEntry.MaxLimit))
                            {
                                objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                                objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(taxDefEntry.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                            }
                        }


                    } else if (taxDefEntry.AppliesToIdFK == (int)enAppliesTo.SELECTED) { // Applicable to Menu Items

                        // Matches the item id against the tax entities ignoring case; a null
                        // entity list means the rule does not apply.
                        bool bIsTaxable = taxDefEntry.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false;

                        if (bIsTaxable)
                        {
                            if (taxDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if ((Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= taxDefEntry.MaxLimit))
                                {
                                    objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                                    objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(taxDefEntry.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }

                            } else if (taxDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                                if ((_ItemSold.QuantitySold >= taxDefEntry.MaxLimit))
                                {
                                    objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                                    objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(taxDefEntry.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                                }
                            }

                        }
                    }

                } else if (taxDefEntry.TaxTypeIdFK == (int)enTaxType.PERCENT) {


                    if (taxDefEntry.AppliesToIdFK == (int)enAppliesTo.ALL)
                    {
                        objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                        // A percent tax is taken from the discounted per-unit price: 5 percent of
                        // 90.00 gives 4.50 per unit.
                        objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(((_ItemSold.PriceTaxableAmount/100.0M) * taxDefEntry.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);


                    } else if (taxDefEntry.AppliesToIdFK == (int)enAppliesTo.CONDITIONAL) {

                        if (taxDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                        {
                            if ((Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= taxDefEntry.MaxLimit))
                            {
                                objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                                objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(((_ItemSold.PriceTaxableAmount/100.0M) * taxDefEntry.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }

                        } else if (taxDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                            if ((_ItemSold.QuantitySold >= taxDefEntry.MaxLimit))
                            {
                                objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                                objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(((_ItemSold.PriceTaxableAmount/100.0M) * taxDefEntry.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                            }
                        }


                    } else if (taxDefEntry.AppliesToIdFK == (int)enAppliesTo.SELECTED) { // Applicable to Menu Items

                        bool bIsTaxable = taxDefEntry.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemSold.Item.ItemIdPK, true) == 0) ?? false;

                        if (bIsTaxable)
                        {
                            if (taxDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_TOTAL_PRICE_IS_GREATER_THEN)
                            {
                                if ((Math.Round(_ItemSold.PriceTaxableAmount * _ItemSold.QuantitySold, CLocale.DigitsAfterDecimalInAmount) >= taxDefEntry.MaxLimit))
                                {
                                    objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                                    objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(((_ItemSold.PriceTaxableAmount/100.0M) * taxDefEntry.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }

                            } else if (taxDefEntry.ConditionIdFK == (int)enDiscountCondition.IF_ITEM_QUANTITY_IS_GREATER_THAN) {

                                if ((_ItemSold.QuantitySold >= taxDefEntry.MaxLimit))
                                {
                                    objTaxRuleSold = new VMTaxDefinitionSold(taxDefEntry);
                                    objTaxRuleSold.UnitTaxAmountCalculated = Math.Round(((_ItemSold.PriceTaxableAmount/100.0M) * taxDefEntry.TaxAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                                }
                            }

                        }
                    }
                }



                // Each matching rule is recorded and its per-unit amount added to PriceTaxAmount,
                // which is not reset first.
                if (null != objTaxRuleSold)
                {
                    _ItemSold.AppliedTaxRuleList.Add(objTaxRuleSold);
                    _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount + objTaxRuleSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                    // The rule's own total is its per-unit amount times quantity: 4.50 with
                    // quantity 2 gives 9.00.
                    objTaxRuleSold.TotalTaxAmountCalculated = Math.Round(_ItemSold.QuantitySold * objTaxRuleSold.UnitTaxAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
                }
            }

            //----------------------------------
            if ((_ItemSold.AppliedTaxRuleList?.Count??0) > 0)
            {
                _ItemSold.PriceTaxAmount = Math.Round(_ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
                // Net unit price is taxable price plus all taxes: 90.00 + 4.50 gives 94.50.
                _ItemSold.PriceNetPerUnit = Math.Round(_ItemSold.PriceTaxableAmount + _ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);

            } else  {

                // With no recorded rules any earlier tax amount is cleared and the net price
                // equals the taxable price.
                _ItemSold.PriceTaxAmount = 0.0M;
                _ItemSold.PriceNetPerUnit = Math.Round(_ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            }

            // Line figures are recomputed from the per-unit values; continuing the example with
            // quantity 2, taxable subtotal 180.00, tax 9.00 and total 189.00.
            _ItemSold.ItemTaxableSubTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotalTax = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceTaxAmount, CLocale.DigitsAfterDecimalInAmount);
            _ItemSold.ItemTotal = Math.Round(_ItemSold.QuantitySold * _ItemSold.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

            return enRetCode;
        }



		#endregion

    }
}

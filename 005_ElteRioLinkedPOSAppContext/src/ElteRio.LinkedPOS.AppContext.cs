/*
 * Prices one quoted item against its customer discount rules, and discounts a whole quotation
 * against the cached customer discount rules, writing the results back onto the view models passed
 * in. Each method walks its rules and keeps only those active at the current time. It then picks a
 * calculation by discount type (deduction or percent), by target (whole bill or item) and by
 * condition, and adds each matching rule's amount into a running discount. After the loop, the
 * discounted, taxable and total amounts are derived from that running discount and rounded to
 * CLocale.DigitsAfterDecimalInAmount. The item method works per unit, on a price that already
 * includes the discount, and then multiplies by quantity; the quotation method works on the
 * quotation's taxable subtotal.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ElteRio.LinkedPOS.AppContext
{
  public partial class CAppContext : CDisposable, ILinkedPOS
  {
    /// <summary>
    /// Returns FailedInvalidQuotationItem when the quoted item or its Item is null, and Complete
    /// otherwise. When the licence edition is not Ultimate, it returns Complete and leaves the item
    /// untouched. Matching rules are appended to whatever AppliedDiscountRuleList and
    /// PriceDiscountAmount already hold on entry; only the purchase-price branch clears them first.
    /// </summary>
    public enReturnCode ApplyQuotationItemPriceInclusiveCustomerDiscountRules(VMQuotationItemsQuoted _ItemQuoted, VMQuotations _Quotation)
    {
      enReturnCode _Result = enReturnCode.Complete;

      if (_ItemQuoted == null || _ItemQuoted.Item == null)
        return _Result = enReturnCode.FailedInvalidQuotationItem;

      if (CLicenseInfo.INSTANCE.Edition != enEdition.Ultimate)
        return _Result;

      // The edited unit price is the base for the percent rules and for every amount computed
      // after the loop. With no edited price it falls back to zero, not to PricePerUnit.
      decimal _OriginalSellingPricePerUnit = _ItemQuoted.EditedPricePerUnit ?? 0.0m; 
      VMDiscountDefinitions _CurDiscountDefinition = null;

      // Created here so the loop and the count check after it can add to and read the list without
      // null checks.
      if (_ItemQuoted.AppliedDiscountRuleList == null)
        _ItemQuoted.AppliedDiscountRuleList = new List<VMDiscountDefinitionQuoted>();

      // Rules are evaluated only when neither the item's SkipDiscountRules nor the line's
      // HasCustomizedDiscountRules is set, with null counting as unset. Otherwise the loop is
      // skipped, and the amounts below are recalculated from the rule list and discount already on
      // the item.
      if ((_ItemQuoted.Item.SkipDiscountRules ?? 0) == 0 && (_ItemQuoted.HasCustomizedDiscountRules ?? 0) == 0)
      {
        List<VMDiscountDefinitions> _DefinitionsFiltered = GetQuotationItemFilteredCustomerDiscountRules(_ItemQuoted);

        // When no rule matches, the loop is skipped and the totals below are still recalculated.
        if (_DefinitionsFiltered == null || _DefinitionsFiltered.Count == 0)
          _DefinitionsFiltered = new List<VMDiscountDefinitions>();

        for (int i = 0; i < _DefinitionsFiltered.Count; i++)
        {
          _CurDiscountDefinition = _DefinitionsFiltered[i];

          // Inactive rules contribute nothing. This method reads DateTime.Now, while the quotation
          // method below uses CDT.GetCurrentDateTime().
          if (DateTime.Now.IsDateTimeInRange(_CurDiscountDefinition.StartedAt, _CurDiscountDefinition.EndedAt, _CurDiscountDefinition.SundayOn, _CurDiscountDefinition.MondayOn, _CurDiscountDefinition.TuesdayOn, _CurDiscountDefinition.WednesdayOn, _CurDiscountDefinition.ThursdayOn, _CurDiscountDefinition.FridayOn, _CurDiscountDefinition.SaturdayOn))
          {
            // Stays null for any combination of type, target and condition not handled below, so
            // such a rule adds nothing.
            VMDiscountDefinitionQuoted _AppliedDiscountRule = null;

            #region  DiscountTypeIdFK 1 = Deduction

            if (_CurDiscountDefinition.DiscountTypeIdFK == 1)
            {
              #region AppliesToIdFK 0 = Whole Bill

              if (_CurDiscountDefinition.AppliesToIdFK == 0)
              {
                _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                // A whole-bill deduction applies with no badge, limit or advanced-option check,
                // e.g. a rule amount of 5.004 with two decimal digits gives 5.00 per unit.
                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_CurDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
              }
              #endregion
              #region AppliesToIdFK 2 = Item
              else if (_CurDiscountDefinition.AppliesToIdFK == 2)
              {
                #region ConditionIdFK 7 = Purchase Price Is or Is Above

                if (_CurDiscountDefinition.ConditionIdFK == 7)
                {
                  if (_Quotation.BadgeIdFK == 3) //ONLY work with Wholesaler badges.
                  {
                    // A null DiscountAdvancedOptions makes the ?. expression null, which fails the
                    // == true test, so the rule is skipped without throwing.
                    if (_CurDiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) == true)
                    {
                      VMItem _Item = null;                      
                      decimal _OrgSellingPricePerUnit = 0.0m;
                      decimal _OrgPurchasePricePerUnit = 0.0m;

                      CClientContext.Current.LinkedPOS.GetItem(_ItemQuoted.ItemIdFK, ref _Item, false);
                      CClientContext.Current.LinkedPOS.GetItem(_ItemQuoted.ItemIdFK, ref _Item, false);
                      // The stock amount used below is whatever GetItemAvailableStockPurchasePrice
                      // writes to its last ref argument; the percent branch reads that same
                      // position under a different local name.
                      CClientContext.Current.LinkedPOS.GetItemAvailableStockPurchasePrice(_ItemQuoted.ItemIdFK, enItemType.NonSerial, ref _OrgPurchasePricePerUnit, ref _OrgSellingPricePerUnit);

                      decimal _DiscountedPerUnit = Math.Round(_CurDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                      // The rule's unit discount is the gap between the catalogue selling price
                      // and the stock amount plus the fixed deduction, e.g. selling price 100,
                      // stock amount 60 and deduction 5 give 100 - (60 + 5) = 35.
                      decimal _AssignedPricePerUnit = _Item.SellingPricePerUnit - (_OrgSellingPricePerUnit + _DiscountedPerUnit);

                      // Earlier rules on this item are dropped and the discount is reset to zero,
                      // so the addition after the branch leaves exactly this rule's amount; rules
                      // later in the loop can still add to it.
                      _ItemQuoted.AppliedDiscountRuleList.Clear();
                      // PricePerUnit is replaced by the catalogue selling price and keeps that
                      // value; the tax amount is zeroed only on this path.
                      _ItemQuoted.PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                      _ItemQuoted.PriceDiscountAmount = 0.0m;
                      // Taxable becomes 100 - 35 = 65, the stock amount plus the deduction. This
                      // value and PriceNetPerUnit are overwritten after the loop with the edited
                      // price minus the accumulated discount.
                      _ItemQuoted.PriceTaxableAmount = Math.Round(_Item.SellingPricePerUnit - _AssignedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                      _ItemQuoted.PriceTaxAmount = 0.0m;
                      _ItemQuoted.PriceNetPerUnit = _ItemQuoted.PriceTaxableAmount;

                      _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                      _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AssignedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                    }
                  }
                }// COND 7
                #endregion
                #region OTHERS Not Purchase Price
                else
                {
                  // Other item rules also need applicable advanced options, and then a badge match
                  // plus a spend threshold.
                  if (_CurDiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) == true)
                  {
                    #region ConditionIdFK 0 = Spend amount is greater than (PRN)
                    if (_CurDiscountDefinition.ConditionIdFK == 0)
                    {
                      // The PRN badge qualifies when PricePerUnit times quantity, rounded, reaches
                      // MaxLimit inclusively, e.g. 20 x 5 = 100 meets a limit of 100. This
                      // deduction branch measures spend with PricePerUnit, whereas the percent
                      // branch uses the edited price.
                      if (_Quotation.BadgeIdFK == 0 && Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _CurDiscountDefinition.MaxLimit)
                      {
                        _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                        // A fixed per-unit deduction, the same for any quantity.
                        _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_CurDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                      }
                    }
                    #endregion
                    #region ConditionIdFK 1 = Spend amount is greater than (Registered)
                    else if (_CurDiscountDefinition.ConditionIdFK == 1)
                    {
                      // The same threshold test, for the Registered badge.
                      if (_Quotation.BadgeIdFK == 1 && Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _CurDiscountDefinition.MaxLimit)
                      {
                        _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                        _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_CurDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                      }
                    }
                    #endregion
                    #region ConditionIdFK 2 = Spend amount is greater than (VIP)
                    else if (_CurDiscountDefinition.ConditionIdFK == 2)
                    {
                      // The same threshold test, for the VIP badge.
                      if (_Quotation.BadgeIdFK == 2 && Math.Round(_ItemQuoted.PricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _CurDiscountDefinition.MaxLimit)
                      {
                        _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                        _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_CurDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                      }
                    }
                    #endregion
                  }
                }
                #endregion
              }
              #endregion
            }
            #endregion
            #region  DiscountTypeIdFK 0 = Percent
            else if (_CurDiscountDefinition.DiscountTypeIdFK == 0)
            {
              #region AppliesToIdFK 0 = Whole Bill
              if (_CurDiscountDefinition.AppliesToIdFK == 0)
              {
                _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                // The percent is treated as already included in the price. An edited price of 110
                // at 10 gives 110 x 10 / 110 = 10, leaving 100, rather than the 11 that a plain
                // 10% cut would take.
                _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_OriginalSellingPricePerUnit * _CurDiscountDefinition.DiscountAmountOrPercent / (100.0m + _CurDiscountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
              }
              #endregion
              #region AppliesToIdFK 2 = Item
              else if (_CurDiscountDefinition.AppliesToIdFK == 2)
              {
                #region ConditionIdFK 7 = Purchase Price Is or Is Above

                if (_CurDiscountDefinition.ConditionIdFK == 7)
                {
                  if (_Quotation.BadgeIdFK == 3) //ONLY work with Wholesaler badges.
                  {
                    if (_CurDiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) == true)
                    {
                      VMItem _Item = null;
                      decimal _StockSellingPricePerUnit = 0.0m;
                      decimal _OrgPurchasePricePerUnit = 0.0m;

                      CClientContext.Current.LinkedPOS.GetItem(_ItemQuoted.ItemIdFK, ref _Item, false);
                      // As in the deduction branch, the value used is the one written to the last
                      // ref argument.
                      CClientContext.Current.LinkedPOS.GetItemAvailableStockPurchasePrice(_ItemQuoted.ItemIdFK, enItemType.NonSerial, ref _StockSellingPricePerUnit, ref _OrgPurchasePricePerUnit);

                      // The percent is taken of the stock amount, e.g. 10 percent of 60 is 6.00.
                      decimal _DiscountedPerUnit = Math.Round(_OrgPurchasePricePerUnit / 100.0m * _CurDiscountDefinition.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                      // With selling price 100 this gives 100 - (60 + 6) = 34 as the unit
                      // discount, so the taxable price is 66, the stock amount raised by the
                      // percent.
                      decimal _AssignedPricePerUnit = _Item.SellingPricePerUnit - (_OrgPurchasePricePerUnit + _DiscountedPerUnit);

                      // Same reset as the deduction branch: only this rule and later ones remain
                      // on the item.
                      _ItemQuoted.AppliedDiscountRuleList.Clear();
                      _ItemQuoted.PricePerUnit = Math.Round(_Item.SellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                      _ItemQuoted.PriceDiscountAmount = 0.0m;
                      _ItemQuoted.PriceTaxableAmount = Math.Round(_Item.SellingPricePerUnit - _AssignedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                      _ItemQuoted.PriceTaxAmount = 0.0m;
                      _ItemQuoted.PriceNetPerUnit = _ItemQuoted.PriceTaxableAmount;

                      _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                      _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_AssignedPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
                    }
                  }
                }// COND 7
                #endregion
                #region OTHERS Not Purchase Price
                else
                {
                  if (_CurDiscountDefinition.DiscountAdvancedOptions?.IsDiscountAdvancedRuleApplicable(_ItemQuoted.Item) == true)
                  {
                    #region ConditionIdFK 0 = Spend amount is greater than (PRN)
                    if (_CurDiscountDefinition.ConditionIdFK == 0)
                    {
                      // Here spend uses the edited price, e.g. 110 x 2 = 220 qualifies against a
                      // MaxLimit of 200.
                      if (_Quotation.BadgeIdFK == 0 && Math.Round(_OriginalSellingPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _CurDiscountDefinition.MaxLimit)
                      {
                        _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                        // Same price-inclusive formula as the whole-bill percent rule.
                        _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_OriginalSellingPricePerUnit * _CurDiscountDefinition.DiscountAmountOrPercent / (100.0m + _CurDiscountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                      }
                    }
                    #endregion
                    #region ConditionIdFK 1 = Spend amount is greater than (Registered)
                    else if (_CurDiscountDefinition.ConditionIdFK == 1)
                    {
                      if (_Quotation.BadgeIdFK == 1 && Math.Round(_OriginalSellingPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _CurDiscountDefinition.MaxLimit)
                      {
                        _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                        _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_OriginalSellingPricePerUnit * _CurDiscountDefinition.DiscountAmountOrPercent / (100.0m + _CurDiscountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                      }
                    }
                    #endregion
                    #region ConditionIdFK 2 = Spend amount is greater than (VIP)
                    else if (_CurDiscountDefinition.ConditionIdFK == 2)
                    {
                      if (_Quotation.BadgeIdFK == 2 && Math.Round(_OriginalSellingPricePerUnit * _ItemQuoted.QuantityQuoted, CLocale.DigitsAfterDecimalInAmount) >= _CurDiscountDefinition.MaxLimit)
                      {
                        _AppliedDiscountRule = new VMDiscountDefinitionQuoted(_CurDiscountDefinition);

                        _AppliedDiscountRule.UnitDiscountAmountCalculated = Math.Round(_OriginalSellingPricePerUnit * _CurDiscountDefinition.DiscountAmountOrPercent / (100.0m + _CurDiscountDefinition.DiscountAmountOrPercent), CLocale.DigitsAfterDecimalInAmount);
                      }
                    }
                    #endregion
                  }
                }
                #endregion
              }
              #endregion
            }
            #endregion

            if (_AppliedDiscountRule != null)
            {
              _ItemQuoted.AppliedDiscountRuleList.Add(_AppliedDiscountRule);
              // Rules stack by addition, and each percent amount is computed from the same
              // unchanged edited price. Two 10 percent rules on 110 therefore give 10 + 10 = 20,
              // not a compounded amount.
              _ItemQuoted.PriceDiscountAmount = Math.Round(_ItemQuoted.PriceDiscountAmount + _AppliedDiscountRule.UnitDiscountAmountCalculated, CLocale.DigitsAfterDecimalInAmount);
            }
          }// if DateTime.Now.IsDateTimeInRange
        }
      }

      // With at least one applied rule, the taxable unit price is the edited price less the total
      // unit discount, e.g. 110 - 10 = 100.
      if (_ItemQuoted.AppliedDiscountRuleList?.Count > 0)
      {
        _ItemQuoted.PriceDiscountAmount = Math.Round(_ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
        _ItemQuoted.PriceTaxableAmount = Math.Round(_OriginalSellingPricePerUnit - _ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
        _ItemQuoted.PriceNetPerUnit = _ItemQuoted.PriceTaxableAmount;
      }
      else
      {
        // With no applied rule, any earlier discount is cleared and the taxable price is just the
        // edited price.
        _ItemQuoted.PriceDiscountAmount = 0.0m;
        _ItemQuoted.PriceTaxableAmount = Math.Round(_OriginalSellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
        _ItemQuoted.PriceNetPerUnit = _ItemQuoted.PriceTaxableAmount;
      }

      // Line totals multiply the unit figures by quantity, e.g. quantity 3, price 110 and discount
      // 10 give 330, 30, 300 and 300. Net equals taxable because no tax is added in this method.
      _ItemQuoted.ItemSubTotal = Math.Round(_ItemQuoted.QuantityQuoted * _OriginalSellingPricePerUnit, CLocale.DigitsAfterDecimalInAmount);
      _ItemQuoted.ItemTotalDiscount = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
      _ItemQuoted.ItemTaxableSubTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceTaxableAmount, CLocale.DigitsAfterDecimalInAmount);
      _ItemQuoted.ItemTotal = Math.Round(_ItemQuoted.QuantityQuoted * _ItemQuoted.PriceNetPerUnit, CLocale.DigitsAfterDecimalInAmount);

      return _Result;
    }

    /// <summary>
    /// Returns SuccessAdvance for a null quotation, with nothing changed, and Complete otherwise.
    /// Unlike the item method, it has no licence check, no advanced-option test and no
    /// purchase-price condition, and it reads every cached definition rather than a filtered list.
    /// Results add onto AppliedCustomerDiscountRuleList and QuotationCustomerDiscountAmount as they
    /// stand on entry.
    /// </summary>
    public enReturnCode ApplyQuotationCustomerDiscountRules(VMQuotations _VMQuotns)
    {
      enReturnCode _Result = enReturnCode.Complete;

      if (_VMQuotns == null)
        return _Result = enReturnCode.SuccessAdvance;  //No invoice

      if (_VMQuotns.AppliedCustomerDiscountRuleList == null)
        _VMQuotns.AppliedCustomerDiscountRuleList = new List<VMDiscountDefinitionQuoted>();

      // Each quotation-level rule must be active now, within its start and end and on an enabled
      // weekday, as in the item-level method.
      foreach (VMDiscountDefinitions Definition in Cache.CustomerDiscountDefinations)
      {
        if (CDT.GetCurrentDateTime().IsDateTimeInRange(Definition.StartedAt, Definition.EndedAt, Definition.SundayOn, Definition.MondayOn, Definition.TuesdayOn, Definition.WednesdayOn, Definition.ThursdayOn, Definition.FridayOn, Definition.SaturdayOn))
        {
          VMDiscountDefinitionQuoted _AppliedDiscountRule = null;

          #region  DiscountTypeIdFK 1 = Deduction
          if (Definition.DiscountTypeIdFK == 1)
          {
            #region AppliesToIdFK 0 = Whole Bill
            if (Definition.AppliesToIdFK == 0)
            {
              _AppliedDiscountRule = new VMDiscountDefinitionQuoted(Definition);

              // A whole-bill deduction is a fixed amount and stays unrounded until the sum is
              // rounded after the loop.
              _AppliedDiscountRule.UnitDiscountAmountCalculated = Definition.DiscountAmountOrPercent;
            }
            #endregion
            #region AppliesToIdFK 2 = Item
            else if (Definition.AppliesToIdFK == 2)
            {
              #region ConditionIdFK 0 = Spend amount is greater than (PRN)
              if (Definition.ConditionIdFK == 0)
              {
                // The threshold compares against the taxable subtotal as it stands on entry,
                // inclusively, e.g. a subtotal of 500 meets a MaxLimit of 500.
                if (_VMQuotns.BadgeIdFK == 0 && _VMQuotns.QuotationTaxableSubTotal >= Definition.MaxLimit)
                {
                  _AppliedDiscountRule = new VMDiscountDefinitionQuoted(Definition);

                  _AppliedDiscountRule.UnitDiscountAmountCalculated = Definition.DiscountAmountOrPercent;
                }
              }
              #endregion
              #region ConditionIdFK 1 = Spend amount is greater than (Registered)
              else if (Definition.ConditionIdFK == 1)
              {
                if (_VMQuotns.BadgeIdFK == 1 && _VMQuotns.QuotationTaxableSubTotal >= Definition.MaxLimit)
                {
                  _AppliedDiscountRule = new VMDiscountDefinitionQuoted(Definition);

                  _AppliedDiscountRule.UnitDiscountAmountCalculated = Definition.DiscountAmountOrPercent;
                }
              }
              #endregion
              #region ConditionIdFK 2 = Spend amount is greater than (VIP)
              else if (Definition.ConditionIdFK == 2)
              {
                if (_VMQuotns.BadgeIdFK == 2 && _VMQuotns.QuotationTaxableSubTotal >= Definition.MaxLimit)
                {
                  _AppliedDiscountRule = new VMDiscountDefinitionQuoted(Definition);

                  _AppliedDiscountRule.UnitDiscountAmountCalculated = Definition.DiscountAmountOrPercent;
                }
              }
              #endregion
            }
            #endregion
          }
          #endregion
          #region  DiscountTypeIdFK 0 = Percent
          else if (Definition.DiscountTypeIdFK == 0)
          {

            #region AppliesToIdFK 0 = Whole Bill
            if (Definition.AppliesToIdFK == 0)
            {
              _AppliedDiscountRule = new VMDiscountDefinitionQuoted(Definition);

              // The percent is taken straight off the subtotal, unlike the price-inclusive item
              // formula, e.g. 500 / 100 x 10 = 50.
              _AppliedDiscountRule.UnitDiscountAmountCalculated = _VMQuotns.QuotationTaxableSubTotal / 100.0m * Definition.DiscountAmountOrPercent;
            }
            #endregion
            #region AppliesToIdFK 2 = Item
            else if (Definition.AppliesToIdFK == 2)
            {
              #region ConditionIdFK 0 = Spend amount is greater than (PRN)
              if (Definition.ConditionIdFK == 0)
              {
                if (_VMQuotns.BadgeIdFK == 0 && _VMQuotns.QuotationTaxableSubTotal >= Definition.MaxLimit)
                {
                  _AppliedDiscountRule = new VMDiscountDefinitionQuoted(Definition);

                  _AppliedDiscountRule.UnitDiscountAmountCalculated = _VMQuotns.QuotationTaxableSubTotal / 100.0m * Definition.DiscountAmountOrPercent;
                }
              }
              #endregion
              #region ConditionIdFK 1 = Spend amount is greater than (Registered)
              else if (Definition.ConditionIdFK == 1)
              {
                if (_VMQuotns.BadgeIdFK == 1 && _VMQuotns.QuotationTaxableSubTotal >= Definition.MaxLimit)
                {
                  _AppliedDiscountRule = new VMDiscountDefinitionQuoted(Definition);

                  _AppliedDiscountRule.UnitDiscountAmountCalculated = _VMQuotns.QuotationTaxableSubTotal / 100.0m * Definition.DiscountAmountOrPercent;
                }
              }
              #endregion
              #region ConditionIdFK 2 = Spend amount is greater than (VIP)
              else if (Definition.ConditionIdFK == 2)
              {
                if (_VMQuotns.BadgeIdFK == 2 && _VMQuotns.QuotationTaxableSubTotal >= Definition.MaxLimit)
                {
                  _AppliedDiscountRule = new VMDiscountDefinitionQuoted(Definition);

                  _AppliedDiscountRule.UnitDiscountAmountCalculated = _VMQuotns.QuotationTaxableSubTotal / 100.0m * Definition.DiscountAmountOrPercent;
                }
              }
              #endregion
            }
            #endregion
          }
          #endregion

          if (_AppliedDiscountRule != null)
          {
            _VMQuotns.AppliedCustomerDiscountRuleList.Add(_AppliedDiscountRule);
            // QuotationTaxableSubTotal is not changed inside the loop, so every percent rule uses
            // the same base: two 10 percent rules on 500 give 50 + 50 = 100.
            _VMQuotns.QuotationCustomerDiscountAmount += _AppliedDiscountRule.UnitDiscountAmountCalculated;
          }
        }
      }

      if (_VMQuotns.AppliedCustomerDiscountRuleList?.Count > 0)
      {
        _VMQuotns.QuotationCustomerDiscountAmount = Math.Round(_VMQuotns.QuotationCustomerDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
        // Continuing the example, 500 - 100 = 400. The subtotal itself is overwritten, so it must
        // hold the undiscounted amount on entry; a repeat call without resetting it starts from
        // 400.
        _VMQuotns.QuotationTaxableSubTotal = Math.Round(_VMQuotns.QuotationTaxableSubTotal - _VMQuotns.QuotationCustomerDiscountAmount, CLocale.DigitsAfterDecimalInAmount);
        // The total equals the discounted taxable subtotal; no tax is added here.
        _VMQuotns.QuotationTotal = Math.Round(_VMQuotns.QuotationTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
      }
      else
      {
        // With no applied rule, the discount is zeroed and the subtotal is only rounded.
        _VMQuotns.QuotationCustomerDiscountAmount = 0.0m;
        _VMQuotns.QuotationTaxableSubTotal = Math.Round(_VMQuotns.QuotationTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
        _VMQuotns.QuotationTotal = Math.Round(_VMQuotns.QuotationTaxableSubTotal, CLocale.DigitsAfterDecimalInAmount);
      }

      return _Result;
    }
  }
}

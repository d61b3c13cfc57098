/*
 * Computes one item's unit price after applying a single discount or tax definition, with no
 * shared state between calls. Both methods read the same rule shape. A type code chooses between a
 * flat amount and a percentage of the unit price. An applies-to code chooses whether the rule hits
 * any item, items passing a condition and MaxLimit check, or only items listed in the rule's
 * entity list. The result is rounded to the locale's amount precision.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Windows.Forms;
using WER = ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.AppContext
{
    public static class CAppHelper
    {
        public const int WM_PAINT = 15;


        /// <summary>
        /// Returns the unit price less the discount. If no type and applies-to combination matches,
        /// or the condition fails, the price comes back unchanged apart from the final rounding.
        /// </summary>
        public static decimal ApplyItemDiscount(string _ItemPK, decimal _UnitPrice, VMDiscountDefinitions _DiscDef)
        {
            decimal _RV = _UnitPrice;

            // Type code 1 subtracts DiscountAmountOrPercent as a flat amount, while type code 0
            // below treats it as a percentage.
            if (_DiscDef.DiscountTypeIdFK == 1)
            {
                if (_DiscDef.AppliesToIdFK == 0)
                    _RV = _UnitPrice - _DiscDef.DiscountAmountOrPercent;
                else if (_DiscDef.AppliesToIdFK == 2)
                {
                    // Applies only when ConditionIdFK is 5 and the price reaches MaxLimit;
                    // equality counts, so a 50.00 price with MaxLimit 50.00 is discounted.
                    if (_DiscDef.ConditionIdFK == 5 && _UnitPrice >= _DiscDef.MaxLimit)
                        _RV = _UnitPrice - _DiscDef.DiscountAmountOrPercent;
                }
                else if (_DiscDef.AppliesToIdFK == 1)
                {
                    // The item key match ignores case. A null entity list makes the
                    // null-conditional yield null, which fails the == true test, so no discount is
                    // applied.
                    if (_DiscDef.DiscountEntities?.Exists(te => string.Compare(te.DiscountEntityIdFK, _ItemPK, true) == 0) == true
                        && _DiscDef.ConditionIdFK == 5 && _UnitPrice >= _DiscDef.MaxLimit)
                        _RV = _UnitPrice - _DiscDef.DiscountAmountOrPercent;
                }
            }
            else if (_DiscDef.DiscountTypeIdFK == 0)
            {
                if (_DiscDef.AppliesToIdFK == 0)
                    _RV = _UnitPrice - Math.Round((_UnitPrice / 100M) * _DiscDef.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                else
                if (_DiscDef.AppliesToIdFK == 2)
                {
                    if (_DiscDef.ConditionIdFK == 5 && _UnitPrice >= _DiscDef.MaxLimit)
                        _RV = _UnitPrice - Math.Round((_UnitPrice / 100M) * _DiscDef.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                }
                else if (_DiscDef.AppliesToIdFK == 1)
                {
                    if (_DiscDef.DiscountEntities?.Exists(te =>
                                          string.Compare(te.DiscountEntityIdFK, _ItemPK, true) == 0) == true
                        && _DiscDef.ConditionIdFK == 5 && _UnitPrice >= _DiscDef.MaxLimit)
                        _RV = _UnitPrice - Math.Round((_UnitPrice / 100M) * _DiscDef.DiscountAmountOrPercent, CLocale.DigitsAfterDecimalInAmount); ;
                }
            }

            // Rounding here also normalises the untouched price when no rule applied.
            return Math.Round(_RV, CLocale.DigitsAfterDecimalInAmount);
        }

        /// <summary>
        /// Mirrors ApplyItemDiscount but adds instead of subtracting, using TaxAmountOrPercent and
        /// matching TaxEntities on TaxableEntityIdFK.
        /// </summary>
        public static decimal ApplyItemTax(string _ItemPK, decimal _UnitPrice, VMTaxDefinitions _TaxDef)
        {
            decimal _RV = _UnitPrice;

            if (_TaxDef.TaxTypeIdFK == 1)
            {
                if (_TaxDef.AppliesToIdFK == 0)
                    _RV = _UnitPrice + _TaxDef.TaxAmountOrPercent;
                else if (_TaxDef.AppliesToIdFK == 2)
                {
                    if (_TaxDef.ConditionIdFK == 5 && _UnitPrice >= _TaxDef.MaxLimit)
                        _RV = _UnitPrice + _TaxDef.TaxAmountOrPercent;
                }
                else if (_TaxDef.AppliesToIdFK == 1)
                {
                    if (_TaxDef.TaxEntities?.Exists(te => string.Compare(te.TaxableEntityIdFK, _ItemPK, true) == 0) == true
                        && _TaxDef.ConditionIdFK == 5 && _UnitPrice >= _TaxDef.MaxLimit)
                        _RV = _UnitPrice + _TaxDef.TaxAmountOrPercent;
                }
            }
            else if (_TaxDef.TaxTypeIdFK == 0)
            {
                if (_TaxDef.AppliesToIdFK == 0)
                    _RV = _UnitPrice + Math.Round((_UnitPrice / 100M) * _TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                else
                if (_TaxDef.AppliesToIdFK == 2)
                {
                    if (_TaxDef.ConditionIdFK == 5 && _UnitPrice >= _TaxDef.MaxLimit)
                        _RV = _UnitPrice + Math.Round((_UnitPrice / 100M) * _TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount);
                }
                else if (_TaxDef.AppliesToIdFK == 1)
                {
                    if (_TaxDef.TaxEntities?.Exists(te =>
                                          string.Compare(te.TaxableEntityIdFK, _ItemPK, true) == 0) == true
                        && _TaxDef.ConditionIdFK == 5 && _UnitPrice >= _TaxDef.MaxLimit)
                        _RV = _UnitPrice + Math.Round((_UnitPrice / 100M) * _TaxDef.TaxAmountOrPercent, CLocale.DigitsAfterDecimalInAmount); ;
                }
            }

            return Math.Round(_RV, CLocale.DigitsAfterDecimalInAmount);
        }

    }
}

/*
 * Records the inventory ledger entries for one sold line of a sale order and fills in that line's
 * average cost figures. The item's type picks the path: a deposit or a plain item goes straight to
 * its entry helper, while a bundle (Product) is split into its components. Each non-Service
 * component then gets its own entries, and the bundle's costs are rebuilt as a quantity-weighted
 * sum of the component costs. All helper calls in one run share one database context and one
 * Serialized list, and the class-level itemStockMap is reset for the current order first.
 */
using System;
using System.Collections.Generic;

using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        /// <summary>
        /// Returns Success at once, without entries, when the quantity is zero or negative.
        /// Otherwise it returns the code of the first lookup or helper that fails, or Success. A
        /// VMItemNotFound result means a lookup succeeded but found no item.
        /// </summary>
        public static enReturnCode CreateSaleOrderEntries(CDbContext _DbContext,
            VMSaleOrder _SaleOrder, VMSaleOrderItemSold _SoldItem, DbEntityList _DbEntities, enEdition _Edition)
        {
            enReturnCode rc = enReturnCode.Success;

            if (_SoldItem.QuantitySold <= 0)
            {
                return enReturnCode.Success; // don not create entries for zero quantity item
            }

            // The map only ever holds the current order. Switching to a different order id clears
            // the whole map. The next line then replaces this order's dictionary with an empty,
            // case-insensitive one on every call, including repeated calls for the same order.
            if (!itemStockMap.ContainsKey(_SaleOrder.SaleOrderIdPK))
            {
                itemStockMap.Clear();
            }
            itemStockMap[_SaleOrder.SaleOrderIdPK] = new Dictionary<string, ItemStock>(StringComparer.OrdinalIgnoreCase);

            // One list is passed to every entry helper below, so all components of a bundle add to
            // the same collection.
            List<LedgerStock> Serialized = new List<LedgerStock>();

            // Ownership rule: if the caller passes null, a context is created here and disposed in
            // the finally block. A context supplied by the caller is never disposed here.
            CDbContext DbContext = _DbContext;
            try
            {
                if (DbContext == null)
                {
                    DbContext = new CDbContext();
                }

                // The looked-up item is stored on the sold line, so code running after this call
                // sees the resolved item.
                if (_SoldItem.Item == null) // try to get item
                {
                    VMItem Item = null;
                    rc = GetItemById(_SoldItem.ItemIdFK, ref Item);
                    if (rc != enReturnCode.Success) return rc;
                    if (Item == null) return rc = enReturnCode.VMItemNotFound;
                    _SoldItem.Item = Item;
                }

                // Any other item type, such as Service, matches none of these branches. It records
                // nothing and returns Success.
                if (_SoldItem.Item.ItemType == (int)enItemType.Deposit)
                {

                    rc = CreateSaleOrderDepositItemEntries(DbContext, _SaleOrder.SaleOrderIdPK, _SaleOrder.CreatedDate,
                        _SoldItem, _SoldItem.Item, _SoldItem.QuantitySold, enLedgerGeneralSourceType.SaleOrder, CLocale.GetTextByName(@"SALE_ORDER", @"Sale Order"), Serialized, _DbEntities);
                    if (rc != enReturnCode.Success) return rc;
                }
                else if (_SoldItem.Item.ItemType == (int)enItemType.Item)
                {
                    rc = CreateSaleOrderItemEntries(DbContext, _SaleOrder.SaleOrderIdPK, _SaleOrder.CreatedDate,
                        _SoldItem, _SoldItem.Item, _SoldItem.QuantitySold, enLedgerGeneralSourceType.SaleOrder, CLocale.GetTextByName(@"SALE_ORDER", @"Sale Order"), Serialized, _DbEntities);
                    if (rc != enReturnCode.Success) return rc;
                }
                else if (_SoldItem.Item.ItemType == (int)enItemType.Product)
                {
                    List<VMItemsCombo> ComboProd = null;
                    rc = GetProductItems(_SoldItem.Item.ItemIdPK, ref ComboProd);
                    if (rc != enReturnCode.Success) return rc;

                    // These ten figures are built up component by component below, so they must
                    // start from zero. Values left over from an earlier calculation would
                    // otherwise be added on top.
                    _SoldItem.AverageCostPerUnit = 0.0M;
                    _SoldItem.AverageCostDiscountPerUnit = 0.0M;
                    _SoldItem.AverageCostTaxablePerUnit = 0.0M;
                    _SoldItem.AverageCostTaxPerUnit = 0.0M;
                    _SoldItem.AverageNetCostPerUnit = 0.0M;

                    _SoldItem.AverageItemTotalCost = 0.0M;
                    _SoldItem.AverageItemTotalCostDiscount = 0.0M;
                    _SoldItem.AverageItemTotalCostTaxable = 0.0M;
                    _SoldItem.AverageItemTotalCostTax = 0.0M;
                    _SoldItem.AverageItemTotalNetCost = 0.0M;

                    decimal DivideUnit = 0.0M;
                    VMSaleOrderItemSold SoldItem = null;

                    foreach (var V in ComboProd)
                    {
                        // Component quantity for the whole line, rounded to the locale's quantity
                        // precision. For example, 3 bundles sold with 2 units of this component
                        // per bundle gives 6.
                        decimal qty = Math.Round(_SoldItem.QuantitySold * V.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity);
                        VMItem Item = null;
                        rc = GetItemById(V.ItemIdFK, ref Item); // get item type
                        if (rc != enReturnCode.Success) return rc;

                        if (Item == null) return rc = enReturnCode.VMItemNotFound;

                        // Service components produce no stock entries and add nothing to the
                        // bundle's cost.
                        if (Item?.ItemType == (int)enItemType.Service) continue;

                        if (Item?.ItemType == (int)enItemType.Item) // simple item
                        {
                            // This counts the components that actually got entries. It is never
                            // used as a divisor, only to decide whether the final rounding runs.
                            DivideUnit += 1.0M;
                            // A fresh line carrying only the parent's line id gives the helper
                            // somewhere to write this component's cost figures. Those figures are
                            // folded into the parent line just below.
                            SoldItem = new VMSaleOrderItemSold { SaleOrderItemIdPK = _SoldItem.SaleOrderItemIdPK };
                            rc = CreateSaleOrderItemEntries(DbContext, _SaleOrder.SaleOrderIdPK, _SaleOrder.CreatedDate,
                                SoldItem, Item, qty, enLedgerGeneralSourceType.SaleOrder, CLocale.GetTextByName(@"SALE_ORDER", @"Sale Order"), Serialized, _DbEntities);
                            if (rc != enReturnCode.Success) return rc;

                            // Per-unit figures are scaled by units per bundle. For example, a
                            // component costing 4.00 per unit at 2 per bundle adds 8.00 to the
                            // bundle's unit cost. The total figures are added unscaled because the
                            // component was recorded for the full quantity.
                            _SoldItem.AverageCostPerUnit += SoldItem.AverageCostPerUnit * V.ItemQuantity;
                            _SoldItem.AverageCostDiscountPerUnit += SoldItem.AverageCostDiscountPerUnit * V.ItemQuantity;
                            _SoldItem.AverageCostTaxablePerUnit += SoldItem.AverageCostTaxablePerUnit * V.ItemQuantity;
                            _SoldItem.AverageCostTaxPerUnit += SoldItem.AverageCostTaxPerUnit * V.ItemQuantity;
                            _SoldItem.AverageNetCostPerUnit += SoldItem.AverageNetCostPerUnit * V.ItemQuantity;

                            _SoldItem.AverageItemTotalCost += SoldItem.AverageItemTotalCost;
                            _SoldItem.AverageItemTotalCostDiscount += SoldItem.AverageItemTotalCostDiscount;
                            _SoldItem.AverageItemTotalCostTaxable += SoldItem.AverageItemTotalCostTaxable;
                            _SoldItem.AverageItemTotalCostTax += SoldItem.AverageItemTotalCostTax;
                            _SoldItem.AverageItemTotalNetCost += SoldItem.AverageItemTotalNetCost;
                        }
                        else if (Item?.ItemType == (int)enItemType.Product)
                        {
                            // A component that is itself a bundle is expanded one more level using
                            // its own component list.
                            List<VMItemsCombo> productItems = null;
                            rc = GetProductItems(Item.ItemIdPK, ref productItems);
                            if (rc != enReturnCode.Success) return rc;
                            // A nested bundle's components are recorded directly, with no further
                            // breakdown, whatever their type apart from Service.
                            if (productItems?.Count > 0)
                            {
                                // The single variable is reused for each inner component. Each
                                // lookup result is checked for null before it is used.
                                VMItem fItem = null;
                                foreach (var prod in productItems)
                                {
                                    rc = GetItemById(prod.ItemIdFK, ref fItem); // get item type
                                    if (rc != enReturnCode.Success) return rc;
                                    if (fItem == null) return rc = enReturnCode.VMItemNotFound;
                                    if (fItem.ItemType == (int)enItemType.Service)
                                    {
                                        continue;
                                    }

                                    // Quantities multiply down the nesting. For example, 6
                                    // sub-bundles with 5 units each gives 30, rounded again to
                                    // quantity precision.
                                    decimal qty1 = Math.Round(qty * prod.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity);

                                    DivideUnit += 1.0M;
                                    SoldItem = new VMSaleOrderItemSold { SaleOrderItemIdPK = _SoldItem.SaleOrderItemIdPK };
                                    rc = CreateSaleOrderItemEntries(DbContext, _SaleOrder.SaleOrderIdPK, _SaleOrder.CreatedDate,
                                        SoldItem, fItem, qty1, enLedgerGeneralSourceType.SaleOrder, CLocale.GetTextByName(@"SALE_ORDER", @"Sale Order"), Serialized, _DbEntities);
                                    if (rc != enReturnCode.Success) return rc;

                                    // Scaling uses both multipliers, the outer and the inner
                                    // per-bundle quantity. For example, 2 sub-bundles per bundle
                                    // times 5 units each is 10 units per top-level bundle, so a
                                    // 1.50 unit cost adds 15.00.
                                    _SoldItem.AverageCostPerUnit += SoldItem.AverageCostPerUnit * V.ItemQuantity * prod.ItemQuantity;
                                    _SoldItem.AverageCostDiscountPerUnit += SoldItem.AverageCostDiscountPerUnit * V.ItemQuantity * prod.ItemQuantity;
                                    _SoldItem.AverageCostTaxablePerUnit += SoldItem.AverageCostTaxablePerUnit * V.ItemQuantity * prod.ItemQuantity;
                                    _SoldItem.AverageCostTaxPerUnit += SoldItem.AverageCostTaxPerUnit * V.ItemQuantity * prod.ItemQuantity;
                                    _SoldItem.AverageNetCostPerUnit += SoldItem.AverageNetCostPerUnit * V.ItemQuantity * prod.ItemQuantity;

                                    _SoldItem.AverageItemTotalCost += SoldItem.AverageItemTotalCost;
                                    _SoldItem.AverageItemTotalCostDiscount += SoldItem.AverageItemTotalCostDiscount;
                                    _SoldItem.AverageItemTotalCostTaxable += SoldItem.AverageItemTotalCostTaxable;
                                    _SoldItem.AverageItemTotalCostTax += SoldItem.AverageItemTotalCostTax;
                                    _SoldItem.AverageItemTotalNetCost += SoldItem.AverageItemTotalNetCost;
                                }
                            }
                        }
                    }

                    // Rounding to amount precision happens only once, after all components are
                    // summed, so per-component rounding error is not added up. If every component
                    // was a Service, the figures stay at zero and are not rounded.
                    if (DivideUnit > 0.0M)
                    {
                        _SoldItem.AverageCostPerUnit = Math.Round(_SoldItem.AverageCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        _SoldItem.AverageCostDiscountPerUnit = Math.Round(_SoldItem.AverageCostDiscountPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        _SoldItem.AverageCostTaxablePerUnit = Math.Round(_SoldItem.AverageCostTaxablePerUnit, CLocale.DigitsAfterDecimalInAmount);
                        _SoldItem.AverageCostTaxPerUnit = Math.Round(_SoldItem.AverageCostTaxPerUnit, CLocale.DigitsAfterDecimalInAmount);
                        _SoldItem.AverageNetCostPerUnit = Math.Round(_SoldItem.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);

                        _SoldItem.AverageItemTotalCost = Math.Round(_SoldItem.AverageItemTotalCost, CLocale.DigitsAfterDecimalInAmount);
                        _SoldItem.AverageItemTotalCostDiscount = Math.Round(_SoldItem.AverageItemTotalCostDiscount, CLocale.DigitsAfterDecimalInAmount);
                        _SoldItem.AverageItemTotalCostTaxable = Math.Round(_SoldItem.AverageItemTotalCostTaxable, CLocale.DigitsAfterDecimalInAmount);
                        _SoldItem.AverageItemTotalCostTax = Math.Round(_SoldItem.AverageItemTotalCostTax, CLocale.DigitsAfterDecimalInAmount);
                        _SoldItem.AverageItemTotalNetCost = Math.Round(_SoldItem.AverageItemTotalNetCost, CLocale.DigitsAfterDecimalInAmount);
                    }
                }
            }
            finally
            {
                // The parameter is tested rather than the local variable, because the local is
                // always non-null here once a context was created.
                if (_DbContext == null)
                {
                    DbContext?.Dispose();
                }
            }

            // Success unless a step above failed; the failure paths return early.
            return rc;
        }
    }
}

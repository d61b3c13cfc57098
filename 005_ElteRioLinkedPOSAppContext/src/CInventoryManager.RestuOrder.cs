/*
 * Posts stock entries for one sold line of a RestuOrder and writes the averaged cost figures back
 * onto that line. An inventory item is posted directly through CreateSaleOrderItemEntries. A
 * production item is expanded through GetProductItems into its components, and one level further
 * for components that are themselves production items; each posted part's costs are summed onto
 * the sold line. Before any posting, the shared itemStockMap gets a fresh entry for the order. A
 * database context is opened only when the caller supplies none, and every posting for the line
 * shares that context, one LedgerStock list, and the order's id and created date.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        /// <summary>
        /// The return code reports the first failure, or Success. _SoldItem is changed in place:
        /// its Item may be filled in, and its ten cost fields are overwritten for inventory and
        /// production items. Entries posted before a failing step are not undone in this method.
        /// </summary>
        public static enReturnCode CreateRestuOrderEntries(CDbContext _DbContext, VMRestuOrder _RestuOrder, VMRestuOrderItemSold _SoldItem, DbEntityList _DbEntities, enEdition _Edition)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            // A zero or negative quantity posts nothing and leaves the map, the item and the cost
            // fields untouched.
            if (_SoldItem.QuantitySold <= 0m)
            {
                return enReturnCode.Success;
            }

            // A call for a different order id empties the whole map, so entries from earlier
            // orders don't pile up. A repeat call for the same order skips the clear.
            if (!itemStockMap.ContainsKey(_RestuOrder.RestuOrderIdPK))
            {
                itemStockMap.Clear();
            }

            // The entry for this order is replaced on every call, even a repeat for the same
            // order, with an empty dictionary whose string keys ignore case.
            itemStockMap[_RestuOrder.RestuOrderIdPK] = new Dictionary<string, ItemStock>(StringComparer.OrdinalIgnoreCase);

            // Every CreateSaleOrderItemEntries call below gets this same list, so all postings for
            // this line collect in one place.
            List<LedgerStock> LedgerStockList = new List<LedgerStock>();

            // A context passed in by the caller is used as given and left open. Only a context
            // made here is disposed in the finally block.
            CDbContext DbContext = _DbContext ?? new CDbContext();
            try
            {
                // Loads the item when the caller passed only its id. The loaded item stays on
                // _SoldItem, where the caller can see it.
                if (_SoldItem.Item == null)
                {
                    VMItem RetrievedItem = null;
                    enRetCode = GetItemById(_SoldItem.ItemIdFK, ref RetrievedItem);
                    if (enRetCode != enReturnCode.Success)
                    {
                        return enRetCode;
                    }

                    // A lookup that succeeds but finds nothing is reported as InvalidItemID rather
                    // than Success.
                    if (RetrievedItem == null)
                    {
                        return enRetCode = enReturnCode.InvalidItemID;
                    }
                    else
                    {
                        _SoldItem.Item = RetrievedItem;
                    }
                }

                // Only inventory and production items are handled. Any other type, or a null type,
                // matches no case and returns Success with nothing posted and the cost fields
                // unchanged.
                switch (_SoldItem.Item.ItemType)
                {
                    case (int)enItemType.ItemInventory:
                        {
                            // The line's own id is used as the sale order item id, which ties the
                            // posting to this line.
                            VMSaleOrderItemSold SaleOrderItemSold = new VMSaleOrderItemSold { SaleOrderItemIdPK = _SoldItem.RestuOrderItemIdPK };
                            // Posted under the SaleOrder source type with the localized FOOD_ORDER
                            // label, keyed by the order id and its created date.
                            enRetCode = CreateSaleOrderItemEntries(DbContext, _RestuOrder.RestuOrderIdPK, _RestuOrder.CreatedDate, SaleOrderItemSold, _SoldItem.Item, _SoldItem.QuantitySold, enLedgerGeneralSourceType.SaleOrder, CLocale.GetTextByName("FOOD_ORDER", "Food Order"), LedgerStockList, _DbEntities);
                            if (enRetCode != enReturnCode.Success)
                            {
                                return enRetCode;
                            }
                            // All ten cost figures are copied as they come back, with no further
                            // rounding here.
                            _SoldItem.AverageCostPerUnit = SaleOrderItemSold.AverageCostPerUnit;
                            _SoldItem.AverageCostDiscountPerUnit = SaleOrderItemSold.AverageCostDiscountPerUnit;
                            _SoldItem.AverageCostTaxablePerUnit = SaleOrderItemSold.AverageCostTaxablePerUnit;
                            _SoldItem.AverageCostTaxPerUnit = SaleOrderItemSold.AverageCostTaxPerUnit;
                            _SoldItem.AverageNetCostPerUnit = SaleOrderItemSold.AverageNetCostPerUnit;
                            _SoldItem.AverageItemTotalCost = SaleOrderItemSold.AverageItemTotalCost;
                            _SoldItem.AverageItemTotalCostDiscount = SaleOrderItemSold.AverageItemTotalCostDiscount;
                            _SoldItem.AverageItemTotalCostTaxable = SaleOrderItemSold.AverageItemTotalCostTaxable;
                            _SoldItem.AverageItemTotalCostTax = SaleOrderItemSold.AverageItemTotalCostTax;
                            _SoldItem.AverageItemTotalNetCost = SaleOrderItemSold.AverageItemTotalNetCost;
                            break;
                        }

                    case (int)enItemType.ItemProduction:
                        {
                            List<VMItemsCombo> ItemsIncluded = null;
                            VMSaleOrderItemSold SaleOrderItemSold = null;
                            // Loads the product's component list, each with its quantity per unit
                            // of the product.
                            enRetCode = GetProductItems(_SoldItem.Item.ItemIdPK, ref ItemsIncluded);
                            if (enRetCode != enReturnCode.Success)
                            {
                                return enRetCode;
                            }
                            // Reset before summing, because these fields may still hold values
                            // from an earlier call on the same line.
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

                            // Counts the parts actually posted. It is only used to decide whether
                            // the sums get rounded at the end.
                            decimal total = 0.0M;
                            foreach (VMItemsCombo ItemsComboItem in ItemsIncluded)
                            {
                                // Component quantity for the whole line, rounded to the quantity
                                // digits. Selling 3 with 0.25 per unit gives 0.75.
                                decimal rounded_item_quantity = Math.Round(_SoldItem.QuantitySold * ItemsComboItem.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity);
                                VMItem RetrievedItem = null;
                                enRetCode = GetItemById(ItemsComboItem.ItemIdFK, ref RetrievedItem);
                                if (enRetCode != enReturnCode.Success)
                                {
                                    return enRetCode;
                                }
                                if (RetrievedItem == null)
                                {
                                    return enRetCode = enReturnCode.InvalidItemID;
                                }

                                // A first-level component is posted only if it is an inventory or
                                // production item. Services and other types are skipped and add no
                                // cost.
                                if (RetrievedItem.ItemType == (int)enItemType.ItemInventory)
                                {
                                    total += 1.0M;
                                    // A new holder for each posting, so each call's figures are
                                    // read fresh before they are added.
                                    SaleOrderItemSold = new VMSaleOrderItemSold { SaleOrderItemIdPK = _SoldItem.RestuOrderItemIdPK };
                                    enRetCode = CreateSaleOrderItemEntries(DbContext, _RestuOrder.RestuOrderIdPK, _RestuOrder.CreatedDate, SaleOrderItemSold, RetrievedItem, rounded_item_quantity, enLedgerGeneralSourceType.SaleOrder, CLocale.GetTextByName("FOOD_ORDER", "Food Order"), LedgerStockList, _DbEntities);
                                    if (enRetCode != enReturnCode.Success)
                                    {
                                        return enRetCode;
                                    }
                                    // Per-unit figures are scaled by the component's quantity per
                                    // product unit. A part costing 2.00 per unit and used at 0.25
                                    // adds 0.50 to the product's unit cost. The total figures
                                    // already cover the posted quantity, so they are added
                                    // unscaled.
                                    _SoldItem.AverageCostPerUnit += SaleOrderItemSold.AverageCostPerUnit * ItemsComboItem.ItemQuantity;
                                    _SoldItem.AverageCostDiscountPerUnit += SaleOrderItemSold.AverageCostDiscountPerUnit * ItemsComboItem.ItemQuantity;
                                    _SoldItem.AverageCostTaxablePerUnit += SaleOrderItemSold.AverageCostTaxablePerUnit * ItemsComboItem.ItemQuantity;
                                    _SoldItem.AverageCostTaxPerUnit += SaleOrderItemSold.AverageCostTaxPerUnit * ItemsComboItem.ItemQuantity;
                                    _SoldItem.AverageNetCostPerUnit += SaleOrderItemSold.AverageNetCostPerUnit * ItemsComboItem.ItemQuantity;
                                    _SoldItem.AverageItemTotalCost += SaleOrderItemSold.AverageItemTotalCost;
                                    _SoldItem.AverageItemTotalCostDiscount += SaleOrderItemSold.AverageItemTotalCostDiscount;
                                    _SoldItem.AverageItemTotalCostTaxable += SaleOrderItemSold.AverageItemTotalCostTaxable;
                                    _SoldItem.AverageItemTotalCostTax += SaleOrderItemSold.AverageItemTotalCostTax;
                                    _SoldItem.AverageItemTotalNetCost += SaleOrderItemSold.AverageItemTotalNetCost;
                                }
                                else if (RetrievedItem.ItemType == (int)enItemType.ItemProduction)
                                {
                                    // A production component is opened one level down. Its
                                    // sub-parts are posted as items, so a production item found at
                                    // this level is not expanded any further.
                                    List<VMItemsCombo> ItemsIncluded1 = null;
                                    enRetCode = GetProductItems(RetrievedItem.ItemIdPK, ref ItemsIncluded1);
                                    // A failed lookup, an empty list included, stops the posting
                                    // with its code, as the sold item's own lookup does.
                                    if (enRetCode != enReturnCode.Success)
                                    {
                                        return enRetCode;
                                    }
                                    // A null or empty sub-part list skips this component without
                                    // an error.
                                    if (ItemsIncluded1?.Count > 0)
                                    {
                                        foreach (VMItemsCombo item in ItemsIncluded1)
                                        {
                                            // This reuses the outer variable. The outer type check
                                            // has already run, so overwriting it here does not
                                            // change which branch was taken.
                                            RetrievedItem = null;
                                            enRetCode = GetItemById(item.ItemIdFK, ref RetrievedItem);
                                            if (enRetCode != enReturnCode.Success)
                                            {
                                                return enRetCode;
                                            }
                                            if (RetrievedItem == null)
                                            {
                                                return enRetCode = enReturnCode.InvalidItemID;
                                            }

                                            // Every sub-part whose type is not a service is
                                            // posted, production items included.
                                            if (RetrievedItem.ItemType.GetValueOrDefault() != (int)enItemType.ItemService)
                                            {
                                                total += 1.0M;
                                                // Built from the already rounded component quantity,
                                                // so rounding happens twice. With two quantity
                                                // digits, selling 3 at 0.333 gives 1.00, and a
                                                // sub-part used at 2 then gives 2.00 rather than
                                                // 1.998.
                                                decimal rounded_subitem_quantity = Math.Round(rounded_item_quantity * item.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity);
                                                // The line id is reused here too, so sub-part
                                                // postings are tied to the same sold line as direct
                                                // components.
                                                SaleOrderItemSold = new VMSaleOrderItemSold { SaleOrderItemIdPK = _SoldItem.RestuOrderItemIdPK };
                                                enRetCode = CreateSaleOrderItemEntries(DbContext, _RestuOrder.RestuOrderIdPK, _RestuOrder.CreatedDate, SaleOrderItemSold, RetrievedItem, rounded_subitem_quantity, enLedgerGeneralSourceType.SaleOrder, CLocale.GetTextByName("FOOD_ORDER", "Food Order"), LedgerStockList, _DbEntities);
                                                if (enRetCode != enReturnCode.Success)
                                                {
                                                    return enRetCode;
                                                }
                                                // Per-unit figures are scaled by the unrounded
                                                // product of both quantities. A component used at
                                                // 0.4 per product unit, holding a sub-part at 0.5,
                                                // turns a 10.00 unit cost into 2.00.
                                                _SoldItem.AverageCostPerUnit += SaleOrderItemSold.AverageCostPerUnit * ItemsComboItem.ItemQuantity * item.ItemQuantity;
                                                _SoldItem.AverageCostDiscountPerUnit += SaleOrderItemSold.AverageCostDiscountPerUnit * ItemsComboItem.ItemQuantity * item.ItemQuantity;
                                                _SoldItem.AverageCostTaxablePerUnit += SaleOrderItemSold.AverageCostTaxablePerUnit * ItemsComboItem.ItemQuantity * item.ItemQuantity;
                                                _SoldItem.AverageCostTaxPerUnit += SaleOrderItemSold.AverageCostTaxPerUnit * ItemsComboItem.ItemQuantity * item.ItemQuantity;
                                                _SoldItem.AverageNetCostPerUnit += SaleOrderItemSold.AverageNetCostPerUnit * ItemsComboItem.ItemQuantity * item.ItemQuantity;
                                                // The total figures from each sub-part posting
                                                // already match its rounded quantity, so they are
                                                // added unscaled.
                                                _SoldItem.AverageItemTotalCost += SaleOrderItemSold.AverageItemTotalCost;
                                                _SoldItem.AverageItemTotalCostDiscount += SaleOrderItemSold.AverageItemTotalCostDiscount;
                                                _SoldItem.AverageItemTotalCostTaxable += SaleOrderItemSold.AverageItemTotalCostTaxable;
                                                _SoldItem.AverageItemTotalCostTax += SaleOrderItemSold.AverageItemTotalCostTax;
                                                _SoldItem.AverageItemTotalNetCost += SaleOrderItemSold.AverageItemTotalNetCost;
                                            }
                                        }
                                    }
                                }
                            }
                            // Rounding waits until every part has been summed, so small unrounded
                            // amounts add up before a single round to the amount digits. When
                            // nothing was posted, the fields stay at the zero set above.
                            if (total > 0.0M)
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
                            // An early return inside the loops leaves the fields partly summed and
                            // unrounded on _SoldItem.
                            break;
                        }
                }
            }
            finally
            {
                // Disposes only the context created above, including on every early return and
                // when an exception is thrown.
                if (_DbContext == null)
                {
                    DbContext.Dispose();
                }
            }

            // Reached with Success from the last posting, or with the starting Success when no
            // case posted anything.
            return enRetCode;
        }
    }
}

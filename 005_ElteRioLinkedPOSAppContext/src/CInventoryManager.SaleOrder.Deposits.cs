/*
 * Records sale order deposit items as stock. For an inventory item, a composed item is first
 * resolved to its base item and the quantity is scaled to base units. Then one ItemStock row and
 * one LedgerStock debit pointing at it are queued on the passed DbEntityList. The base item id,
 * converted quantity and average cost figures are written back onto the sale order item passed in,
 * so callers read results from that object as well as from the return code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        #region Methods

        /// <summary>
        /// Returns Success without queuing anything when the item is not an inventory item. It
        /// returns early with the lookup's code, or with CouldNotFindBaseItem, when a base item
        /// cannot be loaded. In those early cases nothing has been inserted.
        /// </summary>
        private static enReturnCode CreateSaleOrderDepositItemEntries(
            CDbContext _DbContext,
            string _LedgerStockSourceIdFK,
            DateTime _CreatedDate,
            VMSaleOrderItem _BoughtItem,
            VMItem _Item,
            decimal _QuantityBought,
            enLedgerGeneralSourceType _SourceType,
            string _EntryDescription,
            List<ElteRio.LinkedPOS.DbContext.LedgerStock> ledgerStockList,
            DbEntityList _DbEntities)
        {
            enReturnCode l_enReturnCode = enReturnCode.Success;
            // These stay null for a plain inventory item. For a composed item they keep the sold
            // item's id and its own BaseItemQuantity on the ledger entry, even after _Item is
            // replaced by the base item.
            string ComposedItemIdFK = null;
            decimal? ComposedItemBaseQuantity = null;
            if (_Item.ItemType.Value == (int)enItemType.InventoryItem)
            {
                if (_Item.IsComposedItem)
                {
                    ComposedItemIdFK = _Item.ItemIdPK;
                    ComposedItemBaseQuantity = _Item.BaseItemQuantity;
                    VMItem lo_BaseItem = null;

                    // GetItemById fills lo_BaseItem by ref. A Success code can still leave it
                    // null, which is why both checks follow.
                    l_enReturnCode = GetItemById(_Item.BaseItemIdFK, ref lo_BaseItem);
                    if (l_enReturnCode != enReturnCode.Success)
                    {
                        return l_enReturnCode;
                    }
                    if (lo_BaseItem == null)
                    {
                        return l_enReturnCode = enReturnCode.CouldNotFindBaseItem;
                    }
                    // At most two levels of composition are resolved here. After the second
                    // lookup, _Item is not checked again for being composed.
                    if (lo_BaseItem.IsComposedItem)
                    {
                        // The two factors multiply before rounding to quantity digits. For
                        // example, selling 2 of an item made of 6 units of a base that is itself
                        // made of 4 units gives 2 × (6 × 4) = 48 units of the innermost item.
                        _QuantityBought = Math.Round(_QuantityBought * (_Item.BaseItemQuantity * lo_BaseItem.BaseItemQuantity), CLocale.DigitsAfterDecimalInQuantity);

                        // The same variable is reused, so lo_BaseItem now holds the base of the
                        // base.
                        l_enReturnCode = GetItemById(lo_BaseItem.BaseItemIdFK, ref lo_BaseItem);
                        if (l_enReturnCode != enReturnCode.Success)
                        {
                            return l_enReturnCode;
                        }
                        if (lo_BaseItem == null)
                        {
                            return l_enReturnCode = enReturnCode.CouldNotFindBaseItem;
                        }
                        // From here on, _Item and _QuantityBought describe the base item, so the
                        // stock and ledger rows below are booked against it rather than the item
                        // sold.
                        _Item = lo_BaseItem;
                        _BoughtItem.BaseItemIdFK = lo_BaseItem.ItemIdPK;
                        _BoughtItem.BaseItemQuantitySold = _QuantityBought;
                    }
                    else
                    {
                        // With one level, 2 sold of an item made of 6 units gives 12 base units.
                        _QuantityBought = Math.Round(_QuantityBought * _Item.BaseItemQuantity, CLocale.DigitsAfterDecimalInQuantity);
                        _Item = lo_BaseItem;
                        _BoughtItem.BaseItemIdFK = lo_BaseItem.ItemIdPK;
                        _BoughtItem.BaseItemQuantitySold = _QuantityBought;
                    }
                }



                // These totals are summed from the single ledger entry below and then divided back
                // by the quantity to give the per-unit averages.
                decimal LocalTotalCost = 0.0m,
                    LocalTotalCostDiscount = 0.0m,
                    LocalTotalCostTaxable = 0.0m,
                    LocalTotalCostTax = 0.0m,
                    LocalTotalNetCost = 0.0m;
                

                // Insert Item Stock and Ledger Stock for the bought item
                ItemStock ItemStockObject = new ItemStock()
                {
                    ItemStockIdPK = Guid.NewGuid().ToString(),
                    ItemIdFK = _Item.ItemIdPK,
                    ItemCode = _Item.ItemCode,
                    ItemTextId = _Item.ItemTextId,
                    ItemName = _Item.ItemName,
                    SequenceNumber = Stopwatch.GetTimestamp(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    StockSourceTypeIdFK = (int)enLedgerStockSourceType.IMPORT_FROM_FILE,
                    StockSourceIdFK = _LedgerStockSourceIdFK,
                    CostPerUnit = Math.Abs(_BoughtItem.EditedPricePerUnit),
                    CostDiscountPerUnit = 0.0m,
                    CostTaxablePerUnit = Math.Abs(_BoughtItem.EditedPricePerUnit),
                    CostTaxPerUnit = 0.0m,
                    CostNetPerUnit = Math.Abs(_BoughtItem.EditedPricePerUnit),
                    StockReceived = _QuantityBought,
                    StockAvailable = _QuantityBought,
                    StockInShop = _QuantityBought,
                    StockInStoreroom = 0.0m,
                    BatchInformation = "DEPOSIT_ITEM",
                    CreatedDate = _CreatedDate,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                    ModifiedDate = _CreatedDate,
                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName
                };

                // The ledger entry below copies this row's id and per-unit costs, so this row has
                // to be built first.
                _DbEntities.Insert(ItemStockObject);
                // Insert LedgerStock for the bought item

                LedgerStock LedgerStockObject = new LedgerStock()
                {
                    LedgerStockIdPK = System.Guid.NewGuid().ToString(),
                    ItemIdFK = _Item.ItemIdPK,
                    LedgerStockSourceTypeIdFK = (int)_SourceType,
                    LedgerStockSourceIdFK = _LedgerStockSourceIdFK,
                    LedgerStockSourceEntityIdFK = _BoughtItem.SaleOrderItemIdPK,
                    EntryDescription = _EntryDescription,
                    Debit = _QuantityBought,
                    Credit = 0,
                    CostPerUnit = ItemStockObject.CostPerUnit,
                    CostDiscountPerUnit = ItemStockObject.CostDiscountPerUnit,
                    CostTaxablePerUnit = ItemStockObject.CostTaxablePerUnit,
                    CostTaxPerUnit = ItemStockObject.CostTaxPerUnit,
                    NetCostPerUnit = ItemStockObject.CostNetPerUnit,
                    ItemStockIdFK = ItemStockObject.ItemStockIdPK,
                    CreatedDate = _CreatedDate,
                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ComposedItemIdFK = ComposedItemIdFK,
                    ComposedItemBaseQuantity = ComposedItemBaseQuantity
                };
                _DbEntities.Insert(LedgerStockObject);
                // Each total is the per-unit cost times the base quantity. A price of 2.50 with 48
                // units gives LocalTotalCost 120.
                LocalTotalCost += LedgerStockObject.CostPerUnit * _QuantityBought;
                LocalTotalCostDiscount += LedgerStockObject.CostDiscountPerUnit * _QuantityBought;
                LocalTotalCostTaxable += LedgerStockObject.CostTaxablePerUnit * _QuantityBought;
                LocalTotalCostTax += LedgerStockObject.CostTaxPerUnit * _QuantityBought;
                LocalTotalNetCost += LedgerStockObject.NetCostPerUnit * _QuantityBought;


                // Update ModifiedBy fields
                ItemStockObject.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                // This replaces the ModifiedDate set at creation with the current time before the
                // stock row is queued for update.
                ItemStockObject.ModifiedDate = CDT.GetCurrentDateTime();
                // A new ItemStock is filled from ItemStockObject by CValueIjector and queued as an
                // update after the insert.
                _DbEntities.Update(CValueIjector.InjectFrom<ItemStock>(new ItemStock(), ItemStockObject));
                // Update the memory variable
                if (l_enReturnCode == enReturnCode.Success && _BoughtItem != null)
                {
                    // _QuantityBought is the divisor here, so a zero quantity raises
                    // DivideByZeroException before any averages are set. With one entry, the
                    // average equals the per-unit cost: 120 / 48 = 2.5.
                    _BoughtItem.AverageCostPerUnit = Math.Round(LocalTotalCost / _QuantityBought, CLocale.DigitsAfterDecimalInAmount);
                    _BoughtItem.AverageCostDiscountPerUnit = Math.Round(LocalTotalCostDiscount / _QuantityBought, CLocale.DigitsAfterDecimalInAmount);
                    _BoughtItem.AverageCostTaxablePerUnit = Math.Round(LocalTotalCostTaxable / _QuantityBought, CLocale.DigitsAfterDecimalInAmount);
                    _BoughtItem.AverageCostTaxPerUnit = Math.Round(LocalTotalCostTax / _QuantityBought, CLocale.DigitsAfterDecimalInAmount);
                    _BoughtItem.AverageNetCostPerUnit = Math.Round(LocalTotalNetCost / _QuantityBought, CLocale.DigitsAfterDecimalInAmount);
                    // Each item total is rebuilt from the rounded average rather than taken from
                    // the raw total, so it can differ from LocalTotalCost by rounding. Here 48 ×
                    // 2.5 gives 120.
                    _BoughtItem.AverageItemTotalCost = Math.Round(_QuantityBought * _BoughtItem.AverageCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                    _BoughtItem.AverageItemTotalCostDiscount = Math.Round(_QuantityBought * _BoughtItem.AverageCostDiscountPerUnit, CLocale.DigitsAfterDecimalInAmount);
                    _BoughtItem.AverageItemTotalCostTaxable = Math.Round(_QuantityBought * _BoughtItem.AverageCostTaxablePerUnit, CLocale.DigitsAfterDecimalInAmount);
                    _BoughtItem.AverageItemTotalCostTax = Math.Round(_QuantityBought * _BoughtItem.AverageCostTaxPerUnit, CLocale.DigitsAfterDecimalInAmount);
                    _BoughtItem.AverageItemTotalNetCost = Math.Round(_QuantityBought * _BoughtItem.AverageNetCostPerUnit, CLocale.DigitsAfterDecimalInAmount);
                }
            }
            // Success is returned both when rows were queued and when the item was not an
            // inventory item.
            return l_enReturnCode;
        }

        #endregion

        /// <summary>
        /// The outer keys compare without regard to case, so keys differing only in letter case
        /// share one inner dictionary. The inner dictionaries use whatever comparer they are
        /// created with.
        /// </summary>
        static Dictionary<String, Dictionary<string, ItemStock>> itemStockMap = new Dictionary<string, Dictionary<string, ItemStock>>(StringComparer.OrdinalIgnoreCase);
    }
}

/*
 * Checks how much of an item or combo product is in stock in the shop or storeroom, and turns a
 * sale line into stock ledger credits drawn from cached stock batches. The two public checks sum
 * the batch balances from GetItemStockQueue; for a combo product they report the smallest balance
 * among its components. CreateSaleOrderItemEntries maps a composed item to its base item and
 * scales the quantity. It then calls GetItemStockForTransaction repeatedly, taking batches from a
 * per-item queue cached in CDbContext.ItemStockCollection. Each call consumes stock from the head
 * batch, so later calls see the reduced balance and move past batches that are used up.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        #region POS/Inventory Checkings

        /// <summary>
        /// Get the item available quantity in shop
        /// </summary>
        /// <param name="_ItemId">Item id</param>
        /// <param name="_ItemType">Item type to check</param>
        /// <param name="_AvailableQuantity">Available item quantity</param>
        public static enReturnCode GetItemStockInShop(string _ItemId, enItemType _ItemType,
            ref decimal _AvailableQuantity)
        {
            enReturnCode ReturnCode = enReturnCode.Success;

            // A null, empty or whitespace id is rejected before any lookup, and _AvailableQuantity
            // is not changed.
            if (string.IsNullOrWhiteSpace(_ItemId))
            {
                return ReturnCode = enReturnCode.InvalidInputParameters;
            }

            // For a plain item, the result is the sum of StockInShop over all of the item's stock
            // batches.
            if (_ItemType == enItemType.ITEM)
            {
                VMItem Item = null;
                ConcurrentQueue<ItemStock> ItemStockColl = null;
                // A failing queue lookup is returned to the caller as is.
                ReturnCode = GetItemStockQueue(_ItemId, ref ItemStockColl);
                if (ReturnCode != enReturnCode.Success)
                {
                    return ReturnCode;
                }

                decimal ItemStockBalance = 0.0m;

                // The item record is only looked up when at least one batch exists. A non-success
                // code from GetItemById is not returned here; it stays in ReturnCode and becomes
                // the final result if the balance is positive.
                if (ItemStockColl?.Count > 0)
                {
                    ItemStockBalance = ItemStockColl.Sum(item => item.StockInShop);

                    ReturnCode = GetItemById(_ItemId, ref Item);
                    if (ReturnCode == enReturnCode.Success)
                    {
                        if (Item == null)
                        {
                            return ReturnCode = enReturnCode.ItemNotAvailable;
                        }
                    }
                }

                // An empty or missing queue leaves the balance at zero and ends up here, as does a
                // sum that nets to zero or below.
                if (ItemStockBalance <= 0.0m)
                {
                    return ReturnCode = enReturnCode.NotEnoughQuantityInShop;
                }

                // The out value is written only on this path; every early return leaves the
                // caller's value as it was.
                _AvailableQuantity = ItemStockBalance;
            }
            else if (_ItemType == enItemType.PRODUCT)
            {
                List<VMItemsCombo> ItemCollection = null;
                // For a combo product, the components are fetched first; a failed fetch skips the
                // block and its code is returned at the end.
                ReturnCode = GetProductItems(_ItemId, ref ItemCollection);
                if (ReturnCode == enReturnCode.Success)
                {
                    if (ItemCollection == null || ItemCollection.Count == 0)
                    {
                        return ReturnCode = enReturnCode.ItemsCannotBeEmpty;
                    }

                    // Every component must have a positive shop balance and an existing item
                    // record. The first component that fails ends the whole check, so a partial
                    // minimum is never reported with a failure code.
                    foreach (VMItemsCombo item in ItemCollection)
                    {
                        ConcurrentQueue<ItemStock> ItemStockColl = null;
                        ReturnCode = GetItemStockQueue(item.ItemIdFK, ref ItemStockColl);
                        if (ReturnCode != enReturnCode.Success)
                        {
                            return ReturnCode;
                        }

                        if (ItemStockColl == null || ItemStockColl.Count == 0)
                        {
                            return ReturnCode = enReturnCode.ComboItemNotAvailable;
                        }

                        // Only the component's own balance is compared; the result is that raw
                        // balance, e.g. components holding 5, 3 and 8 give 3.
                        decimal ItemStockBalance = ItemStockColl.Sum(stock => stock.StockInShop);
                        if (ItemStockBalance <= 0.0m)
                        {
                            return ReturnCode = enReturnCode.ComboItemNotAvailable;
                        }

                        VMItem Item = null;
                        // Unlike the single-item path, here a failing GetItemById is returned at
                        // once.
                        ReturnCode = GetItemById(item.ItemIdFK, ref Item);
                        if (ReturnCode != enReturnCode.Success)
                        {
                            return ReturnCode;
                        }

                        if (Item == null)
                        {
                            return ReturnCode = enReturnCode.ItemsCannotBeEmpty;
                        }

                        // The smallest component balance is kept, since it limits how many combos
                        // can be sold.
                        _AvailableQuantity = (item == ItemCollection[0]) ? ItemStockBalance : Math.Min(_AvailableQuantity, ItemStockBalance);
                    }
                }
            }

            // An item type that is neither ITEM nor PRODUCT falls through with Success and
            // _AvailableQuantity untouched.
            return ReturnCode;
        }

        /// <summary>
        /// Get the item available quantity in storeroom
        /// </summary>
        /// <param name="_ItemId">Item id</param>
        /// <param name="_ItemType">Item type to check</param>
        /// <param name="_AvailableQuantity">Available item quantity</param>
        public static enReturnCode GetItemStockInStoreroom(string _ItemId, enItemType _ItemType,
            ref decimal _AvailableQuantity)
        {
            enReturnCode ReturnCode = enReturnCode.Success;

            // Same validation as the shop check: a blank id fails before any lookup.
            if (string.IsNullOrWhiteSpace(_ItemId))
            {
                return ReturnCode = enReturnCode.InvalidInputParameters;
            }

            // Mirrors the shop check line for line, but sums StockInStoreroom instead of
            // StockInShop.
            if (_ItemType == enItemType.ITEM)
            {
                VMItem Item = null;
                ConcurrentQueue<ItemStock> ItemStockColl = null;
                ReturnCode = GetItemStockQueue(_ItemId, ref ItemStockColl);
                if (ReturnCode != enReturnCode.Success)
                {
                    return ReturnCode;
                }

                decimal ItemStockBalance = 0.0m;

                if (ItemStockColl?.Count > 0)
                {
                    // Sums the storeroom part of every batch; shop quantities are ignored.
                    ItemStockBalance = ItemStockColl.Sum(item => item.StockInStoreroom);

                    // As in the shop check, a failing GetItemById result is kept in ReturnCode and
                    // returned if the balance turns out positive.
                    ReturnCode = GetItemById(_ItemId, ref Item);
                    if (ReturnCode == enReturnCode.Success)
                    {
                        if (Item == null)
                        {
                            return ReturnCode = enReturnCode.ItemNotAvailable;
                        }
                    }
                }

                // A zero storeroom balance returns NotEnoughQuantityInShop, the same code the shop
                // check uses.
                if (ItemStockBalance <= 0.0m)
                {
                    return ReturnCode = enReturnCode.NotEnoughQuantityInShop;
                }

                _AvailableQuantity = ItemStockBalance;
            }
            else if (_ItemType == enItemType.PRODUCT)
            {
                List<VMItemsCombo> ItemCollection = null;
                // The combo path has the same rules as in the shop check: all components must be
                // present with a positive storeroom balance.
                ReturnCode = GetProductItems(_ItemId, ref ItemCollection);
                if (ReturnCode == enReturnCode.Success)
                {
                    if (ItemCollection == null || ItemCollection.Count == 0)
                    {
                        return ReturnCode = enReturnCode.ItemsCannotBeEmpty;
                    }

                    foreach (VMItemsCombo item in ItemCollection)
                    {
                        ConcurrentQueue<ItemStock> ItemStockColl = null;
                        ReturnCode = GetItemStockQueue(item.ItemIdFK, ref ItemStockColl);
                        if (ReturnCode != enReturnCode.Success)
                        {
                            return ReturnCode;
                        }

                        if (ItemStockColl == null || ItemStockColl.Count == 0)
                        {
                            return ReturnCode = enReturnCode.ComboItemNotAvailable;
                        }

                        // Component storeroom balances, e.g. 4 and 10, give a combo availability
                        // of 4.
                        decimal ItemStockBalance = ItemStockColl.Sum(stock => stock.StockInStoreroom);
                        if (ItemStockBalance <= 0.0m)
                        {
                            return ReturnCode = enReturnCode.ComboItemNotAvailable;
                        }

                        VMItem Item = null;
                        ReturnCode = GetItemById(item.ItemIdFK, ref Item);
                        if (ReturnCode != enReturnCode.Success)
                        {
                            return ReturnCode;
                        }

                        if (Item == null)
                        {
                            return ReturnCode = enReturnCode.ItemsCannotBeEmpty;
                        }

                        // As in the shop check, the smallest component storeroom balance is what is
                        // reported.
                        _AvailableQuantity = (item == ItemCollection[0]) ? ItemStockBalance : Math.Min(_AvailableQuantity, ItemStockBalance);
                    }
                }
            }

            // As with the shop check, an unrecognised item type returns Success without setting a
            // quantity.
            return ReturnCode;
        }

        /// <summary>
        /// Get the stock to consume normal/queue stock mechanism
        /// </summary>
        /// <param name="_DbContext">DB context /used for in memory cache super fast processing</param>
        /// <param name="_ItemId">Item id to proceed the stock</param>
        /// <param name="_ItemStock">Specified item stock</param>
        private static enReturnCode GetItemStockForTransaction(CDbContext _DbContext, string _ItemId,
            ref ItemStock _ItemStock)
        {
            enReturnCode ReturnCode = enReturnCode.Success;

            // The item's batches are loaded into the context cache once; later calls for the same
            // item reuse the same queue, including any balances already reduced in memory.
            if (!_DbContext.ItemStockCollection.ContainsKey(_ItemId))
            {
                Queue<ItemStock> ItemStockColl = null;
                List<ItemStock> ItemStockList = new List<ItemStock>();
                // Batches are enqueued in the order GetItemStock returns them, so that order
                // decides which batch a sale draws from first.
                _DbContext.GetItemStock("EN", _ItemId, ref ItemStockList);
                if (ItemStockList?.Count > 0)
                {
                    ItemStockColl = new Queue<ItemStock>();
                    for (int i = 0; i < ItemStockList.Count; i++)
                    {
                        ItemStockColl.Enqueue(ItemStockList[i]);
                    }

                    // Nothing is cached when the item has no batches, so the next call queries the
                    // store again.
                    _DbContext.ItemStockCollection[_ItemId] = ItemStockColl;
                }

                if (ReturnCode != enReturnCode.Success)
                {
                    return ReturnCode;
                }
            }

            // With overselling allowed and no batches at all, Success is returned and _ItemStock
            // stays as the caller passed it. The sale path passes null, and that null tells it to
            // create an over-sold batch.
            if (!_DbContext.ItemStockCollection.ContainsKey(_ItemId) && CRuntimeSettings.AllowOverSelling)
            {
                return ReturnCode = enReturnCode.Success;
            }

            if (!_DbContext.ItemStockCollection.ContainsKey(_ItemId))
            {
                // Without overselling, a missing queue gives ItemStockInsufficient in storeroom
                // mode and NotEnoughQuantityInShop in shop-only mode.
                return ReturnCode = CRuntimeSettings.AutoConsumeStockFromStoreRoom ? enReturnCode.ItemStockInsufficient : enReturnCode.NotEnoughQuantityInShop;
            }

            // A cached queue that has already been emptied skips this block and returns Success
            // with _ItemStock unchanged.
            if (_DbContext.ItemStockCollection[_ItemId].Count > 0)
            {
                // Peek returns the batch object held in the queue, so the caller's changes to its
                // balances are seen by the next call.
                _ItemStock = _DbContext.ItemStockCollection[_ItemId].Peek(); // Peek item stock from shop queue
                // In shop-only mode, the head batch is used as long as it still has shop stock.
                if (!CRuntimeSettings.AutoConsumeStockFromStoreRoom)
                {
                    if (_ItemStock.StockInShop <= 0.0m)
                    {
                        // Batches are dropped from the front until one with StockAvailable above
                        // zero is found or the queue runs out. The test here is StockAvailable,
                        // not StockInShop.
                        do
                        {
                            _ItemStock = null;
                            _DbContext.ItemStockCollection[_ItemId].Dequeue();
                            if (_DbContext.ItemStockCollection[_ItemId].Count <= 0)
                            {
                                // With overselling, running out of batches ends the loop with
                                // _ItemStock null and Success, so the caller creates an over-sold
                                // batch.
                                if (CRuntimeSettings.AllowOverSelling)
                                {
                                    break;
                                }

                                ReturnCode = enReturnCode.NotEnoughQuantityInShop;
                                break;
                            }

                            _ItemStock = _DbContext.ItemStockCollection[_ItemId].Peek();
                            if (_ItemStock.StockAvailable > 0.0m)
                            {
                                break;
                            }
                        } while (_DbContext.ItemStockCollection[_ItemId].Count > 0);
                    }
                }
                else
                {
                    // In storeroom mode, a batch counts while its total StockAvailable is
                    // positive, wherever that stock is kept.
                    if (_ItemStock.StockAvailable <= 0.0m)
                    {
                        // Exhausted batches are dequeued until one with positive StockAvailable is
                        // at the head.
                        do
                        {
                            _ItemStock = null;
                            _DbContext.ItemStockCollection[_ItemId].Dequeue();
                            if (_DbContext.ItemStockCollection[_ItemId].Count <= 0)
                            {
                                // In this mode an emptied queue is always reported as
                                // insufficient; the overselling setting is not checked here.
                                ReturnCode = enReturnCode.ItemStockInsufficient;
                                break;
                            }

                            _ItemStock = _DbContext.ItemStockCollection[_ItemId].Peek();
                        } while (_ItemStock.StockAvailable <= 0.0m && _DbContext.ItemStockCollection[_ItemId].Count > 0);
                    }
                }
            }

            // A Success return may still carry a null _ItemStock, and callers must handle that.
            return ReturnCode;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Writes one credit ledger entry per stock batch used for a sold item, reduces those
        /// batches, and sets the sold line's average costs. Entries are added to _DbEntities and
        /// also appended to ledgerStockList for the caller. Only ITEM-type items are processed; any
        /// other type returns Success and writes nothing.
        /// </summary>
        private static enReturnCode CreateSaleOrderItemEntries(CDbContext _DbContext,
            string _LedgerStockSourceIdFK,
            DateTime _CreatedDate,
            VMSaleOrderItem _SoldItem,
            VMItem _Item,
            decimal _QuantitySold,
            enLedgerGeneralSourceType _SourceType,
            string _EntryDescription,
            List<LedgerStock> ledgerStockList,
            DbEntityList _DbEntities)
        {
            enReturnCode ReturnCode = enReturnCode.Success;
            // These are set only for composed items, so every ledger entry records which composed
            // item was sold and its base quantity.
            string CompositeItemIdPK = null;
            decimal? CompositeItemBaseQty = null;
            if (_Item.ItemType.Value == (int)enItemType.ITEM)
            {
                // A composed item is sold as its base item: stock and cost come from the base
                // item, and the quantity is scaled by the base quantity.
                if (_Item.IsComposedItem) //item is composite/composed
                {
                    CompositeItemIdPK = _Item.ItemIdPK;
                    CompositeItemBaseQty = _Item.BaseItemQuantity;

                    VMItem BaseItem = null;
                    ReturnCode = GetItemById(_Item.BaseItemIdFK, ref BaseItem);
                    if (ReturnCode != enReturnCode.Success)
                    {
                        return ReturnCode;
                    }

                    if (BaseItem == null)
                    {
                        return ReturnCode = enReturnCode.ItemNotAvailable;
                    }

                    // At most two levels are resolved. Selling 2 of an item with base quantity 6,
                    // whose base has base quantity 4, consumes 2 × (6 × 4) = 48 units of the
                    // innermost item.
                    if (BaseItem.IsComposedItem)
                    {
                        _QuantitySold = Math.Round(
                            (_QuantitySold * (_Item.BaseItemQuantity * BaseItem.BaseItemQuantity)), CLocale.DigitsAfterDecimalInQuantity);
                        ReturnCode = GetItemById(BaseItem.BaseItemIdFK, ref BaseItem);
                        if (ReturnCode != enReturnCode.Success)
                        {
                            return ReturnCode;
                        }

                        if (BaseItem == null)
                        {
                            return ReturnCode = enReturnCode.ItemNotAvailable;
                        }

                        _Item = BaseItem;
                        _SoldItem.BaseItemIdFK = BaseItem.ItemIdPK;
                        _SoldItem.BaseItemQuantitySold = _QuantitySold;
                    }
                    else
                    {
                        // One level: selling 2 of an item whose BaseItemQuantity is 6 consumes 12
                        // of the base item, rounded to the quantity precision.
                        _QuantitySold = Math.Round((_QuantitySold * _Item.BaseItemQuantity),
                            CLocale.DigitsAfterDecimalInQuantity);
                        _Item = BaseItem;
                        _SoldItem.BaseItemIdFK = BaseItem.ItemIdPK;
                        _SoldItem.BaseItemQuantitySold = _QuantitySold;
                    }
                }

                // When overselling is off, stock is checked up front. Warning codes such as almost
                // finished, insufficient in one location or expired stock are allowed through; any
                // other code ends the sale.
                if (!CRuntimeSettings.AllowOverSelling)
                {
                    List<VMItemStockDetail> ItemStockCollection = new List<VMItemStockDetail>();
                    ReturnCode = CheckItemStock(_Item.ItemIdPK, enItemType.ITEM, 0,
                        _QuantitySold, ItemStockCollection);

                    if (ReturnCode != enReturnCode.Success
                        && ReturnCode != enReturnCode.StockIsAlmostFinished
                        && ReturnCode != enReturnCode.ShopStockInsufficientForSale
                        && ReturnCode != enReturnCode.StoreRoomStockInsufficientForSale
                        && ReturnCode != enReturnCode.StockExpired)
                    {
                        return ReturnCode;
                    }
                }

                // Running sums of cost × quantity over all batches used, later divided by the
                // total quantity to give weighted averages.
                decimal TotalCostPerUnit = 0.0m;
                decimal TotalCostDiscountPerUnit = 0.0m;
                decimal TotalCostTaxablePerUnit = 0.0m;
                decimal TotalCostTaxPerUnit = 0.0m;
                decimal TotalNetCostPerUnit = 0.0m;

                // ItemQuantitySold grows and ItemsToBeSold shrinks by the same amount each pass,
                // so their sum stays equal to _QuantitySold.
                decimal ItemQuantitySold = 0.0m;
                decimal ItemsToBeSold = _QuantitySold;
                decimal ItemConsumableStock = 0.00m;

                ItemStock SelectedItemStock = null;

                // Each pass takes one batch; the loop ends when the consumed quantity reaches the
                // requested one. A quantity of zero or less skips the loop.
                while (ItemQuantitySold < _QuantitySold)
                {
                    SelectedItemStock = null;
                    // Any failure, such as running out of stock without overselling, stops here
                    // after earlier passes have already added entries to _DbEntities and
                    // ledgerStockList.
                    ReturnCode = GetItemStockForTransaction(_DbContext, _Item.ItemIdPK, ref SelectedItemStock);
                    if (ReturnCode != enReturnCode.Success)
                    {
                        return ReturnCode;
                    }

                    // By default the whole remainder is taken from this batch; it is cut down
                    // below when the batch holds less.
                    ItemConsumableStock = ItemsToBeSold;
                    if (!CRuntimeSettings.AutoConsumeStockFromStoreRoom)
                    {
                        // A null batch only arrives when overselling let the queue run out. The
                        // remainder is booked against a new zero-cost OVER_SOLD batch, which goes
                        // negative when reduced below.
                        if (SelectedItemStock == null)
                        {
                            SelectedItemStock = new ItemStock()
                            {
                                ItemStockIdPK = Guid.NewGuid().ToString(),
                                ItemIdFK = _Item.ItemIdPK,
                                ItemCode = _Item.ItemCode,
                                ItemTextId = _Item.ItemTextId,
                                ItemName = _Item.ItemName,
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN, //Suitable as there is no other option available
                                StockSourceIdFK = null,
                                CostPerUnit = 0.0m,
                                CostDiscountPerUnit = 0.0m,
                                CostTaxablePerUnit = 0.0m,
                                CostTaxPerUnit = 0.0m,
                                CostNetPerUnit = 0.0m,
                                StockReceived = 0.0m,
                                StockAvailable = 0.0m,
                                StockInShop = 0.0m,
                                StockInStoreroom = 0.0m,
                                BatchInformation = "OVER_SOLD",
                                CreatedDate = _CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                                ModifiedDate = _CreatedDate,
                                ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName
                            };

                            _DbEntities.Insert(SelectedItemStock);
                        }
                        else
                        {
                            // Shop-only mode takes at most the batch's shop stock: with 2 in shop
                            // and 5 still to sell, 2 is consumed and the loop continues.
                            if (SelectedItemStock.StockInShop <= ItemsToBeSold)
                            {
                                ItemConsumableStock = SelectedItemStock.StockInShop;
                            }
                        }
                    }
                    else
                    {
                        // Storeroom mode creates the same kind of zero-cost over-sold batch when
                        // no batch was returned.
                        if (SelectedItemStock == null)
                        {
                            SelectedItemStock = new ItemStock()
                            {
                                ItemStockIdPK = Guid.NewGuid().ToString(),
                                ItemIdFK = _Item.ItemIdPK,
                                ItemCode = _Item.ItemCode,
                                ItemTextId = _Item.ItemTextId,
                                ItemName = _Item.ItemName,
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN, //Suitable as there is no other option available
                                StockSourceIdFK = null,
                                CostPerUnit = 0.0m,
                                CostDiscountPerUnit = 0.0m,
                                CostTaxablePerUnit = 0.0m,
                                CostTaxPerUnit = 0.0m,
                                CostNetPerUnit = 0.0m,
                                StockReceived = 0.0m,
                                StockAvailable = 0.0m,
                                StockInShop = 0.0m,
                                StockInStoreroom = 0.0m,
                                BatchInformation = "OVER_SOLD",
                                CreatedDate = _CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                                ModifiedDate = _CreatedDate,
                                ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                ModifiedByName = CClientContext.Current.LinkedPOS.CurrentUser.FullName
                            };

                            _DbEntities.Insert(SelectedItemStock);
                        }
                        else
                        {
                            // Storeroom mode is limited by the batch's total StockAvailable,
                            // covering shop and storeroom together.
                            if (SelectedItemStock.StockAvailable <= ItemsToBeSold)
                            {
                                ItemConsumableStock = SelectedItemStock.StockAvailable;
                            }
                        }
                    }

                    // Example: selling 5 from a batch with 2 in shop gives sold 2 and remaining 3
                    // after this pass.
                    ItemQuantitySold += ItemConsumableStock;
                    ItemsToBeSold -= ItemConsumableStock;

                    // The credit entry takes its unit costs from the batch it consumed, so one
                    // sale line can produce several entries at different costs.
                    LedgerStock SaleLedgerEntry = new LedgerStock()
                    {
                        LedgerStockIdPK = Guid.NewGuid().ToString(),
                        ItemIdFK = _Item.ItemIdPK,
                        LedgerStockSourceTypeIdFK = (int)_SourceType, //(vitally important)
                        LedgerStockSourceIdFK = _LedgerStockSourceIdFK, // (vitally important)
                        LedgerStockSourceEntityIdFK = _SoldItem.SaleOrderItemIdPK, //(vitally important)
                        EntryDescription = _EntryDescription, //(vitally important)
                        Debit = 0.0m,
                        Credit = ItemConsumableStock,
                        CostPerUnit = SelectedItemStock.CostPerUnit,
                        CostDiscountPerUnit = SelectedItemStock.CostDiscountPerUnit,
                        CostTaxablePerUnit = SelectedItemStock.CostTaxablePerUnit,
                        CostTaxPerUnit = SelectedItemStock.CostTaxPerUnit,
                        NetCostPerUnit = SelectedItemStock.CostNetPerUnit,
                        ItemStockIdFK = SelectedItemStock.ItemStockIdPK,
                        CreatedDate = _CreatedDate, //(vitally important)
                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ComposedItemIdFK = CompositeItemIdPK,
                        ComposedItemBaseQuantity = CompositeItemBaseQty
                    };

                    _DbEntities.Insert(SaleLedgerEntry);
                    // The list receives every entry so the caller can use them; the averages block
                    // below only checks that it is non-empty.
                    ledgerStockList.Add(SaleLedgerEntry);
                    // The batch object is the one held in the cached queue, so these reductions
                    // decide what GetItemStockForTransaction returns next.
                    if (!CRuntimeSettings.AutoConsumeStockFromStoreRoom)
                    {
                        SelectedItemStock.StockAvailable -= ItemConsumableStock;
                        SelectedItemStock.StockInShop -= ItemConsumableStock;
                    }
                    else
                    {
                        // Shop stock is used first and the rest comes from the storeroom. With 3
                        // in shop, 5 in storeroom and 6 consumed, shop becomes 0 and storeroom 2.
                        SelectedItemStock.StockAvailable -= ItemConsumableStock;
                        if (SelectedItemStock.StockInShop >= ItemConsumableStock)
                        {
                            SelectedItemStock.StockInShop -= ItemConsumableStock;
                        }
                        else
                        {
                            decimal StoreRoomStock = ItemConsumableStock;
                            StoreRoomStock -= SelectedItemStock.StockInShop;
                            SelectedItemStock.StockInShop = 0.0m;
                            // The storeroom is reduced only when the remainder fits in it;
                            // otherwise only the shop part is cleared.
                            if (StoreRoomStock > 0.0m && StoreRoomStock <= SelectedItemStock.StockInStoreroom)
                            {
                                SelectedItemStock.StockInStoreroom -= StoreRoomStock;
                            }
                        }
                    }

                    // Example: 2 units at 10 and 3 units at 12 add up to a cost total of 56.
                    TotalCostPerUnit += (SaleLedgerEntry.CostPerUnit * ItemConsumableStock);
                    TotalCostDiscountPerUnit += (SaleLedgerEntry.CostDiscountPerUnit * ItemConsumableStock);
                    TotalCostTaxablePerUnit += (SaleLedgerEntry.CostTaxablePerUnit * ItemConsumableStock);
                    TotalCostTaxPerUnit += (SaleLedgerEntry.CostTaxPerUnit * ItemConsumableStock);
                    TotalNetCostPerUnit += (SaleLedgerEntry.NetCostPerUnit * ItemConsumableStock);

                    SelectedItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                    SelectedItemStock.ModifiedDate = CDT.GetCurrentDateTime();
                    // A copy of the batch, built by InjectFrom, is queued for update, while the
                    // cached object keeps the in-memory balances.
                    _DbEntities.Update(CValueIjector.InjectFrom<ItemStock>(new ItemStock(), SelectedItemStock));
                }

                // Averages are written only after a fully successful loop with a non-null sold
                // line.
                if (ReturnCode == enReturnCode.Success && ledgerStockList?.Count > 0 && _SoldItem != null)
                {
                    // Weighted average over the consumed quantity, which is the base-item quantity
                    // for composed items: 56 / 5 = 11.2.
                    _SoldItem.AverageCostPerUnit =
                        Math.Round(TotalCostPerUnit / _QuantitySold, CLocale.DigitsAfterDecimalInAmount);
                    _SoldItem.AverageCostDiscountPerUnit = Math.Round(TotalCostDiscountPerUnit / _QuantitySold,
                        CLocale.DigitsAfterDecimalInAmount);
                    _SoldItem.AverageCostTaxablePerUnit = Math.Round(TotalCostTaxablePerUnit / _QuantitySold,
                        CLocale.DigitsAfterDecimalInAmount);
                    _SoldItem.AverageCostTaxPerUnit =
                        Math.Round(TotalCostTaxPerUnit / _QuantitySold, CLocale.DigitsAfterDecimalInAmount);
                    _SoldItem.AverageNetCostPerUnit =
                        Math.Round(TotalNetCostPerUnit / _QuantitySold, CLocale.DigitsAfterDecimalInAmount);
                    // Line totals are rebuilt from the rounded averages, e.g. 5 × 11.2 = 56, so
                    // they can differ slightly from the raw sums when rounding cuts digits.
                    _SoldItem.AverageItemTotalCost = Math.Round((_QuantitySold * _SoldItem.AverageCostPerUnit),
                        CLocale.DigitsAfterDecimalInAmount);
                    _SoldItem.AverageItemTotalCostDiscount =
                        Math.Round((_QuantitySold * _SoldItem.AverageCostDiscountPerUnit),
                            CLocale.DigitsAfterDecimalInAmount);
                    _SoldItem.AverageItemTotalCostTaxable =
                        Math.Round((_QuantitySold * _SoldItem.AverageCostTaxablePerUnit),
                            CLocale.DigitsAfterDecimalInAmount);
                    _SoldItem.AverageItemTotalCostTax = Math.Round((_QuantitySold * _SoldItem.AverageCostTaxPerUnit),
                        CLocale.DigitsAfterDecimalInAmount);
                    _SoldItem.AverageItemTotalNetCost =
                        Math.Round((_QuantitySold * _SoldItem.AverageNetCostPerUnit),
                            CLocale.DigitsAfterDecimalInAmount);
                }
            }

            // Returns the last code from the stock lookups, or the pre-check's warning code when
            // the loop did not run.
            return ReturnCode;
        }
        #endregion
    }
}

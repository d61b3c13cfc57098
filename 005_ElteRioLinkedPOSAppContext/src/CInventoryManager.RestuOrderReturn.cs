/*
 * Puts the stock taken by one Restu order line back into inventory when that line is returned. It
 * adds the returned quantity to item stock batches and writes a matching debit ledger row for each
 * batch it touches. CreateRestuOrderReturnEntries only reads through a short-lived CDbContext, and
 * it queues every insert and update in the caller's DbEntityList instead of writing them. When
 * sale ledger rows exist for the order line, the quantity is split per item and composed item and
 * pushed back into the batches those rows drew from. Otherwise the item type decides: plain items
 * refill the batches named in the caller's sale ledger list, and products get a new batch per
 * component. The static itemStockMap cache holds ItemStock objects for one order at a time, so
 * moving to another order between two returned items of the same order empties it.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;

#endregion //Using Directives

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        #region Restu Order Return

        /// <summary>
        /// Returns Success when entries were queued or when there was nothing to post. Otherwise it
        /// returns the code of the first failing lookup as it stands. Entries queued before that
        /// failure stay in _DbEntities. _SaleOrderLedgerStockList is read only on the plain-item
        /// path, when no sale ledger rows match, and it may be null.
        /// </summary>
        public static enReturnCode CreateRestuOrderReturnEntries(VMRestuOrdersReturned _RestuOrderReturned,
            VMRestuOrderReturnedItem _ReturnedItem, List<LedgerStock> _SaleOrderLedgerStockList, DbEntityList _DbEntities)
        {
            // RC is overwritten by each lookup and checked right after it, so at any early return
            // it carries the failing call's code.
            enReturnCode RC = enReturnCode.Success;

            // Every later step reads the returned item, so a null one is rejected before the cache
            // or the database is touched.
            if (_ReturnedItem == null)
            {
                return RC = enReturnCode.Fail_GeneralFailure;
            }
            // A zero or negative return quantity changes no stock and is reported as
            // Fail_DataNotFound, not as Success.
            if (_ReturnedItem.QuantityReturned <= 0)
            {
                return RC = enReturnCode.Fail_DataNotFound;
            }

            // The cache only ever holds the current order. A call for an order not yet in it drops
            // everything cached for earlier orders. Example: items of order A, then of order B,
            // then of A again; the third call starts A with an empty cache and reloads its batches
            // from the database.
            if (!itemStockMap.ContainsKey(_RestuOrderReturned.RestuOrderIdPK))
            {
                itemStockMap.Clear();
            }

            // The entry for this order is created only when missing. The stock batch cache below
            // therefore lasts across the returned items of the same order, and batches loaded for
            // earlier items are reused rather than fetched from the database again.
            if (!itemStockMap.ContainsKey(_RestuOrderReturned.RestuOrderIdPK))
            {
                itemStockMap[_RestuOrderReturned.RestuOrderIdPK] = new Dictionary<string, ItemStock>(StringComparer.OrdinalIgnoreCase);
            }

            // This variable is reused: first it holds the sale ledger row being walked, then each
            // new return row built from it.
            LedgerStock _LedgerStock = null;

            string _ItemIdFK = _ReturnedItem.ItemIdFK;

            // The context is used only for reads in this method and is disposed when the block
            // ends. All changes go through _DbEntities.
            using (CDbContext dbContext = new CDbContext())
            {
                #region Check Item Type

                VMItem _Item = null;

                // A failing lookup ends the method with its own code, and a lookup that succeeds
                // but finds nothing becomes Fail_Item_NotFound. The item's type is used only
                // further down, when no sale ledger rows exist for the line.
                RC = GetItemById(_ItemIdFK, ref _Item);
                if (RC != enReturnCode.Success)
                {
                    return RC;
                }

                if (_Item == null)
                {
                    return RC = enReturnCode.Fail_Item_NotFound;
                }

                #endregion Check Item Type

                #region Cost Calculation

                RestuOrderItems _RestuOrderItems = null;

                // The original order line must be readable. A failure here returns before any
                // stock or ledger entry is queued.
                RC = dbContext.GetFirstOrDefault<RestuOrderItems>(out _RestuOrderItems, (Conditions _Conditions) =>
                {
                    _Conditions.Add<RestuOrderItems>(_Column => _Column.RestuOrderItemIdPK, _ReturnedItem.RestuOrderItemIdFK);
                });

                if (RC != enReturnCode.Success)
                {
                    return RC;
                }

                #endregion Cost Calculation

                //return merchandise back into inventory

                #region Item Stock Calculations

                List<LedgerStock> _LedgerStocks = new List<LedgerStock>();

                // Selects the ledger rows whose source is the order referenced by RestuOrderIdFK
                // and whose source entity is the original order line. The code below treats the
                // Credit of these rows as the quantity the sale took out of each batch.
                RC = dbContext.GetList<LedgerStock>(out _LedgerStocks, (Conditions _Conditions) =>
                {
                    _Conditions.Add<LedgerStock>(_Column => _Column.LedgerStockSourceIdFK, _RestuOrderReturned.RestuOrderIdFK);
                    _Conditions.Add<LedgerStock>(_Column => _Column.LedgerStockSourceEntityIdFK, _ReturnedItem.RestuOrderItemIdFK);
                });

                if (RC != enReturnCode.Success)
                {
                    return RC;
                }

                ItemStock _ItemStock = null;

                // The null-conditional test treats a null list like an empty one. Both send
                // control past this block to the item-type switch.
                if (_LedgerStocks?.Count > 0)
                {
                    decimal _RemainingQuantityReturned = 0;

                    string _ItemComboKey = "";

                    // All three dictionaries share the item-plus-composed-item key and compare it
                    // ignoring case, so keys that differ only in letter case are merged.
                    Dictionary<string, decimal> _ItemCombos = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                    Dictionary<string, decimal> _ItemComboQndtyUtil = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                    Dictionary<string, decimal> _RemainingQty = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

                    foreach (var item in _LedgerStocks)
                    {
                        // In C#, concatenating a null ComposedItemIdFK yields just the ItemIdFK.
                        // Credits are summed per key so that a component drawn from several
                        // batches is counted as one total.
                        _ItemComboKey = item.ItemIdFK + item.ComposedItemIdFK;
                        if (!_ItemCombos.ContainsKey(_ItemComboKey))
                        {
                            _ItemCombos[_ItemComboKey] = 0.0M;
                        }
                        _ItemCombos[_ItemComboKey] = (_ItemCombos[_ItemComboKey] + (decimal)item.Credit);
                    }

                    // For each key, the credited total is spread over the quantity sold and scaled
                    // to the quantity returned. Example: 3 sold, credits 4 and 2 for one key,
                    // giving 6 / 3 = 2 per unit; returning 2 leaves 4 to restore. A QuantitySold
                    // of zero makes the decimal division throw DivideByZeroException.
                    foreach (string _Key in _ItemCombos.Keys)
                    {
                        _ItemComboQndtyUtil[_Key] = _ItemCombos[_Key] / _ReturnedItem.QuantitySold;
                        _RemainingQty[_Key] = (_ItemCombos[_Key] / _ReturnedItem.QuantitySold) * _ReturnedItem.QuantityReturned;
                    }

                    // Walks the sale rows in list order. Each row's batch takes as much of its
                    // key's remaining quantity as it has room for, and any leftover passes to the
                    // next row with the same key.
                    for (int _Index = 0; _Index < _LedgerStocks.Count; _Index++)
                    {
                        _LedgerStock = _LedgerStocks[_Index];
                        _ItemComboKey = _LedgerStock.ItemIdFK + _LedgerStock.ComposedItemIdFK;

                        // Read afresh on every row, because an earlier row of the same key may
                        // already have reduced or cleared it.
                        _RemainingQuantityReturned = _RemainingQty[_ItemComboKey];

                        // Once a key's quantity has been fully placed, its later rows are skipped
                        // and get no ledger row.
                        if (_RemainingQuantityReturned > 0)
                        {
                            #region Update Items stock and Ledger

                            #region Update Respective Item Stock

                            // Loads the batch this sale row drew from. On failure the method
                            // returns, and the entries already queued for earlier rows stay in
                            // _DbEntities.
                            RC = dbContext.GetFirstOrDefault<ItemStock>(out _ItemStock, (Conditions _Conditions) =>
                            {
                                _Conditions.Add<ItemStock>(_Column => _Column.ItemStockIdPK, _LedgerStock.ItemStockIdFK);
                            });

                            // The lookup's failure code goes straight back to the caller.
                            if (RC != enReturnCode.Success)
                            {
                                return RC;
                            }

                            // If the batch no longer exists, a new one is created holding the
                            // key's whole remaining quantity, with its costs copied from the sale
                            // row. The key is then zeroed, so later rows of that key add nothing.
                            if (_ItemStock == null)
                            {
                                _ItemStock = new ItemStock()
                                {
                                    ItemStockIdPK = Guid.NewGuid().ToString(),
                                    SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                    ItemIdFK = _LedgerStock.ItemIdFK,
                                    StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE,
                                    StockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                    CostPerUnit = _LedgerStock.CostPerUnit,
                                    CostDiscountPerUnit = _LedgerStock.CostDiscountPerUnit,
                                    CostTaxablePerUnit = _LedgerStock.CostTaxablePerUnit,
                                    CostTaxPerUnit = _LedgerStock.CostTaxPerUnit,
                                    CostNetPerUnit = _LedgerStock.NetCostPerUnit,
                                    StockReceived = _RemainingQuantityReturned,
                                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                    CreatedDate = _RestuOrderReturned.CreatedDate,
                                    ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                    ModifiedDate = _RestuOrderReturned.ModifiedDate
                                };

                                // The new batch counts as fully available, and all of it is placed
                                // in the shop rather than the storeroom.
                                _ItemStock.StockAvailable = _ItemStock.StockReceived;
                                _ItemStock.StockInShop = _ItemStock.StockReceived; //Default Send to Shop Not Store room for now
                                _ItemStock.StockInStoreroom = 0;

                                // This batch is queued for insert, not saved. The ledger row below
                                // points at its new id.
                                _DbEntities.Insert(_ItemStock);

                                _RemainingQty[_ItemComboKey] = 0;
                            }
                            else
                            {
                                // The first time this order meets a batch, the loaded object is
                                // stored. Every later meeting swaps the freshly loaded copy for
                                // the cached one. That way increments made for earlier rows, or
                                // for earlier returned items of the same order, add up instead of
                                // starting again from the database values.
                                if (!itemStockMap[_RestuOrderReturned.RestuOrderIdPK].ContainsKey(_ItemStock.ItemStockIdPK))
                                {
                                    itemStockMap[_RestuOrderReturned.RestuOrderIdPK][_ItemStock.ItemStockIdPK] = _ItemStock;
                                }
                                _ItemStock = itemStockMap[_RestuOrderReturned.RestuOrderIdPK][_ItemStock.ItemStockIdPK];

                                // Room is the quantity that has left this batch and can come back.
                                // Example: received 10, available 7, so room is 3.
                                var _AvailableFreeStock = _ItemStock.StockReceived - _ItemStock.StockAvailable;

                                // Whole remaining quantity fits. Example: remaining 2 with room 3
                                // gives available 9 and clears the key.
                                if (_AvailableFreeStock >= _RemainingQuantityReturned)
                                {
                                    _ItemStock.StockAvailable += _RemainingQuantityReturned;
                                    _ItemStock.StockInShop += _RemainingQuantityReturned;
                                    _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                    _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                    _DbEntities.Update(_ItemStock);

                                    _RemainingQty[_ItemComboKey] = 0;
                                }
                                else
                                {
                                    // Otherwise the batch is filled to its received quantity.
                                    // Example: remaining 5 with room 3 gives available 10, and 2
                                    // is carried to the next row of this key.
                                    _ItemStock.StockAvailable += _AvailableFreeStock;
                                    _ItemStock.StockInShop += _AvailableFreeStock;
                                    _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                    _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                    _DbEntities.Update(_ItemStock);

                                    // The part the batch could not take stays on the key for later
                                    // rows.
                                    _RemainingQty[_ItemComboKey] = (_RemainingQuantityReturned - _AvailableFreeStock);
                                    // The debit below must match what this batch actually absorbed
                                    // (3 in the example), not the full remaining quantity.
                                    _RemainingQuantityReturned = _AvailableFreeStock;
                                }
                            }

                            #endregion Update Respective Item Stock

                            #region Add Ledger Entry

                            // In the initializer, _LedgerStock still refers to the sale row,
                            // because C# evaluates the initializer before it assigns the new
                            // object. So the item and every cost come from the sale row. The debit
                            // is the quantity this batch took, which is 0 when the batch had no
                            // room. The row points at the returned order and the returned line.
                            _LedgerStock = new LedgerStock()
                            {
                                LedgerStockIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                ItemIdFK = _LedgerStock.ItemIdFK,
                                LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE,
                                LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                LedgerStockSourceEntityIdFK = _ReturnedItem.RestuOrderItemIdPK,
                                EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                Debit = _RemainingQuantityReturned,
                                Credit = 0,
                                CostPerUnit = _LedgerStock.CostPerUnit,
                                CostDiscountPerUnit = _LedgerStock.CostDiscountPerUnit,
                                CostTaxablePerUnit = _LedgerStock.CostTaxablePerUnit,
                                CostTaxPerUnit = _LedgerStock.CostTaxPerUnit,
                                NetCostPerUnit = _LedgerStock.NetCostPerUnit,
                                ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                CreatedDate = _RestuOrderReturned.CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                            };

                            // Each sale row whose key still had quantity left produces exactly one
                            // debit row.
                            _DbEntities.Insert(_LedgerStock);

                            #endregion Add Ledger Entry

                            #endregion Update Items stock and Ledger
                        }
                    }

                    // Returning here means that, whenever sale ledger rows exist for the line, the
                    // item-type handling below is not reached.
                    return RC;
                }
                else
                {
                    // No sale ledger rows exist, so the outcome now rests on the item type alone.
                    RC = enReturnCode.Success;
                }

                #endregion Item Stock Calculations

                #region Tracking Stock

                //return merchandise back into inventory
                switch ((enItemType?)_Item.ItemType)
                {
                    // Plain items: the return is put back into the batches listed in the caller's
                    // sale ledger rows for this item, compared ignoring case.
                    case enItemType.ITEM:

                        // A null caller list makes this null through ?., and that is handled like
                        // no match.
                        var _SaleOrderRefLedgerStocks = _SaleOrderLedgerStockList?.FindAll(_sols => String.Compare(_sols.ItemIdFK, _ReturnedItem.ItemIdFK, true) == 0);

                        if (_SaleOrderRefLedgerStocks?.Count > 0)
                        {
                            ItemStock _RefItemStock = null;

                            List<ItemStock> _RefItemStockList = new List<ItemStock>();

                            foreach (var _LStock in _SaleOrderRefLedgerStocks)
                            {
                                // The return codes of these lookups are not checked; a batch that
                                // cannot be found is simply left out. Each matching sale row
                                // triggers its own load and adds its own entry.
                                dbContext.GetFirstOrDefault<ItemStock>(out _RefItemStock, (Conditions _Conditions) =>
                                {
                                    _Conditions.Add<ItemStock>(_Column => _Column.ItemStockIdPK, _LStock.ItemStockIdFK);
                                });

                                if (_RefItemStock != null)
                                {
                                    _RefItemStockList.Add(_RefItemStock);
                                }
                            }

                            // None of the listed batches could be loaded. A new batch holding the
                            // returned quantity is created, together with its ledger row.
                            if (_RefItemStockList.Count == 0)
                            {
                                _ItemStock = new ItemStock();
                                _ItemStock.ItemStockIdPK = Guid.NewGuid().ToString();
                                _ItemStock.ItemIdFK = _ReturnedItem.Item.ItemIdPK;
                                _ItemStock.SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp();
                                _ItemStock.StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE;
                                _ItemStock.StockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK;
                                // No sale batch supplies costs here, so the returned item's
                                // average costs are used for both the batch and the ledger row.
                                _ItemStock.CostPerUnit = _ReturnedItem.AverageCostPerUnit;
                                _ItemStock.CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit;
                                _ItemStock.CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit;
                                _ItemStock.CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit;
                                _ItemStock.CostNetPerUnit = _ReturnedItem.AverageNetCostPerUnit;
                                // The batch is created full: received, available and shop all
                                // equal the quantity returned.
                                _ItemStock.StockReceived = _ReturnedItem.QuantityReturned;
                                _ItemStock.StockAvailable = _ReturnedItem.QuantityReturned;
                                _ItemStock.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                                _ItemStock.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                                _ItemStock.CreatedDate = _RestuOrderReturned.CreatedDate;
                                _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                                _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;

                                _ItemStock.StockInShop = _ItemStock.StockReceived; //Default Send to Shop Not Store room for now
                                _ItemStock.StockInStoreroom = 0;

                                _DbEntities.Insert(_ItemStock);

                                // Debits the whole returned quantity against the new batch.
                                _LedgerStock = new LedgerStock()
                                {
                                    LedgerStockIdPK = Guid.NewGuid().ToString(),
                                    SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                    ItemIdFK = _ReturnedItem.Item.ItemIdPK,
                                    LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE,
                                    LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                    LedgerStockSourceEntityIdFK = _ReturnedItem.RestuOrderItemIdPK,
                                    EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                    Debit = _ReturnedItem.QuantityReturned,
                                    Credit = 0,
                                    CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                    CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                    CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                    CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                    NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                    ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                    CreatedDate = _RestuOrderReturned.CreatedDate,
                                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                                };

                                _DbEntities.Insert(_LedgerStock);
                            }
                            else if (_RefItemStockList.Count == 1)
                            {
                                // With one batch, the whole return is added without any cap at
                                // StockReceived, unlike the multi-batch path. Example: received
                                // 10, available 9, returning 3 gives available 12.
                                _ItemStock = _RefItemStockList[0];

                                _ItemStock.StockAvailable += _ReturnedItem.QuantityReturned;
                                _ItemStock.StockInShop += _ReturnedItem.QuantityReturned;
                                _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                _DbEntities.Update(_ItemStock);

                                // A single debit row for the full returned quantity.
                                _LedgerStock = new LedgerStock()
                                {
                                    LedgerStockIdPK = Guid.NewGuid().ToString(),
                                    SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                    ItemIdFK = _ReturnedItem.Item.ItemIdPK,
                                    LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE,
                                    LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                    LedgerStockSourceEntityIdFK = _ReturnedItem.RestuOrderItemIdPK,
                                    EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                    Debit = _ReturnedItem.QuantityReturned,
                                    Credit = 0,
                                    CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                    CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                    CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                    CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                    NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                    ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                    CreatedDate = _RestuOrderReturned.CreatedDate,
                                    CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                                };

                                _DbEntities.Insert(_LedgerStock);
                            }
                            else if (_RefItemStockList.Count > 1)
                            {
                                // Tracks what is still to be placed as the batches are filled in
                                // turn.
                                decimal _QuantityReturned = _ReturnedItem.QuantityReturned;

                                // SequenceNumber comes from Stopwatch.GetTimestamp() when a batch
                                // is created, so ascending order fills the oldest batch first.
                                _RefItemStockList = _RefItemStockList.OrderBy(iStk => iStk.SequenceNumber).ToList();

                                for (int _Index = 0; _Index < _RefItemStockList.Count; _Index++)
                                {
                                    _ItemStock = _RefItemStockList[_Index];

                                    // The rest fits in this batch without going past what it
                                    // originally received.
                                    if (_ItemStock.StockAvailable + _QuantityReturned <= _ItemStock.StockReceived)
                                    {
                                        _ItemStock.StockAvailable += _QuantityReturned;
                                        _ItemStock.StockInShop += _QuantityReturned;
                                        _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                        _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                        _DbEntities.Update(_ItemStock);

                                        _LedgerStock = new LedgerStock()
                                        {
                                            LedgerStockIdPK = Guid.NewGuid().ToString(),
                                            SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                            ItemIdFK = _ReturnedItem.Item.ItemIdPK,
                                            LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE,
                                            LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                            LedgerStockSourceEntityIdFK = _ReturnedItem.RestuOrderItemIdPK,
                                            EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                            Debit = _QuantityReturned,
                                            Credit = 0,
                                            CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                            CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                            CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                            CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                            NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                            ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                            CreatedDate = _RestuOrderReturned.CreatedDate,
                                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                                        };

                                        // This ledger row debits the final part that this batch
                                        // absorbed.
                                        _DbEntities.Insert(_LedgerStock);

                                        _QuantityReturned = 0;

                                        // Once the whole quantity is placed, later batches are not
                                        // touched.
                                        break; //After adding returned item into ref item stock break out of the for loop
                                    }
                                    else
                                    {
                                        // The batch has too little room, so it is topped up to
                                        // StockReceived and the rest moves to the next batch.
                                        // Example: returning 5 with batch A at received 10 and
                                        // available 7: A takes 3, leaving 2, then batch B at 10
                                        // and 8 takes those 2 and the loop stops.
                                        decimal _RemainningItemStock = _ItemStock.StockReceived - _ItemStock.StockAvailable;

                                        _ItemStock.StockAvailable += _RemainningItemStock;
                                        _ItemStock.StockInShop += _RemainningItemStock;
                                        // The amount this batch absorbed is taken off what is left
                                        // to place.
                                        _QuantityReturned -= _RemainningItemStock;
                                        _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                        _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                        _DbEntities.Update(_ItemStock);

                                        // Debits only what this batch absorbed. A batch that is
                                        // already full still gets a row, with a debit of 0.
                                        _LedgerStock = new LedgerStock()
                                        {
                                            LedgerStockIdPK = Guid.NewGuid().ToString(),
                                            SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                            ItemIdFK = _ReturnedItem.Item.ItemIdPK,
                                            LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE,
                                            LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                            LedgerStockSourceEntityIdFK = _ReturnedItem.RestuOrderItemIdPK,
                                            EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                            Debit = _RemainningItemStock,
                                            Credit = 0,
                                            CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                            CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                            CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                            CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                            NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                            ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                            CreatedDate = _RestuOrderReturned.CreatedDate,
                                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                                        };

                                        _DbEntities.Insert(_LedgerStock);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No sale rows name this item, so the path matches the case where no
                            // batch was found: a new full batch plus one ledger row at average
                            // costs.
                            _ItemStock = new ItemStock();
                            _ItemStock.ItemStockIdPK = Guid.NewGuid().ToString();
                            _ItemStock.ItemIdFK = _ReturnedItem.Item.ItemIdPK;
                            _ItemStock.SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp();
                            _ItemStock.StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE;
                            _ItemStock.StockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK;
                            _ItemStock.CostPerUnit = _ReturnedItem.AverageCostPerUnit;
                            _ItemStock.CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit;
                            _ItemStock.CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit;
                            _ItemStock.CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit;
                            _ItemStock.CostNetPerUnit = _ReturnedItem.AverageNetCostPerUnit;
                            _ItemStock.StockReceived = _ReturnedItem.QuantityReturned;
                            _ItemStock.StockAvailable = _ReturnedItem.QuantityReturned;
                            _ItemStock.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                            _ItemStock.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                            _ItemStock.CreatedDate = _RestuOrderReturned.CreatedDate;
                            _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                            _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;

                            _ItemStock.StockInShop = _ItemStock.StockReceived; //Default Send to Shop Not Store room for now
                            _ItemStock.StockInStoreroom = 0;

                            _DbEntities.Insert(_ItemStock);

                            // One ledger row debits the full returned quantity against the new
                            // batch.
                            _LedgerStock = new LedgerStock()
                            {
                                LedgerStockIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                ItemIdFK = _ReturnedItem.Item.ItemIdPK,
                                LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE,
                                LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                LedgerStockSourceEntityIdFK = _ReturnedItem.RestuOrderItemIdPK,
                                EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                Debit = _ReturnedItem.QuantityReturned,
                                Credit = 0,
                                CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                CreatedDate = _RestuOrderReturned.CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                            };

                            _DbEntities.Insert(_LedgerStock);
                        }

                        // End of the plain-item path.
                        break;

                    // Products: no existing batch is touched. Each component from GetProductItems
                    // gets a new batch and a ledger row. The return code of GetProductItems is not
                    // checked.
                    case enItemType.PRODUCT:

                        List<VMItemsCombo> _ItemsCombos = null;

                        GetProductItems(_Item.ItemIdPK, ref _ItemsCombos);

                        foreach (var item in _ItemsCombos)
                        {
                            // One GUID serves as both the ledger row id and the batch id. The
                            // ledger row's ItemStockIdFK is left null.
                            var _BillItemsComboId = Guid.NewGuid().ToString();

                            // The component quantity is the returned quantity times the
                            // component's ItemQuantity, rounded to the locale's quantity digits.
                            // Example: returning 2 with ItemQuantity 0.25 and 2 digits gives 0.50.
                            _LedgerStock = new LedgerStock()
                            {
                                LedgerStockIdPK = _BillItemsComboId,
                                SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                ItemIdFK = item.ItemIdFK,
                                LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE,
                                LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                LedgerStockSourceEntityIdFK = _ReturnedItem.RestuOrderItemIdPK,
                                EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                Debit = Math.Round(_ReturnedItem.QuantityReturned * item.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity),
                                Credit = 0,
                                CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                ItemStockIdFK = null,
                                CreatedDate = _RestuOrderReturned.CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                            };

                            // The ledger row is queued before its batch. Both go into the same
                            // list.
                            _DbEntities.Insert(_LedgerStock);

                            // Builds the component batch that shares its id with the ledger row
                            // above.
                            _ItemStock = new ItemStock();
                            _ItemStock.ItemStockIdPK = _BillItemsComboId;
                            _ItemStock.ItemIdFK = item.ItemIdFK;
                            _ItemStock.SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp();
                            _ItemStock.StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE;
                            _ItemStock.StockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK;
                            _ItemStock.CostPerUnit = _ReturnedItem.AverageCostPerUnit;
                            _ItemStock.CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit;
                            _ItemStock.CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit;
                            _ItemStock.CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit;
                            _ItemStock.CostNetPerUnit = _ReturnedItem.AverageNetCostPerUnit;
                            // Received and available use the same rounded product as the debit, so
                            // the batch starts full.
                            _ItemStock.StockReceived = Math.Round(_ReturnedItem.QuantityReturned * item.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity);
                            _ItemStock.StockAvailable = Math.Round(_ReturnedItem.QuantityReturned * item.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity);
                            _ItemStock.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
                            _ItemStock.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                            _ItemStock.CreatedDate = _RestuOrderReturned.CreatedDate;
                            _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                            _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;

                            // The whole component quantity goes to the shop, and none to the
                            // storeroom.
                            _ItemStock.StockInShop = _ItemStock.StockReceived; //Default Send to Shop Not Store room for now
                            _ItemStock.StockInStoreroom = 0;

                            _DbEntities.Insert(_ItemStock);
                        }

                        // Any other item type, or a null ItemType, matches no case and queues
                        // nothing.
                        break;

                        #endregion Tracking Stock
                }
            }

            // RC was set to Success before the switch, and nothing inside the switch changes it,
            // so this path always reports Success.
            return RC;
        }

        #endregion Restu Order Return
    }
}

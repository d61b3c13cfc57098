/*
 * Records the stock effects of returning one item-modifier line of a RestuOrder. It does this by
 * adding quantity back to ItemStock batches and writing matching SALE_RETURN debit rows to
 * LedgerStock. It first looks for the stock ledger rows written when that modifier line was sold.
 * If any exist, the returned quantity is shared out over the same batches, using their original
 * costs. Otherwise the returned quantity goes to the components of a PRODUCT item, or to the
 * batches named in the caller's sale ledger list, or to a new batch. Reads go through a local
 * CDbContext, while every insert and update is queued on the caller's DbEntityList; the static
 * itemStockMap keeps batch objects shared across calls for the same return order.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;

#endregion


namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        /// <summary>
        /// Returns Success once entries are queued, Fail for a null modifier, ItemHasNoStock for a
        /// non-positive return quantity, ItemNotFoundInDataSource for an unknown item, or whatever
        /// code a failed lookup gave. On an early return, rows already added to _DbEntities before
        /// the failure stay in that list.
        /// </summary>
        public static enReturnCode CreateRestuOrderReturnEntries(VMRestuOrdersReturned _RestuOrderReturned, VMRestuOrderReturnedItemModifier _ReturnedItemModifier, List<LedgerStock> _SaleOrderLedgerStockList, DbEntityList _DbEntities)
        {
            // Starts as Success and is then overwritten by each checked lookup, so the value
            // returned at the end is the code of the last such call.
            enReturnCode _rCode = enReturnCode.Success;
            
            // Stops before any lookup or write, because every later step reads fields of the
            // modifier.
            if (_ReturnedItemModifier == null)
            {
                return _rCode = enReturnCode.Fail;
            }

            // A zero or negative return quantity is turned away here, so the divisions and pools
            // below always start from a positive amount.
            if (_ReturnedItemModifier.QuantityReturned <= 0)
            {
                return _rCode = enReturnCode.ItemHasNoStock;
            }

            // itemStockMap holds batches for one return order at a time, keyed by RestuOrderIdPK.
            // When the call belongs to a different order, the whole map is cleared and a fresh
            // case-insensitive inner map is started. Later calls for the same order then work on
            // the ItemStock objects that earlier calls already changed, instead of re-reading
            // values that do not include those queued changes.
            if (itemStockMap.ContainsKey(_RestuOrderReturned.RestuOrderIdPK) == false)
            {
                itemStockMap.Clear();
                itemStockMap[_RestuOrderReturned.RestuOrderIdPK] = new Dictionary<string, ItemStock>(StringComparer.OrdinalIgnoreCase);
            }

            // Reused below: first for each sale ledger row being reversed, then for each new
            // return ledger row.
            LedgerStock _ledgerStock = null;
            string _ItemId = _ReturnedItemModifier.ItemIdFK;
            decimal _QuantitySold = _ReturnedItemModifier.QuantitySold;
            decimal _QuantityReturned = _ReturnedItemModifier.QuantityReturned;
            decimal _PricePerUnit = _ReturnedItemModifier.PricePerUnit;
            decimal _DiscountPerUnit = _ReturnedItemModifier.PriceDiscountAmount;
            decimal _TaxablePerUnit = _ReturnedItemModifier.PriceTaxableAmount;
            decimal _TaxAmountPerUnit = _ReturnedItemModifier.PriceTaxAmount;
            decimal _NetPerUnit = _ReturnedItemModifier.PriceNetPerUnit;
            VMItem _item = null;

            // The context is disposed when the block ends, including on early returns. It is used
            // only for reads; all writes go to _DbEntities.
            using (CDbContext _dbContext = new CDbContext())
            {
                // Loads the catalogue item so that its ItemType can choose the fallback path
                // below.
                _rCode = CInventoryManager.GetItemById(_ItemId, ref _item);

                if (_rCode != enReturnCode.Success)
                {
                    return _rCode;
                }

                // A successful lookup can still yield no item, which is reported with its own
                // code.
                if (_item == null)
                {
                    return _rCode = enReturnCode.ItemNotFoundInDataSource;
                }

                RestuOrderItemModifiers _RestuOrderItemModifier = null;
                // Looks up the sold order-modifier row that this return points to. Only the return
                // code is checked, so a failed read aborts the whole return.
                _rCode = _dbContext.GetFirstOrDefault(ref _RestuOrderItemModifier, new { RestuOrderItemModifierIdPK = _ReturnedItemModifier.RestuOrderItemModifierIdFK });

                if (_rCode != enReturnCode.Success)
                {
                    return _rCode;
                }

                List<LedgerStock> _SaleEntries = new List<LedgerStock>();
                // Finds the stock ledger rows written when this modifier line was sold. They are
                // matched on the original order (RestuOrderIdFK of the return) and on the sold
                // modifier line.
                _rCode = _dbContext.GetList(ref _SaleEntries, new { LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdFK, LedgerStockSourceEntityIdFK = _ReturnedItemModifier.RestuOrderItemModifierIdFK });
                if (_rCode != enReturnCode.Success)
                {
                    return _rCode;
                }

                // When sale rows exist, the return reverses them exactly, and the method ends
                // inside this block. The item-type branches further down run only when no sale
                // rows were found.
                if (_SaleEntries?.Count > 0)
                {
                    decimal _ReturnStockPool = 0;
                    ItemStock _ItemStock = null;


                    // All three maps are keyed by item id, ignoring case. The first holds the
                    // total quantity credited per item, the second that total per sold unit, and
                    // the third the quantity still to be put back for that item.
                    Dictionary<string, decimal> _SJCost_Discount_Tax_NetCost;
                    Dictionary<string, decimal> _UnitQuantGriteastRelSajDaamTakhfeef_TaxablePriceTax_NetCost;
                    Dictionary<string, decimal> _UnitQuantGriteastRelBazgashti;

                    _SJCost_Discount_Tax_NetCost = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                    _UnitQuantGriteastRelSajDaamTakhfeef_TaxablePriceTax_NetCost = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                    _UnitQuantGriteastRelBazgashti = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);

                    // One sale can credit several rows for the same item (for example from several
                    // batches), so their credits are summed per item.
                    foreach (var _SaleEntry in _SaleEntries)
                    {
                        if (!_SJCost_Discount_Tax_NetCost.ContainsKey(_SaleEntry.ItemIdFK))
                        {
                            _SJCost_Discount_Tax_NetCost[_SaleEntry.ItemIdFK] = 0.0M;
                        }

                        // Credit is nullable, and .Value throws InvalidOperationException when a
                        // sale row has no credit.
                        _SJCost_Discount_Tax_NetCost[_SaleEntry.ItemIdFK] += _SaleEntry.Credit.Value;
                    }

                    // Example: credits of 2 and 4 for item A total 6. With QuantitySold 3 that is
                    // 2 per sold unit, and returning 2 units puts back 4. A QuantitySold of zero
                    // throws DivideByZeroException here.
                    foreach (var _ItemIdKey in _SJCost_Discount_Tax_NetCost.Keys)
                    {
                        _UnitQuantGriteastRelSajDaamTakhfeef_TaxablePriceTax_NetCost[_ItemIdKey] = _SJCost_Discount_Tax_NetCost[_ItemIdKey] / _ReturnedItemModifier.QuantitySold;
                        _UnitQuantGriteastRelBazgashti[_ItemIdKey] = _SJCost_Discount_Tax_NetCost[_ItemIdKey] / _ReturnedItemModifier.QuantitySold * _ReturnedItemModifier.QuantityReturned;
                    }

                    // Walks the sale rows in the order the list returned them. Each row points to
                    // the batch its quantity was taken from, and that row's costs are copied onto
                    // the return.
                    for (int _index = 0; _index < _SaleEntries.Count; _index++)
                    {
                        _ledgerStock = _SaleEntries[_index];

                        // Reads what is still owed back for this row's item, after earlier rows
                        // for the same item have taken their share.
                        _ReturnStockPool = _UnitQuantGriteastRelBazgashti[_ledgerStock.ItemIdFK];

                        // Nothing is left for this item, so no stock change and no ledger row are
                        // made for this sale row.
                        if (_ReturnStockPool <= 0)
                        {
                            continue;
                        }

                        _ItemStock = null;

                        // Loads the batch the sale row drew from.
                        _rCode = _dbContext.GetFirstOrDefault(ref _ItemStock, new { ItemStockIdPK = _ledgerStock.ItemStockIdFK });

                        if (_rCode != enReturnCode.Success)
                        {
                            return _rCode;
                        }

                        // The batch no longer exists, so a new SALE_RETURN batch receives the
                        // whole remaining amount for the item, priced at the sale row's costs.
                        if (_ItemStock == null)
                        {
                            _ItemStock = new ItemStock
                            {
                                ItemStockIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                ItemIdFK = _ledgerStock.ItemIdFK,
                                StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                                StockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                CostPerUnit = _ledgerStock.CostPerUnit,
                                CostDiscountPerUnit = _ledgerStock.CostDiscountPerUnit,
                                CostTaxablePerUnit = _ledgerStock.CostTaxablePerUnit,
                                CostTaxPerUnit = _ledgerStock.CostTaxPerUnit,
                                CostNetPerUnit = _ledgerStock.NetCostPerUnit,
                                StockReceived = _ReturnStockPool,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedDate = _RestuOrderReturned.CreatedDate,
                                ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                ModifiedDate = _RestuOrderReturned.ModifiedDate
                            };

                            // A new batch starts fully available, with everything counted in the
                            // shop and nothing in the storeroom.
                            _ItemStock.StockAvailable = _ItemStock.StockReceived;
                            _ItemStock.StockInShop = _ItemStock.StockReceived;
                            _ItemStock.StockInStoreroom = 0.0M;

                            _DbEntities.Insert(_ItemStock);

                            // The new batch took the whole amount, so later sale rows for this
                            // item are skipped.
                            _UnitQuantGriteastRelBazgashti[_ledgerStock.ItemIdFK] = 0;
                        }
                        else
                        {
                            // The first time a batch is seen for this return order, the object
                            // just read is stored. Later reads of the same batch are replaced by
                            // the stored object, so quantities added by earlier rows or calls are
                            // not lost.
                            if (!itemStockMap[_RestuOrderReturned.RestuOrderIdPK].ContainsKey(_ItemStock.ItemStockIdPK))
                            {
                                itemStockMap[_RestuOrderReturned.RestuOrderIdPK][_ItemStock.ItemStockIdPK] = _ItemStock;
                            }

                            _ItemStock = itemStockMap[_RestuOrderReturned.RestuOrderIdPK][_ItemStock.ItemStockIdPK];

                            // The amount sold out of the batch (received minus still available) is
                            // the most it can take back without going over StockReceived.
                            decimal _AvailableStock = _ItemStock.StockReceived - _ItemStock.StockAvailable;

                            // The batch has room for the whole remaining amount, so it takes all
                            // of it and the item's remainder becomes zero.
                            if (_AvailableStock >= _ReturnStockPool)
                            {
                                _ItemStock.StockAvailable += _ReturnStockPool;
                                _ItemStock.StockInShop += _ReturnStockPool;
                                _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                _DbEntities.Update(_ItemStock);

                                _UnitQuantGriteastRelBazgashti[_ledgerStock.ItemIdFK] = 0;
                            }
                            else
                            {
                                // The batch is topped up only to StockReceived, and the excess is
                                // carried to the next sale row of the same item. Example: with 5
                                // owed and room for 3, the batch gains 3 and 2 stay owed.
                                _ItemStock.StockAvailable += _AvailableStock;
                                _ItemStock.StockInShop += _AvailableStock;
                                _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                _DbEntities.Update(_ItemStock);

                                _UnitQuantGriteastRelBazgashti[_ledgerStock.ItemIdFK] = _ReturnStockPool - _AvailableStock;
                                // The pool is cut to what this batch actually took, so the ledger
                                // row below debits 3 rather than 5 in that example. When the batch
                                // had no room, that amount is zero and the row is still written.
                                _ReturnStockPool = _AvailableStock;
                            }
                        }


                        // Each handled sale row gets one SALE_RETURN debit row tied to the batch
                        // that received the quantity. It is sourced from the return order and the
                        // returned modifier line, and carries the sale row's per-unit costs.
                        LedgerStock _LedgerStock = new LedgerStock
                        {
                            LedgerStockIdPK = Guid.NewGuid().ToString(),
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            ItemIdFK = _ledgerStock.ItemIdFK,
                            LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                            LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                            LedgerStockSourceEntityIdFK = _ReturnedItemModifier.RestuOrderItemModifierIdPK,
                            EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                            Debit = _ReturnStockPool,
                            Credit = 0.0m,
                            CostPerUnit = _ledgerStock.CostPerUnit,
                            CostDiscountPerUnit = _ledgerStock.CostDiscountPerUnit,
                            CostTaxablePerUnit = _ledgerStock.CostTaxablePerUnit,
                            CostTaxPerUnit = _ledgerStock.CostTaxPerUnit,
                            NetCostPerUnit = _ledgerStock.NetCostPerUnit,
                            ItemStockIdFK = _ItemStock.ItemStockIdPK,
                            CreatedDate = _RestuOrderReturned.CreatedDate,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        };

                        _DbEntities.Insert(_LedgerStock);
                    }

                    // Returns the code of the last batch lookup, which is Success when the loop
                    // finished.
                    return _rCode;
                }

                // No sale rows were found. For a PRODUCT item, each component gets its own new
                // batch and ledger row instead. An ItemType of null counts as 0.
                if ((_item.ItemType ?? 0) == (int)enItemType.PRODUCT)
                {
                    List<VMItemsCombo> _ComboItems = null;
                    // The return code of the component lookup is not checked.
                    CInventoryManager.GetProductItems(_ReturnedItemModifier.Item.ItemIdPK, ref _ComboItems);

                    foreach (VMItemsCombo _itemsCombo in _ComboItems)
                    {
                        // The same new id is used both as the ledger row's key and as the batch's
                        // key.
                        string _itemStockGuid = Guid.NewGuid().ToString();

                        // The component quantity is the returned quantity times the component's
                        // per-product quantity, rounded to the locale's quantity decimals. For
                        // example, returning 2 of a product that uses 0.25 of a component debits
                        // 0.5. This row carries no ItemStockIdFK.
                        _ledgerStock = new LedgerStock
                        {
                            LedgerStockIdPK = _itemStockGuid,
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            ItemIdFK = _itemsCombo.ItemIdFK,
                            LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                            LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                            LedgerStockSourceEntityIdFK = _ReturnedItemModifier.RestuOrderItemModifierIdPK,
                            EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                            Debit = Math.Round(_ReturnedItemModifier.QuantityReturned * _itemsCombo.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity),
                            Credit = 0.0m,
                            CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                            CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                            CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                            CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                            NetCostPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                            ItemStockIdFK = null,
                            CreatedDate = _RestuOrderReturned.CreatedDate,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        };

                        _DbEntities.Insert(_ledgerStock);

                        // The batch receives the same rounded quantity as the ledger row and is
                        // priced at the modifier's average costs.
                        ItemStock _ItemStock = new ItemStock
                        {
                            ItemStockIdPK = _itemStockGuid,
                            ItemIdFK = _itemsCombo.ItemIdFK,
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                            StockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                            CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                            CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                            CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                            CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                            CostNetPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                            StockReceived = Math.Round(_ReturnedItemModifier.QuantityReturned * _itemsCombo.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity),
                            StockAvailable = Math.Round(_ReturnedItemModifier.QuantityReturned * _itemsCombo.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity),
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            CreatedDate = _RestuOrderReturned.CreatedDate,
                            ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            ModifiedDate = _RestuOrderReturned.ModifiedDate,
                        };

                        // Returned components are counted in the shop, with nothing in the
                        // storeroom.
                        _ItemStock.StockInShop = _ItemStock.StockReceived;
                        _ItemStock.StockInStoreroom = 0.0M;

                        _DbEntities.Insert(_ItemStock);
                    }
                }
                else
                {
                    // For other item types, the caller's sale ledger rows are filtered to this
                    // modifier's item, ignoring case. A null list gives null, and that falls to
                    // the new-batch branch at the end.
                    List<LedgerStock> _SaleOrderLedgerStock = _SaleOrderLedgerStockList?.FindAll(sols => string.Compare(sols.ItemIdFK, _ReturnedItemModifier.ItemIdFK, true) == 0);

                    if (_SaleOrderLedgerStock?.Count > 0)
                    {
                        ItemStock _ItemStock = null;
                        List<ItemStock> _ItemStockList = new List<ItemStock>();

                        // Collects the batches named by the matching rows, skipping any that
                        // cannot be found. The lookup's return code is not checked, and these
                        // reads do not go through itemStockMap. A batch named by two rows is added
                        // twice.
                        foreach (var _entry in _SaleOrderLedgerStock)
                        {
                            _dbContext.GetFirstOrDefault(ref _ItemStock, new { ItemStockIdPK = _entry.ItemStockIdFK });
                            if (_ItemStock != null)
                            {
                                _ItemStockList.Add(_ItemStock);
                            }
                        }

                        // None of the named batches exist, so the whole returned quantity goes
                        // into one new batch with a single matching ledger row.
                        if (_ItemStockList.Count == 0)
                        {
                            _ItemStock = new ItemStock
                            {
                                ItemStockIdPK = Guid.NewGuid().ToString(),
                                ItemIdFK = _ReturnedItemModifier.Item.ItemIdPK,
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                                StockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                                CostNetPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                                StockReceived = _ReturnedItemModifier.QuantityReturned,
                                StockAvailable = _ReturnedItemModifier.QuantityReturned,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedDate = _RestuOrderReturned.CreatedDate,
                                ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                ModifiedDate = _RestuOrderReturned.ModifiedDate,
                            };

                            _ItemStock.StockInShop = _ItemStock.StockReceived;
                            _ItemStock.StockInStoreroom = 0.0M;

                            _DbEntities.Insert(_ItemStock);

                            _ledgerStock = new LedgerStock
                            {
                                LedgerStockIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                ItemIdFK = _ReturnedItemModifier.Item.ItemIdPK,
                                LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                                LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                LedgerStockSourceEntityIdFK = _ReturnedItemModifier.RestuOrderItemModifierIdPK,
                                EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                Debit = _ReturnedItemModifier.QuantityReturned,
                                Credit = 0.0m,
                                CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                                NetCostPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                                ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                CreatedDate = _RestuOrderReturned.CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            };

                            _DbEntities.Insert(_ledgerStock);
                        }
                        else if (_ItemStockList.Count == 1)
                        {
                            // With exactly one batch, the whole returned quantity is added to it,
                            // with no check against StockReceived.
                            _ItemStock = _ItemStockList[0];
                            _ItemStock.StockAvailable += _ReturnedItemModifier.QuantityReturned;
                            _ItemStock.StockInShop += _ReturnedItemModifier.QuantityReturned;
                            _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                            _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                            _DbEntities.Update(_ItemStock);

                            _ledgerStock = new LedgerStock
                            {
                                LedgerStockIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                ItemIdFK = _ReturnedItemModifier.Item.ItemIdPK,
                                LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                                LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                LedgerStockSourceEntityIdFK = _ReturnedItemModifier.RestuOrderItemModifierIdPK,
                                EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                Debit = _ReturnedItemModifier.QuantityReturned,
                                Credit = 0.0m,
                                CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                                NetCostPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                                ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                CreatedDate = _RestuOrderReturned.CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            };

                            _DbEntities.Insert(_ledgerStock);
                        }
                        else
                        {
                            // With several batches, the returned quantity is spread over them in
                            // order of SequenceNumber, lowest first.
                            decimal _ReturnStockPool = _ReturnedItemModifier.QuantityReturned;
                            // SequenceNumber is set from Stopwatch.GetTimestamp when rows are
                            // created here, so lower numbers order the batches by when they were
                            // created.
                            _ItemStockList = _ItemStockList.OrderBy(iStk => iStk.SequenceNumber).ToList();

                            for (int _index = 0; _index < _ItemStockList.Count; _index++)
                            {
                                _ItemStock = _ItemStockList[_index];

                                // The batch can take the rest without going over StockReceived, so
                                // it takes it all, gets one ledger row, and the loop ends.
                                if (_ItemStock.StockAvailable + _ReturnStockPool <= _ItemStock.StockReceived)
                                {
                                    _ItemStock.StockAvailable += _ReturnStockPool;
                                    _ItemStock.StockInShop += _ReturnStockPool;
                                    _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                    _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                    _DbEntities.Update(_ItemStock);

                                    _ledgerStock = new LedgerStock
                                    {
                                        LedgerStockIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        ItemIdFK = _ReturnedItemModifier.Item.ItemIdPK,
                                        LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                                        LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                        LedgerStockSourceEntityIdFK = _ReturnedItemModifier.RestuOrderItemModifierIdPK,
                                        EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                        Debit = _ReturnStockPool,
                                        Credit = 0.0m,
                                        CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                                        CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                                        CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                                        CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                                        NetCostPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                                        ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                        CreatedDate = _RestuOrderReturned.CreatedDate,
                                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                    };

                                    _DbEntities.Insert(_ledgerStock);
                                    // Clearing the pool before the break records that nothing is
                                    // left to place.
                                    _ReturnStockPool = 0;

                                    break;
                                }
                                else
                                {
                                    // The batch is filled to StockReceived, and the rest moves on
                                    // to the next batch. Example: 5 to return, with the first
                                    // batch at 8 of 10 available, puts 2 there and carries 3; a
                                    // second batch at 4 of 10 then takes the 3 in the branch
                                    // above.
                                    decimal _AvailableStock = _ItemStock.StockReceived - _ItemStock.StockAvailable;
                                    _ItemStock.StockAvailable += _AvailableStock;
                                    _ItemStock.StockInShop += _AvailableStock;
                                    _ReturnStockPool -= _AvailableStock;
                                    _ItemStock.ModifiedDate = _RestuOrderReturned.ModifiedDate;
                                    _ItemStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                    _DbEntities.Update(_ItemStock);

                                    _ledgerStock = new LedgerStock
                                    {
                                        LedgerStockIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        ItemIdFK = _ReturnedItemModifier.Item.ItemIdPK,
                                        LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                                        LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                                        LedgerStockSourceEntityIdFK = _ReturnedItemModifier.RestuOrderItemModifierIdPK,
                                        EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                                        Debit = _AvailableStock,
                                        Credit = 0.0m,
                                        CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                                        CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                                        CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                                        CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                                        NetCostPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                                        ItemStockIdFK = _ItemStock.ItemStockIdPK,
                                        CreatedDate = _RestuOrderReturned.CreatedDate,
                                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                                    };

                                    _DbEntities.Insert(_ledgerStock);
                                }
                            }
                        }
                    }
                    else
                    {
                        // No sale ledger rows match this item, so the return opens a new batch
                        // priced at the modifier's average costs, with one ledger row for the full
                        // quantity.
                        ItemStock _ItemStock = new ItemStock
                        {
                            ItemStockIdPK = Guid.NewGuid().ToString(),
                            ItemIdFK = _ReturnedItemModifier.Item.ItemIdPK,
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                            StockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                            CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                            CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                            CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                            CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                            CostNetPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                            StockReceived = _ReturnedItemModifier.QuantityReturned,
                            StockAvailable = _ReturnedItemModifier.QuantityReturned,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            CreatedDate = _RestuOrderReturned.CreatedDate,
                            ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            ModifiedDate = _RestuOrderReturned.ModifiedDate,
                        };

                        _ItemStock.StockInShop = _ItemStock.StockReceived;
                        _ItemStock.StockInStoreroom = 0.0M;

                        _DbEntities.Insert(_ItemStock);

                        LedgerStock _LedgerStock = new LedgerStock
                        {
                            LedgerStockIdPK = Guid.NewGuid().ToString(),
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            ItemIdFK = _ReturnedItemModifier.Item.ItemIdPK,
                            LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                            LedgerStockSourceIdFK = _RestuOrderReturned.RestuOrderIdPK,
                            LedgerStockSourceEntityIdFK = _ReturnedItemModifier.RestuOrderItemModifierIdPK,
                            EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                            Debit = _ReturnedItemModifier.QuantityReturned,
                            Credit = 0.0m,
                            CostPerUnit = _ReturnedItemModifier.AverageCostPerUnit,
                            CostDiscountPerUnit = _ReturnedItemModifier.AverageCostDiscountPerUnit,
                            CostTaxablePerUnit = _ReturnedItemModifier.AverageCostTaxablePerUnit,
                            CostTaxPerUnit = _ReturnedItemModifier.AverageCostTaxPerUnit,
                            NetCostPerUnit = _ReturnedItemModifier.AverageNetCostPerUnit,
                            ItemStockIdFK = _ItemStock.ItemStockIdPK,
                            CreatedDate = _RestuOrderReturned.CreatedDate,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        };

                        _DbEntities.Insert(_LedgerStock);
                    }
                }
            }

            // Reached only by the item-type paths. It returns the code of the last checked lookup,
            // which is Success here.
            return _rCode;
        }
    }
}

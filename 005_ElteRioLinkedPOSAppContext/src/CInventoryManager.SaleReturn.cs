using System;
using System.Collections.Generic;
using System.Diagnostics;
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
        /// Puts a returned retail sale line back into stock and queues the stock and "sale return"
        /// ledger rows in _DbEntities, as CreateRestuOrderReturnEntries does for restaurant
        /// orders. The quantity goes back to the batches the sale drew from, in proportion (e.g.
        /// credits of 6 for 3 sold give 2 a unit, so 2 returned put back 4); a batch is never
        /// refilled above what it received, and a batch that no longer exists, or a sale with no
        /// ledger rows, gets a new batch at the line's average cost.
        /// </summary>
        public static enReturnCode CreateSaleOrderReturnEntries(VMSaleOrdersReturned _SaleOrderReturned, VMSaleOrdersReturnedItems _ReturnedItem, DbEntityList _DbEntities)
        {
            enReturnCode RC = enReturnCode.Success;

            if (_ReturnedItem == null)
            {
                return RC = enReturnCode.Fail_GeneralFailure;
            }
            if (_ReturnedItem.QuantityReturned <= 0 || _ReturnedItem.QuantitySold == 0)
            {
                return RC = enReturnCode.Fail_DataNotFound;
            }

            using (CDbContext dbContext = new CDbContext())
            {
                List<LedgerStock> saleEntries = null;
                RC = dbContext.GetList<LedgerStock>(ref saleEntries,
                    new { LedgerStockSourceIdFK = _SaleOrderReturned.SaleOrderIdFK, LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdFK });
                if (RC != enReturnCode.Success)
                {
                    return RC;
                }

                if (saleEntries == null || saleEntries.Count == 0)
                {
                    saleEntries = new List<LedgerStock>()
                    {
                        new LedgerStock()
                        {
                            ItemIdFK = _ReturnedItem.ItemIdFK,
                            Credit = _ReturnedItem.QuantitySold,
                            CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                            CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                            CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                            CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                            NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit
                        }
                    };
                }

                // What each item (or composed item part) must get back for this return.
                Dictionary<string, decimal> remaining = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                foreach (LedgerStock entry in saleEntries)
                {
                    string key = entry.ItemIdFK + entry.ComposedItemIdFK;
                    remaining[key] = (remaining.ContainsKey(key) ? remaining[key] : 0.0M) + (decimal)entry.Credit / _ReturnedItem.QuantitySold * _ReturnedItem.QuantityReturned;
                }

                // Batches already queued by earlier lines of this return are reused, so two lines
                // drawn from one batch add up in it instead of the later one overwriting the first.
                Dictionary<string, ItemStock> batches = new Dictionary<string, ItemStock>(StringComparer.OrdinalIgnoreCase);
                foreach (var queued in _DbEntities)
                    if (queued.Key is ItemStock stock) batches[stock.ItemStockIdPK] = stock;
                foreach (LedgerStock entry in saleEntries)
                {
                    string key = entry.ItemIdFK + entry.ComposedItemIdFK;
                    decimal quantity = remaining[key];
                    if (quantity <= 0)
                    {
                        continue;
                    }

                    ItemStock batch = null;
                    if (!string.IsNullOrEmpty(entry.ItemStockIdFK) && !batches.TryGetValue(entry.ItemStockIdFK, out batch))
                    {
                        RC = dbContext.GetFirstOrDefault<ItemStock>(ref batch, new { ItemStockIdPK = entry.ItemStockIdFK });
                        if (RC != enReturnCode.Success)
                        {
                            return RC;
                        }
                        if (batch != null)
                        {
                            batches[batch.ItemStockIdPK] = batch;
                            _DbEntities.Update(batch);
                        }
                    }

                    if (batch == null)
                    {
                        batch = new ItemStock()
                        {
                            ItemStockIdPK = Guid.NewGuid().ToString(),
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            ItemIdFK = entry.ItemIdFK,
                            StockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                            StockSourceIdFK = _SaleOrderReturned.SaleOrderIdPK,
                            CostPerUnit = entry.CostPerUnit,
                            CostDiscountPerUnit = entry.CostDiscountPerUnit,
                            CostTaxablePerUnit = entry.CostTaxablePerUnit,
                            CostTaxPerUnit = entry.CostTaxPerUnit,
                            CostNetPerUnit = entry.NetCostPerUnit,
                            StockReceived = quantity,
                            StockAvailable = quantity,
                            StockInShop = quantity,
                            StockInStoreroom = 0,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            CreatedDate = CDT.GetCurrentDateTime(),
                            ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            ModifiedDate = CDT.GetCurrentDateTime()
                        };
                        _DbEntities.Insert(batch);
                    }
                    else
                    {
                        quantity = Math.Min(quantity, batch.StockReceived - batch.StockAvailable);
                        if (quantity <= 0)
                        {
                            continue;
                        }
                        batch.StockAvailable += quantity;
                        batch.StockInShop += quantity;
                        batch.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
                        batch.ModifiedDate = CDT.GetCurrentDateTime();
                    }
                    remaining[key] -= quantity;

                    _DbEntities.Insert(new LedgerStock()
                    {
                        LedgerStockIdPK = Guid.NewGuid().ToString(),
                        SequenceNumber = Stopwatch.GetTimestamp(),
                        ItemIdFK = entry.ItemIdFK,
                        ComposedItemIdFK = entry.ComposedItemIdFK,
                        LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.SALE_RETURN,
                        LedgerStockSourceIdFK = _SaleOrderReturned.SaleOrderIdPK,
                        LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdPK,
                        EntryDescription = CLocale.GetTextByName("SALE_RETURN", "Sale Return"),
                        Debit = quantity,
                        Credit = 0.0M,
                        CostPerUnit = entry.CostPerUnit,
                        CostDiscountPerUnit = entry.CostDiscountPerUnit,
                        CostTaxablePerUnit = entry.CostTaxablePerUnit,
                        CostTaxPerUnit = entry.CostTaxPerUnit,
                        NetCostPerUnit = entry.NetCostPerUnit,
                        ItemStockIdFK = batch.ItemStockIdPK,
                        CreatedDate = CDT.GetCurrentDateTime(),
                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                    });
                }
            }

            return RC;
        }
    }
}

/*
 * Puts the stock from one returned sale line back into inventory when a sale is exchanged. Each
 * return adds a debit LedgerStock row and an ItemStock batch row, and both go into _DbEntities;
 * the CDbContext is only read. When the original order has ledger rows for the exchanged line, the
 * quantity goes back batch by batch to the stocks those rows drew from. Otherwise, a product is
 * first reduced to its base item through up to two levels of composition and then matched by item
 * against the original order's ledger rows, and each component of a combo gets its own new batch
 * and ledger row. The static itemStockMap, keyed by sale order id, is reset for the current order
 * on each call and caches ItemStock objects, so several ledger rows that point at one batch add to
 * the same in-memory copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.AppContext
{
    public sealed partial class CInventoryManager
    {
        #region Stocks
        /// <summary>
        /// Written to StockSourceTypeIdFK on every ItemStock row made here, with StockSourceIdFK
        /// set to the new sale order's id, so each exchange batch can be traced to this order.
        /// </summary>
        private const int StockSourceTypeExchange = 12;
        /// <summary>
        /// Written to LedgerStockSourceTypeIdFK on every ledger row made here, together with the
        /// new order id and the returned line's SaleOrderItemIdPK, the same two fields the lookup
        /// below uses to find the original sale's rows.
        /// </summary>
        private const int LedgerSourceTypeSaleExchange = 30;

        /// <summary>
        /// The original sale is reached through _SaleOrder.ExchangeOfSaleOrderIdFK and
        /// _ReturnedItem.ExchangeOfSaleOrderItemIdFK. The method returns the first failing lookup
        /// code, a validation code, or after completion the last value left in rCode. Rows added
        /// before an early return stay in _DbEntities.
        /// </summary>
        public static enReturnCode CreateSaleOrderExchangeEntries(CDbContext ctx, VMSaleOrder _SaleOrder, VMSaleOrderItemSold _ReturnedItem, DbEntityList _DbEntities)
        {
            enReturnCode rCode = 0;

            // A null line is rejected before any item is read or any row is added.
            if (_ReturnedItem == null)
            {
                // Return Here... for manupulating.
                return rCode = enReturnCode.InputValidationFail;
            }

            // Zero and negative return quantities stop here with their own code, so every quantity
            // used below is positive and the Math.Abs calls that follow do not change it.
            if (_ReturnedItem.QuantityReturned <= 0)
            {
                // Return here... for exchange against last purchase.
                return rCode = enReturnCode.XChangeOrderQuantityZero;
            }

            // Create/Refresh a map for already updated stocks
            if (!itemStockMap.ContainsKey(_SaleOrder.SaleOrderIdPK))
            {
                // Entries for other orders are dropped only when the current order has none yet,
                // which keeps the static map from holding more than one order.
                itemStockMap.Clear();
            }
            // This assignment runs on every call, so the current order's inner map is replaced
            // with an empty, case-insensitive one even when the order was already present; cached
            // batches are reused only within one call.
            itemStockMap[_SaleOrder.SaleOrderIdPK] = new Dictionary<string, ItemStock>(StringComparer.OrdinalIgnoreCase);

            // *************** Setting Reference Variables
            LedgerStock lStock = null;
            string itemId = _ReturnedItem.ItemIdFK;
            decimal soldQuantity = Math.Abs(_ReturnedItem.QuantitySold);
            // The return quantity and the per-unit price parts are working copies that the product
            // branch rescales when the item is composed of a base item.
            decimal retrnQuantity = Math.Abs(_ReturnedItem.QuantityReturned);
            decimal perUnitPrice = _ReturnedItem.PricePerUnit;
            decimal perUnitDiscount = _ReturnedItem.PriceDiscountAmount;
            decimal perUnitTaxable = _ReturnedItem.PriceTaxableAmount;
            decimal perUnitTax = _ReturnedItem.PriceTaxAmount;
            decimal perUnitRetailCost = _ReturnedItem.PriceNetPerUnit;

            // *************** Setting up Item info
            VMItem _Item = null;
            // GetItemById reports failure through its return code and the item through the ref
            // argument, so both are checked: a failing code is passed up unchanged, and success
            // with no item becomes ItemCodeInvalid.
            rCode = GetItemById(itemId, ref _Item);
            if (rCode != enReturnCode.Success)
            {
                return rCode;
            }
            if (_Item == null)
            {
                return rCode = enReturnCode.ItemCodeInvalid;
            }
            // Return here for no stock in services
            if (_Item.ItemType == (int)enItemType.Service)
            {
                // Services keep no stock, so success is reported without adding any row.
                return rCode = enReturnCode.Success;
            }

            // *************** Get SaleOrderItem here
            // 1. Find the original sold item with reference of PoIdPK
            // 2. Get the original ledgerStocks created in the original sale order 
            SaleOrderItems _SaleOrderItem = null;
            // Loads the original sale line that this line exchanges; only a failing lookup code
            // matters here, and it ends the method.
            rCode = ctx.GetFirstOrDefault<SaleOrderItems>(ref _SaleOrderItem, new { SaleOrderItemIdPK = _ReturnedItem.ExchangeOfSaleOrderItemIdFK });
            if (rCode != enReturnCode.Success)
            {
                return rCode;
            }
            List<LedgerStock> XChangedLStocks = new List<LedgerStock>();
            // Ledger rows written for the exchanged line are filtered by both the original order
            // id and the original line id, so rows for other lines of the same order are left out.
            rCode = ctx.GetList<LedgerStock>(
                ref XChangedLStocks,
                new { LedgerStockSourceIdFK = _SaleOrder.ExchangeOfSaleOrderIdFK, LedgerStockSourceEntityIdFK = _ReturnedItem.ExchangeOfSaleOrderItemIdFK }
            );
            if (rCode != enReturnCode.Success)
            {
                return rCode;
            }

            // A null or empty list makes the lifted comparison false and sends the work to the
            // fallback branch, which matches by item instead of by line.
            if (XChangedLStocks?.Count > 0)
            {
                // *************** We will do it as there were detailed enteries in the exchenge.
                // stock will go back to every source
                decimal retQty = 0;
                ItemStock iStock = null;
                string assoItemId = "";

                // Make a quantity dictionary to back in exchange
                Dictionary<string, decimal> originalQuantity = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                // Each key's budget falls as the rows of that key receive stock; once it is zero,
                // the key's remaining rows are skipped.
                Dictionary<string, decimal> stocksBackQuantity = new Dictionary<string, decimal>(StringComparer.OrdinalIgnoreCase);
                foreach (LedgerStock lstk in XChangedLStocks)
                {
                    // Rows are grouped by item id plus composed item id, and string concatenation
                    // treats a null part as empty. A row with no ComposedItemIdFK keys as its item
                    // id alone, for example A1, while a row carrying one gets a separate key such
                    // as A1B2.
                    assoItemId = lstk.ItemIdFK + lstk.ComposedItemIdFK;
                    if (!originalQuantity.ContainsKey(assoItemId))
                    {
                        originalQuantity[assoItemId] = 0.0M;
                    }
                    originalQuantity[assoItemId] += (decimal)lstk.Credit;
                }
                foreach (string key in originalQuantity.Keys)
                {
                    // Every key starts with the full returned quantity rather than the credited sum
                    // gathered above; the sum in originalQuantity is built but not read
                    // afterwards.
                    stocksBackQuantity[key] = Math.Abs(_ReturnedItem.QuantityReturned);
                }

                // We will back to every source like -- refunded goes (Sale Return) and Purchases, Structure changed.
                for (int i = 0; i < XChangedLStocks.Count; i++)
                {
                    lStock = XChangedLStocks[i];
                    assoItemId = lStock.ItemIdFK + lStock.ComposedItemIdFK;
                    // The key is always present because the budgets were built from this same
                    // list.
                    retQty = stocksBackQuantity[assoItemId];
                    // A spent budget writes no stock row and no ledger row for the remaining rows
                    // of that key.
                    if (retQty <= 0)
                    {
                        continue;
                    }
                    // Get the original source and check the received and available quantity.
                    iStock = null;
                    // Reloads the batch that the original ledger row drew from; a failing code
                    // ends the method, and a missing row leaves iStock null.
                    rCode = ctx.GetFirstOrDefault<ItemStock>(ref iStock, new { ItemStockIdPK = lStock.ItemStockIdFK });
                    if (rCode != enReturnCode.Success)
                    {
                        return rCode;
                    }
                    // Basically, We need to create missing part of stock. 
                    // Some times reported item is not found due to delection. Create new.
                    if (iStock == null)
                    {
                        // We need to create equal receinved stock if there is no stock.
                        //  Although, if we had no old stock, We created sale return stock, but still we will handle it here.
                        iStock = new ItemStock()
                        {
                            ItemStockIdPK = Guid.NewGuid().ToString(),                              // As already created, item stock cannot be updated, We will update to current id and source.
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            ItemIdFK = lStock.ItemIdFK,
                            StockSourceTypeIdFK = StockSourceTypeExchange,
                            StockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            CostPerUnit = lStock.CostPerUnit,
                            CostDiscountPerUnit = lStock.CostDiscountPerUnit,
                            CostTaxablePerUnit = lStock.CostTaxablePerUnit,
                            CostTaxPerUnit = lStock.CostTaxPerUnit,
                            CostNetPerUnit = lStock.NetCostPerUnit,
                            StockReceived = retQty,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            CreatedDate = _SaleOrder.CreatedDate,
                            ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            ModifiedDate = _SaleOrder.ModifiedDate
                        };
                        // A new batch starts full: everything received is available and on the
                        // shop floor, and none is in the storeroom.
                        iStock.StockAvailable = iStock.StockReceived;
                        iStock.StockInShop = iStock.StockReceived;
                        iStock.StockInStoreroom = 0.0M;
                        // Only queued in _DbEntities; nothing is written through ctx here.
                        _DbEntities.Insert(iStock);
                        // Set the quantity to original place as source reverted and quantity back.
                        stocksBackQuantity[assoItemId] = 0.0M;
                    }
                    else
                    {
                        // Get from already updated memory copy.
                        if (!itemStockMap[_SaleOrder.SaleOrderIdPK].ContainsKey(iStock.ItemStockIdPK))
                        {
                            // The first load of a batch in this call is cached. Later rows that
                            // point at the same ItemStockIdPK use the cached object, so room
                            // already filled for earlier rows is taken into account.
                            itemStockMap[_SaleOrder.SaleOrderIdPK][iStock.ItemStockIdPK] = iStock;
                        }
                        iStock = itemStockMap[_SaleOrder.SaleOrderIdPK][iStock.ItemStockIdPK];
                        // First check if it has that much quantity needed.
                        decimal sChange = iStock.StockReceived - iStock.StockAvailable;
                        if (sChange >= retQty)
                        {
                            // The full budget fits, so the original batch's available and shop
                            // counts rise by retQty, and the key's budget is cleared below.
                            iStock.StockAvailable += retQty;
                            iStock.StockInShop += retQty;
                            iStock.ModifiedDate = _SaleOrder.ModifiedDate;
                            iStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                            // A separate batch row for this exchange is built from the updated
                            // original's values with a new id, the exchange source and its own
                            // counts equal to the returned amount, so the original row keeps its
                            // source.
                            ItemStock currItemStock = CValueIjector.InjectFrom<ItemStock>(new ItemStock(), iStock) as ItemStock;
                            currItemStock.ItemStockIdPK = Guid.NewGuid().ToString();
                            currItemStock.StockSourceTypeIdFK = StockSourceTypeExchange;
                            currItemStock.StockSourceIdFK = _SaleOrder.SaleOrderIdPK;
                            currItemStock.StockReceived = retQty;
                            currItemStock.StockAvailable = retQty;
                            currItemStock.StockInShop = retQty;
                            _DbEntities.Insert(currItemStock);
                            // Set the quantity to original place as source reverted and quantity back.
                            stocksBackQuantity[assoItemId] = 0.0M;
                        }
                        else
                        {
                            // Take what is available first
                            iStock.StockAvailable += sChange;
                            // Only the room left goes back into this batch, and the key's budget
                            // keeps the rest for the next row of the same key. When the batch is
                            // already full, sChange is zero and the rows that follow carry zero
                            // quantities.
                            iStock.StockInShop += sChange;
                            iStock.ModifiedDate = _SaleOrder.ModifiedDate;
                            iStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                            ItemStock currItemStock = CValueIjector.InjectFrom<ItemStock>(new ItemStock(), iStock) as ItemStock;
                            currItemStock.ItemStockIdPK = Guid.NewGuid().ToString();
                            currItemStock.StockSourceTypeIdFK = StockSourceTypeExchange;
                            currItemStock.StockSourceIdFK = _SaleOrder.SaleOrderIdPK;
                            currItemStock.StockReceived = sChange;
                            currItemStock.StockAvailable = sChange;
                            currItemStock.StockInShop = sChange;
                            _DbEntities.Insert(currItemStock);
                            // Set the quantity to original place as source reverted and quantity back.
                            stocksBackQuantity[assoItemId] = stocksBackQuantity[assoItemId] - sChange;
                            // Narrowed so that the ledger row below debits just what was placed in
                            // this batch.
                            retQty = sChange;
                        }
                    }

                    // Inside the initializer, lStock still refers to the original row being
                    // walked, because the new object is assigned only after the initializer
                    // finishes; that row's item id and costs carry over to the debit row.
                    lStock = new LedgerStock()
                    {
                        LedgerStockIdPK = Guid.NewGuid().ToString(),
                        SequenceNumber = Stopwatch.GetTimestamp(),
                        ItemIdFK = lStock.ItemIdFK,                                            // Take it from the main item.
                        LedgerStockSourceTypeIdFK = LedgerSourceTypeSaleExchange,
                        LedgerStockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                        LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdPK,
                        EntryDescription = CLocale.GetTextByName("SALE_EXCHANGE", "Sale Exchange"),
                        Debit = retQty,
                        Credit = 0.0M,
                        CostPerUnit = lStock.CostPerUnit,
                        CostDiscountPerUnit = lStock.CostDiscountPerUnit,
                        CostTaxablePerUnit = lStock.CostTaxablePerUnit,
                        CostTaxPerUnit = lStock.CostTaxPerUnit,
                        NetCostPerUnit = lStock.NetCostPerUnit,
                        ItemStockIdFK = iStock.ItemStockIdPK,           // Link it with the original source of stock.
                        CreatedDate = _SaleOrder.CreatedDate,
                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,     //Current User
                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,        //Current Office
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk // Current SaleDesk
                    };
                    // The debit's ItemStockIdFK points at the batch held in iStock, which is
                    // either the original batch or the one created above, not at the separate
                    // exchange batch row.
                    _DbEntities.Insert(lStock);
                }
            }
            else
            {

                // ************** We will do it as there were no detailed enteries in the exchenge.
                // Composed Items Handling (Get its base item
                if (_Item.ItemType == (int)enItemType.Product)
                {
                    // Get the item without composed effect for stocks.
                    if (_Item.IsComposedItem)
                    {
                        // A composed item's stock is kept under its BaseItemIdFK, so quantities
                        // are converted into base units before any batch is matched.
                        VMItem baseItem = null;
                        rCode = GetItemById(_Item.BaseItemIdFK, ref baseItem);
                        if (rCode != enReturnCode.Success)
                        {
                            return rCode;
                        }
                        if (baseItem == null)
                        {
                            return rCode = enReturnCode.ItemCodeInvalid;
                        }

                        // From here on, itemId names the base item; that id is matched against the
                        // original ledger rows and written on every row below.
                        itemId = baseItem.ItemIdPK;
                        // Composed Item effect here...
                        retrnQuantity = retrnQuantity * _Item.BaseItemQuantity;
                        perUnitPrice = perUnitPrice / _Item.BaseItemQuantity;
                        perUnitDiscount = perUnitDiscount / _Item.BaseItemQuantity;
                        perUnitTaxable = perUnitTaxable / _Item.BaseItemQuantity;
                        perUnitTax = perUnitTax / _Item.BaseItemQuantity;
                        perUnitRetailCost = perUnitRetailCost / _Item.BaseItemQuantity;

                        // A second level of composition is resolved the same way; no third level
                        // is looked up, so itemId stays at the second base.
                        if (baseItem.IsComposedItem)
                        {
                            VMItem baseItem2nd = null;
                            rCode = GetItemById(baseItem.BaseItemIdFK, ref baseItem2nd);
                            if (rCode != enReturnCode.Success)
                            {
                                return rCode;
                            }
                            if (baseItem2nd == null)
                            {
                                return rCode = enReturnCode.ItemCodeInvalid;
                            }

                            itemId = baseItem2nd.ItemIdPK;
                            // Composed Item effect here...
                            retrnQuantity = retrnQuantity * baseItem.BaseItemQuantity;
                            perUnitPrice = perUnitPrice / baseItem.BaseItemQuantity;
                            perUnitDiscount = perUnitDiscount / baseItem.BaseItemQuantity;
                            perUnitTaxable = perUnitTaxable / baseItem.BaseItemQuantity;
                            perUnitTax = perUnitTax / baseItem.BaseItemQuantity;
                            perUnitRetailCost = perUnitRetailCost / baseItem.BaseItemQuantity;
                        }
                    }

                    // *************** General Ledger Entries
                    // First Check previously on the receiving end
                    List<LedgerStock> originalEntries = new List<LedgerStock>();
                    // All ledger rows of the original order are read, not just those of the
                    // exchanged line. No later step of the product branch assigns rCode, so this
                    // call's code is what the method returns for product items.
                    rCode = ctx.GetList<LedgerStock>(ref originalEntries, new { LedgerStockSourceIdFK = _SaleOrder.ExchangeOfSaleOrderIdFK });
                    // Check entries associated with this item
                    List<LedgerStock> xChangedostings = originalEntries?.FindAll(
                        delegate (LedgerStock sols)
                        {
                            // Matching is by item id only, ignoring case, against the base item id
                            // found above.
                            return 0 == String.Compare(sols.ItemIdFK, itemId, true);
                        }
                    );
                    if (xChangedostings?.Count > 0)
                    {
                        ItemStock iStock = null;
                        // If we are here, stock needs to be checked.
                        List<ItemStock> originStocks = new List<ItemStock>();
                        foreach (LedgerStock lstk in xChangedostings)
                        {
                            // iStock is passed by ref, and a batch is gathered only when it is
                            // non-null after the call.
                            ctx.GetFirstOrDefault<ItemStock>(ref iStock, new { ItemStockIdPK = lstk.ItemStockIdFK });
                            if (iStock != null)
                            {
                                originStocks.Add(iStock);
                            }
                        }
                        // No batch from the original sale was found, so the whole return goes into
                        // one new batch priced at the returned line's average costs, plus one
                        // debit row linked to it.
                        if (originStocks.Count == 0)
                        {
                            // Create stock and insert in 
                            iStock = new ItemStock()
                            {
                                ItemStockIdPK = Guid.NewGuid().ToString(),          // Create as it cannot be updated for source as it was already created.
                                ItemIdFK = itemId,
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                StockSourceTypeIdFK = StockSourceTypeExchange,
                                StockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                CostNetPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                StockReceived = retrnQuantity,
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedDate = _SaleOrder.CreatedDate,
                                ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                ModifiedDate = _SaleOrder.ModifiedDate
                            };
                            iStock.StockAvailable = iStock.StockReceived;
                            iStock.StockInShop = iStock.StockReceived;
                            iStock.StockInStoreroom = 0.0M;
                            _DbEntities.Insert(iStock);
                            // The debit equals the batch's received count and points at the new
                            // batch, so the two rows record the same quantity.
                            lStock = new LedgerStock()
                            {
                                LedgerStockIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                ItemIdFK = itemId,
                                LedgerStockSourceTypeIdFK = LedgerSourceTypeSaleExchange,
                                LedgerStockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdPK,
                                EntryDescription = CLocale.GetTextByName("SALE_EXCHANGE", "Sale Exchange"),
                                Debit = retrnQuantity,
                                Credit = 0.0M,
                                CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                ItemStockIdFK = iStock.ItemStockIdPK,
                                CreatedDate = _SaleOrder.CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,       //Current User
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,          //Current Office
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk   // Current SaleDesk
                            };
                            _DbEntities.Insert(lStock);
                        }
                        else if (originStocks.Count == 1)
                        {
                            // With exactly one batch, the whole return is added to it without the
                            // room check used in the multi-batch case below; a separate exchange
                            // batch row and one debit row for the full quantity follow.
                            iStock = originStocks[0];
                            // That is just for once and those are actual items but we need current source for its 
                            // reference and batch association, Just create new item with new source reference.
                            iStock.StockAvailable += retrnQuantity;
                            iStock.StockInShop += retrnQuantity;
                            iStock.ModifiedDate = _SaleOrder.ModifiedDate;
                            iStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                            ItemStock currItemStock = CValueIjector.InjectFrom<ItemStock>(new ItemStock(), iStock) as ItemStock;
                            currItemStock.ItemStockIdPK = Guid.NewGuid().ToString();
                            currItemStock.StockSourceTypeIdFK = StockSourceTypeExchange;
                            currItemStock.StockSourceIdFK = _SaleOrder.SaleOrderIdPK;
                            currItemStock.StockReceived = retrnQuantity;
                            currItemStock.StockAvailable = retrnQuantity;
                            currItemStock.StockInShop = retrnQuantity;
                            // The exchange batch row takes the other fields of the updated
                            // original batch but has its own id, source and counts.
                            _DbEntities.Insert(currItemStock);
                            lStock = new LedgerStock()
                            {
                                LedgerStockIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                ItemIdFK = itemId,
                                LedgerStockSourceTypeIdFK = LedgerSourceTypeSaleExchange,
                                LedgerStockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdPK,
                                EntryDescription = CLocale.GetTextByName("SALE_EXCHANGE", "Sale Exchange"),
                                Debit = retrnQuantity,
                                Credit = 0.0M,
                                CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                ItemStockIdFK = iStock.ItemStockIdPK,
                                CreatedDate = _SaleOrder.CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,       //Current User
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,          //Current Office
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk   // Current SaleDesk
                            };
                            // The debit points at the original batch, not at the exchange batch
                            // row just queued.
                            _DbEntities.Insert(lStock);
                        }
                        else
                        {
                            // Need to be updated one by one in ordes of batch creation
                            decimal remnt1 = retrnQuantity;
                            // Batches are filled oldest first, because SequenceNumber comes from
                            // increasing Stopwatch ticks.
                            originStocks = originStocks.OrderBy(iStk => iStk.SequenceNumber).ToList();
                            for (int i = 0; i < originStocks.Count; i++)
                            {
                                iStock = originStocks[i];
                                // First check if single item can hold itself
                                if (iStock.StockAvailable + remnt1 <= iStock.StockReceived)
                                {
                                    iStock.StockAvailable += remnt1;
                                    iStock.StockInShop += remnt1;
                                    iStock.ModifiedDate = _SaleOrder.ModifiedDate;
                                    iStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                    ItemStock currItemStock = CValueIjector.InjectFrom<ItemStock>(new ItemStock(), iStock) as ItemStock;
                                    currItemStock.ItemStockIdPK = Guid.NewGuid().ToString();
                                    currItemStock.StockSourceTypeIdFK = StockSourceTypeExchange;
                                    currItemStock.StockSourceIdFK = _SaleOrder.SaleOrderIdPK;
                                    currItemStock.StockReceived = remnt1;
                                    currItemStock.StockAvailable = remnt1;
                                    currItemStock.StockInShop = remnt1;
                                    _DbEntities.Insert(currItemStock);
                                    lStock = new LedgerStock()
                                    {
                                        LedgerStockIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        ItemIdFK = itemId,
                                        LedgerStockSourceTypeIdFK = LedgerSourceTypeSaleExchange,
                                        LedgerStockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                        LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdPK,
                                        EntryDescription = CLocale.GetTextByName("SALE_EXCHANGE", "Sale Exchange"),
                                        Debit = remnt1,
                                        Credit = 0.0M,
                                        CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                        CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                        CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                        CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                        NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                        ItemStockIdFK = iStock.ItemStockIdPK,
                                        CreatedDate = _SaleOrder.CreatedDate,
                                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,       //Current User
                                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,          //Current Office
                                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk   // Current SaleDesk
                                    };
                                    _DbEntities.Insert(lStock);
                                    remnt1 = 0;
                                    // Leaving the loop here keeps later batches untouched once the
                                    // whole return is placed.
                                    break;
                                }
                                else
                                {
                                    // Take what is available first
                                    decimal sChange = iStock.StockReceived - iStock.StockAvailable;
                                    // The batch is topped up to its received count and the rest
                                    // carries on to the next batch; a batch that is already full
                                    // gives sChange zero and still yields zero-quantity rows. If
                                    // the loop runs out of batches, whatever is left in remnt1 is
                                    // not posted.
                                    iStock.StockAvailable += sChange;
                                    iStock.StockInShop += sChange;
                                    remnt1 -= sChange;
                                    iStock.ModifiedDate = _SaleOrder.ModifiedDate;
                                    iStock.ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;

                                    ItemStock currItemStock = CValueIjector.InjectFrom<ItemStock>(new ItemStock(), iStock) as ItemStock;
                                    currItemStock.ItemStockIdPK = Guid.NewGuid().ToString();
                                    currItemStock.StockSourceTypeIdFK = StockSourceTypeExchange;
                                    currItemStock.StockSourceIdFK = _SaleOrder.SaleOrderIdPK;
                                    currItemStock.StockReceived = sChange;
                                    currItemStock.StockAvailable = sChange;
                                    currItemStock.StockInShop = sChange;
                                    _DbEntities.Insert(currItemStock);
                                    lStock = new LedgerStock()
                                    {
                                        LedgerStockIdPK = Guid.NewGuid().ToString(),
                                        SequenceNumber = Stopwatch.GetTimestamp(),
                                        ItemIdFK = itemId,
                                        LedgerStockSourceTypeIdFK = LedgerSourceTypeSaleExchange,
                                        LedgerStockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                        LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdPK,
                                        EntryDescription = CLocale.GetTextByName("SALE_EXCHANGE", "Sale Exchange"),
                                        Debit = sChange,
                                        Credit = 0.0M,
                                        CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                        CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                        CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                        CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                        NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                        ItemStockIdFK = iStock.ItemStockIdPK,
                                        CreatedDate = _SaleOrder.CreatedDate,
                                        CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,       //Current User
                                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,          //Current Office
                                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk   // Current SaleDesk
                                    };
                                    // Each partial fill gets its own debit row, so the debits add
                                    // up to the amounts placed across the batches.
                                    _DbEntities.Insert(lStock);
                                }
                            }
                        }
                    }
                    else
                    {
                        // First time stock entry, create it and make its ledger entries.
                        ItemStock iStock = new ItemStock()
                        {
                            ItemStockIdPK = Guid.NewGuid().ToString(),          // Create as it cannot be updated for source as it was already created.
                            ItemIdFK = itemId,
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            StockSourceTypeIdFK = StockSourceTypeExchange,
                            StockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                            CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                            CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                            CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                            CostNetPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                            StockReceived = retrnQuantity,
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            CreatedDate = _SaleOrder.CreatedDate,
                            ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            ModifiedDate = _SaleOrder.ModifiedDate
                        };
                        iStock.StockAvailable = iStock.StockReceived;
                        iStock.StockInShop = iStock.StockReceived;
                        iStock.StockInStoreroom = 0.0M;
                        _DbEntities.Insert(iStock);
                        lStock = new LedgerStock()
                        {
                            LedgerStockIdPK = Guid.NewGuid().ToString(),
                            SequenceNumber = Stopwatch.GetTimestamp(),
                            ItemIdFK = itemId,
                            LedgerStockSourceTypeIdFK = LedgerSourceTypeSaleExchange,
                            LedgerStockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                            LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdPK,
                            EntryDescription = CLocale.GetTextByName("SALE_EXCHANGE", "Sale Exchange"),
                            Debit = retrnQuantity,
                            Credit = 0.0M,
                            CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                            CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                            CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                            CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                            NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                            ItemStockIdFK = iStock.ItemStockIdPK,
                            CreatedDate = _SaleOrder.CreatedDate,
                            CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,       //Current User
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,          //Current Office
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk   // Current SaleDesk
                        };
                        _DbEntities.Insert(lStock);
                    }
                }
                else if (_Item.ItemType == (int)enItemType.Combo)
                {
                    // Handle Combo items
                    List<VMItemsCombo> _CombItems = null;
                    // Each component of the combo is posted on its own; if GetProductItems yields
                    // null or no components, nothing is added.
                    GetProductItems(_Item.ItemIdPK, ref _CombItems);
                    if (_CombItems?.Count > 0)
                    {
                        foreach (VMItemsCombo vmIC in _CombItems)
                        {
                            // Collect the composed item
                            VMItem _SubItem = null;
                            // A component that cannot be loaded ends the method, and rows already
                            // added for earlier components stay in _DbEntities.
                            rCode = GetItemById(vmIC.ItemIdFK, ref _SubItem);
                            if (rCode != enReturnCode.Success)
                            {
                                return rCode;
                            }
                            if (_SubItem == null)
                            {
                                return rCode = enReturnCode.ItemCodeInvalid;
                            }

                            // A nested combo's components are fetched, but the rows below are
                            // written for the nested combo's own id.
                            if (_SubItem.ItemType == (int)enItemType.Combo)
                            {
                                List<VMItemsCombo> _SubCombItems = null;
                                GetProductItems(_SubItem.ItemIdPK, ref _SubCombItems);
                            }

                            // The same new id is used as the ledger row's key and the batch's key,
                            // while the ledger row's ItemStockIdFK stays null.
                            string itmostkIdPK = Guid.NewGuid().ToString();
                            // The component quantity is the returned quantity times the
                            // component's ItemQuantity, rounded to
                            // CLocale.DigitsAfterDecimalInQuantity digits by Math.Round's default
                            // to-even rule. Example: 3 returned combos at 0.333 each with 2 digits
                            // gives 0.999, rounded to 1.00. The same figure is used for
                            // StockReceived below.
                            lStock = new LedgerStock()
                            {
                                LedgerStockIdPK = itmostkIdPK,
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                ItemIdFK = vmIC.ItemIdFK,
                                LedgerStockSourceTypeIdFK = LedgerSourceTypeSaleExchange,
                                LedgerStockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                LedgerStockSourceEntityIdFK = _ReturnedItem.SaleOrderItemIdPK,
                                EntryDescription = CLocale.GetTextByName("SALE_EXCHANGE", "Sale Exchange"),
                                Debit = Math.Round((_ReturnedItem.QuantityReturned * vmIC.ItemQuantity), CLocale.DigitsAfterDecimalInQuantity),
                                Credit = 0.0M,
                                CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                NetCostPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                ItemStockIdFK = null,
                                CreatedDate = _SaleOrder.CreatedDate,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,       //Current User
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,          //Current Office
                                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk   // Current SaleDesk
                            };
                            _DbEntities.Insert(lStock);
                            ItemStock iStock = new ItemStock()
                            {
                                ItemStockIdPK = itmostkIdPK,
                                ItemIdFK = vmIC.ItemIdFK,
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                StockSourceTypeIdFK = StockSourceTypeExchange,
                                StockSourceIdFK = _SaleOrder.SaleOrderIdPK,
                                CostPerUnit = _ReturnedItem.AverageCostPerUnit,
                                CostDiscountPerUnit = _ReturnedItem.AverageCostDiscountPerUnit,
                                CostTaxablePerUnit = _ReturnedItem.AverageCostTaxablePerUnit,
                                CostTaxPerUnit = _ReturnedItem.AverageCostTaxPerUnit,
                                CostNetPerUnit = _ReturnedItem.AverageNetCostPerUnit,
                                StockReceived = Math.Round((_ReturnedItem.QuantityReturned * vmIC.ItemQuantity), CLocale.DigitsAfterDecimalInQuantity),
                                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                CreatedDate = _SaleOrder.CreatedDate,
                                ModifiedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                ModifiedDate = _SaleOrder.ModifiedDate
                            };
                            // Like the other new batches, this one starts full and entirely in the
                            // shop.
                            iStock.StockAvailable = iStock.StockReceived;
                            iStock.StockInShop = iStock.StockReceived;
                            iStock.StockInStoreroom = 0.0M;
                            _DbEntities.Insert(iStock);
                        }
                    }
                }
            }


            // Reached after every branch that did not return early; the result is whatever the
            // last assignment to rCode left.
            return rCode;
        }

        #endregion
    }
}

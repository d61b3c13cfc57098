/*
 * Rebuilds, for one language, the in-memory lookup tables and suggestion lists for items,
 * non-stock items, combo products and their components, and deposit items, then lays extra item
 * codes over them. RefreshItemsAndProductsCache clears every table and counts items. With at most
 * 1000 it loads everything at once under GlobalSyncLocker; above that it starts a background
 * thread that reads items in batches of 100 and returns at once. Both paths trim each row, look up
 * its unit name and index it by id, code and name; CacheItems does this for item and deposit rows
 * and CacheDepositItems reads the deposit rows. ApplyExtraItemCodes runs last because it finds its
 * targets through AllSellableItemsAndProductsById. Rows are stored with TryAdd, so the first row
 * to claim a key keeps it, while extra codes are written with the indexer and replace earlier
 * entries.
 */
namespace ElteRio.LinkedPOS.AppContext
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using ElteRio.Common;
    using DbContext;
    using IntegrationKit;

    public sealed partial class CAppCache : IAppCache
    {
        /// <summary>
        /// Clears and refills every item and product table, passing the language code to each list
        /// query. A failed read skips only its own block and later steps still run, except that the
        /// blocking path applies extra codes only after a successful deposit read. For a count of
        /// 1000 or less the call blocks until all tables are filled. Above that it returns as soon
        /// as the worker starts, so lookups made in the meantime see only the rows loaded so far.
        /// </summary>
        public void RefreshItemsAndProductsCache(string _LanguageISO)
        {
            // The worker lambda captures this variable and writes it too; each database call
            // overwrites the previous result.
            Exceptions.enReturnCode retCode = Exceptions.enReturnCode.Success;
            // Every table is emptied before any read, so entries for rows no longer in the
            // database do not survive a refresh. On the threaded path the tables stay empty until
            // the worker adds rows.
            ItemLookupAutoCompleteDataSource.Clear();
            ItemAndNonStockItemLookupAutoCompleteDataSource.Clear();
            SellableItems.Clear();
            SellableItemsById.Clear();
            SellableItemsByCode.Clear();
            SellableItemsByName.Clear();
            ProductLookupAutoCompleteDataSource.Clear();
            SellableProducts.Clear();
            SellableProductsById.Clear();
            SellableProductsByCode.Clear();
            SellableProductsByName.Clear();
            ItemsCombo.Clear();
            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Clear();
            AllSellableItemsAndProductsById.Clear();
            AllSellableItemsAndProductsByCode.Clear();
            AllSellableItemsAndProductsByName.Clear();
            AllSellableItemsAndProductsByCodeAndName.Clear();
            AllComposedItemsByBaseItemId.Clear();

            int nItemCount = 0;

            using (var ct = new CDbContext())
            {
                // This count passes no item type and only picks the path below. The worker takes
                // its own per-type counts.
                retCode = ct.GetItemCount(ref nItemCount);
            }

            // Worked case: a count of 1000 takes this branch and a count of 1001 takes the
            // threaded one.
            if (nItemCount <= 1000) // synchronously to cache items and products
            {
                // The blocking load runs under GlobalSyncLocker with one database context, so
                // other code that takes the same lock waits until every table is filled.
                lock (GlobalSyncLocker)
                {
                    using (var ct = new CDbContext())
                    {
                        List<DbContext.Items> iList = null;
                        // The item list is read whole here, with no batch arguments, and passed to
                        // CacheItems on success.
                        retCode = ct.GetCacheItemsList(_LanguageISO, ref iList, 1);

                        if (retCode == Exceptions.enReturnCode.Success)
                        {
                            // Items are indexed first, so they claim shared code and name keys
                            // before non-stock items, combos and deposits can.
                            CacheItems(iList);

                            // At this point only items from CacheItems are in
                            // AllSellableItemsAndProductsById, so only codes that point at them
                            // resolve in this pass. ApplyExtraItemCodes repeats the same steps at
                            // the end, once every source is loaded.
                            var barcodeList = new List<ItemCodes>();
                            ct.GetList(ref barcodeList, new ItemCodeFilter());

                            // A null list makes the lifted comparison false, just as an empty list
                            // does, so neither enters the loop.
                            if (barcodeList?.Count > 0)
                            {
                                VMItem sourceItem = null;

                                foreach (var barcode in barcodeList)
                                {
                                    // A row whose code is blank, or whose ItemIdFK matches no
                                    // cached id, is passed over.
                                    if (!string.IsNullOrWhiteSpace(barcode.ItemCode) && AllSellableItemsAndProductsById.ContainsKey(barcode.ItemIdFK))
                                    {
                                        sourceItem = AllSellableItemsAndProductsById[barcode.ItemIdFK];

                                        // ItemType picks the code table: ITEM goes to
                                        // SellableItemsByCode and any other value goes to
                                        // SellableProductsByCode.
                                        if (sourceItem.ItemType == (int)enItemType.ITEM)
                                        {
                                            // Indexer assignment replaces an existing key. If code
                                            // X was first stored for item A and an extra code row
                                            // maps X to item B, X now resolves to B.
                                            SellableItemsByCode[barcode.ItemCode] = AllSellableItemsAndProductsById[barcode.ItemIdFK];
                                        }
                                        else
                                        {
                                            SellableProductsByCode[barcode.ItemCode] = AllSellableItemsAndProductsById[barcode.ItemIdFK];
                                        }

                                        // Both all-sources tables are overwritten the same way, so
                                        // code lookups agree with the per-type table written just
                                        // above.
                                        AllSellableItemsAndProductsByCode[barcode.ItemCode] = sourceItem;
                                        AllSellableItemsAndProductsByCodeAndName[barcode.ItemCode] = sourceItem;

                                        // Extra codes go into all three suggestion lists without
                                        // the StatusIdFK check that item rows get.
                                        ItemLookupAutoCompleteDataSource.Add(barcode.ItemCode);
                                        ItemAndNonStockItemLookupAutoCompleteDataSource.Add(barcode.ItemCode);
                                        ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(barcode.ItemCode);
                                    }
                                }
                            }
                        }

                        List<DbContext.Items> iNsList = null;
                        // Non-stock rows are read whole. They feed only the non-stock and combined
                        // suggestion lists, never ItemLookupAutoCompleteDataSource.
                        retCode = ct.GetCacheItemsNonStockList(_LanguageISO, ref iNsList, 1);

                        if (retCode == Exceptions.enReturnCode.Success)
                        {
                            // UnitOfMeasures is read once for the whole loop and searched by Val
                            // for each row. A row with no matching unit keeps the unit name the
                            // new VMItem starts with.
                            var cu = UnitOfMeasures;

                            foreach (var i in iNsList)
                            {
                                // Nulls become empty strings and surrounding spaces are cut before
                                // the view model is built. A code " A100 " is therefore stored and
                                // looked up as "A100", and the blank checks below treat a missing
                                // code as absent.
                                i.ItemIdPK = (i.ItemIdPK ?? "").Trim();
                                i.ItemCode = (i.ItemCode ?? "").Trim();
                                i.InternalItemCode = (i.InternalItemCode ?? "").Trim();
                                i.InternationalItemCode = (i.InternationalItemCode ?? "").Trim();
                                i.ExternalItemCode = (i.ExternalItemCode ?? "").Trim();
                                i.ItemName = (i.ItemName ?? "").Trim();

                                // The view model built from the trimmed row is the one instance
                                // that every table below stores for this row.
                                var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), i);
                                var unitOfMeasure = cu.FirstOrDefault(u => u.Val == item.UnitOfMeasureIdFK);

                                if (unitOfMeasure != null)
                                {
                                    item.UnitOfMeasureName = unitOfMeasure.Txt;
                                }

                                // Only rows whose StatusIdFK is 1 reach the suggestion lists. The
                                // dictionaries further down take every row whatever its status.
                                if (!string.IsNullOrWhiteSpace(item.ItemCode) && item.StatusIdFK == 1)
                                {
                                    ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemCode);
                                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternalItemCode) && item.StatusIdFK == 1)
                                {
                                    ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode) && item.StatusIdFK == 1)
                                {
                                    ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                }

                                // Unlike the codes, the name is added without a blank check.
                                if (item.StatusIdFK == 1)
                                {
                                    ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemName);
                                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
                                }

                                // SellableItems mixes code keys and name keys in one table, so
                                // each non-blank code and the name all lead to this item. TryAdd
                                // leaves a key that an earlier row already holds unchanged.
                                if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                {
                                    SellableItems.TryAdd(item.ItemCode, item);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                {
                                    SellableItems.TryAdd(item.InternalItemCode, item);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                {
                                    SellableItems.TryAdd(item.InternationalItemCode, item);
                                }

                                // The name key is claimed even when the name is blank, provided no
                                // earlier row holds the same key.
                                SellableItems.TryAdd(item.ItemName, item);

                                // Names go into both the name table and the mixed code-and-name
                                // table, so a later code can never displace a name already stored
                                // there, and the reverse is also true.
                                AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
                                AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
                                // Ids are the trimmed ItemIdPK values. A duplicate id keeps the
                                // first row.
                                SellableItemsById.TryAdd(item.ItemIdPK, item);

                                // Each non-blank code goes into three tables: the item code table,
                                // the all-sources code table and the mixed table. A code already
                                // held by an earlier row stays with that row.
                                if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                {
                                    SellableItemsByCode.TryAdd(item.ItemCode, item);
                                    AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
                                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                {
                                    SellableItemsByCode.TryAdd(item.InternalItemCode, item);
                                    AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
                                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                {
                                    SellableItemsByCode.TryAdd(item.InternationalItemCode, item);
                                    AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
                                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
                                }

                                SellableItemsByName.TryAdd(item.ItemName, item);
                                // Once a non-stock item is in this id table, the closing
                                // ApplyExtraItemCodes call can attach extra codes to it.
                                AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);
                            }
                        }

                        List<DbContext.Items> iCList = null;
                        // Combo rows are read whole and indexed like non-stock rows, but into the
                        // product tables and ProductLookupAutoCompleteDataSource, with no
                        // unit-name lookup.
                        retCode = ct.GetCacheItemsComboList(_LanguageISO, ref iCList, 1);

                        if (retCode == Exceptions.enReturnCode.Success)
                        {
                            foreach (var i in iCList)
                            {
                                i.ItemIdPK = (i.ItemIdPK ?? "").Trim();
                                i.ItemCode = (i.ItemCode ?? "").Trim();
                                i.InternalItemCode = (i.InternalItemCode ?? "").Trim();
                                i.InternationalItemCode = (i.InternationalItemCode ?? "").Trim();
                                i.ExternalItemCode = (i.ExternalItemCode ?? "").Trim();
                                i.ItemName = (i.ItemName ?? "").Trim();

                                var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), i);

                                // Only rows with StatusIdFK 1 reach the product and combined
                                // suggestion lists.
                                if (!string.IsNullOrWhiteSpace(item.ItemCode) && item.StatusIdFK == 1)
                                {
                                    ProductLookupAutoCompleteDataSource.Add(item.ItemCode);
                                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternalItemCode) && item.StatusIdFK == 1)
                                {
                                    ProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode) && item.StatusIdFK == 1)
                                {
                                    ProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                }

                                if (item.StatusIdFK == 1)
                                {
                                    ProductLookupAutoCompleteDataSource.Add(item.ItemName);
                                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
                                }

                                // SellableProducts mirrors SellableItems: every non-blank code and
                                // the name map to the same product instance.
                                if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                {
                                    SellableProducts.TryAdd(item.ItemCode, item);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                {
                                    SellableProducts.TryAdd(item.InternalItemCode, item);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                {
                                    SellableProducts.TryAdd(item.InternationalItemCode, item);
                                }

                                SellableProducts.TryAdd(item.ItemName, item);

                                // A combo whose name or code matches an item or non-stock item
                                // already stored loses that key in the all-sources tables but
                                // still holds it in the product tables.
                                AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
                                AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
                                SellableProductsById.TryAdd(item.ItemIdPK, item);

                                if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                {
                                    SellableProductsByCode.TryAdd(item.ItemCode, item);
                                    AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
                                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                {
                                    SellableProductsByCode.TryAdd(item.InternalItemCode, item);
                                    AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
                                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
                                }

                                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                {
                                    SellableProductsByCode.TryAdd(item.InternationalItemCode, item);
                                    AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
                                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
                                }

                                SellableProductsByName.TryAdd(item.ItemName, item);
                                // An id already taken by an earlier source keeps pointing at that
                                // source's object.
                                AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);
                            }
                        }

                        List<DbContext.ItemsCombo> pList = null;
                        // Component rows are grouped into ItemsCombo under their ItemsComboIdPK;
                        // each row names one component through ItemIdFK.
                        retCode = ct.GetCacheProductItemsList(_LanguageISO, ref pList);

                        // Components are skipped if the read fails or returns no list.
                        if (retCode == Exceptions.enReturnCode.Success && pList != null)
                        {
                            foreach (var prodItem in pList)
                            {
                                // The first row seen for a combo creates its list, and later rows
                                // append to it.
                                if (!ItemsCombo.ContainsKey(prodItem.ItemsComboIdPK))
                                {
                                    ItemsCombo[prodItem.ItemsComboIdPK] = new List<VMItemsCombo>();
                                }

                                // A component whose ItemIdFK is already in the combo's list,
                                // compared without regard to case, is skipped. For example, rows
                                // (C1, A), (C1, a), (C1, B) leave C1 with two entries, A and B.
                                if (!ItemsCombo[prodItem.ItemsComboIdPK].Exists(itm => string.Compare(itm.ItemIdFK, prodItem.ItemIdFK, true) == 0))
                                {
                                    ItemsCombo[prodItem.ItemsComboIdPK].Add(CValueIjector.InjectFrom<VMItemsCombo>(new VMItemsCombo(), prodItem));
                                }
                            }
                        }

                        // Deposit items come after every other source, so their codes and names
                        // only take keys that nothing earlier holds.
                        retCode = CacheDepositItems(ct, _LanguageISO);

                        // The extra-code pass runs here only when the deposit read succeeded, so a
                        // failed deposit read leaves codes applied by the earlier pass only.
                        if (retCode == Exceptions.enReturnCode.Success)
                        {
                            ApplyExtraItemCodes(ct);
                        }
                    }
                }
            }
            else // asynchronously to cache items and products
            {
                // The worker is a background thread, so it does not keep the process alive on
                // shutdown. It opens its own database context and writes into the same tables the
                // caller just cleared.
                new System.Threading.Thread(() =>
                {
                    // nItemCount is shared with the enclosing method through the lambda. It is
                    // reset here and reused for the count of ITEM rows only.
                    nItemCount = 0;
                    int nProdCount = 0;
                    int nNsItemCount = 0;
                    // Starts at 1 and is reassigned before each section, so every section loops at
                    // least once when it runs.
                    int nIterations = 1;

                    using (var ct = new CDbContext())
                    {
                        // The three per-type counts decide whether each section runs: items in
                        // batches, then non-stock items, then combos.
                        retCode = ct.GetItemCount(ref nItemCount, (int)enItemType.ITEM);
                        retCode = ct.GetItemCount(ref nProdCount, (int)enItemType.PRODUCT);
                        retCode = ct.GetItemCount(ref nNsItemCount, (int)enItemType.ITEM_NON_STOCK);

                        int cnt = 0;

                        if (nItemCount > 0)
                        {
                            // One batch more than the full hundreds: 250 items give 250 / 100 + 1
                            // = 3 batches, and 300 items give 4.
                            nIterations = nItemCount / 100 + 1;

                            for (int i = 1; i <= nIterations; i++)
                            {
                                List<DbContext.Items> iList = null;
                                // Requests batch i with 100 as the batch size; the checks after
                                // the loop body treat a shorter batch as the end.
                                retCode = ct.GetCacheItemsList(_LanguageISO, ref iList, 1, i, 100, ref cnt);

                                if (retCode == Exceptions.enReturnCode.Success)
                                {
                                    // The unit table is read again for each batch and searched by
                                    // Val for each row.
                                    var cu = UnitOfMeasures;

                                    // Rows are indexed with the same steps as in CacheItems,
                                    // except that they are not added to
                                    // ItemLookupAutoCompleteDataSource.
                                    foreach (var i2 in iList)
                                    {
                                        // Trimming happens before the view model is built, so keys
                                        // and stored values both lack surrounding spaces.
                                        i2.ItemIdPK = (i2.ItemIdPK ?? "").Trim();
                                        i2.ItemCode = (i2.ItemCode ?? "").Trim();
                                        i2.InternalItemCode = (i2.InternalItemCode ?? "").Trim();
                                        i2.InternationalItemCode = (i2.InternationalItemCode ?? "").Trim();
                                        i2.ExternalItemCode = (i2.ExternalItemCode ?? "").Trim();
                                        i2.ItemName = (i2.ItemName ?? "").Trim();

                                        var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), i2);
                                        var unitOfMeasure = cu.FirstOrDefault(u => u.Val == item.UnitOfMeasureIdFK);

                                        if (unitOfMeasure != null)
                                        {
                                            item.UnitOfMeasureName = unitOfMeasure.Txt;
                                        }

                                        // Suggestion lists take only rows whose StatusIdFK is 1;
                                        // the tables below take every row.
                                        if (!string.IsNullOrWhiteSpace(item.ItemCode) && item.StatusIdFK == 1)
                                        {
                                            ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode) && item.StatusIdFK == 1)
                                        {
                                            ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode) && item.StatusIdFK == 1)
                                        {
                                            ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                        }

                                        if (item.StatusIdFK == 1)
                                        {
                                            ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemName);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
                                        }

                                        // Codes and the name share SellableItems, and earlier keys
                                        // are kept.
                                        if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                        {
                                            SellableItems.TryAdd(item.ItemCode, item);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                        {
                                            SellableItems.TryAdd(item.InternalItemCode, item);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                        {
                                            SellableItems.TryAdd(item.InternationalItemCode, item);
                                        }

                                        SellableItems.TryAdd(item.ItemName, item);

                                        // Names are stored unchecked in the all-sources name
                                        // tables.
                                        AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
                                        AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
                                        SellableItemsById.TryAdd(item.ItemIdPK, item);

                                        // Each non-blank code claims a key in three code tables,
                                        // unless an earlier row holds it.
                                        if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                        {
                                            SellableItemsByCode.TryAdd(item.ItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                        {
                                            SellableItemsByCode.TryAdd(item.InternalItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                        {
                                            SellableItemsByCode.TryAdd(item.InternationalItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
                                        }

                                        SellableItemsByName.TryAdd(item.ItemName, item);
                                        // Filling this id table lets the closing extra-code pass
                                        // resolve codes for this item.
                                        AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);

                                        // A composed item is indexed by BaseItemIdFK. If two
                                        // composed items share a base, the first one read keeps
                                        // the key.
                                        if (item.IsComposedItem)
                                        {
                                            AllComposedItemsByBaseItemId.TryAdd(item.BaseItemIdFK, item);
                                        }
                                    }
                                }

                                // With 250 items, the batches return 100, 100 and 50, and the
                                // third ends the loop here. If the read leaves the list null, the
                                // loop ends the same way.
                                if (iList == null || iList.Count < 100)
                                {
                                    // Consider as the last batch of record
                                    break;
                                }
                                else
                                {
                                    // When the last planned batch is full, one more batch is
                                    // allowed. A count of 199 plans 2 batches; if batch 2 returns
                                    // 100 rows, a third is read and ends the loop once it returns
                                    // fewer. With exactly 300 rows, 4 are planned and the empty
                                    // fourth ends it.
                                    if (i == nIterations && iList != null && iList.Count == 100)
                                    {
                                        // Ensure extra iteration on the final batch that may be null
                                        nIterations++;
                                    }

                                    // Checked only after a full batch. Returning leaves the using
                                    // block, which disposes the context, and skips every later
                                    // section including deposits and extra codes.
                                    if (IsAppExisting)
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                        if (nNsItemCount > 0)
                        {
                            // The call returns the whole list, so a single pass reads it.
                            nIterations = 1;

                            // The loop runs once because nIterations is 1.
                            for (int i = 1; i <= nIterations; i++)
                            {
                                List<DbContext.Items> iList = null;
                                // The whole non-stock list is read in one call, without batch
                                // arguments.
                                retCode = ct.GetCacheItemsNonStockList(_LanguageISO, ref iList, 1);

                                if (retCode == Exceptions.enReturnCode.Success)
                                {
                                    // Each row's unit name comes from this snapshot of
                                    // UnitOfMeasures.
                                    var cu = UnitOfMeasures;

                                    foreach (var i2 in iList)
                                    {
                                        // The same trimming as every other source, so lookup keys
                                        // match across tables.
                                        i2.ItemIdPK = (i2.ItemIdPK ?? "").Trim();
                                        i2.ItemCode = (i2.ItemCode ?? "").Trim();
                                        i2.InternalItemCode = (i2.InternalItemCode ?? "").Trim();
                                        i2.InternationalItemCode = (i2.InternationalItemCode ?? "").Trim();
                                        i2.ExternalItemCode = (i2.ExternalItemCode ?? "").Trim();
                                        i2.ItemName = (i2.ItemName ?? "").Trim();

                                        var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), i2);
                                        var unitOfMeasure = cu.FirstOrDefault(u => u.Val == item.UnitOfMeasureIdFK);

                                        if (unitOfMeasure != null)
                                        {
                                            item.UnitOfMeasureName = unitOfMeasure.Txt;
                                        }

                                        // Non-stock rows feed the non-stock and combined
                                        // suggestion lists only when StatusIdFK is 1.
                                        if (!string.IsNullOrWhiteSpace(item.ItemCode) && item.StatusIdFK == 1)
                                        {
                                            ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode) && item.StatusIdFK == 1)
                                        {
                                            ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode) && item.StatusIdFK == 1)
                                        {
                                            ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                        }

                                        if (item.StatusIdFK == 1)
                                        {
                                            ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemName);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
                                        }

                                        // Non-stock codes and names enter SellableItems only where
                                        // no item from the batched loop already holds them.
                                        if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                        {
                                            SellableItems.TryAdd(item.ItemCode, item);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                        {
                                            SellableItems.TryAdd(item.InternalItemCode, item);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                        {
                                            SellableItems.TryAdd(item.InternationalItemCode, item);
                                        }

                                        SellableItems.TryAdd(item.ItemName, item);

                                        AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
                                        AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
                                        // Ids go into the item id table, so non-stock items are
                                        // found through the same table as items.
                                        SellableItemsById.TryAdd(item.ItemIdPK, item);

                                        if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                        {
                                            SellableItemsByCode.TryAdd(item.ItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                        {
                                            SellableItemsByCode.TryAdd(item.InternalItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
                                        }
                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                        {
                                            SellableItemsByCode.TryAdd(item.InternationalItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
                                        }

                                        SellableItemsByName.TryAdd(item.ItemName, item);
                                        // After this line an extra code can point at this
                                        // non-stock item.
                                        AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);
                                    }
                                }

                                // A list shorter than 100 rows ends the loop here. A longer one
                                // goes on to the IsAppExisting check and then ends because
                                // nIterations is 1.
                                if (iList == null || iList.Count < 100)
                                {
                                    // Consider as the last batch of record
                                    break;
                                }
                                else
                                {
                                    // A true value ends the thread before combos, deposits and
                                    // extra codes are loaded.
                                    if (IsAppExisting)
                                    {
                                        return;
                                    }
                                }
                            }
                        }

                        // Combo products load after non-stock items and fill the product tables.
                        if (nProdCount > 0)
                        {
                            // The call returns the whole list, so a single pass reads it.
                            nIterations = 1;

                            // The loop runs once because nIterations is 1.
                            for (int i = 1; i <= nIterations; i++)
                            {
                                List<DbContext.Items> pList = null;
                                // The whole combo list is read in one call.
                                retCode = ct.GetCacheItemsComboList(_LanguageISO, ref pList, 1);

                                if (retCode == Exceptions.enReturnCode.Success)
                                {
                                    foreach (var p in pList)
                                    {
                                        // The same trimming as every other source.
                                        p.ItemIdPK = (p.ItemIdPK ?? "").Trim();
                                        p.ItemCode = (p.ItemCode ?? "").Trim();
                                        p.InternalItemCode = (p.InternalItemCode ?? "").Trim();
                                        p.InternationalItemCode = (p.InternationalItemCode ?? "").Trim();
                                        p.ExternalItemCode = (p.ExternalItemCode ?? "").Trim();
                                        p.ItemName = (p.ItemName ?? "").Trim();

                                        var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), p);

                                        // Combos feed the product and combined suggestion lists
                                        // only when StatusIdFK is 1.
                                        if (!string.IsNullOrWhiteSpace(item.ItemCode) && item.StatusIdFK == 1)
                                        {
                                            ProductLookupAutoCompleteDataSource.Add(item.ItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode) && item.StatusIdFK == 1)
                                        {
                                            ProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode) && item.StatusIdFK == 1)
                                        {
                                            ProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                                        }

                                        if (item.StatusIdFK == 1)
                                        {
                                            ProductLookupAutoCompleteDataSource.Add(item.ItemName);
                                            ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
                                        }

                                        // Each non-blank code and the name map to the combo in
                                        // SellableProducts, and earlier keys are kept.
                                        if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                        {
                                            SellableProducts.TryAdd(item.ItemCode, item);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                        {
                                            SellableProducts.TryAdd(item.InternalItemCode, item);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                        {
                                            SellableProducts.TryAdd(item.InternationalItemCode, item);
                                        }

                                        SellableProducts.TryAdd(item.ItemName, item);

                                        // Name and code keys already held by items or non-stock
                                        // items stay with them in the all-sources tables.
                                        AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
                                        AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
                                        SellableProductsById.TryAdd(item.ItemIdPK, item);

                                        if (!string.IsNullOrWhiteSpace(item.ItemCode))
                                        {
                                            SellableProductsByCode.TryAdd(item.ItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                                        {
                                            SellableProductsByCode.TryAdd(item.InternalItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
                                        }

                                        if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                                        {
                                            SellableProductsByCode.TryAdd(item.InternationalItemCode, item);
                                            AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
                                            AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
                                        }

                                        SellableProductsByName.TryAdd(item.ItemName, item);
                                        // An id already used by an earlier source keeps its first
                                        // object.
                                        AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);
                                    }
                                }

                                // A list shorter than 100 rows ends the loop; the IsAppExisting
                                // check below still runs.
                                if (pList == null || pList.Count < 100)
                                {
                                    // Consider as the last batch of record
                                    break;
                                }
                                else
                                {
                                    if (IsAppExisting)
                                    {
                                        return;
                                    }
                                }
                            }

                            // Checked again before the component read, whatever size the combo
                            // list had.
                            if (IsAppExisting)
                            {
                                return;
                            }

                            List<DbContext.ItemsCombo> comboList = null;
                            // Components are grouped per combo exactly as on the blocking path.
                            retCode = ct.GetCacheProductItemsList(_LanguageISO, ref comboList);

                            if (retCode == Exceptions.enReturnCode.Success && comboList != null)
                            {
                                foreach (var prodItem in comboList)
                                {
                                    // The first row seen for a combo creates its component list.
                                    if (!ItemsCombo.ContainsKey(prodItem.ItemsComboIdPK))
                                    {
                                        ItemsCombo[prodItem.ItemsComboIdPK] = new List<VMItemsCombo>();
                                    }

                                    // Duplicate components within a combo are dropped; ItemIdFK is
                                    // compared without regard to case.
                                    if (!ItemsCombo[prodItem.ItemsComboIdPK].Exists(itm => string.Compare(itm.ItemIdFK, prodItem.ItemIdFK, true) == 0))
                                    {
                                        ItemsCombo[prodItem.ItemsComboIdPK].Add(CValueIjector.InjectFrom<VMItemsCombo>(new VMItemsCombo(), prodItem));
                                    }
                                }
                            }
                        }

                        // Unlike the blocking path, the deposit result is not tested, so extra
                        // codes are applied whether or not the deposit read succeeded.
                        CacheDepositItems(ct, _LanguageISO);

                        // Extra item codes are applied once every source is cached, so each code
                        // resolves through AllSellableItemsAndProductsById.
                        ApplyExtraItemCodes(ct);
                    }
                })
                { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Reads deposit rows for the language and, on success, indexes them through CacheItems, so
        /// deposit items land in the item tables and in all three suggestion lists. The read's
        /// return code is passed back unchanged for the caller to test.
        /// </summary>
        private Exceptions.enReturnCode CacheDepositItems(CDbContext ct, string _LanguageISO)
        {
            List<DbContext.Items> iDepList = null;
            Exceptions.enReturnCode retCode = ct.GetCacheDepositItemsList(_LanguageISO, ref iDepList, 1);

            if (retCode == Exceptions.enReturnCode.Success)
            {
                CacheItems(iDepList);
            }

            return retCode;
        }

        /// <summary>
        /// Adds stock or deposit items to all three item suggestion lists and to every item
        /// dictionary.
        /// </summary>
        private void CacheItems(List<DbContext.Items> iList)
        {
            // Each row's unit is matched by Val against this one snapshot of UnitOfMeasures, and
            // the unit name is set only when a match exists.
            var cu = UnitOfMeasures;

            foreach (var i in iList)
            {
                // The rows are changed in place, so the list the caller passed in also holds the
                // trimmed values afterwards.
                i.ItemIdPK = (i.ItemIdPK ?? "").Trim();
                i.ItemCode = (i.ItemCode ?? "").Trim();
                i.InternalItemCode = (i.InternalItemCode ?? "").Trim();
                i.InternationalItemCode = (i.InternationalItemCode ?? "").Trim();
                i.ExternalItemCode = (i.ExternalItemCode ?? "").Trim();
                i.ItemName = (i.ItemName ?? "").Trim();

                // One view model per row; every table below stores this same instance.
                var item = CValueIjector.InjectFrom<VMItem>(new VMItem(), i);
                var unitOfMeasure = cu.FirstOrDefault(u => u.Val == item.UnitOfMeasureIdFK);

                if (unitOfMeasure != null)
                {
                    item.UnitOfMeasureName = unitOfMeasure.Txt;
                }

                // Apart from extra codes, only rows passed through this method reach
                // ItemLookupAutoCompleteDataSource, and only when StatusIdFK is 1.
                if (!string.IsNullOrWhiteSpace(item.ItemCode) && item.StatusIdFK == 1)
                {
                    ItemLookupAutoCompleteDataSource.Add(item.ItemCode);
                    ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemCode);
                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemCode);
                }

                if (!string.IsNullOrWhiteSpace(item.InternalItemCode) && item.StatusIdFK == 1)
                {
                    ItemLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                    ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternalItemCode);
                }

                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode) && item.StatusIdFK == 1)
                {
                    ItemLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                    ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.InternationalItemCode);
                }

                // The name is added to all three lists with no blank check.
                if (item.StatusIdFK == 1)
                {
                    ItemLookupAutoCompleteDataSource.Add(item.ItemName);
                    ItemAndNonStockItemLookupAutoCompleteDataSource.Add(item.ItemName);
                    ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(item.ItemName);
                }

                // Each non-blank code and the name map to the item in SellableItems. A key already
                // present, for example one stored by an earlier list, keeps its first item.
                if (!string.IsNullOrWhiteSpace(item.ItemCode))
                {
                    SellableItems.TryAdd(item.ItemCode, item);
                }
                if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                {
                    SellableItems.TryAdd(item.InternalItemCode, item);
                }
                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                {
                    SellableItems.TryAdd(item.InternationalItemCode, item);
                }
                SellableItems.TryAdd(item.ItemName, item);

                // Names go into the name tables even when blank, as long as the key is still free.
                AllSellableItemsAndProductsByName.TryAdd(item.ItemName, item);
                AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemName, item);
                // Keyed by the trimmed ItemIdPK. The extra code pass after it finds
                // items through this id.
                SellableItemsById.TryAdd(item.ItemIdPK, item);

                // Each non-blank code claims a key in the item code table, the all-sources code
                // table and the mixed table.
                if (!string.IsNullOrWhiteSpace(item.ItemCode))
                {
                    SellableItemsByCode.TryAdd(item.ItemCode, item);
                    AllSellableItemsAndProductsByCode.TryAdd(item.ItemCode, item);
                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.ItemCode, item);
                }
                if (!string.IsNullOrWhiteSpace(item.InternalItemCode))
                {
                    SellableItemsByCode.TryAdd(item.InternalItemCode, item);
                    AllSellableItemsAndProductsByCode.TryAdd(item.InternalItemCode, item);
                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternalItemCode, item);
                }
                if (!string.IsNullOrWhiteSpace(item.InternationalItemCode))
                {
                    SellableItemsByCode.TryAdd(item.InternationalItemCode, item);
                    AllSellableItemsAndProductsByCode.TryAdd(item.InternationalItemCode, item);
                    AllSellableItemsAndProductsByCodeAndName.TryAdd(item.InternationalItemCode, item);
                }

                // The per-type name table keeps the first item read for each name.
                SellableItemsByName.TryAdd(item.ItemName, item);
                // Extra codes later find this item through this id.
                AllSellableItemsAndProductsById.TryAdd(item.ItemIdPK, item);

                // A composed item is indexed by BaseItemIdFK. If two composed items share a base,
                // the first one read keeps the key.
                if (item.IsComposedItem)
                {
                    AllComposedItemsByBaseItemId.TryAdd(item.BaseItemIdFK, item);
                }
            }
        }

        /// <summary>
        /// Adds codes from the ItemCodes rows on top of the filled tables. A code whose ItemIdFK
        /// matches no cached id is passed over and never retried, so this must run after every
        /// source it should reach is cached. It replaces existing code entries rather than adding
        /// beside them.
        /// </summary>
        private void ApplyExtraItemCodes(CDbContext ct)
        {
            var barcodeList = new List<ItemCodes>();
            // The return value of GetList is not tested; the null and count check below decides
            // whether anything is applied.
            ct.GetList(ref barcodeList, new ItemCodeFilter());

            if (barcodeList?.Count > 0)
            {
                // Holds the item the current code points to, reused for each code row.
                VMItem sourceItem = null;

                foreach (var barcode in barcodeList)
                {
                    // Blank codes and codes whose ItemIdFK is not in
                    // AllSellableItemsAndProductsById are passed over. The id is looked up as it
                    // comes from the code row.
                    if (!string.IsNullOrWhiteSpace(barcode.ItemCode) && AllSellableItemsAndProductsById.ContainsKey(barcode.ItemIdFK))
                    {
                        sourceItem = AllSellableItemsAndProductsById[barcode.ItemIdFK];

                        // Only ItemType ITEM goes to the item code table; any other type, whatever
                        // its source, goes to the product code table.
                        if (sourceItem.ItemType == (int)enItemType.ITEM)
                        {
                            // The indexer overwrites any entry TryAdd made earlier. If code X
                            // belonged to item A and a code row maps X to item B, X now resolves
                            // to B.
                            SellableItemsByCode[barcode.ItemCode] = AllSellableItemsAndProductsById[barcode.ItemIdFK];
                        }
                        else
                        {
                            SellableProductsByCode[barcode.ItemCode] = AllSellableItemsAndProductsById[barcode.ItemIdFK];
                        }

                        // Both all-sources tables are overwritten too, so every code lookup
                        // agrees. Name tables and SellableItems are left as they were.
                        AllSellableItemsAndProductsByCode[barcode.ItemCode] = sourceItem;
                        AllSellableItemsAndProductsByCodeAndName[barcode.ItemCode] = sourceItem;

                        // Each extra code goes into all three suggestion lists, whatever the
                        // target's type or status.
                        ItemLookupAutoCompleteDataSource.Add(barcode.ItemCode);
                        ItemAndNonStockItemLookupAutoCompleteDataSource.Add(barcode.ItemCode);
                        ItemAndNonStockItemAndProductLookupAutoCompleteDataSource.Add(barcode.ItemCode);
                    }
                }
            }
        }
    }
}

/*
 * Builds and reads stock audits: an audit header gets the next audit sequence number, and each
 * stock batch (or a placeholder for an item with none) becomes one numbered detail row. Writes are
 * collected in a DbEntityList and passed to m_DbContext.SaveUpdateTransaction in a single call at
 * the end of each method, so nothing is written while rows are still being built. Reads go through
 * m_DbContext and are copied into VM types with InjectFrom. A new detail row starts with zero
 * counted and records its whole positive available quantity as short.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Audits every stock batch returned by GetItemsStockBatches rather than a chosen item
        /// list. The sequence number is written into the caller's object before the copy at the
        /// next step, so the stored header carries it.
        /// </summary>
        private enReturnCode CreateItemsStockAudit(VMItemsStockAudit _ItemStockAudit)
        {
            enReturnCode lnRC = enReturnCode.Success;
            List<ItemStock> batchesList = null;
            lnRC = m_DbContext.GetItemsStockBatches(ref batchesList);

            if (lnRC == enReturnCode.Success)
            {
                var dbEntityBatch = new DbEntityList();
                int newAuditSequenceNumber = 0;
                m_DbContext.GetNextAuditSequenceNumber(ref newAuditSequenceNumber);
                _ItemStockAudit.AuditSequenceNumber = newAuditSequenceNumber;

                // InjectFrom copies the matching properties onto a new entity; its
                // ItemStockAuditPK becomes the foreign key of every detail row below.
                var dbStockAudit = new ItemsStockAudit().InjectFrom<ItemsStockAudit>(_ItemStockAudit) as ItemsStockAudit;
                dbEntityBatch.Insert(dbStockAudit);

                ItemStock itemStock = null;
                for (int i = 0, icount = batchesList.Count; i < icount; i++)
                {
                    itemStock = batchesList[i];
                    // Serial numbers are 1-based in the order of batchesList, so the third batch
                    // gets serial number 3.
                    var stockAuditDetail = new ItemsStockAuditDetails()
                    {
                        ItemsStockAuditDetailPK = Guid.NewGuid().ToString(),
                        ItemStockAuditSerialNumber = i + 1,
                        ItemStockAuditFK = dbStockAudit.ItemStockAuditPK,
                        ItemStockIdFK = itemStock.ItemStockIdPK,
                        ItemIdFK = itemStock.ItemIdFK,
                        ItemCode = itemStock.ItemCode,
                        ItemTextId = itemStock.ItemTextId,
                        StockAvailable = itemStock.StockAvailable,
                        StockCounted = 0.0M,
                        StockOver = 0.0M,
                        StockShort = 0.0M,
                        StockDifference = 0.0M,
                        ModifiedBy = CurrentUser.UserId,
                        ModifiedDate = CUtility.GetCurrentDateTime()
                    };

                    // Only a positive quantity is recorded as short: StockAvailable 12 gives
                    // StockShort 12, while 0 or -3 leaves StockShort at 0.
                    if(stockAuditDetail.StockAvailable > 0.0M)
                    {
                        stockAuditDetail.StockShort = stockAuditDetail.StockAvailable;
                    }

                    dbEntityBatch.Insert(stockAuditDetail);
                }

                lnRC = m_DbContext.SaveUpdateTransaction(dbEntityBatch);

                if (lnRC == enReturnCode.Success)
                {
                    _ItemStockAudit = new VMItemsStockAudit().InjectFrom<VMItemsStockAudit>(dbStockAudit) as VMItemsStockAudit;
                }
            }

            return lnRC;
        }

        /// <summary>
        /// Audits only the given items, one detail row per stock batch of each item in list order.
        /// A null or empty _AuditItemsList still creates and saves a header, with no detail rows.
        /// The audit type on _ItemStockAudit decides which stock quantity is copied into each row.
        /// </summary>
        public enReturnCode CreateItemsStockAudit(VMItemsStockAudit _ItemStockAudit, List<VMItem> _AuditItemsList)
        {
            enReturnCode lnRC = enReturnCode.Success;
            List<ItemStock> itemBatchesList = new List<ItemStock>();
            //Loop through each item. Get batches for each item. If no batches were found add a fake batch record with qty zero
            // to counter for items without batches
            if( _AuditItemsList?.Count > 0 )
            {
                List<ItemStock> tmpBatches = null;
                foreach(var item in _AuditItemsList)
                {
                    // Reset on each pass so a previous item's batches are never reused if the
                    // lookup leaves the reference untouched.
                    tmpBatches = null;
                    m_DbContext.GetItemStockBatchesList(item.ItemIdPK, null, ref tmpBatches);
                    if (tmpBatches?.Count > 0)
                    {
                        foreach (var stockRecord in tmpBatches)
                        {
                            // The batch records are overwritten with the identity and names of the
                            // VMItem, so detail rows show the names passed in rather than those
                            // the batch query returned.
                            stockRecord.ItemIdFK = item.ItemIdPK;
                            stockRecord.ItemCode = item.ItemCode;
                            stockRecord.ItemTextId = item.ItemTextId;
                            stockRecord.ItemName = item.ItemName;
                            stockRecord.ItemName2 = item.BaseItemName2;
                            itemBatchesList.Add(stockRecord);
                        }
                    }
                    else
                    {
                        // An item without batches still gets one row. It uses a fresh GUID as its
                        // stock id rather than an existing batch key, and has zero available
                        // stock.
                        itemBatchesList.Add(new ItemStock()
                        {
                            ItemStockIdPK = Guid.NewGuid().ToString(),
                            ItemIdFK = item.ItemIdPK,
                            ItemCode = item.ItemCode,
                            ItemTextId = item.ItemTextId,
                            ItemName = item.ItemName,
                            ItemName2 = item.BaseItemName2,
                            StockAvailable = 0.0M
                        });
                    }
                }
            }

            if (lnRC == enReturnCode.Success)
            {
                var dbEntityBatch = new DbEntityList();
                int newAuditSequenceNumber = 0;
                m_DbContext.GetNextAuditSequenceNumber(ref newAuditSequenceNumber);
                _ItemStockAudit.AuditSequenceNumber = newAuditSequenceNumber;

                var dbStockAudit = new ItemsStockAudit().InjectFrom<ItemsStockAudit>(_ItemStockAudit) as ItemsStockAudit;
                dbEntityBatch.Insert(dbStockAudit);

                ItemStock itemStock = null;
                // Serial numbers follow itemBatchesList, so one item's batches stay together and
                // items keep the order of _AuditItemsList.
                for (int i = 0, icount = itemBatchesList.Count; i < icount; i++)
                {
                    itemStock = itemBatchesList[i];
                    var stockAuditDetail = new ItemsStockAuditDetails()
                    {
                        ItemsStockAuditDetailPK = Guid.NewGuid().ToString(),
                        ItemStockAuditSerialNumber = i + 1,
                        ItemStockAuditFK = dbStockAudit.ItemStockAuditPK,
                        ItemStockIdFK = itemStock.ItemStockIdPK,
                        ItemIdFK = itemStock.ItemIdFK,
                        ItemCode = itemStock.ItemCode,
                        ItemTextId = itemStock.ItemTextId,
                        ItemName = itemStock.ItemName,
                        ItemName2 = itemStock.ItemName2,
                        StockAvailable = 0.0M,
                        StockCounted = 0.0M,
                        StockOver = 0.0M,
                        StockShort = 0.0M,
                        StockDifference = 0.0M,
                        CashDifference = 0.0M,
                        ModifiedBy = CurrentUser.UserId,
                        ModifiedDate = CUtility.GetCurrentDateTime()
                    };

                    // Picks the quantity being audited. If a batch has StockInShop 4,
                    // StockInStoreroom 6 and StockAvailable 10, an IN_SHOP audit records 4, an
                    // IN_STOREROOM audit records 6 and any other type records 10. The shop or
                    // storeroom figure is also kept in its own column.
                    if (_ItemStockAudit.ItemStockAuditType == (short)enItemStockAuditType.IN_SHOP)
                    {
                        stockAuditDetail.StockAvailable = itemStock.StockInShop;
                        stockAuditDetail.StockInShop = itemStock.StockInShop;
                    }
                    else if (_ItemStockAudit.ItemStockAuditType == (short)enItemStockAuditType.IN_STOREROOM)
                    {
                        stockAuditDetail.StockAvailable = itemStock.StockInStoreroom;
                        stockAuditDetail.StockInStoreroom = itemStock.StockInStoreroom;
                    }
                    else
                    {
                        stockAuditDetail.StockAvailable = itemStock.StockAvailable;
                    }

                    // Same rule as the private overload: the chosen positive quantity starts fully
                    // short, because nothing has been counted yet.
                    if (stockAuditDetail.StockAvailable > 0.0M)
                    {
                        stockAuditDetail.StockShort = stockAuditDetail.StockAvailable;
                    }

                    //store selling price multipler when audit/discrepancy is created
                    //also useful if the price changes later on
                    if (Cache.AllSellableItemsAndProductsById.ContainsKey(itemStock.ItemIdFK))
                    {
                        // The unit selling price is copied onto the row from the cached sellable
                        // items when the item is there. This keeps the price in effect when the
                        // audit was created.
                        stockAuditDetail.SellingPricePerUnit = Cache.AllSellableItemsAndProductsById[itemStock.ItemIdFK].SellingPricePerUnit;
                    }
                    else
                    {
                        // For items missing from the cache the price is read from the database. A
                        // failed lookup or a missing item returns at once, before
                        // SaveUpdateTransaction, so neither the header nor any detail row from
                        // this call is saved. The sequence number fetched earlier has already been
                        // taken by then.
                        Items item = new Items();
                        lnRC = m_DbContext.GetItem(m_RequestContext, itemStock.ItemIdFK, null, ref item, false);
                        if( lnRC != enReturnCode.Success )
                        {
                            return lnRC;
                        }
                        if( item == null )
                        {
                            return lnRC = enReturnCode.ITEM_NOT_FOUND;
                        }
                        stockAuditDetail.SellingPricePerUnit = item.SellingPricePerUnit;
                    }

                    dbEntityBatch.Insert(stockAuditDetail);
                }

                // Header and all detail rows go to the database in one call. Its return code is
                // what the method returns.
                lnRC = m_DbContext.SaveUpdateTransaction(dbEntityBatch);

                if (lnRC == enReturnCode.Success)
                {
                    _ItemStockAudit = new VMItemsStockAudit().InjectFrom<VMItemsStockAudit>(dbStockAudit) as VMItemsStockAudit;
                }
            }

            return lnRC;
        }

        /// <summary>
        /// The ref argument is always replaced by a new VMItemsStockAudit. When the lookup fails or
        /// finds nothing, it keeps default values and the caller must check the return code.
        /// </summary>
        public enReturnCode GetItemsStockAuditEntry(string _ItemStockAuditPK, ref VMItemsStockAudit _ItemsStockAudit)
        {
            enReturnCode lnRC = enReturnCode.Success;
            _ItemsStockAudit = new VMItemsStockAudit();
            ItemsStockAudit dbItemsStockAudit = null;

            lnRC = m_DbContext.GetItemsStockAuditEntry(m_RequestContext, _ItemStockAuditPK, ref dbItemsStockAudit);

            if( lnRC == enReturnCode.Success && dbItemsStockAudit != null )
            {
                _ItemsStockAudit.InjectFrom<VMItemsStockAudit>(dbItemsStockAudit);
            }

            return lnRC;
        }

        /// <summary>
        /// Replaces one item's rows in an existing audit. The item's old rows are deleted, the
        /// remaining rows are renumbered and fresh rows are built from the item's current batches.
        /// The returned list holds only the new rows. If the item lookup fails, or returns null,
        /// the method stops with the lookup's code and an empty list.
        /// </summary>
        public enReturnCode AddItemToItemsStockAudit(string _ItemStockAuditPK, string _ItemId, ref List<VMItemsStockAuditDetails> itemStockAuditDetailsList)
        {
            enReturnCode lnRC = enReturnCode.Success;
            itemStockAuditDetailsList = new List<VMItemsStockAuditDetails>();

            //get item record
            Items item = null;
            lnRC = m_DbContext.GetItem(m_RequestContext, _ItemId, null, ref item, false);
            if (lnRC != enReturnCode.Success || item == null)
            {
                return lnRC;
            }

            DbEntityList dbEntityBatch = new DbEntityList();

            //get existing stock audit
            List<ItemsStockAuditDetails> existingItemsStockAuditDetailsList = null;
            // Loads every detail row of the audit with no filter, so the renumbering below covers
            // the whole audit.
            lnRC = m_DbContext.GetItemsStockAuditDetailsList(m_RequestContext, _ItemStockAuditPK
                , ref existingItemsStockAuditDetailsList, null);
            if( lnRC != enReturnCode.Success )
            {
                return lnRC;
            }

            //reset the serial number starts with 1
            int iSerialNumber = 1;
            // Serial numbering starts at 1 and is carried on to the new rows after the existing
            // ones.
            if (existingItemsStockAuditDetailsList?.Count > 0)
            {
                //delete all childs of item being added if it exists
                for (int i = 0; i < existingItemsStockAuditDetailsList.Count; i++)
                {
                    // The item id compare ignores case. After RemoveAt the next row moves into
                    // slot i, so i-- keeps it from being skipped: removing rows 2 and 3 of five
                    // checks each of them in turn.
                    if (string.Compare(existingItemsStockAuditDetailsList[i].ItemIdFK, _ItemId, true) == 0)
                    {
                        dbEntityBatch.Delete(existingItemsStockAuditDetailsList[i]);
                        existingItemsStockAuditDetailsList.RemoveAt(i);
                        i--;
                    }
                }
                //sort the list by item codes
                existingItemsStockAuditDetailsList = existingItemsStockAuditDetailsList.OrderBy(itm => itm.ItemCode).ToList();

                //recalculate the serial numbers
                for (int i = 0; i < existingItemsStockAuditDetailsList.Count; i++)
                {
                    existingItemsStockAuditDetailsList[i].ItemStockAuditSerialNumber = iSerialNumber;
                    dbEntityBatch.Update(existingItemsStockAuditDetailsList[i]);
                    iSerialNumber++;
                }
            }

            List<ItemStock> itemStockBatches = null;
            // Batches are read after the deletes were only queued. Nothing has been written yet,
            // so a failure here returns before any change is saved.
            lnRC = m_DbContext.GetItemStockBatchesList(_ItemId, null, ref itemStockBatches);
            if( lnRC != enReturnCode.Success )
            {
                return lnRC;
            }

            decimal stockTotal = 0.0M;

            if(itemStockBatches?.Count > 0)
            {
                ItemStock itemStock = null;
                for (int i = 0, icount = itemStockBatches.Count; i < icount; i++)
                {
                    itemStock = itemStockBatches[i];
                    // Unlike the create paths, this row takes its names from the database item
                    // record rather than from the batch, and no selling price is set.
                    var itemStockAuditDetail = new ItemsStockAuditDetails()
                    {
                        ItemsStockAuditDetailPK = Guid.NewGuid().ToString(),
                        ItemStockAuditSerialNumber = iSerialNumber,
                        ItemStockAuditFK = _ItemStockAuditPK,
                        ItemStockIdFK = itemStock.ItemStockIdPK,
                        ItemIdFK = item.ItemIdPK,
                        ItemCode = item.ItemCode,
                        ItemTextId = item.ItemTextId,
                        ItemName = item.ItemName,
                        ItemName2 = item.ItemName2,
                        StockAvailable = itemStock.StockAvailable,
                        StockCounted = 0.0M,
                        StockOver = 0.0M,
                        StockShort = 0.0M,
                        StockDifference = 0.0M,
                        ModifiedBy = CurrentUser.UserId,
                        ModifiedDate = CUtility.GetCurrentDateTime()
                    };
                    iSerialNumber++;

                    if (itemStock.StockAvailable > 0.0M)
                    {
                        itemStockAuditDetail.StockShort = itemStock.StockAvailable;
                    }

                    // Adds up the available stock of all the item's batches.
                    stockTotal += itemStock.StockAvailable;

                    dbEntityBatch.Insert(itemStockAuditDetail);

                    // Each new row is copied into a VM object for the caller. The renumbered
                    // existing rows are not included.
                    itemStockAuditDetailsList.Add(new VMItemsStockAuditDetails().InjectFrom<VMItemsStockAuditDetails>(itemStockAuditDetail) as VMItemsStockAuditDetails);
                }
            }
            else
            {
                // With no batches the item gets one row with a null ItemStockIdFK and zero stock.
                // This differs from the create path, which fills in a generated id instead.
                var itemStockAuditDetail = new ItemsStockAuditDetails()
                {
                    ItemsStockAuditDetailPK = Guid.NewGuid().ToString(),
                    ItemStockAuditSerialNumber = iSerialNumber,
                    ItemStockAuditFK = _ItemStockAuditPK,
                    ItemStockIdFK = null,
                    ItemIdFK = item.ItemIdPK,
                    ItemCode = item.ItemCode,
                    ItemTextId = item.ItemTextId,
                    ItemName = item.ItemName,
                    ItemName2 = item.ItemName2,
                    StockAvailable = 0.0M,
                    StockCounted = 0.0M,
                    StockOver = 0.0M,
                    StockShort = 0.0M,
                    StockDifference = 0.0M,
                    ModifiedBy = CurrentUser.UserId,
                    ModifiedDate = CUtility.GetCurrentDateTime()
                };
                iSerialNumber++;

                dbEntityBatch.Insert(itemStockAuditDetail);
                itemStockAuditDetailsList.Add(new VMItemsStockAuditDetails().InjectFrom<VMItemsStockAuditDetails>(itemStockAuditDetail) as VMItemsStockAuditDetails);
            }

            //save into db in a transaction
            lnRC = m_DbContext.SaveUpdateTransaction(dbEntityBatch);

            // Returns the result of saving the deletes, serial-number updates and inserts
            // together.
            return lnRC;
        }

        /// <summary>
        /// Unfiltered overload: every detail row of the audit is returned as a VM object, in the
        /// order the database call gives them.
        /// </summary>
        public enReturnCode GetItemsStockAuditDetails(string _ItemStockAuditPK
            , ref List<VMItemsStockAuditDetails> itemStockAuditDetails)
        {
            enReturnCode lnRC = enReturnCode.Success;
            // The output is a new empty list, not null, even when the lookup fails or finds
            // nothing.
            itemStockAuditDetails = new List<VMItemsStockAuditDetails>();

            List<ItemsStockAuditDetails> itemsStockAuditDetailsList = null;

            lnRC = m_DbContext.GetItemsStockAuditDetailsList(m_RequestContext, _ItemStockAuditPK
                , ref itemsStockAuditDetailsList);

            if (lnRC == enReturnCode.Success && itemsStockAuditDetailsList != null)
            {
                foreach (ItemsStockAuditDetails dbItem in itemsStockAuditDetailsList)
                {
                    itemStockAuditDetails.Add( new VMItemsStockAuditDetails()
                        .InjectFrom<VMItemsStockAuditDetails>(dbItem) as VMItemsStockAuditDetails);
                }
            }

            return lnRC;
        }

        /// <summary>
        /// Same as the unfiltered overload, but _FilterList is handed to the database query, which
        /// applies it.
        /// </summary>
        public enReturnCode GetItemsStockAuditDetails(string _ItemStockAuditPK
            , ref List<VMItemsStockAuditDetails> itemStockAuditDetails
            , List<CDFilter> _FilterList)
        {
            enReturnCode lnRC = enReturnCode.Success;
            itemStockAuditDetails = new List<VMItemsStockAuditDetails>();

            List<ItemsStockAuditDetails> itemsStockAuditDetailsList = null;

            lnRC = m_DbContext.GetItemsStockAuditDetailsList(m_RequestContext, _ItemStockAuditPK
                , ref itemsStockAuditDetailsList, _FilterList);

            if (lnRC == enReturnCode.Success && itemsStockAuditDetailsList != null)
            {
                VMItemsStockAuditDetails vmAuditDetail = null;
                foreach (ItemsStockAuditDetails dbItem in itemsStockAuditDetailsList)
                {
                    vmAuditDetail = new VMItemsStockAuditDetails().InjectFrom<VMItemsStockAuditDetails>(dbItem) as VMItemsStockAuditDetails;
                    itemStockAuditDetails.Add(vmAuditDetail);
                }
            }

            return lnRC;
        }

        /// <summary>
        /// Paged overload: page number and page size go to the database query, which also fills
        /// totalPages. Only the rows of the requested page are copied.
        /// </summary>
        public enReturnCode GetItemsStockAuditDetails(string _ItemStockAuditPK
            , ref List<VMItemsStockAuditDetails> itemStockAuditDetails
            , List<CDFilter> _FilterList
            , int _PageNumber
            , int _RecordsPerPage
            , ref int totalPages
            )
        {
            enReturnCode lnRC = enReturnCode.Success;
            itemStockAuditDetails = new List<VMItemsStockAuditDetails>();

            List<ItemsStockAuditDetails> itemsStockAuditDetailsList = null;

            lnRC = m_DbContext.GetItemsStockAuditDetailsList(m_RequestContext, _ItemStockAuditPK
                , ref itemsStockAuditDetailsList, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);

            if (lnRC == enReturnCode.Success && itemsStockAuditDetailsList != null)
            {
                foreach (ItemsStockAuditDetails dbItem in itemsStockAuditDetailsList)
                {
                    itemStockAuditDetails.Add(new VMItemsStockAuditDetails()
                        .InjectFrom<VMItemsStockAuditDetails>(dbItem) as VMItemsStockAuditDetails);
                }
            }

            return lnRC;
        }

        /// <summary>
        /// Looks up one detail row by its primary key and passes -1 for the serial number. A blank
        /// key returns Success without touching the ref argument. When no row is found, the
        /// argument keeps whatever the caller passed in.
        /// </summary>
        public enReturnCode GetItemStockAuditDetails(string _ItemStockAuditPK, string _ItemsStockAuditDetailPK
            , ref VMItemsStockAuditDetails _ItemsStockAuditDetail)
        {
            enReturnCode lnRC = enReturnCode.Success;

            if (!string.IsNullOrWhiteSpace(_ItemsStockAuditDetailPK))
            {
                ItemsStockAuditDetails itemDetail = null;
                lnRC = m_DbContext.GetItemStockAuditDetails(m_RequestContext, _ItemStockAuditPK
                    , -1, _ItemsStockAuditDetailPK, ref itemDetail);
                // The copy depends only on a row being returned, so the return code must be
                // checked together with the result.
                if(itemDetail != null)
                {
                    _ItemsStockAuditDetail = new VMItemsStockAuditDetails()
                        .InjectFrom<VMItemsStockAuditDetails>(itemDetail) as VMItemsStockAuditDetails;
                }
            }

            return lnRC;
        }

        /// <summary>
        /// Looks up one detail row by its serial number within the audit and passes a null detail
        /// key. A serial number of zero or less returns Success and leaves the ref argument
        /// unchanged.
        /// </summary>
        public enReturnCode GetItemStockAuditDetails(string _ItemStockAuditPK, int _ItemStockAuditSerialNumber
            , ref VMItemsStockAuditDetails _ItemsStockAuditDetail)
        {
            enReturnCode lnRC = enReturnCode.Success;

            if (_ItemStockAuditSerialNumber > 0)
            {
                ItemsStockAuditDetails itemDetail = null;
                lnRC = m_DbContext.GetItemStockAuditDetails(m_RequestContext, _ItemStockAuditPK
                    , _ItemStockAuditSerialNumber, null, ref itemDetail);
                if (itemDetail != null)
                {
                    _ItemsStockAuditDetail = new VMItemsStockAuditDetails()
                        .InjectFrom<VMItemsStockAuditDetails>(itemDetail) as VMItemsStockAuditDetails;
                }
            }

            return lnRC;
        }

        /// <summary>
        /// Writes only the audit header: Change queues an update and Delete queues a delete. Any
        /// other Action, or a null argument, returns Success without touching the database.
        /// </summary>
        public enReturnCode SaveUpdateItemStockAudit(VMItemsStockAudit _ItemStockAudit)
        {
            enReturnCode lnRC = enReturnCode.Success;

            if (_ItemStockAudit != null)
            {
                var dbEntityBatch = new DbEntityList();

                if (_ItemStockAudit.Action == enAction.Change)
                {
                    dbEntityBatch.Update(new ItemsStockAudit().InjectFrom<ItemsStockAudit>(_ItemStockAudit) as ItemsStockAudit);
                }
                else if (_ItemStockAudit.Action == enAction.Delete)
                {
                    dbEntityBatch.Delete(new ItemsStockAudit().InjectFrom<ItemsStockAudit>(_ItemStockAudit) as ItemsStockAudit);
                }

                // The transaction is only called when an update or delete was queued, so unhandled
                // actions cause no database call.
                if (dbEntityBatch.Count > 0)
                {
                    lnRC = m_DbContext.SaveUpdateTransaction(dbEntityBatch);
                }
            }

            return lnRC;
        }
    }
}

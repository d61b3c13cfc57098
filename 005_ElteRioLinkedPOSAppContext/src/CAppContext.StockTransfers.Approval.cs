/*
 * Handles the head-office and branch stages of stock transfers. ApproveStockTransfer replaces a
 * pending transfer with one new transfer per destination office. It draws each item's quantity
 * from its stock batches oldest first and queues stock updates, transfer details, stock-ledger
 * credits, sync-tracking rows and accounting entries into one DbEntityList, saved in a single
 * transaction. ReceiveStockTransferFromHeadOffice and ApproveStockTransferFromHeadOffice move a
 * transfer's branch status to received and approved, the latter also queuing inventory and
 * accounting entries. CreateCopyOfStockTransfer clones a transfer and its detail rows under new
 * ids with no destination office.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext
    {
        /// <summary>
        /// Approves a transfer by deleting the stored transfer and its details and re-creating it
        /// for each office in _TransferToOffices. Each office is sent the full consolidated
        /// quantity of every item, not a share of it, and all offices draw from the same in-memory
        /// batch lists, so stock taken for one office is gone for the next. The save at the end is
        /// reached only when every item is covered for every office.
        /// </summary>
        public enReturnCode ApproveStockTransfer(VMItemStockTransfers    _ItemStockTransfer,  List<VMOrgOffices> _TransferToOffices)
        {
            enReturnCode rc = enReturnCode.Success;
            // A null transfer or an office list with zero entries fails at once with
            // enReturnCode.Fail.
            if (_ItemStockTransfer == null || _TransferToOffices?.Count == 0)
            {
                rc = enReturnCode.Fail;
                return rc;
            }

            ItemStockTransfers  dbItemStockTransfer = null;

            // The stored transfer is reloaded by id so the approval works from the database copy;
            // only the id, TransferReferenceNumber and ApprovedByComments are taken from the
            // caller's view model.
            rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref dbItemStockTransfer);
            if (rc != enReturnCode.Success)
                return rc;

            if (dbItemStockTransfer == null)
            {
                rc = enReturnCode.MISSING_ITEM_STOCK_TRANSFER_NOT_FOUND; /// Item Stock Transfer Not Found
                return rc;
            }

            List<ItemStockTransferDetails> itemSTDetails = null;
            rc = m_DbContext.GetItemsStockTransferDetails(m_RequestContext, dbItemStockTransfer.ItemStockTransferIdPK, ref itemSTDetails);
            if (rc != enReturnCode.Success)
                return rc;

            if (itemSTDetails == null || itemSTDetails.Count == 0)
            {
                rc = enReturnCode.MISSING_ITEM_STOCK_TRANSFER_DETAILS_NOT_FOUND; /// No item found in stock transfer
                return rc;
            }
            
            // One timestamp is taken for every modified, approved and created field stamped in
            // this approval, so they match across all offices.
            DateTime ndtCurrentDateTime = CUtility.GetCurrentDateTime();
            // Every change from here on is only queued in this list and persisted by
            // SaveUpdateTransaction at the end, so any early return discards all of it.
            DbEntityList entityListUpdate = new DbEntityList();
            //Mark for Delete
            entityListUpdate.Delete(dbItemStockTransfer);

            ItemStock dbItemStock             = null;
            ItemStockTransferDetails iSTDetail = null;
            List<ItemStock> dbItemStockList                  = null;

            // Both dictionaries are keyed by item id, ignoring case: one holds each item's batch
            // list, the other one consolidated detail per item.
            Dictionary<string, List<ItemStock>> dicDbItemStockList = new Dictionary<string, List<ItemStock>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, ItemStockTransferDetails> itemSTDList     = new Dictionary<string, ItemStockTransferDetails>(StringComparer.OrdinalIgnoreCase);
            
            foreach (ItemStockTransferDetails itemStockTransferDetail in itemSTDetails)
            {
                //Mark each of the Stock Transfer Detail for Delete.
                //In the next step the granularity of quantity to be transfered from stock may change. Hence complete removal the previous transfer is marked for Delete. 
                entityListUpdate.Delete(itemStockTransferDetail);

                // The first detail for an item is cloned as that item's consolidated entry and its
                // batches are loaded; later details for the same item only add their
                // StockTransferred to it, so two details of 4 and 6 for one item become a single
                // entry of 10.
                if (!itemSTDList.ContainsKey(itemStockTransferDetail.ItemIdFK))
                {
                    itemSTDList[itemStockTransferDetail.ItemIdFK] = CValueIjector.InjectFrom(new ItemStockTransferDetails(), itemStockTransferDetail) as ItemStockTransferDetails;

                    //Get List of Stock Batches sorted by Purchase Date asc
                    rc = m_DbContext.GetItemStockBatchesList(itemStockTransferDetail.ItemIdFK, null, ref dbItemStockList);
                    // Batches are ordered by CreatedDate ascending so the oldest is drawn first;
                    // an item with no batches gets an empty list, which later makes it fail as not
                    // found unless its quantity is zero.
                    if (dbItemStockList?.Count > 0)
                    {
                        dicDbItemStockList[itemStockTransferDetail.ItemIdFK] = dbItemStockList.OrderBy(iStk => iStk.CreatedDate).ToList();
                    }
                    else
                    {
                        dicDbItemStockList[itemStockTransferDetail.ItemIdFK] = new List<ItemStock>();
                    }
                }
                else
                {
                    //This block is to prepare a consolidated list of Items to be transferred.
                    itemSTDList[itemStockTransferDetail.ItemIdFK].StockTransferred += itemStockTransferDetail.StockTransferred;
                }
            }

            int iOffice = 1;
            foreach (VMOrgOffices office in _TransferToOffices)
            {
                // The counter restarts at 1 for each office and numbers that office's new detail
                // rows across all its items, giving SerialNumber 1, 2, 3 and so on.
                iOffice = 1;///Outer Loop

                // Each office gets its own transfer with a fresh id and a reference made of the
                // approved reference plus the office code, so TR10 sent to office BR2 becomes
                // TR10-BR2. Creation and verification fields are carried over from the stored
                // transfer, modification and approval are stamped with the current user and time,
                // and all totals start at zero and are summed as details are added.
                ItemStockTransfers itemStockTransferNew = new ItemStockTransfers()
                {
                    ItemStockTransferIdPK       = Guid.NewGuid().ToString(),
                    TransferReferenceNumber     = string.Format("{0}-{1}", _ItemStockTransfer.TransferReferenceNumber, office.OfficeCode),
                    TransferFromOfficeIdFK      = dbItemStockTransfer.TransferFromOfficeIdFK,
                    TransferFromOfficeCode      = dbItemStockTransfer.TransferFromOfficeCode,
                    TransferFromOfficeName      = dbItemStockTransfer.TransferFromOfficeName,
                    TransferToOfficeIdFK        = office.OfficeIdPK,
                    TransferToOfficeCode        = office.OfficeCode,
                    TransferToOfficeName        = office.OfficeName,
                    ItemsCount                  = 0.0M,
                    ItemsQuantityTransferred    = 0.0M,
                    OrderSubTotal               = 0.0M,
                    OrderDiscountAmount         = 0.0M,
                    OrderTaxableSubTotal        = 0.0M,
                    OrderTaxAmount              = 0.0M,
                    OrderExpensesAmount         = 0.0M,
                    OrderTotal                  = 0.0M,

                    CreatedDate                 = dbItemStockTransfer.CreatedDate,
                    CreatedBy                   = dbItemStockTransfer.CreatedBy,
                    CreatedByName               = dbItemStockTransfer.CreatedByName,
                    CreatedByComments           = dbItemStockTransfer.CreatedByComments,

                    ModifiedDate                = ndtCurrentDateTime,
                    ModifiedBy                  = m_CurrentUser.UserId,
                    ModifiedByName              = m_CurrentUser.FullName,
                    ModifiedByComments          = dbItemStockTransfer.ModifiedByComments,

                    VerifiedDate                = dbItemStockTransfer.VerifiedDate,
                    VerifiedBy                  = dbItemStockTransfer.VerifiedBy,
                    VerifiedByName              = dbItemStockTransfer.VerifiedByName,
                    VerifiedByComments          = dbItemStockTransfer.VerifiedByComments,

                    ApprovedDate                = ndtCurrentDateTime,
                    ApprovedBy                  = m_CurrentUser.UserId,
                    ApprovedByName              = m_CurrentUser.FullName,
                    ApprovedByComments          = _ItemStockTransfer.ApprovedByComments,
                    ItemStockTransferStatusIdFK = 3, ///Transferred
                    BranchStockTransferStatusIdFK = 1 ///Waiting for Transfer
                };


                //Mark for Insert labelled ForSync
                entityListUpdate.Insert(itemStockTransferNew);

                //Create new Stock Transfer Tracking labelled ForSync
                entityListUpdate.Insert(new SyncTracking()
                {
                    EntityState                 = (int)enEntityState.Add,
                    SyncEntityId                = (int)enSyncEntity.itemstocktransfers,
                    SyncFlag                    = (int)enSyncFlag.New,
                    RECID1CHAR36                = itemStockTransferNew.ItemStockTransferIdPK,
                    CREATEDON                   = DateTime.Now,
                    TICKCOUNT                   = DateTime.Now.Ticks,
                    OfficeIdFK                  = itemStockTransferNew.TransferToOfficeIdFK
                });
                
                //cost, discount, tax are submitted in TR for Branch. POS would be required to maintain a seperate price range for each Branch.
                //In the future we may also want to give an option where the same cost, subtotal, discount, tax, net etc. is received in the Branch.
                decimal quantityToTransfer;
                // For each consolidated item the loop walks its batches until the item's quantity
                // is covered, creating one detail, one stock-ledger credit and one sync-tracking
                // row for each batch drawn from.
                foreach (string itemId in itemSTDList.Keys)
                {
                    // Create Branch Entry item
                    // ItemId has been already checked
                    iSTDetail      = itemSTDList[itemId];

                    // This is the shared list from the dictionary, so batches emptied or removed
                    // while serving an earlier office stay that way for later offices.
                    dbItemStockList  = dicDbItemStockList[itemId];
                    // The quantity is the whole consolidated amount, so with two offices and an
                    // item total of 10, each office asks the batches for 10, 20 in all.
                    quantityToTransfer = iSTDetail.StockTransferred;
                    for (int index = 0; index < dbItemStockList.Count; index++)
                    {
                        dbItemStock    = dbItemStockList[index];
                        if (dbItemStock.StockAvailable <= 0.0M)
                        {
                            // Batches with nothing available are dropped from the shared list; the
                            // index is stepped back so the element that slides into this position
                            // is not skipped.
                            dbItemStockList.Remove(dbItemStock);
                            index--;
                            continue;
                        }

                        // Price fields are filled from the batch's cost fields, and
                        // StockTransferred starts at zero and is set below once the amount taken
                        // from this batch is known.
                        ItemStockTransferDetails itemStockTransferDetail = new ItemStockTransferDetails()
                        {
                            ItemStockTransferDetailIdPK = Guid.NewGuid().ToString(),
                            ItemStockTransferIdFK       = itemStockTransferNew.ItemStockTransferIdPK,
                            SerialNumber                = iOffice++,
                            ItemStockIdFK               = dbItemStock.ItemStockIdPK,
                            CostPerUnit                 = dbItemStock.CostPerUnit,
                            CostDiscountPerUnit         = dbItemStock.CostDiscountPerUnit,
                            CostTaxablePerUnit          = dbItemStock.CostTaxablePerUnit,
                            CostTaxPerUnit              = dbItemStock.CostTaxPerUnit,
                            CostNetPerUnit              = dbItemStock.CostNetPerUnit,
                            PricePerUnit                = dbItemStock.CostPerUnit,
                            PriceDiscountAmount         = dbItemStock.CostDiscountPerUnit,
                            PriceTaxableAmount          = dbItemStock.CostTaxablePerUnit,
                            PriceTaxAmount              = dbItemStock.CostTaxPerUnit,
                            PriceNetPerUnit             = dbItemStock.CostNetPerUnit,
                        
                            StockTransferred            = 0.0M,
                            ItemIdFK                    = iSTDetail.ItemIdFK,
                            ItemCode                    = iSTDetail.ItemCode,
                            ItemName                    = iSTDetail.ItemName
                        };

                        /// Deduct the quantity to be transferred from the ItemStock
                        if (quantityToTransfer <= dbItemStock.StockAvailable)
                        {
                            // When this batch covers the rest, StockAvailable drops by the full
                            // amount and the physical split is taken from the shop first, then the
                            // storeroom; needing 5 from a batch with 8 available, 3 in shop and 5
                            // in storeroom leaves 3 available, 0 in shop and 3 in storeroom.
                            dbItemStock.StockAvailable -= quantityToTransfer;
                            if (quantityToTransfer <= dbItemStock.StockInShop)
                            {
                                dbItemStock.StockInShop -= quantityToTransfer;
                            }
                            else
                            {
                                decimal tempQuantity = quantityToTransfer - dbItemStock.StockInShop;
                                dbItemStock.StockInShop = 0.0M;

                                if (tempQuantity <= dbItemStock.StockInStoreroom)
                                {
                                    dbItemStock.StockInStoreroom -= tempQuantity;
                                }
                                else
                                {
                                    // If shop and storeroom together hold less than the quantity,
                                    // the storeroom is set to zero; only StockAvailable decides
                                    // whether the batch covers the request.
                                    dbItemStock.StockInStoreroom = 0.0M;
                                }
                            }

                            itemStockTransferDetail.StockTransferred = quantityToTransfer;
                            quantityToTransfer = 0.0M;
                        }
                        else
                        {
                            // When the batch is short, all of it is taken and the remainder
                            // carries to the next batch; needing 5 with batches of 3 and then 10
                            // available gives details of 3 and 2 and leaves 8 in the second batch.
                            itemStockTransferDetail.StockTransferred = dbItemStock.StockAvailable;
                            quantityToTransfer -= dbItemStock.StockAvailable;
                            dbItemStock.StockAvailable = 0.0M;
                            dbItemStock.StockInShop = 0.0M;
                            dbItemStock.StockInStoreroom = 0.0M;
                        }

                        // Update is queued each time a batch is drawn from, so a batch used for
                        // several offices is queued once for each of them.
                        dbItemStock.ModifiedBy = m_CurrentUser.UserId;
                        dbItemStock.ModifiedDate = ndtCurrentDateTime;
                        //Mark for Update labelled ForSync
                        entityListUpdate.Update(dbItemStock);

                        // Line amounts are per-unit cost times quantity, rounded to
                        // CLocale.DigitsAfterDecimalInAmount places; at two places a cost of 2.335
                        // times 3 gives 7.005, which Math.Round's default to-even rounding makes
                        // 7.00.
                        itemStockTransferDetail.ItemSubTotal        = Math.Round(itemStockTransferDetail.CostPerUnit * itemStockTransferDetail.StockTransferred, CLocale.DigitsAfterDecimalInAmount);
                        itemStockTransferDetail.ItemTotalDiscount   = Math.Round(itemStockTransferDetail.CostDiscountPerUnit * itemStockTransferDetail.StockTransferred, CLocale.DigitsAfterDecimalInAmount);
                        itemStockTransferDetail.ItemTaxableSubTotal = Math.Round(itemStockTransferDetail.CostTaxablePerUnit * itemStockTransferDetail.StockTransferred, CLocale.DigitsAfterDecimalInAmount);
                        itemStockTransferDetail.ItemTotalTax        = Math.Round(itemStockTransferDetail.CostTaxPerUnit * itemStockTransferDetail.StockTransferred, CLocale.DigitsAfterDecimalInAmount);
                        itemStockTransferDetail.ItemTotal            = Math.Round(itemStockTransferDetail.CostNetPerUnit * itemStockTransferDetail.StockTransferred, CLocale.DigitsAfterDecimalInAmount);

                        // The header counts one item per detail row, so an item split across two
                        // batches adds 2 to ItemsCount, and the header totals are sums of the
                        // already-rounded line amounts.
                        itemStockTransferNew.ItemsCount++;
                        itemStockTransferNew.ItemsQuantityTransferred += itemStockTransferDetail.StockTransferred;
                        itemStockTransferNew.OrderSubTotal            += itemStockTransferDetail.ItemSubTotal;
                        itemStockTransferNew.OrderDiscountAmount      += itemStockTransferDetail.ItemTotalDiscount;
                        itemStockTransferNew.OrderTaxableSubTotal     += itemStockTransferDetail.ItemTaxableSubTotal;
                        itemStockTransferNew.OrderTaxAmount           += itemStockTransferDetail.ItemTotalTax;
                        itemStockTransferNew.OrderTotal               += itemStockTransferDetail.ItemTotal;

                        //Mark for Insert labelled ForSync
                        entityListUpdate.Insert(itemStockTransferDetail);

                        // The ledger entry credits the transferred quantity to the sending office
                        // and links it to the batch and the new transfer; SequenceNumber comes
                        // from the high-resolution Stopwatch timestamp.
                        LedgerStock ledgerStock = new LedgerStock()
                        {
                            LedgerStockIdPK         = Guid.NewGuid().ToString(),
                            SequenceNumber          = Stopwatch.GetTimestamp(),
                            ItemIdFK                = itemStockTransferDetail.ItemIdFK,
                            LedgerStockSourceTypeIdFK = (int)enLedgerStockSourceType.inventory_transfer,
                            LedgerStockSourceIdFK   = itemStockTransferNew.ItemStockTransferIdPK,
                            EntryDescription        = "Goods Sent to Branch By Head Office",
                            Debit                   = 0.0M,
                            Credit                  = itemStockTransferDetail.StockTransferred,
                            CostPerUnit             = itemStockTransferDetail.CostPerUnit,
                            CostDiscountPerUnit     = itemStockTransferDetail.CostDiscountPerUnit,
                            CostTaxablePerUnit      = itemStockTransferDetail.CostTaxablePerUnit,
                            CostTaxPerUnit          = itemStockTransferDetail.CostTaxPerUnit,
                            NetCostPerUnit          = itemStockTransferDetail.CostNetPerUnit,
                            ItemStockIdFK           = dbItemStock.ItemStockIdPK,
                            CreatedDate             = ndtCurrentDateTime,
                            CreatedBy                = m_CurrentUser.UserId,
                            OfficeIdFK              = itemStockTransferNew.TransferFromOfficeIdFK,
                            SalesDeskIdFK           = -1
                        };
                        //Mark for Insert
                        entityListUpdate.Insert(ledgerStock);
                        
                        // Like the header's sync row, this one is addressed to the receiving
                        // office, so the new transfer and each of its details are all flagged as
                        // new for that office.
                        entityListUpdate.Insert(new SyncTracking()
                        {
                            EntityState  = (int)enEntityState.Add,
                            SyncEntityId = (int)enSyncEntity.itemstocktransfersdetails,
                            SyncFlag     = (int)enSyncFlag.New,
                            RECID1CHAR36 = itemStockTransferDetail.ItemStockTransferDetailIdPK,
                            CREATEDON    = DateTime.Now,
                            TICKCOUNT    = DateTime.Now.Ticks,
                            OfficeIdFK   = itemStockTransferNew.TransferToOfficeIdFK
                        });


                        /// All quantity has been moved. The inner loop iterating each source batch in item stock is to be ended now
                        if (quantityToTransfer == 0.0M)
                        {
                            break;
                        }
                    }

                    // Running out of batches with quantity still left means stock is short;
                    // returning here skips the save, so nothing from this approval is persisted.
                    if (quantityToTransfer > 0.0M)
                    {
                        rc = enReturnCode.MISSING_ITEM_STOCK_NOT_FOUND;
                        return rc;
                    }
                }

                // Accounting entries are queued into the same list only after all details for this
                // office are added, so the header passed in already carries its final totals.
                CAccountingManager.CreateTransferToBranchEntries(itemStockTransferNew, m_CurrentUser, entityListUpdate);                
            }

            // One transaction saves the deletes of the old transfer and its details together with
            // everything queued for every office.
            rc = m_DbContext.SaveUpdateTransaction(entityListUpdate);
            return rc;
        }

        /// <summary>
        /// Records that a branch has received a transfer by setting its branch status and receiver
        /// fields. A null argument changes nothing and returns Success.
        /// </summary>
        public enReturnCode ReceiveStockTransferFromHeadOffice(VMItemStockTransfers    _ItemStockTransfer)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_ItemStockTransfer != null)
            {

                ItemStockTransfers dbItemStockTransfer = null;

                rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref dbItemStockTransfer);
                // If the lookup succeeds but finds no row, the not-found code is returned.
                if (rc == enReturnCode.Success && dbItemStockTransfer == null)
                    rc = enReturnCode.MISSING_ITEM_STOCK_TRANSFER_NOT_FOUND;
                if (rc == enReturnCode.Success)
                {
                    dbItemStockTransfer.BranchStockTransferStatusIdFK = (int)enItemStockTransferStatus.RECEIVED;
                    dbItemStockTransfer.BranchReceivedBy = this.m_CurrentUser.UserId;
                    dbItemStockTransfer.BranchReceivedByName = this.m_CurrentUser.FullName;
                    dbItemStockTransfer.BranchReceivedDate = CUtility.GetCurrentDateTime();

                    // Only this one entity is saved, directly, without a DbEntityList or a
                    // sync-tracking row.
                    rc = m_DbContext.SaveUpdate(dbItemStockTransfer);

                    if (rc == enReturnCode.Success)
                    {
                        // The caller's view model is updated only after a successful save, so on
                        // failure it keeps its old values.
                        _ItemStockTransfer.BranchStockTransferStatusIdFK = dbItemStockTransfer.BranchStockTransferStatusIdFK;
                        _ItemStockTransfer.BranchReceivedBy              = dbItemStockTransfer.BranchReceivedBy;
                        _ItemStockTransfer.BranchReceivedByName          = dbItemStockTransfer.BranchReceivedByName;
                        _ItemStockTransfer.BranchReceivedDate            = dbItemStockTransfer.BranchReceivedDate;                        
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// Branch-side approval: marks the transfer approved, puts each detail's whole quantity
        /// into shop stock, and queues inventory, accounting and sync entries for one transaction.
        /// A null argument changes nothing and returns Success.
        /// </summary>
        public enReturnCode ApproveStockTransferFromHeadOffice(VMItemStockTransfers _ItemStockTransfer)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_ItemStockTransfer != null)
            {

                ItemStockTransfers dbItemStockTransfer = null;

                rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref dbItemStockTransfer);
                if (rc == enReturnCode.Success && dbItemStockTransfer == null)
                    rc = enReturnCode.MISSING_ITEM_STOCK_TRANSFER_NOT_FOUND;
                if (rc == enReturnCode.Success)
                {
                    List<ItemStockTransferDetails> itemStockTransferDetails = null;
                    // A failure from the complete-detail query stops the approval before anything
                    // is queued or saved.
                    rc = m_DbContext.GetItemsStockTransferDetailsComplete(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref itemStockTransferDetails);

                    if (rc == enReturnCode.Success)
                    {
                        DbEntityList entityListUpdate = new DbEntityList();
                        
                        dbItemStockTransfer.BranchStockTransferStatusIdFK = (int)enItemStockTransferStatus.APPROVED;
                        dbItemStockTransfer.BranchApprovedBy              = this.m_CurrentUser.UserId;
                        dbItemStockTransfer.BranchApprovedByName          = this.m_CurrentUser.FullName;
                        dbItemStockTransfer.BranchApprovedDate            = CUtility.GetCurrentDateTime();
                        entityListUpdate.Update(dbItemStockTransfer);

                        // With no details, only the status change and the sync row are saved.
                        if (itemStockTransferDetails?.Count > 0)
                        {
                            foreach (ItemStockTransferDetails itemStockTransferDetail in itemStockTransferDetails)
                            {
                                // The received quantity goes entirely into the shop and none into
                                // the storeroom; these values are set before CInventoryManager
                                // receives the same list to build its entries.
                                itemStockTransferDetail.StockInShop = itemStockTransferDetail.StockTransferred;
                                itemStockTransferDetail.StockInStoreroom = 0.0M;
                            }

                            CInventoryManager.CreateItemStockTransferEntries(dbItemStockTransfer, itemStockTransferDetails, entityListUpdate);
                            CAccountingManager.CreateItemStockTransferEntries(dbItemStockTransfer, this.CurrentUser, entityListUpdate);
                        }

                        // The sync row is flagged Accepted for the current user's office and is
                        // queued whether or not the transfer had details.
                        entityListUpdate.Insert(new SyncTracking()
                        {
                            EntityState = (int)enEntityState.Add,
                            SyncEntityId = (int)enSyncEntity.itemstocktransfers,
                            SyncFlag     = (int)enSyncFlag.Accepted,
                            RECID1CHAR36 = _ItemStockTransfer.ItemStockTransferIdPK,
                            OfficeIdFK   = this.CurrentUser.CurrentOffice
                        });
                        rc = m_DbContext.SaveUpdateTransaction(entityListUpdate);
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// Makes a new transfer from an existing one: same sending office, no receiving office,
        /// fresh ids, and every detail row cloned with its stored values. The copy is returned
        /// through _CopyItemStockTransfer only when the save succeeds.
        /// </summary>
        public enReturnCode CreateCopyOfStockTransfer(VMItemStockTransfers _ItemStockTransfer, ref VMItemStockTransfers _CopyItemStockTransfer)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_ItemStockTransfer == null)
            {
                rc = enReturnCode.Fail;
                return rc;
            }


            ItemStockTransfers dbItemStockTransfer = null;

            rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref dbItemStockTransfer);
            if (rc != enReturnCode.Success)
                return rc;

            if (dbItemStockTransfer == null)
            {
                rc = enReturnCode.MISSING_ITEM_STOCK_TRANSFER_NOT_FOUND; /// Item Stock Transfer Not Found
                return rc;
            }

            List<ItemStockTransferDetails> itemSTDetails = null;
            rc = m_DbContext.GetItemsStockTransferDetails(m_RequestContext, dbItemStockTransfer.ItemStockTransferIdPK, ref itemSTDetails);
            if (rc != enReturnCode.Success)
                return rc;

            if (itemSTDetails == null || itemSTDetails.Count == 0)
            {
                rc = enReturnCode.MISSING_ITEM_STOCK_TRANSFER_DETAILS_NOT_FOUND; /// No item found in stock transfer
                return rc;
            }


            DateTime ndtCurrentDateTime = CUtility.GetCurrentDateTime();
            // The reference is Tfr# followed by the day and month, each zero-padded to two digits,
            // then the year, so all copies made on the same day share one reference. Header totals
            // start at zero, status is NEW and the branch status is DISPATCHED.
            ItemStockTransfers copyStockTransfer = new ItemStockTransfers()
            {
                ItemStockTransferIdPK       = Guid.NewGuid().ToString(),
                TransferReferenceNumber     = string.Format("Tfr#{0:00}{1:00}{2}", ndtCurrentDateTime.Day, ndtCurrentDateTime.Month, ndtCurrentDateTime.Year),
                TransferFromOfficeIdFK      = dbItemStockTransfer.TransferFromOfficeIdFK,
                TransferFromOfficeCode      = dbItemStockTransfer.TransferFromOfficeCode,
                TransferFromOfficeName      = dbItemStockTransfer.TransferFromOfficeName,
                TransferToOfficeIdFK        = 0,
                TransferToOfficeCode        = null,
                TransferToOfficeName        = null,
                ItemsCount                  = 0.0M,
                ItemsQuantityTransferred    = 0.0M,
                OrderSubTotal               = 0.0M,
                OrderDiscountAmount         = 0.0M,
                OrderTaxableSubTotal        = 0.0M,
                OrderTaxAmount              = 0.0M,
                OrderExpensesAmount         = 0.0M,
                OrderTotal                  = 0.0M,
                CreatedDate                 = ndtCurrentDateTime,
                CreatedBy                   = m_CurrentUser.UserId,
                CreatedByName               = m_CurrentUser.FullName,
                ModifiedDate                = ndtCurrentDateTime,
                ModifiedBy                  = m_CurrentUser.UserId,
                ModifiedByName              = m_CurrentUser.FullName,
                ItemStockTransferStatusIdFK = (int)enItemStockTransferStatus.NEW,
                BranchStockTransferStatusIdFK = (int)enItemStockTransferStatus.DISPATCHED
            };
            
            DbEntityList entityListUpdate = new DbEntityList();
            entityListUpdate.Insert(copyStockTransfer);

            ItemStockTransferDetails itemStockTransferDetail;            
            foreach (var origItemStockTransferDetail in itemSTDetails)
            {
                // Each detail is copied field by field and then given a new id and pointed at the
                // copy, so quantities, costs and line totals are kept as stored.
                itemStockTransferDetail = CValueIjector.InjectFrom(new ItemStockTransferDetails(), origItemStockTransferDetail) as ItemStockTransferDetails;

                itemStockTransferDetail.ItemStockTransferDetailIdPK = Guid.NewGuid().ToString();
                itemStockTransferDetail.ItemStockTransferIdFK       = copyStockTransfer.ItemStockTransferIdPK;
                                
                entityListUpdate.Insert(itemStockTransferDetail);
            }

            // The header and all cloned details are saved in one transaction.
            rc = m_DbContext.SaveUpdateTransaction(entityListUpdate);
            if (rc == enReturnCode.Success)
            {
                _CopyItemStockTransfer = CValueIjector.InjectFrom(new VMItemStockTransfers(), copyStockTransfer) as VMItemStockTransfers;
            }

            return rc;
        }
    }
}

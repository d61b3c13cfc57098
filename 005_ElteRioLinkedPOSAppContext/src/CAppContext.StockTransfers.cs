/*
 * Approves stock audits, edits their detail rows, and reads, saves, deletes, verifies and
 * dispatches stock transfers for this application context. Each method loads database entities
 * through m_DbContext and m_RequestContext and converts them to or from view models with
 * CValueIjector. Multi-row writes are queued in a DbEntityList and are sent in a single
 * SaveUpdateTransaction call at the end. Because of that, an early return leaves the database
 * untouched. The current user supplies the office, sales desk and user stamps. Saving a stock
 * transfer runs under a lock, so concurrent calls using the same locker object run one at a time.
 */
using System.Collections.Generic;
using System;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Approves a completed stock audit in one transaction: each shortage is written off as
        /// lost/broken stock, each surplus is booked as a zero-priced line on a system purchase
        /// order, and the audit row is updated. Input that is null, not an Update action or not sent
        /// as Approved (as the audit window's Approve sends it) returns Success and writes nothing.
        /// </summary>
        public enReturnCode ApproveItemStockAudit(VMItemsStockAudit _ItemStockAudit)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_ItemStockAudit != null && _ItemStockAudit.Action == enAction.Update && _ItemStockAudit.ItemsStockAuditStatusIdFK == (int)enItemStockAuditStatus.Approved)
            {
                List<ItemsStockAuditDetails> items = null;
                // Loads every detail row of the audit. If this fails, the method returns before
                // anything is queued, so nothing is written.
                rc = m_DbContext.GetItemsStockAuditDetailsList(m_RequestContext, _ItemStockAudit.ItemStockAuditPK, ref items);
                if (rc != enReturnCode.Success)
                {
                    return rc;
                }

                // Counts surplus lines. It numbers the purchase order items from 1, and a non-zero
                // value is what causes the purchase order header to be inserted later.
                int serialNum = 0;
                VMPurchaseOrders purchaseOrder = null;
                ItemsStockAuditDetails item = null;
                // Collects every insert and update for the approval. Nothing reaches the database
                // until SaveUpdateTransaction near the end, so the early returns inside the loop
                // discard everything already queued, including entries made for earlier details.
                DbEntityList transaction = new DbEntityList();
                if (items?.Count > 0)
                {
                    // The header is built before the loop whenever any detail exists, because each
                    // surplus item needs its PurchaseOrderIdPK. It is numbered with the audit
                    // reference, carries all-zero amounts and cash payment, and is created and
                    // completed by the current user at once.
                    purchaseOrder = new VMPurchaseOrders
                    {
                        PurchaseOrderIdPK = Guid.NewGuid().ToString(),
                        OrderTypeIdFK = (int)enOrderType.PurchaseOrder,
                        PurchaseOrderNumber = _ItemStockAudit.AuditReferenceNumber,
                        ReferenceNumber = _ItemStockAudit.AuditReferenceNumber,
                        OfficeIdFK = this.CurrentUser.CurrentOffice,
                        EntrySourceTypeId = (int)enEntrySourceType.System,
                        EntrySourceId = null,
                        PurchasedFromLicenseId = null,
                        PurchasedFromAccountIdFK = null,
                        PurchasedFromLanguageISO = CLocale.LanguageISO,
                        ItemsSubTotal = 0.0M,
                        ItemsDiscountAmount = 0.0M,
                        ItemsTaxableSubTotal = 0.0M,
                        ItemsTaxAmount = 0.0M,
                        ItemsTotal = 0.0M,
                        OrderSubTotal = 0.0M,
                        OrderCustomerDiscountAmount = 0.0M,
                        OrderDiscountAmount = 0.0M,
                        OrderTaxableSubTotal = 0.0M,
                        OrderTaxAmount = 0.0M,
                        OrderExpensesAmount = 0.0M,
                        OrderTotal = 0.0M,
                        GrandSubTotal = 0.0M,
                        GrandDiscountAmount = 0.0M,
                        GrandTaxableSubTotal = 0.0M,
                        GrandTaxAmount = 0.0M,
                        GrandExpensesAmount = 0.0M,
                        GrandTotal = 0.0M,
                        PaymentType = (int)enPaymentMode.CASH,
                        PaidAmount = 0.0M,
                        PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus.State_Completed,
                        CreatedOnDateTime = CUtility.GetCurrentDateTime(),
                        CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID,
                        CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                        CompletedOnDateTime = CUtility.GetCurrentDateTime(),
                        CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID,
                        CompletedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName
                    };

                    // StockShort is checked before StockOver. A detail with both positive is
                    // therefore treated only as a shortage. A detail with both at zero produces no
                    // entries but still gets a sync row later.
                    for (int i = 0, icount = items.Count; i < icount; i++)
                    {
                        item = items[i];
                        ItemStock itemStock = null;
                        // A failed stock lookup aborts the whole approval with nothing saved.
                        rc = m_DbContext.GetItemStock(item.ItemStockIdFK, ref itemStock);
                        if (rc != enReturnCode.Success)
                        {
                            return rc;
                        }
                        // A missing stock row is replaced by a zero-stock placeholder built from
                        // the detail's item fields. A shortage against it then fails the
                        // availability check, while a surplus is still booked.
                        if (itemStock == null)
                        {
                            itemStock = new ItemStock
                            {
                                ItemIdFK = item.ItemIdFK,
                                ItemCode = item.ItemCode,
                                ItemName = item.ItemName,
                                StockAvailable = 0M,
                                StockInShop = 0M,
                                StockInStoreroom = 0M
                            };
                        }
                        if (item.StockShort > 0.0M)
                        {
                            // For example, StockAvailable 3 and StockShort 5 returns
                            // Failed_ItemOutOfStock, and none of the audit is saved. Equal values,
                            // such as 5 and 5, pass.
                            if (itemStock.StockAvailable < item.StockShort)
                            {
                                return (rc = enReturnCode.Failed_ItemOutOfStock);
                            }
                            // Copies the stock into a view model stamped with the current user's
                            // sales desk. The inventory manager and the accounting manager then
                            // both append their lost/broken entries for the short quantity to the
                            // same transaction.
                            VMItemStock stock = CValueIjector.InjectFrom<VMItemStock>(new VMItemStock(), itemStock);
                            stock.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;

                            CInventoryManager.CreateLostBrokenEntries(stock, item.StockShort, transaction);
                            CAccountingManager.CreateLostBrokenEntries(stock, item.StockShort, transaction);
                        }
                        else if (item.StockOver > 0.0M)
                        {
                            // Pre-increment makes the first surplus line serial 1. Shortage
                            // details do not consume numbers, so surplus details in positions 2
                            // and 5 become serials 1 and 2.
                            ++serialNum;
                            // The whole surplus is placed in the shop and none in the storeroom.
                            // All prices and totals are zero, and the expiry date is taken from
                            // the existing stock row.
                            VMPurchaseOrderItems purchaseOrderItem = new VMPurchaseOrderItems
                            {
                                PurchaseOrderItemIdPK = Guid.NewGuid().ToString(),
                                PurchaseOrderIdFK = purchaseOrder.PurchaseOrderIdPK,
                                SerialNumber = serialNum,
                                ItemIdFK = itemStock.ItemIdFK,
                                ItemCode = itemStock.ItemCode,
                                ItemName = itemStock.ItemName,
                                PricePerUnit = 0.0M,
                                PriceDiscountAmount = 0.0M,
                                PriceTaxableAmount = 0.0M,
                                PriceTaxAmount = 0.0M,
                                PriceNetPerUnit = 0.0M,
                                PurchasedQuantity = item.StockOver,
                                StockInShop = item.StockOver,
                                StockInStoreroom = 0.0M,
                                ItemSubTotal = 0.0M,
                                ItemTotalDiscount = 0.0M,
                                ItemTaxableSubTotal = 0.0M,
                                ItemTotalTax = 0.0M,
                                ItemTotal = 0.0M,
                                ExpiryDate = itemStock.ExpiryDate
                            };

                            // Inventory entries for the purchased quantity are queued first, then
                            // the item row itself.
                            CInventoryManager.CreatePurchaseEntries(purchaseOrder, purchaseOrderItem, transaction);
                            transaction.Insert(CValueIjector.InjectFrom<PurchaseOrderItems>(new PurchaseOrderItems(), purchaseOrderItem));
                        }
                    }
                    // The header is inserted only when at least one surplus line exists. An audit
                    // with only shortages therefore leaves no empty purchase order behind.
                    if (serialNum > 0)
                    {                        
                        transaction.Insert(CValueIjector.InjectFrom<PurchaseOrders>(new PurchaseOrders(), purchaseOrder));
                    }
                }

                // The audit row is updated from the caller's view model, so the Approved status it
                // carries is what gets stored.
                transaction.Update(CValueIjector.InjectFrom<ItemsStockAudit>(new ItemsStockAudit(), _ItemStockAudit));
                // With syncing enabled, one Create tracking row is queued for the audit and one
                // for each of its details, whether or not that detail produced entries. They go
                // into the same transaction.
                if (CRuntimeSettings.IsDataSyncingEnabled)
                {
                    transaction.Insert(new SyncTracking { EntityState = (int)enEntityState.New, SyncEntityId = (int)enSyncEntity.StockAudit, SyncFlag = (int)enSyncFlag.Create, RECID1CHAR36 = _ItemStockAudit.ItemStockAuditPK, OfficeIdFK = this.CurrentUser.CurrentOffice });
                    if (items?.Count > 0)
                    {
                        for (int i = 0, icount = items.Count; i < icount; i++)
                        {
                            transaction.Insert(new SyncTracking { EntityState = (int)enEntityState.New, SyncEntityId = (int)enSyncEntity.StockAuditDetail, SyncFlag = (int)enSyncFlag.Create, RECID1CHAR36 = items[i].ItemsStockAuditDetailPK, OfficeIdFK = this.CurrentUser.CurrentOffice });
                        }
                    }
                }
                // The single save for everything queued; its code is the method's result.
                rc = m_DbContext.SaveUpdateTransaction(transaction);
            }            
            return rc;
        }

        /// <summary>
        /// Update (the audit window's count) saves the detail as Modified, which updates an existing
        /// row. Delete removes the matching detail and renumbers the remaining ones in the same
        /// audit. Any other action, or null, returns Success and does nothing.
        /// </summary>
        public enReturnCode SaveUpdateItemStockAuditDetails(VMItemsStockAuditDetails itemStockAuditDetail)
        {
            // Only Update and Delete actions change anything. The Update path saves a single row,
            // while Delete rewrites every detail of the audit.
            enReturnCode rc = enReturnCode.Success;
            if (itemStockAuditDetail != null)
            {
                if (itemStockAuditDetail.Action == enAction.Update)
                {
                    rc = m_DbContext.SaveUpdate<ItemsStockAuditDetails>(
                            CValueIjector.InjectFrom<ItemsStockAuditDetails>(new ItemsStockAuditDetails(), itemStockAuditDetail),
                            enEntityState.Modified);
                }
                else if (itemStockAuditDetail.Action == enAction.Delete)
                {
                    // The next serial number to hand out to a surviving detail, starting at 1.
                    int index = 1;
                    DbEntityList dbList = new DbEntityList();
                    List<ItemsStockAuditDetails> dataList = null;
                    // Reads every detail of the same audit, not only the one being removed,
                    // because the survivors are renumbered.
                    rc = m_DbContext.GetItemsStockAuditDetailsList(m_RequestContext, itemStockAuditDetail.ItemStockAuditFK, ref dataList, null);
                    if (rc != enReturnCode.Success) { return rc; }
                    if (dataList?.Count > 0)
                    {
                        // Sorting by the current serial keeps the survivors in their existing
                        // relative order. For example, serials 1, 2, 3 with 2 deleted become 1 and
                        // 2, and the old 3 becomes 2.
                        dataList = dataList.OrderBy(sn => sn.ItemStockAuditSerialNumber).ToList();
                        for (int i = 0, icount = dataList.Count;i < icount; i++)
                        {
                            // Primary keys are compared case-insensitively, the third argument
                            // being ignoreCase.
                            if (string.Compare(dataList[i].ItemsStockAuditDetailPK, itemStockAuditDetail.ItemsStockAuditDetailPK, true) == 0)
                            {
                                dbList.Delete(dataList[i]);
                            }
                            else
                            {
                                dataList[i].ItemStockAuditSerialNumber = index;
                                ++index;
                                // Every surviving row is queued for update, even when its serial
                                // number did not change.
                                dbList.Update(dataList[i]);
                            }
                        }
                    }
                    // Runs even when no detail matched the key; in that case only the renumbering
                    // updates, if any, are saved.
                    rc = m_DbContext.SaveUpdateTransaction(dbList);
                }
            }
            return rc;
        }

        /// <summary>
        /// Returns the audits whose status is OPEN, VERIFIED or Pending, as view models. The output
        /// list is replaced first, so a failed query leaves it empty, and the code is returned.
        /// </summary>
        public enReturnCode GetOpenItemsStockAuditEntries(ref List<VMItemsStockAudit> _ItemsStockAuditList)
        {
            enReturnCode rc = enReturnCode.Success;
            _ItemsStockAuditList = new List<VMItemsStockAudit>();
            List<ItemsStockAudit> itemsStockAuditList = null;
            // The SQL text is built from fixed table and column names and the three enum values.
            // No caller input enters the string.
            rc = m_DbContext.GetList<ItemsStockAudit>(ref itemsStockAuditList,
                string.Format("SELECT * FROM {0} WHERE {1} IN({2},{3},{4})",
                    "ItemsStockAudit",
                    "ItemsStockAuditStatusIdFK",
                   (int)enItemStockAuditStatus.OPEN, (int)enItemStockAuditStatus.VERIFIED, (int)enItemStockAuditStatus.Pending), null);
            if (rc == enReturnCode.Success && itemsStockAuditList?.Count > 0)
            {
                foreach (ItemsStockAudit itemStockAudit in itemsStockAuditList)
                {
                    _ItemsStockAuditList.Add(CValueIjector.InjectFrom<VMItemsStockAudit>(new VMItemsStockAudit(), itemStockAudit));
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns one page of transfers filtered by _FilterList. The database layer fills
        /// totalPages. The output list is reset to empty first, so on failure the caller gets an
        /// empty list alongside the failing code.
        /// </summary>
        public enReturnCode GetItemsStockTransfersList(ref List<VMItemStockTransfers> _ItemStockTransfersList, List<CDFilter> _FilterList,
            int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode rc = enReturnCode.Success;
            _ItemStockTransfersList = new List<VMItemStockTransfers>();
            List<ItemStockTransfers> itemStockTransfersList = null;
            rc = m_DbContext.GetItemsStockTransfersList(m_RequestContext, ref itemStockTransfersList, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);
            if (rc == enReturnCode.Success && itemStockTransfersList != null)
            {
                foreach (ItemStockTransfers stockTransfers in itemStockTransfersList)
                {
                    _ItemStockTransfersList.Add(CValueIjector.InjectFrom<VMItemStockTransfers>(new VMItemStockTransfers(), stockTransfers));
                }
            }
            return rc;
        }

        /// <summary>
        /// Passes the head-office listing straight through as a DataTable, with no conversion to
        /// view models.
        /// </summary>
        public enReturnCode GetItemsStockTransfersHeadOfficeList(ref DataTable _ItemStockTransfersList, List<CDFilter> _FilterList,
            int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            return m_DbContext.GetItemsStockTransfersHeadOfficeList(m_RequestContext, ref _ItemStockTransfersList, _FilterList, _PageNumber, _RecordsPerPage, ref totalPages);
        }

        /// <summary>
        /// Reads only the transfer header, without details. The output is assigned only on success,
        /// so on failure the caller's previous value is kept.
        /// </summary>
        public enReturnCode GetItemsStockTransferOnly(string _ItemStockTransferId, ref VMItemStockTransfers _ItemStockTransfer)
        {
            ItemStockTransfers stockTransfer = null;
            enReturnCode rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransferId, ref stockTransfer);
            if (rc == enReturnCode.Success)
            {
                _ItemStockTransfer = CValueIjector.InjectFrom<VMItemStockTransfers>(new VMItemStockTransfers(), stockTransfer);
            }
            return rc;
        }

        /// <summary>
        /// Reads the header and then its complete detail rows, adding them to the header view
        /// model's detail list.
        /// </summary>
        public enReturnCode GetItemsStockTransfer(string _ItemStockTransferId, ref VMItemStockTransfers _ItemStockTransfer)
        {
            enReturnCode rc = enReturnCode.Success;
            ItemStockTransfers stockTransfer = null;
            rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransferId, ref stockTransfer);
            if (rc == enReturnCode.Success)
            {
                _ItemStockTransfer = CValueIjector.InjectFrom<VMItemStockTransfers>(new VMItemStockTransfers(), stockTransfer);
                List<ItemStockTransferDetails> stockTransferDetails = null;
                // A failure here is returned even though _ItemStockTransfer has already been
                // assigned the header.
                rc = m_DbContext.GetItemsStockTransferDetailsComplete(m_RequestContext, _ItemStockTransferId, ref stockTransferDetails);
                if (rc == enReturnCode.Success && stockTransferDetails?.Count > 0)
                {
                    for (int index = 0, icount = stockTransferDetails.Count; index < icount; index++)
                    {
                        _ItemStockTransfer.ItemStockTransferDetails.Add(CValueIjector.InjectFrom<VMItemStockTransferDetails>(new VMItemStockTransferDetails(), stockTransferDetails[index]));
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// A null, empty or whitespace id returns an empty list and Success without querying.
        /// </summary>
        public enReturnCode GetItemStockTransferDetails(string _ItemStockTransferId, ref List<VMItemStockTransferDetails> _ItemStockTransferDetails)
        {
            enReturnCode rc = enReturnCode.Success;
            _ItemStockTransferDetails = new List<VMItemStockTransferDetails>();
            if (!string.IsNullOrWhiteSpace(_ItemStockTransferId))
            {
                List<ItemStockTransferDetails> stockTransferDetails = null;
                rc = m_DbContext.GetItemsStockTransferDetailsComplete(m_RequestContext, _ItemStockTransferId, ref stockTransferDetails);
                if (rc == enReturnCode.Success && stockTransferDetails?.Count > 0)
                {
                    for (int index = 0, icount = stockTransferDetails.Count; index < icount; index++)
                    {
                        _ItemStockTransferDetails.Add(CValueIjector.InjectFrom<VMItemStockTransferDetails>(new VMItemStockTransferDetails(), stockTransferDetails[index]));
                    }
                }
            }
            return rc;
        }

        public enReturnCode GetNextStockTransferSerialNumber(ref int _StockTransferSerialNumber)
        {
            // Asks the database layer for the next TransferSerialNumber value in
            // ItemStockTransfers.
            return m_DbContext.GetNextMaxId("ItemStockTransfers", "TransferSerialNumber", ref _StockTransferSerialNumber, 0);
        }

        public enReturnCode SaveUpdateStockTransfer(VMItemStockTransfers _ItemStockTransfer)
        {
            enReturnCode rc = enReturnCode.Success;
            // Serializes whole save operations sharing this locker, so the compare of stored
            // versus incoming details is not interleaved with another save.
            lock (SaveUpdateStockTransferSyncLocker)
            {
                if (_ItemStockTransfer != null)
                {
                    DbEntityList transaction = new DbEntityList();
                    ItemStockTransfers itemTransfer = null;
                    rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref itemTransfer);
                    if (rc == enReturnCode.Success)
                    {
                        // The header is updated when a row with this id already exists and
                        // inserted otherwise.
                        if (itemTransfer != null)
                        { 
                            transaction.Update(CValueIjector.InjectFrom<ItemStockTransfers>(new ItemStockTransfers(), _ItemStockTransfer));
                        }
                        else
                        {
                            transaction.Insert(CValueIjector.InjectFrom<ItemStockTransfers>(new ItemStockTransfers(), _ItemStockTransfer));
                        }
                    }

                    List<ItemStockTransferDetails> itemTransferDetails = null;
                    // Existing details are keyed by primary key, ignoring case. Each one still
                    // present in the dictionary after the loop below has no counterpart in the
                    // incoming list.
                    rc = m_DbContext.GetItemsStockTransferDetails(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref itemTransferDetails);
                    Dictionary<string, ItemStockTransferDetails> dictDetails = new Dictionary<string, ItemStockTransferDetails>(StringComparer.OrdinalIgnoreCase);
                    if (rc == enReturnCode.Success && itemTransferDetails?.Count > 0)
                    {
                        for (int i = 0, icount = itemTransferDetails.Count; i < icount; i++)
                        {
                            dictDetails[itemTransferDetails[i].ItemStockTransferDetailIdPK] = itemTransferDetails[i];
                        }
                    }

                    if (_ItemStockTransfer.ItemStockTransferDetails?.Count > 0)
                    {
                        for (int i = 0, icount = _ItemStockTransfer.ItemStockTransferDetails.Count; i < icount; i++)
                        {
                            // Serial numbers are rewritten 1..n in the incoming list order. This
                            // changes the caller's objects as well as the saved rows.
                            _ItemStockTransfer.ItemStockTransferDetails[i].SerialNumber = i + 1;
                            // A matched detail is removed from the dictionary and updated; an
                            // unmatched one is inserted as new. For example, stored A, B, C
                            // against incoming B, D gives B updated as serial 1, D inserted as
                            // serial 2, and A and C left for deletion.
                            if (dictDetails.ContainsKey(_ItemStockTransfer.ItemStockTransferDetails[i].ItemStockTransferDetailIdPK))
                            {
                                dictDetails.Remove(_ItemStockTransfer.ItemStockTransferDetails[i].ItemStockTransferDetailIdPK);
                                transaction.Update(CValueIjector.InjectFrom<ItemStockTransferDetails>(new ItemStockTransferDetails(), _ItemStockTransfer.ItemStockTransferDetails[i]));
                            }
                            else
                            {
                                transaction.Insert(CValueIjector.InjectFrom<ItemStockTransferDetails>(new ItemStockTransferDetails(), _ItemStockTransfer.ItemStockTransferDetails[i]));
                            }
                        }
                    }

                    // Deletes the stored details that the caller no longer sends.
                    foreach (string key in dictDetails.Keys)
                    {                        
                        transaction.Delete(dictDetails[key]);
                    }

                    // Header, detail inserts and updates, and deletions are saved together.
                    rc = m_DbContext.SaveUpdateTransaction(transaction);
                }
            }
            return rc;
        }

        public enReturnCode DeleteStockTransfer(VMItemStockTransfers _ItemStockTransfer)
        {
            enReturnCode rc = enReturnCode.Success;
            // Deletes the header, when found, and all of its detail rows in a single save. The
            // details are queued for deletion even when no header row is found.
            if (_ItemStockTransfer != null)
            {
                DbEntityList transaction = new DbEntityList();
                ItemStockTransfers itemTransfer = null;
                rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref itemTransfer);
                if (rc == enReturnCode.Success && itemTransfer != null)
                {
                    transaction.Delete(itemTransfer);
                }

                List<ItemStockTransferDetails> itemTransferDetails = null;
                rc = m_DbContext.GetItemsStockTransferDetails(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref itemTransferDetails);
                if (rc == enReturnCode.Success && itemTransferDetails?.Count > 0)
                {
                    for (int i = 0, icount = itemTransferDetails.Count; i <icount; i++)
                    {
                        transaction.Delete(itemTransferDetails[i]);
                    }
                }
                rc = m_DbContext.SaveUpdateTransaction(transaction);
            }
            return rc;
        }

        public enReturnCode VerifyStockTransfer(VMItemStockTransfers _ItemStockTransfer)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_ItemStockTransfer != null)
            {
               
                ItemStockTransfers itemTransfer = null;
                // Copies the caller's reference number onto the stored row, sets VERIFIED with the
                // current user and time, and saves the row as Modified.
                rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref itemTransfer);
                // If the lookup succeeds but finds no row, the not-found code is returned.
                if (rc == enReturnCode.Success && itemTransfer == null)
                    rc = enReturnCode.MISSING_ITEM_STOCK_TRANSFER_NOT_FOUND;
                if (rc == enReturnCode.Success)
                {
                    itemTransfer.TransferReferenceNumber = _ItemStockTransfer.TransferReferenceNumber;                    
                    itemTransfer.ItemStockTransferStatusIdFK = (int)enItemStockTransferStatus.VERIFIED;
                    itemTransfer.VerifiedBy = m_CurrentUser.UserId;
                    itemTransfer.VerifiedByName = m_CurrentUser.FullName;
                    itemTransfer.VerifiedDate = CUtility.GetCurrentDateTime();

                    rc = m_DbContext.SaveUpdate<ItemStockTransfers>(itemTransfer, enEntityState.Modified);
                    // Only after a successful save are the new status and verifier fields mirrored
                    // back into the caller's view model. On failure the caller's object keeps its
                    // old values.
                    if (rc == enReturnCode.Success)
                    {
                        _ItemStockTransfer.ItemStockTransferStatusIdFK = itemTransfer.ItemStockTransferStatusIdFK;
                        _ItemStockTransfer.VerifiedBy = itemTransfer.VerifiedBy;
                        _ItemStockTransfer.VerifiedByName = itemTransfer.VerifiedByName;
                        _ItemStockTransfer.VerifiedDate = itemTransfer.VerifiedDate;
                    }
                }                
            }
            return rc;
        }

        public enReturnCode DispatchStockTransfer(VMItemStockTransfers _ItemStockTransfer)
        {
            enReturnCode rc = enReturnCode.Success;
            if (_ItemStockTransfer != null)
            {
                ItemStockTransfers itemTransfer = null;
                // Same pattern as verification, but it stamps the DISPATCHED status and the
                // dispatcher fields. The stored status is overwritten whatever its current value.
                rc = m_DbContext.GetItemsStockTransfer(m_RequestContext, _ItemStockTransfer.ItemStockTransferIdPK, ref itemTransfer);
                if (rc == enReturnCode.Success && itemTransfer == null)
                    rc = enReturnCode.MISSING_ITEM_STOCK_TRANSFER_NOT_FOUND;
                if (rc == enReturnCode.Success)
                {
                    itemTransfer.TransferReferenceNumber = _ItemStockTransfer.TransferReferenceNumber;                    
                    itemTransfer.ItemStockTransferStatusIdFK = (int)enItemStockTransferStatus.DISPATCHED;
                    itemTransfer.DispatchedBy = m_CurrentUser.UserId;
                    itemTransfer.DispatchedByName = m_CurrentUser.FullName;
                    itemTransfer.DispatchedDate = CUtility.GetCurrentDateTime();

                    rc = m_DbContext.SaveUpdate<ItemStockTransfers>(itemTransfer, enEntityState.Modified);
                    // Only after a successful save are the dispatch status, user and date copied
                    // back into the caller's view model.
                    if (rc == enReturnCode.Success)
                    {
                        _ItemStockTransfer.ItemStockTransferStatusIdFK = itemTransfer.ItemStockTransferStatusIdFK;
                        _ItemStockTransfer.DispatchedBy = itemTransfer.DispatchedBy;
                        _ItemStockTransfer.DispatchedByName = itemTransfer.DispatchedByName;
                        _ItemStockTransfer.DispatchedDate = itemTransfer.DispatchedDate;
                    }
                }
            }
            return rc;
        }
    }
}

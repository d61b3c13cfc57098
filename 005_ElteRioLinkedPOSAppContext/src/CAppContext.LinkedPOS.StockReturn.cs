/*
 * Handles stock returns: saving a return with its detail rows, deleting one, and applying status
 * changes. Each public method queues inserts, updates and deletes in a local DbEntityList and
 * writes them all in one final m_DbContext.SaveUpdateTransaction call, so nothing is stored before
 * that call. When a status equals Returned, the two status methods also add accounting entries,
 * sync-tracking rows and inventory entries. SaveUpdateStockReturnStatus also lowers item stock
 * batch quantities. Both status methods reload the stored details through GetStockReturn instead
 * of using the details on the passed model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using System.Security.Cryptography;
using ShopifySharp.Filters;
using System.Runtime.CompilerServices;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS
    {
        /// <summary>
        /// Applies a status change keyed on ItemStockReturnStatusIdFK. The header is always queued
        /// as an update. Only the Returned status adds accounting, sync and stock work.
        /// </summary>
        public enReturnCode SaveUpdateStockReturnStatus(VMItemStockReturns _ItemStockReturn)
        {
            // A null model returns Fail before anything is queued or read.
            if(_ItemStockReturn == null)
            {
                return enReturnCode.Fail;
            }

            //First Perform when updating the StockReturn on HeadOffice level
            DbEntityList _StockReturnEntityList = new DbEntityList();
            // The view model's values are copied into a new entity. That entity is queued as an
            // update and also passed to the accounting manager below.
            ItemStockReturns _StockReturn = CValueIjector
                .InjectFrom<ItemStockReturns>(new ItemStockReturns(), _ItemStockReturn) as ItemStockReturns;
            _StockReturnEntityList.Update(_StockReturn as ILinkedPOSDbEntity);

            //Update Accounting Entries
            if(_ItemStockReturn.ItemStockReturnStatusIdFK == (int)ItemStockReturnStatus.Returned)
            {
                //Create Accounting Entries                
                CAccountingManager.CreateItemStockReturnEntries(_StockReturn, CurrentUser, _StockReturnEntityList);

                // Records the header for sync by its id, flagged to go from server to client.
                _StockReturnEntityList.Insert(new SyncTracking
                {
                    EntityState = (int)enEntityState.Added,
                    SyncEntityId = (int)enSyncEntity.ReturnStock,
                    SyncFlag = (int)enSyncFlag.FromServerToClient,
                    RECID1CHAR36 = _ItemStockReturn.ItemStockReturnIdPK
                });
            }

            //Now Perform when status is Returned - update inventory
            if(_ItemStockReturn.ItemStockReturnStatusIdFK == (int)ItemStockReturnStatus.Returned)
            {
                // Get StockReturn Details to get the records
                VMItemStockReturns _VMItemStockReturns = null;
                // Reloads the stored return so the loop uses saved details. If this leaves the
                // model null, the check below skips the loop, and only the header, accounting and
                // header sync rows are committed.
                GetStockReturn(_ItemStockReturn.ItemStockReturnIdPK, ref _VMItemStockReturns);
                
                if(_VMItemStockReturns?.ItemStockReturnDetails.Count > 0)
                {
                    // Every detail gets a sync row, even when no matching stock batch is found for
                    // it.
                    foreach (VMItemStockReturnDetails _detail in _VMItemStockReturns.ItemStockReturnDetails)
                    {
                        List<VMItemStock> _StockList = null;
                        // Loads all stock batches of the detail's item so the one this detail came
                        // from can be found.
                        CClientContext.Current.LinkedPOS.GetItemStockBatchesList(_detail.ItemIdFK, null, ref _StockList);
                        if(_StockList?.Count > 0)
                        {
                            //search stock item for removing the stock
                            VMItemStock _singleStock = _StockList.FirstOrDefault(stk => string.Compare(stk.ItemStockIdPK,
                                    _detail.ItemStockIdFK, true) == 0);
                            // With no matching batch, stock and inventory entries are skipped for
                            // this detail.
                            if (_singleStock != null)                            {                                                                
                                // Example: StockAvailable 10, StockInShop 8 and StockReturned 3
                                // become 7 and 5.
                                _singleStock.StockAvailable -= _detail.StockReturned;
                                _singleStock.StockInShop -= _detail.StockReturned;

                                // The changed batch is copied into a new ItemStock entity and
                                // queued as an update in the same transaction.
                                _StockReturnEntityList.Update(CValueIjector
                                    .InjectFrom<DbContext.ItemStock>(new ItemStock(), _singleStock) as ILinkedPOSDbEntity);

                                //Now create the inventory entry
                                CInventoryManager.CreateItemStockReturnEntries(_ItemStockReturn, _detail, _StockReturnEntityList);                            
                            }
                        }

                        //Track the return detail for synchronization
                        _StockReturnEntityList.Insert(new SyncTracking
                        {
                            EntityState = (int)enEntityState.Added,
                            SyncEntityId = (int)enSyncEntity.ReturnStockDetail,
                            SyncFlag = (int)enSyncFlag.FromServerToClient,
                            RECID1CHAR36 = _detail.ItemStockReturnDetailIdPK
                        });
                    }
                }
            }

            //Finally save and update all the entities
            return m_DbContext.SaveUpdateTransaction(_StockReturnEntityList);
        }

        /// <summary>
        /// Applies a status change keyed on HeadOfficeStockRetrnStatusIdFK. Unlike
        /// SaveUpdateStockReturnStatus, it does not change item stock batches. Its header sync row
        /// carries the returning office. It writes inventory entries only for details with a
        /// positive returned quantity.
        /// </summary>
        public enReturnCode SaveUpdateStockReturnFromBranchStatus(VMItemStockReturns _ItemStockReturn)
        {
            // A null model returns Fail before anything is queued.
            if (_ItemStockReturn == null)
            {
                return enReturnCode.Fail;
            }

            //First Perform when updating the StockReturn on HeadOffice level
            DbEntityList _StockReturnEntityList = new DbEntityList();

            // The copied header entity is queued as an update and reused by both accounting calls
            // and the inventory calls.
            ItemStockReturns _StockReturn = CValueIjector
                .InjectFrom<ItemStockReturns>(new ItemStockReturns(), _ItemStockReturn) as ItemStockReturns;

            _StockReturnEntityList.Update(_StockReturn as ILinkedPOSDbEntity);

            // Accounting and header sync entries are added only when the head-office status is
            // Returned.
            if (_ItemStockReturn.HeadOfficeStockRetrnStatusIdFK == (int)ItemStockReturnStatus.Returned)
            {
                // Create
                CAccountingManager.CreateItemStockReturnEntries(_StockReturn, CurrentUser, _StockReturnEntityList);

                // OfficeIdFK is set from ReturnFromOfficeIdFK, so the sync row is tied to the
                // office that sent the stock.
                _StockReturnEntityList.Insert(new SyncTracking
                {
                    EntityState = (int)enEntityState.Added,
                    SyncEntityId = (int)enSyncEntity.ReturnStock,
                    SyncFlag = (int)enSyncFlag.FromServerToClient,
                    RECID1CHAR36 = _ItemStockReturn.ItemStockReturnIdPK,
                    OfficeIdFK = _ItemStockReturn.ReturnFromOfficeIdFK
                });
            }

            // Inventory entries follow only for the Returned head-office status. They use the
            // details reloaded below.
            if(_ItemStockReturn.HeadOfficeStockRetrnStatusIdFK == (int)ItemStockReturnStatus.Returned)
            {
                // Get StockReturn Details to get the records
                VMItemStockReturns _VMItemStockReturns = null;
                // Reads the stored return. A null result leaves only the header and accounting
                // entries to commit.
                GetStockReturn(_ItemStockReturn.ItemStockReturnIdPK, ref _VMItemStockReturns);
                
                //Create Stock movement Entries (inventory Entry)
                if (_VMItemStockReturns?.ItemStockReturnDetails.Count > 0)
                {
                    // These two variables are reused on each pass and keep the last processed
                    // detail after the loop.
                    VMItemStockReturnDetails _VMItemStockReturnDetail = null;
                    ItemStockReturnDetails _StockReturnDetail = null;

                    foreach (VMItemStockReturnDetails _detail in _VMItemStockReturns.ItemStockReturnDetails)
                    {
                        // A detail with zero or negative StockReturned gets no inventory entry.
                        if(_detail.StockReturned > 0)
                        {
                            _VMItemStockReturnDetail = _detail as VMItemStockReturnDetails;

                            // Converts the view-model detail into a database entity, which the
                            // inventory manager needs.
                            _StockReturnDetail = CValueIjector
                                .InjectFrom<ItemStockReturnDetails>(new ItemStockReturnDetails(), _VMItemStockReturnDetail)
                                    as ItemStockReturnDetails;

                            //Create Stock movement Entries (inventory Entry)
                            CInventoryManager.CreateReturnFromBranchEntries(_StockReturn, _StockReturnDetail, _StockReturnEntityList);
                        }
                    }
                }
            }

            // This runs for every head-office status, not only Returned, so these accounting
            // entries are queued on each call.
            CAccountingManager.CreateReturnedFromBranchEntries(_StockReturn, _StockReturnEntityList);

            //Finally save and update all the entities
            return m_DbContext.SaveUpdateTransaction(_StockReturnEntityList);
        }

        /// <summary>
        /// Creates or edits a return depending on Action. Any other Action queues nothing and
        /// commits an empty list.
        /// </summary>
        public enReturnCode SaveUpdateStockReturn(VMItemStockReturns _ItemStockReturn)
        {
            // A null model returns Fail.
            if(_ItemStockReturn == null) { return enReturnCode.Fail; }

            // One timestamp serves as both created and modified date, so a new return has equal
            // values.
            DateTime _OperationDate = CUtility.GetCurrentDateTime();
            DbEntityList _StockReturnEntityList = new DbEntityList();

            // Adding writes the current user's office and identity onto the caller's model before
            // it is copied, so the caller sees these values afterwards.
            if(_ItemStockReturn.Action == enAction.Add)
            {
                // Update Current User information
                _ItemStockReturn.ReturnFromOfficeIdFK = CurrentUser.CurrentOffice;
                _ItemStockReturn.ReturnFromOfficeCode = CurrentUser.CurrentOfficeCode;
                _ItemStockReturn.ReturnFromOfficeName = CurrentUser.CurrentOfficeName;

                _ItemStockReturn.CreatedBy = CurrentUser.UserId;
                _ItemStockReturn.CreatedByName = CurrentUser.FullName;
                _ItemStockReturn.CreatedDate = _OperationDate;
                _ItemStockReturn.ModifiedBy = CurrentUser.UserId;
                _ItemStockReturn.ModifiedByName = CurrentUser.FullName;
                _ItemStockReturn.ModifiedDate = _OperationDate;

                // Insert StockReturn
                _StockReturnEntityList.Insert(CValueIjector
                    .InjectFrom<DbContext.ItemStockReturns>(new ItemStockReturns(), _ItemStockReturn) as ILinkedPOSDbEntity);

                // Detail rows are inserted from the model as they are, without audit stamping.
                if (_ItemStockReturn.ItemStockReturnDetails?.Count > 0)
                {
                    // Each detail is copied into its own new entity before it is queued.
                    for (int i = 0; i < _ItemStockReturn.ItemStockReturnDetails.Count; i++)
                    {
                        _StockReturnEntityList.Insert(CValueIjector
                            .InjectFrom<DbContext.ItemStockReturnDetails>(new ItemStockReturnDetails(),
                            _ItemStockReturn.ItemStockReturnDetails[i]) as ILinkedPOSDbEntity);
                    }
                }
            }
            else if (_ItemStockReturn.Action == enAction.Update)
            {
                // Updating does not restamp the modified fields; the header is saved with whatever
                // values the model holds.
                _StockReturnEntityList.Update(CValueIjector
                    .InjectFrom<DbContext.ItemStockReturns>(new ItemStockReturns(), _ItemStockReturn) as ILinkedPOSDbEntity);

                //Delete prev Details
                List<ItemStockReturnDetails> _prevReturnDetails = null;

                // Loads the stored details so the whole set can be replaced.
                m_DbContext.GetItemsStockReturnDetails(m_RequestContext, _ItemStockReturn.ItemStockReturnIdPK,
                    ref _prevReturnDetails);

                // Every stored detail is deleted, and every detail in the model is inserted.
                // Example: three stored rows and two model rows give three deletes and two
                // inserts.
                if(_prevReturnDetails?.Count > 0)
                {
                    foreach(ItemStockReturnDetails _details in _prevReturnDetails)
                    {
                        _StockReturnEntityList.Delete(_details);
                    }
                }

                // If the model has no details, the update leaves the return with none.
                if(_ItemStockReturn.ItemStockReturnDetails?.Count > 0)
                {
                    for(int i = 0; i < _ItemStockReturn.ItemStockReturnDetails.Count; i++)
                    {
                        _StockReturnEntityList.Insert(CValueIjector
                            .InjectFrom<DbContext.ItemStockReturnDetails>(new ItemStockReturnDetails(),
                            _ItemStockReturn.ItemStockReturnDetails[i]) as ILinkedPOSDbEntity);
                    }
                }
            }
            
            //Save and Update StockReturn and StockReturnDetails
            return m_DbContext.SaveUpdateTransaction(_StockReturnEntityList);            
        }

        /// <summary>
        /// Removes a return's header and detail rows in one transaction. A null model returns
        /// Success without doing anything.
        /// </summary>
        public enReturnCode DeleteStockReturn(VMItemStockReturns _ItemStockReturn)
        {
            // Starts as Success so a null model returns it unchanged.
            enReturnCode _enReturnCode = enReturnCode.Success;

            if (_ItemStockReturn != null)
            {
                DbEntityList _DbEntityList = new DbEntityList();
                ItemStockReturns _ItemStockReturns = null;

                // Looks up the stored header. If it is not found, nothing is queued for it, and
                // the details are still processed.
                _enReturnCode = m_DbContext.GetItemsStockReturn(m_RequestContext,
                    _ItemStockReturn.ItemStockReturnIdPK, ref _ItemStockReturns);

                if (_enReturnCode == enReturnCode.Success && _ItemStockReturns != null)
                {
                    _DbEntityList.Delete(_ItemStockReturns);
                }

                List<ItemStockReturnDetails> _ItemStockReturnDetails = null;

                // This lookup's code replaces the header lookup's code, so a failed header lookup
                // does not stop the later steps.
                _enReturnCode = m_DbContext.GetItemsStockReturnDetails(m_RequestContext,
                    _ItemStockReturn.ItemStockReturnIdPK, ref _ItemStockReturnDetails);

                // Details are deleted one by one. An empty or failed lookup queues none.
                if (_enReturnCode == enReturnCode.Success && _ItemStockReturnDetails?.Count > 0)
                {
                    int _Count = _ItemStockReturnDetails.Count;
                    for (int i = 0; i < _Count; i++)
                    {
                        _DbEntityList.Delete(_ItemStockReturnDetails[i]);
                    }
                }

                // The commit result becomes the return value. It runs even when nothing was
                // queued.
                _enReturnCode = m_DbContext.SaveUpdateTransaction(_DbEntityList);
            }

            return _enReturnCode;
        }


    }
}

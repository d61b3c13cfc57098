/*
 * Handles purchase auto orders, branch purchase orders, returned branch purchase orders and
 * purchase order status checks, all through the shared m_DbContext. Each method returns an
 * enReturnCode and passes its data back through ref parameters. The read methods copy database
 * entities into view models with CValueIjector.InjectFrom. The single-order reads also load the
 * order's item rows by the header's id and sort them by SerialNumber. Auto-order saves gather
 * every insert, update and delete into one DbEntityList and commit it in a single transaction.
 * IsPurchaseOrderOpen maps an order's status and its stock rows to a result code while holding
 * SyncLockPurchaseOrder.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ShopifySharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlTypes;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio, IDisposable
    {
        #region [Purchase Auto Order]

        /// <summary>
        /// Only Add and Edit queue any work. For any other Action the list stays empty, nothing is
        /// written and Success is returned.
        /// </summary>
        public enReturnCode SaveUpdatePurchaseAutoOrder(VMPurchaseAutoOrders _PurchaseAutoOrder)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            // Null input is rejected before any database access.
            if (_PurchaseAutoOrder == null) return nRetVal = enReturnCode.NullParametersPosted;
            DbEntityList DbEntityList = new DbEntityList();
            if (_PurchaseAutoOrder.Action == enAction.Add)
            {
                int MaxNumber = 0;
                // The new number is the current maximum plus one. For example, if the highest
                // stored PurchaseAutoOrderNumber is 41, the new order gets 42.
                m_DbContext.GetMaxId("PurchaseAutoOrders", "PurchaseAutoOrderNumber", ref MaxNumber);
                ++MaxNumber;
                _PurchaseAutoOrder.PurchaseAutoOrderNumber = MaxNumber;
                // The header and each item are copied from the view model into fresh entities. The
                // items keep whatever key values the posted view models carry.
                DbEntityList.Insert(CValueIjector.InjectFrom<PurchaseAutoOrders>(new PurchaseAutoOrders(), _PurchaseAutoOrder));
                foreach(VMPurchaseAutoOrderItems Item in _PurchaseAutoOrder.OrderItems)
                {
                    DbEntityList.Insert(CValueIjector.InjectFrom<PurchaseAutoOrderItems>(new PurchaseAutoOrderItems(), Item));
                }
            }
            else if (_PurchaseAutoOrder.Action == enAction.Edit)
            {
                PurchaseAutoOrders oPurchaseAutoOrder = null;
                // Edit needs the stored header to exist. A failed lookup returns its own code, and
                // a missing header returns RecordNotFound.
                nRetVal = m_DbContext.GetFirstOrDefault(ref oPurchaseAutoOrder, new { PurchaseAutoOrderIdPK = _PurchaseAutoOrder.PurchaseAutoOrderIdPK });
                if (nRetVal != enReturnCode.Success) return nRetVal;
                if (oPurchaseAutoOrder == null) return nRetVal = enReturnCode.RecordNotFound;
                List<PurchaseAutoOrderItems> lstPurchaseAutoOrderItems = null;
                // Stored items are loaded only so each one can be deleted, which makes the posted
                // items replace the item set rather than merge with it. For example, 3 stored
                // lines and 2 posted lines give 3 deletes, 1 update and 2 inserts, all in one
                // transaction.
                nRetVal = m_DbContext.GetList(ref lstPurchaseAutoOrderItems, new { PurchaseAutoOrderIdFK = _PurchaseAutoOrder.PurchaseAutoOrderIdPK });
                if (nRetVal != enReturnCode.Success) return nRetVal;
                if (lstPurchaseAutoOrderItems?.Count > 0)
                {
                    foreach (PurchaseAutoOrderItems Item in lstPurchaseAutoOrderItems)
                    {
                        DbEntityList.Delete(Item);
                    }
                }
                // The update uses a fresh entity filled from the posted view model, so every
                // mapped field takes the posted value.
                DbEntityList.Update(CValueIjector.InjectFrom<PurchaseAutoOrders>(new PurchaseAutoOrders(), _PurchaseAutoOrder));
                foreach (VMPurchaseAutoOrderItems Item in _PurchaseAutoOrder.OrderItems)
                {
                    DbEntityList.Insert(CValueIjector.InjectFrom<PurchaseAutoOrderItems>(new PurchaseAutoOrderItems(), Item));
                }
            }
            // The count is zero only when Action was neither Add nor Edit, which skips the
            // transaction.
            if (DbEntityList.Count > 0)
            {
                nRetVal = m_DbContext.SaveUpdateTransaction(DbEntityList);
            }
            return nRetVal;
        }

        public enReturnCode ConvertToPurchaseOrder(VMPurchaseAutoOrders _PurchaseAutoOrder)
        {
            enReturnCode nRetVal = enReturnCode.Success;
            // Returns NullParametersPosted for null input and Success otherwise, without touching
            // the database.
            if (_PurchaseAutoOrder == null) return nRetVal = enReturnCode.NullParametersPosted;
            return nRetVal;
        }
        #endregion
        #region [Purchase Orders Branch]
        /// <summary>
        /// Get Branch Purchase Order
        /// </summary>
        /// <param name="_PurchaseOrder">Branch Purchase Order Result</param>
        /// <param name="_OrderId">Filter by Id</param>
        /// <param name="_OrderNumber">Filter by OrderNumber</param>
        /// <param name="_ReferenceNumber">Filter by ReferenceNumber</param>
        /// <returns>Result</returns>
        public enReturnCode GetBranchPurchaseOrder(ref VMBranchPurchaseOrders _PurchaseOrder, string _OrderId = null, string _OrderNumber = null, string _ReferenceNumber = null)
        {
            // Any of the three optional keys may locate the header, and
            // m_DbContext.GetBranchPurchaseOrder decides how they combine. If no header is found,
            // _PurchaseOrder is left as passed in and the lookup's code is returned.
            enReturnCode nRetVal = enReturnCode.Fail;
            BranchPurchaseOrders po = null;
            nRetVal = m_DbContext.GetBranchPurchaseOrder(ref po, _OrderId, _OrderNumber, _ReferenceNumber);
            if (nRetVal == enReturnCode.Success && po != null)
            {
                _PurchaseOrder = CValueIjector.InjectFrom<VMBranchPurchaseOrders>(new VMBranchPurchaseOrders(), po);
                List<BranchPurchaseOrderItems> lst = null;
                // Items are fetched by the id of the header found, whichever key located it.
                nRetVal = m_DbContext.GetBranchPuchaseOrderItems(po.PurchaseOrderIdPK, ref lst);
                // If the item lookup fails, the header has still been assigned, but the item
                // lookup's code is what is returned.
                if (nRetVal == enReturnCode.Success && lst?.Count > 0)
                {
                    foreach (BranchPurchaseOrderItems pi in lst)
                    {
                        _PurchaseOrder.OrderItems.Add(CValueIjector.InjectFrom<VMBranchPurchaseOrderItems>(new VMBranchPurchaseOrderItems(), pi));
                    }
                    // Items come back ordered by SerialNumber. For example, serials 3, 1, 2 become
                    // 1, 2, 3, and ties keep their fetched order because OrderBy is stable.
                    _PurchaseOrder.OrderItems = _PurchaseOrder.OrderItems.OrderBy(oi => oi.SerialNumber).ToList();
                }
            }
            return nRetVal;
        }
        /// <summary>
        /// Get Branch Purchase Orders List
        /// </summary>
        /// <param name="_OfficesList">List of Office Ids</param>
        /// <param name="_PurchaseOrders">List of Branch Purchase Order Results</param>
        /// <param name="_FilterList">Filter List</param>
        /// <param name="_PageNumber">Pagination Page Number</param>
        /// <param name="_RecordsPerPage">Pagination Records Per Page</param>
        /// <param name="includeImages">Include Images in Results</param>
        /// <param name="totalPages">Total Pages</param>
        /// <returns>Results</returns>
        public enReturnCode GetBranchPurchaseOrdersList(List<int> _OfficesList, ref List<VMBranchPurchaseOrders> _PurchaseOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode nRetVal = enReturnCode.Fail;
            // The output is reset before any check, so a caller sees an empty list on early return
            // or failure rather than stale data.
            _PurchaseOrders = new List<VMBranchPurchaseOrders>();
            // An empty office list is rejected before querying.
            if(_OfficesList.Count < 1) return nRetVal = enReturnCode.OfficesListRequired;
            List<BranchPurchaseOrders> lst = null;
            // The offices and the current language go to the data layer in a CRequestContext.
            // Filtering, paging and totalPages are all computed there.
            nRetVal = m_DbContext.GetBranchPurchaseOrdersList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref lst, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (nRetVal == enReturnCode.Success && lst != null)
            {
                foreach (BranchPurchaseOrders po in lst)
                {
                    // Only headers are mapped here. No item rows are loaded for list results.
                    _PurchaseOrders.Add(CValueIjector.InjectFrom<VMBranchPurchaseOrders>(new VMBranchPurchaseOrders(), po));
                }
            }
            return nRetVal;
        }

        /// <summary>
        /// Get Branch GRN List
        /// </summary>
        /// <param name="_PurchaseOrders">Branch PurchaseOrder Result List</param>
        /// <param name="_PurchaseOrderId">Branch Purchase Order Id</param>
        /// <param name="_FilterList">Filter List</param>
        /// <returns>Result</returns>
        public enReturnCode GetBranchGRNList(ref List<VMBranchPurchaseOrders> _PurchaseOrders, string _PurchaseOrderId, List<CDFilter> _FilterList)
        {
            enReturnCode nRetVal = enReturnCode.Fail;
            // The output is reset to empty first, so a failed lookup returns an empty list.
            _PurchaseOrders = new List<VMBranchPurchaseOrders>();
            List<BranchPurchaseOrders> lst = null;
            // Unlike the paged lists, this call takes no office restriction and no paging.
            // Selection is by _PurchaseOrderId and the filters alone.
            nRetVal = m_DbContext.GetBranchGRNList(_PurchaseOrderId, ref lst, _FilterList);
            if (nRetVal == enReturnCode.Success && lst != null)
            {
                foreach (BranchPurchaseOrders po in lst)
                {
                    _PurchaseOrders.Add(CValueIjector.InjectFrom<VMBranchPurchaseOrders>(new VMBranchPurchaseOrders(), po));
                }
            }
            return nRetVal;
        }


        /// <summary>
        /// Get Branch Purchase Order Returned
        /// </summary>
        /// <param name="_PurchaseOrderReturned">Result Branch Purchase Order Returned</param>
        /// <param name="_OrderId">Branch Purchase Order Returned ID</param>
        /// <param name="_OrderNumber">Branch Purchase Order Returned Number</param>
        /// <param name="_ReferenceNumber">Branch Purchase Order Returned Reference Number</param>
        /// <returns>Result</returns>
        public enReturnCode GetBranchPurchaseOrderReturned(ref VMBranchPurchaseOrdersReturned _PurchaseOrderReturned, string _OrderId = null, string _OrderNumber = null, string _ReferenceNumber = null)
        {
            // Follows the same shape as GetBranchPurchaseOrder. A header that is not found leaves
            // _PurchaseOrderReturned as passed in, and the lookup's code is returned.
            enReturnCode nRetVal = enReturnCode.Fail;
            BranchPurchaseOrdersReturned po = null;
            nRetVal = m_DbContext.GetBranchPurchaseOrderReturned(ref po, _OrderId, _OrderNumber, _ReferenceNumber);
            if (nRetVal == enReturnCode.Success && po != null)
            {
                _PurchaseOrderReturned = CValueIjector.InjectFrom<VMBranchPurchaseOrdersReturned>(new VMBranchPurchaseOrdersReturned(), po);
                List<BranchPurchaseOrdersReturnedItems> lst = null;
                // Returned items are also fetched by the id of the header found, whichever key
                // located it.
                nRetVal = m_DbContext.GetBranchPuchaseOrderReturnedItems(po.PurchaseOrderIdPK, ref lst);
                // A failed item lookup still leaves the header assigned, and the item lookup's
                // code is returned.
                if (nRetVal == enReturnCode.Success && lst?.Count > 0)
                {
                    foreach (BranchPurchaseOrdersReturnedItems pi in lst)
                    {
                        _PurchaseOrderReturned.OrderItems.Add(CValueIjector.InjectFrom<VMBranchPurchaseOrdersReturnedItems>(new VMBranchPurchaseOrdersReturnedItems(), pi));
                    }
                    // Returned items are sorted by SerialNumber, the same as purchase order items.
                    _PurchaseOrderReturned.OrderItems = _PurchaseOrderReturned.OrderItems.OrderBy(oi => oi.SerialNumber).ToList();
                }
            }
            return nRetVal;
        }
        /// <summary>
        /// Get Branch Purchase Orders Returned List
        /// </summary>
        /// <param name="_OfficesList">Office Ids filter</param>
        /// <param name="_PurchaseOrdersReturned">Branch Purchase Orders Returned List Result</param>
        /// <param name="_FilterList">Filter List</param>
        /// <param name="_PageNumber">Page Number</param>
        /// <param name="_RecordsPerPage">Records Per Page</param>
        /// <param name="includeImages">Include Images</param>
        /// <param name="totalPages">Total Page Result</param>
        /// <returns>Result</returns>
        public enReturnCode GetBranchPurchaseOrdersReturnedList(List<int> _OfficesList, ref List<VMBranchPurchaseOrdersReturned> _PurchaseOrdersReturned, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode nRetVal = enReturnCode.Fail;
            // The result is reset to an empty list before the office check, so callers never get
            // stale data back.
            _PurchaseOrdersReturned = new List<VMBranchPurchaseOrdersReturned>();
            if (_OfficesList.Count < 1) return nRetVal = enReturnCode.OfficesListRequired;
            List<BranchPurchaseOrdersReturned> lst = null;
            // Paging, filtering and totalPages are handled by the data layer, scoped to the given
            // offices and the current language.
            nRetVal = m_DbContext.GetBranchPurchaseOrdersReturnedList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref lst, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
            if (nRetVal == enReturnCode.Success && lst != null)
            {
                foreach (BranchPurchaseOrdersReturned po in lst)
                {
                    _PurchaseOrdersReturned.Add(CValueIjector.InjectFrom<VMBranchPurchaseOrdersReturned>(new VMBranchPurchaseOrdersReturned(), po));
                }
            }
            return nRetVal;
        }
        #endregion
        #region [Common]

        /// <summary>
        /// Reports an order's state as a return code rather than a bool. A blank id, or a failed
        /// header lookup, yields IsPOOpenFail.
        /// </summary>
        public enReturnCode IsPurchaseOrderOpen(string _PurchaseOrderId)
        {
            enReturnCode nRetVal = enReturnCode.IsPOOpenFail;
            if (!string.IsNullOrWhiteSpace(_PurchaseOrderId))
            {
                // The lookup and the stock check run under SyncLockPurchaseOrder, so callers
                // sharing that lock see the order and its stock rows one at a time.
                lock (SyncLockPurchaseOrder)
                {
                    PurchaseOrders PurchaseOrderRes = null;
                    enReturnCode m_retVal = m_DbContext.GetFirstOrDefault<PurchaseOrders>(ref PurchaseOrderRes, new { PurchaseOrderIdPK = _PurchaseOrderId });
                    if (m_retVal == enReturnCode.Success)
                    {
                        if (PurchaseOrderRes == null)
                        {
                            nRetVal = enReturnCode.PurchaseOrderNotFound;
                            return nRetVal;
                        }
                        else
                        {
                            // IsPurchaseOrderOpen is the default once the header exists. It stands
                            // for any status other than Open or Finalized, and for CtoR when no
                            // stock rows are found.
                            nRetVal = enReturnCode.IsPurchaseOrderOpen;
                            // An Open order with stock rows gives PurchaseOrderNotFinalized. An
                            // Open order with no stock rows gives PurchaseOrderNotFound, the same
                            // code as a missing header.
                            if (PurchaseOrderRes.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.Open)
                            {
                                List<ItemStock> ItemStocksList = null;
                                m_retVal = m_DbContext.GetList<ItemStock>(ref ItemStocksList, new { PurchaseOrderIdFK = _PurchaseOrderId });
                                if (m_retVal == enReturnCode.Success)
                                {
                                    if (ItemStocksList == null || ItemStocksList.Count == 0)
                                    {
                                        nRetVal = enReturnCode.PurchaseOrderNotFound;
                                        return nRetVal;
                                    }
                                    else
                                    {
                                        nRetVal = enReturnCode.PurchaseOrderNotFinalized;
                                        return nRetVal;
                                    }
                                }
                                else
                                {
                                    // For Open orders, a failed stock lookup passes the data
                                    // layer's code through.
                                    nRetVal = m_retVal;
                                    return nRetVal;
                                }
                            }
                            else if (PurchaseOrderRes.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.CtoR)
                            {
                                List<ItemStock> ItemStocksList = null;
                                m_retVal = m_DbContext.GetList(ref ItemStocksList, new { PurchaseOrderIdFK = _PurchaseOrderId });
                                // For CtoR orders, only a non-empty stock list changes the result,
                                // to PurchaseOrderAlreadyStarted. Otherwise the default
                                // IsPurchaseOrderOpen stands.
                                if (ItemStocksList?.Count > 0)
                                {
                                    nRetVal = enReturnCode.PurchaseOrderAlreadyStarted;
                                    return nRetVal;
                                }
                            }
                            else if (PurchaseOrderRes.PurchaseOrderStatusIdFK == (int)enPurchaseOrderStatus.Finalized)
                            {
                                // Finalized orders give PurchaseOrderAlreadyFinalized without
                                // querying stock.
                                nRetVal = enReturnCode.PurchaseOrderAlreadyFinalized;
                                return nRetVal;
                            }
                        }
                    }
                }
            }
            // This is reached for a blank id, a failed header lookup, and any found header that no
            // branch above returned for.
            return nRetVal;
        }
        #endregion
    }
}

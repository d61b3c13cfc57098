/*
 * Converts view-model sale returns, exchanges, purchase orders and purchase auto orders to and
 * from database entities. Posting a return gathers the return header, one row per returned item,
 * inventory entries, ledger entries and an optional add-on response in a DbEntityList, then saves
 * them with one SaveUpdateTransaction call. Single-record reads fetch a header through m_DbContext
 * with the shared m_RequestContext, copy it into a view model with CValueIjector.InjectFrom, then
 * fetch and copy its child item rows. List reads require at least one office, build a fresh
 * CRequestContext from that office list and the current language, and pass filters, paging and
 * totalPages straight through.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        /// <summary>
        /// Post a retail sale order return
        /// </summary>
        /// <param name="_SaleOrderReturned"></param>
        /// <returns></returns>
        public enReturnCode PostRetailSaleOrderReturn(VMSaleOrdersReturned _SaleOrderReturned)
        {
            var CurrentDateTime = CDT.GetCurrentDateTime();
            // Every row for the return is queued here and nothing reaches the database until the
            // single SaveUpdateTransaction call at the end, so the header, items, inventory and
            // ledger rows go through one call.
            var entities = new DbEntityList();

            // The header is queued first, ahead of its item rows, and is copied property by
            // property from the incoming view model.
            entities.Insert(CValueIjector.InjectFrom<SaleOrdersReturned>(new SaleOrdersReturned(), _SaleOrderReturned));

            foreach (var itemRet in _SaleOrderReturned.ReturnedItems)
            {
                // The item row is queued before the service check below, so a returned service
                // still gets its own returned-item row even though it skips inventory entries.
                entities.Insert(CValueIjector.InjectFrom<SaleOrdersReturnedItems>(new SaleOrdersReturnedItems(), itemRet));

                //look for concrete items
                itemRet.Item = Cache.SellableItemsById.FirstOrDefault(itm => string.Compare(itm.Value.ItemIdPK, (itemRet.ItemIdFK), true) == 0)
                    .Value as VMItem;

                // The cache lookup compares ItemIdPK to ItemIdFK ignoring case, so "ab12" matches
                // "AB12". When nothing matches, FirstOrDefault yields a default pair whose Value
                // is null, so Item stays null and the products cache is tried next.
                if (itemRet.Item == null)
                {
                    //look for Products (package type=1)
                    itemRet.Item = Cache.SellableProductsById.FirstOrDefault(prod => string.Compare(prod.Value.ItemIdPK, (itemRet.ItemIdFK), true) == 0)
                    .Value as VMItem;
                }

                // ignore services for inventory, but we still need entries in relevant tables
                if (itemRet.Item != null)
                {
                    // Only items of type PackageServices are skipped, and continue skips just this
                    // item's inventory entries. An item found in neither cache stays null and
                    // still reaches CreateSaleOrderReturnEntries.
                    if (itemRet.Item.ItemType == (int)enItemType.PackageServices)
                        continue;
                }

                // Inventory entries are appended to the same entity list, so they are saved in the
                // same call as the header and items.
                CInventoryManager.CreateSaleOrderReturnEntries(_SaleOrderReturned, itemRet, entities);
            }

            // Ledger entries are created once for the whole return, after every item has been
            // processed, and are added to the same list.
            CAccountingManager.CreateSaleOrderReturnedLedgerEntries(_SaleOrderReturned, entities, -1L);

            // The add-on response is optional. When present, the caller's object is changed in
            // place: it takes the return's SaleOrderIdPK and SalesDeskIdFK before being copied, so
            // the saved row carries the return's keys.
            if (_SaleOrderReturned.AddOnsAndIntRequestResponse != null)
            {
                _SaleOrderReturned.AddOnsAndIntRequestResponse.RequestsResponseId = _SaleOrderReturned.SaleOrderIdPK;
                _SaleOrderReturned.AddOnsAndIntRequestResponse.SalesDeskIdFK = _SaleOrderReturned.SalesDeskIdFK;
                entities.Insert(CValueIjector.InjectFrom<AddOnsAndIntRequestsResponses>
                    (new AddOnsAndIntRequestsResponses(), _SaleOrderReturned.AddOnsAndIntRequestResponse));
            }

            // The code from this single save is the method's result. No earlier step writes to the
            // database.
            return m_DbContext.SaveUpdateTransaction(entities);
        }

        /// <summary>
        /// Get a sale order return
        /// </summary>
        /// <param name="_SaleOrderReturnedId"></param>
        /// <param name="_SaleOrderReturned"></param>
        /// <returns></returns>
        public enReturnCode GetRetailSaleOrderReturned(string _SaleOrderReturnedId, ref VMSaleOrdersReturned _SaleOrderReturned)
        {
            enReturnCode rc = 0;

            // A null, empty or whitespace id returns NullParam before any query, and the ref
            // argument is left as the caller passed it.
            if (string.IsNullOrWhiteSpace(_SaleOrderReturnedId))
            {
                return rc = enReturnCode.NullParam;
            }

            SaleOrdersReturned SOR = null;
            // Only this header read sets rc. The item read below does not change it, so the result
            // reflects the header lookup alone.
            rc = m_DbContext.GetSaleOrderReturned(m_RequestContext, _SaleOrderReturnedId, ref SOR);

            if (SOR != null)
            {
                // The caller's object is replaced by a new view model. Items are then looked up by
                // the SaleOrderIdPK copied into it and appended to its ReturnedItems.
                _SaleOrderReturned = CValueIjector.InjectFrom<VMSaleOrdersReturned>(new VMSaleOrdersReturned(), SOR);
                List<SaleOrdersReturnedItems> soi = null;

                m_DbContext.GetSaleOrderReturnedItems(m_RequestContext, _SaleOrderReturned.SaleOrderIdPK, ref soi);

                if (soi != null)
                {
                    foreach (var itm in soi)
                    {
                        _SaleOrderReturned.ReturnedItems.Add(
                            CValueIjector.InjectFrom<VMSaleOrdersReturnedItems>(new VMSaleOrdersReturnedItems(), itm));
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Get related sale order returns for a sale order
        /// </summary>
        /// <param name="_SaleOrderId"></param>
        /// <param name="_SaleOrdersReturnedList"></param>
        /// <returns></returns>
        public enReturnCode GetRetailSaleOrderReturns(string _SaleOrderId, ref List<VMSaleOrdersReturned> _SaleOrdersReturnedList)
        {
            enReturnCode rc = 0;


            if (string.IsNullOrWhiteSpace(_SaleOrderId))
            {
                return rc = enReturnCode.NullParam;
            }

            // The output list is replaced only after the id check passes. On NullParam the
            // caller's list is untouched, and otherwise results never mix with its old contents.
            _SaleOrdersReturnedList = new List<VMSaleOrdersReturned>();
            List<SaleOrdersReturned> returns = new List<SaleOrdersReturned>();

            // Get the sale returns
            rc = m_DbContext.GetSaleOrderRelatedSaleOrdersReturned(m_RequestContext, _SaleOrderId, ref returns);

            if (returns != null)
            {
                VMSaleOrdersReturned sor = null;

                foreach (var r in returns)
                {
                    sor = CValueIjector.InjectFrom<VMSaleOrdersReturned>(new VMSaleOrdersReturned(), r);
                    _SaleOrdersReturnedList.Add(sor);

                    // get sale return items !!

                    List<SaleOrdersReturnedItems> itms = null;

                    // One item query runs per return, so three related returns cost four database
                    // calls in all.
                    m_DbContext.GetSaleOrderReturnedItems(m_RequestContext, sor.SaleOrderIdPK, ref itms);

                    if (itms != null)
                    {

                        foreach (var i in itms)
                        {
                            sor.ReturnedItems.Add(
                                CValueIjector.InjectFrom<VMSaleOrdersReturnedItems>(new VMSaleOrdersReturnedItems(), i));
                        }
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// Get related sale order exchanges for a sale order
        /// </summary>
        /// <param name="_SaleOrderId"></param>
        /// <param name="_SaleOrdersExchangedList"></param>
        /// <returns></returns>
        public enReturnCode GetRetailSaleOrderExchanges(string _SaleOrderId, ref List<VMSaleOrder> _SaleOrdersExchangedList)
        {
            enReturnCode rc = 0;


            if (string.IsNullOrWhiteSpace(_SaleOrderId))
            {
                return rc = enReturnCode.NullParam;
            }

            // As with returns, the list is reset only after validation. Exchanges are represented
            // as ordinary sale orders, and their items go into SoldItems.
            _SaleOrdersExchangedList = new List<VMSaleOrder>();
            List<SaleOrders> returns = new List<SaleOrders>();

            // Get the sale exchanges
            rc = m_DbContext.GetSaleOrderRelatedSaleOrdersExchanged(m_RequestContext, _SaleOrderId, ref returns);

            if (returns != null)
            {
                VMSaleOrder sor = null;

                foreach (var r in returns)
                {
                    sor = CValueIjector.InjectFrom<VMSaleOrder>(new VMSaleOrder(), r);
                    _SaleOrdersExchangedList.Add(sor);

                    // get sale exchange items !!

                    List<SaleOrderItems> itms = null;

                    // Items are read per exchanged order, keyed by its SaleOrderIdPK. As in the
                    // returns method, this status is not stored in rc.
                    m_DbContext.GetSaleOrderExchangedItems(m_RequestContext, sor.SaleOrderIdPK, ref itms);

                    if (itms != null)
                    {

                        foreach (var i in itms)
                        {
                            sor.SoldItems.Add(
                                CValueIjector.InjectFrom<VMSaleOrderItemSold>(new VMSaleOrderItemSold(), i));
                        }
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// This method does not create _VMSO, so the caller must pass a non-null list, and results
        /// are appended to whatever it already holds.
        /// </summary>
        public enReturnCode GetRetailSaleReturnsList(List<int> _OfficesList, ref List<VMSaleOrdersReturned> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
            bool includeImages, ref int totalPages)
        {
            enReturnCode rc = 0;

            // An empty office list returns NoOfficeSpecified without querying.
            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.NoOfficeSpecified;
            }

            List<SaleOrdersReturned> SORList = null;

            // A new request context scoped to the given offices and the current language is used
            // here instead of m_RequestContext, and the data layer sets totalPages.
            rc = m_DbContext.GetSaleOrderReturnedList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref SORList, _FilterList, _PageNumber, _RecordsPerPage,
                includeImages, ref totalPages);

            // Rows are copied only when the query returned 0 and produced a list. Item rows are
            // not loaded for list entries.
            if (rc == 0 && SORList != null)
            {
                foreach (var sor in SORList)
                {
                    _VMSO.Add(CValueIjector.InjectFrom<VMSaleOrdersReturned>(new VMSaleOrdersReturned(), sor));
                }
            }

            return rc;
        }

        /// <summary>
        /// Get a sale order return
        /// </summary>
        /// <param name="_SaleOrderReturnedId"></param>
        /// <param name="_SaleOrderReturned"></param>
        /// <returns></returns>
        public enReturnCode GetBranchRetailSaleOrderReturned(string _SaleOrderReturnedId, ref VMSaleOrdersReturned _SaleOrderReturned)
        {
            enReturnCode rc = 0;

            if (string.IsNullOrWhiteSpace(_SaleOrderReturnedId))
            {
                return rc = enReturnCode.NullParam;
            }

            SaleOrdersReturned SOR = null;
            // This is the branch variant of the single-return read, and it uses the
            // branch-specific data-layer calls for both the header and the items.
            rc = m_DbContext.GetBranchSaleOrderReturned(m_RequestContext, _SaleOrderReturnedId, ref SOR);

            if (SOR != null)
            {
                _SaleOrderReturned = CValueIjector.InjectFrom<VMSaleOrdersReturned>(new VMSaleOrdersReturned(), SOR);
                List<SaleOrdersReturnedItems> soi = null;

                m_DbContext.GetBranchSaleOrderReturnedItems(m_RequestContext, _SaleOrderReturned.SaleOrderIdPK, ref soi);

                if (soi != null)
                {
                    foreach (var itm in soi)
                    {
                        _SaleOrderReturned.ReturnedItems.Add(
                            CValueIjector.InjectFrom<VMSaleOrdersReturnedItems>(new VMSaleOrdersReturnedItems(), itm));
                    }
                }
            }
            return rc;
        }

        /// <summary>
        /// Get a sale return list for a branch
        /// </summary>
        /// <param name="_OfficesList"></param>
        /// <param name="_VMSO"></param>
        /// <param name="_FilterList"></param>
        /// <param name="_PageNumber"></param>
        /// <param name="_RecordsPerPage"></param>
        /// <param name="includeImages"></param>
        /// <param name="totalPages"></param>
        /// <returns></returns>
        public enReturnCode GetBranchRetailSaleReturnsList(List<int> _OfficesList, ref List<VMSaleOrdersReturned> _VMSO, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
            bool includeImages, ref int totalPages)
        {
            enReturnCode rc = 0;
            // The list is reset before the office check, so even a NoOfficeSpecified result leaves
            // the caller with an empty, non-null list.
            _VMSO = new List<VMSaleOrdersReturned>();

            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.NoOfficeSpecified;
            }

            List<SaleOrdersReturned> SORList = null;

            rc = m_DbContext.GetBranchSaleOrderReturnedList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 },
                ref SORList, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            if (rc == 0 && SORList != null)
            {
                foreach (var sor in SORList)
                {
                    _VMSO.Add(CValueIjector.InjectFrom<VMSaleOrdersReturned>(new VMSaleOrdersReturned(), sor));
                }
            }

            return rc;
        }


        /// <summary>
        /// Get a Purchase Order info with its items
        /// </summary>
        /// <param name="PurchaseOrderId"></param>
        /// <param name="_PurchaseOrder"></param>
        /// <returns></returns>
        public enReturnCode GetPurchaseOrder(string PurchaseOrderId, ref VMPurchaseOrders _PurchaseOrder)
        {
            enReturnCode rc = 0;

            PurchaseOrders PO = null;
            // The anonymous object supplies PurchaseOrderId as the lookup key. No check is made on
            // the id before the query.
            rc = m_DbContext.GetFirstOrDefault<PurchaseOrders>(ref PO, new { PurchaseOrderId });

            if (rc == 0 && PO != null)
            {
                _PurchaseOrder = CValueIjector.InjectFrom<VMPurchaseOrders>(new VMPurchaseOrders(), PO);
                List<VMPurchaseOrderItemsPurchased> items = null;

                // rc is overwritten by the item read, so a failed item fetch is returned even
                // though _PurchaseOrder already holds the header.
                rc = GetPuchaseOrderItems(PurchaseOrderId, ref items);

                if (items?.Count>0)
                {
                    // Items are ordered by SerialNumber, so serials 3, 1, 2 come back as 1, 2, 3.
                    // With no items, OrderItems keeps whatever the injection gave it.
                    _PurchaseOrder.OrderItems = items.OrderBy(poi => poi.SerialNumber).ToList(); 
                }
            }
            return rc;
        }

        /// <summary>
        /// Get a Purchase Order info (header only)
        /// </summary>
        /// <param name="PurchaseOrderId"></param>
        /// <param name="_PurchaseOrder"></param>
        /// <returns></returns>
        public enReturnCode GetPurchaseOrderOnly(string PurchaseOrderId, ref VMPurchaseOrders _PurchaseOrder)
        {
            PurchaseOrders PO = null;
            // Same header lookup as GetPurchaseOrder but without the item query. The ref argument
            // changes only when a record is found and rc is 0.
            enReturnCode rc = m_DbContext.GetFirstOrDefault<PurchaseOrders>(ref PO, new { PurchaseOrderId });

            if (rc == 0 && PO != null)
            {
                _PurchaseOrder = CValueIjector.InjectFrom<VMPurchaseOrders>(new VMPurchaseOrders(), PO);
            }

            return rc;
        }

        public enReturnCode GetPurchaseOrdersList(List<int> _OfficesList, ref List<VMPurchaseOrders> _PurchaseOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
            bool includeImages, ref int totalPages)
        {
            enReturnCode rc = 0;
            // The output is reset before the office check, so callers always receive a non-null
            // list.
            _PurchaseOrders = new List<VMPurchaseOrders>();

            if (_OfficesList.Count < 1)
            {
                return rc = enReturnCode.NoOfficeSpecified;
            }

            List<PurchaseOrders> POList = null;

            rc = m_DbContext.GetPurchaseOrdersList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref POList, _FilterList, _PageNumber, _RecordsPerPage, includeImages,
                ref totalPages);

            if (rc == 0 && POList != null)
            {
                foreach (var po in POList)
                {
                    _PurchaseOrders.Add(CValueIjector.InjectFrom<VMPurchaseOrders>(new VMPurchaseOrders(), po));
                }
            }

            return rc;
        }

        // Purchase Orders List as a data table
        public enReturnCode GetPurchaseOrdersList(List<int> _OfficesList, ref DataTable _PurchaseOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
            bool includeImages, ref int totalPages)
        {
            // This DataTable overload passes the ref table straight to the data layer and does no
            // row mapping of its own.
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.NoOfficeSpecified;
            }

            return m_DbContext.GetPurchaseOrdersList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref _PurchaseOrders, _FilterList, 
                _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
        }

        /// <summary>
        ///  Goods Received notes List
        /// </summary>
        /// <param name="_GRNList"></param>
        /// <param name="_PurchaseOrderId"></param>
        /// <param name="_FilterList"></param>
        /// <returns></returns>
        public enReturnCode GetGRNList(ref DataTable _GRNList, string _PurchaseOrderId, List<CDFilter> _FilterList)
        {
            // Unlike the office-based lists, this uses the shared m_RequestContext and filters by
            // purchase order id.
            return m_DbContext.GetGRNList(m_RequestContext, _PurchaseOrderId, ref _GRNList, _FilterList);
        }

        /// <summary>
        /// This overload does not create _PurchaseOrders, so a non-null list must be supplied, and
        /// rows are appended to it.
        /// </summary>
        public enReturnCode GetGRNList(ref List<VMPurchaseOrders> _PurchaseOrders, string _PurchaseOrderId, List<CDFilter> _FilterList)
        {
            enReturnCode rc = 0;

            List<PurchaseOrders> POList = null;
            rc=  m_DbContext.GetGRNList(m_RequestContext, _PurchaseOrderId, ref POList, _FilterList);

            if (rc== 0 && POList!=null)
            {
                foreach (var po in POList)
                {
                    _PurchaseOrders.Add(CValueIjector.InjectFrom<VMPurchaseOrders>(new VMPurchaseOrders(), po));
                }
            }

            return rc;
        }

        /// <summary>
        /// Get purchase auto orders list
        /// </summary>
        /// <param name="_OfficesList"></param>
        /// <param name="_PurchaseOrders"></param>
        /// <param name="_FilterList"></param>
        /// <param name="_PageNumber"></param>
        /// <param name="_RecordsPerPage"></param>
        /// <param name="includeImages"></param>
        /// <param name="totalPages"></param>
        /// <returns></returns>
        public enReturnCode GetPurchaseAutoOrdersList(List<int> _OfficesList, ref DataTable _PurchaseOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
            bool includeImages, ref int totalPages)
        {
            // Same office check and per-call request context as the purchase order list, returning
            // the raw DataTable.
            if (_OfficesList.Count < 1)
            {
                return enReturnCode.NoOfficeSpecified;
            }

            return m_DbContext.GetPurchaseAutoOrdersList(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref _PurchaseOrders, _FilterList,
                _PageNumber, _RecordsPerPage, includeImages, ref totalPages);
        }

        /// <summary>
        /// Get full Purchase Auto Order
        /// </summary>
        /// <param name="PurchaseAutoOrderId"></param>
        /// <param name="_PurchaseAutoOrder"></param>
        /// <returns></returns>
        public enReturnCode GetPurchaseAutoOrder(string PurchaseAutoOrderId, ref VMPurchaseAutoOrders _PurchaseAutoOrder)
        {
            enReturnCode rc = 0;
            PurchaseAutoOrders pOrder = null;
            rc = m_DbContext.GetPurchaseAutoOrder(m_RequestContext, PurchaseAutoOrderId, ref pOrder);

            if (rc != 0)     // includes no data found (no records)
            {
                return rc;
            }

            // A success code with no record is turned into KeyInvalid, so callers can tell a
            // missing order apart from a query failure.
            if (pOrder == null)
            {
                return rc = enReturnCode.KeyInvalid;  // Purchase Order Not found.
            }

            _PurchaseAutoOrder = CValueIjector.InjectFrom<VMPurchaseAutoOrders>(new VMPurchaseAutoOrders(), pOrder);
            List<PurchaseAutoOrderItems> items = null;

            // Items are keyed by the requested PurchaseAutoOrderId, not by a field read back from
            // the header.
            rc = m_DbContext.GetPurchaseAutoOrderItemsList(m_RequestContext, PurchaseAutoOrderId, ref items);

            if (rc != 0)
            {
                return rc;  // these items are required for the order !
            }
            // A successful read that finds zero items still returns 0, with OrderItems left as
            // injected.
            if (items?.Count>0)
            {
                foreach (var item in items)
                {
                    _PurchaseAutoOrder.OrderItems.Add(CValueIjector.InjectFrom<VMPurchaseAutoOrderItems>(new VMPurchaseAutoOrderItems(), item));
                }
            }

            return rc;
        }


        public enReturnCode SaveUpdatePurchaseAutoOrderOnly(VMPurchaseAutoOrders _PurchaseAutoOrder)
        {
            enReturnCode rc = 0;

            if (_PurchaseAutoOrder == null)
            {
                return rc = enReturnCode.NullObject;
            }

            // Only the header is written, and order items are not saved here. Create maps to
            // Inserted and Update to Updated. Any other Action writes nothing and still returns 0.
            if (_PurchaseAutoOrder.Action == enAction.Create)
            {
                // save
                m_DbContext.SaveUpdate(CValueIjector.InjectFrom<PurchaseAutoOrders>(new PurchaseAutoOrders(), _PurchaseAutoOrder), enEntityState.Inserted);
            }

            else if ((_PurchaseAutoOrder.Action == enAction.Update))
            {
                // The SaveUpdate results are not assigned to rc, so the method returns 0 whenever
                // the argument is non-null, whatever the database call reports.
                m_DbContext.SaveUpdate(CValueIjector.InjectFrom<PurchaseAutoOrders>(new PurchaseAutoOrders(), _PurchaseAutoOrder), enEntityState.Updated);
            }


            return rc;
        }
    }
}

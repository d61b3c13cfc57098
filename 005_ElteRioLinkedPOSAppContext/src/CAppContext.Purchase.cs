/*
 * Implements the purchase-order operations of CAppContext, mapping between view models and
 * database entities and batching every write for an operation into a single DbEntityList saved by
 * one SaveUpdateTransaction call. PostOfflinePurchase validates an order, stamps it with the
 * current user, office and payment data, assigns a purchase order number if needed, and reconciles
 * incoming items against stored ones into inserts, updates and deletes. It also queues inventory
 * entries, per-item tax rows and ledger entries before committing. SaveUpdateOfflinePurchaseOrder
 * writes only the header and item rows, and DeleteOfflinePurchaseOrder removes a header with all
 * its stored items. The read methods copy database rows into view models through InjectFrom.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.Common;
using Orders = ElteRio.LinkedPOS.DbContext.Orders;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable
    {
        public enReturnCode PostOfflinePurchase(VMPurchaseOrders _PurchaseOrder)
        {
            enReturnCode eReturnCode = enReturnCode.Success;
            // Checks run in order and the first failure is returned, so nothing is queued or
            // written unless the header and every item pass.
            if (_PurchaseOrder == null)
            {
                return eReturnCode = enReturnCode.NullObjectReference;
            }
            if (string.IsNullOrWhiteSpace(_PurchaseOrder.PurchaseOrderNumber))
            {
                return eReturnCode = enReturnCode.Sch_InvalidPurchaseNumber;
            }
            if (string.IsNullOrWhiteSpace(_PurchaseOrder.PurchasedFromAccountIdFK))
            {
                return eReturnCode = enReturnCode.Sch_InvalidPurchaseFromAccount;
            }

            // VALIDATE if the Iems purchased qty is > 0
            foreach (VMPurchaseOrderItemsPurchased PurchaseItem in _PurchaseOrder.OrderItems)
            {
                if (PurchaseItem.PurchasedQuantity <= 0)
                {
                    return eReturnCode = enReturnCode.Sch_InvalidPurchaseItemQuantity;
                }
            }

            // A completed order is refused only when the request is an update; a completed order
            // with any other action is posted again. Not-found and open results continue, and any
            // other result becomes Sch_UnableToFetchOrderInfo. This value is later replaced by the
            // transaction result.
            eReturnCode = IsPurchaseOrderOpen(_PurchaseOrder.PurchaseOrderIdPK);
            if (eReturnCode == enReturnCode.Sch_PurchaseAlreadyCompleted)
            {
                if (_PurchaseOrder.Action != enAction.Undefined && _PurchaseOrder.Action != enAction.Delete && _PurchaseOrder.Action == enAction.Update)
                {
                    return eReturnCode;
                }
            }
            else if (eReturnCode != enReturnCode.PurchaseOrderNotFound && eReturnCode != enReturnCode.IsPurchaseOrderOpen)
            {
                return eReturnCode = enReturnCode.Sch_UnableToFetchOrderInfo;
            }

            // Logs the caller's stack trace and a JSON copy of the header mapped onto the
            // PurchaseOrders entity before any field below is overwritten.
            CLoggingHelper.INSTANCE.Write("Stack Trace : " + Environment.StackTrace);
            CLoggingHelper.INSTANCE.Write("Type : " + _PurchaseOrder.GetType()?.ToString() + ", [" + Newtonsoft.Json.JsonConvert.SerializeObject(new PurchaseOrders().InjectFrom<PurchaseOrders>(_PurchaseOrder)) + "]");

            DateTime dtPostingTime = CDT.GetCurrentDateTime();
            DbEntityList dbEntityList = new DbEntityList();
            _PurchaseOrder.OrderTypeIdFK = 0;
            // Creator fields are filled only for new or delete-action orders that lack a creator
            // id or name, so existing creator data is kept. Completion fields below are stamped on
            // every post.
            if (_PurchaseOrder.Action == enAction.Undefined || _PurchaseOrder.Action == enAction.Delete)
            {
                if (string.IsNullOrWhiteSpace(_PurchaseOrder.CreatedByUserId) || string.IsNullOrWhiteSpace(_PurchaseOrder.CreatedByUserName))
                {
                    _PurchaseOrder.CreatedOnDateTime = dtPostingTime;
                    _PurchaseOrder.CreatedByUserProfileId = CurrentUser.UserId;
                    _PurchaseOrder.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                    _PurchaseOrder.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                }
            }
            _PurchaseOrder.CompletedOnDateTime = dtPostingTime;
            _PurchaseOrder.CompletedByUserProfileId = CurrentUser.UserId;
            _PurchaseOrder.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            _PurchaseOrder.CompletedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            // Office values below -1 or equal to 0 fall back to the default office; -1 and
            // positive values are kept. For example, -5 gives the default office, while -1 stays
            // -1 and 3 stays 3.
            _PurchaseOrder.OfficeIdFK = CurrentUser.CurrentOffice < -1 || CurrentUser.CurrentOffice == 0 ? POSConstants.DefaultOffice.OfficeIdPK : CurrentUser.CurrentOffice;
            // PaymentInfo must be set, since both payment fields are read from it.
            _PurchaseOrder.PaymentType = _PurchaseOrder.PaymentInfo.PaymentMode;
            _PurchaseOrder.PaidAmount = _PurchaseOrder.PaymentInfo.SettledAmount;
            _PurchaseOrder.PurchaseOrderStatusIdFK = 8;


            // Generating the purchase order number
            bool isNewPurchaseOrderNumber = true;
            // Blank numbers were rejected above, so this lookup runs here. A new number is drawn
            // only when no stored order carries exactly this number (case-sensitive compare);
            // otherwise the caller's number is kept.
            if (!string.IsNullOrWhiteSpace(_PurchaseOrder.PurchaseOrderNumber))
            {
                PurchaseOrders existingPurchaseOrder = null;
                m_DbContext.GetPurchaseOrder(m_RequestContext, ref existingPurchaseOrder, null, _PurchaseOrder.PurchaseOrderNumber, null);
                if (existingPurchaseOrder != null && string.Compare(existingPurchaseOrder.PurchaseOrderNumber, _PurchaseOrder.PurchaseOrderNumber) == 0)
                {
                    isNewPurchaseOrderNumber = false;
                }
            }
            if (isNewPurchaseOrderNumber)
            {
                int purchaseOrderNumber = 0;
                GetNextPurchaseOrderId(ref purchaseOrderNumber);
                _PurchaseOrder.PurchaseOrderNumber = purchaseOrderNumber.ToString();
            }

            // The header is queued before any item, tax or ledger rows, using the order's own
            // Action.
            dbEntityList.Add(new PurchaseOrders().InjectFrom<PurchaseOrders>(_PurchaseOrder), _PurchaseOrder.Action);
            List<PurchaseOrderItems> lstPurchaseOrdersInDB = null;
            // Loads the items already stored for this order id; they drive the reconciliation
            // below and the insert-or-update choice for delete-action items.
            m_DbContext.GetPuchaseOrderItems(m_RequestContext, _PurchaseOrder.PurchaseOrderIdPK, ref lstPurchaseOrdersInDB);

            // For any action except Undefined, every incoming item is first reset to Undefined.
            // Items whose id matches a stored item (case-insensitive) become Update, and stored
            // items missing from the request are queued for deletion. For example, stored A,B with
            // incoming A,C gives update A, delete B, insert C.
            if (_PurchaseOrder.Action != enAction.Undefined)
            {
                foreach (VMPurchaseOrderItemsPurchased _PurchaseOrderItem in _PurchaseOrder.OrderItems)
                {
                    _PurchaseOrderItem.Action = enAction.Undefined;
                }

                if (lstPurchaseOrdersInDB?.Count > 0)
                {
                    VMPurchaseOrderItemsPurchased existingItem = null;
                    foreach (PurchaseOrderItems doPurchaseOrderItem in lstPurchaseOrdersInDB)
                    {
                        existingItem = _PurchaseOrder.OrderItems.FirstOrDefault(oItem => string.Compare(oItem.PurchaseOrderItemIdPK, doPurchaseOrderItem.PurchaseOrderItemIdPK, true) == 0);
                        if (existingItem != null)
                        {
                            existingItem.Action = enAction.Update;
                        }
                        else
                        {
                            dbEntityList.Delete(doPurchaseOrderItem);
                        }
                    }
                }
            }

            foreach (VMPurchaseOrderItemsPurchased purchItem in _PurchaseOrder.OrderItems)
            {
                // Inventory entries are queued for each item before its own row, so they go into
                // the same transaction.
                if (purchItem.PurchasedQuantity > 0)
                {
                    CInventoryManager.CreatePurchaseEntries(_PurchaseOrder, purchItem, dbEntityList);
                    if (purchItem.Action == enAction.Undefined)
                    {
                        dbEntityList.Insert(new PurchaseOrderItems().InjectFrom<PurchaseOrderItems>(purchItem));
                    }
                    else if (purchItem.Action == enAction.Delete)
                    {
                        if (lstPurchaseOrdersInDB == null)
                        {
                            dbEntityList.Insert(new PurchaseOrderItems().InjectFrom<PurchaseOrderItems>(purchItem));
                        }
                        else if (!lstPurchaseOrdersInDB.Exists(poItm => string.Compare(poItm.PurchaseOrderItemIdPK, purchItem.PurchaseOrderItemIdPK, true) == 0))
                        {
                            dbEntityList.Insert(new PurchaseOrderItems().InjectFrom<PurchaseOrderItems>(purchItem));
                        }
                        else
                        {
                            dbEntityList.Update(new PurchaseOrderItems().InjectFrom<PurchaseOrderItems>(purchItem));
                        }
                    }
                    else
                    {
                        dbEntityList.Update(new PurchaseOrderItems().InjectFrom<PurchaseOrderItems>(purchItem));
                    }

                    // DataTaxRules and PurchaseOrderItems
                    if (purchItem?.AppliedTaxRuleList?.Count > 0)
                    {
                        foreach (VMTaxDefinitionPurchased appliedTax in purchItem.AppliedTaxRuleList)
                        {
                            PurchaseOrderItemTaxes poItemTaxes = new PurchaseOrderItemTaxes()
                            {
                                ItemTaxIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = System.Diagnostics.Stopwatch.GetTimestamp(),
                                PurchaseOrderIdFK = _PurchaseOrder.PurchaseOrderIdPK,
                                PurchaseOrderItemIdFK = purchItem.PurchaseOrderItemIdPK,
                                TaxDefinitionIdFK = appliedTax.TaxDefinition.TaxDefinitionIdPK,
                                TaxAmount = appliedTax.TaxAmountCalculated,
                                CreatedBy = CurrentUser.UserId,
                                CreatedDate = dtPostingTime
                            };

                            dbEntityList.Insert(poItemTaxes);
                        }
                    }
                }
            }

            //Create ledger entries 
            CAccountingManager.CreatePurchaseLedgerEntries(_PurchaseOrder, dbEntityList);

            // Everything queued above is committed in one call, and its result is the method's
            // return code.
            eReturnCode = m_DbContext.SaveUpdateTransaction(dbEntityList);
            return eReturnCode;
        }

        public enReturnCode SaveUpdateOfflinePurchaseOrder(VMPurchaseOrders _PurchaseOrder)
        {
            // Unlike PostOfflinePurchase, this method does no validation and no stamping of users,
            // office or payment, and queues no inventory, tax or ledger rows.
            CLoggingHelper.INSTANCE.Write("Stack Trace : " + Environment.StackTrace);
            CLoggingHelper.INSTANCE.Write("Type : " + _PurchaseOrder.GetType()?.ToString() + ", [" + Newtonsoft.Json.JsonConvert.SerializeObject(new PurchaseOrders().InjectFrom<PurchaseOrders>(_PurchaseOrder)) + "]");

            DbEntityList dbEntityList = new DbEntityList();
            // A number is assigned only for new or delete-action orders. A blank number always
            // gets a new one. Otherwise a new one is drawn unless the lookup returns an order
            // whose stored number compares unequal to the given one.
            if (_PurchaseOrder.Action == enAction.Undefined || _PurchaseOrder.Action == enAction.Delete)
            {
                bool isNewOrderNumber = true;
                if (!string.IsNullOrWhiteSpace(_PurchaseOrder.PurchaseOrderNumber))
                {
                    PurchaseOrders objPurchaseOrder = null;
                    m_DbContext.GetPurchaseOrder(m_RequestContext, ref objPurchaseOrder, null, _PurchaseOrder.PurchaseOrderNumber, null);
                    if (objPurchaseOrder != null && string.Compare(objPurchaseOrder.PurchaseOrderNumber, _PurchaseOrder.PurchaseOrderNumber) != 0)
                    {
                        isNewOrderNumber = false;
                    }
                }
                if (isNewOrderNumber)
                {
                    int purchaseOrderNumber = 0;
                    GetNextPurchaseOrderId(ref purchaseOrderNumber);
                    _PurchaseOrder.PurchaseOrderNumber = purchaseOrderNumber.ToString();
                }
            }

            dbEntityList.Add(new PurchaseOrders().InjectFrom<PurchaseOrders>(_PurchaseOrder), _PurchaseOrder.Action);
            // All incoming items are reset to Undefined so that, after the reconciliation below,
            // only matched items are updated and the rest are inserted.
            if (_PurchaseOrder.OrderItems?.Count > 0)
            {
                foreach (VMPurchaseOrderItemsPurchased _PurchaseOrderItem in _PurchaseOrder.OrderItems)
                {
                    _PurchaseOrderItem.Action = enAction.Undefined;
                }
            }

            // Stored items absent from the request are deleted and matched ones marked Update,
            // compared by id case-insensitively. A null item list marks every stored item for
            // deletion.
            if (_PurchaseOrder.Action != enAction.Undefined)
            {
                List<PurchaseOrderItems> _OrderItems = null;
                m_DbContext.GetPuchaseOrderItems(m_RequestContext, _PurchaseOrder.PurchaseOrderIdPK, ref _OrderItems);
                if (_OrderItems?.Count > 0)
                {
                    VMPurchaseOrderItemsPurchased _OrderItem = null;
                    foreach (PurchaseOrderItems doPurchaseOrderItem in _OrderItems)
                    {
                        _OrderItem = null;
                        if (_PurchaseOrder.OrderItems != null)
                        {

                            _OrderItem = _PurchaseOrder.OrderItems.FirstOrDefault(itm => string.Compare(itm.PurchaseOrderItemIdPK, doPurchaseOrderItem.PurchaseOrderItemIdPK, true) == 0);
                        }
                        if (_OrderItem != null)
                        {
                            _OrderItem.Action = enAction.Update;
                        }
                        else
                        {
                            dbEntityList.Delete(doPurchaseOrderItem);
                        }
                    }
                }
            }

            // Items still Undefined become inserts; every other item becomes an update.
            if (_PurchaseOrder.OrderItems?.Count > 0)
            {
                foreach (VMPurchaseOrderItems _PurchaseOrderItem in _PurchaseOrder.OrderItems)
                {
                    if (_PurchaseOrderItem.Action == enAction.Undefined)
                    {
                        dbEntityList.Insert(new PurchaseOrderItems().InjectFrom<PurchaseOrderItems>(_PurchaseOrderItem));
                    }
                    else 
                    {
                        dbEntityList.Update(new PurchaseOrderItems().InjectFrom<PurchaseOrderItems>(_PurchaseOrderItem));
                    }
                }
            }
            return m_DbContext.SaveUpdateTransaction(dbEntityList);
        }



        public enReturnCode DeleteOfflinePurchaseOrder(VMPurchaseOrders _PurchaseOrder)
        {
            enReturnCode eReturnCode = enReturnCode.Success;

            DbEntityList dbEntityList = new DbEntityList();
            // The header and all items stored under its id are deleted together in one
            // transaction.
            dbEntityList.Delete(new PurchaseOrders().InjectFrom<PurchaseOrders>(_PurchaseOrder));

            List<PurchaseOrderItems> _OrderItems = null;
            m_DbContext.GetPuchaseOrderItems(m_RequestContext, _PurchaseOrder.PurchaseOrderIdPK, ref _OrderItems);
            if (_OrderItems?.Count > 0)
            {
                foreach (PurchaseOrderItems _OrderItem in _OrderItems)
                {
                    dbEntityList.Delete(_OrderItem);
                }
            }
            // Success is returned without touching the database when nothing was queued.
            if (dbEntityList.Count > 0)
            {
                eReturnCode = m_DbContext.SaveUpdateTransaction(dbEntityList);
            }
            return eReturnCode;
        }

        public enReturnCode GetOfflinePurchaseOrdersList(List<int> _OfficesList, ref List<VMOrders> _VMOrdrs, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode eReturnCode = enReturnCode.Success;

            // An empty office list returns InvalidOffice before any query. The list itself must be
            // non-null.
            if (_OfficesList.Count < 1)
            {
                return eReturnCode = enReturnCode.InvalidOffice;
            }

            List<Orders> _DbOrders = null;
            // Uses a fresh request context limited to the given offices and the current language,
            // rather than the shared m_RequestContext.
            CRequestContext _RequestCntxt = new CRequestContext();
            _RequestCntxt.Offices = _OfficesList;
            _RequestCntxt.LanguageISO2 = CurrentLanguage.LanguageISO2;
            eReturnCode = m_DbContext.GetOfflinePurchaseOrdersList(_RequestCntxt, ref _DbOrders, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            // Rows are appended to the caller's list, which must already exist and is not cleared.
            // The database call fills totalPages.
            if (eReturnCode == enReturnCode.Success && _DbOrders != null)
            {

                foreach (Orders order in _DbOrders)
                {
                    _VMOrdrs.Add(new VMOrders().InjectFrom(order));
                }
            }
            return eReturnCode;
        }

        public enReturnCode GetOfflinePurchaseOrder(ref VMPurchaseOrders _PurchaseOrder, string _OrderId = null, string OrderNumber = null)
        {
            enReturnCode eReturnCode = enReturnCode.Success;
            // Either an id or a number is required; with both null the method returns
            // NoPurchasesFound.
            if (_OrderId == null && OrderNumber == null)
            {
                return eReturnCode = enReturnCode.NoPurchasesFound;
            }

            if (eReturnCode == enReturnCode.Success)
            {
                PurchaseOrders _Order = new PurchaseOrders();
                eReturnCode = m_DbContext.GetPurchaseOrder(m_RequestContext, ref _Order, _OrderId, OrderNumber);
                // The caller's reference is replaced only when an entity comes back, so on a miss
                // it keeps its previous value while the database return code is passed on.
                if (_Order != null)
                {
                    _PurchaseOrder = new VMPurchaseOrders().InjectFrom(_Order);
                }
            }
            return eReturnCode;
        }

        /// <summary>
        /// Performs the same local lookup and mapping as GetOfflinePurchaseOrder, with the same
        /// null-argument rule.
        /// </summary>
        public enReturnCode GetPurchaseOrderOnlineOrOffline(ref VMPurchaseOrders _PurchaseOrder, string _OrderId = null, string OrderNumber = null)
        {
            enReturnCode eReturnCode = enReturnCode.Success;
            if (_OrderId == null && OrderNumber == null)
            {
                return eReturnCode = enReturnCode.NoPurchasesFound;
            }

            if (eReturnCode == enReturnCode.Success)
            {
                PurchaseOrders _Order = new PurchaseOrders();
                eReturnCode = m_DbContext.GetPurchaseOrder(m_RequestContext, ref _Order, _OrderId, OrderNumber);
                if (_Order != null)
                {
                    _PurchaseOrder = new VMPurchaseOrders().InjectFrom(_Order);
                }
            }
            return eReturnCode;
        }

        public enReturnCode GetPuchaseOrderItems(string _OrdrGUID, ref List<VMPurchaseOrderItemsPurchased> _OrderItems)
        {
            enReturnCode eReturnCode = enReturnCode.Success;

            // The output list is always replaced with a new list, so callers get an empty list
            // rather than null when no items are stored. The database return code is passed
            // through unchanged.
            _OrderItems = new List<VMPurchaseOrderItemsPurchased>();
            List<PurchaseOrderItems> lstPurchaseOrderItems = null;
            eReturnCode = m_DbContext.GetPuchaseOrderItems(m_RequestContext, _OrdrGUID, ref lstPurchaseOrderItems);
            if (lstPurchaseOrderItems?.Count > 0)
            {
                foreach (PurchaseOrderItems _doOrderItem in lstPurchaseOrderItems)
                {
                    _OrderItems.Add(new VMPurchaseOrderItemsPurchased().InjectFrom(_doOrderItem));
                }
            }
            return eReturnCode;
        }
    }
}

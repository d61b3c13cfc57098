/*
 * Purchase orders and goods received notes (GRNs) are built here as batches of entity changes and
 * then committed in one transaction. Each public method reads what it needs through m_DbContext
 * and collects header, item, tax, inventory and ledger rows in a DbEntityList. It then passes that
 * list once to SaveUpdateTransaction, so no row is written unless the whole batch is.
 * CreateCopyOfPurchaseOrder clones an order, SaveUpdateGRN and PostGRN work out which item rows to
 * insert, update or delete, and the Returns methods write and read purchase returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : ElteRio.Common.CDisposable, ILinkedPOS, ElteRio.LinkedPOS.IntegrationKit.IElteRio
    {
        /// <summary>
        /// Makes a new NEW-status purchase order from a stored one. The stored header and its items
        /// are reloaded by PurchaseOrderIdPK, so only the key of the argument is used. An order
        /// with no items gives FailedGetOperation. _CopyOfPurchaseOrder is set only after the
        /// transaction succeeds.
        /// </summary>
        public enReturnCode CreateCopyOfPurchaseOrder(VMPurchaseOrders _PurchaseOrder,
            ref VMPurchaseOrders _CopyOfPurchaseOrder)
        {
            enReturnCode _RetCode = enReturnCode.Success;

            if (_PurchaseOrder == null)
            {
                return _RetCode = enReturnCode.InValidDataPassed;
            }

            PurchaseOrders _PO = null;

            // Both a failed lookup and a successful lookup that finds nothing stop the copy before
            // any number is taken or row is queued.
            _RetCode = this.m_DbContext.GetPurchaseOrder(this.m_RequestContext, ref _PO,
                _PurchaseOrder.PurchaseOrderIdPK);
            if (_RetCode != enReturnCode.Success)
            {
                return _RetCode;
            }

            if (_PO == null)
            {
                return _RetCode = enReturnCode.FailedGetOperation;
            }

            List<PurchaseOrderItems> _POItems = null;
            _RetCode = this.m_DbContext.GetPuchaseOrderItems(this.m_RequestContext, _PurchaseOrder.PurchaseOrderIdPK,
                ref _POItems);
            if (_RetCode != enReturnCode.Success)
            {
                return _RetCode;
            }

            if (_POItems == null || _POItems.Count == 0)
            {
                return _RetCode = enReturnCode.FailedGetOperation;
            }

            int _NextPOId = 0;
            // A new sequence number is taken before anything is saved. Example: if it is 42, the
            // copy gets PurchaseOrderNumber "42" and ReferenceNumber "PO#42".
            _RetCode = GetNextPurchaseOrderId(ref _NextPOId);
            if (_RetCode != enReturnCode.Success)
            {
                return _RetCode;
            }

            DateTime _CurrentDateTime = DateTime.Now;


            var _DbList = new DbEntityList();


            // The header is cloned field by field and given a fresh GUID key, so the source row is
            // left unchanged.
            var _copyOfPO = new ElteRio.LinkedPOS.DbContext.PurchaseOrders().InjectFrom(_PO);
            _copyOfPO.PurchaseOrderIdPK = Guid.NewGuid().ToString();
            _copyOfPO.PurchaseOrderNumber = _NextPOId.ToString();
            _copyOfPO.ReferenceNumber = $"PO#{_NextPOId}";

            // Payment is reset to cash with nothing paid, and the completion fields are cleared,
            // so the copy starts as an open order owned by the current user.
            _copyOfPO.PaymentType = (int)enPaymentMode.CASH;
            _copyOfPO.PaidAmount = new decimal(0);
            _copyOfPO.CreatedOnDateTime = _CurrentDateTime;
            _copyOfPO.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            _copyOfPO.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;

            _copyOfPO.CompletedByUserId = null;
            _copyOfPO.CompletedByUserName = null;
            _copyOfPO.CompletedOnDateTime = null;
            _copyOfPO.PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus.NEW;
            _copyOfPO.PurchaseOrderStatusName = CLocale.GetTextByName("NEW", "New");

            _DbList.Insert(_copyOfPO);


            PurchaseOrderItems _POItem = null;
            foreach (var _item in _POItems)
            {
                // Each item gets its own new key and points at the new header. Without this, the
                // inserts would clash with the source items' keys.
                _POItem = new ElteRio.LinkedPOS.DbContext.PurchaseOrderItems().InjectFrom(_item);
                _POItem.PurchaseOrderItemIdPK = Guid.NewGuid().ToString();
                _POItem.PurchaseOrderIdFK = _copyOfPO.PurchaseOrderIdPK;

                _DbList.Insert(_POItem);
            }


            // The header and all items are inserted in one transaction, so a failure leaves
            // neither the copy nor stray items behind.
            _RetCode = this.m_DbContext.SaveUpdateTransaction(_DbList);
            if (_RetCode == enReturnCode.Success)
            {
                _CopyOfPurchaseOrder = new VMPurchaseOrders().InjectFrom(_copyOfPO);
            }

            return _RetCode;
        }


        /// <summary>
        /// Checks for an order number and a supplier account, then passes the mapped header to
        /// SaveUpdate with entity state Deleted. A null argument returns Failed.
        /// </summary>
        public enReturnCode MarkAsCompeltedOfflinePurchase(VMPurchaseOrders _PurchaseOrder)
        {
            if (_PurchaseOrder == null) return enReturnCode.Failed;
            if (string.IsNullOrWhiteSpace(_PurchaseOrder.PurchaseOrderNumber))
            {
                return enReturnCode.FailedPurchaseNumberIsMissing;
            }

            if (string.IsNullOrWhiteSpace(_PurchaseOrder.PurchasedFromAccountIdFK))
                return enReturnCode.FailedPurchaseAccountIsMissing;
            return m_DbContext.SaveUpdate((new ElteRio.LinkedPOS.DbContext.PurchaseOrders())
                .InjectFrom(_PurchaseOrder), ElteRio.Common.enEntityState.Deleted);
        }


        /// <summary>
        /// Saves a GRN draft. The header is written with the GRN's own Action, and the item rows
        /// are matched against those already stored.
        /// </summary>
        public enReturnCode SaveUpdateGRN(VMPurchaseOrders _GRN)
        {
            enReturnCode _RetCode = enReturnCode.Success;
            DbEntityList _DbList = new DbEntityList();

            // When a number is given, it is rebuilt from the first order that shares this
            // EntrySourceId plus a suffix of the match count plus one. Example: base "42" with two
            // matches becomes "42-3".
            if (!string.IsNullOrWhiteSpace(_GRN.PurchaseOrderNumber))
            {
                PurchaseOrders _grnInDB = null;
                _RetCode = this.m_DbContext.GetFirstOrDefault<PurchaseOrders>(ref _grnInDB,
                    new {_GRN.EntrySourceId });
                if (_RetCode != enReturnCode.Success)
                {
                    return _RetCode;
                }

                var _foundList = new List<PurchaseOrders>();
                _RetCode = this.m_DbContext.GetList(ref _foundList, new { _GRN.EntrySourceId });
                if (_RetCode != enReturnCode.Success)
                {
                    return _RetCode;
                }

                if (_foundList?.Count > 0)
                {
                    _GRN.PurchaseOrderNumber = _grnInDB.PurchaseOrderNumber + "-" + (_foundList?.Count + 1);
                }
                else
                {
                    _GRN.PurchaseOrderNumber = _grnInDB.PurchaseOrderNumber + "-1";
                }
            }

            _DbList.Add(new ElteRio.LinkedPOS.DbContext.PurchaseOrders().InjectFrom(_GRN), _GRN.Action);
            // For a new GRN, every supplied item is tied to the header key and inserted.
            if (_GRN.Action == enAction.Add) //Insert Items
            {
                if (_GRN.OrderItems?.Count > 0)
                {
                    foreach (var _POItem in _GRN.OrderItems)
                    {
                        _POItem.PurchaseOrderIdFK = _GRN.PurchaseOrderIdPK;
                        _DbList.Insert(new ElteRio.LinkedPOS.DbContext.PurchaseOrderItems().InjectFrom(_POItem));
                    }
                }
            }
            else //EditChanges
            {
                // The status returned by this item lookup is not checked. A null or empty result
                // means no stored items are deleted.
                List<PurchaseOrderItems> _purchasedItemInDb = null;
                this.m_DbContext.GetPuchaseOrderItems(this.m_RequestContext, _GRN.PurchaseOrderIdPK,
                    ref _purchasedItemInDb);

                if (_purchasedItemInDb?.Count > 0)
                {
                    VMPurchaseOrderItemsPurchased _tempPOItem = null;
                    // A stored item that is still in the incoming list (keys compared without
                    // regard to case) is marked Edit. A stored item missing from it is queued for
                    // deletion.
                    foreach (var _doPurchaseOrderItem in _purchasedItemInDb)
                    {
                        _tempPOItem = _GRN.OrderItems?
                            .FirstOrDefault(itm => string.Compare(itm.PurchaseOrderItemIdPK,
                                                       _doPurchaseOrderItem.PurchaseOrderItemIdPK,
                                                       StringComparison.OrdinalIgnoreCase) ==
                                                   0);
                        if (_tempPOItem != null)
                        {
                            _tempPOItem.Action = enAction.Edit;
                        }
                        else
                        {
                            _DbList.Delete(_doPurchaseOrderItem);
                        }
                    }
                }

                // Items marked Add are inserted. Every other Action, including those just set to
                // Edit, becomes an update.
                if (_GRN.OrderItems?.Count > 0)
                {
                    foreach (var _POItem in _GRN.OrderItems)
                    {
                        if (_POItem.Action == enAction.Add)
                        {
                            _DbList.Insert(new ElteRio.LinkedPOS.DbContext.PurchaseOrderItems().InjectFrom(_POItem));
                        }
                        else
                        {
                            _DbList.Update(new ElteRio.LinkedPOS.DbContext.PurchaseOrderItems().InjectFrom(_POItem));
                        }
                    }
                }
            }

            _RetCode = this.m_DbContext.SaveUpdateTransaction(_DbList);
            return _RetCode;
        }


        /// <summary>
        /// Completes a GRN. It validates the input, stamps user, office, payment and status,
        /// reconciles item rows, and adds tax, inventory and ledger rows, all in one transaction.
        /// OrderItems and PaymentInfo must be non-null.
        /// </summary>
        public enReturnCode PostGRN(VMPurchaseOrders _GRN)
        {
            enReturnCode _RetCode = enReturnCode.Success;

            if (_GRN == null)
            {
                return _RetCode = enReturnCode.Failed;
            }

            if (string.IsNullOrWhiteSpace(_GRN.PurchaseOrderNumber))
            {
                return _RetCode = enReturnCode.FailedPurchaseNumberIsMissing;
            }

            if (string.IsNullOrWhiteSpace(_GRN.PurchasedFromAccountIdFK))
            {
                return _RetCode = enReturnCode.FailedPurchaseAccountIsMissing;
            }

            //Check item's purchased quantity
            foreach (var itm in _GRN.OrderItems)
            {
                // A single item with zero or negative quantity rejects the whole GRN before
                // anything is logged or queued.
                if (itm.PurchasedQuantity <= 0)
                {
                    return _RetCode = enReturnCode.FailedItemQuantityIsInvalid;
                }
            }

            // Logs the current call stack and the mapped header as JSON.
            CLoggingHelper.INSTANCE.Write($@"Stack Trace : {Environment.StackTrace}");
            CLoggingHelper.INSTANCE.Write(
                $"Type : {_GRN.GetType()?.ToString()}, [{Newtonsoft.Json.JsonConvert.SerializeObject(new ElteRio.LinkedPOS.DbContext.PurchaseOrders().InjectFrom(_GRN))}]");

            DateTime _currentDateTime = Common.CDT.GetCurrentDateTime();
            DbEntityList _DbList = new DbEntityList();
            _GRN.OrderTypeIdFK = (int) (enOrderType.GRN);

            // Creator fields are filled only for Add or Completed, and only if either the creator
            // id or name is blank, so an existing creator is kept.
            if (_GRN.Action == enAction.Add || _GRN.Action == enAction.Completed)
            {
                if (string.IsNullOrWhiteSpace(_GRN.CreatedByUserId) ||
                    string.IsNullOrWhiteSpace(_GRN.CreatedByUserName))
                {
                    _GRN.CreatedOnDateTime = _currentDateTime;
                    _GRN.CreatedByUserProfileId = CurrentUser.UserId;
                    _GRN.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                    _GRN.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
                }
            }

            // The completion stamp is always overwritten with the current time and user.
            _GRN.CompletedOnDateTime = _currentDateTime;
            _GRN.CompletedByUserProfileId = CurrentUser.UserId;
            _GRN.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            _GRN.CompletedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            // An office value of 0 or below -1 falls back to the default office. -1 and positive
            // values are kept. Example: 0 gives DefaultOffice, 5 stays 5.
            _GRN.OfficeIdFK = CurrentUser.CurrentOffice < -1 || CurrentUser.CurrentOffice == 0
                ? IntegrationKit.POSConstants.DefaultOffice.OfficeIdPK
                : CurrentUser.CurrentOffice;

            // Payment type and paid amount come from PaymentInfo, so that value must be set before
            // this call.
            _GRN.PaymentType = _GRN.PaymentInfo.PaymentMode;
            _GRN.PaidAmount = _GRN.PaymentInfo.SettledAmount;
            _GRN.PurchaseOrderStatusIdFK = (int?) (enPurchaseOrderStatus.GRNCOMPLETED);

            // The same numbering as SaveUpdateGRN. Example: base "42" with no other matches
            // becomes "42-1".
            if (!string.IsNullOrWhiteSpace(_GRN.PurchaseOrderNumber))
            {
                PurchaseOrders _grnInDB = null;
                _RetCode = this.m_DbContext.GetFirstOrDefault<PurchaseOrders>(ref _grnInDB,
                    new {_GRN.EntrySourceId});
                if (_RetCode != enReturnCode.Success)
                {
                    return _RetCode;
                }

                var _foundList = new List<PurchaseOrders>();
                _RetCode = this.m_DbContext.GetList(ref _foundList, new {_GRN.EntrySourceId});
                if (_RetCode != enReturnCode.Success)
                {
                    return _RetCode;
                }

                if (_foundList?.Count > 0)
                {
                    _GRN.PurchaseOrderNumber = _grnInDB.PurchaseOrderNumber + "-" + (_foundList?.Count + 1);
                }
                else
                {
                    _GRN.PurchaseOrderNumber = _grnInDB.PurchaseOrderNumber + "-1";
                }
            }

            _DbList.Add(new ElteRio.LinkedPOS.DbContext.PurchaseOrders().InjectFrom(_GRN), _GRN.Action);

            // Stored items are read before reconciliation. The Completed branch below also uses
            // them. The lookup's status is ignored.
            List<PurchaseOrderItems> _purchasedItemInDb = null;
            this.m_DbContext.GetPuchaseOrderItems(this.m_RequestContext, _GRN.PurchaseOrderIdPK,
                ref _purchasedItemInDb);

            // When the header is not new, every incoming item is first reset to Add, and stored
            // matches are then switched to Edit. After this, items are only Add or Edit, and
            // stored rows that were dropped are deleted.
            if (_GRN.Action != enAction.Add)
            {
                foreach (var _poItem in _GRN.OrderItems)
                {
                    _poItem.Action = enAction.Add;
                }

                if (_purchasedItemInDb?.Count > 0)
                {
                    VMPurchaseOrderItemsPurchased _tempPOItem = null;
                    foreach (var _doPurchaseOrderItem in _purchasedItemInDb)
                    {
                        _tempPOItem = _GRN.OrderItems
                            .FirstOrDefault(oItem => string.Compare(oItem.PurchaseOrderItemIdPK,
                                                         _doPurchaseOrderItem.PurchaseOrderItemIdPK,
                                                         StringComparison.OrdinalIgnoreCase) ==
                                                     0);
                        if (_tempPOItem != null)
                        {
                            _tempPOItem.Action = enAction.Edit;
                        }
                        else
                        {
                            _DbList.Delete(_doPurchaseOrderItem);
                        }
                    }
                }
            }


            foreach (var purchItem in _GRN.OrderItems)
            {
                if (purchItem.PurchasedQuantity > 0)
                {
                    // Completed items appear only when the header Action is Add. They are updated
                    // if the key is already stored and inserted otherwise, including when the
                    // lookup returned null.
                    if (purchItem.Action == enAction.Add)
                    {
                        _DbList.Insert(new PurchaseOrderItems().InjectFrom(purchItem));
                    }
                    else if (purchItem.Action == enAction.Completed)
                    {
                        if (_purchasedItemInDb == null)
                        {
                            _DbList.Insert(new PurchaseOrderItems().InjectFrom(purchItem));
                        }
                        else if (_purchasedItemInDb.Exists(
                            poItm => string.Compare(poItm.PurchaseOrderItemIdPK, purchItem.PurchaseOrderItemIdPK,
                                         StringComparison.OrdinalIgnoreCase) ==
                                     0))
                        {
                            _DbList.Update(new PurchaseOrderItems().InjectFrom(purchItem));
                        }
                        else
                        {
                            _DbList.Insert(new PurchaseOrderItems().InjectFrom(purchItem));
                        }
                    }
                    else
                    {
                        _DbList.Update(new PurchaseOrderItems().InjectFrom(purchItem));
                    }


                    if (purchItem?.AppliedTaxRuleList?.Count > 0)
                    {
                        foreach (var _itmTax in purchItem.AppliedTaxRuleList)
                        {
                            // A new tax row is inserted for every applied rule on every item,
                            // whether the item itself is inserted or updated. The Stopwatch
                            // timestamp gives each row a SequenceNumber that increases in the
                            // order the rows are created.
                            var _taxToSave = new PurchaseOrderItemTaxes
                            {
                                ItemTaxIdPK = Guid.NewGuid().ToString(),
                                SequenceNumber = Stopwatch.GetTimestamp(),
                                PurchaseOrderIdFK = _GRN.PurchaseOrderIdPK,
                                PurchaseOrderItemIdFK = purchItem.PurchaseOrderItemIdPK,
                                TaxDefinitionIdFK = _itmTax.TaxDefinition.TaxDefinitionIdPK,
                                TaxAmount = _itmTax.TaxAmountCalculated,
                                CreatedBy = CurrentUser.UserId,
                                CreatedDate = _currentDateTime
                            };
                            _DbList.Insert(_taxToSave);
                        }
                    }


                    // Inventory entries are added to the same list per item, so they commit or
                    // fail together with the item rows.
                    CInventoryManager.CreatePurchaseEntries(_GRN, purchItem, _DbList);
                }
            }


            // Ledger entries are built once for the whole GRN after all items are processed.
            CAccountingManager.CreatePurchaseLedgerEntries(_GRN, _DbList);

            _RetCode = this.m_DbContext.SaveUpdateTransaction(_DbList);
            return _RetCode;
        }

        #region Returns

        /// <summary>
        /// Records a purchase return with its items, inventory movements and ledger entries. Items
        /// with a returned quantity of 0 or less are skipped.
        /// </summary>
        public enReturnCode PostPurchaseOrderReturn(VMPurchaseOrdersReturned _PurchaseReturn)
        {
            enReturnCode _RetCode = enReturnCode.Success;
            DbEntityList _DbList = new DbEntityList();

            _DbList.Insert(new ElteRio.LinkedPOS.DbContext.PurchaseOrdersReturned()
                .InjectFrom(_PurchaseReturn));

            if (_PurchaseReturn.OrderReturnedItems?.Count > 0)
            {
                foreach (var itm in _PurchaseReturn.OrderReturnedItems)
                {
                    if (itm.ReturnedQuantity <= 0)
                    {
                        continue;
                    }

                    _DbList.Insert(new ElteRio.LinkedPOS.DbContext.PurchaseOrdersReturnedItems().InjectFrom(itm));
                    // If an inventory entry fails, the method returns at once. Nothing has been
                    // saved yet, because rows are only queued until the final transaction.
                    _RetCode = CInventoryManager.CreatePurchaseReturnEntries(_PurchaseReturn, itm, _DbList, Edition);
                    if (_RetCode != enReturnCode.Success)
                    {
                        return _RetCode;
                    }
                }
            }

            // Ledger entries are added after all items, and the whole list is committed together.
            CAccountingManager.CreatePurchaseReturnedLedgerEntries(_PurchaseReturn, _DbList);
            _RetCode = this.m_DbContext.SaveUpdateTransaction(_DbList);

            return _RetCode;
        }

        /// <summary>
        /// Loads a purchase return and its items into a view model. A blank id gives
        /// FailedNullParam.
        /// </summary>
        public enReturnCode GetPurchaseOrderReturned(string _PurchaseOrderReturnedId,
            ref VMPurchaseOrdersReturned _PurchaseOrderReturned)
        {
            enReturnCode _RetCode = enReturnCode.Success;

            if (string.IsNullOrWhiteSpace(_PurchaseOrderReturnedId))
            {
                return _RetCode = enReturnCode.FailedNullParam;
            }

            ElteRio.LinkedPOS.DbContext.PurchaseOrdersReturned _PurchaseReturned = null;
            // The status of this header fetch is what the method returns. If no header is found,
            // _PurchaseOrderReturned is left as passed in.
            _RetCode = this.m_DbContext.GetPurchaseOrderReturns(this.m_RequestContext, _PurchaseOrderReturnedId,
                ref _PurchaseReturned);
            if (_PurchaseReturned != null)
            {
                _PurchaseOrderReturned = new VMPurchaseOrdersReturned().InjectFrom(_PurchaseReturned);

                List<ElteRio.LinkedPOS.DbContext.PurchaseOrdersReturnedItems> _items = null;
                // Items are fetched by the mapped PurchaseOrderIdPK rather than the return id. The
                // status of this fetch is ignored, and a null result just adds no items.
                this.m_DbContext.GetPurchaseOrderReturnItems(this.m_RequestContext,
                    _PurchaseOrderReturned.PurchaseOrderIdPK, ref _items);
                if (_items != null)
                {
                    foreach (var _itm in _items)
                    {
                        _PurchaseOrderReturned.OrderReturnedItems.Add(new VMPurchaseOrdersReturnedItems().InjectFrom(
                            _itm));
                    }
                }
            }

            return _RetCode;
        }

        #endregion
    }
}

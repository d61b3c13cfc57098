/*
 * Records the decisions taken on online orders and reads and writes cash-management data. Accept,
 * confirm and approve each create a new route row with a fresh GUID, an assignee, the decision and
 * the InTransit status. Each then copies that route onto the order, marks the order unread, moves
 * the order-level comment to the route and submits the queued changes in one SaveUpdateTransaction
 * call. Accepting also debits stock and posts general-ledger entries. Denominations are read into
 * a list sorted by id or replaced all at once, and a start-of-day entry is built from a cash read
 * followed by a foreign-currency read.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio, IDisposable
    {
        #region Online Orders

        /// <summary>
        /// Accepts an order for the business it was placed with. The route is assigned to the
        /// order's "for" license, business and user. Beyond the route, order and comment updates,
        /// it queues stock debits for every order item and three or two general-ledger entries.
        /// </summary>
        public enReturnCode SendAcceptedOnlineOrder(VMOrders _Order)
        {
            // Two clocks are used: currentTime from CDT dates the stock and ledger rows, while
            // utcTime stamps the route and order fields.
            DateTime currentTime = CDT.GetCurrentDateTime();
            // Every insert and update below is only collected in ls. Nothing is written until the
            // single SaveUpdateTransaction call at the end.
            DbEntityList ls = new DbEntityList();
            DateTime utcTime = CUtility.GetCurrentUtcDateTime();
            VMOrderRoutes _OrderRoutes = new VMOrderRoutes() { Action = enAction.INSERT };
            VMOrders _NewOrder = _Order;
            // _NewOrder refers to the same object as _Order, so this one assignment gives the
            // route and the order the same new GUID.
            _OrderRoutes.OrderRouteGlobalUniqueId = _NewOrder.OrderRouteGlobalUniqueId = Guid.NewGuid().ToString();
            _OrderRoutes.OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
            _OrderRoutes.AssignedToLicenseId = _Order.OrderForLicenseId;
            _OrderRoutes.AssignedToBusinessName = _Order.OrderForBusinessName;
            _OrderRoutes.AssignedToUserId = _Order.OrderForUserId;
            _OrderRoutes.AssignedToUserName = _Order.OrderForUserName;
            // The CTime fields hold the Ticks of the same utcTime value, so the tick and DateTime
            // forms always describe one instant.
            _OrderRoutes.AssignedOnCTime = utcTime.Ticks;
            _OrderRoutes.AssignedOnDateTime = utcTime;
            _OrderRoutes.OrderDecisionId = (int)enOrderDecision.Accepted;
            _OrderRoutes.OrderDecision = enOrderDecision.Accepted.ToString();
            _OrderRoutes.OrderStatusId = (int)enOrderTransitionStatus.InTransit;
            _OrderRoutes.OrderStatus = enOrderTransitionStatus.InTransit.ToString();
            // The view-model route is copied into a new OrderRoutes entity and queued as an
            // insert. Later changes to _OrderRoutes are not seen by the queued entity.
            ls.Insert(CValueIjector.InjectFrom<OrderRoutes>(new OrderRoutes(), _OrderRoutes));
            _Order.OrderRouteGlobalUniqueId = _OrderRoutes.OrderRouteGlobalUniqueId;
            _Order.AssignedToLicenseId = _OrderRoutes.AssignedToLicenseId;
            _Order.AssignedToBusinessName = _OrderRoutes.AssignedToBusinessName;
            _Order.AssignedToUserId = _OrderRoutes.AssignedToUserId;
            _Order.AssignedToUserName = _OrderRoutes.AssignedToUserName;
            _Order.AssignedOnCTime = _OrderRoutes.AssignedOnCTime;
            _Order.AssignedOnDateTime = _OrderRoutes.AssignedOnDateTime;
            // Completed-by is filled from UserUUID and FullName, while the ledger rows below
            // record UserId.
            _Order.CompletedByUserId = this.CurrentUser.UserUUID;
            _Order.CompletedByUserName = this.CurrentUser.FullName;
            _Order.CompletedOnCTime = utcTime.Ticks;
            _Order.CompletedOnDateTime = utcTime;
            _Order.OrderDecisionId = _OrderRoutes.OrderDecisionId;
            _Order.OrderDecision = _OrderRoutes.OrderDecision;
            _Order.OrderStatusId = _OrderRoutes.OrderStatusId;
            _Order.OrderStatus = _OrderRoutes.OrderStatus;
            _Order.OrderModifiedOnCTime = utcTime.Ticks;
            _Order.OrderModifiedOnDateTime = utcTime;
            // Each decision sets the order back to unread, whatever its earlier read state.
            _Order.MarkAsRead = (int)MarkedAsRead.MarkAsUnRead;
            ls.Update(CValueIjector.InjectFrom<Orders>(new Orders(), _Order));
            // Items are not filtered. An item with AcceptedQuantity 0 still gets stock rows with
            // Debit 0, plus its own update.
            foreach (VMOrderItems _OrderItem in _Order.OrderItems)
            {
                List<ItemsCombo> _ItemsCombos = new List<ItemsCombo>();
                // A non-empty result means the item is a product made of other items, and each
                // of those items is debited instead of the product.
                this.m_DbContext.GetItemsInProduct(this.m_RequestContext, _OrderItem.ItemId, ref _ItemsCombos);
                // Each combo row debits its own item with AcceptedQuantity times the amount per
                // product, as a sale does. For example, AcceptedQuantity 4 of a product holding 2
                // of an item debits 8 of that item.
                if (_ItemsCombos.Count > 0)
                {
                    foreach (var _ItemsCombo in _ItemsCombos)
                    {
                        // A fresh Stopwatch timestamp is taken for each row, so rows queued later
                        // in the loop get larger or equal sequence numbers.
                        long entryNumber = Stopwatch.GetTimestamp();
                        // Only this combo branch rounds the debit, to
                        // CLocale.DigitsAfterDecimalInQuantity places. For example, 1.5 accepted
                        // times 0.333 per product is 0.4995, stored as 0.50 with two digits.
                        LedgerStock _LedgerStock = new LedgerStock()
                        {
                            LedgerStockIdPK = Guid.NewGuid().ToString(),
                            SequenceNumber = entryNumber,
                            ItemIdFK = _ItemsCombo.ItemIdFK,
                            LedgerStockSourceIdFK = _Order.OrderGlobalUniqueId,
                            EntryDescription = "Online Purchase Order",
                            Debit = (decimal?)Math.Round(_OrderItem.AcceptedQuantity * _ItemsCombo.ItemQuantity, CLocale.DigitsAfterDecimalInQuantity),
                            Credit = (decimal)0.0,
                            CreatedDate = currentTime,
                            CreatedBy = this.CurrentUser.UserId,
                            OfficeIdFK = this.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = this.CurrentUser.CurrentSaleDesk
                        };
                        ls.Insert(_LedgerStock);
                    }
                }
                else
                {
                    long entryNumber = Stopwatch.GetTimestamp();
                    // A plain item is debited exactly AcceptedQuantity, unrounded, with Credit 0
                    // and the order GUID as the source.
                    LedgerStock _LedgerStock = new LedgerStock()
                    {
                        LedgerStockIdPK = Guid.NewGuid().ToString(),
                        SequenceNumber = entryNumber,
                        ItemIdFK = _OrderItem.ItemId,
                        LedgerStockSourceIdFK = _Order.OrderGlobalUniqueId,
                        EntryDescription = "Online Purchase Order",
                        Debit = (decimal?)_OrderItem.AcceptedQuantity,
                        Credit = (decimal)0.0,
                        CreatedDate = currentTime,
                        CreatedBy = this.CurrentUser.UserId,
                        OfficeIdFK = this.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = this.CurrentUser.CurrentSaleDesk
                    };
                    ls.Insert(_LedgerStock);
                }
                // The item is saved after its stock rows are queued, carrying whatever
                // AcceptedQuantity the caller set.
                ls.Update(CValueIjector.InjectFrom<OrderItems>(new OrderItems(), _OrderItem));
            }
            #region Ledger General
            // The order's account is credited GrandTotal and debited PaidAmount. With GrandTotal
            // 100 and PaidAmount 40, debits are 40 here plus 100 on inventory, and credits are 100
            // here plus 40 on cash: 140 each. With PaidAmount 0 the cash row is skipped and both
            // sides are 100.
            LedgerGeneral _LedgerAccounting = new LedgerGeneral()
            {
                LedgerIdPK = Guid.NewGuid().ToString(),
                AccountIdFK = _Order.OrderForAccountId,
                PaymentMode = _Order.PaymentType,
                Credit = _Order.GrandTotal,
                Debit = _Order.PaidAmount,
                EntryDescription = "Purchase",
                CreatedBy = this.CurrentUser.UserId,
                CreatedDate = currentTime,
                OfficeIdFK = this.CurrentUser.CurrentOffice <= 0 ? 1 : this.CurrentUser.CurrentOffice
            };
            ls.Insert(_LedgerAccounting);
            // Mobile money and any unlisted payment mode fall through to "Cash Purchase" for this
            // entry. The cash entry below handles mobile money separately.
            LedgerGeneral _LedgerInventory = new LedgerGeneral();
            if (_Order.PaymentType == (int)enPaymentMode.CASH)
                _LedgerInventory.EntryDescription = "Cash Purchase";
            else if (_Order.PaymentType == (int)enPaymentMode.CREDITCARD)
                _LedgerInventory.EntryDescription = "Credit Purchase";
            else if (_Order.PaymentType == (int)enPaymentMode.DEBITCARD)
                _LedgerInventory.EntryDescription = "Debit Purchase";
            else if (_Order.PaymentType == (int)enPaymentMode.CHEQUE)
                _LedgerInventory.EntryDescription = "Cheque Purchase";
            else
                _LedgerInventory.EntryDescription = "Cash Purchase";
            _LedgerInventory.LedgerIdPK = Guid.NewGuid().ToString();
            // The inventory entry always goes to the same constant account, debited the full
            // GrandTotal whatever was paid.
            _LedgerInventory.AccountIdFK = POSConstants.ACCOUNT_Inventories_Rejected_And_Returned_To_Supplier.AccountIdPK;
            _LedgerInventory.PaymentMode = _Order.PaymentType;
            _LedgerInventory.Debit = _Order.GrandTotal;
            _LedgerInventory.Credit = 0;
            _LedgerInventory.CreatedBy = this.CurrentUser.UserId;
            _LedgerInventory.CreatedDate = currentTime;
            // All three general-ledger rows fall back to office 1 when CurrentOffice is zero or
            // negative, for example 0 becomes 1 and 3 stays 3. The stock rows use CurrentOffice as
            // it is.
            _LedgerInventory.OfficeIdFK = this.CurrentUser.CurrentOffice <= 0 ? 1 : this.CurrentUser.CurrentOffice;
            ls.Insert(_LedgerInventory);
            // The payment row exists only when something was paid. A PaidAmount of zero or below
            // adds no row.
            if (_Order.PaidAmount > 0)
            {
                // The payment mode picks both the account and the description. An unlisted mode
                // books to the cash account with the description "Cash".
                LedgerGeneral _LedgerCash = new LedgerGeneral();
                if (_Order.PaymentType == (int)enPaymentMode.CASH)
                {
                    _LedgerCash.EntryDescription = "Cash Purchase";
                    _LedgerCash.AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK;
                }
                else if (_Order.PaymentType == (int)enPaymentMode.CREDITCARD)
                {
                    _LedgerCash.EntryDescription = "Credit Purchase";
                    _LedgerCash.AccountIdFK = POSConstants.ACCOUNT_Credit_Cards.AccountIdPK;
                }
                else if (_Order.PaymentType == (int)enPaymentMode.DEBITCARD)
                {
                    _LedgerCash.EntryDescription = "Debit Purchase";
                    _LedgerCash.AccountIdFK = POSConstants.ACCOUNT_Debit_Cards.AccountIdPK;
                }
                else if (_Order.PaymentType == (int)enPaymentMode.CHEQUE)
                {
                    _LedgerCash.EntryDescription = "Cheque Purchase";
                    _LedgerCash.AccountIdFK = POSConstants.ACCOUNT_Bank_Account.AccountIdPK;

                }
                else if (_Order.PaymentType == (int)enPaymentMode.MOBILEMONEY)
                {
                    _LedgerCash.EntryDescription = "Mobile Money Purchase";
                    _LedgerCash.AccountIdFK = POSConstants.ACCOUNT_Mobile_Money.AccountIdPK;

                }
                else
                {
                    _LedgerCash.EntryDescription = "Cash";
                    _LedgerCash.AccountIdFK = POSConstants.ACCOUNT_Cash.AccountIdPK;
                }
                _LedgerCash.LedgerIdPK = Guid.NewGuid().ToString();
                _LedgerCash.PaymentMode = _Order.PaymentType;
                _LedgerCash.Credit = _Order.PaidAmount;
                _LedgerCash.Debit = 0;
                _LedgerCash.CreatedBy = this.CurrentUser.UserId;
                _LedgerCash.CreatedDate = currentTime;
                _LedgerCash.OfficeIdFK = this.CurrentUser.CurrentOffice <= 0 ? 1 : this.CurrentUser.CurrentOffice;
                ls.Insert(_LedgerCash);
            }
            #endregion
            #region Comments
            // When OrderComments is null, the null-conditional Count gives null, the comparison is
            // false, and the block is skipped.
            if (_Order.OrderComments?.Count > 0)
            {
                // The order-level comment is the first one whose owner id equals its order id,
                // compared case-insensitively. Once it is re-owned by the route, a later decision
                // will not pick the same comment again.
                VMOrderComments _Comments = _Order.OrderComments.FirstOrDefault((VMOrderComments oc) => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (_Comments != null)
                {
                    // The comment now belongs to this route, so it follows the decision instead of
                    // the order.
                    _Comments.CommentOwnerGlobalUniqueId = _OrderRoutes.OrderRouteGlobalUniqueId;
                    ls.Update(CValueIjector.InjectFrom<OrderComments>(new OrderComments(), _Comments));
                }
            }
            #endregion
            // Everything queued above is submitted in one call, and its return code is the
            // method's result.
            return this.m_DbContext.SaveUpdateTransaction(ls);
        }
        /// <summary>
        /// Confirms an order back to its sender. The route is assigned to the order's "by" license,
        /// business and user with decision Confirmed. No stock or ledger rows are queued, only the
        /// route insert and the order and comment updates.
        /// </summary>
        public enReturnCode SendConfirmedOnlineOrder(VMOrders _Order)
        {
            DateTime utcTime = CUtility.GetCurrentUtcDateTime();
            DbEntityList ls = new DbEntityList();
            VMOrderRoutes _OrderRoutes = new VMOrderRoutes() { Action = enAction.INSERT };
            VMOrders _NewOrder = _Order;
            _OrderRoutes.OrderRouteGlobalUniqueId = _NewOrder.OrderRouteGlobalUniqueId = Guid.NewGuid().ToString();
            _OrderRoutes.OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
            // The assignee comes from the OrderBy fields, the opposite side from the accept and
            // approve methods.
            _OrderRoutes.AssignedToLicenseId = _Order.OrderByLicenseId;
            _OrderRoutes.AssignedToBusinessName = _Order.OrderByBusinessName;
            _OrderRoutes.AssignedToUserId = _Order.OrderByUserId;
            _OrderRoutes.AssignedToUserName = _Order.OrderByUserName;
            _OrderRoutes.AssignedOnCTime = utcTime.Ticks;
            _OrderRoutes.AssignedOnDateTime = utcTime;
            _OrderRoutes.OrderDecisionId = (int)enOrderDecision.Confirmed;
            _OrderRoutes.OrderDecision = enOrderDecision.Confirmed.ToString();
            _OrderRoutes.OrderStatusId = (int)enOrderTransitionStatus.InTransit;
            _OrderRoutes.OrderStatus = enOrderTransitionStatus.InTransit.ToString();
            ls.Insert(CValueIjector.InjectFrom<OrderRoutes>(new OrderRoutes(), _OrderRoutes));
            _Order.OrderRouteGlobalUniqueId = _OrderRoutes.OrderRouteGlobalUniqueId;
            _Order.AssignedToLicenseId = _OrderRoutes.AssignedToLicenseId;
            _Order.AssignedToBusinessName = _OrderRoutes.AssignedToBusinessName;
            _Order.AssignedToUserId = _OrderRoutes.AssignedToUserId;
            _Order.AssignedToUserName = _OrderRoutes.AssignedToUserName;
            _Order.AssignedOnCTime = _OrderRoutes.AssignedOnCTime;
            _Order.AssignedOnDateTime = _OrderRoutes.AssignedOnDateTime;
            _Order.CompletedByUserId = this.CurrentUser.UserUUID;
            _Order.CompletedByUserName = this.CurrentUser.FullName;
            _Order.CompletedOnCTime = utcTime.Ticks;
            _Order.CompletedOnDateTime = utcTime;
            _Order.OrderDecisionId = _OrderRoutes.OrderDecisionId;
            _Order.OrderDecision = _OrderRoutes.OrderDecision;
            _Order.OrderStatusId = _OrderRoutes.OrderStatusId;
            _Order.OrderStatus = _OrderRoutes.OrderStatus;
            _Order.OrderModifiedOnCTime = utcTime.Ticks;
            _Order.OrderModifiedOnDateTime = utcTime;
            _Order.MarkAsRead = (int)MarkedAsRead.MarkAsUnRead;
            // The order row carries the new route id, assignee, decision, status and unread flag,
            // with timestamps from the same utcTime.
            ls.Update(CValueIjector.InjectFrom<Orders>(new Orders(), _Order));
            #region Comments
            if (_Order.OrderComments?.Count > 0)
            {
                // This uses the same order-level comment match as the accept method, moving at
                // most one comment to the new route.
                VMOrderComments _Comments = _Order.OrderComments.FirstOrDefault((VMOrderComments oc) => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (_Comments != null)
                {
                    _Comments.CommentOwnerGlobalUniqueId = _OrderRoutes.OrderRouteGlobalUniqueId;
                    ls.Update(CValueIjector.InjectFrom<OrderComments>(new OrderComments(), _Comments));
                }
            }
            #endregion
            // The route insert, order update and optional comment update go in one
            // SaveUpdateTransaction call.
            return this.m_DbContext.SaveUpdateTransaction(ls);
        }
        /// <summary>
        /// Approves an order toward the business it is for. The route is assigned to the order's
        /// "for" fields with decision Approved. Like confirmation, it queues no stock or ledger
        /// rows.
        /// </summary>
        public enReturnCode SendApprovedOnlineOrder(VMOrders _Order)
        {
            DbEntityList ls = new DbEntityList();
            DateTime utcTime = CUtility.GetCurrentUtcDateTime();
            VMOrderRoutes _OrderRoutes = new VMOrderRoutes() { Action = enAction.INSERT };
            VMOrders _NewOrder = _Order;
            _OrderRoutes.OrderRouteGlobalUniqueId = _NewOrder.OrderRouteGlobalUniqueId = Guid.NewGuid().ToString();
            _OrderRoutes.OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
            _OrderRoutes.AssignedToLicenseId = _Order.OrderForLicenseId;
            _OrderRoutes.AssignedToBusinessName = _Order.OrderForBusinessName;
            _OrderRoutes.AssignedToUserId = _Order.OrderForUserId;
            _OrderRoutes.AssignedToUserName = _Order.OrderForUserName;
            _OrderRoutes.AssignedOnCTime = utcTime.Ticks;
            _OrderRoutes.AssignedOnDateTime = utcTime;
            _OrderRoutes.OrderDecisionId = (int)enOrderDecision.Approved;
            _OrderRoutes.OrderDecision = enOrderDecision.Approved.ToString();
            _OrderRoutes.OrderStatusId = (int)enOrderTransitionStatus.InTransit;
            _OrderRoutes.OrderStatus = enOrderTransitionStatus.InTransit.ToString();
            // The route is queued through Add with enAction.INSERT rather than Insert, the same
            // form SaveCurrencyDenominations uses.
            ls.Add(CValueIjector.InjectFrom<OrderRoutes>(new OrderRoutes(), _OrderRoutes), enAction.INSERT);
            _Order.OrderRouteGlobalUniqueId = _OrderRoutes.OrderRouteGlobalUniqueId;
            _Order.AssignedToLicenseId = _OrderRoutes.AssignedToLicenseId;
            _Order.AssignedToBusinessName = _OrderRoutes.AssignedToBusinessName;
            _Order.AssignedToUserId = _OrderRoutes.AssignedToUserId;
            _Order.AssignedToUserName = _OrderRoutes.AssignedToUserName;
            _Order.AssignedOnCTime = _OrderRoutes.AssignedOnCTime;
            _Order.AssignedOnDateTime = _OrderRoutes.AssignedOnDateTime;
            _Order.CompletedByUserId = this.CurrentUser.UserUUID;
            _Order.CompletedByUserName = this.CurrentUser.FullName;
            _Order.CompletedOnCTime = utcTime.Ticks;
            _Order.CompletedOnDateTime = utcTime;
            _Order.OrderDecisionId = _OrderRoutes.OrderDecisionId;
            _Order.OrderDecision = _OrderRoutes.OrderDecision;
            _Order.OrderStatusId = _OrderRoutes.OrderStatusId;
            _Order.OrderStatus = _OrderRoutes.OrderStatus;
            _Order.OrderModifiedOnCTime = utcTime.Ticks;
            _Order.OrderModifiedOnDateTime = utcTime;
            _Order.MarkAsRead = (int)MarkedAsRead.MarkAsUnRead;
            ls.Update(CValueIjector.InjectFrom<Orders>(new Orders(), _Order));
            #region Comments
            if (_Order.OrderComments?.Count > 0)
            {
                VMOrderComments _Comments = _Order.OrderComments.FirstOrDefault((VMOrderComments oc) => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (_Comments != null)
                {
                    _Comments.CommentOwnerGlobalUniqueId = _OrderRoutes.OrderRouteGlobalUniqueId;
                    ls.Update(CValueIjector.InjectFrom<OrderComments>(new OrderComments(), _Comments));
                }
            }
            #endregion
            // The queued route, order and optional comment changes are submitted together, and the
            // return code is passed back.
            return this.m_DbContext.SaveUpdateTransaction(ls);
        }

        #region My / Customer Orders
        /// <summary>
        /// The count is taken for the license of the running installation, read from
        /// CLicenseInfo.INSTANCE. The result is written through the ref argument.
        /// </summary>
        public enReturnCode GetUnreadMyOrdersCount(ref int _OrderCount)
        {
            return this.m_DbContext.GetUnreadMyOrdersCount(ref _OrderCount, CLicenseInfo.INSTANCE.LicenseId);
        }

        /// <summary>
        /// Same as the my-orders count, but uses the customer-orders query for the running license.
        /// </summary>
        public enReturnCode GetUnreadCustomerOrdersCount(ref int _OrderCount)
        {
            return this.m_DbContext.GetUnreadCustomerOrdersCount(ref _OrderCount, CLicenseInfo.INSTANCE.LicenseId);
        }

        /// <summary>
        /// Forwards the order GUID unchanged and returns the database layer's code.
        /// </summary>
        public enReturnCode SetUnreadOrderAsRead(string _OrderGUID)
        {
            return this.m_DbContext.SetUnreadOrderAsRead(_OrderGUID);
        }

        #endregion
        #endregion
        #region Cash Management
        /// <summary>
        /// Builds a list of denominations keyed by DenominationId, so entries come back in
        /// ascending id order.
        /// </summary>
        public enReturnCode GetCurrencyDenominations(ref SortedList<int, VMAccountingCurrencyDenomination> vmCurrencyDenominations)
        {
            enReturnCode processResult = enReturnCode.Success;
            // The caller's list is replaced before the read, so a failed or empty read leaves an
            // empty list rather than null.
            vmCurrencyDenominations = new SortedList<int, VMAccountingCurrencyDenomination>();
            List<AccountingCurrencyDenomination> _CurrencyDenominations = null;

            processResult = this.m_DbContext.GetCurrencyDenominations(ref _CurrencyDenominations);
            // Rows are mapped only when the read succeeded and returned a list. The read's code is
            // returned either way.
            if ((processResult == enReturnCode.Success) && (_CurrencyDenominations != null))
            {
                foreach (AccountingCurrencyDenomination _CurrencyDenmation in _CurrencyDenominations)
                {
                    // SortedList.Add throws ArgumentException on a repeated key, so two rows
                    // sharing a DenominationId would stop the mapping.
                    vmCurrencyDenominations.Add(_CurrencyDenmation.DenominationId, CValueIjector.InjectFrom<VMAccountingCurrencyDenomination>(new VMAccountingCurrencyDenomination(), _CurrencyDenmation));
                }
            }
            return processResult;
        }

        /// <summary>
        /// Replaces all stored denominations with the given set. Every existing row is queued for
        /// deletion and every entry is queued for insertion. For example, stored ids {1,2,3} and
        /// input {2,5} give three deletes and two inserts.
        /// </summary>
        public enReturnCode SaveCurrencyDenominations(SortedList<int, VMAccountingCurrencyDenomination> vmCurrencyDenominations)
        {
            DbEntityList ls = new DbEntityList();
            List<AccountingCurrencyDenomination> _CurrencyDenominations = null;
            // The read's return code is ignored. If it yields null or no rows, nothing is deleted
            // and only inserts are queued.
            this.m_DbContext.GetCurrencyDenominations(ref _CurrencyDenominations);
            if (_CurrencyDenominations?.Count > 0)
            {
                foreach (AccountingCurrencyDenomination _CurrencyDenmation in _CurrencyDenominations)
                {
                    ls.Add(_CurrencyDenmation, enAction.DELETE);
                }
            }
            // A null or empty input queues no inserts, so the save leaves no denominations stored.
            if (vmCurrencyDenominations?.Count > 0)
            {
                foreach (int denominationId in vmCurrencyDenominations.Keys)
                {
                    // Only the key and AccountingValue are carried into the new row. Other
                    // view-model fields are not saved.
                    ls.Add(new AccountingCurrencyDenomination()
                    {
                        DenominationId = denominationId,
                        AccountingValue = vmCurrencyDenominations[denominationId].AccountingValue
                    }, enAction.INSERT);
                }
            }
            // Deletes and inserts go together in one SaveUpdateTransaction call.
            return this.m_DbContext.SaveUpdateTransaction(ls);
        }

        /// <summary>
        /// Fills a start-of-day view model from two reads: the local cash entry with its
        /// denomination rows, then the foreign-currency rows for the same id.
        /// </summary>
        public enReturnCode GetRegisterStartOfDayEntry(string StartEndOfDayId, ref VMAccountingStartOfDay vmStartOfDay)
        {
            enReturnCode processResult = enReturnCode.Success;
            AccountingStartEndOfDay _StartEndOfDay = null;
            List<AccountingStartEndOfDayCash> _StartEndOfDayCash = null;
            List<AccountingFXStartEndOfDayCash> _StartEndOfDayFxCash = null;

            // The first read fills both the header and its cash rows. A fresh view model is built
            // only when the header is found.
            processResult = this.m_DbContext.GetRegisterStartOfDayEntry(StartEndOfDayId, ref _StartEndOfDay, ref _StartEndOfDayCash);
            if ((processResult == enReturnCode.Success) && (_StartEndOfDay != null))
            {
                // vmStartOfDay is replaced here. The cash rows are then appended to its
                // Denominations list.
                vmStartOfDay = CValueIjector.InjectFrom<VMAccountingStartOfDay>(new VMAccountingStartOfDay(), _StartEndOfDay);
                if (_StartEndOfDayCash?.Count > 0)
                {
                    foreach (AccountingStartEndOfDayCash _StartEndOfDayCashItem in _StartEndOfDayCash)
                    {
                        vmStartOfDay.Denominations.Add(CValueIjector.InjectFrom<VMAccountingStartEndOfDayCash>(new VMAccountingStartEndOfDayCash(), _StartEndOfDayCashItem));
                    }
                }
            }
            // The second read reuses _StartEndOfDay and overwrites processResult. FX rows are
            // added only when it succeeds and returns at least one row.
            processResult = this.m_DbContext.GetRegisterFxStartOfDayEntry(StartEndOfDayId, ref _StartEndOfDay, ref _StartEndOfDayFxCash);
            if ((processResult == enReturnCode.Success) && (_StartEndOfDay != null) && (_StartEndOfDayFxCash?.Count > 0))
            {
                foreach (AccountingFXStartEndOfDayCash _StartEndOfDayFxCashItem in _StartEndOfDayFxCash)
                {
                    vmStartOfDay.FxDenominations.Add(CValueIjector.InjectFrom<VMAccountingFXStartEndOfDayCash>(new VMAccountingFXStartEndOfDayCash(), _StartEndOfDayFxCashItem));
                }
            }
            // The returned code is the one from the foreign-currency read. The first read's code
            // is no longer held at this point.
            return processResult;
        }
        #endregion
    }
}

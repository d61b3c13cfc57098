/*
 * Both methods record the end of an online order's workflow. SendDeliveredOnlineOrder turns a
 * delivered order into a sale invoice. It builds an invoice number, then writes the sale order,
 * its items, inventory entries, item and order discounts and taxes, ledger entries, an approved
 * route and the updated order through one transaction on a new CDbContext.
 * SendAcceptedApprovedOnlineOrder adds an accepted route, updates the order, and writes a
 * completed purchase order with its items, inventory and ledger entries and accepted quantities.
 * It collects all of these in a DbEntityList and saves them with one SaveUpdateTransaction call.
 * Both methods stamp everything with one timestamp and the current user, and both move the order's
 * self-owned comment onto the new route.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Data;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ShopifySharp;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable,
      ILinkedPOS,
      IElteRio
    {
        /// <summary>
        /// Record a delivered online order as a sale invoice
        /// </summary>
        /// <param name="_Order"></param>
        /// <param name="_SaleOrder"></param>
        /// <returns></returns>
        public enReturnCode SendDeliveredOnlineOrder(VMOrders _Order, VMSaleOrder _SaleOrder)
        {
            // rc starts as Success. Every failing step below either returns its own code at once
            // or overwrites rc in the catch.
            enReturnCode rc = enReturnCode.Success;
            // This single timestamp feeds the invoice number and every Created, Modified, Assigned
            // and Completed field, so all rows written here agree on the time.
            DateTime dtNow = CDT.GetCurrentDateTime ();

            int nonOnlineOrderCounter = 0;
            // Counter 27 is read through the shared m_DbContext, apart from the transaction opened
            // below. Its value becomes the last eight digits of the invoice number.
            m_DbContext.GetNextCounter(27, ref nonOnlineOrderCounter);
            // The fields are the two-digit year, two-digit month and day, three-digit office,
            // three-digit desk and eight-digit counter. For month 3, day 7, office 5, desk 2 and
            // counter 41, the text after the year digits is 0307005002 followed by 00000041. A
            // value wider than its pad widens the string rather than being cut.
            string strInvoiceNumber = "{0}{1:00}{2:00}{3:000}{4:000}{5:00000000}";

            object[] args = new object[6];
            // Substring(2) keeps the last two digits of a four-digit year.
            args[0] = dtNow.Year.ToString().Substring(2); // year
            args[1] = dtNow.Month; // month
            args[2] = dtNow.Day; // date
            args[3] = CurrentUser.CurrentOffice; // which branch
            // The absolute value keeps a minus sign out of the invoice number for a negative desk
            // id. The sale order itself still stores the raw desk id.
            args[4] = Math.Abs(CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk); // which sales desk
            //the value from the SaleOrderViewCASHIER is less that current count in DB, so mus use db's
            args[5] = nonOnlineOrderCounter; // which count for the day

            // All six args are placed into the pattern above to give the final invoice number.
            string strSaleOrderInvoiceNumber =  string.Format(strInvoiceNumber, args);

            // A fresh CDbContext, separate from m_DbContext, carries the transaction. The using
            // block disposes it after the finally block has closed the transaction.
            using (CDbContext dbContext = new CDbContext ())
            {
                try
                {
                    // If the transaction cannot be opened, its code is returned at once; the
                    // finally block still runs CloseTransactionDbContext.
                    rc = dbContext.OpenTransactionDbContext();
                    if (rc != enReturnCode.Success)
                        return rc;

                    //submit sales order
                    _SaleOrder.SaleOrderIdPK = _Order.OrderGlobalUniqueId;//saleOrderGlobal
                    // The outstanding balance is derived rather than taken from the caller: a
                    // grand total of 100 with 40 paid gives 60 unpaid.
                    _SaleOrder.UnpaidUnsettled = _SaleOrder.GrandTotal - _SaleOrder.PaidSettled;
                    // The sale is stored with order type OFFLINE and status OPEN below, like a
                    // counter sale, even though it comes from an online order.
                    _SaleOrder.OrderTypeIdFK = (int)enOrderType.OFFLINE;
                    _SaleOrder.InvoiceNumber = strSaleOrderInvoiceNumber;


                    _SaleOrder.CreatedDate = dtNow;
                    _SaleOrder.ModifiedDate = dtNow;
                    _SaleOrder.CreatedBy = CurrentUser.UserId;
                    _SaleOrder.ModifiedBy = CurrentUser.UserId;
                    _SaleOrder.OfficeIdFK = CurrentUser.CurrentOffice;
                    _SaleOrder.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
                    // This ties the invoice to the start/end-of-day session currently held in the
                    // runtime settings.
                    _SaleOrder.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
                    _SaleOrder.SaleOrderStatusIdFK = (int)enSaleOrderStatus.OPEN;
                    SaleOrders saleOrder  = CValueIjector.InjectFrom<SaleOrders>(new SaleOrders(), _SaleOrder);

                    // Rows are gathered in the transaction context's DbEntityCollection ahead of
                    // the SaveTransactionDbContext call at the end.
                    dbContext.DbEntityCollection.Insert(saleOrder);

                    foreach (VMSaleOrderItemSold soldItem in _SaleOrder.SoldItems)
                    {
                        // Inventory entries are made for each sold item before its row. A failure
                        // returns that code at once, skipping the save, while finally still closes
                        // the transaction.
                        rc = CInventoryManager.CreateSaleOrderEntries(dbContext, _SaleOrder, soldItem, dbContext.DbEntityCollection, Edition);
                        if (rc != enReturnCode.Success)
                            return rc;

                        SaleOrderItems saleItem = new SaleOrderItems();
                        // The empty instance created above is replaced by the injected one.
                        saleItem = CValueIjector.InjectFrom<SaleOrderItems> (new SaleOrderItems(), (object) soldItem);
                        dbContext.DbEntityCollection.Insert(saleItem);

                        //save discounts associated with this item

                        if (soldItem.AppliedDiscountRuleList != null && soldItem.AppliedDiscountRuleList.Count > 0)
                        {
                            foreach (VMDiscountDefinitionSold discountSold in soldItem.AppliedDiscountRuleList)
                            {
                                SaleOrderItemDiscounts discountEntry = new SaleOrderItemDiscounts();
                                // Each row gets a new GUID key. Stopwatch.GetTimestamp supplies a
                                // high-resolution tick count, which increases between rows made in
                                // this process and so gives a creation order.
                                discountEntry.ItemDiscountIdPK = Guid.NewGuid().ToString();

                                discountEntry.SequenceNumber = Stopwatch.GetTimestamp();
                                discountEntry.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                                // The link uses soldItem.SaleOrderItemIdPK as it arrives, since
                                // this method never assigns it, so the caller must have set it.
                                discountEntry.ItemIdFK = soldItem.SaleOrderItemIdPK;
                                discountEntry.DiscountDefinitionIdFK = discountSold.DiscountDefinition.DiscountDefinitionIdPK;
                                // The stored amount is the calculated unit discount; nothing here
                                // multiplies it by a quantity.
                                discountEntry.DiscountAmount = discountSold.UnitDiscountAmountCalculated;

                                discountEntry.CreatedBy = CurrentUser.UserId;
                                discountEntry.CreatedDate = dtNow;
                                dbContext.DbEntityCollection.Insert(discountEntry);

                            }
                        }

                        //save taxes associated with this item
                        if (soldItem.AppliedTaxRuleList != null && soldItem.AppliedTaxRuleList.Count > 0)
                        {
                            foreach (VMTaxDefinitionSold taxSold in soldItem.AppliedTaxRuleList)
                            {
                                SaleOrderItemTaxes taxEntry = new SaleOrderItemTaxes();
                                taxEntry.ItemTaxIdPK = Guid.NewGuid().ToString();
                                taxEntry.SequenceNumber = Stopwatch.GetTimestamp();
                                taxEntry.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                                taxEntry.ItemIdFK = soldItem.SaleOrderItemIdPK;
                                taxEntry.TaxDefinitionIdFK = taxSold.TaxDefinition.TaxDefinitionIdPK;
                                taxEntry.TaxAmount = taxSold.UnitTaxAmountCalculated;

                                taxEntry.CreatedBy = CurrentUser.UserId;
                                taxEntry.CreatedDate = dtNow;
                                dbContext.DbEntityCollection.Insert(taxEntry);
                            }
                        }
                        // rc was last set by CreateSaleOrderEntries and already checked, so this
                        // test repeats that result.
                        if (rc != enReturnCode.Success)
                            return rc;
                    }

                    //save discounts associated with this sale order
                    if (_SaleOrder.AppliedInvoiceDiscountRuleList != null && _SaleOrder.AppliedInvoiceDiscountRuleList.Count > 0)
                    {
                        // Invoice-level discounts are tied only to the sale order, with no item
                        // id.
                        foreach (VMDiscountDefinitionSold discountSold in _SaleOrder.AppliedInvoiceDiscountRuleList)
                        {
                            SaleOrderDiscounts discountEntry = new SaleOrderDiscounts();
                            
                            discountEntry.SaleOrderDiscountIdPK = Guid.NewGuid().ToString();
                            discountEntry.SequenceNumber = Stopwatch.GetTimestamp();
                            discountEntry.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                            discountEntry.DiscountDefinitionIdFK = discountSold.DiscountDefinition.DiscountDefinitionIdPK;
                            discountEntry.DiscountAmount = discountSold.UnitDiscountAmountCalculated;

                            discountEntry.CreatedBy = CurrentUser.UserId;
                            discountEntry.CreatedDate = dtNow;
                            dbContext.DbEntityCollection.Insert(discountEntry);
                        }
                    }

                    //save discounts associated with this sale order from this customer as well
                    if (_SaleOrder.AppliedCustomerDiscountRuleList != null && _SaleOrder.AppliedCustomerDiscountRuleList.Count > 0)
                    {
                        // Customer discounts go into the same SaleOrderDiscounts rows as invoice
                        // discounts, and no field set here tells the two apart.
                        foreach (VMDiscountDefinitionSold discountSold in _SaleOrder.AppliedCustomerDiscountRuleList)
                        {
                            SaleOrderDiscounts discountEntry = new SaleOrderDiscounts();
                            
                            discountEntry.SaleOrderDiscountIdPK = Guid.NewGuid().ToString();
                            discountEntry.SequenceNumber = Stopwatch.GetTimestamp();
                            discountEntry.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                            discountEntry.DiscountDefinitionIdFK = discountSold.DiscountDefinition.DiscountDefinitionIdPK;
                            discountEntry.DiscountAmount = discountSold.UnitDiscountAmountCalculated;

                            discountEntry.CreatedBy = CurrentUser.UserId;
                            discountEntry.CreatedDate = dtNow;
                            dbContext.DbEntityCollection.Insert(discountEntry);
                        }
                    }

                    //save taxes associated with this order
                    if (_SaleOrder.AppliedInvoiceTaxRuleList != null && _SaleOrder.AppliedInvoiceTaxRuleList.Count > 0)
                    {
                        // Order-level taxes, like invoice discounts, carry the sale order id but
                        // no item id.
                        foreach (VMTaxDefinitionSold taxSold in _SaleOrder.AppliedInvoiceTaxRuleList)
                        {
                            SaleOrderTaxes taxEntry = new SaleOrderTaxes();
                            taxEntry.SaleOrderTaxIdPK = Guid.NewGuid().ToString();
                            taxEntry.SequenceNumber = Stopwatch.GetTimestamp();
                            taxEntry.SaleOrderIdFK = _SaleOrder.SaleOrderIdPK;
                            taxEntry.TaxDefinitionIdFK = taxSold.TaxDefinition.TaxDefinitionIdPK;
                            taxEntry.TaxAmount = taxSold.UnitTaxAmountCalculated;

                            taxEntry.CreatedBy = CurrentUser.UserId;
                            taxEntry.CreatedDate = dtNow;
                            dbContext.DbEntityCollection.Insert(taxEntry);
                        }
                    }

                    // Ledger entries for the sale are added to the same collection, so they are
                    // saved with the invoice. The -1 argument and any result of this call are not
                    // examined here.
                    CAccountingManager.CreateSaleOrderLedgerEntries (_SaleOrder, dbContext.DbEntityCollection, -1);

                    //update talley for account balance if sending to account is clearly
                    Accounts validSaleAccount = null;
                    // The account is read through m_DbContext, not the transaction context. The
                    // condition holds only for receivable accounts, which also excludes Clearance.
                    // The assignment keeps the type it already has, and the account is queued for
                    // update.
                    m_DbContext.GetAccountById(m_RequestContext, _SaleOrder.AccountIdFK, false, ref validSaleAccount);
                    if (validSaleAccount != null &&
                        validSaleAccount.AccountTypeIdFK != (int)enAccountType.Clearance 
                        && validSaleAccount.AccountTypeIdFK == (int)enAccountType.AccountReceivable)
                    {
                        validSaleAccount.AccountTypeIdFK = (int)enAccountType.AccountReceivable;
                        dbContext.DbEntityCollection.Update(validSaleAccount);
                    }





                    // The route assigns the order back to the ordering side (the OrderBy fields),
                    // with both decision and status Approved.
                    VMOrderRoutes receivedRoute = new VMOrderRoutes();
                    receivedRoute.Action = enAction.Add;

                    receivedRoute.OrderRouteGlobalUniqueId = Guid.NewGuid().ToString();
                    receivedRoute.OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
                    receivedRoute.AssignedToLicenseId = _Order.OrderByLicenseId;
                    receivedRoute.AssignedToBusinessName = _Order.OrderByBusinessName;
                    receivedRoute.AssignedToUserId = _Order.OrderByUserId;
                    receivedRoute.AssignedToUserName = _Order.OrderByUserName;

                    // The CTime fields hold dtNow as ticks, next to the DateTime copy.
                    receivedRoute.AssignedOnCTime = dtNow.Ticks;
                    receivedRoute.AssignedOnDateTime = dtNow;

                    receivedRoute.OrderDecisionId = (int)enOrderDecision.Approved;
                    receivedRoute.OrderDecision = enOrderDecision.Approved.ToString();

                    receivedRoute.OrderStatusId = (int)enOrderTransitionStatus.Approved;
                    receivedRoute.OrderStatus = enOrderTransitionStatus.Approved.ToString();

                    //store locally
                    OrderRoutes orderRoute = CValueIjector.InjectFrom<ElteRio.LinkedPOS.DbContext.OrderRoutes>(new OrderRoutes(), receivedRoute);
                    // The route row is saved in the same transaction as the invoice.
                    dbContext.DbEntityCollection.Insert(orderRoute);

                    //also update the received router fields in the order table

                    _Order.OrderRouteGlobalUniqueId = receivedRoute.OrderRouteGlobalUniqueId;
                    // The order's assignment fields mirror the new route, so the order and its
                    // latest route agree.
                    _Order.AssignedToLicenseId = receivedRoute.AssignedToLicenseId;
                    _Order.AssignedToBusinessName = receivedRoute.AssignedToBusinessName;
                    _Order.AssignedToUserId = receivedRoute.AssignedToUserId;
                    _Order.AssignedToUserName = receivedRoute.AssignedToUserName;
                    _Order.AssignedOnCTime = receivedRoute.AssignedOnCTime;
                    _Order.AssignedOnDateTime = receivedRoute.AssignedOnDateTime;

                    //complete assigend info
                    _Order.CompletedByUserId = CurrentUser.UserUUID;
                    // The completing user is identified by UserUUID, while the sale rows above use
                    // UserId.
                    _Order.CompletedByUserName = CurrentUser.FullName;
                    _Order.CompletedOnCTime = dtNow.Ticks;
                    _Order.CompletedOnDateTime = dtNow;


                    _Order.OrderDecisionId = receivedRoute.OrderDecisionId;
                    _Order.OrderDecision = receivedRoute.OrderDecision;

                    _Order.OrderStatusId = receivedRoute.OrderStatusId;
                    _Order.OrderStatus = receivedRoute.OrderStatus;

                    _Order.OrderModifiedOnCTime = dtNow.Ticks;
                    _Order.OrderModifiedOnDateTime = dtNow;
                    // Setting MarkAsRead to 0 shows the order as unread again after this change.
                    _Order.MarkAsRead = 0;

                    // The order is saved from the updated view model, so every field set above
                    // reaches the row.
                    dbContext.DbEntityCollection.Update(CValueIjector.InjectFrom<Orders>(new Orders(), _Order));

                    if (_Order.OrderComments != null && _Order.OrderComments.Count > 0)
                    {
                        // The comment whose owner id equals the order id, compared
                        // case-insensitively, is the one owned by the order itself. Only the first
                        // such comment is re-owned by the new route.
                        var comment = _Order.OrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                        if(comment != null)
                        {
                            comment.CommentOwnerGlobalUniqueId = receivedRoute.OrderRouteGlobalUniqueId;
                            dbContext.DbEntityCollection.Update(CValueIjector.InjectFrom <OrderComments > (new OrderComments (), comment));                        
                        }
                    }


                    // Every failing path has already returned by this point, so rc is Success here
                    // and the save runs.
                    if (rc == enReturnCode.Success)
                        rc = dbContext.SaveTransactionDbContext();
                }
                catch (Exception excp)
                {
                    // The save catches its own errors, so an exception here comes before it: the
                    // invoice is not saved, and the caller is told so.
                    CLoggingHelper.INSTANCE.Write(excp);
                    rc = enReturnCode.Fail_LogicalError_1003;
                }
                finally
                {
                    // The transaction is closed on every exit: normal completion, early returns
                    // and exceptions.
                    dbContext.CloseTransactionDbContext();
                }
            }
            // The result is the save's code, an early failure code, or Fail_LogicalError_1003
            // after an exception.
            return rc;
        }

      
      

        /// <summary>
        /// Accept the order received and mark it as approved
        /// </summary>
        /// <returns></returns>
        public enReturnCode SendAcceptedApprovedOnlineOrder(VMOrders _Order, VMPurchaseOrders _PurchaseOrder)
        {
            // One timestamp is used for the route, the order, the purchase order and all
            // completion fields.
            DateTime dtNow = CDT.GetCurrentDateTime ();
            // Every entity is collected here with its action and saved in one
            // SaveUpdateTransaction call at the end. Nothing is written earlier.
            DbEntityList entityList = new DbEntityList();
            // The order entity is built from the view model first, and later order changes are
            // made on this entity rather than on _Order.
            Orders order = CValueIjector.InjectFrom<Orders>(new Orders (), _Order);

            OrderRoutes acceptedRoute = new OrderRoutes();
            // The route is marked InsertUpdate, so the save may insert it or update an existing
            // row.
            acceptedRoute.EntityState = (int)enEntityState.InsertUpdate;

            acceptedRoute.OrderRouteGlobalUniqueId = Guid.NewGuid().ToString();
            acceptedRoute.OrderGlobalUniqueId = order.OrderGlobalUniqueId;
            // Unlike the delivered path, which uses the OrderBy side, this route is assigned to
            // the receiving side (the OrderFor fields).
            acceptedRoute.AssignedToLicenseId = order.OrderForLicenseId;
            acceptedRoute.AssignedToBusinessName = order.OrderForBusinessName;
            acceptedRoute.AssignedToUserId = order.OrderForUserId;
            acceptedRoute.AssignedToUserName = order.OrderForUserName;
            acceptedRoute.AssignedOnCTime = dtNow.Ticks;
            acceptedRoute.AssignedOnDateTime = dtNow;

            // The decision is Accepted while the transition status is Approved.
            acceptedRoute.OrderDecisionId = (int)enOrderDecision.Accepted;
            acceptedRoute.OrderDecision = enOrderDecision.Accepted.ToString ();

            acceptedRoute.OrderStatusId = (int)enOrderTransitionStatus.Approved;
            acceptedRoute.OrderStatus = enOrderTransitionStatus.Approved.ToString();

            //store locally
            entityList.Insert(acceptedRoute);

            //also update the received router fields in the order table
            if (_Order.OrderComments != null && _Order.OrderComments.Count > 0)
            {
                var comment =  _Order.OrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId, oc.CommentOwnerGlobalUniqueId, true) == 0);
                if (comment != null)
                {
                    comment.CommentOwnerGlobalUniqueId = acceptedRoute.OrderRouteGlobalUniqueId;
                    entityList.Update(CValueIjector.InjectFrom<OrderComments>(new OrderComments(), comment));
                }
               
            }
            order.OrderRouteGlobalUniqueId = acceptedRoute.OrderRouteGlobalUniqueId;
            order.AssignedToLicenseId = acceptedRoute.AssignedToLicenseId;
            order.AssignedToBusinessName = acceptedRoute.AssignedToBusinessName;
            order.AssignedToUserId = acceptedRoute.AssignedToUserId;
            order.AssignedToUserName = acceptedRoute.AssignedToUserName;
            order.AssignedOnCTime = acceptedRoute.AssignedOnCTime;
            order.AssignedOnDateTime = acceptedRoute.AssignedOnDateTime;

            //complete assigend info
            order.CompletedByUserId = CurrentUser.UserUUID;
            order.CompletedByUserName = CurrentUser.FullName;
            order.CompletedOnCTime = dtNow.Ticks;
            order.CompletedOnDateTime = dtNow;


            order.OrderDecisionId = acceptedRoute.OrderDecisionId;
            order.OrderDecision = acceptedRoute.OrderDecision;

            // OrderStatusId on the route is nullable. It was set a few lines up, so .Value has a
            // value here.
            order.OrderStatusId = acceptedRoute.OrderStatusId.Value;
            order.OrderStatus = acceptedRoute.OrderStatus;
            order.OrderModifiedOnCTime = dtNow.Ticks;
            order.OrderModifiedOnDateTime = dtNow;
            order.MarkAsRead =  0;
            entityList.Update(order);

            // Creation fields are filled only for a new purchase order (Add or IncludeIfNoUpdate).
            // Completion fields below are set every time.
            if (_PurchaseOrder.Action == enAction.Add || _PurchaseOrder.Action == enAction.IncludeIfNoUpdate)
            {
                _PurchaseOrder.CreatedOnDateTime = dtNow;
                _PurchaseOrder.CreatedByUserProfileId = CurrentUser.UserId;
                _PurchaseOrder.CreatedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
                _PurchaseOrder.CreatedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            }
            _PurchaseOrder.CompletedOnDateTime = dtNow;
            _PurchaseOrder.CompletedByUserProfileId = CurrentUser.UserId;
            _PurchaseOrder.CompletedByUserId = CClientContext.Current.LinkedPOS.CurrentUser.UserUUID;
            _PurchaseOrder.CompletedByUserName = CClientContext.Current.LinkedPOS.CurrentUser.FullName;
            // A zero or negative office falls back to 1: office 0 becomes 1, while office 7 stays
            // 7.
            _PurchaseOrder.OfficeIdFK = CurrentUser.CurrentOffice <= 0 ? 1 : CurrentUser.CurrentOffice;
            // PaymentInfo must be present, since payment mode and settled amount are read from it
            // without a check.
            _PurchaseOrder.PaymentType = _PurchaseOrder.PaymentInfo.PaymentMode;
            _PurchaseOrder.PaidAmount = _PurchaseOrder.PaymentInfo.SettledAmount;
            _PurchaseOrder.PurchaseOrderStatusIdFK = (int)enPurchaseOrderStatus.COMPLETED;
            // The purchase order is added with its own Action, so the save inserts or updates it
            // accordingly.
            entityList.Add(CValueIjector.InjectFrom<PurchaseOrders>(new PurchaseOrders (), _PurchaseOrder), _PurchaseOrder.Action);
   

            foreach (var item in _PurchaseOrder.OrderItems)
            {
                // Lines with a purchased quantity of zero or less produce neither an item row nor
                // inventory entries.
                if (item.PurchasedQuantity > 0)
                {
                    entityList.Add(CValueIjector.InjectFrom<PurchaseOrderItems>(new PurchaseOrderItems (), item), item.Action);

                    CInventoryManager.CreatePurchaseEntries(_PurchaseOrder, item, entityList);
                }
            }

            // Ledger entries for the whole purchase order join the same list and are saved
            // together.
            CAccountingManager.CreatePurchaseLedgerEntries (_PurchaseOrder, entityList);


            foreach (var item in _Order.OrderItems)
            {
                // Only lines with something delivered are saved, with their accepted quantity set
                // equal to the delivered quantity. Other lines are left as they are.
                if (item.DeliveredReceivedQuantity > 0)
                {
                    //accepte the same amount
                    item.AcceptedQuantity = item.DeliveredReceivedQuantity;
                    entityList.Add(CValueIjector.InjectFrom<OrderItems>(new OrderItems(), item), item.Action);
                }
            }
          

            // The method's result is whatever SaveUpdateTransaction returns for the whole list.
            return m_DbContext.SaveUpdateTransaction(entityList);
        }
    }
}

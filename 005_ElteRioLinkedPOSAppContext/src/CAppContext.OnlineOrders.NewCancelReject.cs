/*
 * Saves online orders and moves them through the new, cancel and reject decisions. Each public
 * method collects its changes in one REP.DbEntityList, turning view-model objects into repository
 * entities with CValueIjector.InjectFrom. It then commits the whole list in one call to
 * m_DbContext.SaveUpdateTransaction and returns that code. The new and reject paths insert a fresh
 * route record and copy its assignment and decision fields back onto the order before updating it.
 * The cancel path marks the order, and any cashier route it finds, as cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SI = ElteRio.LinkedPOS.IntegrationKit;
using REP = ElteRio.LinkedPOS.DbContext;
using GSM =  ElteRio.LinkedPOS.AppContext;



using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;

using System.Web;

namespace ElteRio.LinkedPOS.AppContext
{
    public partial class CAppContext : CDisposable, SI.ILinkedPOS, SI.IElteRio, IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Decides whether the order already exists by looking up stored orders with the same
        /// number; if none matches, it gives the order a fresh number before saving the header,
        /// items and comments.
        /// </summary>
        public enReturnCode SaveMyOrderOnline(SI.VMOrders _Order)
        {
            bool isNewOrder;

            REP.DbEntityList list = new REP.DbEntityList();

            // Starts as true, so a null, empty or whitespace order number always leads to a new
            // number being assigned.
            isNewOrder = true;
            if (!string.IsNullOrWhiteSpace(_Order.OrderNumber))
            {
                List<REP.Orders> orders = new List<REP.Orders>();

                m_DbContext.GetOrdersByOrderNumber(m_RequestContext, _Order.OrderNumber, ref orders);

                if (orders != null && orders.Count > 0)
                {
                    // The lookup result is checked again with a case-sensitive comparison, so a
                    // stored "a12" does not count as a match for "A12" and the order stays new.
                    if (orders.Exists(o => (string.Compare(o.OrderNumber, _Order.OrderNumber) == 0)))
                    {
                        isNewOrder = false;
                    }
                }
            }

            if (isNewOrder)
            {
                int NextPurchaseOrderId = 0;

                // Overwrites the caller's order number, so the caller sees the change; for
                // example, a next id of 1045 becomes the number "1045".
                GetNextPurchaseOrderId(ref NextPurchaseOrderId);
                _Order.OrderNumber = NextPurchaseOrderId.ToString();
            }

            // The header's insert or update action comes from _Order.Action, not from isNewOrder,
            // so the caller must set it to match. Children are added after the header. Expenses
            // are not saved on this path.
            list.Add(CValueIjector.InjectFrom<REP.Orders>(new REP.Orders(), _Order), _Order.Action);

            if (_Order.OrderItems != null && _Order.OrderItems.Count > 0)
            {
                foreach (SI.VMOrderItems itemOrder in _Order.OrderItems)
                {
                    list.Add(CValueIjector.InjectFrom<REP.OrderItems>(new REP.OrderItems(), itemOrder), itemOrder.Action);
                }
            }

            if (_Order.OrderComments != null && _Order.OrderComments.Count > 0)
            {
                foreach (SI.VMOrderComments commentsOrder in _Order.OrderComments)
                {
                    list.Add(CValueIjector.InjectFrom<REP.OrderComments>(new REP.OrderComments(), commentsOrder), commentsOrder.Action);
                }
            }

            // The header and all its children are committed together in one transaction.
            return m_DbContext.SaveUpdateTransaction(list);
        }

        /// <summary>
        /// Saves the order exactly as given, with no lookup and no numbering. Items, expenses and
        /// comments are each written with their own Action.
        /// </summary>
        public enReturnCode SaveCustomerOrderOnline(SI.VMOrders _Order)
        {
            REP.DbEntityList list = new REP.DbEntityList();

            REP.Orders order = CValueIjector.InjectFrom<REP.Orders>(new REP.Orders(), _Order);
            list.Add(order, _Order.Action);

            if (_Order.OrderItems != null && _Order.OrderItems.Count > 0)
            {
                foreach (SI.VMOrderItems itemOrder in _Order.OrderItems)
                {
                    list.Add(CValueIjector.InjectFrom<REP.OrderItems>(new REP.OrderItems(), itemOrder), itemOrder.Action);
                }
            }

            if (_Order.OrderExpenses != null && _Order.OrderExpenses.Count > 0)
            {
                foreach (SI.VMOrderExpenses expOrder in _Order.OrderExpenses)
                {
                    list.Add(CValueIjector.InjectFrom<REP.OrderExpenses>(new REP.OrderExpenses(), expOrder), expOrder.Action);
                }
            }


            if (_Order.OrderComments != null && _Order.OrderComments.Count > 0)
            {
                foreach (SI.VMOrderComments commentsOrder in _Order.OrderComments)
                {
                    list.Add(CValueIjector.InjectFrom<REP.OrderComments>(new REP.OrderComments(), commentsOrder), commentsOrder.Action);
                }
            }

            return m_DbContext.SaveUpdateTransaction(list);
        }

        /// <summary>
        /// Routes a new order to its recipient: it inserts a route assigned to the OrderFor* side
        /// with decision Processing and status Acknowledged, then stamps the order with the same
        /// values.
        /// </summary>
        public enReturnCode SendNewOnlineOrder(SI.VMOrders _Order)
        {
            // Stays Ok_0 only until it is replaced by the transaction result, or by UnKnown if an
            // exception is thrown.
            enReturnCode lrt = enReturnCode.Ok_0;
            // One timestamp is reused for every time field, so the route and the order carry
            // identical ticks.
            DateTime dtoNow = CDT.GetCurrentDateTime();
            REP.DbEntityList list = new REP.DbEntityList();

            try
            {
                SI.VMOrderRoutes order = new SI.VMOrderRoutes
                {
                    Action = enAction.Add
                };
                // A new GUID identifies the route; it is later copied onto the order and onto the
                // order's own comment.
                order.OrderRouteGlobalUniqueId = System.Guid.NewGuid().ToString();
                order.OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
                order.AssignedToLicenseId = _Order.OrderForLicenseId;
                order.AssignedToBusinessName = _Order.OrderForBusinessName;
                order.AssignedToUserId = _Order.OrderForUserId;
                order.AssignedToUserName = _Order.OrderForUserName;
                order.AssignedOnCTime = dtoNow.Ticks;
                order.AssignedOnDateTime = dtoNow;
                order.OrderDecisionId = (int)enOrderDecision.Processing;
                order.OrderDecision = enOrderDecision.Processing.ToString();
                order.OrderStatusId = (int)enOrderTransitionStatus.Acknowledged;
                order.OrderStatus = enOrderTransitionStatus.Acknowledged.ToString();
                // Always inserted, whatever Action holds.
                list.Insert(CValueIjector.InjectFrom<REP.OrderRoutes>(new REP.OrderRoutes(), order));

                // The route's assignment, decision and status are copied back so the order header
                // shows its latest route.
                _Order.OrderRouteGlobalUniqueId = order.OrderRouteGlobalUniqueId;
                _Order.AssignedToLicenseId = order.AssignedToLicenseId;
                _Order.AssignedToBusinessName = order.AssignedToBusinessName;
                _Order.AssignedToUserId = order.AssignedToUserId;
                _Order.AssignedToUserName = order.AssignedToUserName;
                _Order.AssignedOnCTime = order.AssignedOnCTime;
                _Order.AssignedOnDateTime = order.AssignedOnDateTime;
                // The completing user is the current signed-in user, not the recipient.
                _Order.CompletedByUserId = CurrentUser.UserUUID;
                _Order.CompletedByUserName = CurrentUser.FullName;
                _Order.CompletedOnCTime = dtoNow.Ticks;
                _Order.CompletedOnDateTime = dtoNow;
                _Order.OrderDecisionId = order.OrderDecisionId;
                _Order.OrderDecision = order.OrderDecision;
                _Order.OrderStatusId = order.OrderStatusId;
                _Order.OrderStatus = order.OrderStatus;
                _Order.OrderModifiedOnCTime = dtoNow.Ticks;
                _Order.OrderModifiedOnDateTime = dtoNow;
                // Resets the read flag so the order shows as unread again.
                _Order.MarkAsRead = 0;
                list.Update(CValueIjector.InjectFrom<REP.Orders>(new REP.Orders(), _Order));

                if (_Order.OrderComments != null && _Order.OrderComments.Count > 0)
                {
                    // Looks for a comment owned by the order itself, where the owner id equals the
                    // order GUID ignoring case. Only the first such comment is moved to the new
                    // route.
                    SI.VMOrderComments orderComment = _Order
                    .OrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId
                    ,oc.CommentOwnerGlobalUniqueId,true) == 0);

                    if (orderComment != null)
                    {
                        orderComment.CommentOwnerGlobalUniqueId = order.OrderRouteGlobalUniqueId;
                        list.Update(CValueIjector.InjectFrom<REP.OrderComments>(new REP.OrderComments(), orderComment));
                    }
                }

                // The route insert, order update and comment update succeed or fail as one unit.
                lrt = m_DbContext.SaveUpdateTransaction(list);
            }
            catch (Exception eX)
            {
                // Exceptions are logged and turned into UnKnown. Fields already changed on _Order
                // stay changed in memory.
                CLoggingHelper.INSTANCE.Write(eX);
                lrt = enReturnCode.UnKnown;
            }

            return lrt;
        }

        /// <summary>
        /// Cancels the order and the first route found at the cashier stage. There is no try/catch
        /// here, so exceptions reach the caller.
        /// </summary>
        public enReturnCode CancelOnlineOrder(SI.VMOrders _Order)
        {

            DateTime dtoNow = CDT.GetCurrentDateTime();
            REP.DbEntityList list = new REP.DbEntityList();

            // Both the decision and the transition status are set to Cancelled.
            _Order.OrderDecisionId = (int)enOrderDecision.Cancelled;
            _Order.OrderDecision = enOrderDecision.Cancelled.ToString();
            _Order.OrderStatusId = (int)enOrderTransitionStatus.Cancelled;
            _Order.OrderStatus = enOrderTransitionStatus.Cancelled.ToString();
            _Order.OrderModifiedOnCTime = dtoNow.Ticks;
            _Order.OrderModifiedOnDateTime = dtoNow;
            list.Update(CValueIjector.InjectFrom<REP.Orders>(new REP.Orders(), _Order));

            if (_Order.OrderComments != null && _Order.OrderComments.Count > 0)
            {
                foreach (SI.VMOrderComments commentsOrder in _Order.OrderComments)
                {
                    // Unlike the new and reject paths, every comment is saved here, each with its
                    // own Action.
                    list.Add(CValueIjector.InjectFrom<REP.OrderComments>(new REP.OrderComments(), commentsOrder), commentsOrder.Action);
                }
            }

            List<REP.OrderRoutes> orders = null;
            // The route lookup uses a new request context fixed to the Spain office and the
            // current language, instead of m_RequestContext.
            m_DbContext.GetOrderRoutes(new REP.CRequestContext { Offices = new List<int> { (int)enCountries.Spain }, LanguageISO2 = CurrentLanguage.LanguageISO2 }, _Order.OrderGlobalUniqueId, ref orders);
            if (orders != null)
            {
                // A route with no status id counts as 0 through GetValueOrDefault. The match is
                // made against enOrderStatus.Cashier, while the new status comes from
                // enOrderTransitionStatus.
                REP.OrderRoutes _order = orders.FirstOrDefault(rt => rt.OrderStatusId.GetValueOrDefault() == (int)enOrderStatus.Cashier);

                if (_order != null)
                {
                    _order.OrderDecisionId = (int)enOrderDecision.Cancelled;
                    _order.OrderDecision = enOrderDecision.Cancelled.ToString();
                    _order.OrderStatusId = (int)enOrderTransitionStatus.Cancelled;
                    _order.OrderStatus = enOrderTransitionStatus.Cancelled.ToString();
                    _order.CompletedOnCTime = dtoNow.Ticks;
                    _order.CompletedOnDateTime = dtoNow;
                    // The repository entity is updated directly, with no InjectFrom conversion.
                    list.Update(_order);
                }
            }

            // If no routes are found, the order and comment changes are still committed.
            return m_DbContext.SaveUpdateTransaction(list);
        }

        /// <summary>
        /// Works like SendNewOnlineOrder, but the new route is assigned back to the ordering side
        /// with decision Rejected.
        /// </summary>
        public enReturnCode RejectOnlineOrder(SI.VMOrders _Order)
        {
            enReturnCode lrt = enReturnCode.Ok_0;
            DateTime dtoNow = CDT.GetCurrentDateTime();
            REP.DbEntityList list = new REP.DbEntityList();

            try
            {
                SI.VMOrderRoutes order = new SI.VMOrderRoutes
                {
                    Action = enAction.Add
                };
                order.OrderRouteGlobalUniqueId = System.Guid.NewGuid().ToString();
                order.OrderGlobalUniqueId = _Order.OrderGlobalUniqueId;
                // The route goes to the OrderBy* fields, not OrderFor*, which sends the rejected
                // order back to whoever placed it.
                order.AssignedToLicenseId = _Order.OrderByLicenseId;
                order.AssignedToBusinessName = _Order.OrderByBusinessName;
                order.AssignedToUserId = _Order.OrderByUserId;
                order.AssignedToUserName = _Order.OrderByUserName;
                order.AssignedOnCTime = dtoNow.Ticks;
                order.AssignedOnDateTime = dtoNow;
                // The decision is Rejected while the status stays Acknowledged, the same status a
                // newly routed order gets.
                order.OrderDecisionId = (int)enOrderDecision.Rejected;
                order.OrderDecision = enOrderDecision.Rejected.ToString();
                order.OrderStatusId = (int)enOrderTransitionStatus.Acknowledged;
                order.OrderStatus = enOrderTransitionStatus.Acknowledged.ToString();
                list.Insert(CValueIjector.InjectFrom<REP.OrderRoutes>(new REP.OrderRoutes(), order));

                _Order.OrderRouteGlobalUniqueId = order.OrderRouteGlobalUniqueId;
                _Order.AssignedToLicenseId = order.AssignedToLicenseId;
                _Order.AssignedToBusinessName = order.AssignedToBusinessName;
                _Order.AssignedToUserId = order.AssignedToUserId;
                _Order.AssignedToUserName = order.AssignedToUserName;
                _Order.AssignedOnCTime = order.AssignedOnCTime;
                _Order.AssignedOnDateTime = order.AssignedOnDateTime;
                _Order.CompletedByUserId = CurrentUser.UserUUID;
                _Order.CompletedByUserName = CurrentUser.FullName;
                _Order.CompletedOnCTime = dtoNow.Ticks;
                _Order.CompletedOnDateTime = dtoNow;
                _Order.OrderDecisionId = order.OrderDecisionId;
                _Order.OrderDecision = order.OrderDecision;
                _Order.OrderStatusId = order.OrderStatusId;
                _Order.OrderStatus = order.OrderStatus;
                _Order.OrderModifiedOnCTime = dtoNow.Ticks;
                _Order.OrderModifiedOnDateTime = dtoNow;
                _Order.MarkAsRead = 0;
                list.Update(CValueIjector.InjectFrom<REP.Orders>(new REP.Orders(), _Order));

                if (_Order.OrderComments != null && _Order.OrderComments.Count > 0)
                {
                    // The order's own comment, where the owner id equals the order GUID ignoring
                    // case, is moved to the rejection route.
                    SI.VMOrderComments orderComment = _Order
                    .OrderComments.FirstOrDefault(oc => string.Compare(oc.OrderGlobalUniqueId
                    , oc.CommentOwnerGlobalUniqueId, true) == 0);

                    if (orderComment != null)
                    {
                        orderComment.CommentOwnerGlobalUniqueId = order.OrderRouteGlobalUniqueId;
                        list.Update(CValueIjector.InjectFrom<REP.OrderComments>(new REP.OrderComments(), orderComment));
                    }
                }

                // The route insert and the order and comment updates are committed together.
                lrt = m_DbContext.SaveUpdateTransaction(list);
            }
            catch (Exception eX)
            {
                // A failure is logged and reported as UnKnown. Changes already made to _Order are
                // not undone.
                CLoggingHelper.INSTANCE.Write(eX);
                lrt = enReturnCode.UnKnown;
            }

            return lrt;
        }

        #endregion
    }
}

/*
 * Runs one background thread that keeps local orders in step with an online order service in
 * repeated cycles. Each cycle first checks internet access and the database connection, and waits
 * one poll interval if either fails. It then sends local orders with status id 2, asks the service
 * for the status of SENT and WAITING orders, downloads new online orders and acknowledges them as
 * RECEIVED, and turns local approve, reject and complete decisions into status changes. Start must
 * be called to launch the thread, and Stop clears the shared m_ContinueProcessing flag that every
 * loop and wait checks.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.OrderRouting
{
    /// <summary>
    /// Static engine: all state is shared per process, and every public member can be called from
    /// any thread while the worker thread reads the same fields.
    /// </summary>
    public static class COnlineOrderRoutingEngine
    {
        /// <summary>
        /// Lock used only by Start, so two threads calling Start at once cannot each create a
        /// worker thread.
        /// </summary>
        private static object SyncLocker = new object();
        /// <summary>
        /// Worker thread created by Start; Stop joins it and aborts it if it does not end in time.
        /// </summary>
        private static Thread m_OrderRoutingEngineThread = null;
        private static string m_MyOrdersQuery = "";
        /// <summary>
        /// Read by the worker loop, every inner order loop and every wait; Stop sets it false so
        /// the worker leaves at its next check.
        /// </summary>
        private static bool m_ContinueProcessing = true;

        /// <summary>
        /// Raised from the worker thread, so subscribers run on that thread, not on the caller of
        /// Start; a UI handler must marshal to its own thread.
        /// </summary>
        public static event OrderSent OnOrderSent;

        /// <summary>
        /// Handlers run synchronously inside the worker cycle, so a slow handler delays the rest of
        /// the cycle; the null check skips the call when nobody has subscribed.
        /// </summary>
        public static void FireOnOrderSent(Orders _Order)
        {
            if (OnOrderSent != null)
            {
                OnOrderSent(_Order);
            }
        }

        /// <summary>
        /// Raised on the worker thread only after a downloaded order has been stored locally,
        /// acknowledged to the service and updated again locally.
        /// </summary>
        public static event OrderRcvd OnOrderRcvd;
        /// <summary>
        /// Same pattern as FireOnOrderSent: synchronous call on the worker thread, skipped when
        /// there are no subscribers.
        /// </summary>
        public static void FireOnOrderRcvd(Orders _Order)
        {
            if (OnOrderRcvd != null)
            {
                OnOrderRcvd(_Order);
            }
        }

        /// <summary>
        /// Set true only after the worker thread is running; Start checks it before and after
        /// taking the lock (double-checked locking) so later calls cost no lock.
        /// </summary>
        public static bool IsInitialized = false;

        /// <summary>
        /// Launches the worker thread once per process; later calls return at once because
        /// IsInitialized is already true.
        /// </summary>
        public static void Start()
        {
            if (!IsInitialized)
            {
                lock (SyncLocker)
                {
                    // Second check inside the lock: a thread that waited on the lock while another
                    // finished Start sees true here and does nothing.
                    if (!IsInitialized)
                    {
                        if (m_OrderRoutingEngineThread == null)
                        {
                            m_OrderRoutingEngineThread = new Thread(new ThreadStart(OrderRoutingEngineThreadProc));
                            // Forces invariant culture on the worker so culture-sensitive
                            // conversions it performs, such as number and date formatting, do not
                            // follow the machine's regional settings.
                            if (!m_OrderRoutingEngineThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
                            {
                                m_OrderRoutingEngineThread.CurrentCulture = CultureInfo.InvariantCulture;
                            }

                            // A background thread does not keep the process alive, so the
                            // application can exit even if Stop was never called.
                            m_OrderRoutingEngineThread.IsBackground = true;
                            m_OrderRoutingEngineThread.Start();
                            m_ContinueProcessing = true;

                            using (CCmdBldr cb = new CCmdBldr(255))
                            {
                                cb.AppendFormat("SELECT * FROM FROM {0} ", "Orders");
                                cb.AppendFormat("WHERE {0}={1} ", "OrderStatusId", 2);
                                m_MyOrdersQuery = cb.Text;
                            }

                            // Marked initialized last, so a concurrent caller outside the lock
                            // sees true only once the thread exists.
                            IsInitialized = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Force all waiting database operations to exit
        /// </summary>
        public static void Stop()
        {
            // Clearing the flag first lets the worker notice it within one 250 ms sleep or at the
            // end of the current order, before the join below starts waiting.
            m_ContinueProcessing = false;
            if (m_OrderRoutingEngineThread != null)
            {
                if (m_OrderRoutingEngineThread.IsAlive)
                {
                    // Gives the worker up to 5000 ms to reach a flag check and return; a call to
                    // the online service in progress can take longer than that.
                    m_OrderRoutingEngineThread.Join(5000);
                    try
                    {
                        // Only a thread that has not finished within the join is aborted; any
                        // exception from the state check or Abort is swallowed so Stop itself does
                        // not throw.
                        if (m_OrderRoutingEngineThread.ThreadState != ThreadState.Stopped)
                        {
                            m_OrderRoutingEngineThread.Abort();
                        }
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Message of the last logged cycle failure, used to keep the same error from being written
        /// to the log every poll interval.
        /// </summary>
        private static string m_LastLoggedMessage1 = "";

        /// <summary>
        /// Worker loop: one pass per poll interval, each pass running the connectivity check and
        /// then the seven order phases in fixed order until m_ContinueProcessing is false.
        /// </summary>
        private static void OrderRoutingEngineThreadProc()
        {
            // Length of every wait in this loop; each wait sleeps in 250 ms steps, so 60 seconds
            // is at most 240 sleeps, and Stop is noticed within about 250 ms.
            int nPollTimeSec = 60;

            Orders ordrs = new Orders();
            OrderRoutes ordrRts = new OrderRoutes();
            OrderItems ordrItms = new OrderItems();
            OrderComments ordrCmnts = new OrderComments();
            OrderExpenses ordrExpns = new OrderExpenses();

            while (m_ContinueProcessing)
            {
                try
                {
                    // No internet means neither the online service nor the sync can work, so the
                    // cycle waits a full interval and starts over without touching the database.
                    if (!CUtility.IsInternetAvailable(null))
                    {
                        try
                        {
                            DateTime dtOpStart = CDT.GetCurrentDateTime();
                            // Elapsed time is measured from the current time, not counted in
                            // sleeps, so the wait lasts about 60 seconds even if a sleep overruns;
                            // the flag check ends it early on Stop.
                            while ((CDT.GetCurrentDateTime() - dtOpStart).TotalSeconds < nPollTimeSec && m_ContinueProcessing)
                            {
                                Thread.Sleep(250);
                            }
                        }
                        catch { }
                        continue;
                    }

                    // The connection is only tested here and disposed; each phase below opens its
                    // own short-lived client.
                    using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                    {
                        // A failed test is treated like a missing network: wait an interval and
                        // retry the whole check, so the phases never run against an unreachable
                        // database.
                        if (!db.TestConnection())
                        {
                            try
                            {
                                DateTime dtOpStart = CDT.GetCurrentDateTime();
                                while ((CDT.GetCurrentDateTime() - dtOpStart).TotalSeconds < nPollTimeSec && m_ContinueProcessing)
                                {
                                    Thread.Sleep(250);
                                }
                            }
                            catch { }
                            continue;
                        }
                    }
                }
                catch
                {
                    // Any exception from the connectivity checks, such as a client that cannot be
                    // built, also just waits one interval and retries, without logging.
                    try
                    {
                        DateTime dtOpStart = CDT.GetCurrentDateTime();
                        while ((CDT.GetCurrentDateTime() - dtOpStart).TotalSeconds < nPollTimeSec && m_ContinueProcessing)
                        {
                            Thread.Sleep(250);
                        }
                    }
                    catch { }
                    continue;
                }

                try
                {
                    // ordr and onlOrder are reused by every phase below, so each phase assigns
                    // them afresh before reading them.
                    COrders ordr = null;
                    Orders onlOrder = null;
                    List<String> qOrderGlobalUniqueIds = null;

                    using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                    {
                        // Phase one collects ids of local orders with status id 2; only ids are
                        // read here and each order is loaded in full below, so a large backlog is
                        // not held at once.
                        qOrderGlobalUniqueIds = db.QueryList<String>(String.Format("SELECT {1} FROM {0} WHERE {2}=@{2}", "Orders", "OrderGlobalUniqueId", "OrderStatusId"), new { OrderStatusId = 2 });
                    }

                    if (qOrderGlobalUniqueIds != null)
                    {
                        foreach (String qOrderGlobalUniqueId in qOrderGlobalUniqueIds)
                        {
                            // Header and its four child lists are read on one connection; if the
                            // header is missing, ordr stays null and the order is skipped.
                            using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                            {
                                ordr = db.QueryFirstOrDefault<COrders>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "Orders", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                                if (ordr != null)
                                {
                                    // Child rows are matched by the order's global id, not a local
                                    // key, so they line up with what the online service receives.
                                    ordr.OrderItems = db.QueryList<COrderItems>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "OrderItems", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                                    ordr.OrderRoutes = db.QueryList<OrderRoutes>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "OrderRoutes", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                                    ordr.OrderComments = db.QueryList<OrderComments>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "OrderComments", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                                    ordr.OrderExpenses = db.QueryList<OrderExpenses>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "ORDEREXPENSES", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                                }
                            }

                            if (ordr != null)
                            {
                                // Normalize is called on the assembled order before it is sent;
                                // the sent data is the normalized form.
                                ordr.Normalize();

                                bool bOrderSent = false;
                                try
                                {
                                    // Local status changes only when SendOrder returns true; on
                                    // false the order keeps status id 2 and is sent again next
                                    // cycle.
                                    bOrderSent = COnlineOrderClient.SendOrder(COrderRoutingGlobal.LanguageISO, ordr);

                                    if (bOrderSent)
                                    {
                                        using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                                        {
                                            // Order row is moved to SENT, which takes it out of
                                            // this phase's query and into the status polling phase
                                            // below.
                                            ordr.OrderStatusId = (int)enOrderTransitionStatus.SENT;
                                            ordr.OrderStatus = enOrderTransitionStatus.SENT.ToString();
                                            db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "Orders", "OrderStatusId", "OrderStatus", "OrderGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderGlobalUniqueId = ordr.OrderGlobalUniqueId });

                                            // Only the first route still at NEW is moved to SENT;
                                            // other routes of the same order keep their status.
                                            OrderRoutes ordrRt = ordr.OrderRoutes.FirstOrDefault(ordrRt1 => ordrRt1.OrderStatusId == (int)enOrderTransitionStatus.NEW);
                                            if (ordrRt != null)
                                            {
                                                ordrRt.OrderStatusId = (int)enOrderTransitionStatus.SENT;
                                                ordrRt.OrderStatus = enOrderTransitionStatus.SENT.ToString();
                                                db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "OrderRoutes", "OrderStatusId", "OrderStatus", "OrderRouteGlobalUniqueId"), new { OrderStatusId = ordrRt.OrderStatusId, OrderStatus = ordrRt.OrderStatus, OrderRouteGlobalUniqueId = ordrRt.OrderRouteGlobalUniqueId });
                                            }

                                            // Raised after both updates, so handlers read the new
                                            // SENT status from the database.
                                            FireOnOrderSent(ordr);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failure for one order is logged and the loop goes on to
                                    // the next order, so one bad order does not block the others.
                                    CLoggingHelper.INSTANCE.Write(ex);
                                }

                                // Checked after each order, so Stop takes effect between orders
                                // rather than after the whole list.
                                if (!m_ContinueProcessing)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    // Phase two: asks the service for the current status of every local order at
                    // SENT.
                    qOrderGlobalUniqueIds = null;
                    using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                    {
                        qOrderGlobalUniqueIds = db.QueryList<String>(String.Format("SELECT {1} FROM {0} WHERE {2}=@{2}", "Orders", "OrderGlobalUniqueId", "OrderStatusId"), new { OrderStatusId = (int)enOrderTransitionStatus.SENT });
                    }

                    if (qOrderGlobalUniqueIds != null)
                    {
                        foreach (String qOrderGlobalUniqueId in qOrderGlobalUniqueIds)
                        {
                            // UNKNOWN means the service gave no usable status; such orders are
                            // left at SENT and asked about again next cycle.
                            enOrderTransitionStatus ordrTrnStatus = COnlineOrderClient.GetOrderStatus(COrderRoutingGlobal.LanguageISO, qOrderGlobalUniqueId);
                            if (ordrTrnStatus != enOrderTransitionStatus.UNKNOWN)
                            {
                                using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                                {
                                    ordr = db.QueryFirstOrDefault<COrders>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "Orders", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                                }

                                // The row may have been removed since the id list was read; the
                                // order is then skipped.
                                if (ordr == null)
                                {
                                    continue;
                                }

                                using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                                {
                                    // Whatever status the service returns, such as SENT again, is
                                    // written to the order and to the route named by the order's
                                    // OrderRouteGlobalUniqueId, and the event is raised.
                                    ordr.OrderStatusId = (int)ordrTrnStatus;
                                    ordr.OrderStatus = ordrTrnStatus.ToString();
                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "Orders", "OrderStatusId", "OrderStatus", "OrderGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderGlobalUniqueId = ordr.OrderGlobalUniqueId });
                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "OrderRoutes", "OrderStatusId", "OrderStatus", "OrderRouteGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderRouteGlobalUniqueId = ordr.OrderRouteGlobalUniqueId });

                                    // Raised on every status write in this phase, including one
                                    // that leaves the status unchanged.
                                    FireOnOrderSent(ordr);
                                }
                            }

                            if (!m_ContinueProcessing)
                            {
                                break;
                            }
                        }
                    }

                    // Phase three: downloads the list of online orders for this license; an
                    // exception from the service ends this cycle's work and goes to the
                    // cycle-level log handler.
                    qOrderGlobalUniqueIds = COnlineOrderClient.GetOnlineOrdersList(COrderRoutingGlobal.LanguageISO, COrderRoutingGlobal.LicenseId);
                    if (qOrderGlobalUniqueIds != null)
                    {
                        foreach (String qOrderGlobalUniqueId in qOrderGlobalUniqueIds)
                        {
                            // A null order from the service is skipped without any local change.
                            ordr = COnlineOrderClient.GetOnlineOrder(COrderRoutingGlobal.LanguageISO, qOrderGlobalUniqueId);
                            if (ordr != null)
                            {
                                try
                                {
                                    // Order header and all child rows are inserted through one
                                    // transactional client and saved together, so a failure stores
                                    // none of them.
                                    using (CTransactionalDbClient db = new CTransactionalDbClient(COrderRoutingGlobal.DbSettings))
                                    {
                                        onlOrder = new Orders((Orders)ordr);
                                        // Decision ids 1 and 3 store the new order with MarkAsRead
                                        // 0; any other decision id stores it with 1.
                                        if (onlOrder.OrderDecisionId == 1 || onlOrder.OrderDecisionId == 3)
                                        {
                                            onlOrder.MarkAsRead = 0;
                                        }
                                        else
                                        {
                                            onlOrder.MarkAsRead = 1;
                                        }
                                        // Copies are inserted instead of the downloaded objects,
                                        // so the downloaded ordr keeps its own route objects for
                                        // the acknowledgement below.
                                        db.Entry(onlOrder, enDbObjectState.Insert);

                                        foreach (COrderItems ordrItm in ordr.OrderItems)
                                        {
                                            db.Entry(new OrderItems((OrderItems)ordrItm), enDbObjectState.Insert);
                                        }
                                        foreach (OrderRoutes ordrRt in ordr.OrderRoutes)
                                        {
                                            db.Entry(new OrderRoutes(ordrRt), enDbObjectState.Insert);
                                        }
                                        foreach (OrderComments ordrCmnt in ordr.OrderComments)
                                        {
                                            db.Entry(new OrderComments(ordrCmnt), enDbObjectState.Insert);
                                        }
                                        foreach (OrderExpenses ordrExpn in ordr.OrderExpenses)
                                        {
                                            db.Entry(new OrderExpenses(ordrExpn), enDbObjectState.Insert);
                                        }
                                        // Single save point: if any insert fails here, the catch
                                        // below skips the acknowledgement, so the service is not
                                        // told this order was received.
                                        db.SaveChanges();
                                    }
                                }
                                catch
                                {
                                    // Goes to the next downloaded order without raising an event
                                    // or logging the error.
                                    continue;
                                }

                                // onlOrder was assigned inside the transaction before any insert,
                                // so after a successful save it holds the order just stored.
                                if (onlOrder != null)
                                {
                                    // Builds the acknowledgement: status RECEIVED, MarkAsRead 1
                                    // and a fresh modification time.
                                    onlOrder.OrderStatusId = (int)enOrderTransitionStatus.RECEIVED;
                                    onlOrder.OrderStatus = enOrderTransitionStatus.RECEIVED.ToString();
                                    onlOrder.MarkAsRead = 1;
                                    onlOrder.OrderModifiedOnDateTime = CDT.GetCurrentDateTime();
                                    // Ticks are copied as a decimal of equal value; for example
                                    // 638000000000000000 ticks become 638000000000000000m.
                                    onlOrder.OrderModifiedOnCTime = onlOrder.OrderModifiedOnDateTime.Value.Ticks * (decimal)1.0;

                                    // A COrders copy of the local order is what the service
                                    // receives; it carries routes only when the matching route is
                                    // found below.
                                    COrders rcvdOrder1 = CValueIjector.InjectFrom<COrders>(new COrders(), onlOrder);
                                    OrderRoutes rcvdOrdRte1 = null;

                                    if (ordr.OrderRoutes != null && ordr.OrderRoutes.Count > 0)
                                    {
                                        // The route is matched to the order's own
                                        // OrderRouteGlobalUniqueId ignoring case, so "ABC" matches
                                        // "abc"; orders without routes are acknowledged without
                                        // any.
                                        rcvdOrdRte1 = ordr.OrderRoutes.FirstOrDefault((rt) => String.Compare(rt.OrderRouteGlobalUniqueId, ordr.OrderRouteGlobalUniqueId, true) == 0);
                                        if (rcvdOrdRte1 != null)
                                        {
                                            rcvdOrdRte1.OrderStatusId = (int)enOrderTransitionStatus.RECEIVED;
                                            rcvdOrdRte1.OrderStatus = enOrderTransitionStatus.RECEIVED.ToString();
                                            rcvdOrder1.OrderRoutes = ordr.OrderRoutes;
                                        }
                                    }

                                    // If UpdateOrder returns false nothing local changes after the
                                    // insert, and OnOrderRcvd is not raised.
                                    if (COnlineOrderClient.UpdateOrder(COrderRoutingGlobal.LanguageISO, rcvdOrder1))
                                    {
                                        try
                                        {
                                            // The service was sent MarkAsRead 1, but the local row
                                            // is saved with 0, together with the RECEIVED status
                                            // and modification time set above.
                                            onlOrder.MarkAsRead = 0;
                                            using (CTransactionalDbClient db = new CTransactionalDbClient(COrderRoutingGlobal.DbSettings))
                                            {
                                                // Order and the matched route are updated in one
                                                // transaction, so the local route status stays in
                                                // step with the order.
                                                db.Entry(onlOrder, enDbObjectState.Update);
                                                if (rcvdOrdRte1 != null)
                                                {
                                                    db.Entry(new OrderRoutes(rcvdOrdRte1), enDbObjectState.Update);
                                                }
                                                db.SaveChanges();

                                                // Raised after SaveChanges, so a failed save skips
                                                // the event and the catch below moves to the next
                                                // order.
                                                FireOnOrderRcvd(onlOrder);
                                            }
                                        }
                                        catch
                                        {
                                            continue;
                                        }
                                    }

                                    // Stop is checked only after an acknowledgement attempt; a
                                    // failed insert or failed local update continues the loop
                                    // without this check.
                                    if (!m_ContinueProcessing)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    qOrderGlobalUniqueIds = null;
                    using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                    {
                        // Phase four: the same status polling as phase two, for local orders at
                        // WAITING.
                        qOrderGlobalUniqueIds = db.QueryList<String>(String.Format("SELECT {1} FROM {0} WHERE {2}=@{2}", "Orders", "OrderGlobalUniqueId", "OrderStatusId"), new { OrderStatusId = (int)enOrderTransitionStatus.WAITING });
                    }

                    if (qOrderGlobalUniqueIds != null)
                    {
                        foreach (String qOrderGlobalUniqueId in qOrderGlobalUniqueIds)
                        {
                            // UNKNOWN leaves the order at WAITING for the next cycle; any other
                            // status is stored on the order and its route.
                            enOrderTransitionStatus ordrTrnStatus = COnlineOrderClient.GetOrderStatus(COrderRoutingGlobal.LanguageISO, qOrderGlobalUniqueId);
                            if (ordrTrnStatus != enOrderTransitionStatus.UNKNOWN)
                            {
                                using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                                {
                                    ordr = db.QueryFirstOrDefault<COrders>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "Orders", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                                }

                                if (ordr == null)
                                {
                                    continue;
                                }

                                using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                                {
                                    ordr.OrderStatusId = (int)ordrTrnStatus;
                                    ordr.OrderStatus = ordrTrnStatus.ToString();
                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "Orders", "OrderStatusId", "OrderStatus", "OrderGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderGlobalUniqueId = ordr.OrderGlobalUniqueId });
                                    // The route row is chosen by the order's
                                    // OrderRouteGlobalUniqueId, so only that one route takes the
                                    // new status.
                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "OrderRoutes", "OrderStatusId", "OrderStatus", "OrderRouteGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderRouteGlobalUniqueId = ordr.OrderRouteGlobalUniqueId });

                                    FireOnOrderSent(ordr);
                                }
                            }

                            if (!m_ContinueProcessing)
                            {
                                break;
                            }
                        }
                    }

                    qOrderGlobalUniqueIds = null;
                    using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                    {
                        // Phase five: local orders that are RECEIVED and whose decision is
                        // APPROVED move to PROCESSING; the changed status removes them from this
                        // query next cycle.
                        qOrderGlobalUniqueIds = db.QueryList<String>(String.Format("SELECT {1} FROM {0} WHERE {2}=@{2} AND {3}=@{3}", "Orders", "OrderGlobalUniqueId", "OrderDecisionId", "OrderStatusId"), new { OrderDecisionId = (int)enOrderDecision.APPROVED, OrderStatusId = (int)enOrderTransitionStatus.RECEIVED });
                    }

                    if (qOrderGlobalUniqueIds != null)
                    {
                        foreach (String qOrderGlobalUniqueId in qOrderGlobalUniqueIds)
                        {
                            using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                            {
                                ordr = db.QueryFirstOrDefault<COrders>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "Orders", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                            }

                            if (ordr != null)
                            {
                                using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                                {
                                    // Status and modification time are set on the loaded object;
                                    // only OrderStatusId and OrderStatus are written back by the
                                    // updates below.
                                    ordr.OrderStatusId = (int)enOrderTransitionStatus.PROCESSING;
                                    ordr.OrderStatus = enOrderTransitionStatus.PROCESSING.ToString();
                                    ordr.OrderModifiedOnDateTime = CDT.GetCurrentDateTime();
                                    ordr.OrderModifiedOnCTime = ordr.OrderModifiedOnDateTime.Value.Ticks * (decimal)1.0;

                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "Orders", "OrderStatusId", "OrderStatus", "OrderGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderGlobalUniqueId = ordr.OrderGlobalUniqueId });
                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "OrderRoutes", "OrderStatusId", "OrderStatus", "OrderRouteGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderRouteGlobalUniqueId = ordr.OrderRouteGlobalUniqueId });

                                    FireOnOrderSent(ordr);
                                }
                            }
                        }
                    }

                    qOrderGlobalUniqueIds = null;
                    using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                    {
                        // Phase six: RECEIVED orders with decision REJECTED move to CANCELLED;
                        // this and the next two phases do not check Stop between orders.
                        qOrderGlobalUniqueIds = db.QueryList<String>(String.Format("SELECT {1} FROM {0} WHERE {2}=@{2} AND {3}=@{3}", "Orders", "OrderGlobalUniqueId", "OrderDecisionId", "OrderStatusId"), new { OrderDecisionId = (int)enOrderDecision.REJECTED, OrderStatusId = (int)enOrderTransitionStatus.RECEIVED });
                    }

                    if (qOrderGlobalUniqueIds != null)
                    {
                        foreach (String qOrderGlobalUniqueId in qOrderGlobalUniqueIds)
                        {
                            using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                            {
                                ordr = db.QueryFirstOrDefault<COrders>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "Orders", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                            }

                            if (ordr != null)
                            {
                                using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                                {
                                    // Same steps as the approve phase; OnOrderSent is also raised
                                    // for the cancellation.
                                    ordr.OrderStatusId = (int)enOrderTransitionStatus.CANCELLED;
                                    ordr.OrderStatus = enOrderTransitionStatus.CANCELLED.ToString();
                                    ordr.OrderModifiedOnDateTime = CDT.GetCurrentDateTime();
                                    ordr.OrderModifiedOnCTime = ordr.OrderModifiedOnDateTime.Value.Ticks * (decimal)1.0;

                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "Orders", "OrderStatusId", "OrderStatus", "OrderGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderGlobalUniqueId = ordr.OrderGlobalUniqueId });
                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "OrderRoutes", "OrderStatusId", "OrderStatus", "OrderRouteGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderRouteGlobalUniqueId = ordr.OrderRouteGlobalUniqueId });

                                    FireOnOrderSent(ordr);
                                }
                            }
                        }
                    }

                    qOrderGlobalUniqueIds = null;
                    using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                    {
                        // Phase seven: RECEIVED orders with decision COMPLETED move to COMPLETED
                        // status.
                        qOrderGlobalUniqueIds = db.QueryList<String>(String.Format("SELECT {1} FROM {0} WHERE {2}=@{2} AND {3}=@{3}", "Orders", "OrderGlobalUniqueId", "OrderDecisionId", "OrderStatusId"), new { OrderDecisionId = (int)enOrderDecision.COMPLETED, OrderStatusId = (int)enOrderTransitionStatus.RECEIVED });
                    }

                    if (qOrderGlobalUniqueIds != null)
                    {
                        foreach (String qOrderGlobalUniqueId in qOrderGlobalUniqueIds)
                        {
                            using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                            {
                                ordr = db.QueryFirstOrDefault<COrders>(String.Format("SELECT * FROM {0} WHERE {1}=@{1}", "Orders", "OrderGlobalUniqueId"), new { OrderGlobalUniqueId = qOrderGlobalUniqueId });
                            }

                            if (ordr != null)
                            {
                                using (CDbClient db = new CDbClient(COrderRoutingGlobal.DbSettings))
                                {
                                    // MarkAsRead and the modification time change only on the
                                    // object passed to the event; the updates write the two status
                                    // columns to order and route.
                                    ordr.MarkAsRead = 1;

                                    ordr.OrderStatusId = (int)enOrderTransitionStatus.COMPLETED;
                                    ordr.OrderStatus = enOrderTransitionStatus.COMPLETED.ToString();
                                    ordr.OrderModifiedOnDateTime = CDT.GetCurrentDateTime();
                                    ordr.OrderModifiedOnCTime = ordr.OrderModifiedOnDateTime.Value.Ticks * (decimal)1.0;

                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "Orders", "OrderStatusId", "OrderStatus", "OrderGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderGlobalUniqueId = ordr.OrderGlobalUniqueId });
                                    db.Query<int>(String.Format("UPDATE {0} SET {1}=@{1}, {2}=@{2} WHERE {3}=@{3}", "OrderRoutes", "OrderStatusId", "OrderStatus", "OrderRouteGlobalUniqueId"), new { OrderStatusId = ordr.OrderStatusId, OrderStatus = ordr.OrderStatus, OrderRouteGlobalUniqueId = ordr.OrderRouteGlobalUniqueId });

                                    FireOnOrderSent(ordr);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs an error only when its message differs, ignoring case, from the last
                    // one logged: "Timeout", then "timeout", then "Refused" writes the first and
                    // third only, so a lasting fault fills the log once per distinct message.
                    if (String.IsNullOrWhiteSpace(m_LastLoggedMessage1))
                    {
                        CLoggingHelper.INSTANCE.Write(ex);
                        m_LastLoggedMessage1 = ex.Message;
                    }
                    else if (String.Compare(m_LastLoggedMessage1, ex.Message, true) != 0)
                    {
                        CLoggingHelper.INSTANCE.Write(ex);
                        m_LastLoggedMessage1 = ex.Message;
                    }
                }

                try
                {
                    // Normal pause between cycles, the same interruptible 60-second wait used when
                    // connectivity fails, so a successful cycle and a failed one both run about
                    // once a minute.
                    DateTime dtOpStart = CDT.GetCurrentDateTime();
                    while ((CDT.GetCurrentDateTime() - dtOpStart).TotalSeconds < nPollTimeSec && m_ContinueProcessing)
                    {
                        Thread.Sleep(250);
                    }
                }
                catch { }
            }
        }
    }
}

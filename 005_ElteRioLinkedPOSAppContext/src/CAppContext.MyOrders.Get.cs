/*
 * Read-side members of the application context that fetch data through m_DbContext and turn each
 * database entity into a view-model with CValueIjector.InjectFrom, copying values onto a freshly
 * constructed object. Most methods call the database context, keep its enReturnCode as their own
 * result, and map rows only when that code is Success. The request context passed down is either
 * the shared m_RequestContext field or a new CRequestContext that carries
 * CurrentLanguage.LanguageISO2 and, for paged order lists, the caller's offices. Counter methods
 * cast an enCounter value to int, and differ in whether they only read the stored counter or
 * advance it. GetLocaleDataTable creates and relabels m_RequestContext, and the item lookups that
 * use that field later see whatever language it left there.
 */
using System;
using System.Collections.Generic;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.LinkedPOS.DbContext;
using System.Data;
using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS.AppContext
{
    /// <summary>
    /// This class serves as a layer the between presentation layer and the database context.
    /// </summary>
    public partial class CAppContext : CDisposable, ILinkedPOS, IElteRio
    {
        #region LANGUAGE TEXT
        /// <summary>
        /// Gets list of LSTLanguageText
        /// </summary>
        /// <param name="_VMLangText"></param>
        /// <param name="_FilterList"></param>
        /// <param name="_PageNumber"></param>
        /// <param name="_RecordsPerPage"></param>
        /// <param name="includeImages"></param>
        /// <param name="totalPages"></param>
        /// <returns></returns>
        public enReturnCode GetLangaugeTextList(ref List<VMLSTLanguageText> _VMLangText, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            List<LSTLanguageText> _LangText = null;
            // Always queries with enLanguageCode.English, whatever language the request context
            // holds, and builds each view-model with "EN" to match. The database context fills
            // totalPages for the requested page size.
            _RetCode = m_DbContext.GetLanguageTextList(m_RequestContext, (int)enLanguageCode.English, ref _LangText, _FilterList, _PageNumber, _RecordsPerPage, includeImages, ref totalPages);

            // Rows are appended to the caller's list rather than replacing it, so existing entries
            // stay and the caller must pass an allocated list. On failure or no rows the list is
            // left as it was.
            if (_RetCode == enReturnCode.Success && _LangText != null)
            {
                foreach (LSTLanguageText _LanguageText in _LangText)
                {
                    _VMLangText.Add((VMLSTLanguageText)CValueIjector.InjectFrom<VMLSTLanguageText>(
                        new VMLSTLanguageText("EN"), _LanguageText));
                }
            }

            return _RetCode;
        }
        #endregion

        /// <summary>
        /// Gets list of Localized Text
        /// </summary>
        /// <param name="_LanguageISO"></param>
        /// <param name="_DataTable"></param>
        /// <returns></returns>
        public enReturnCode GetLocaleDataTable(string _LanguageISO, ref DataTable _DataTable)
        {
            enReturnCode _RetCode = enReturnCode.Success;
            //set language id for the _RequestContext
            if (m_RequestContext==null)
            {
               // The shared context is created here on first use, with the default office as its
               // only office, so later calls that read m_RequestContext have an office list.
               m_RequestContext = new CRequestContext() {LanguageISO2=_LanguageISO,
                   Offices = new List<int>() { POSConstants.DefaultOffice.OfficeIdPK }
               };
            }
            // Set on both the new and an existing context; the value stays on the shared field and
            // applies to later calls that pass m_RequestContext, such as GetMyOrderItems.
            m_RequestContext.LanguageISO2 = _LanguageISO;
            if (_RetCode == enReturnCode.Success)
            {
                // The table comes back from the database context for the language just set, and
                // its return code becomes this method's result.
                _RetCode = m_DbContext.GetLocaleDataTable(m_RequestContext, ref _DataTable);
            }
            else
            {
                return _RetCode;
            }

            return _RetCode;
        }
        #region CLIENT STATIONS
        /// <summary>
        /// Gets the Client Station Id
        /// </summary>
        /// <param name="_ClientStationId"></param>
        /// <returns></returns>
        public enReturnCode GetMaximumClientStationId(ref int _ClientStationId)
        {
            // The result stays Success even if reading the counter fails, because the return code
            // at the next call is not checked.
            enReturnCode _RetCode = enReturnCode.Success;

            int _ClientStationCounter = 0;
            // GetCurrentCounter reads the client-station counter without advancing it. If the call
            // leaves the value unwritten, the caller receives the initial 0.
            m_DbContext.GetCurrentCounter((int)enCounter.ClientStations, ref _ClientStationCounter);
            _ClientStationId = _ClientStationCounter;

            return _RetCode;
        }
        #endregion

        /// <summary>
        /// The return code and the counter value come straight from the database context with no
        /// mapping or checks.
        /// </summary>
        public enReturnCode GetMaxCounter(int _countertype, ref int _counterId)
        {
            // This is a direct pass-through. The meaning of _countertype is defined by
            // enCounter.
            return m_DbContext.GetMaxCounter(_countertype, ref _counterId);
        }

        /// <summary>
        /// Gets the next purchase order id
        /// </summary>
        /// <param name="_PurchaseOrderId"></param>
        /// <returns></returns>
        public enReturnCode GetNextPurchaseOrderId(ref int _PurchaseOrderId)
        {
            // Stays Failed only until the first existence check, whose code replaces it on every
            // pass.
            enReturnCode _RetCode = enReturnCode.Failed;

            int _tries = 0;
            do
            {
                // Each pass advances the stored purchase-order counter, so every rejected number
                // still uses up a counter value.
                m_DbContext.GetNextCounter((int)enCounter.PurchaseOrderNumber, ref _PurchaseOrderId);
                // A Success code here is taken to mean the number is free;
                // GetTemporaryNextPurchaseOrderId treats PurchaseOrderNumberExists as the taken
                // case.
                _RetCode = m_DbContext.IsExistingPurchaseOrderNumber(_PurchaseOrderId.ToString());
                if (_RetCode == enReturnCode.Success)
                {
                    break;
                }
            } while (_tries++ < 1000);

            return _RetCode;
        }

        /// <summary>
        /// Proposes the next purchase order number, first without advancing the stored counter; the
        /// counter is advanced only when the proposed number is already taken.
        /// </summary>
        public enReturnCode GetTemporaryNextPurchaseOrderId(ref int _PurchaseOrderId)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            int _tries = 0;
            do
            {
                // This code is overwritten by the check below, so a failed read does not end the
                // loop by itself.
                _RetCode = m_DbContext.GetCurrentCounter((int)enCounter.PurchaseOrderNumber, ref _PurchaseOrderId);
                // Adds one to the caller's variable. Example: a current counter of 41 gives a
                // candidate of 42, which is then checked.
                System.Threading.Interlocked.Increment(ref _PurchaseOrderId);
                _RetCode = m_DbContext.IsExistingPurchaseOrderNumber(_PurchaseOrderId.ToString());
                // Only when the candidate is taken does the method advance the stored counter and
                // check the value GetNextCounter returns. Any other non-Success code goes straight
                // to the next pass.
                if (_RetCode == enReturnCode.PurchaseOrderNumberExists)
                {
                    m_DbContext.GetNextCounter((int)enCounter.PurchaseOrderNumber, ref _PurchaseOrderId);
                    _RetCode = m_DbContext.IsExistingPurchaseOrderNumber(_PurchaseOrderId.ToString());
                }
                // The next pass reads the current counter again, which now includes any advance
                // made above. The loop stops after at most 1001 passes, as in
                // GetNextPurchaseOrderId.
                if (_RetCode == enReturnCode.Success)
                {
                    break;
                }
            } while (_tries++ < 1000);

            return _RetCode;
        }
        /// <summary>
        /// Get the next Client Station Id
        /// </summary>
        /// <param name="_ClientStationId"></param>
        /// <returns></returns>
        public enReturnCode GetNextClientStationId(ref int _ClientStationId)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            // Advances the client-station counter and returns its new value through the ref
            // parameter; unlike GetMaximumClientStationId, which only reads it, each call uses up
            // one id.
            _RetCode = m_DbContext.GetNextCounter((int)enCounter.ClientStations, ref _ClientStationId);

            return _RetCode;
        }
        /// <summary>
        /// Gets the next organization region id
        /// </summary>
        /// <param name="_OrgRegionId"></param>
        /// <returns></returns>
        public enReturnCode GetNextOrgRegionId(ref int _OrgRegionId)
        {
            enReturnCode _RetCode = enReturnCode.Failed;
            // Same advance-and-return pattern as the other GetNext methods, here for the
            // organization-region counter.
            _RetCode = m_DbContext.GetNextCounter((int)enCounter.OrganizationRegions, ref _OrgRegionId);
            return _RetCode;
        }
        /// <summary>
        /// Gets the next organization office id
        /// </summary>
        /// <param name="_OrgOfficeId"></param>
        /// <returns></returns>
        public enReturnCode GetNextOrgOfficeId(ref int _OrgOfficeId)
        {
            enReturnCode _RetCode = enReturnCode.Failed;
            // Advances the organization-office counter; the database context's code is returned
            // unchanged.
            _RetCode = m_DbContext.GetNextCounter((int)enCounter.OrganizationOffices, ref _OrgOfficeId);
            return _RetCode;
        }

        /// <summary>
        /// Gets the next my order number
        /// </summary>
        /// <param name="_MyOrderId"></param>
        /// <returns></returns>
        public enReturnCode GetNextMyOrderId(ref int _MyOrderId)
        {
            enReturnCode _RetCode = enReturnCode.Failed;
            // Advances the orders counter; nothing here checks whether the resulting number is
            // already in use, unlike the purchase-order methods.
            _RetCode = m_DbContext.GetNextCounter((int)enCounter.Orders, ref _MyOrderId);

            return _RetCode;
        }

        /// <summary>
        /// Gets the next delivery order id
        /// </summary>
        /// <param name="_DeliveryOrderId"></param>
        /// <returns></returns>
        public enReturnCode GetNextDeliveryOrderId(ref int _DeliveryOrderId)
        {
            enReturnCode _RetCode = enReturnCode.Failed;
            // Advances the delivery-order counter and returns the database context's code
            // unchanged.
            _RetCode = m_DbContext.GetNextCounter((int)enCounter.DeliveryOrders, ref _DeliveryOrderId);
            return _RetCode;
        }

        /// <summary>
        /// Returns the next item sequence number based on the highest sequence number on record
        /// </summary>
        /// <param name="_ItemSequenceNumber"></param>
        /// <returns></returns>
        public enReturnCode GetTemporaryNextItemSequenceNumber(ref int _ItemSequenceNumber)
        {
            // Success is returned whatever GetMaxId reports, because its code is not checked.
            enReturnCode _RetCode = enReturnCode.Success;
            // Reads the highest SequenceNumber in the Items table, passing 0 as the last argument.
            // Nothing is reserved, so two callers can get the same number.
            m_DbContext.GetMaxId("Items", "SequenceNumber", ref _ItemSequenceNumber, 0);
            // Example: a highest sequence number of 57 gives 58.
            _ItemSequenceNumber = _ItemSequenceNumber + 1;

            return _RetCode;
        }
        #region MY ORDERS
        public enReturnCode GetMyOrdersPage(List<int> _OfficesList
            , ref List<VMOrders> _VMOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
           ref int totalPages)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            // An empty office list returns OfficeIsEmpty before any database access, and the
            // output list is not touched.
            if(_OfficesList.Count<1)
                return _RetCode = enReturnCode.OfficeIsEmpty;

            List<Orders> _Orders = null;

            // A new request context scopes the query to the given offices and the current
            // language. The license id comes from the CLicenseInfo singleton, and totalPages is
            // filled by the database context.
            _RetCode = m_DbContext.GetMyOrdersPage(new CRequestContext() {Offices= _OfficesList, LanguageISO2= CurrentLanguage.LanguageISO2 }, ref _Orders, _FilterList, Common.CLicenseInfo.INSTANCE.LicenseId, _PageNumber, _RecordsPerPage,
                ref totalPages);
         
            // Replaced on every path past the office check, so on failure the caller gets an empty
            // list and anything it passed in is discarded.
            _VMOrders = new List<VMOrders>();

            if (_RetCode == enReturnCode.Success && _Orders != null)
            {

                foreach (Orders _Ordr in _Orders)
                {

                    _VMOrders.Add((VMOrders)CValueIjector.InjectFrom<VMOrders>(
                        new VMOrders(), _Ordr));
                }
            }

            return _RetCode;
        }
        /// <summary>
        /// Same flow as GetMyOrdersPage, but reads through GetCustomerOrdersPage; the empty-office
        /// check and always-reset output behave the same way.
        /// </summary>
        public enReturnCode GetCustomerOrdersPage(List<int> _OfficesList
            , ref List<VMOrders> _VMOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
           ref int totalPages)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            if (_OfficesList.Count < 1)
                return _RetCode = enReturnCode.OfficeIsEmpty;

            List<Orders> _Orders = null;

            _RetCode = m_DbContext.GetCustomerOrdersPage(new CRequestContext() { Offices = _OfficesList, LanguageISO2 = CurrentLanguage.LanguageISO2 }, ref _Orders, _FilterList, Common.CLicenseInfo.INSTANCE.LicenseId, _PageNumber, _RecordsPerPage,
                ref totalPages);

            // Reset even when the query fails, matching GetMyOrdersPage.
            _VMOrders = new List<VMOrders>();

            if (_RetCode == enReturnCode.Success && _Orders != null)
            {

                foreach (Orders _Ordr in _Orders)
                {

                    _VMOrders.Add((VMOrders)CValueIjector.InjectFrom<VMOrders>(
                        new VMOrders(), _Ordr));
                }
            }

            return _RetCode;
        }
        #endregion

        #region MY ORDER
        /// <summary>
        /// Gets an order by order number
        /// </summary>
        /// <param name="_OrdrGUID"></param>
        /// <param name="_VMOrder"></param>
        /// <returns></returns>
        public enReturnCode GetMyOrder(string _OrdrGUID, ref VMOrders _VMOrder)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            Orders _Ordr = null;
            // One context, with language only and no offices, is reused for the header and all
            // four child lookups below.
            CRequestContext _Context = new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 };
            _RetCode = m_DbContext.GetOrder(_Context, _OrdrGUID, ref _Ordr);

            // Child lists are loaded only when the order header is found; otherwise _VMOrder is
            // left as the caller passed it.
            if (_RetCode == enReturnCode.Success)
            {
                _VMOrder = (VMOrders)CValueIjector.InjectFrom<VMOrders>(
                        new VMOrders(), _Ordr);
            
                // get order items
                List<OrderItems> _OrderItems = null;
                // Return codes of the child lookups are ignored, so the method's result reflects
                // only the header lookup.
                m_DbContext.GetOrderItems(_Context, _OrdrGUID, ref _OrderItems);

                // set order items
                if (_OrderItems != null)
                {
                    _VMOrder.OrderItems = new List<VMOrderItems>();

                    foreach (OrderItems _OrdrSku in _OrderItems)
                    {
                        _VMOrder.OrderItems.Add((VMOrderItems)CValueIjector.InjectFrom<VMOrderItems>(
                            new VMOrderItems(), _OrdrSku));
                    }
                }

                // get order expenses
                List<OrderExpenses> _OrderExpenses = null;
                m_DbContext.GetOrderExpenses(_Context, _OrdrGUID, ref _OrderExpenses);

                // set order expenses
                _VMOrder.OrderExpenses = new List<VMOrderExpenses>();
                if (_OrderExpenses != null)
                {
                    foreach (OrderExpenses _OrdrExps in _OrderExpenses)
                    {
                        _VMOrder.OrderExpenses.Add((VMOrderExpenses)CValueIjector.InjectFrom<VMOrderExpenses>(
                            new VMOrderExpenses(), _OrdrExps));
                    }
                }

                // get comments
                List<OrderComments> _OrderComments = null;
                // This overload takes only the order GUID and returns comments from every owner.
                m_DbContext.GetComments(_Context, _OrdrGUID, ref _OrderComments);

                // set comments
                _VMOrder.OrderComments = new List<VMOrderComments>();
                if (_OrderComments != null)
                {
                    foreach (OrderComments _OrdrComments in _OrderComments)
                    {
                        _VMOrder.OrderComments.Add((VMOrderComments)CValueIjector.InjectFrom<VMOrderComments>(
                            new VMOrderComments(), _OrdrComments));
                    }
                }

                // get order routes
                List<OrderRoutes> _OrderRoutes = null;
                // Routes are mapped last; each is copied onto a new VMOrderRoutes.
                m_DbContext.GetOrderRoutes(_Context, _OrdrGUID, ref _OrderRoutes);

                // set order routes
                _VMOrder.OrderRoutes = new List<VMOrderRoutes>();
                if (_OrderRoutes != null)
                {
                    foreach (OrderRoutes _OrdrRts in _OrderRoutes)
                    {
                        _VMOrder.OrderRoutes.Add((VMOrderRoutes)CValueIjector.InjectFrom<VMOrderRoutes>(
                            new VMOrderRoutes(), _OrdrRts));
                    }
                }
            }

            return _RetCode;
        }


        /// <summary>
        /// Same flow as GetMyOrder, except that the items come from GetCustomerOrderItems;
        /// expenses, comments and routes use the same calls.
        /// </summary>
        public enReturnCode GetCustomerOrder(string _OrdrGUID, ref VMOrders _VMOrder)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            Orders _Ordr = null;
            CRequestContext _Context = new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 };
            _RetCode = m_DbContext.GetOrder(_Context, _OrdrGUID, ref _Ordr);

            if (_RetCode == enReturnCode.Success)
            {
                _VMOrder = (VMOrders)CValueIjector.InjectFrom<VMOrders>(
                        new VMOrders(), _Ordr);

                // get order items
                List<OrderItems> _OrderItems = null;

                // Its return code is ignored, as with the other child lookups.
                m_DbContext.GetCustomerOrderItems(_Context, _OrdrGUID, ref _OrderItems);

                // set order items
                if (_OrderItems != null)
                {
                    _VMOrder.OrderItems = new List<VMOrderItems>();

                    foreach (OrderItems _OrdrSku in _OrderItems)
                    {
                        _VMOrder.OrderItems.Add((VMOrderItems)CValueIjector.InjectFrom<VMOrderItems>(
                            new VMOrderItems(), _OrdrSku));
                    }
                }

                // get order expenses
                List<OrderExpenses> _OrderExpenses = null;
                m_DbContext.GetOrderExpenses(_Context, _OrdrGUID, ref _OrderExpenses);

                // set order expenses
                _VMOrder.OrderExpenses = new List<VMOrderExpenses>();
                if (_OrderExpenses != null)
                {
                    foreach (OrderExpenses _OrdrExps in _OrderExpenses)
                    {
                        _VMOrder.OrderExpenses.Add((VMOrderExpenses)CValueIjector.InjectFrom<VMOrderExpenses>(
                            new VMOrderExpenses(), _OrdrExps));
                    }
                }

                // get comments
                List<OrderComments> _OrderComments = null;
                m_DbContext.GetComments(_Context, _OrdrGUID, ref _OrderComments);

                // set comments
                _VMOrder.OrderComments = new List<VMOrderComments>();
                if (_OrderComments != null)
                {
                    foreach (OrderComments _OrdrComments in _OrderComments)
                    {
                        _VMOrder.OrderComments.Add((VMOrderComments)CValueIjector.InjectFrom<VMOrderComments>(
                            new VMOrderComments(), _OrdrComments));
                    }
                }

                // get order routes
                List<OrderRoutes> _OrderRoutes = null;
                // Routes here use the same query as GetMyOrder.
                m_DbContext.GetOrderRoutes(_Context, _OrdrGUID, ref _OrderRoutes);
                // set order routes
                _VMOrder.OrderRoutes = new List<VMOrderRoutes>();
                if (_OrderRoutes != null)
                {
                    foreach (OrderRoutes _OrdrRts in _OrderRoutes)
                    {
                        _VMOrder.OrderRoutes.Add((VMOrderRoutes)CValueIjector.InjectFrom<VMOrderRoutes>(
                            new VMOrderRoutes(), _OrdrRts));
                    }
                }
            }

            return _RetCode;
        }

        /// <summary>
        /// Gets an order by order number
        /// </summary>
        /// <param name="_OrderNumber"></param>
        /// <param name="_VMOrder"></param>
        /// <returns></returns>
        public enReturnCode GetOrdersByOrderNumber(string _OrderNumber, ref List<VMOrders> _VMOrder)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            List<Orders> _Ordr = null;
            // More than one order can share an order number, so a list is returned.
            _RetCode = m_DbContext.GetOrdersByOrderNumber(new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 }, _OrderNumber, ref _Ordr);

            // The output list is replaced only on Success; on any other code the caller's list is
            // left untouched.
            if (_RetCode == enReturnCode.Success)
            {
                _VMOrder = new List<VMOrders>();

                foreach (Orders _myOrdr in _Ordr)
                {
                    _VMOrder.Add((VMOrders)CValueIjector.InjectFrom<VMOrders>(
                         new VMOrders(), _myOrdr));

                }
            }

            return _RetCode;
        }

        /// <summary>
        /// Gets an order by order number
        /// </summary>
        /// <param name="_OrderNumber"></param>
        /// <param name="_VMOrder"></param>
        /// <returns></returns>
        public enReturnCode GetOfflineOrder(string _OrderNumber, ref VMOrders _VMOrder)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            Orders _Ordr = null;
            // Looks up a single offline order by number using a new language-only context.
            _RetCode = m_DbContext.GetOfflineOrder(new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 }, _OrderNumber, ref _Ordr);

            // The view-model is built only when the order is found and non-null; otherwise
            // _VMOrder keeps its incoming value.
            if (_RetCode == enReturnCode.Success && _Ordr != null)
            {
                _VMOrder = (VMOrders)CValueIjector.InjectFrom<VMOrders>(
                         new VMOrders(), _Ordr);
            }

            return _RetCode;
        }

        /// <summary>
        /// Gets orders by delivery order number
        /// </summary>
        /// <param name="_DeliveryOrderNumber"></param>
        /// <param name="_VMOrder"></param>
        /// <returns></returns>
        public enReturnCode GetOrdersByDeliveryOrderNumber(string _DeliveryOrderNumber, ref List<VMOrders> _VMOrder)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            List<Orders> _Ordr = null;
            _RetCode = m_DbContext.GetOrdersByDeliveryOrderNumber(new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 }, _DeliveryOrderNumber, ref _Ordr);

            // Unlike GetOrdersByOrderNumber, the output is reset before checking the result, so
            // the caller always gets a list.
            _VMOrder = new List<VMOrders>();

            if (_RetCode == enReturnCode.Success && _Ordr != null)
            {
                foreach (Orders _myOrdr in _Ordr)
                {
                    _VMOrder.Add((VMOrders)CValueIjector.InjectFrom<VMOrders>(
                         new VMOrders(), _myOrdr));
                }
            }

            return _RetCode;
        }
        #endregion

        #region MY ORDER ITEMS
        /// <summary>
        /// Gets order skus
        /// </summary>
        /// <param name="_OrdrGUID"></param>
        /// <param name="_OrderItems"></param>
        /// <returns></returns>
        public enReturnCode GetMyOrderItems(string _OrdrGUID, ref List<VMOrderItems> _OrderItems)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            // get order items
            List<OrderItems> _OrderSkuUPCs = null;

            // Uses the shared m_RequestContext rather than a fresh one, so its language and
            // offices are whatever was last set on that field.
            _RetCode = m_DbContext.GetOrderItems(m_RequestContext, _OrdrGUID, ref _OrderSkuUPCs);
            // Reset on every path, so failure yields an empty list.
            _OrderItems = new List<VMOrderItems>();

            // set order items
            if (_RetCode == enReturnCode.Success && _OrderSkuUPCs != null)
            {
                foreach (OrderItems _OrdrSku in _OrderSkuUPCs)
                {
                    _OrderItems.Add((VMOrderItems)CValueIjector.InjectFrom<VMOrderItems>(
                            new VMOrderItems(), _OrdrSku));
                }
            }

            return _RetCode;
        }
        /// <summary>
        /// Gets order skus
        /// </summary>
        /// <param name="_OrdrGUID"></param>
        /// <param name="_VMOrdrSku"></param>
        /// <returns></returns>
        public enReturnCode GetCustomerOrderItems(string _OrdrGUID, ref List<VMOrderItems> _VMOrdrSku)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            // get order items
            List<OrderItems> _OrderSkuUPCs = null;

            // Also uses the shared m_RequestContext, but reads through the customer-specific item
            // query.
            _RetCode = m_DbContext.GetCustomerOrderItems(m_RequestContext, _OrdrGUID, ref _OrderSkuUPCs);
            _VMOrdrSku = new List<VMOrderItems>();

            // set order items
            if (_RetCode == enReturnCode.Success && _OrderSkuUPCs != null)
            {
                foreach (OrderItems _OrdrSku in _OrderSkuUPCs)
                {
                    _VMOrdrSku.Add((VMOrderItems)CValueIjector.InjectFrom<VMOrderItems>(
                            new VMOrderItems(), _OrdrSku));
                }
            }

            return _RetCode;
        }

        /// <summary>
        /// Gets order items with matching upc from sku table
        /// </summary>
        /// <param name="_OrdrGUID"></param>
        /// <param name="_VMSku"></param>
        /// <returns></returns>
        public enReturnCode GetMatchingOrderItems(string _OrdrGUID, ref List<VMItem> _VMSku)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            // get order items
            List<Items> _OrderSkuUPCs = null;

            // Returns Items rows rather than order-item rows, and each is mapped to a VMItem.
            _RetCode = m_DbContext.GetMatchingOrderItems(m_RequestContext, _OrdrGUID, ref _OrderSkuUPCs);

            // set order items
            if (_RetCode == enReturnCode.Success && _OrderSkuUPCs != null)
            {
                // Results are appended to the caller's list, which is neither reset nor created
                // here, so it must already be allocated.
                foreach (Items _OrdrSku in _OrderSkuUPCs)
                {
                    _VMSku.Add((VMItem)CValueIjector.InjectFrom<VMItem>(
                        new VMItem(), _OrdrSku));
                }
            }

            return _RetCode;
        }
        #endregion

        #region MY ORDER EXPENSES
        /// <summary>
        /// Gets the expenses of an order
        /// </summary>
        /// <param name="_OrdrGUID"></param>
        /// <param name="_VMOrderExpenses"></param>
        /// <returns></returns>
        public enReturnCode GetOrderExpenses(string _OrdrGUID, ref List<VMOrderExpenses> _VMOrderExpenses)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            List<OrderExpenses> _OrdrExps = null;

            // A new context carries only the current language.
            _RetCode = m_DbContext.GetOrderExpenses(new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 }, _OrdrGUID, ref _OrdrExps);

            // Always reset, so the caller gets an empty list when the order has no expenses or the
            // lookup fails.
            _VMOrderExpenses = new List<VMOrderExpenses>();
            if (_RetCode == enReturnCode.Success && _OrdrExps != null)
            {
                foreach (OrderExpenses _OrdrExp in _OrdrExps)
                {

                    _VMOrderExpenses.Add((VMOrderExpenses)CValueIjector.InjectFrom<VMOrderExpenses>(
                        new VMOrderExpenses(), _OrdrExp));
                }
            }

            return _RetCode;
        }
        #endregion


        #region MY ORDER COMMENTS
        /// <summary>
        /// Returns a single comment record for the order, the one the database context reports as
        /// latest.
        /// </summary>
        public enReturnCode GetOrderLatestComments(string _OrdrGUID, ref VMOrderComments _VMComments)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            OrderComments _OrdrComments = null;

            _RetCode = m_DbContext.GetOrderLatestComments(new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 }, _OrdrGUID, ref _OrdrComments);

            // When nothing is found, _VMComments keeps the value the caller passed in.
            if (_RetCode == enReturnCode.Success && _OrdrComments != null)
            {
                _VMComments = (VMOrderComments)CValueIjector.InjectFrom<VMOrderComments>(
                           new VMOrderComments { }, _OrdrComments);
            }

            return _RetCode;
        }
        /// <summary>
        /// This gets the comments of the order by order number and owner of comments.
        /// </summary>
        /// <param name="_OrdrGUID"></param>
        /// <param name="_CmntOwnerGUID">Owner of the comments</param>
        /// <param name="_VMComments"></param>
        /// <returns></returns>
        public enReturnCode GetOrderComments(string _OrdrGUID, string _CmntOwnerGUID, ref VMOrderComments _VMComments)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            OrderComments _OrdrComments = null;

            // The owner GUID narrows the lookup to one owner, and this GetComments overload yields
            // a single record.
            _RetCode = m_DbContext.GetComments(new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 }, _OrdrGUID, _CmntOwnerGUID, ref _OrdrComments);

            if (_RetCode == enReturnCode.Success && _OrdrComments != null)
            {
                _VMComments = (VMOrderComments)CValueIjector.InjectFrom<VMOrderComments>(
                           new VMOrderComments { }, _OrdrComments);
            }

            return _RetCode;
        }
        /// <summary>
        /// This gets the comments of the order by order number includes everyone.
        /// </summary>
        /// <param name="_OrdrGUID"></param>
        /// <param name="_VMComments"></param>
        /// <returns></returns>
        public enReturnCode GetOrderComments(string _OrdrGUID, ref List<VMOrderComments> _VMComments)
        {
            enReturnCode _RetCode = enReturnCode.Failed;

            List<OrderComments> _OrdrComments = null;

            // Without an owner GUID, GetComments yields every comment on the order as a list.
            _RetCode = m_DbContext.GetComments(new CRequestContext() { LanguageISO2 = CurrentLanguage.LanguageISO2 }, _OrdrGUID, ref _OrdrComments);

            // Reset before mapping, so failure or no comments gives the caller an empty list.
            _VMComments = new List<VMOrderComments>();

            if (_RetCode == enReturnCode.Success && _OrdrComments != null)
            {
                foreach (OrderComments _OrdrComment in _OrdrComments)
                {

                    _VMComments.Add((VMOrderComments)CValueIjector.InjectFrom<VMOrderComments>(
                        new VMOrderComments(), _OrdrComment));
                }
            }

            return _RetCode;
        }
        #endregion
    }
}

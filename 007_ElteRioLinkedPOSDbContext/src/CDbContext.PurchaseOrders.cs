/*
 * Builds and runs read-only SQL queries that list purchase and sales orders, goods-received
 * (delivery) records and offline purchase orders, returning typed lists or DataTables. Each query
 * is assembled as text in a CCmdBldr: a column list, LEFT JOINs to lookup tables for display
 * names, a per-order quantity total, an order-type condition and, when the request context names
 * offices, an office condition. Caller filters are applied by wrapping that text as a derived
 * table named tempTable. The paged methods count pages first and then fetch one page, newest
 * first. GetPurchaseOrder reuses the typed paged list with a single equality filter and a page
 * size of one, and every method turns exceptions into return codes through HandleException instead
 * of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{

    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Fills _Orders with one page of purchase and sales orders as PurchaseOrders objects, and
        /// sets totalPages from a count over the same filtered query. Returns Success, or the code
        /// HandleException chooses if any step throws. In that case _Orders and totalPages keep
        /// whatever they held before the failing step.
        /// </summary>
        public enReturnCode GetPurchaseOrdersList(CRequestContext _RequestContext, ref List<PurchaseOrders> _Orders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
          bool includeImages, ref int totalPages)
        {
            enReturnCode functionReturn = enReturnCode.Success;

            // The client is created per call and disposed when the using block ends, including
            // after an exception has been caught inside it.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr queryBuilder = new CCmdBldr())
                    {
                        // The two display names are left out of the generated column list because
                        // the joined lookups below supply columns under exactly those names.
                        queryBuilder.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PurchaseOrders), new string[] { "PurchasedFromAccountName", "PurchaseOrderStatusName" }));
                        // The supplier name comes from Accounts through PurchasedFromAccountIdFK.
                        // Because this is a LEFT JOIN, an order with no matching account still
                        // appears, with a null name.
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.Accounts.Name, CTablesInfo.Accounts.Fields.AccountName, CTablesInfo.PurchaseOrders.Fields.PurchasedFromAccountName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.PurchaseOrderStatus.Name, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusName, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusName);
                        // The TotalQuantity column is produced by the grouped subquery joined
                        // further down.
                        queryBuilder.AppendFormat(",tmpTbl.TotalQuantity");
                        queryBuilder.AppendFormat(" FROM {0}", CTablesInfo.PurchaseOrders.Name);

                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.Accounts.Name, CTablesInfo.Accounts.Fields.AccountIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.PurchasedFromAccountIdFK);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OrderTypeIdFK);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.PurchaseOrderStatus.Name, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.PurchaseOrderStatusIdFK);

                        // Sums PurchasedQuantity per order, so an order with item rows of 2 and 5
                        // gets TotalQuantity 7. An order with no items still appears, with a null
                        // total. The ON clause names PurchaseOrders literally, so it must match
                        // the table name used in FROM.
                        queryBuilder.AppendFormat(" LEFT JOIN (SELECT PurchaseOrderIdFK, SUM(PurchasedQuantity) AS TotalQuantity FROM PurchaseOrderItems GROUP BY PurchaseOrderIdFK) tmpTbl " +
                        " ON tmpTbl.PurchaseOrderIdFK=PurchaseOrders.PurchaseOrderIdPK ");

                        // Only purchase orders and sales orders are listed. Both enum members are
                        // written into the SQL as their integer values.
                        queryBuilder.AppendFormat(" WHERE {0}.{1} IN({2},{3})", CTablesInfo.PurchaseOrders.Name,
                        CTablesInfo.PurchaseOrders.Fields.OrderTypeIdFK, Convert.ToInt32(enOrderType.PO), Convert.ToInt32(enOrderType.SalesOrder));

                        // Restricts rows to the caller's offices: an Offices list holding 3 and 7
                        // appends IN (3,7) on OfficeIdFK. When the list is empty, no office
                        // condition is added and orders from all offices are returned.
                        if (_RequestContext.Offices.Count > 0)
                            queryBuilder.AppendFormat(" AND {0}.{1} IN ({2})", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OfficeIdFK, string.Join(",", _RequestContext.Offices));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Wrapping the built query as tempTable lets filter field names refer
                            // to the output columns, including the aliased display names, without
                            // table prefixes. The count runs on the filtered text before any ORDER
                            // BY exists.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", queryBuilder.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));

                            using (CCmdBldr queryBuilder1 = new CCmdBldr())
                            {
                                // The sort column is unqualified because, once the query is
                                // wrapped, only tempTable's columns are in scope. The
                                // PurchaseOrders table name would not resolve in the outer SELECT.
                                queryBuilder1.AppendFormat(" ORDER BY {0} DESC ", CTablesInfo.PurchaseOrders.Fields.CreatedOnDateTime);

                                // The where clause is rebuilt from the same filters, so the count
                                // and the fetched page apply identical conditions. Rows come back
                                // newest first.
                                _Orders = dbClient.QueryPage<PurchaseOrders>(
                                                    _PageNumber,
                                                    _RecordsPerPage,
                                                    ref totalPages,
                                                    string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", queryBuilder.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null), queryBuilder1)).ToList();
                            }
                        }
                        else
                        {
                            // The count is taken before ORDER BY is appended, because queryBuilder
                            // is changed in place and sorting does not alter a count.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, queryBuilder.Text);

                            // Here the base table is still in scope, so the sort column is
                            // qualified with its table name.
                            queryBuilder.AppendFormat(" ORDER BY {0}.{1} DESC ", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.CreatedOnDateTime);

                            _Orders = dbClient.QueryPage<PurchaseOrders>(
                                                _PageNumber,
                                                _RecordsPerPage,
                                                ref totalPages,
                                                queryBuilder.Text).ToList();
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Failed_GetList_PurchaseOrder is the code handed to HandleException for this
                    // operation, and its result becomes the method's return value.
                    functionReturn = HandleException(exception, enReturnCode.Failed_GetList_PurchaseOrder);
                }
            }

            return functionReturn;
        }

        /// <summary>
        /// Uses the same query, filters and paging as the typed overload, but returns rows untyped
        /// in a DataTable. Every selected column is therefore available by name, whether or not
        /// PurchaseOrders has a matching property.
        /// </summary>
        public enReturnCode GetPurchaseOrdersList(CRequestContext _RequestContext, ref DataTable _Orders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
                                                  bool includeImages, ref int totalPages)
        {
            enReturnCode functionReturn = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr queryBuilder = new CCmdBldr())
                    {
                        // Same column list and display-name aliases as the typed overload, so both
                        // overloads return the same columns.
                        queryBuilder.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PurchaseOrders), new string[] { "PurchasedFromAccountName", "PurchaseOrderStatusName" }));
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.Accounts.Name, CTablesInfo.Accounts.Fields.AccountName, CTablesInfo.PurchaseOrders.Fields.PurchasedFromAccountName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.PurchaseOrderStatus.Name, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusName, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusName);
                        queryBuilder.AppendFormat(",tmpTbl.TotalQuantity");
                        queryBuilder.AppendFormat(" FROM {0}", CTablesInfo.PurchaseOrders.Name);

                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.Accounts.Name, CTablesInfo.Accounts.Fields.AccountIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.PurchasedFromAccountIdFK);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OrderTypeIdFK);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.PurchaseOrderStatus.Name, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.PurchaseOrderStatusIdFK);

                        // The same per-order PurchasedQuantity total as in the typed overload;
                        // orders without items get a null TotalQuantity.
                        queryBuilder.AppendFormat(" LEFT JOIN (SELECT PurchaseOrderIdFK, SUM(PurchasedQuantity) AS TotalQuantity FROM PurchaseOrderItems GROUP BY PurchaseOrderIdFK) tmpTbl " +
                        " ON tmpTbl.PurchaseOrderIdFK=PurchaseOrders.PurchaseOrderIdPK ");



                        queryBuilder.AppendFormat(" WHERE {0}.{1} IN({2},{3})", CTablesInfo.PurchaseOrders.Name,
                        CTablesInfo.PurchaseOrders.Fields.OrderTypeIdFK, Convert.ToInt32(enOrderType.PO), Convert.ToInt32(enOrderType.SalesOrder));

                        // An empty Offices list adds no office condition; otherwise the ids are
                        // joined with commas into the IN list.
                        if (_RequestContext.Offices.Count > 0)
                            queryBuilder.AppendFormat(" AND {0}.{1} IN ({2})", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OfficeIdFK, string.Join(",", _RequestContext.Offices));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The filtered text is counted before the ORDER BY builder exists, so
                            // the count query carries no sorting.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", queryBuilder.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));

                            using (CCmdBldr queryBuilder1 = new CCmdBldr())
                            {
                                queryBuilder1.AppendFormat(" ORDER BY {0} DESC ", CTablesInfo.PurchaseOrders.Fields.CreatedOnDateTime);

                                // QueryPage without a type argument returns a DataTable, which is
                                // assigned directly without a ToList conversion.
                                _Orders = dbClient.QueryPage(
                                                    _PageNumber,
                                                    _RecordsPerPage,
                                                    ref totalPages,
                                                    string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", queryBuilder.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null), queryBuilder1));
                            }
                        }
                        else
                        {
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, queryBuilder.Text);

                            // ORDER BY is appended only after the page count above has used the
                            // unsorted text.
                            queryBuilder.AppendFormat(" ORDER BY {0}.{1} DESC ", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.CreatedOnDateTime);

                            _Orders = dbClient.QueryPage(
                                                _PageNumber,
                                                _RecordsPerPage,
                                                ref totalPages,
                                                queryBuilder.Text);
                        }
                    }
                }
                catch (Exception exception)
                {
                    functionReturn = HandleException(exception, enReturnCode.Failed_GetList_PurchaseOrder);
                }
            }

            return functionReturn;
        }

        /// <summary>
        /// Returns every delivery (goods-received) record whose EntrySourceId equals the given
        /// purchase order id, as a DataTable, newest first and without paging.
        /// </summary>
        public enReturnCode GetGRNList(CRequestContext _RequestContext, string _PurchaseOrderId, ref DataTable _GRNList, List<CDFilter> _FilterList)
        {
            enReturnCode functionReturn = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr queryBuilder = new CCmdBldr())
                    {
                        // Same column list, lookups and quantity total as the purchase order
                        // lists, so GRN rows have the same columns as order rows.
                        queryBuilder.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PurchaseOrders), new string[] { "PurchasedFromAccountName", "PurchaseOrderStatusName" }));
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.Accounts.Name, CTablesInfo.Accounts.Fields.AccountName, CTablesInfo.PurchaseOrders.Fields.PurchasedFromAccountName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.PurchaseOrderStatus.Name, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusName, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusName);
                        queryBuilder.AppendFormat(",tmpTbl.TotalQuantity");
                        queryBuilder.AppendFormat(" FROM {0}", CTablesInfo.PurchaseOrders.Name);

                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.Accounts.Name, CTablesInfo.Accounts.Fields.AccountIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.PurchasedFromAccountIdFK);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OrderTypeIdFK);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.PurchaseOrderStatus.Name, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.PurchaseOrderStatusIdFK);

                        queryBuilder.AppendFormat(" LEFT JOIN (SELECT PurchaseOrderIdFK, SUM(PurchasedQuantity) AS TotalQuantity FROM PurchaseOrderItems GROUP BY PurchaseOrderIdFK) tmpTbl " +
                        " ON tmpTbl.PurchaseOrderIdFK=PurchaseOrders.PurchaseOrderIdPK ");


                        // Delivery rows point back to their source order through EntrySourceId.
                        // The id is embedded as a quoted literal with each single quote doubled,
                        // so A'B becomes 'A''B'. A null id is compared as an empty literal rather
                        // than throwing.
                        queryBuilder.AppendFormat(" WHERE {0}.{1}='{2}'", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.EntrySourceId, (_PurchaseOrderId ?? string.Empty).Replace("'", "''"));
                        // Only rows of the Delivery order type are returned.
                        queryBuilder.AppendFormat(" AND {0}.{1}={2}", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OrderTypeIdFK, Convert.ToInt32(enOrderType.Delivery));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            using (CCmdBldr queryBuilder1 = new CCmdBldr())
                            {
                                queryBuilder1.AppendFormat(" ORDER BY {0} DESC ", CTablesInfo.PurchaseOrders.Fields.CreatedOnDateTime);

                                // There is no page count or paging here: Query returns every
                                // matching row in one DataTable.
                                _GRNList = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", queryBuilder.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null), queryBuilder1));
                            }
                        }
                        else
                        {
                            // The sort is qualified with the table name because the unwrapped
                            // query still has PurchaseOrders in scope.
                            queryBuilder.AppendFormat(" ORDER BY {0}.{1} DESC ", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.CreatedOnDateTime);
                            _GRNList = dbClient.Query(queryBuilder.Text);
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Failures report the same code as the purchase order lists.
                    functionReturn = HandleException(exception, enReturnCode.Failed_GetList_PurchaseOrder);
                }
            }

            return functionReturn;
        }

        /// <summary>
        /// Typed counterpart of the DataTable GetGRNList: it returns PurchaseOrders objects for the
        /// delivery rows of one source order. It also limits them to the caller's offices when any
        /// are set.
        /// </summary>
        public enReturnCode GetGRNList(CRequestContext _RequestContext, string _PurchaseOrderId, ref List<PurchaseOrders> _Orders, List<CDFilter> _FilterList)
        {
            enReturnCode functionReturn = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr queryBuilder = new CCmdBldr())
                    {
                        queryBuilder.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PurchaseOrders)));
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.Accounts.Name, CTablesInfo.Accounts.Fields.AccountName, CTablesInfo.PurchaseOrders.Fields.PurchasedFromAccountName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.PurchaseOrderStatus.Name, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusName, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusName);
                        queryBuilder.AppendFormat(",tmpTbl.TotalQuantity");
                        queryBuilder.AppendFormat(" FROM {0}", CTablesInfo.PurchaseOrders.Name);

                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.Accounts.Name, CTablesInfo.Accounts.Fields.AccountIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.PurchasedFromAccountIdFK);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OrderTypeIdFK);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.PurchaseOrderStatus.Name, CTablesInfo.PurchaseOrderStatus.Fields.PurchaseOrderStatusIdPK, CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.PurchaseOrderStatusIdFK);


                        queryBuilder.AppendFormat(" LEFT JOIN (SELECT PurchaseOrderIdFK, SUM(PurchasedQuantity) AS TotalQuantity FROM PurchaseOrderItems GROUP BY PurchaseOrderIdFK) tmpTbl " +
                        " ON tmpTbl.PurchaseOrderIdFK=PurchaseOrders.PurchaseOrderIdPK ");


                        // Quotes are doubled before the id is embedded in the SQL, and a null id
                        // becomes an empty literal.
                        queryBuilder.AppendFormat(" WHERE {0}.{1}='{2}'", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.EntrySourceId, (_PurchaseOrderId ?? string.Empty).Replace("'", "''"));
                        queryBuilder.AppendFormat(" AND {0}.{1}={2}", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OrderTypeIdFK, Convert.ToInt32(enOrderType.Delivery));
                        // Office ids are joined with commas; with no offices in the context, the
                        // condition is omitted.
                        if (_RequestContext.Offices.Count > 0)
                            queryBuilder.AppendFormat(" AND {0}.{1} IN ({2})", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.OfficeIdFK, string.Join(",", _RequestContext.Offices));
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            using (CCmdBldr queryBuilder1 = new CCmdBldr())
                            {
                                queryBuilder1.AppendFormat(" ORDER BY {0} DESC ", CTablesInfo.PurchaseOrders.Fields.CreatedOnDateTime);

                                // QueryList maps all matching rows to PurchaseOrders with no
                                // paging, sorted newest first on the tempTable column.
                                _Orders = dbClient.QueryList<PurchaseOrders>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", queryBuilder.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null), queryBuilder1));
                            }
                        }
                        else
                        {
                            queryBuilder.AppendFormat(" ORDER BY {0}.{1} DESC ", CTablesInfo.PurchaseOrders.Name, CTablesInfo.PurchaseOrders.Fields.CreatedOnDateTime);
                            // This runs the unwrapped query with its table-qualified ORDER BY.
                            _Orders = dbClient.QueryList<PurchaseOrders>(queryBuilder.Text);
                        }
                    }
                }
                catch (Exception exception)
                {
                    functionReturn = HandleException(exception, enReturnCode.Failed_GetList_PurchaseOrder);
                }
            }

            return functionReturn;
        }


        /// <summary>
        /// Lists offline purchase orders, which are stored in the Orders table rather than
        /// PurchaseOrders, one page at a time using the same count-then-page steps. Display names
        /// come from the office, transition status, decision and order type lookups.
        /// </summary>
        public enReturnCode GetOfflinePurchaseOrdersList(CRequestContext _RequestContext, ref List<Orders> _Orders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage,
                                                  bool includeImages, ref int totalPages)
        {
            enReturnCode functionReturn = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr queryBuilder = new CCmdBldr())
                    {
                        queryBuilder.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Orders)));
                        // The office name is aliased to OrderByOfficeName and the transition
                        // status name to OrderStatusName, so each value reaches those Orders
                        // columns.
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.OrgOffices.Name, CTablesInfo.OrgOffices.Fields.OfficeName, CTablesInfo.Orders.Fields.OrderByOfficeName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.OrderTransitionStatus.Name, CTablesInfo.OrderTransitionStatus.Fields.OrderTransitionStatusName, CTablesInfo.Orders.Fields.OrderStatusName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.OrderDecisions.Name, CTablesInfo.OrderDecisions.Fields.OrderDecisionName, CTablesInfo.OrderDecisions.Fields.OrderDecisionName);
                        queryBuilder.AppendFormat(",{0}.{1} AS {2}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName, CTablesInfo.LSTOrderTypes.Fields.OrderTypeName);
                        queryBuilder.AppendFormat(" FROM {0}", CTablesInfo.Orders.Name);

                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.OrgOffices.Name, CTablesInfo.OrgOffices.Fields.OfficeIdPK, CTablesInfo.Orders.Name, CTablesInfo.Orders.Fields.OfficeIdFK);
                        // Orders link to their lookups through OrderStatusId, OrderDecisionId and
                        // OrderType, unlike the IdFK columns that PurchaseOrders uses.
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.OrderTransitionStatus.Name, CTablesInfo.OrderTransitionStatus.Fields.OrderTransitionStatusIdPK, CTablesInfo.Orders.Name, CTablesInfo.Orders.Fields.OrderStatusId);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.OrderDecisions.Name, CTablesInfo.OrderDecisions.Fields.OrderDecisionIdPK, CTablesInfo.Orders.Name, CTablesInfo.Orders.Fields.OrderDecisionId);
                        queryBuilder.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", CTablesInfo.LSTOrderTypes.Name, CTablesInfo.LSTOrderTypes.Fields.OrderTypeIdPK, CTablesInfo.Orders.Name, CTablesInfo.Orders.Fields.OrderType);

                        // Only rows of type OfflinePurchaseOrder are listed; in this table the
                        // type column is OrderType.
                        queryBuilder.AppendFormat(" WHERE {0}.{1}={2}", CTablesInfo.Orders.Name, CTablesInfo.Orders.Fields.OrderType, Convert.ToInt32(enOrderType.OfflinePurchaseOrder));
                        // The office condition uses Orders.OfficeIdFK, with ids joined by commas;
                        // an empty Offices list adds none.
                        if (_RequestContext.Offices.Count > 0)
                            queryBuilder.AppendFormat(" AND {0}.{1} IN ({2})", CTablesInfo.Orders.Name, CTablesInfo.Orders.Fields.OfficeIdFK, string.Join(",", _RequestContext.Offices));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Filters are applied to the wrapped query, and the count runs before
                            // any sorting is added.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", queryBuilder.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));

                            using (CCmdBldr queryBuilder1 = new CCmdBldr())
                            {
                                // Sorts on OrderCreatedOnDateTime, the Orders creation-time
                                // column. It is unqualified because only tempTable's columns are
                                // in scope in the outer query.
                                queryBuilder1.AppendFormat(" ORDER BY {0} DESC ", CTablesInfo.Orders.Fields.OrderCreatedOnDateTime);

                                _Orders = dbClient.QueryPage<Orders>(
                                                    _PageNumber,
                                                    _RecordsPerPage,
                                                    ref totalPages,
                                                    string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", queryBuilder.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null), queryBuilder1)).ToList();
                            }
                        }
                        else
                        {
                            // The count runs on the unsorted text before ORDER BY is appended in
                            // place.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, queryBuilder.Text);

                            queryBuilder.AppendFormat(" ORDER BY {0}.{1} DESC ", CTablesInfo.Orders.Name, CTablesInfo.Orders.Fields.OrderCreatedOnDateTime);

                            _Orders = dbClient.QueryPage<Orders>(
                                                _PageNumber,
                                                _RecordsPerPage,
                                                ref totalPages,
                                                queryBuilder.Text).ToList();
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Offline list failures report the same return code as the purchase order
                    // lists.
                    functionReturn = HandleException(exception, enReturnCode.Failed_GetList_PurchaseOrder);
                }
            }

            return functionReturn;
        }

        /// <summary>
        /// Looks up one purchase or sales order by id, otherwise by order number, otherwise by
        /// delivery number, using only the first of these that is supplied. It calls
        /// GetPurchaseOrdersList with one equality filter on page 1 with a page size of 1, so when
        /// several rows match, the newest by CreatedOnDateTime is returned.
        /// </summary>
        public enReturnCode GetPurchaseOrder(CRequestContext _RequestContext, ref PurchaseOrders _Order, string _OrderId = null, string _OrderNumber = null, string _DeliveryNumber = null)
        {

            enReturnCode functionReturn = enReturnCode.Success;
            if (PrimaryDbSettings == null)
                functionReturn = enReturnCode.DB_ConnectionFields_Missing;
            // _Order is cleared up front so the caller gets null, rather than an earlier value,
            // when no row matches or the lookup throws.
            _Order = null;

            try
            {

                // Receives the page count from the list call; the count is not used afterwards.
                int count = 1;

                List<CDFilter> filterList = new List<CDFilter>();
                List<PurchaseOrders> PurchaseOrdersList = new List<PurchaseOrders>();

                // The id takes precedence: the order and delivery numbers are consulted only when
                // _OrderId is null.
                if (!string.IsNullOrWhiteSpace(_OrderId) || _OrderId != null)
                {

                    filterList.Add(new CDFilter { FieldName = CTablesInfo.PurchaseOrders.Fields.PurchaseOrderIdPK, ContentType = enContentType.Search, CLRDataType = typeof(string).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO });
                    // The single value is added to the filter just created at index 0. Its field
                    // name matches the tempTable column of the same name in the wrapped list
                    // query.
                    filterList[0].Values.Add(_OrderId);

                    // The list call converts its own exceptions into a return code, and that code
                    // is passed on unchanged.
                    functionReturn = this.GetPurchaseOrdersList(_RequestContext, ref PurchaseOrdersList, filterList, 1, 1, false, ref count);

                }
                else if (!string.IsNullOrWhiteSpace(_OrderNumber) || _OrderNumber != null)
                {
                    // The order number is used only when no id was given.
                    filterList.Add(new CDFilter { FieldName = CTablesInfo.PurchaseOrders.Fields.PurchaseOrderNumber, ContentType = enContentType.Search, CLRDataType = typeof(string).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO });
                    filterList[0].Values.Add(_OrderNumber);

                    functionReturn = this.GetPurchaseOrdersList(_RequestContext, ref PurchaseOrdersList, filterList, 1, 1, false, ref count);
                }
                else if (!string.IsNullOrWhiteSpace(_DeliveryNumber) || _DeliveryNumber != null)
                {
                    // The delivery number is the last choice, used only when both the id and the
                    // order number are null.
                    filterList.Add(new CDFilter { FieldName = CTablesInfo.PurchaseOrders.Fields.DeliveryOrderNumber, ContentType = enContentType.Search, CLRDataType = typeof(string).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO });
                    filterList[0].Values.Add(_DeliveryNumber);

                    functionReturn = this.GetPurchaseOrdersList(_RequestContext, ref PurchaseOrdersList, filterList, 1, 1, false, ref count);
                }

                // If none of the three values was supplied, no query runs and the list stays
                // empty, leaving _Order null.
                if (PurchaseOrdersList != null && PurchaseOrdersList.Count > 0)
                {
                    _Order = PurchaseOrdersList[0];
                }

            }
            catch (Exception ex)
            {
                // Only exceptions thrown outside the list call reach here, such as while building
                // the filter.
                functionReturn = HandleException(ex, enReturnCode.Failed_GetList_PurchaseOrder);
            }

            return functionReturn;
        }


    }

}

/*
 * Reads and updates orders, order comments, item stock batches and stock audits through SQL built
 * from table and column name constants. Most methods open their own CDbClient on
 * PrimaryDbSettings, build the command with CCmdBldr, CDbCmdBldr or string.Format, and pass values
 * in an anonymous object whose property names match the @ parameters. Results go back through ref
 * arguments, while the enReturnCode tells the caller the outcome: Success after the call, or
 * whatever HandleException returns for a caught exception given SysError. The methods share no
 * state beyond the settings and name constants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.LinkedPOS.IntegrationKit;
namespace ElteRio.LinkedPOS.DbContext
{
    // Misc Methods
    // Begin Class: CDbContext
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region OrderingITM

        /// <summary>
        /// Returns every order whose DeliveryOrderNumber equals _DeliveryOrderNumber, so the list
        /// can hold several rows or none. Both joins are LEFT JOINs, so an order with no matching
        /// status or decision row is still returned, with a null status or decision name column.
        /// </summary>
        public enReturnCode GetOrdersByDeliveryOrderNumber(CRequestContext _RequestContext, string _DeliveryOrderNumber, ref List<Orders> _Order)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                // The try sits inside the using, so an exception thrown while constructing the
                // CDbClient is not caught here and reaches the caller; GetOrderExpenses and the
                // comment readers place the try outside the using instead.
                try
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr())
                    {
                        _CCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Orders)));
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", tnOrderStatus, cnOrderStatusName, cnOrderStatusName);
                        // The decision table name is written as a literal here and again in the
                        // join below, so both occurrences must stay equal.
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", "OrderDecisions", cnOrderDecisionName, cnOrderDecisionName);
                        _CCmdBldr.AppendFormat(" FROM {0}", tnOrders);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", tnOrderStatus, cnOrderStatusIdPK, tnOrders, cnOrderStatusId);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrderDecisions", cnOrderDecisionIdPK, tnOrders, cnOrderDecisionId);
                        // The @ parameter takes its name from cnDeliveryOrderNumber, so the
                        // anonymous property DeliveryOrderNumber must carry the same text for the
                        // value to bind by name.
                        _CCmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", tnOrders, cnDeliveryOrderNumber);
                        _Order = db.QueryList<Orders>(_CCmdBldr.Text, new { DeliveryOrderNumber = _DeliveryOrderNumber });
                    }

                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }
        /// <summary>
        /// Loads the item rows of one order. No SQL text is built; QueryListEx gets only the target
        /// type and an anonymous object whose property OrderGlobalUniqueId carries the order GUID.
        /// </summary>
        public enReturnCode GetCustomerOrderItems(CRequestContext _RequestContext, string _OrdrGUID, ref List<OrderItems> _OrderItems)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr())
                    {
                        _OrderItems = db.QueryListEx<OrderItems>(new { OrderGlobalUniqueId = _OrdrGUID });
                    }

                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }

        /// <summary>
        /// Loads the route rows of one order, matched on OrderGlobalUniqueId against the columns
        /// listed for the OrderRoutes type.
        /// </summary>
        public enReturnCode GetOrderRoutes(CRequestContext _RequestContext, string _OrdrGUID, ref List<OrderRoutes> _OrderRoutes)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr())
                    {
                        db.HasFunctions = true;
                        _CCmdBldr.Append("SELECT ");
                        _CCmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(OrderRoutes)));
                        _CCmdBldr.AppendFormat(" FROM {0} ", tnOrderRoutes);
                        _CCmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", tnOrderRoutes, cnOrderGlobalUniqueId);

                        _OrderRoutes = db.QueryList<OrderRoutes>(_CCmdBldr.Text, new { OrderGlobalUniqueId = _OrdrGUID });
                    }

                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }

        /// <summary>
        /// Loads the expense rows of one order through a SELECT generated from the OrderExpenses
        /// type with a single condition on the order GUID column.
        /// </summary>
        public enReturnCode GetOrderExpenses(CRequestContext _RequestContext, string _OrdrGUID, ref List<OrderExpenses> _OrderExpenses)
        {

            enReturnCode enRC = enReturnCode.Success;
            // Here the try wraps the CDbClient construction as well, so a failure while setting up
            // the client also becomes a return code instead of an exception.
            try
            {
                if (enRC == enReturnCode.Success)
                {
                    using (CDbClient db = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CCmdBldr = new CCmdBldr())
                        {
                            _OrderExpenses = db.QueryList<OrderExpenses>(CDbCmdBldr.CreateSelectCommand(typeof(OrderExpenses), enDbLogicalOperator.AND, cnOrderGlobalUniqueId), new { OrderGlobalUniqueId = _OrdrGUID });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enRC = HandleException(ex, enReturnCode.SysError);
            }
            return enRC;
        }

        /// <summary>
        /// Reads one comment row for an order. Both @ parameters take _ParentGUID, so a row matches
        /// only when its order GUID and its comment owner GUID both equal that value.
        /// </summary>
        public enReturnCode GetOrderLatestComments(CRequestContext _RequestContext, string _ParentGUID, ref OrderComments _OrderComments)
        {
            enReturnCode enRC = enReturnCode.Success;
            try
            {
                if (enRC == enReturnCode.Success)
                {
                    using (CDbClient db = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CCmdBldr = new CCmdBldr())
                        {
                            _CCmdBldr.Append("SELECT ");
                            _CCmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(OrderComments)));
                            _CCmdBldr.AppendFormat(" FROM {0}", tnOrderComments);
                            _CCmdBldr.AppendFormat(" WHERE {0}.{1}=@{1}", tnOrderComments, cnOrderGlobalUniqueId);
                            _CCmdBldr.AppendFormat(" AND {0}.{1}=@{1}", tnOrderComments, cnCommentOwnerGlobalUniqueId);
                            _OrderComments = db.QueryFirstOrDefault<OrderComments>(_CCmdBldr.Text, new { OrderGlobalUniqueId = _ParentGUID, CommentOwnerGlobalUniqueId = _ParentGUID });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enRC = HandleException(ex, enReturnCode.SysError);
            }
            return enRC;
        }

        /// <summary>
        /// Chooses the filter from which GUIDs are non-blank. When both are given, it filters on
        /// order and owner together. When only the owner is given, it filters on owner alone. Every
        /// other case filters on _ParentGUID alone.
        /// </summary>
        public enReturnCode GetComments(CRequestContext _RequestContext, string _ParentGUID, string _CommentOwnerGUID, ref OrderComments _OrderComments)
        {
            enReturnCode enRC = enReturnCode.Success;
            try
            {
                if (enRC == enReturnCode.Success)
                {
                    using (CDbClient db = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CCmdBldr = new CCmdBldr())
                        {
                            if (!string.IsNullOrWhiteSpace(_ParentGUID) && !string.IsNullOrWhiteSpace(_CommentOwnerGUID))
                            {
                                _OrderComments = db.QueryFirstOrDefault<OrderComments>(CDbCmdBldr.CreateSelectCommand(typeof(OrderComments), enDbLogicalOperator.AND, cnOrderGlobalUniqueId, cnCommentOwnerGlobalUniqueId), new { OrderGlobalUniqueId = _ParentGUID, CommentOwnerGlobalUniqueId = _CommentOwnerGUID });
                            }
                            else if (string.IsNullOrWhiteSpace(_ParentGUID) && !string.IsNullOrWhiteSpace(_CommentOwnerGUID))
                            {
                                _OrderComments = db.QueryFirstOrDefault<OrderComments>(CDbCmdBldr.CreateSelectCommand(typeof(OrderComments), enDbLogicalOperator.AND, cnCommentOwnerGlobalUniqueId), new { CommentOwnerGlobalUniqueId = _CommentOwnerGUID });
                            }
                            else
                            {
                                _OrderComments = db.QueryFirstOrDefault<OrderComments>(CDbCmdBldr.CreateSelectCommand(typeof(OrderComments), enDbLogicalOperator.AND, cnOrderGlobalUniqueId), new { OrderGlobalUniqueId = _ParentGUID });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enRC = HandleException(ex, enReturnCode.SysError);
            }
            return enRC;
        }

        /// <summary>
        /// Overload that returns every comment of an order as a list, with no owner filter, instead
        /// of a single row.
        /// </summary>
        public enReturnCode GetComments(CRequestContext _RequestContext, string _ParentGUID, ref List<OrderComments> _OrderComments)
        {
            enReturnCode enRC = enReturnCode.Success;
            try
            {
                if (enRC == enReturnCode.Success)
                {
                    using (CDbClient db = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CCmdBldr = new CCmdBldr())
                        {
                            _OrderComments = db.QueryList<OrderComments>(CDbCmdBldr.CreateSelectCommand(typeof(OrderComments), enDbLogicalOperator.AND, cnOrderGlobalUniqueId), new { OrderGlobalUniqueId = _ParentGUID });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enRC = HandleException(ex, enReturnCode.SysError);
            }
            return enRC;
        }

        /// <summary>
        /// Returns items that match an order's item rows by either code. An Items row joins an
        /// OrderItems row when its ItemCode equals that row's ItemCode or MatchingItemCode. The
        /// order GUID condition in the ON clause keeps only that order's rows, which under an INNER
        /// JOIN acts like a WHERE. An item matching two order rows comes back twice.
        /// </summary>
        public enReturnCode GetMatchingOrderItems(CRequestContext _RequestContextstring, string _OrdrGUID, ref List<Items> _Items)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr())
                    {
                        // SELECT * returns the columns of both tables, so any column name shared
                        // by Items and OrderItems appears twice in each row handed to the Items
                        // mapping.
                        _CCmdBldr.AppendFormat("SELECT * FROM {0} INNER JOIN {1} ", tnItems, tnOrderItems);
                        _CCmdBldr.AppendFormat(" ON ({0}.{1}={2}.{3} OR {0}.{1}={2}.{4}) AND {2}.{5}=@{5}", tnItems, cnItemCode, tnOrderItems, cnItemCode, cnMatchingItemCode, cnOrderGlobalUniqueId);
                        _Items = db.QueryList<Items>(_CCmdBldr.Text, new { OrderGlobalUniqueId = _OrdrGUID });

                    }

                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }

        /// <summary>
        /// Passes the whole entity list to SaveUpdateTransaction and returns its code unchanged; no
        /// exception handling is added here.
        /// </summary>
        public enReturnCode SaveUpdatePurchaseReturns(CRequestContext _RequestContext,
                                                      DbEntityList objList)
        {
            enReturnCode enRC = enReturnCode.Success;
            if (enRC == enReturnCode.Success)
            {
                enRC = SaveUpdateTransaction(objList);
            }
            return enRC;
        }

        #endregion OrderingITM

        #region L4
        /// <summary>
        /// Counts orders placed under _MyLicenseId that still have MarkAsRead = 0. Rows whose
        /// MarkAsRead is null are not counted, because null = 0 is not true in SQL.
        /// </summary>
        public enReturnCode GetUnreadMyOrdersCount(ref int _OrderCount, string _MyLicenseId)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    _OrderCount = db.QueryFirstOrDefault<int>(string.Format("SELECT COUNT(0) FROM {0} WHERE {0}.{1}=@{1} AND {0}.{2}=0", tnOrders, cnOrderByLicenseId, cnMarkAsRead), new { OrderByLicenseId = _MyLicenseId });
                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }

        public enReturnCode GetUnreadCustomerOrdersCount(ref int _OrderCount, string _MyLicenseId)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    _OrderCount = db.QueryFirstOrDefault<int>(string.Format("SELECT COUNT(0) FROM {0} WHERE {0}.{1}<>@{1} AND {0}.{2}=0", tnOrders, cnOrderByLicenseId, cnMarkAsRead), new { OrderByLicenseId = _MyLicenseId });
                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }

        /// <summary>
        /// Marks one order as read by setting MarkAsRead to 1 on the row with the given GUID. The
        /// UPDATE runs through QueryFirstOrDefault and its result is discarded, so Success does not
        /// show whether any row changed.
        /// </summary>
        public enReturnCode SetUnreadOrderAsRead(string _OrderGUID)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    db.QueryFirstOrDefault<int>(string.Format("UPDATE {0} SET {1}=1 WHERE {0}.{2}=@{2}", tnOrders, cnMarkAsRead, cnOrderGlobalUniqueId), new { OrderGlobalUniqueId = _OrderGUID });
                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }

        /// <summary>
        /// Proposes the next audit number as the current maximum plus one. An empty table gives
        /// COALESCE(null, 0) = 0 and so 1, while a maximum of 41 gives 42. Nothing is written here,
        /// so the value is recomputed from existing rows on each call.
        /// </summary>
        public enReturnCode GetNextAuditSequenceNumber(ref int AuditSequenceNumber)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    AuditSequenceNumber = db.QueryFirstOrDefault<int>(string.Format("SELECT COALESCE(MAX({1}), 0) FROM {0}", tbItemsStockAudit, cbAuditSequenceNumber));
                    AuditSequenceNumber = AuditSequenceNumber + 1;
                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }

        /// <summary>
        /// Returns, as a DataTable, the items whose positive stock in one office adds up to less
        /// than their reorder level.
        /// </summary>
        public enReturnCode ItemsUnderStock(long _OfficeId, ref DataTable _DataTable)
        {
            try
            {
                using (CDbClient db = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr())
                    {
                        _CCmdBldr.Append("SELECT ");
                        _CCmdBldr.AppendFormat("{0} ", CDbCmdBldr.GetColumnsList(typeof(Items)));
                        _CCmdBldr.AppendFormat("FROM {0} ", tnItems);
                        // The derived table sums, per item, only the stock rows above zero in the
                        // given office. It is aliased with the stock table's own name, so the ON
                        // and WHERE clauses below refer to the summed value rather than the raw
                        // rows.
                        _CCmdBldr.Append("LEFT JOIN (");
                        _CCmdBldr.Append("SELECT ");
                        _CCmdBldr.AppendFormat("{0}", cnItemIdFK);
                        // Multiplying by 1.000000 turns integer stock into a decimal before
                        // summing. Example: stock rows 3, 4 and -2 for one item give 7.000000,
                        // because the -2 row is filtered out first.
                        _CCmdBldr.AppendFormat(",SUM({0} * 1.000000) AS {0} ", cnStockAvailable);
                        _CCmdBldr.AppendFormat("FROM {0} ", tnItemStock);
                        _CCmdBldr.AppendFormat("WHERE {0} > 0 AND {1}=@{1} ", cnStockAvailable, CConstBase._FN_OfficeIdFK);
                        _CCmdBldr.AppendFormat("GROUP BY {0} ", cnItemIdFK);
                        _CCmdBldr.AppendFormat("){0} ", tnItemStock);
                        _CCmdBldr.AppendFormat("ON {0}.{1}={2}.{3} ", tnItemStock, cnItemIdFK, tnItems, cnItemIdPK);
                        // This compares the joined sum, so an item with no positive stock in the
                        // office gets null from the LEFT JOIN and is left out. With reorder level
                        // 10, the item summing to 7 is returned, while one summing to 10 is not.
                        _CCmdBldr.AppendFormat("WHERE {0}.{1} < {2}.{3}", tnItemStock, cnStockAvailable, tnItems, cnReOrderLevel);

                        // The anonymous property OfficeIdFK must carry the same text as
                        // CConstBase._FN_OfficeIdFK, which names the @ parameter inside the
                        // subquery.
                        _DataTable = db.Query(_CCmdBldr.Text, new { OfficeIdFK = _OfficeId });
                    }
                    return enReturnCode.Success;
                }
            }
            catch (Exception ex)
            {
                return HandleException(ex, enReturnCode.SysError);
            }
        }

        /// <summary>
        /// Lists the stock batches of one item that still hold stock above zero, oldest CreatedDate
        /// first. Each batch carries the number and reference of its purchase order and the account
        /// that purchase order was bought from.
        /// </summary>
        public enReturnCode GetItemStockBatchesList(string _ItemId, List<CDFilter> _FilterList, ref List<ItemStock> _ItemsStockBatchesList)
        {
            enReturnCode enRc = enReturnCode.Success;
            try
            {
                using (CDbClient db = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr())
                    {
                        _CCmdBldr.Append("SELECT ");
                        _CCmdBldr.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(ItemStock)));
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2} ", tnPurchaseOrders, cnPurchaseOrderNumber, cnStockSourceName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2} ", tnPurchaseOrders, cnReferenceNumber, cnStockReferenceNumber);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2} ", tnAccounts, cnAccountIdPK, cnAccountIdPK);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2} ", tnAccounts, cnRegistrationNumber, cnRegistrationNumber);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2} ", tnAccounts, cnAccountNumber, cnAccountNumber);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2} ", tnAccounts, cnAccountName, cnAccountName);
                        _CCmdBldr.AppendFormat("FROM {0} ", tnItemStock);
                        // Both joins are LEFT JOINs, so a batch with no purchase order, or a
                        // purchase order with no account, is still listed with null source and
                        // account columns.
                        _CCmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", tnPurchaseOrders, cnPurchaseOrderIdPK, tnItemStock, cnStockSourceIdFK);
                        _CCmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ", tnAccounts, cnAccountIdPK, tnPurchaseOrders, cnPurchasedFromAccountIdFK);
                        _CCmdBldr.AppendFormat("WHERE {0}.{1}=@{1} ", tnItemStock, cnItemIdFK);
                        _CCmdBldr.AppendFormat("AND {0}.{1}>0", tnItemStock, cnStockAvailable);
                        // A null list gives null > 0, which is false, so null and empty lists both
                        // take the plain branch. With filters, the query is wrapped as tempTable
                        // so the filter clause can use aliased names such as StockSourceName; the
                        // ORDER BY then uses the bare column because the table prefix is not
                        // visible outside.
                        if (_FilterList?.Count > 0)
                        {
                            _ItemsStockBatchesList = db.QueryList<ItemStock>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} ASC",
                                                                                            _CCmdBldr.Text, db.BuildWhereClause(_FilterList.ToDbFilter()), cnCreatedDate), new { ItemIdFK = _ItemId }, true);
                        }
                        else
                        {
                            _ItemsStockBatchesList = db.QueryList<ItemStock>($"{_CCmdBldr.Text} ORDER BY {tnItemStock}.{cnCreatedDate} ASC", new { ItemIdFK = _ItemId }, true);
                        }
                    }
                }
            }
            catch (Exception exIn)
            {
                enRc = HandleException(exIn, enReturnCode.SysError);
            }
            return enRc;
        }

        /// <summary>
        /// Returns one page of stock audits, newest first, with status and user names resolved, and
        /// sets totalPages from the same query the page is drawn from.
        /// </summary>
        public enReturnCode GetItemsStockAuditList(CRequestContext _RequestContext, ref List<ItemsStockAudit> _ItemStockAuditList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            using (CDbClient db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr _CCmdBldr = new CCmdBldr())
                    {
                        // GetColumnsList also receives the five name columns that the joins below
                        // supply as aliases.
                        _CCmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(ItemsStockAudit), new string[] { cnCompletedByName, cnCreatedByName, cnVerifiedByName, cnApprovedByName, cnItemsStockAuditStatusName }));
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", tbItemsStockAuditStatus, cbItemsStockAuditStatusName, cbItemsStockAuditStatusName);
                        _CCmdBldr.AppendFormat(",{0}.{1} AS {2}", tnUserProfile, cnFullName, cnCreatedByName);
                        // The user profile table is joined four times, once plainly and then under
                        // aliases suffixed 2, 3 and 4. Each join resolves a different user
                        // reference (created, completed, verified and approved by), so each name
                        // column reads from its own join.
                        _CCmdBldr.AppendFormat(",{0}2.{1} AS {2}", tnUserProfile, cnFullName, cnCompletedByName);
                        _CCmdBldr.AppendFormat(",{0}3.{1} AS {2}", tnUserProfile, cnFullName, cnVerifiedByName);
                        _CCmdBldr.AppendFormat(",{0}4.{1} AS {2}", tnUserProfile, cnFullName, cnApprovedByName);
                        _CCmdBldr.AppendFormat(" FROM {0}", tbItemsStockAudit);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", tbItemsStockAuditStatus, cbItemsStockAuditStatusIdPK, tbItemsStockAudit, cbItemsStockAuditStatusIdFK);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", tnUserProfile, cnProfileIdPK, tbItemsStockAudit, cbCreatedBy);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} {0}2 ON {0}2.{1}={2}.{3}", tnUserProfile, cnProfileIdPK, tbItemsStockAudit, cbCompletedBy);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} {0}3 ON {0}3.{1}={2}.{3}", tnUserProfile, cnProfileIdPK, tbItemsStockAudit, cbVerifiedBy);
                        _CCmdBldr.AppendFormat(" LEFT JOIN {0} {0}4 ON {0}4.{1}={2}.{3}", tnUserProfile, cnProfileIdPK, tbItemsStockAudit, cbApprovedBy);

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // With filters, both the count and the page use the query wrapped as
                            // tempTable, so the filter clause can refer to the aliased name
                            // columns.
                            totalPages = db.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                                                                    _CCmdBldr.Text, db.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));

                            using (CCmdBldr _CCmdBldrOrderBy = new CCmdBldr())
                            {
                                // Inside tempTable the sort uses the bare CreatedDate column,
                                // since the audit table prefix is not visible there.
                                _CCmdBldrOrderBy.AppendFormat(" ORDER BY {0} DESC ", cbCreatedDate);

                                _ItemStockAuditList = db.QueryPage<ItemsStockAudit>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}",
                                                                                    _CCmdBldr.Text, db.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), _CCmdBldrOrderBy)).ToList();
                            }
                        }
                        else
                        {
                            // The page count is taken before ORDER BY is appended, so the count
                            // runs on the plain SELECT and only the page query is sorted.
                            totalPages = db.GetPageCount(_RecordsPerPage, _CCmdBldr.Text);
                            _CCmdBldr.AppendFormat(" ORDER BY {0}.{1} DESC ", tbItemsStockAudit, cbCreatedDate);

                            // totalPages is also passed by ref into QueryPage, so the value set
                            // just above may be changed by that call.
                            _ItemStockAuditList = db.QueryPage<ItemsStockAudit>(_PageNumber, _RecordsPerPage, ref totalPages, _CCmdBldr.Text).ToList();
                        }
                    }
                    return enReturnCode.Success;
                }
                catch (Exception ex)
                {
                    return HandleException(ex, enReturnCode.SysError);
                }
            }
        }

        #endregion L4
    }
    // End Class: CDbContext
}

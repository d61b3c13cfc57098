/*
 * Database access for generic entities, language texts and orders, built on CDbClient and
 * CTransactionalDbClient against PrimaryDbSettings. Each public method opens its own client in a
 * using block, runs one query or command, and disposes the client before returning, so nothing is
 * kept between calls. Most methods report results through an enReturnCode and hand data back
 * through ref parameters. Caught exceptions go to CDbContext.HandleException, together with the
 * code that describes the failed step. The order methods assemble SQL text from the
 * DBNamingConvention table names and the metadata column names, and pass values as named
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.OrderRouting;
using System.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        public enReturnCode IsExistingPurchaseOrderNumber(string _OrderNumber)
        {
            // Success means the number is not in use. E_OrderDuplicatePONumber means a stored
            // purchase order already has it. Any other code comes from the exception handler.
            enReturnCode eRetVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // COUNT(1) gives the number of matching rows, so any count of one or more
                    // marks a duplicate. The order number goes in as the @PurchaseOrderNumber
                    // parameter; only the table and column names are formatted into the text.
                    if (dbClient.QueryFirst<int>(string.Format("SELECT COUNT(1) FROM {0} WHERE {1}=@PurchaseOrderNumber", DBNamingConvention.PurchaseOrders, PurchaseOrdersMetaData.PurchaseOrderNumber), new { PurchaseOrderNumber = _OrderNumber }) > 0)
                        eRetVal = enReturnCode.E_OrderDuplicatePONumber;
                }
                catch (Exception ex)
                {
                    // A failed query returns whatever HandleException gives back for
                    // E_DbQueryFailed, so a caller cannot read such a result as "number is free".
                    eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
                }
            }
            return eRetVal;
        }

        /// <summary>
        /// Registers every entity in the collection with a single transactional client, then saves
        /// all of them with one SaveChanges call. A failure in any Entry or in SaveChanges lands in
        /// the catch block, and the method returns an error code instead of throwing.
        /// </summary>
        public enReturnCode SaveUpdateTransaction(DbEntityList _DbEntityCollection)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            try
            {
                using (CTransactionalDbClient tdbClient = new CTransactionalDbClient(PrimaryDbSettings))
                {
                    // Each pair is an entity and the action to apply to it. The action is cast to
                    // enDbObjectState by its underlying numeric value, so the members of enAction
                    // and enDbObjectState must keep matching numbers.
                    foreach (KeyValuePair<ILinkedPOSDbEntity, enAction> creatUpdateList in _DbEntityCollection)
                        tdbClient.Entry(creatUpdateList.Key, (enDbObjectState)creatUpdateList.Value);
                    // SaveChanges runs only after all entries are registered. It is reached only
                    // when no Entry call has thrown.
                    tdbClient.SaveChanges();
                    // Returning inside the using block still disposes the transactional client
                    // before control leaves the method.
                    return eRetVal;
                }
            }
            catch (Exception ex)
            {
                return CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
            }
        }

        /// <summary>
        /// Returns false without touching the database when the object is null or when CDbTypeCache
        /// has no entry for its runtime type. Otherwise the match is left to the client's Exists.
        /// The listed columns are combined with the given operator, and AND is the default.
        /// </summary>
        public bool Exists<TDbObject>(TDbObject DbObject, enLogicalOperators LogicalOperator = enLogicalOperators.AND, params string[] WhereClauseColumns)
        {
            bool isTableExists = false;
            // The cache lookup uses the runtime type, not TDbObject, so a derived object is
            // checked against its own registration.
            if (DbObject == null || CDbTypeCache.INSTANCE[DbObject.GetType()] == null)
                return isTableExists;
            using (CDbClient cdbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                isTableExists = cdbClient.Exists(DbObject, (enDbLogicalOperator)LogicalOperator, WhereClauseColumns);
            return isTableExists;
        }

        /// <summary>
        /// Works like the overload above, but takes two column sets: one for columns that must be
        /// equal and one for columns that must differ. Both sets and the operator go to the
        /// client's four-argument Exists.
        /// </summary>
        public bool Exists<TDbObject>(TDbObject DbObject, enLogicalOperators LogicalOperator, string[] _WhereEqualToColumns, string[] _WhereNotEqualToColumns)
        {
            bool isTableExists = false;
            if (DbObject == null || CDbTypeCache.INSTANCE[DbObject.GetType()] == null)
                return isTableExists;
            using (CDbClient cdbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                isTableExists = cdbClient.Exists(DbObject, (enDbLogicalOperator)LogicalOperator, _WhereEqualToColumns, _WhereNotEqualToColumns);
            return isTableExists;
        }

        /// <summary>
        /// Query-by-example: the listed columns of DbObject supply the values to match. An empty
        /// list comes back when the object is null or its type is not in CDbTypeCache, so callers
        /// never get null from that path.
        /// </summary>
        public List<TDbObject> Find<TDbObject>(TDbObject DbObject, enLogicalOperators LogicalOperator = enLogicalOperators.AND, params string[] WhereClauseColumns)
        {
            List<TDbObject> objectList = new List<TDbObject>();
            if (DbObject == null || CDbTypeCache.INSTANCE[DbObject.GetType()] == null)
                return objectList;
            using (CDbClient cdbClient = new CDbClient(PrimaryDbSettings))
                objectList = cdbClient.Find<TDbObject>(DbObject, (enDbLogicalOperator)LogicalOperator, WhereClauseColumns);
            return objectList;
        }

        /// <summary>
        /// Finds language text rows for one language and entry source, and narrows the search by
        /// text, text id or both. A null string and an empty string both count as "not given". The
        /// four branches cover every combination, so exactly one of them runs.
        /// </summary>
        public List<LSTLanguageText> Find(string _LanguageISO, int _EntrySourceId, string _Text = null, string _TextId = null)
        {
            List<LSTLanguageText> languageTextList = new List<LSTLanguageText>();
            // Neither text nor text id given: the match uses only LangauageISO and EntrySourceId,
            // so every text of that language and source is returned.
            if (string.IsNullOrEmpty(_Text) && string.IsNullOrEmpty(_TextId))
            {
                LSTLanguageText dbObject = new LSTLanguageText
                {
                    LangauageISO = _LanguageISO,
                    EntrySourceId = _EntrySourceId
                };
                languageTextList = Find<LSTLanguageText>(dbObject, enLogicalOperators.AND, "LangauageISO", "EntrySourceId");
            }
            else if (!string.IsNullOrEmpty(_Text) && string.IsNullOrEmpty(_TextId))
            {
                LSTLanguageText dbObject = new LSTLanguageText
                {
                    LangauageISO = _LanguageISO,
                    LangText = _Text,
                    EntrySourceId = _EntrySourceId
                };
                languageTextList = Find<LSTLanguageText>(dbObject, enLogicalOperators.AND, "LangauageISO", "LangText", "EntrySourceId");
            }
            else if (string.IsNullOrEmpty(_Text) && !string.IsNullOrEmpty(_TextId))
            {
                LSTLanguageText dbObject = new LSTLanguageText
                {
                    LangauageISO = _LanguageISO,
                    TextId = _TextId,
                    EntrySourceId = _EntrySourceId
                };
                languageTextList = Find(dbObject, enLogicalOperators.AND, "LangauageISO", "TextId", "EntrySourceId");
            }
            else if (!string.IsNullOrEmpty(_Text) && !string.IsNullOrEmpty(_TextId))
            {
                LSTLanguageText dbObject = new LSTLanguageText
                {
                    LangauageISO = _LanguageISO,
                    TextId = _TextId,
                    LangText = _Text,
                    EntrySourceId = _EntrySourceId
                };
                languageTextList = Find(dbObject, enLogicalOperators.AND, "LangauageISO", "TextId", "LangText", "EntrySourceId");
            }
            return languageTextList;
        }

        /// <summary>
        /// Same four-way choice as the overload above. Each branch also sets OfficeIdFK and adds it
        /// to the column list, so results are limited to that office.
        /// </summary>
        public List<LSTLanguageText> Find(string _LanguageISO, int _EntrySourceId, int _OfficeId, string _Text = null, string _TextId = null)
        {
            List<LSTLanguageText> languageTextList = new List<LSTLanguageText>();
            if (string.IsNullOrEmpty(_Text) && string.IsNullOrEmpty(_TextId))
            {
                LSTLanguageText dbObject = new LSTLanguageText
                {
                    LangauageISO = _LanguageISO,
                    EntrySourceId = _EntrySourceId,
                    OfficeIdFK = _OfficeId
                };
                languageTextList = Find<LSTLanguageText>(dbObject, enLogicalOperators.AND, "LangauageISO", "EntrySourceId", "OfficeIdFK");
            }
            else if (!string.IsNullOrEmpty(_Text) && string.IsNullOrEmpty(_TextId))
            {
                LSTLanguageText dbObject = new LSTLanguageText
                {
                    LangauageISO = _LanguageISO,
                    LangText = _Text,
                    EntrySourceId = _EntrySourceId,
                    OfficeIdFK = _OfficeId
                };
                languageTextList = Find<LSTLanguageText>(dbObject, enLogicalOperators.AND, "LangauageISO", "LangText", "EntrySourceId", "OfficeIdFK");
            }
            else if (string.IsNullOrEmpty(_Text) && !string.IsNullOrEmpty(_TextId))
            {
                LSTLanguageText dbObject = new LSTLanguageText
                {
                    LangauageISO = _LanguageISO,
                    TextId = _TextId,
                    EntrySourceId = _EntrySourceId,
                    OfficeIdFK = _OfficeId
                };
                languageTextList = Find(dbObject, enLogicalOperators.AND, "LangauageISO", "TextId", "EntrySourceId", "OfficeIdFK");
            }
            else if (!string.IsNullOrEmpty(_Text) && !string.IsNullOrEmpty(_TextId))
            {
                LSTLanguageText dbObject = new LSTLanguageText
                {
                    LangauageISO = _LanguageISO,
                    TextId = _TextId,
                    LangText = _Text,
                    EntrySourceId = _EntrySourceId,
                    OfficeIdFK = _OfficeId
                };
                languageTextList = Find(dbObject, enLogicalOperators.AND, "LangauageISO", "TextId", "LangText", "EntrySourceId", "OfficeIdFK");
            }
            return languageTextList;
        }

        /// <summary>
        /// Inserts, updates or deletes one object, chosen by EntityState. With the default NONE the
        /// state is worked out from Exists. When PrimaryDbSettings is null nothing runs and Success
        /// is still returned.
        /// </summary>
        public enReturnCode SaveUpdate<TDbObject>(TDbObject DbOject, enEntityState EntityState = enEntityState.NONE)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            if (CDbContext.PrimaryDbSettings != null)
            {
                try
                {
                    // With NONE, Exists is called with no column names, so the match rule is
                    // whatever the client's Exists applies in that case. No match gives NEW
                    // (insert) and a match gives UPDATED. DELETED is used only when the caller
                    // passes it.
                    if (EntityState == enEntityState.NONE)
                        EntityState = !Exists<TDbObject>(DbOject) ? enEntityState.NEW : enEntityState.UPDATED;
                    using (CDbClient cdbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                    {
                        // Any state other than NEW, UPDATED or DELETED falls through the switch
                        // with no command. The method then returns Success.
                        switch (EntityState)
                        {
                            case enEntityState.NEW:
                                // The insert command is built from the object's runtime type, and
                                // the object itself supplies the parameter values.
                                cdbClient.Query<int>(CDbCmdBldr.CreateInsertCommand(DbOject.GetType()), DbOject, true);
                                break;
                            case enEntityState.UPDATED:
                                // Update and delete commands are built with AND, so every key
                                // condition the builder generates must hold.
                                cdbClient.Query<int>(CDbCmdBldr.CreateUpdateCommand(DbOject.GetType(), enDbLogicalOperator.AND), DbOject, true);
                                break;
                            case enEntityState.DELETED:
                                cdbClient.Query<int>(CDbCmdBldr.CreateDeleteCommand(DbOject.GetType(), enDbLogicalOperator.AND), DbOject, true);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
                }
            }
            return eRetVal;
        }

        /// <summary>
        /// On success _Object holds the client's result for T and _Params. On an exception _Object
        /// keeps the value it had on entry, and the code comes from HandleException with
        /// E_DbTableFetch.
        /// </summary>
        public enReturnCode GetFirstOrDefault<T>(ref T _Object, object _Params = null)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            try
            {
                // Only a parameter object is passed; the SQL comes from the client's
                // QueryFirstOrDefaultEx for type T.
                using (CDbClient cdbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                    _Object = cdbClient.QueryFirstOrDefaultEx<T>(_Params);
            }
            catch (Exception ex)
            {
                eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbTableFetch);
            }
            return eRetVal;
        }

        /// <summary>
        /// The SQL comes from the client's QueryListEx for T. On an exception the list reference is
        /// left as the caller passed it.
        /// </summary>
        public enReturnCode GetList<T>(ref List<T> _ObjectList, object _Params)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            try
            {
                using (CDbClient cdbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                    _ObjectList = cdbClient.QueryListEx<T>(_Params, true);
            }
            catch (Exception ex)
            {
                eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbTableFetch);
            }
            return eRetVal;
        }

        /// <summary>
        /// Runs caller-supplied SQL with the given parameters. The list is replaced only when the
        /// query succeeds.
        /// </summary>
        public enReturnCode GetList<T>(ref List<T> _ObjectList, string sqlText, object _Params)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            try
            {
                using (CDbClient cdbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                    _ObjectList = cdbClient.QueryList<T>(sqlText, _Params, true);
            }
            catch (Exception ex)
            {
                eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbTableFetch);
            }
            return eRetVal;
        }

        /// <summary>
        /// Returns one page of the orders placed under the given license id, limited to the
        /// caller's offices. The office, decision and transition-status names are added through
        /// left joins. totalPages is computed first and then passed by ref into QueryPage.
        /// </summary>
        public enReturnCode GetMyOrdersPage(CRequestContext _RequestContext, ref List<Orders> _OrdersList, List<CDFilter> _FilterList, string _OrderByLicenseId, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    // The number passed to the builder is its starting capacity. The SQL is
                    // assembled step by step and read back through cmdBldr.Text.
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // The license id is the only bound parameter; the office ids are written
                        // into the SQL text.
                        object queryParams = new { OrderByLicenseId = _OrderByLicenseId };
                        cmdBldr.Append("SELECT ");
                        // The Orders columns come first, followed by the three joined names under
                        // aliases. OrderDecisionName keeps its own column name as its alias.
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Orders)));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrgOffices, OrgOfficesMetaData.OfficeName, "OrderByOfficeName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrderDecisions, OrderDecisionsMetaData.OrderDecisionName, OrderDecisionsMetaData.OrderDecisionName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrderTransitionStatus, OrderTransitionStatusMetaData.OrderTransitionStatusName, "OrderStatusName");
                        cmdBldr.AppendFormat(" FROM {0}", DBNamingConvention.Orders);
                        // Left joins keep an order even when its office, decision or status row is
                        // missing; those name columns are then NULL.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrgOffices, OrgOfficesMetaData.OfficeIdPK, DBNamingConvention.Orders, OrdersMetaData.OfficeIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrderDecisions, OrderDecisionsMetaData.OrderDecisionIdPK, DBNamingConvention.Orders, OrdersMetaData.OrderDecisionId);
                        // Here the status name comes from OrderTransitionStatus, joined on the
                        // order's OrderStatusId and aliased OrderStatusName. GetOrder reads the
                        // same id against OrderStatus.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrderTransitionStatus, OrderTransitionStatusMetaData.OrderTransitionStatusIdPK, DBNamingConvention.Orders, OrdersMetaData.OrderStatusId);
                        cmdBldr.AppendFormat(" WHERE ");
                        cmdBldr.AppendFormat(" {0}.{1}=@OrderByLicenseId", DBNamingConvention.Orders, OrdersMetaData.OrderByLicenseId);
                        // With an empty office list an empty format is appended, so no office
                        // filter is added. For offices 3 and 7 the clause reads " AND
                        // <Orders>.<OfficeIdFK> IN (3,7)".
                        cmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", DBNamingConvention.Orders, OrdersMetaData.OfficeIdFK, string.Join(",", (IEnumerable<int>)_RequestContext.Offices));
                        // When filters are given, the base query is wrapped as the derived table
                        // tempTable. The filter clause can then name the aliased output columns,
                        // such as OrderByOfficeName or OrderStatusName.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count and the page itself are both taken over the same
                            // filtered text, so the count matches the rows that paging walks
                            // through.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : (List<CDbFilter>)null)), queryParams, true, new int?(), new CommandType?(), (List<CDbFilter>)null);
                            _OrdersList = dbClient.QueryPage<Orders>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : (List<CDbFilter>)null)), queryParams, true, new int?(), new CommandType?(), (List<CDbFilter>)null).ToList<Orders>();
                        }
                        else
                        {
                            // Without filters, the base query text goes directly to the page count
                            // and to paging.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text, queryParams, true, new int?(), new CommandType?(), (List<CDbFilter>)null);
                            _OrdersList = dbClient.QueryPage<Orders>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text, queryParams, true, new int?(), new CommandType?(), (List<CDbFilter>)null).ToList<Orders>();
                        }
                    }
                }
                catch (Exception ex)
                {
                    eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
                }
            }
            return eRetVal;
        }

        /// <summary>
        /// Same as GetMyOrdersPage, except that it selects orders whose OrderByLicenseId differs
        /// from the given license id: orders placed by others and routed to the caller's offices.
        /// </summary>
        public enReturnCode GetCustomerOrdersPage(CRequestContext _RequestContext, ref List<Orders> _OrdersList, List<CDFilter> _FilterList, string _OrderByLicenseId, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        object queryParams = new { OrderByLicenseId = _OrderByLicenseId };
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(Orders)));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrgOffices, OrgOfficesMetaData.OfficeName, "OrderByOfficeName");
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrderDecisions, OrderDecisionsMetaData.OrderDecisionName, OrderDecisionsMetaData.OrderDecisionName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrderTransitionStatus, OrderTransitionStatusMetaData.OrderTransitionStatusName, "OrderStatusName");
                        cmdBldr.AppendFormat(" FROM {0}", DBNamingConvention.Orders);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrgOffices, OrgOfficesMetaData.OfficeIdPK, DBNamingConvention.Orders, OrdersMetaData.OfficeIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrderDecisions, OrderDecisionsMetaData.OrderDecisionIdPK, DBNamingConvention.Orders, OrdersMetaData.OrderDecisionId);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrderTransitionStatus, OrderTransitionStatusMetaData.OrderTransitionStatusIdPK, DBNamingConvention.Orders, OrdersMetaData.OrderStatusId);
                        cmdBldr.AppendFormat(" WHERE ");
                        // The <> comparison is the only change from GetMyOrdersPage. Rows with a
                        // NULL OrderByLicenseId do not satisfy it under SQL comparison rules.
                        cmdBldr.AppendFormat(" {0}.{1}<>@OrderByLicenseId", DBNamingConvention.Orders, OrdersMetaData.OrderByLicenseId);
                        // As in GetMyOrdersPage, the office filter is added only when the request
                        // context lists offices.
                        cmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", DBNamingConvention.Orders, OrdersMetaData.OfficeIdFK, string.Join(",", (IEnumerable<int>)_RequestContext.Offices));
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : (List<CDbFilter>)null)), queryParams, true, new int?(), new CommandType?(), (List<CDbFilter>)null);
                            _OrdersList = dbClient.QueryPage<Orders>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : (List<CDbFilter>)null)), queryParams, true, new int?(), new CommandType?(), (List<CDbFilter>)null).ToList<Orders>();
                        }
                        else
                        {
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text, queryParams, true, new int?(), new CommandType?(), (List<CDbFilter>)null);
                            _OrdersList = dbClient.QueryPage<Orders>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text, queryParams, true, new int?(), new CommandType?(), (List<CDbFilter>)null).ToList<Orders>();
                        }
                    }
                }
                catch (Exception ex)
                {
                    eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
                }
            }
            return eRetVal;
        }

        /// <summary>
        /// Loads one order by its global unique id, with its status name and decision name. When
        /// nothing matches, _Order receives the client's default for Orders.
        /// </summary>
        public enReturnCode GetOrder(CRequestContext _RequestContext, string _OrdrGUID, ref Orders _Order)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.AppendFormat("SELECT ");
                        cmdBldr.Append(CDbCmdBldr.GetColumnsList(typeof(Orders)));
                        // The status name is read from OrderStatus under its own column name. The
                        // paged queries read it from OrderTransitionStatus instead.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrderStatus, OrderStatusMetaData.OrderStatusName, OrderStatusMetaData.OrderStatusName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrderDecisions, OrderDecisionsMetaData.OrderDecisionName, OrderDecisionsMetaData.OrderDecisionName);
                        cmdBldr.AppendFormat(" FROM {0}", DBNamingConvention.Orders);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrderStatus, OrderStatusMetaData.OrderStatusIdPK, DBNamingConvention.Orders, OrdersMetaData.OrderStatusId);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrderDecisions, OrderDecisionsMetaData.OrderDecisionIdPK, DBNamingConvention.Orders, OrdersMetaData.OrderDecisionId);
                        // The id is bound as @OrderGlobalUniqueId. If more than one row matched,
                        // QueryFirstOrDefault would keep only the first.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=@OrderGlobalUniqueId", DBNamingConvention.Orders, OrdersMetaData.OrderGlobalUniqueId);
                        _Order = dbClient.QueryFirstOrDefault<Orders>(cmdBldr.Text, new { OrderGlobalUniqueId = _OrdrGUID });
                    }
                }
                catch (Exception ex)
                {
                    eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
                }
            }
            return eRetVal;
        }

        /// <summary>
        /// Loads an order by its global unique id from the Orders table alone. The joined name
        /// columns that GetOrder adds are therefore not filled.
        /// </summary>
        public enReturnCode GetOfflineOrder(CRequestContext _RequestContext, string _OrdrGUID, ref Orders _Order)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.AppendFormat("SELECT ");
                        cmdBldr.Append(CDbCmdBldr.GetColumnsList(typeof(Orders)));
                        cmdBldr.AppendFormat(" FROM {0}", DBNamingConvention.Orders);
                        cmdBldr.AppendFormat(" WHERE ");
                        cmdBldr.AppendFormat(" {0}.{1}=@OrderGlobalUniqueId", DBNamingConvention.Orders, OrdersMetaData.OrderGlobalUniqueId);
                        _Order = dbClient.QueryFirstOrDefault<Orders>(cmdBldr.Text, new { OrderGlobalUniqueId = _OrdrGUID });
                    }
                }
                catch (Exception ex)
                {
                    eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
                }
            }
            return eRetVal;
        }

        /// <summary>
        /// Loads the line items of one order together with each item's name, code and primary key
        /// from Items.
        /// </summary>
        public enReturnCode GetOrderItems(CRequestContext _RequestContext, string _OrdrGUID, ref List<OrderItems> _OrderItems)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        // HasFunctions is set on this client before the query runs. The client is
                        // discarded afterwards, so the setting does not reach other calls.
                        dbClient.HasFunctions = true;
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(OrderItems)));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.Items, ItemsMetaData.ItemName, ItemsMetaData.ItemName);
                        // ItemCode and ItemIdPK are selected without aliases, so they map by their
                        // own column names.
                        cmdBldr.AppendFormat(",{0}.{1},{0}.{2}", DBNamingConvention.Items, ItemsMetaData.ItemCode, "ItemIdPK");
                        cmdBldr.AppendFormat(" FROM {0} ", DBNamingConvention.OrderItems);
                        // An inner join, so an order item with no matching Items row is left out
                        // of the result.
                        cmdBldr.AppendFormat(" INNER JOIN {0} ON {0}.{1} = {2}.{3}", DBNamingConvention.Items, ItemsMetaData.ItemIdPK, DBNamingConvention.OrderItems, OrderItemsMetaData.ItemId);
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=@OrderGlobalUniqueId", DBNamingConvention.OrderItems, OrderItemsMetaData.OrderGlobalUniqueId);
                        _OrderItems = dbClient.QueryList<OrderItems>(cmdBldr.Text, new { OrderGlobalUniqueId = _OrdrGUID });
                    }
                }
                catch (Exception ex)
                {
                    eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
                }
            }
            return eRetVal;
        }

        /// <summary>
        /// Returns every order with the given order number as a list, since the query does not
        /// limit the count. The status and decision names are joined the same way as in GetOrder.
        /// </summary>
        public enReturnCode GetOrdersByOrderNumber(CRequestContext _RequestContext, string _OrderNumber, ref List<Orders> _Order)
        {
            enReturnCode eRetVal = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr cmdBldr = new CCmdBldr(255))
                    {
                        cmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(Orders)));
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrderStatus, OrderStatusMetaData.OrderStatusName, OrderStatusMetaData.OrderStatusName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", DBNamingConvention.OrderDecisions, OrderDecisionsMetaData.OrderDecisionName, OrderDecisionsMetaData.OrderDecisionName);
                        cmdBldr.AppendFormat(" FROM {0}", DBNamingConvention.Orders);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrderStatus, OrderStatusMetaData.OrderStatusIdPK, DBNamingConvention.Orders, OrdersMetaData.OrderStatusId);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", DBNamingConvention.OrderDecisions, OrderDecisionsMetaData.OrderDecisionIdPK, DBNamingConvention.Orders, OrdersMetaData.OrderDecisionId);
                        // The order number is bound as @OrderNumber; an unknown number gives the
                        // client's result for zero rows.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}=@OrderNumber", DBNamingConvention.Orders, OrdersMetaData.OrderNumber);
                        _Order = dbClient.QueryList<Orders>(cmdBldr.Text, new { OrderNumber = _OrderNumber });
                    }
                }
                catch (Exception ex)
                {
                    eRetVal = CDbContext.HandleException(ex, enReturnCode.E_DbQueryFailed);
                }
            }
            return eRetVal;
        }
    }
}

/*
 * Reads discount setup from the primary database through CDbClient, building SQL text with
 * CCmdBldr and returning rows either as typed lists or as a DataTable. A private query method
 * serves four public list methods, and each of those fixes the discount entity type. That query
 * limits rows to the offices in the request context and then applies any caller filters on an
 * outer query that wraps it. Two more methods fetch the child rows of one definition by its id:
 * its linked entities joined to item details, and its properties. Each method opens its own
 * client, maps any exception to a return code through HandleException, and reports results only
 * through ref parameters.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {         
        /// <summary>
        /// Builds one SELECT over DiscountDefinitions, adds lookup display names and returns rows
        /// newest first by CreatedDate. Only one output is written: _DataTable when _FillDataTable
        /// is true, otherwise _DiscountDefinitions. The other ref argument keeps the value it was
        /// passed with. If an exception is thrown, neither output is assigned and the mapped return
        /// code is returned instead of Success.
        /// </summary>
        enReturnCode GetDiscountDefinationList(CRequestContext _RequestContext,
         int _EntrySourceId,
         int _DiscountEntityType,
         ref List<DiscountDefinitions> _DiscountDefinitions,
         List<CDFilter> _FilterList,
         ref DataTable _DataTable, bool _FillDataTable = false)
        {
            var nReturn = enReturnCode.Success;
            // The client is disposed when this block ends, including after an exception has been
            // caught inside it.
            using (var DBClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sb = new CCmdBldr())
                    {
                        sb.Append("SELECT");
                        // The base column list is produced from the DiscountDefinitions type
                        // rather than written out here.
                        sb.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(DiscountDefinitions)));
                        // Lookup names are aliased, so AppliesToName and ConditionName appear in
                        // the result set as AppliesToText and ConditionText.
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "StatusName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTDiscountTypes", "DiscountTypeName", "DiscountTypeName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTAppliesTo", "AppliesToName", "AppliesToText");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTConditions", "ConditionName", "ConditionText");

                        sb.AppendFormat(" FROM {0}", "DiscountDefinitions");

                        // LEFT JOINs keep definitions whose foreign key has no matching lookup
                        // row. The joined name columns are then NULL and the definition is not
                        // dropped.
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTDiscountTypes", "DiscountTypeIdPK", "DiscountDefinitions", "DiscountTypeIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTAppliesTo", "AppliesToIdPK", "DiscountDefinitions", "AppliesToIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTConditions", "ConditionIdPK", "DiscountDefinitions", "ConditionIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                           "LSTStatus", "StatusIdPK", "DiscountDefinitions", "StatusIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                           "OrgOffices", "OfficeIdPK", "DiscountDefinitions", "OfficeIdFK");

                        // WhereAdded records whether a WHERE keyword already exists, so the office
                        // condition is joined with AND instead of opening a second WHERE.
                        bool WhereAdded = false;

                        // An entity type of -1 or below skips the type restriction. Example: type
                        // 2 with offices 3 and 5 appends WHERE
                        // DiscountDefinitions.DiscountEntityType=2 AND
                        // DiscountDefinitions.OfficeIdFK IN (3,5).
                        if (_DiscountEntityType > -1)
                        {

                            WhereAdded = true;

                            sb.AppendFormat(" WHERE {0}.{1}={2}", "DiscountDefinitions", "DiscountEntityType", _DiscountEntityType);

                            // With no offices the format string is empty, so nothing is appended
                            // and rows from every office stay visible. The joined office list is
                            // still built but goes unused.
                            sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", "DiscountDefinitions", "OfficeIdFK", string.Join(",", _RequestContext.Offices));
                        }

                        if (WhereAdded == false)
                        {
                            // Reached only when there is no type clause. If the office list is
                            // also empty, the query gets no WHERE clause at all.
                            sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", "DiscountDefinitions", "OfficeIdFK", string.Join(",", _RequestContext.Offices));
                        }

                        // Caller filters run on an outer query over the built SELECT aliased as
                        // tempTable, so they can name aliased lookup columns such as StatusName or
                        // ConditionText. For the same reason the outer ORDER BY uses CreatedDate
                        // without a table prefix.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            if (_FillDataTable == true)
                            {
                                _DataTable = DBClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC",
                                                    sb.Text, DBClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter()), "CreatedDate"));
                            }
                            else
                            {
                                _DiscountDefinitions = DBClient.QueryList<DiscountDefinitions>(
                                string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC", sb.Text, DBClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter()), "CreatedDate"));
                            }
                        }
                        else
                        {
                            // Without filters, the ordering is appended straight to the built
                            // text, using CreatedDate qualified by the base table name.
                            if (_FillDataTable == true)
                            {
                                _DataTable = DBClient.Query(string.Format("{0} ORDER BY {1}.{2} DESC", sb.Text, "DiscountDefinitions", "CreatedDate"));
                            }
                            else
                            {
                                _DiscountDefinitions = DBClient.QueryList<DiscountDefinitions>(string.Format("{0} ORDER BY {1}.{2} DESC", sb.Text, "DiscountDefinitions", "CreatedDate"));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure inside the try block, including while building the filter
                    // clause, becomes a return code here and does not propagate to the caller.
                    nReturn = HandleException(ex);
                }
            }
            return nReturn;
        }

        /// <summary>
        /// Passes the CustomerEntity value as the entity type for the shared query. All other
        /// arguments, including both ref outputs, pass through unchanged.
        /// </summary>
        public enReturnCode GetCustomerDiscountDefinationList(CRequestContext _RequestContext,
            int _EntrySourceId,
            ref List<DiscountDefinitions> _DiscountDefinitions,
            List<CDFilter> _FilterList,
            ref DataTable _DataTable, bool _FillDataTable = false)
        {
            return GetDiscountDefinationList(_RequestContext, _EntrySourceId, (int)DiscountEntityType.CustomerEntity, ref _DiscountDefinitions, _FilterList, ref _DataTable, _FillDataTable);
        }


        /// <summary>
        /// Same as the customer method, but fixes the entity type to CustomerItemsEntity.
        /// </summary>
        public enReturnCode GetCustomerItemDiscountDefinationList(CRequestContext _RequestContext,
            int _EntrySourceId,
            ref List<DiscountDefinitions> _DiscountDefinitions,
            List<CDFilter> _FilterList,
            ref DataTable _DataTable, bool _FillDataTable = false)
        {
            return GetDiscountDefinationList(_RequestContext, _EntrySourceId, (int)DiscountEntityType.CustomerItemsEntity, ref _DiscountDefinitions, _FilterList, ref _DataTable, _FillDataTable);
        }

        /// <summary>
        /// Same pass-through, with the entity type fixed to InvoiceEntity.
        /// </summary>
        public enReturnCode GetInvoiceDiscountDefinationList(CRequestContext _RequestContext,
            int _EntrySourceId,
            ref List<DiscountDefinitions> _DiscountDefinitions,
            List<CDFilter> _FilterList,
            ref DataTable _DataTable, bool _FillDataTable = false)
        {
            return GetDiscountDefinationList(_RequestContext, _EntrySourceId, (int)DiscountEntityType.InvoiceEntity, ref _DiscountDefinitions, _FilterList, ref _DataTable, _FillDataTable);
        }

        /// <summary>
        /// Same pass-through, with the entity type fixed to ItemEntity.
        /// </summary>
        public enReturnCode GetItemDiscountDefinationList(CRequestContext _RequestContext,
            int _EntrySourceId,
            ref List<DiscountDefinitions> _DiscountDefinitions,
            List<CDFilter> _FilterList,
            ref DataTable _DataTable, bool _FillDataTable = false)
        {
            return GetDiscountDefinationList(_RequestContext, _EntrySourceId, (int)DiscountEntityType.ItemEntity, ref _DiscountDefinitions, _FilterList, ref _DataTable, _FillDataTable);
        }


        /// <summary>
        /// Returns the entity rows linked to one discount definition. Each row is LEFT JOINed to
        /// Items on DiscountEntityIdFK, so the item id, code and name come with it, and rows whose
        /// entity key matches no item keep NULL item columns. The request context's offices are not
        /// used to restrict rows here.
        /// </summary>
        public enReturnCode GetDiscountEntities(CRequestContext _RequestContext, int nDiscountDefId, ref List<DiscountEntities> _DiscountEntitiesList)
        {
            var nReturn = enReturnCode.Success;

            using (var DBClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sb = new CCmdBldr())
                    {
                        sb.AppendFormat("SELECT {0}.* ", "DiscountEntities");
                        sb.AppendFormat(", {0}.{1} ", "Items", "ItemIdPK");
                        sb.AppendFormat(", {0}.{1} ", "Items", "ItemCode");
                        sb.AppendFormat(", {0}.{1} ", "Items", "ItemName");
                        sb.AppendFormat(" FROM {0}", "DiscountEntities");

                        sb.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "Items", "ItemIdPK", "DiscountEntities", "DiscountEntityIdFK");

                        sb.AppendFormat(" WHERE ");
                        // The definition id is written into the SQL text as a number, not passed
                        // as a parameter.
                        sb.AppendFormat(" {0}.{1}={2}", "DiscountEntities", "DiscountDefinitionIdFK", nDiscountDefId);

                        _DiscountEntitiesList = DBClient.QueryList<DiscountEntities>(sb.Text);
                    }
                }
                catch (Exception ex)
                {
                    nReturn = HandleException(ex);
                }
            }
            return nReturn;
        }

        /// <summary>
        /// Reads every property row whose DiscountDefinitionIdFK equals the given id, with no
        /// joins, no ordering and no office scoping. On failure the list is left as passed and the
        /// mapped return code is returned.
        /// </summary>
        public enReturnCode GetDiscountDefinitionProperties(int nDiscountDefId,
            ref List<DiscountDefinitionProperties> _DiscountDefinitionPropertiesList)
        {
            var nReturn = enReturnCode.Success;

            using (var DBClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sb = new CCmdBldr())
                    {
                        sb.AppendFormat("SELECT * FROM {0} ", "DiscountDefinitionProperties");
                        sb.AppendFormat("WHERE {0}.{1}={2}", "DiscountDefinitionProperties", "DiscountDefinitionIdFK", nDiscountDefId);

                        _DiscountDefinitionPropertiesList = DBClient.QueryList<DiscountDefinitionProperties>(sb.Text);
                    }
                }
                catch (Exception ex)
                {
                    nReturn = HandleException(ex);
                }
            }
            return nReturn;
        }
    }
}

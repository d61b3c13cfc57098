/*
 * Reads profit margin and tax setup from the primary database in the same way as the discount
 * queries. SQL is assembled with CCmdBldr, lookup display names come in through LEFT JOINs, and
 * caller filters are applied on an outer query. The single-record getters build an EqualTo filter
 * on the primary key, run a list method and copy out the first row. The profit margin list method
 * limits rows by entity type and by the request context's offices and orders them newest first.
 * The tax list method applies neither limit nor any ordering and fills only a DataTable, and every
 * query method maps exceptions to return codes through HandleException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{

    //pricing master
    public partial class CDbContext
    {
        /// <summary>
        /// Looks up one profit margin definition by id. If there is no database configuration,
        /// StorageFailed is returned before any query runs. The id filter goes through the list
        /// method with -1 as the entity type, so only the office restriction and the filter apply.
        /// If no row matches, the result is still Success and _ProfitMarginDefinition keeps
        /// whatever the caller passed in. If several rows match, the first one after newest-first
        /// ordering is used.
        /// </summary>
        public enReturnCode GetProfitMarginDefination(CRequestContext _RequestContext, int _ProfitMarginDefId, ref ProfitMarginDefinitions _ProfitMarginDefinition)
        {
            if (PrimaryDbSettings == null)
                return enReturnCode.StorageFailed;

            List<CDFilter> loFilters = new List<CDFilter>();

            // The filter marks the key as numeric, with the CLR type name that
            // typeof(int).ToString() yields, System.Int32.
            loFilters.Add(new CDFilter
            {
                FieldName = "ProfitMarginDefinitionIdPK",
                ContentType = enContentType.Numerals,
                CLRDataType = typeof(int).ToString(),
                Operator = "EqualTo",
            });
            loFilters[0].Values.Add(_ProfitMarginDefId.ToString());
            loFilters[0].Values.Add(_ProfitMarginDefId.ToString());

            DataTable ProfitMarginDataTable = null;
            List<ProfitMarginDefinitions> lsProfitMarginDef = null;

            // _FillDataTable keeps its default of false, so results arrive in lsProfitMarginDef
            // and ProfitMarginDataTable stays null.
            enReturnCode nReturnProfitMargin = GetProfitMarginDefinationList(_RequestContext, -1, -1, ref lsProfitMarginDef, loFilters, ref ProfitMarginDataTable);

            if (nReturnProfitMargin == enReturnCode.Success && lsProfitMarginDef != null && lsProfitMarginDef.Count > 0)
            {
                _ProfitMarginDefinition = lsProfitMarginDef[0];
            }
            return nReturnProfitMargin;
        }


        /// <summary>
        /// Builds the same query shape as the discount list: base columns from
        /// ProfitMarginDefinitions plus aliased type, status, office, applies-to and condition
        /// names. It then adds entity type and office scoping, applies optional caller filters over
        /// a tempTable subquery and sorts by newest CreatedDate. Only the output selected by
        /// _FillDataTable is written.
        /// </summary>
        public enReturnCode GetProfitMarginDefinationList(CRequestContext _RequestContext,
            int _EntrySourceId,
            int _ProfitMarginEntityType,
            ref List<ProfitMarginDefinitions> _ProfitMarginDefinitions,
            List<CDFilter> _FilterList,
            ref DataTable _DataTable, bool _FillDataTable = false)
        {
            var nReturn = enReturnCode.Success;
            using (var DBClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sb = new CCmdBldr())
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(ProfitMarginDefinitions)));
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "StatusName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTProfitMarginTypes", "ProfitMarginTypeName", "ProfitMarginTypeName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTAppliesTo", "AppliesToName", "AppliesToText");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTConditions", "ConditionName", "ConditionText");

                        sb.AppendFormat(" FROM {0}", "ProfitMarginDefinitions");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTProfitMarginTypes", "ProfitMarginTypeIdPK", "ProfitMarginDefinitions", "ProfitMarginTypeIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTAppliesTo", "AppliesToIdPK", "ProfitMarginDefinitions", "AppliesToIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTConditions", "ConditionIdPK", "ProfitMarginDefinitions", "ConditionIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                           "LSTStatus", "StatusIdPK", "ProfitMarginDefinitions", "StatusIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                           "OrgOffices", "OfficeIdPK", "ProfitMarginDefinitions", "OfficeIdFK");

                        bool WhereAdded = false;

                        // An entity type of -1, as passed by GetProfitMarginDefination, skips this
                        // block, so no type restriction applies. Example: type 1 with offices 4
                        // and 7 appends WHERE ProfitMarginDefinitions.ProfitMarginEntityType=1 AND
                        // ProfitMarginDefinitions.OfficeIdFK IN (4,7).
                        if (_ProfitMarginEntityType > -1)
                        {

                            WhereAdded = true;

                            sb.AppendFormat(" WHERE {0}.{1}={2}", "ProfitMarginDefinitions", "ProfitMarginEntityType", _ProfitMarginEntityType);

                            // An empty office list selects an empty format string, so no office
                            // condition is added and rows from all offices are returned.
                            sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", "ProfitMarginDefinitions", "OfficeIdFK", string.Join(",", _RequestContext.Offices));
                        }

                        if (WhereAdded == false)
                        {
                            // Here the office condition has to open the WHERE clause itself. With
                            // no offices and no type, the inner query is not restricted at all.
                            sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", "ProfitMarginDefinitions", "OfficeIdFK", string.Join(",", _RequestContext.Offices));
                        }

                        // Filters are applied to the built SELECT wrapped as tempTable so they can
                        // match its aliased output columns. That is why the outer ORDER BY names
                        // CreatedDate without a table prefix.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            if (_FillDataTable == true)
                            {
                                _DataTable = DBClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC",
                                                    sb.Text, DBClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter()), "CreatedDate"));
                            }
                            else
                            {
                                _ProfitMarginDefinitions = DBClient.QueryList<ProfitMarginDefinitions>(
                                string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC", sb.Text, DBClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter()), "CreatedDate"));
                            }
                        }
                        else
                        {
                            // Without filters, the ordering is appended directly, using
                            // CreatedDate qualified by the base table name.
                            if (_FillDataTable == true)
                            {
                                _DataTable = DBClient.Query(string.Format("{0} ORDER BY {1}.{2} DESC", sb.Text, "ProfitMarginDefinitions", "CreatedDate"));
                            }
                            else
                            {
                                _ProfitMarginDefinitions = DBClient.QueryList<ProfitMarginDefinitions>(string.Format("{0} ORDER BY {1}.{2} DESC", sb.Text, "ProfitMarginDefinitions", "CreatedDate"));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures from SQL building, filter rendering or execution all end here as a
                    // return code, and the outputs are left as passed.
                    nReturn = HandleException(ex);
                }
            }
            return nReturn;
        }

        /// <summary>
        /// Returns the entity rows of one profit margin definition, each joined to Items through
        /// ProfitMarginEntityIdFK to add the item id, code and name. Rows with no matching item
        /// keep NULL item columns, and the request context's offices are not used.
        /// </summary>
        public enReturnCode GetProfitMarginEntities(CRequestContext _RequestContext, int _ProfitMarginDefId, ref List<ProfitMarginEntities> _ProfitMarginEntitiesList)
        {
            var nReturn = enReturnCode.Success;

            using (var DBClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sb = new CCmdBldr())
                    {
                        sb.AppendFormat("SELECT {0}.* ", "ProfitMarginEntities");
                        sb.AppendFormat(", {0}.{1} ", "Items", "ItemIdPK");
                        sb.AppendFormat(", {0}.{1} ", "Items", "ItemCode");
                        sb.AppendFormat(", {0}.{1} ", "Items", "ItemName");
                        sb.AppendFormat(" FROM {0}", "ProfitMarginEntities");

                        sb.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1} ", "Items", "ItemIdPK", "ProfitMarginEntities", "ProfitMarginEntityIdFK");

                        sb.AppendFormat(" WHERE ");
                        sb.AppendFormat(" {0}.{1}={2}", "ProfitMarginEntities", "ProfitMarginDefinitionIdFK", _ProfitMarginDefId);

                        _ProfitMarginEntitiesList = DBClient.QueryList<ProfitMarginEntities>(sb.Text);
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
        /// Looks up one tax definition by id through an id filter, with the same StorageFailed
        /// guard as the profit margin getter. Unlike that getter, it describes the key as
        /// fixed-length text of type System.String and sends the numeric id as its decimal string.
        /// The list call passes -1 for both integer arguments. The first returned row, if there is
        /// one, is copied out. With no rows, the list call's return code is passed back and
        /// _TaxDefinition keeps the value it was passed with.
        /// </summary>
        public enReturnCode GetTaxDefination(CRequestContext _RequestContext, int _TaxDefinationId, ref TaxDefinitions _TaxDefinition)
        {
            if (PrimaryDbSettings == null)
                return enReturnCode.StorageFailed;

            List<CDFilter> loFilters = new List<CDFilter>();

            loFilters.Add(new CDFilter
            {
                FieldName = "TaxDefinitionIdPK",
                ContentType = enContentType.FixedLength,
                CLRDataType = typeof(string).ToString(),
                Operator = "EqualTo",
            });
            loFilters[0].Values.Add(_TaxDefinationId.ToString());
            loFilters[0].Values.Add(_TaxDefinationId.ToString());

            DataTable TaxDataTable = null;
            List<TaxDefinitions> lsTaxDef = null;

            enReturnCode nReturnTax= GetTaxDefinationList(_RequestContext, -1, -1, ref lsTaxDef, loFilters, ref TaxDataTable);

            if (nReturnTax==enReturnCode.Success && lsTaxDef != null && lsTaxDef.Count > 0)
            {
                _TaxDefinition = lsTaxDef[0];
            }
            return nReturnTax;
        }

        /// <summary>
        /// Fetches tax definitions with status, office, tax type, applies-to and condition names
        /// into a DataTable only. It applies no entity type restriction, no office restriction from
        /// the request context and no ORDER BY, so rows come back in whatever order the database
        /// returns them.
        /// </summary>
        public enReturnCode GetTaxDefinationList(CRequestContext _RequestContext,
            List<CDFilter> _FilterList,
            ref DataTable _TaxDefinitionsDataTable)
        {
            var nReturn = enReturnCode.Success;
            using (var DBClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sb = new CCmdBldr())
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(TaxDefinitions)));
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTStatus", "StatusName", "StatusName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTTaxTypes", "TaxTypeName", "TaxTypeName");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTAppliesTo", "AppliesToName", "AppliesToText");
                        sb.AppendFormat(",{0}.{1} AS {2}", "LSTConditions", "ConditionName", "ConditionText");

                        sb.AppendFormat(" FROM {0}", "TaxDefinitions");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTTaxTypes", "TaxTypeIdPK", "TaxDefinitions", "TaxTypeIdFK");

                        
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                           "LSTStatus", "StatusIdPK", "TaxDefinitions", "StatusIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                           "OrgOffices", "OfficeIdPK", "TaxDefinitions", "OfficeIdFK");
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTAppliesTo", "AppliesToIdPK", "TaxDefinitions", "AppliesToIdFK");

                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            "LSTConditions", "ConditionIdPK", "TaxDefinitions", "ConditionIdFK");
                        // With filters, the SELECT is wrapped as tempTable so conditions can name
                        // aliased columns such as TaxTypeName or ConditionText. Without filters,
                        // the bare SELECT runs and returns every tax definition.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            _TaxDefinitionsDataTable = DBClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                                 sb.Text, DBClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter())));
                        }
                        else
                        {
                            _TaxDefinitionsDataTable = DBClient.Query(sb.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On any exception the DataTable is left as passed and the mapped return code
                    // replaces Success.
                    nReturn = HandleException(ex);
                }
            }
            return nReturn;
        }
    }
}

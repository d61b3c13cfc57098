/*
 * Reads tax definitions, discount coupon definitions, issued discount coupons and gift voucher
 * definitions from the primary database. Most list methods use CCmdBldr to build one SELECT that
 * takes the entity's own columns and adds display names from lookup tables through LEFT JOINs.
 * When the request context lists offices, the rows are limited to those offices. When filters are
 * given, that SELECT is wrapped as the derived table tempTable, and the where clause that the db
 * client builds from the filters is applied outside it. The two definition getters build a
 * primary-key filter, delegate to their list method and take the first row; the issued-coupon
 * getter queries directly by code. The query methods catch exceptions inside the client block and
 * return HandleException's code instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {




        #region TaxDefinitions
        /// <summary>
        /// GetTaxDefinationList
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        /// <param name="_TaxDefinitions"> returns list of Tax Definition </param>
        public enReturnCode GetTaxDefinationList(
                    CRequestContext _RequestContext,
                    int _EntrySourceId,
                    int _TaxEntityType,
                    ref List<TaxDefinitions> _TaxDefinitions,
                    List<CDFilter> _FilterList,
                    ref DataTable _DataTable,
                    bool _FillDataTable = false
            )
        {

            // rc stays Success unless the catch below replaces it.
            enReturnCode rc = enReturnCode.Success;

            // The client is built from PrimaryDbSettings before the try starts, so the catch below
            // only handles exceptions raised after the client exists.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {

                    using (CCmdBldr sb = new CCmdBldr())
                    {
                        sb.Append("SELECT");
                        // The POCO's own column list comes first, then lookup names aliased to
                        // member names; AppliesToName and ConditionName are aliased to nameof the
                        // text properties so QueryList can fill AppliesToText and ConditionText.
                        sb.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(TaxDefinitions)));                    
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTStatus, LSTStatusPOCO.DataMember.StatusName, LSTStatusPOCO.DataMember.StatusName);
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTTaxTypes, LSTTaxTypesPOCO.DataMember.TaxTypeName, LSTTaxTypesPOCO.DataMember.TaxTypeName);
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTAppliesTo, LSTAppliesToPOCO.DataMember.AppliesToName, nameof(TaxDefinitions.AppliesToText));
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTConditions, LSTConditionsPOCO.DataMember.ConditionName, nameof(TaxDefinitions.ConditionText));

                        sb.AppendFormat(" FROM {0}", Tables.TaxDefinitions);
                        // LEFT JOINs keep a tax definition even when one of its foreign keys
                        // matches no lookup row; that lookup's aliased name then comes back null.
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTTaxTypes, LSTTaxTypesPOCO.PrimaryKeyColumn, Tables.TaxDefinitions, nameof(TaxDefinitions.TaxTypeIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTStatus, LSTStatusPOCO.PrimaryKeyColumn, Tables.TaxDefinitions, nameof(TaxDefinitions.StatusIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTAppliesTo, LSTAppliesToPOCO.PrimaryKeyColumn, Tables.TaxDefinitions, nameof(TaxDefinitions.AppliesToIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTConditions, LSTConditionsPOCO.PrimaryKeyColumn, Tables.TaxDefinitions, nameof(TaxDefinitions.ConditionIdFK));

                        // Records whether a WHERE has already been written, so the office
                        // condition below starts with AND instead of opening a second WHERE.
                        bool where = false;
                        // A negative entity type means no entity-type condition; the wrappers
                        // below pass an enTaxEntityTypes value cast to int, which is written into
                        // the SQL text as a number.
                        if (_TaxEntityType > -1)
                        {
                            where = true;
                            sb.AppendFormat(" WHERE {0}.{1}={2}", Tables.TaxDefinitions, nameof(TaxDefinitions.TaxEntityType), _TaxEntityType);
                        }

                        // With no offices the format string is empty and nothing is appended, so
                        // every office's rows are returned. Example: type 2 and offices {3,7} give
                        // " WHERE <table>.TaxEntityType=2 AND <table>.OfficeIdFK IN (3,7)".
                        if (where)
                            sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})", Tables.TaxDefinitions, nameof(TaxDefinitions.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        else
                            sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", Tables.TaxDefinitions, nameof(TaxDefinitions.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        
                        // With filters, the built query becomes tempTable and the filter clause is
                        // applied on the outer select, so filters can test alias columns such as
                        // StatusName or AppliesToText. ORDER BY uses the bare CreatedDate because
                        // table prefixes do not exist outside the derived table.
                        if(_FilterList!=null && _FilterList.Count>0)
                        {
                            // _FillDataTable picks the output: either the DataTable or the typed
                            // list is assigned, and the other ref argument is left as the caller
                            // passed it.
                            if (_FillDataTable)
                                _DataTable = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC", sb.Text, dbClient.BuildWhereClause((_FilterList != null ? _FilterList.ToDbFilter() : null)), nameof(TaxDefinitions.CreatedDate)));
                            else
                                _TaxDefinitions = dbClient.QueryList<TaxDefinitions>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC", sb.Text, dbClient.BuildWhereClause((_FilterList != null ? _FilterList.ToDbFilter() : null)), nameof(TaxDefinitions.CreatedDate)));

                        }
                        else
                        {
                            // With no filters the joins are still in scope, so CreatedDate is
                            // qualified with the tax definitions table to keep it unambiguous; the
                            // newest rows come first.
                            if (_FillDataTable)
                                _DataTable = dbClient.Query(string.Format("{0} ORDER BY {1}.{2} DESC", sb.Text, Tables.TaxDefinitions, nameof(TaxDefinitions.CreatedDate)));
                            else
                                _TaxDefinitions = dbClient.QueryList<TaxDefinitions>(string.Format("{0} ORDER BY {1}.{2} DESC", sb.Text, Tables.TaxDefinitions, nameof(TaxDefinitions.CreatedDate)));

                        }


                        






                    }




                }
                catch (Exception ex)
                {
                    // An exception from building or running the query lands here; the ref outputs
                    // are assigned only after a query returns, so they keep their previous values.
                    rc = HandleException(ex);
                }

            }

            return rc;

        }
        /// <summary>
        /// GetInvoiceTaxDefinationList
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        /// <param name="_TaxDefinitions"> returns list of Tax Definitions of Invoices </param>
        public enReturnCode GetInvoiceTaxDefinationList(
                    CRequestContext _RequestContext,
                    int _EntrySourceId,
                    ref List<TaxDefinitions> _TaxDefinitions,
                    List<CDFilter> _FilterList,
                    ref DataTable _DataTable,
                    bool _FillDataTable
            )
        {
            // Fixes the entity type to Invoice and passes everything else straight through,
            // including the caller's _FillDataTable choice.
            return GetTaxDefinationList(_RequestContext, _EntrySourceId, (int)enTaxEntityTypes.Invoice, ref _TaxDefinitions, _FilterList, ref _DataTable, _FillDataTable);

        }



        /// <summary>
        /// GetItemSaleTaxDefinationList
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        /// <param name="_TaxDefinitions"> returns list of Tax Definitions of Item Sale </param>
        public enReturnCode GetItemSaleTaxDefinationList(
                    CRequestContext _RequestContext,
                    int _EntrySourceId,
                    ref List<TaxDefinitions> _TaxDefinitions,
                    List<CDFilter> _FilterList,
                    ref DataTable _DataTable,
                    bool _FillDataTable
            )
        {
            // Same delegation with the ItemSale entity type.
            return GetTaxDefinationList(_RequestContext, _EntrySourceId, (int)enTaxEntityTypes.ItemSale, ref _TaxDefinitions, _FilterList, ref _DataTable, _FillDataTable);

        }
        /// <summary>
        /// GetItemPurchaseTaxDefinationList
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        /// <param name="_TaxDefinitions"> returns list of Purchase Tax Definitions </param>
        public enReturnCode GetItemPurchaseTaxDefinationList(
                    CRequestContext _RequestContext,
                    int _EntrySourceId,
                    ref List<TaxDefinitions> _TaxDefinitions,
                    List<CDFilter> _FilterList,
                    ref DataTable _DataTable,
                    bool _FillDataTable
            )
        {
            // Same delegation with the ItemPurchase entity type.
            return GetTaxDefinationList(_RequestContext, _EntrySourceId, (int)enTaxEntityTypes.ItemPurchase, ref _TaxDefinitions, _FilterList, ref _DataTable, _FillDataTable);

        }




        /// <summary>
        /// GetPropertyUnitSaleTaxDefinitionList
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        /// <param name="_TaxDefinitions"> returns list of Tax Definitions of Property Unit </param>
        public enReturnCode GetPropertyUnitSaleTaxDefinitionList(
                    CRequestContext _RequestContext,
                    int _EntrySourceId,
                    ref List<TaxDefinitions> _TaxDefinitions,
                    List<CDFilter> _FilterList,
                    ref DataTable _DataTable,
                    bool _FillDataTable
            )
        {
            // Same delegation with the PropertySale entity type.
            return GetTaxDefinationList(_RequestContext, _EntrySourceId, (int)enTaxEntityTypes.PropertySale, ref _TaxDefinitions, _FilterList, ref _DataTable, _FillDataTable);

        }

        /// <summary>
        /// GetTaxEntities
        /// </summary>
        /// <param name="_TaxEntitiesList"> returns list of Tax Entities </param>
        public enReturnCode GetTaxEntities(
                    int nTaxDefId,
                    ref List<TaxEntities> _TaxEntitiesList
            )
        {

            // Success unless the query below throws.
            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {

                    using (CCmdBldr sb = new CCmdBldr())
                    {
                        // Selects every column of the tax entities table with no joins, no office
                        // restriction and no ordering; only the definition id limits the rows.
                        sb.AppendFormat("SELECT * FROM {0} ", Tables.TaxEntities);
                        sb.AppendFormat(" WHERE ");
                        // nTaxDefId is written into the SQL text as a number. Example: 15 gives
                        // "<table>.TaxDefinitionIdFK=15".
                        sb.AppendFormat(" {0}.{1}={2}", Tables.TaxEntities, nameof(TaxEntities.TaxDefinitionIdFK), nTaxDefId);
                        // The caller's list is replaced by the query result; if the query throws,
                        // it keeps its previous content.
                        _TaxEntitiesList = dbClient.QueryList<TaxEntities>(sb.Text);
                    }




                }
                catch (Exception ex)
                {
                    rc = HandleException(ex);
                }

            }

            return rc;

        }

        #endregion

        #region DiscountCouponDefinitions
        /// <summary>
        /// GetDiscountCouponDefintion
        /// </summary>
        /// <param name="_DiscountCoupon"> Returns  DiscountCouponDefinitions record of POCO </param>
        public enReturnCode GetDiscountCouponDefintion(
                    CRequestContext _RequestContext,
                    int _DiscountCouponId,
                    ref DiscountCouponDefinitions _DiscountCoupon
                    )
        {
            // This check runs first because the list method it calls opens a client without
            // checking the settings.
            if (PrimaryDbSettings == null)
                return enReturnCode.ERR_DbSettingsNotSet;

            // Builds a single equality filter on the primary key's member name. The filter is
            // applied on the outer select over tempTable, where the POCO's selected columns carry
            // their own names.
            List<CDFilter> lstFilter = new List<CDFilter>();
            lstFilter.Add(new CDFilter()
            {
                FieldName = nameof(DiscountCouponDefinitions.DiscountCouponDefinitionIdPK),
                ContentType = enContentType.Number,
                CLRDataType = typeof(string).ToString(),
                Operator = CDbFilter.OPERATOR_EQUALTO
            }
                );
            // The id goes into Values as its decimal text, for example 42 becomes "42"; the next
            // line adds the same text again.
            lstFilter[0].Values.Add(_DiscountCouponId.ToString());
            lstFilter[0].Values.Add(_DiscountCouponId.ToString());

            DataTable dtDiscounts = null;
            List< DiscountCouponDefinitions> lstDiscounts = null;

            // Passes -1 as the entry source and leaves _FillDataTable at its default false, so
            // only the typed list is filled and dtDiscounts stays null. Because the filter list is
            // not empty, the list method takes its tempTable path, which has no ORDER BY.
            enReturnCode rc = this.GetDiscountCouponDefinitionsList(
                                    _RequestContext,
                                    -1,
                                    ref lstDiscounts,
                                    lstFilter,
                                    ref dtDiscounts
                                    )    ;   
            // When no row matches, rc is still Success and _DiscountCoupon keeps the value the
            // caller passed in, so callers must check the object as well as the code.
            if(rc== enReturnCode.Success && lstDiscounts!=null && lstDiscounts.Count>0)
            {
                _DiscountCoupon = lstDiscounts[0];
            }
            

            return rc;
        }

        /// <summary>
        /// GetDiscountCouponDefinitionsList
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        public enReturnCode GetDiscountCouponDefinitionsList(
                    CRequestContext _RequestContext,
                    int _EntrySourceId,
                    ref List<DiscountCouponDefinitions> _DiscountCouponDefinitionsList,
                    List<CDFilter> _FilterList,
                    ref DataTable _DataTable,
                    bool _FillDataTable = false
            )
        {

            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {

                    using (CCmdBldr sb = new CCmdBldr())
                    {
                        sb.Append("SELECT");
                        // The definition's own columns come first, followed by status, office,
                        // coupon type, applies-to, condition and apply-frequency names from the
                        // lookup tables.
                        sb.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(DiscountCouponDefinitions)));
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTStatus, LSTStatusPOCO.DataMember.StatusName, LSTStatusPOCO.DataMember.StatusName);
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.OrgOffices, OrgOfficesPOCO.DataMember.OfficeName, OrgOfficesPOCO.DataMember.OfficeName);
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTDiscountCouponTypes, LSTDiscountCouponTypesPOCO.DataMember.DiscountCouponTypeName, LSTDiscountCouponTypesPOCO.DataMember.DiscountCouponTypeName);
                        // Applies-to and condition names are aliased to the POCO's text property
                        // names so the typed query can map them.
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTAppliesTo, LSTAppliesToPOCO.DataMember.AppliesToName, nameof(DiscountCouponDefinitions.AppliesToText));
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTConditions, LSTConditionsPOCO.DataMember.ConditionName, nameof(DiscountCouponDefinitions.ConditionText));
                        // The apply-frequency name is aliased to the ApplyFrequencyText data
                        // member of the frequency POCO.
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.DiscountCouponApplyFrequency, DiscountCouponApplyFrequencyPOCO.DataMember.ApplyFrequencyName, DiscountCouponApplyFrequencyPOCO.DataMember.ApplyFrequencyText);

                        sb.AppendFormat(" FROM {0}", Tables.DiscountCouponDefinitions);
                        // Each LEFT JOIN matches a lookup's primary key to one foreign key of the
                        // definition, so definitions with a missing lookup row are still returned.
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTDiscountCouponTypes, LSTDiscountCouponTypesPOCO.PrimaryKeyColumn, Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.DiscountCouponTypeIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTStatus, LSTStatusPOCO.PrimaryKeyColumn, Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.StatusIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.OrgOffices, OrgOfficesPOCO.PrimaryKeyColumn, Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.OfficeIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTAppliesTo, LSTAppliesToPOCO.PrimaryKeyColumn, Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.AppliesToIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTConditions, LSTConditionsPOCO.PrimaryKeyColumn, Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.ConditionIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.DiscountCouponApplyFrequency, DiscountCouponApplyFrequencyPOCO.PrimaryKeyColumn, Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.ApplyFrequencyIdFK));


                        // Office restriction as in the tax query: an empty Offices list appends
                        // nothing. This is the only WHERE inside the inner query.
                        sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        // Filtered results come from the outer select over tempTable and have no
                        // ORDER BY, while the unfiltered branch below sorts by CreatedDate, newest
                        // first.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // _FillDataTable decides which ref output is assigned; the other one
                            // is left untouched.
                            if (_FillDataTable)
                                _DataTable = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sb.Text, dbClient.BuildWhereClause((_FilterList != null ? _FilterList.ToDbFilter() : null))));
                            else
                                _DiscountCouponDefinitionsList = dbClient.QueryList<DiscountCouponDefinitions>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sb.Text, dbClient.BuildWhereClause((_FilterList != null ? _FilterList.ToDbFilter() : null))));
                        }
                        else
                        {
                            if (_FillDataTable)
                                _DataTable = dbClient.Query(string.Format("{0} ORDER BY {1}.{2} DESC", sb.Text, Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.CreatedDate)));
                            else
                                _DiscountCouponDefinitionsList = dbClient.QueryList<DiscountCouponDefinitions>(string.Format("{0} ORDER BY {1}.{2} DESC", sb.Text, Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.CreatedDate)));

                        }

                    }




                }
                catch (Exception ex)
                {
                    // Converts any exception raised after the client was created into the return
                    // code.
                    rc = HandleException(ex);
                }

            }

            return rc;

        }
        #endregion

        #region DiscountCouponsIssued

        /// <summary>
        /// GetDiscountCouponIssued
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        /// <param name="_DiscountCouponsIssued"> returns DiscountCouponsIssued POCO of matching record </param>
        public enReturnCode GetDiscountCouponIssued(
                    CRequestContext _RequestContext,
                    string _DiscountCouponCode,
                    ref DiscountCouponsIssued _DiscountCouponsIssued
                    )
        {
            // rc is used as a gate: a missing configuration sets the error code and skips the
            // query, but still reaches the single return at the end.
            enReturnCode rc = enReturnCode.Success;

            if (PrimaryDbSettings == null)
                rc = enReturnCode.ERR_DbSettingsNotSet;

            try
            {
                // The query runs only when the settings check above left rc at Success.
                if (rc == enReturnCode.Success)
                {
                    using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr sb = new CCmdBldr())
                        {
                            // CreateSelectCommand builds a select on DiscountCouponsIssued with
                            // one condition on DiscountCouponCode, and the anonymous object
                            // supplies the value under that property name. No office restriction
                            // applies here.
                            _DiscountCouponsIssued = dbClient.QueryFirstOrDefault<DiscountCouponsIssued>(
                                CDbCmdBldr.CreateSelectCommand(typeof(DiscountCouponsIssued), enDbLogicalOperator.AND, new string[] { nameof(DiscountCouponsIssued.DiscountCouponCode) }),
                                new { DiscountCouponCode = _DiscountCouponCode }
                            );
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Exceptions from opening the client or running the query are both inside this try
                // and become the return code.
                rc = HandleException(ex);
            }
            return rc;

        }

        /// <summary>
        /// GetDiscountCouponsIssuedList
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        /// <param name="_FilterList"> filters applied for furter refine the search result </param>
        public enReturnCode GetDiscountCouponsIssuedList(
                    CRequestContext _RequestContext,
                    ref List<DiscountCouponsIssued> _DiscountCouponsIssuedList,
                    List<CDFilter> _FilterList,
                    int _PageNumber,
                    int _RecordsPerPage,
                    bool includeImages,
                    ref int totalPages
                    )
        {

            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {

                    using (CCmdBldr sb = new CCmdBldr())
                    {
                        sb.Append("SELECT");
                        // Selects the issued-coupon columns plus office, sales desk and
                        // issued-status names; the joined definition table adds no columns but is
                        // needed by the office condition below.
                        sb.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(DiscountCouponsIssued)));
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.OrgOffices, OrgOfficesPOCO.DataMember.OfficeName, OrgOfficesPOCO.DataMember.OfficeName);
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.OrgOfficeSalesDesks, OrgOfficeSalesDesksPOCO.DataMember.SalesDeskName, OrgOfficeSalesDesksPOCO.DataMember.SalesDeskName);
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.DiscountCouponIssuedStatus, DiscountCouponIssuedStatusPOCO.DataMember.DiscountCouponStatusName, DiscountCouponIssuedStatusPOCO.DataMember.DiscountCouponStatusName);
                        sb.AppendFormat(" FROM {0}", Tables.DiscountCouponsIssued);
                        // The definition table is joined so the office filter can use the
                        // definition's OfficeIdFK.
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.DiscountCouponDefinitions, DiscountCouponDefinitionsPOCO.PrimaryKeyColumn, Tables.DiscountCouponsIssued, nameof(DiscountCouponsIssued.DiscountCouponDefinitionIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.OrgOffices, OrgOfficesPOCO.PrimaryKeyColumn, Tables.DiscountCouponsIssued, nameof(DiscountCouponsIssued.OfficeIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.OrgOfficeSalesDesks, OrgOfficeSalesDesksPOCO.PrimaryKeyColumn, Tables.DiscountCouponsIssued, nameof(DiscountCouponsIssued.SalesDeskIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.DiscountCouponIssuedStatus, DiscountCouponIssuedStatusPOCO.PrimaryKeyColumn, Tables.DiscountCouponsIssued, nameof(DiscountCouponsIssued.DiscountCouponStatusIdFK));

                        // Rows are limited by the OfficeIdFK of the coupon's definition in
                        // DiscountCouponDefinitions, not by the issued row's own OfficeIdFK.
                        sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", Tables.DiscountCouponDefinitions, nameof(DiscountCouponDefinitions.OfficeIdFK), string.Join(",", _RequestContext.Offices));

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count is computed from the same SQL text and page size as
                            // the page query on the next line, so both use identical rows. The
                            // count is then passed by ref into QueryPage along with the page
                            // number.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sb.Text, dbClient.BuildWhereClause((_FilterList != null ? _FilterList.ToDbFilter() : null))));
                            _DiscountCouponsIssuedList = dbClient.QueryPage<DiscountCouponsIssued>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sb.Text, dbClient.BuildWhereClause((_FilterList != null ? _FilterList.ToDbFilter() : null)))).ToList();
                        }
                        else
                        {
                            // Without filters, the inner query is counted and paged as it is;
                            // neither branch adds an ORDER BY.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, sb.Text);
                            _DiscountCouponsIssuedList = dbClient.QueryPage<DiscountCouponsIssued>(_PageNumber, _RecordsPerPage, ref totalPages, sb.Text).ToList();

                        }

                    }


                }
                catch (Exception ex)
                {
                    // On an exception, totalPages and the list keep whatever was assigned before
                    // the failing call.
                    rc = HandleException(ex);
                }

            }

            return rc;

        }

        #endregion




         #region gift voucher



        /// <summary>
        /// GetGiftVoucherDefintion
        /// </summary>
        /// <param name="_GiftVoucher"> Returns  GiftVoucherDefinitions record of POCO </param>
        public enReturnCode GetGiftVoucherDefintion(
                    CRequestContext _RequestContext,
                    int _GiftVoucherId,
                    ref GiftVoucherDefinitions _GiftVoucher
                    )
        {
            // Same early exit as the coupon getter, because the list method does not check the
            // settings itself.
            if (PrimaryDbSettings == null)
                return enReturnCode.ERR_DbSettingsNotSet;

            // One equality filter on the gift voucher primary key, built the same way as in the
            // coupon getter.
            List<CDFilter> lstFilter = new List<CDFilter>();
            lstFilter.Add(new CDFilter()
            {
                FieldName = nameof(GiftVoucherDefinitions.GiftVoucherDefinitionIdPK),
                ContentType = enContentType.Number,
                CLRDataType = typeof(string).ToString(),
                Operator = CDbFilter.OPERATOR_EQUALTO
            }
                );
            // The id is added to Values as decimal text, twice.
            lstFilter[0].Values.Add(_GiftVoucherId.ToString());
            lstFilter[0].Values.Add(_GiftVoucherId.ToString());

            List<GiftVoucherDefinitions> lstGiftVoucher = null;

            // -1 is only an initial value; the list method overwrites it from GetPageCount.
            int totalPages = -1;
            // Requests page 1 with Int16.MaxValue (32767) records per page, so a match on the key
            // falls on the first page. A non-empty filter list sends the list method down its
            // filtered branch, which has no Active-status condition.
            enReturnCode rc = this.GetGiftVoucherDefinitionsList(
                                    _RequestContext,
                                    -1,
                                    ref lstGiftVoucher,
                                    lstFilter,1, Int16.MaxValue,false,
                                    ref totalPages
                                    );
            // As with coupons, no match leaves _GiftVoucher unchanged while rc stays Success.
            if (rc == enReturnCode.Success && lstGiftVoucher != null && lstGiftVoucher.Count > 0)
            {
                _GiftVoucher = lstGiftVoucher[0];
            }


            return rc;
        }


        /// <summary>
        /// GetGiftVoucherDefinitionsList
        /// </summary>
        /// <param name="_RequestContext"> provides the requesters office/staff </param>
        public enReturnCode GetGiftVoucherDefinitionsList(
                    CRequestContext _RequestContext,
                    int _EntrySourceId,
                    ref List<GiftVoucherDefinitions> _GiftVoucher,
                    List<CDFilter> _FilterList,                  
                    int _PageNumber,
                    int _RecordsPerPage,
                    bool includeImages,
                    ref int totalPages
            )
        {

            enReturnCode rc = enReturnCode.Success;

            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {

                    using (CCmdBldr sb = new CCmdBldr())
                    {
                        sb.Append("SELECT");
                        // Gift voucher columns come first, followed by status, office, gift
                        // voucher type, applies-to, condition and apply-frequency names.
                        sb.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(GiftVoucherDefinitions)));
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTStatus, LSTStatusPOCO.DataMember.StatusName, LSTStatusPOCO.DataMember.StatusName);
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.OrgOffices, OrgOfficesPOCO.DataMember.OfficeName, OrgOfficesPOCO.DataMember.OfficeName);
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTGiftVoucherTypes, LSTGiftVoucherTypesPOCO.DataMember.GiftVoucherTypeName, LSTGiftVoucherTypesPOCO.DataMember.GiftVoucherTypeName);
                        // The applies-to and condition aliases use the DiscountCouponDefinitions
                        // property names AppliesToText and ConditionText.
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTAppliesTo, LSTAppliesToPOCO.DataMember.AppliesToName, nameof(DiscountCouponDefinitions.AppliesToText));
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.LSTConditions, LSTConditionsPOCO.DataMember.ConditionName, nameof(DiscountCouponDefinitions.ConditionText));
                        // Apply-frequency names come from the same DiscountCouponApplyFrequency
                        // lookup that coupon definitions use.
                        sb.AppendFormat(",{0}.{1} AS {2}", Tables.DiscountCouponApplyFrequency, DiscountCouponApplyFrequencyPOCO.DataMember.ApplyFrequencyName, DiscountCouponApplyFrequencyPOCO.DataMember.ApplyFrequencyText);

                        sb.AppendFormat(" FROM {0}", Tables.GiftVoucherDefinitions);
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTGiftVoucherTypes, LSTGiftVoucherTypesPOCO.PrimaryKeyColumn, Tables.GiftVoucherDefinitions, nameof(GiftVoucherDefinitions.GiftVoucherTypeIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTStatus, LSTStatusPOCO.PrimaryKeyColumn, Tables.GiftVoucherDefinitions, nameof(GiftVoucherDefinitions.StatusIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.OrgOffices, OrgOfficesPOCO.PrimaryKeyColumn, Tables.GiftVoucherDefinitions, nameof(GiftVoucherDefinitions.OfficeIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTAppliesTo, LSTAppliesToPOCO.PrimaryKeyColumn, Tables.GiftVoucherDefinitions, nameof(GiftVoucherDefinitions.AppliesToIdFK));
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.LSTConditions, LSTConditionsPOCO.PrimaryKeyColumn, Tables.GiftVoucherDefinitions, nameof(GiftVoucherDefinitions.ConditionIdFK));
                        // The frequency lookup is joined on the gift voucher's own
                        // ApplyFrequencyIdFK.
                        sb.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Tables.DiscountCouponApplyFrequency, DiscountCouponApplyFrequencyPOCO.PrimaryKeyColumn, Tables.GiftVoucherDefinitions, nameof(GiftVoucherDefinitions.ApplyFrequencyIdFK));



                        // Office restriction written into the inner query; when Offices is empty
                        // no WHERE exists yet, which the unfiltered branch relies on.
                        sb.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})", Tables.GiftVoucherDefinitions, nameof(GiftVoucherDefinitions.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        // The filtered branch returns vouchers of any status; only the unfiltered
                        // branch below limits them to Active.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // Counting and paging run on the same wrapped SQL, so totalPages
                            // describes the rows QueryPage pages through.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sb.Text, dbClient.BuildWhereClause((_FilterList != null ? _FilterList.ToDbFilter() : null))));

                            _GiftVoucher = dbClient.QueryPage<GiftVoucherDefinitions>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sb.Text, dbClient.BuildWhereClause((_FilterList != null ? _FilterList.ToDbFilter() : null)))).ToList();
                        }
                        else
                        {
                            sb.AppendFormat(_RequestContext.Offices.Count == 0 ? " WHERE {0}.{1}={2}" : " AND {0}.{1}={2}", Tables.GiftVoucherDefinitions, nameof(GiftVoucherDefinitions.StatusIdFK),enEntityRecordStatus.Active);
                            // The count runs on the query that includes the status condition; for
                            // example, 45 matching rows at 20 per page is expected to give 3
                            // pages.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, sb.Text);
                            _GiftVoucher = dbClient.QueryPage<GiftVoucherDefinitions>(_PageNumber, _RecordsPerPage, ref totalPages, sb.Text).ToList();

                        }

                    }




                }
                catch (Exception ex)
                {
                    // Any exception raised after the client was created becomes the returned code;
                    // outputs assigned before the failure keep their values.
                    rc = HandleException(ex);
                }

            }

            return rc;

        }

        #endregion
    }

}

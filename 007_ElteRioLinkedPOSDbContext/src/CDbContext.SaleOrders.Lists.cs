/*
 * Builds and runs SQL queries that list sale orders, either as one page for a screen or as a full
 * unpaged extract for branch reports. Each method opens a CDbClient on PrimaryDbSettings,
 * assembles the SELECT text piece by piece with CCmdBldr, and turns caller filters into a WHERE
 * clause through CDbContextUtility.ToDbFilter and dbClient.BuildWhereClause. Results go back
 * through ref parameters, and the return value is an enReturnCode. Any exception is caught and
 * converted by HandleException, so callers must check the code instead of catching. The two
 * GetSaleOrderList overloads rename filter fields through GetSaleOrderListColMap before use; the
 * branch methods apply filter names exactly as given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region Sale

        /// <summary>
        /// Returns one page of sale orders, newest first, as typed SaleOrders objects. totalPages
        /// is worked out from a TotalRecords value that the query puts on every row.
        /// </summary>
        public enReturnCode GetSaleOrderList(CRequestContext _RequestContext, ref List<SaleOrders> _SaleOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, Boolean includeImages, ref int totalPages)
        {
            // Stays Success unless the try block throws.
            enReturnCode nResult = enReturnCode.Success;
            // The default of 1 is what the caller gets when the page is empty, for example a page
            // number past the last one, and also when the query fails.
            totalPages = 1;

            // Caller-facing field names are swapped for database column names, and the caller's
            // CDFilter objects are changed in place, so they hold the mapped names after the call.
            // Names with no entry in the map pass through unchanged.
            if (_FilterList?.Count > 0)
            {
                foreach (CDFilter filter in _FilterList)
                {
                    // Checking ContainsKey first avoids a KeyNotFoundException from the indexer
                    // for unmapped names.
                    if (GetSaleOrderListColMap.ContainsKey(filter.FieldName))
                    {
                        filter.FieldName = GetSaleOrderListColMap[filter.FieldName];
                    }
                }
            }
            // The using block disposes the client on every path, including when an exception is
            // caught below.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // The column list (stSql) and the FROM/JOIN/WHERE part (stViewCmd) are built
                    // separately because the FROM part appears twice in the final command: once in
                    // the count subquery and once in the main query.
                    using (CCmdBldr stSql = new CCmdBldr(255))
                    {
                        using (CCmdBldr stViewCmd = new CCmdBldr(255))
                        {
                            // Every column carries its table name because several joined tables
                            // are read in the same SELECT.
                            stSql.AppendFormat("{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.SaleOrderIdPK);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.OrderNumber);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.InvoiceNumber);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.DeliveryOrderNumber);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.ExternalInvoiceNumber);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandSubTotal);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandDiscountAmount);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTaxableSubTotal);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTaxAmount);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTotal);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                            stSql.AppendFormat(",{0}.{1}", TableNames.Accounts, FieldAccounts.AccountName);
                            stSql.AppendFormat(",{0}.{1}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeName);
                            stSql.AppendFormat(",{0}.{1}", TableNames.OrgOfficeSalesDesks, FieldOrgOfficeSalesDesk.SalesDeskName);

                            // The alias names the result column CreatedByName instead of the
                            // UserProfile column name.
                            stSql.AppendFormat(",{0}.{1} AS {2}", TableNames.UserProfile, FieldUserProfile.FullName, FieldSaleOrders.CreatedByName);

                            stSql.AppendFormat(",{0}.{1}", TableNames.LSTOrderTypes, FieldLSTOrderType.OrderTypeName);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrderSourceType, FieldSaleOrderSourceType.SaleOrderSourceTypeName);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrderStatus, FieldSaleOrderStatus.SaleOrderStatusName);

                            // Every join is a LEFT JOIN. A sale order with a null or unmatched
                            // foreign key is still listed, and its looked-up name column comes
                            // back NULL.
                            stViewCmd.AppendFormat("FROM {0}", TableNames.SaleOrders);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.Accounts, FieldAccounts.AccountIdPK, TableNames.SaleOrders, FieldSalesInvoices.AccountIdFK);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeIdPK, TableNames.SaleOrders, FieldSaleOrders.PaymentModeIdFK);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.OrgOfficeSalesDesks, FieldOrgOfficeSalesDesk.SalesDeskIdPK, TableNames.SaleOrders, FieldSaleOrders.SalesDeskIdFK);

                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTOrderTypes, FieldLSTOrderType.OrderTypeIdPK, TableNames.SaleOrders, FieldSaleOrders.OrderTypeIdFK);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.SaleOrderSourceType, FieldSaleOrderSourceType.SaleOrderSourceTypeIdPK, TableNames.SaleOrders, FieldSaleOrders.SaleOrderSourceTypeIdFK);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.SaleOrderStatus, FieldSaleOrderStatus.SaleOrderStatusIdPK, TableNames.SaleOrders, FieldSaleOrders.SaleOrderStatusIdFK);

                            // The placeholders are reordered on purpose. {2} is UserProfile, so
                            // this reads LEFT JOIN UserProfile ON SaleOrders.CreatedBy =
                            // UserProfile.ProfileIdPK.
                            stViewCmd.AppendFormat(" LEFT JOIN {2} ON {0}.{1}={2}.{3}", TableNames.SaleOrders, FieldSaleOrders.CreatedBy, TableNames.UserProfile, FieldUserProfile.ProfileIdPK);

                            // The WHERE clause goes onto stViewCmd, so the same condition limits
                            // both the rows on the page and the TotalRecords count.
                            if (_FilterList != null && _FilterList.Count > 0)
                            {
                                stViewCmd.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)));
                                using (CCmdBldr stCmd = new CCmdBldr(255))
                                {
                                    // The subquery is not tied to the outer row, so it counts
                                    // every matching row regardless of paging, and the same total
                                    // repeats on each returned row. With 45 matches and 20 per
                                    // page, each of the up to 20 rows carries TotalRecords 45.
                                    stCmd.AppendFormat("SELECT {0},(SELECT Count(1) {1}) AS TotalRecords {1}", stSql.Text, stViewCmd.Text);
                                    // The paging clause is added after ORDER BY, so the page is
                                    // cut from rows already sorted by creation date, newest first.
                                    stCmd.AppendFormat(" ORDER BY {0}.{1} DESC ", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                                    PrimaryDbSettings.AppendFetchPageClause(stCmd, _PageNumber, _RecordsPerPage);
                                    _SaleOrders = dbClient.QueryList<SaleOrders>(stCmd.Text);
                                    if (_SaleOrders?.Count > 0)
                                    {
                                        // The count is cast to double so the division is not
                                        // integer division. Tracing it: 45 / 20.0 = 2.25, Ceiling
                                        // gives 3, while integer division would give 2 and lose
                                        // the last partial page.
                                        totalPages = (int)(Math.Ceiling(_SaleOrders[0].TotalRecords / (double)_RecordsPerPage));
                                    }
                                }
                            }
                            else
                            {
                                // Same command as the filtered branch but with no WHERE, so the
                                // count covers every sale order row that the joins produce.
                                using (CCmdBldr stCmd = new CCmdBldr(255))
                                {
                                    stCmd.AppendFormat("SELECT {0},(SELECT Count(1) {1}) AS TotalRecords {1}", stSql.Text, stViewCmd.Text);
                                    stCmd.AppendFormat(" ORDER BY {0}.{1} DESC ", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                                    PrimaryDbSettings.AppendFetchPageClause(stCmd, _PageNumber, _RecordsPerPage);
                                    _SaleOrders = dbClient.QueryList<SaleOrders>(stCmd.Text);
                                    if (_SaleOrders?.Count > 0)
                                    {
                                        totalPages = (int)(Math.Ceiling(_SaleOrders[0].TotalRecords / (double)_RecordsPerPage));
                                    }
                                }

                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // HandleException decides the returned code. If the exception is thrown before
                    // the query result is assigned, the caller's _SaleOrders keeps the value it
                    // came in with.
                    nResult = HandleException(e);
                }
            }


            return nResult;
        }

        /// <summary>
        /// Same query as the typed overload, plus the PaidSettled and UnpaidUnsettled columns. The
        /// rows come back as an untyped DataTable, and the page count is read from the TotalRecords
        /// column of the first row.
        /// </summary>
        public enReturnCode GetSaleOrderList(CRequestContext _RequestContext, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, Boolean includeImages, ref int totalPages, ref DataTable _SaleOrdersList)
        {
            enReturnCode nResult = enReturnCode.Success;
            totalPages = 1;

            if (_FilterList?.Count > 0)
            {
                foreach (CDFilter filter in _FilterList)
                {
                    if (GetSaleOrderListColMap.ContainsKey(filter.FieldName))
                    {
                        filter.FieldName = GetSaleOrderListColMap[filter.FieldName];
                    }
                }
            }
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr stSql = new CCmdBldr(255))
                    {
                        using (CCmdBldr stViewCmd = new CCmdBldr(255))
                        {
                            stSql.AppendFormat("{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.SaleOrderIdPK);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.OrderNumber);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.InvoiceNumber);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.DeliveryOrderNumber);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.ExternalInvoiceNumber);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandSubTotal);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandDiscountAmount);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTaxableSubTotal);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTaxAmount);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTotal);
                            // These two settlement columns appear only in this overload's column
                            // list, not in the typed one.
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.PaidSettled);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.UnpaidUnsettled);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                            stSql.AppendFormat(",{0}.{1}", TableNames.Accounts, FieldAccounts.AccountName);
                            stSql.AppendFormat(",{0}.{1}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeName);
                            stSql.AppendFormat(",{0}.{1}", TableNames.OrgOfficeSalesDesks, FieldOrgOfficeSalesDesk.SalesDeskName);

                            stSql.AppendFormat(",{0}.{1} AS {2}", TableNames.UserProfile, FieldUserProfile.FullName, FieldSaleOrders.CreatedByName);

                            stSql.AppendFormat(",{0}.{1}", TableNames.LSTOrderTypes, FieldLSTOrderType.OrderTypeName);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrderSourceType, FieldSaleOrderSourceType.SaleOrderSourceTypeName);
                            stSql.AppendFormat(",{0}.{1}", TableNames.SaleOrderStatus, FieldSaleOrderStatus.SaleOrderStatusName);

                            stViewCmd.AppendFormat("FROM {0}", TableNames.SaleOrders);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.Accounts, FieldAccounts.AccountIdPK, TableNames.SaleOrders, FieldSalesInvoices.AccountIdFK);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeIdPK, TableNames.SaleOrders, FieldSaleOrders.PaymentModeIdFK);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.OrgOfficeSalesDesks, FieldOrgOfficeSalesDesk.SalesDeskIdPK, TableNames.SaleOrders, FieldSaleOrders.SalesDeskIdFK);

                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTOrderTypes, FieldLSTOrderType.OrderTypeIdPK, TableNames.SaleOrders, FieldSaleOrders.OrderTypeIdFK);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.SaleOrderSourceType, FieldSaleOrderSourceType.SaleOrderSourceTypeIdPK, TableNames.SaleOrders, FieldSaleOrders.SaleOrderSourceTypeIdFK);
                            stViewCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.SaleOrderStatus, FieldSaleOrderStatus.SaleOrderStatusIdPK, TableNames.SaleOrders, FieldSaleOrders.SaleOrderStatusIdFK);

                            stViewCmd.AppendFormat(" LEFT JOIN {2} ON {0}.{1}={2}.{3}", TableNames.SaleOrders, FieldSaleOrders.CreatedBy, TableNames.UserProfile, FieldUserProfile.ProfileIdPK);

                            if (_FilterList != null && _FilterList.Count > 0)
                            {
                                stViewCmd.AppendFormat(" WHERE {0}", dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)));
                                using (CCmdBldr stCmd = new CCmdBldr(255))
                                {
                                    stCmd.AppendFormat("SELECT {0},(SELECT Count(1) {1}) AS TotalRecords {1}", stSql.Text, stViewCmd.Text);
                                    stCmd.AppendFormat(" ORDER BY {0}.{1} DESC ", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                                    PrimaryDbSettings.AppendFetchPageClause(stCmd, _PageNumber, _RecordsPerPage);
                                    // Query returns a DataTable with the selected column names, so
                                    // callers read values by name, for example CreatedByName from
                                    // the alias above.
                                    _SaleOrdersList = dbClient.Query(stCmd.Text);
                                    if (_SaleOrdersList?.Rows.Count > 0)
                                    {
                                        // Convert.ToInt64 accepts the count whatever integer type
                                        // the provider returns for Count(1). With 100 matching
                                        // rows and 25 per page: 100 / 25.0 = 4.0, and Ceiling
                                        // gives 4 pages.
                                        totalPages = (int)(Math.Ceiling(Convert.ToInt64(_SaleOrdersList.Rows[0]["TotalRecords"]) / (double)_RecordsPerPage));
                                    }
                                }
                            }
                            else
                            {
                                using (CCmdBldr stCmd = new CCmdBldr(255))
                                {
                                    stCmd.AppendFormat("SELECT {0},(SELECT Count(1) {1}) AS TotalRecords {1}", stSql.Text, stViewCmd.Text);
                                    stCmd.AppendFormat(" ORDER BY {0}.{1} DESC ", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                                    PrimaryDbSettings.AppendFetchPageClause(stCmd, _PageNumber, _RecordsPerPage);
                                    _SaleOrdersList = dbClient.Query(stCmd.Text);
                                    if (_SaleOrdersList?.Rows.Count > 0)
                                    {
                                        totalPages = (int)(Math.Ceiling(Convert.ToInt64(_SaleOrdersList.Rows[0]["TotalRecords"]) / (double)_RecordsPerPage));
                                    }
                                }

                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // As in the typed overload, _SaleOrdersList is left as it was if the failure
                    // comes before it is assigned.
                    nResult = HandleException(e);
                }
            }


            return nResult;
        }

        /// <summary>
        /// Pages through sale orders for the offices listed in the request context, oldest first.
        /// Counting and paging are handed to dbClient.GetPageCount and QueryPage instead of an
        /// inline count column.
        /// </summary>
        public enReturnCode GetBranchSaleOrderList(CRequestContext _RequestContext, ref List<SaleOrders> _SaleOrders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, Boolean includeImages, ref int totalPages)
        {
            enReturnCode nResult = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr stCmd = new CCmdBldr())
                    {
                        // The three names passed here are the same ones the next three lines
                        // supply as aliased columns from OrgOffices and LSTPaymentModes.
                        stCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(SaleOrders), new string[] {
                            FieldSaleOrders.PaymentModeName,
                            FieldSaleOrders.OfficeCode,
                            FieldSaleOrders.OfficeName
                        }));
                        // The aliases make the joined office code and name come out under the
                        // SaleOrders field names.
                        stCmd.AppendFormat(",{0}.{1} AS {2}", TableNames.OrgOffices, FieldOrgOffice.OfficeCode, FieldSaleOrders.OfficeCode);
                        stCmd.AppendFormat(",{0}.{1} AS {2}", TableNames.OrgOffices, FieldOrgOffice.OfficeName, FieldSaleOrders.OfficeName);
                        stCmd.AppendFormat(",{0}.{1} AS {2}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeName, FieldSaleOrders.PaymentModeName);
                        stCmd.AppendFormat(" FROM {0}", TableNames.SaleOrders);
                        stCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.OrgOffices, FieldOrgOffice.OfficeIdPK, TableNames.SaleOrders, FieldSaleOrders.OfficeIdFK);
                        stCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeIdPK, TableNames.SaleOrders, FieldSaleOrders.PaymentModeIdFK);

                        // Only non-negative office ids are kept. If none remain, no WHERE is
                        // written and orders from every office are returned. A null Offices
                        // collection throws inside the try block and ends as a handled error code.
                        if (_RequestContext.Offices.Count > 0)
                        {
                            List<int> regions = new List<int>();
                            foreach (int office in _RequestContext.Offices)
                            {
                                if (office >= 0)
                                    regions.Add(office);
                            }
                            // The ids are ints joined with commas. For offices {3, -1, 7} this
                            // writes IN (3,7).
                            if (regions.Count > 0)
                                stCmd.AppendFormat(" WHERE {0}.{1} IN ({2}) ", TableNames.SaleOrders, FieldSaleOrders.OfficeIdFK, string.Join(",", regions));
                        }

                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // With filters, the whole query, including the office WHERE, becomes
                            // the derived table tempTable, and the filter WHERE is applied outside
                            // it. Filter field names must therefore match the inner query's output
                            // column names, such as the OfficeCode or PaymentModeName aliases.
                            // They are not mapped through GetSaleOrderListColMap here.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", stCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));
                            using (CCmdBldr stPgSql = new CCmdBldr(255))
                            {
                                // The sort names tempTable because the outer query sees only the
                                // derived table's columns.
                                stPgSql.AppendFormat(" ORDER BY tempTable.{0} ASC ", FieldSaleOrders.CreatedDate);
                                // The WHERE clause is built again from the same filters as in the
                                // count query, so the page and the page count describe the same
                                // rows. totalPages is passed by ref, so QueryPage can replace the
                                // value from GetPageCount.
                                _SaleOrders = dbClient.QueryPage<SaleOrders>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", stCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), stPgSql)).ToList();
                            }
                        }
                        else
                        {
                            // The count is taken from the command text before ORDER BY is added,
                            // so the sort clause is not part of the text given to GetPageCount.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, stCmd.Text);
                            // Ascending order here lists the oldest orders first, the reverse of
                            // GetSaleOrderList.
                            stCmd.AppendFormat(" ORDER BY {0}.{1} ASC ", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                            _SaleOrders = dbClient.QueryPage<SaleOrders>(_PageNumber, _RecordsPerPage, ref totalPages, stCmd.Text).ToList();
                        }
                    }
                }
                catch (Exception e)
                {
                    nResult = HandleException(e);
                }
            }

            return nResult;
        }

        /// <summary>
        /// Returns every matching sale order, with no paging, as a DataTable for branch reporting.
        /// Account, creator and sales desk names are read from columns stored on the SaleOrders row
        /// itself, and only the payment mode and order type names come from joins.
        /// </summary>
        public enReturnCode GetBranchSalesData(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode nResult = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr stCmd = new CCmdBldr())
                    {
                        // The leading space after SELECT matters, because the first column is
                        // appended without a comma.
                        stCmd.Append("SELECT ");
                        stCmd.AppendFormat("{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.InvoiceNumber);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.ExternalInvoiceNumber);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.AccountCode);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.AccountNumber);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.AccountName);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandSubTotal);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandDiscountAmount);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTaxableSubTotal);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTaxAmount);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.GrandTotal);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.PaidSettled);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.UnpaidUnsettled);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.CreatedByName);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.OrderTypeIdFK);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.LSTOrderTypes, FieldLSTOrderType.OrderTypeName);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.SaleOrders, FieldSaleOrders.PaymentModeIdFK);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeName);
                        // The sales desk name is returned under the alias SaleDeskName, so
                        // consumers of this table must read that column name, not SalesDeskName.
                        stCmd.AppendFormat(",{0}.{1} AS SaleDeskName", TableNames.SaleOrders, FieldSaleOrders.SalesDeskName);
                        // Every row gets the constant 1 in an OrderType column.
                        // GetBranchRestuSalesData writes the same constant, so rows from both
                        // methods carry identical values there.
                        stCmd.AppendFormat(",1 AS OrderType");
                        stCmd.AppendFormat(" FROM {0}", TableNames.SaleOrders);
                        stCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeIdPK, TableNames.SaleOrders, FieldSaleOrders.PaymentModeIdFK);
                        stCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTOrderTypes, FieldLSTOrderType.OrderTypeIdPK, TableNames.SaleOrders, FieldSaleOrders.OrderTypeIdFK);
                        // There is no paging, so all rows that pass the filters are loaded into
                        // the DataTable at once.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            using (CCmdBldr stPgSql = new CCmdBldr(255))
                            {
                                stPgSql.AppendFormat(" ORDER BY tempTable.{0} ASC ", FieldSaleOrders.CreatedDate);
                                // Filters are applied outside the derived table, so they refer to
                                // output column names, including the SaleDeskName and OrderType
                                // aliases.
                                dataTable = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", stCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), stPgSql));
                            }
                        }
                        else
                        {
                            // Without filters the query runs directly, sorted oldest first like
                            // the filtered branch.
                            stCmd.AppendFormat(" ORDER BY {0}.{1} ASC ", TableNames.SaleOrders, FieldSaleOrders.CreatedDate);
                            dataTable = dbClient.Query(stCmd.Text);
                        }
                    }
                }
                catch (Exception e)
                {
                    // On failure the caller's dataTable keeps the value it was passed in with.
                    nResult = HandleException(e);
                }
            }

            return nResult;
        }

        /// <summary>
        /// Builds the same column list and layout as GetBranchSalesData, including the SaleDeskName
        /// alias and the constant OrderType 1, but reads from TableNames.RestuOrders. The two
        /// result tables therefore have matching columns in the same order.
        /// </summary>
        public enReturnCode GetBranchRestuSalesData(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode nResult = enReturnCode.Success;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr stCmd = new CCmdBldr())
                    {
                        stCmd.Append("SELECT ");
                        // RestuOrders is queried using FieldSaleOrders column names, so this query
                        // relies on that table having columns with the same names as SaleOrders.
                        stCmd.AppendFormat("{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.InvoiceNumber);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.ExternalInvoiceNumber);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.AccountCode);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.AccountNumber);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.AccountName);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.GrandSubTotal);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.GrandDiscountAmount);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.GrandTaxableSubTotal);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.GrandTaxAmount);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.GrandTotal);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.PaidSettled);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.UnpaidUnsettled);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.CreatedByName);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.CreatedDate);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.OrderTypeIdFK);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.LSTOrderTypes, FieldLSTOrderType.OrderTypeName);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.RestuOrders, FieldSaleOrders.PaymentModeIdFK);
                        stCmd.AppendFormat(",{0}.{1}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeName);
                        stCmd.AppendFormat(",{0}.{1} AS SaleDeskName", TableNames.RestuOrders, FieldSaleOrders.SalesDeskName);
                        stCmd.AppendFormat(",1 AS OrderType");
                        stCmd.AppendFormat(" FROM {0}", TableNames.RestuOrders);
                        // Payment mode and order type names are joined from the same lookup tables
                        // as in GetBranchSalesData, so the same ids resolve to the same names in
                        // both extracts.
                        stCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTPaymentModes, FieldLSTPaymentMode.PaymentModeIdPK, TableNames.RestuOrders, FieldSaleOrders.PaymentModeIdFK);
                        stCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableNames.LSTOrderTypes, FieldLSTOrderType.OrderTypeIdPK, TableNames.RestuOrders, FieldSaleOrders.OrderTypeIdFK);

                        // As in GetBranchSalesData, filters apply to the derived table's output
                        // columns and every matching row is returned without paging.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            using (CCmdBldr stPgSql = new CCmdBldr(255))
                            {
                                stPgSql.AppendFormat(" ORDER BY tempTable.{0} ASC ", FieldSaleOrders.CreatedDate);
                                dataTable = dbClient.Query(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", stCmd.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), stPgSql));
                            }
                        }
                        else
                        {
                            // The unfiltered branch sorts on the RestuOrders column directly,
                            // because no derived table wraps the query here.
                            stCmd.AppendFormat(" ORDER BY {0}.{1} ASC ", TableNames.RestuOrders, FieldSaleOrders.CreatedDate);
                            dataTable = dbClient.Query(stCmd.Text);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors go through the same HandleException mapping as the other methods, so
                    // the caller sees a code instead of an exception.
                    nResult = HandleException(e);
                }
            }

            return nResult;
        }

        #endregion
    }
}

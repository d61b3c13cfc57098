/*
 * Reads returned purchase orders and quotation data through SQL text that each method builds in a
 * CCmdBldr and runs on its own CDbClient opened from PrimaryDbSettings, handing results back
 * through ref parameters. The two list readers are paged: they compute totalPages first, then
 * fetch one page sorted newest first. When filters are supplied, they wrap the joined query in a
 * derived table named tempTable so the filter's WHERE clause applies to its output columns. The
 * detail readers fetch all discount, tax or item rows for one quotation id. GetQuotation reuses
 * GetQuotationList with a single id filter, and every method turns exceptions into a return code
 * instead of throwing.
 */
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Pages through returned purchase orders with their display names, sorted by
        /// CreatedOnDateTime newest first. On success _Orders holds one page and totalPages the
        /// page count. If anything throws, the caller's _Orders is left as it was and the code from
        /// HandleException is returned.
        /// </summary>
        public enReturnCode GetPurchaseOrderReturnsList(CRequestContext _RequestContext, ref List<PurchaseOrdersReturned> _Orders, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {

            // Stays Sucess unless the catch block below replaces it.
            enReturnCode reVal = enReturnCode.Sucess;
            // The client is opened per call and disposed when the method ends, so no connection
            // outlives the query.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        // The four names passed here as a second argument are the same columns
                        // that the next lines fill from joined lookup tables under matching
                        // aliases.
                        cmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(PurchaseOrdersReturned), new string[] { PurchaseOrdersReturned.enColumns.PurchasedFromAccountName.ToString(), PurchaseOrdersReturned.enColumns.PurchaseOrderStatusName.ToString(), PurchaseOrdersReturned.enColumns.OrderByOfficeName.ToString(), PurchaseOrdersReturned.enColumns.OrderTypeName.ToString() }));

                        // Each lookup name is aliased to a PurchaseOrdersReturned column name so
                        // that QueryPage can map it onto that property.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.Const_TableName, Accounts.enColumns.AccountName.ToString(), PurchaseOrdersReturned.enColumns.PurchasedFromAccountName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", OrgOffices.Const_TableName, OrgOffices.enColumns.OfficeName.ToString(), PurchaseOrdersReturned.enColumns.OrderByOfficeName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", PurchaseOrderStatus.Const_TableName, PurchaseOrderStatus.enColumns.PurchaseOrderStatusName.ToString(), PurchaseOrdersReturned.enColumns.PurchaseOrderStatusName.ToString());
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", LSTOrderTypes.Const_TableName, LSTOrderTypes.enColumns.OrderTypeName.ToString(), PurchaseOrdersReturned.enColumns.OrderTypeName.ToString());


                        cmdBldr.AppendFormat(" FROM {0}", PurchaseOrdersReturned.Const_TableName);
                        // LEFT JOINs keep a returned order even when a foreign key has no matching
                        // lookup row; the aliased name is then null.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Accounts.Const_TableName, Accounts.enColumns.AccountIdPK.ToString(), PurchaseOrdersReturned.Const_TableName, PurchaseOrdersReturned.enColumns.PurchasedFromAccountIdFK.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", OrgOffices.Const_TableName, OrgOffices.enColumns.OfficeIdPK.ToString(), PurchaseOrdersReturned.Const_TableName, PurchaseOrdersReturned.enColumns.OfficeIdFK.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", PurchaseOrderStatus.Const_TableName, PurchaseOrderStatus.enColumns.PurchaseOrderStatusIdPK.ToString(), PurchaseOrdersReturned.Const_TableName, PurchaseOrdersReturned.enColumns.PurchaseOrderStatusIdFK.ToString());
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", LSTOrderTypes.Const_TableName, LSTOrderTypes.enColumns.OrderTypeIdPK.ToString(), PurchaseOrdersReturned.Const_TableName, PurchaseOrdersReturned.enColumns.OrderTypeIdFK.ToString());

                        //Need this only for return Purchase orders
                        cmdBldr.AppendFormat(" WHERE {0}.{1} IN({2},{3})", PurchaseOrdersReturned.Const_TableName, PurchaseOrdersReturned.enColumns.OrderTypeIdFK.ToString(), 0, 2);


                        // Offices are joined with commas into an IN list. For example, offices 3
                        // and 7 add " AND <table>.OfficeIdFK IN (3,7)", which is attached with AND
                        // to the WHERE above. An empty office list adds no restriction.
                        if (_RequestContext.Offices.Count > 0)
                            cmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? ("") : (" AND {0}.{1} IN ({2})"), PurchaseOrdersReturned.Const_TableName, PurchaseOrdersReturned.enColumns.OfficeIdFK.ToString(), String.Join(",", _RequestContext.Offices));

                        // With filters, the query built so far becomes a subquery, so filter field
                        // names must match its output column names or aliases, not table-qualified
                        // columns.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count is taken on the filtered query without ORDER BY; the
                            // same WHERE clause is built again for the page query below.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter())));
                            using (var cmdBldr1 = new CCmdBldr())
                            {
                                // The sort column is unqualified because, outside the subquery,
                                // only tempTable's output columns are visible.
                                cmdBldr1.AppendFormat(" ORDER BY {0} DESC ",PurchaseOrdersReturned.enColumns.CreatedOnDateTime);
                                // totalPages is passed by reference, so QueryPage receives the
                                // count computed above and may update it.
                                _Orders = dbClient.QueryPage<PurchaseOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter()),cmdBldr1)).ToList();
                            }
                        }
                        else
                        {
                            // The count is taken before ORDER BY is appended, so the counted text
                            // is just the joined, office-restricted query.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text);
                            // Here the sort is qualified with the base table name, because the
                            // query is not wrapped.
                            cmdBldr.AppendFormat(" ORDER BY {0}.{1} DESC ", PurchaseOrdersReturned.Const_TableName, PurchaseOrdersReturned.enColumns.CreatedOnDateTime);
                            _Orders = dbClient.QueryPage<PurchaseOrdersReturned>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList();
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Any failure in building or running the SQL ends up here. DbOperationFailed
                    // is handed to HandleException, and whatever it returns becomes the method's
                    // result.
                    reVal = HandleException(ex, enReturnCode.DbOperationFailed);
                }
            }

            // A Sucess result with an empty list means the query ran but found no rows on that
            // page.
            return reVal;
        }

        /// <summary>
        /// Pages through quotations joined with account, office, sales desk, status and creator
        /// details, sorted by CreatedDate newest first. It follows the same count-then-page flow as
        /// the returns list, but it adds no office restriction and no fixed WHERE, so without
        /// filters every quotation is counted and paged.
        /// </summary>
        public enReturnCode GetQuotationList(CRequestContext _RequestContext, ref List<Quotations> _Quotations, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {

            enReturnCode reVal = enReturnCode.Sucess;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        // The columns are listed one by one rather than through GetColumnsList, so
                        // any new Quotations column must be added here to appear in the results.
                        cmdBldr.Append("SELECT ");

                        cmdBldr.AppendFormat("{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationIdPK);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationNumber);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ReferenceNumber);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.AccountIdFK);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.OfficeIdFK);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.SalesDeskIdFK);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuantityQuoted);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ItemsSubTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ItemsDiscountAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ItemsTaxableSubTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ItemsTaxAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ItemsTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationSubTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationCustomerDiscountAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationDiscountAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationTaxableSubTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationTaxAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationExpensesAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.GrandSubTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.GrandDiscountAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.GrandTaxableSubTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.GrandTaxAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.GrandExpensesAmount);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.GrandTotal);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ExpiryDate);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.Comments);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.QuotationStatusIdFK);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.CreatedDate);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.CreatedBy);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ModifiedDate);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.ModifiedBy);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.DesignViewName);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.RowCRC);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.RowVersion);
                        cmdBldr.AppendFormat(",{0}.{1}", Quotations.Const_TableName, Quotations.enColumns.Ora_Rowscn);


                        // Joined columns are aliased to their own names, which makes them plain
                        // output columns; filters in the wrapped path can then refer to them by
                        // that name, for example AccountName or City.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.Const_TableName, Accounts.enColumns.AccountNumber, Accounts.enColumns.AccountNumber);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.Const_TableName, Accounts.enColumns.AccountName, Accounts.enColumns.AccountName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.Const_TableName, Accounts.enColumns.PostalAddress, Accounts.enColumns.PostalAddress);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.Const_TableName, Accounts.enColumns.City, Accounts.enColumns.City);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.Const_TableName, Accounts.enColumns.StateOrProvince, Accounts.enColumns.StateOrProvince);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", Accounts.Const_TableName, Accounts.enColumns.ZipCode, Accounts.enColumns.ZipCode);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", OrgOffices.Const_TableName, OrgOffices.enColumns.OfficeName, OrgOffices.enColumns.OfficeName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", OrgOfficeSalesDesks.Const_TableName, OrgOfficeSalesDesks.enColumns.SalesDeskName, OrgOfficeSalesDesks.enColumns.SalesDeskName);
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", QuotationStatus.Const_TableName, QuotationStatus.enColumns.QuotationStatusName, QuotationStatus.enColumns.QuotationStatusName);
                        // The creator's full name comes out as CreatedByName, taken from the
                        // UserProfile join on CreatedBy below.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}", UserProfile.Const_TableName, UserProfile.enColumns.FullName, "CreatedByName");


                        cmdBldr.AppendFormat(" FROM {0} ", Quotations.Const_TableName);
                        // All five joins are LEFT JOINs, so a quotation whose account, office,
                        // desk, status or creator is missing still appears, with nulls in those
                        // columns.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", Accounts.Const_TableName, Accounts.enColumns.AccountIdPK, Quotations.Const_TableName, Quotations.enColumns.AccountIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", OrgOffices.Const_TableName, OrgOffices.enColumns.OfficeIdPK, Quotations.Const_TableName, Quotations.enColumns.OfficeIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", OrgOfficeSalesDesks.Const_TableName, OrgOfficeSalesDesks.enColumns.SalesDeskIdPK, Quotations.Const_TableName, Quotations.enColumns.SalesDeskIdFK);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", QuotationStatus.Const_TableName, QuotationStatus.enColumns.QuotationStatusIdPK, Quotations.Const_TableName, Quotations.enColumns.QuotationStatusIdFK);
                        // CreatedBy is matched against ProfileIdPK, so CreatedBy is treated as a
                        // profile id.
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", UserProfile.Const_TableName, UserProfile.enColumns.ProfileIdPK, Quotations.Const_TableName, Quotations.enColumns.CreatedBy);

                        // Filters are applied outside the joined query as WHERE conditions on
                        // tempTable. GetQuotation depends on this path to look up one
                        // QuotationIdPK.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter())));
                            // The sort uses the bare name CreatedDate because it is a tempTable
                            // output column here; it is the same column the unfiltered branch
                            // orders by with its table prefix.
                            _Quotations = dbClient.QueryPage<Quotations>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC", cmdBldr.Text, dbClient.BuildWhereClause(_FilterList == null ? null : _FilterList.ToDbFilter()),"CreatedDate")).ToList();
                        }
                        else
                        {
                            // The count query is built before ORDER BY is appended, as in the
                            // returns list.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text);
                            cmdBldr.AppendFormat(" ORDER BY {0}.{1} DESC", Quotations.Const_TableName, Quotations.enColumns.CreatedDate);
                            _Quotations = dbClient.QueryPage<Quotations>(_PageNumber, _RecordsPerPage, ref totalPages, cmdBldr.Text).ToList();
                        }
                    }

                }
                catch (Exception ex)
                {
                    // On failure _Quotations keeps the caller's value, and totalPages keeps
                    // whatever was assigned before the throw.
                    reVal = HandleException(ex, enReturnCode.DbOperationFailed);
                }
            }

            return reVal;
        }

        /// <summary>
        /// Loads all lines of one quotation, each with item code and name from Items. _OrdrGUID is
        /// compared with QuotationItems.QuotationIdFK, so it must be the quotation id.
        /// </summary>
        public enReturnCode GetQuotationItems(CRequestContext _RequestContext, string _OrdrGUID, ref List<QuotationItems> _QuotationItems)
        {

            enReturnCode reVal = enReturnCode.Sucess;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        // The client flag is set before the query runs on this client.
                        dbClient.HasFunctions = true;
                        cmdBldr.Append("SELECT ");
                        // All QuotationItems columns come first; the Items columns follow after
                        // commas.
                        cmdBldr.AppendFormat(" {0} ", CDbCmdBldr.GetColumnsList(typeof(QuotationItems)));

                        cmdBldr.AppendFormat(",{0}.{1},{0}.{1}", Items.Const_TableName, Items.enColumns.ItemCode.ToString(), "ItemIdPK");
                        cmdBldr.AppendFormat(",{0}.{1},{0}.{1}", Items.Const_TableName, Items.enColumns.ItemName.ToString(), "ItemName");

                        cmdBldr.AppendFormat(" FROM {0} ", QuotationItems.Const_TableName);
                        // An INNER JOIN means a quotation line whose ItemIdFK has no Items row is
                        // left out of the result rather than returned with null names.
                        cmdBldr.AppendFormat(" INNER JOIN {0} ON {0}.{1} = {2}.{3}", Items.Const_TableName, Items.enColumns.ItemIdPK, QuotationItems.Const_TableName, QuotationItems.enColumns.ItemIdFK);
                        // The id is embedded as a SQL string literal, and its single quotes are
                        // doubled so a quote inside it stays part of the literal. A null id
                        // becomes an empty literal instead of throwing.
                        cmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'", QuotationItems.Const_TableName, QuotationItems.enColumns.QuotationIdFK, (_OrdrGUID ?? string.Empty).Replace("'", "''"));

                        // No paging is applied: every matching line is loaded.
                        _QuotationItems = dbClient.QueryList<QuotationItems>(cmdBldr.Text);
                    }

                }
                catch (Exception ex)
                {
                    reVal = HandleException(ex, enReturnCode.DbOperationFailed);
                }
            }

            return reVal;
        }

        /// <summary>
        /// Loads every quotation-level discount row for one quotation id, using all
        /// QuotationDiscounts columns and no joins or ordering.
        /// </summary>
        public enReturnCode GetAppliedQuotationDiscounts(CRequestContext _RequestContext, string _QuotationId, ref List<QuotationDiscounts> _QuotationDiscountsList)
        {

            enReturnCode reVal = enReturnCode.Sucess;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(QuotationDiscounts)));

                        cmdBldr.AppendFormat(" FROM {0} ", QuotationDiscounts.Const_TableName);
                        cmdBldr.Append(" WHERE ");
                        // A null id becomes '' and embedded quotes are doubled, so the id always
                        // forms one literal. For example, O'Neil becomes 'O''Neil'.
                        cmdBldr.AppendFormat(" {0}.{1}='{2}'", QuotationDiscounts.Const_TableName, QuotationDiscounts.enColumns.QuotationIdFK, (_QuotationId ?? string.Empty).Replace("'", "''"));

                        // On failure the caller's list is left unchanged and the handled code is
                        // returned.
                        _QuotationDiscountsList = dbClient.QueryList<QuotationDiscounts>(cmdBldr.Text);
                    }

                }
                catch (Exception ex)
                {
                    reVal = HandleException(ex, enReturnCode.DbOperationFailed);
                }
            }

            return reVal;

        }

        /// <summary>
        /// Loads every quotation-level tax row for one quotation id, following the same pattern as
        /// the discount reader above.
        /// </summary>
        public enReturnCode GetAppliedQuotationTaxes(CRequestContext _RequestContext, string _QuotationId, ref List<QuotationTaxes> _QuoationTaxesList)
        {

            enReturnCode reVal = enReturnCode.Sucess;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(QuotationTaxes)));

                        cmdBldr.AppendFormat(" FROM {0} ", QuotationTaxes.Const_TableName);
                        cmdBldr.Append(" WHERE ");
                        // The id is quoted and has its single quotes doubled before being
                        // embedded, and a null id is treated as empty.
                        cmdBldr.AppendFormat(" {0}.{1}='{2}'", QuotationTaxes.Const_TableName, QuotationTaxes.enColumns.QuotationIdFK, (_QuotationId ?? string.Empty).Replace("'", "''"));

                        _QuoationTaxesList = dbClient.QueryList<QuotationTaxes>(cmdBldr.Text);
                    }

                }
                catch (Exception ex)
                {
                    reVal = HandleException(ex, enReturnCode.DbOperationFailed);
                }
            }

            return reVal;

        }

        /// <summary>
        /// Loads every per-item discount row recorded against one quotation; rows are matched by
        /// the quotation id, not by an item id.
        /// </summary>
        public enReturnCode GetAppliedQuotationItemDiscounts(CRequestContext _RequestContext, string _QuotationId, ref List<QuotationItemDiscounts> _QuotationItemDiscounts)
        {

            enReturnCode reVal = enReturnCode.Sucess;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(QuotationItemDiscounts)));

                        cmdBldr.AppendFormat(" FROM {0} ", QuotationItemDiscounts.Const_TableName);
                        cmdBldr.Append(" WHERE ");
                        // The match is on QuotationIdFK, so discounts for all lines of the
                        // quotation come back together.
                        cmdBldr.AppendFormat(" {0}.{1}='{2}'", QuotationItemDiscounts.Const_TableName, QuotationItemDiscounts.enColumns.QuotationIdFK, (_QuotationId ?? string.Empty).Replace("'", "''"));

                        _QuotationItemDiscounts = dbClient.QueryList<QuotationItemDiscounts>(cmdBldr.Text).ToList();
                    }

                }
                catch (Exception ex)
                {
                    reVal = HandleException(ex, enReturnCode.DbOperationFailed);
                }
            }

            return reVal;

        }

        /// <summary>
        /// Loads every per-item tax row for one quotation, with the same quotation-id match and
        /// quoting as the item discount reader.
        /// </summary>
        public enReturnCode GetAppliedQuotationItemTaxes(CRequestContext _RequestContext, string _QuotationId, ref List<QuotationItemTaxes> _QuotationItemTaxes)
        {

            enReturnCode reVal = enReturnCode.Sucess;
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var cmdBldr = new CCmdBldr())
                    {
                        cmdBldr.Append("SELECT ");
                        cmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(QuotationItemTaxes)));

                        cmdBldr.AppendFormat(" FROM {0} ", QuotationItemTaxes.Const_TableName);
                        cmdBldr.Append(" WHERE ");
                        // The id is wrapped in quotes with inner quotes doubled, and a null id is
                        // treated as empty.
                        cmdBldr.AppendFormat(" {0}.{1}='{2}'", QuotationItemTaxes.Const_TableName, QuotationItemTaxes.enColumns.QuotationIdFK, (_QuotationId ?? string.Empty).Replace("'", "''"));

                        _QuotationItemTaxes = dbClient.QueryList<QuotationItemTaxes>(cmdBldr.Text).ToList();
                    }

                }
                catch (Exception ex)
                {
                    reVal = HandleException(ex, enReturnCode.DbOperationFailed);
                }
            }

            return reVal;
        }

        /// <summary>
        /// Looks up one quotation by primary key through GetQuotationList's filtered path, so the
        /// result carries the same joined names as the list.
        /// </summary>
        public enReturnCode GetQuotation(CRequestContext _RequestContext, string _QuotationId, ref Quotations _Quotation)
        {
            List<Quotations> _quotationList = null;
            var filters = new List<CDFilter>();
            // The filter names QuotationIdPK, which the list query outputs as a column. The filter
            // therefore resolves against tempTable's columns.
            filters.Add(new CDFilter { FieldName = Quotations.enColumns.QuotationIdPK.ToString(), ContentType = enContentType.None, CLRDataType = typeof(System.String).ToString(), Operator = CDbFilter.OPERATOR_EQUALTO });
            filters[0].Values.Add(_QuotationId);
            filters[0].Values.Add(_QuotationId);
            // The value is overwritten by GetQuotationList, which assigns its own count.
            int totalPages = 1;
            // Page 1 with one record per page asks for at most one row. includeImages is passed as
            // false.
            enReturnCode reVal = GetQuotationList(_RequestContext, ref _quotationList, filters, 1, 1, false, ref totalPages);

            // Only a successful call with at least one row assigns _Quotation. If no quotation
            // matches, the method still returns Sucess and leaves _Quotation as the caller passed
            // it.
            if (reVal == enReturnCode.Sucess && _quotationList != null && _quotationList.Count > 0)
            {
                _Quotation = _quotationList[0];
            }
            // The code returned is GetQuotationList's, so a database failure surfaces here
            // unchanged.
            return reVal;
        }

    }
}

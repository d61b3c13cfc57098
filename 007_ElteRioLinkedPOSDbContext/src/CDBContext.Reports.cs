/*
 * Builds and runs SQL report queries for CDbContext, each returning its rows through a ref
 * DataTable together with a status code. Every method opens its own CDbClient on PrimaryDbSettings
 * and assembles the SQL text with CCmdBldr from table-name constants and nameof column names. The
 * caller's CDFilter list is turned into a condition by CDbContextUtility.ToDbFilter and
 * BuildWhereClause. The three list methods scope rows to _RequestContext.Offices through
 * comma-joined IN lists. The day-wise list and the per-office summary each exist twice, once over
 * the SaleOrders tables and once over the RestuOrders tables. Any exception goes to
 * HandleException, whose result becomes the returned code, and dataTable is assigned only as the
 * last step inside the try.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Returns quantity sold per item category and CreatedDate for the request's offices. Each
        /// row carries the ItemCategories columns plus tmpTbl's CategoryIdFK, CreatedDate and
        /// QuantitySold, ordered oldest first.
        /// </summary>
        public enReturnCode GetBranchRestuSaleItemCategoryWiseData(CRequestContext _RequestContext, List<int> _Categories, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode enReturnCode = enReturnCode.Success;

            // A null or empty category list becomes the single value -1, so the IN list built
            // below is never empty; IN () is not valid SQL. In the empty case the caller's own
            // list object gets the -1 added, while a null argument is replaced only locally.
            if(_Categories == null)
            {
                _Categories = new List<int> { -1 };
            }
            else if (_Categories.Count == 0)
            {
                _Categories.Add(-1);
            }

            using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var CmdBldr = new CCmdBldr())
                    {
                        // The inner query sums QuantitySold per category and CreatedDate over the
                        // order lines. Its GROUP BY must come after the WHERE conditions appended
                        // next, so this text stops right after the joins.
                        CmdBldr.Append(@"SELECT * FROM ItemCategories INNER JOIN
                        (
                        SELECT
                            Items.CategoryIdFK as CategoryIdFK,
                            RestuOrders.CreatedDate as CreatedDate,
                            SUM(RestuOrderItems.QuantitySold) as QuantitySold
                        FROM RestuOrders
                        INNER JOIN RestuOrderItems ON RestuOrders.RestuOrderIdPK = RestuOrderItems.RestuOrderIdFK
                        LEFT JOIN Items ON RestuOrderItems.ItemIdFK=Items.ItemIdPK");

                        // Offices are joined with commas, so offices 3 and 7 give " WHERE
                        // RestuOrders.OfficeIdFK IN (3,7)".
                        CmdBldr.AppendFormat(" WHERE {0}.{1} IN ({2})", RestuOrders.__TableName, nameof(RestuOrders.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        // Categories 2 and 5 give " AND Items.CategoryIdFK IN (2,5)"; the default
                        // above yields IN (-1).
                        CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", Items.__TableName, nameof(Items.CategoryIdFK), string.Join(",", _Categories));
                        // The output of BuildWhereClause is always prefixed with AND here, with no
                        // check on whether _FilterList has entries.
                        CmdBldr.AppendFormat(" AND {0}", dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)));
                        // Closes the derived table tmpTbl and joins it to ItemCategories on the
                        // category key, so categories with no summed sales rows do not appear.
                        CmdBldr.Append(@" GROUP BY Items.CategoryIdFK,RestuOrders.CreatedDate
                        ) AS tmpTbl ON tmpTbl.CategoryIdFK=ItemCategories.CategoryIdPK 
                        ORDER BY tmpTbl.CreatedDate ASC");

                        // Reached only if building and running the query succeeded; on an
                        // exception the caller's dataTable keeps the value it had.
                        dataTable = dbClient.Query(CmdBldr.Text, null, true);
                    }
                }
                catch (Exception e)
                {
                    // The code returned by HandleException replaces Success;
                    // DCE_EXECUTE_READER_FAILED is the code handed to it for this failure.
                    enReturnCode = HandleException(e, enReturnCode.DCE_EXECUTE_READER_FAILED);
                }
            }
            return enReturnCode;
        }
        /// <summary>
        /// Returns one row per sale order and one per returned order for the request's offices.
        /// Return amounts are negated, so summing a column over the rows nets returns against
        /// sales, and the caller's filters apply to the combined set.
        /// </summary>
        public enReturnCode GetBranchSaleAndReturnsDayWiseList(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var CmdBldr = new CCmdBldr())
                    {
                        // The whole UNION ALL is wrapped as a derived table, so the single filter
                        // WHERE appended at the end covers sale rows and return rows alike.
                        CmdBldr.AppendFormat("SELECT * FROM ");
                        CmdBldr.AppendFormat("(");

                        CmdBldr.AppendFormat("SELECT {0}.{1}", SaleOrders.__TableName, nameof(SaleOrders.SaleOrderIdPK));
                        // OrderType 1 marks sale rows and the return branch uses -1, letting
                        // callers tell the two apart after the union.
                        CmdBldr.AppendFormat(",{0} AS OrderType", 1);////Sale
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrders.__TableName, nameof(SaleOrders.CreatedDate));
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrderItems.__TableName, nameof(SaleOrderItems.QuantitySold));
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrderItems.__TableName, nameof(SaleOrderItems.ItemTotal));
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrderItems.__TableName, nameof(SaleOrderItems.ItemTotalDiscount));
                        // Order-level totals come straight from SaleOrders. Items are aggregated
                        // per order below, so each order yields one row and these totals are not
                        // repeated once per item line.
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrders.__TableName, nameof(SaleOrders.GrandSubTotal));
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrders.__TableName, nameof(SaleOrders.GrandDiscountAmount));
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrders.__TableName, nameof(SaleOrders.GrandTaxableSubTotal));
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrders.__TableName, nameof(SaleOrders.GrandTaxAmount));
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrders.__TableName, nameof(SaleOrders.GrandTotal));
                        CmdBldr.AppendFormat(" FROM {0}", SaleOrders.__TableName);
                        CmdBldr.AppendFormat(" INNER JOIN (");
                        // Sums the item lines per order; SUM(ItemSubTotal) is exposed as
                        // ItemTotal, the name selected as SaleOrderItems.ItemTotal above.
                        CmdBldr.AppendFormat("SELECT SaleOrderIdFK,SUM(QuantitySold) AS QuantitySold,SUM(ItemSubTotal) AS ItemTotal,SUM(ItemTotalDiscount) AS ItemTotalDiscount FROM {0} GROUP BY {1}", SaleOrderItems.__TableName, nameof(SaleOrderItems.SaleOrderIdFK));
                        // The aggregate is aliased with the item table's own name so the
                        // SaleOrderItems.column references above resolve to the summed columns.
                        // The result reads "ON
                        // SaleOrders.SaleOrderIdPK=SaleOrderItems.SaleOrderIdFK", and the INNER
                        // JOIN drops orders with no item lines.
                        CmdBldr.AppendFormat(" ) {0} ON {1}.{3}={0}.{2}", SaleOrderItems.__TableName, SaleOrders.__TableName, nameof(SaleOrderItems.SaleOrderIdFK), nameof(SaleOrders.SaleOrderIdPK));
                        CmdBldr.AppendFormat(" WHERE {0}.{1} IN ({2})", SaleOrders.__TableName, nameof(SaleOrders.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        CmdBldr.AppendLine("");
                        // UNION ALL keeps every row, duplicates included. The return branch must
                        // list the same number of columns in the same order, because the union
                        // matches columns by position.
                        CmdBldr.AppendFormat("UNION ALL");
                        CmdBldr.AppendLine("");
                        //SaleReturnedOrders SECTION
                        CmdBldr.AppendFormat("SELECT {0}.{1}", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.SaleOrderIdPK));
                        CmdBldr.AppendFormat(",{0} AS OrderType", -1);//Return
                        CmdBldr.AppendFormat(",{0}.{1}", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.CreatedDate));
                        // Each return quantity and amount is multiplied by -1.000000, so a sale
                        // with GrandTotal 100 and a return with GrandTotal 30 come out as 100 and
                        // -30, which sum to 70. The union takes its column names from the sale
                        // branch, so QuantityReturned appears under QuantitySold and ItemSubTotal
                        // under ItemTotal.
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", SaleOrdersReturnedItems.__TableName, nameof(SaleOrdersReturnedItems.QuantityReturned));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", SaleOrdersReturnedItems.__TableName, nameof(SaleOrdersReturnedItems.ItemSubTotal));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", SaleOrdersReturnedItems.__TableName, nameof(SaleOrdersReturnedItems.ItemTotalDiscount));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.GrandSubTotal));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.GrandDiscountAmount));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.GrandTaxableSubTotal));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.GrandTaxAmount));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.GrandTotal));

                        CmdBldr.AppendFormat(" FROM {0}", SaleOrdersReturned.__TableName);
                        CmdBldr.AppendFormat(" INNER JOIN(");
                        // Same per-order aggregation as for sales, grouped on SaleOrderIdFK of the
                        // returned-items table.
                        CmdBldr.AppendFormat("SELECT SaleOrderIdFK,SUM(QuantityReturned) AS QuantityReturned,SUM(ItemSubTotal) AS ItemSubTotal,SUM(ItemTotalDiscount) AS ItemTotalDiscount FROM {0} GROUP BY SaleOrderIdFK", SaleOrdersReturnedItems.__TableName);
                        // Aliased as the returned-items table name so the negated item columns
                        // above read these per-order sums.
                        CmdBldr.AppendFormat(") {0} ON {1}.{3}={0}.{2}", SaleOrdersReturnedItems.__TableName, SaleOrdersReturned.__TableName, nameof(SaleOrdersReturnedItems.SaleOrderIdFK), nameof(SaleOrdersReturned.SaleOrderIdPK));
                        // Returns are limited to the same office list as the sales branch.
                        CmdBldr.AppendFormat(" WHERE {0}.{1} IN ({2})", SaleOrdersReturned.__TableName, nameof(SaleOrdersReturned.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        // The outer derived table is named SaleOrders. Filter conditions may use
                        // that name, but they can only reach the union's output columns, such as
                        // CreatedDate or OrderType.
                        CmdBldr.AppendFormat(") SaleOrders ");

                        // The filter clause always follows WHERE, with no check for an empty
                        // filter list.
                        dataTable = dbClient.Query(string.Format("{0} WHERE {1}", CmdBldr.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))), null, true);
                    }
                }
                catch (Exception e)
                {
                    enReturnCode = HandleException(e, enReturnCode.DCE_EXECUTE_READER_FAILED);
                }
            }
            return enReturnCode;
        }

        /// <summary>
        /// RestuOrders counterpart of the sale and returns day-wise list, with the same column
        /// order, the same OrderType markers 1 and -1, and the same negated return amounts. It
        /// reads RestuOrders, RestuOrderItems, RestuOrdersReturned and RestuOrderReturnedItems.
        /// </summary>
        public enReturnCode GetBranchRestuSaleAndReturnsDayWiseList(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode enReturnCode = enReturnCode.Success;
            using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.AppendFormat("SELECT * FROM ");
                        CmdBldr.AppendFormat("(");

                        CmdBldr.AppendFormat("SELECT {0}.{1}", RestuOrders.__TableName, nameof(RestuOrders.RestuOrderIdPK));
                        CmdBldr.AppendFormat(",{0} AS OrderType", 1);////Sale
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrders.__TableName, nameof(RestuOrders.CreatedDate));
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrderItems.__TableName, nameof(RestuOrderItems.QuantitySold));
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrderItems.__TableName, nameof(RestuOrderItems.ItemTotal));
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrderItems.__TableName, nameof(RestuOrderItems.ItemTotalDiscount));
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrders.__TableName, nameof(RestuOrders.GrandSubTotal));
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrders.__TableName, nameof(RestuOrders.GrandDiscountAmount));
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrders.__TableName, nameof(RestuOrders.GrandTaxableSubTotal));
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrders.__TableName, nameof(RestuOrders.GrandTaxAmount));
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrders.__TableName, nameof(RestuOrders.GrandTotal));
                        CmdBldr.AppendFormat(" FROM {0}", RestuOrders.__TableName);
                        CmdBldr.AppendFormat(" INNER JOIN (");
                        // {1} is both the selected key and the GROUP BY column, giving one row per
                        // RestuOrderIdFK with summed QuantitySold, ItemTotal and
                        // ItemTotalDiscount.
                        CmdBldr.AppendFormat("SELECT {1},SUM(QuantitySold) AS QuantitySold,SUM(ItemSubTotal) AS ItemTotal,SUM(ItemTotalDiscount) AS ItemTotalDiscount FROM {0} GROUP BY {1}", RestuOrderItems.__TableName, nameof(RestuOrderItems.RestuOrderIdFK));
                        // The alias reuses the item table name so RestuOrderItems.column
                        // references above hit the sums. The INNER JOIN drops orders with no
                        // lines.
                        CmdBldr.AppendFormat(" ) {0} ON {1}.{3}={0}.{2}", RestuOrderItems.__TableName, RestuOrders.__TableName, nameof(RestuOrderItems.RestuOrderIdFK), nameof(RestuOrders.RestuOrderIdPK));
                        CmdBldr.AppendFormat(" WHERE {0}.{1} IN ({2})", RestuOrders.__TableName, nameof(RestuOrders.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        CmdBldr.AppendLine("");
                        CmdBldr.AppendFormat("UNION ALL");
                        CmdBldr.AppendLine("");
                        //RestuOrdersReturned SECTION
                        CmdBldr.AppendFormat("SELECT {0}.{1}", RestuOrdersReturned.__TableName, nameof(RestuOrdersReturned.RestuOrderIdPK));
                        // Return rows are marked -1. Their columns are named after the sale
                        // branch, so QuantityReturned is read as QuantitySold.
                        CmdBldr.AppendFormat(",{0} AS OrderType", -1);//Return
                        CmdBldr.AppendFormat(",{0}.{1}", RestuOrdersReturned.__TableName, nameof(RestuOrdersReturned.CreatedDate));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", RestuOrderReturnedItems.__TableName, nameof(RestuOrderReturnedItems.QuantityReturned));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", RestuOrderReturnedItems.__TableName, nameof(RestuOrderReturnedItems.ItemSubTotal));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", RestuOrderReturnedItems.__TableName, nameof(RestuOrderReturnedItems.ItemTotalDiscount));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", RestuOrdersReturned.__TableName, nameof(RestuOrdersReturned.GrandSubTotal));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", RestuOrdersReturned.__TableName, nameof(RestuOrdersReturned.GrandDiscountAmount));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", RestuOrdersReturned.__TableName, nameof(RestuOrdersReturned.GrandTaxableSubTotal));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", RestuOrdersReturned.__TableName, nameof(RestuOrdersReturned.GrandTaxAmount));
                        CmdBldr.AppendFormat(",({0}.{1} * -1.000000) AS {1}", RestuOrdersReturned.__TableName, nameof(RestuOrdersReturned.GrandTotal));

                        CmdBldr.AppendFormat(" FROM {0}", RestuOrdersReturned.__TableName);
                        CmdBldr.AppendFormat(" INNER JOIN(");
                        // Per-order sums of returned lines, keyed on RestuOrderIdFK of the
                        // returned-items table.
                        CmdBldr.AppendFormat("SELECT {1},SUM(QuantityReturned) AS QuantityReturned,SUM(ItemSubTotal) AS ItemSubTotal,SUM(ItemTotalDiscount) AS ItemTotalDiscount FROM {0} GROUP BY {1}", RestuOrderReturnedItems.__TableName, nameof(RestuOrderReturnedItems.RestuOrderIdFK));
                        CmdBldr.AppendFormat(") {0} ON {1}.{3}={0}.{2}", RestuOrderReturnedItems.__TableName, RestuOrdersReturned.__TableName, nameof(RestuOrderReturnedItems.RestuOrderIdFK), nameof(RestuOrdersReturned.RestuOrderIdPK));
                        CmdBldr.AppendFormat(" WHERE {0}.{1} IN ({2})", RestuOrdersReturned.__TableName, nameof(RestuOrdersReturned.OfficeIdFK), string.Join(",", _RequestContext.Offices));
                        // Outer alias RestuOrders; the appended filters see only the union's
                        // output columns.
                        CmdBldr.AppendFormat(") RestuOrders ");

                        // Same unconditional WHERE as the sale version; dataTable is set only when
                        // the query returns.
                        dataTable = dbClient.Query(string.Format("{0} WHERE {1}", CmdBldr.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))), null, true);
                    }
                }
                catch (Exception e)
                {
                    enReturnCode = HandleException(e, enReturnCode.DCE_EXECUTE_READER_FAILED);
                }
            }
            return enReturnCode;
        }

        /// <summary>
        /// Returns sale totals per office. Each row holds OrgOffices columns followed by
        /// SummaryType 1, SummaryName 'SALES', OfficeIdFK and the sums of the grand amounts,
        /// PaidSettled and UnpaidUnsettled.
        /// </summary>
        public enReturnCode GetBranchSaleOrdersSummary(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode enReturnCode = enReturnCode.Success;

            using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var CmdBldr = new CCmdBldr())
                    {
                        // Builds the aggregate SELECT up to FROM SaleOrders without any GROUP BY.
                        // The branches below embed this text and add WHERE and GROUP BY after it,
                        // since SQL requires WHERE before GROUP BY.
                        CmdBldr.Append("SELECT 1 AS SummaryType, 'SALES' AS SummaryName");
                        CmdBldr.AppendFormat(",{0}",nameof(SaleOrders.OfficeIdFK));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}",nameof(SaleOrders.GrandSubTotal));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}",nameof(SaleOrders.GrandDiscountAmount));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}",nameof(SaleOrders.GrandTaxableSubTotal));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}",nameof(SaleOrders.GrandTaxAmount));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}",nameof(SaleOrders.GrandTotal));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}",nameof(SaleOrders.PaidSettled));
                        // The trailing spaces after the last column and after the table name keep
                        // the appended WHERE or GROUP BY from running into the preceding word.
                        CmdBldr.AppendFormat(",SUM({0}) AS {0} ",nameof(SaleOrders.UnpaidUnsettled));
                        CmdBldr.AppendFormat("FROM {0} ",SaleOrders.__TableName);

                        // Filters are applied only when the list is non-null and has entries;
                        // otherwise the sums cover every SaleOrders row.
                        if(_FilterList!= null && (_FilterList.Count > 0))
                        {
                            using (var tmpMaster = new CCmdBldr())
                            {
                                tmpMaster.AppendFormat("SELECT * from {0} INNER JOIN", OrgOffices.__TableName);
                                tmpMaster.Append("(");
                                // Wraps the aggregate as derived table tmpTbl, e.g. "SELECT ...
                                // FROM SaleOrders WHERE <filters> GROUP BY OfficeIdFK", giving one
                                // total row per office.
                                tmpMaster.AppendFormat("{0} WHERE {1} GROUP BY {2}", CmdBldr.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), nameof(SaleOrders.OfficeIdFK));
                                tmpMaster.Append(") tmpTbl ");
                                // The INNER JOIN attaches the office row to each total. Offices
                                // with no matching orders are absent, and so are totals whose
                                // OfficeIdFK has no OrgOffices row.
                                tmpMaster.AppendFormat("ON tmpTbl.OfficeIdFK={0}.{1}", OrgOffices.__TableName, nameof(OrgOffices.OfficeIdPK));

                                dataTable = dbClient.Query(tmpMaster.Text, null, true);
                            }
                        }
                        else
                        {
                            using (var tmpMaster = new CCmdBldr())
                            {
                                tmpMaster.AppendFormat("SELECT * from {0} INNER JOIN", OrgOffices.__TableName);
                                tmpMaster.Append("(");
                                // Unfiltered form: the same per-office grouping over all
                                // SaleOrders rows.
                                tmpMaster.AppendFormat("{0} GROUP BY {1}", CmdBldr.Text, nameof(SaleOrders.OfficeIdFK));
                                tmpMaster.Append(") tmpTbl ");
                                tmpMaster.AppendFormat("ON tmpTbl.OfficeIdFK={0}.{1}", OrgOffices.__TableName, nameof(OrgOffices.OfficeIdPK));

                                dataTable = dbClient.Query(tmpMaster.Text, null, true);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure in either branch lands here, and dataTable is left untouched.
                    enReturnCode = HandleException(e, enReturnCode.DCE_EXECUTE_READER_FAILED);
                }
            }

            return enReturnCode;
        }

        /// <summary>
        /// RestuOrders counterpart of the sale summary, with the same SummaryType 1 and 'SALES'
        /// tags, the same summed columns, and the same per-office join to OrgOffices.
        /// </summary>
        public enReturnCode GetBranchRestuSaleOrdersSummary(CRequestContext _RequestContext, List<CDFilter> _FilterList, ref DataTable dataTable)
        {
            enReturnCode enReturnCode = enReturnCode.Success;

            using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    using (var CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.Append("SELECT 1 AS SummaryType, 'SALES' AS SummaryName");
                        CmdBldr.AppendFormat(",{0}", nameof(RestuOrders.OfficeIdFK));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}", nameof(RestuOrders.GrandSubTotal));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}", nameof(RestuOrders.GrandDiscountAmount));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}", nameof(RestuOrders.GrandTaxableSubTotal));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}", nameof(RestuOrders.GrandTaxAmount));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}", nameof(RestuOrders.GrandTotal));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0}", nameof(RestuOrders.PaidSettled));
                        CmdBldr.AppendFormat(",SUM({0}) AS {0} ", nameof(RestuOrders.UnpaidUnsettled));
                        CmdBldr.AppendFormat("FROM {0} ", RestuOrders.__TableName);

                        // Same rule as the sale summary: filters are used only for a non-null,
                        // non-empty list.
                        if (_FilterList != null && (_FilterList.Count > 0))
                        {
                            using (var tmpMaster = new CCmdBldr())
                            {
                                tmpMaster.AppendFormat("SELECT * from {0} INNER JOIN", OrgOffices.__TableName);
                                tmpMaster.Append("(");
                                // Filtered per-office aggregate over RestuOrders, with the WHERE
                                // placed before GROUP BY OfficeIdFK.
                                tmpMaster.AppendFormat("{0} WHERE {1} GROUP BY {2}", CmdBldr.Text, dbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), nameof(RestuOrders.OfficeIdFK));
                                tmpMaster.Append(") tmpTbl ");
                                tmpMaster.AppendFormat("ON tmpTbl.OfficeIdFK={0}.{1}", OrgOffices.__TableName, nameof(OrgOffices.OfficeIdPK));

                                dataTable = dbClient.Query(tmpMaster.Text, null, true);
                            }
                        }
                        else
                        {
                            using (var tmpMaster = new CCmdBldr())
                            {
                                tmpMaster.AppendFormat("SELECT * from {0} INNER JOIN", OrgOffices.__TableName);
                                tmpMaster.Append("(");
                                // Unfiltered per-office aggregate over all RestuOrders rows.
                                tmpMaster.AppendFormat("{0} GROUP BY {1}", CmdBldr.Text, nameof(RestuOrders.OfficeIdFK));
                                tmpMaster.Append(") tmpTbl ");
                                tmpMaster.AppendFormat("ON tmpTbl.OfficeIdFK={0}.{1}", OrgOffices.__TableName, nameof(OrgOffices.OfficeIdPK));

                                dataTable = dbClient.Query(tmpMaster.Text, null, true);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The HandleException result becomes the return value; dataTable keeps its
                    // earlier value.
                    enReturnCode = HandleException(e, enReturnCode.DCE_EXECUTE_READER_FAILED);
                }
            }

            return enReturnCode;
        }
    }
}

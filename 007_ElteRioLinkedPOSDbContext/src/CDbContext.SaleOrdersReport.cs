/*
 * Builds and runs read-only report queries over sales, returned sales, restaurant orders and
 * general ledger entries. Each report comes back as a DataTable through a ref parameter, together
 * with a status code. Each method turns its date range and optional ids into CDFilter objects and
 * asks a CDbClient to render them as a WHERE clause. It wraps hand-written SQL around that clause
 * in a CCmdBldr and runs the finished text with Query on the same client. The methods share no
 * state beyond PrimaryDbSettings and HandleException, so they can be called in any order. Failures
 * inside the query block become a return code instead of an exception, and the table is assigned
 * only when the query succeeds.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Returns one combined list of sales and returns for a date range. The list can be
        /// narrowed to a sales desk and a creating user, and, for sales only, to an order type. Two
        /// filter lists with matching conditions are built, one per table, because each UNION ALL
        /// branch needs its own WHERE on its own table's columns. Sale rows carry OrderType 1 and
        /// positive amounts. Return rows carry OrderType -1 and negated amounts, so a caller
        /// summing a column gets net figures.
        /// </summary>
        public enReturnCode SalesAndSaleOrdersReturnedListReportData2(CRequestContext _RequestContext, int _OrderTypes, int _SaleDeskId, int _UserId, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            // Stays Ok unless the catch replaces it with the code from HandleException.
            enReturnCode rc = enReturnCode.Ok;
            // One variable is reused for every filter. Each filter is added to its list before the
            // variable points at a new object, so the lists hold distinct instances.
            CDFilter deskFilter = null;
            var saleOrdersFiltersList = new List<CDFilter>();
            // An id of zero or below means no restriction, so no desk condition is added.
            if (_SaleDeskId > 0)
            {
                deskFilter = new CDFilter()
                {
                    FieldName = $"{CSalesOrmDbConstants.TLSalesOrders.Name}.{CSalesOrmDbConstants.TLSalesOrders.CNSalesDeskIdFK}",
                    ContentType = enContentType.Scalar,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                deskFilter.Values.Add(_SaleDeskId.ToString());
                deskFilter.Values.Add(_SaleDeskId.ToString());
                saleOrdersFiltersList.Add(deskFilter);
            }

            // Same rule for the user: a positive id limits rows to orders created by that user,
            // otherwise every creator is included.
            if (_UserId > 0)
            {
                deskFilter = new CDFilter()
                {
                    FieldName = $"{CSalesOrmDbConstants.TLSalesOrders.Name}.{CSalesOrmDbConstants.TLSalesOrders.CNCreatedBy}",
                    ContentType = enContentType.Scalar,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                deskFilter.Values.Add(_UserId.ToString());
                deskFilter.Values.Add(_UserId.ToString());
                saleOrdersFiltersList.Add(deskFilter);
            }

            // The date range is added unconditionally, so the sale filter list is never empty and
            // the WHERE appended below always has a condition. The bounds go in as DateTime
            // values, not strings, to match the DateTime content type.
            deskFilter = new CDFilter()
            {
                FieldName = $"{CSalesOrmDbConstants.TLSalesOrders.Name}.{CSalesOrmDbConstants.TLSalesOrders.CNCreatedDate}",
                ContentType = enContentType.DateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            deskFilter.Values.Add(_FromDate);
            deskFilter.Values.Add(_ToDate);
            saleOrdersFiltersList.Add(deskFilter);

            // Only 0 and 1 produce an order-type condition, compared against _OrderTypes itself.
            // Any other value, such as 2 or -1, adds nothing and leaves all order types in the
            // sale branch. The returns list below never gets this condition.
            if (_OrderTypes == 0 || _OrderTypes == 1)
            {
                deskFilter = new CDFilter()
                {
                    FieldName = $"{CSalesOrmDbConstants.TLSalesOrders.Name}.{CSalesOrmDbConstants.TLSalesOrders.CNOrderTypeIdFK}",
                    ContentType = enContentType.Scalar,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                deskFilter.Values.Add(_OrderTypes.ToString());
                deskFilter.Values.Add(_OrderTypes.ToString());
                saleOrdersFiltersList.Add(deskFilter);
            }

            // Mirror of the sale filters against the returned-orders table, built from the same
            // desk, user and date arguments so both branches cover the same slice.
            var returnedOrdersFiltersList = new List<CDFilter>();
            if (_SaleDeskId > 0)
            {
                deskFilter = new CDFilter()
                {
                    FieldName = $"{CSalesOrmDbConstants.TLSalesOrdersReturned.Name}.{CSalesOrmDbConstants.TLSalesOrdersReturned.CNSalesDeskIdFK}",
                    ContentType = enContentType.Scalar,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                deskFilter.Values.Add(_SaleDeskId.ToString());
                deskFilter.Values.Add(_SaleDeskId.ToString());
                returnedOrdersFiltersList.Add(deskFilter);
            }

            if (_UserId > 0)
            {
                deskFilter = new CDFilter()
                {
                    FieldName = $"{CSalesOrmDbConstants.TLSalesOrdersReturned.Name}.{CSalesOrmDbConstants.TLSalesOrdersReturned.CNCreatedBy}",
                    ContentType = enContentType.Scalar,
                    CLRDataType = typeof(int).ToString(),
                    Operator = "EqualTo"
                };
                deskFilter.Values.Add(_UserId.ToString());
                deskFilter.Values.Add(_UserId.ToString());
                returnedOrdersFiltersList.Add(deskFilter);
            }

            // As with sales, the date condition is always present, so the second WHERE is never
            // empty either.
            deskFilter = new CDFilter()
            {
                FieldName = $"{CSalesOrmDbConstants.TLSalesOrdersReturned.Name}.{CSalesOrmDbConstants.TLSalesOrdersReturned.CNCreatedDate}",
                ContentType = enContentType.DateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            deskFilter.Values.Add(_FromDate);
            deskFilter.Values.Add(_ToDate);
            returnedOrdersFiltersList.Add(deskFilter);

            // Only exceptions raised inside the try are turned into return codes; a failure while
            // creating this outer client propagates to the caller.
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // This client both renders the WHERE clauses and runs the query, so the filter
                    // text is produced by the same client that executes it.
                    using (CDbClient innerDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            // Sale branch. The derived table sums QuantitySold per order, so each
                            // order appears once however many item rows it has, and the INNER JOIN
                            // drops orders with no items. Account and payment mode are LEFT
                            // JOINed, so orders without them still appear with null names.
                            // QuantityReturned is a constant zero so the column lines up with the
                            // return branch.
                            cmdBldr.AppendFormat("SELECT " +
                                                    "1 AS SerNo,\r\n" +
                                                    "1 As OrderType,\r\n" +
                                                    "'Sale' As OrderTypeName,\r\n" +
                                                    "SaleOrders.InvoiceNumber,\r\n" +
                                                    "Accounts.AccountName,\r\n" +
                                                    "SaleOrderItems.QuantitySold,\r\n" +
                                                    "0.0000000 AS QuantityReturned,\r\n" +
                                                    "SaleOrders.ItemsSubTotal,\r\n" +
                                                    "SaleOrders.ItemsDiscountAmount,\r\n" +
                                                    "SaleOrders.ItemsTaxableSubTotal,\r\n" +
                                                    "SaleOrders.ItemsTaxAmount,\r\n" +
                                                    "SaleOrders.ItemsTotal,\r\n" +
                                                    "SaleOrders.OrderSubTotal,\r\n" +
                                                    "SaleOrders.OrderCustomerDiscountAmount,\r\n" +
                                                    "SaleOrders.OrderDiscountAmount,\r\n" +
                                                    "SaleOrders.OrderTaxableSubTotal,\r\n" +
                                                    "SaleOrders.OrderTaxAmount,\r\n" +
                                                    "SaleOrders.OrderExpensesAmount,\r\n" +
                                                    "SaleOrders.OrderTotal,\r\n" +
                                                    "SaleOrders.GrandSubTotal,\r\n" +
                                                    "SaleOrders.GrandDiscountAmount,\r\n" +
                                                    "SaleOrders.GrandTaxableSubTotal,\r\n" +
                                                    "SaleOrders.GrandTaxAmount,\r\n" +
                                                    "SaleOrders.GrandExpensesAmount,\r\n" +
                                                    "SaleOrders.GrandTotal,\r\n" +
                                                    "SaleOrders.PaidSettled,\r\n" +
                                                    "SaleOrders.UnpaidUnsettled,\r\n" +
                                                    "SaleOrders.CreatedDate,\r\n" +
                                                    "SaleOrders.PaymentModeIdFK,\r\n" +
	                                                "LSTPaymentModes.PaymentModeName AS PaymentModeName\r\n" +
                                                "FROM SaleOrders \r\n" +
                                                "INNER JOIN (SELECT SaleOrderIdFK, SUM(QuantitySold) AS QuantitySold FROM SaleOrderItems GROUP BY SaleOrderIdFK) SaleOrderItems ON SaleOrders.SaleOrderIdPK=SaleOrderItems.SaleOrderIdFK\r\n" +
                                                "LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrders.AccountIdFK \r\n" +
                                                "LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=SaleOrders.PaymentModeIdFK");
                            // The rendered filters follow WHERE directly; because the date filter
                            // is always in the list, there is always a condition here.
                            cmdBldr.AppendFormat(" WHERE {0}", innerDbClient.BuildWhereClause(saleOrdersFiltersList.ToDbFilter()));
                            // When the request context lists no offices, the format string is
                            // empty and nothing is appended, so all offices are included. With
                            // offices 3 and 7 this adds AND <table>.<office column> IN (3,7). The
                            // arguments are still evaluated in the empty case but go unused.
                            cmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})",
                                CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNOfficeIdFK, string.Join(",", _RequestContext.Offices));
                            // Ends the first SELECT on its own line before UNION ALL, which keeps
                            // every row from both branches, including identical ones.
                            cmdBldr.AppendLine("");
                            cmdBldr.AppendLine("UNION ALL");
                              // Return branch. Its column list must match the sale branch in count
                              // and order, because UNION ALL pairs columns by position and takes
                              // the names from the first SELECT. That is why the unaliased
                              // expressions here need no AS. Every amount and QuantityReturned is
                              // multiplied by -1, so a return with GrandTotal 50 shows -50;
                              // QuantitySold stays positive.
                              cmdBldr.AppendFormat("SELECT " +
                                                    "1 AS SerNo,\r\n" +
                                                    "-1 As OrderType,\r\n" +
                                                    "'Return' As OrderTypeName,\r\n" +
                                                    "SaleOrdersReturned.InvoiceNumber,\r\n" +
                                                    "Accounts.AccountName,\r\n" +
                                                    "SaleOrdersReturnedItems.QuantitySold,\r\n" +
                                                    "SaleOrdersReturnedItems.QuantityReturned * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.ItemsSubTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.ItemsDiscountAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.ItemsTaxableSubTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.ItemsTaxAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.ItemsTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.OrderSubTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.OrderCustomerDiscountAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.OrderDiscountAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.OrderTaxableSubTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.OrderTaxAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.OrderExpensesAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.OrderTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.GrandSubTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.GrandDiscountAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.GrandTaxableSubTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.GrandTaxAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.GrandExpensesAmount * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.GrandTotal * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.PaidSettled * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.UnpaidUnsettled * -1.000000,\r\n" +
                                                    "SaleOrdersReturned.CreatedDate,\r\n" +
                                                    "SaleOrdersReturned.PaymentModeIdFK,\r\n" +
	                                                "LSTPaymentModes.PaymentModeName\r\n" +
                                                "FROM SaleOrdersReturned\r\n" +
                                                "INNER JOIN (SELECT SaleOrderIdFK, SUM(QuantitySold) AS QuantitySold, SUM(QuantityReturned) AS QuantityReturned FROM SaleOrdersReturnedItems GROUP BY SaleOrderIdFK) SaleOrdersReturnedItems ON SaleOrdersReturned.SaleOrderIdPK=SaleOrdersReturnedItems.SaleOrderIdFK\r\n" +
                                                "LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrdersReturned.AccountIdFK\r\n" +
                                                "LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=SaleOrdersReturned.PaymentModeIdFK");
                            // Same WHERE construction, using the returned-orders filter list.
                            cmdBldr.AppendFormat(" WHERE {0}", innerDbClient.BuildWhereClause(returnedOrdersFiltersList.ToDbFilter()));
                            // Office restriction for returns, built from the same office list so
                            // both branches are limited identically.
                            cmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})",
                                CSalesOrmDbConstants.TLSalesOrdersReturned.Name, CSalesOrmDbConstants.TLSalesOrdersReturned.CNOfficeIdFK, string.Join(",", _RequestContext.Offices));
                            // The union is wrapped as a derived table so one ORDER BY sorts the
                            // rows of both branches together by creation date, interleaving sales
                            // and returns in time.
                            _DataTable = innerDbClient.Query($"SELECT * FROM ({cmdBldr.Text}) tmpTbl ORDER BY CreatedDate ASC");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from building or running the query ends here. _DataTable keeps
                    // whatever the caller passed in, because the assignment above did not run.
                    rc = HandleException(ex);
                }
            }

            return rc;
        }

        /// <summary>
        /// Lists the sales orders of one customer account within a date range, with desk and office
        /// names, oldest first. Unlike the combined report, it applies no office restriction from
        /// the request context. It also reads QuantitySold straight from the order row instead of
        /// summing item rows.
        /// </summary>
        public enReturnCode CustomerSaleOrdersReport(CRequestContext _RequestContext, string _CustomerId, DateTime _FromDate,
            DateTime _ToDate, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Ok;
            // The only filter built as an object; the customer condition is appended below as
            // literal text after the rendered WHERE.
            CDFilter deskFilter = new CDFilter()
            {
                FieldName = $"{CSalesOrmDbConstants.TLSalesOrders.Name}.{CSalesOrmDbConstants.TLSalesOrders.CNCreatedDate}",
                ContentType = enContentType.DateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            deskFilter.Values.Add(_FromDate);
            deskFilter.Values.Add(_ToDate);
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient innerDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            // All three joins are LEFT JOINs, so an order still appears when its
                            // account, desk or office row is missing, with null names in those
                            // columns.
                            cmdBldr.AppendFormat("SELECT \r\n" +
    "1 AS SerNo,\r\n" +
    "SaleOrders.InvoiceNumber,\r\n" +
    "Accounts.AccountName,\r\n" +
    "SaleOrders.QuantitySold,\r\n" +
    "SaleOrders.ItemsSubTotal,\r\n" +
    "SaleOrders.ItemsDiscountAmount,\r\n" +
    "SaleOrders.ItemsTaxableSubTotal,\r\n" +
    "SaleOrders.ItemsTaxAmount,\r\n" +
    "SaleOrders.ItemsTotal,\r\n" +
    "SaleOrders.OrderSubTotal,\r\n" +
    "SaleOrders.OrderCustomerDiscountAmount,\r\n" +
    "SaleOrders.OrderDiscountAmount,\r\n" +
    "SaleOrders.OrderTaxableSubTotal,\r\n" +
    "SaleOrders.OrderTaxAmount,\r\n" +
    "SaleOrders.OrderExpensesAmount,\r\n" +
    "SaleOrders.OrderTotal,\r\n" +
    "SaleOrders.GrandSubTotal,\r\n" +
    "SaleOrders.GrandDiscountAmount,\r\n" +
    "SaleOrders.GrandTaxableSubTotal,\r\n" +
    "SaleOrders.GrandTaxAmount,\r\n" +
    "SaleOrders.GrandExpensesAmount,\r\n" +
    "SaleOrders.GrandTotal,\r\n" +
    "SaleOrders.PaidSettled,\r\n" +
    "SaleOrders.CreatedDate,\r\n" +
    "OrgOfficeSalesDesks.SalesDeskName AS SaleDeskName,\r\n" +
    "OrgOffices.OfficeName\r\n" +
"FROM SaleOrders\r\n" +
"LEFT JOIN Accounts ON Accounts.AccountIdPK=SaleOrders.AccountIdFK\r\n" +
"LEFT JOIN OrgOfficeSalesDesks ON OrgOfficeSalesDesks.SalesDeskIdPK=SaleOrders.SalesDeskIdFK\r\n" +
"LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=SaleOrders.OfficeIdFK");
                            // CDbContextUtility.ToDbFilter converts this single CDFilter, where
                            // the combined report uses the list form; the same client then renders
                            // and later runs it.
                            cmdBldr.AppendFormat(" WHERE {0}", innerDbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(deskFilter)));
                            // The customer id is placed between single quotes in the SQL, with
                            // each single quote inside it doubled so a value like O'Neil stays one
                            // literal ('O''Neil'). With a null _CustomerId the ?. operator passes
                            // null instead of throwing.
                            cmdBldr.AppendFormat(" AND {0}.{1}='{2}'",
                                CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNAccountIdFK, _CustomerId?.Replace("'", "''"));

                            // Sorting uses the order creation date, the same column the range
                            // filter tests.
                            cmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC ",
                                CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNCreatedDate);
                            _DataTable = innerDbClient.Query(cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex);
                }
            }

            return rc;
        }

        /// <summary>
        /// Same report as CustomerSaleOrdersReport but read from the restaurant orders table. It
        /// also returns the account, desk and office id columns next to their names.
        /// </summary>
        public enReturnCode RestuCustomerSaleOrdersReport(CRequestContext _RequestContext, string _CustomerId,
            DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Ok;
            // Date range over the restaurant orders' creation date; Between takes the two bounds
            // in the order they are added, from then to.
            CDFilter deskFilter = new CDFilter()
            {
                FieldName = $"{CSalesOrmDbConstants.TLRestuOrders.Name}.{CSalesOrmDbConstants.TLRestuOrders.CNCreatedDate}",
                ContentType = enContentType.DateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            deskFilter.Values.Add(_FromDate);
            deskFilter.Values.Add(_ToDate);
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient innerDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            // LEFT JOINs keep orders whose account, desk or office row is missing.
                            // Because the raw foreign keys are selected too, callers can still
                            // tell those rows apart.
                            cmdBldr.AppendFormat("SELECT \r\n" +
    "1 AS SerNo,\r\n" +
    "RestuOrders.InvoiceNumber,\r\n" +
    "RestuOrders.AccountIdFK,\r\n" +
    "Accounts.AccountName,\r\n" +
    "RestuOrders.QuantitySold,\r\n" +
    "RestuOrders.ItemsSubTotal,\r\n" +
    "RestuOrders.ItemsDiscountAmount,\r\n" +
    "RestuOrders.ItemsTaxableSubTotal,\r\n" +
    "RestuOrders.ItemsTaxAmount,\r\n" +
    "RestuOrders.ItemsTotal,\r\n" +
    "RestuOrders.OrderSubTotal,\r\n" +
    "RestuOrders.OrderCustomerDiscountAmount,\r\n" +
    "RestuOrders.OrderDiscountAmount,\r\n" +
    "RestuOrders.OrderTaxableSubTotal,\r\n" +
    "RestuOrders.OrderTaxAmount,\r\n" +
    "RestuOrders.OrderExpensesAmount,\r\n" +
    "RestuOrders.OrderTotal,\r\n" +
    "RestuOrders.GrandSubTotal,\r\n" +
    "RestuOrders.GrandDiscountAmount,\r\n" +
    "RestuOrders.GrandTaxableSubTotal,\r\n" +
    "RestuOrders.GrandTaxAmount,\r\n" +
    "RestuOrders.GrandExpensesAmount,\r\n" +
    "RestuOrders.GrandTotal,\r\n" +
    "RestuOrders.PaidSettled,\r\n" +
    "RestuOrders.CreatedDate,\r\n" +
    "RestuOrders.SalesDeskIdFK,\r\n" +
    "OrgOfficeSalesDesks.SalesDeskName AS SaleDeskName,\r\n" +
    "RestuOrders.OfficeIdFK,\r\n" +
    "OrgOffices.OfficeName\r\n" +
"FROM RestuOrders\r\n" +
"LEFT JOIN Accounts ON Accounts.AccountIdPK=RestuOrders.AccountIdFK\r\n" +
"LEFT JOIN OrgOfficeSalesDesks ON OrgOfficeSalesDesks.SalesDeskIdPK=RestuOrders.SalesDeskIdFK\r\n" +
"LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=RestuOrders.OfficeIdFK");
                            cmdBldr.AppendFormat(" WHERE {0}", innerDbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(deskFilter)));
                            // Same quoting as the sales version: single quotes are doubled before
                            // the id is placed between quotes.
                            cmdBldr.AppendFormat(" AND {0}.{1}='{2}'",
                                CSalesOrmDbConstants.TLRestuOrders.Name, CSalesOrmDbConstants.TLRestuOrders.CNAccountIdFK, _CustomerId?.Replace("'", "''"));

                            cmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC ",
                                CSalesOrmDbConstants.TLRestuOrders.Name, CSalesOrmDbConstants.TLRestuOrders.CNCreatedDate);
                            // Runs on the same client that rendered the WHERE clause; the ORDER BY
                            // above makes rows come back oldest first.
                            _DataTable = innerDbClient.Query(cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns the line items of one sales order, looked up by its id or, when no id is given,
        /// by invoice number. Each row carries item details, customer details, order totals and
        /// discount and tax sums. Order-level values repeat on every item row: an order with three
        /// items yields three rows with the same OrderTotal, InvoiceDiscount and InvoiceTax.
        /// </summary>
        public enReturnCode SingleSaleOrderReport(CRequestContext _RequestContext, ref DataTable _DataTable, string _SaleOrderId = null, string _InvoiceNumber = null)
        {
            enReturnCode rc = enReturnCode.Ok;
            
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient innerDbClient = new CDbClient (PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            // The query text below contains #$@ISNULL@$# markers instead of a
                            // plain function name. This flag is set on the same client that later
                            // runs the text; no other report here sets it or uses the markers.
                            innerDbClient.HasFunctions = true;

                            // The column list is built fragment by fragment. Most fragments end
                            // with a comma, but the tax subquery supplies its own leading comma,
                            // so adding or removing a column means checking the commas on both
                            // sides.
                            cmdBldr.AppendFormat("SELECT {0}.{1},", CSalesOrmDbConstants.TLItems.Name, CSalesOrmDbConstants.TLItems.CNItemCode);
                            cmdBldr.AppendFormat(" {0}.{1},{0}.{2},{0}.{3},", CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNInvoiceNumber,
                                CSalesOrmDbConstants.TLSalesOrders.CNPaidSettled, CSalesOrmDbConstants.TLSalesOrders.CNPaymentModeIdFK);
                            cmdBldr.AppendFormat(" {0}.{1},", CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNUnpaidUnsettled);
                            cmdBldr.AppendFormat("{0}.{1},{0}.{2},{0}.{3},", CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNOrderTotal,
                                CSalesOrmDbConstants.TLSalesOrders.CNOrderSubTotal, CSalesOrmDbConstants.TLSalesOrders.CNSaleOrderIdPK);
                            cmdBldr.AppendFormat("{0}.{1},{0}.{2},", CSalesOrmDbConstants.TLSalesOrderItems.Name, CSalesOrmDbConstants.TLSalesOrderItems.CNPricePerUnit, CSalesOrmDbConstants.TLSalesOrderItems.CNQuantitySold);
                            cmdBldr.AppendFormat("{0}.{1},", CSalesOrmDbConstants.TLSalesOrderItems.Name, CSalesOrmDbConstants.TLSalesOrderItems.CNItemTotal);
                            cmdBldr.AppendFormat("{0}.{1},", CSalesOrmDbConstants.TLAccounts.Name, CSalesOrmDbConstants.TLAccounts.CNAccountIdPK);
                            // AccountName is returned under the column name Customer, so callers
                            // must read the customer name from that column.
                            cmdBldr.AppendFormat("{0}.{1} AS 'Customer',", CSalesOrmDbConstants.TLAccounts.Name, CSalesOrmDbConstants.TLAccounts.CNAccountName);
                            cmdBldr.AppendFormat("{0}.{1},", CSalesOrmDbConstants.TLAccounts.Name, CSalesOrmDbConstants.TLAccounts.CNAccountNumber);
                            cmdBldr.AppendFormat("{0}.{1},", CSalesOrmDbConstants.TLAccounts.Name, CSalesOrmDbConstants.TLAccounts.CNPhone);
                            cmdBldr.AppendFormat("{0}.{1} AS {2},", CSalesOrmDbConstants.TLItems.Name, CSalesOrmDbConstants.TLItems.CNItemName, CSalesOrmDbConstants.TLItems.CNItemName);

                            // Discount sums the discounts recorded against this item row, limited
                            // to definitions of the item entity type. SUM gives null when no rows
                            // match, and the wrapper with 0 turns that into 0, so an undiscounted
                            // item shows 0.
                            cmdBldr.AppendFormat("(SELECT #$@ISNULL@$#(SUM({0}.{1} * {2}),0)", CSalesOrmDbConstants.TLSaleOrderItemDiscounts.Name, CSalesOrmDbConstants.TLSaleOrderItemDiscounts.CNDiscountAmount, "1.000000");
                            cmdBldr.AppendFormat(" FROM {0}", CSalesOrmDbConstants.TLSaleOrderItemDiscounts.Name);
                            cmdBldr.AppendFormat(" INNER JOIN {0} ", CSalesOrmDbConstants.TLDiscountDefinitions.Name);
                            cmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CSalesOrmDbConstants.TLSaleOrderItemDiscounts.Name, CSalesOrmDbConstants.TLSaleOrderItemDiscounts.CNDiscountDefinitionIdFK, CSalesOrmDbConstants.TLDiscountDefinitions.Name, CSalesOrmDbConstants.TLDiscountDefinitions.CNDiscountDefinitionIdPK);
                            cmdBldr.AppendFormat(" WHERE {0}={1}.{2}", CSalesOrmDbConstants.TLSaleOrderItemDiscounts.CNItemIdFK, CSalesOrmDbConstants.TLSalesOrderItems.Name, CSalesOrmDbConstants.TLSalesOrderItems.CNSaleOrderItemIdPK);
                            cmdBldr.AppendFormat(" AND {0}.{1}={2}) AS 'Discount',", CSalesOrmDbConstants.TLDiscountDefinitions.Name, CSalesOrmDbConstants.TLDiscountDefinitions.CNDiscountEntityType, (byte)DiscountEntityType.ItemEntity);

                            // InvoiceDiscount adds two correlated subqueries over order-level
                            // discounts, the customer-type ones and the invoice-type ones, joined
                            // by the + at the end of this fragment. Each side is defaulted to 0
                            // separately, so an empty side does not make the total null: customer
                            // 5 plus invoice nothing gives 5.
                            cmdBldr.AppendFormat("(SELECT #$@ISNULL@$#(SUM({0}.{1} * {2}),0)", CSalesOrmDbConstants.TLSaleOrderDiscounts.Name, CSalesOrmDbConstants.TLSaleOrderDiscounts.CNDiscountAmount, "1.000000");
                            cmdBldr.AppendFormat(" FROM {0}", CSalesOrmDbConstants.TLSaleOrderDiscounts.Name);
                            cmdBldr.AppendFormat(" INNER JOIN {0} ", CSalesOrmDbConstants.TLDiscountDefinitions.Name);
                            cmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CSalesOrmDbConstants.TLSaleOrderDiscounts.Name, CSalesOrmDbConstants.TLSaleOrderDiscounts.CNDiscountDefinitionIdFK, CSalesOrmDbConstants.TLDiscountDefinitions.Name, CSalesOrmDbConstants.TLDiscountDefinitions.CNDiscountDefinitionIdPK);
                            cmdBldr.AppendFormat(" WHERE {0}={1}.{2}", CSalesOrmDbConstants.TLSaleOrderDiscounts.CNSaleOrderIdFK, CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNSaleOrderIdPK);
                            cmdBldr.AppendFormat(" AND {0}.{1}={2})+", CSalesOrmDbConstants.TLDiscountDefinitions.Name, CSalesOrmDbConstants.TLDiscountDefinitions.CNDiscountEntityType, (byte)DiscountEntityType.CustomerEntity);

                            // Second operand of the sum. Its closing fragment has no trailing
                            // comma because the tax fragment that follows starts with one.
                            cmdBldr.AppendFormat("(SELECT #$@ISNULL@$#(SUM({0}.{1} * {2}),0)", CSalesOrmDbConstants.TLSaleOrderDiscounts.Name, CSalesOrmDbConstants.TLSaleOrderDiscounts.CNDiscountAmount, "1.000000");
                            cmdBldr.AppendFormat(" FROM {0}", CSalesOrmDbConstants.TLSaleOrderDiscounts.Name);
                            cmdBldr.AppendFormat(" INNER JOIN {0} ", CSalesOrmDbConstants.TLDiscountDefinitions.Name);
                            cmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CSalesOrmDbConstants.TLSaleOrderDiscounts.Name, CSalesOrmDbConstants.TLSaleOrderDiscounts.CNDiscountDefinitionIdFK, CSalesOrmDbConstants.TLDiscountDefinitions.Name, CSalesOrmDbConstants.TLDiscountDefinitions.CNDiscountDefinitionIdPK);
                            cmdBldr.AppendFormat(" WHERE {0}.{1}={2}.{3}", CSalesOrmDbConstants.TLSaleOrderDiscounts.Name, CSalesOrmDbConstants.TLSaleOrderDiscounts.CNSaleOrderIdFK, CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNSaleOrderIdPK);
                            cmdBldr.AppendFormat(" AND {0}.{1}={2}) AS 'InvoiceDiscount'", CSalesOrmDbConstants.TLDiscountDefinitions.Name, CSalesOrmDbConstants.TLDiscountDefinitions.CNDiscountEntityType, (byte)DiscountEntityType.InvoiceEntity);

                            // Tax sums the taxes for this item row, limited to the order-item tax
                            // entity type, and defaults to 0 when there are none.
                            cmdBldr.AppendFormat(",(SELECT #$@ISNULL@$#(SUM({0}.{1} * {2}),0)", CSalesOrmDbConstants.TLSaleOrderItemTaxes.Name, CSalesOrmDbConstants.TLSaleOrderItemTaxes.CNTaxAmount, "1.000000");
                            cmdBldr.AppendFormat(" FROM {0}",CSalesOrmDbConstants.TLSaleOrderItemTaxes.Name);
                            cmdBldr.AppendFormat(" INNER JOIN {0} ", CSalesOrmDbConstants.TLTaxDefinitions.Name);
                            cmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CSalesOrmDbConstants.TLSaleOrderItemTaxes.Name, CSalesOrmDbConstants.TLSaleOrderItemTaxes.CNTaxDefinitionIdFK, CSalesOrmDbConstants.TLTaxDefinitions.Name, CSalesOrmDbConstants.TLTaxDefinitions.CNTaxDefinitionIdPK);
                            cmdBldr.AppendFormat(" WHERE {0}.{1}={2}.{3}", CSalesOrmDbConstants.TLSaleOrderItemTaxes.Name, CSalesOrmDbConstants.TLSaleOrderItemTaxes.CNItemIdFK, CSalesOrmDbConstants.TLSalesOrderItems.Name, CSalesOrmDbConstants.TLSalesOrderItems.CNSaleOrderItemIdPK);
                            cmdBldr.AppendFormat(" AND {0}.{1}={2}) AS 'Tax',", CSalesOrmDbConstants.TLTaxDefinitions.Name, CSalesOrmDbConstants.TLTaxDefinitions.CNTaxEntityType, (byte)enTaxEntityType.OrderItem);

                            // InvoiceTax sums the order-level taxes of the order tax entity type,
                            // matched on the sale order id, also defaulting to 0. It is the last
                            // column, so it ends without a comma before FROM.
                            cmdBldr.AppendFormat("(SELECT #$@ISNULL@$#(SUM({0}.{1} * {2}),0)", CSalesOrmDbConstants.TLSaleOrderTaxes.Name, CSalesOrmDbConstants.TLSaleOrderTaxes.CNTaxAmount, "1.000000");
                            cmdBldr.AppendFormat(" FROM {0}", CSalesOrmDbConstants.TLSaleOrderTaxes.Name);
                            cmdBldr.AppendFormat(" INNER JOIN {0} ", CSalesOrmDbConstants.TLTaxDefinitions.Name);
                            cmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CSalesOrmDbConstants.TLSaleOrderTaxes.Name, CSalesOrmDbConstants.TLSaleOrderTaxes.CNTaxDefinitionIdFK, CSalesOrmDbConstants.TLTaxDefinitions.Name, CSalesOrmDbConstants.TLTaxDefinitions.CNTaxDefinitionIdPK);
                            cmdBldr.AppendFormat(" WHERE {0}.{1}={2}.{3}", CSalesOrmDbConstants.TLSaleOrderTaxes.Name, CSalesOrmDbConstants.TLSaleOrderTaxes.CNSaleOrderIdFK, CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNSaleOrderIdPK);
                            cmdBldr.AppendFormat(" AND {0}.{1}={2}) AS 'InvoiceTax'", CSalesOrmDbConstants.TLTaxDefinitions.Name, CSalesOrmDbConstants.TLTaxDefinitions.CNTaxEntityType, (byte)enTaxEntityType.Order);


                            // All joins here are INNER. The order appears only if it has at least
                            // one item row, each item row matches an item, and the order matches
                            // an account; otherwise the table comes back empty.
                            cmdBldr.AppendFormat(" FROM {0}", CSalesOrmDbConstants.TLSalesOrders.Name);
                            cmdBldr.AppendFormat(" INNER JOIN {0} ", CSalesOrmDbConstants.TLSalesOrderItems.Name);
                            cmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNSaleOrderIdPK, CSalesOrmDbConstants.TLSalesOrderItems.Name, CSalesOrmDbConstants.TLSalesOrderItems.CNSaleOrderIdFK);
                            cmdBldr.AppendFormat(" INNER JOIN {0} ", CSalesOrmDbConstants.TLItems.Name);
                            cmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CSalesOrmDbConstants.TLItems.Name, CSalesOrmDbConstants.TLItems.CNItemIdPK, CSalesOrmDbConstants.TLSalesOrderItems.Name, CSalesOrmDbConstants.TLSalesOrderItems.CNItemIdFK);
                            cmdBldr.AppendFormat(" INNER JOIN {0} ", CSalesOrmDbConstants.TLAccounts.Name);
                            cmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CSalesOrmDbConstants.TLAccounts.Name, CSalesOrmDbConstants.TLAccounts.CNAccountIdPK, CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNAccountIdFK);
                            // An id takes priority: when _SaleOrderId is set, _InvoiceNumber is
                            // ignored even if it is also given.
                            if (_SaleOrderId != null)
                            {
                                cmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'", CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNSaleOrderIdPK, _SaleOrderId.Replace("'", "''"));
                            }
                            else
                            {
                                // Invoice-number lookup, with single quotes doubled before
                                // quoting. If both arguments are null, the ?. operator passes null
                                // into the format call rather than throwing.
                                cmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'", CSalesOrmDbConstants.TLSalesOrders.Name, CSalesOrmDbConstants.TLSalesOrders.CNInvoiceNumber, _InvoiceNumber?.Replace("'", "''"));
                            }

                            // One query returns every item row of the matched order; nothing here
                            // groups or limits them.
                            _DataTable = innerDbClient.Query(cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    rc = HandleException(ex);
                }
            }

            return rc;
        }

        /// <summary>
        /// Returns general ledger entries posted to the sales tax receivable account within a date
        /// range, with date, description, debit, credit and office name. It applies no office
        /// restriction from the request context and no ORDER BY, so row order is left to the
        /// database.
        /// </summary>
        public enReturnCode SaleTaxOnPurchasesListReport(CRequestContext _RequestContext, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Ok;
            // The range here tests the ledger entry's creation date, not an order date.
            CDFilter deskFilter = new CDFilter()
            {
                FieldName = $"{CSalesOrmDbConstants.TLLedgerGeneral.Name}.{CSalesOrmDbConstants.TLLedgerGeneral.CNCreatedDate}",
                ContentType = enContentType.DateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            deskFilter.Values.Add(_FromDate);
            deskFilter.Values.Add(_ToDate);
            using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient innerDbClient = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr cmdBldr = new CCmdBldr())
                        {
                            // Each call adds one column; the leading comma on every later fragment
                            // follows the previous column.
                            cmdBldr.AppendFormat("SELECT 1 AS SerNo");
                            cmdBldr.AppendFormat($@",{CSalesOrmDbConstants.TLLedgerGeneral.Name}.{CSalesOrmDbConstants.TLLedgerGeneral.CNCreatedDate}");
                            cmdBldr.AppendFormat($@",{CSalesOrmDbConstants.TLLedgerGeneral.Name}.{CSalesOrmDbConstants.TLLedgerGeneral.CNEntryDescription}");
                            cmdBldr.AppendFormat($@",{CSalesOrmDbConstants.TLLedgerGeneral.Name}.{CSalesOrmDbConstants.TLLedgerGeneral.CNDebit}");
                            cmdBldr.AppendFormat($@",{CSalesOrmDbConstants.TLLedgerGeneral.Name}.{CSalesOrmDbConstants.TLLedgerGeneral.CNCredit}");
                            // The office comes through a LEFT JOIN, so entries without a matching
                            // office still appear with a null OfficeName.
                            cmdBldr.AppendFormat($@",{CSalesOrmDbConstants.TLOrgOffices.Name}.{CSalesOrmDbConstants.TLOrgOffices.CNOfficeName} AS {CSalesOrmDbConstants.TLOrgOffices.CNOfficeName}");
                            cmdBldr.AppendFormat($" FROM {CSalesOrmDbConstants.TLLedgerGeneral.Name}");
                            cmdBldr.AppendFormat($" LEFT JOIN {CSalesOrmDbConstants.TLOrgOffices.Name} ON {CSalesOrmDbConstants.TLOrgOffices.Name}.{CSalesOrmDbConstants.TLOrgOffices.CNOfficeIdPK}={CSalesOrmDbConstants.TLLedgerGeneral.Name}.{CSalesOrmDbConstants.TLLedgerGeneral.CNOfficeIdFK}");
                            // The account restriction opens the WHERE. That is why the rendered
                            // date filter below is joined with AND instead of starting its own
                            // WHERE.
                            cmdBldr.AppendFormat($" WHERE {CSalesOrmDbConstants.TLLedgerGeneral.Name}.{CSalesOrmDbConstants.TLLedgerGeneral.CNAccountIdFK} IN('{POSConstants.ACCOUNT_Sales_Tax_Receivable.AccountIdPK}','{POSConstants.ACCOUNT_Sales_Tax_Receivable.AccountIdPK}')");
                            cmdBldr.AppendFormat(" AND {0}", innerDbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(deskFilter)));
                            _DataTable = innerDbClient.Query(cmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in the other reports, a failure becomes a return code and _DataTable is
                    // left as the caller passed it.
                    rc = HandleException(ex);
                }
            }

            return rc;
        }
    }
}

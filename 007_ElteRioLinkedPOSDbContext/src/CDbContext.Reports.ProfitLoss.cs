/*
 * Builds report tables from the ledger, accounts, gift-voucher, language-text and quotation tables
 * by composing SQL text in CCmdBldr and running it on CDbClient instances opened with
 * PrimaryDbSettings. The three ledger reports (profit/loss, customer profit/loss, daily sale)
 * share one pattern: a single DataRow is attached to the caller's table by the first query, and
 * each later query adds a column and writes its total into that same row, giving one row of
 * totals. The other methods replace the caller's table with a query result. When the request
 * context has offices, the ledger totals are limited to those offices. Any exception becomes the
 * returned code through HandleException with DbReportFailure, otherwise Success is returned.
 */
using System;
using System.Data;
using System.Linq;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        // Profit Loss Report
        public enReturnCode ProfitLossReport(CRequestContext _RequestContext,
         DateTime _FromDate,
         DateTime _ToDate,
         ref DataTable _DataTable)
        {
            // Computes three totals over the inclusive date range, each as one column of a single
            // row: credits on the sales account (TotalSale), debits on the purchases account
            // (TotalPurchase) and debits on any account under the other-expenses sub-head
            // (TotalExpense).
            enReturnCode _ReturnCode = enReturnCode.Success;
            // The row is created before any column exists and is shared by all three queries; only
            // the TotalSale loop adds it to the table, so the later loops update a row that is
            // already in _DataTable.
            DataRow _DataRow = _DataTable.NewRow();
            using (CDbClient _Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient _InnerDb = new CDbClient(PrimaryDbSettings))
                    {
                        // HasFunctions is set before any query carrying the #$@ISNULL@$# marker
                        // runs on this client; every query in this file that uses the marker runs
                        // on a client with this flag set.
                        _InnerDb.HasFunctions = true;
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // SUM over no matching rows gives NULL, which the ISNULL(…,0) wrapper
                            // turns into 0, and multiplying by 1.000000 makes the sum a decimal
                            // even for an integer column. An aggregate with no GROUP BY returns
                            // exactly one row, so the loop below runs once.
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0} * 1.000000),0) AS 'TotalSale'", CDbStructure.LedgerGeneral.Credit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            // BETWEEN includes both ends, so an entry stamped exactly at _ToDate
                            // is counted. The account id and both dates are written inside single
                            // quotes as literals.
                            _CmdBldr.AppendFormat(" WHERE {0}='{1}' AND {2} BETWEEN '{3}' AND '{4}'", CDbStructure.LedgerGeneral.AccountIdFK, POSConstants.ACCOUNT_Sales.AccountIdPK, CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            // The office filter applies only for a non-null context with at least
                            // one office; otherwise the totals cover all offices. Ids are joined
                            // without quotes, e.g. offices 3 and 7 give IN (3,7).
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            // TotalSale must come first: its loop adds the column and attaches the
                            // shared row, which the purchase and expense loops rely on because
                            // they only set fields.
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("TotalSale");
                                _DataRow["TotalSale"] = _BDataRow["TotalSale"];
                                _DataTable.Rows.Add(_DataRow);
                            }
                        }
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // Purchases are read from the debit side of the purchases account,
                            // while sales above came from the credit side of the sales account.
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0} * 1.000000),0) AS 'TotalPurchase'", CDbStructure.LedgerGeneral.Debit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            _CmdBldr.AppendFormat(" WHERE {0}='{1}' AND {2} BETWEEN '{3}' AND '{4}'", CDbStructure.LedgerGeneral.AccountIdFK, POSConstants.ACCOUNT_Purchases.AccountIdPK, CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                // Adding a column to a table that already holds the row gives that
                                // row a null TotalPurchase field, which the next line fills.
                                _DataTable.Columns.Add("TotalPurchase");
                                _DataRow["TotalPurchase"] = _BDataRow["TotalPurchase"];
                            }
                        }
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // The expense total is qualified with the ledger table name because
                            // the ledger is joined to Accounts here to reach the sub-head column.
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0}.{1} * 1.000000),0) AS 'TotalExpense'", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.Debit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ", CDbStructure.Accounts.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.AccountIdFK, CDbStructure.Accounts.TableName, CDbStructure.Accounts.AccountIdPK);
                            _CmdBldr.AppendFormat(" WHERE {0}.{1} BETWEEN '{2}' AND '{3}'", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            // Because this condition tests an Accounts column, ledger rows with no
                            // matching account are dropped despite the LEFT JOIN. The sub-head id
                            // is written unquoted, unlike the quoted account ids in the other
                            // queries.
                            _CmdBldr.AppendFormat(" AND {0}.{1}={2}", CDbStructure.Accounts.TableName, CDbStructure.Accounts.SubHeadIdFK, POSConstants.ACCOUNT_SUB_HEAD_Other_Expenses.SubHeadIdPK);
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("TotalExpense");
                                _DataRow["TotalExpense"] = _BDataRow["TotalExpense"];
                            }

                        }
                    }
                }

                catch (Exception ex)
                {
                    // Any exception while building or running a query lands here; columns and the
                    // row added before the failure stay in _DataTable, and the code returned is
                    // whatever HandleException gives for this exception and DbReportFailure.
                    _ReturnCode = HandleException(ex, enReturnCode.DbReportFailure);

                }
            }
            return _ReturnCode;
        }
        // Customer Profit Loss Report
        public enReturnCode CustomerProfitLossReport(CRequestContext _RequestContext,
        string _CustomerId,
         DateTime _FromDate,
         DateTime _ToDate,
         ref DataTable _DataTable)
        {
            // Same single-row pattern as ProfitLossReport with two extra steps for one customer:
            // the debits on the customer's ledger account (CustomerSale) and the customer's name
            // and number. When the customer exists, the row's columns come in the order TotalSale,
            // CustomerSale, CustomerName, MemberId, TotalPurchase, TotalExpense.
            enReturnCode _ReturnCode = enReturnCode.Success;
            // Shared across all five queries; only the TotalSale loop attaches it to the table.
            DataRow _DataRow = _DataTable.NewRow();
            using (CDbClient _Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient _InnerDb = new CDbClient(PrimaryDbSettings))
                    {
                        _InnerDb.HasFunctions = true;
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0} * 1.000000),0) AS 'TotalSale'", CDbStructure.LedgerGeneral.Credit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            _CmdBldr.AppendFormat(" WHERE {0}='{1}' AND {2} BETWEEN '{3}' AND '{4}'", CDbStructure.LedgerGeneral.AccountIdFK, POSConstants.ACCOUNT_Sales.AccountIdPK, CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            // This loop attaches the row, so it has to run before the customer,
                            // purchase and expense loops write their fields.
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("TotalSale");
                                _DataRow["TotalSale"] = _BDataRow["TotalSale"];
                                _DataTable.Rows.Add(_DataRow);
                            }
                        }
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // CustomerSale sums debits whose ledger account id equals _CustomerId,
                            // within the same date range and office filter as the other totals.
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0} * 1.000000),0) AS 'CustomerSale'", CDbStructure.LedgerGeneral.Debit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            // A null _CustomerId becomes an empty string, and single quotes are
                            // doubled so the id stays inside its quoted literal; with no matching
                            // ledger rows the ISNULL wrapper yields 0.
                            _CmdBldr.AppendFormat(" WHERE {0}='{1}' AND {2} BETWEEN '{3}' AND '{4}'", CDbStructure.LedgerGeneral.AccountIdFK, (_CustomerId ?? String.Empty).Replace("'", "''"), CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("CustomerSale");
                                _DataRow["CustomerSale"] = _BDataRow["CustomerSale"];
                            }
                        }
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // Reads the customer's account name and number, renamed CustomerName
                            // and MemberId; this lookup has no date or office filter.
                            _CmdBldr.AppendFormat("SELECT {0} AS 'CustomerName',{1} AS 'MemberId'", CDbStructure.Accounts.AccountName, CDbStructure.Accounts.AccountNumber);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.Accounts.TableName);
                            _CmdBldr.AppendFormat(" WHERE {0}='{1}'", CDbStructure.Accounts.AccountIdPK, (_CustomerId ?? String.Empty).Replace("'", "''"));
                            // Unlike the sums, this lookup can return no row; then neither column
                            // is added and the result has no CustomerName or MemberId columns at
                            // all.
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("CustomerName");
                                _DataRow["CustomerName"] = _BDataRow["CustomerName"];
                                _DataTable.Columns.Add("MemberId");
                                _DataRow["MemberId"] = _BDataRow["MemberId"];
                            }
                        }
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // The purchase and expense totals are not filtered by customer; these
                            // two steps repeat ProfitLossReport's queries and give the same values
                            // for the same range and offices.
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0} * 1.000000),0) AS 'TotalPurchase'", CDbStructure.LedgerGeneral.Debit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            _CmdBldr.AppendFormat(" WHERE {0}='{1}' AND {2} BETWEEN '{3}' AND '{4}'", CDbStructure.LedgerGeneral.AccountIdFK, POSConstants.ACCOUNT_Purchases.AccountIdPK, CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("TotalPurchase");
                                _DataRow["TotalPurchase"] = _BDataRow["TotalPurchase"];
                            }
                        }
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // Expenses are debits on accounts under the other-expenses sub-head,
                            // found through the join to Accounts; as in ProfitLossReport, the
                            // sub-head condition drops ledger rows with no matching account.
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0}.{1} * 1.000000),0) AS 'TotalExpense'", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.Debit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            _CmdBldr.AppendFormat(" LEFT JOIN {0} ", CDbStructure.Accounts.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.AccountIdFK, CDbStructure.Accounts.TableName, CDbStructure.Accounts.AccountIdPK);
                            _CmdBldr.AppendFormat(" WHERE {0}.{1} BETWEEN '{2}' AND '{3}'", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            _CmdBldr.AppendFormat(" AND {0}.{1}={2}", CDbStructure.Accounts.TableName, CDbStructure.Accounts.SubHeadIdFK, POSConstants.ACCOUNT_SUB_HEAD_Other_Expenses.SubHeadIdPK);
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("TotalExpense");
                                _DataRow["TotalExpense"] = _BDataRow["TotalExpense"];
                            }

                        }
                    }
                }

                catch (Exception ex)
                {
                    // Failures map to a return code as in ProfitLossReport; any columns already
                    // added remain in the caller's table.
                    _ReturnCode = HandleException(ex, enReturnCode.DbReportFailure);

                }
            }
            return _ReturnCode;
        }

        public enReturnCode GiftVoucherReport(CRequestContext _RequestContext,
            ref DataTable _DataTable,
            string _SaleOrderId = null,
            string _InvoiceNumber = null)
        {
            // Returns every column of the gift-voucher-sold rows linked to one sale order; the
            // query has no date or office filter.
            enReturnCode _ReturnCode = enReturnCode.Success;
            using (CDbClient _Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient _InnerDb = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            _CmdBldr.AppendFormat("SELECT * FROM {0}", CDbStructure.GiftVouchersSold.TableName);
                            // A null _SaleOrderId becomes an empty string and quotes are doubled
                            // so the id stays inside its literal.
                            _CmdBldr.AppendFormat(" WHERE {0} ='{1}' ", CDbStructure.GiftVouchersSold.SaleOrderIdFK, (_SaleOrderId ?? String.Empty).Replace("'", "''"));
                            // The ref parameter receives a new table from Query; if an exception
                            // occurs before this assignment, the caller keeps the table it passed
                            // in.
                            _DataTable = _InnerDb.Query(_CmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _ReturnCode = HandleException(ex, enReturnCode.DbReportFailure);
                }
            }
            return _ReturnCode;
        }



        // Daily Sale Report
        public enReturnCode DailySaleReport(CRequestContext _RequestContext,
         DateTime _FromDate,
         DateTime _ToDate,
         ref DataTable _DataTable)
        {
            // Produces one row with two cash-account totals over the inclusive range: CashRecieved
            // from its debits and CashPaid from its credits, each 0 when there are no entries.
            enReturnCode _ReturnCode = enReturnCode.Success;
            // Shared by both queries; the CashRecieved loop attaches it and the CashPaid loop only
            // fills a field.
            DataRow _DataRow = _DataTable.NewRow();
            using (CDbClient _Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient _InnerDb = new CDbClient(PrimaryDbSettings))
                    {
                        _InnerDb.HasFunctions = true;
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0} * 1.000000),0) AS 'CashRecieved'", CDbStructure.LedgerGeneral.Debit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            // The cash account id and both dates are quoted literals, and the
                            // office filter below applies only when the context lists offices.
                            _CmdBldr.AppendFormat(" WHERE {0}='{1}' AND {2} BETWEEN '{3}' AND '{4}'", CDbStructure.LedgerGeneral.AccountIdFK, POSConstants.ACCOUNT_Cash.AccountIdPK, CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("CashRecieved");
                                _DataRow["CashRecieved"] = _BDataRow["CashRecieved"];
                                // Attaching the row here is what makes the CashPaid value written
                                // later appear in _DataTable.
                                _DataTable.Rows.Add(_DataRow);
                            }
                        }
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // Same aggregate as above on the credit column of the same account, so
                            // a cash receipt and a cash payment land in different columns.
                            _CmdBldr.AppendFormat("SELECT #$@ISNULL@$#(SUM({0} * 1.000000),0) AS 'CashPaid'", CDbStructure.LedgerGeneral.Credit);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.LedgerGeneral.TableName);
                            _CmdBldr.AppendFormat(" WHERE {0}='{1}' AND {2} BETWEEN '{3}' AND '{4}'", CDbStructure.LedgerGeneral.AccountIdFK, POSConstants.ACCOUNT_Cash.AccountIdPK, CDbStructure.LedgerGeneral.CreatedDate, _FromDate, _ToDate);
                            if (_RequestContext != null && _RequestContext.Offices.Count > 0)
                            {
                                _CmdBldr.AppendFormat(" AND {0}.{1} IN ({2})", CDbStructure.LedgerGeneral.TableName, CDbStructure.LedgerGeneral.OfficeIdFK, String.Join(",", _RequestContext.Offices));
                            }
                            foreach (DataRow _BDataRow in _InnerDb.Query(_CmdBldr.Text).Rows)
                            {
                                _DataTable.Columns.Add("CashPaid");
                                _DataRow["CashPaid"] = _BDataRow["CashPaid"];
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    _ReturnCode = HandleException(ex, enReturnCode.DbReportFailure);

                }
            }
            return _ReturnCode;
        }
        public enReturnCode GetLocaleDataTable(CRequestContext _RequestContext,
        ref DataTable _DataTable)
        {
            // Loads every text id and its text for the language in _RequestContext.LanguageISO2
            // into a new table. The context must be non-null: it is read without a check, and the
            // resulting exception would be turned into the returned code.
            enReturnCode _ReturnCode = enReturnCode.Success;

            using (CDbClient _Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient _InnerDb = new CDbClient(PrimaryDbSettings))
                    {
                        Int32 _RecordCount = 1;
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // UPPER on both sides makes the language match ignore case, e.g. 'en'
                            // matches a stored 'EN'; a null language becomes '' and quotes are
                            // doubled. The placeholders are out of order: {0} is the table, {1}
                            // and {2} the selected columns, {3} the language column.
                            _CmdBldr.AppendFormat("SELECT {1},{2} FROM {0} WHERE UPPER({3})=UPPER('{4}')",CDbStructure.LSTLanguageText.TableName,CDbStructure.LSTLanguageText.TextId,CDbStructure.LSTLanguageText.LangText,CDbStructure.LSTLanguageText.LangauageISO,(_RequestContext.LanguageISO2 ?? String.Empty).Replace("'", "''"));
                            // This query runs on the outer client _Db, asking for page 1 with a
                            // page size of 32767; _RecordCount starts at 1 and is passed by ref to
                            // QueryPage.
                            _DataTable = _Db.QueryPage(1, 32767, ref _RecordCount, _CmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    _ReturnCode = HandleException(ex, enReturnCode.DbReportFailure);

                }
            }
            return _ReturnCode;
        }


        public enReturnCode SingleQuotationReport(CRequestContext _RequestContext,
            ref DataTable _DataTable,
            string _SaleOrderId = null,
            string _InvoiceNumber = null)
        {
            // Returns one row per item line of a single quotation: item code, name and line total,
            // the customer's account id, name, number and phone, and four sums — the line's item
            // discounts (Discount) and item taxes (Tax), plus the quotation-level discounts
            // (InvoiceDiscount) and taxes (InvoiceTax).
            enReturnCode _ReturnCode = enReturnCode.Success;
            using (CDbClient _Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient _InnerDb = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr _CmdBldr = new CCmdBldr(255))
                        {
                            // Set before Query runs, because the subqueries below carry the
                            // #$@ISNULL@$# marker.
                            _InnerDb.HasFunctions = true;
                            _CmdBldr.AppendFormat("SELECT {0}.{1},", CDbStructure.Items.TableName, CDbStructure.Items.ItemCode);
                            _CmdBldr.AppendFormat("{0}.{1},", CDbStructure.QuotationItems.TableName, CDbStructure.QuotationItems.ItemTotal);
                            _CmdBldr.AppendFormat("{0}.{1},", CDbStructure.Accounts.TableName, CDbStructure.Accounts.AccountIdPK);
                            _CmdBldr.AppendFormat("{0}.{1} AS 'Customer',", CDbStructure.Accounts.TableName, CDbStructure.Accounts.AccountName);
                            _CmdBldr.AppendFormat("{0}.{1},", CDbStructure.Accounts.TableName, CDbStructure.Accounts.AccountNumber);
                            _CmdBldr.AppendFormat("{0}.{1},", CDbStructure.Accounts.TableName, CDbStructure.Accounts.Phone);
                            // ItemName is aliased to its own column name, so the result column
                            // keeps the bare name rather than a table-qualified one.
                            _CmdBldr.AppendFormat("{0}.{1} AS {2},", CDbStructure.Items.TableName, CDbStructure.Items.ItemName, CDbStructure.Items.ItemName);
                            // Each parenthesised SELECT in the column list is a correlated
                            // subquery tied to the outer QuotationItems or Quotations row,
                            // evaluated per output row; its ISNULL wrapper gives 0 when nothing
                            // matches.
                            _CmdBldr.AppendFormat("(SELECT #$@ISNULL@$#(SUM({0}.{1} * 1.000000),0)", CDbStructure.QuotationItemDiscounts.TableName, CDbStructure.QuotationItemDiscounts.DiscountAmount);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.QuotationItemDiscounts.TableName);
                            _CmdBldr.AppendFormat(" INNER JOIN {0} ", CDbStructure.DiscountDefinitions.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.QuotationItemDiscounts.TableName, CDbStructure.QuotationItemDiscounts.DiscountDefinitionIdFK, CDbStructure.DiscountDefinitions.TableName, CDbStructure.DiscountDefinitions.DiscountDefinitionIdPK);
                            _CmdBldr.AppendFormat(" WHERE {0}={1}.{2}", CDbStructure.QuotationItemDiscounts.QuotationItemIdFK, CDbStructure.QuotationItems.TableName, CDbStructure.QuotationItems.QuotationItemIdPK);
                            // Discount sums this item line's discounts whose definition has the
                            // item entity type; discounts of other types on the same line are left
                            // out.
                            _CmdBldr.AppendFormat(" AND {0}.{1}={2}) AS 'Discount',", CDbStructure.DiscountDefinitions.TableName, CDbStructure.DiscountDefinitions.DiscountEntityType, (Byte)DiscountEntityType.ItemEntity);
                            _CmdBldr.AppendFormat("(SELECT #$@ISNULL@$#(SUM({0}.{1} * 1.000000),0)", CDbStructure.QuotationDiscounts.TableName, CDbStructure.QuotationDiscounts.DiscountAmount);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.QuotationDiscounts.TableName);
                            _CmdBldr.AppendFormat(" INNER JOIN {0} ", CDbStructure.DiscountDefinitions.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.QuotationDiscounts.TableName, CDbStructure.QuotationDiscounts.DiscountDefinitionIdFK, CDbStructure.DiscountDefinitions.TableName, CDbStructure.DiscountDefinitions.DiscountDefinitionIdPK);
                            _CmdBldr.AppendFormat(" WHERE {0}={1}.{2}", CDbStructure.QuotationDiscounts.QuotationIdFK, CDbStructure.Quotations.TableName, CDbStructure.Quotations.QuotationIdPK);
                            // The closing ')+' adds this customer-entity subquery to the next one,
                            // so InvoiceDiscount is customer-level plus invoice-level discount,
                            // e.g. 5.00 customer and 2.50 invoice give 7.50.
                            _CmdBldr.AppendFormat(" AND {0}.{1}={2})+", CDbStructure.DiscountDefinitions.TableName, CDbStructure.DiscountDefinitions.DiscountEntityType, (Byte)DiscountEntityType.CustomerEntity);
                            _CmdBldr.AppendFormat("(SELECT #$@ISNULL@$#(SUM({0}.{1} * 1.000000),0)", CDbStructure.QuotationDiscounts.TableName, CDbStructure.QuotationDiscounts.DiscountAmount);
                            // This subquery lists QuotationItemDiscounts and QuotationDiscounts in
                            // its FROM, keeps item discounts by quotation id, and reads the entity
                            // type from the definition joined to QuotationDiscounts.
                            _CmdBldr.AppendFormat(" FROM {0},{1}", CDbStructure.QuotationItemDiscounts.TableName, CDbStructure.QuotationDiscounts.TableName);
                            _CmdBldr.AppendFormat(" INNER JOIN {0} ", CDbStructure.DiscountDefinitions.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.QuotationDiscounts.TableName, CDbStructure.QuotationDiscounts.DiscountDefinitionIdFK, CDbStructure.DiscountDefinitions.TableName, CDbStructure.DiscountDefinitions.DiscountDefinitionIdPK);
                            _CmdBldr.AppendFormat(" WHERE {0}.{1}={2}.{3}", CDbStructure.QuotationItemDiscounts.TableName, CDbStructure.QuotationItemDiscounts.QuotationIdFK, CDbStructure.Quotations.TableName, CDbStructure.Quotations.QuotationIdPK);
                            _CmdBldr.AppendFormat(" AND {0}.{1}={2}) AS 'InvoiceDiscount'", CDbStructure.DiscountDefinitions.TableName, CDbStructure.DiscountDefinitions.DiscountEntityType, (Byte)DiscountEntityType.InvoiceEntity);
                            _CmdBldr.AppendFormat(",(SELECT #$@ISNULL@$#(SUM({0}.{1} * 1.000000),0)", CDbStructure.QuotationItemTaxes.TableName, CDbStructure.QuotationItemTaxes.TaxAmount);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.QuotationItemTaxes.TableName);
                            _CmdBldr.AppendFormat(" INNER JOIN {0} ", CDbStructure.TaxDefinitions.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.QuotationItemTaxes.TableName, CDbStructure.QuotationItemTaxes.TaxDefinitionIdFK, CDbStructure.TaxDefinitions.TableName, CDbStructure.TaxDefinitions.TaxDefinitionIdPK);
                            _CmdBldr.AppendFormat(" WHERE {0}.{1}={2}.{3}", CDbStructure.QuotationItemTaxes.TableName, CDbStructure.QuotationItemTaxes.QuotationItemIdFK, CDbStructure.QuotationItems.TableName, CDbStructure.QuotationItems.QuotationItemIdPK);
                            // Tax sums taxes on this item line whose definition has the item-sale
                            // entity type.
                            _CmdBldr.AppendFormat(" AND {0}.{1}={2}) AS 'Tax',", CDbStructure.TaxDefinitions.TableName, CDbStructure.TaxDefinitions.TaxEntityType, (Byte)enTaxEntityTypes.ItemSale);
                            _CmdBldr.AppendFormat("(SELECT #$@ISNULL@$#(SUM({0}.{1} * 1.000000),0)", CDbStructure.QuotationTaxes.TableName, CDbStructure.QuotationTaxes.TaxAmount);
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.QuotationTaxes.TableName);
                            _CmdBldr.AppendFormat(" INNER JOIN {0} ", CDbStructure.TaxDefinitions.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.QuotationTaxes.TableName, CDbStructure.QuotationTaxes.TaxDefinitionIdFK, CDbStructure.TaxDefinitions.TableName, CDbStructure.TaxDefinitions.TaxDefinitionIdPK);
                            _CmdBldr.AppendFormat(" WHERE {0}.{1}={2}.{3}", CDbStructure.QuotationTaxes.TableName, CDbStructure.QuotationTaxes.QuotationIdFK, CDbStructure.Quotations.TableName, CDbStructure.Quotations.QuotationIdPK);
                            // InvoiceTax sums invoice-type taxes on the whole quotation, so it
                            // repeats on every item row of that quotation: three item lines give
                            // three rows with the same InvoiceTax, and the same holds for
                            // InvoiceDiscount.
                            _CmdBldr.AppendFormat(" AND {0}.{1}={2}) AS 'InvoiceTax'", CDbStructure.TaxDefinitions.TableName, CDbStructure.TaxDefinitions.TaxEntityType, (Byte)enTaxEntityTypes.Invoice);
                            // The INNER JOINs mean a quotation with no item lines, or whose
                            // account or item row is missing, yields no rows.
                            _CmdBldr.AppendFormat(" FROM {0}", CDbStructure.Quotations.TableName);
                            _CmdBldr.AppendFormat(" INNER JOIN {0} ", CDbStructure.QuotationItems.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.Quotations.TableName, CDbStructure.Quotations.QuotationIdPK, CDbStructure.QuotationItems.TableName, CDbStructure.QuotationItems.QuotationIdFK);
                            _CmdBldr.AppendFormat(" INNER JOIN {0} ", CDbStructure.Items.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.Items.TableName, CDbStructure.Items.ItemIdPK, CDbStructure.QuotationItems.TableName, CDbStructure.QuotationItems.ItemIdFK);
                            _CmdBldr.AppendFormat(" INNER JOIN {0} ", CDbStructure.Accounts.TableName);
                            _CmdBldr.AppendFormat("ON {0}.{1} = {2}.{3}", CDbStructure.Accounts.TableName, CDbStructure.Accounts.AccountIdPK, CDbStructure.Quotations.TableName, CDbStructure.Quotations.AccountIdFK);
                            // A non-null _SaleOrderId selects by quotation id, even when it is an
                            // empty string; only a null _SaleOrderId falls back to matching the
                            // quotation number against _InvoiceNumber, with null treated as ''.
                            if (_SaleOrderId != null)
                            {
                                _CmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'", CDbStructure.Quotations.TableName, CDbStructure.Quotations.QuotationIdPK, _SaleOrderId.Replace("'", "''"));
                            }
                            else
                            {
                                _CmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'", CDbStructure.Quotations.TableName, CDbStructure.Quotations.QuotationNumber, (_InvoiceNumber ?? String.Empty).Replace("'", "''"));
                            }
                            // The ref parameter receives the new table; on an exception before
                            // this line the caller keeps the table it passed in.
                            _DataTable = _InnerDb.Query(_CmdBldr.Text);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The returned code comes from HandleException with DbReportFailure, as in the
                    // other reports.
                    _ReturnCode = HandleException(ex, enReturnCode.DbReportFailure);
                }
            }
            return _ReturnCode;
        }
    }
}

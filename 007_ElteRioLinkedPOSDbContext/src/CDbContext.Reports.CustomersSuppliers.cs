/*
 * Builds ledger-based statement and balance reports for customer and supplier accounts and hands
 * them back as DataTables through ref parameters. Each method opens a CDbClient on
 * PrimaryDbSettings and composes SQL text with CCmdBldr or string.Format. Date ranges on
 * LedgerGeneral.CreatedDate become a WHERE fragment through CDFilter.ToDbFilter and
 * BuildWhereClause. The three statement methods also sum Debit and Credit from STARTING_DATE up to
 * one second before the range, and insert that total as a synthetic first row so the report opens
 * with the prior balance. Exceptions are caught and passed to HandleException, whose result
 * becomes the return code; without an exception the code stays Undefined.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.OrderRouting;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;
using _DbContext = ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Customer statement for one account over _FromDate.._ToDate. _MasterDataTable receives
        /// raw ledger rows, and _DetailsDataTable receives the same entries joined to order and
        /// item data. Each table then gets an opening-summary row on top. Both ref tables are
        /// replaced by new query results, not appended to.
        /// </summary>
        public enReturnCode CustomerDetailedStatementReport_Obs(CRequestContext _RequestContext, string _AccountPK, DateTime _FromDate, DateTime _ToDate, ref DataTable _MasterDataTable, ref DataTable _DetailsDataTable)
        {
            // Only the catch block assigns this, so a run without an exception returns Undefined.
            enReturnCode leRetCode = enReturnCode.Undefined;
            // Null becomes empty, and each single quote is doubled so the value stays inside the
            // quoted SQL literal it is spliced into, e.g. a'b becomes a''b.
            string lsAccountPK = (_AccountPK ?? string.Empty).Replace("'", "''");
            // Between filter on LedgerGeneral.CreatedDate whose two Values are read as lower then
            // upper bound; the same filter feeds the master query and both union branches so all
            // three share one range.
            CDFilter loCDFilter = new CDFilter()
            {
                FieldName = string.Format("{0}.{1}", CLedgerGeneral.TABLE_NAME, CLedgerGeneral.FLD_NAME_CreatedDate),
                ContentType = enContentType.TypeDateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            loCDFilter.Values.Add(_FromDate);
            loCDFilter.Values.Add(_ToDate);

            try
            {
                // One client serves all three queries here and is disposed when the using block
                // ends, also when an exception leaves it for the catch below.
                using (CDbClient loDbClient = new CDbClient(PrimaryDbSettings))
                {
                    // Master query: every LedgerGeneral column for the account within the range,
                    // with no ORDER BY, so row order is left to the database.
                    _MasterDataTable = loDbClient.Query(string.Format("SELECT * FROM {0} WHERE {0}.{1}='{2}' AND {3}",
                        CLedgerGeneral.TABLE_NAME,
                        CLedgerGeneral.FLD_NAME_AccountIdFK,
                        lsAccountPK,
                        loDbClient.BuildWhereClause(loCDFilter.ToDbFilter())));

                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        // The union is wrapped in a derived table, closed as tbl further down, so
                        // one ORDER BY sorts the rows of both branches together.
                        loCmdBldr.AppendFormat(@"SELECT * FROM (");
                        // First branch joins ledger entries to sale orders. One ledger entry
                        // yields one row per order item, so Debit and Credit repeat on every item
                        // row and must not be summed from this table. An entry linked to no
                        // restaurant order comes out once here, with null order columns if it has
                        // no sale order either.
                        loCmdBldr.AppendFormat(@"SELECT 
    LedgerGeneral.LedgerIdPK,
    LedgerGeneral.TransactionNumber,
    LedgerGeneral.CreatedDate,
    LedgerGeneral.EntryDescription,
    LedgerGeneral.Credit,
    LedgerGeneral.Debit,
    LedgerGeneral.PaymentMode,
    Accounts.AccountIdPK,
    Accounts.AccountName,
    Accounts.Phone,
    Accounts.City,
    SaleOrders.InvoiceNumber,
    SaleOrders.GrandSubTotal,
    SaleOrders.GrandDiscountAmount,
    SaleOrders.GrandTaxableSubTotal,
    SaleOrders.GrandTaxAmount,
    SaleOrders.GrandExpensesAmount,
    0.0 AS DeliveryCharges,
    SaleOrders.GrandTotal,
    SaleOrderItems.SaleOrderItemIdPK,
    SaleOrderItems.ItemIdFK,
    SaleOrderItems.PricePerUnit,
    SaleOrderItems.PriceDiscountAmount,
    SaleOrderItems.PriceTaxableAmount,
    SaleOrderItems.PriceTaxAmount,
    SaleOrderItems.PriceNetPerUnit,
    SaleOrderItems.QuantitySold,
    SaleOrderItems.ItemSubTotal,
    SaleOrderItems.ItemTotalDiscount,
    SaleOrderItems.ItemTaxableSubTotal,
    SaleOrderItems.ItemTotalTax,
    SaleOrderItems.ItemTotal,
    OrgOffices.OfficeName,
    LSTPaymentModes.PaymentModeName as PaymentMethod,
    Items.ItemName as ItemName
FROM LedgerGeneral
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=LedgerGeneral.OfficeIdFK 
INNER JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=LedgerGeneral.PaymentMode 
INNER JOIN Accounts ON Accounts.AccountIdPK=LedgerGeneral.AccountIdFK
LEFT JOIN SaleOrders ON SaleOrders.SaleOrderIdPK=LedgerGeneral.LedgerGeneralSourceSourceIdFK
LEFT JOIN SaleOrderItems ON SaleOrderItems.SaleOrderIdFK=SaleOrders.SaleOrderIdPK
LEFT JOIN Items ON Items.ItemIdPK=SaleOrderItems.ItemIdFK");
                        // Each SELECT of the union has its own WHERE, so the account and date
                        // conditions are repeated in the second branch.
                        loCmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'",
                            CLedgerGeneral.TABLE_NAME,
                            CLedgerGeneral.FLD_NAME_AccountIdFK,
                            lsAccountPK);

                        loCmdBldr.AppendFormat(" AND {0}", loDbClient.BuildWhereClause(loCDFilter.ToDbFilter()));
                        // Drops entries whose source id matches a restaurant order; those come
                        // only from the second branch, so no entry is listed twice.
                        loCmdBldr.AppendFormat(" AND NOT EXISTS (SELECT 1 FROM RestuOrders WHERE RestuOrders.RestuOrderIdPK=LedgerGeneral.LedgerGeneralSourceSourceIdFK)");
                        // UNION ALL matches columns by position, so both branches keep the same
                        // column order: the first branch supplies 0.0 for DeliveryCharges and the
                        // second renames RestuOrderItemIdPK to SaleOrderItemIdPK.
                        loCmdBldr.AppendFormat(" UNION ALL ");
                        // Restaurant branch. Only ledger rows linked to a restaurant order come out
                        // of this branch. The two branches differ in which order table fills the
                        // order and item columns.
                        loCmdBldr.AppendFormat(@"SELECT 
    LedgerGeneral.LedgerIdPK,
    LedgerGeneral.TransactionNumber,
    LedgerGeneral.CreatedDate,
    LedgerGeneral.EntryDescription,
    LedgerGeneral.Credit,
    LedgerGeneral.Debit,
    LedgerGeneral.PaymentMode,
    Accounts.AccountIdPK,
    Accounts.AccountName,
    Accounts.Phone,
    Accounts.City,
    RestuOrders.InvoiceNumber,
    RestuOrders.GrandSubTotal,
    RestuOrders.GrandDiscountAmount,
    RestuOrders.GrandTaxableSubTotal,
    RestuOrders.GrandTaxAmount,
    RestuOrders.GrandExpensesAmount,
    RestuOrders.DeliveryCharges,
    RestuOrders.GrandTotal,
    RestuOrderItems.RestuOrderItemIdPK AS SaleOrderItemIdPK,
    RestuOrderItems.ItemIdFK,
    RestuOrderItems.PricePerUnit,
    RestuOrderItems.PriceDiscountAmount,
    RestuOrderItems.PriceTaxableAmount,
    RestuOrderItems.PriceTaxAmount,
    RestuOrderItems.PriceNetPerUnit,
    RestuOrderItems.QuantitySold,
    RestuOrderItems.ItemSubTotal,
    RestuOrderItems.ItemTotalDiscount,
    RestuOrderItems.ItemTaxableSubTotal,
    RestuOrderItems.ItemTotalTax,
    RestuOrderItems.ItemTotal,
    OrgOffices.OfficeName,
    LSTPaymentModes.PaymentModeName as PaymentMethod,
    Items.ItemName as ItemName
FROM LedgerGeneral
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=LedgerGeneral.OfficeIdFK 
INNER JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=LedgerGeneral.PaymentMode
INNER JOIN Accounts ON Accounts.AccountIdPK=LedgerGeneral.AccountIdFK
LEFT JOIN RestuOrders ON RestuOrders.RestuOrderIdPK=LedgerGeneral.LedgerGeneralSourceSourceIdFK
LEFT JOIN RestuOrderItems ON RestuOrderItems.RestuOrderIdFK=RestuOrders.RestuOrderIdPK
LEFT JOIN Items ON Items.ItemIdPK=RestuOrderItems.ItemIdFK");
                        // Same account condition as the first branch, repeated because this branch
                        // has its own WHERE.
                        loCmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'",
                            CLedgerGeneral.TABLE_NAME,
                            CLedgerGeneral.FLD_NAME_AccountIdFK,
                            lsAccountPK);

                        loCmdBldr.AppendFormat(" AND {0}", loDbClient.BuildWhereClause(loCDFilter.ToDbFilter()));
                        // The left join would give unmatched entries null order columns; this test
                        // drops them. With the NOT EXISTS above, each entry lands in exactly one
                        // branch, except entries lost to the inner joins on LSTPaymentModes or
                        // Accounts, which appear in neither.
                        loCmdBldr.AppendFormat(" AND RestuOrders.RestuOrderIdPK IS NOT NULL");
                        // Rows with equal CreatedDate, including the item rows of one entry, have
                        // no defined order among themselves.
                        loCmdBldr.AppendFormat(")tbl ORDER BY CreatedDate ASC");
                        _DetailsDataTable = loDbClient.Query(loCmdBldr.Text);
                    }

                    // Opening-balance step: totals of every entry before the range, later shown as
                    // the first row of both tables.
                    using (CCmdBldr loCmdBldr = new CCmdBldr())
                    {
                        // Covers STARTING_DATE up to one second before _FromDate. For example,
                        // _FromDate at 00:00:00 gives an upper bound of 23:59:59 on the previous
                        // day, so an entry stamped exactly at _FromDate is counted in the range
                        // and not here.
                        CDFilter loCDFilter2 = new CDFilter()
                        {
                            FieldName = string.Format("{0}.{1}", CLedgerGeneral.TABLE_NAME, CLedgerGeneral.FLD_NAME_CreatedDate),
                            ContentType = enContentType.TypeDateTime,
                            CLRDataType = typeof(DateTime).ToString(),
                            Operator = "Between"
                        };
                        loCDFilter2.Values.Add(STARTING_DATE);
                        loCDFilter2.Values.Add(_FromDate.AddSeconds(-1));

                        // An aggregate without GROUP BY returns one row even when nothing matches,
                        // with null sums in that case.
                        DataTable loDtTemp = loDbClient.Query(string.Format("SELECT SUM(Debit * 1.000000) AS Debit, SUM(Credit * 1.000000) AS Credit FROM {0} WHERE {0}.{1}='{2}' AND {3}",
                            CLedgerGeneral.TABLE_NAME,
                            CLedgerGeneral.FLD_NAME_AccountIdFK,
                            lsAccountPK,
                            loDbClient.BuildWhereClause(loCDFilter2.ToDbFilter())));

                        // The summary row is built only when the sum query produced a table with a
                        // row.
                        if (loDtTemp?.Rows.Count > 0)
                        {
                            // One id and one timestamp are shared by both synthetic rows, so the
                            // master and detail summaries carry the same LedgerIdPK and
                            // TransactionNumber, as the rows of a real entry do.
                            string lsLedgerIdPK = Guid.NewGuid().ToString();
                            // Stopwatch.GetTimestamp returns the current high-resolution tick
                            // count; it is a number not taken from the ledger.
                            long loTransactionNumber = Stopwatch.GetTimestamp();
                            if (_MasterDataTable != null)
                            {
                                DataRow loDataRow = _MasterDataTable.NewRow();
                                loDataRow[CLedgerGeneral.FLD_NAME_LedgerIdPK] = lsLedgerIdPK;
                                loDataRow["TransactionNumber"] = loTransactionNumber;
                                // Dated at the end of the summed window, one second before the
                                // range, so it is earlier than every row shown.
                                loDataRow[CLedgerGeneral.FLD_NAME_CreatedDate] = _FromDate.AddSeconds(-1);
                                loDataRow[CLedgerGeneral.FLD_NAME_EntryDescription] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                // A null sum, meaning no prior entries, is written as decimal 0 so
                                // the row never carries DBNull in Credit or Debit.
                                loDataRow[CLedgerGeneral.FLD_NAME_Credit] = loDtTemp.Rows[0]["Credit"] != DBNull.Value ? loDtTemp.Rows[0]["Credit"] : (decimal)0.0;
                                loDataRow[CLedgerGeneral.FLD_NAME_Debit] = loDtTemp.Rows[0]["Debit"] != DBNull.Value ? loDtTemp.Rows[0]["Debit"] : (decimal)0.0;
                                loDataRow[CLedgerGeneral.FLD_NAME_AccountIdFK] = _AccountPK;
                                // InsertAt 0 puts the summary first whatever the query order was;
                                // AcceptChanges then marks it unchanged so the table holds no
                                // pending additions.
                                _MasterDataTable.Rows.InsertAt(loDataRow, 0);
                                _MasterDataTable.AcceptChanges();
                            }

                            if (_DetailsDataTable != null)
                            {
                                DataRow loDataRow = _DetailsDataTable.NewRow();
                                loDataRow[CLedgerGeneral.FLD_NAME_LedgerIdPK] = lsLedgerIdPK;
                                loDataRow["TransactionNumber"] = loTransactionNumber;
                                loDataRow[CLedgerGeneral.FLD_NAME_CreatedDate] = _FromDate.AddSeconds(-1);
                                loDataRow[CLedgerGeneral.FLD_NAME_EntryDescription] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                loDataRow[CLedgerGeneral.FLD_NAME_Credit] = loDtTemp.Rows[0]["Credit"] != DBNull.Value ? loDtTemp.Rows[0]["Credit"] : (decimal)0.0;
                                loDataRow[CLedgerGeneral.FLD_NAME_Debit] = loDtTemp.Rows[0]["Debit"] != DBNull.Value ? loDtTemp.Rows[0]["Debit"] : (decimal)0.0;
                                // The details table uses the Accounts column name, so the id goes
                                // to AccountIdPK here, while the master row uses AccountIdFK.
                                loDataRow["AccountIdPK"] = _AccountPK;
                                // Tested before the insert, so Rows[0] is the first real entry;
                                // with no entries, name, phone and city stay DBNull.
                                if (_DetailsDataTable?.Rows.Count > 0)
                                {
                                    loDataRow["AccountName"] = _DetailsDataTable.Rows[0]["AccountName"];
                                    loDataRow["Phone"] = _DetailsDataTable.Rows[0]["Phone"];
                                    loDataRow["City"] = _DetailsDataTable.Rows[0]["City"];
                                }
                                _DetailsDataTable.Rows.InsertAt(loDataRow, 0);
                                _DetailsDataTable.AcceptChanges();
                            }
                        }

                    }
                   
                    
                }
            }
            catch (Exception ex)
            {
                // Tables already assigned before the failure keep their values; only the return
                // code reports the error.
                leRetCode = HandleException(ex, enReturnCode.ExceptionError);
            }
            return leRetCode;
        }
        /// <summary>
        /// One row per account of type 1 with its all-time Debit, Credit and Balance, sorted by
        /// AccountName; no date filter applies.
        /// </summary>
        public enReturnCode CustomersCreditReport(CRequestContext _RequestContext, ref DataTable _DataTable)
        {
            enReturnCode leRetCode = enReturnCode.Undefined;
            using (CDbClient loDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient loDbClient2 = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr loCmdBldr = new CCmdBldr())
                        {
                            // The outer select turns null sums into zeros and leaves out the inner
                            // SerNo column. Accounts with no ledger rows get null sums from the
                            // left join.
                            loCmdBldr.AppendFormat(@"SELECT AccountIdPK, AccountName, CASE WHEN Debit is NULL THEN 0.00000000 ELSE Debit END AS Debit, CASE WHEN Credit is NULL THEN 0.00000000 ELSE Credit END AS Credit, CASE WHEN Balance is NULL THEN 0.00000000 ELSE Balance END AS Balance FROM (");
                            loCmdBldr.AppendFormat(@"SELECT 
	1 as SerNo,
	Accounts.AccountIdPK,
	Accounts.AccountName,
	SUM(LedgerGeneral.Debit * 1.000000) As Debit,
	SUM(LedgerGeneral.Credit * 1.000000) As Credit,
	SUM(LedgerGeneral.Credit * 1.000000) - SUM(LedgerGeneral.Debit * 1.000000) as Balance
FROM Accounts 
LEFT JOIN LedgerGeneral ON LedgerGeneral.AccountIdFK=Accounts.AccountIdPK");
                            // Keeps accounts with AccountTypeIdFK 1 and leaves out one fixed
                            // account id. The LEFT JOIN keeps accounts with no entries. Balance is
                            // Credit minus Debit, e.g. credit 500 and debit 200 give 300.
                            loCmdBldr.AppendFormat(" WHERE {0}.{1}=1 AND {0}.{2} <> '10000000-1000-2000-1000-000000000109'",
                                CAccount.TABLE_NAME,
                                CAccount.FLD_NAME_AccountTypeIdFK,
                                CAccount.FLD_NAME_AccountIdPK);
                            // Grouping by both id and name makes one row per account and lets
                            // AccountName be selected next to the sums.
                            loCmdBldr.AppendFormat(" GROUP BY {0}.{1}, {0}.{2}",
                                CAccount.TABLE_NAME,
                                CAccount.FLD_NAME_AccountIdPK,
                                CAccount.FLD_NAME_AccountName);
                            // Sorting happens outside the derived table.
                            loCmdBldr.AppendFormat(") tmpTbl ORDER BY {0}",
                                CAccount.FLD_NAME_AccountName);

                            // The whole table is replaced by this result; on an exception it keeps
                            // what the caller passed in.
                            _DataTable = loDbClient2.Query(loCmdBldr.Text);
                        }

                    }
                }
                catch (Exception ex)
                {
                    // The error code from HandleException is returned, and _DataTable is left
                    // untouched.
                    leRetCode = HandleException(ex, enReturnCode.ExceptionError);
                }
            }
            return leRetCode;
        }



        /// <summary>
        /// Supplier statement as a single flat table: ledger rows in the range, preceded by an
        /// opening-summary row. The two phases, opening totals then range rows, each open their own
        /// client and have their own try/catch, so a failure in the first does not stop the second.
        /// </summary>
        public enReturnCode SupplierStatementReport(CRequestContext _RequestContext, string _AccountPK, DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            enReturnCode leRetCode = enReturnCode.Undefined;
            // Filled by the first phase; if that phase throws, it stays null and the second phase
            // skips the summary row.
            DataTable loDtTemp = null;
            string lsAccountPK = (_AccountPK ?? string.Empty).Replace("'", "''");

            // Opening window from STARTING_DATE to one second before _FromDate, the same window
            // the detailed statements use.
            CDFilter loCDFilter = new CDFilter()
            {
                FieldName = string.Format("{0}.{1}", CLedgerGeneral.TABLE_NAME, CLedgerGeneral.FLD_NAME_CreatedDate),
                ContentType = enContentType.TypeDateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            loCDFilter.Values.Add(STARTING_DATE);
            loCDFilter.Values.Add(_FromDate.AddSeconds(-1));
            using (CDbClient loDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient loDbClient2 = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr loCmdBldr = new CCmdBldr())
                        {
                            loCmdBldr.AppendFormat(@"SELECT
    SUM(LedgerGeneral.Debit * 1.000000) AS Debit,
    SUM(LedgerGeneral.Credit * 1.000000) AS Credit
FROM LedgerGeneral ");

                            // Date condition first, then the account; the outcome matches the
                            // other methods, which place the account first.
                            loCmdBldr.AppendFormat(" WHERE {0}", loDbClient2.BuildWhereClause(loCDFilter.ToDbFilter()));
                            loCmdBldr.AppendFormat(" AND {0}.{1}='{2}'",
                                CLedgerGeneral.TABLE_NAME,
                                CLedgerGeneral.FLD_NAME_AccountIdFK,
                                lsAccountPK);
                            // One row of sums, null when the account had no earlier entries.
                            loDtTemp = loDbClient2.Query(loCmdBldr.Text);
                        }

                    }
                }
                catch (Exception ex)
                {
                    // This code is kept as the result unless the second phase also fails and
                    // overwrites it.
                    leRetCode = HandleException(ex, enReturnCode.ExceptionError);
                }
            }


            // A new filter object for the report range; the first one stays bound to the opening
            // window.
            loCDFilter = new CDFilter()
            {
                FieldName = string.Format("{0}.{1}", CLedgerGeneral.TABLE_NAME, CLedgerGeneral.FLD_NAME_CreatedDate),
                ContentType = enContentType.TypeDateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            loCDFilter.Values.Add(_FromDate);
            loCDFilter.Values.Add(_ToDate);
            // Second phase: the ledger rows of the range, with the summary row placed on top.
            using (CDbClient loDbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient loDbClient2 = new CDbClient(PrimaryDbSettings))
                    {
                        using (CCmdBldr loCmdBldr = new CCmdBldr())
                        {
                            // These are LEFT JOINs, so entries with no office or payment-mode
                            // match are kept, unlike the inner join on LSTPaymentModes in the
                            // detailed reports. The unqualified AccountIdPK = AccountIdFK needs
                            // each name to exist in only one joined table.
                            loCmdBldr.AppendFormat(@"SELECT 
    LedgerGeneral.CreatedDate,
    LedgerGeneral.EntryDescription,
    LedgerGeneral.Credit,
    LedgerGeneral.Debit,
    Accounts.AccountIdPK,
    Accounts.AccountName,
    Accounts.Phone,
    Accounts.City,
    LedgerGeneral.PaymentMode,
    LSTPaymentModes.PaymentModeName as PaymentMethod,
    OrgOffices.OfficeName
FROM LedgerGeneral 
LEFT JOIN Accounts ON AccountIdPK = AccountIdFK 
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=LedgerGeneral.OfficeIdFK 
LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=LedgerGeneral.PaymentMode");
                            loCmdBldr.AppendFormat(" WHERE {0}", loDbClient2.BuildWhereClause(loCDFilter.ToDbFilter()));
                            // Filters on Accounts.AccountIdPK, not on the ledger foreign key. An
                            // entry whose account row is missing gets null there and fails this
                            // test, so only entries with an existing account appear.
                            loCmdBldr.AppendFormat(" AND {0}.{1}='{2}'",
                                CAccount.TABLE_NAME,
                                CAccount.FLD_NAME_AccountIdPK,
                                lsAccountPK);
                            loCmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC ",
                                CLedgerGeneral.TABLE_NAME,
                                CLedgerGeneral.FLD_NAME_CreatedDate);

                            // Replaces _DataTable; if this throws, the caller's table is left as
                            // passed.
                            _DataTable = loDbClient2.Query(loCmdBldr.Text);

                            // Skipped when either phase failed or the sum query returned no row.
                            if (loDtTemp?.Rows.Count > 0 && _DataTable != null)
                            {
                                // Only columns this query selects are set; this table has no
                                // LedgerIdPK or TransactionNumber column.
                                DataRow loDataRow = _DataTable.NewRow();
                                loDataRow[CLedgerGeneral.FLD_NAME_CreatedDate] = _FromDate.AddSeconds(-1);
                                loDataRow[CLedgerGeneral.FLD_NAME_EntryDescription] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                // Null sums, meaning no earlier entries, become decimal 0.
                                loDataRow[CLedgerGeneral.FLD_NAME_Credit] = loDtTemp.Rows[0]["Credit"] != DBNull.Value ? loDtTemp.Rows[0]["Credit"] : (decimal)0.0;
                                loDataRow[CLedgerGeneral.FLD_NAME_Debit] = loDtTemp.Rows[0]["Debit"] != DBNull.Value ? loDtTemp.Rows[0]["Debit"] : (decimal)0.0;
                                loDataRow["AccountIdPK"] = _AccountPK;
                                // Tested before the insert, so Rows[0] is the first real entry;
                                // with an empty range, name, phone and city stay DBNull.
                                if (_DataTable.Rows.Count > 0)
                                {
                                    loDataRow["AccountName"] = _DataTable.Rows[0]["AccountName"];
                                    loDataRow["Phone"] = _DataTable.Rows[0]["Phone"];
                                    loDataRow["City"] = _DataTable.Rows[0]["City"];
                                }
                                // InsertAt 0 places the summary ahead of the date-sorted rows, and
                                // AcceptChanges clears its added state.
                                _DataTable.Rows.InsertAt(loDataRow, 0);
                                _DataTable.AcceptChanges();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // This overwrites any code set by the first phase.
                    leRetCode = HandleException(ex, enReturnCode.ExceptionError);
                }

            }



            return leRetCode;
        }



        /// <summary>
        /// Supplier detailed statement: the master table holds raw ledger rows for the range, and
        /// the details table holds those entries joined to purchase orders and their items. Both
        /// tables get the same opening-summary row as the customer version.
        /// </summary>
        public enReturnCode SupplierDetailedStatementReport(CRequestContext _RequestContext, string _AccountPK, DateTime _FromDate, DateTime _ToDate, ref DataTable _MasterDataTable, ref DataTable _DetailsDataTable)
        {
            enReturnCode leRetCode = enReturnCode.Undefined;
            // Null becomes empty, and single quotes are doubled before the value goes inside
            // quoted literals.
            string lsAccountPK = (_AccountPK ?? string.Empty).Replace("'", "''");
            CDFilter loCDFilter = new CDFilter()
            {
                FieldName = string.Format("{0}.{1}", CLedgerGeneral.TABLE_NAME, CLedgerGeneral.FLD_NAME_CreatedDate),
                ContentType = enContentType.TypeDateTime,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            loCDFilter.Values.Add(_FromDate);
            loCDFilter.Values.Add(_ToDate);

            try
            {
                using (CDbClient loDbClient = new CDbClient(PrimaryDbSettings))
                {
                    {

                        // SerNo is a constant column. Ordering by CreatedDate then LedgerIdPK
                        // gives entries with the same timestamp a fixed order.
                        _MasterDataTable = loDbClient.Query(string.Format("SELECT 1 AS SerNo,{0}.* FROM {0} WHERE {0}.{1}='{2}' AND {3} ORDER BY {0}.{4},{0}.{5}",
                            CLedgerGeneral.TABLE_NAME,
                            CLedgerGeneral.FLD_NAME_AccountIdFK,
                            lsAccountPK,
                            loDbClient.BuildWhereClause(loCDFilter.ToDbFilter()),
                            CLedgerGeneral.FLD_NAME_CreatedDate,
                            CLedgerGeneral.FLD_NAME_LedgerIdPK));

                        // The INNER JOINs keep only entries whose source id matches a purchase
                        // order with at least one item, one row per item. Debit and Credit repeat
                        // on every item row of an entry.
                        using (CCmdBldr loCmdBldr = new CCmdBldr())
                        {
                            loCmdBldr.AppendFormat(@"SELECT 
    LedgerGeneral.LedgerIdPK,
    LedgerGeneral.TransactionNumber,
    LedgerGeneral.CreatedDate,
    LedgerGeneral.EntryDescription,
    LedgerGeneral.Debit,
    LedgerGeneral.Credit,
    Accounts.AccountIdPK,
    Accounts.AccountName,
    Accounts.Phone,
    Accounts.City,
    LedgerGeneral.PaymentMode,
    PurchaseOrders.PurchaseOrderNumber,
    PurchaseOrders.ReferenceNumber,
    PurchaseOrders.GrandSubTotal,
    PurchaseOrders.GrandDiscountAmount,
    PurchaseOrders.GrandTaxableSubTotal,
    PurchaseOrders.GrandTaxAmount,
    PurchaseOrders.GrandExpensesAmount,
    PurchaseOrders.GrandTotal,
    PurchaseOrderItems.PurchaseOrderItemIdPK,
    PurchaseOrderItems.ItemName,
    PurchaseOrderItems.PricePerUnit,
    PurchaseOrderItems.PriceDiscountAmount,
    PurchaseOrderItems.PriceTaxableAmount,
    PurchaseOrderItems.PriceTaxAmount,
    PurchaseOrderItems.PriceNetPerUnit,
    PurchaseOrderItems.PurchasedQuantity,
    PurchaseOrderItems.ItemSubTotal,
    PurchaseOrderItems.ItemTotalDiscount,
    PurchaseOrderItems.ItemTaxableSubTotal,
    PurchaseOrderItems.ItemTotalTax,
    PurchaseOrderItems.ItemTotal,
    OrgOffices.OfficeName,
    LSTPaymentModes.PaymentModeName as PaymentMethod
FROM LedgerGeneral 
LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=LedgerGeneral.OfficeIdFK 
INNER JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=LedgerGeneral.PaymentMode 
INNER JOIN Accounts ON Accounts.AccountIdPK=LedgerGeneral.AccountIdFK 
INNER JOIN PurchaseOrders ON PurchaseOrders.PurchaseOrderIdPK=LedgerGeneral.LedgerGeneralSourceSourceIdFK
INNER JOIN PurchaseOrderItems ON PurchaseOrderItems.PurchaseOrderIdFK=PurchaseOrders.PurchaseOrderIdPK");
                            loCmdBldr.AppendFormat(" WHERE {0}.{1}='{2}'",
                                CLedgerGeneral.TABLE_NAME,
                                CLedgerGeneral.FLD_NAME_AccountIdFK,
                                lsAccountPK);
                            // The date range is enforced only inside this subquery, which also
                            // drops entries with a null source id. Every id it returns already
                            // belongs to the account, so the outer account test does not narrow it
                            // further.
                            loCmdBldr.AppendFormat(" AND LedgerGeneral.LedgerIdPK IN({0})",
                                string.Format("SELECT LedgerGeneral.LedgerIdPK FROM {0} WHERE {0}.{1}='{2}' AND {3} AND LedgerGeneral.LedgerGeneralSourceSourceIdFK IS NOT NULL",
                                CLedgerGeneral.TABLE_NAME,
                                CLedgerGeneral.FLD_NAME_AccountIdFK,
                                lsAccountPK,
                                loDbClient.BuildWhereClause(loCDFilter.ToDbFilter())));

                            // Sorted by CreatedDate alone, so the item rows of one entry, or
                            // entries with the same timestamp, have no fixed order.
                            loCmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC ",
                                CLedgerGeneral.TABLE_NAME,
                                CLedgerGeneral.FLD_NAME_CreatedDate);

                            _DetailsDataTable = loDbClient.Query(loCmdBldr.Text);
                        }

                        // Opening totals, computed as in the customer detailed statement, before
                        // the range.
                        using (CCmdBldr loCmdBldr = new CCmdBldr())
                        {
                            CDFilter loCDFilter2 = new CDFilter()
                            {
                                FieldName = string.Format("{0}.{1}", CLedgerGeneral.TABLE_NAME, CLedgerGeneral.FLD_NAME_CreatedDate),
                                ContentType = enContentType.TypeDateTime,
                                CLRDataType = typeof(DateTime).ToString(),
                                Operator = "Between"
                            };
                            // STARTING_DATE is the lower bound, and the upper bound is one second
                            // before _FromDate, so no entry is counted both here and in the range.
                            loCDFilter2.Values.Add(STARTING_DATE);
                            loCDFilter2.Values.Add(_FromDate.AddSeconds(-1));

                            // Returns one row even with no matching entries, then with null sums.
                            DataTable loDtTemp = loDbClient.Query(string.Format("SELECT SUM(Debit * 1.000000) AS Debit, SUM(Credit * 1.000000) AS Credit FROM {0} WHERE {0}.{1}='{2}' AND {3}",
                            CLedgerGeneral.TABLE_NAME,
                            CLedgerGeneral.FLD_NAME_AccountIdFK,
                            lsAccountPK,
                            loDbClient.BuildWhereClause(loCDFilter2.ToDbFilter())));

                            // The summary row is built only when the sum query returned a table
                            // with a row.
                            if (loDtTemp?.Rows.Count > 0)
                            {
                                // A single id and timestamp for both synthetic rows, so the master
                                // and detail summaries share a key like a real entry.
                                string lsLedgerIdPK = Guid.NewGuid().ToString();
                                long loTransactionNumber = Stopwatch.GetTimestamp();
                                if (_MasterDataTable != null)
                                {
                                    DataRow loDataRow = _MasterDataTable.NewRow();
                                    loDataRow[CLedgerGeneral.FLD_NAME_LedgerIdPK] = lsLedgerIdPK;
                                    loDataRow["TransactionNumber"] = loTransactionNumber;
                                    // One second before the range, so the summary is dated earlier
                                    // than every row shown.
                                    loDataRow[CLedgerGeneral.FLD_NAME_CreatedDate] = _FromDate.AddSeconds(-1);
                                    loDataRow[CLedgerGeneral.FLD_NAME_EntryDescription] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                    loDataRow[CLedgerGeneral.FLD_NAME_Credit] = loDtTemp.Rows[0]["Credit"] != DBNull.Value ? loDtTemp.Rows[0]["Credit"] : (decimal)0.0;
                                    loDataRow[CLedgerGeneral.FLD_NAME_Debit] = loDtTemp.Rows[0]["Debit"] != DBNull.Value ? loDtTemp.Rows[0]["Debit"] : (decimal)0.0;
                                    // The master row uses the ledger's own column name; the
                                    // details row below uses AccountIdPK from Accounts.
                                    loDataRow[CLedgerGeneral.FLD_NAME_AccountIdFK] = _AccountPK;
                                    // InsertAt 0 puts the summary first despite the ORDER BY, and
                                    // AcceptChanges marks it unchanged.
                                    _MasterDataTable.Rows.InsertAt(loDataRow, 0);
                                    _MasterDataTable.AcceptChanges();
                                }

                                if (_DetailsDataTable != null)
                                {
                                    DataRow loDataRow = _DetailsDataTable.NewRow();
                                    loDataRow[CLedgerGeneral.FLD_NAME_LedgerIdPK] = lsLedgerIdPK;
                                    loDataRow["TransactionNumber"] = loTransactionNumber;
                                    loDataRow[CLedgerGeneral.FLD_NAME_CreatedDate] = _FromDate.AddSeconds(-1);
                                    loDataRow[CLedgerGeneral.FLD_NAME_EntryDescription] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                    loDataRow[CLedgerGeneral.FLD_NAME_Credit] = loDtTemp.Rows[0]["Credit"] != DBNull.Value ? loDtTemp.Rows[0]["Credit"] : (decimal)0.0;
                                    loDataRow[CLedgerGeneral.FLD_NAME_Debit] = loDtTemp.Rows[0]["Debit"] != DBNull.Value ? loDtTemp.Rows[0]["Debit"] : (decimal)0.0;
                                    loDataRow["AccountIdPK"] = _AccountPK;
                                    // Tested before the insert, so Rows[0] is the first real
                                    // detail row; when no entry joins to a purchase order, name,
                                    // phone and city stay DBNull.
                                    if (_DetailsDataTable?.Rows.Count > 0)
                                    {
                                        loDataRow["AccountName"] = _DetailsDataTable.Rows[0]["AccountName"];
                                        loDataRow["Phone"] = _DetailsDataTable.Rows[0]["Phone"];
                                        loDataRow["City"] = _DetailsDataTable.Rows[0]["City"];
                                    }
                                    _DetailsDataTable.Rows.InsertAt(loDataRow, 0);
                                    _DetailsDataTable.AcceptChanges();
                                }
                            }

                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Tables assigned before the failure keep their values; the error is reported only
                // through the return code.
                leRetCode = HandleException(ex, enReturnCode.ExceptionError);
            }
            return leRetCode;
        }
    }
}

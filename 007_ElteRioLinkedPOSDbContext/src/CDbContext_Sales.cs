/*
 * Builds customer account statements from the general ledger as DataTables for reports. Both
 * methods take an account key and a date range, read the ledger entries inside the range, and
 * separately total debits and credits from STARTING_DATE to one second before the range. That
 * total is inserted as a synthetic first row dated just before the range. The plain statement
 * joins account, office and payment-mode names onto each entry; the detailed one returns the raw
 * ledger rows plus a second table that expands each entry into the items of its sale or restu
 * order. Results come back through ref parameters, and caught exceptions go to HandleException,
 * whose result becomes the return code.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Fills _DataTable with the account's ledger entries between _FromDate and _ToDate in
        /// ascending CreatedDate order, preceded by one summary row holding all earlier debits and
        /// credits. The two queries run in separate try blocks, so a failure in the balance query
        /// does not stop the entry query. _RequestContext is not read here.
        /// </summary>
        public enReturnCode CustomerStatementReport(CRequestContext _RequestContext, String _AccountPK
          , DateTime _FromDate, DateTime _ToDate, ref DataTable _DataTable)
        {
            // Only the catch blocks assign this. If the first query fails and the second succeeds,
            // the method still returns the first failure's code. If both fail, the second code
            // replaces the first.
            enReturnCode enReturnCode = enReturnCode.Success;
            // Stays null if the balance query throws, which later suppresses the summary row.
            DataTable _PreviousBalanceDataTable = null;
            // Doubles each single quote so the key can sit inside the quoted SQL literals built
            // below; for example O'Neil becomes O''Neil. A null key stays null.
            var l_AccountPKSql = _AccountPK?.Replace("'", "''");
            var l_Filters = new List<CDFilter>();
            // Date filter for the opening balance. The db client turns it into a WHERE condition
            // on LedgerGeneral.CreatedDate.
            var l_DFilter = new CDFilter()
            {
                FieldName = string.Format("{0}.{1}", "LedgerGeneral", "CreatedDate"),
                ContentType = enContentType.DateRange,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            l_DFilter.Values.Add(CDbContext.STARTING_DATE);
            // The balance range ends one second before _FromDate, where the statement range
            // starts, so the two ranges do not meet at the same instant. If _FromDate is midnight,
            // the balance covers entries up to 23:59:59 of the previous day.
            l_DFilter.Values.Add(_FromDate.AddSeconds(-1));
            using (var l_DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    {

                        using (var l_DbClient1 = new CDbClient(CDbContext.PrimaryDbSettings))
                        {
                            using (var l_DbQryBldr1 = new CCmdBldr())
                            {
                                // An aggregate without GROUP BY returns exactly one row even when
                                // nothing matches; the sums are then DBNull, which the summary row
                                // handles below.
                                l_DbQryBldr1.AppendFormat("SELECT\r\n" +
                                  "    SUM(LedgerGeneral.Debit * 1.000000) AS Debit,\r\n" +
                                  "    SUM(LedgerGeneral.Credit * 1.000000) AS Credit\r\n" +
                                  "FROM LedgerGeneral ");
                                l_DbQryBldr1.AppendFormat(" WHERE {0}", l_DbClient1.BuildWhereClause(CDbContextUtility.ToDbFilter(l_DFilter)));
                                // Restricts the totals to the one account, using the quote-doubled
                                // key.
                                l_DbQryBldr1.AppendFormat(" AND {0}.{1}='{2}'", "LedgerGeneral", "AccountIdFK", l_AccountPKSql);
                                // The result is kept only for building the summary row after the
                                // second query.
                                _PreviousBalanceDataTable = l_DbClient1.Query(l_DbQryBldr1.Text);
                            }
                        }
                    }
                }
                catch (Exception l_Excep)
                {
                    // The exception is converted instead of propagated, and execution continues to
                    // the entry query with the balance table still null.
                    enReturnCode = HandleException(l_Excep, enReturnCode.DBError);
                }
            }

            l_Filters = new List<CDFilter>();
            l_DFilter = new CDFilter()
            {
                FieldName = string.Format("{0}.{1}", "LedgerGeneral", "CreatedDate"),
                ContentType = enContentType.DateRange,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            // Unlike the balance range, this range starts exactly at _FromDate and runs to
            // _ToDate.
            l_DFilter.Values.Add(_FromDate);
            l_DFilter.Values.Add(_ToDate);
            using (var l_DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {
                    {

                        using (var l_DbClient1 = new CDbClient(CDbContext.PrimaryDbSettings))
                        {
                            using (var l_DbQryBldr1 = new CCmdBldr())
                            {
                                // LEFT JOINs add the account, office and payment-mode name to each
                                // entry. The PaymentMode code is kept alongside its name,
                                // PaymentMethod.
                                l_DbQryBldr1.AppendFormat("SELECT \r\n" +
                                                  "    LedgerGeneral.CreatedDate,\r\n" +
                                                  "    LedgerGeneral.EntryDescription,\r\n" +
                                                  "    LedgerGeneral.Credit,\r\n" +
                                                  "    LedgerGeneral.Debit,\r\n" +
                                                  "    Accounts.AccountIdPK,\r\n" +
                                                  "    Accounts.AccountName,\r\n" +
                                                  "    Accounts.Phone,\r\n" +
                                                  "    Accounts.City,\r\n" +
                                                  "    LedgerGeneral.PaymentMode,\r\n" +
                                                  "    LSTPaymentModes.PaymentModeName as PaymentMethod,\r\n" +
                                                  "    OrgOffices.OfficeName\r\n" +
                                                  "FROM LedgerGeneral \r\n" +
                                                  "LEFT JOIN Accounts ON AccountIdPK = AccountIdFK \r\n" +
                                                  "LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=LedgerGeneral.OfficeIdFK \r\n" +
                                                  "LEFT JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=LedgerGeneral.PaymentMode");
                                l_DbQryBldr1.AppendFormat(" WHERE {0}", l_DbClient1.BuildWhereClause(CDbContextUtility.ToDbFilter(l_DFilter)));
                                // Filtering on Accounts.AccountIdPK rather than on the ledger's
                                // foreign key also drops entries that have no matching account
                                // row, despite the LEFT JOIN.
                                l_DbQryBldr1.AppendFormat(" AND {0}.{1}='{2}'", "Accounts", "AccountIdPK", l_AccountPKSql);
                                // Ascending date order lets the summary row, dated before the
                                // range, sit at index 0 in date order.
                                l_DbQryBldr1.AppendFormat(" ORDER BY {0}.{1} ASC ", "LedgerGeneral", "CreatedDate");
                                _DataTable = l_DbClient1.Query(l_DbQryBldr1.Text);
                                // Because the aggregate always yields one row, this holds whenever
                                // both queries succeeded. The account then gets a summary row even
                                // if it had no earlier entries, with zero totals.
                                if (_PreviousBalanceDataTable?.Rows.Count > 0 && _DataTable != null)
                                {
                                    var l_Row = _DataTable.NewRow();
                                    // Dated one second before the range so it sorts ahead of every
                                    // entry in the range.
                                    l_Row["CreatedDate"] = _FromDate.AddSeconds(-1);
                                    // The label is looked up by name, with the English text passed
                                    // as the second argument.
                                    l_Row["EntryDescription"] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                    // SUM returns DBNull when no earlier entries exist, so 0.0m is
                                    // used instead. For example, earlier debits of 500 and credits
                                    // of 320 give Debit 500 and Credit 320 here.
                                    l_Row["Credit"] = _PreviousBalanceDataTable.Rows[0]["Credit"] != DBNull.Value ? _PreviousBalanceDataTable.Rows[0]["Credit"] : 0.0m;
                                    l_Row["Debit"] = _PreviousBalanceDataTable.Rows[0]["Debit"] != DBNull.Value ? _PreviousBalanceDataTable.Rows[0]["Debit"] : 0.0m;
                                    l_Row["AccountIdPK"] = _AccountPK;
                                    // Account details can only be copied from an existing entry.
                                    // With an empty range they stay DBNull and only AccountIdPK
                                    // identifies the account.
                                    if (_DataTable.Rows.Count > 0)
                                    {
                                        l_Row["AccountName"] = _DataTable.Rows[0]["AccountName"];
                                        l_Row["Phone"] = _DataTable.Rows[0]["Phone"];
                                        l_Row["City"] = _DataTable.Rows[0]["City"];
                                    }
                                    // Inserting at 0 instead of adding keeps the summary above the
                                    // date-sorted entries.
                                    _DataTable.Rows.InsertAt(l_Row, 0);
                                    // Marks the inserted row unchanged, so the table carries no
                                    // pending Added state.
                                    _DataTable.AcceptChanges();
                                }
                            }
                        }
                    }
                }
                catch (Exception l_Excep)
                {
                    // Overwrites any code set by the balance query's catch block.
                    enReturnCode = HandleException(l_Excep, enReturnCode.DBError);
                }
            }

            return enReturnCode;
        }

        /// <summary>
        /// Fills two tables for the account between _FromDate and _ToDate. _MasterDataTable holds
        /// the raw ledger rows. _DetailsDataTable expands each invoiced entry into one row per
        /// order item, from either SaleOrders or RestuOrders. Both get a matching summary row at
        /// index 0. One try covers all three queries, so a failure skips every later step. Tables
        /// already assigned before the failure keep their values.
        /// </summary>
        public enReturnCode CustomerDetailedStatementReport(CRequestContext _RequestContext, String _AccountPK
          , DateTime _FromDate, DateTime _ToDate, ref DataTable _MasterDataTable, ref DataTable _DetailsDataTable)
        {
            // Changed only by the single catch block.
            enReturnCode enReturnCode = enReturnCode.Success;
            var l_AccountPKSql = _AccountPK?.Replace("'", "''");

            // Reused later as the opening-balance filter with different bounds.
            var l_Filters = new List<CDFilter>();
            var l_DFilter = new CDFilter()
            {
                FieldName = string.Format("{0}.{1}", "LedgerGeneral", "CreatedDate"),
                ContentType = enContentType.DateRange,
                CLRDataType = typeof(DateTime).ToString(),
                Operator = "Between"
            };
            l_DFilter.Values.Add(_FromDate);
            l_DFilter.Values.Add(_ToDate);
            try
            {
                using (var l_DbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    // Selects every LedgerGeneral column for the account in range, with a constant
                    // SerNo of 1 on every row. Ordering by CreatedDate then LedgerIdPK keeps
                    // entries that share a timestamp in a stable order.
                    _MasterDataTable = l_DbClient.Query(string.Format("SELECT 1 AS SerNo,{0}.* FROM {0} WHERE {0}.{1}='{2}' AND {3} ORDER BY {0}.{4},{0}.{5}"
                      , "LedgerGeneral"
                      , "AccountIdFK", l_AccountPKSql
                      , l_DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(l_DFilter))
                      , "CreatedDate"
                      , "LedgerIdPK"));
                    using (var l_DbQryBldr1 = new CCmdBldr())
                    {
                        // The union is wrapped in a derived table so the final ORDER BY applies to
                        // the combined rows.
                        l_DbQryBldr1.AppendFormat("SELECT * FROM (");
                        // First branch: ledger entries whose source is a sale order. Grand totals
                        // repeat on every item row of an order. DeliveryCharges is a constant 0.0
                        // so this branch's column list lines up with the restu branch.
                        l_DbQryBldr1.AppendFormat("SELECT \r\n" +
                                          "    LedgerGeneral.LedgerIdPK,\r\n" +
                                          "    LedgerGeneral.TransactionNumber,\r\n" +
                                          "    LedgerGeneral.CreatedDate,\r\n" +
                                          "    LedgerGeneral.EntryDescription,\r\n" +
                                          "    LedgerGeneral.Credit,\r\n" +
                                          "    LedgerGeneral.Debit,\r\n" +
                                          "    LedgerGeneral.PaymentMode,\r\n" +
                                          "    Accounts.AccountIdPK,\r\n" +
                                          "    Accounts.AccountName,\r\n" +
                                          "    Accounts.Phone,\r\n" +
                                          "    Accounts.City,\r\n" +
                                          "    SaleOrders.InvoiceNumber,\r\n" +
                                          "    SaleOrders.GrandSubTotal,\r\n" +
                                          "    SaleOrders.GrandDiscountAmount,\r\n" +
                                          "    SaleOrders.GrandTaxableSubTotal,\r\n" +
                                          "    SaleOrders.GrandTaxAmount,\r\n" +
                                          "    SaleOrders.GrandExpensesAmount,\r\n" +
                                          "    0.0 AS DeliveryCharges,\r\n" +
                                          "    SaleOrders.GrandTotal,\r\n" +
                                          "    SaleOrderItems.SaleOrderItemIdPK,\r\n" +
                                          "    SaleOrderItems.ItemIdFK,\r\n" +
                                          "    SaleOrderItems.PricePerUnit,\r\n" +
                                          "    SaleOrderItems.PriceDiscountAmount,\r\n" +
                                          "    SaleOrderItems.PriceTaxableAmount,\r\n" +
                                          "    SaleOrderItems.PriceTaxAmount,\r\n" +
                                          "    SaleOrderItems.PriceNetPerUnit,\r\n" +
                                          "    SaleOrderItems.QuantitySold,\r\n" +
                                          "    SaleOrderItems.ItemSubTotal,\r\n" +
                                          "    SaleOrderItems.ItemTotalDiscount,\r\n" +
                                          "    SaleOrderItems.ItemTaxableSubTotal,\r\n" +
                                          "    SaleOrderItems.ItemTotalTax,\r\n" +
                                          "    SaleOrderItems.ItemTotal,\r\n" +
                                          "    OrgOffices.OfficeName,\r\n" +
                                          "    LSTPaymentModes.PaymentModeName as PaymentMethod,\r\n" +
                                          "    Items.ItemName\r\n" +
                                          "FROM LedgerGeneral\r\n" +
                                          "LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=LedgerGeneral.OfficeIdFK \r\n" +
                                          "INNER JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=LedgerGeneral.PaymentMode \r\n" +
                                          "INNER JOIN Accounts ON Accounts.AccountIdPK=LedgerGeneral.AccountIdFK\r\n" +
                                          "LEFT JOIN SaleOrders ON SaleOrders.SaleOrderIdPK=LedgerGeneral.LedgerGeneralSourceSourceIdFK\r\n" +
                                          "LEFT JOIN SaleOrderItems ON SaleOrderItems.SaleOrderIdFK=SaleOrders.SaleOrderIdPK\r\n" +
                                          "LEFT JOIN Items ON Items.ItemIdPK=SaleOrderItems.ItemIdFK");
                        l_DbQryBldr1.AppendFormat(" WHERE {0}.{1}='{2}'", "LedgerGeneral", "AccountIdFK", l_AccountPKSql);
                        // Inside the subquery, LedgerGeneral is the subquery's own table, but
                        // SaleOrders resolves to the outer query's join. An entry is kept only if
                        // it falls in the date range, has a source id, and joined a sale order
                        // with an invoice number.
                        l_DbQryBldr1.AppendFormat(" AND LedgerGeneral.LedgerIdPK IN({0})", string.Format("SELECT LedgerIdPK FROM {0} WHERE {0}.{1}='{2}' AND {3} AND LedgerGeneral.LedgerGeneralSourceSourceIdFK IS NOT NULL AND SaleOrders.InvoiceNumber IS NOT NULL"
                                              , "LedgerGeneral", "AccountIdFK", l_AccountPKSql
                                              , l_DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(l_DFilter))));

                        // UNION ALL keeps duplicates, so an entry whose source id matched both
                        // order kinds appears in both branches.
                        l_DbQryBldr1.AppendFormat(" UNION ALL ");
                        // Second branch: the same columns built from RestuOrders and
                        // RestuOrderItems. RestuOrderItemIdPK is aliased to SaleOrderItemIdPK; the
                        // union takes its column names from the first branch anyway.
                        l_DbQryBldr1.AppendFormat("SELECT \r\n" +
                                          "    LedgerGeneral.LedgerIdPK,\r\n" +
                                          "    LedgerGeneral.TransactionNumber,\r\n" +
                                          "    LedgerGeneral.CreatedDate,\r\n" +
                                          "    LedgerGeneral.EntryDescription,\r\n" +
                                          "    LedgerGeneral.Credit,\r\n" +
                                          "    LedgerGeneral.Debit,\r\n" +
                                          "    LedgerGeneral.PaymentMode,\r\n" +
                                          "    Accounts.AccountIdPK,\r\n" +
                                          "    Accounts.AccountName,\r\n" +
                                          "    Accounts.Phone,\r\n" +
                                          "    Accounts.City,\r\n" +
                                          "    RestuOrders.InvoiceNumber,\r\n" +
                                          "    RestuOrders.GrandSubTotal,\r\n" +
                                          "    RestuOrders.GrandDiscountAmount,\r\n" +
                                          "    RestuOrders.GrandTaxableSubTotal,\r\n" +
                                          "    RestuOrders.GrandTaxAmount,\r\n" +
                                          "    RestuOrders.GrandExpensesAmount,\r\n" +
                                          "    RestuOrders.DeliveryCharges,\r\n" +
                                          "    RestuOrders.GrandTotal,\r\n" +
                                          "    RestuOrderItems.RestuOrderItemIdPK AS SaleOrderItemIdPK,\r\n" +
                                          "    RestuOrderItems.ItemIdFK,\r\n" +
                                          "    RestuOrderItems.PricePerUnit,\r\n" +
                                          "    RestuOrderItems.PriceDiscountAmount,\r\n" +
                                          "    RestuOrderItems.PriceTaxableAmount,\r\n" +
                                          "    RestuOrderItems.PriceTaxAmount,\r\n" +
                                          "    RestuOrderItems.PriceNetPerUnit,\r\n" +
                                          "    RestuOrderItems.QuantitySold,\r\n" +
                                          "    RestuOrderItems.ItemSubTotal,\r\n" +
                                          "    RestuOrderItems.ItemTotalDiscount,\r\n" +
                                          "    RestuOrderItems.ItemTaxableSubTotal,\r\n" +
                                          "    RestuOrderItems.ItemTotalTax,\r\n" +
                                          "    RestuOrderItems.ItemTotal,\r\n" +
                                          "    OrgOffices.OfficeName,\r\n" +
                                          "    LSTPaymentModes.PaymentModeName as PaymentMethod,\r\n" +
                                          "    Items.ItemName\r\n" +
                                          "FROM LedgerGeneral\r\n" +
                                          "LEFT JOIN OrgOffices ON OrgOffices.OfficeIdPK=LedgerGeneral.OfficeIdFK \r\n" +
                                          "INNER JOIN LSTPaymentModes ON LSTPaymentModes.PaymentModeIdPK=LedgerGeneral.PaymentMode \r\n" +
                                          "INNER JOIN Accounts ON Accounts.AccountIdPK=LedgerGeneral.AccountIdFK\r\n" +
                                          "LEFT JOIN RestuOrders ON RestuOrders.RestuOrderIdPK=LedgerGeneral.LedgerGeneralSourceSourceIdFK\r\n" +
                                          "LEFT JOIN RestuOrderItems ON RestuOrderItems.RestuOrderIdFK=RestuOrders.RestuOrderIdPK\r\n" +
                                          "LEFT JOIN Items ON Items.ItemIdPK=RestuOrderItems.ItemIdFK");
                        l_DbQryBldr1.AppendFormat(" WHERE {0}.{1}='{2}'", "LedgerGeneral", "AccountIdFK", l_AccountPKSql);
                        // Same correlated rule as the sale branch, but here the check is on the
                        // restu order's invoice number.
                        l_DbQryBldr1.AppendFormat(" AND LedgerGeneral.LedgerIdPK IN({0})", string.Format("SELECT LedgerIdPK FROM {0} WHERE {0}.{1}='{2}' AND {3} AND LedgerGeneral.LedgerGeneralSourceSourceIdFK IS NOT NULL AND RestuOrders.InvoiceNumber IS NOT NULL"
                                              , "LedgerGeneral", "AccountIdFK", l_AccountPKSql
                                              , l_DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(l_DFilter))));
                        // Sorts the combined item rows by entry date, then entry id, matching the
                        // master table's order.
                        l_DbQryBldr1.AppendFormat(")tbl ORDER BY CreatedDate,LedgerIdPK ASC");
                        // Runs on the same client as the master query. If this throws,
                        // _MasterDataTable is already set and no summary rows are added.
                        _DetailsDataTable = l_DbClient.Query(l_DbQryBldr1.Text);

                    }

                    using (var l_DbQryBldr1 = new CCmdBldr())
                    {
                        // Replaces the range filter with the opening-balance range, from
                        // STARTING_DATE up to one second before _FromDate.
                        l_DFilter = new CDFilter()
                        {
                            FieldName = string.Format("{0}.{1}", "LedgerGeneral", "CreatedDate"),
                            ContentType = enContentType.DateRange,
                            CLRDataType = typeof(DateTime).ToString(),
                            Operator = "Between"
                        };
                        l_DFilter.Values.Add(STARTING_DATE);
                        l_DFilter.Values.Add(_FromDate.AddSeconds(-1));
                        // Returns a single row whose sums are DBNull when the account has no
                        // earlier entries.
                        var l_PreviousBalanceDataTable = l_DbClient.Query(string.Format("SELECT SUM(Debit * 1.000000) AS Debit, SUM(Credit * 1.000000) AS Credit FROM {0} WHERE {0}.{1}='{2}' AND {3}"
                                                  , "LedgerGeneral"
                                                  , "AccountIdFK", l_AccountPKSql
                                                  , l_DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(l_DFilter))));
                        // True whenever the query returned, since the aggregate yields one row.
                        if (l_PreviousBalanceDataTable?.Rows.Count > 0)
                        {
                            // One fresh id and transaction number are shared by both summary rows
                            // so the master row and its details row refer to the same synthetic
                            // entry.
                            var l_LedgerIdPK = Guid.NewGuid().ToString();
                            // The raw Stopwatch tick count serves as the number; it only needs to
                            // be shared by the two rows.
                            var l_TransactionNumber = Stopwatch.GetTimestamp();
                            if (_MasterDataTable != null)
                            {
                                var l_Row = _MasterDataTable.NewRow();
                                // Column names here follow LedgerGeneral.*; SerNo and other unset
                                // columns stay at their defaults.
                                l_Row["LedgerIdPK"] = l_LedgerIdPK;
                                l_Row["TransactionNumber"] = l_TransactionNumber;
                                l_Row["CreatedDate"] = _FromDate.AddSeconds(-1);
                                l_Row["EntryDescription"] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                // DBNull sums become 0.0m, as in CustomerStatementReport.
                                l_Row["Credit"] = l_PreviousBalanceDataTable.Rows[0]["Credit"] != DBNull.Value ? l_PreviousBalanceDataTable.Rows[0]["Credit"] : 0.0m;
                                l_Row["Debit"] = l_PreviousBalanceDataTable.Rows[0]["Debit"] != DBNull.Value ? l_PreviousBalanceDataTable.Rows[0]["Debit"] : 0.0m;
                                // The master table uses the ledger column AccountIdFK, while the
                                // details row below uses AccountIdPK from the joined Accounts
                                // table.
                                l_Row["AccountIdFK"] = _AccountPK;
                                // Index 0 keeps the summary ahead of the date-ordered entries.
                                _MasterDataTable.Rows.InsertAt(l_Row, 0);
                                _MasterDataTable.AcceptChanges();
                            }

                            // Built independently of the master row, so a null master table does
                            // not stop the details row.
                            if (_DetailsDataTable != null)
                            {
                                var l_Row = _DetailsDataTable.NewRow();
                                l_Row["LedgerIdPK"] = l_LedgerIdPK;
                                l_Row["TransactionNumber"] = l_TransactionNumber;
                                l_Row["CreatedDate"] = _FromDate.AddSeconds(-1);
                                l_Row["EntryDescription"] = CLocale.GetTextByName("PREVIOUS_TRANSACTIONS_SUMMARY", "Previous Transactions Summary");
                                l_Row["Credit"] = l_PreviousBalanceDataTable.Rows[0]["Credit"] != DBNull.Value ? l_PreviousBalanceDataTable.Rows[0]["Credit"] : 0.0m;
                                l_Row["Debit"] = l_PreviousBalanceDataTable.Rows[0]["Debit"] != DBNull.Value ? l_PreviousBalanceDataTable.Rows[0]["Debit"] : 0.0m;
                                l_Row["AccountIdPK"] = _AccountPK;
                                // Name, phone and city are copied from the first item row when one
                                // exists. With no invoiced entries in range they remain DBNull.
                                if (_DetailsDataTable?.Rows.Count > 0)
                                {
                                    l_Row["AccountName"] = _DetailsDataTable.Rows[0]["AccountName"];
                                    l_Row["Phone"] = _DetailsDataTable.Rows[0]["Phone"];
                                    l_Row["City"] = _DetailsDataTable.Rows[0]["City"];
                                }

                                // As in the master table, the row goes first and AcceptChanges
                                // clears its Added state.
                                _DetailsDataTable.Rows.InsertAt(l_Row, 0);
                                _DetailsDataTable.AcceptChanges();
                            }
                        }
                    }
                }
            }
            catch (Exception l_Excep)
            {
                // Catches a failure from any of the three queries or the row building. The code
                // returned by HandleException becomes the result.
                enReturnCode = HandleException(l_Excep, enReturnCode.DBError);
            }

            return enReturnCode;
        }
    }
}

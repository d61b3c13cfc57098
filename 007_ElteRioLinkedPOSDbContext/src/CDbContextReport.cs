/*
 * Builds and runs SELECT queries that read ledger report data, returning each result set through a
 * ref DataTable alongside an enReturnCode. Each method follows the same path: optionally build a
 * CDFilter for a date range, open a CDbClient on PrimaryDbSettings, assemble the SQL text in a
 * CCmdBldr (either piece by piece from nameof-derived table and column names or from one verbatim
 * template), and pass the finished text to Query. The queries start from LedgerGeneral entries and
 * join them to Accounts, AccountingSubHeads, AccountingMainHeads and OrgOffices; five of the eight
 * methods sum Debit and Credit per account, sub head or main head. Any exception inside a method
 * is caught there and turned into the returned code by HandleException, so callers check the code
 * and not for thrown errors.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region Report
        /// <summary>
        /// Lists the individual ledger entries posted to accounts whose code shares the parent
        /// prefix of the sales tax payable account, within the given creation-date range, each with
        /// its office name.
        /// </summary>
        public enReturnCode SaleTaxOnSalesListReport(
            CRequestContext _RequestContext,
            DateTime _FromDate,
            DateTime _ToDate,
            ref DataTable _DataTable)
        {
            // rc is changed only in the catch block, through HandleException; a query that
            // completes leaves it as Undefined.
            enReturnCode rc = enReturnCode.Undefined;

            List<CDFilter> cdFilters = new List<CDFilter>();
            // A single Between filter with two values in from/to order; BuildWhereClause turns it
            // into the date condition. The dates are used as passed, with no widening to the start
            // or end of a day.
            CDFilter cdFilter = new CDFilter() { FieldName = $"{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.CreatedDate)}", ContentType = enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(), Operator = "Between" };
            cdFilter.Values.Add(_FromDate);
            cdFilter.Values.Add(_ToDate);

            // This outer client is never named or used for a command; the query itself runs on the
            // inner cDb, and both are disposed when their blocks end.
            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient cDb = new CDbClient(PrimaryDbSettings))
                    using (CCmdBldr cCm = new CCmdBldr(255))
                    {
                        // SerNo is the constant 1 on every row, so the result has a serial-number
                        // column whose values the query itself does not number.
                        cCm.AppendFormat("SELECT 1 AS SerNo");
                        cCm.AppendFormat($",{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.CreatedDate)}");
                        cCm.AppendFormat($",{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.EntryDescription)}");
                        cCm.AppendFormat($",{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.Debit)}");
                        cCm.AppendFormat($",{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.Credit)}");
                        cCm.AppendFormat($",{nameof(OrgOffices)}.{nameof(OrgOffices.OfficeName)} AS {nameof(OrgOffices.OfficeName)}");
                        cCm.AppendFormat($" FROM {nameof(LedgerGeneral)}");
                        cCm.AppendFormat($" LEFT JOIN {nameof(Accounts)} ON {nameof(Accounts)}.{nameof(Accounts.AccountIdPK)}={nameof(LedgerGeneral)}.{nameof(LedgerGeneral.AccountIdFK)}");
                        cCm.AppendFormat($" LEFT JOIN {nameof(OrgOffices)} ON {nameof(OrgOffices)}.{nameof(OrgOffices.OfficeIdPK)}={nameof(LedgerGeneral)}.{nameof(LedgerGeneral.OfficeIdFK)}");
                        // The pattern keeps the account code up to and including its last dot, so
                        // a code such as 2.1.05 becomes LIKE '2.1.%', matching every sibling
                        // account under the same parent. Because Accounts is filtered here, the
                        // LEFT JOIN to it behaves like an inner join.
                        cCm.AppendFormat($" WHERE {nameof(Accounts)}.{nameof(Accounts.AccountCode)} LIKE '{POSConstants.ACCOUNT_Sales_Tax_Payable.AccountCode.Substring(0, POSConstants.ACCOUNT_Sales_Tax_Payable.AccountCode.LastIndexOf(".") + 1)}%'");
                        // cDb builds the date condition, so it has to exist before this line runs;
                        // the text is appended after the WHERE to AND it with the account filter.
                        cCm.AppendFormat($" AND {cDb.BuildWhereClause(CDbContextUtility.ToDbFilter(cdFilter))}");

                        _DataTable = cDb.Query(cCm.Text);
                    }
                }
                catch (Exception _Ex) { rc = HandleException(_Ex); }
                finally { }
            }

            return rc;
        }
        /// <summary>
        /// Lists ledger entries posted to the sale discounts account within the creation-date
        /// range, oldest first, each with its office name.
        /// </summary>
        public enReturnCode DiscountReportData(
            CRequestContext _RequestContext,
            DateTime _FromDate,
            DateTime _ToDate,
            ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Undefined;

            List<CDFilter> cdFilters = new List<CDFilter>();
            CDFilter cdFilter = new CDFilter() { FieldName = $"{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.CreatedDate)}", ContentType = enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(), Operator = "Between" };
            cdFilter.Values.Add(_FromDate);
            cdFilter.Values.Add(_ToDate);

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient cDb = new CDbClient(PrimaryDbSettings))
                    using (CCmdBldr cCm = new CCmdBldr(255))
                    {
                        cCm.AppendFormat("SELECT 1 AS SerNo");
                        cCm.AppendFormat($",{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.CreatedDate)}");
                        cCm.AppendFormat($",{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.EntryDescription)}");
                        cCm.AppendFormat($",{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.Debit)}");
                        cCm.AppendFormat($",{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.Credit)}");
                        cCm.AppendFormat($",{nameof(OrgOffices)}.{nameof(OrgOffices.OfficeName)} AS {nameof(OrgOffices.OfficeName)}");
                        cCm.AppendFormat($" FROM {nameof(LedgerGeneral)}");
                        cCm.AppendFormat($" LEFT JOIN {nameof(OrgOffices)} ON {nameof(OrgOffices)}.{nameof(OrgOffices.OfficeIdPK)}={nameof(LedgerGeneral)}.{nameof(LedgerGeneral.OfficeIdFK)}");
                        // Filters on the account id directly, quoted as a string literal, so
                        // Accounts is not joined at all.
                        cCm.AppendFormat($" WHERE {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.AccountIdFK)}='{POSConstants.ACCOUNT_Sale_Discounts.AccountIdPK}'");
                        cCm.AppendFormat($" AND {cDb.BuildWhereClause(CDbContextUtility.ToDbFilter(cdFilter))}");
                        cCm.AppendFormat($" ORDER BY {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.CreatedDate)} ASC");

                        _DataTable = cDb.Query(cCm.Text);
                    }
                }
                catch (Exception _Ex) { rc = HandleException(_Ex); }
                finally { }
            }

            return rc;
        }
        /// <summary>
        /// Returns every account that has a sub head and main head, with its total Debit and Credit
        /// over the whole ledger. The date and request-context parameters are not read by this
        /// query.
        /// </summary>
        public enReturnCode BalanceSheetReport(
           CRequestContext _RequestContext,
           DateTime _FromDate,
           DateTime _ToDate,
           ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Undefined;

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient cDb = new CDbClient(PrimaryDbSettings))
                    using (CCmdBldr cCm = new CCmdBldr(255))
                    {
                        cCm.AppendFormat("SELECT ");
                        cCm.AppendFormat($"{nameof(AccountingMainHeads)}.{nameof(AccountingMainHeads.MainHeadCode)}");
                        cCm.AppendFormat($",{nameof(AccountingMainHeads)}.{nameof(AccountingMainHeads.MainHeadTextId)}");
                        cCm.AppendFormat($",{nameof(AccountingSubHeads)}.{nameof(AccountingSubHeads.SubHeadCode)}");
                        cCm.AppendFormat($",{nameof(AccountingSubHeads)}.{nameof(AccountingSubHeads.SubHeadTextId)}");
                        cCm.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.AccountIdPK)}");
                        cCm.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.AccountCode)}");
                        cCm.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.AccountName)}");
                        // Accounts with no ledger rows get NULL from the LEFT JOIN; the CASE turns
                        // those into 0 so every account row carries numeric totals.
                        cCm.AppendFormat($",CASE WHEN {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.Debit)} is NULL THEN 0 ELSE {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.Debit)} END AS {nameof(LedgerGeneral.Debit)}");
                        cCm.AppendFormat($",CASE WHEN {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.Credit)} is NULL THEN 0 ELSE {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.Credit)} END AS {nameof(LedgerGeneral.Credit)}");
                        // Balance is a constant 0 column and is not computed by the query.
                        cCm.AppendFormat($",0 AS Balance");
                        cCm.AppendFormat($" FROM {nameof(Accounts)}");
                        // The derived table sums all ledger rows per account before joining,
                        // giving at most one Debit/Credit row per account. Multiplying by 1.000000
                        // makes SQL Server carry each sum as a decimal with at least six
                        // fractional digits.
                        cCm.AppendFormat($" LEFT JOIN (SELECT {nameof(LedgerGeneral.AccountIdFK)}, SUM({nameof(LedgerGeneral.Debit)} * 1.000000) {nameof(LedgerGeneral.Debit)}, SUM({nameof(LedgerGeneral.Credit)} * 1.000000) {nameof(LedgerGeneral.Credit)} FROM {nameof(LedgerGeneral)} GROUP BY {nameof(LedgerGeneral.AccountIdFK)}) {nameof(LedgerGeneral)} ON {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.AccountIdFK)}={nameof(Accounts)}.{nameof(Accounts.AccountIdPK)}");
                        // These INNER JOINs drop any account whose sub head or main head is
                        // missing, even though the ledger join is a LEFT JOIN.
                        cCm.AppendFormat($" INNER JOIN {nameof(AccountingSubHeads)} ON {nameof(AccountingSubHeads)}.{nameof(AccountingSubHeads.SubHeadIdPK)}={nameof(Accounts)}.{nameof(Accounts.SubHeadIdFK)}");
                        cCm.AppendFormat($" INNER JOIN {nameof(AccountingMainHeads)} ON {nameof(AccountingMainHeads)}.{nameof(AccountingMainHeads.MainHeadIdPK)}={nameof(AccountingSubHeads)}.{nameof(AccountingSubHeads.MainHeadIdFK)}");

                        _DataTable = cDb.Query(cCm.Text);
                    }
                }
                catch (Exception _Ex) { rc = HandleException(_Ex); }
                finally { }
            }

            return rc;
        }
        /// <summary>
        /// Returns one row per main head with its Debit and Credit totals from all ledger entries
        /// created up to the end of the ending date.
        /// </summary>
        public enReturnCode BalanceSheetMainHeadWiseReportData(
            CRequestContext _RequestContext,
            DateTime _EndingDate,
            ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Undefined;

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient cDb = new CDbClient(PrimaryDbSettings))
                    using (CCmdBldr cCm = new CCmdBldr(255))
                    {
                        // The inner query chains main head, sub head, account and ledger with
                        // INNER JOINs, so a main head with no ledger rows on or before the date is
                        // absent from the result rather than shown with zeros.
                        cCm.AppendFormat(@"SELECT 
	AccountingMainHeads.MainHeadIdPK, 
	AccountingMainHeads.MainHeadCode, 
	AccountingMainHeads.MainHeadTextId, 
	AccountingMainHeads.MainHeadName, 
	LedgerGeneral.Debit,
	LedgerGeneral.Credit
FROM AccountingMainHeads INNER JOIN 
(
	SELECT 
		AccountingMainHeads.MainHeadIdPK,
		SUM(LedgerGeneral.Debit * 1.000000) Debit,
		SUM(LedgerGeneral.Credit * 1.000000) Credit
	FROM AccountingMainHeads 
	INNER JOIN AccountingSubHeads ON AccountingSubHeads.MainHeadIdFK=AccountingMainHeads.MainHeadIdPK
	INNER JOIN Accounts ON Accounts.SubHeadIdFK=AccountingSubHeads.SubHeadIdPK
	INNER JOIN LedgerGeneral ON LedgerGeneral.AccountIdFK=Accounts.AccountIdPK
    WHERE LedgerGeneral.CreatedDate <= '{0}'
	GROUP BY AccountingMainHeads.MainHeadIdPK
) LedgerGeneral ON LedgerGeneral.MainHeadIdPK=AccountingMainHeads.MainHeadIdPK", new DateTime(_EndingDate.Year, _EndingDate.Month, _EndingDate.Day, 23, 59, 59));
                        _DataTable = cDb.Query(cCm.Text);
                    }
                }
                catch (Exception _Ex) { rc = HandleException(_Ex); }
                finally { }
            }

            return rc;
        }
        /// <summary>
        /// Returns one row per sub head, with its main head details, holding Debit and Credit
        /// totals from all ledger entries created up to the end of the ending date.
        /// </summary>
        public enReturnCode BalanceSheetSubHeadWiseReportData(
            CRequestContext _RequestContext,
            DateTime _EndingDate,
            ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Undefined;

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient cDb = new CDbClient(PrimaryDbSettings))
                    using (CCmdBldr cCm = new CCmdBldr(255))
                    {
                        // Sums are grouped by sub head inside the derived table before the outer
                        // join adds the main head columns, so each sub head appears once; sub
                        // heads with no qualifying ledger rows are dropped by the INNER JOIN.
                        cCm.AppendFormat(@"SELECT 
	AccountingMainHeads.MainHeadIdPK, 
	AccountingMainHeads.MainHeadCode, 
	AccountingMainHeads.MainHeadTextId, 
	AccountingMainHeads.MainHeadName, 
	AccountingSubHeads.SubHeadIdPK, 
	AccountingSubHeads.SubHeadCode, 
	AccountingSubHeads.SubHeadTextId, 
	AccountingSubHeads.SubHeadName, 
	LedgerGeneral.Debit,
	LedgerGeneral.Credit
FROM AccountingSubHeads INNER JOIN 
(
	SELECT 
		AccountingSubHeads.SubHeadIdPK,
		SUM(LedgerGeneral.Debit * 1.000000) Debit,
		SUM(LedgerGeneral.Credit * 1.000000) Credit
	FROM AccountingSubHeads 
	INNER JOIN Accounts ON Accounts.SubHeadIdFK=AccountingSubHeads.SubHeadIdPK
	INNER JOIN LedgerGeneral ON LedgerGeneral.AccountIdFK=Accounts.AccountIdPK
WHERE LedgerGeneral.CreatedDate <= '{0}'
	GROUP BY AccountingSubHeads.SubHeadIdPK
) LedgerGeneral ON LedgerGeneral.SubHeadIdPK=AccountingSubHeads.SubHeadIdPK
INNER JOIN AccountingMainHeads ON AccountingSubHeads.MainHeadIdFK=AccountingMainHeads.MainHeadIdPK", new DateTime(_EndingDate.Year, _EndingDate.Month, _EndingDate.Day, 23, 59, 59));
                        _DataTable = cDb.Query(cCm.Text);
                    }
                }
                catch (Exception _Ex) { rc = HandleException(_Ex); }
                finally { }
            }

            return rc;
        }
        /// <summary>
        /// Returns one row per account that has ledger entries between the start of the starting
        /// date and the end of the ending date, with the account's sub head and main head details.
        /// </summary>
        public enReturnCode BalanceSheetAccountWiseReportData(
          CRequestContext _RequestContext,
          DateTime _StartingDate,
          DateTime _EndingDate,
          ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Undefined;

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient cDb = new CDbClient(PrimaryDbSettings))
                    using (CCmdBldr cCm = new CCmdBldr(255))
                    {
                        // {0} receives the starting date at 00:00:00 and {1} the ending date at
                        // 23:59:59, so the BETWEEN covers both whole days; a 1 March to 31 March
                        // request runs from 1 March 00:00:00 to 31 March 23:59:59.
                        cCm.AppendFormat(@"SELECT 
	AccountingMainHeads.MainHeadIdPK, 
	AccountingMainHeads.MainHeadCode, 
	AccountingMainHeads.MainHeadTextId, 
	AccountingMainHeads.MainHeadName, 
	AccountingSubHeads.SubHeadIdPK, 
	AccountingSubHeads.SubHeadCode, 
	AccountingSubHeads.SubHeadTextId, 
	AccountingSubHeads.SubHeadName, 
	Accounts.AccountIdPK,
	Accounts.AccountCode,
	Accounts.AccountTextId,
	Accounts.AccountName,
	LedgerGeneral.Debit,
	LedgerGeneral.Credit
FROM Accounts INNER JOIN 
(
	SELECT 
		AccountIdFK,
		SUM(LedgerGeneral.Debit * 1.000000) Debit,
		SUM(LedgerGeneral.Credit * 1.000000) Credit
	FROM LedgerGeneral 
WHERE LedgerGeneral.CreatedDate BETWEEN '{0}' AND '{1}'
	GROUP BY AccountIdFK
) LedgerGeneral ON LedgerGeneral.AccountIdFK=Accounts.AccountIdPK
INNER JOIN AccountingSubHeads ON AccountingSubHeads.SubHeadIdPK=Accounts.SubHeadIdFK
INNER JOIN AccountingMainHeads ON AccountingSubHeads.MainHeadIdFK=AccountingMainHeads.MainHeadIdPK"
, new DateTime(_StartingDate.Year, _StartingDate.Month, _StartingDate.Day, 00, 00, 00), new DateTime(_EndingDate.Year, _EndingDate.Month, _EndingDate.Day, 23, 59, 59));
                        _DataTable = cDb.Query(cCm.Text);
                    }
                }
                catch (Exception _Ex) { rc = HandleException(_Ex); }
                finally { }
            }

            return rc;
        }
        /// <summary>
        /// Returns every account that has a sub head and main head, with its Debit and Credit
        /// totals for entries in the date range; accounts with no entries in the range appear with
        /// zero totals.
        /// </summary>
        public enReturnCode GetFinancialStatementsAccountItemsList(
            CRequestContext _RequestContext,
            DateTime _StartingDate,
            DateTime _EndingDate,
            ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Undefined;

            List<CDFilter> cdFilters = new List<CDFilter>();
            // The date range goes into the derived table's WHERE at {0}, so it limits which ledger
            // rows are summed without removing any account from the outer LEFT JOIN.
            CDFilter cdFilter = new CDFilter() { FieldName = $"{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.CreatedDate)}", ContentType = enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(), Operator = "Between" };
            cdFilter.Values.Add(_StartingDate);
            cdFilter.Values.Add(_EndingDate);

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient cDb = new CDbClient(PrimaryDbSettings))
                    using (CCmdBldr cCm = new CCmdBldr(255))
                    {
                        // Sets CommandTimeout to 3600 for this query, which scans and groups the
                        // ledger across all accounts.
                        cDb.CommandTimeout = 3600;
                        cCm.AppendFormat(@"SELECT 
	AccountingMainHeads.MainHeadIdPK, 
	AccountingMainHeads.MainHeadCode, 
	AccountingMainHeads.MainHeadTextId, 
	AccountingMainHeads.MainHeadName, 
	AccountingSubHeads.SubHeadIdPK, 
	AccountingSubHeads.SubHeadCode, 
	AccountingSubHeads.SubHeadTextId, 
	AccountingSubHeads.SubHeadName, 
	Accounts.AccountIdPK,
	Accounts.AccountCode,
	Accounts.AccountTextId,
	Accounts.AccountName,
	CASE WHEN LedgerGeneral.Debit is NULL THEN 0.00000000 ELSE LedgerGeneral.Debit END AS Debit,
	CASE WHEN LedgerGeneral.Credit is NULL THEN 0.00000000 ELSE LedgerGeneral.Credit END AS Credit
FROM Accounts LEFT JOIN 
(
	SELECT 
		AccountIdFK,
		SUM(LedgerGeneral.Debit * 1.000000) Debit,
		SUM(LedgerGeneral.Credit * 1.000000) Credit
	FROM LedgerGeneral 
WHERE {0}
	GROUP BY AccountIdFK
) LedgerGeneral ON LedgerGeneral.AccountIdFK=Accounts.AccountIdPK
INNER JOIN AccountingSubHeads ON AccountingSubHeads.SubHeadIdPK=Accounts.SubHeadIdFK
INNER JOIN AccountingMainHeads ON AccountingSubHeads.MainHeadIdFK=AccountingMainHeads.MainHeadIdPK", cDb.BuildWhereClause(CDbContextUtility.ToDbFilter(cdFilter)));
                        _DataTable = cDb.Query(cCm.Text);
                    }
                }
                catch (Exception _Ex) { rc = HandleException(_Ex); }
                finally { }
            }

            return rc;
        }
        /// <summary>
        /// Lists ledger entries under the expenses main head within the creation-date range,
        /// excluding the cash short/over account, limited to the request's offices when any are
        /// given, oldest first.
        /// </summary>
        public enReturnCode ExpensesReport(
            CRequestContext _RequestContext,
            DateTime _FromDate,
            DateTime _ToDate,
            ref DataTable _DataTable)
        {
            enReturnCode rc = enReturnCode.Undefined;

            List<CDFilter> cdFilters = new List<CDFilter>();
            CDFilter cdFilter = new CDFilter() { FieldName = $"{nameof(LedgerGeneral)}.{nameof(LedgerGeneral.CreatedDate)}", ContentType = enContentType.DateTime, CLRDataType = typeof(DateTime).ToString(), Operator = "Between" };
            cdFilter.Values.Add(_FromDate);
            cdFilter.Values.Add(_ToDate);

            using (new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CDbClient cDb = new CDbClient(PrimaryDbSettings))
                    using (CCmdBldr cCm = new CCmdBldr(255))
                    {
                        // After SerNo, GetColumnsList adds the LedgerGeneral columns, followed by
                        // the joined account and office names.
                        cCm.Append("SELECT 1 AS SerNo");
                        cCm.AppendFormat($" ,{CDbCmdBldr.GetColumnsList(typeof(LedgerGeneral))}");
                        cCm.AppendFormat($",{nameof(Accounts)}.{nameof(Accounts.AccountName)} AS {nameof(Accounts.AccountName)}");
                        cCm.AppendFormat($",{nameof(OrgOffices)}.{nameof(OrgOffices.OfficeName)} AS {nameof(OrgOffices.OfficeName)}");
                        cCm.AppendFormat($" FROM {nameof(LedgerGeneral)}");
                        cCm.AppendFormat($" LEFT JOIN {nameof(OrgOffices)} ON {nameof(OrgOffices)}.{nameof(OrgOffices.OfficeIdPK)}={nameof(LedgerGeneral)}.{nameof(LedgerGeneral.OfficeIdFK)}");
                        cCm.AppendFormat($" LEFT JOIN {nameof(Accounts)} ON {nameof(Accounts)}.{nameof(Accounts.AccountIdPK)}={nameof(LedgerGeneral)}.{nameof(LedgerGeneral.AccountIdFK)}");
                        // The sub head and main head joins exist so the WHERE clause below can
                        // filter on the main head.
                        cCm.AppendFormat($" LEFT JOIN {nameof(AccountingSubHeads)} ON {nameof(AccountingSubHeads)}.{nameof(AccountingSubHeads.SubHeadIdPK)}={nameof(Accounts)}.{nameof(Accounts.SubHeadIdFK)}");
                        cCm.AppendFormat($" LEFT JOIN {nameof(AccountingMainHeads)} ON {nameof(AccountingMainHeads)}.{nameof(AccountingMainHeads.MainHeadIdPK)}={nameof(AccountingSubHeads)}.{nameof(AccountingSubHeads.MainHeadIdFK)}");
                        // The main head id is written without quotes, while the account ids on the
                        // next line are quoted.
                        cCm.AppendFormat($" WHERE {nameof(AccountingMainHeads)}.{nameof(AccountingMainHeads.MainHeadIdPK)}={POSConstants.ACCOUNT_MAIN_HEAD_Expenses.MainHeadIdPK}");
                        cCm.AppendFormat($" AND {nameof(Accounts)}.{nameof(Accounts.AccountIdPK)} NOT IN('{POSConstants.ACCOUNT_Cash_Short_Over.AccountIdPK}')");
                        cCm.AppendFormat($" AND {cDb.BuildWhereClause(CDbContextUtility.ToDbFilter(cdFilter))}");
                        // With no offices in the request context, no office condition is added and
                        // every office is included; with offices 3 and 7 the text becomes AND
                        // LedgerGeneral.OfficeIdFK IN (3,7).
                        cCm.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : $" AND {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.OfficeIdFK)} IN ({string.Join(",", _RequestContext.Offices)})");
                        cCm.AppendFormat($" ORDER BY {nameof(LedgerGeneral)}.{nameof(LedgerGeneral.CreatedDate)} ASC");

                        _DataTable = cDb.Query(cCm.Text);
                    }
                }
                catch (Exception _Ex) { rc = HandleException(_Ex); }
                finally { }
            }

            return rc;
        }

        #endregion Report
    }
}

/*
 * Reads head-office data for the linked POS from the primary database: SMS settings,
 * time-and-attendance entries, head-office transactions, and bank, card and mobile-money account
 * lists. Each method opens its own CDbClient on PrimaryDbSettings, builds a SELECT in a CCmdBldr
 * from the entity's own columns plus display names from LEFT JOINed lookup tables, and writes the
 * result into a ref parameter. The three paged list queries add an office IN clause from the
 * request context. When a filter list is given, they wrap the base query as a derived table named
 * tempTable so the filter conditions can use the aliased output columns. Exceptions raised inside
 * each try go to HandleException with a method-specific code, and that result is returned;
 * otherwise the method returns Success.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Fetches one SMSSettings record for an operator. The helper QueryFirstOrDefaultEx
        /// receives only an anonymous object, so the SQL is not built here and the property name
        /// OperatorName is the whole lookup input. The client is created outside the try, so only
        /// the query itself is covered by the catch.
        /// </summary>
        public enReturnCode GetSMSSettings(string _OperatorName, ref SMSSettings _SMSSettings)
        {
            enReturnCode ReturnCode = enReturnCode.Success;
            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    // The caller's reference is overwritten with whatever the helper returns for
                    // this operator name. Renaming the anonymous property changes what the helper
                    // is given.
                    _SMSSettings = DbClient.QueryFirstOrDefaultEx<SMSSettings>(new { OperatorName = _OperatorName });
                }
                catch (Exception ex)
                {
                    // If the query throws, the assignment above never runs, so _SMSSettings keeps
                    // the value the caller passed in. The code returned is whatever
                    // HandleException gives back for SettingsFetchingError.
                    ReturnCode = HandleException(ex, enReturnCode.SettingsFetchingError);
                }
            }

            return ReturnCode;
        }

        #region TIME AND ATTENDANCE

        /// <summary>
        /// Returns one page of attendance entries with employee number, full name and entry type
        /// name joined in, plus the profile photograph when includeImages is true. totalPages is
        /// first set by GetPageCount and is then passed by ref into QueryPage, together with the
        /// page number and page size.
        /// </summary>
        public enReturnCode GetTimeAndAttendanceList(CRequestContext _RequestContext,
            ref List<UserTimeAndAttendance> _TimeAndAttendanceList, List<CDFilter> _FilterList,
            int _PageNumber, int _RecordsPerPage, bool includeImages, ref int totalPages)
        {
            enReturnCode ReturnCode = enReturnCode.Success;
            // This check only sets the return code and does not stop execution. The client below
            // is still constructed with the same settings, and any exception later inside the try
            // replaces this code with TimeAndAttendanceFetchingError.
            if (PrimaryDbSettings == null)
            {
                ReturnCode = enReturnCode.OperationFailedDbConnectionNotFound;
            }

            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        // GetColumnsList supplies the attendance table's own columns. Each joined
                        // column after it gets a plain alias, so the outer tempTable query and the
                        // row type see it without a table prefix.
                        CmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(UserTimeAndAttendance)));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(UserProfile), "EmplymentNo", "EmplymentNo");
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(UserProfile), "FullName", "FullName");
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(UserTimeAndAttendanceEntryType), "TimeAndAttEntryTypeName", "TimeAndAttEntryTypeName");

                        if (includeImages)
                        {
                            // With includeImages false, no DefaultImage column is selected at all.
                            // The alias here is single-quoted, unlike the other aliases.
                            CmdBldr.AppendFormat(" ,{0}.{1} AS '{2}'", nameof(UserProfile), "Photograph", "DefaultImage");
                        }

                        // LEFT JOINs keep attendance rows whose profile or entry type has no
                        // match; the joined name columns then come back null.
                        CmdBldr.AppendFormat(" FROM {0}", nameof(UserTimeAndAttendance));
                        CmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                                    nameof(UserProfile), "ProfileIdPK", nameof(UserTimeAndAttendance), "ProfileIdFK");
                        CmdBldr.AppendFormat(" LEFT JOIN {0} ON {2}.{3}={0}.{1}",
                                    nameof(UserTimeAndAttendanceEntryType), "TimeAndAttEntryTypeIdPK", nameof(UserTimeAndAttendance), "TimeAndAttEntryTypeIdFK");
                        // With an empty Offices collection the format string is empty, so no WHERE
                        // is added and rows from every office are read. Otherwise the ids are
                        // comma-joined; for example, offices 3 and 7 give " WHERE
                        // UserTimeAndAttendance.OfficeIdFK IN (3,7)".
                        CmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})",
                                nameof(UserTimeAndAttendance), "OfficeIdFK", string.Join(",", _RequestContext.Offices));

                        // Filters are applied to the whole built query, wrapped as tempTable.
                        // Their conditions therefore refer to output column names such as
                        // FullName, and they combine with any office WHERE inside the wrapper. The
                        // count query and the page query use the same wrapped text, so the page
                        // count matches the rows being paged.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count is computed from the filtered query with no ORDER BY
                            // in it.
                            totalPages = DbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                CmdBldr.Text, DbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null)));
                            // The sort uses the unqualified SystemTimeStamp because
                            // table-qualified names from inside the derived table are not visible
                            // in the outer query.
                            _TimeAndAttendanceList = DbClient.QueryPage<UserTimeAndAttendance>(_PageNumber, _RecordsPerPage, ref totalPages,
                                string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} ASC",
                                CmdBldr.Text, DbClient.BuildWhereClause(_FilterList != null ? CDbContextUtility.ToDbFilter(_FilterList) : null),
                                nameof(UserTimeAndAttendance.SystemTimeStamp))).ToList();
                        }
                        else
                        {
                            // In the unfiltered branch the count is taken before ORDER BY is
                            // appended, so the counted text has no sort. The sort is then
                            // qualified with the table name because this query is not wrapped.
                            totalPages = DbClient.GetPageCount(_RecordsPerPage, CmdBldr.Text);
                            CmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC", nameof(UserTimeAndAttendance), nameof(UserTimeAndAttendance.SystemTimeStamp));
                            _TimeAndAttendanceList = DbClient.QueryPage<UserTimeAndAttendance>(_PageNumber,
                                _RecordsPerPage, ref totalPages, CmdBldr.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The list and totalPages keep whatever values they held when the exception
                    // was thrown. For example, totalPages may already hold a count if the page
                    // query is what failed.
                    ReturnCode = HandleException(ex, enReturnCode.TimeAndAttendanceFetchingError);
                }
            }

            return ReturnCode;
        }
        #endregion

        #region HEAD OFFICE TRANSACTIONS
        /// <summary>
        /// Returns a page of head-office transactions, oldest first by CreatedDateTime. Each row
        /// carries bank account details, payment mode name, the creating office's code and name,
        /// and the status name. Rows are limited to the request's offices through
        /// CreatedByOfficeIdFK.
        /// </summary>
        public enReturnCode GetHeadOfficeTransactions(CRequestContext _RequestContext,
            ref List<HeadOfficeTransactions> _HeadOfficeTransactionsList, List<CDFilter> _FilterList,
            int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode ReturnCode = enReturnCode.Success;

            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        // The SELECT column list below is identical to the one in
                        // GetCashSentToHeadOfficeTransactions, so a column change here normally
                        // needs the same change there.
                        CmdBldr.Append(@"SELECT ");                        
                        CmdBldr.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(HeadOfficeTransactions)));
                        // Bank columns are aliased to the BankAccounts property names via nameof,
                        // so renaming those properties also renames the output columns.
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "AccountNumber", nameof(BankAccounts.AccountNumber));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "BankName", nameof(BankAccounts.BankName));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "BranchName", nameof(BankAccounts.BranchName));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "City", nameof(BankAccounts.City));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(LSTPaymentModes), "PaymentModeName", nameof(LSTPaymentModes.PaymentModeName));
                        // OrgOffices is joined through CreatedByOfficeIdFK, so its code and name
                        // are renamed with a CreatedBy prefix to mark them as the creating
                        // office's values.
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), "OfficeCode", "CreatedByOfficeCode");
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), "OfficeName", "CreatedByOfficeName");
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(HeadOfficeTransactionStatus), "TransactionStatusName", "TransactionStatusName");                        
                        CmdBldr.AppendFormat(" FROM {0} ", nameof(HeadOfficeTransactions));
                        // Every join is LEFT, so a transaction whose bank account, payment mode,
                        // office or status has no match still appears, with nulls in those
                        // columns.
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(BankAccounts), "BankAccountIdPK", nameof(HeadOfficeTransactions), "BankAccountIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(LSTPaymentModes), "PaymentModeIdPK", nameof(HeadOfficeTransactions), "PaymentModeIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(OrgOffices), "OfficeIdPK", nameof(HeadOfficeTransactions), "CreatedByOfficeIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(HeadOfficeTransactionStatus), "TransactionStatusIdPK", nameof(HeadOfficeTransactions), "TransactionStatusIdFK");
                        // Same office scoping as the attendance query, applied to
                        // CreatedByOfficeIdFK; an empty Offices collection adds no WHERE.
                        CmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})",
                                                nameof(HeadOfficeTransactions), "CreatedByOfficeIdFK", string.Join(",", _RequestContext.Offices));

                        if ((_FilterList != null) && (_FilterList.Count > 0))
                        {                            
                            // Filter conditions apply to tempTable, so they can use aliases such
                            // as CreatedByOfficeName or TransactionStatusName.
                            totalPages = DbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                CmdBldr.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));                            
                            // The sort clause is built in a separate builder and passed as
                            // argument {2}. string.Format inserts that object's string form after
                            // the filter WHERE. It is qualified with tempTable because it belongs
                            // to the outer query.
                            using (CCmdBldr HeadOfficeOrderBy = new CCmdBldr())
                            {
                                HeadOfficeOrderBy.AppendFormat(" ORDER BY tempTable.{0} ASC ", nameof(HeadOfficeTransactions.CreatedDateTime));
                                    _HeadOfficeTransactionsList = DbClient.QueryPage<HeadOfficeTransactions>(_PageNumber, _RecordsPerPage, ref totalPages,
                                            string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", CmdBldr.Text,
                                                            DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)), HeadOfficeOrderBy)).ToList();
                            }
                        }
                        else
                        {
                            // The count is taken before ORDER BY is appended. The sort is then
                            // qualified with the real table name, since this query is not wrapped.
                            totalPages = DbClient.GetPageCount(_RecordsPerPage, CmdBldr.Text);
                            CmdBldr.AppendFormat(" ORDER BY {0}.{1} ASC ", nameof(HeadOfficeTransactions), nameof(HeadOfficeTransactions.CreatedDateTime));
                            _HeadOfficeTransactionsList = DbClient.QueryPage<HeadOfficeTransactions>(_PageNumber, _RecordsPerPage, ref totalPages, CmdBldr.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // As in the other paged methods, the list and totalPages keep any values
                    // assigned before the failure.
                    ReturnCode = HandleException(ex, enReturnCode.CashReceivedFromPos);
                }
            }

            return ReturnCode;
        }

        /// <summary>
        /// Reads a single transaction by primary key, using the same joins as the list query but
        /// without the office code column. It takes no request context and adds no office
        /// condition.
        /// </summary>
        public enReturnCode GetHeadOfficeTransaction(string _TransactionId,
            ref HeadOfficeTransactions _HeadOfficeTransaction)
        {
            enReturnCode ReturnCode = enReturnCode.Success;
            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.Append(@"SELECT ");
                        CmdBldr.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(HeadOfficeTransactions)));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "AccountNumber", nameof(BankAccounts.AccountNumber));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "BankName", nameof(BankAccounts.BankName));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "BranchName", nameof(BankAccounts.BranchName));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "City", nameof(BankAccounts.City));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(LSTPaymentModes), "PaymentModeName", nameof(LSTPaymentModes.PaymentModeName));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), "OfficeName", "CreatedByOfficeName");
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(HeadOfficeTransactionStatus), "TransactionStatusName", "TransactionStatusName");
                        CmdBldr.AppendFormat(" FROM {0} ", nameof(HeadOfficeTransactions));
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(BankAccounts), "BankAccountIdPK", nameof(HeadOfficeTransactions), "BankAccountIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(LSTPaymentModes), "PaymentModeIdPK", nameof(HeadOfficeTransactions), "PaymentModeIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(OrgOffices), "OfficeIdPK", nameof(HeadOfficeTransactions), "CreatedByOfficeIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(HeadOfficeTransactionStatus), "TransactionStatusIdPK", nameof(HeadOfficeTransactions), "TransactionStatusIdFK");
                        // {1} fills both the column name and the parameter name, giving
                        // "HeadOfficeTransactionIdPK=@HeadOfficeTransactionIdPK". The anonymous
                        // object's property below must keep that same name for the id to bind.
                        CmdBldr.AppendFormat("WHERE {0}.{1}=@{1}", nameof(HeadOfficeTransactions), "HeadOfficeTransactionIdPK");

                        // The id is sent as a bound parameter rather than formatted into the text.
                        // Whatever QueryFirstOrDefault returns, including its result when no row
                        // matches, overwrites the caller's value.
                        _HeadOfficeTransaction = DbClient.QueryFirstOrDefault<HeadOfficeTransactions>(CmdBldr.Text, new { HeadOfficeTransactionIdPK = _TransactionId });
                    }
                }
                catch (Exception ex)
                {
                    ReturnCode = HandleException(ex, enReturnCode.CashReceivedFromPos);
                }
            }
            return ReturnCode;
        }

        /// <summary>
        /// Builds the same SELECT, joins and office scoping as GetHeadOfficeTransactions, but sorts
        /// newest first. As written, its SQL differs from that method only in the sort direction.
        /// </summary>
        public enReturnCode GetCashSentToHeadOfficeTransactions(CRequestContext _RequestContext,
            ref List<HeadOfficeTransactions> _HeadOfficeTransactionsList,
            List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode ReturnCode = enReturnCode.Success;

            using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.Append(@"SELECT ");                        
                        CmdBldr.AppendFormat("{0}", CDbCmdBldr.GetColumnsList(typeof(HeadOfficeTransactions)));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "AccountNumber", nameof(BankAccounts.AccountNumber));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "BankName", nameof(BankAccounts.BankName));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "BranchName", nameof(BankAccounts.BranchName));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(BankAccounts), "City", nameof(BankAccounts.City));                        
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(LSTPaymentModes), "PaymentModeName", nameof(LSTPaymentModes.PaymentModeName));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), "OfficeCode", "CreatedByOfficeCode");
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(OrgOffices), "OfficeName", "CreatedByOfficeName");
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(HeadOfficeTransactionStatus), "TransactionStatusName", "TransactionStatusName");
                        CmdBldr.AppendFormat(" FROM {0} ", nameof(HeadOfficeTransactions));
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(BankAccounts), "BankAccountIdPK", nameof(HeadOfficeTransactions), "BankAccountIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(LSTPaymentModes), "PaymentModeIdPK", nameof(HeadOfficeTransactions), "PaymentModeIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(OrgOffices), "OfficeIdPK", nameof(HeadOfficeTransactions), "CreatedByOfficeIdFK");
                        CmdBldr.AppendFormat("LEFT JOIN {0} ON {0}.{1}={2}.{3} ",
                                    nameof(HeadOfficeTransactionStatus), "TransactionStatusIdPK", nameof(HeadOfficeTransactions), "TransactionStatusIdFK");
                        // When Offices is empty, rows created by every office are included, as in
                        // the other paged lists.
                        CmdBldr.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " WHERE {0}.{1} IN ({2})",
                                                    nameof(HeadOfficeTransactions), "CreatedByOfficeIdFK", string.Join(",", _RequestContext.Offices));

                        if ((_FilterList != null) && (_FilterList.Count > 0))
                        {                            
                            // The filtered count and the filtered page query below wrap identical
                            // text, so totalPages reflects the filtered rows.
                            totalPages = DbClient.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}",
                                CmdBldr.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList))));                           
                            using (CCmdBldr HeadOfficeOrderBy = new CCmdBldr())
                            {
                                // DESC puts the most recently created transactions on page 1. This
                                // is qualified with tempTable because it sorts the outer query.
                                HeadOfficeOrderBy.AppendFormat(" ORDER BY tempTable.{0} DESC ", nameof(HeadOfficeTransactions.CreatedDateTime));
                                    _HeadOfficeTransactionsList = DbClient.QueryPage<HeadOfficeTransactions>(_PageNumber, _RecordsPerPage, ref totalPages,
                                            string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", CmdBldr.Text,
                                                            DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)),
                                                           HeadOfficeOrderBy)).ToList();
                            }
                        }
                        else
                        {
                            // The count runs on the unsorted text before ORDER BY is appended
                            // below.
                            totalPages = DbClient.GetPageCount(_RecordsPerPage, CmdBldr.Text);
                            CmdBldr.AppendFormat(" ORDER BY {0}.{1} DESC ", nameof(HeadOfficeTransactions), nameof(HeadOfficeTransactions.CreatedDateTime));
                            _HeadOfficeTransactionsList = DbClient.QueryPage<HeadOfficeTransactions>(_PageNumber, _RecordsPerPage,
                                ref totalPages, CmdBldr.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On failure, the code from HandleException for
                    // CashSentToHeadOfficeFetchingError is returned, and the outputs keep their
                    // prior values.
                    ReturnCode = HandleException(ex, enReturnCode.CashSentToHeadOfficeFetchingError);
                }
            }
            return ReturnCode;
        }
        #endregion

        #region BANK ACCOUNTS

        /// <summary>
        /// Returns bank accounts with a status name from LSTStatus, sorted by AccountTitle. The
        /// result is one unpaged list with no office condition.
        /// </summary>
        public enReturnCode GetBankAccountsList(CRequestContext _RequestContext, ref List<BankAccounts> _BankAccountsList, List<CDFilter> _FilterList = null)
        {
            enReturnCode ReturnCode = enReturnCode.Success;
            // Here the try also encloses construction of the client, so a failure while creating
            // it also maps to BankAccountsFetchingError.
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.Append("SELECT");
                        CmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(BankAccounts)));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), "StatusName", "StatusName");
                        CmdBldr.AppendFormat(" FROM {0}", nameof(BankAccounts));
                        // With no WHERE in the base query, the filtered branch's outer WHERE is
                        // the only condition.
                        CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), "StatusIdPK", nameof(BankAccounts), "StatusIdFK");                        

                        // `?.Count > 0` is false for both a null list and an empty list, because
                        // comparing a null int? with > yields false. Either case takes the
                        // unfiltered branch.
                        if (_FilterList?.Count > 0)
                        {
                            // Sorted by the unqualified AccountTitle of tempTable, because the
                            // wrapper hides the table prefix.
                            _BankAccountsList = DbClient.QueryList<BankAccounts>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                    CmdBldr.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)),
                                                    nameof(BankAccounts.AccountTitle))).ToList();
                        }
                        else
                        {
                            // Unwrapped, so the sort column is qualified with the BankAccounts
                            // table name.
                            _BankAccountsList = DbClient.QueryList<BankAccounts>(string.Format("{0} ORDER BY {1}.{2}", CmdBldr.Text, nameof(BankAccounts), nameof(BankAccounts.AccountTitle))).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ReturnCode = HandleException(ex, enReturnCode.BankAccountsFetchingError);
            }
            return ReturnCode;
        }
        #endregion


        #region CARD ACCOUNTS

        /// <summary>
        /// Returns the card accounts of one card type, with a status name from LSTStatus, sorted by
        /// CardName. The result is one unpaged list.
        /// </summary>
        public enReturnCode GetCardAccountsList(CRequestContext _RequestContext, ref List<CardAccounts> _CardAccountsList, enCardType _CardType, List<CDFilter> _FilterList = null)
        {
            enReturnCode ReturnCode = enReturnCode.Success;
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.Append("SELECT");
                        CmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(CardAccounts)));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), "StatusName", "StatusName");
                        CmdBldr.AppendFormat(" FROM {0}", nameof(CardAccounts));
                        CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), "StatusIdPK", nameof(CardAccounts), "StatusIdFK");
                        // The card-type condition is always present, written as the enum's integer
                        // value. For example, a type whose underlying value is 2 gives "WHERE
                        // CardAccounts.CardTypeIdFK=2". Because this WHERE already exists, user
                        // filters go in the outer tempTable WHERE instead of being appended here.
                        CmdBldr.AppendFormat(" WHERE {0}.{1}={2}", nameof(CardAccounts), nameof(CardAccounts.CardTypeIdFK), (int)_CardType);

                        // A null or empty filter list takes the unfiltered branch.
                        if (_FilterList?.Count > 0)
                        {
                            // The outer query can only see output columns, so filters cannot refer
                            // to the CardAccounts table prefix.
                            _CardAccountsList = DbClient.QueryList<CardAccounts>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                    CmdBldr.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)),
                                                    nameof(CardAccounts.CardName))).ToList();
                        }
                        else
                        {
                            // Unwrapped, so the sort column is qualified with the CardAccounts
                            // table name.
                            _CardAccountsList = DbClient.QueryList<CardAccounts>(string.Format("{0} ORDER BY {1}.{2}", CmdBldr.Text, nameof(CardAccounts), nameof(CardAccounts.CardName))).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The code from HandleException for CardAccountsFetchingError is returned, and
                // _CardAccountsList keeps its prior value.
                ReturnCode = HandleException(ex, enReturnCode.CardAccountsFetchingError);
            }
            return ReturnCode;
        }
        #endregion

        #region MOBILE MONEY ACCOUNTS

        /// <summary>
        /// Returns all mobile money accounts with a status name from LSTStatus, sorted by
        /// ProviderName. Like the bank list, it has no base WHERE and no paging.
        /// </summary>
        public enReturnCode GetMobileMoneyAccountsList(CRequestContext _RequestContext, ref List<MobileMoneyAccounts> _MobileMoneyAccountsList, List<CDFilter> _FilterList = null)
        {
            enReturnCode ReturnCode = enReturnCode.Success;
            try
            {
                using (CDbClient DbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr())
                    {
                        CmdBldr.Append("SELECT");
                        CmdBldr.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(MobileMoneyAccounts)));
                        CmdBldr.AppendFormat(",{0}.{1} AS {2}", nameof(LSTStatus), "StatusName", "StatusName");
                        CmdBldr.AppendFormat(" FROM {0}", nameof(MobileMoneyAccounts));
                        CmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", nameof(LSTStatus), "StatusIdPK", nameof(MobileMoneyAccounts), "StatusIdFK");

                        // A null or empty filter list skips the tempTable wrapper.
                        if (_FilterList?.Count > 0)
                        {
                            // The sort uses the unqualified ProviderName because it applies to the
                            // derived table.
                            _MobileMoneyAccountsList = DbClient.QueryList<MobileMoneyAccounts>(string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2}",
                                                    CmdBldr.Text, DbClient.BuildWhereClause(CDbContextUtility.ToDbFilter(_FilterList)),
                                                    nameof(MobileMoneyAccounts.ProviderName))).ToList();
                        }
                        else
                        {
                            _MobileMoneyAccountsList = DbClient.QueryList<MobileMoneyAccounts>(string.Format("{0} ORDER BY {1}.{2}", CmdBldr.Text, nameof(MobileMoneyAccounts), nameof(MobileMoneyAccounts.ProviderName))).ToList();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures go through HandleException with the same code that GetCardAccountsList
                // uses.
                ReturnCode = HandleException(ex, enReturnCode.CardAccountsFetchingError);
            }
            return ReturnCode;
        }
        #endregion
    }
}

/*
 * Reads cash-drawer session records (start-of-day and end-of-day headers with their cash and
 * foreign-currency cash lines), ledger totals and details, currency denominations and payment
 * disbursements for the linked POS. Each public method opens its own CDbClient in a using block,
 * builds SQL text or a parameter object, and writes the result into a ref argument. It returns an
 * enReturnCode, and any exception is turned into a code by HandleException. The pending-entry
 * queries treat a session whose EndingCash is NULL as still open, which is the same rule the
 * history query uses when it labels rows PENDING or COMPLETED. The two paged list methods first
 * count pages and then fetch one page of the same query.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Sums the debit and credit columns of the general ledger for one or more accounts and
        /// maps that single row onto an AccountStatement. The account ids are written into the SQL
        /// text as quoted literals rather than passed as parameters.
        /// </summary>
        public enReturnCode GetAccountStatement(CRequestContext _RequestContext, string[] _AccountId, ref AccountStatement _AccountStatement)
        {
            enReturnCode retCode = enReturnCode.Success;
            // This check returns at once, so no connection is opened and _AccountStatement keeps
            // whatever value the caller passed in.
            if (null == PrimaryDbSettings)
            {
                return retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr dbCmd = new CCmdBldr(255))
                    {
                        dbCmd.Append("SELECT ");
                        // Multiplying by the literal 1.000000 makes the database sum a decimal
                        // expression with six fractional digits instead of summing the raw column
                        // type.
                        dbCmd.AppendFormat(" SUM({0} * 1.000000) AS {1}", CommonCols.Debit, LedgerGeneralCols.Debits);
                        dbCmd.AppendFormat(" ,SUM({0} * 1.000000) AS {1}", CommonCols.Credit, LedgerGeneralCols.Credits);
                        dbCmd.AppendFormat(" FROM {0}", TableName.LedgerGeneral);
                        dbCmd.Append(" WHERE ");

                        // A null or empty array skips both account branches and goes to the
                        // fallback below, so the WHERE keyword appended just before always gets a
                        // condition.
                        if ((null != _AccountId) && (_AccountId.Length > 0))
                        {
                            if (_AccountId.Length == 1)
                            {
                                // With one id the clause is a plain equality. Doubling each single
                                // quote keeps the value inside its quoted literal, so O'B is
                                // written as 'O''B'. A null element becomes an empty literal.
                                dbCmd.AppendFormat(" {0}='{1}'", CommonCols.AccountIdFK, (_AccountId[0] ?? string.Empty).Replace("'", "''"));
                            }
                            else
                            {
                                // With several ids the clause is an IN list with commas between
                                // items and none after the last. For example, {"A1","O'B"} gives
                                // the account column IN ('A1','O''B').
                                dbCmd.AppendFormat(" {0} IN (", CommonCols.AccountIdFK);
                                for (int nIndex = 0; nIndex < _AccountId.Length; nIndex++)
                                {
                                    if (nIndex > 0)
                                    {
                                        dbCmd.Append(",");
                                    }

                                    dbCmd.AppendFormat("'{0}'", (_AccountId[nIndex] ?? string.Empty).Replace("'", "''"));
                                }

                                dbCmd.AppendFormat(")");
                            }
                        }
                        else
                        {
                            // The fallback compares the account column with the text of Guid.Empty
                            // so the statement still has a complete WHERE clause.
                            dbCmd.AppendFormat(" {0}='{1}'", CommonCols.AccountIdFK, Guid.Empty.ToString());
                        }

                        // An aggregate with no GROUP BY returns exactly one row even when no
                        // ledger row matches, and its sums are NULL in that case.
                        _AccountStatement = dbClient.QueryFirstOrDefault<AccountStatement>(dbCmd.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                // If the query throws, the assignment above never runs, so _AccountStatement keeps
                // its incoming value and only the return code reports the failure.
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Loads a session header by its id and, only when one is found, loads the cash lines
        /// recorded with the START entry type for that session.
        /// </summary>
        public enReturnCode GetRegisterStartOfDayEntry(string _StartEndOfDayId, ref AccountingStartEndOfDay _StartOfDayEntry, ref List<AccountingStartEndOfDayCash> _StartOfDayCashEntries)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    // The query is built by the client from the record type and the anonymous
                    // object, and here the session id is the only filter value.
                    _StartOfDayEntry = dbClient.QueryFirstOrDefaultEx<AccountingStartEndOfDay>(new
                    {
                        StartEndOfDayId = _StartEndOfDayId
                    });

                    // Cash lines are read only for a header that exists and has a non-blank id.
                    // Otherwise _StartOfDayCashEntries is not assigned and keeps the caller's
                    // list.
                    if ((null != _StartOfDayEntry) && (!string.IsNullOrWhiteSpace(_StartOfDayEntry.StartEndOfDayId)))
                    {
                        // buffered: true asks the client to read every row before returning, so
                        // the list is complete before the connection is disposed at the end of the
                        // using block.
                        _StartOfDayCashEntries = dbClient.QueryListEx<AccountingStartEndOfDayCash>(new
                        {
                            StartEndOfDayId = _StartEndOfDayId,
                            EntryType = (int)enAccountingStartEndOfDayEntryType.START

                        }, buffered: true);
                    }
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Same flow as GetRegisterStartOfDayEntry, but the START lines are read as
        /// foreign-currency cash rows (AccountingFXStartEndOfDayCash) into a separate list.
        /// </summary>
        public enReturnCode GetRegisterFxStartOfDayEntry(string _StartEndOfDayId, ref AccountingStartEndOfDay _StartOfDayEntry, ref List<AccountingFXStartEndOfDayCash> _StartOfDayFxCashEntries)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _StartOfDayEntry = dbClient.QueryFirstOrDefaultEx<AccountingStartEndOfDay>(new
                    {
                        StartEndOfDayId = _StartEndOfDayId
                    });

                    if ((null != _StartOfDayEntry) && (!string.IsNullOrWhiteSpace(_StartOfDayEntry.StartEndOfDayId)))
                    {
                        _StartOfDayFxCashEntries = dbClient.QueryListEx<AccountingFXStartEndOfDayCash>(new
                        {
                            StartEndOfDayId = _StartEndOfDayId,
                            EntryType = (int)enAccountingStartEndOfDayEntryType.START

                        }, buffered: true);
                    }
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Mirrors the start-of-day lookup but reads the cash lines whose entry type is END. The
        /// header lookup itself uses the same id and is not filtered by entry type.
        /// </summary>
        public enReturnCode GetRegisterEndOfDayEntry(string _StartEndOfDayId, ref AccountingStartEndOfDay _EndOfDayEntry, ref List<AccountingStartEndOfDayCash> _EndOfDayCashEntries)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _EndOfDayEntry = dbClient.QueryFirstOrDefaultEx<AccountingStartEndOfDay>(new
                    {
                        StartEndOfDayId = _StartEndOfDayId
                    });

                    if ((null != _EndOfDayEntry) && (!string.IsNullOrWhiteSpace(_EndOfDayEntry.StartEndOfDayId)))
                    {
                        // For the cash-line query the id is sent as a non-Unicode, fixed-length
                        // 20-character string parameter, and the client is flagged with
                        // HasAnsiString first. The header query above passes the id as a plain
                        // string.
                        dbClient.HasAnsiString = true;
                        _EndOfDayCashEntries = dbClient.QueryListEx<AccountingStartEndOfDayCash>(new
                        {
                            StartEndOfDayId = new DbParameterString
                            {
                                IsAnsi = true,
                                IsFixedLength = true,
                                Length = 20,
                                Value = _StartEndOfDayId
                            },
                            EntryType = (int)enAccountingStartEndOfDayEntryType.END

                        }, buffered: true);
                    }
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Loads the session header and then its foreign-currency cash lines. The cash-line query
        /// passes only the session id, again as a fixed-length 20-character non-Unicode parameter,
        /// with HasAnsiString set on the client before the call.
        /// </summary>
        public enReturnCode GetRegisterFxEndOfDayEntry(string _StartEndOfDayId, ref AccountingStartEndOfDay _EndOfDayEntry, ref List<AccountingFXStartEndOfDayCash> _EndOfDayCashEntries)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _EndOfDayEntry = dbClient.QueryFirstOrDefaultEx<AccountingStartEndOfDay>(new
                    {
                        StartEndOfDayId = _StartEndOfDayId
                    });

                    if ((null != _EndOfDayEntry) && (!string.IsNullOrWhiteSpace(_EndOfDayEntry.StartEndOfDayId)))
                    {
                        dbClient.HasAnsiString = true;
                        _EndOfDayCashEntries = dbClient.QueryListEx<AccountingFXStartEndOfDayCash>(new
                        {
                            StartEndOfDayId = new DbParameterString
                            {
                                IsAnsi = true,
                                IsFixedLength = true,
                                Length = 20,
                                Value = _StartEndOfDayId
                            },

                        }, buffered: true);
                    }
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Fills the denomination list from its table when the existence check passes; otherwise it
        /// returns Table_Does_Not_Exist and leaves the caller's list unchanged.
        /// </summary>
        public enReturnCode GetCurrencyDenominations(ref List<AccountingCurrencyDenomination> _AccountingCurrencyDenominationList)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    if (dbClient.IsTableExist("Settings"))
                    {
                        // Rows come back ordered by DenominationId, so callers see denominations
                        // in id order.
                        _AccountingCurrencyDenominationList = dbClient.QueryList<AccountingCurrencyDenomination>(string.Format("SELECT * FROM {0} ORDER BY {1}", TableName.AccountingCurrencyDenomination, AccountingCurrencyDenominationCols.DenominationId));
                    }
                    else
                    {
                        retCode = enReturnCode.Table_Does_Not_Exist;
                    }
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Finds open sessions on one sales desk, excluding the session whose id is given. For
        /// example, on desk 3 with id X, it returns every row for desk 3 with a NULL EndingCash
        /// except X.
        /// </summary>
        public enReturnCode GetPendingEndofDayEntries(string _SkipStartEndOfDayId, int _SalesDeskIdFK, ref List<AccountingStartEndOfDay> _PendingEndOfDayEntry)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    // The desk id is an int formatted straight into the SQL text, while the
                    // session id goes through the @StartEndOfDayId parameter named in the
                    // anonymous object.
                    _PendingEndOfDayEntry = dbClient.QueryList<AccountingStartEndOfDay>(string.Format("SELECT * FROM {0} WHERE {1}<>@StartEndOfDayId AND {2}={3} AND {4} IS NULL", TableName.AccountingStartEndOfDay, CommonCols.StartEndOfDayId, AccountingStartEndOfDayCols.SalesDeskIdFK, _SalesDeskIdFK, AccountingStartEndOfDayCols.EndingCash), new
                    {
                        StartEndOfDayId = _SkipStartEndOfDayId,
                    }, buffered: true);
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Same filter as GetPendingEndofDayEntries, except the id must be equal rather than
        /// different. The result is therefore empty unless that exact session is on the given desk
        /// and still has a NULL EndingCash.
        /// </summary>
        public enReturnCode GetPendingMatchingEndofDayEntry(string _StartEndOfDayId, int _SalesDeskIdFK, ref List<AccountingStartEndOfDay> _PendingEndOfDayEntry)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _PendingEndOfDayEntry = dbClient.QueryList<AccountingStartEndOfDay>(string.Format("SELECT * FROM {0} WHERE {1}=@StartEndOfDayId AND {2}={3} AND {4} IS NULL", TableName.AccountingStartEndOfDay, CommonCols.StartEndOfDayId, AccountingStartEndOfDayCols.SalesDeskIdFK, _SalesDeskIdFK, AccountingStartEndOfDayCols.EndingCash), new
                    {
                        StartEndOfDayId = _StartEndOfDayId,
                    }, buffered: true);
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Lists every open session (EndingCash NULL) on the given desk, with no id or user
        /// condition. The desk id is formatted into the SQL text, and the query runs without a
        /// parameter object.
        /// </summary>
        public enReturnCode GetPendingEndofDayEntryForSaleDesk(int _SalesDeskIdFK, ref List<AccountingStartEndOfDay> _PendingEndOfDayEntry)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    _PendingEndOfDayEntry = dbClient.QueryList<AccountingStartEndOfDay>(string.Format("SELECT * FROM {0} WHERE {1}={2} AND {3} IS NULL", TableName.AccountingStartEndOfDay, AccountingStartEndOfDayCols.SalesDeskIdFK, _SalesDeskIdFK, AccountingStartEndOfDayCols.EndingCash));
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Lists open sessions on a desk that were started by the given user, leaving out the
        /// session with the given id.
        /// </summary>
        public enReturnCode GetCurrentUserPendingEndofDayEntryOfToday(string _StartEndOfDayId, int _UserId, int _SalesDeskIdFK, ref List<AccountingStartEndOfDay> _PendingEndOfDayEntry)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    // In C# the @ prefix on an anonymous member name is only an escape, so the
                    // property is StartedByUserId and binds to the @StartedByUserId placeholder in
                    // the SQL.
                    _PendingEndOfDayEntry = dbClient.QueryList<AccountingStartEndOfDay>(string.Format("SELECT * FROM {0} WHERE {1}<>@StartEndOfDayId AND {2}=@StartedByUserId AND {3}={4} AND {5} IS NULL", TableName.AccountingStartEndOfDay, CommonCols.StartEndOfDayId, AccountingStartEndOfDayCols.StartedByUserId, AccountingStartEndOfDayCols.SalesDeskIdFK, _SalesDeskIdFK, AccountingStartEndOfDayCols.EndingCash), new
                    {
                        StartEndOfDayId = _StartEndOfDayId,
                        @StartedByUserId = _UserId
                    }, buffered: true);
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Loads one ledger row by its primary key, together with the account number and name, the
        /// creator's full name and the source-type name. The result is written into _LedgerGeneral.
        /// </summary>
        public enReturnCode GetLedgerEntryDetails(CRequestContext _RequestContext, string _LedgerEntryId, ref LedgerGeneral _LedgerGeneral)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                return retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr dbCmd = new CCmdBldr(255))
                    {
                        // The base column list is generated from the LedgerGeneral type, and the
                        // joined columns are appended after it so they map onto matching
                        // LedgerGeneral properties.
                        dbCmd.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(LedgerGeneral)));
                        dbCmd.AppendFormat(",{0}.{1}", TableName.Accounts, CommonCols.AccountNumber);
                        dbCmd.AppendFormat(",{0}.{1}", TableName.Accounts, CommonCols.AccountName);
                        dbCmd.AppendFormat(",{0}.{1} AS {2}", TableName.UserProfile, CommonCols.FullName, CommonCols.CreatedByName);
                        dbCmd.AppendFormat(",{0}.{1} AS {2}", TableName.LedgerGeneralSourceTypes, CommonCols.LedgerGeneralSourceTypeName, CommonCols.LedgerGeneralSourceTypeName);
                        dbCmd.AppendFormat(" FROM {0}", TableName.LedgerGeneral);
                        // LEFT JOINs keep the ledger row even when the account, user profile or
                        // source type is missing; the joined columns are then NULL.
                        dbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.Accounts, "AccountIdPK", TableName.LedgerGeneral, CommonCols.AccountIdFK);
                        dbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.UserProfile, UserProfileCols.ProfileId, TableName.LedgerGeneral, CommonCols.CreatedBy);
                        dbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.LedgerGeneralSourceTypes, "LedgerGeneralSourceTypeIdPK", TableName.LedgerGeneral, LedgerGeneralCols.LedgerGeneralSourceTypeIdFK);
                        // The key is bound through the @LedgerIdPK parameter, and the anonymous
                        // object's property name has to match it.
                        dbCmd.AppendFormat(" WHERE {0}.{1}=@LedgerIdPK", TableName.LedgerGeneral, "LedgerIdPK");
                        _LedgerGeneral = dbClient.QueryFirstOrDefault<LedgerGeneral>(dbCmd.Text, new
                        {
                            LedgerIdPK = _LedgerEntryId
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Returns one page of session history, newest first, with the desk name, the starting
        /// user's name and a computed EndingStatus. It does not check PrimaryDbSettings before
        /// opening the client.
        /// </summary>
        public enReturnCode GetStartEndOfDayHistory(CRequestContext _RequestContext, ref List<AccountingStartEndOfDay> _StartEndOfDayEntries, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode retCode = enReturnCode.Success;
            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr dbCmd = new CCmdBldr(CmdBldrSize))
                    {
                        dbCmd.Append("SELECT ");
                        dbCmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(AccountingStartEndOfDay)));
                        dbCmd.AppendFormat(",{0}.{1} AS {2}", TableName.OrgOfficeSalesDesks, OrgOfficeSalesDesksCols.SalesDeskName, CommonCols.SalesDeskName);
                        dbCmd.AppendFormat(",{0}.{1} AS {2}", TableName.UserProfile, CommonCols.FullName, CommonCols.StartedByUserName);
                        // The status is derived in SQL: a non-NULL EndingCash gives COMPLETED and
                        // a NULL gives PENDING, matching the open-session rule the pending queries
                        // use.
                        dbCmd.AppendFormat(",CASE WHEN {0}.{1} IS NOT NULL THEN 'COMPLETED' ELSE 'PENDING' END AS EndingStatus", TableName.AccountingStartEndOfDay, AccountingStartEndOfDayCols.EndingCash);
                        dbCmd.AppendFormat(" FROM {0}", TableName.AccountingStartEndOfDay);
                        dbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.OrgOfficeSalesDesks, OrgOfficeSalesDesksCols.SalesDeskIdPK, TableName.AccountingStartEndOfDay, AccountingStartEndOfDayCols.SalesDeskIdFK);
                        dbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.UserProfile, UserProfileCols.ProfileId, TableName.AccountingStartEndOfDay, AccountingStartEndOfDayCols.StartedByUserId);

                        // With filters present, the joined query is wrapped as the derived table
                        // tempTable so that filter conditions can name the aliased columns such as
                        // EndingStatus or SalesDeskName.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            // The page count is computed from the same filtered text that is paged
                            // below. The WHERE clause is built twice, once for each statement.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format(@"SELECT * FROM ({0}) tempTable WHERE {1}", dbCmd.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                            // Inside the wrapper the ORDER BY column is unqualified because the
                            // table name is not visible outside the derived table.
                            _StartEndOfDayEntries = dbClient.QueryPage<AccountingStartEndOfDay>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format(@"SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC", dbCmd.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), AccountingStartEndOfDayCols.StartedOn)).ToList();
                        }
                        else
                        {
                            // Without filters the page count is taken before ORDER BY is appended,
                            // so the counting query runs on the unordered text.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, dbCmd.Text);
                            // ORDER BY is added to the builder only at this point, and only the
                            // paging query sees it.
                            dbCmd.AppendFormat(" ORDER BY {0}.{1} DESC", TableName.AccountingStartEndOfDay, AccountingStartEndOfDayCols.StartedOn);
                            _StartEndOfDayEntries = dbClient.QueryPage<AccountingStartEndOfDay>(_PageNumber, _RecordsPerPage, ref totalPages, dbCmd.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    retCode = HandleException(ex);
                }
            }

            return retCode;
        }

        /// <summary>
        /// Loads every cash line of one session regardless of entry type, so both START and END
        /// rows can be in the list.
        /// </summary>
        public enReturnCode GetAccountingStartEndOfDayCashEntries(string _StartEndOfDayId, ref List<AccountingStartEndOfDayCash> _AccountingStartEndOfDayCashList)
        {
            enReturnCode retCode = enReturnCode.Success;
            if (null == PrimaryDbSettings)
            {
                retCode = enReturnCode.DbContext_DbSettings_Cannot_be_Null;
            }

            try
            {
                using (CDbClient dbClient = new CDbClient(PrimaryDbSettings))
                {
                    // The placeholder name is built from the same column constant ({1}=@{1}), so
                    // the anonymous property StartEndOfDayId has to carry that constant's value as
                    // its name.
                    _AccountingStartEndOfDayCashList = dbClient.QueryList<AccountingStartEndOfDayCash>(string.Format("SELECT * FROM {0} WHERE {1}=@{1}", TableName.AccountingStartEndOfDayCash, CommonCols.StartEndOfDayId), new
                    {
                        StartEndOfDayId = _StartEndOfDayId,
                    }, buffered: true);
                }
            }
            catch (Exception ex)
            {
                retCode = HandleException(ex);
            }

            return retCode;
        }

        /// <summary>
        /// Returns one page of payment disbursements, newest first, with the staff member's
        /// employment number and name and the names of the disbursing and approving users. It
        /// follows the same count-then-page pattern as GetStartEndOfDayHistory.
        /// </summary>
        public enReturnCode GetUserPaymentDisbursements(CRequestContext _RequestContext, ref List<UserPaymentDisbursements> _UserPaymentDisbursementsList, List<CDFilter> _FilterList, int _PageNumber, int _RecordsPerPage, ref int totalPages)
        {
            enReturnCode retCode = enReturnCode.Success;

            using (var dbClient = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (CCmdBldr dbCmd = new CCmdBldr(CmdBldrSize))
                    {
                        dbCmd.Append("SELECT ");
                        dbCmd.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(UserPaymentDisbursements)));
                        dbCmd.AppendFormat(",{0}.{1} AS {2}", TableName.UserProfile, UserProfileCols.EmplymentNo, CommonCols.StaffNumber);
                        dbCmd.AppendFormat(",{0}.{1} AS {2}", TableName.UserProfile, CommonCols.FullName, CommonCols.StaffName);
                        // The profile table is joined three times: the unaliased copy for the
                        // staff member, the copy with suffix 2 for the disbursing user and the
                        // copy with suffix 3 for the approver. Each name column reads from its own
                        // copy.
                        dbCmd.AppendFormat(",{0}2.{1} AS {2}", TableName.UserProfile, CommonCols.FullName, CommonCols.DisbursementByUserName);
                        dbCmd.AppendFormat(",{0}3.{1} AS {2}", TableName.UserProfile, CommonCols.FullName, CommonCols.ApprovedByUserName);
                        dbCmd.AppendFormat(" FROM {0}", TableName.UserPaymentDisbursements);
                        dbCmd.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", TableName.UserProfile, UserProfileCols.ProfileId, TableName.UserPaymentDisbursements, CommonCols.ProfileIdFK);
                        // Appending the digit to the table name creates a separate alias for each
                        // join, so the three profile joins do not clash.
                        dbCmd.AppendFormat(" LEFT JOIN {0} AS {0}2 ON {0}2.{1}={2}.{3}", TableName.UserProfile, UserProfileCols.ProfileId, TableName.UserPaymentDisbursements, UserPaymentDisbursementsCols.DisbursementByUserIdFK);
                        dbCmd.AppendFormat(" LEFT JOIN {0} AS {0}3 ON {0}3.{1}={2}.{3}", TableName.UserProfile, UserProfileCols.ProfileId, TableName.UserPaymentDisbursements, UserPaymentDisbursementsCols.ApprovedByUserIdFK);

                        // Filtered queries wrap the join as tempTable so that filters can refer to
                        // the aliased names such as StaffName, and ordering uses the unqualified
                        // DisbursementDateTime column.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, string.Format(@"SELECT * FROM ({0}) tempTable WHERE {1}", dbCmd.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null)));
                            _UserPaymentDisbursementsList = dbClient.QueryPage<UserPaymentDisbursements>(_PageNumber, _RecordsPerPage, ref totalPages, string.Format(@"SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} DESC", dbCmd.Text, dbClient.BuildWhereClause(_FilterList != null ? _FilterList.ToDbFilter() : null), UserPaymentDisbursementsCols.DisbursementDateTime)).ToList();
                        }
                        else
                        {
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, dbCmd.Text);
                            // As in the history query, ORDER BY is appended after the page count
                            // so that only the paging query is sorted.
                            dbCmd.AppendFormat(" ORDER BY {0}.{1} DESC", TableName.UserPaymentDisbursements, UserPaymentDisbursementsCols.DisbursementDateTime);
                            _UserPaymentDisbursementsList = dbClient.QueryPage<UserPaymentDisbursements>(_PageNumber, _RecordsPerPage, ref totalPages, dbCmd.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    retCode = HandleException(ex);
                }
            }

            return retCode;
        }
    }
}

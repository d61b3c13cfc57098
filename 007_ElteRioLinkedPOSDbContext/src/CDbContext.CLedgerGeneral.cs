/*
 * Reads general ledger data: a paged list of expense entries with account and office names, one
 * entry by source id or by ledger id, a paged list for chosen accounts, and a map of account ids
 * to names. Each method returns an enReturnCode, passes data back by ref or into the given
 * dictionary, and sends any exception to HandleException with DBFailure. The paged methods get
 * totalPages from GetPageCount on SQL without ORDER BY, then add the ordering only for the
 * QueryPage call. With caller filters, the base SQL is wrapped as tempTable and the filter and
 * order apply to its columns.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext
    {
        /// <summary>
        /// Lists general ledger rows whose account falls under the expenses main head, newest
        /// EntrySequenceNumber first, paged by _PageNumber and _RecordsPerPage, with totalPages set
        /// from the same filtered query.
        /// </summary>
        public enReturnCode GetDailyExpensesList(CRequestContext _RequestContext
                                   , ref List<LedgerGeneral> _Expenses
                                   , List<CDFilter> _FilterList
                                   , int _PageNumber
                                   , int _RecordsPerPage
                                   , bool includeImages
                                   , ref int totalPages)
        {
            enReturnCode enRetCode = enReturnCode.Success;

            using (var Db = new CDbClient(PrimaryDbSettings))
            {

                try
                {

                    using (var sbSql = new CCmdBldr(255))
                    {
                        sbSql.Append("SELECT");
                        sbSql.AppendFormat(" {0}", CDbCmdBldr.GetColumnsList(typeof(LedgerGeneral)));
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "Accounts", "AccountName", "AccountName");
                        sbSql.AppendFormat(",{0}.{1} AS {2}", "OrgOffices", "OfficeName", "OfficeName");
                        sbSql.AppendFormat(" FROM {0}", "LedgerGeneral");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "OrgOffices", "OfficeIdPK", "LedgerGeneral", "OfficeIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "Accounts", "AccountIdPK", "LedgerGeneral", "AccountIdFK");
                        // The account's sub head and that sub head's main head are joined only to
                        // reach MainHeadCode for the WHERE below. They add no selected columns.
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "AccountingSubHeads", "SubHeadIdPK", "Accounts", "SubHeadIdFK");
                        sbSql.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}", "AccountingMainHeads", "MainHeadIdPK", "AccountingSubHeads", "MainHeadIdFK");
                        // The expense main head code is written into the SQL as a quoted literal
                        // taken from POSConstants.
                        sbSql.AppendFormat(" WHERE {0}.{1}='{2}'", "AccountingMainHeads", "MainHeadCode", POSConstants.ACCOUNT_MAIN_HEAD_Expenses.MainHeadCode);
                        // This is added with AND because the expense WHERE above is always
                        // present. An empty office list appends nothing, so entries from every
                        // office are listed.
                        sbSql.AppendFormat(_RequestContext.Offices.Count == 0 ? "" : " AND {0}.{1} IN ({2})",
                                            "LedgerGeneral",
                                            "OfficeIdFK",
                                            string.Join(",", _RequestContext.Offices));
                        if (_FilterList != null && _FilterList.Count > 0)
                        {

                            // The count query carries no ORDER BY. The ordering is kept in a
                            // separate builder and added only to the page query, where
                            // EntrySequenceNumber refers to the tempTable column.
                            totalPages = Db.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sbSql.Text, Db.BuildWhereClause(_FilterList.ToDbFilter())));
                            using (var sbSql1 = new CCmdBldr(255))
                            {
                                sbSql1.AppendFormat(" ORDER BY {0} DESC ", "EntrySequenceNumber");
                                _Expenses = Db.QueryPage<LedgerGeneral>(_PageNumber,
                                                                    _RecordsPerPage,
                                                                    ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} {2}", sbSql.Text, Db.BuildWhereClause(_FilterList.ToDbFilter()), sbSql1)).ToList();
                            }
                        }
                        else
                        {
                            // The count is taken before the ORDER BY below is appended to sbSql.
                            // Appending it first would send the ordered text to GetPageCount as
                            // well.
                            totalPages = Db.GetPageCount(_RecordsPerPage, sbSql.Text);

                            sbSql.AppendFormat(" ORDER BY {0} DESC ", "EntrySequenceNumber");
                            // Rows come back in descending EntrySequenceNumber order, matching the
                            // filtered branch.
                            _Expenses = Db.QueryPage<LedgerGeneral>(_PageNumber,
                                                                     _RecordsPerPage,
                                                                     ref totalPages, sbSql.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBFailure);
                }
            }
            return enRetCode;
        }

        /// <summary>
        /// Returns the first entry whose LedgerGeneralSourceSourceIdFK equals _EntrySourceId. A
        /// null PrimaryDbSettings gives SystemIsNotConfigured and leaves _LedgerGeneral as passed
        /// in.
        /// </summary>
        public enReturnCode GetLedgerGeneral(CRequestContext _RequestContext
                                    , string _EntrySourceId
                                    , ref LedgerGeneral _LedgerGeneral)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            if (PrimaryDbSettings == null)
            {
                enRetCode = enReturnCode.SystemIsNotConfigured;
            }
            try
            {
                if (enRetCode == enReturnCode.Success)
                {
                    using (var Db = new CDbClient(PrimaryDbSettings))
                    {
                        using (var sbSql = new CCmdBldr(255))
                        {
                            // The select is generated from the type with no condition columns, so
                            // the WHERE is appended by hand. Its @EntrySourceId placeholder binds
                            // to the EntrySourceId property of the anonymous object.
                            sbSql.AppendFormat(" {0} ", CDbCmdBldr.CreateSelectCommand(new LedgerGeneral().GetType()));
                            sbSql.AppendFormat(" WHERE {0}=@EntrySourceId",
                                                        "LedgerGeneralSourceSourceIdFK");

                            _LedgerGeneral = Db.QueryFirstOrDefault<LedgerGeneral>(sbSql.Text, new { EntrySourceId = _EntrySourceId });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enRetCode = HandleException(ex, enReturnCode.DBFailure);
            }
            return enRetCode;
        }

        /// <summary>
        /// Uses the same lookup shape as GetLedgerGeneral, but is keyed on the primary key
        /// LedgerIdPK and takes no request context.
        /// </summary>
        public enReturnCode GetLedgerGeneralEntry(string _LedgerIdPK
                                    , ref LedgerGeneral _LedgerGeneral)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            if (PrimaryDbSettings == null)
            {
                enRetCode = enReturnCode.SystemIsNotConfigured;
            }
            try
            {
                if (enRetCode == enReturnCode.Success)
                {
                    using (var Db = new CDbClient(PrimaryDbSettings))
                    {
                        using (var sbSql = new CCmdBldr(255))
                        {
                            sbSql.AppendFormat(" {0} ", CDbCmdBldr.CreateSelectCommand(new LedgerGeneral().GetType()));
                            sbSql.AppendFormat(" WHERE {0}=@LedgerIdPK",
                                                        "LedgerIdPK");

                            _LedgerGeneral = Db.QueryFirstOrDefault<LedgerGeneral>(sbSql.Text, new { LedgerIdPK = _LedgerIdPK });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enRetCode = HandleException(ex, enReturnCode.DBFailure);
            }
            return enRetCode;
        }

        /// <summary>
        /// Lists the ledger entries of the given accounts, oldest CreatedDate first, one page at a
        /// time, and sets totalPages.
        /// </summary>
        public enReturnCode GetLedgerGeneralEntriesList(CRequestContext _RequestContext
                                   , string[] _AccountId
                                   , ref List<LedgerGeneral> _LedgerGeneral
                                   , List<CDFilter> _FilterList
                                   , int _PageNumber
                                   , int _RecordsPerPage
                                   , ref int totalPages)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            using (var Db = new CDbClient(PrimaryDbSettings))
            {
                try
                {
                    using (var sbSql = new CCmdBldr(255))
                    {
                        sbSql.AppendFormat(" {0} ", CDbCmdBldr.CreateSelectCommand(typeof(LedgerGeneral)));

                        // One id gives an equality test and several give an IN list. Each id is
                        // quoted after null is turned into an empty string and single quotes are
                        // doubled, so ids "a" and "b'c" give AccountIdFK IN ('a','b''c').
                        if (_AccountId != null && _AccountId.Length > 0)
                        {
                            sbSql.AppendFormat(" WHERE ");
                            if (_AccountId.Length == 1)
                            {
                                sbSql.AppendFormat(" {0}='{1}'",
                                                   "AccountIdFK",
                                                   (_AccountId[0] ?? "").Replace("'", "''"));
                            }
                            else
                            {
                                sbSql.AppendFormat(" {0} IN (",
                                                     "AccountIdFK");
                                for (int idx = 0; idx < _AccountId.Length; idx++)
                                {
                                    if (idx > 0)
                                    {
                                        sbSql.Append(",");
                                    }
                                    sbSql.AppendFormat("'{0}'", (_AccountId[idx] ?? "").Replace("'", "''"));
                                }

                                sbSql.AppendFormat(")");
                            }

                        }
                        else
                        {
                            // With a null or empty id array the condition is not dropped.
                            // AccountIdFK is compared with the text of Guid.Empty instead.
                            sbSql.AppendFormat(" WHERE {0}='{1}'",
                                               "AccountIdFK",
                                               Guid.Empty.ToString());
                        }
                        if (_FilterList != null && _FilterList.Count > 0)
                        {

                            // Filters go in an outer WHERE over tempTable. ORDER BY CreatedDate is
                            // added only to the page query, not to the text passed to
                            // GetPageCount.
                            totalPages = Db.GetPageCount(_RecordsPerPage, string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", sbSql.Text, Db.BuildWhereClause(_FilterList.ToDbFilter())));
                            _LedgerGeneral = Db.QueryPage<LedgerGeneral>(_PageNumber,
                                                                     _RecordsPerPage,
                                                                     ref totalPages, string.Format("SELECT * FROM ({0}) tempTable WHERE {1} ORDER BY {2} ASC", sbSql.Text, Db.BuildWhereClause(_FilterList.ToDbFilter()), "CreatedDate")).ToList();
                        }
                        else
                        {
                            // As in the filtered branch, the count uses the text before ORDER BY
                            // is appended.
                            totalPages = Db.GetPageCount(_RecordsPerPage, sbSql.Text);
                            sbSql.AppendFormat(" ORDER BY {0} ASC ", "CreatedDate");
                            _LedgerGeneral = Db.QueryPage<LedgerGeneral>(_PageNumber,
                                                                     _RecordsPerPage,
                                                                     ref totalPages, sbSql.Text).ToList();
                        }
                    }
                }
                catch (Exception ex)
                {
                    enRetCode = HandleException(ex, enReturnCode.DBFailure);
                }
            }
            return enRetCode;
        }
        /// <summary>
        /// Adds an entry to the caller's dictionary for each row of Accounts, keyed by AccountIdPK
        /// with AccountName as value, with "" as the fallback given to CTypeHelper.ToStr. The
        /// indexer is assigned, so an id already present is overwritten and other existing entries
        /// stay. An empty table leaves the dictionary unchanged. A null dictionary with rows
        /// present fails inside the try and is passed to HandleException.
        /// </summary>
        public enReturnCode GetAccountNamesMap(Dictionary<string, string> _AccountNamesMap)
        {
            enReturnCode enRetCode = enReturnCode.Success;
            string accountId = "AccountIdPK";
            string accountName = "AccountName";

            try
            {
                using (var Db = new CDbClient(PrimaryDbSettings))
                {
                    // Only these two columns are selected by name, so the row reads below depend
                    // on the same column names.
                    DataTable dtResult = Db.Query(string.Format("SELECT {0},{1} FROM {2}", accountId, accountName, "Accounts"));

                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtResult.Rows)
                        {
                            _AccountNamesMap[CTypeHelper.ToStr(dr, accountId, "")] =  CTypeHelper.ToStr(dr, accountName, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                enRetCode = HandleException(ex, enReturnCode.DBFailure);
            }

            return enRetCode;
        }
    }
}

/*
 * Database helpers for reading settings rows, paging through editable language texts, keeping
 * integer counters, and finding the highest value stored in any table column. Most methods open
 * their own CDbClient from PrimaryDbSettings, run one or two statements, and report failures as an
 * enReturnCode from HandleException. Counters live in the Counters table as COL1 (counter type)
 * and COL2 (value). The four counter methods take the same lock, so callers in this process run
 * them one at a time. GetNextCounterInTransaction reads through the shared m_ScopedDbClient
 * instead of a new client, which lets it take part in a transaction opened elsewhere in the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {

        #region Settings

        /// <summary>
        /// Finds a setting by name alone. The table's existence is checked first, so a missing
        /// table gives TableNotFound instead of an exception, and _Settings is then left as it was.
        /// </summary>
        public enReturnCode GetSettings(CRequestContext _CRequestContext, string SettingName, ref Settings _Settings)
        {
            enReturnCode returnCode = enReturnCode.OK;

            if (CDbContext.PrimaryDbSettings == null)
            {
                returnCode = enReturnCode.InvalidProvidedSettings;
            }
            try
            {
                using (var client = new CDbClient(CDbContext.PrimaryDbSettings))
                {

                    if (client.IsTableExist(LDDbContext.TableName_Settings))
                    {
                        // If no row has that name, _Settings is set to the query's default result,
                        // replacing whatever the caller passed in.
                        _Settings = client.QueryFirstOrDefault<Settings>(string.Format("SELECT * FROM {0} WHERE {1}=@{1}",
                                                                        LDDbContext.TableName_Settings,
                                                                        LDDbContext.Col_Settings_SettingName),
                                                                        new { SettingName });
                    }
                    else
                    {
                        returnCode = enReturnCode.TableNotFound;
                    }
                }
            }
            catch (System.Exception e)
            {
                returnCode = HandleException(e);
            }
            return returnCode;
        }

        /// <summary>
        /// Reads the setting only when its row is stored for the given office; -1 or lower stands
        /// for the default office. Settings are keyed by name alone, so a name stored for another
        /// office gives null.
        /// </summary>
        public enReturnCode GetSettings(CRequestContext _CRequestContext, string SettingName, Int32 _OfficeId, ref Settings _Settings)
        {
            enReturnCode returnCode = enReturnCode.OK;

            if (CDbContext.PrimaryDbSettings == null)
            {
                returnCode = enReturnCode.InvalidProvidedSettings;
            }
            try
            {
                if (_OfficeId <= -1)
                {
                    _OfficeId = POSConstants.DefaultOffice.OfficeIdPK;
                }
                using (var client = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    // The setting name goes in as a parameter, while the office id is placed in
                    // the SQL as a quoted literal. Unlike the name-only overload, this one does
                    // not check that the table exists, so a missing table reaches HandleException.
                    _Settings = client.QueryFirstOrDefault<Settings>
                        (
                        string.Format("SELECT * FROM {0} WHERE {1}=@{1} AND {2}='{3}'",
                        LDDbContext.TableName_Settings, LDDbContext.Col_Settings_SettingName, LDDbContext.Col_Settings_OfficeIdFK, _OfficeId),
                        new { SettingName }
                        );
                }
            }
            catch (System.Exception e)
            {
                returnCode = HandleException(e);
            }
            return returnCode;
        }
        #endregion

        #region Language

        /// <summary>
        /// Returns one page of language-text rows for the request's language, limited to rows
        /// marked Editable. The total page count is returned through totalPages. _EntrySourceId is
        /// not used in the query.
        /// </summary>
        public enReturnCode GetLanguageTextList(CRequestContext _RequestContext,
            Int32 _EntrySourceId,
            ref List<LSTLanguageText> _LSTLanguageText,
            List<CDFilter> _FilterList,
            Int32 _PageNumber,
            Int32 _RecordsPerPage,
            bool includeImages,
            ref Int32 totalPages)
        {
            var returnCode = enReturnCode.OK;

            using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
            {
                try
                {

                    using (var cmdBldr = new CCmdBldr(255))
                    {
                        // When images are not requested, the image column is left out of the
                        // column list, which keeps large values out of list results.
                        var columnsToExclude = new List<string>();

                        if (!includeImages)
                        {
                            columnsToExclude.Add(LDDbContext.Col_LSTLanguageText_Image);
                        }
                        cmdBldr.AppendFormat("SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(LSTLanguageText), columnsToExclude.ToArray()));

                        // The language's display name is added under an alias. Because of the LEFT
                        // JOIN, a text whose language code has no entry in the languages table
                        // still appears, with a null name.
                        cmdBldr.AppendFormat(",{0}.{1} AS {2}",
                            LDDbContext.TableName_LSTLanguages, LDDbContext.Col_LSTLanguages_LangName, LDDbContext.Alias_LangauageName);

                        cmdBldr.AppendFormat(" FROM {0}", LDDbContext.TableName_LSTLanguageText);
                        cmdBldr.AppendFormat(" LEFT JOIN {0} ON {0}.{1}={2}.{3}",
                            LDDbContext.TableName_LSTLanguages, LDDbContext.Col_LSTLanguages_LanguageISO2,
                            LDDbContext.TableName_LSTLanguageText, LDDbContext.Col_LSTLanguageText_LangauageISO);

                        cmdBldr.Append(" WHERE ");

                        cmdBldr.AppendFormat(" {0}.{1}=@LanguageISO2", LDDbContext.TableName_LSTLanguageText, LDDbContext.Col_LSTLanguageText_LangauageISO);

                        cmdBldr.AppendFormat(" AND {0}.{1}=1", LDDbContext.TableName_LSTLanguageText, LDDbContext.Col_LSTLanguageText_Editable);

                        // This single parameter object serves both the page-count query and the
                        // page query, because both contain @LanguageISO2.
                        var languageParam = new { _RequestContext.LanguageISO2 };

                        // With filters, the base query is wrapped as tempTable, so the filters can
                        // refer to output columns such as the language-name alias. The count and
                        // the page are built from the same SQL so they stay consistent.
                        if (_FilterList != null && _FilterList.Count > 0)
                        {
                            totalPages = dbClient.GetPageCount(_RecordsPerPage,
                                string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause((_FilterList != null) ? CDbContextUtility.ToDbFilter(_FilterList) : null)),
                                languageParam);

                            _LSTLanguageText = dbClient.QueryPage<LSTLanguageText>
                                (
                                    _PageNumber,
                                    _RecordsPerPage,
                                    ref totalPages,
                                    string.Format("SELECT * FROM ({0}) tempTable WHERE {1}", cmdBldr.Text, dbClient.BuildWhereClause((_FilterList != null) ? CDbContextUtility.ToDbFilter(_FilterList) : null)),
                                    languageParam
                                ).ToList();
                        }
                        else
                        {
                            // Without filters, the base query is counted and paged as it stands.
                            totalPages = dbClient.GetPageCount(_RecordsPerPage, cmdBldr.Text, languageParam);

                            _LSTLanguageText = dbClient.QueryPage<LSTLanguageText>
                                (
                                    _PageNumber,
                                    _RecordsPerPage,
                                    ref totalPages,
                                    cmdBldr.Text,
                                    languageParam
                                ).ToList();
                        }
                    }
                }
                catch (System.Exception e)
                {
                    returnCode = HandleException(e);
                }
            }
            return returnCode;
        }

        #endregion

        #region AutoIncrementCounters

        /// <summary>
        /// Reads a counter's value from COL2 without incrementing it. If the counter type has no
        /// row yet, a row with value 0 is inserted and read back, so the first call for a new type
        /// gives 0. A negative type returns OK and leaves the value unchanged. This method has no
        /// try/catch, so database errors reach the caller as exceptions.
        /// </summary>
        public enReturnCode GetMaxCounter(Int32 nCounterType, ref Int32 nCounterValue)
        {
            enReturnCode returnCode = enReturnCode.OK;

            if (nCounterType >= 0)
            {
                lock (nameof(CDbContext.SyncLocker))
                {
                    using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                    {
                        var counter = dbClient.QueryFirstOrDefault<Counters>(string.Format("SELECT * FROM {0} WHERE {1}=@{1}", LDDbContext.TableName_Counters, LDDbContext.Col_Counters_COL1), new { COL1 = nCounterType });
                        // Creating the row here means GetCurrentCounter and GetNextCounter can
                        // find this type on later calls.
                        if (counter == null)
                        {
                            dbClient.Query(string.Format("INSERT INTO {0}({1},{2}) VALUES({3}, 0)", LDDbContext.TableName_Counters, LDDbContext.Col_Counters_COL1, LDDbContext.Col_Counters_COL2, nCounterType));

                            counter = dbClient.QueryFirstOrDefault<Counters>(string.Format("SELECT * FROM {0} WHERE {1}=@{1}", LDDbContext.TableName_Counters, LDDbContext.Col_Counters_COL1), new { COL1 = nCounterType });
                        }
                        nCounterValue = counter.COL2;
                    }
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Reads COL2 for a counter type. If the type has no row, the value passed in is left
        /// unchanged and OK is still returned.
        /// </summary>
        public enReturnCode GetCurrentCounter(Int32 nCounterType, ref Int32 nCounterValue)
        {
            enReturnCode returnCode = enReturnCode.OK;

            if (nCounterType >= 0)
            {
                lock (nameof(CDbContext.SyncLocker))
                {
                    using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                    {
                        var counter = dbClient.QueryFirstOrDefault<Counters>(string.Format("SELECT {0} FROM {1} WHERE {2}=@{2}",
                            LDDbContext.Col_Counters_COL2,
                            LDDbContext.TableName_Counters, LDDbContext.Col_Counters_COL1), new { COL1 = nCounterType });

                        if (counter != null)
                        {
                            nCounterValue = counter.COL2;
                        }
                    }
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Adds one to a stored counter and returns the new value. For example, COL2 = 5 is written
        /// back as 6 and 6 is returned. A counter type with no row is not created: nothing is
        /// written, and the value is left unchanged.
        /// </summary>
        public enReturnCode GetNextCounter(Int32 nCounterType, ref Int32 nCounterValue)
        {
            enReturnCode returnCode = enReturnCode.OK;

            if (nCounterType >= 0)
            {
                // The read and the write are separate statements, so the process-wide lock is what
                // stops two callers in this process from reading the same value.
                lock (nameof(CDbContext.SyncLocker))
                {
                    using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                    {
                        var counter = dbClient.QueryFirstOrDefault<Counters>(string.Format("SELECT {0} FROM {1} WHERE {2}=@{2}",
                            LDDbContext.Col_Counters_COL2,
                            LDDbContext.TableName_Counters, LDDbContext.Col_Counters_COL1), new { COL1 = nCounterType });

                        if (counter != null)
                        {
                            counter.COL2 += 1;

                            // The UPDATE is sent through QuerySingleOrDefault, and its result is
                            // discarded.
                            dbClient.QuerySingleOrDefault<Int32>(string.Format("UPDATE {0} SET {1}=@{1} WHERE {2}=@{2}",
                                LDDbContext.TableName_Counters,
                                LDDbContext.Col_Counters_COL2,
                                LDDbContext.Col_Counters_COL1), new { counter.COL2, COL1 = nCounterType });

                            nCounterValue = counter.COL2;
                        }
                    }
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Only reads the value, under UPDLOCK inside the scoped transaction, so the row stays
        /// locked until that transaction ends. SQLite knows no such hint and takes no row locks
        /// (IsLockRequired), so there the row is read plainly. With no scoped client it returns OK
        /// and leaves the value unchanged.
        /// </summary>
        public enReturnCode GetNextCounterInTransaction(Int32 nCounterType, ref Int32 nCounterValue)
        {
            enReturnCode returnCode = enReturnCode.OK;
            if (nCounterType >= 0)
            {
                lock (nameof(CDbContext.SyncLocker))
                {
                    try
                    {
                        if (m_ScopedDbClient != null)
                        {
                            // The lock hint is inserted after the table name through placeholder
                            // {3}, so the table and hint read as "Counters WITH (UPDLOCK)".
                            var dt = m_ScopedDbClient.Query(string.Format("SELECT {0} FROM {1}{3} WHERE {2}=@{2}",
                                                                LDDbContext.Col_Counters_COL2,
                                                                LDDbContext.TableName_Counters, LDDbContext.Col_Counters_COL1, IsLockRequired() ? " WITH (UPDLOCK)" : ""),
                                                        new { COL1 = nCounterType }
                                                        );

                            // If no row is found, nCounterValue keeps its incoming value.
                            if (dt?.Rows.Count > 0)
                            {
                                // The first column of the first row is converted with 0 as the
                                // fallback value.
                                nCounterValue = CTypeHelper.ToInt32(dt.Rows[0][0], 0).Value;
                            }
                        }

                    }
                    catch (System.Exception e)
                    {
                        returnCode = HandleException(e);
                    }
                }
            }
            return returnCode;
        }

        #endregion

        #region OfflineID

        /// <summary>
        /// Gets the largest value in _FieldName of _EntityName. Both names are inserted into the
        /// SQL as given. On failure, _Id keeps _DefaultValue.
        /// </summary>
        public enReturnCode GetMaxId(string _EntityName, string _FieldName, ref Int32 _Id, Int32 _DefaultValue = 0)
        {
            enReturnCode returnCode = enReturnCode.OK;

            _Id = _DefaultValue;
            try
            {
                using (var dbClient = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    // COUNT on the column counts only non-null values. So for an empty table, or
                    // one where the column is all null, MAX is skipped and _Id stays at the
                    // default.
                    if (dbClient.QueryFirstOrDefault<Int32>(string.Format("SELECT COUNT({1}) FROM {0}",
                                _EntityName,
                                _FieldName)) > 0)
                    {
                        // For stored ids 4 and 9, this gives 9.
                        _Id = dbClient.QueryFirstOrDefault<Int32>(string.Format("SELECT MAX({1}) FROM {0}",
                            _EntityName,
                            _FieldName));
                    }
                }
            }
            catch (System.Exception e)
            {
                returnCode = HandleException(e);
            }
            return returnCode;
        }

        /// <summary>
        /// Builds on GetMaxId, so ids 4 and 9 give 10, and an empty table with the default 0 gives
        /// 1.
        /// </summary>
        public enReturnCode GetNextMaxId(string _EntityName, string _FieldName, ref Int32 _Id, Int32 _DefaultValue = 0)
        {
            var returnCode = GetMaxId(_EntityName, _FieldName, ref _Id, _DefaultValue);

            // The increment happens even when GetMaxId failed, so after an error the result is
            // _DefaultValue + 1, alongside the error code.
            _Id = (_Id + 1);
            return returnCode;
        }
        #endregion
    }
}

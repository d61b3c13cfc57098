#region Programme Notes

/*
 *  The CDbContext class implements all database related operations. 
 */

#endregion

using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.OrderRouting;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        #region Backup

        /// <summary>
        /// Raised from BackupDatabase with a stage text, such as STARTED_DATABASE_COPYING, and a
        /// number. On the SQLite path it fires on the background backup thread, so handlers run
        /// there and not on the caller's thread.
        /// </summary>
        public event DatabaseBackupProgress OnDatabaseBackupProgress;
        /// <summary>
        /// Carries the backup's outcome as an enReturnCode. On the SQLite path it fires once, from
        /// the worker's catch or finally. On the SQL Server path it can fire several times, because
        /// the two sqlcmd output handlers below also raise it for each line they receive, besides
        /// the exit-code check.
        /// </summary>
        public event DatabaseBackupCompleted OnDatabaseBackupCompleted;
        /// <summary>
        /// Raised once per row with a stage text, the table name, a running row count that starts
        /// at 1, and a progress value.
        /// </summary>
        public event TableBackupProgress OnTableBackupProgress;
        /// <summary>
        /// Backs up the primary database into the directory given under the "BackupDirectory" key
        /// of _Properties. For SQLite the work runs on a background thread, so the returned Success
        /// means only that it started. For SQL Server, sqlcmd runs and is waited for before
        /// returning. Any other DBMS type returns Success without doing anything. Failures found
        /// before the work starts come back as return codes; later ones arrive through
        /// OnDatabaseBackupCompleted.
        /// </summary>
        public enReturnCode BackupDatabase(Hashtable _Properties)
        {
            CDbSettings SourceDbSettings;
            CDbSettings DestinDbSettings;

            enReturnCode lReturnCode = enReturnCode.Success;
            // Selects the SQLite backup method below. 0 copies the database file whole; any other
            // value rebuilds the tables in a new file and copies rows one by one. This is the only
            // place the variable is assigned.
            int lcriteria = 0;

            // The settings are static and shared by every CDbContext, so they must be set before a
            // backup is asked for. Without them nothing else is checked.
            if (m_PrimaryDbSettings == null)
            {
                return lReturnCode = enReturnCode.DatabaseSettingsMissing;
            }

            if (m_PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLite)
            {
                // A missing key yields null from the Hashtable, which the next check turns into
                // DatabaseBackupDirectoryMissing. A null _Properties itself throws here, to the
                // caller.
                string BackupDirectory = _Properties["BackupDirectory"] as String;
                if (String.IsNullOrWhiteSpace(BackupDirectory))
                {
                    return lReturnCode = enReturnCode.DatabaseBackupDirectoryMissing;
                }
                // The directory must already exist; nothing here creates it.
                if (Directory.Exists(BackupDirectory) == false)
                {
                    return lReturnCode = enReturnCode.DatabaseBackupDirectoryNotAccessible;
                }

                // The backup gets its own copy of the connection settings. The background thread
                // captures this copy, so it keeps the values it had when the backup started. A name
                // in |DataDirectory|, as the shipped setting has it, is a file in the program folder
                // to SQLite; the file copy and the backup's name below need that path itself.
                SourceDbSettings = new CDbSettings()
                {
                    DBMSType = m_PrimaryDbSettings.DBMSType,
                    DBMSHost = m_PrimaryDbSettings.DBMSHost,
                    AuthenticationType = m_PrimaryDbSettings.AuthenticationType,
                    DbName = m_PrimaryDbSettings.DbName != null && m_PrimaryDbSettings.DbName.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase)
                        ? Path.Combine(AppDomain.CurrentDomain.GetData("DataDirectory") as String ?? AppDomain.CurrentDomain.BaseDirectory, m_PrimaryDbSettings.DbName.Substring("|DataDirectory|".Length).TrimStart('\\', '/'))
                        : m_PrimaryDbSettings.DbName,
                    DbUser = m_PrimaryDbSettings.DbUser,
                    DbPwd = m_PrimaryDbSettings.DbPwd
                };

                // The backup reuses the source file's extension, so "pos.db" backs up to a ".db"
                // file. The TrimStart in the settings above matters: Path.Combine returns its
                // second argument unchanged when that starts with a separator, so "\pos.db" would
                // otherwise drop the data folder.
                string SourceFileExt = Path.GetExtension(SourceDbSettings.DbName);

                // The stem is the database file name, an underscore, then the day's year, month
                // and day with no separators and no zero padding. A month below 10 therefore adds
                // one digit, not two.
                string DestinFileName = String.Format("{0}_{1}{2}{3}",
                    Path.GetFileNameWithoutExtension(SourceDbSettings.DbName),
                        DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                // Tries the suffixes -1 to -999 and takes the first that names no existing file in
                // the backup directory, so several backups on one day do not overwrite each other.
                // For "pos.db" the day's first backup is pos_<year><month><day>-1.db and the next
                // one is -2.db.
                string _DestinFileName = "";
                for (int LoopVar = 1; LoopVar < 1000; LoopVar++)
                {
                    _DestinFileName = String.Format("{0}-{1}{2}", DestinFileName, LoopVar, SourceFileExt);
                    if (File.Exists(Path.Combine(BackupDirectory, _DestinFileName)) == false)
                    {
                        DestinFileName = _DestinFileName;
                        break;
                    }
                }

                // The destination is always SQLite and reuses the primary's credentials; only its
                // file path differs from the source.
                DestinDbSettings = new CDbSettings()
                {
                    DBMSType = ElteRio.DbClient.enDBMSType.SQLite,
                    DBMSHost = SourceDbSettings.DBMSHost,
                    AuthenticationType = SourceDbSettings.AuthenticationType,
                    DbName = Path.Combine(BackupDirectory, DestinFileName),
                    DbUser = m_PrimaryDbSettings.DbUser,
                    DbPwd = m_PrimaryDbSettings.DbPwd
                };

                // Both ends are tested on the calling thread before any work starts. A failed
                // connection is therefore returned as DatabaseNotConnected rather than reported
                // through an event.
                using (CDbClient lDbSource = new CDbClient(SourceDbSettings))
                {
                    if (lDbSource.TestConnection() == false)
                        return lReturnCode = enReturnCode.DatabaseNotConnected;
                }

                using (CDbClient lDbSource = new CDbClient(DestinDbSettings))
                {
                    if (lDbSource.TestConnection() == false)
                        return lReturnCode = enReturnCode.DatabaseNotConnected;
                }

                // Passed unchanged to every OnTableBackupProgress call below.
                int progress = 0;

                if (lcriteria == 0)
                {
                    // Whole-file method: copies the database file, then opens the copy and reads
                    // every row of every user table. An exception while reading the copy ends in
                    // the catch below and is reported as a failed backup.
                    Thread lBackupThread = new Thread(() =>
                    {
                        // Set by the catch, so a failed backup reports only its error and not
                        // Success as well.
                        bool lBackupFailed = false;
                        try
                        {
                            if (OnDatabaseBackupProgress != null)
                                OnDatabaseBackupProgress("STARTED_DATABASE_COPYING", 2);

                            // Copies the SQLite file byte for byte. Overwrite is set, although the
                            // suffix search above normally picks a name that does not yet exist.
                            File.Copy(SourceDbSettings.DbName, DestinDbSettings.DbName, true);

                            if (OnDatabaseBackupProgress != null)
                                OnDatabaseBackupProgress("COMPLETED_DATABASE_COPYING", 2);

                            // Table names come from the source's sqlite_master, sorted by name,
                            // with SQLite's internal sqlite_ tables left out. Views and indexes
                            // are not listed, because only type 'table' is selected.
                            List<String> lTableNames = new List<String>();
                            using (CDbClient lPrimaryDbClient = new CDbClient(SourceDbSettings))
                            {
                                String lSqlQuery = @"SELECT name FROM sqlite_master WHERE type IN ('table') AND name NOT LIKE 'sqlite_%' ORDER BY name ASC";
                                DataTable lDataTable = lPrimaryDbClient.Query(lSqlQuery);
                                if (lDataTable != null)
                                {
                                    for (int LoopVar = 0; LoopVar < lDataTable.Rows.Count; LoopVar++)
                                    {
                                        String TableName = Convert.ToString(lDataTable.Rows[LoopVar][0]);
                                        lTableNames.Add(TableName);
                                    }
                                }
                            }

                            if (lTableNames.Count > 0)
                            {
                                // Each table's share of a 90-point range, at least 1. For example,
                                // 4 tables give 22 and 200 tables give 1.
                                int step = Math.Max(1, 90 / lTableNames.Count);
                                for (int LoopVar = 0; LoopVar < lTableNames.Count; LoopVar++)
                                {
                                    String TableName = lTableNames[LoopVar];

                                    // Each table is read from the backup copy (DestinDbSettings),
                                    // not the source, with a fresh client per table. Every row
                                    // raises VALIDATED_TABLE with its 1-based position R.
                                    using (CDbClient lDbClient = new CDbClient(DestinDbSettings))
                                    {
                                        IDataReader lDataReader = lDbClient.OpenDataReader(String.Format(@"SELECT * FROM {0}", TableName));
                                        if (lDataReader != null)
                                        {
                                            int R = 0;
                                            while (lDataReader.Read())
                                            {
                                                R++;
                                                if (OnTableBackupProgress != null)
                                                    OnTableBackupProgress("VALIDATED_TABLE", TableName, R, progress);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception lEx)
                        {
                            // Any exception thrown on the worker ends up here and is logged, since
                            // nothing on the calling thread can catch it.
                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, CUtility.GetExceptionAsString(lEx));
                            lBackupFailed = true;
                            if (OnDatabaseBackupCompleted != null)
                                OnDatabaseBackupCompleted(enReturnCode.DatabaseBackupCopyingError);
                        }
                        finally
                        {
                            if (!lBackupFailed && OnDatabaseBackupCompleted != null)
                                OnDatabaseBackupCompleted(enReturnCode.Success);
                        }
                    })
                    { CurrentCulture = CultureInfo.InvariantCulture, IsBackground = true };
                    // IsBackground lets the process exit without waiting for an unfinished backup.
                    // The invariant culture fixes how Convert formats and parses values on this
                    // thread. Start returns at once, and the outcome arrives later through
                    // OnDatabaseBackupCompleted.
                    lBackupThread.Start();
                }
                else
                {
                    // Row-copy method: creates the schema in a new SQLite file through
                    // CLinkedPOSDbManager. Then, for each source table, it copies the columns both
                    // sides share with one INSERT per row. Errors inside a table or a row are
                    // logged and skipped. Only an error outside the per-table loop reports
                    // DatabaseBackupCopyingError.
                    Thread lBackupThread = new Thread(() =>
                    {
                        // Set by the catch, so a failed backup reports only its error and not
                        // Success as well.
                        bool lBackupFailed = false;
                        try
                        {
                            if (OnDatabaseBackupProgress != null)
                                OnDatabaseBackupProgress("CREATING_BACKUP_DATABASE", 2);

                            // Runs against the destination settings, so the backup gets the table
                            // layout that CreateDbTables defines. That layout may differ from the
                            // source's; the column matching below handles the difference.
                            CLinkedPOSDbManager.CreateDbTables(DestinDbSettings);

                            if (OnDatabaseBackupProgress != null)
                                OnDatabaseBackupProgress("BACKUP_DATABASE_CREATED", 5);

                            // Same listing as in the whole-file method, read from the source.
                            List<String> lTableNames = new List<String>();
                            using (CDbClient lPrimaryDbClient = new CDbClient(SourceDbSettings))
                            {
                                String lSqlQuery = @"SELECT name FROM sqlite_master WHERE type IN ('table') AND name NOT LIKE 'sqlite_%' ORDER BY name ASC";
                                DataTable lDataTable = lPrimaryDbClient.Query(lSqlQuery);
                                if (lDataTable != null)
                                {
                                    for (int LoopVar = 0; LoopVar < lDataTable.Rows.Count; LoopVar++)
                                    {
                                        String TableName = Convert.ToString(lDataTable.Rows[LoopVar][0]);
                                        lTableNames.Add(TableName);
                                    }
                                }
                            }

                            int step = Math.Max(1, 90 / lTableNames.Count);
                            if (lTableNames.Count > 0)
                            {
                                for (int LoopVar = 0; LoopVar < lTableNames.Count; LoopVar++)
                                {
                                    String TableName = lTableNames[LoopVar];
                                    try
                                    {
                                        // Schemas are read with WHERE 1=0, which returns the
                                        // columns and their .NET types but no rows. A table that
                                        // fails to query on either side, such as one missing from
                                        // the new file, is skipped by continue.
                                        DataTable lSourceTableSchema = null;
                                        DataTable lDestinTableSchema = null;
                                        try
                                        {
                                            using (CDbClient lDbSource = new CDbClient(SourceDbSettings))
                                            {
                                                lSourceTableSchema = lDbSource.Query(String.Format(@"SELECT * FROM {0} WHERE 1=0", TableName));
                                            }
                                        }
                                        catch
                                        {
                                            continue;
                                        }

                                        try
                                        {
                                            using (CDbClient lDbDestin = new CDbClient(DestinDbSettings))
                                            {
                                                lDestinTableSchema = lDbDestin.Query(String.Format(@"SELECT * FROM {0} WHERE 1=0", TableName));
                                            }
                                        }
                                        catch
                                        {
                                            continue;
                                        }

                                        // A table with no columns read on either side is skipped
                                        // as well.
                                        if (lSourceTableSchema == null || lSourceTableSchema.Columns.Count == 0
                                            || lDestinTableSchema == null || lDestinTableSchema.Columns.Count == 0)
                                        {
                                            continue;
                                        }

                                        // Both maps ignore case, so "ItemName" in the source
                                        // matches "itemname" in the backup.
                                        Dictionary<string, Type> SourceTableColumns = new Dictionary<string, Type>(StringComparer.InvariantCultureIgnoreCase);
                                        Dictionary<string, Type> DestinationTableColumns = new Dictionary<string, Type>(StringComparer.InvariantCultureIgnoreCase);

                                        for (int c = 0; c < lSourceTableSchema.Columns.Count; c++)
                                        {
                                            SourceTableColumns[lSourceTableSchema.Columns[c].ColumnName] = lSourceTableSchema.Columns[c].DataType;
                                        }

                                        for (int c = 0; c < lDestinTableSchema.Columns.Count; c++)
                                        {
                                            DestinationTableColumns[lDestinTableSchema.Columns[c].ColumnName] = lDestinTableSchema.Columns[c].DataType;
                                        }

                                        Dictionary<string, Tuple<Type, Type>> ColumnDataTypesMapping = new Dictionary<string, Tuple<Type, Type>>(StringComparer.InvariantCultureIgnoreCase);

                                        List<string> ColumnsToCopy = new List<string>();
                                        // Columns are taken in the backup's order and kept only if
                                        // the source has them too. Ora_Rowscn is never copied, and
                                        // in the Accounts table neither is Photograph; both the
                                        // table-name and column checks ignore case. For each kept
                                        // column, the pair (source type, backup type) is recorded
                                        // for the conversion below.
                                        foreach (string ColName in DestinationTableColumns.Keys)
                                        {
                                            if (SourceTableColumns.ContainsKey(ColName)
                                                && String.Compare(ColName, "Ora_Rowscn", true) != 0)
                                            {
                                                if (String.Compare(TableName, "Accounts", true) != 0
                                                    || String.Compare(ColName, "Photograph", true) != 0)
                                                {
                                                    ColumnDataTypesMapping[ColName] = new Tuple<Type, Type>(SourceTableColumns[ColName], DestinationTableColumns[ColName]);
                                                    ColumnsToCopy.Add(ColName);
                                                }
                                            }

                                        }

                                        StringBuilder sbFilterColumns = new StringBuilder();
                                        StringBuilder sbInsert = new StringBuilder();

                                        // If no column is shared, ColumnsToCopy[0] throws here,
                                        // and the per-table catch logs it and moves to the next
                                        // table. For a table Items sharing Id and Name, this
                                        // builds "SELECT Id,Name FROM Items" and "INSERT INTO
                                        // Items(Id,Name".
                                        sbFilterColumns.AppendFormat(@"SELECT {0}", ColumnsToCopy[0]);
                                        sbInsert.AppendFormat(@"INSERT INTO {0}({1}", TableName, ColumnsToCopy[0]);
                                        for (int C = 1; C < ColumnsToCopy.Count; C++)
                                        {
                                            sbFilterColumns.AppendFormat(@",{0}", ColumnsToCopy[C]);
                                            sbInsert.AppendFormat(@",{0}", ColumnsToCopy[C]);
                                        }

                                        sbFilterColumns.AppendFormat(@" FROM {0}", TableName);
                                        sbInsert.Append(@")");

                                        String TableFilterColumns = sbFilterColumns.ToString();
                                        // Rows stream from the source through a reader. Reader
                                        // column C matches ColumnsToCopy[C] because the SELECT
                                        // lists the columns in that order.
                                        using (CDbClient lDbSource = new CDbClient(SourceDbSettings))
                                        {
                                            IDataReader lDataReader = lDbSource.OpenDataReader(TableFilterColumns);
                                            if (lDataReader != null)
                                            {
                                                Dictionary<string, object> arParameters = null;
                                                int RecordCount = 0;
                                                while (lDataReader.Read())
                                                {
                                                    // Each row gets new parameters and a new VALUES
                                                    // list. A DBNull becomes the literal null and adds
                                                    // no parameter; any other value becomes @ColumnName.
                                                    // For Id 7 and a null Name, the statement is "INSERT
                                                    // INTO Items(Id,Name) VALUES(@Id,null)" with one
                                                    // parameter, Id = 7.
                                                    arParameters = new Dictionary<string, object>();
                                                    StringBuilder sbValues = new StringBuilder();

                                                    // The first column is passed as read, without the
                                                    // type check the later columns get.
                                                    if (lDataReader[0] == DBNull.Value)
                                                    {
                                                        sbValues.Append(@"null");
                                                    }
                                                    else
                                                    {
                                                        sbValues.AppendFormat(@"@{0}", ColumnsToCopy[0]);
                                                        arParameters.Add(ColumnsToCopy[0], lDataReader[0]);
                                                    }
                                                    for (int C = 1; C < ColumnsToCopy.Count; C++)
                                                    {
                                                        if (lDataReader[C] == DBNull.Value)
                                                            sbValues.AppendFormat(@",null", ColumnsToCopy[C]);
                                                        else
                                                        {
                                                            Tuple<Type, Type> oType = ColumnDataTypesMapping[ColumnsToCopy[C]];
                                                            // When both sides have the same type, the value goes
                                                            // in unchanged. Otherwise Convert.ChangeType
                                                            // converts it to Item1, the source column's type. If
                                                            // that throws, the column is inserted as null
                                                            // instead of failing the row.
                                                            if (oType.Item1 == oType.Item2)
                                                            {
                                                                arParameters.Add(ColumnsToCopy[C], lDataReader[C]);
                                                                sbValues.AppendFormat(@",@{0}", ColumnsToCopy[C]);
                                                            }
                                                            else
                                                            {
                                                                try
                                                                {
                                                                    object oObject = Convert.ChangeType(lDataReader[C], oType.Item1);
                                                                    if (oObject == null)
                                                                    {
                                                                        sbValues.AppendFormat(@",null", ColumnsToCopy[C]);
                                                                    }
                                                                    else
                                                                    {
                                                                        arParameters.Add(ColumnsToCopy[C], oObject);
                                                                        sbValues.AppendFormat(@",@{0}", ColumnsToCopy[C]);
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    sbValues.AppendFormat(@",null", ColumnsToCopy[C]);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Every row opens its own destination client. A
                                                    // failed insert is logged and the loop moves to the
                                                    // next row. RecordCount and COPYING_TABLE count only
                                                    // rows that InsertRow reports as inserted.
                                                    try
                                                    {
                                                        String sqlText = String.Format(@"{0} VALUES({1})", sbInsert.ToString(), sbValues.ToString());
                                                        using (CDbClient lDbDestin = new CDbClient(DestinDbSettings))
                                                        {
                                                            if (lDbDestin.InsertRow(sqlText, arParameters))
                                                            {
                                                                RecordCount++;

                                                                if (OnTableBackupProgress != null)
                                                                    OnTableBackupProgress("COPYING_TABLE", TableName, RecordCount, progress);
                                                            }
                                                        }
                                                    }
                                                    catch (Exception lEx)
                                                    {
                                                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, CUtility.GetExceptionAsString(lEx));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception lEx)
                                    {
                                        // An error anywhere in one table is logged here, so the
                                        // remaining tables are still copied.
                                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, CUtility.GetExceptionAsString(lEx));
                                    }
                                }
                            }
                        }
                        catch (Exception lEx)
                        {
                            // Reached for errors outside the per-table loop, such as
                            // CreateDbTables or the table listing failing.
                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, CUtility.GetExceptionAsString(lEx));
                            lBackupFailed = true;
                            if (OnDatabaseBackupCompleted != null)
                                OnDatabaseBackupCompleted(enReturnCode.DatabaseBackupCopyingError);
                        }
                        finally
                        {
                            if (!lBackupFailed && OnDatabaseBackupCompleted != null)
                                OnDatabaseBackupCompleted(enReturnCode.Success);
                        }
                    })
                    { CurrentCulture = CultureInfo.InvariantCulture, IsBackground = true };
                    lBackupThread.Start();
                }
            }
            else if (m_PrimaryDbSettings.DBMSType == ElteRio.DbClient.enDBMSType.SQLServer)
            {
                // Repeats the directory checks. The path is then handed to BACKUP DATABASE, which
                // the SQL Server instance writes, so it must be valid where the server runs;
                // Directory.Exists checks it only from this process.
                string BackupDirectory = _Properties["BackupDirectory"] as String;
                if (String.IsNullOrWhiteSpace(BackupDirectory))
                {
                    return lReturnCode = enReturnCode.DatabaseBackupDirectoryMissing;
                }
                if (Directory.Exists(BackupDirectory) == false)
                {
                    return lReturnCode = enReturnCode.DatabaseBackupDirectoryNotAccessible;
                }

                // Here DbName is used as the database's name, not as a file path.
                SourceDbSettings = new CDbSettings()
                {
                    DBMSType = m_PrimaryDbSettings.DBMSType,
                    DBMSHost = m_PrimaryDbSettings.DBMSHost,
                    AuthenticationType = m_PrimaryDbSettings.AuthenticationType,
                    DbName = m_PrimaryDbSettings.DbName,
                    DbUser = m_PrimaryDbSettings.DbUser,
                    DbPwd = m_PrimaryDbSettings.DbPwd
                };

                // Same naming as the SQLite branch, with .bak. Database "PosDb" gives
                // PosDb_<year><month><day>-1.bak, or -2 if that file exists. The search sees only
                // files visible from this process.
                string DestinFileName = String.Format("{0}_{1}{2}{3}",
                    Path.GetFileNameWithoutExtension(SourceDbSettings.DbName),
                        DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                string _DestinFileName = "";
                string SourceFileExt = ".bak";

                for (int LoopVar = 1; LoopVar < 1000; LoopVar++)
                {
                    _DestinFileName = String.Format("{0}-{1}{2}", DestinFileName, LoopVar, SourceFileExt);
                    if (File.Exists(Path.Combine(BackupDirectory, _DestinFileName)) == false)
                    {
                        DestinFileName = _DestinFileName;
                        break;
                    }
                }

                string DestinFilePath = Path.Combine(BackupDirectory, DestinFileName);

                // Only the source is tested; there is no destination database, just the file the
                // server writes.
                using (CDbClient lDbSource = new CDbClient(SourceDbSettings))
                {
                    if (lDbSource.TestConnection() == false)
                        return lReturnCode = enReturnCode.DatabaseNotConnected;
                }

                // Unlike the SQLite branch, this runs on the calling thread, and BackupDatabase
                // returns only after sqlcmd exits.
                bool lBackupFailed = false;
                try
                {
                    // sqlcmd.exe is started without a shell, so it must be found from its bare
                    // name. Both output streams are redirected to the handlers below.
                    Process lProcess = new Process()
                      {
                          StartInfo = new ProcessStartInfo()
                          {
                              FileName = @"sqlcmd.exe",
                              ErrorDialog = false,
                              UseShellExecute = false,
                              RedirectStandardOutput = true,
                              RedirectStandardError = true,
                              CreateNoWindow = true,
                              Verb = "runas",
                              WindowStyle = ProcessWindowStyle.Hidden
                          }
                      };

                    // The database name goes in square brackets with any ] doubled, and the path
                    // goes in single quotes with any ' doubled. A database named a]b gives [a]]b].
                    // WITH INIT overwrites any backup sets already in that file.
                    String lBackupQuery = "BACKUP DATABASE [" + (SourceDbSettings.DbName ?? String.Empty).Replace("]", "]]") + @"] TO DISK='" + DestinFilePath.Replace("'", "''") + @"' WITH INIT";

                    // -E uses a Windows trusted connection. Otherwise -U passes the SQL login and
                    // sqlcmd reads its password from SQLCMDPASSWORD, so it stays off the command
                    // line. -Q runs the query and exits. -b makes sqlcmd exit with 1 when the
                    // backup fails, and -r0 sends its error messages to standard error.
                    if (SourceDbSettings.AuthenticationType == ElteRio.DbClient.enAuthenticationType.Windows)
                        lProcess.StartInfo.Arguments = @"-E -b -r0 -S " + QuoteCommandLineArgument(SourceDbSettings.DBMSHost) + @" -Q " + QuoteCommandLineArgument(lBackupQuery);
                    else
                    {
                        // Set on the start info, so the variable is passed to the child process
                        // only.
                        lProcess.StartInfo.EnvironmentVariables["SQLCMDPASSWORD"] = SourceDbSettings.DbPwd;
                        lProcess.StartInfo.Arguments = @"-b -r0 -S " + QuoteCommandLineArgument(SourceDbSettings.DBMSHost) + @" -U " + QuoteCommandLineArgument(SourceDbSettings.DbUser) +
                    @" -Q " + QuoteCommandLineArgument(lBackupQuery);
                    }

                    // Subscribed before Start. The handlers log each line and raise
                    // OnDatabaseBackupCompleted once per line.
                    lProcess.OutputDataReceived += SqlServerOutputDataReceivedEventHandler;
                    lProcess.ErrorDataReceived += SqlServerErrorDataReceivedEventHandler;

                    lProcess.Start();
                    // Asynchronous reads begin before WaitForExit, so sqlcmd cannot stall on a
                    // full output pipe while this thread waits for it to exit.
                    lProcess.BeginOutputReadLine();
                    lProcess.BeginErrorReadLine();
                    lProcess.WaitForExit();
                    // A non-zero exit code reports DatabaseBackupCopyingError here, in addition to
                    // any per-line events from standard error.
                    lBackupFailed = (lProcess.ExitCode != 0);
                    if (lBackupFailed && OnDatabaseBackupCompleted != null)
                        OnDatabaseBackupCompleted(enReturnCode.DatabaseBackupCopyingError);
                }
                catch (Exception lEx)
                {
                    // Covers errors in starting or waiting on sqlcmd, for example when it cannot
                    // be found. The error is logged and reported once through the event.
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, CUtility.GetExceptionAsString(lEx));
                    lBackupFailed = true;

                    if (OnDatabaseBackupCompleted != null)
                        OnDatabaseBackupCompleted(enReturnCode.DatabaseBackupCopyingError);
                }
                finally
                {
                    // Success is raised here after a zero exit code, even if the output handler
                    // has already raised it for lines of output.
                    if (!lBackupFailed && OnDatabaseBackupCompleted != null)
                        OnDatabaseBackupCompleted(enReturnCode.Success);
                }
            }

            // For SQLite this is Success as soon as the worker starts, not when it ends. For DBMS
            // types other than SQLite and SQL Server, nothing is done and Success is returned.
            return lReturnCode;
        }
        /// <summary>
        /// Quotes one argument so that the receiving program's Windows command-line parser reads it
        /// back unchanged. Backslashes before a double quote are doubled and the quote is escaped.
        /// Trailing backslashes are doubled because the closing quote follows them. For example,
        /// a"b becomes "a\"b", C:\dir\ becomes "C:\dir\\", and null gives "".
        /// </summary>
        private static String QuoteCommandLineArgument(String _Value)
        {
            String lEscaped = Regex.Replace(_Value ?? String.Empty, @"(\\*)""", @"$1$1\""");
            lEscaped = Regex.Replace(lEscaped, @"(\\+)$", @"$1$1");
            return "\"" + lEscaped + "\"";
        }
        /// <summary>
        /// Raised once for each line sqlcmd writes to standard output. Every line is logged at
        /// debug level and reported as Success; the null that marks the end of the output is not.
        /// </summary>
        public void SqlServerOutputDataReceivedEventHandler(Object sender, DataReceivedEventArgs e)
        {
            // Runs on the thread that Process uses to read output, not on the thread waiting in
            // BackupDatabase.
            if (e.Data == null) return;
            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.DBUG, e.Data);
            if (OnDatabaseBackupCompleted != null)
                OnDatabaseBackupCompleted(enReturnCode.Success);
        }
        /// <summary>
        /// Raised once for each line sqlcmd writes to standard error. Every line is logged as a
        /// warning and reported as a copying error; the null that marks the end of the output is
        /// not.
        /// </summary>
        public void SqlServerErrorDataReceivedEventHandler(Object sender, DataReceivedEventArgs e)
        {
            // Each line raises the event, so a message spread over several lines raises
            // DatabaseBackupCopyingError several times.
            if (e.Data == null) return;
            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.WARN, e.Data);
            if (OnDatabaseBackupCompleted != null)
                OnDatabaseBackupCompleted(enReturnCode.DatabaseBackupCopyingError);
        }
        #endregion

        #region GetAlertAndNotification

        /// <summary>
        /// Loads one alert or notification by its id into _AlertAndNotification. The row carries
        /// its mapped columns, Yes/No texts for IsSnoozed and IsDismissed, and the status name from
        /// LSTStatus. Errors are logged and returned as Failure; the return code does not tell
        /// whether a row was found.
        /// </summary>
        public enReturnCode GetAlertAndNotification(int _AlertAndNotificationId, ref AlertsAndNotifications _AlertAndNotification)
        {
            enReturnCode lReturnCode = enReturnCode.Success;

            try
            {
                using (CDbClient lDbClient = new CDbClient(PrimaryDbSettings))
                {
                    using (CCmdBldr CmdBldr = new CCmdBldr(255))
                    {
                        // The three aliased columns, Snoozed, Dismissed and StatusName, are
                        // appended after the columns listed for the AlertsAndNotifications type.
                        CmdBldr.AppendFormat(@"SELECT {0}", CDbCmdBldr.GetColumnsList(typeof(AlertsAndNotifications)));

                        // A flag of 1 gives 'Yes'; 0 or null gives 'No'.
                        CmdBldr.AppendFormat(@",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE 'No' END AS {2}", @"AlertsAndNotifications", @"IsSnoozed", @"Snoozed");
                        CmdBldr.AppendFormat(@",CASE WHEN {0}.{1}=1 THEN 'Yes' ELSE 'No' END AS {2}", @"AlertsAndNotifications", @"IsDismissed", @"Dismissed");
                        CmdBldr.AppendFormat(@",{0}.{1} AS {2}", @"LSTStatus", @"StatusName", @"StatusName");

                        CmdBldr.AppendFormat(@" FROM {0}", @"AlertsAndNotifications");
                        // LEFT JOIN keeps an alert whose StatusIdFK is null or matches no status;
                        // StatusName is then null.
                        CmdBldr.AppendFormat(@" LEFT JOIN {0} ON {0}.{1}={2}.{3}", @"LSTStatus", @"StatusIdPK", @"AlertsAndNotifications", @"StatusIdFK");
                        // The parameter is named after the key field. The anonymous object below
                        // must use that same name, AlertAndNotificationIdPK, for the value to
                        // bind.
                        CmdBldr.AppendFormat(@" WHERE {0}.{1}=@{1}", @"AlertsAndNotifications", AlertsAndNotifications.Fields.AlertAndNotificationIdPK);

                        _AlertAndNotification = lDbClient.QueryFirstOrDefault<AlertsAndNotifications>(CmdBldr.Text, new { AlertAndNotificationIdPK = _AlertAndNotificationId });
                    }
                }
            }
            catch (Exception _Ex)
            {
                // HandleException logs the error and gives Failure. If the query threw,
                // _AlertAndNotification keeps the value it had on entry.
                lReturnCode = HandleException(_Ex);
            }

            return lReturnCode;
        }

        #endregion

        #region APIs designed for LPOS-MDOD API

        /// <summary>
        /// Runs any SQL against the primary database and hands back a reader through the ref
        /// parameter. The client is not in a using block, so nothing here disposes it, and closing
        /// the reader is left to the caller. On error the reader is left as it was and Failure is
        /// returned.
        /// </summary>
        public enReturnCode OpenDataReader(String sqlText, Object sqlParams, ref IDataReader _DataReader)
        {
            enReturnCode lReturnCode = enReturnCode.Success;
            try
            {
                CDbClient lDbClient = new CDbClient(PrimaryDbSettings);
                _DataReader = lDbClient.OpenDataReader(sqlText, sqlParams);
            }
            catch (Exception _Ex)
            {
                lReturnCode = HandleException(_Ex);
            }
            return lReturnCode;
        }

        #endregion

        #region LPOS.LIB Connectivity APIs

        /// <summary>
        /// Starts a unit of work: a transactional client on the primary settings, with an open
        /// transaction and an empty entity list. SaveTransactionDbContext later writes whatever
        /// m_DbEntityCollection holds, and CloseTransactionDbContext ends the context. Exceptions
        /// from the client are not caught here.
        /// </summary>
        public enReturnCode OpenTransactionDbContext()
        {
            enReturnCode lReturnCode = enReturnCode.Success;

            m_ScopedDbClient = new CTransactionalDbClient(PrimaryDbSettings);
            // If the transaction fails to open, the client stays in m_ScopedDbClient but no entity
            // list is made, so CloseTransactionDbContext still disposes the client.
            if (m_ScopedDbClient.OpenTransaction() == false)
            {
                lReturnCode = enReturnCode.TransactionOpeningError;
            }
            else
            {
                m_DbEntityCollection = new DbEntityList();
            }

            return lReturnCode;
        }

        public enReturnCode SaveTransactionDbContext()
        {
            enReturnCode lReturnCode = enReturnCode.Success;

            try
            {
                // With no open context, this does nothing and returns Success.
                if (m_ScopedDbClient != null)
                {
                    // Each tracked entity is registered with its action cast to enDbObjectState.
                    // The cast is by numeric value, so the two enums must keep matching values.
                    // SaveChanges then writes all of them through the open transaction.
                    foreach (KeyValuePair<ILinkedPOSDbEntity, enAction> _DbEntity in m_DbEntityCollection)
                    {
                        m_ScopedDbClient.Entry(_DbEntity.Key, (enDbObjectState)_DbEntity.Value);
                    }

                    m_ScopedDbClient.SaveChanges();

                }
            }
            catch (Exception _Ex)
            {
                // Errors are logged and returned as TransactionClosingError. This includes a null
                // entity list after a failed open.
                lReturnCode = HandleException(_Ex, enReturnCode.TransactionClosingError);
            }

            return lReturnCode;
        }

        /// <summary>
        /// Disposes the client and drops the entity list, swallowing errors from either. Each field
        /// is set to null only if its own step succeeds. The result is always Success, so the
        /// method can be called again after a partial failure or with nothing open.
        /// </summary>
        public enReturnCode CloseTransactionDbContext()
        {
            enReturnCode lReturnCode = enReturnCode.Success;
            if (m_ScopedDbClient != null)
            {
                try
                {
                    m_ScopedDbClient.Dispose();
                    m_ScopedDbClient = null;
                }
                catch
                {
                    //Ignore
                }
            }

            if (m_DbEntityCollection != null)
            {
                try
                {
                    m_DbEntityCollection.Clear();
                    m_DbEntityCollection = null;
                }
                catch
                {
                    //Ignore
                }
            }

            return lReturnCode;
        }

        /// <summary>
        /// Logs the exception through CLoggingHelper and returns the given code, or Failure when
        /// none is given. The exception is not rethrown.
        /// </summary>
        public static enReturnCode HandleException(Exception oException, enReturnCode _DefaultReturnCode = enReturnCode.Failure)
        {
            enReturnCode lReturnCode = _DefaultReturnCode;
            CLoggingHelper.INSTANCE.Write(oException);
            return lReturnCode;
        }

        #endregion


        /// <summary>
        /// Static, so every CDbContext in the process shares one primary database setting, which
        /// BackupDatabase reads. DebuggerBrowsable hides this field and the three below from
        /// debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static CDbSettings m_PrimaryDbSettings = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String m_ProgID = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static String m_ProgMode = null;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static int? m_OfficeId = null;

        public static DateTime STARTING_DATE = new DateTime(2020, 01, 01);

        /// <summary>
        /// Looks up a field name, ignoring case, and gives the matching entry from a Column class.
        /// CreatedByName, for example, gives UserProfile's FullName. A key repeated, even in a
        /// different case, makes Add throw when the class is first used, so the type fails to
        /// initialize.
        /// </summary>
        private static Dictionary<String, String> GetSaleOrderListColMap = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
        {
            { SaleOrders.Fields.OrderNumber, SaleOrders.Column.OrderNumber},
            { SaleOrders.Fields.InvoiceNumber, SaleOrders.Column.InvoiceNumber},
            { SaleOrders.Fields.DeliveryOrderNumber, SaleOrders.Column.DeliveryOrderNumber},
            { SaleOrders.Fields.ExternalInvoiceNumber, SaleOrders.Column.ExternalInvoiceNumber},
            { SaleOrders.Fields.GrandSubTotal, SaleOrders.Column.GrandSubTotal},
            { SaleOrders.Fields.GrandDiscountAmount, SaleOrders.Column.GrandDiscountAmount},
            { SaleOrders.Fields.GrandTaxableSubTotal, SaleOrders.Column.GrandTaxableSubTotal},
            { SaleOrders.Fields.GrandTaxAmount, SaleOrders.Column.GrandTaxAmount},
            { SaleOrders.Fields.GrandTotal, SaleOrders.Column.GrandTotal},
            { SaleOrders.Fields.CreatedDate, SaleOrders.Column.CreatedDate},
            { Accounts.Fields.AccountName, Accounts.Column.AccountName},
            { LSTPaymentModes.Fields.PaymentModeName, LSTPaymentModes.Column.PaymentModeName},
            { OrgOfficeSalesDesks.Fields.SalesDeskName, OrgOfficeSalesDesks.Column.SalesDeskName},
            { SaleOrders.Fields.CreatedByName, UserProfile.Column.FullName},
            { LSTOrderTypes.Fields.OrderTypeName, LSTOrderTypes.Column.OrderTypeName},
            { SaleOrderSourceType.Fields.SaleOrderSourceTypeName, SaleOrderSourceType.Column.SaleOrderSourceTypeName},
            { SaleOrderStatus.Fields.SaleOrderStatusName, SaleOrderStatus.Column.SaleOrderStatusName},
        };

        /// <summary>
        /// The same kind of map for RestuOrders. ModifiedByName and CompletedByName both give
        /// UserProfile2's FullName, while CreatedByName gives UserProfile's. Keys again match
        /// ignoring case and must be unique.
        /// </summary>
        private static Dictionary<String, String> GetRestuOrdersListColMap = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase)
        {
            { RestuOrders.Fields.OrderNumber, RestuOrders.Column.OrderNumber },
            { RestuOrders.Fields.FloorName, RestuOrders.Column.FloorName },
            { RestuOrders.Fields.TableOrRoomName, RestuOrders.Column.TableOrRoomName },
            { RestuOrders.Fields.CreatedDate, RestuOrders.Column.CreatedDate },
            { RestuOrders.Fields.CreatedBy, RestuOrders.Column.CreatedBy },
            { RestuOrders.Fields.ModifiedDate, RestuOrders.Column.ModifiedDate },
            { RestuOrders.Fields.ModifiedBy, RestuOrders.Column.ModifiedBy },
            { RestuOrderSourceType.Fields.OrderSourceTypeName, RestuOrderSourceType.Column.OrderSourceTypeName},
            { Accounts.Fields.AccountName, Accounts.Column.AccountName},
            { UserProfile.Fields.CreatedByName, UserProfile.Column.FullName}, 
            { UserProfile.Fields.ModifiedByName, UserProfile2.Column.FullName},
            { UserProfile.Fields.CompletedByName, UserProfile2.Column.FullName},
            { OrgOfficeSalesDesks.Fields.SalesDeskName, OrgOfficeSalesDesks.Column.SalesDeskName},
            { RestuOrderStage.Fields.RestuOrderStageName, RestuOrderStage.Column.RestuOrderStageName},
            { OrderDeliveryAddress.Fields.Phone, OrderDeliveryAddress.Column.Phone},
            { OrderDeliveryAddress.Fields.Mobile, OrderDeliveryAddress.Column.Mobile},
            { OrderDeliveryDetails.Fields.DeliveredByFullName, OrderDeliveryDetails.Column.DeliveredByFullName},
            { LSTPaymentModes.Fields.PaymentModeName, LSTPaymentModes.Column.PaymentModeName}
        };

    }
}

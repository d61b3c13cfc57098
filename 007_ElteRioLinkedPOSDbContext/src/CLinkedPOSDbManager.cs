/*
 * Creates or upgrades the linked POS database and keeps a shared map from CLR types to SQL column
 * types. The constructor switches the calling thread to invariant culture. CreateOrUpdateDbTables
 * resolves connection settings and tests the connection. It reads the stored DbVersion and stops
 * early when it equals or exceeds DBVersionCurrent. Otherwise it migrates LSTPropertyServices,
 * builds the schema from every type in the executing assembly, then calls UpgradeDatabase and
 * CreateOrUpdateIndexes in that order. Any exception is logged and reported as
 * DatabaseCreationFailed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data;
using System.Data.SqlTypes;
using System.Threading;
using System.Reflection;
using ElteRio.DbClient;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CLinkedPOSDbManager
    {
        /// <summary>
        /// SQL keywords and language codes shared by this partial class; EN is also the default
        /// language passed on to UpgradeDatabase.
        /// </summary>
        const string NULL = "NULL";
        const string NOT_NULL = "NOT NULL";
        const string PRIMARY_KEY = "PRIMARY KEY";
        const string COMMON = "COMMON";
        const string EN = "EN";
        const string UR = "UR";
        const string LANG_TEXT = "LANG_TEXT";

        /// <summary>
        /// Gets a dictionary of CLR types that are used to represent each SQL DB type.
        /// </summary>
        private static Dictionary<Type, string> CLR2SQLTypes 
        {
            get
            {
                // The map is filled on the first read while it is empty, and later reads return
                // the same populated dictionary.
                if (m_CLR2SQLTypes.Count == 0)
                {
                    m_CLR2SQLTypes[typeof(long)] = "bigint";
                    m_CLR2SQLTypes[typeof(int)] = "int";
                    m_CLR2SQLTypes[typeof(short)] = "smallint";
                    m_CLR2SQLTypes[typeof(byte)] = "tinyint";
                    // bool and byte both map to tinyint, so the map only works from CLR to SQL and
                    // cannot be reversed to recover the CLR type.
                    m_CLR2SQLTypes[typeof(bool)] = "tinyint";
                    m_CLR2SQLTypes[typeof(DateTime)] = "datetime";
                    // float, double and decimal all become decimal(38, 8), so a stored value keeps
                    // at most 8 fractional digits.
                    m_CLR2SQLTypes[typeof(float)] = "decimal(38, 8)";
                    m_CLR2SQLTypes[typeof(double)] = "decimal(38, 8)";
                    m_CLR2SQLTypes[typeof(System.Decimal)] = "decimal(38, 8)";
                    m_CLR2SQLTypes[typeof(Byte[])] = "varbinary(107000000)";
                    // Plain strings become ntext; a column that needs a bounded length must use
                    // one of the marker types below.
                    m_CLR2SQLTypes[typeof(string)] = "ntext";

                    // These nested marker types select a specific SQL type, such as a fixed
                    // char(36) or a bounded nvarchar, for properties that need more than the plain
                    // CLR mapping.
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.Image)] = "image";
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.TimeStamp)] = "timestamp";
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.CRC)] = "varbinary(128)";
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.Char2)] = "char(2)";
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.Char36)] = "char(36)";
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.NVarChar50)] = "nvarchar(50)";
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.NVarChar150)] = "nvarchar(150)";
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.NVarChar255)] = "nvarchar(255)";
                    m_CLR2SQLTypes[typeof(CLinkedPOSDbManager.NVarChar1000)] = "nvarchar(1000)";
                }
                return m_CLR2SQLTypes;
            }
        }

        public CLinkedPOSDbManager()
        {
            // The culture is assigned only when it differs, and the change stays on this thread
            // after the constructor returns.
            if (!Thread.CurrentThread.CurrentCulture.Equals(CultureInfo.InvariantCulture))
            {
                /** 
                    Since we have to perform default conversion of string to varibale type i.e
                    string 17,76 to double value which can break automaticlly when current culture is not invariantculture 
                    so we have to set current thread culture to invariant at the time when linkepos execute
                **/
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            }
        }

        public static enReturnCode CreateOrUpdateDbTables(string _LanguageISO = EN,
                                                          object _DbSettings = null)
        {
            enReturnCode rc = enReturnCode.Success;

            DateTime DbUpgradeStart = DateTime.Now;

            Settings l_Settings = new Settings();
            
            CDbSettings lDbSettings = null;

            try
            {
                // The is check already rejects null, and any object that is not a CDbSettings
                // silently falls back to the primary settings.
                if (_DbSettings != null && _DbSettings is CDbSettings)
                {
                    lDbSettings = _DbSettings as CDbSettings;
                }
                else
                {
                    lDbSettings = CDbContext.PrimaryDbSettings;
                }

                using (CDbClient dbClient = new CDbClient(lDbSettings))
                {
                    if (!dbClient.TestConnection())
                    {
                        return rc = (enReturnCode)enErrorCodes.DatabaseConnectionFailed;
                    }
                    // On a new database with no Settings table, the version check is skipped and
                    // full creation runs.
                    if (dbClient.IsTableExist("Settings"))
                    {
                        l_Settings = dbClient.QueryFirstOrDefaultEx<Settings>(
                                                                new { SettingName = "DbVersion" });

                        if (l_Settings != null && !String.IsNullOrWhiteSpace(l_Settings.SettingValue))
                        {
                            // A malformed stored value makes the Version constructor throw; the
                            // catch below turns that into DatabaseCreationFailed. For example,
                            // stored 1.2.0 against current 1.3.0 falls through to the upgrade.
                            DBVersionExisting = new Version(l_Settings.SettingValue);

                            if (DBVersionCurrent == DBVersionExisting)
                            {
                                return rc = (enReturnCode)enErrorCodes.Success;
                            }
                            else if (DBVersionCurrent < DBVersionExisting)
                            {
                                return rc = (enReturnCode)enErrorCodes.DowngradePrevention;
                            }
                        }
                    }

                    using (CDbSchemaManager Schema = new CDbSchemaManager(dbClient.Connection as System.Data.Common.DbConnection, (int)lDbSettings.DBMSType))
                    {
                        // Runs only when LSTPropertyServices exists but lacks its
                        // PropertyServiceIdPK column, so it acts once before the key is added.
                        if (Schema.IsTableExist("LSTPropertyServices") &&
                            !Schema.IsColumnExist("LSTPropertyServices", "PropertyServiceIdPK"))
                        {
                            DataTable table = new DataTable("LSTPropertyServices");
                            var con = dbClient.Connection as System.Data.Common.DbConnection;
                            using (var cmd = con.CreateCommand())
                            {
                                cmd.CommandText = "SELECT * FROM " + "LSTPropertyServices";
                                // The connection is opened and closed by hand around the read,
                                // because the table is loaded directly from the reader.
                                con.Open();
                                table.Load(cmd.ExecuteReader());
                                con.Close();
                            }
                            if (table?.Rows.Count > 0)
                            {
                                // Existing rows are numbered from 1 in read order, so three rows
                                // get keys 1, 2 and 3.
                                table.Columns.Add("PropertyServiceIdPK", typeof(int));
                                table.AcceptChanges();

                                int counter = 1;
                                foreach (DataRow row in table.Rows)
                                {
                                    row["PropertyServiceIdPK"] = counter++;
                                }
                                table.AcceptChanges();
                            }
                            // Also called when the table has no rows, in which case the passed
                            // table has no PropertyServiceIdPK column.
                            Schema.DropAndCreateDbSchema(typeof(LSTPropertyServices),table);
                        }
                        Schema.CreateOrUpdateDbSchema(Assembly.GetExecutingAssembly().GetTypes());
                    }
                    
                    // Runs only after the schema for every assembly type has been created or
                    // updated.
                    UpgradeDatabase(_LanguageISO);

                    CreateOrUpdateIndexes(lDbSettings);
                }
            }
            catch (Exception Ex)
            {
                // Early returns inside the using blocks still dispose the client; only exceptions
                // reach this logging path.
                CLoggingHelper.INSTANCE.Write(Ex);

                rc = (enReturnCode)enErrorCodes.DatabaseCreationFailed;
            }

            return rc;
        }
    }
}

/*
 * Runs one-time startup and shutdown of the online order routing engine and validates the primary
 * database, and answers a set of lookup queries that each read one reference table into a typed
 * list. Each lookup opens its own CDbClient on PrimaryDbSettings, builds a three-column SELECT,
 * and maps the rows with QueryList. Every instance method returns an enReturnCode and turns
 * exceptions into a code through HandleException instead of throwing. Static configuration values
 * such as ProgID, ProgMode and OfficeId are read lazily from the JSON file next to the application
 * configuration file and cached once a value is found. Init must run before routed orders can
 * reach the OnOnlineOrderSent and OnOnlineOrderRcvd events.
 */
namespace ElteRio.LinkedPOS.DbContext
{
    using ElteRio.Common;
    using ElteRio.DbClient;
    using ElteRio.LinkedPOS.Common;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.LinkedPOS.IntegrationKit;
    using ElteRio.LinkedPOS.OrderRouting;
    using Newtonsoft.Json;
    using System;
    using System.Collections;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        /// <summary>
        /// Per-key queues of ItemStock owned by this instance; the dictionary is created here, so
        /// it is never null, and it is exposed unchanged through ItemStockCollection and emptied in
        /// Dispose.
        /// </summary>
        private Dictionary<string, Queue<ItemStock>> m_ItemStockCollection = new Dictionary<string, Queue<ItemStock>>();

        public CDbContext()
        {
        }

        public static void DeInit(string _LangISO, string _LicenseId, string _OperationUrl)
        {
            // Stopping is skipped when the engine was never started, so DeInit can be called more
            // than once or without a prior Init.
            if (COnlineOrderRoutingEngine.IsInitialized)
            {
                COnlineOrderRoutingEngine.Stop();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The queues are only cleared on an explicit dispose that has not yet run, so a second
            // Dispose call does no work here.
            if (disposing && !m_Disposed)
            {
                try
                {
                    // Each queue is cleared first and then the dictionary itself, so a caller
                    // still holding a queue reference obtained through ItemStockCollection finds
                    // it empty as well.
                    if (m_ItemStockCollection.Count > 0)
                    {
                        foreach (string key in m_ItemStockCollection.Keys)
                        {
                            m_ItemStockCollection[key].Clear();
                        }
                        m_ItemStockCollection.Clear();
                    }
                }
                catch
                {
                }
            }
            // The base call is outside the guarded block, so it runs on every call, whether or not
            // the clearing ran or threw.
            base.Dispose(disposing);
        }

        public enReturnCode GetAccountStatus(string _LanguageISO, ref List<AccountStatus> _AccountStatusList)
        {
            enReturnCode rc = enReturnCode.NoError;
            // On any exception the ref list keeps whatever the caller passed in, because it is
            // only assigned after QueryList returns.
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", "AccountStatusIdPK");
                        sb.AppendFormat(",{0}", "AccountStatusTextId");
                        sb.AppendFormat(",{0}", "AccountStatusName");
                        sb.AppendFormat(" FROM {0}", "AccountStatus");
                        // The assembled text is "SELECT
                        // AccountStatusIdPK,AccountStatusTextId,AccountStatusName FROM
                        // AccountStatus"; the query has no ORDER BY, so rows come back in whatever
                        // order the database returns them.
                        _AccountStatusList = dbc.QueryList<AccountStatus>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is passed to HandleException along with DBConnError, and its
                // result becomes the return code.
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetCountries(string _LanguageISO, ref List<LSTCountry> _CountriesList)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", "CountryISOPK");
                        sb.AppendFormat(",{0}", "CountryTextId");
                        sb.AppendFormat(",{0}", "CountryName");
                        sb.AppendFormat(" FROM {0}", "LSTCountry");
                        // Text sent is "SELECT CountryISOPK,CountryTextId,CountryName FROM
                        // LSTCountry", with no filter and no ordering.
                        _CountriesList = dbc.QueryList<LSTCountry>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetGenders(string _LanguageISO, ref List<LSTGender> _GenderList)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", "GenderIdPK");
                        sb.AppendFormat(",{0}", "GenderTextId");
                        sb.AppendFormat(",{0}", "GenderName");
                        sb.AppendFormat(" FROM {0}", "LSTGender");
                        // Text sent is "SELECT GenderIdPK,GenderTextId,GenderName FROM LSTGender".
                        _GenderList = dbc.QueryList<LSTGender>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetLanguagesList(string _LanguageISO2, ref List<LSTLanguages> _LanguagesList)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    // Unlike the other lookups, the column list is derived from the LSTLanguages
                    // type by CDbCmdBldr instead of being written out, so the selected columns
                    // follow that type's definition.
                    string sql = string.Format("SELECT {0} FROM {1}", CDbCmdBldr.GetColumnsList(typeof(LSTLanguages)), "LSTLanguages");
                    _LanguagesList = dbc.QueryList<LSTLanguages>(sql, null, true, null, null, null);
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetLaybyStatus(string _LanguageISO, ref List<LSTLaybyStatus> _LaybyStatusList)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", "LaybyStatusIdPK");
                        sb.AppendFormat(",{0}", "LaybyStatusTextId");
                        sb.AppendFormat(",{0}", "LaybyStatusName");
                        sb.AppendFormat(" FROM {0}", "LSTLaybyStatus");
                        // This is the only lookup here that orders its rows, ascending by
                        // LaybyStatusIdPK, so callers can rely on the list order for layby
                        // statuses alone.
                        sb.AppendFormat(" ORDER BY {0} ASC", "LaybyStatusIdPK");
                        _LaybyStatusList = dbc.QueryList<LSTLaybyStatus>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetOrgOffices(string _LanguageISO, ref List<OrgOffices> _OrgOffices)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        // DISTINCT removes repeated office rows with the same id, text id and
                        // name; the extra space before the first column only leaves a double space
                        // in the SQL text.
                        sb.Append("SELECT DISTINCT ");
                        sb.AppendFormat(" {0}", "OfficeIdPK");
                        sb.AppendFormat(",{0}", "OfficeTextId");
                        sb.AppendFormat(",{0}", "OfficeName");
                        sb.AppendFormat(" FROM {0}", "OrgOffices");
                        _OrgOffices = dbc.QueryList<OrgOffices>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetOrgRegions(string _LanguageISO, ref List<OrgRegions> _OrgRegions)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", "RegionIdPK");
                        sb.AppendFormat(",{0}", "RegionTextId");
                        sb.AppendFormat(",{0}", "RegionName");
                        sb.AppendFormat(" FROM {0}", "OrgRegions");
                        // Text sent is "SELECT RegionIdPK,RegionTextId,RegionName FROM
                        // OrgRegions".
                        _OrgRegions = dbc.QueryList<OrgRegions>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetStatus(string _LanguageISO, ref List<LSTStatus> _StatusList)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", "StatusIdPK");
                        sb.AppendFormat(",{0}", "StatusTextId");
                        sb.AppendFormat(",{0}", "StatusName");
                        sb.AppendFormat(" FROM {0}", "LSTStatus");
                        // Text sent is "SELECT StatusIdPK,StatusTextId,StatusName FROM LSTStatus".
                        _StatusList = dbc.QueryList<LSTStatus>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetUserDesignations(string _LanguageISO, ref List<UserDesignations> _UserDesignations)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", "DesignationIdPK");
                        sb.AppendFormat(",{0}", "DesignationTextId");
                        sb.AppendFormat(",{0}", "DesignationName");
                        sb.AppendFormat(" FROM {0}", "UserDesignations");
                        // Text sent is "SELECT DesignationIdPK,DesignationTextId,DesignationName
                        // FROM UserDesignations".
                        _UserDesignations = dbc.QueryList<UserDesignations>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public enReturnCode GetUserStatus(string _LanguageISO, ref List<UserStatus> _UserStatusList)
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                {
                    using (CCmdBldr sb = new CCmdBldr(0xff))
                    {
                        sb.Append("SELECT");
                        sb.AppendFormat(" {0}", "UserStatusIdPK");
                        sb.AppendFormat(",{0}", "UserStatusTextId");
                        sb.AppendFormat(",{0}", "UserStatusName");
                        sb.AppendFormat(" FROM {0}", "UserStatus");
                        // Text sent is "SELECT UserStatusIdPK,UserStatusTextId,UserStatusName FROM
                        // UserStatus".
                        _UserStatusList = dbc.QueryList<UserStatus>(sb.Text, null, true, null, null, null);
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public static void Init(string _LangISO, string _LicenseId, string _OperationUrl)
        {
            // When the engine is already running, the whole body is skipped, so later Init calls
            // with different language, license or URL values do not change the running engine.
            if (!COnlineOrderRoutingEngine.IsInitialized)
            {
                // The global settings are assigned before Start so the engine starts with the
                // primary database, language, license and server URL in place.
                COrderRoutingGlobal.DbSettings = PrimaryDbSettings;
                COrderRoutingGlobal.LanguageISO = _LangISO;
                COrderRoutingGlobal.LicenseId = _LicenseId;
                COrderRoutingGlobal.ServerUrl = _OperationUrl;
                // Each routed order is wrapped in a new Orders object before the static event is
                // raised; the null-conditional call means nothing happens when no handler is
                // attached.
                COnlineOrderRoutingEngine.OnOrderSent += _Order =>
                {
                    OnOnlineOrderSent?.Invoke(new Orders(_Order));
                };
                COnlineOrderRoutingEngine.OnOrderRcvd += _Order =>
                {
                    OnOnlineOrderRcvd?.Invoke(new Orders(_Order));
                };
                COnlineOrderRoutingEngine.Start();
            }
        }

        public enReturnCode Validate()
        {
            enReturnCode rc = enReturnCode.NoError;
            try
            {
                // SQLite is exempt from the database-name check; any other DBMS with a blank
                // DbName fails with DBConnError before a connection is attempted.
                if (CDbContext.PrimaryDbSettings.DBMSType != ElteRio.DbClient.enDBMSType.SQLite && string.IsNullOrWhiteSpace(CDbContext.PrimaryDbSettings.DbName))
                {
                    rc = enReturnCode.DBConnError;
                }
                else
                {
                    using (CDbClient dbc = new CDbClient(CDbContext.PrimaryDbSettings))
                    {
                        // The checks run in order: a failed connection test gives DBConnError and
                        // the table check is not reached; only a reachable database lacking a
                        // "Settings" table gives E_DB_VALIDTAION.
                        if (!dbc.TestConnection())
                        {
                            rc = enReturnCode.DBConnError;
                        }
                        else if (!dbc.IsTableExist("Settings", null, true, null, null, null))
                        {
                            rc = enReturnCode.E_DB_VALIDTAION;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                rc = HandleException(ex, enReturnCode.DBConnError);
            }
            return rc;
        }

        public DbEntityList DbEntityCollection
        {
            get
            {
                return this.m_DbEntityCollection;
            }
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so changes made by callers are what
        /// Dispose later clears.
        /// </summary>
        public Dictionary<string, Queue<ItemStock>> ItemStockCollection
        {
            get
            {
                return this.m_ItemStockCollection;
            }
        }

        public static string ProgID
        {
            get
            {
                // A blank cached value triggers a reread, so if the file is missing or lacks
                // ProgID the file is opened again on every access.
                if (string.IsNullOrWhiteSpace(m_ProgID))
                {
                    // The path is the application configuration file name with ".json" appended,
                    // for example "App.exe.config" becomes "App.exe.config.json".
                    dynamic cfg = CFileUtility.OpenDynamic(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json");
                    if (cfg != null)
                    {
                        m_ProgID = cfg.ProgID;
                    }
                }
                return m_ProgID;
            }
        }

        public static string ProgMode
        {
            get
            {
                // Same lazy read as ProgID, from the same JSON file; a blank or missing ProgMode
                // is looked up again on every access.
                if (string.IsNullOrWhiteSpace(m_ProgMode))
                {
                    dynamic cfg = CFileUtility.OpenDynamic(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json");
                    if (cfg != null)
                    {
                        m_ProgMode = cfg.ProgMode;
                    }
                }
                return m_ProgMode;
            }
        }

        public static int OfficeId
        {
            get
            {
                if (!m_OfficeId.HasValue)
                {
                    string filePath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json";
                    // Files of 16 bytes or fewer are not parsed at all, so a tiny or empty JSON
                    // file falls through to the default office.
                    if (File.Exists(filePath) && (new FileInfo(filePath).Length > 16))
                    {
                        // FileShare.None opens the file exclusively, so the open throws if another
                        // handle has it open at that moment, and the exception leaves this getter.
                        using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                            using (StreamReader sr = new StreamReader(fs, UTF8Encoding.UTF8))
                            {
                                string jsonText = sr.ReadToEnd();
                                if (!string.IsNullOrWhiteSpace(jsonText))
                                {
                                    dynamic cfg = JsonConvert.DeserializeObject(jsonText);
                                    // When the JSON has no Office value, the default office id is
                                    // converted to a string and back, so m_OfficeId is cached as
                                    // DefaultOffice.OfficeIdPK; an Office value that is not
                                    // numeric makes Convert.ToInt32 throw.
                                    m_OfficeId = Convert.ToInt32(cfg.Office ?? LinkedPOS.IntegrationKit.POSConstants.DefaultOffice.OfficeIdPK.ToString());
                                }
                            }
                        }
                    }
                }
                // When the file is missing, is 16 bytes or shorter, or is blank, m_OfficeId is
                // never set and DefaultOffice.OfficeIdPK is returned. Nothing is cached on that
                // path, so each later read checks the file again.
                return m_OfficeId ?? LinkedPOS.IntegrationKit.POSConstants.DefaultOffice.OfficeIdPK;
            }
        }
    }
}

/*
 * Holds the process-wide application settings in static properties, loaded once by the static
 * constructor and written back by SaveUpdate. On first use the constructor calls MigrateSettings,
 * which copies any keys still in the .NET AppSettings into a CLinkedPOSSettings object, saves it,
 * and rewrites the config file so those keys are gone. The constructor then opens the saved
 * settings and copies their values into the statics. It reads AppSettings directly only when Open
 * yields no CLinkedPOSSettings. Along the way database passwords are unprotected, "RDBMS"
 * authentication is renamed "Database", and print scaling percentages are passed to
 * CReportManagerEx as fractions; SaveUpdate copies the statics into a fresh settings object,
 * protects non-empty passwords and saves.
 */
using System;
using System.Configuration;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;


namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Static-only holder: every member is static, so all callers in the process share one set of
    /// values. Reading or writing any member first triggers the static constructor, which loads the
    /// stored settings.
    /// </summary>
    public class CAppConfig
    {
        /// <summary>
        /// Backing field for OfficeId. It starts at the default office key because static field
        /// initializers run before the static constructor body. The property guards it, so only
        /// values above zero or exactly -1 are stored.
        /// </summary>
        private static int m_OfficeId = ElteRio.LinkedPOS.IntegrationKit.POSConstants.DefaultOffice.OfficeIdPK;
        /// <summary>
        /// Backing field for SalesDeskId, starting at the default sales desk key; the property
        /// keeps it positive.
        /// </summary>
        private static int m_SalesDeskId = ElteRio.LinkedPOS.IntegrationKit.POSConstants.DefaultSalesDesk.SalesDeskIdPK;

        public static string LangISO { get; set; }

        public static Guid ProgID { get; set; }

        public static enClientMode ProgMode { get; set; }

        /// <summary>
        /// Initial value only; the static constructor assigns this property on both of its load
        /// paths.
        /// </summary>
        public static string PrimaryLinkedPOSUrl { get; set; } = "https://www.primary-release.example/";

        public static string SecondaryLinkedPOSUrl { get; set; } = "https://www.secondary-release.example/";

        public static string PrimaryDBMSType { get; set; }

        /// <summary>
        /// Starts as "Database". Both load paths overwrite it and map a stored "RDBMS" to
        /// "Database", so "RDBMS" never stays here after loading.
        /// </summary>
        public static string PrimaryAuthentication { get; set; } = "Database";

        public static string PrimaryDBMSHost { get; set; }

        public static string PrimaryDbName { get; set; }

        public static string PrimaryDbUser { get; set; }

        public static string PrimaryDbPwd { get; set; }


        public static string SecondaryDBMSType { get; set; }

        public static string SecondaryAuthentication { get; set; } = "Database";

        public static string SecondaryDBMSHost { get; set; }

        public static string SecondaryDbName { get; set; }

        public static string SecondaryDbUser { get; set; }

        public static string SecondaryDbPwd { get; set; }


        /// <summary>
        /// Office key with a self-healing getter and a filtering setter. Example: setting 0 or -5
        /// is ignored and the previous value stays; setting 7 or -1 is stored.
        /// </summary>
        public static int OfficeId
        {
            get
            {
                // Covers the range the setter would reject (0 and anything below -1) in case the
                // backing field holds such a value; -1 is deliberately let through.
                if (m_OfficeId == 0 || m_OfficeId < -1)
                {
                    m_OfficeId = POSConstants.DefaultOffice.OfficeIdPK;
                }
                return m_OfficeId;
            }
            set
            {
                // Out-of-range values are dropped silently rather than thrown, so an unparseable
                // or zero office in the settings leaves the current or default value in place.
                if (value > 0 || value == -1)
                {
                    m_OfficeId = value;
                }
            }
        }

        public static string OfficeCode { get; set; }

        public static string OfficeName { get; set; }


        /// <summary>
        /// Sales desk key, kept positive the same way as OfficeId but with no -1 exception.
        /// </summary>
        public static int SalesDeskId
        {
            get
            {
                // Any non-positive backing value is replaced with the default desk key before it
                // is returned.
                if (m_SalesDeskId <= 0)
                {
                    m_SalesDeskId = POSConstants.DefaultSalesDesk.SalesDeskIdPK;
                }
                return m_SalesDeskId;
            }
            set
            {
                // Zero and negative values are ignored silently; the stored value is unchanged.
                if (value > 0)
                {
                    m_SalesDeskId = value;
                }
            }
        }

        public static string SalesDeskName { get; set; }


        public static string SystemName { get; set; }

        public static string HardwareId { get; set; }

        public static string MacAddress { get; set; }

        public static string IPAddress { get; set; }

        public static string Key { get; set; }

        public static string InvoicePrinterName { get; set; }

        public static string InvoicePrintingPaperSize { get; set; }

        public static bool InvoiceUsePaperRoll { get; set; }

        public static string InvoicePrintingSize { get; set; }

        public static string InvoicePrintingFormat { get; set; }

        public static string InvoicePrintOrPreview { get; set; }

        public static int InvoicePrintNoOfCopies { get; set; }

        public static string InvoiceScalingFactor { get; set; }

        public static bool InvoiceDepartmentPrinting { get; set; }

        public static bool InvoiceSecondCopyEnabled { get; set; }

        public static string InvoiceSecondCopyPrinterName { get; set; }

        public static string InvoiceSecondCopyPrintingPaperSize { get; set; }

        public static bool InvoiceSecondCopyUsePaperRoll { get; set; }

        public static string InvoiceSecondCopyPrintingSize { get; set; }

        public static string InvoiceSecondCopyPrintingFormat { get; set; }

        public static int InvoiceSecondCopyPrintNoOfCopies { get; set; }

        public static string InvoiceSecondCopyScalingFactor { get; set; }

        public static string QuotationPrinterName { get; set; }

        public static string QuotationPrintingPaperSize { get; set; }

        public static bool QuotationUsePaperRoll { get; set; }

        public static string QuotationPrintingSize { get; set; }

        public static string QuotationPrintingFormat { get; set; }

        public static string QuotationPrintOrPreview { get; set; }

        public static int QuotationPrintNoOfCopies { get; set; }

        /// <summary>
        /// Starts at "100%" because the AppSettings fallback path in the static constructor never
        /// assigns the quotation fields, so this initializer is the value used there.
        /// </summary>
        public static string QuotationScalingFactor { get; set; } = "100%";

        public static string PropertyInvoicePrinterName { get; set; }

        public static string PropertyInvoicePrintingPaperSize { get; set; }

        public static bool PropertyInvoiceUsePaperRoll { get; set; }

        public static string PropertyInvoicePrintingSize { get; set; }

        public static string PropertyInvoicePrintingFormat { get; set; }

        public static string PropertyInvoicePrintOrPreview { get; set; }

        public static int PropertyInvoicePrintNoOfCopies { get; set; }

        /// <summary>
        /// Starts at "100%" for the same reason as QuotationScalingFactor: only the settings-object
        /// path assigns it.
        /// </summary>
        public static string PropertyInvoiceScalingFactor { get; set; } = "100%";

        public static string ReportsPrinterName { get; set; }

        public static string ReportsPrintingPaperSize { get; set; }

        public static string ReportsPrintOrPreview { get; set; }

        public static string ReportsScalingFactor { get; set; }

        public static string RestaurantInvoicePrinterName { get; set; }

        public static string RestaurantInvoicePrintingPaperSize { get; set; }

        public static int RestaurantInvoicePrintNoOfCopies { get; set; }

        public static bool RestaurantInvoiceUsePaperRoll { get; set; }

        public static string RestaurantInvoicePrintingSize { get; set; }

        public static string RestaurantInvoicePrintingFormat { get; set; }

        public static string RestaurantInvoicePrintOrPreview { get; set; }

        public static string RestaurantInvoiceScalingFactor { get; set; }

        public static string Theme { get; set; }

        public static int ReminderNotificationInterval { get; set; }


        /// <summary>
        /// Loaded from the "Release::SyncUrl" key or the stored settings; it has no initializer, so
        /// it stays null if neither supplies one.
        /// </summary>
        public static string SyncUrl
        {
            set;
            get;
        }

        /// <summary>
        /// "localhost" is the initial value and also the fallback the AppSettings path passes to
        /// ToStr.
        /// </summary>
        public static string Server
        {
            set;
            get;
        } = "localhost";

        /// <summary>
        /// Initial value that matches the ServerPort fallback used when reading AppSettings.
        /// </summary>
        public static int ServerPort
        {
            set;
            get;
        } = 2468;

        /// <summary>
        /// Initial value that matches the SyncMode fallback on the AppSettings path.
        /// </summary>
        public static string SyncMode
        {
            set;
            get;
        } = ".NET Remoting";

        /// <summary>
        /// Initial value that matches the SyncPoolingInterval fallback on the AppSettings path.
        /// </summary>
        public static string SyncPoolingInterval
        {
            set;
            get;
        } = "1M";

        #region BackUp

        public static bool AutoBackup
        {
            set;
            get;
        }

        public static string BackupDirectory
        {
            set;
            get;
        }

        public static enBackupSchedule BackupSchedule
        { get; set; }

        public static enBackupDay BackupDay
        { get; set; }

        public static enBackupTime BackupTime
        { get; set; }

        public static string BackupSelectedTime
        { get; set; }

        #region Singleton SyncLocker
        /// <summary>
        /// Single shared lock object created by the initializer; the private setter means callers
        /// can lock on it but cannot replace it.
        /// </summary>
        public static Object SyncLocker { get; private set; } = new Object();
        #endregion

        #endregion BackUp


        #region  Signin with Face/FingerPrint/MageneticStripeCard

        public static bool AllowFaceRecognitionSignIn { get; set; }

        /// <summary>
        /// Initial value -1, which is also the fallback the AppSettings path uses when
        /// "VideoDevice" is missing or unparseable.
        /// </summary>
        public static int VideoDevice { get; set; } = -1;

        public static bool AllowFingerPrintSignIn { get; set; }

        /// <summary>
        /// Starts as an empty string; the load paths may replace it with whatever the settings
        /// hold, including null.
        /// </summary>
        public static string FingerPrintDevice { get; set; } = "";

        public static bool AllowMageneticStripeCardSignIn { get; set; }

        public static string MageneticStripeCardDevice { get; set; } = "";

        #endregion Signin with Face/FingerPrint/MageneticStripeCard


        /// <summary>
        /// Runs once per AppDomain, before the first access to any member. If something in it
        /// throws, the runtime reports a TypeInitializationException and the type cannot be used
        /// afterwards.
        /// </summary>
        static CAppConfig()
        {
            // Must come before Open. It moves any keys still in the config file into the saved
            // settings, so the Open call below sees them.
            MigrateSettings();

            // The "as" cast gives null both when Open returns null and when it returns another
            // type. Either way the code falls through to reading AppSettings directly.
            CLinkedPOSSettings oLinkedPOSSettings = new CLinkedPOSSettings().Open() as CLinkedPOSSettings;
            // Settings-object path. When it succeeds, the return at the end of this block skips
            // the AppSettings path.
            if (oLinkedPOSSettings != null)
            {
                LangISO = oLinkedPOSSettings.LangISO;

                ProgMode = oLinkedPOSSettings.ProgMode;

                ProgID = oLinkedPOSSettings.ProgID;

                // Keeps the license info's client mode in step with the loaded program mode. The
                // AppSettings path does the same.
                CLicenseInfo.CLIENT_MODE = ProgMode;

                // The chained assignment first writes the fixed address into the loaded settings
                // object and then copies it here, so the stored address is not what this property
                // ends up holding.
                PrimaryLinkedPOSUrl = oLinkedPOSSettings.PrimaryLinkedPOSUrl = "https://www.primary-release.example/";

                SecondaryLinkedPOSUrl = oLinkedPOSSettings.SecondaryLinkedPOSUrl = "https://www.secondary-release.example/";

                PrimaryDBMSType = oLinkedPOSSettings.PrimaryDBMSType;

                PrimaryAuthentication = oLinkedPOSSettings.PrimaryAuthentication;

                PrimaryDBMSHost = oLinkedPOSSettings.PrimaryDBMSHost;

                PrimaryDbName = oLinkedPOSSettings.PrimaryDbName;

                PrimaryDbUser = oLinkedPOSSettings.PrimaryDbUser;


                // The third argument makes the comparison case-insensitive, so "rdbms" or "Rdbms"
                // also become "Database". The whitespace check skips empty values.
                if (!string.IsNullOrWhiteSpace(PrimaryAuthentication) && string.Compare(PrimaryAuthentication, "RDBMS", true) == 0)
                {
                    PrimaryAuthentication = "Database";
                }

                // Tries to unprotect the stored password. If UnProtectInfo throws, the catch below
                // keeps the stored text as-is, so a value that was never protected still loads.
                try
                {
                    // A null stored password is replaced by the fixed literal before unprotecting,
                    // so UnProtectInfo never receives null.
                    PrimaryDbPwd = CClientContext.Current.LinkedPOS.UnProtectInfo(oLinkedPOSSettings.PrimaryDbPwd ?? "PROTECTED_DEFAULT_DB_PASSWORD");
                }
                catch
                {
                    // Fallback when unprotecting fails: uses the raw stored value, or an empty
                    // string if it is null.
                    PrimaryDbPwd = oLinkedPOSSettings.PrimaryDbPwd ?? "";
                }


                SecondaryDBMSType = oLinkedPOSSettings.SecondaryDBMSType;

                SecondaryAuthentication = oLinkedPOSSettings.SecondaryAuthentication;

                SecondaryDBMSHost = oLinkedPOSSettings.SecondaryDBMSHost;

                SecondaryDbName = oLinkedPOSSettings.SecondaryDbName;

                SecondaryDbUser = oLinkedPOSSettings.SecondaryDbUser;


                if (!string.IsNullOrWhiteSpace(SecondaryAuthentication) && string.Compare(SecondaryAuthentication, "RDBMS", true) == 0)
                {
                    SecondaryAuthentication = "Database";
                }

                try
                {
                    SecondaryDbPwd = CClientContext.Current.LinkedPOS.UnProtectInfo(oLinkedPOSSettings.SecondaryDbPwd ?? "PROTECTED_DEFAULT_DB_PASSWORD");
                }
                catch
                {
                    SecondaryDbPwd = oLinkedPOSSettings.SecondaryDbPwd ?? "";
                }


                // Goes through the guarded setter, so a stored 0 or value below -1 leaves the
                // default office in place.
                OfficeId = oLinkedPOSSettings.OfficeId;

                OfficeName = oLinkedPOSSettings.OfficeName;

                // Goes through the guarded setter, so a non-positive stored desk key is ignored.
                SalesDeskId = oLinkedPOSSettings.SalesDeskId;

                SalesDeskName = oLinkedPOSSettings.SalesDeskName;

                SystemName = oLinkedPOSSettings.SystemName;

                HardwareId = oLinkedPOSSettings.HardwareId;

                MacAddress = oLinkedPOSSettings.MacAddress;

                IPAddress = oLinkedPOSSettings.IPAddress;

                Key = oLinkedPOSSettings.Key;

                InvoicePrinterName = oLinkedPOSSettings.InvoicePrinterName;

                InvoicePrintingPaperSize = oLinkedPOSSettings.InvoicePrintingPaperSize;

                InvoicePrintingSize = oLinkedPOSSettings.InvoicePrintingSize;

                InvoicePrintingFormat = oLinkedPOSSettings.InvoicePrintingFormat;

                InvoicePrintOrPreview = oLinkedPOSSettings.InvoicePrintOrPreview;

                // A null scaling factor becomes "100%" so that the Replace call below never runs
                // on null.
                InvoiceScalingFactor = oLinkedPOSSettings.InvoiceScalingFactor ?? "100%";

                InvoiceUsePaperRoll = oLinkedPOSSettings.InvoiceUsePaperRoll;

                InvoicePrintNoOfCopies = oLinkedPOSSettings.InvoicePrintNoOfCopies;

                // Converts the percentage text to a fraction for the report manager. Example:
                // "85%" becomes "85", then 85 / 100 = 0.85f; the "100%" default gives 1.0f.
                CReportManagerEx.SetInvoiceScalingFactor(InvoiceScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);

                InvoiceDepartmentPrinting = oLinkedPOSSettings.InvoiceDepartmentPrinting;


                InvoiceSecondCopyEnabled = oLinkedPOSSettings.InvoiceSecondCopyEnabled;

                InvoiceSecondCopyPrinterName = oLinkedPOSSettings.InvoiceSecondCopyPrinterName;

                InvoiceSecondCopyPrintingPaperSize = oLinkedPOSSettings.InvoiceSecondCopyPrintingPaperSize;

                InvoiceSecondCopyPrintingSize = oLinkedPOSSettings.InvoiceSecondCopyPrintingSize;

                InvoiceSecondCopyPrintNoOfCopies = oLinkedPOSSettings.InvoiceSecondCopyPrintNoOfCopies;
                
                InvoiceSecondCopyPrintingFormat = oLinkedPOSSettings.InvoiceSecondCopyPrintingFormat;

                // Same null guard as the invoice factor, which is needed before Replace on the
                // next conversion.
                InvoiceSecondCopyScalingFactor = oLinkedPOSSettings.InvoiceSecondCopyScalingFactor ?? "100%";

                InvoiceSecondCopyUsePaperRoll = oLinkedPOSSettings.InvoiceSecondCopyUsePaperRoll;

                // Second-copy factor converted the same way, e.g. "50%" becomes 0.5f.
                CReportManagerEx.SetInvoiceSecondCopyScalingFactor(InvoiceSecondCopyScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);


                QuotationPrinterName = oLinkedPOSSettings.QuotationPrinterName;

                QuotationPrintingPaperSize = oLinkedPOSSettings.QuotationPrintingPaperSize;

                QuotationPrintingSize = oLinkedPOSSettings.QuotationPrintingSize;

                QuotationPrintingFormat = oLinkedPOSSettings.QuotationPrintingFormat;

                QuotationPrintOrPreview = oLinkedPOSSettings.QuotationPrintOrPreview;

                QuotationScalingFactor = oLinkedPOSSettings.QuotationScalingFactor ?? "100%";

                QuotationUsePaperRoll = oLinkedPOSSettings.QuotationUsePaperRoll;

                QuotationPrintNoOfCopies = oLinkedPOSSettings.QuotationPrintNoOfCopies;

                // Quotation factor as a fraction; "100%" gives 1.0f.
                CReportManagerEx.SetQuotationScalingFactor(QuotationScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);

                PropertyInvoicePrinterName = oLinkedPOSSettings.PropertyInvoicePrinterName;

                PropertyInvoicePrintingPaperSize = oLinkedPOSSettings.PropertyInvoicePrintingPaperSize;

                PropertyInvoicePrintingSize = oLinkedPOSSettings.PropertyInvoicePrintingSize;

                PropertyInvoicePrintingFormat = oLinkedPOSSettings.PropertyInvoicePrintingFormat;

                PropertyInvoicePrintOrPreview = oLinkedPOSSettings.PropertyInvoicePrintOrPreview;

                PropertyInvoiceScalingFactor = oLinkedPOSSettings.PropertyInvoiceScalingFactor ?? "100%";

                PropertyInvoiceUsePaperRoll = oLinkedPOSSettings.PropertyInvoiceUsePaperRoll;

                PropertyInvoicePrintNoOfCopies = oLinkedPOSSettings.PropertyInvoicePrintNoOfCopies;

                CReportManagerEx.SetPropertyInvoiceScalingFactor(PropertyInvoiceScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);

                ReportsPrinterName = oLinkedPOSSettings.ReportsPrinterName;

                ReportsPrintingPaperSize = oLinkedPOSSettings.ReportsPrintingPaperSize;

                ReportsPrintOrPreview = oLinkedPOSSettings.ReportsPrintOrPreview;

                ReportsScalingFactor = oLinkedPOSSettings.ReportsScalingFactor ?? "100%";

                CReportManagerEx.SetReportScalingFactor(ReportsScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);

                RestaurantInvoicePrinterName = oLinkedPOSSettings.RestaurantInvoicePrinterName;

                RestaurantInvoicePrintingPaperSize = oLinkedPOSSettings.RestaurantInvoicePrintingPaperSize;

                RestaurantInvoicePrintingSize = oLinkedPOSSettings.RestaurantInvoicePrintingSize;

                RestaurantInvoicePrintingFormat = oLinkedPOSSettings.RestaurantInvoicePrintingFormat;

                RestaurantInvoicePrintOrPreview = oLinkedPOSSettings.RestaurantInvoicePrintOrPreview;

                RestaurantInvoiceScalingFactor = oLinkedPOSSettings.RestaurantInvoiceScalingFactor ?? "100%";

                RestaurantInvoiceUsePaperRoll = oLinkedPOSSettings.RestaurantInvoiceUsePaperRoll;

                RestaurantInvoicePrintNoOfCopies = oLinkedPOSSettings.RestaurantInvoicePrintNoOfCopies;

                CReportManagerEx.SetRestaurantInvoiceScalingFactor(RestaurantInvoiceScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);

                // A null theme falls back to "DefaultTheme".
                Theme = oLinkedPOSSettings.Theme ?? "DefaultTheme";

                // Zero or negative stored intervals become 60, so the interval stays positive on
                // this path. SaveUpdate applies the same rule when writing.
                ReminderNotificationInterval = oLinkedPOSSettings.ReminderNotificationInterval <= 0 ? 60 : oLinkedPOSSettings.ReminderNotificationInterval;


                // Reads through the SalesDeskId getter, which itself returns the default for a
                // non-positive value.
                if (SalesDeskId <= 0)
                {
                    SalesDeskId = POSConstants.DefaultSalesDesk.SalesDeskIdPK;
                }

                // The sync and backup values are copied unchanged; no defaults are applied on this
                // path, so null strings stay null.
                SyncUrl = oLinkedPOSSettings.SyncUrl;

                Server = oLinkedPOSSettings.Server;

                ServerPort = oLinkedPOSSettings.ServerPort;

                SyncMode = oLinkedPOSSettings.SyncMode;

                SyncPoolingInterval = oLinkedPOSSettings.SyncPoolingInterval;

                AutoBackup = oLinkedPOSSettings.AutoBackup;

                BackupDirectory = oLinkedPOSSettings.BackupDirectory;

                BackupSchedule = oLinkedPOSSettings.BackupSchedule;

                BackupDay = oLinkedPOSSettings.BackupDay;

                BackupTime = oLinkedPOSSettings.BackupTime;

                BackupSelectedTime = oLinkedPOSSettings.BackupSelectedTime;


                // Sign-in device flags and identifiers are copied as stored, including the -1 or
                // empty device values.
                AllowFaceRecognitionSignIn = oLinkedPOSSettings.AllowFaceRecognitionSignIn;

                VideoDevice = oLinkedPOSSettings.VideoDevice;

                AllowFingerPrintSignIn = oLinkedPOSSettings.AllowFingerPrintSignIn;

                FingerPrintDevice = oLinkedPOSSettings.FingerPrintDevice;

                AllowMageneticStripeCardSignIn = oLinkedPOSSettings.AllowMageneticStripeCardSignIn;

                MageneticStripeCardDevice = oLinkedPOSSettings.MageneticStripeCardDevice;


                // The flag declared at the end of the class is loaded here with the other
                // settings.
                RestuSalesOnPaymentPropertySelection_DoNotShowAgain = oLinkedPOSSettings.RestuSalesOnPaymentPropertySelection_DoNotShowAgain;


                // Leaves the constructor so the AppSettings path below does not overwrite the
                // values just loaded.
                return;
            }


            // AppSettings path, reached only when no settings object could be opened. Each key
            // goes through CTypeHelper with an explicit fallback, e.g. "en" when "LangISO" is
            // missing.
            LangISO = CTypeHelper.ToStr(ConfigurationManager.AppSettings["LangISO"], "en");

            // A missing "ProgMode" key is read as "0" before the conversion and cast to
            // enClientMode.
            ProgMode = (enClientMode)CTypeHelper.ToInt32(ConfigurationManager.AppSettings["ProgMode"] ?? "0");

            // When "ProgID" is missing or not a GUID, a fixed GUID is used instead.
            ProgID = CTypeHelper.ToGuid(ConfigurationManager.AppSettings["ProgID"], Guid.Parse("00000000-0000-0000-0000-000000000001"));

            CLicenseInfo.CLIENT_MODE = ProgMode;

            // Release addresses are read from keys with a "Release::" prefix.
            PrimaryLinkedPOSUrl = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Release::Primary"], "https://www.primary-release.example/");

            SecondaryLinkedPOSUrl = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Release::Secondary"], "https://www.primary-release.example/");



            // Database connection values use "Primary::" and "Secondary::" prefixed keys. ToStr
            // has no fallback argument here, unlike in MigrateSettings.
            PrimaryDBMSType = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::DBMSType"]);

            PrimaryAuthentication = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::AuthenticationType"]);

            PrimaryDBMSHost = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::DBMSHost"]);

            PrimaryDbName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::DbName"]);

            PrimaryDbUser = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::DbUser"]);

            if (!string.IsNullOrWhiteSpace(PrimaryAuthentication) && string.Compare(PrimaryAuthentication, "RDBMS", true) == 0)
            {
                PrimaryAuthentication = "Database";
            }

            try
            {
                // Same unprotect-or-raw pattern as the settings path, this time reading
                // "Primary::DbPwd" straight from AppSettings.
                PrimaryDbPwd = CClientContext.Current.LinkedPOS.UnProtectInfo(ConfigurationManager.AppSettings["Primary::DbPwd"] ?? "PROTECTED_DEFAULT_DB_PASSWORD");
            }
            catch
            {
                // When unprotecting fails, the raw AppSettings value is used, or an empty string
                // if the key is absent.
                PrimaryDbPwd = ConfigurationManager.AppSettings["Primary::DbPwd"] ?? "";
            }



            SecondaryDBMSType = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::DBMSType"]);

            SecondaryAuthentication = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::AuthenticationType"]);
            
            SecondaryDBMSHost = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::DBMSHost"]);

            SecondaryDbName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::DbName"]);

            SecondaryDbUser = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::DbUser"]);



            if (!string.IsNullOrWhiteSpace(SecondaryAuthentication) && string.Compare(SecondaryAuthentication, "RDBMS", true) == 0)
            {
                SecondaryAuthentication = "Database";
            }

            try
            {
                SecondaryDbPwd = CClientContext.Current.LinkedPOS.UnProtectInfo(ConfigurationManager.AppSettings["Secondary::DbPwd"] ?? "PROTECTED_DEFAULT_DB_PASSWORD");
            }
            catch
            {
                SecondaryDbPwd = ConfigurationManager.AppSettings["Secondary::DbPwd"] ?? "";
            }



            // -1 is the fallback for a missing "Office" key, and the OfficeId setter accepts -1,
            // so a missing office is stored as -1 rather than the default office.
            OfficeId = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["Office"], -1).Value;

            OfficeName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["OfficeName"]);

            // Fallback 1 when "SalesDeskId" is missing; the setter still drops zero or negative
            // values.
            SalesDeskId = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["SalesDeskId"], 1).Value;

            SalesDeskName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["SalesDeskName"]);

            SystemName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["SystemName"]);

            HardwareId = CTypeHelper.ToStr(ConfigurationManager.AppSettings["HardwareId"]);

            MacAddress = CTypeHelper.ToStr(ConfigurationManager.AppSettings["MacAddress"]);

            IPAddress = CTypeHelper.ToStr(ConfigurationManager.AppSettings["IP"]);

            Key = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Key"]);


            InvoicePrinterName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrinterName"]);

            InvoicePrintingPaperSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrintingPaperSize"]);

            InvoicePrintingSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrintingSize"]);

            InvoicePrintingFormat = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrintingFormat"]);

            InvoicePrintOrPreview = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrintOrPreview"]);

            // The "100%" fallback keeps the Replace conversion below working when the key is
            // missing.
            InvoiceScalingFactor = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoiceScalingFactor"], "100%");

            // Boolean and integer keys come back as nullable values from CTypeHelper, and .Value
            // unwraps them. The fallback is used for a missing key, e.g. false here and 1 copy
            // below.
            InvoiceUsePaperRoll = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["InvoiceUsePaperRoll"], false).Value;

            InvoicePrintNoOfCopies = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["InvoicePrintNoOfCopies"], 1).Value;

            // Same percentage-to-fraction conversion as on the settings path. On this path only
            // the invoice, report and restaurant-invoice factors are passed to CReportManagerEx.
            CReportManagerEx.SetInvoiceScalingFactor(InvoiceScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);

            InvoiceDepartmentPrinting = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["InvoiceDepartmentPrinting"], false).Value;


            // Report settings come next. The second-copy, quotation and property-invoice groups
            // are not read on this path, so they keep their initial values.
            ReportsPrinterName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["ReportsPrinterName"]);

            ReportsPrintingPaperSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["ReportsPrintingPaperSize"]);

            ReportsPrintOrPreview = CTypeHelper.ToStr(ConfigurationManager.AppSettings["ReportsPrintOrPreview"]);

            ReportsScalingFactor = CTypeHelper.ToStr(ConfigurationManager.AppSettings["ReportsScalingFactor"], "100%");

            CReportManagerEx.SetReportScalingFactor(ReportsScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);


            // Restaurant invoice settings follow the same pattern as the invoice ones, with
            // fallbacks "100%", false and 1 copy.
            RestaurantInvoicePrinterName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrinterName"]);

            RestaurantInvoicePrintingPaperSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrintingPaperSize"]);

            RestaurantInvoicePrintingSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrintingSize"]);

            RestaurantInvoicePrintingFormat = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrintingFormat"]);

            RestaurantInvoicePrintOrPreview = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrintOrPreview"]);

            RestaurantInvoiceScalingFactor = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoiceScalingFactor"], "100%");

            RestaurantInvoiceUsePaperRoll = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["RestaurantInvoiceUsePaperRoll"], false).Value;

            RestaurantInvoicePrintNoOfCopies = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["RestaurantInvoicePrintNoOfCopies"], 1).Value;

            CReportManagerEx.SetRestaurantInvoiceScalingFactor(RestaurantInvoiceScalingFactor.Replace("%", "").ToFloat(100).Value / 100.00f);

            // "DefaultTheme" is used when the "Theme" key is missing, matching the null fallback
            // on the settings path.
            Theme = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Theme"], "DefaultTheme");

            // Here 60 is only the conversion fallback for a missing or unparseable key. Unlike the
            // settings path, there is no separate check for zero or negative values.
            ReminderNotificationInterval = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["ReminderNotificationInterval"], 60).Value;


            if (SalesDeskId <= 0)
            {
                SalesDeskId = POSConstants.DefaultSalesDesk.SalesDeskIdPK;
            }

            // Unlike the Server and sync keys below, SyncUrl has no fallback, so it may be null.
            SyncUrl = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Release::SyncUrl"]);


            // The fallbacks match the property initializers: "localhost", port 2468, ".NET
            // Remoting" and "1M".
            Server = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Server"], "localhost");

            ServerPort = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["ServerPort"], 2468).Value;

            SyncMode = CTypeHelper.ToStr(ConfigurationManager.AppSettings["SyncMode"], ".NET Remoting");

            SyncPoolingInterval = CTypeHelper.ToStr(ConfigurationManager.AppSettings["SyncPoolingInterval"], "1M");



            AutoBackup = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["Autobackup"], false).Value;

            BackupDirectory = CTypeHelper.ToStr(ConfigurationManager.AppSettings["BackupDirectory"]);

            // ToEnum returns an object that is cast back to the enum. Daily, Saturday and Morning
            // are used when the keys are missing or do not parse.
            BackupSchedule = (enBackupSchedule)CTypeHelper.ToEnum(ConfigurationManager.AppSettings["BackupSchedule"], typeof(enBackupSchedule), enBackupSchedule.Daily);
               
            BackupDay = (enBackupDay)CTypeHelper.ToEnum(ConfigurationManager.AppSettings["BackupDay"], typeof(enBackupDay), enBackupDay.Saturday);

            BackupTime = (enBackupTime)CTypeHelper.ToEnum(ConfigurationManager.AppSettings["BackupTime"], typeof(enBackupTime), enBackupTime.Morning);

            // "8:00 PM" is used when "BackupSelectedTime" is absent.
            BackupSelectedTime = CTypeHelper.ToStr(ConfigurationManager.AppSettings["BackupSelectedTime"], "8:00 PM");


            // Sign-in options default to disabled, with device -1 and no device names.
            AllowFaceRecognitionSignIn = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["AllowFaceRecognitionSignIn"], false).Value;

            VideoDevice = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["VideoDevice"], -1).Value;


            AllowFingerPrintSignIn = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["AllowFingerPrintSignIn"], false).Value;

            FingerPrintDevice = CTypeHelper.ToStr(ConfigurationManager.AppSettings["FingerPrintDevice"]);


            AllowMageneticStripeCardSignIn = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["AllowMageneticStripeCardSignIn"], false).Value;

            MageneticStripeCardDevice = CTypeHelper.ToStr(ConfigurationManager.AppSettings["MageneticStripeCardDevice"]);


            // The AppSettings key uses "::" where the property name has an underscore.
            RestuSalesOnPaymentPropertySelection_DoNotShowAgain = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["RestuSalesOnPaymentPropertySelection::DoNotShowAgain"], false).Value;
        }

        /// <summary>
        /// Writes the current static values back. It builds a new CLinkedPOSSettings instead of
        /// reopening the stored one, so every field is taken from these statics.
        /// </summary>
        public static void SaveUpdate()
        {
            // The fields are filled one by one below and saved with a single Save call at the end.
            CLinkedPOSSettings oLinkedPOSSettings = new CLinkedPOSSettings();
            oLinkedPOSSettings.LangISO = LangISO;

            oLinkedPOSSettings.ProgMode = ProgMode;

            oLinkedPOSSettings.ProgID = ProgID;

            oLinkedPOSSettings.PrimaryLinkedPOSUrl = PrimaryLinkedPOSUrl;

            oLinkedPOSSettings.SecondaryLinkedPOSUrl = SecondaryLinkedPOSUrl;


            oLinkedPOSSettings.PrimaryDBMSType = PrimaryDBMSType;

            oLinkedPOSSettings.PrimaryAuthentication = PrimaryAuthentication;

            oLinkedPOSSettings.PrimaryDBMSHost = PrimaryDBMSHost;

            oLinkedPOSSettings.PrimaryDbName = PrimaryDbName;

            oLinkedPOSSettings.PrimaryDbUser = PrimaryDbUser;

            // The plain value is assigned first so that a null or empty password is saved
            // unchanged. Only a non-empty password is replaced by its protected form below.
            oLinkedPOSSettings.PrimaryDbPwd = PrimaryDbPwd;

            // ProtectSensitiveInfo runs only for non-empty passwords, so an empty password is
            // written as-is.
            if (!string.IsNullOrEmpty(PrimaryDbPwd))
            {
                oLinkedPOSSettings.PrimaryDbPwd = CClientContext.Current.LinkedPOS.ProtectSensitiveInfo(PrimaryDbPwd);
            }
            

            oLinkedPOSSettings.SecondaryDBMSType = SecondaryDBMSType;

            oLinkedPOSSettings.SecondaryAuthentication = SecondaryAuthentication;

            oLinkedPOSSettings.SecondaryDBMSHost = SecondaryDBMSHost;

            oLinkedPOSSettings.SecondaryDbName = SecondaryDbName;

            oLinkedPOSSettings.SecondaryDbUser = SecondaryDbUser;

            // Same assign-then-protect order as the primary password.
            oLinkedPOSSettings.SecondaryDbPwd = SecondaryDbPwd;

            // Only a non-empty secondary password is protected before saving.
            if (!string.IsNullOrEmpty(SecondaryDbPwd))
            {
                oLinkedPOSSettings.SecondaryDbPwd = CClientContext.Current.LinkedPOS.ProtectSensitiveInfo(SecondaryDbPwd);
            }
            


            // Reads through the guarded getters, so an out-of-range office or desk value is saved
            // as the default key instead.
            oLinkedPOSSettings.OfficeId = OfficeId;

            oLinkedPOSSettings.OfficeName = OfficeName;

            oLinkedPOSSettings.SalesDeskId = SalesDeskId;

            oLinkedPOSSettings.SalesDeskName = SalesDeskName;

            oLinkedPOSSettings.SystemName = SystemName;

            oLinkedPOSSettings.HardwareId = HardwareId;

            oLinkedPOSSettings.MacAddress = MacAddress;

            oLinkedPOSSettings.IPAddress = IPAddress;

            oLinkedPOSSettings.Key = Key;


            oLinkedPOSSettings.InvoicePrinterName = InvoicePrinterName;

            oLinkedPOSSettings.InvoicePrintingPaperSize = InvoicePrintingPaperSize;

            oLinkedPOSSettings.InvoicePrintingSize = InvoicePrintingSize;

            oLinkedPOSSettings.InvoicePrintingFormat = InvoicePrintingFormat;

            oLinkedPOSSettings.InvoicePrintOrPreview = InvoicePrintOrPreview;

            // Scaling factors are saved as the percentage text, e.g. "85%". The fraction passed to
            // CReportManagerEx is derived from this text again on the next load.
            oLinkedPOSSettings.InvoiceScalingFactor = InvoiceScalingFactor;

            oLinkedPOSSettings.InvoiceUsePaperRoll = InvoiceUsePaperRoll;

            oLinkedPOSSettings.InvoicePrintNoOfCopies = InvoicePrintNoOfCopies;

            oLinkedPOSSettings.InvoiceDepartmentPrinting = InvoiceDepartmentPrinting;


            oLinkedPOSSettings.InvoiceSecondCopyEnabled = InvoiceSecondCopyEnabled;

            oLinkedPOSSettings.InvoiceSecondCopyPrinterName = InvoiceSecondCopyPrinterName;

            oLinkedPOSSettings.InvoiceSecondCopyPrintingPaperSize = InvoiceSecondCopyPrintingPaperSize;

            oLinkedPOSSettings.InvoiceSecondCopyPrintingSize = InvoiceSecondCopyPrintingSize;

            oLinkedPOSSettings.InvoiceSecondCopyPrintNoOfCopies = InvoiceSecondCopyPrintNoOfCopies;

            oLinkedPOSSettings.InvoiceSecondCopyPrintingFormat = InvoiceSecondCopyPrintingFormat;

            oLinkedPOSSettings.InvoiceSecondCopyScalingFactor = InvoiceSecondCopyScalingFactor;

            oLinkedPOSSettings.InvoiceSecondCopyUsePaperRoll = InvoiceSecondCopyUsePaperRoll;

            oLinkedPOSSettings.QuotationPrinterName = QuotationPrinterName;

            oLinkedPOSSettings.QuotationPrintingPaperSize = QuotationPrintingPaperSize;

            oLinkedPOSSettings.QuotationPrintingSize = QuotationPrintingSize;

            oLinkedPOSSettings.QuotationPrintingFormat = QuotationPrintingFormat;

            oLinkedPOSSettings.QuotationPrintOrPreview = QuotationPrintOrPreview;

            oLinkedPOSSettings.QuotationScalingFactor = QuotationScalingFactor;

            oLinkedPOSSettings.QuotationUsePaperRoll = QuotationUsePaperRoll;

            oLinkedPOSSettings.QuotationPrintNoOfCopies = QuotationPrintNoOfCopies;

            oLinkedPOSSettings.PropertyInvoicePrinterName = PropertyInvoicePrinterName;

            oLinkedPOSSettings.PropertyInvoicePrintingPaperSize = PropertyInvoicePrintingPaperSize;

            oLinkedPOSSettings.PropertyInvoicePrintingSize = PropertyInvoicePrintingSize;

            oLinkedPOSSettings.PropertyInvoicePrintingFormat = PropertyInvoicePrintingFormat;

            oLinkedPOSSettings.PropertyInvoicePrintOrPreview = PropertyInvoicePrintOrPreview;

            oLinkedPOSSettings.PropertyInvoiceScalingFactor = PropertyInvoiceScalingFactor;

            oLinkedPOSSettings.PropertyInvoiceUsePaperRoll = PropertyInvoiceUsePaperRoll;

            oLinkedPOSSettings.PropertyInvoicePrintNoOfCopies = PropertyInvoicePrintNoOfCopies;

            oLinkedPOSSettings.ReportsPrinterName = ReportsPrinterName;

            oLinkedPOSSettings.ReportsPrintingPaperSize = ReportsPrintingPaperSize;

            oLinkedPOSSettings.ReportsPrintOrPreview = ReportsPrintOrPreview;

            oLinkedPOSSettings.ReportsScalingFactor = ReportsScalingFactor;

            oLinkedPOSSettings.RestaurantInvoicePrinterName = RestaurantInvoicePrinterName;

            oLinkedPOSSettings.RestaurantInvoicePrintingPaperSize = RestaurantInvoicePrintingPaperSize;

            oLinkedPOSSettings.RestaurantInvoicePrintingSize = RestaurantInvoicePrintingSize;

            oLinkedPOSSettings.RestaurantInvoicePrintingFormat = RestaurantInvoicePrintingFormat;

            oLinkedPOSSettings.RestaurantInvoicePrintOrPreview = RestaurantInvoicePrintOrPreview;

            oLinkedPOSSettings.RestaurantInvoiceScalingFactor = RestaurantInvoiceScalingFactor;

            oLinkedPOSSettings.RestaurantInvoiceUsePaperRoll = RestaurantInvoiceUsePaperRoll;

            oLinkedPOSSettings.RestaurantInvoicePrintNoOfCopies = RestaurantInvoicePrintNoOfCopies;

            oLinkedPOSSettings.Theme = Theme;

            // Applies the same rule as loading, so a zero or negative interval is saved as 60.
            oLinkedPOSSettings.ReminderNotificationInterval = ReminderNotificationInterval <= 0 ? 60 : ReminderNotificationInterval;


            oLinkedPOSSettings.SyncUrl = SyncUrl;

            oLinkedPOSSettings.Server = Server;

            oLinkedPOSSettings.ServerPort = ServerPort;

            oLinkedPOSSettings.SyncMode = SyncMode;

            oLinkedPOSSettings.SyncPoolingInterval = SyncPoolingInterval;



            oLinkedPOSSettings.AutoBackup = AutoBackup;

            oLinkedPOSSettings.BackupDirectory = BackupDirectory;

            oLinkedPOSSettings.BackupSchedule = BackupSchedule;

            oLinkedPOSSettings.BackupDay = BackupDay;

            oLinkedPOSSettings.BackupTime = BackupTime;

            oLinkedPOSSettings.BackupSelectedTime = BackupSelectedTime;


            oLinkedPOSSettings.AllowFaceRecognitionSignIn = AllowFaceRecognitionSignIn;

            oLinkedPOSSettings.VideoDevice = VideoDevice;


            oLinkedPOSSettings.AllowFingerPrintSignIn = AllowFingerPrintSignIn;

            oLinkedPOSSettings.FingerPrintDevice = FingerPrintDevice;


            oLinkedPOSSettings.AllowMageneticStripeCardSignIn = AllowMageneticStripeCardSignIn;

            oLinkedPOSSettings.MageneticStripeCardDevice = MageneticStripeCardDevice;


            oLinkedPOSSettings.RestuSalesOnPaymentPropertySelection_DoNotShowAgain = RestuSalesOnPaymentPropertySelection_DoNotShowAgain;


            // Nothing is persisted until this call, so an exception in any step above leaves the
            // stored settings unchanged.
            oLinkedPOSSettings.Save();
        }

        /// <summary>
        /// One-time move of settings from the application config file into CLinkedPOSSettings.
        /// Called only from the static constructor, before Open.
        /// </summary>
        private static void MigrateSettings()
        {
            // With no AppSettings keys there is nothing to move. This is the case after a previous
            // run has rewritten the config file below.
            if (ConfigurationManager.AppSettings.AllKeys.Length == 0)
            {
                return;
            }


            // A new settings object is filled only from AppSettings, so fields not read below keep
            // whatever a new CLinkedPOSSettings holds.
            CLinkedPOSSettings oLinkedPOSSettings = new CLinkedPOSSettings();


            oLinkedPOSSettings.LangISO = CTypeHelper.ToStr(ConfigurationManager.AppSettings["LangISO"], "en");

            oLinkedPOSSettings.ProgMode = (enClientMode)CTypeHelper.ToInt32(ConfigurationManager.AppSettings["ProgMode"] ?? "0");

            oLinkedPOSSettings.ProgID = CTypeHelper.ToGuid(ConfigurationManager.AppSettings["ProgID"], Guid.Parse("00000000-0000-0000-0000-000000000001"));

            oLinkedPOSSettings.PrimaryLinkedPOSUrl = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Release::Primary"], "https://www.primary-release.example/");

            oLinkedPOSSettings.SecondaryLinkedPOSUrl = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Release::Secondary"], "https://www.secondary-release.example/");

            oLinkedPOSSettings.PrimaryDBMSType = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::DBMSType"], "");

            oLinkedPOSSettings.PrimaryAuthentication = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::AuthenticationType"], "");

            oLinkedPOSSettings.PrimaryDBMSHost = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::DBMSHost"], "");

            oLinkedPOSSettings.PrimaryDbName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::DbName"], "");

            oLinkedPOSSettings.PrimaryDbUser = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Primary::DbUser"], "");

            // The password is copied as raw text without unprotecting or protecting it. Later
            // loads rely on the unprotect-or-raw fallback in the constructor to read it.
            oLinkedPOSSettings.PrimaryDbPwd = ConfigurationManager.AppSettings["Primary::DbPwd"] ?? "";
            
            // Applies the "RDBMS" to "Database" renaming before saving, so the migrated settings
            // already hold the new name.
            if (!string.IsNullOrWhiteSpace(oLinkedPOSSettings.PrimaryAuthentication) && string.Compare(oLinkedPOSSettings.PrimaryAuthentication, "RDBMS", true) == 0)
            {
                oLinkedPOSSettings.PrimaryAuthentication = "Database";
            }

            oLinkedPOSSettings.SecondaryDBMSType = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::DBMSType"], "");

            oLinkedPOSSettings.SecondaryAuthentication = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::AuthenticationType"], "");

            oLinkedPOSSettings.SecondaryDBMSHost = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::DBMSHost"], "");

            oLinkedPOSSettings.SecondaryDbName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::DbName"], "");

            oLinkedPOSSettings.SecondaryDbUser = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Secondary::DbUser"], "");

            oLinkedPOSSettings.SecondaryDbPwd = ConfigurationManager.AppSettings["Secondary::DbPwd"] ?? "";
            
            if (!string.IsNullOrWhiteSpace(oLinkedPOSSettings.SecondaryAuthentication) && string.Compare(oLinkedPOSSettings.SecondaryAuthentication, "RDBMS", true) == 0)
            {
                oLinkedPOSSettings.SecondaryAuthentication = "Database";
            }

            // The office is stored as -1 when the key is missing. The desk below falls back to 1.
            oLinkedPOSSettings.OfficeId = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["Office"], -1).Value;

            oLinkedPOSSettings.OfficeName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["OfficeName"]);

            oLinkedPOSSettings.SalesDeskId = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["SalesDeskId"], 1).Value;

            oLinkedPOSSettings.SalesDeskName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["SalesDeskName"]);

            oLinkedPOSSettings.SystemName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["SystemName"]);

            oLinkedPOSSettings.HardwareId = CTypeHelper.ToStr(ConfigurationManager.AppSettings["HardwareId"]);

            oLinkedPOSSettings.MacAddress = CTypeHelper.ToStr(ConfigurationManager.AppSettings["MacAddress"]);

            oLinkedPOSSettings.IPAddress = CTypeHelper.ToStr(ConfigurationManager.AppSettings["IP"]);

            oLinkedPOSSettings.Key = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Key"]);


            // Only the invoice, report and restaurant-invoice print groups are read here. The
            // second-copy, quotation and property-invoice fields keep their new-object values.
            oLinkedPOSSettings.InvoicePrinterName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrinterName"]);

            oLinkedPOSSettings.InvoicePrintingPaperSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrintingPaperSize"]);

            oLinkedPOSSettings.InvoicePrintingSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrintingSize"]);

            oLinkedPOSSettings.InvoicePrintingFormat = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrintingFormat"]);

            oLinkedPOSSettings.InvoicePrintOrPreview = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoicePrintOrPreview"]);

            oLinkedPOSSettings.InvoiceScalingFactor = CTypeHelper.ToStr(ConfigurationManager.AppSettings["InvoiceScalingFactor"], "100%");

            oLinkedPOSSettings.InvoiceUsePaperRoll = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["InvoiceUsePaperRoll"], false).Value;

            oLinkedPOSSettings.InvoicePrintNoOfCopies = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["InvoicePrintNoOfCopies"], 1).Value;

            oLinkedPOSSettings.InvoiceDepartmentPrinting = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["InvoiceDepartmentPrinting"], false).Value;


            oLinkedPOSSettings.ReportsPrinterName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["ReportsPrinterName"]);

            oLinkedPOSSettings.ReportsPrintingPaperSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["ReportsPrintingPaperSize"]);

            oLinkedPOSSettings.ReportsPrintOrPreview = CTypeHelper.ToStr(ConfigurationManager.AppSettings["ReportsPrintOrPreview"]);

            oLinkedPOSSettings.ReportsScalingFactor = CTypeHelper.ToStr(ConfigurationManager.AppSettings["ReportsScalingFactor"], "100%");




            oLinkedPOSSettings.RestaurantInvoicePrinterName = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrinterName"]);

            oLinkedPOSSettings.RestaurantInvoicePrintingPaperSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrintingPaperSize"]);

            oLinkedPOSSettings.RestaurantInvoicePrintingSize = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrintingSize"]);

            oLinkedPOSSettings.RestaurantInvoicePrintingFormat = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrintingFormat"]);

            oLinkedPOSSettings.RestaurantInvoicePrintOrPreview = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoicePrintOrPreview"]);

            oLinkedPOSSettings.RestaurantInvoiceScalingFactor = CTypeHelper.ToStr(ConfigurationManager.AppSettings["RestaurantInvoiceScalingFactor"], "100%");

            oLinkedPOSSettings.RestaurantInvoiceUsePaperRoll = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["RestaurantInvoiceUsePaperRoll"], false).Value;

            oLinkedPOSSettings.RestaurantInvoicePrintNoOfCopies = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["RestaurantInvoicePrintNoOfCopies"], 1).Value;

            // Theme and reminder interval use the same fallbacks as the constructor's AppSettings
            // path: "DefaultTheme" and 60.
            oLinkedPOSSettings.Theme = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Theme"], "DefaultTheme");

            oLinkedPOSSettings.ReminderNotificationInterval = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["ReminderNotificationInterval"], 60).Value;



            // Unlike the constructor's AppSettings path, SyncUrl falls back to an empty string
            // here rather than null.
            oLinkedPOSSettings.SyncUrl = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Release::SyncUrl"], "");

            oLinkedPOSSettings.Server = CTypeHelper.ToStr(ConfigurationManager.AppSettings["Server"], "localhost");

            oLinkedPOSSettings.ServerPort = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["ServerPort"], 2468).Value;

            oLinkedPOSSettings.SyncMode = CTypeHelper.ToStr(ConfigurationManager.AppSettings["SyncMode"], ".NET Remoting");

            oLinkedPOSSettings.SyncPoolingInterval = CTypeHelper.ToStr(ConfigurationManager.AppSettings["SyncPoolingInterval"], "1M");




            oLinkedPOSSettings.AutoBackup = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["Autobackup"], false).Value;

            oLinkedPOSSettings.BackupDirectory = CTypeHelper.ToStr(ConfigurationManager.AppSettings["BackupDirectory"], "");

            // Enum fallbacks match the constructor's: Daily, Saturday and Morning.
            oLinkedPOSSettings.BackupSchedule = (enBackupSchedule)CTypeHelper.ToEnum(ConfigurationManager.AppSettings["BackupSchedule"], typeof(enBackupSchedule), enBackupSchedule.Daily);

            oLinkedPOSSettings.BackupDay = (enBackupDay)CTypeHelper.ToEnum(ConfigurationManager.AppSettings["BackupDay"], typeof(enBackupDay), enBackupDay.Saturday);

            oLinkedPOSSettings.BackupTime = (enBackupTime)CTypeHelper.ToEnum(ConfigurationManager.AppSettings["BackupTime"], typeof(enBackupTime), enBackupTime.Morning);

            oLinkedPOSSettings.BackupSelectedTime = CTypeHelper.ToStr(ConfigurationManager.AppSettings["BackupSelectedTime"], "8:00 PM");



            oLinkedPOSSettings.AllowFaceRecognitionSignIn = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["AllowFaceRecognitionSignIn"], false).Value;

            oLinkedPOSSettings.VideoDevice = CTypeHelper.ToInt32(ConfigurationManager.AppSettings["VideoDevice"], -1).Value;


            oLinkedPOSSettings.AllowFingerPrintSignIn = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["AllowFingerPrintSignIn"], false).Value;

            oLinkedPOSSettings.FingerPrintDevice = CTypeHelper.ToStr(ConfigurationManager.AppSettings["FingerPrintDevice"]);


            oLinkedPOSSettings.AllowMageneticStripeCardSignIn = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["AllowMageneticStripeCardSignIn"], false).Value;

            oLinkedPOSSettings.MageneticStripeCardDevice = CTypeHelper.ToStr(ConfigurationManager.AppSettings["MageneticStripeCardDevice"]);

            // The flag is read from the same "::" key the constructor uses.
            oLinkedPOSSettings.RestuSalesOnPaymentPropertySelection_DoNotShowAgain = CTypeHelper.ToBoolean(ConfigurationManager.AppSettings["RestuSalesOnPaymentPropertySelection::DoNotShowAgain"], false).Value;


            // Saves before the config file is rewritten. If saving throws, the AppSettings keys
            // are still in place for the next run.
            oLinkedPOSSettings.Save();

            // Replaces the whole config file with a minimal document that has only a startup
            // section and no appSettings. This is what makes the AllKeys check above return early
            // afterwards.
            CFileUtility.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<configuration>\r\n  <startup>\r\n    <supportedRuntime version=\"v4.0\" sku=\".NETFramework,Version=v4.5\" />\r\n  </startup>\r\n</configuration>");
        }

        /// <summary>
        /// Returns true only when a newly created CDbContext validates with enReturnCode.Success;
        /// any other return code gives false.
        /// </summary>
        public static bool IsPrimaryDbSettingsValid()
        {
            // The using block disposes the context on every exit, including when Validate throws.
            using (CDbContext db = new CDbContext())
            {
                // A Validate exception is not caught here and reaches the caller.
                return db.Validate() == enReturnCode.Success;
            }
        }


        /// <summary>
        /// Declared with a false initializer, which holds until the static constructor assigns it
        /// from either the settings object or AppSettings.
        /// </summary>
        public static bool RestuSalesOnPaymentPropertySelection_DoNotShowAgain { get; set; } = false;

    }
}

/*
 * A settings form for a LinkedPOS installation that edits the database connection, head office
 * URL, automatic backup options and the branch and Windows service for that branch. The caller
 * sets the public properties and shows the form modally; after an OK result it reads the same
 * properties back, because btnSave_Click copies the edited control values into the backing fields
 * before closing. The connection properties push each new value into ctrlDbConnection and
 * fldHeadOfficeWebsite through SetConnectionProperties. The Load handler fills the combo boxes,
 * builds the shared DbConnectionControl translations and decides from the license whether the
 * Branch tab stays. Backup controls are filled only when the Backup tab is first selected, and
 * Save copies backup values back only if that happened. The service buttons run sc.exe elevated,
 * and a one-second timer keeps their enabled state in step with whether the service is installed
 * and running.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ElteRio.LinkedPOS
{
    public partial class DbSettingsDialog : ThemedForm
    {
        /// <summary>
        /// Kept as the enum name string because that is the form the DBMSType property and
        /// ctrlDbConnection exchange.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DBMSType = enDBMSType.SQLServer.ToString ();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_AuthenticationType = enAuthenticationType.Windows.ToString ();

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DbHost = "localhost";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_Database = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DbUser = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DbPassword = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowChangingDBMSType = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowChangingAuthenticationType = true;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_HeadOfficeWebsite = "";

        /// <summary>
        /// Filled in the Load handler with the path of ElteRio.Windows.xml in the application
        /// directory.
        /// </summary>
        private string m_TranslationXmlFilePath = "";

        /// <summary>
        /// Not pushed to any control by its setter; it reaches cbAutoBackup only on the first visit
        /// to the Backup tab.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AutoBackup;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_BackupDirectory = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enBackupSchedule m_BackupSchedule;

        /// <summary>
        /// Starts at None so a caller that never sets BackupDay shows no selected day.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enBackupDay m_BackupDay = enBackupDay.None;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enBackupTime m_BackupTime;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_BackupSelectedTime = "";

        /// <summary>
        /// Defaults to office 1; the Load handler shows this id and OfficeName in fldBranch.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_OfficeId = 1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_OfficeCode = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_OfficeName = "";

        /// <summary>
        /// Set on the first selection of the Backup tab; it blocks refilling the backup controls on
        /// later visits and lets Save know whether those controls hold meaningful values.
        /// </summary>
        private bool m_IsBackupTabVisited = false;

        [DefaultValue("SQLServer")]
        public string DBMSType
        {
            get { return m_DBMSType; }
            // Every connection setter calls SetConnectionProperties so the change shows in the
            // embedded connection control at once.
            set
            {
                m_DBMSType = value;
                SetConnectionProperties();
            }
        }

        [DefaultValue("Windows")]
        public string AuthenticationType
        {
            get { return m_AuthenticationType; }
            set
            {
                m_AuthenticationType = value;
                SetConnectionProperties();
            }
        }

        [DefaultValue("localhost")]
        public string DbHost
        {
            get { return m_DbHost; }
            set
            {
                m_DbHost = value;
                SetConnectionProperties();
            }
        }

        [DefaultValue("")]
        public string Database
        {
            get { return m_Database; }
            set
            {
                m_Database = value;
                SetConnectionProperties();
            }
        }

        [DefaultValue("")]
        public string DbUser
        {
            get { return m_DbUser; }
            set
            {
                m_DbUser = value;
                SetConnectionProperties();
            }
        }

        [Browsable(false)]
        public string DbPassword
        {
            get { return m_DbPassword; }
            set
            {
                m_DbPassword = value;
                SetConnectionProperties();
            }
        }

        /// <summary>
        /// Unlike the connection properties, this setter pushes nothing; the flag reaches
        /// ctrlDbConnection only on the next SetConnectionProperties call, such as the one in the
        /// Load handler.
        /// </summary>
        public bool _AllowChangingDBMSType
        {
            get { return m_AllowChangingDBMSType; }
            set { m_AllowChangingDBMSType = value; }
        }

        public bool _AllowChangingAuthenticationType
        {
            get { return m_AllowChangingAuthenticationType; }
            set { m_AllowChangingAuthenticationType = value; }
        }

        /// <summary>
        /// Also goes through SetConnectionProperties, which writes it into fldHeadOfficeWebsite.
        /// </summary>
        [Browsable(false)]
        public string HeadOfficeWebsite
        {
            get { return m_HeadOfficeWebsite; }
            set
            {
                m_HeadOfficeWebsite = value;
                SetConnectionProperties();
            }
        }

        /// <summary>
        /// Plain stored value; the UI copy is made on the first Backup tab visit and written back
        /// by Save only after that visit.
        /// </summary>
        public bool AutoBackup
        {
            get { return m_AutoBackup; }
            set { m_AutoBackup = value; }
        }

        [Browsable(false)]
        public string BackupDirectory
        {
            get { return m_BackupDirectory; }
            set
            {
                m_BackupDirectory = value;
            }
        }

        /// <summary>
        /// Cast to int for cboBackupSchedule and cast back from its selected value on Save.
        /// </summary>
        [Browsable(false)]
        public enBackupSchedule BackupSchedule
        {
            get { return m_BackupSchedule; }
            set { m_BackupSchedule = value; }
        }

        [Browsable(false)]
        public enBackupDay BackupDay
        {
            get { return m_BackupDay; }
            set { m_BackupDay = value; }
        }

        [Browsable(false)]
        public enBackupTime BackupTime
        {
            get { return m_BackupTime; }
            set { m_BackupTime = value; }
        }

        /// <summary>
        /// Holds the chosen time as the displayed text, for example "6:00 PM", and is matched back
        /// with FindStringExact.
        /// </summary>
        [Browsable(false)]
        public string BackupSelectedTime
        {
            get { return m_BackupSelectedTime; }
            set { m_BackupSelectedTime = value; }
        }

        /// <summary>
        /// The three office properties are also written directly by the branch lookup, as soon as
        /// an office is picked, whether or not the dialog is later saved.
        /// </summary>
        public int OfficeId
        {
            get { return m_OfficeId; }
            set { m_OfficeId = value; }
        }
        
        public string OfficeCode
        {
            get { return m_OfficeCode; }
            set { m_OfficeCode = value; }
        }

        public string OfficeName
        {
            get { return m_OfficeName; }
            set { m_OfficeName = value; }
        }

        /// <summary>
        /// Takes the direction from CLocale when it is loaded; otherwise it reads the RightToLeft
        /// element of ElteRio.Windows.xml, and it is false when that file is absent.
        /// </summary>
        private bool IsRightToLeft
        {
            get
            {
                bool _RightToLeft = false;

                if (CLocale.IsLoaded)
                {
                    _RightToLeft = CLocale.RightToLeft;
                }
                else
                {
                    string _TranslationXmlFilePath = Path.Combine (CUtility.ApplicationDirectory.FullName, $"ElteRio.Windows.xml");

                    if (File.Exists (_TranslationXmlFilePath))
                    {
                        using (FileStream _TranslationXmlFileStream = File.Open (_TranslationXmlFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            XDocument _XDocument = XDocument.Load (_TranslationXmlFileStream);
                            // CTypeHelper.ToBoolean is given false as its fallback value.
                            _RightToLeft = CTypeHelper.ToBoolean (_XDocument.Root.TryGetXElementValue ("RightToLeft", "").Value, false).Value;
                        }
                    }
                }

                return _RightToLeft;
            }
        }

        public DbSettingsDialog()
        {
            // All child controls exist only after this call, which is why SetConnectionProperties
            // checks them for null.
            InitializeComponent ();
        }
        
        private void DbSettingsDialog_Load(object sender, EventArgs e)
        {
            // Stops here inside the designer, where license, locale and file lookups below would
            // run against design-time state.
            if (DesignMode)
            {
                return;
            }

            // Any exception during setup is reported in one error box with its message and stack
            // trace, and the dialog stays open with whatever was set up by then.
            try
            {
                tabDbSettings.Text = CLocale.GetTextByName (tabDbSettings.Text, "Database");
                tabDbBacup.Text = CLocale.GetTextByName (tabDbBacup.Text, "Backup");
                tabBranch.Text = CLocale.GetTextByName (tabBranch.Text, "Branch");

                // Shows the office passed in by the caller; the lookup button can replace it
                // later.
                fldBranch._ValueId = OfficeId;
                fldBranch._Value = OfficeName;
                
                // Schedule item texts are localized with English fallbacks; the values are the
                // enum numbers.
                cboBackupSchedule.AddItem (new CListBoxInt32Item { Text = CLocale.GetTextByName ("ON_LINKEDPOS_EXIT", "On LinkedPOS Exit"), Value = (int)enBackupSchedule.OnLinkedPOSExit });
                cboBackupSchedule.AddItem (new CListBoxInt32Item { Text = CLocale.GetTextByName ("ON_LINKEDPOS_STARTUP", "On LinkedPOS Startup"), Value = (int)enBackupSchedule.OnStartup });
                // Selects the caller's schedule; a value with no matching item leaves the combo
                // with no selection.
                cboBackupSchedule._SelectedValue = (int)m_BackupSchedule;

                // Day names are fixed English texts; only their enum values are used when saving.
                cboBackupDay.AddItem (new CListBoxInt32Item { Text = "Every Day", Value = (int)enBackupDay.AnyDay });
                cboBackupDay.AddItem (new CListBoxInt32Item { Text = "Sunday", Value = (int)enBackupDay.Sunday });
                cboBackupDay.AddItem (new CListBoxInt32Item { Text = "Monday", Value = (int)enBackupDay.Monday });
                cboBackupDay.AddItem (new CListBoxInt32Item { Text = "Tuesday", Value = (int)enBackupDay.Tuesday });
                cboBackupDay.AddItem (new CListBoxInt32Item { Text = "Wednesday", Value = (int)enBackupDay.Wednesday });
                cboBackupDay.AddItem (new CListBoxInt32Item { Text = "Thursday", Value = (int)enBackupDay.Thursday });
                cboBackupDay.AddItem (new CListBoxInt32Item { Text = "Friday", Value = (int)enBackupDay.Friday });
                cboBackupDay.AddItem (new CListBoxInt32Item { Text = "Saturday", Value = (int)enBackupDay.Saturday });
                cboBackupDay._SelectedValue = (int)m_BackupDay;

                // Together with the lines below this builds 24 entries in order: "0:00 AM" to
                // "11:00 AM", then "12:00 PM", then "1:00 PM" to "11:00 PM".
                for (int i = 0; i < 12; i++)
                {
                    // Both time combos receive identical lists, so the same text can be found in
                    // either of them.
                    cboBackupBeforeSlectedTime.Items.Add ($"{i}:00 AM");
                    cboBackupAfterSlectedTime.Items.Add ($"{i}:00 AM");
                }

                cboBackupBeforeSlectedTime.Items.Add ("12:00 PM");
                cboBackupAfterSlectedTime.Items.Add ("12:00 PM");

                for (int i = 1; i < 12; i++)
                {
                    cboBackupBeforeSlectedTime.Items.Add ($"{i}:00 PM");
                    cboBackupAfterSlectedTime.Items.Add ($"{i}:00 PM");
                }

                m_TranslationXmlFilePath = Path.Combine (CUtility.ApplicationDirectory.FullName, $"ElteRio.Windows.xml");

                if (File.Exists (m_TranslationXmlFilePath))
                {
                    // Translation is a static dictionary on DbConnectionControl, so only the first
                    // dialog with an empty dictionary loads it from the XML file; later instances
                    // reuse it.
                    if (DbConnectionControl.Translation.Count == 0)
                    {
                        using (FileStream _TranslationXmlFileStream = File.Open (m_TranslationXmlFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            XDocument _XDocument = XDocument.Load (_TranslationXmlFileStream);
                            // Every key below comes from the DbConnectionControl element of the
                            // file, each under its own child element.
                            XElement _TranslationRootElement = _XDocument.Root.TryGetXElementValue ("DbConnectionControl", "");
                            DbConnectionControl.Translation[$"DATABASE SETTINGS"] = _TranslationRootElement.TryGetXElementValue ("DATABASESETTINGS", "").Value;
                            DbConnectionControl.Translation[$"DBMSTYPE"] = _TranslationRootElement.TryGetXElementValue ("DBMSTYPE", "").Value;
                            DbConnectionControl.Translation[$"AUTHENTICATION"] = _TranslationRootElement.TryGetXElementValue ("AUTHENTICATION", "").Value;
                            DbConnectionControl.Translation[$"SERVER"] = _TranslationRootElement.TryGetXElementValue ("SERVER", "").Value;
                            DbConnectionControl.Translation[$"DATABASE"] = _TranslationRootElement.TryGetXElementValue ("DATABASE", "").Value;
                            DbConnectionControl.Translation[$"USER"] = _TranslationRootElement.TryGetXElementValue ("USER", "").Value;
                            DbConnectionControl.Translation[$"PASSWORD"] = _TranslationRootElement.TryGetXElementValue ("PASSWORD", "").Value;
                            DbConnectionControl.Translation[$"SQLite"] = _TranslationRootElement.TryGetXElementValue ("SQLITE", "").Value;
                            DbConnectionControl.Translation[$"SQLServer"] = _TranslationRootElement.TryGetXElementValue ("SQLSERVER", "").Value;
                            DbConnectionControl.Translation[$"Windows"] = _TranslationRootElement.TryGetXElementValue ("WINDOWS", "").Value;
                            DbConnectionControl.Translation[$"RDBMS"] = _TranslationRootElement.TryGetXElementValue ("RDBMS", "").Value;
                            DbConnectionControl.Translation[$"TEST CONNECTION"] = _TranslationRootElement.TryGetXElementValue ("TESTCONNECTION", "").Value;
                            DbConnectionControl.Translation[$"SAVE"] = _TranslationRootElement.TryGetXElementValue ("SAVE", "").Value;
                            DbConnectionControl.Translation[$"CLOSE"] = _TranslationRootElement.TryGetXElementValue ("CLOSE", "").Value;
                            DbConnectionControl.Translation[$"OK"] = _TranslationRootElement.TryGetXElementValue ("OK", "").Value;
                            DbConnectionControl.Translation[$"SQLSERVER_INSTANCES"] = _TranslationRootElement.TryGetXElementValue ("SQLSERVER_INSTANCES", "").Value;
                            DbConnectionControl.Translation[$"DISCOVERING_SQLSERVER_INSTALLATIONS"] = _TranslationRootElement.TryGetXElementValue ("DISCOVERING_SQLSERVER_INSTALLATIONS", "").Value;
                            DbConnectionControl.Translation[$"SELECT_SQLSERVER_INSTANCE"] = _TranslationRootElement.TryGetXElementValue ("SELECT_SQLSERVER_INSTANCE", "").Value;
                            DbConnectionControl.Translation[$"DATABASE_CONNECTION_SUCCEEDED"] = _TranslationRootElement.TryGetXElementValue ("DATABASE_CONNECTION_SUCCEEDED", "").Value;
                            DbConnectionControl.Translation[$"ERR_DATABASE_CONNECTION_FAILED"] = _TranslationRootElement.TryGetXElementValue ("ERR_DATABASE_CONNECTION_FAILED", "").Value;
                            DbConnectionControl.Translation[$"ERR_AUTHENTICATION_INVALID"] = _TranslationRootElement.TryGetXElementValue ("ERR_AUTHENTICATION_INVALID", "").Value;
                            DbConnectionControl.Translation[$"ERR_DATABASE_HOST_INVALID"] = _TranslationRootElement.TryGetXElementValue ("ERR_DATABASE_HOST_INVALID", "").Value;
                            DbConnectionControl.Translation[$"ERR_DATABASE_INVALID"] = _TranslationRootElement.TryGetXElementValue ("ERR_DATABASE_INVALID", "").Value;
                            DbConnectionControl.Translation[$"ERR_DATABASE_USER_INVALID"] = _TranslationRootElement.TryGetXElementValue ("ERR_DATABASE_USER_INVALID", "").Value;
                            DbConnectionControl.Translation[$"ERR_DATABASE_PASSWORD_INVALID"] = _TranslationRootElement.TryGetXElementValue ("ERR_DATABASE_PASSWORD_INVALID", "").Value;
                            DbConnectionControl.Translation[$"ERR_CONFIGURATION_LOAD_FAILED"] = _TranslationRootElement.TryGetXElementValue ("ERR_CONFIGURATION_LOAD_FAILED", "").Value;
                        }
                    }
                }
                else
                {
                    // Without the XML file the dictionary is rebuilt on every load from the
                    // DbConnectionTranslation app setting, split with '=' and ';', and is then
                    // overridden per key by CLocale.
                    DbConnectionControl.Translation = ConfigurationManager.AppSettings["DbConnectionTranslation"].ToKeyVaueDictionary ('=', ';');

                    // A locale text replaces the configured one only when it is not blank, so
                    // empty locale entries keep the app setting value.
                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("DATABASE SETTINGS", "")))
                    {
                        DbConnectionControl.Translation[$"DATABASE SETTINGS"] = CLocale.GetTextByName ("DATABASE SETTINGS");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("DBMSTYPE", "")))
                    {
                        DbConnectionControl.Translation[$"DBMSTYPE"] = CLocale.GetTextByName ("DBMSTYPE");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("AUTHENTICATION", "")))
                    {
                        DbConnectionControl.Translation[$"AUTHENTICATION"] = CLocale.GetTextByName ("AUTHENTICATION");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("SERVER", "")))
                    {
                        DbConnectionControl.Translation[$"SERVER"] = CLocale.GetTextByName ("SERVER");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("DATABASE", "")))
                    {
                        DbConnectionControl.Translation[$"DATABASE"] = CLocale.GetTextByName ("DATABASE");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("USER", "")))
                    {
                        DbConnectionControl.Translation[$"USER"] = CLocale.GetTextByName ("USER");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("PASSWORD", "")))
                    {
                        DbConnectionControl.Translation[$"PASSWORD"] = CLocale.GetTextByName ("PASSWORD");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("SQLite", "")))
                    {
                        DbConnectionControl.Translation[$"SQLite"] = CLocale.GetTextByName ("SQLite");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("SQLServer", "")))
                    {
                        DbConnectionControl.Translation[$"SQLServer"] = CLocale.GetTextByName ("SQLServer");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("Windows", "")))
                    {
                        DbConnectionControl.Translation[$"Windows"] = CLocale.GetTextByName ("Windows");
                    }

                    if (!string.IsNullOrWhiteSpace (CLocale.GetTextByName ("TEST CONNECTION", "")))
                    {
                        DbConnectionControl.Translation[$"TEST CONNECTION"] = CLocale.GetTextByName ("TEST CONNECTION");
                    }
                }

                // Heading, title and button texts change only when the dictionary has those keys;
                // otherwise the designer texts stay.
                if (DbConnectionControl.Translation.ContainsKey ($"DATABASE SETTINGS"))
                {
                    Text = lblHeading.Text = DbConnectionControl.Translation[$"DATABASE SETTINGS"];
                }

                if (DbConnectionControl.Translation.ContainsKey ($"SAVE"))
                {
                    btnSave.DisplayText = DbConnectionControl.Translation[$"SAVE"];
                }

                if (DbConnectionControl.Translation.ContainsKey ($"CLOSE"))
                {
                    btnClose.DisplayText = DbConnectionControl.Translation[$"CLOSE"];
                }

                // Runs after the translations are in place, because SetConnectionProperties starts
                // with SetTranslatedText on the connection control.
                SetConnectionProperties ();

                // Branch tab rules: a valid license with the Server edition and undefined client
                // mode drops the tab; the Client edition keeps it; other editions keep it only
                // when data syncing is enabled; an invalid license drops it.
                if (CLicenseInfo.INSTANCE.IsValid)
                {
                    if (CLicenseInfo.INSTANCE.Edition == enEdition.Server && CLicenseInfo.INSTANCE.ClientMode == enClientMode.Undefined)
                    {
                        ctrlTab.TabPages.Remove (tabBranch);
                    }
                    else if (CLicenseInfo.INSTANCE.Edition == enEdition.Client)
                    {
                        // The install button is usable only while the service named "LinkedPOS
                        // Service" is not installed.
                        btnInstallLinkedPOSService.Enabled = !CClientUtility.IsServiceInstalled ("LinkedPOS Service");
                    }
                    else if (CRuntimeSettings.IsDataSyncingEnabled)
                    {
                        btnInstallLinkedPOSService.Enabled = !CClientUtility.IsServiceInstalled ("LinkedPOS Service");
                    }
                    else
                    {
                        ctrlTab.TabPages.Remove (tabBranch);
                    }
                }
                else
                {
                    ctrlTab.TabPages.Remove (tabBranch);
                }

                // With the service installed, start and stop are enabled in opposite states from
                // its running status; while it is not installed both stay disabled.
                if (!btnInstallLinkedPOSService.Enabled)
                {
                    btnStartService.Enabled = !CClientUtility.IsServiceRunning ("LinkedPOS Service");
                    btnStopService.Enabled = CClientUtility.IsServiceRunning ("LinkedPOS Service");
                }
                else
                {
                    btnStartService.Enabled = false;
                    btnStopService.Enabled = false;
                }
            }
            catch (Exception _Exception)
            {
                Msg.Err (CLocale.GetTextByName ("ERR_CONFIGURATION_LOAD_FAILED") + Environment.NewLine + _Exception.Message + Environment.NewLine + _Exception.StackTrace, null);
            }
        }

        /// <summary>
        /// Copies every connection field into ctrlDbConnection after refreshing its translated
        /// texts, then copies the head office URL into its field; the null checks skip controls
        /// that do not exist yet.
        /// </summary>
        private void SetConnectionProperties()
        {
            if (ctrlDbConnection != null)
            {
                ctrlDbConnection.SetTranslatedText ();
                ctrlDbConnection.DBMSType = DBMSType;
                ctrlDbConnection.AuthenticationType = AuthenticationType;
                ctrlDbConnection.DbHost = DbHost;
                ctrlDbConnection.Database = Database;
                ctrlDbConnection.DbUser = DbUser;
                ctrlDbConnection.DbPassword = DbPassword;

                if (!string.IsNullOrWhiteSpace (DBMSType))
                {
                    ctrlDbConnection.DBMSType = DBMSType;
                }

                // These two flags reach the connection control only through this method.
                ctrlDbConnection._AllowChangingDBMSType = m_AllowChangingDBMSType;
                ctrlDbConnection._AllowChangingAuthenticationType = m_AllowChangingAuthenticationType;
            }

            if (fldHeadOfficeWebsite != null)
            {
                fldHeadOfficeWebsite._Value = HeadOfficeWebsite;
            }
        }

        /// <summary>
        /// The first time the Backup tab is selected, the stored backup settings are copied into
        /// its controls; later selections keep whatever the user has changed since.
        /// </summary>
        private void ctrlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTab.SelectedTab == tabDbBacup)
            {
                if (!m_IsBackupTabVisited)
                {
                    // Set first so that, if this turns the box on, the defaults written by its
                    // CheckedChanged handler are then replaced by the stored schedule, day and
                    // times below.
                    cbAutoBackup.Checked = AutoBackup;
                    fldBackupDirectory._Value = BackupDirectory;
                    cboBackupSchedule._SelectedValue = (int)BackupSchedule;
                    cboBackupDay._SelectedValue = (int)BackupDay;

                    // A BackupTime outside these three values leaves the designer default, the
                    // every-time option, checked.
                    if (BackupTime == enBackupTime.EveryTime)
                    {
                        rbBackupEveryTime.Checked = true;
                    }
                    else if (BackupTime == enBackupTime.BeforeSlectedTime)
                    {
                        rbBackupBeforeSlectedTime.Checked = true;
                    }
                    else if (BackupTime == enBackupTime.AfterSlectedTime)
                    {
                        rbBackupAfterSlectedTime.Checked = true;
                    }

                    // FindStringExact returns -1 when the text is not in the list, and a
                    // SelectedIndex of -1 clears the selection.
                    cboBackupBeforeSlectedTime.SelectedIndex = cboBackupBeforeSlectedTime.FindStringExact (BackupSelectedTime);
                    cboBackupAfterSlectedTime.SelectedIndex = cboBackupAfterSlectedTime.FindStringExact (BackupSelectedTime);

                    // When the stored time is empty or not in the list, the combo falls back to
                    // "6:00 PM", which the Load handler always adds; "18:00" is tried only if that
                    // lookup fails.
                    if (cboBackupBeforeSlectedTime.SelectedIndex <= -1)
                    {
                        cboBackupBeforeSlectedTime.SelectedIndex = cboBackupBeforeSlectedTime.FindStringExact ("6:00 PM");

                        if (cboBackupBeforeSlectedTime.SelectedIndex <= -1)
                        {
                            cboBackupBeforeSlectedTime.SelectedIndex = cboBackupBeforeSlectedTime.FindStringExact ("18:00");
                        }
                    }

                    if (cboBackupAfterSlectedTime.SelectedIndex <= -1)
                    {
                        cboBackupAfterSlectedTime.SelectedIndex = cboBackupAfterSlectedTime.FindStringExact ("6:00 PM");

                        if (cboBackupAfterSlectedTime.SelectedIndex <= -1)
                        {
                            cboBackupAfterSlectedTime.SelectedIndex = cboBackupAfterSlectedTime.FindStringExact ("18:00");
                        }
                    }
                }

                // Set after the copy so later tab changes do not overwrite the user's edits.
                m_IsBackupTabVisited = true;
            }
        }

        /// <summary>
        /// The checkbox enables the whole group of backup settings; turning it on also resets
        /// schedule, day and both times to defaults.
        /// </summary>
        private void cbEnableDatabaseBackup_CheckedChanged(object sender, EventArgs e)
        {
            pnlAutoBackupSettings.Enabled = cbAutoBackup.Checked;

            if (cbAutoBackup.Checked)
            {
                // Defaults written on enabling: schedule on exit, every day, and "6:00 PM" in both
                // time combos.
                cboBackupSchedule._SelectedValue = (int)enBackupSchedule.OnLinkedPOSExit;
                cboBackupDay._SelectedValue = (int)enBackupDay.AnyDay;
                cboBackupBeforeSlectedTime.SelectedIndex = cboBackupBeforeSlectedTime.FindStringExact ("6:00 PM");
                cboBackupAfterSlectedTime.SelectedIndex = cboBackupAfterSlectedTime.FindStringExact ("6:00 PM");
            }
        }

        /// <summary>
        /// Cancelling the folder dialog leaves the previous directory in the field.
        /// </summary>
        private void fldBackupDirectory__OnBrowseClick(BrowseField _Field)
        {
            using (FolderBrowserDialog _FolderBrowserDialog = new FolderBrowserDialog ())
            {
                if (_FolderBrowserDialog.ShowDialog (this) == DialogResult.OK)
                {
                    fldBackupDirectory._Value = _FolderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Shared by the three time radio buttons; only the button that becomes checked acts, so
        /// each choice enables at most one of the two time combos.
        /// </summary>
        private void BackupTime_CheckChanged(object sender, EventArgs e)
        {
            // A sender that is not a RadioButtonEx becomes null and matches none of the branches
            // below.
            RadioButtonEx _RadioButton = (sender as RadioButtonEx);

            if (_RadioButton == rbBackupEveryTime)
            {
                if (_RadioButton.Checked)
                {
                    cboBackupBeforeSlectedTime.Enabled = false;
                    cboBackupAfterSlectedTime.Enabled = false;
                }
            }
            else if (_RadioButton == rbBackupBeforeSlectedTime)
            {
                if (_RadioButton.Checked)
                {
                    cboBackupBeforeSlectedTime.Enabled = true;
                    cboBackupAfterSlectedTime.Enabled = false;
                }
            }
            else if (_RadioButton == rbBackupAfterSlectedTime)
            {
                if (_RadioButton.Checked)
                {
                    cboBackupBeforeSlectedTime.Enabled = false;
                    cboBackupAfterSlectedTime.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Passes the current text of the head office URL field, not the saved HeadOfficeWebsite,
        /// so an unsaved edit is used for the lookup.
        /// </summary>
        private void fldBranch__OnBrowseClick(BrowseField _Field)
        {
            using (OfficeLookupFromServerDialog _OfficeLookupFromServerDialog = new OfficeLookupFromServerDialog { HeadOfficeWebSiteUrl = fldHeadOfficeWebsite._Value })
            {
                if (_OfficeLookupFromServerDialog.ShowDialog (this) == DialogResult.OK)
                {
                    // The office fields are written here, before Save, so they keep the choice
                    // even if the dialog is closed with Close.
                    m_OfficeId = _OfficeLookupFromServerDialog._SelectedOffice.OfficeIdPK;
                    m_OfficeCode = _OfficeLookupFromServerDialog._SelectedOffice.OfficeCode;
                    m_OfficeName = _OfficeLookupFromServerDialog._SelectedOffice.OfficeName;
                    fldBranch._ValueId = _OfficeLookupFromServerDialog._SelectedOffice.OfficeIdPK;
                    fldBranch._Value = _OfficeLookupFromServerDialog._SelectedOffice.OfficeName;
                }
            }
        }

        /// <summary>
        /// Runs every 1000 ms from the designer timer; it repeats the Load handler's button logic
        /// on the form's UI thread.
        /// </summary>
        private void timerServiceMonitor_Tick(object sender, EventArgs e)
        {
            CUtility.InvokeUIMethod (FindForm(), () =>
            {
                try
                {
                    // Edition and syncing checks that remove the Branch tab in the Load handler
                    // have no branch here, so for those editions the install button keeps its last
                    // state.
                    if (CLicenseInfo.INSTANCE.IsValid)
                    {
                        if (CLicenseInfo.INSTANCE.Edition == enEdition.Client)
                        {
                            btnInstallLinkedPOSService.Enabled = !CClientUtility.IsServiceInstalled ("LinkedPOS Service");
                        }
                        else if (CRuntimeSettings.IsDataSyncingEnabled)
                        {
                            btnInstallLinkedPOSService.Enabled = !CClientUtility.IsServiceInstalled ("LinkedPOS Service");
                        }
                    }

                    if (!btnInstallLinkedPOSService.Enabled)
                    {
                        btnStartService.Enabled = !CClientUtility.IsServiceRunning ("LinkedPOS Service");
                        btnStopService.Enabled = CClientUtility.IsServiceRunning ("LinkedPOS Service");
                    }
                    else
                    {
                        btnStartService.Enabled = false;
                        btnStopService.Enabled = false;
                    }
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Starts a backup right away into the directory currently in the field; the schedule and
        /// day passed along are taken from CAppConfig, not from the combo boxes.
        /// </summary>
        private void btnBackupNow_Click(object sender, EventArgs e)
        {
            // The directory must exist before anything is started; otherwise the error is shown
            // and focus returns to the field.
            if (!Directory.Exists (fldBackupDirectory._Value))
            {
                Msg.Err ("Backup Directory does not exist or not accessible.", null);
                fldBackupDirectory.Focus ();
                return;
            }

            Hashtable _Properties = new Hashtable ()
            {
                {"AutoBackup", true },
                {"BackupDirectory", fldBackupDirectory._Value },
                {"BackupSchedule", CAppConfig.BackupSchedule },
                {"BackupDay", CAppConfig.BackupDay }
            };

            // Progress text codes are localized, with the code itself as fallback, and shown in
            // the wait dialog.
            CClientContext.Current.LinkedPOS.OnDatabaseBackupProgress += (_TextCode, _Percent) =>
            {
                WaitDialog.UpdateWaitDialogMessage (CLocale.GetTextByName (_TextCode, _TextCode));
            };
            // The localized text is used as a format string: {0} becomes the table name and {1}
            // the row count.
            CClientContext.Current.LinkedPOS.OnTableBackupProgress += (_TextCode, _TableName, _RowCount, _OverallPercent) =>
            {
                WaitDialog.UpdateWaitDialogMessage (string.Format (CLocale.GetTextByName (_TextCode, _TextCode), _TableName, _RowCount));
            };
            // The wait dialog is hidden once the backup reports completion, whatever its return
            // code.
            CClientContext.Current.LinkedPOS.OnDatabaseBackupCompleted += (_ReturnCode) =>
            {
                WaitDialog.HideWaitDialog ();
            };

            // The backup runs on a thread-pool task so the UI thread is free to show the wait
            // dialog.
            Task.Run (() =>
            {
                CClientContext.Current.LinkedPOS.CreateDatabaseBackup (_Properties);
            });

            WaitDialog.ShowWaitDialog ("Creating Database Backup", $"Creating Database Backup. Please wait....");
        }

        /// <summary>
        /// Registers the service with sc.exe, naming LinkedPOSService.exe in the application
        /// directory as the binary and auto start as its start type, then sets its description with
        /// a second sc.exe call.
        /// </summary>
        private void btnInstallLinkedPOSService_Click(object sender, EventArgs e)
        {
            // The "runas" verb asks Windows for elevation, and it works only with UseShellExecute
            // true; shell execution cannot redirect output, so only the exit code is available.
            Process _Process = new Process ()
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "sc.exe",
                    ErrorDialog = false,
                    UseShellExecute = true,
                    RedirectStandardOutput = false,
                    CreateNoWindow = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Arguments = $@"create ""{"LinkedPOS Service"}"" binPath= ""{Path.Combine (CUtility.ApplicationDirectory.FullName, "LinkedPOSService.exe")}"" DisplayName=""{"LinkedPOS Service"}"" start=Auto"
                }
            };

            _Process.Start ();

            // WaitForExit blocks the click until the command finishes. The exit code is logged
            // whatever it is.
            _Process.WaitForExit ();
            string _Output = $"exit code {_Process.ExitCode}";
            CLoggingHelper.INSTANCE.Write (CLoggingHelper.enLogEntryType.Error, $"Install LinkedPOS Service : {_Output}");

            // The description call always runs, even if the create command reported a failure.
            Process _DescriptionProcess = new Process ()
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "sc.exe",
                    ErrorDialog = false,
                    UseShellExecute = true,
                    RedirectStandardOutput = false,
                    CreateNoWindow = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Arguments = $@"description ""{"LinkedPOS Service"}"" ""{"Synchronizes data between Branch and Head Office."}"""
                }
            };

            // Runs the description command elevated in the same way, as a separate process.
            _DescriptionProcess.Start ();

            _DescriptionProcess.WaitForExit ();
            _Output = $"exit code {_DescriptionProcess.ExitCode}";
            CLoggingHelper.INSTANCE.Write (CLoggingHelper.enLogEntryType.Error, $"Set Description of Service : {_Output}");
        }

        /// <summary>
        /// Starts the service through sc.exe and waits for it to finish. The timer updates the start
        /// and stop buttons afterwards.
        /// </summary>
        private void btnStartService_Click(object sender, EventArgs e)
        {
            // Same elevated sc.exe setup as the install button, issuing start for "LinkedPOS
            // Service".
            Process _Process = new Process ()
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "sc.exe",
                    ErrorDialog = false,
                    UseShellExecute = true,
                    RedirectStandardOutput = false,
                    CreateNoWindow = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Arguments = $@"start ""{"LinkedPOS Service"}"""
                }
            };

            _Process.Start ();
            // The UI thread waits here for sc.exe to exit.
            _Process.WaitForExit ();
            string _Output = $"exit code {_Process.ExitCode}";
            CLoggingHelper.INSTANCE.Write (CLoggingHelper.enLogEntryType.Error, $"Start Service : {_Output}");
        }

        /// <summary>
        /// Mirror of the start button, sending stop to the same service; the timer refreshes the
        /// buttons afterwards.
        /// </summary>
        private void btnStopService_Click(object sender, EventArgs e)
        {
            Process _Process = new Process ()
            {
                StartInfo = new ProcessStartInfo
                {
                    FileName = "sc.exe",
                    ErrorDialog = false,
                    UseShellExecute = true,
                    RedirectStandardOutput = false,
                    CreateNoWindow = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Arguments = $@"stop ""{"LinkedPOS Service"}"""
                }
            };

            _Process.Start ();
            _Process.WaitForExit ();
            string _Output = $"exit code {_Process.ExitCode}";
            CLoggingHelper.INSTANCE.Write (CLoggingHelper.enLogEntryType.Error, $"Stop Service : {_Output}");
        }
        
        /// <summary>
        /// Saves in stages: field checks, then a live connection test, then copying values back;
        /// any failure shows an error and leaves the dialog open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string _TextCode = ctrlDbConnection.ValidateSettings ();

            // ValidateSettings returns "OK" (compared without case) or a text code, which is
            // localized with the code itself as fallback.
            if (string.Compare (_TextCode, "OK", true) != 0)
            {
                Msg.Err (CLocale.GetTextByName (_TextCode, _TextCode), null);
                return;
            }

            // Only settings that actually connect are accepted.
            if (!ctrlDbConnection.ValidateConnection ())
            {
                Msg.Err (CLocale.GetTextByName ("ERR_DATABASE_CONNECTION_FAILED", "ERR_DATABASE_CONNECTION_FAILED"), null);
                return;
            }

            // Connection values and the head office URL are committed here; the backup checks
            // below may still return without closing the dialog.
            m_DBMSType = ctrlDbConnection.DBMSType;
            m_AuthenticationType = ctrlDbConnection.AuthenticationType;
            m_DbHost = ctrlDbConnection.DbHost;
            m_Database = ctrlDbConnection.Database;
            m_DbUser = ctrlDbConnection.DbUser;
            m_DbPassword = ctrlDbConnection.DbPassword;
            m_HeadOfficeWebsite = fldHeadOfficeWebsite._Value;

            // If the Backup tab was never opened, its controls were never loaded, so the backup
            // properties keep the values the caller passed in.
            if (m_IsBackupTabVisited)
            {
                m_AutoBackup = cbAutoBackup.Checked;

                if (cbAutoBackup.Checked)
                {
                    if (!Directory.Exists (fldBackupDirectory._Value))
                    {
                        Msg.Err ("Backup Directory does not exist or not accessible.", null);
                        ctrlTab.SelectedTab = tabDbBacup;
                        fldBackupDirectory.Focus ();
                        return;
                    }

                    // A schedule must be selected; the day combo is not checked and its selected
                    // value is cast as it is.
                    if (cboBackupSchedule._SelectedItem == null)
                    {
                        Msg.Err ("Backup Schedule must be selected.", null);
                        ctrlTab.SelectedTab = tabDbBacup;
                        cboBackupSchedule.Focus ();
                        return;
                    }

                    m_BackupDirectory = fldBackupDirectory._Value;
                    m_BackupSchedule = (enBackupSchedule)cboBackupSchedule._SelectedValue;
                    m_BackupDay = (enBackupDay)cboBackupDay._SelectedValue;

                    // Defaults to every time with no stored time; the radio checks below replace
                    // these when a before or after time is chosen.
                    m_BackupTime = enBackupTime.EveryTime;
                    m_BackupSelectedTime = "";

                    if (rbBackupBeforeSlectedTime.Checked)
                    {
                        // A time option without a selected time rejects the save.
                        if (cboBackupBeforeSlectedTime.SelectedItem == null)
                        {
                            Msg.Err (CLocale.GetTextByName ("ERR_BACKUP_TIME_NOT_SELECTED", "Backup time must be selected."), null);
                            return;
                        }

                        m_BackupTime = enBackupTime.BeforeSlectedTime;
                        m_BackupSelectedTime = cboBackupBeforeSlectedTime.SelectedItem.ToString ();
                    }
                    else if (rbBackupAfterSlectedTime.Checked)
                    {
                        if (cboBackupAfterSlectedTime.SelectedItem == null)
                        {
                            Msg.Err (CLocale.GetTextByName ("ERR_BACKUP_TIME_NOT_SELECTED", "Backup time must be selected."), null);
                            return;
                        }

                        m_BackupTime = enBackupTime.AfterSlectedTime;
                        m_BackupSelectedTime = cboBackupAfterSlectedTime.SelectedItem.ToString ();
                    }
                }
                else
                {
                    // With auto backup turned off, all backup settings are reset to their empty
                    // states: no directory, no schedule or day, every time, and no time text.
                    m_BackupDirectory = "";
                    m_BackupSchedule = enBackupSchedule.None;
                    m_BackupDay = enBackupDay.None;
                    m_BackupTime = enBackupTime.EveryTime;
                    m_BackupSelectedTime = "";
                }
            }

            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes with Cancel; values already changed by the branch lookup stay in the office
            // properties.
            DialogResult = DialogResult.Cancel;
        }
    }
}

/*
 * A themed dialog that edits database connection settings through an embedded DbConnectionControl
 * and returns them through its public properties. Each property setter stores its value and pushes
 * the whole set into the control through SetConnectionProperties. On load, the shared static
 * DbConnectionControl.Translation dictionary is filled from ElteRio.Windows.xml if that file
 * exists, or from app settings and CLocale if it does not. Captions are then updated, and a SQL
 * Server browse starts if the host or database is blank. Save copies the control's values back
 * into the fields and returns OK only after the settings and a live connection both pass; Close
 * returns Cancel.
 */
using ElteRio.Common;
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ElteRio.Windows
{

    public partial class DbConnectionDialog : ThemedForm
    {
        #region Properties (public)

        /// <summary>
        /// enDBMSType.SQLServer.ToString() gives the enum member name, which matches this default.
        /// </summary>
        [System.ComponentModel.DefaultValue("SQLServer")]
        public string DBMSType
        {
            get
            {
                return this.m_DBMSType;
            }
            set
            {
                this.m_DBMSType = value;
                // Pushes all the settings into the control, not just this one; the same holds for
                // every setter below that calls SetConnectionProperties.
                this.SetConnectionProperties();
            }
        }

        [System.ComponentModel.DefaultValue("Windows")]
        public string AuthenticationType
        {
            get
            {
                return this.m_AuthenticationType;
            }
            set
            {
                this.m_AuthenticationType = value;
                this.SetConnectionProperties();
            }
        }

        [System.ComponentModel.DefaultValue("localhost")]
        public string DbHost
        {
            get
            {
                return this.m_DbHost;
            }
            set
            {
                this.m_DbHost = value;
                this.SetConnectionProperties();
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string Database
        {
            get
            {
                return this.m_Database;
            }
            set
            {
                this.m_Database = value;
                this.SetConnectionProperties();
            }
        }

        [System.ComponentModel.DefaultValue("")]
        public string DbUser
        {
            get
            {
                return this.m_DbUser;
            }
            set
            {
                this.m_DbUser = value;
                this.SetConnectionProperties();
            }
        }

        /// <summary>
        /// Hidden from the property grid, but still pushed to the control like the other settings.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string DbPassword
        {
            get
            {
                return this.m_DbPassword;
            }
            set
            {
                this.m_DbPassword = value;
                this.SetConnectionProperties();
            }
        }

        /// <summary>
        /// Only stored; the control receives it the next time SetConnectionProperties runs, on load
        /// or when one of the connection properties is set.
        /// </summary>
        public bool _AllowChangingDBMSType
        {
            get
            {
                return this.m_AllowChangingDBMSType;
            }
            set
            {
                this.m_AllowChangingDBMSType = value;
            }
        }
        
        public bool _AllowChangingAuthenticationType
        {
            get
            {
                return this.m_AllowChangingAuthenticationType;
            }
            set
            {
                this.m_AllowChangingAuthenticationType = value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// These defaults stay in effect until a caller sets the properties or Save succeeds;
        /// Cancel leaves them as they were.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_DBMSType = enDBMSType.SQLServer.ToString();
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_AuthenticationType = enAuthenticationType.Windows.ToString();
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_DbHost = @"localhost";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_Database = "";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_DbUser = "";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_DbPassword = ""; 
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowChangingDBMSType = true;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowChangingAuthenticationType = true;
        /// <summary>
        /// Filled in by the Load handler, which reads the translation file from this path.
        /// </summary>
        private string m_TranslationXmlFilePath = "";

        /// <summary>
        /// Uses CLocale when it is loaded; otherwise it reads the RightToLeft element of
        /// ElteRio.Windows.xml in the application directory, with false as the conversion fallback.
        /// A missing file gives false. A malformed file throws out of the constructor, since
        /// nothing here catches the error.
        /// </summary>
        private bool IsRightToLeft
        {
            get
            {
                bool isRightToLeft = false;
                if (CLocale.IsLoaded)
                {
                    isRightToLeft = CLocale.RightToLeft;
                }
                else
                {
                    var translationXmlFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "ElteRio.Windows.xml");
                    if (File.Exists(translationXmlFilePath))
                    {
                        using (var fileStream = File.Open(translationXmlFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            XDocument doc = XDocument.Load(fileStream);
                            string singleExpression = "RightToLeft";

                            var Value = doc.Root.TryGetXElementValue(singleExpression, "");

                            isRightToLeft = Value.Value.ToBoolean(false).Value;
                        }
                    }
                }
                return isRightToLeft;
            }
        }
        
        #endregion Private Methods

        #region Event Handlers

        public DbConnectionDialog()
        {
            // Checked before InitializeComponent, so the form is already mirrored when its child
            // controls are added.
            if (this.IsRightToLeft)
            {
                this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                this.RightToLeftLayout = true;
            }

            this.InitializeComponent();
        }

        private void DbConnectionDialog_Load(object sender, EventArgs e)
        {
            // Skipped at design time so that no files, settings or browse dialogs are touched in
            // the designer.
            if (this.DesignMode) return;
            
            try
            {

                m_TranslationXmlFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "ElteRio.Windows.xml");
                if (File.Exists(m_TranslationXmlFilePath))
                {
                    // The dictionary is static and shared, so the first dialog to load fills it
                    // from the file and later dialogs reuse those entries.
                    if (DbConnectionControl.Translation.Count == 0)
                    {
                        using (var fileStream = File.Open(m_TranslationXmlFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            XDocument doc = XDocument.Load(fileStream);
                            string singleExpression = "DbConnectionControl";

                            var Element = doc.Root.TryGetXElementValue(singleExpression, "");

                            // The dictionary keys are the names the control and this dialog look
                            // up, and the second argument names the XML element; these differ for
                            // some entries, for example DATABASESETTINGS feeds "DATABASE SETTINGS"
                            // and SQLITE feeds "SQLite".
                            DbConnectionControl.Translation["DATABASE SETTINGS"] = Element.TryGetXElementValue("DATABASESETTINGS", "").Value;
                            DbConnectionControl.Translation["DBMSTYPE"] = Element.TryGetXElementValue("DBMSTYPE", "").Value;
                            DbConnectionControl.Translation["AUTHENTICATION"] = Element.TryGetXElementValue("AUTHENTICATION", "").Value;
                            DbConnectionControl.Translation["SERVER"] = Element.TryGetXElementValue("SERVER", "").Value;
                            DbConnectionControl.Translation["DATABASE"] = Element.TryGetXElementValue("DATABASE", "").Value;
                            DbConnectionControl.Translation["USER"] = Element.TryGetXElementValue("USER", "").Value;
                            DbConnectionControl.Translation["PASSWORD"] = Element.TryGetXElementValue("PASSWORD", "").Value;
                            DbConnectionControl.Translation["SQLite"] = Element.TryGetXElementValue("SQLITE", "").Value;
                            DbConnectionControl.Translation["SQLServer"] = Element.TryGetXElementValue("SQLSERVER", "").Value;
                            DbConnectionControl.Translation["Windows"] = Element.TryGetXElementValue("WINDOWS", "").Value;
                            DbConnectionControl.Translation["RDBMS"] = Element.TryGetXElementValue("RDBMS", "").Value;
                            DbConnectionControl.Translation["TEST CONNECTION"] = Element.TryGetXElementValue("TESTCONNECTION", "").Value;
                            DbConnectionControl.Translation["SAVE"] = Element.TryGetXElementValue("SAVE", "").Value;
                            DbConnectionControl.Translation["CLOSE"] = Element.TryGetXElementValue("CLOSE", "").Value;
                            DbConnectionControl.Translation["OK"] = Element.TryGetXElementValue("OK", "").Value; 
                            DbConnectionControl.Translation["SQLSERVER_INSTANCES"] = Element.TryGetXElementValue("SQLSERVER_INSTANCES", "").Value;
                            DbConnectionControl.Translation["DISCOVERING_SQLSERVER_INSTALLATIONS"] = Element.TryGetXElementValue("DISCOVERING_SQLSERVER_INSTALLATIONS", "").Value;
                            DbConnectionControl.Translation["SELECT_SQLSERVER_INSTANCE"] = Element.TryGetXElementValue("SELECT_SQLSERVER_INSTANCE", "").Value;
                            DbConnectionControl.Translation["SELECT_DATABASE"] = Element.TryGetXElementValue("SELECT_DATABASE", "").Value;
                            DbConnectionControl.Translation["DATABASE_CONNECTION_SUCCEEDED"] = Element.TryGetXElementValue("DATABASE_CONNECTION_SUCCEEDED", "").Value;
                            DbConnectionControl.Translation["ERR_DATABASE_CONNECTION_FAILED"] = Element.TryGetXElementValue("ERR_DATABASE_CONNECTION_FAILED", "").Value;
                            DbConnectionControl.Translation["ERR_AUTHENTICATION_INVALID"] = Element.TryGetXElementValue("ERR_AUTHENTICATION_INVALID", "").Value;
                            DbConnectionControl.Translation["ERR_DATABASE_HOST_INVALID"] = Element.TryGetXElementValue("ERR_DATABASE_HOST_INVALID", "").Value;
                            DbConnectionControl.Translation["ERR_DATABASE_INVALID"] = Element.TryGetXElementValue("ERR_DATABASE_INVALID", "").Value;
                            DbConnectionControl.Translation["ERR_DATABASE_USER_INVALID"] = Element.TryGetXElementValue("ERR_DATABASE_USER_INVALID", "").Value;
                            DbConnectionControl.Translation["ERR_DATABASE_PASSWORD_INVALID"] = Element.TryGetXElementValue("ERR_DATABASE_PASSWORD_INVALID", "").Value;
                            DbConnectionControl.Translation["ERR_CONFIGURATION_LOAD_FAILED"] = Element.TryGetXElementValue("ERR_CONFIGURATION_LOAD_FAILED", "").Value;
                        }
                    }
                }
                else
                {
                    // Without the file, the dictionary is replaced on every load from the
                    // DbConnectionTranslation app setting, parsed with '=' and ';' as the
                    // separators. CLocale then overrides eleven keys where the two-argument lookup
                    // finds non-blank text; SAVE, CLOSE and the error texts come only from the app
                    // setting.
                    DbConnectionControl.Translation = ConfigurationManager.AppSettings["DbConnectionTranslation"].ToKeyVaueDictionary('=', ';');

                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("DATABASE SETTINGS", "")))
                    {
                        DbConnectionControl.Translation["DATABASE SETTINGS"] = CLocale.GetTextByName("DATABASE SETTINGS");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("DBMSTYPE", "")))
                    {
                        DbConnectionControl.Translation["DBMSTYPE"] = CLocale.GetTextByName("DBMSTYPE");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("AUTHENTICATION", "")))
                    {
                        DbConnectionControl.Translation["AUTHENTICATION"] = CLocale.GetTextByName("AUTHENTICATION");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("SERVER", "")))
                    {
                        DbConnectionControl.Translation["SERVER"] = CLocale.GetTextByName("SERVER");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("DATABASE", "")))
                    {
                        DbConnectionControl.Translation["DATABASE"] = CLocale.GetTextByName("DATABASE");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("USER", "")))
                    {
                        DbConnectionControl.Translation["USER"] = CLocale.GetTextByName("USER");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("PASSWORD", "")))
                    {
                        DbConnectionControl.Translation["PASSWORD"] = CLocale.GetTextByName("PASSWORD");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("SQLite", "")))
                    {
                        DbConnectionControl.Translation["SQLite"] = CLocale.GetTextByName("SQLite");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("SQLServer", "")))
                    {
                        DbConnectionControl.Translation["SQLServer"] = CLocale.GetTextByName("SQLServer");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("Windows", "")))
                    {
                        DbConnectionControl.Translation["Windows"] = CLocale.GetTextByName("Windows");
                    }
                    if (!string.IsNullOrWhiteSpace(CLocale.GetTextByName("TEST CONNECTION", "")))
                    {
                        DbConnectionControl.Translation["TEST CONNECTION"] = CLocale.GetTextByName("TEST CONNECTION");
                    }
                }
                // Each caption changes only if its key is present, so missing keys leave the
                // designer text in place.
                if (DbConnectionControl.Translation.ContainsKey("DATABASE SETTINGS"))
                {
                    this.Text = this.lblHeading.Text = DbConnectionControl.Translation["DATABASE SETTINGS"];
                }
                if (DbConnectionControl.Translation.ContainsKey("SAVE"))
                {
                    btnSave.DisplayText = DbConnectionControl.Translation["SAVE"];
                }
                if (DbConnectionControl.Translation.ContainsKey("CLOSE"))
                {
                    btnClose.DisplayText = DbConnectionControl.Translation["CLOSE"];
                }
                // Also calls the control's SetTranslatedText, so it picks up the dictionary that
                // was just filled.
                this.SetConnectionProperties();
            }
            catch (Exception ex)
            {
                // Any failure while loading translations is reported with its message and stack
                // trace, and the dialog still opens.
                Msg.Err(CLocale.GetTextByName("ERR_CONFIGURATION_LOAD_FAILED") + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
            }

            this.BringToFront();
            if (this.ctrlDbConnection != null)
            {
                // The DBMS name is compared case-insensitively. A blank host opens the server
                // browse; only when a host is set and the database is blank does the database
                // browse open.
                if (string.Compare(this.DBMSType, enDBMSType.SQLServer.ToString(), true) == 0)
                {
                    if (string.IsNullOrWhiteSpace(this.DbHost))
                    {
                        ctrlDbConnection.fldDbServer__OnBrowseClick(ctrlDbConnection.FieldDbServer);
                    }
                    else if (string.IsNullOrWhiteSpace(this.Database))
                    {
                        ctrlDbConnection.fldDatabase__OnBrowseClick(ctrlDbConnection.FieldDatabase);
                    }
                }
            }
        }

        private void SetConnectionProperties()
        {
            // The control is null until InitializeComponent has run, so setters called earlier
            // only store their values.
            if (ctrlDbConnection != null)
            {
                // Translated text is applied before the values are assigned, and the two
                // permission flags are passed on last.
                ctrlDbConnection.SetTranslatedText();
                ctrlDbConnection.DBMSType = this.DBMSType;
                ctrlDbConnection.AuthenticationType = this.AuthenticationType;
                ctrlDbConnection.DbHost = this.DbHost;
                ctrlDbConnection.Database = this.Database;
                ctrlDbConnection.DbUser = this.DbUser;
                ctrlDbConnection.DbPassword = this.DbPassword;
                if (!string.IsNullOrWhiteSpace(this.DBMSType))
                {
                    ctrlDbConnection.DBMSType = this.DBMSType;
                }
                ctrlDbConnection._AllowChangingDBMSType = this.m_AllowChangingDBMSType;
                ctrlDbConnection._AllowChangingAuthenticationType = this.m_AllowChangingAuthenticationType;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // ValidateSettings returns "OK", compared case-insensitively, or a key that is looked
            // up in CLocale with the key itself as the fallback text.
            string validationResult = ctrlDbConnection.ValidateSettings();
            if (string.Compare(validationResult, "OK", true) != 0)
            {
                Msg.Err(CLocale.GetTextByName(validationResult, validationResult));
                return;
            }
            // A live connection test runs only after the settings pass, and a failure keeps the
            // dialog open with the old property values.
            if (!ctrlDbConnection.ValidateConnection())
            {
                Msg.Err(CLocale.GetTextByName("ERR_DATABASE_CONNECTION_FAILED", "ERR_DATABASE_CONNECTION_FAILED"));                
                return;
            }
            // The fields are written directly rather than through the setters, so the control is
            // not refilled with the values it already holds.
            m_DBMSType = ctrlDbConnection.DBMSType;
            m_AuthenticationType = ctrlDbConnection.AuthenticationType;
            m_DbHost = ctrlDbConnection.DbHost;
            m_Database = ctrlDbConnection.Database;
            m_DbUser = ctrlDbConnection.DbUser;
            m_DbPassword = ctrlDbConnection.DbPassword;
            // Setting DialogResult closes a modal dialog and reports OK to the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The properties keep the values they had before the dialog was shown.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}

/*
 * A user control that collects SQL Server connection settings (authentication type, host,
 * database, user, password) and can test them. Each property setter stores its backing field and
 * then copies all five backing fields into the child field controls through
 * SetConnectionProperties. Each getter goes the other way: it rereads its child control into the
 * backing field. Load fills the authentication list before copying the stored values, so values
 * set earlier are shown once items exist. The test button runs ValidateSettings and then
 * ValidateConnection, and reports the outcome through Msg.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ElteRio.Windows
{
    public partial class MSSQLConnectionControl : UserControl
    {
        /// <summary>
        /// Status codes returned by ValidateSettings and shown by the test button. When translation
        /// is enabled, they also serve as the names looked up through CLocale.GetTextByName.
        /// </summary>
        public const     string S_OK                                  = "OK";
        public const     string E_AUTHENTICATION_INVALID              = "AUTHENTICATION_INVALID";
        public const     string E_DATABASE_HOST_INVALID               = "DATABASE_HOST_INVALID";
        public const     string E_DATABASE_INVALID                    = "DATABASE_INVALID";
        public const     string E_DATABASE_USER_INVALID               = "DATABASE_USER_INVALID";
        public const     string E_DATABASE_PASSWORD_INVALID           = "DATABASE_PASSWORD_INVALID";
        public const     string E_DATABASE_CONNECTION_FAILED          = "DATABASE_CONNECTION_FAILED";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private  bool    m_TranslationEnabled                         = true;
        /// <summary>
        /// When true, Load and the test button pass item texts, labels and messages through
        /// CLocale. It must be set before Load to affect the list and the labels.
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        public   bool    _TranslationEnabled
        {
            get { return m_TranslationEnabled;                                                        }                                
            set { m_TranslationEnabled  = value;                                                      }
        }

        /// <summary>
        /// These are the item values stored in the authentication combo. ValidateConnection treats
        /// any value other than SQL_AUTHENTICATION as integrated security.
        /// </summary>
        public const     string WINDOWS_AUTHENTICATION                 = "Windows";
        public const     string SQL_AUTHENTICATION                     = "RDBMS";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private  string  m_AuthenticationType                          = WINDOWS_AUTHENTICATION;
        [System.ComponentModel.DefaultValue(WINDOWS_AUTHENTICATION)]
        public   string  AuthenticationType
        {
            // Reading refreshes the backing field from the combo, so a read also changes the value
            // that ValidateConnection branches on.
            get { m_AuthenticationType = fldAuthentication._SelectedValue; return m_AuthenticationType; }
            // Pushes all five backing values, not just this one, into the field controls. Before
            // Load the combo has no items yet, which is why Load repeats the push after adding
            // them.
            set { m_AuthenticationType = value;                             SetConnectionProperties(); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private  string  m_DbHost                                       = "localhost";
        [System.ComponentModel.DefaultValue("localhost")]
        public   string  DbHost
        {
            // Same read-back pattern as the other getters: the text field, not the backing field,
            // is the source of truth once the control exists.
            get { m_DbHost             = fldDbHost._Value;                   return m_DbHost;         }
            set { m_DbHost             = value;                              SetConnectionProperties();}
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private  string  m_Database                                     = "";
        [System.ComponentModel.DefaultValue("")]
        public   string  Database
        {
            get { m_Database           = fldDatabase._Value;                 return m_Database;       }
            set { m_Database           = value;                              SetConnectionProperties(); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private  string  m_DbUser                                       = "";
        [System.ComponentModel.DefaultValue("")]
        public   string  DbUser
        {
            get { m_DbUser             = fldDbUser._Value;                   return m_DbUser;         }
            set { m_DbUser             = value;                              SetConnectionProperties();}
        }

        /// <summary>
        /// Unless DbPassword is set first, Load writes this initial value into the password field,
        /// replacing the designer's empty value.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private  string  m_DbPassword                                   = ".";
        /// <summary>
        /// Hidden from the designer's property grid, so it is never serialized into designer code.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public   string  DbPassword
        {
            get { m_DbPassword         = fldDbPassword._Value;               return m_DbPassword;     }
            set { m_DbPassword         = value;                              SetConnectionProperties();}
        }

        public MSSQLConnectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: items first, then the stored values (so the stored authentication
        /// value can match an item), then the labels. Each label's current text is used as its own
        /// lookup name, so a second Load would translate already-translated text.
        /// </summary>
        private void MSSQLConnectionControl_Load(object sender, EventArgs e)
        {
            if (_TranslationEnabled)
            {
                fldAuthentication.AddItem(new CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("Windows Authentication", "Windows Authentication"), Value = WINDOWS_AUTHENTICATION });
                fldAuthentication.AddItem(new CListBoxStringItem() { Text = ElteRio.Common.CLocale.GetTextByName("SQL Authentication",     "SQL Authentication"),     Value = SQL_AUTHENTICATION     });
            }
            else
            {
                fldAuthentication.AddItem(new CListBoxStringItem() { Text = "Windows Authentication",                                             Value = WINDOWS_AUTHENTICATION});
                fldAuthentication.AddItem(new CListBoxStringItem() { Text = "SQL Authentication",                                                 Value = SQL_AUTHENTICATION    });
            }
            SetConnectionProperties();

            if (_TranslationEnabled)
            {
                fldAuthentication._LabelText   = ElteRio.Common.CLocale.GetTextByName(fldAuthentication._LabelText);
                fldDbHost._LabelText           = ElteRio.Common.CLocale.GetTextByName(fldDbHost._LabelText);
                fldDatabase._LabelText         = ElteRio.Common.CLocale.GetTextByName(fldDatabase._LabelText);
                fldDbUser._LabelText           = ElteRio.Common.CLocale.GetTextByName(fldDbUser._LabelText);
                fldDbPassword._LabelText       = ElteRio.Common.CLocale.GetTextByName(fldDbPassword._LabelText);
                btnTestConnection.Text         = ElteRio.Common.CLocale.GetTextByName(btnTestConnection.Text);
            }
        }
        /// <summary>
        /// One-way copy from the backing fields to the controls. Each control is null-checked
        /// before it is written.
        /// </summary>
        private void SetConnectionProperties()
        {
            if (fldAuthentication != null)
            {
                fldAuthentication._SelectedValue = m_AuthenticationType;
            }
            if (fldDbHost != null)
            {
                fldDbHost._Value                 = m_DbHost;
            }
            if (fldDatabase != null)
            {
                fldDatabase._Value               = m_Database;
            }
            if (fldDbUser != null)
            {
                fldDbUser._Value                 = m_DbUser;
            }
            if (fldDbPassword != null)
            {
                fldDbPassword._Value             = m_DbPassword;
            }
        }

        /// <summary>
        /// Branches on the backing field m_AuthenticationType rather than the combo, so the value
        /// depends on the last selection-changed event or AuthenticationType read. The connection
        /// strings are built from the property getters, which reread the fields. The method opens
        /// and closes a real connection and returns false on any exception. It blocks until Open
        /// succeeds or fails.
        /// </summary>
        public bool ValidateConnection()
        {
            bool bStatus = false;
            if (m_AuthenticationType == SQL_AUTHENTICATION)
            {
                // SQL login: the user and password from the fields go into the connection string.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource     = this.DbHost     ?? string.Empty;
                builder.InitialCatalog = this.Database   ?? string.Empty;
                builder.UserID         = this.DbUser     ?? string.Empty;
                builder.Password       = this.DbPassword ?? string.Empty;
                using (SqlConnection sqlConnection = new SqlConnection(builder.ConnectionString))
                {
                    try
                    {
                        sqlConnection.Open();
                        sqlConnection.Close();
                        bStatus = true;
                    }
                    catch
                    {
                        bStatus = false;
                    }
                }
            }
            else
            {
                // Windows login: the user and password fields are ignored.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource          = this.DbHost   ?? string.Empty;
                builder.InitialCatalog      = this.Database ?? string.Empty;
                builder.PersistSecurityInfo = true;
                // Integrated security authenticates as the Windows identity of the running
                // process.
                builder.IntegratedSecurity  = true;
                using (SqlConnection sqlConnection = new SqlConnection(builder.ConnectionString))
                {
                    try
                    {
                        sqlConnection.Open();
                        sqlConnection.Close();
                        bStatus = true;
                    }
                    catch
                    {
                        bStatus = false;
                    }
                }
            }
            return bStatus;
        }

        /// <summary>
        /// Checks the fields in a fixed order, focuses the first failing one and returns its code.
        /// For example, with SQL selected, a host set and an empty database, it focuses the
        /// database field and returns E_DATABASE_INVALID, even if the user field is also empty. The
        /// user and password are only required for SQL authentication. Whitespace-only values count
        /// as empty.
        /// </summary>
        public string ValidateSettings()
        {
            string ret = S_OK;
            if (string.IsNullOrWhiteSpace(fldAuthentication._SelectedValue))
            {
                fldAuthentication.Focus();
                return ret = E_AUTHENTICATION_INVALID;
            }
            if (string.IsNullOrWhiteSpace(fldDbHost._Value))
            {
                fldDbHost.Focus();
                return ret = E_DATABASE_HOST_INVALID;
            }
            if (string.IsNullOrWhiteSpace(fldDatabase._Value))
            {
                fldDatabase.Focus();
                return ret = E_DATABASE_INVALID;
            }
            if (fldAuthentication._SelectedValue == SQL_AUTHENTICATION)
            {
                if (string.IsNullOrWhiteSpace(fldDbUser._Value))
                {
                    fldDbUser.Focus();
                    return ret = E_DATABASE_USER_INVALID;
                }
                if (string.IsNullOrWhiteSpace(fldDbPassword._Value))
                {
                    fldDbPassword.Focus();
                    return ret = E_DATABASE_PASSWORD_INVALID;
                }
            }
            return ret;
        }

        private void btnTestConnection_Click(object sender, EventArgs e)
        {
            string strStatus = ValidateSettings();
            // Case-insensitive comparison against S_OK; any other code is an error shown to the
            // user.
            if (string.Compare(strStatus, S_OK, true) != 0)
            {
                if (_TranslationEnabled)
                {
                    ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(strStatus, strStatus));
                    return;
                }
                ElteRio.Windows.Msg.Err(strStatus);
                return;
            }
            // A connection is only attempted once every required field is filled, so an incomplete
            // form never triggers a network call.
            if (!ValidateConnection())
            {
                if (_TranslationEnabled)
                {
                    ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(E_DATABASE_CONNECTION_FAILED, E_DATABASE_CONNECTION_FAILED));
                    return;
                }
                ElteRio.Windows.Msg.Err(E_DATABASE_CONNECTION_FAILED);
                return;
            }
            if (_TranslationEnabled)
            {
                ElteRio.Windows.Msg.Info(ElteRio.Common.CLocale.GetTextByName(S_OK, S_OK));
                return;
            }
            ElteRio.Windows.Msg.Info(S_OK);
            return;
        }

        /// <summary>
        /// Keeps the backing field in step with the combo. Choosing SQL makes the user and password
        /// editable. Any other choice makes them read-only and clears them to null. Switching back
        /// to SQL does not restore the cleared values.
        /// </summary>
        private void fldAuthentication__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            m_AuthenticationType = fldAuthentication._SelectedValue;

            if (fldAuthentication._SelectedValue == SQL_AUTHENTICATION)
            {
                fldDbUser._ReadOnly = false;
                fldDbPassword._ReadOnly = false;
                return;
            }
            fldDbUser._ReadOnly = true;
            fldDbPassword._ReadOnly = true;
            fldDbPassword._Value = null;
            fldDbUser._Value = null;
        }
    }
}

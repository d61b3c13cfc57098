/*
 * Provides a Windows Forms control where a user picks a database engine, an authentication mode, a
 * server, a database and credentials, then tests the connection. Each public property getter first
 * copies the current value from its child control into a backing field, and each setter stores the
 * value and then pushes every backing field back into the controls through
 * SetConnectionProperties. Label and item text comes from a static, case-insensitive table that is
 * filled lazily from ElteRio.Windows.xml in the application directory and shared by every
 * instance. The Test Connection button runs ValidateSettings, which checks the fields, and then
 * ValidateConnection, which opens a client and, for SQL Server, can offer to create a missing
 * database through the master database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ElteRio.Common;
using ElteRio.DbClient;

namespace ElteRio.Windows
{
	/// <summary>
	/// Child controls are created in the constructor, so the null checks in the getters and in
	/// SetConnectionProperties matter only for calls that run before InitializeComponent has
	/// finished.
	/// </summary>
	public class DbConnectionControl : UserControl
	{
		/// <summary>
		/// ValidateSettings returns S_OK or one of the E_ codes. The same strings are keys in
		/// Translation, so Translate can turn a result code directly into display text.
		/// </summary>
		public const string S_OK = "OK";
		public const string S_DATABASE_CONNECTION_SUCCEEDED = "DATABASE_CONNECTION_SUCCEEDED";

		public const string E_DATABASE_INVALID = "ERR_DATABASE_INVALID";
		public const string E_DATABASE_HOST_INVALID = "ERR_DATABASE_HOST_INVALID";
		public const string E_DATABASE_USER_INVALID = "ERR_DATABASE_USER_INVALID";
		public const string E_AUTHENTICATION_INVALID = "ERR_AUTHENTICATION_INVALID";
		public const string E_DATABASE_PASSWORD_INVALID = "ERR_DATABASE_PASSWORD_INVALID";
		public const string E_CONFIGURATION_LOAD_FAILED = "ERR_CONFIGURATION_LOAD_FAILED";
		public const string E_DATABASE_CONNECTION_FAILED = "ERR_DATABASE_CONNECTION_FAILED";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_SelectedServerInstance = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_TranslationEnabled = true;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_AllowChangingDBMSType = true;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_AllowChangingAuthenticationType = true;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_AllowChangingDBMSServer = true;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_DBMSType = enDBMSType.SQLServer.ToString();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_AuthenticationType = enAuthenticationType.Windows.ToString();
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_DbHost = "localhost";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_Database = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_DbUser = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_DbPassword = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static Dictionary<string, string> m_Translation = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<string, Dictionary<string, List<string>>> m_SqlServerInstances;

		/// <summary>
		/// Only used by Dispose.
		/// </summary>
		private IContainer components;
		private PanelEx pnlMain;
		private BrowseField fldDbServer;
		private Separator separator1;
		private BrowseField fldDatabase;
		private Separator separator2;
		private TextBoxField fldDbUser;
		private Separator separator3;
		private PasswordField fldDbPassword;
		private TableLayoutPanel tblMain;
		private TableLayoutPanel tblButton;
		private ButtonEx btnTestConnection;
		private Separator separator4;
		private ComboBoxStringValueField cboAuthentication;
		private Separator separator5;
		private ComboBoxStringValueField cboDBMSType;

		[Browsable(false)]
		public Dictionary<string, Dictionary<string, List<string>>> SqlServerInstances
		{
			get
			{
				// Discovery runs inside a modal wait dialog using the credentials currently in the
				// fields. If discovery yields null, the next read runs it again.
				if(m_SqlServerInstances == null)
				{
					WaitDialog.ShowWaitDialog(CLocale.GetTextByName("SQLSERVER_INSTANCES", "SQL Server Installations"), CLocale.GetTextByName("DISCOVERING_SQLSERVER_INSTALLATIONS", "Discovering SQL Server installations. Please wait..."), () =>
					{
						m_SqlServerInstances = CSqlServerInstancesExplorer.ExploreSqlServerInstances(DbUser, DbPassword, false);
					});
				}
				return m_SqlServerInstances;
			}
			set
			{
				m_SqlServerInstances = value;
			}
		}

		[Browsable(false)]
		public string SelectedServerInstance
		{
			get { return m_SelectedServerInstance; }
			set
			{
				m_SelectedServerInstance = value;
				// A blank value is still stored, but the host is left unchanged.
				if (!String.IsNullOrWhiteSpace(m_SelectedServerInstance))
				{
					m_DbHost = m_SelectedServerInstance;
				}
				// The host is pushed to the controls together with every other backing field. Any
				// field edit not yet read back through its getter is replaced by the stale backing
				// value.
				SetConnectionProperties();
			}
		}

		/// <summary>
		/// Chooses between translated text and the raw key or code in combo items and message
		/// boxes.
		/// </summary>
		[DefaultValue(true)]
		public bool _TranslationEnabled
		{
			get { return m_TranslationEnabled;  }
			set { m_TranslationEnabled = value; }
		}
		/// <summary>
		/// The three Allow flags take effect only when SetConnectionProperties next runs, which
		/// happens on Load or on any property setter.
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
		public bool _AllowChangingDBMSServer
		{
			get { return m_AllowChangingDBMSServer; }
			set { m_AllowChangingDBMSServer = value; }
		}

		/// <summary>
		/// Prefers the loaded locale. Otherwise it reads RightToLeft from the config file, and a
		/// missing file or element gives false.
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
					string cfgFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "ElteRio.Windows.xml");
					if (File.Exists(cfgFilePath))
					{
						using (FileStream fsConfig = File.Open(cfgFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							XDocument doc = XDocument.Load(fsConfig);
							_RightToLeft = CTypeHelper.ToBoolean(doc.Root.TryGetXElementValue("RightToLeft", "").Value, false).Value;
						}
					}
				}
				return _RightToLeft;
			}
		}

		[DefaultValue("SQLServer")]
		public string DBMSType
		{
			get
			{
				// Reads through to the combo, so the returned value is whatever is selected right
				// now, not the last value assigned.
				if (cboDBMSType != null)
				{
					m_DBMSType = cboDBMSType._SelectedValue;
				}
				return m_DBMSType;
			}
			set
			{
				m_DBMSType = value;
				SetConnectionProperties();
			}
		}

		[DefaultValue("Windows")]
		public string AuthenticationType
		{
			get
			{
				if (cboAuthentication != null)
				{
					m_AuthenticationType = cboAuthentication._SelectedValue;
				}
				return m_AuthenticationType;
			}
			set
			{
				m_AuthenticationType = value;
				SetConnectionProperties();
			}
		}
		
		[DefaultValue("localhost")]
		public string DbHost
		{
			get
			{
				if (fldDbServer != null)
				{
					m_DbHost = fldDbServer._Value;
				}
				return m_DbHost;
			}
			set
			{
				m_DbHost = value;
				SetConnectionProperties();
			}
		}

		[DefaultValue("")]
		public string Database
		{
			get
			{
				if (fldDatabase != null)
				{
					m_Database = fldDatabase._Value;
				}
				return m_Database;
			}
			set
			{
				m_Database = value;
				SetConnectionProperties();
			}
		}

		[DefaultValue("")]
		public string DbUser
		{
			get
			{
				if (fldDbUser != null)
				{
					m_DbUser = fldDbUser._Value;
				}
				return m_DbUser;
			}
			set
			{
				m_DbUser = value;
				SetConnectionProperties();
			}
		}

		[Browsable(false)]
		public string DbPassword
		{
			get
			{
				if (fldDbPassword != null)
				{
					m_DbPassword = fldDbPassword._Value;
				}
				return m_DbPassword;
			}
			set
			{
				m_DbPassword = value;
				SetConnectionProperties();
			}
		}

		/// <summary>
		/// Exposes the browse fields so a hosting form can reach them directly.
		/// </summary>
		[Browsable(false)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BrowseField FieldDbServer
		{
			get{ return fldDbServer; }
		}

		[Browsable(false)]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public BrowseField FieldDatabase
		{
			get { return fldDatabase; }
		}

		/// <summary>
		/// The file is read only while the table is empty, so a missing file means every access
		/// checks the disk again. Keys mix field labels, engine and authentication enum names, and
		/// status codes. Because of the case-insensitive comparer, enAuthenticationType.Database
		/// resolves to the "DATABASE" label entry.
		/// </summary>
		public static Dictionary<string, string> Translation
		{
			get
			{
				// SetTranslatedText indexes these keys directly, so any dictionary assigned
				// through the setter needs every key that SetTranslatedText reads, or that indexer
				// throws.
				if (m_Translation.Count == 0)
				{
					string cfgFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "ElteRio.Windows.xml");
					if (File.Exists(cfgFilePath))
					{
						using (FileStream fsConfig = File.Open(cfgFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							XDocument doc = XDocument.Load(fsConfig);
							XElement element;
							element = doc.Root.TryGetXElementValue("DbConnectionControl");
							m_Translation["DATABASE SETTINGS"] = element.TryGetXElementValue("DATABASESETTINGS").Value;
							m_Translation["DBMSTYPE"] = element.TryGetXElementValue("DBMSTYPE").Value;
							m_Translation["AUTHENTICATION"] = element.TryGetXElementValue("AUTHENTICATION").Value;
							m_Translation["SERVER"] = element.TryGetXElementValue("SERVER").Value;
							m_Translation["DATABASE"] = element.TryGetXElementValue("DATABASE").Value;
							m_Translation["USER"] = element.TryGetXElementValue("USER").Value;
							m_Translation["PASSWORD"] = element.TryGetXElementValue("PASSWORD").Value;
							m_Translation["SQLite"] = element.TryGetXElementValue("SQLITE").Value;
							m_Translation["VistaDB"] = element.TryGetXElementValue("VISTADB").Value;
							m_Translation["SQLServer"] = element.TryGetXElementValue("SQLSERVER").Value;
							m_Translation["Windows"] = element.TryGetXElementValue("WINDOWS").Value;
							m_Translation["RDBMS"] = element.TryGetXElementValue("RDBMS").Value;
							m_Translation["TEST CONNECTION"] = element.TryGetXElementValue("TESTCONNECTION").Value;
							m_Translation["SAVE"] = element.TryGetXElementValue("SAVE").Value;
							m_Translation["CLOSE"] = element.TryGetXElementValue("CLOSE").Value;
							m_Translation[S_OK] = element.TryGetXElementValue(S_OK).Value;
							m_Translation["SQLSERVER_INSTANCES"] = element.TryGetXElementValue("SQLSERVER_INSTANCES").Value;
							m_Translation["DISCOVERING_SQLSERVER_INSTALLATIONS"] = element.TryGetXElementValue("DISCOVERING_SQLSERVER_INSTALLATIONS").Value;
							m_Translation["SELECT_SQLSERVER_INSTANCE"] = element.TryGetXElementValue("SELECT_SQLSERVER_INSTANCE").Value;
							m_Translation["SELECT_DATABASE"] = element.TryGetXElementValue("SELECT_DATABASE").Value;
							m_Translation[S_DATABASE_CONNECTION_SUCCEEDED] = element.TryGetXElementValue(S_DATABASE_CONNECTION_SUCCEEDED).Value;
							m_Translation[E_DATABASE_CONNECTION_FAILED] = element.TryGetXElementValue(E_DATABASE_CONNECTION_FAILED).Value;
							m_Translation[E_AUTHENTICATION_INVALID] = element.TryGetXElementValue(E_AUTHENTICATION_INVALID).Value;
							m_Translation[E_DATABASE_HOST_INVALID] = element.TryGetXElementValue(E_DATABASE_HOST_INVALID).Value;
							m_Translation[E_DATABASE_INVALID] = element.TryGetXElementValue(E_DATABASE_INVALID).Value;
							m_Translation[E_DATABASE_USER_INVALID] = element.TryGetXElementValue(E_DATABASE_USER_INVALID).Value;
							m_Translation[E_DATABASE_PASSWORD_INVALID] = element.TryGetXElementValue(E_DATABASE_PASSWORD_INVALID).Value;
							m_Translation[E_CONFIGURATION_LOAD_FAILED] = element.TryGetXElementValue(E_CONFIGURATION_LOAD_FAILED).Value;
						}
					}
				}
				return m_Translation;
			}
			set { m_Translation = value; }
		}

		public DbConnectionControl()
		{
			InitializeComponent();
		}

		private void DbConnectionControl_Load(object sender, EventArgs e)
		{
			// This checks the field rather than the property, so no file is read at this point. In
			// the else branch, however, Translate goes through the property. If the file exists,
			// the first Translate call therefore fills the table, but the labels keep their
			// designer text for this load.
			if (m_Translation.Count > 0)
			{
				SetTranslatedText();
			}
			else
			{
				cboDBMSType.ClearItems();
				if (_TranslationEnabled)
				{
					cboDBMSType.AddItem(new CListBoxStringItem() { Text = Translate(enDBMSType.SQLite.ToString()), Value = enDBMSType.SQLite.ToString() });
					cboDBMSType.AddItem(new CListBoxStringItem() { Text = Translate(enDBMSType.SQLServer.ToString()), Value = enDBMSType.SQLServer.ToString() });
					cboDBMSType.AddItem(new CListBoxStringItem() { Text = Translate(enDBMSType.VistaDB.ToString()), Value = enDBMSType.VistaDB.ToString() });
				}
				else
				{
					cboDBMSType.AddItem(new CListBoxStringItem() { Text = enDBMSType.SQLite.ToString(), Value = enDBMSType.SQLite.ToString() });
					cboDBMSType.AddItem(new CListBoxStringItem() { Text = enDBMSType.SQLServer.ToString(), Value = enDBMSType.SQLServer.ToString() });
					cboDBMSType.AddItem(new CListBoxStringItem() { Text = Translate(enDBMSType.VistaDB.ToString()), Value = enDBMSType.VistaDB.ToString() });
				}
                // This default selection is replaced by m_DBMSType when SetConnectionProperties
                // runs at the end of Load.
                cboDBMSType._SelectedValue = enDBMSType.SQLServer.ToString();

                cboAuthentication.ClearItems();
				if (_TranslationEnabled)
				{
					cboAuthentication.AddItem(new CListBoxStringItem() { Text = Translate(enAuthenticationType.Windows.ToString()), Value = enAuthenticationType.Windows.ToString() });
					cboAuthentication.AddItem(new CListBoxStringItem() { Text = Translate(enAuthenticationType.Database.ToString()), Value = enAuthenticationType.Database.ToString() });
				}
				else
				{
					cboAuthentication.AddItem(new CListBoxStringItem() { Text = enAuthenticationType.Windows.ToString(), Value = enAuthenticationType.Windows.ToString() });
					cboAuthentication.AddItem(new CListBoxStringItem() { Text = enAuthenticationType.Database.ToString(), Value = enAuthenticationType.Database.ToString() });
				}
				cboAuthentication._SelectedValue = enAuthenticationType.Windows.ToString();
			}

			// Applies the backing defaults (SQLServer, Windows, localhost) or earlier assigned
			// values, then normalizes the server name.
			SetConnectionProperties();
		}

		private void DbConnectionControl_FontChanged(object sender, EventArgs e)
		{
			AdjustLayout();
		}

		private void DbConnectionControl_SizeChanged(object sender, EventArgs e)
		{
			AdjustLayout();
		}

		/// <summary>
		/// Resets row 1 of tblMain, the button row, to its designed 40-pixel height after any font
		/// or size change.
		/// </summary>
		private void AdjustLayout()
		{
			if (tblMain != null && tblMain.RowStyles != null && tblMain.RowStyles.Count > 1)
			{
				tblMain.RowStyles[1].Height = 40;
			}
		}

		/// <summary>
		/// Pushes all six backing values and the three Allow flags into the controls, then
		/// normalizes the server field.
		/// </summary>
		private void SetConnectionProperties()
		{
			if (cboDBMSType != null)
			{
				cboDBMSType._SelectedValue = m_DBMSType;
				cboDBMSType._ReadOnly = !m_AllowChangingDBMSType;
			}

			if (cboAuthentication != null)
			{
				cboAuthentication._SelectedValue = m_AuthenticationType;
				cboAuthentication._ReadOnly = !m_AllowChangingAuthenticationType;
			}

			if (fldDbServer != null)
			{
				fldDbServer._Value = m_DbHost;
				// A disallowed server change makes the field both read-only and non-editable.
				fldDbServer._ReadOnly = !m_AllowChangingDBMSServer;
				fldDbServer._AllowEditing = m_AllowChangingDBMSServer;
			}

			if (fldDatabase != null)
			{
				fldDatabase._Value = m_Database;
			}

			if (fldDbUser != null)
			{
				fldDbUser._Value = m_DbUser;
			}

			if (fldDbPassword != null)
			{
				fldDbPassword._Value = m_DbPassword;
			}

			// A blank server, ".", or "localhost" (compared case-insensitively after trimming)
			// becomes the machine name. For example, " LocalHost " trims to "LocalHost", matches,
			// and is replaced. m_DbHost itself keeps "localhost" until the DbHost getter reads the
			// field again.
			if (String.IsNullOrWhiteSpace(fldDbServer._Value))
			{
				fldDbServer._Value = CUtility.GetMachineName();
			}
			else
			{
				fldDbServer._Value = fldDbServer._Value.Trim();
				if (String.Compare(fldDbServer._Value, ".", true) == 0)
				{
					fldDbServer._Value = CUtility.GetMachineName();
				}
				else if (String.Compare(fldDbServer._Value, "localhost", true) == 0)
				{
					fldDbServer._Value = CUtility.GetMachineName();
				}
			}

			AdjustLayout();
		}

		/// <summary>
		/// Builds settings from the getters, which read the live controls. An unparsable engine
		/// falls back to SQLite and an unparsable authentication mode falls back to Database. The
		/// backing fields are committed only after a successful test.
		/// </summary>
		public bool ValidateConnection()
		{
			bool bConnected = false;
			CDbSettings settings = new CDbSettings();
			settings.DBMSType = (enDBMSType)CTypeHelper.ToEnum(DBMSType, typeof(enDBMSType), enDBMSType.SQLite);
			settings.AuthenticationType = (enAuthenticationType)CTypeHelper.ToEnum(AuthenticationType, typeof(enAuthenticationType), enAuthenticationType.Database);
			settings.DBMSHost = DbHost;
			settings.DbName = Database;
			settings.DbUser = DbUser;
			settings.DbPwd = DbPassword;

			using (CDbClient dbClient = new CDbClient(settings))
			{
				bConnected = dbClient.TestConnection();
				if (bConnected)
				{
					m_DBMSType = settings.DBMSType.ToString();
					m_AuthenticationType = settings.AuthenticationType.ToString();
					m_DbHost = settings.DBMSHost;
					m_Database = settings.DbName;
					m_DbUser = settings.DbUser;
					m_DbPassword = settings.DbPwd;
				}
				else
				{
					// For SQL Server only, the fallback connects to master on the same host with
					// Windows authentication, without the typed credentials, to check whether the
					// database exists.
					if (settings.DBMSType == enDBMSType.SQLServer)
					{
						CDbSettings dbSettings = new CDbSettings();
						dbSettings.DBMSType = enDBMSType.SQLServer;
						dbSettings.DBMSHost = settings.DBMSHost;
						dbSettings.AuthenticationType = enAuthenticationType.Windows;
						dbSettings.DbName = "master";
						using (CDbClient dbClientMaster = new CDbClient(dbSettings))
						{
							if (dbClientMaster.TestConnection())
							{
								try
								{
									// The name is passed as a parameter here. A null query result
									// makes the comparison false, so no creation prompt appears.
									if (dbClientMaster.Query("SELECT * FROM master.dbo.sysdatabases WHERE name = @DbName", new { DbName = settings.DbName })?.Rows.Count == 0)
									{
										if (Msg.Question(String.Format("Database [{0}] does not exist. Do you want to create the database?", settings.DbName)) == DialogResult.Yes)
										{
											try
											{
												// Identifiers cannot be passed as parameters, so the
												// name is bracket-quoted with any ] doubled. For
												// example, a]b becomes [a]]b].
												dbClientMaster.Query(String.Format("Create Database [{0}]", (settings.DbName ?? "").Replace("]", "]]")));
											}
											catch
											{
												// Returning here leaves both using blocks, so both
												// clients are disposed.
												Msg.Err(String.Format("Error creating datbase [{0}]", settings.DbName));
												return false;
											}
											DataTable dbsource = dbClientMaster.Query("SELECT * FROM master.dbo.sysdatabases WHERE name = @DbName", new { DbName = settings.DbName });
											if (dbsource?.Rows.Count > 0)
											{
												// Polls up to 30 times, one second apart, pumping UI
												// messages between attempts so the form keeps
												// repainting. The success message is shown either
												// way, and the final TestConnection call decides the
												// result.
												for (int i = 0; i < 30; i++)
												{
													System.Threading.Thread.Sleep(1000);
													bConnected = dbClient.TestConnection();
													Application.DoEvents();
													if (bConnected)
													{
														break;
													}
												}
												Msg.Info(String.Format("Database [{0}] created successfully. Trying to connect to database.", settings.DbName));
												bConnected = dbClient.TestConnection();
												if (bConnected)
												{
													m_DBMSType = settings.DBMSType.ToString();
													m_AuthenticationType = settings.AuthenticationType.ToString();
													m_DbHost = settings.DBMSHost;
													m_Database = settings.DbName;
													m_DbUser = settings.DbUser;
													m_DbPassword = settings.DbPwd;
												}
											}
										}
									}
								}
								catch
								{
									// Any failure in the existence check or the follow-up queries
									// reports the connection as failed, without a message.
									bConnected = false;
								}
							}
						}
					}
				}
			}

			return bConnected;
		}

		/// <summary>
		/// Uses the same engine and authentication fallbacks as the instance method. It changes no
		/// state and never offers to create a database.
		/// </summary>
		public static bool ValidateConnection(string _DBMSType, string _AuthenticationType, string _DbHost, string _Database, string _DbUser, string _DbPwd)
		{
			bool bConnected = false;
			CDbSettings settings = new CDbSettings();
			settings.DBMSType = (enDBMSType)CTypeHelper.ToEnum(_DBMSType, typeof(enDBMSType), enDBMSType.SQLite);
			settings.AuthenticationType = (enAuthenticationType)CTypeHelper.ToEnum(_AuthenticationType, typeof(enAuthenticationType), enAuthenticationType.Database);
			settings.DBMSHost = _DbHost;
			settings.DbName = _Database;
			settings.DbUser = _DbUser;
			settings.DbPwd = _DbPwd;

			using (CDbClient testClient = new CDbClient(settings))
			{
				bConnected = testClient.TestConnection();
			}

			return bConnected;
		}

		/// <summary>
		/// Reads the controls directly and stops at the first failure, focusing that field. The
		/// order is authentication, server, then database. User and password are required only for
		/// Database authentication on an engine other than SQLite or VistaDB. For example,
		/// SQLServer with Database authentication and an empty password returns
		/// E_DATABASE_PASSWORD_INVALID. The engine itself is not checked.
		/// </summary>
		public string ValidateSettings()
		{
			string strErrorMessage = S_OK;

			if(String.IsNullOrWhiteSpace(cboAuthentication._SelectedValue))
			{
				cboAuthentication.Focus();
				return strErrorMessage = E_AUTHENTICATION_INVALID;
			}

			if (String.IsNullOrWhiteSpace(fldDbServer._Value))
			{
				fldDbServer.Focus();
				return strErrorMessage = E_DATABASE_HOST_INVALID;
			}

			if (String.IsNullOrWhiteSpace(fldDatabase._Value))
			{
				fldDatabase.Focus();
				return strErrorMessage = E_DATABASE_INVALID;
			}

			if (String.Compare(cboAuthentication._SelectedValue, enAuthenticationType.Database.ToString(), true) == 0)
			{
				if (String.Compare(cboDBMSType._SelectedValue, enDBMSType.SQLite.ToString(), true) != 0 &&
					String.Compare(cboDBMSType._SelectedValue, enDBMSType.VistaDB.ToString(), true) != 0)
				{
					if (String.IsNullOrWhiteSpace(fldDbUser._Value))
					{
						fldDbUser.Focus();
						return strErrorMessage = E_DATABASE_USER_INVALID;
					}

					if (String.IsNullOrWhiteSpace(fldDbPassword._Value))
					{
						fldDbPassword.Focus();
						return strErrorMessage = E_DATABASE_PASSWORD_INVALID;
					}
				}
			}

			return strErrorMessage;
		}

		/// <summary>
		/// Does nothing while the table is empty. Otherwise it relabels the fields, rebuilds both
		/// combos, and resets their selections to SQLServer and Windows. On Load,
		/// SetConnectionProperties then reapplies the backing values.
		/// </summary>
		public void SetTranslatedText()
		{
			if (m_Translation.Count > 0)
			{
				cboDBMSType._LabelText = m_Translation["DBMSTYPE"];
				cboAuthentication._LabelText = m_Translation["AUTHENTICATION"];
				fldDbServer._LabelText = m_Translation["SERVER"];
				fldDatabase._LabelText = m_Translation["DATABASE"];
				fldDbUser._LabelText = m_Translation["USER"];
				fldDbPassword._LabelText = m_Translation["PASSWORD"];

				cboDBMSType.ClearItems();
				cboDBMSType.AddItem(new CListBoxStringItem() { Text = m_Translation[enDBMSType.SQLite.ToString()], Value = enDBMSType.SQLite.ToString() });
				cboDBMSType.AddItem(new CListBoxStringItem() { Text = m_Translation[enDBMSType.SQLServer.ToString()], Value = enDBMSType.SQLServer.ToString() });
				cboDBMSType.AddItem(new CListBoxStringItem() { Text = m_Translation[enDBMSType.VistaDB.ToString()], Value = enDBMSType.VistaDB.ToString() });
				cboDBMSType._SelectedValue = enDBMSType.SQLServer.ToString();

				cboAuthentication.ClearItems();
				cboAuthentication.AddItem(new CListBoxStringItem() { Text = m_Translation[enAuthenticationType.Windows.ToString()], Value = enAuthenticationType.Windows.ToString() });
				cboAuthentication.AddItem(new CListBoxStringItem() { Text = m_Translation[enAuthenticationType.Database.ToString()], Value = enAuthenticationType.Database.ToString() });
				cboAuthentication._SelectedValue = enAuthenticationType.Windows.ToString();

				btnTestConnection.Text = m_Translation["TEST CONNECTION"];
			}
		}

		/// <summary>
		/// Handles a change of engine. A blank selection forces Database authentication and
		/// disables the combo. SQLServer re-enables the combo and restores m_AuthenticationType
		/// only when the combo is empty and m_AuthenticationType is set; otherwise it selects
		/// Windows. If the server is blank, it opens the instance browser straight away.
		/// </summary>
		private void cboDBMSType__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
		{
			m_DBMSType = cboDBMSType._SelectedValue;

			if (String.IsNullOrWhiteSpace(m_DBMSType))
			{
				cboAuthentication._SelectedValue = enAuthenticationType.Database.ToString();
				cboAuthentication.Enabled = false;

				return;
			}

			if (String.Compare(m_DBMSType, enDBMSType.SQLServer.ToString(), true) == 0)
			{
				cboAuthentication.Enabled = true;
				fldDatabase._AllowBrowsing = true;
				if (String.IsNullOrWhiteSpace(cboAuthentication._SelectedValue) && !String.IsNullOrWhiteSpace(m_AuthenticationType))
				{
					cboAuthentication._SelectedValue = m_AuthenticationType;
				}
				else
				{
					cboAuthentication._SelectedValue = enAuthenticationType.Windows.ToString();
				}

				if (String.IsNullOrWhiteSpace(fldDbServer._Value))
				{
					fldDbServer__OnBrowseClick(fldDbServer);
				}
			}
			else if (String.Compare(m_DBMSType, enDBMSType.SQLite.ToString(), true) == 0)
			{
				// For SQLite and VistaDB the two assignments leave the combo disabled with Windows
				// selected, and the server is set to the machine name.
				cboAuthentication._SelectedValue = enAuthenticationType.Database.ToString();
				cboAuthentication.Enabled = false;

				cboAuthentication._SelectedValue = enAuthenticationType.Windows.ToString();
				fldDbServer._Value = CUtility.GetMachineName();
				fldDatabase._AllowBrowsing = true;
			}
			else if (String.Compare(m_DBMSType, enDBMSType.VistaDB.ToString(), true) == 0)
			{
				cboAuthentication._SelectedValue = enAuthenticationType.Database.ToString();
				cboAuthentication.Enabled = false;

				cboAuthentication._SelectedValue = enAuthenticationType.Windows.ToString();
				fldDbServer._Value = CUtility.GetMachineName();
				fldDatabase._AllowBrowsing = true;
			}
		}

		/// <summary>
		/// Only Database authentication makes user and password editable. Any other mode clears
		/// both fields, but the backing fields keep their old values until the getters read the
		/// controls.
		/// </summary>
		private void cboAuthentication__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
		{
			m_AuthenticationType = cboAuthentication._SelectedValue;
			if (String.Compare(m_AuthenticationType, enAuthenticationType.Database.ToString(), true) == 0)
			{
				fldDbUser._ReadOnly = false;
				fldDbPassword._ReadOnly = false;
			}
			else
			{
				fldDbUser._ReadOnly = true;
				fldDbPassword._ReadOnly = true;
				fldDbPassword._Value = null;
				fldDbUser._Value = null;
			}
		}

		/// <summary>
		/// Looks in the shared table first, which may load the file. If the key is not found, it
		/// asks CLocale, passing the key itself as the default text.
		/// </summary>
		private string Translate(string _TextID)
		{
			if (!String.IsNullOrEmpty(_TextID) && Translation.ContainsKey(_TextID))
			{
				return Translation[_TextID];
			}
			else
			{
				return CLocale.GetTextByName(_TextID, _TextID);
			}
		}

		/// <summary>
		/// Works only for SQL Server. It clears the cached instances to force a fresh discovery,
		/// then merges the instances of all servers into one case-insensitive list. When an
		/// instance name repeats, the first server seen wins.
		/// </summary>
		public void fldDbServer__OnBrowseClick(BrowseField _Field)
		{
			m_DBMSType = cboDBMSType._SelectedValue;
			if (String.IsNullOrWhiteSpace(m_DBMSType))
			{
				return;
			}
			if (String.Compare(m_DBMSType, enDBMSType.SQLServer.ToString(), true) == 0)
			{
				m_SqlServerInstances = null;
				Dictionary<string, Dictionary<string, List<string>>> instanceInfo = this.SqlServerInstances;
				if (instanceInfo?.Count > 0)
				{
					Dictionary<string, List<string>> instanceList = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);
					foreach (var serverName in instanceInfo.Keys)
					{
						foreach (var instanceName in instanceInfo[serverName].Keys)
						{
							if (!instanceList.ContainsKey(instanceName))
							{
								instanceList.Add(instanceName, instanceInfo[serverName][instanceName]);
							}
						}
					}
					string selectedInstance = "";
					// Preselects the current host. If that is blank, it picks the first entry
					// without a backslash, then falls back to the first entry. For example,
					// ["SRV\\SQLEXPRESS", "SRV"] preselects "SRV".
					string selectedValue = DbHost;
					if (instanceList.Keys.Count > 0)
					{
						var _instanceList = new List<string>(instanceList.Keys);
						if (String.IsNullOrWhiteSpace(selectedValue))
						{
							selectedValue = _instanceList.FirstOrDefault(inst => inst.IndexOf("\\") < 0);
							if (String.IsNullOrWhiteSpace(selectedValue))
							{
								selectedValue = _instanceList[0];
							}
						}
						if (Msg.ShowSelectBox(_instanceList.ToArray(), out selectedInstance, selectedValue, true, false, true, Translate("SELECT_SQLSERVER_INSTANCE"), Translate("SQLSERVER_INSTANCES"), "", null, null) == DialogResult.OK)
						{
							fldDbServer._Value = selectedInstance;
						}
					}
				}

				// Runs whenever a server is set and the database is blank, even if discovery found
				// nothing or the user cancelled the selection.
				if (!String.IsNullOrWhiteSpace(fldDbServer._Value) && String.IsNullOrWhiteSpace(fldDatabase._Value))
				{
					fldDatabase__OnBrowseClick(fldDatabase);
				}
			}
		}

		/// <summary>
		/// For SQL Server, it lists databases only if the current settings connect. The names come
		/// from a progress dialog and are then offered in a selection box, preselecting the current
		/// database or the first name. Every other engine uses a file dialog instead.
		/// </summary>
		public void fldDatabase__OnBrowseClick(BrowseField _Field)
		{
			m_DBMSType = cboDBMSType._SelectedValue;

			if (String.Compare(m_DBMSType, enDBMSType.SQLServer.ToString(), true) == 0)
			{
				using (CDbClient dbClient = new CDbClient(new CDbSettings()
				{
					DBMSType = (enDBMSType)CTypeHelper.ToEnum(DBMSType, typeof(enDBMSType), enDBMSType.SQLite),
					AuthenticationType = (enAuthenticationType)CTypeHelper.ToEnum(AuthenticationType, typeof(enAuthenticationType), enAuthenticationType.Database),
					DBMSHost = DbHost,
					DbName = Database,
					DbUser = DbUser,
					DbPwd = DbPassword,
				}))
				{
					if (dbClient.TestConnection())
					{
						using (DatabasesExplorerProgressBox databasesExplorer = new DatabasesExplorerProgressBox()
						{
							DBMSType = this.DBMSType,
							AuthenticationType = this.AuthenticationType,
							DbHost = this.DbHost,
							Database = this.Database,
							DbUser = this.DbUser,
							DbPassword = this.DbPassword,
						})
						{
							if (databasesExplorer.ShowDialog(FindForm()) == DialogResult.OK)
							{
								string selectedDatabase = "";
								string selectedValue = Database;
								if (String.IsNullOrWhiteSpace(selectedValue) && databasesExplorer.DatabasesList.Count > 0)
								{
									selectedValue = databasesExplorer.DatabasesList[0];
								}
								if (Msg.ShowSelectBox(databasesExplorer.DatabasesList.ToArray(), out selectedDatabase, selectedValue, true, false, true, Translate("SELECT_SQLSERVER_INSTANCE"), Translate("SQLSERVER_INSTANCES"), "", null, null) == DialogResult.OK)
								{
									fldDatabase._Value = selectedDatabase;
								}
							}
						}
					}
				}
			}
			else
			{
				using (OpenFileDialog ofDialog = new OpenFileDialog())
				{
					ofDialog.Multiselect = false;
					ofDialog.RestoreDirectory = false;
					// The file does not need to exist, so a new database file name can be entered.
					ofDialog.CheckFileExists = false;
					ofDialog.CheckPathExists = true;
					if (String.Compare(m_DBMSType, enDBMSType.VistaDB.ToString(), true) == 0)
					{
						ofDialog.Filter = "VistaDB Database (*.vdb5)|*.vdb5;";
					}
					else
					{
						ofDialog.Filter = "SQLite Database (*.sqlite3)|*.sqlite3;";
					}
					if (!String.IsNullOrWhiteSpace(fldDatabase._Value))
					{
						// A malformed path in the field makes Path.GetDirectoryName throw. That is
						// ignored and the dialog opens without a starting location.
						try
						{
							if (Directory.Exists(Path.GetDirectoryName(fldDatabase._Value)))
							{
								ofDialog.InitialDirectory = Path.GetDirectoryName(fldDatabase._Value);
								ofDialog.FileName = Path.GetFileName(fldDatabase._Value);
							}
						}
						catch
						{
							// Do nothing
						}
					}
					if (ofDialog.ShowDialog(FindForm()) == DialogResult.OK)
					{
						fldDatabase._Value = ofDialog.FileName;
					}
				}
			}
		}

		/// <summary>
		/// A validation code or a failed connection is shown as an error and stops the handler.
		/// When translation is enabled, the code is passed through Translate first. A successful
		/// ValidateConnection has already stored the settings in the backing fields.
		/// </summary>
		private void btnTestConnection_Click(object sender, EventArgs e)
		{
			string strValidationResult = ValidateSettings();
			if (String.Compare(strValidationResult, S_OK, true) != 0)
			{
				if (_TranslationEnabled)
				{
					Msg.Err(Translate(strValidationResult));
				}
				else
				{
					Msg.Err(strValidationResult);
				}
				return;
			}

			if (!ValidateConnection())
			{
				if (_TranslationEnabled)
				{
					Msg.Err(Translate(E_DATABASE_CONNECTION_FAILED));
				}
				else
				{
					Msg.Err(E_DATABASE_CONNECTION_FAILED);
				}
				return;
			}
			
			if (_TranslationEnabled)
			{
				Msg.Info(Translate(S_DATABASE_CONNECTION_SUCCEEDED));
			}
			else
			{
				Msg.Info(S_DATABASE_CONNECTION_SUCCEEDED);
			}
		}

		/// <summary>
		/// Releases the designer component container before the base control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Row 0 of tblMain holds the fields panel (250 px), row 1 holds the
		/// button (40 px), and row 2 takes the rest. Docked-top controls that are added earlier end
		/// up lower on screen, so fldDbPassword, added first, sits at the bottom and cboDBMSType,
		/// added last, sits at the top. The designer server value "." is replaced on Load by the
		/// normalized backing host.
		/// </summary>
		private void InitializeComponent()
		{
			this.tblMain = new TableLayoutPanelEx();
			this.pnlMain = new PanelEx();
			this.fldDbPassword = new PasswordField();
			this.separator5 = new Separator();
			this.fldDbUser = new TextBoxField();
			this.separator4 = new Separator();
			this.fldDatabase = new BrowseField();
			this.separator3 = new Separator();
			this.fldDbServer = new BrowseField();
			this.separator2 = new Separator();
			this.cboAuthentication = new ComboBoxStringValueField();
			this.separator1 = new Separator();
			this.cboDBMSType = new ComboBoxStringValueField();
			this.tblButton = new TableLayoutPanelEx();
			this.btnTestConnection = new ButtonEx();
			this.tblMain.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.tblButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblMain.Controls.Add(this.pnlMain, 0, 0);
			this.tblMain.Controls.Add(this.tblButton, 0, 1);
			this.tblMain.Dock = DockStyle.Fill;
			this.tblMain.Location = new Point(0, 0);
			this.tblMain.Margin = new Padding(0);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 3;
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 250F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
			this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblMain.Size = new Size(291, 293);
			this.tblMain.TabIndex = 1;
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.fldDbPassword);
			this.pnlMain.Controls.Add(this.separator5);
			this.pnlMain.Controls.Add(this.fldDbUser);
			this.pnlMain.Controls.Add(this.separator4);
			this.pnlMain.Controls.Add(this.fldDatabase);
			this.pnlMain.Controls.Add(this.separator3);
			this.pnlMain.Controls.Add(this.fldDbServer);
			this.pnlMain.Controls.Add(this.separator2);
			this.pnlMain.Controls.Add(this.cboAuthentication);
			this.pnlMain.Controls.Add(this.separator1);
			this.pnlMain.Controls.Add(this.cboDBMSType);
			this.pnlMain.Dock = DockStyle.Fill;
			this.pnlMain.Location = new Point(0, 0);
			this.pnlMain.Margin = new Padding(0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new Size(291, 250);
			this.pnlMain.TabIndex = 0;
			// 
			// fldDbPassword
			// 
			this.fldDbPassword._AllowedCahracters = "";
			this.fldDbPassword._LabelText = "PASSWORD";
			this.fldDbPassword._Mandatory = true;
			this.fldDbPassword._NotAllowedCahracters = "";
			this.fldDbPassword._ReadOnly = false;
			this.fldDbPassword._Value = "";
			this.fldDbPassword._ValueForeColor = SystemColors.ControlText;
			this.fldDbPassword._ValueMaxLength = 100;
			this.fldDbPassword._ValueMinLength = 1;
			this.fldDbPassword._ValueType = enTextBoxContentType.Password;
			this.fldDbPassword.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldDbPassword.Dock = DockStyle.Top;
			this.fldDbPassword.IsInputTranslateable = true;
			this.fldDbPassword.Location = new Point(6, 203);
			this.fldDbPassword.Margin = new Padding(0);
			this.fldDbPassword.Name = "fldDbPassword";
			this.fldDbPassword.Size = new Size(279, 35);
			this.fldDbPassword.TabIndex = 6;
			// 
			// separator5
			// 
			this.separator5._BorderStyle3D = true;
			this.separator5._LineColor = SystemColors.ControlDark;
			this.separator5._SeparatorHeight = 5;
			this.separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator5.Dock = DockStyle.Top;
			this.separator5.Enabled = false;
			this.separator5.Location = new Point(6, 199);
			this.separator5.Margin = new Padding(0);
			this.separator5.Name = "separator5";
			this.separator5.Padding = new Padding(0, 1, 0, 1);
			this.separator5.Size = new Size(279, 4);
			this.separator5.TabIndex = 9;
			this.separator5.TabStop = false;
			// 
			// fldDbUser
			// 
			this.fldDbUser._AllowedCahracters = "";
			this.fldDbUser._BorderBottom = false;
			this.fldDbUser._LabelText = "USER";
			this.fldDbUser._Mandatory = true;
			this.fldDbUser._NotAllowedCahracters = "";
			this.fldDbUser._ReadOnly = false;
			this.fldDbUser._Value = "";
			this.fldDbUser._ValueForeColor = SystemColors.ControlText;
			this.fldDbUser._ValueMaxLength = 100;
			this.fldDbUser._ValueMinLength = 1;
			this.fldDbUser._ValueType = enTextBoxContentType.Text;
			this.fldDbUser.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldDbUser.Dock = DockStyle.Top;
			this.fldDbUser.IsInputTranslateable = true;
			this.fldDbUser.Location = new Point(6, 164);
			this.fldDbUser.Margin = new Padding(0);
			this.fldDbUser.Name = "fldDbUser";
			this.fldDbUser.Size = new Size(279, 35);
			this.fldDbUser.TabIndex = 4;
			// 
			// separator4
			// 
			this.separator4._BorderStyle3D = true;
			this.separator4._LineColor = SystemColors.ControlDark;
			this.separator4._SeparatorHeight = 5;
			this.separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator4.Dock = DockStyle.Top;
			this.separator4.Enabled = false;
			this.separator4.Location = new Point(6, 160);
			this.separator4.Margin = new Padding(0);
			this.separator4.Name = "separator4";
			this.separator4.Padding = new Padding(0, 1, 0, 1);
			this.separator4.Size = new Size(279, 4);
			this.separator4.TabIndex = 8;
			this.separator4.TabStop = false;
			// 
			// fldDatabase
			// 
			this.fldDatabase._AllowBrowsing = false;
			this.fldDatabase._LabelText = "DATABASE";
			this.fldDatabase._Mandatory = true;
			this.fldDatabase._ReadOnly = false;
			this.fldDatabase._Value = "";
			this.fldDatabase._ValueForeColor = SystemColors.ControlText;
			this.fldDatabase._ValueId = null;
			this.fldDatabase.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldDatabase.Dock = DockStyle.Top;
			this.fldDatabase.Location = new Point(6, 125);
			this.fldDatabase.Margin = new Padding(0);
			this.fldDatabase.Name = "fldDatabase";
			this.fldDatabase.Size = new Size(279, 35);
			this.fldDatabase.TabIndex = 2;
			this.fldDatabase._OnBrowseClick += new BrowseField.BrowseClickHandler(this.fldDatabase__OnBrowseClick);
			// 
			// separator3
			// 
			this.separator3._BorderStyle3D = true;
			this.separator3._LineColor = SystemColors.ControlDark;
			this.separator3._SeparatorHeight = 5;
			this.separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator3.Dock = DockStyle.Top;
			this.separator3.Enabled = false;
			this.separator3.Location = new Point(6, 121);
			this.separator3.Margin = new Padding(0);
			this.separator3.Name = "separator3";
			this.separator3.Padding = new Padding(0, 1, 0, 1);
			this.separator3.Size = new Size(279, 4);
			this.separator3.TabIndex = 5;
			this.separator3.TabStop = false;
			// 
			// fldDbServer
			// 
			this.fldDbServer._AllowBrowsing = false;
			this.fldDbServer._AllowEditing = false;
			this.fldDbServer._LabelText = "SERVER";
			this.fldDbServer._Mandatory = true;
			this.fldDbServer._ReadOnly = false;
			this.fldDbServer._Value = ".";
			this.fldDbServer._ValueForeColor = SystemColors.ControlText;
			this.fldDbServer._ValueId = null;
			this.fldDbServer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.fldDbServer.Dock = DockStyle.Top;
			this.fldDbServer.Location = new Point(6, 86);
			this.fldDbServer.Margin = new Padding(0);
			this.fldDbServer.Name = "fldDbServer";
			this.fldDbServer.Size = new Size(279, 35);
			this.fldDbServer.TabIndex = 0;
			this.fldDbServer._OnBrowseClick += new BrowseField.BrowseClickHandler(this.fldDbServer__OnBrowseClick);
			// 
			// separator2
			// 
			this.separator2._BorderStyle3D = true;
			this.separator2._LineColor = SystemColors.ControlDark;
			this.separator2._SeparatorHeight = 5;
			this.separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator2.Dock = DockStyle.Top;
			this.separator2.Enabled = false;
			this.separator2.Location = new Point(6, 82);
			this.separator2.Margin = new Padding(0);
			this.separator2.Name = "separator2";
			this.separator2.Padding = new Padding(0, 1, 0, 1);
			this.separator2.Size = new Size(279, 4);
			this.separator2.TabIndex = 3;
			this.separator2.TabStop = false;
			// 
			// cboAuthentication
			// 
			this.cboAuthentication._AllowNewValues = false;
			this.cboAuthentication._LabelText = "AUTHENTICATION";
			this.cboAuthentication._Mandatory = false;
			this.cboAuthentication._ReadOnly = false;
			this.cboAuthentication._SelectedIndex = -1;
			this.cboAuthentication._SelectedText = "";
			this.cboAuthentication._SelectedValue = "";
			this.cboAuthentication._Sorted = true;
			this.cboAuthentication._ValueMaxLength = 100;
			this.cboAuthentication.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.cboAuthentication.Dock = DockStyle.Top;
			this.cboAuthentication.Location = new Point(6, 46);
			this.cboAuthentication.Margin = new Padding(0);
			this.cboAuthentication.Name = "cboAuthentication";
			this.cboAuthentication.Size = new Size(279, 36);
			this.cboAuthentication.TabIndex = 7;
			this.cboAuthentication._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(this.cboAuthentication__OnSelectedItemChanged);
			// 
			// separator1
			// 
			this.separator1._BorderStyle3D = true;
			this.separator1._LineColor = SystemColors.ControlDark;
			this.separator1._SeparatorHeight = 5;
			this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.separator1.Dock = DockStyle.Top;
			this.separator1.Enabled = false;
			this.separator1.Location = new Point(6, 42);
			this.separator1.Margin = new Padding(0);
			this.separator1.Name = "separator1";
			this.separator1.Padding = new Padding(0, 1, 0, 1);
			this.separator1.Size = new Size(279, 4);
			this.separator1.TabIndex = 1;
			this.separator1.TabStop = false;
			// 
			// cboDBMSType
			// 
			this.cboDBMSType._AllowNewValues = false;
			this.cboDBMSType._LabelText = "DBMSTYPE";
			this.cboDBMSType._Mandatory = true;
			this.cboDBMSType._ReadOnly = false;
			this.cboDBMSType._SelectedIndex = -1;
			this.cboDBMSType._SelectedText = "";
			this.cboDBMSType._SelectedValue = "";
			this.cboDBMSType._Sorted = false;
			this.cboDBMSType._ValueMaxLength = 100;
			this.cboDBMSType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.cboDBMSType.Dock = DockStyle.Top;
			this.cboDBMSType.Location = new Point(6, 6);
			this.cboDBMSType.Margin = new Padding(0);
			this.cboDBMSType.Name = "cboDBMSType";
			this.cboDBMSType.Size = new Size(279, 36);
			this.cboDBMSType.TabIndex = 10;
			this.cboDBMSType._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(this.cboDBMSType__OnSelectedItemChanged);
			// 
			// tblButton
			// 
			this.tblButton.ColumnCount = 3;
			this.tblButton.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tblButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
			this.tblButton.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.tblButton.Controls.Add(this.btnTestConnection, 1, 0);
			this.tblButton.Dock = DockStyle.Fill;
			this.tblButton.Location = new Point(0, 250);
			this.tblButton.Margin = new Padding(0);
			this.tblButton.Name = "tblButton";
			this.tblButton.RowCount = 1;
			this.tblButton.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tblButton.Size = new Size(291, 40);
			this.tblButton.TabIndex = 1;
			// 
			// btnTestConnection
			// 
			this.btnTestConnection.BackColor = Color.Transparent;
			this.btnTestConnection.DisplayText = "";
			this.btnTestConnection.Dock = DockStyle.Fill;
			this.btnTestConnection.Font = new Font("Tahoma", 9.5F);
			this.btnTestConnection.Location = new Point(84, 3);
			this.btnTestConnection.Name = "btnTestConnection";
			this.btnTestConnection.Size = new Size(194, 34);
			this.btnTestConnection.TabIndex = 0;
			this.btnTestConnection.Text = "TEST CONNECTION";
			this.btnTestConnection.UseVisualStyleBackColor = false;
			this.btnTestConnection.Click += new EventHandler(this.btnTestConnection_Click);
			// 
			// DbConnectionControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tblMain);
			this.Margin = new Padding(0);
			this.Name = "DbConnectionControl";
			this.Size = new Size(291, 293);
			this.Load += new EventHandler(this.DbConnectionControl_Load);
			this.FontChanged += new EventHandler(this.DbConnectionControl_FontChanged);
			this.SizeChanged += new EventHandler(this.DbConnectionControl_SizeChanged);
			this.tblMain.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.tblButton.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

/*
 * Holds connection settings: DBMS type (default SQL Server), host (default "."), database name,
 * authentication type (default Database), user, password and a string dictionary of extra
 * properties. CDbFactory reads DBMSType to choose a client. Disposal nulls every string and
 * empties the dictionary under the shared lock before the base disposal runs.
 */
using System.Diagnostics;
using System.Collections.Generic;


namespace ElteRio.DbClient
{
	public class CDbSettings : CDisposable
	{
		#region Field
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private enDBMSType m_DBMSType = enDBMSType.SQLServer;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private string m_DBMSHost = ".";
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private string m_DbName = "";
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private enAuthenticationType m_AuthenticationType = enAuthenticationType.Database;
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private Dictionary<string, string> m_Properites = new Dictionary<string, string>();
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private string m_DbUser = "";
		[DebuggerBrowsable( DebuggerBrowsableState.Never )]
		private string m_DBPwd = "";
		private bool m_Disposed;
		#endregion


		#region Property
		public enDBMSType DBMSType { get { return m_DBMSType; } set { m_DBMSType = value; } }
		public string DBMSHost { get { return m_DBMSHost; } set { m_DBMSHost = value; } }
		public string DbName { get { return m_DbName; } set { m_DbName = value; } }
		public enAuthenticationType AuthenticationType { get { return m_AuthenticationType; } set { m_AuthenticationType = value; } }
		public string DbUser { get { return m_DbUser; } set { m_DbUser = value; } }
		/// <summary>
		/// The password is returned as stored and is not included in ToString.
		/// </summary>
		public string DbPwd { get { return m_DBPwd; } set { m_DBPwd = value; } }
		public Dictionary<string, string> Properites { get { return m_Properites; } set { m_Properites = value; } }
		#endregion


		#region Constructor
		public CDbSettings() { }
		#endregion


		#region Destructor
		protected override void Dispose( bool disposing )
		{
			if( m_Disposed == false )
			{
				if( disposing )
				{
					lock( SyncLocker )
					{
						if( m_Disposed == false )
						{
							if( disposing )
							{
								m_DBMSHost = null;
								m_DbName = null;
								m_DbUser = null;
								m_DBPwd = null;
								// Clear runs before the reference is dropped, so a caller still
								// holding the same dictionary sees it emptied. The null check
								// covers a null passed to the setter.
								if( m_Properites != null ) m_Properites.Clear();
								m_Properites = null;
							}
						}
						m_Disposed = true;
					}
				}
			}

			base.Dispose( disposing );
		}
		#endregion


		#region Method
		public override string ToString()
		{
			// Leaves out the password, authentication type and properties. With defaults it gives
			// "DbType = SQLServer, DbHost = ., DbName = , DBUser = ", and after disposal the
			// nulled strings print as empty.
			return "DbType = " + m_DBMSType.ToString()
				+ ", DbHost = " + m_DBMSHost
				+ ", DbName = " + m_DbName
				+ ", DBUser = " + m_DbUser;
		}
		#endregion
	}
}

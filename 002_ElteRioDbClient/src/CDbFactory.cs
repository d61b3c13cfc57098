/*
 * Maps the settings' DBMSType to a concrete IDbClient and returns null when no settings are given.
 */
using System;


namespace ElteRio.DbClient
{
	internal static class CDbFactory
	{
		#region Method
		internal static IDbClient GetDbClient( CDbSettings _DbSettings )
		{
			IDbClient vReturn = null;

			if( _DbSettings != null )
			{
				switch( _DbSettings.DBMSType )
				{
					// Oracle, MySQL and DB2 leave the result null.
					case enDBMSType.Oracle:
					case enDBMSType.MySQL:
					case enDBMSType.DB2:
						break;
					case enDBMSType.SQLServer:
					// Any unlisted value, such as an integer cast to enDBMSType that matches no
					// member, also gets a SQL Server client.
					default:
						vReturn = new CSQLServer( _DbSettings );
						break;
					case enDBMSType.SQLite:
						vReturn = new CSQLite( _DbSettings );
						break;
					case enDBMSType.VistaDB:
						vReturn = new CVistaDB( _DbSettings );
						break;
					case enDBMSType.Memory:
						// The in-memory client is built without the settings.
						vReturn = new CMemSQLite();
						break;
				}
			}

			return vReturn;
		}
		#endregion
	}
}

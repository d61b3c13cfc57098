/*
 * Builds an unopened ADO.NET connection for SQL Server, SQLite or VistaDB, picking the provider by
 * a case-insensitive match of the DBMS type string against enum names. The caller gets it as the
 * DbConnection base type and must open and dispose it. A blank or unmatched type yields null.
 */
using System;
using System.Data.Common;
using ElteRio.DbClient;

namespace ElteRio.LinkedPOS.ExpressToProMigration
{
    public class CDbConnectionFactory
    {
        public static DbConnection GetConnection(string _DBMSType, string _DbServer, string _AuthType
            , string _DbName, string _DbUser, string _Password)
        {
            DbConnection conn = null;
            if (!string.IsNullOrWhiteSpace(_DBMSType))
            {
                if (string.Compare(_DBMSType, enDBMSType.SQLServer.ToString(), true) == 0)
                {
                    // Any other auth type, null included, uses SQL login with the given user and
                    // password.
                    if (string.Compare(_AuthType, enAuthenticationType.Windows.ToString(), true) == 0)
                    {
                        // Integrated security takes the Windows identity of the running process,
                        // so user and password are ignored here.
                        conn = new System.Data.SqlClient.SqlConnection(string.Format("Server={0};Database={1};Persist Security Info=True; Integrated Security=SSPI;",
                                                                        _DbServer, _DbName));
                    }
                    else
                    {
                        conn = new System.Data.SqlClient.SqlConnection(string.Format("Server={0};Database={1};UID={2};Pwd={3};",
                                                                        _DbServer, _DbName, _DbUser, _Password));
                    }
                }
                else if (string.Compare(_DBMSType, enDBMSType.SQLite.ToString(), true) == 0)
                {
                    // For SQLite the database name is the file path, and server, auth type and
                    // user are unused; a whitespace-only password counts as none, so no Password
                    // key is added.
                    if (!string.IsNullOrWhiteSpace(_Password))
                    {
                        conn = new System.Data.SQLite.SQLiteConnection(
                             string.Format("Data Source={0};Version=3;Password={1}", _DbName, _Password));
                    }
                    else
                    {
                        conn = new System.Data.SQLite.SQLiteConnection(
                             string.Format("Data Source={0};Version=3;", _DbName));
                    }
                }
                else if (string.Compare(_DBMSType, enDBMSType.VistaDB.ToString(), true) == 0)
                {
                    if (!string.IsNullOrWhiteSpace(_Password))
                    {
                        // Opens shared read-write with pooling between 10 and 30 connections; the
                        // password rule matches SQLite's.
                        conn = new VistaDB.Provider.VistaDBConnection(
                            string.Format("Data Source={0};Open Mode=NonExclusiveReadWrite;Pooling=True;Min Pool Size=10;Max Pool Size=30;Password={1};",
                                           _DbName, _Password
                                          ));
                    }
                    else
                    {
                        conn = new VistaDB.Provider.VistaDBConnection(
                        string.Format("Data Source={0};Open Mode=NonExclusiveReadWrite;Pooling=True;Min Pool Size=10;Max Pool Size=30;", _DbName));
                    }
                }
            }
            // Still null when no provider branch matched.
            return conn;
        }
    }
}

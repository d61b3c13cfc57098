/*
 * Finds a SQL Server database this application can use and returns how to connect to it.
 * CSqlServerInstancesExplorer supplies instances split into a local group and a remote group, and
 * each instance maps to the names of its databases. ExploreSqlServerDatabse walks every instance
 * and database in that order. For each database it first tries Windows authentication and then SQL
 * Server authentication. CheckSqlServerDb builds settings through CreateDbSettings, tests the
 * connection and accepts the database on a version match or a name match. The first database
 * accepted is returned as a string dictionary, and null means nothing was accepted.
 */
using ElteRio.DbClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ElteRio.LinkedPOS.DbContext
{
    public class CDbConnectionExplorer
    {
        /// <summary>
        /// 探查本机，或指定用户连接上的 MS SQL Server实例，并判断是否可以连接到应用的数据库。
        /// </summary>
        /// <param name="_AppVersion">应用程序的版本.(App_Version)</param>
        /// <param name="_DbVersion">数据库的版本.(DB_Version) </param>
        /// <param name="_DbNameExact">数据库名称。如果不为空，则优先使用此名称判断数据库是否可用</param>
        /// <param name="_DbNameLike">数据库名称样式或关键字。</param>
        /// <param name="_DbUser">数据库登录用户。如果为空，则使用Windows登录方式</param>
        /// <param name="_DbPwd">数据库登录密码。</param>
        /// <returns>
        /// 应用数据库的连接方式
        /// DBMSType：数据库类型（MsSqlServer）、
        /// Authentication：连接方式（Windows 或 Sql）、
        /// 如果使用 Windows 连接方式，以下为空：
        ///   DbUser：（为空）、
        ///   DbPwd：（为空）、
        /// 如果使用 Sql 连接方式，以下不为空：
        ///   DbUser：登录用户、
        ///   DbPwd：登录密码、
        /// DBMSHost：SQL Server数据服务器、
        /// DbName：应用数据库名称
        /// </returns>
        public static Dictionary<string, string> ExploreSqlServerDatabse(string _AppVersion, string _DbVersion, string _DbNameExact, string _DbNameLike, string _DbUser, string _DbPwd)
        {
            // The same variable is reused for every attempt; it only matters when non-null, at
            // which point the method returns at once.
            CDbSettings vDbSettings = null;
            // The result is keyed by the literal group names "SQLSERVER_INSTANCES_LOCAL" and
            // "SQLSERVER_INSTANCES_REMOTE", so those strings must match what the explorer
            // produces.
            Dictionary<string, Dictionary<string, List<string>>> vInstances = CSqlServerInstancesExplorer.ExploreSqlServerInstances(_DbUser, _DbPwd, true);

            // Local instances are searched completely before any remote one, so a usable local
            // database always wins over a remote one. The key check keeps a missing group from
            // throwing.
            if (vInstances.ContainsKey("SQLSERVER_INSTANCES_LOCAL") && vInstances["SQLSERVER_INSTANCES_LOCAL"].Count > 0)
            {
                foreach (string vInstance in vInstances["SQLSERVER_INSTANCES_LOCAL"].Keys)
                {
                    // Every database is tried with both authentication types before the loop moves
                    // to the next database. With two databases A and B, the order is A-Windows,
                    // A-SQL, B-Windows, B-SQL.
                    foreach (string vDbName in vInstances["SQLSERVER_INSTANCES_LOCAL"][vInstance])
                    {
                        // 先《Windows身份验证连接方式》检查是否存在目标数据库
                        vDbSettings = CheckSqlServerDb(_AppVersion, _DbVersion, _DbNameExact, _DbNameLike, enAuthenticationType.Windows, vInstance, vDbName, _DbUser, _DbPwd);
                        if (vDbSettings != null)
                        {
                            // The dictionary uses a case-insensitive comparer, so callers can read
                            // "dbname" or "DbName" alike. DBMSType and Authentication hold the
                            // enum names from ToString.
                            return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
                            {
                                { "DBMSType", vDbSettings.DBMSType.ToString() },
                                { "Authentication", vDbSettings.AuthenticationType.ToString() },
                                { "DBMSHost", vDbSettings.DBMSHost },
                                { "DbName",  vDbSettings.DbName},
                                { "DbUser",  vDbSettings.DbUser},
                                { "DbPwd",  vDbSettings.DbPwd}
                            };
                        }

                        // 再以《SQL Server身份验证》检查是否存在目标数据库
                        vDbSettings = CheckSqlServerDb(_AppVersion, _DbVersion, _DbNameExact, _DbNameLike, enAuthenticationType.Database, vInstance, vDbName, _DbUser, _DbPwd);
                        // The SQL Server attempt passes the same caller credentials; only the
                        // authentication type differs from the attempt above.
                        if (vDbSettings != null)
                        {
                            return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
                            {
                                { "DBMSType", vDbSettings.DBMSType.ToString() },
                                { "Authentication", vDbSettings.AuthenticationType.ToString() },
                                { "DBMSHost", vDbSettings.DBMSHost },
                                { "DbName",  vDbSettings.DbName},
                                { "DbUser",  vDbSettings.DbUser},
                                { "DbPwd",  vDbSettings.DbPwd}
                            };
                        }
                    }
                }
            }

            // The remote group goes through the same Windows-then-SQL sequence and is reached only
            // when no local database was accepted.
            if (vInstances.ContainsKey("SQLSERVER_INSTANCES_REMOTE") && vInstances["SQLSERVER_INSTANCES_REMOTE"].Count > 0)
            {
                foreach (string vInstance in vInstances["SQLSERVER_INSTANCES_REMOTE"].Keys)
                {
                    foreach (string vDbName in vInstances["SQLSERVER_INSTANCES_REMOTE"][vInstance])
                    {
                        // 先《Windows身份验证连接方式》检查是否存在目标数据库
                        vDbSettings = CheckSqlServerDb(_AppVersion, _DbVersion, _DbNameExact, _DbNameLike, enAuthenticationType.Windows, vInstance, vDbName, _DbUser, _DbPwd);
                        if (vDbSettings != null)
                        {
                            return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
                            {
                                { "DBMSType", vDbSettings.DBMSType.ToString() },
                                { "Authentication", vDbSettings.AuthenticationType.ToString() },
                                { "DBMSHost", vDbSettings.DBMSHost },
                                { "DbName",  vDbSettings.DbName},
                                { "DbUser",  vDbSettings.DbUser},
                                { "DbPwd",  vDbSettings.DbPwd}
                            };
                        }

                        // 再以《SQL Server身份验证》检查是否存在目标数据库
                        vDbSettings = CheckSqlServerDb(_AppVersion, _DbVersion, _DbNameExact, _DbNameLike, enAuthenticationType.Database, vInstance, vDbName, _DbUser, _DbPwd);
                        if (vDbSettings != null)
                        {
                            return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
                            {
                                { "DBMSType", vDbSettings.DBMSType.ToString() },
                                { "Authentication", vDbSettings.AuthenticationType.ToString() },
                                { "DBMSHost", vDbSettings.DBMSHost },
                                { "DbName",  vDbSettings.DbName},
                                { "DbUser",  vDbSettings.DbUser},
                                { "DbPwd",  vDbSettings.DbPwd}
                            };
                        }
                    }
                }
            }

            // Reached when neither group yields an accepted database, including when the explorer
            // found no instances at all.
            return null;
        }

        /// <summary>
        /// 数据可用条件：
        ///   1. 数据库版本号 或 应用程序版本号 一致（优先）
        ///   2. 数据库名称：《精确、或模糊》 匹配要求
        /// </summary>
        /// <param name="_AppVersion">应用程序的版本.(App_Version)</param>
        /// <param name="_DbVersion">数据库的版本.(DB_Version) </param>
        /// <param name="_DbNameExact">数据库名称。如果不为空，则优先使用此名称判断数据库是否可用</param>
        /// <param name="_DbNameLike">数据库名称样式或关键字。</param>
        /// <param name="_AuthenticationType">连接方式（Windows 或 Sql）</param>
        /// <param name="_SqlServerInstance">SQL Server数据库实例名</param>
        /// <param name="_DbName">数据库名称</param>
        /// <param name="_DbUser">数据库登录用户。如果为空，则使用Windows登录方式</param>
        /// <param name="_DbPwd">数据库登录密码。</param>
        private static CDbSettings CheckSqlServerDb(string _AppVersion, string _DbVersion, string _DbNameExact, string _DbNameLike,enAuthenticationType _AuthenticationType, string _SqlServerInstance, string _DbName, string _DbUser = "", string _DbPwd = "")
        {
            // One settings object is built per attempt. On success it is returned to the caller
            // as-is.
            CDbSettings vDbSettings = CreateDbSettings(enDBMSType.SQLServer, _AuthenticationType, _SqlServerInstance, _DbName, _DbUser, _DbPwd);

            // The using block disposes the client on every path, including the early returns
            // inside it.
            using (CDbClient vDbClient = new CDbClient(vDbSettings))
            {
                // If the connection fails, the database is rejected outright and the name rules
                // below are never checked.
                if (vDbClient.TestConnection())
                {
                    // 先判断版本
                    if (vDbClient.QueryFirstOrDefault<int>("SELECT COUNT(0) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='DbVersion'") > 0)
                    {
                        // Only the first returned row of DbVersion is compared.
                        DataTable vDbVersion = vDbClient.Query("SELECT TOP 1 * FROM DbVersion");
                        // If Query returns null, the lifted comparison null > 0 is false, so the
                        // version check is skipped rather than throwing.
                        if (vDbVersion?.Rows.Count > 0)
                        {
                            // Each version rule applies only when its argument is non-blank and
                            // its column exists, so a missing column cannot throw. AppVersion is
                            // tried before DatabaseVersion, and the comparison is case-sensitive.
                            // A version mismatch does not reject the database; control falls
                            // through to the name rules.
                            if (!string.IsNullOrWhiteSpace(_AppVersion) && vDbVersion.Columns.Contains("AppVersion") && string.Compare(Convert.ToString(vDbVersion.Rows[0]["AppVersion"]), _AppVersion) == 0)
                            {
                                // 版本一致
                                return vDbSettings;
                            }
                            else if (!string.IsNullOrWhiteSpace(_DbVersion) && vDbVersion.Columns.Contains("DatabaseVersion") && string.Compare(Convert.ToString(vDbVersion.Rows[0]["DatabaseVersion"]), _DbVersion) == 0)
                            {
                                // 版本一致
                                return vDbSettings;
                            }
                        }
                    }

                    // 然后再以数据库名称判断
                    if (!string.IsNullOrWhiteSpace(_DbNameExact) && string.Compare(_DbNameExact, _DbName, true) == 0)
                    {
                        // 精确匹配
                        return vDbSettings;
                    }
                    else if (!string.IsNullOrWhiteSpace(_DbNameLike) && _DbName.IndexOf(_DbNameLike, StringComparison.InvariantCultureIgnoreCase) >= 0)
                    {
                        // 模糊匹配
                        return vDbSettings;
                    }
                }
            }

            // Reached when the connection failed or when neither the version rules nor the name
            // rules accepted this database.
            return null;
        }

        /// <summary>
        /// The first parameter is simply the DBMS type stored into the settings. All six values are
        /// copied over without validation.
        /// </summary>
        private static CDbSettings CreateDbSettings(enDBMSType _SQLServer, enAuthenticationType _AuthenticationType, string _SqlServerInstance, string _DbName, string _DbUser = "", string _DbPwd = "")
        {
            CDbSettings vDbSettings = new CDbSettings();
            vDbSettings.DBMSType = _SQLServer;
            vDbSettings.AuthenticationType = _AuthenticationType;
            vDbSettings.DBMSHost = _SqlServerInstance;
            vDbSettings.DbName = _DbName;

            // The credentials are stored whatever the authentication type is, and they default to
            // empty strings when omitted.
            vDbSettings.DbUser = _DbUser;
            vDbSettings.DbPwd = _DbPwd;

            return vDbSettings;
        }
    }
}

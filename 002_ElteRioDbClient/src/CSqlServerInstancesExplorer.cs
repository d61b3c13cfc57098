/*
 * Finds SQL Server instances on this machine by reading the 64-bit and 32-bit registry views, and
 * on the network through SqlDataSourceEnumerator. It sorts each one into a local or remote bucket
 * keyed by "server" or "server\instance". When asked, it then connects to each instance's master
 * database and fills that entry's list with user database names. Local instances use Windows
 * authentication, and remote ones use the supplied user name and password. The helpers supply the
 * machine's name and IPv4 address for the local check and build the connection settings.
 */
namespace ElteRio.DbClient
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Sql;
    using System.Net;
    using System.Net.Sockets;
    using Microsoft.Win32;

    public static class CSqlServerInstancesExplorer
    {
        /// <summary>
        /// The default instance is addressed by the machine or server name alone, without a
        /// backslash suffix.
        /// </summary>
        public const string SQLSERVER_DEFAULT_INSTANCE_NAME = "MSSQLSERVER";

        /// <summary>
        /// These two values are the only keys of the outer dictionary returned by
        /// ExploreSqlServerInstances.
        /// </summary>
        public const string SQLSERVER_INSTANCES_LOCAL = "SQLSERVER_INSTANCES_LOCAL";
        public const string SQLSERVER_INSTANCES_REMOTE = "SQLSERVER_INSTANCES_REMOTE";

        /// <summary>
        /// The returned inner lists stay empty unless _FetchDbNames is true and a connection to
        /// that instance succeeds.
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<string>>> ExploreSqlServerInstances(string _DbUser, string _DbPwd, bool _FetchDbNames = false)
        {
            // Both buckets are created up front, so callers can index either key even when nothing
            // is found. The case-insensitive comparers make "PC\SQLEXPRESS" and "pc\sqlexpress"
            // the same entry.
            Dictionary<string, Dictionary<string, List<string>>> _RetVal = new Dictionary<string, Dictionary<string, List<string>>>(StringComparer.InvariantCultureIgnoreCase);
            _RetVal[SQLSERVER_INSTANCES_LOCAL] = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);
            _RetVal[SQLSERVER_INSTANCES_REMOTE] = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);

            CDbSettings _DbSettings = new CDbSettings();
            string _SqlServerInstance = "";
            // These are resolved once and used below to decide whether a server reported by the
            // network enumeration is actually this machine.
            string _LocalIP = GetIPAddress();
            string _LocalComputerName = GetComputerName();

            //探测本地 SQL SERVER 64 BIT 实例服务器
            using (RegistryKey _LocalKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                // Each value name under this key is an instance name. If SQL Server is absent in
                // this registry view, the key is null and the view is skipped.
                RegistryKey _InstanceKey = _LocalKey.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\Instance Names\\SQL", false);
                if (_InstanceKey != null)
                {
                    foreach (string _InstanceName in _InstanceKey.GetValueNames())
                    {
                        if (!string.IsNullOrWhiteSpace(_InstanceName))
                        {
                            // For example, on host "PC" the name "MSSQLSERVER" becomes "PC", while
                            // "SQLEXPRESS" becomes "PC\SQLEXPRESS".
                            if (string.Compare(_InstanceName, SQLSERVER_DEFAULT_INSTANCE_NAME, true) == 0)
                            {
                                _SqlServerInstance = GetComputerName();
                            }
                            else
                            {
                                _SqlServerInstance = string.Format("{0}\\{1}", GetComputerName(), _InstanceName);
                            }

                            // The ContainsKey check keeps an instance found in both registry
                            // views, or again later on the network, as one entry with one list.
                            if (!_RetVal[SQLSERVER_INSTANCES_LOCAL].ContainsKey(_SqlServerInstance))
                            {
                                _RetVal[SQLSERVER_INSTANCES_LOCAL][_SqlServerInstance] = new List<string>();
                            }
                        }
                    }
                }
            }

            //探测本地 SQL SERVER 32 BIT 实例服务器
            using (RegistryKey _LocalKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32))
            {
                // This repeats the scan over the 32-bit registry view and merges its results into
                // the same local bucket.
                RegistryKey _InstanceKey = _LocalKey.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\Instance Names\\SQL", false);
                if (_InstanceKey != null)
                {
                    foreach (string _InstanceName in _InstanceKey.GetValueNames())
                    {
                        if (!string.IsNullOrWhiteSpace(_InstanceName))
                        {
                            if (string.Compare(_InstanceName, SQLSERVER_DEFAULT_INSTANCE_NAME, true) == 0)
                            {
                                _SqlServerInstance = GetComputerName();
                            }
                            else
                            {
                                _SqlServerInstance = string.Format("{0}\\{1}", GetComputerName(), _InstanceName);
                            }

                            if (!_RetVal[SQLSERVER_INSTANCES_LOCAL].ContainsKey(_SqlServerInstance))
                            {
                                _RetVal[SQLSERVER_INSTANCES_LOCAL][_SqlServerInstance] = new List<string>();
                            }
                        }
                    }
                }
            }

            //局域网或互联网上的实例服务器
            DataTable _DataSourceTable = SqlDataSourceEnumerator.Instance.GetDataSources();
            // Each row carries a ServerName and an InstanceName. Rows with a blank server name are
            // skipped.
            if (_DataSourceTable != null)
            {
                string _ServerName = string.Empty;
                string _IntanceName = string.Empty;
                foreach (DataRow _DataSourceRow in _DataSourceTable.Rows)
                {
                    // Convert.ToString turns DBNull into an empty string, so a row without an
                    // instance name takes the default-instance branch below.
                    _ServerName = Convert.ToString(_DataSourceRow["ServerName"]) ?? "";
                    _IntanceName = Convert.ToString(_DataSourceRow["InstanceName"]) ?? "";

                    if (!string.IsNullOrWhiteSpace(_ServerName))
                    {
                        if (string.Compare(_ServerName, ".", true) == 0 ||
                            string.Compare(_ServerName, "localhost", true) == 0 ||
                            string.Compare(_ServerName, _LocalComputerName, true) == 0 ||
                            string.Compare(_ServerName, "127.0.0.1", true) == 0 ||
                            string.Compare(_ServerName, _LocalIP, true) == 0)
                        {
                            // An empty or default instance name means the server name alone is the
                            // key. Otherwise server "SRV" with instance "SQL2019" gives
                            // "SRV\SQL2019".
                            if (string.IsNullOrWhiteSpace(_IntanceName) || string.Compare(_IntanceName, SQLSERVER_DEFAULT_INSTANCE_NAME, true) == 0)
                            {
                                _SqlServerInstance = _ServerName;
                            }
                            else
                            {
                                _SqlServerInstance = _ServerName = string.Format("{0}\\{1}", _ServerName, _IntanceName);
                            }

                            if (!_RetVal[SQLSERVER_INSTANCES_LOCAL].ContainsKey(_SqlServerInstance))
                            {
                                _RetVal[SQLSERVER_INSTANCES_LOCAL][_SqlServerInstance] = new List<string>();
                            }
                        }
                        else
                        {
                            // Remote keys are built the same way, for example "DBHOST" or
                            // "DBHOST\SALES".
                            if (string.IsNullOrWhiteSpace(_IntanceName) || string.Compare(_IntanceName, SQLSERVER_DEFAULT_INSTANCE_NAME, true) == 0)
                            {
                                _SqlServerInstance = _ServerName;
                            }
                            else
                            {
                                _SqlServerInstance = _ServerName = string.Format("{0}\\{1}", _ServerName, _IntanceName);
                            }

                            // Duplicate rows from the enumerator collapse into one remote entry.
                            if (!_RetVal[SQLSERVER_INSTANCES_REMOTE].ContainsKey(_SqlServerInstance))
                            {
                                _RetVal[SQLSERVER_INSTANCES_REMOTE][_SqlServerInstance] = new List<string>();
                            }
                        }
                    } //IF
                } //FOR
            } //IF

            //探测实例下的数据库名
            if (_FetchDbNames)
            {
                //探测本地服务器上的数据库
                if (_RetVal[SQLSERVER_INSTANCES_LOCAL].Count > 0)
                {
                    // Each local instance is opened against master with Windows authentication.
                    // Instances that fail TestConnection keep an empty list.
                    foreach (string _SqlServerInstnaceKey in _RetVal[SQLSERVER_INSTANCES_LOCAL].Keys)
                    {
                        using (CDbClient _DbClient = new CDbClient(CreateDbSettings(enDBMSType.SQLServer, enAuthenticationType.Windows, _SqlServerInstnaceKey, "master")))
                        {
                            if (_DbClient.TestConnection())
                            {
                                // The four system databases are excluded, so the list holds only
                                // user databases.
                                List<string> _DbNameList = _DbClient.QueryList<string>("SELECT [name] FROM sys.databases WHERE [name] NOT IN('master','model','msdb','tempdb')");
                                // The null-conditional comparison treats a null result the same as
                                // an empty one, and nothing is added.
                                if (_DbNameList?.Count > 0)
                                {
                                    _RetVal[SQLSERVER_INSTANCES_LOCAL][_SqlServerInstnaceKey].AddRange(_DbNameList);
                                }
                            }
                        }
                    }
                }

                //探测远程服务器上的数据库
                if ((_RetVal[SQLSERVER_INSTANCES_REMOTE].Count > 0) && !string.IsNullOrWhiteSpace(_DbUser) && !string.IsNullOrWhiteSpace(_DbPwd))
                {
                    // This loop runs only when the remote bucket is non-empty and both user name
                    // and password are non-blank. Otherwise every remote list stays empty.
                    foreach (string _SqlServerInstnaceKey in _RetVal[SQLSERVER_INSTANCES_REMOTE].Keys)
                    {
                        // Remote instances use database authentication with the caller's
                        // credentials, again against master.
                        using (CDbClient _DbClient = new CDbClient(CreateDbSettings(enDBMSType.SQLServer, enAuthenticationType.Database, _SqlServerInstnaceKey, "master", _DbUser, _DbPwd)))
                        {
                            if (_DbClient.TestConnection())
                            {
                                List<string> _DbNameList = _DbClient.QueryList<string>("SELECT [name] FROM sys.databases WHERE [name] NOT IN('master','model','msdb','tempdb')");
                                if (_DbNameList?.Count > 0)
                                {
                                    // Only the list inside the entry is changed, not the
                                    // dictionary, so adding names while iterating Keys is allowed.
                                    _RetVal[SQLSERVER_INSTANCES_REMOTE][_SqlServerInstnaceKey].AddRange(_DbNameList);
                                }
                            }
                        }
                    }
                }
            }

            //结束。
            return _RetVal;
        }

        /// <summary>
        /// User name and password default to empty strings, which is what the
        /// Windows-authentication call for local instances passes.
        /// </summary>
        private static CDbSettings CreateDbSettings(enDBMSType _SQLServer, enAuthenticationType _AuthenticationType, string _SqlServerInstance, string _DbName, string _DbUser = "", string _DbPwd = "")
        {
            return new CDbSettings()
            {
                DBMSType = _SQLServer,
                AuthenticationType = _AuthenticationType,
                DBMSHost = _SqlServerInstance,
                DbName = _DbName,
                DbUser = _DbUser,
                DbPwd = _DbPwd,
            };
        }

        /// <summary>
        /// Returns the first IPv4 address in this host's DNS entry. It returns an empty string when
        /// no IPv4 address exists or the lookup throws, and IPv6 addresses are skipped.
        /// </summary>
        static string GetIPAddress()
        {
            try
            {
                string _RetVal = string.Empty;
                foreach (IPAddress _Address in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                {
                    if (_Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return _Address.ToString();
                    }
                }

                return _RetVal;
            }
            catch
            {
                return string.Empty;
            }
        }

        static string GetComputerName()
        {
            string _RetVal = "";

            try
            {
                // Environment.MachineName is the normal source, and the catch chain below runs
                // only if it throws.
                _RetVal = System.Environment.MachineName;
            }
            catch
            {
                try
                {
                    System.Net.Dns.GetHostName();
                }
                catch
                {
                    try
                    {
                        _RetVal = System.Environment.GetEnvironmentVariable("COMPUTERNAME");
                    }
                    catch
                    {
                        // Reached only when reading the environment variable also throws.
                        _RetVal = "localhost";
                    }
                }
            }

            return _RetVal;
        }
    }
}

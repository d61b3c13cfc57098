using ElteRio.DbClient;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using System;

namespace ElteRio.LinkedPOS.DbContext
{
    public partial class CDbContext : ElteRio.Common.CDisposable
    {
        private static readonly object m_PrimaryDbSettingsLock = new object();

        /// <summary>
        /// returns DB connection settings
        /// </summary>
        public static CDbSettings PrimaryDbSettings
        {
            get
            {
                // Read on every use from the program's settings file, the application config file
                // path with ".json" appended where CAppConfig saves the connection, so settings
                // saved from the connection dialog apply at once. Without the file the settings
                // read last stay in use.
                // One reader at a time: the file is opened without sharing, and the sales terminal
                // reads it from a background task while its window loads.
                dynamic cfg;
                lock (m_PrimaryDbSettingsLock)
                    cfg = CFileUtility.OpenDynamic(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json");
                if (cfg != null)
                {
                    m_PrimaryDbSettings = new CDbSettings
                    {
                        DBMSType = (ElteRio.DbClient.enDBMSType)CTypeHelper.ToEnum((string)cfg.PrimaryDBMSType, typeof(ElteRio.DbClient.enDBMSType), ElteRio.DbClient.enDBMSType.SQLite),
                        AuthenticationType = (ElteRio.DbClient.enAuthenticationType)CTypeHelper.ToEnum((string)cfg.PrimaryAuthentication, typeof(ElteRio.DbClient.enAuthenticationType), ElteRio.DbClient.enAuthenticationType.Database),
                        DBMSHost = (string)cfg.PrimaryDBMSHost,
                        DbName = (string)cfg.PrimaryDbName,
                        DbUser = (string)cfg.PrimaryDbUser,
                        DbPwd = (string)cfg.PrimaryDbPwd
                    };
                }
                return m_PrimaryDbSettings;
            }
        }
    }
}

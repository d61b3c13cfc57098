using System;
using System.Diagnostics;
using System.IO;

namespace ElteRio.Common
{
    /// <summary>
    /// Writes log entries to Logs\&lt;process&gt;_dd-MM-yyyy.log under the application folder, one
    /// file per day. A failure to write is swallowed, so logging never breaks the caller.
    /// </summary>
    public class CLoggingHelper
    {
        /// <summary>
        /// The upper-case and short names are the same entry types under the spellings the callers use.
        /// </summary>
        public enum enLogEntryType
        {
            Error = 0,
            Warning = 1,
            Debug = 2,
            Information = 3,

            ERR = Error,
            ERROR = Error,
            Err = Error,
            error = Error,
            WARN = Warning,
            DBUG = Debug,
            BUG = Debug,
        }

        private static readonly string[] m_EntryTypeNames = { "ERROR", "WARNING", "DEBUG", "INFO" };

        public static readonly CLoggingHelper INSTANCE = new CLoggingHelper();

        private readonly object SyncLocker = new object();

        private CLoggingHelper()
        {
        }

        public string LogFilePath
        {
            get
            {
                return Path.Combine(CUtility.ApplicationDirectory.FullName, "Logs",
                    string.Format("{0}_{1}.log", Process.GetCurrentProcess().ProcessName, DateTime.Now.ToString("dd-MM-yyyy")));
            }
        }

        public void Write(Exception _Exception)
        {
            Write(enLogEntryType.Error, CUtility.GetExceptionAsString(_Exception));
        }

        public void Write(string _Message)
        {
            Write(enLogEntryType.Information, _Message);
        }

        public void Write(enLogEntryType _EntryType, string _Message)
        {
            try
            {
                lock (SyncLocker)
                {
                    string _FilePath = LogFilePath;
                    Directory.CreateDirectory(Path.GetDirectoryName(_FilePath));
                    File.AppendAllText(_FilePath, string.Format("{0} [{1}] {2}{3}",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), m_EntryTypeNames[(int)_EntryType], _Message, Environment.NewLine));
                }
            }
            catch
            {
            }
        }
    }
}

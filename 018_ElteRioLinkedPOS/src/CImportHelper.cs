/*
 * Copies an existing file into the Imports folder under the application directory with a
 * tick-count suffix, and writes a list of values to the log as one comma-joined line; failures are
 * logged rather than thrown.
 */
using System;
using System.IO;
using System.Collections.Generic;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class CImportHelper
    {
        #region // methods

        public static bool CopyFileToImports(string _FileName)
        {// copies file to Imports folder
            try
            {
                if (!string.IsNullOrWhiteSpace(_FileName) && File.Exists(_FileName))
                {
                    string l_FileNameWoExtension = Path.GetFileNameWithoutExtension(_FileName);
                    // The high-resolution tick count becomes the suffix, so sales.csv is copied as
                    // sales_<ticks>.csv.
                    string l_Timestamp = System.Diagnostics.Stopwatch.GetTimestamp().ToString();
                    string l_Extension = Path.GetExtension(_FileName);
                    // File.Copy does not overwrite, so an existing target or a missing Imports
                    // folder throws; the catch logs it and returns false.
                    File.Copy(_FileName, Path.Combine(CUtility.ApplicationDirectory.FullName, "Imports", l_FileNameWoExtension+"_"+l_Timestamp + l_Extension));
                    return true;
                }
                return false;
            }
            catch (Exception _Ex)
            {
                CLoggingHelper.INSTANCE.Write(_Ex);
            }
            return false;
        }

        public static void LogImportLine(List<string> valuesList)
        {
            // A null or empty list writes no log entry at all.
            if(valuesList == null || valuesList.Count == 0)
            {
                return;
            }

            using (CStrBldr l_Logger = new CStrBldr(255))
            {
                int l_Count = valuesList.Count;
                for(int i = 0; i < l_Count; i++)
                {
                    // Every value gets a trailing comma, so ["a","b"] is logged as "a,b,".
                    l_Logger.Append(valuesList[i]+",");
                }
                CLoggingHelper.INSTANCE.Write(l_Logger.Text);
            }
        }

        #endregion
    }
}

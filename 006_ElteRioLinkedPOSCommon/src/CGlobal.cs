/*
 * Holds process-wide settings and helpers shared by the LinkedPOS code. These are two service base
 * URLs read lazily from a JSON file beside the application's configuration file, a lock object, a
 * page size, lists of date and time format strings, and a helper giving the smallest step for a
 * number of decimal places. Each URL getter opens the file on its own and deserializes it into the
 * nested CLinkedPOSUrl type. It takes its own field, ensures a trailing slash and keeps the result
 * in a static field, so later reads skip the file once a non-blank value is found.
 */
using ElteRio.LinkedPOS.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ElteRio.LinkedPOS.Common
{
    public class CGlobal
    {
        /// <summary>
        /// Cached primary URL. It stays empty until a read finds a non-blank value, so while the
        /// file is missing or holds no URL every get goes back to the file.
        /// </summary>
        private static string m_UrlPrimary = string.Empty;
        public static string UrlPrimary
        {
            get
            {
                if (string.IsNullOrWhiteSpace(m_UrlPrimary))
                {
                    // The path is the application configuration file path with ".json" appended,
                    // e.g. "App.exe.config" becomes "App.exe.config.json".
                    string _ConfigurationFilePath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile +".json";
                    if (File.Exists(_ConfigurationFilePath))
                    {
                        // A file of 16 bytes or less is treated as holding no settings and leaves
                        // the property empty.
                        if (new FileInfo(_ConfigurationFilePath).Length > 16)
                        {
                            // FileShare.None opens the file exclusively while it is read, and the
                            // using blocks dispose the stream and reader on exit.
                            using (Stream _Stream = File.Open(_ConfigurationFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                            {
                                using (StreamReader _StreamReader = new StreamReader(_Stream, Encoding.UTF8))
                                {
                                    string _Json = _StreamReader.ReadToEnd();
                                    if (!string.IsNullOrWhiteSpace(_Json))
                                    {
                                        m_UrlPrimary = JsonConvert.DeserializeObject<CLinkedPOSUrl>(_Json).PrimaryLinkedPOSUrl;
                                        if (!string.IsNullOrWhiteSpace(m_UrlPrimary))
                                        {
                                            if(!m_UrlPrimary.EndsWith("/"))
                                            {
                                                m_UrlPrimary += "/";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return m_UrlPrimary;
            }
        }
        /// <summary>
        /// Cached secondary URL, loaded the same way as UrlPrimary but from SecondaryLinkedPOSUrl.
        /// The two properties read the file independently, so each opens it on its own first
        /// successful access.
        /// </summary>
        private static string m_UrlSecondary = string.Empty;
        public static string UrlSecondary
        {
            get
            {
                if (string.IsNullOrWhiteSpace(m_UrlSecondary))
                {
                    string _ConfigurationFilePath = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json";
                    if (File.Exists(_ConfigurationFilePath))
                    {
                        if (new FileInfo(_ConfigurationFilePath).Length > 16)
                        {
                            using (Stream _Stream = File.Open(_ConfigurationFilePath, FileMode.Open, FileAccess.Read, FileShare.None))
                            {
                                using (StreamReader _StreamReader = new StreamReader(_Stream, Encoding.UTF8))
                                {
                                    string _Json = _StreamReader.ReadToEnd();
                                    if (!string.IsNullOrWhiteSpace(_Json))
                                    {
                                        m_UrlSecondary = JsonConvert.DeserializeObject<CLinkedPOSUrl>(_Json).SecondaryLinkedPOSUrl;
                                        if (!string.IsNullOrWhiteSpace(m_UrlSecondary))
                                        {
                                            if (!m_UrlSecondary.EndsWith("/"))
                                            {
                                                m_UrlSecondary += "/";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                return m_UrlSecondary;
            }
        }
        /// <summary>
        /// Shared object callers can lock on. Because it has a public setter, replacing it means
        /// later locks use a different object than earlier ones.
        /// </summary>
        public static object SyncLocker { get; set; } = new object();
        /// <summary>
        /// Page size shared across the process, 20 unless changed at run time.
        /// </summary>
        public static int RecordsPerPage { get; set; } = 20;
        /// <summary>
        /// .NET custom format strings: "HH" and "H" are 24-hour, "hh" and "h" are 12-hour with "tt"
        /// as the AM/PM marker, and "dddd" and "MMMM" are full day and month names, so those names
        /// follow whatever culture the caller formats or parses with.
        /// </summary>
        public static List<string> _DateTimeFormate = new List<string>()
        {
            "dd-MM-yyyy",
            "dd-MM-yyyy hh:mm",
            "dd-MM-yyyy HH:mm",
            "dd-MM-yyyy hh:mm tt",
            "dd-MM-yyyy hh:mm:ss",
            "dd-MM-yyyy hh:mm:ss tt",
            "dd-MM-yyyy HH:mm:ss",
            "dd/MM/yyyy",
            "dd/MM/yyyy hh:mm",
            "dd/MM/yyyy HH:mm",
            "dd/MM/yyyy hh:mm tt",
            "dd/MM/yyyy hh:mm:ss",
            "dd/MM/yyyy hh:mm:ss tt",
            "dd/MM/yyyy HH:mm:ss",
            "dddd, dd MMMM yyyy",
            "dddd, dd MMMM yyyy hh:mm",
            "dddd, dd MMMM yyyy hh:mm tt",
            "dddd, dd MMMM yyyy hh:mm:ss",
            "dddd, dd MMMM yyyy hh:mm:ss tt",
            "dddd, dd MMMM yyyy HH:mm",
            "dddd, dd MMMM yyyy HH:mm:ss",
            "MMMM dd",
            "MM-dd-yyyy",
            "MM-dd-yyyy hh:mm",
            "MM-dd-yyyy HH:mm",
            "MM-dd-yyyy hh:mm tt",
            "MM-dd-yyyy hh:mm:ss",
            "MM-dd-yyyy hh:mm:ss tt",
            "MM-dd-yyyy HH:mm:ss",
            "MM/dd/yyyy",
            "MM/dd/yyyy hh:mm",
            "MM/dd/yyyy hh:mm tt",
            "MM/dd/yyyy hh:mm:ss",
            "MM/dd/yyyy hh:mm:ss tt",
            "MM/dd/yyyy HH:mm",
            "MM/dd/yyyy HH:mm:ss",
            "yyyy MMMM",
            "h:mm",
            "h:mm tt",
            "h:mm:ss tt",
            "hh:mm",
            "hh:mm tt",
            "hh:mm:ss tt",
            "HH:mm",
            "H:mm",
            "HH:mm:ss",
        };
        /// <summary>
        /// Date-only formats drawn from the combined list above.
        /// </summary>
        public static List<string> _DateFormate = new List<string>()
        {
            "dd-MM-yyyy",
            "dd/MM/yyyy",
            "dddd, dd MMMM yyyy",
            "MMMM dd",
            "MM-dd-yyyy",
            "MM/dd/yyyy",
            "yyyy MMMM",
        };
        /// <summary>
        /// Time-only formats. Unlike the time entries of the combined list, these include "h:mm:ss"
        /// and "hh:mm:ss" without an AM/PM marker but not "H:mm".
        /// </summary>
        public static List<string> _TimeFormate = new List<string>()
        {
            "h:mm",
            "h:mm tt",
            "h:mm:ss",
            "h:mm:ss tt",
            "hh:mm",
            "hh:mm tt",
            "hh:mm:ss",
            "hh:mm:ss tt",
            "HH:mm",
            "HH:mm",
            "HH:mm:ss",
        };
        /// <summary>
        /// Returns one unit in the last decimal place for the given precision, e.g. 3 gives 0.001
        /// and 0 gives 1. Any count outside 0 to 6, including negatives, keeps the initial 0.01.
        /// </summary>
        public static decimal GetMinimumValue(int _DigitsAfterDecimal)
        {
            // The decimal(double) constructor rounds the double to at most 15 significant digits,
            // so 0.01 comes out as exactly 0.01 rather than the binary approximation.
            decimal _Value = new decimal(0.01);
            switch (_DigitsAfterDecimal)
            {
                case 0:
                    _Value = 1;
                    break;
                case 1:
                    _Value = new decimal(0.1);
                    break;
                case 2:
                    _Value = new decimal(0.01);
                    break;
                case 3:
                    _Value = new decimal(0.001);
                    break;
                case 4:
                    _Value = new decimal(0.0001);
                    break;
                case 5:
                    _Value = new decimal(0.00001);
                    break;
                case 6:
                    _Value = new decimal(0.000001);
                    break;
            }
            return _Value;
        }
        /// <summary>
        /// Target shape for the JSON file read by the URL getters. Json.NET matches keys to these
        /// property names, case-insensitively by default, and a missing key leaves the property
        /// null, which the getters treat as no URL.
        /// </summary>
        public class CLinkedPOSUrl
        {
            public string PrimaryLinkedPOSUrl { get; set; }
            public string SecondaryLinkedPOSUrl { get; set; }
        }
    }
}

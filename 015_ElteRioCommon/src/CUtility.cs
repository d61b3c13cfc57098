/*
 * Static helpers used across the application: identifying the current machine and user (several
 * through WMI queries that return an empty string on failure), building a case-insensitive
 * substring search index over DataTable rows, deriving uppercase text ids, finding a web client's
 * address, starting processes and URLs, checking connectivity, building rounded-rectangle paths,
 * and round-tripping objects and DataTables through byte arrays. The class keeps no shared state.
 * CreateSearchIndex relies on GetAllPossibleTokens, GetClientsIPAddress relies on isPrivateIp, and
 * each serialize/deserialize pair relies on the other's format. Many methods catch their own
 * exceptions and return empty or default values instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;

namespace ElteRio.Common
{
    /// <summary>
    /// Holds only static members and no fields, so calls need no instance and no set-up order.
    /// </summary>
    public class CUtility
    {
        public static DirectoryInfo ApplicationDirectory
        {
            get
            {
                // CodeBase is a file URI, and UriBuilder.Path gives its escaped path. That path is
                // unescaped so characters such as spaces (%20) come back before the folder is
                // taken. The result is the folder of this assembly, which is not necessarily that
                // of the entry executable.
                return new DirectoryInfo(Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(Assembly.GetExecutingAssembly().GetName().CodeBase).Path)));
            }
        }
        /// <summary>
        ///     Get process user name.
        /// </summary>
        /// <returns></returns>
        public static String GetProcessUser()
        {
            // Tries three sources in turn and moves to the next only when the current one throws.
            // "Unknown" is returned only if all three throw. WindowsIdentity names usually carry a
            // domain prefix, so the format depends on which source answered.
            String sUser = "";
            try { sUser = Environment.UserName; }
            catch
            {
                try { sUser = WindowsIdentity.GetCurrent().Name; }
                catch
                {
                    try { sUser = SystemInformation.UserName; }
                    catch { sUser = "Unknown"; }
                }
            }
            return sUser;
        }

        /// <summary>
        ///     Get machine name. Prefered method to be used to get workstation name.
        /// </summary>
        /// <returns></returns>
        public static String GetMachineName()
        {
            // Just delegates, so both methods return the same value.
            return GetComputerName();
        }

        /// <summary>
        ///     Get computer name. Prefered method to be used to get workstation name.
        /// </summary>
        /// <returns></returns>
        public static String GetComputerName()
        {
            String sPcName = "";

            // Environment.MachineName is tried first. The later branches run only when it throws,
            // and "Unknown" is set only when the last source also throws.
            try { sPcName = Environment.MachineName; }
            catch
            {
                try { Dns.GetHostName(); }
                catch
                {
                    try { sPcName = SystemInformation.ComputerName; }
                    catch { sPcName = "Unknown"; }
                }
            }

            return sPcName;
        }

        public static String GetDiskVolumeSerialNumber()
        {
            String key = String.Empty;

            try
            {
                // Binds WMI directly to the logical disk whose DeviceID is drive C, so only that
                // volume's serial is read. Get() loads the object's properties before the indexer
                // reads one.
                using (ManagementObject disk = new ManagementObject(@"Win32_LogicalDisk.deviceid=""c:"""))
                {
                    disk.Get();
                    Object driveSerialNumber = disk["VolumeSerialNumber"];
                    if (driveSerialNumber != null)
                    {
                        key = Convert.ToString(driveSerialNumber);
                    }
                }
            }
            catch { key = String.Empty; }

            return key;
        }

        public static String GetProcessorId()
        {
            String key = String.Empty;

            try
            {
                // Queries every processor. On machines with several, the loop keeps the first one
                // in WMI's enumeration order that reports a non-null id.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select ProcessorId From Win32_processor"))
                {
                    using (ManagementObjectCollection queryCollection = searcher.Get())
                    {
                        foreach (ManagementObject m in queryCollection)
                        {
                            Object processorId = m["ProcessorId"];
                            if (processorId != null)
                            {
                                key = Convert.ToString(processorId);
                                break;
                            }
                        }
                    }
                }
            }
            catch { key = String.Empty; }

            return key;
        }

        public static String GetMotherboardID()
        {
            String key = String.Empty;

            try
            {
                // Same pattern as GetProcessorId: the first baseboard with a non-null SerialNumber
                // wins, otherwise the result is empty.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select SerialNumber From Win32_BaseBoard"))
                {
                    using (ManagementObjectCollection queryCollection = searcher.Get())
                    {
                        foreach (ManagementObject m in queryCollection)
                        {
                            Object serialNumber = m["SerialNumber"];
                            if (serialNumber != null)
                            {
                                key = Convert.ToString(serialNumber);
                                break;
                            }
                        }
                    }
                }
            }
            catch { key = String.Empty; }

            return key;
        }

        public static String GetMACAddress()
        {
            String key = String.Empty;

            try
            {
                // Win32_NetworkAdapter can list adapters whose MACAddress is null, and the loop
                // skips those. It returns the first non-null address in WMI's enumeration order,
                // so the result depends on that order.
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select MACAddress From Win32_NetworkAdapter"))
                {
                    using (ManagementObjectCollection queryCollection = searcher.Get())
                    {
                        foreach (ManagementObject m in queryCollection)
                        {
                            Object serialNumber = m["MACAddress"];
                            if (serialNumber != null)
                            {
                                key = Convert.ToString(serialNumber);
                                break;
                            }
                        }
                    }
                }
            }
            catch { key = String.Empty; }

            return key;
        }

        public static String GetIPAddress()
        {
            try
            {
                String ipAddress = String.Empty;
                // Resolves this machine's own host name and returns the first IPv4 (InterNetwork)
                // address in the DNS result. IPv6 entries are skipped. An empty string comes back
                // when there is no IPv4 entry or when resolution throws.
                var host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (var ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                        return ip.ToString();
                }

                return ipAddress;
            }
            catch { return String.Empty; }
        }

        /// <summary>
        /// Thin wrappers around the system clock, giving one place to read UTC and local time.
        /// </summary>
        public static DateTime GetCurrentUtcDateTime() { return DateTime.UtcNow; }
        public static DateTime GetCurrentDateTime() { return DateTime.Now; }
        /// <summary>
        /// Today's day of the year, 1 to 366.
        /// </summary>
        public static int CurrentDay { get { return GetCurrentDateTime().DayOfYear; } }

        /// <summary>
        /// Builds all possible tokens from the given search text
        /// </summary>
        /// <param name="_Text">Text for which token(s) should be created</param>
        /// <param name="tokenList">List of condidate tokens</param>
        public static void GetAllPossibleTokens(string _Text, List<string> tokenList)
        {
            // Adds every contiguous substring of _Text to tokenList, skipping any that is already
            // present when case is ignored. The loop adds each prefix of the current text, then
            // the recursive call repeats on the text minus its first character. Example for "abc":
            // prefixes a, ab, abc; then on "bc" it adds b, bc; then on "c" it adds c, six tokens
            // in all. A text of length n gives up to n(n+1)/2 tokens and a recursion depth of n.
            // Each Contains scans the whole list, so cost grows quickly with length.
            if (!string.IsNullOrWhiteSpace(_Text))
            {
                //Iterate all chars from the text
                for (int i = 0; i < _Text.Length; i++)
                {
                    // Starts as null, which string concatenation treats as empty, so the first
                    // append yields a one-character token. The prefix is rebuilt from index 0 on
                    // every pass.
                    string _Token = null;

                    //Build token for given position
                    for (int j = 0; j <= i; j++)
                        _Token += _Text[j].ToString();

                    //Make sure we don't have duplicates
                    if (!tokenList.Contains(_Token, StringComparer.OrdinalIgnoreCase))
                        tokenList.Add(_Token);
                }

                //Move one character to the right and build tokens from that position
                if (!string.IsNullOrEmpty(_Text))
                {
                    //Move to the next process state
                    var nextProcessTextState = _Text.Substring(1);
                    // The next call returns at once when its text is only whitespace, so no token
                    // starts inside trailing spaces. Example: "ab  " gives a, ab, "ab ", "ab  ",
                    // b, "b ", "b  ", but never " " or "  ".
                    if (!string.IsNullOrEmpty(nextProcessTextState))
                        GetAllPossibleTokens(nextProcessTextState, tokenList);
                }
            }
        }

        /// <summary>
        /// Creates a search index given a table of data rows and the column to be indexed
        /// </summary>
        /// <param name="dataTable">Table of data rows</param>
        /// <param name="indexColumn">Column to be indexed</param>
        /// <returns>Search index that contains search tokens and the filtered list of data items</returns>
        public static Dictionary<string, SortedList<string, List<DataRow>>> CreateSearchIndex(DataTable dataTable, string indexColumn)
        {
            //Initialize a new search index
            Dictionary<string, SortedList<string, List<DataRow>>> searchIndex = new Dictionary<string, SortedList<string, List<DataRow>>>(StringComparer.OrdinalIgnoreCase);

            // Returns an empty index unless the table exists, has columns and contains the named
            // column, so a wrong column name is not an error.
            if (dataTable != null && dataTable.Columns != null && dataTable.Columns.Count > 0 && !string.IsNullOrWhiteSpace(indexColumn) && dataTable.Columns.Contains(indexColumn))
            {
                // Index shape: token (case-insensitive key) maps to the full column value, which
                // maps to the rows holding that value. Example: rows with values "Ann" and "Anna"
                // both yield the token "nn", so that token maps to the two keys "Ann" and "Anna",
                // each with its own row list.
                string _CurrentPropertyValue = "";

                //Iterate items in the list of data items
                foreach (DataRow _Item in dataTable.Rows)
                {
                    //Obtain tokens what match with the current data item value of targeted property
                    List<string> _Tokens = new List<string>();
                    // Read through CTypeHelper.ToStr with "" as its last argument. An empty or
                    // whitespace value yields no tokens, so such a row is not indexed at all.
                    _CurrentPropertyValue = CTypeHelper.ToStr(_Item, indexColumn, "");
                    GetAllPossibleTokens(_CurrentPropertyValue, _Tokens);

                    //Iterate through tokens
                    foreach (string _Token in _Tokens)
                    {
                        //See if token already exists in the search index
                        if (!searchIndex.ContainsKey(_Token))
                            searchIndex.Add(_Token, new SortedList<string, List<DataRow>>());

                        //Find the list from search index that match with the current token
                        SortedList<string, List<DataRow>> previouslyFoundDataItems = searchIndex[_Token];

                        // Inner keys use the SortedList's default string comparer, not the
                        // case-insensitive one. As a result, "Ann" and "ann" get separate entries
                        // under the same token.
                        if (!previouslyFoundDataItems.ContainsKey(_CurrentPropertyValue))
                        {
                            previouslyFoundDataItems.Add(_CurrentPropertyValue, new List<DataRow>(new DataRow[] { _Item }));
                        }
                        else
                        {
                            //Otherwise add data item if it hasn't been added yet
                            if (!previouslyFoundDataItems[_CurrentPropertyValue].Contains(_Item))
                                previouslyFoundDataItems[_CurrentPropertyValue].Add(_Item);
                        }
                    }
                }
            }
            return searchIndex;
        }

        /// <summary>
        /// Depends on HttpContext.Current, so it is meant to run inside an ASP.NET request. It
        /// prefers the X-Forwarded-For header and falls back to the direct peer address when that
        /// header is absent or blank.
        /// </summary>
        public static String GetClientsIPAddress()
        {
            String ipAddress = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (String.IsNullOrWhiteSpace(ipAddress))
            {
                return HttpContext.Current.Request.UserHostAddress;
            }
            else
            {
                try { IPAddress.Parse(ipAddress.Split(',')[0].Trim()); }
                catch { return "0.0.0.0"; }
            }
            if (ipAddress.IndexOf(',') > 0)
            {
                String[] ipRange = ipAddress.Split(',');
                foreach (String ip in ipRange)
                {
                    if (!isPrivateIp(ip.Trim()))
                        return ip.Trim();
                }
            }
            return ipAddress;
        }

        private static Boolean isPrivateIp(String ip)
        {
            var ipParts = IPAddress.Parse(ip).GetAddressBytes();
            switch (ipParts[0])
            {
                case 10:
                    return true;
                case 172:
                    if (ipParts[1] >= 16 && ipParts[1] <= 31) return true;
                    break;
                case 192:
                    if (ipParts[1] == 168) return true;
                    break;
                case 169:
                    if (ipParts[1] == 254) return true;
                    break;
            }
            return false;
        }


        /// <summary>
        /// Stops a background thread safely
        /// </summary>
        /// <param name="_Thread"></param>
        /// <param name="_JoiningTimeInSeconds"></param>
        public static void StopThreadSafely(Thread _Thread, int _JoiningTimeInSeconds)
        {
            // Nothing happens for a null thread or one that has already finished.
            if (_Thread != null && _Thread.IsAlive)
            {
                // Waits _JoiningTimeInSeconds times 1000 ms, so 5 becomes a 5000 ms Join. A value
                // of 0 checks once without waiting. A negative value gives a negative timeout,
                // which Join rejects with an exception that this method does not catch.
                _Thread.Join(_JoiningTimeInSeconds * 1000);
                if (_Thread.IsAlive)
                {
                    try
                    {
                        // Abort is reached only if the thread is still alive after the wait. Any
                        // exception from it is written through CLoggingHelper.INSTANCE instead of
                        // propagating.
                        _Thread.Abort();
                        _Thread = null;
                    }
                    catch (Exception ex)
                    {
                        CLoggingHelper.INSTANCE.Write(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Open a website with the given URL using shell command
        /// </summary>
        /// <param name="WebsiteUrl"></param>
        /// <param name="_LanguageCode"></param>
        /// <param name="_ExtendedUrl"></param>
        /// <param name="_QueryString"></param>
        public static void OpenWebsite(String WebsiteUrl, String _LanguageCode = "", String _ExtendedUrl = "", String _QueryString = "")
        {
            // Blank URLs are ignored. All later failures are swallowed by the empty catch, so the
            // caller gets no signal when nothing opened.
            if (String.IsNullOrWhiteSpace(WebsiteUrl))
                return;

            try
            {
                ProcessStartInfo procStartInfo = new ProcessStartInfo();

                procStartInfo.CreateNoWindow = false;
                procStartInfo.WindowStyle = ProcessWindowStyle.Normal;
                procStartInfo.Verb = "runas";
                String _OpenUrlCommand = "";

                //Get the website url
                String websiteURL = WebsiteUrl.Trim();
                String languageCode = String.IsNullOrWhiteSpace(_LanguageCode) ? "" : _LanguageCode.Trim();
                String extendedUrl = String.IsNullOrWhiteSpace(_ExtendedUrl) ? "" : _ExtendedUrl.Trim();
                String queryString = String.IsNullOrWhiteSpace(_QueryString) ? "" : _QueryString.Trim();

                // Normalizes the pieces so each join adds exactly one slash. One trailing slash is
                // removed from the base, one slash from each side of the language code, and one
                // leading slash from the extended path. A "?" is prefixed to a non-empty query
                // string that lacks one. Only a single slash is stripped each time.
                if (websiteURL.EndsWith("/")) websiteURL = websiteURL.Substring(0, websiteURL.Length - 1);

                if (languageCode.StartsWith("/")) languageCode = languageCode.Substring(1);
                if (languageCode.EndsWith("/")) languageCode = languageCode.Substring(0, languageCode.Length - 1);

                if (extendedUrl.StartsWith("/")) extendedUrl = extendedUrl.Substring(1);

                if (queryString.Length > 0 && !queryString.StartsWith("?")) queryString = "?" + queryString;

                //Create the complete url
                if (String.IsNullOrWhiteSpace(languageCode) && String.IsNullOrWhiteSpace(extendedUrl))
                {
                    // The four branches cover which optional segments are present, giving
                    // base[/language][/extended][?query]. Example: base "B/", language "/en/",
                    // extended "/help" and query "a=1" give "B/en/help?a=1".
                    _OpenUrlCommand = String.Format("{0}{1}", websiteURL, queryString);
                }
                else if (String.IsNullOrWhiteSpace(languageCode) && !String.IsNullOrWhiteSpace(extendedUrl))
                {
                    _OpenUrlCommand = String.Format("{0}{1}{2}", websiteURL, "/" + extendedUrl, queryString);
                }
                else if (!String.IsNullOrWhiteSpace(languageCode) && String.IsNullOrWhiteSpace(extendedUrl))
                {
                    _OpenUrlCommand = String.Format("{0}{1}{2}", websiteURL, "/" + languageCode, queryString);
                }
                else
                {
                    _OpenUrlCommand = String.Format("{0}{1}{2}{3}", websiteURL, "/" + languageCode, "/" + extendedUrl, queryString);
                }

                //Combine whole path and command for openning in shell
                procStartInfo.Arguments = _OpenUrlCommand;

                //Open url
                Process.Start(_OpenUrlCommand);
            }
            catch { }
        }

        /// <summary>
        /// Checks the internet connection.
        /// </summary>
        /// <returns><c>true</c>, if internet was checked, <c>false</c> otherwise.</returns>
        public static Boolean IsInternetAvailable(String[] urls = null)
        {
            //Predefined time urls
            String[] predefinedUrls = new String[] {
                                                        "http://www.google.com",
                                                        "http://www.msn.com",
                                                        "http://www.yahoo.com",
                                                        "http://www.aol.com",
                                                        "http://www.twitter.com",
                                                        "http://www.facebook.com"
                                                    };

            //Url container
            Int32 availableUrlCount = 0;

            // Caller URLs, when given, are tried first, each with a WebClientEx built with 10. A
            // failure moves on to the next URL, and the first URL that opens ends the loop.
            if (urls != null && urls.Length > 0)
            {
                //Check given urls
                foreach (String sWebpageUrl in urls)
                {
                    using (WebClientEx client = new WebClientEx(10))
                    {
                        try
                        {
                            using (client.OpenRead(sWebpageUrl))
                            {
                                availableUrlCount++;
                                break;
                            }
                        }
                        catch { continue; }
                    }
                }
            }

            //Check predefined urls
            foreach (String sWebpageUrl in predefinedUrls)
            {
                // The fixed list is tried whether or not a caller URL already succeeded, and again
                // the first site that opens ends the loop. At most one success is counted per
                // loop, so availableUrlCount is 0, 1 or 2, and any success returns true.
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        using (client.OpenRead(sWebpageUrl))
                        {
                            availableUrlCount++;
                            break;
                        }
                    }
                    catch { continue; }
                }
            }

            return availableUrlCount > 0;
        }

        public static String ExtractTextId(String _Value, Int32 _ExtractLength)
        {
            String result = _Value;

            // Lengths outside 1 to 50 become 50, which caps a non-blank value at 50 characters.
            if (_ExtractLength <= 0 || _ExtractLength > 50)
                _ExtractLength = 50;

            if (!String.IsNullOrWhiteSpace(_Value))
            {
                // The regex that follows drops every character outside ASCII letters, digits and
                // underscore, spaces included. Example: "Hello World!" with length 5 becomes
                // "HelloWorld", then "Hello", and is returned as "HELLO".
                _Value = _Value.Trim();

                //Remove unwanted symbols
                _Value = Regex.Replace(_Value, @"[^a-zA-Z0-9_]+", "", RegexOptions.Compiled);

                if (_Value.Length <= _ExtractLength)
                {
                    result = _Value;
                }
                else
                {
                    result = _Value.Substring(0, _ExtractLength);
                }
            }

            // Null input returns "". Whitespace-only input skips the cleanup, so each of its
            // spaces becomes an underscore: "  " gives "__".
            return (result ?? "").Replace(" ", "_").ToUpper();
        }

        public static String ExtractTextId(Guid guid, String _String, Int32 _ExtractLength)
        {
            // Guid.ToString() gives the 36-character hyphenated form. The regex below removes the
            // hyphens and any non-alphanumeric characters in _String, leaving 32 hex digits, an
            // underscore, then the cleaned _String.
            String result = String.Format("{0}_{1}", guid.ToString().Replace("{", "").Replace("}", "".Replace("-", "")), String.IsNullOrEmpty(_String) ? "" : _String);

            //Remove unwanted symbols
            result = Regex.Replace(result, @"[^a-zA-Z0-9_]+", "", RegexOptions.Compiled);

            // The cap here is a fixed 50. After the 33 characters of guid and underscore, at most
            // 17 characters of _String remain.
            if (result.Length > 50)
                result = result.Substring(0, 50);

            return result.Replace(" ", "_").ToUpper();
        }

        public static String ExtractTextId(String _PreFix, String _Value, String _PostFix, Int32 _ExtractLength)
        {
            String result = _Value ?? "";

            if (_ExtractLength <= 0 || _ExtractLength > 50)
                _ExtractLength = 50;

            _PreFix = (_PreFix ?? "").Trim();
            _PostFix = (_PostFix ?? "").Trim();
            // Reserves room for the prefix, the postfix and the two joining underscores. Example:
            // prefix "AB", postfix "CD" and length 20 leave 20 - 2 - 2 - 2 = 14 characters. "my
            // value!" cleans to "myvalue" (7, fits), so the result is "AB_MYVALUE_CD". A long
            // prefix and postfix can push the budget to 0, giving "AB__CD".
            _ExtractLength = Math.Max(0, _ExtractLength - _PreFix.Length - _PostFix.Length - 2);

            if (!String.IsNullOrWhiteSpace(_Value))
            {
                _Value = _Value.Trim();

                //Remove unwanted symbols
                _Value = Regex.Replace(_Value, @"[^a-zA-Z0-9_]+", "", RegexOptions.Compiled);

                if (_Value.Length <= _ExtractLength)
                {
                    result = _Value;
                }
                else
                {
                    result = _Value.Substring(0, _ExtractLength);
                }
            }

            // Prefix and postfix are only trimmed, not cleaned by the regex, so spaces inside them
            // become underscores and other symbols pass through. An empty prefix yields a leading
            // underscore, as in "_VALUE_CD". A whitespace-only value is kept as it is, and its
            // spaces also become underscores.
            result = String.Format("{0}_{1}_{2}", _PreFix, result, _PostFix);
            return (result ?? "").Replace(" ", "_").ToUpper();
        }

        /// <summary>
        /// Get exception description as string.
        /// </summary>
        /// <param name="oException">Exception instance</param>
        /// <returns>Exception description</returns>
        public static String GetExceptionAsString(Exception oException)
        {
            // Null gives an empty string. Otherwise the text holds the message, then the message
            // of the immediate inner exception only (deeper ones are left out), then the outer
            // stack trace. That trace is null, and so prints as empty, for an exception that was
            // never thrown.
            StringBuilder sbLog = new StringBuilder();

            if (oException != null)
            {
                //Fill exception content
                sbLog.AppendFormat("Exception : {0}", oException.Message);
                sbLog.AppendLine();

                if (oException.InnerException != null)
                {
                    sbLog.AppendFormat("Inner Exception : {0}", oException.InnerException.Message);
                    sbLog.AppendLine();
                }

                sbLog.AppendFormat("Stack Trace : {0}", oException.StackTrace);
            }

            //Retrieve exception description as string
            return (sbLog.ToString());
        }

        /// <summary>
        ///     Start a new executable process
        /// </summary>
        /// <param name="_ExecutableFullPath">Executable full path</param>
        /// <param name="args">Commandline arguments</param>
        public static void StartExecutableProcess(string _ExecutableFullPath, params string[] args)
        {
            // Returns silently for a blank or nonexistent path, and the catch below hides start
            // failures, so the caller cannot tell whether a process started. The working directory
            // is set to the executable's own folder.
            if (string.IsNullOrWhiteSpace(_ExecutableFullPath)) return;
            if (!File.Exists(_ExecutableFullPath)) return;

            try
            {
                ProcessStartInfo procStartInfo = new ProcessStartInfo
                {
                    FileName = _ExecutableFullPath,
                    ErrorDialog = false,
                    RedirectStandardError = false,
                    RedirectStandardInput = false,
                    RedirectStandardOutput = false,
                    CreateNoWindow = false,
                    Verb = "runas",
                    UseShellExecute = false,
                    WindowStyle = ProcessWindowStyle.Normal,
                    WorkingDirectory = Path.GetDirectoryName(_ExecutableFullPath)
                };

                // Arguments are joined with single spaces and no quoting. An argument that itself
                // contains spaces therefore reaches the new process as several: ("a b", "c")
                // becomes a b c.
                if (args != null && args.Length > 0)
                {
                    StringBuilder arguments = new StringBuilder();
                    for (int i = 0; i < args.Length; i++)
                    {
                        if (i > 0)
                            arguments.Append(" ");

                        arguments.Append(args[i]);
                    }

                    procStartInfo.Arguments = arguments.ToString();
                    arguments.Clear();
                    arguments.Length = 0;
                    arguments = null;
                }

                //Start new process of application
                Process.Start(procStartInfo);
            }
            catch { }
        }

        /// <summary>
        ///     Get round rectqngle the path.
        /// </summary>
        /// <param name="rc"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static GraphicsPath GetPath(Rectangle rc, int radius)
        {
            // Returns null for a zero width or height, and also when any exception occurs while
            // building the path. Callers must check for null and dispose the path they receive.
            if (rc.Width == 0 || rc.Height == 0)
                return null;

            GraphicsPath path = new GraphicsPath();

            try
            {
                if (radius <= 0)
                {
                    path.AddRectangle(rc);
                }
                else
                {
                    // Radius is clamped to the smaller side. It is used as the width and height of
                    // each corner arc's bounding box, so the visible corner radius is half of it.
                    // Example: a 100 by 40 rectangle with radius 60 clamps to 40, giving 20-pixel
                    // corners.
                    if (radius > rc.Height)
                        radius = rc.Height;
                    if (radius > rc.Width)
                        radius = rc.Width;

                    // Arcs run clockwise: top-left starting at 180 degrees, top-right at 270,
                    // bottom-right at 0 and bottom-left at 90, each sweeping 90 degrees.
                    // GraphicsPath joins consecutive arcs with straight edges, and CloseFigure
                    // adds the final left edge.
                    path.AddArc(rc.X, rc.Y, radius, radius, 180, 90);
                    path.AddArc(rc.X + rc.Width - radius, rc.Y, radius, radius, 270, 90);
                    path.AddArc(rc.X + rc.Width - radius, rc.Y + rc.Height - radius, radius, radius, 0, 90);
                    path.AddArc(rc.X, rc.Y + rc.Height - radius, radius, radius, 90, 90);
                    path.CloseFigure();
                }
            }
            catch { return null; }

            return path;
        }

        /// <summary>
        /// Serializes an object into byte array
        /// </summary>
        /// <param name="_Object">Object that should be serialized</param>
        /// <returns>Byte array</returns>
        public static Byte[] Serialize(Object _Object)
        {
            // Null gives an empty array instead of the JSON text "null". Deserialize turns a null
            // or empty array into default(T), so null round-trips.
            Byte[] _ByteArray = new Byte[] { };

            if (_Object != null)
            {
                _ByteArray = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(_Object));
            }

            return _ByteArray;
        }

        /// <summary>
        /// Deserializes a byte array into an instance of given class type
        /// </summary>
        /// <param name="_bytes">Byte array that holds serialized object</param>
        /// <returns>Instance of given type T</returns>
        public static T Deserialize<T>(Byte[] _bytes)
        {
            if (_bytes != null && _bytes.Length > 0)
            {
                // The bytes are read as UTF-8 JSON, matching Serialize. Parse errors are not
                // caught here and reach the caller.
                return JsonConvert.DeserializeObject<T>(Encoding.UTF8.GetString(_bytes));
            }

            return default(T);
        }

        /// <summary>
        /// Serializes a DataTable into byte array
        /// </summary>
        /// <param name="dataTable">DataTable that should be serialized</param>
        /// <returns>Byte array</returns>
        public static Byte[] SerializeDataTable(DataTable dataTable)
        {
            Byte[] _ByteArray = new Byte[] { };

            // Renames the passed table in place, and the caller sees the new name afterwards. The
            // fixed name is the one DeserializeDataTable gives its new table.
            if (dataTable != null)
            {
                //Set table name so that it can be deserialized
                dataTable.TableName = "SERIALIZED_DATA_TABLE";

                //Serialize DataTable into byte array
                using (MemoryStream _memoryStream = new MemoryStream())
                {
                    // WriteSchema embeds the column definitions in the XML, so the reader can
                    // rebuild columns and types with no schema of its own.
                    dataTable.WriteXml(_memoryStream, XmlWriteMode.WriteSchema);
                    _ByteArray = _memoryStream.ToArray();
                }
            }

            return _ByteArray;
        }

        /// <summary>
        /// Deserializes a byte array into an instance of given DataTable
        /// </summary>
        /// <param name="_DataTableData">Byte array that holds serialized DataTable</param>
        /// <returns>Instance of given DataTable</returns>
        public static DataTable DeserializeDataTable(Byte[] _DataTableData)
        {
            DataTable dataTable = null;
            if (_DataTableData != null && _DataTableData.Length > 0)
            {
                // The XmlReader prohibits DTDs and resolves no external resources. Null or empty
                // input skips all of this and returns null rather than an empty table.
                using (MemoryStream _memoryStream = new MemoryStream(_DataTableData))
                using (XmlReader _xmlReader = XmlReader.Create(_memoryStream, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                {
                    //Restore table name
                    dataTable = new DataTable("SERIALIZED_DATA_TABLE");
                    // ReadXml builds the columns from the embedded schema and then loads the rows.
                    dataTable.ReadXml(_xmlReader);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Invokes a method safely in UI thread
        /// </summary>
        /// <param name="_Form">Form that belongs the UI thread</param>
        /// <param name="_UIMethodDelegate">Method that will be executed in UI thread</param>
        public static void InvokeUIMethod(Form _Form, UIMethodDelegate _UIMethodDelegate)
        {
            // A null form or a null delegate does nothing.
            if (_Form == null) return;
            if (_UIMethodDelegate == null) return;

            // Off the UI thread, Control.Invoke marshals the call and blocks until the UI thread
            // has run it. On the UI thread, the delegate runs directly.
            if (_Form.InvokeRequired)
            {
                _Form.Invoke(new MethodInvoker(delegate() { _UIMethodDelegate(); }));
            }
            else
            {
                _UIMethodDelegate();
            }
        }
    }
}

/*
 * Holds the program's interface text, language settings and update parameters as static
 * properties, first filled with built-in English defaults and then overridden from a .lang file in
 * the application directory. All loading happens in the static constructor, so it runs once,
 * before any property is first read or written, and later assignments made elsewhere replace the
 * loaded values. Each non-blank file line of the form NAME:value sets the property whose name
 * matches NAME, ignoring case, and names with no matching case are skipped without error.
 */
using System.IO;

namespace UpdateMonitor
{
    class CAppConfig
    {
        internal static string LANGUAGEISO2 { get; set; }
        internal static string LANGUAGENAME { get; set; }
        internal static string RIGHTTOLEFT { get; set; }
        internal static string LANGUAGEID { get; set; }
        internal static string LANGUAGEHEXID { get; set; }
        internal static string APP_TITLE { get; set; }
        internal static string MSG_TITLE_INFORMATION { get; set; }
        internal static string MSG_TITLE_WARNING { get; set; }
        internal static string MSG_TITLE_ERROR { get; set; }
        internal static string MSG_TITLE_QUESTION { get; set; }        
        internal static string MSG_CHECKING_FOR_UPDATE { get; set; }
        internal static string MSG_UPDATE_CONTINUE_YES_NO { get; set; }
        internal static string MSG_NO_UPDATES_AVAILABLE { get; set; }
        internal static string MSG_STARTING_TO_DOWNLOAD { get; set; }
        internal static string MSG_DOWNLOADING_PROGRESS { get; set; }
        internal static string MSG_FINISHED_DOWNLOADING { get; set; }
        internal static string MSG_ERROR_DOWNLOADING { get; set; }
        internal static string MSG_CANCELLED_DOWNLOADING { get; set; }
        internal static string MSG_WARN_APP_RUNNING { get; set; }
        internal static string BTN_OK { get; set; }
        internal static string BTN_NO { get; set; }
        internal static string BTN_YES { get; set; }
        internal static string BTN_EXIT { get; set; }
        internal static string BTN_RETRY { get; set; }
        internal static string BTN_CANCEL { get; set; }
        internal static string BTN_CONTINUE { get; set; }
        /// <summary>
        /// These parameters default to empty strings below, so unless the .lang file or other code
        /// sets them they stay empty.
        /// </summary>
        internal static string PARAM_MONITOR_APP_NAME { get; set; }
        internal static string PARAM_MONITOR_APP_CURRRENT_VERSION { get; set; }
        internal static string PARAM_GET_LATEST_VERSION_FROM_URL { get; set; }
        internal static string PARAM_GET_DOWNLOAD_PATH_FROM_URL { get; set; }
		internal static string PARAM_SETUP_DOWNLOAD_URL { get; set; }
		internal static string DOWNLOAD_DIRECTORY { get; set; }
		internal static string PROGRAM_TO_UPDATE { get; set; }


        /// <summary>
        /// Runs once per application domain; an exception thrown here, such as an I/O error while
        /// reading the file, surfaces as a TypeInitializationException on the first access to any
        /// member of this class.
        /// </summary>
        static CAppConfig()
        {
            LANGUAGEISO2 = "EN";
            LANGUAGENAME = "English";
            RIGHTTOLEFT = "No";
            LANGUAGEID = "1033";
            LANGUAGEHEXID = "409";

            APP_TITLE = "Update Monitor";
            MSG_TITLE_INFORMATION = "Information";
            MSG_TITLE_WARNING = "Warning";
            MSG_TITLE_ERROR = "Error";
            MSG_TITLE_QUESTION = "Question";            
            MSG_CHECKING_FOR_UPDATE = "Checking for updates. Please wait....";
            MSG_UPDATE_CONTINUE_YES_NO = "New updates are available. Do you want to continue?";
            MSG_NO_UPDATES_AVAILABLE = "No updates avaiable.Current version is the latest version.";
            MSG_STARTING_TO_DOWNLOAD = "Starting to download. Please wait....";
            // The text holds two format placeholders, {0} and {1}, so a replacement in the .lang
            // file has to keep both of them.
            MSG_DOWNLOADING_PROGRESS = "Download in progress. {0}/{1}% completed. Please wait.....";
            MSG_FINISHED_DOWNLOADING = "Finished downloading latest version.";
            MSG_ERROR_DOWNLOADING = "Error downloading latest version.";
            MSG_CANCELLED_DOWNLOADING = "Downloading cancelled.";
            // The {0} placeholder is kept, so a translated value should include one as well.
            MSG_WARN_APP_RUNNING = "Program {0} is running. Please close and try again.";

            BTN_OK = "OK";
            BTN_NO = "No";
            BTN_YES = "Yes";
            BTN_EXIT = "Exit";
            BTN_RETRY = "Retry";
            BTN_CANCEL = "Cancel";
            BTN_CONTINUE = "Continue";


            PARAM_MONITOR_APP_NAME = "";
            PARAM_MONITOR_APP_CURRRENT_VERSION = "";
            PARAM_GET_LATEST_VERSION_FROM_URL = "";
            PARAM_GET_DOWNLOAD_PATH_FROM_URL = "";
			PARAM_SETUP_DOWNLOAD_URL = "";
			// A single dot is a path relative to the process's current working directory, not to
			// the application directory.
			DOWNLOAD_DIRECTORY = ".";
			PROGRAM_TO_UPDATE = "";

            // The search looks only in the application directory itself, not in subdirectories; if
            // there is no .lang file, every property keeps the default set above.
            string[] foundFiles = Directory.GetFiles(CUtility.GetApplicationDirectory(), "*.lang");

            if (foundFiles == null || foundFiles.Length == 0)
            {
                return;
            }

            // Only the first match is read, and Directory.GetFiles does not guarantee an order, so
            // several .lang files make the chosen one unpredictable.
            string[] configlines = File.ReadAllLines(Path.Combine(CUtility.GetApplicationDirectory(), foundFiles[0]));

            if (configlines == null || configlines.Length == 0)
            {
                return;
            }


            // Lines are applied in file order, so when a name appears twice the later line wins.
            foreach (string configline in configlines)
            {
                if (!string.IsNullOrWhiteSpace(configline))
                {
                    // The split is made at the first colon only, so a value such as a URL that
                    // itself contains colons is kept whole.
                    int pos = configline.IndexOf(":");

                    // A line with no colon, or with a colon as its first character, has no usable
                    // name and is skipped.
                    if (pos > 0)
                    {
                        string appname = configline.Substring(0, pos);
                        // Text after the colon is not trimmed here, so for "APP_TITLE: Update
                        // Monitor" the value keeps its leading space.
                        string appvalue = configline.Substring(pos + 1);

                        if (!string.IsNullOrWhiteSpace(appname))
                        {
                            if (string.IsNullOrWhiteSpace(appvalue))
                            {
                                appvalue = appvalue.Trim();
                            }

                            // The last "--" marks a trailing comment: "BTN_OK:OK -- accept"
                            // becomes "OK " (trailing space kept), and a value that starts with
                            // "--" becomes empty. A "--" that belongs to the value itself is cut
                            // as well.
                            int j = appvalue.LastIndexOf("--");

                            if (j == 0)
                            {
                                appvalue = "";
                            }

                            if (j > 0)
                            {
                                appvalue = appvalue.Substring(0, j);
                            }

                            // Uppercasing the trimmed name lets "btn_ok" or " Btn_Ok " match the
                            // BTN_OK case below, while the value keeps its case.
                            appname = appname.Trim().ToUpper();

                            switch (appname)
                            {
                                case "LANGUAGEISO2":
                                    LANGUAGEISO2 = appvalue;
                                    break;
								case "LANGUAGENAME":
									LANGUAGENAME = appvalue;
									break;
                                case "RIGHTTOLEFT":
                                    RIGHTTOLEFT = appvalue;
                                    break;
                                case "LANGUAGEID":
                                    LANGUAGEID = appvalue;
                                    break;
                                case "LANGUAGEHEXID":
                                    LANGUAGEHEXID = appvalue;
                                    break;
								case "APP_TITLE":
									APP_TITLE = appvalue;
									break;
								case "MSG_TITLE_INFORMATION":
									MSG_TITLE_INFORMATION = appvalue;
									break;
								case "MSG_TITLE_WARNING":
									MSG_TITLE_WARNING = appvalue;
									break;
								case "MSG_TITLE_ERROR":
									MSG_TITLE_ERROR = appvalue;
									break;
								case "MSG_TITLE_QUESTION":
									MSG_TITLE_QUESTION = appvalue;
									break;
								case "MSG_CHECKING_FOR_UPDATE":
									MSG_CHECKING_FOR_UPDATE = appvalue;
									break;
								case "MSG_UPDATE_CONTINUE_YES_NO":
									MSG_UPDATE_CONTINUE_YES_NO = appvalue;
									break;
								case "MSG_NO_UPDATES_AVAILABLE":
									MSG_NO_UPDATES_AVAILABLE = appvalue;
									break;
								case "MSG_STARTING_TO_DOWNLOAD":
									MSG_STARTING_TO_DOWNLOAD = appvalue;
									break;
								case "MSG_DOWNLOADING_PROGRESS":
									MSG_DOWNLOADING_PROGRESS = appvalue;
									break;
								case "MSG_FINISHED_DOWNLOADING":
									MSG_FINISHED_DOWNLOADING = appvalue;
									break;
								case "MSG_ERROR_DOWNLOADING":
									MSG_ERROR_DOWNLOADING = appvalue;
									break;
								case "MSG_CANCELLED_DOWNLOADING":
									MSG_CANCELLED_DOWNLOADING = appvalue;
									break;
								case "MSG_WARN_APP_RUNNING":
									MSG_WARN_APP_RUNNING = appvalue;
									break;
								case "BTN_OK":
									BTN_OK = appvalue;
									break;
								case "BTN_RETRY":
									BTN_RETRY = appvalue;
									break;
								case "BTN_CANCEL":
									BTN_CANCEL = appvalue;
									break;
								case "BTN_CONTINUE":
									BTN_CONTINUE = appvalue;
									break;
								case "BTN_YES":
									BTN_YES = appvalue;
									break;
								case "BTN_NO":
									BTN_NO = appvalue;
									break;
								case "BTN_EXIT":
									BTN_EXIT = appvalue;
									break;
								case "PARAM_MONITOR_APP_NAME":
									PARAM_MONITOR_APP_NAME = appvalue;
									break;
								case "PARAM_MONITOR_APP_CURRRENT_VERSION":
									PARAM_MONITOR_APP_CURRRENT_VERSION = appvalue;
									break;
								case "PARAM_GET_LATEST_VERSION_FROM_URL":
									PARAM_GET_LATEST_VERSION_FROM_URL = appvalue;
									break;
								case "PARAM_GET_DOWNLOAD_PATH_FROM_URL":
									PARAM_GET_DOWNLOAD_PATH_FROM_URL = appvalue;
									break;
								case "DOWNLOAD_DIRECTORY":
									DOWNLOAD_DIRECTORY = appvalue;
									break;
                                case "PROGRAM_TO_UPDATE":
                                    PROGRAM_TO_UPDATE = appvalue;
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}

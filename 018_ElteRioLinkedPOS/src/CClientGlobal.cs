/*
 * Holds process-wide state for the point-of-sale client: the main window, the tray icon, a
 * notification sound, receipt greeting and terms texts for each order kind, the selected
 * restaurant menu and the PIN login flag. The settings XML beside the application is loaded on
 * first access and then cached. GetLocaleText reads text overrides from that document's root
 * element and falls back to the caller's default. All members are static, so every form reads and
 * changes the same values.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using ElteRio.Common;
using System.Media;

namespace ElteRio.LinkedPOS
{
    static class CClientGlobal
    {
        internal static DateTime FinancialStatementsStartingDate = new DateTime(2000, 01, 01, 00, 00, 00, 0000);

        internal static Form MainWindowInstance = null;

        internal static NotifyIcon SystemTrayIcon = new NotifyIcon
        {
            Icon = Properties.Resources.system_icon_16x16
        };

        internal static SoundPlayer InformationSound
        {
            get
            {
                return m_InformationSound;
            }
        }

        /// <summary>
        /// The path is built from the current working directory when the type is first initialized,
        /// not from the application directory used for the XML file.
        /// </summary>
        private static SoundPlayer m_InformationSound = new SoundPlayer(Path.Combine(Environment.CurrentDirectory, "Sounds", "Windows Information Bar.wav"));

        public static XDocument XDocLinkedPOS
        {
            get
            {
                // When the file is absent nothing is cached, so each later read checks the disk
                // again and returns null until the file exists.
                if (m_XDocLinkedPOS == null)
                {
                    string _XMLFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "ElteRio.LinkedPOS.xml");

                    if (File.Exists(_XMLFilePath))
                    {
                        m_XDocLinkedPOS = XDocument.Load(_XMLFilePath);
                    }
                }

                return m_XDocLinkedPOS;
            }
        }

        private static XDocument m_XDocLinkedPOS = null;

        /// <summary>
        /// Default receipt texts for each order kind; as non-readonly internal fields, any code in
        /// the assembly can replace them at run time.
        /// </summary>
        internal static string SALE_ORDER_GREETINGS = "Thank you very much for shopping with us.";
        internal static string SALE_ORDER_TERMS_AND_CONDITIONS = "Test Sale Order Terms And Conditions";

        internal static string RESTU_ORDER_GREETINGS = "Thank you very much for your visit. Please do visit us again.";
        internal static string RESTU_ORDER_TERMS_AND_CONDITIONS = "Food items cannot be returned or exchanged.";

        internal static string PROPERTY_ORDER_GREETINGS = "Thank you very much for your visit. Please do visit us again.";
        internal static string PROPERTY_ORDER_TERMS_AND_CONDITIONS = "Booking can be cancelled minimum 72 hours before start date/time.";

        internal static string QUOTATION_GREETINGS = "Thank you very much for your visit. Please do visit us again.";
        internal static string QUOTATION_TERMS_AND_CONDITIONS = "Food items cannot be returned or exchanged.";

        static string m_RESTU_SELECTED_MENU = "Default";
        internal static string RESTU_SELECTED_MENU
        {
            get
            {
                // A null, empty or whitespace-only value set earlier is turned back into "Default"
                // on read, so callers never get a blank menu name.
                if (string.IsNullOrWhiteSpace(m_RESTU_SELECTED_MENU))
                {
                    m_RESTU_SELECTED_MENU = "Default";
                }

                return m_RESTU_SELECTED_MENU;
            }
            set
            {
                m_RESTU_SELECTED_MENU = value;
            }
        }

        static bool m_PinCodeLoginMode = false;
        internal static bool PinCodeLoginMode
        {
            get
            {
                return m_PinCodeLoginMode;
            }
            set
            {
                m_PinCodeLoginMode = value;
            }
        }

        public static string GetLocaleText(string _TextId, string _DefaultText)
        {
            string _Result = _DefaultText;

            if (XDocLinkedPOS != null)
            {
                _Result = XDocLinkedPOS.Root.TryGetXElementValue(_TextId, "").Value;

                // A value that comes back blank also falls back, so an empty element in the file
                // cannot blank out the default text.
                if (string.IsNullOrWhiteSpace(_Result))
                {
                    _Result = _DefaultText;
                }
            }

            return _Result;
        }
    }
}

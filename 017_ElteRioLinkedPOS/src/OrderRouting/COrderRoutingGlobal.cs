/*
 * Holds process-wide static settings for order routing: database settings, server URL, license id
 * and language. All of them start as null, and nothing here checks them, so they must be assigned
 * before code that reads them runs. Setting ServerUrl also pushes the value to
 * COnlineOrderClient.ServerUrl, keeping the two in step. The state is shared by all callers in the
 * process, and the plain fields have no locking.
 */
using System.Diagnostics;

using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.MessagingClient;
using ElteRio.LinkedPOS.Common;

using ElteRio.LinkedPOS.OrderRouting;

namespace ElteRio.LinkedPOS.OrderRouting
{
    using static ElteRio.LinkedPOS.OrderRouting.CConstants;

    public static class COrderRoutingGlobal
    {
        /// <summary>
        /// Hides the backing fields in the debugger's variable views; their values are still
        /// visible through the public properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static private CDbSettings m_DbSettings = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static private string m_ServerUrl = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static private string m_LicenseId = null;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        static private string m_LanguageISO = null;

        static public CDbSettings DbSettings
        {
            get
            {
                return m_DbSettings;
            }
            set
            {
                m_DbSettings = value;
            }
        }

        static public string ServerUrl
        {
            get
            {
                return m_ServerUrl;
            }
            // Writes both the local field and COnlineOrderClient.ServerUrl. Setting the client's
            // URL directly would bypass m_ServerUrl and let the two values differ.
            set
            {
                m_ServerUrl = value;
                COnlineOrderClient.ServerUrl = value;
            }
        }

        static public string LicenseId
        {
            get
            {
                return m_LicenseId;
            }
            set
            {
                m_LicenseId = value;
            }
        }

        static public string LanguageISO
        {
            get
            {
                return m_LanguageISO;
            }
            set
            {
                m_LanguageISO = value;
            }
        }
    }
}

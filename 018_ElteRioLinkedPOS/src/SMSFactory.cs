/*
 * Builds one process-wide SMS sender from an XML settings record and uses it to text invoice
 * details to a customer. AddSMSSettings parses the settings XML and, when the operator name
 * matches Telenor(PK), constructs TelenorPKSMSNotification, which loads operator URLs and
 * credentials through CClientContext and decrypts the stored password. The factory's
 * SendInvoiceSMS forwards to whatever notifier sits in the shared static field, so settings must
 * be added before any send. The notifier fills the message template, gets a session id from the
 * auth URL, sends the text with a second HTTP GET, and reads both XML replies.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.IO;
using System.Net;
using System.Security.Cryptography;

namespace ElteRio.LinkedPOS
{
    public class SMSFactory
    {
        /// <summary>
        /// Shared by every caller in the process: AddSMSSettings writes it and SendInvoiceSMS reads
        /// it; it stays null until a matching operator is configured.
        /// </summary>
        private static ISMSNotification m_SMSNotification;
        public static ISMSNotification SMSNotification
        {
            get { return m_SMSNotification; }
        }

        public static void AddSMSSettings(VMSettings _Settings)
        {
            // A null record or blank XML text leaves the current notifier unchanged rather than
            // clearing it.
            if (_Settings == null || string.IsNullOrWhiteSpace(_Settings.SettingValue))
                return;

            XDocument l_XDoc = XDocument.Parse(_Settings.SettingValue);
            // The name comparison ignores case, so "telenor(pk)" also matches; any other operator
            // name leaves the existing notifier in place.
            if (string.Compare(l_XDoc.Root.TryGetXElementValue("SMSOperatorName", "").Value, "Telenor(PK)", true) == 0)
            {
                m_SMSNotification = new TelenorPKSMSNotification(_Settings, l_XDoc);
            }
        }

        /// <summary>
        /// Returns false without sending when no notifier has been configured; otherwise the
        /// notifier's own result is returned.
        /// </summary>
        public static bool SendInvoiceSMS(Hashtable _SMSValues)
        {
            if (m_SMSNotification != null)
            {
                return m_SMSNotification.SendInvoiceSMS(_SMSValues);
            }

            return false;
        }
    }

    /// <summary>
    /// Sends invoice SMS messages through a two-step HTTP API: an authentication call that yields a
    /// session id, then a send call using that id.
    /// </summary>
    public class TelenorPKSMSNotification : ISMSNotification
    {
        private string m_OperatorName = "Telenor(PK)";
        public string OperatorName
        {
            get { return m_OperatorName; }
        }

        private string m_MessageTemplate = "";

        /// <summary>
        /// These defaults stay in effect when the operator settings text is blank, because the
        /// constructor only overwrites fields inside its non-blank branch.
        /// </summary>
        private string m_Country = "PK";
        private string m_CountryCode = "92";

        private string m_AuthUrl = "";
        private string m_SMSUrl = "";
        private string m_MSISDN = "";
        private string m_Pwd = "";
        private string m_Mask = "";
        private int m_MessageLength = 160;
        private int m_SessionExpiry = 30;

        private VMSMSSettings m_SMSSettings;
        public VMSMSSettings SMSSettings
        {
            get { return m_SMSSettings; }
        }


        private VMSettings m_SMSTemplate;
        public VMSettings SMSTemplate
        {
            get { return m_SMSTemplate; }
        }

        /// <summary>
        /// Blocks parameterless construction, so every instance goes through the constructor that
        /// loads the template and operator settings.
        /// </summary>
        private TelenorPKSMSNotification()
        {
        }

        /// <summary>
        /// The record passed in is kept as SMSTemplate, while the message text itself comes from
        /// the SMSTemplate element of the already parsed XML.
        /// </summary>
        public TelenorPKSMSNotification(VMSettings _SMSTempalte, XDocument _XDoc)
        {
            this.m_SMSTemplate = _SMSTempalte;

            m_MessageTemplate = _XDoc.Root.TryGetXElementValue("SMSTemplate", "").Value;

            // The operator's stored settings are fetched by operator name into m_SMSSettings; its
            // Settings text is dereferenced on the next line.
            CClientContext.Current.LinkedPOS.GetSMSSettings(OperatorName, ref m_SMSSettings);
            if (!string.IsNullOrWhiteSpace(m_SMSSettings.Settings))
            {
                var l_XDocSettings = XDocument.Parse(m_SMSSettings.Settings);
                m_Country = l_XDocSettings.Root.TryGetXElementValue("Country", "").Value;
                m_CountryCode = l_XDocSettings.Root.TryGetXElementValue("CountryCode", "").Value;
                m_AuthUrl = l_XDocSettings.Root.TryGetXElementValue("AuthUrl", "").Value;
                m_SMSUrl = l_XDocSettings.Root.TryGetXElementValue("SMSUrl", "").Value;
                m_MSISDN = l_XDocSettings.Root.TryGetXElementValue("msisdn", "").Value;
                m_Mask = l_XDocSettings.Root.TryGetXElementValue("Mask", "").Value;
                // CTypeHelper.ToInt32 is given 160 as the fallback used when the element is
                // missing or not numeric.
                m_MessageLength = CTypeHelper.ToInt32(l_XDocSettings.Root.TryGetXElementValue("MessageLength", "").Value, 160).Value;
                m_SessionExpiry = CTypeHelper.ToInt32(l_XDocSettings.Root.TryGetXElementValue("SessionExpiry", "").Value, 160).Value;

                // The password is cleared first so that a missing Password element leaves it empty
                // rather than holding an earlier value.
                m_Pwd = "";
                string l_PasswordTmp = l_XDocSettings.Root.TryGetXElementValue("Password", "").Value;
                if (!string.IsNullOrWhiteSpace(l_PasswordTmp))
                {
                    // The stored password is Base64 text of AES ciphertext; it is decoded to
                    // bytes, decrypted through a CryptoStream, and read back as text by the
                    // StreamReader.
                    using (var aes = System.Security.Cryptography.Aes.Create())
                    {
                        byte[] key = new byte[32]; // KEY_PLACEHOLDER
                        byte[] iv = new byte[16]; // IV_PLACEHOLDER

                        aes.Key = key;
                        aes.IV = iv;

                        // Create a decrytor to perform the stream transform.
                        using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV))

                        // Create the streams used for decryption.
                        using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(l_PasswordTmp)))
                        using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            m_Pwd = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when both the auth and send replies contain response OK; other
        /// outcomes are logged, except a failed auth reply, and give false.
        /// </summary>
        public bool SendInvoiceSMS(Hashtable _SMSInvoiceData)
        {
            StringBuilder l_SMSMessage = new StringBuilder(this.m_MessageTemplate);

            if (_SMSInvoiceData != null && _SMSInvoiceData.Count > 0)
            {
                // Each key replaces its bracketed placeholder, e.g. key "Amount" with value "500"
                // turns "[%Amount%]" into "500"; a value that is not a string becomes null and
                // StringBuilder.Replace then removes the placeholder.
                foreach (string l_Key in _SMSInvoiceData.Keys)
                    l_SMSMessage.Replace(string.Format("[%{0}%]", l_Key), _SMSInvoiceData[l_Key] as string);
            }

            // SMSSendTo supplies the recipient number and, like any other key, can also appear as
            // a placeholder in the template.
            string l_To = _SMSInvoiceData["SMSSendTo"] as string;
            string l_Result = string.Empty;

            try
            {
                using (var l_Client = new WebClient())
                {
                    // The password is URL-escaped before being placed in the query string; the
                    // reply is expected to be XML.
                    l_Result = l_Client.DownloadString(string.Format("{0}?msisdn={1}&password={2}", m_AuthUrl, m_MSISDN, Uri.EscapeDataString(m_Pwd)));
                }

                if (string.IsNullOrWhiteSpace(l_Result))
                {
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, CLocale.GetTextByName("ERR_INVALID_RESPONSE", "Invalid response returned by server."));
                    return false;
                }

                var l_XDocAuth = XDocument.Parse(l_Result);

                string l_Command = l_XDocAuth.Root.TryGetXElementValue("command", "").Value;
                string l_Data = l_XDocAuth.Root.TryGetXElementValue("data", "").Value;
                string l_Response = l_XDocAuth.Root.TryGetXElementValue("response", "").Value;
                // Both checks ignore case; if either fails the method skips the send and falls
                // through to return false.
                if (string.Compare(l_Command, "Auth_request", true) == 0 && string.Compare(l_Response, "OK", true) == 0)
                {
                    // Formatting through string.Format turns a null data value into an empty
                    // string for the session id.
                    string l_Session = string.Format("{0}", l_Data);

                    using (var l_Client = new WebClient())
                    {
                        // Only the message text is escaped here; the session id, recipient and
                        // mask go into the query string as they are.
                        l_Result = l_Client.DownloadString(string.Format("{0}?session_id={1}&to={2}&text={3}&mask={4}", m_SMSUrl, l_Session, l_To, Uri.EscapeDataString(l_SMSMessage.ToString()), m_Mask));
                    }

                    if (string.IsNullOrWhiteSpace(l_Result))
                    {
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, CLocale.GetTextByName("ERR_INVALID_RESPONSE", "Invalid response returned by server."));
                        return false;
                    }

                    var l_XDocSMS = XDocument.Parse(l_Result);

                    l_Command = l_XDocSMS.Root.TryGetXElementValue("command", "").Value;
                    l_Data = l_XDocSMS.Root.TryGetXElementValue("data", "").Value;
                    l_Response = l_XDocSMS.Root.TryGetXElementValue("response", "").Value;
                    if (string.Compare(l_Response, "OK", true) == 0)
                    {
                        // Each success appends a "recipient=data" line to Logs/SMSSuccessLog.txt
                        // under the current directory; AppendAllText needs the Logs folder to
                        // exist, otherwise the exception is caught below and the method returns
                        // false.
                        File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "Logs", "SMSSuccessLog.txt"), string.Format("{0}={1}{2}", l_To, (l_Data??""), Environment.NewLine));

                        return true;
                    }
                    else
                    {
                        // The whole raw XML reply is logged so the operator's error code can be
                        // read from it.
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to send message to " + l_To + ", Error = " + l_Result);
                    }
                }
            }
            catch (Exception _ex)
            {
                // Network failures from WebClient and XML parse failures from either reply all end
                // here and lead to a false result.
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to send message through " + this.OperatorName);
                CLoggingHelper.INSTANCE.Write(_ex);
            }

            return false;
        }

        /// <summary>
        /// Maps the operator's status codes, held as strings, to readable error descriptions.
        /// </summary>
        public static Dictionary<string, string> AuthRequestReturnCodes = new Dictionary<string, string>
        {
            { "200", "Failed login. Username and password do not match" },
            { "201", "Unknown MSISDN, Please Check Format i.e. 92345xxxxxxx" },
            { "100", "Out of credit."},
            { "101", "Field or input parameter missing"},
            { "102", "Invalid session ID or the session has expired. Login again." },
            { "103", "Invalid Mask" },
            { "104", "Invalid operator ID"},
            { "204", "Sub user permission not allowed"},
            { "211", "Unknown Message ID"},
            { "300", "Account has been blocked/suspended"},
            { "400", "Duplicate list name."},
            { "401", "List name is missing."},
            { "411", "Invalid MSISDN in the list."},
            { "412", "List ID is missing."},
            { "413", "No MSISDNs in the list."},
            { "414", "List could not be updated. Unknown error."},
            { "415", "Invalid List ID."},
            { "500", "Duplicate campaign name."},
            { "501", "Campaign name is missing."},
            { "502", "SMS text is missing."},
            { "503", "No list selected or one of the list IDs is invalid."},
            { "504", "Invalid schedule time for campaign."},
            { "506", "Cannot send message at the specified time. Please specify a different time."},
            { "507", "Campaign could not be saved. Unknown Error."},
            { "600", "Campaign ID is missing"},
            { "700", "File ID is missing"},
            { "701", "File not available or not ready"},
            { "702", "Invalid value for max retries"},
            { "703", "Invalid value for Call ID"},
            { "704", "Invalid Mask for IVR"},
            { "301", "Incoming SMS feature is not available for current user"},
            { "302", "In valid action attribute value"},
            { "303", "User has entered date and is not valid date"},
            { "304", "API throughput limit reached for TPS Control mode"},
            { "305", "User SMS/recipients exceeds than allowed throughput"},
        };
    }
}

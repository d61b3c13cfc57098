using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Xml.Linq;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public partial class CClientContext
    {
        #region SMS
        /// <summary>
        /// Hands a text message to the SMS gateway of the operator named in the invoice SMS
        /// settings, through the sign-in and send addresses stored in that operator's settings
        /// (as the SMS settings screen saves them). Without such settings the response carries
        /// InvalidProvidedSettings: no SMS gateway is configured. A refused message gives
        /// ERR_FAILED_TO_SEND_REQUEST, a failed connection ERR_REQUEST_FAILED_ON_INTERNET.
        /// </summary>
        public MessageResponse SendSMS(string _MobileNumber, string _MessageText)
        {
            MessageResponse response = new MessageResponse { ErrorCode = enReturnCode.InvalidProvidedSettings };
            VMSettings invoiceSMSSettings = new VMSettings();
            VMSMSSettings gatewaySettings = null;
            if (LinkedPOS.GetSettings("SMSNotificationForInvoice", ref invoiceSMSSettings) != enReturnCode.Success || string.IsNullOrWhiteSpace(invoiceSMSSettings.SettingValue))
            {
                return response;
            }
            string operatorName = (string)XDocument.Parse(invoiceSMSSettings.SettingValue).Root.Element("SMSOperatorName") ?? "";
            if (LinkedPOS.GetSMSSettings(operatorName, ref gatewaySettings) != enReturnCode.Success || gatewaySettings == null || string.IsNullOrWhiteSpace(gatewaySettings.Settings))
            {
                return response;
            }
            XElement settings = XDocument.Parse(gatewaySettings.Settings).Root;
            string authUrl = (string)settings.Element("AuthUrl") ?? "";
            string smsUrl = (string)settings.Element("SMSUrl") ?? "";
            if (string.IsNullOrWhiteSpace(authUrl) || string.IsNullOrWhiteSpace(smsUrl))
            {
                return response;
            }

            try
            {
                // The password is stored as Base64 AES text, with the key and IV the settings screen
                // encrypts it with.
                string password = "";
                string encryptedPassword = (string)settings.Element("Password") ?? "";
                if (!string.IsNullOrWhiteSpace(encryptedPassword))
                {
                    using (Aes aes = Aes.Create())
                    using (ICryptoTransform decryptor = aes.CreateDecryptor(new byte[32], new byte[16]))
                    using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(encryptedPassword)))
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                    {
                        password = srDecrypt.ReadToEnd();
                    }
                }

                using (WebClient client = new WebClient())
                {
                    // Sign in for a session, then send the text with it; each reply is XML whose
                    // response element reads OK on success.
                    XElement auth = XDocument.Parse(client.DownloadString(string.Format("{0}?msisdn={1}&password={2}", authUrl, Uri.EscapeDataString((string)settings.Element("msisdn") ?? ""), Uri.EscapeDataString(password)))).Root;
                    response.ErrorCode = enReturnCode.ERR_FAILED_TO_SEND_REQUEST;
                    if (string.Compare((string)auth.Element("response"), "OK", true) == 0)
                    {
                        XElement sent = XDocument.Parse(client.DownloadString(string.Format("{0}?session_id={1}&to={2}&text={3}&mask={4}", smsUrl, (string)auth.Element("data"), Uri.EscapeDataString(_MobileNumber ?? ""), Uri.EscapeDataString(_MessageText ?? ""), Uri.EscapeDataString((string)settings.Element("Mask") ?? "")))).Root;
                        if (string.Compare((string)sent.Element("response"), "OK", true) == 0)
                        {
                            response.ErrorCode = enReturnCode.Success;
                        }
                    }
                    if (response.ErrorCode != enReturnCode.Success)
                    {
                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to send message to " + _MobileNumber + " through " + operatorName);
                    }
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                response.ErrorCode = enReturnCode.ERR_REQUEST_FAILED_ON_INTERNET;
            }
            return response;
        }
        #endregion SMS
    }
}

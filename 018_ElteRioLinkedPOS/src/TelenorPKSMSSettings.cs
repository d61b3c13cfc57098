/*
 * Edits one SMS operator's connection settings and the invoice SMS template, storing each as XML.
 * On Load, the operator XML passed to the public constructor fills the fields, and the stored
 * password is decrypted with AES. The template is read from a separate setting. Test sends the
 * entered credentials to the auth URL and reports the reply code. SaveSettings writes the same
 * element names back, re-encrypting the password with the same key and IV buffers so that Load can
 * reverse it, and saves the template only after the operator settings save succeeds.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Net;
using System.Windows.Forms;
using System.Security.Cryptography;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System.IO;


namespace ElteRio.LinkedPOS
{
    public partial class TelenorPKSMSSettings : UserControl, ISMSSettings
    {
        
        private string m_OperatorName = "Telenor(PK)";
        public string OperatorName { get { return m_OperatorName; } }
        /// <summary>
        /// Country and CountryCode have no input fields; these defaults are replaced by values from
        /// the saved XML on Load and written back unchanged by SaveSettings.
        /// </summary>
        private string m_Country = "PK";
        private string m_CountryCode = "92";
        private VMSMSSettings m_SMSSettings;
        public VMSMSSettings SMSSettings { get { return m_SMSSettings; } }
        private VMSettings m_Settings;
        public VMSettings Settings { get { return m_Settings; } }
        public string Country { get { return m_Country; } }
        public string CountryCode { get { return m_CountryCode; } }
        /// <summary>
        /// Character limit for the template; it drives the counter label and the KeyDown check, and
        /// Load may replace it with the saved MessageLength.
        /// </summary>
        private int m_MessageLength = 160;
        public int MessageLength { get { return m_MessageLength; } }
        /// <summary>
        /// Only carried through Load and SaveSettings here; nothing in this control reads it
        /// otherwise.
        /// </summary>
        private int m_SessionExpiry = 30;
        public int SessionExpiry { get { return m_SessionExpiry; } }
        private TelenorPKSMSSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load dereferences this argument, so a null value throws inside Load's try, which logs
        /// the failure and leaves the fields empty.
        /// </summary>
        public TelenorPKSMSSettings(VMSMSSettings _SMSSettings)
            :this()
        {
            m_SMSSettings = _SMSSettings;
        }
        
        private void TelenorPKSettings_Load(object sender, EventArgs e)
        {
            // Skips locale lookups and settings parsing while the control is hosted in the
            // designer.
            if (this.DesignMode)
                return;
            // The separator goes after the label text for left-to-right locales and before it for
            // right-to-left ones.
            if (!CLocale.RightToLeft)
            {
                lblPlaceHolder.Text = string.Format("{0} : ", CLocale.GetTextByName(lblPlaceHolder.Text, "Place Holder"));
            }
            else
            {
                lblPlaceHolder.Text = string.Format(" : {0}", CLocale.GetTextByName(lblPlaceHolder.Text, "Place Holder"));
            }
            this.cboPlaceHolders.Items.Add("Customer Name");
            this.cboPlaceHolders.Items.Add("Bill Amount");
            // Selecting the first item means btnInsertPlaceHolder_Click always has a SelectedItem
            // to read.
            this.cboPlaceHolders.SelectedIndex = 0;
            try
            {
                if (!string.IsNullOrWhiteSpace(this.m_SMSSettings.Settings))
                {
                    // Each lookup passes an empty default, so a missing element leaves the
                    // matching value blank rather than stopping the rest of the load.
                    XDocument xdocSettings = XDocument.Parse(m_SMSSettings.Settings);
                    this.m_Country = xdocSettings.Root.TryGetXElementValue("Country", "").Value;
                    this.m_CountryCode = xdocSettings.Root.TryGetXElementValue("CountryCode", "").Value;
                    this.fldAuthUrl._Value = xdocSettings.Root.TryGetXElementValue("AuthUrl", "").Value;
                    this.fldSMSUrl._Value = xdocSettings.Root.TryGetXElementValue("SMSUrl", "").Value;
                    this.fldMSISDN._Value = xdocSettings.Root.TryGetXElementValue("msisdn", "").Value;
                    this.fldMask._Value = xdocSettings.Root.TryGetXElementValue("Mask", "").Value;
                    // 160 and 30 are the fallbacks passed when the saved text is empty or not a
                    // number.
                    this.m_MessageLength = CTypeHelper.ToInt32(xdocSettings.Root.TryGetXElementValue("MessageLength", "").Value, 160).Value;
                    this.m_SessionExpiry = CTypeHelper.ToInt32(xdocSettings.Root.TryGetXElementValue("SessionExpiry", "").Value, 30).Value;
                    // These key and IV buffers must stay identical to the ones built in
                    // SaveSettings, or stored passwords will no longer decrypt.
                    byte[] key = new byte[32];

                    byte[] iv = new byte[16];
                    // Cleared first so that an empty Password element leaves the field blank
                    // instead of keeping an earlier value.
                    this.fldPassword._Value = "";
                    string encryptedPassword = xdocSettings.Root.TryGetXElementValue("Password", "").Value;
                    if (!string.IsNullOrWhiteSpace(encryptedPassword))
                    {
                        using (Aes aesAlg = Aes.Create())
                        {
                            aesAlg.Key = key;
                            aesAlg.IV = iv;

                            // Create a decryptor to perform the stream transform.
                            using (ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV))
                            {
                                // Create the streams used for decryption.
                                using (MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(encryptedPassword)))
                                {
                                    // Reading through the CryptoStream decrypts and strips
                                    // padding; the StreamReader then decodes the bytes that
                                    // SaveSettings' StreamWriter produced.
                                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                                    {
                                        using (StreamReader srEncrypt = new StreamReader(csDecrypt))
                                            this.fldPassword._Value = srEncrypt.ReadToEnd();
                                    }
                                }
                            }
                        }
                    }
                    
                    
                }
                // The template lives in its own setting, SMSNotificationForInvoice, separate from
                // the operator XML.
                this.m_Settings = new VMSettings();
                this.m_Settings.SettingValue = this.m_Settings.GetSettingValue("SMSNotificationForInvoice", string.Empty);
                if (!string.IsNullOrWhiteSpace(this.m_Settings.SettingValue))
                {
                    XDocument xdocSettings = XDocument.Parse(m_Settings.SettingValue);
                    this.txtMessageText.Text = xdocSettings.Root.TryGetXElementValue("SMSTemplate", "").Value;
                }
                // Called directly so that the counter shows the loaded limit even when no template
                // text was set, e.g. "0/300" after a saved MessageLength of 300.
                txtMessageText_TextChanged(null, null);
            }
            catch (Exception ex)
            {
                // Any parse or decrypt failure ends loading here; fields already filled keep their
                // values.
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to load settings of " + this.OperatorName);
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        private void btnInsertPlaceHolder_Click(object sender, EventArgs e)
        {
            // Inserts the token at the caret, e.g. "Dear " with the caret at 5 becomes "Dear
            // [%Customer Name%]"; assigning Text replaces the whole string.
            txtMessageText.Text = txtMessageText.Text.Insert(txtMessageText.SelectionStart, "[%" + cboPlaceHolders.SelectedItem.ToString() + "%]");
        }

        private void txtMessageText_KeyDown(object sender, KeyEventArgs e)
        {
            // Once the text length reaches m_MessageLength, every key press is marked handled.
            if (txtMessageText.Text.Length >= m_MessageLength)
                e.Handled = true;
        }

        private void txtMessageText_TextChanged(object sender, EventArgs e)
        {
            // Shows characters used against the limit, e.g. 45 characters with a limit of 160
            // gives "45/160".
            lblWordCount.Text = string.Format("{0}/{1}", txtMessageText.Text.Length, m_MessageLength);
        }

        public bool Test()
        {
            string response = string.Empty;
            try
            {
                // Stops before any network call so that offline use gets a warning rather than an
                // exception.
                if (!CUtility.IsInternetAvailable())
                {
                    Msg.Warn(CLocale.GetTextByName("ERR_INTERNET_NOT_AVAILABLE", "Internet facility is not available."));
                    return false;
                }
                using (WebClient wc = new WebClient())
                {
                    // Sends an HTTP GET; msisdn and password are URL-escaped, but the auth URL is
                    // used exactly as entered.
                    response = wc.DownloadString(string.Format("{0}?msisdn={1}&password={2}", this.fldAuthUrl._Value, Uri.EscapeDataString(this.fldMSISDN._Value ?? string.Empty), Uri.EscapeDataString(this.fldPassword._Value ?? string.Empty)));
                }
                if (string.IsNullOrWhiteSpace(response))
                {
                    Msg.Err(CLocale.GetTextByName("ERR_INVALID_RESPONSE", "Invalid response returned by server."));
                    return false;
                }
                // The reply must be XML whose root has command, data and response children;
                // non-XML text throws and is reported by the catch.
                XDocument xdocResponse = XDocument.Parse(response);
                string sCommand = xdocResponse.Root.TryGetXElementValue("command", "").Value;
                string sData = xdocResponse.Root.TryGetXElementValue("data", "").Value;
                string sResponse = xdocResponse.Root.TryGetXElementValue("response", "").Value;
                // Only a case-insensitive "Auth_request" command is accepted; anything else counts
                // as an invalid response.
                if (string.Compare(sCommand, "Auth_request", true) == 0)
                {
                    if (string.Compare(sResponse, "OK", true) == 0)
                    {
                        Msg.Info(CLocale.GetTextByName("SUCCESS_AUTH_SMS_USER", "Success authenticating user with mobile operator."));
                        return true;
                    }
                    else if (string.Compare(sResponse, "ERROR", true) == 0)
                    {
                        // When data has a non-blank second space-separated token, only that token
                        // is used, e.g. "Error 101" becomes "101"; otherwise the whole data text
                        // is the lookup key.
                        if (sData.Split(new [] { ' ' }).Length >= 2 && !string.IsNullOrWhiteSpace(sData.Split(new [] { ' '})[1]))
                        {
                            sData = sData.Split(new[] { ' ' })[1].Trim();
                        }
                        // The code table belongs to the notification class, so both classes share
                        // one list of auth error messages.
                        if (TelenorPKSMSNotification.AuthRequestReturnCodes.ContainsKey(sData))
                        {
                            Msg.Err(CLocale.GetTextByName(TelenorPKSMSNotification.AuthRequestReturnCodes[sData]));
                            return false;
                        }
                        else
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_AUTH_SMS_USER", "Error received while authenticating user with mobile operator."));
                            return false;
                        }
                    }
                    else
                    {
                        Msg.Err(CLocale.GetTextByName("ERR_INVALID_RESPONSE", "Invalid response returned by server."));
                        return false;
                    }
                    
                }
                else
                {
                    Msg.Err(CLocale.GetTextByName("ERR_INVALID_RESPONSE", "Invalid response returned by server."));
                    return false;
                }

            }
            catch (Exception ex) 
            {
                // Exceptions are logged and shown, then control falls through to return false.
                CLoggingHelper.INSTANCE.Write(ex);
                Msg.Err(ex.Message + Environment.NewLine + ex.Message);
            }
            return false;
        }
        public bool SaveSettings()
        {
            bool retVal = false;
            try
            {
                // Element names here must match the ones Load reads, since Load looks them up by
                // name.
                XDocument xdocSettings = new XDocument(
                    new XDeclaration("1.0", "utf-8", null),
                    new XElement("OperatorSettings")
                );
                xdocSettings.Root.Add(new XElement("SMSOperatorName", this.OperatorName));
                xdocSettings.Root.Add(new XElement("Country", m_Country));
                xdocSettings.Root.Add(new XElement("CountryCode", m_CountryCode));
                xdocSettings.Root.Add(new XElement("AuthUrl", this.fldAuthUrl._Value));
                xdocSettings.Root.Add(new XElement("SMSUrl", this.fldSMSUrl._Value));
                xdocSettings.Root.Add(new XElement("msisdn", this.fldMSISDN._Value));
                xdocSettings.Root.Add(new XElement("Mask", this.fldMask._Value));
                xdocSettings.Root.Add(new XElement("MessageLength", m_MessageLength));
                xdocSettings.Root.Add(new XElement("SessionExpiry", m_SessionExpiry));
                // An empty password is stored as an empty Password element, which Load treats as
                // no saved password.
                if (!string.IsNullOrEmpty(this.fldPassword._Value))
                {
                    byte[] encrypted;

                    using (Aes aesAlg = Aes.Create())
                    {
                        // Must match the key and IV buffers in Load for the round trip to work.
                        aesAlg.Key = new byte[32];

                        aesAlg.IV = new byte[16];

                        // Create an encryptor to perform the stream transform.
                        using (ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV))
                        {
                            // Create the streams used for encryption.
                            using (MemoryStream msEncrypt = new MemoryStream())
                            {
                                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                                {
                                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                                    {
                                        //Write all data to the stream.
                                        swEncrypt.Write(this.fldPassword._Value);
                                    }
                                    // Read only after the StreamWriter is disposed; disposing it
                                    // closes the CryptoStream, which writes the final padded block
                                    // into msEncrypt.
                                    encrypted = msEncrypt.ToArray();
                                    xdocSettings.Root.Add(new XElement("Password", Convert.ToBase64String(encrypted)));
                                }
                            }
                        }
                            
                        
                    }
                    
                }
                else
                {
                    xdocSettings.Root.Add(new XElement("Password", ""));
                }
                // UIClassName and RTClassName record which settings control and which notification
                // class belong to this operator.
                VMSMSSettings _SMSSettings = new VMSMSSettings()
                {
                    OperatorName = this.OperatorName,
                    UIClassName = "TelenorPKSMSSettings",
                    RTClassName = "TelenorPKSMSNotification",
                    Settings = xdocSettings.ToString(),
                    DisplayOrder = 1
                };

                // The invoice template is saved only when the operator settings save returns
                // NoErrors.
                if (CClientContext.Current.LinkedPOS.SaveUpdateSMSSettings(_SMSSettings) == Exceptions.enReturnCode.NoErrors)
                {
                    xdocSettings = new XDocument(
                        new XDeclaration("1.0", "utf-8", null),
                        new XElement("SMSNotificationForInvoice")
                    );
                    xdocSettings.Root.Add(new XElement("SMSOperatorName", this.OperatorName));
                    xdocSettings.Root.Add(new XElement("SMSTemplate", this.txtMessageText.Text));
                    VMSettings _Settings = new VMSettings() { SettingName = "SMSNotificationForInvoice", SettingValue = xdocSettings.ToString() };
                    _Settings.SaveChanges();
                }

                // Becomes true whenever no exception is thrown, whatever SaveUpdateSMSSettings
                // returned.
                retVal = true;
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to save settings of " + this.OperatorName);
                CLoggingHelper.INSTANCE.Write(ex);
                retVal = false;
            }
            return retVal;
        }
    }
}

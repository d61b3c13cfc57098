/*
 * A Windows Forms dialog that collects business and contact details, asks the LinkedPOS server for
 * a license, and stores the result on disk and in the settings store. On load it fills the
 * product, license-period, business-type and country lists, and choosing a product rebuilds the
 * period list. The Get License button checks the fields, builds m_licRequest and passes
 * CreateNewLicense to a progress dialog. CreateNewLicense posts the request, writes License.lic,
 * saves a LicenseKey setting, compiles a License.dll holding the same data, and writes a second
 * .lic file named after the license id. If the server sends back no response payload, it writes an
 * encrypted offline request file instead. CreateNewLicense reports back only through m_Code,
 * m_Message and the progress message queue, and the button handler reads these after the progress
 * call returns.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Policy;
using System.Reflection;
using System.Security.Cryptography;
//--------------------------
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.Barcoder;
using ElteRio.Devices;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MessagingCommon;
using ElteRio.MessagingClient;
using Application = System.Windows.Forms.Application;
using TextBox = System.Windows.Forms.TextBox;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The form keeps its working state in the m_ fields below, which pass data between the click
    /// handler and CreateNewLicense. The designer-built controls follow them.
    /// </summary>
    public class NewLicenseDialog : ThemedForm
    {
        /// <summary>
        /// Set from cboCountry._SelectedValue at click time, so it holds the selected country's
        /// value rather than its displayed text. It is written into both .lic files and into the
        /// generated CountryName field.
        /// </summary>
        private string m_CountryName = "";
        /// <summary>
        /// Text shown by the click handler after the progress dialog returns. A path that does not
        /// assign it leaves the earlier value in place.
        /// </summary>
        private String m_Message = "";
        /// <summary>
        /// Built fresh on each click and serialized by CreateNewLicense into the server command.
        /// The click handler's finally block disposes it and sets it back to null.
        /// </summary>
        private CLicenseRequest m_licRequest = null;
        /// <summary>
        /// Assigned only when the server answers Success with a non-empty payload. If it is still
        /// null after the post, CreateNewLicense takes the offline-request path.
        /// </summary>
        private CLicenseResponse m_licResponse = null;
        /// <summary>
        /// The logo bytes captured at click time, or null when the image has 4 bytes or fewer. It
        /// decides whether the last line of each .lic file and the generated Logo field carry
        /// base64 data.
        /// </summary>
        private byte[] m_LogoImageData = null;
        /// <summary>
        /// The outcome code read by the click handler: 0 shows Msg.Info, -1 shows Msg.Warn, -2
        /// shows Msg.Err, and any other value shows nothing.
        /// </summary>
        private int m_Code = 0;
        //-------------------------------------------
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its _ImageData feeds the request logo, the offline request and m_LogoImageData, but only
        /// when longer than 4 bytes.
        /// </summary>
        private ImageControl ctrlBusinessLogo;
        private TextBoxField fldAddress;
        private Panel pnlAddressLeft;
        private Panel pnlAddressRight;
        private CheckBox cbAgreeToLicAgreement;
        private LinkLabel lblLicenseAgreement;
        private ButtonEx btnClose;
        private ButtonEx btnGetLicense;
        private TextBoxField fldBusinessName;
        private TextBoxField fldContactPersonName;
        private TextBoxField fldPhone;
        private TextBoxField fldEmail;
        private TextBoxField fldFax;
        private TextBoxField fldStateOrprovince;
        private TextBoxField fldZipCode;
        /// <summary>
        /// Its selected value is sent as CountryISO and also stored as m_CountryName, and it must
        /// be non-blank before a request is built.
        /// </summary>
        private CountryField cboCountry;
        private TextBoxField fldMobile;
        private TextBoxField fldCity;
        private Panel pnlLicenseAgreement;
        private PanelEx pnlContactPersonLogo;
        private PanelEx pnlBusinessNameAndType;
        private PanelEx pnlAddress;
        private PanelEx pnlLogo;
        private Separator separator7;
        private Separator separator6;
        private Separator separator5;
        private Separator separator4;
        private Separator separator3;
        private Separator separator2;
        private Separator separator1;
        private PanelEx pnlLicenseType;
        /// <summary>
        /// Each item's value is a program unique id. The period list and the ProgramName sent to
        /// the server are both chosen from it.
        /// </summary>
        private ComboBoxStringValueField cboProductType;
        /// <summary>
        /// Holds a single item, which Load or the product-change handler fills with either
        /// LifetimeFree or Annual.
        /// </summary>
        private ComboBoxStringValueField cboLicensePeriodType;
        /// <summary>
        /// Its value is an enLicenseType name, converted back with CTypeHelper.ToEnum when the
        /// request is built.
        /// </summary>
        private ComboBoxStringValueField cboBusinessType;
        private PanelEx pnlReferredBy;
        private TextBoxField fldReferredBy;
        private PanelEx pnlNatureOfBusiness;
        private TextBoxField fldNatureOfBusiness;
        private Heading1 lblHeading;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;
        private TableLayoutPanelEx tblContactPersonLogo;
        private TableLayoutPanelEx tblCityStateCountry;
        private TableLayoutPanelEx tblBusinessNameAndType;
        private TableLayoutPanelEx tblLicenseType;
        //-------------------------------------------
        public NewLicenseDialog()
        {
            // Runs before InitializeComponent, so it acts on the form before any child control
            // exists.
            CLocale.SetLayout(this);
            InitializeComponent();
        }
        /// <summary>
        /// Fills the selection lists at load time. The product chosen here drives the period list,
        /// and both are read later by the click handler.
        /// </summary>
        private void NewLicenseDialog_Load(object sender, EventArgs e)
        {
            // The designer skips the setup below, which reads the configuration file and the
            // client cache.
            if (DesignMode)
            {
                return;
            }

            // The default id, used when no JSON object can be opened. Traced through the
            // comparisons below, it lands in the Express branch with a LifetimeFree period.
            string programUniqueId = "00000000-0000-0000-0000-000000000001"; //LinkedPOS Express Edition
            // The JSON file sits next to the application configuration file, with ".json" appended
            // to that file's full name.
            dynamic dynLicense = CFileUtility.OpenDynamic(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile + ".json");
            if (dynLicense != null)
            {
                // Whatever ProgID holds replaces the default. A null or blank value then falls to
                // the else branch below, which adds Express with the default id.
                programUniqueId = dynLicense.ProgID; //LinkedPOS Professional or Enterprise Edition
            }

            // Every branch below adds exactly one item, so the product list only ever offers the
            // edition that the id decides.
            cboProductType.ClearItems();

            if (!string.IsNullOrWhiteSpace(programUniqueId))
            {
                // These comparisons ignore case. An id that matches neither the Enterprise nor the
                // Professional id keeps its own value but is labelled Express.
                if (String.Compare(programUniqueId, "00000000-0000-0000-0000-000000000003", true) == 0) //Enterprise
                {
                    cboProductType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enEdition.Enterprise.ToString(), enEdition.Enterprise.ToString()), Value = programUniqueId });
                    cboProductType._SelectedValue = programUniqueId;
                }
                else if (String.Compare(programUniqueId, "00000000-0000-0000-0000-000000000002", true) == 0) //Professional
                {
                    cboProductType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enEdition.Professional.ToString(), enEdition.Professional.ToString()), Value = programUniqueId });
                    cboProductType._SelectedValue = programUniqueId;
                }
                else //Assuming Express
                {
                    cboProductType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enEdition.Express.ToString(), enEdition.Express.ToString()), Value = programUniqueId });
                    cboProductType._SelectedValue = programUniqueId;
                }
            }
            else
            {
                cboProductType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enEdition.Express.ToString(), enEdition.Express.ToString()), Value = "00000000-0000-0000-0000-000000000001" });
                cboProductType._SelectedValue = "00000000-0000-0000-0000-000000000001";
            }

            // Only an id equal to the Express id (ignoring case) gets LifetimeFree, and any other
            // non-blank id gets Annual. So an unrecognised id that was labelled Express above
            // still gets an Annual period here.
            cboLicensePeriodType.ClearItems();
            if (!string.IsNullOrWhiteSpace(programUniqueId))
            {
                if (String.Compare(programUniqueId, "00000000-0000-0000-0000-000000000001", true) == 0) //Express
                {
                    cboLicensePeriodType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enLicensePeriodType.LifetimeFree.ToString(), enLicensePeriodType.LifetimeFree.ToString()), Value = enLicensePeriodType.LifetimeFree.ToString() });
                    cboLicensePeriodType._SelectedValue = enLicensePeriodType.LifetimeFree.ToString();
                }
                else //Professional or Enterprise
                {
                    cboLicensePeriodType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enLicensePeriodType.Annual.ToString(), enLicensePeriodType.Annual.ToString()), Value = enLicensePeriodType.Annual.ToString() });
                    cboLicensePeriodType._SelectedValue = enLicensePeriodType.Annual.ToString();
                }
            }
            else
            {
                cboLicensePeriodType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enLicensePeriodType.LifetimeFree.ToString(), enLicensePeriodType.LifetimeFree.ToString()), Value = enLicensePeriodType.LifetimeFree.ToString() });
                cboLicensePeriodType._SelectedValue = enLicensePeriodType.LifetimeFree.ToString();
            }

            //---------------
            cboBusinessType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enLicenseType.Registered.ToString(), enLicenseType.Registered.ToString()), Value = enLicenseType.Registered.ToString() });
            cboBusinessType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enLicenseType.Non_Registered.ToString(), enLicenseType.Non_Registered.ToString()), Value = enLicenseType.Non_Registered.ToString() });
            // Registered is preselected; the click handler falls back to Registered if this value
            // cannot be converted.
            cboBusinessType._SelectedValue = enLicenseType.Registered.ToString();
            //---------------
            foreach (VMCacheStrItem item in CClientContext.Current.LinkedPOS.Cache.Countries)
            {
                // Text is what the user sees. Value is what the click handler reads as the
                // country, and Tag keeps the whole cache item.
                cboCountry.AddItem(new CListBoxStringItem() { Text = item.Txt, Value = item.Val, Tag = item });
            }

            // The designer text "Agreement" is used as the lookup key, and it is also the fallback
            // when no translation exists.
            lblLicenseAgreement.Text = CLocale.GetTextByName(lblLicenseAgreement.Text);
            // Focus starts on the product list.
            ActiveControl = cboProductType; 
        }
        /// <summary>
        /// Rebuilds the period list to match the new product. Unlike Load, this comparison is exact
        /// and case-sensitive, so only the lower-case Express id gets LifetimeFree; every other
        /// value gets Annual.
        /// </summary>
        private void cboProductType__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            cboLicensePeriodType.ClearItems();
            if (cboProductType._SelectedValue == "00000000-0000-0000-0000-000000000001") //Express
            {
                cboLicensePeriodType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enLicensePeriodType.LifetimeFree.ToString(), enLicensePeriodType.LifetimeFree.ToString()), Value = enLicensePeriodType.LifetimeFree.ToString() });
                cboLicensePeriodType._SelectedValue = enLicensePeriodType.LifetimeFree.ToString();
            }
            else //Professional or Enterprise
            {
                cboLicensePeriodType.AddItem(new CListBoxStringItem() { Text = CLocale.GetTextByName(enLicensePeriodType.Annual.ToString(), enLicensePeriodType.Annual.ToString()), Value = enLicensePeriodType.Annual.ToString() });
                cboLicensePeriodType._SelectedValue = enLicensePeriodType.Annual.ToString();
            }
        }
        /// <summary>
        /// Shows the AboutDialog modally, owned by this form, and disposes it once it closes.
        /// </summary>
        private void lblLicenseAgreement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (AboutDialog dlgAbout = new AboutDialog())
            {
                dlgAbout.ShowDialog(this);
            }
        }
        /// <summary>
        /// Passed to ProgressDialog.ShowProgressDialog, it does the whole license exchange, using
        /// m_licRequest and reporting through m_Code and m_Message. The order is: check the
        /// connection, post the request, and either write the offline request file or write
        /// License.lic, the LicenseKey setting, License.dll and the id-named .lic. Failures in the
        /// server call or in writing License.lic set -2 and return. Failures in the setting, the
        /// DLL or the second .lic are only logged, and the method carries on.
        /// </summary>
        private void CreateNewLicense(ProgressDialog dlgProgress)
        {
            // Set only after a Success reply whose payload deserialized into m_licResponse.
            bool licRequestSent = false;
            // Set only once every line of License.lic has been written. Together with
            // licRequestSent it decides the success message in the finally block.
            bool licFileWriteSuccess = false;
            // License.lic lives in the application directory, not the current working directory.
            string regFilePath = Path.Combine(CUtility.ApplicationDirectory.FullName, "License.lic");
            // Reset so that a value left from an earlier attempt cannot leak into this run's
            // result.
            m_Code = 0;
            // When the progress dialog reports completion, the handler sets DialogResult.OK and
            // closes this form.
            dlgProgress.OnProcedureCompleted += new EventHandler(OnProcedureCompleted_Handler);
            try
            {
                try
                {
                    // When the check returns false, only a warning box is shown. m_Code stays 0
                    // and both flags stay false, so the finally block adds nothing.
                    if (!CUtility.IsInternetAvailable())
                    {
                        Msg.Warn(CLocale.GetTextByName("ERR_INTERNET_NOT_AVAILABLE", "Internet facility is not available."));
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // An exception from the connectivity check is treated as no internet: the code
                    // becomes -1, which the click handler shows as a warning.
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to create license for " + POSConstants.AppInfo.ToLongString());
                    CLoggingHelper.INSTANCE.Write(ex);
                    dlgProgress.ProgressMessages.Enqueue(CLocale.GetTextByName("ERR_INTERNET_NOT_AVAILABLE", "Internet facility is not available."));
                    m_Code = -1;
                    m_Message = CLocale.GetTextByName("ERR_INTERNET_NOT_AVAILABLE", "Internet facility is not available.");
                    return;
                }
                try
                {
                    // Version 2 and the RegisterNewUserWithOrganization command go with the
                    // serialized request, and the command is disposed after the exchange.
                    using (CObjAction objAction = new CObjAction())
                    {
                        objAction.Version = 2;
                        objAction.LanguageCode = CLocale.LanguageISO;
                        objAction.Command = (int)enAction.RegisterNewUserWithOrganization;
                        objAction.CommandData = CUtility.Serialize(m_licRequest);
                        //----------------
                        dlgProgress.ProgressMessages.Enqueue(CLocale.GetTextByName("INFO_CONTACTING_SERVER", "Contacting server. Please wait...")); 
                        // The reply's Code is cast to enServerReturnCode, and on Success its
                        // CommandData carries the serialized CLicenseResponse.
                        using (IObjAction response = CPOSClient.INSTANCE.Post(objAction))
                        {
                            dlgProgress.ProgressMessages.Enqueue(CLocale.GetTextByName("INFO_CONTACTING_SERVER_SUCCESS", "Server contacted and request is being processed. Please wait...."));
                            //----------------
                            System.Threading.Thread.Sleep(1000);
                            //----------------
                            enServerReturnCode sRetCode = (enServerReturnCode)response.Code;
                            // Only Success lets execution continue past this block. Every other
                            // case returns early, and the finally block still runs.
                            switch (sRetCode)
                            {
                                case enServerReturnCode.Success:
                                    {
                                        // A Success reply with a null or empty payload leaves
                                        // m_licResponse null, which sends control to the
                                        // offline-request path below.
                                        if (response.CommandData != null && response.CommandData.Length > 0)
                                        {
                                            m_licResponse = CUtility.Deserialize<CLicenseResponse>(response.CommandData);
                                            licRequestSent = true;
                                        }
                                        break;
                                    }
                                case enServerReturnCode.UserAlreadyExists:
                                    {
                                        // The three "already exists" replies set -2 and add the
                                        // entered email, wrapped in braces, to the progress
                                        // message.
                                        m_Code = -2;
                                        m_Message = CLocale.GetTextByName("ERR_USER_ALREADY_EXISTS", "User already registered for provided email address.");
                                        dlgProgress.ProgressMessages.Enqueue($"{m_Message} {{ {fldEmail._Value} }}.");
                                        return;
                                    }
                                case enServerReturnCode.AccountAlreadyExists:
                                    {
                                        m_Code = -2;
                                        m_Message = CLocale.GetTextByName("ERR_ACCOUNT_ALREADY_EXISTS", "Account already exists for provided email address.");
                                        dlgProgress.ProgressMessages.Enqueue($"{m_Message} {{ {fldEmail._Value} }}.");
                                        return;
                                    }
                                case enServerReturnCode.LicenseAlreadyIssued:
                                    {
                                        m_Code = -2;
                                        m_Message = CLocale.GetTextByName("ERR_LICENSE_ALREADY_ISSUED", "License already issued for provided email address.");
                                        dlgProgress.ProgressMessages.Enqueue($"{m_Message} {{ {fldEmail._Value} }}.");
                                        return;
                                    }
                                // This case and the next do not set m_Code, so it stays 0 and the
                                // click handler shows the message with Msg.Info.
                                case enServerReturnCode.LicenseNotFound:
                                    {
                                        m_Message = CLocale.GetTextByName("ERR_LICENSE_NOT_FOUND", "License not found. Please visit website www.pos-vendor.example to contact vendor.");
                                        dlgProgress.ProgressMessages.Enqueue($"{m_Message}");
                                        return;
                                    }
                                case enServerReturnCode.LicenseUpgradeNotAuthorized:
                                    {
                                        m_Message = CLocale.GetTextByName("ERR_LICENSE_UPGRADE_NOT_AUTHORIZED", "License upgrade not authorized. Please visit website www.pos-vendor.example to contact vendor.");
                                        dlgProgress.ProgressMessages.Enqueue($"{m_Message}");
                                        return;
                                    }
                                // InvalidRequest and any code not listed above share this branch,
                                // which also leaves m_Code at 0.
                                case enServerReturnCode.InvalidRequest:
                                default:
                                    {
                                        m_Message = CLocale.GetTextByName("ERR_INVALID_REQUEST", "Invalid request.");
                                        dlgProgress.ProgressMessages.Enqueue($"{m_Message}");
                                        return;
                                    }
                            } 
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from building, posting or deserializing sets -2 with the
                    // generic creation error.
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to register " + POSConstants.AppInfo.ToLongString());
                    CLoggingHelper.INSTANCE.Write(ex);
                    dlgProgress.ProgressMessages.Enqueue(CLocale.GetTextByName("ERR_CREATING_LICENSE", "Error occurred while creating license. Please try again later."));
                    m_Code = -2;
                    m_Message = CLocale.GetTextByName("ERR_CREATING_LICENSE", "Error occurred while creating license. Please try again later.");
                    return;
                }
                // Reached only when the post succeeded but produced no response object. The
                // entered data and machine details are packed into an encrypted file that the user
                // can send by hand.
                if (m_licResponse == null)
                {
                    StringBuilder sbNewClient = new StringBuilder();
                    // Each entry is "n:\tvalue" followed by a line break, numbered 1 to 17. Entry
                    // 18, the base64 logo, is added only for logos longer than 4 bytes and has no
                    // trailing line break.
                    sbNewClient.AppendFormat("1:\t{0}", fldNatureOfBusiness._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("2:\t{0}", fldBusinessName._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("3:\t{0}", cboBusinessType._SelectedValue);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("4:\t{0}", fldEmail._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("5:\t{0}", fldPhone._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("6:\t{0}", fldFax._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("7:\t{0}", fldContactPersonName._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("8:\t{0}", fldMobile._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("9:\t{0}", fldAddress._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("10:\t{0}", fldCity._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("11:\t{0}", fldStateOrprovince._Value);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("12:\t{0}", cboCountry._SelectedValue);
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("13:\t{0}", CUtility.GetComputerName());
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("14:\t{0}", CUtility.GetProcessorId());
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("15:\t{0}", CUtility.GetMACAddress());
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("16:\t{0}", CUtility.GetIPAddress());
                    sbNewClient.AppendLine();
                    sbNewClient.AppendFormat("17:\t{0}", CUtility.GetProcessUser());
                    sbNewClient.AppendLine();
                    if (ctrlBusinessLogo._ImageData != null && ctrlBusinessLogo._ImageData.Length > 4)
                    {
                        sbNewClient.AppendFormat("18:\t{0}", Convert.ToBase64String(ctrlBusinessLogo._ImageData));
                    }
                    var clientNewLicFileData = "";
                    // AES output is base64-encoded so the request file holds plain text.
                    using (Aes aesAlg = Aes.Create())
                    {
                        aesAlg.Key = new byte[32]; //Placeholder; client computer needs the real key
                        aesAlg.IV = new byte[16] { 76, 181, 244, 131, 161, 59, 99, 228, 132, 251, 64, 57, 143, 158, 224, 99 }; //Size must be 16 bytes
                        using (ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV))
                        {
                            using (MemoryStream msEncrypt = new MemoryStream())
                            {
                                using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                                {
                                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                                    {
                                        // Disposing the writer also disposes the CryptoStream,
                                        // which writes the final padded block into msEncrypt
                                        // before ToArray reads it.
                                        swEncrypt.Write(sbNewClient.ToString());
                                    }
                                    // MemoryStream.ToArray still returns the bytes after the
                                    // stream has been closed by the inner disposals.
                                    clientNewLicFileData = Convert.ToBase64String(msEncrypt.ToArray());
                                }
                            }
                        }
                    }
                    // This file goes into the current working directory, while the license files
                    // go into the application directory, and the two can differ.
                    var newClientRequestFilePath = Path.Combine(Environment.CurrentDirectory, "LicenseRequest.dat");
                    // WriteAllText replaces any earlier request file at this path.
                    File.WriteAllText(newClientRequestFilePath, clientNewLicFileData);
                    // The information box and the Explorer window with the file selected appear
                    // only if the file now exists.
                    if (File.Exists(newClientRequestFilePath))
                    {
                        Msg.Info(CLocale.GetTextByName("INFO_OFFLINE_LICENSE_REQUEST_GENERATED", "License could not be created online. Offline request has been generated. Please email [LicenseRequest.dat] to info@pos-vendor.example."));
                        Process.Start("explorer.exe", string.Format("/select, \"{0}\"", newClientRequestFilePath));
                    }
                    // The offline path always ends as an error (-2), even after the request file
                    // was produced.
                    dlgProgress.ProgressMessages.Enqueue(CLocale.GetTextByName("ERR_CREATING_LICENSE", "Error occurred while creating license. Please try again later."));
                    m_Code = -2;
                    m_Message = CLocale.GetTextByName("ERR_CREATING_LICENSE", "Error occurred while creating license. Please try again later.");
                    return;
                }
                try
                {
                    dlgProgress.ProgressMessages.Enqueue(CLocale.GetTextByName("INFO_CREATE_LICENSE_FILE_PLEASE_WAIT", "Creating license file. Please wait..."));
                    // FileMode.Create overwrites an existing License.lic, and FileShare.None
                    // blocks other readers while it is written.
                    using (FileStream fileStream = File.Open(regFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // With Encoding.UTF8 the writer emits a byte-order mark first. After it
                        // come 31 lines, each ending in CRLF, and then either the base64 logo
                        // without a terminator or a single newline.
                        using (StreamWriter textWriter = new StreamWriter(fileStream, Encoding.UTF8))
                        {
                            //Write to license
                            textWriter.Write($"{m_licResponse.ProgramUniqueId}\r\n");
                            textWriter.Write($"{m_licResponse.Version}\r\n");
                            textWriter.Write($"{m_licResponse.LicenseId}\r\n");
                            textWriter.Write($"{m_licResponse.RegistrationNumber}\r\n");
                            // Date parts are written without zero padding, so month 3 and day 7
                            // become year-3-7.
                            textWriter.Write($"{m_licResponse.CreatedOn.Year}-{m_licResponse.CreatedOn.Month}-{m_licResponse.CreatedOn.Day}\r\n");
                            textWriter.Write($"{m_licResponse.ValidFrom.Year}-{m_licResponse.ValidFrom.Month}-{m_licResponse.ValidFrom.Day}\r\n");
                            textWriter.Write($"{m_licResponse.ValidTo.Year}-{m_licResponse.ValidTo.Month}-{m_licResponse.ValidTo.Day}\r\n");
                            textWriter.Write($"{m_licResponse.LicenseTypeId}\r\n");
                            textWriter.Write($"{m_licResponse.LicensePeriodTypeId}\r\n");
                            textWriter.Write($"{m_licResponse.LicenseStatusId}\r\n");
                            textWriter.Write($"{m_licResponse.LanguageISO}\r\n");
                            // The language name and the RightToLeft flag come from the current
                            // locale, not from the server reply, and the flag is written as True
                            // or False.
                            textWriter.Write($"{CLocale.LanguageFullName}\r\n");
                            textWriter.Write($"{CLocale.RightToLeft}\r\n");
                            textWriter.Write($"{m_licResponse.NatureOfBusiness}\r\n");
                            textWriter.Write($"{m_licResponse.BusinessName}\r\n");
                            textWriter.Write($"{m_licResponse.Email}\r\n");
                            textWriter.Write($"{m_licResponse.Phone}\r\n");
                            textWriter.Write($"{m_licResponse.Fax}\r\n");
                            textWriter.Write($"{m_licResponse.ContactPersonName}\r\n");
                            textWriter.Write($"{m_licResponse.Mobile}\r\n");
                            textWriter.Write($"{m_licResponse.Address}\r\n");
                            textWriter.Write($"{m_licResponse.City}\r\n");
                            textWriter.Write($"{m_licResponse.StateOrProvince}\r\n");
                            textWriter.Write($"{m_licResponse.ZipCode}\r\n");
                            textWriter.Write($"{m_licResponse.CountryISO}\r\n");
                            // Holds the selected country value captured at click time, the same
                            // value sent as CountryISO.
                            textWriter.Write($"{m_CountryName}\r\n");
                            textWriter.Write($"{m_licResponse.MachineName}\r\n");
                            textWriter.Write($"{m_licResponse.ProcessorID}\r\n");
                            textWriter.Write($"{m_licResponse.MacAddress}\r\n");
                            textWriter.Write($"{m_licResponse.CRC}\r\n");
                            textWriter.Write($"{m_licResponse.CRC2}\r\n");
                            // The same more-than-4-byte rule as in the request decides whether the
                            // last line holds the logo.
                            if (m_LogoImageData != null && m_LogoImageData.Length > 4)
                            {
                                textWriter.Write($"{Convert.ToBase64String(m_LogoImageData)}");
                            }
                            else
                            {
                                textWriter.Write($"{Environment.NewLine}");
                            }
                            // Reached only after every write has succeeded, so a partly written
                            // file leaves the flag false.
                            licFileWriteSuccess = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Returns before the setting, the DLL and the second .lic, because the setting
                    // step reads License.lic back.
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to write license file#{1} for " + POSConstants.AppInfo.ToLongString());
                    CLoggingHelper.INSTANCE.Write(ex);
                    m_Code = -2;
                    m_Message = CLocale.GetTextByName("ERR_CREATING_LICENSE", "Error occurred while creating license. Please try again later.");
                    return;
                }
                try
                {
                    // Stores the complete License.lic as a LicenseKey setting for the default
                    // office and user profile.
                    if (File.Exists(regFilePath))
                    {
                        VMSettings setting = null;
                        // SettingValue receives the current date formatted by CLocale, and
                        // SettingValueEx receives the base64 of the file's raw bytes.
                        setting = new VMSettings() { SettingName = "LicenseKey", SettingValue = CLocale.FormatDate(CDT.GetCurrentDateTime()), SettingValueEx = Convert.ToBase64String(File.ReadAllBytes(regFilePath)), OfficeIdFK = POSConstants.DefaultOffice.OfficeIdPK, UserId = POSConstants.DefaultUserProfile.ProfileIdPK };
                        VMSettings existingSetting = null;
                        CClientContext.Current.LinkedPOS.GetSettings(setting.SettingName, ref existingSetting);
                        // When a setting with a name already exists, only SettingValueEx is
                        // replaced and its SettingValue is kept. Otherwise the new setting is
                        // saved as it is.
                        if (existingSetting != null && !string.IsNullOrWhiteSpace(existingSetting.SettingName))
                        {
                            existingSetting.SettingValueEx = setting.SettingValueEx;
                            CClientContext.Current.LinkedPOS.SaveUpdateSetting(existingSetting, new List<int> { POSConstants.DefaultOffice.OfficeIdPK });
                        }
                        else
                        {
                            CClientContext.Current.LinkedPOS.SaveUpdateSetting(setting, new List<int> { POSConstants.DefaultOffice.OfficeIdPK });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failure here is only logged, and the DLL and second .lic steps still run.
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to write license file#{1} for " + POSConstants.AppInfo.ToLongString());
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                try
                {
                    // Builds C# source for a class CLicenseInfoEx that carries the license data as
                    // field initialisers, then compiles it to License.dll.
                    StringBuilder sc = new StringBuilder(256);
                    sc.AppendLine("using System;");
                    sc.AppendLine("using System.IO;");
                    sc.AppendLine("using System.Text;");
                    sc.AppendLine("namespace ElteRio.LinkedPOS.Pro");
                    sc.AppendLine("{");
                    sc.AppendLine("     public class CLicenseInfoEx");
                    sc.AppendLine("     {");
                    // Text values are stored as base64 of their UTF-8 bytes, so any character is
                    // safe inside the quoted literal. For example, "AB" becomes "QUI=".
                    sc.AppendLine("          private string m_ProgramUniqueId = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.ProgramUniqueId)) + "\";");
                    sc.AppendLine("          public string ProgramUniqueId { get { return m_ProgramUniqueId; } set { m_ProgramUniqueId = value; } }");
                    sc.AppendLine();
                    // Numeric values are pasted in as literals, so the generated source only
                    // compiles if Version fits an Int16.
                    sc.AppendLine("          private Int16 m_Version = " + m_licResponse.Version + ";");
                    sc.AppendLine("          public Int16 Version { get { return m_Version; } set { m_Version = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_LicenseOrProfileId = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.LicenseId)) + "\";");
                    sc.AppendLine("          public string LicenseOrProfileId { get { return m_LicenseOrProfileId; } set { m_LicenseOrProfileId = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private Int64 m_RegistrationNumber = " + m_licResponse.RegistrationNumber + ";");
                    sc.AppendLine("          public Int64 RegistrationNumber { get { return m_RegistrationNumber; } set { m_RegistrationNumber = value; } }");
                    sc.AppendLine();
                    // These dates use DateTime.ToString() in the current culture, unlike the
                    // year-month-day lines in the .lic files.
                    sc.AppendLine("          private string m_CreatedOn = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.CreatedOn.ToString())) + "\";");
                    sc.AppendLine("          public string CreatedOn { get { return m_CreatedOn; } set { m_CreatedOn = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_ValidFrom = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.ValidFrom.ToString())) + "\";");
                    sc.AppendLine("          public string ValidFrom { get { return m_ValidFrom; } set { m_ValidFrom = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_ValidTo = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.ValidTo.ToString())) + "\";");
                    sc.AppendLine("          public string ValidTo { get { return m_ValidTo; } set { m_ValidTo = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private Int32 m_LicenseTypeId = " + m_licResponse.LicenseTypeId + ";");
                    sc.AppendLine("          public Int32 LicenseTypeId { get { return m_LicenseTypeId; } set { m_LicenseTypeId = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private Int32 m_LicensePeriodTypeId = " + m_licResponse.LicensePeriodTypeId + ";");
                    sc.AppendLine("          public Int32 LicensePeriodTypeId { get { return m_LicensePeriodTypeId; } set { m_LicensePeriodTypeId = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private Int32 m_LicenseStatusId = " + m_licResponse.LicenseStatusId + ";");
                    sc.AppendLine("          public Int32 LicenseStatusId { get { return m_LicenseStatusId; } set { m_LicenseStatusId = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_LanguageISO = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.LanguageISO)) + "\";");
                    sc.AppendLine("          public string LanguageISO { get { return m_LanguageISO; } set { m_LanguageISO = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_Language = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(CLocale.LanguageFullName)) + "\";");
                    sc.AppendLine("          public string Language { get { return m_Language; } set { m_Language = value; } }");
                    sc.AppendLine();
                    // It is lower-cased because bool.ToString() gives True or False, while C#
                    // literals are true and false.
                    sc.AppendLine("          private bool m_LanguageRightToLeft = " + CLocale.RightToLeft.ToString().ToLower() + ";");
                    sc.AppendLine("          public bool LanguageRightToLeft { get { return m_LanguageRightToLeft; } set { m_LanguageRightToLeft = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_NatureOfBusiness = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.NatureOfBusiness)) + "\";");
                    sc.AppendLine("          public string NatureOfBusiness { get { return m_NatureOfBusiness; } set { m_NatureOfBusiness = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_BusinessName = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.BusinessName)) + "\";");
                    sc.AppendLine("          public string BusinessName { get { return m_BusinessName; } set { m_BusinessName = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_ContactPersonName = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.ContactPersonName)) + "\";");
                    sc.AppendLine("          public string ContactPersonName { get { return m_ContactPersonName; } set { m_ContactPersonName = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_Phone = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.Phone)) + "\";");
                    sc.AppendLine("          public string Phone { get { return m_Phone; } set { m_Phone = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_Email = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.Email)) + "\";");
                    sc.AppendLine("          public string Email { get { return m_Email; } set { m_Email = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_Fax = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.Fax)) + "\";");
                    sc.AppendLine("          public string Fax { get { return m_Fax; } set { m_Fax = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_Address = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.Address)) + "\";");
                    sc.AppendLine("          public string Address { get { return m_Address; } set { m_Address = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_City = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.City)) + "\";");
                    sc.AppendLine("          public string City { get { return m_City; } set { m_City = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_StateOrProvince = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.StateOrProvince)) + "\";");
                    sc.AppendLine("          public string StateOrProvince { get { return m_StateOrProvince; } set { m_StateOrProvince = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_ZipCode = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.ZipCode)) + "\";");
                    sc.AppendLine("          public string ZipCode { get { return m_ZipCode; } set { m_ZipCode = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_CountryISO = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.CountryISO)) + "\";");
                    sc.AppendLine("          public string CountryISO { get { return m_CountryISO; } set { m_CountryISO = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_CountryName = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_CountryName)) + "\";");
                    sc.AppendLine("          public string CountryName { get { return m_CountryName; } set { m_CountryName = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_MachineName = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.MachineName)) + "\";");
                    sc.AppendLine("          public string MachineName { get { return m_MachineName; } set { m_MachineName = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_ProcessorID = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.ProcessorID)) + "\";");
                    sc.AppendLine("          public string ProcessorID { get { return m_ProcessorID; } set { m_ProcessorID = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_MacAddress = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.MacAddress)) + "\";");
                    sc.AppendLine("          public string MacAddress { get { return m_MacAddress; } set { m_MacAddress = value; } }");
                    sc.AppendLine();
                    // The CRC values are embedded as escaped literal text rather than base64, so
                    // EscapeStringLiteralContent must keep the string valid C#.
                    sc.AppendLine("          private string m_CRC = \"" + EscapeStringLiteralContent(m_licResponse.CRC) + "\";");
                    sc.AppendLine("          public string CRC { get { return m_CRC; } set { m_CRC = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_CRC2 = \"" + EscapeStringLiteralContent(m_licResponse.CRC2) + "\";");
                    sc.AppendLine("          public string CRC2 { get { return m_CRC2; } set { m_CRC2 = value; } }");
                    sc.AppendLine();
                    // The logo is already base64 and is inserted as it is. Logos of 4 bytes or
                    // fewer give an empty string.
                    sc.AppendLine("          private string m_Logo = \"" + ((m_LogoImageData != null && m_LogoImageData.Length > 4) ? Convert.ToBase64String(m_LogoImageData) : "") + "\";");
                    sc.AppendLine("          public string Logo { get { return m_Logo; } set { m_Logo = value; } }");
                    sc.AppendLine();
                    sc.AppendLine("          private string m_Mobile = \"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(m_licResponse.Mobile)) + "\";");
                    sc.AppendLine("          public string Mobile { get { return m_Mobile; } set { m_Mobile = value; } }");
                    sc.AppendLine("     }"); //CLicenseInfoEx is complete up-to this point.
                    sc.AppendLine("}"); //Namespace is complete up-to this point.

                    // A compile or write failure is caught below and only logged.
                    CCodeCompiler.CompileCode(sc.ToString(), null, Path.Combine(CUtility.ApplicationDirectory.FullName, "License.dll"));
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to write license file#{2} for " + POSConstants.AppInfo.ToLongString());
                    CLoggingHelper.INSTANCE.Write(ex);
                }
                try
                {
                    // Writes a second license file with the same layout as License.lic, named
                    // after the license id, for example "<LicenseId>.lic".
                    StringBuilder sc = new StringBuilder();
                    using (StringWriter textWriter = new StringWriter(sc))
                    {
                        textWriter.Write($"{m_licResponse.ProgramUniqueId}\r\n");
                        textWriter.Write($"{m_licResponse.Version}\r\n");
                        textWriter.Write($"{m_licResponse.LicenseId}\r\n");
                        textWriter.Write($"{m_licResponse.RegistrationNumber}\r\n");
                        textWriter.Write($"{m_licResponse.CreatedOn.Year}-{m_licResponse.CreatedOn.Month}-{m_licResponse.CreatedOn.Day}\r\n");
                        textWriter.Write($"{m_licResponse.ValidFrom.Year}-{m_licResponse.ValidFrom.Month}-{m_licResponse.ValidFrom.Day}\r\n");
                        textWriter.Write($"{m_licResponse.ValidTo.Year}-{m_licResponse.ValidTo.Month}-{m_licResponse.ValidTo.Day}\r\n");
                        textWriter.Write($"{m_licResponse.LicenseTypeId}\r\n");
                        textWriter.Write($"{m_licResponse.LicensePeriodTypeId}\r\n");
                        textWriter.Write($"{m_licResponse.LicenseStatusId}\r\n");
                        textWriter.Write($"{m_licResponse.LanguageISO}\r\n");
                        textWriter.Write($"{CLocale.LanguageFullName}\r\n");
                        textWriter.Write($"{CLocale.RightToLeft}\r\n");
                        textWriter.Write($"{m_licResponse.NatureOfBusiness}\r\n");
                        textWriter.Write($"{m_licResponse.BusinessName}\r\n");
                        textWriter.Write($"{m_licResponse.Email}\r\n");
                        textWriter.Write($"{m_licResponse.Phone}\r\n");
                        textWriter.Write($"{m_licResponse.Fax}\r\n");
                        textWriter.Write($"{m_licResponse.ContactPersonName}\r\n");
                        textWriter.Write($"{m_licResponse.Mobile}\r\n");
                        textWriter.Write($"{m_licResponse.Address}\r\n");
                        textWriter.Write($"{m_licResponse.City}\r\n");
                        textWriter.Write($"{m_licResponse.StateOrProvince}\r\n");
                        textWriter.Write($"{m_licResponse.ZipCode}\r\n");
                        textWriter.Write($"{m_licResponse.CountryISO}\r\n");
                        textWriter.Write($"{m_CountryName}\r\n");
                        textWriter.Write($"{m_licResponse.MachineName}\r\n");
                        textWriter.Write($"{m_licResponse.ProcessorID}\r\n");
                        textWriter.Write($"{m_licResponse.MacAddress}\r\n");
                        textWriter.Write($"{m_licResponse.CRC}\r\n");
                        textWriter.Write($"{m_licResponse.CRC2}\r\n");
                        if (m_LogoImageData != null && m_LogoImageData.Length > 4)
                        {
                            textWriter.Write($"{Convert.ToBase64String(m_LogoImageData)}");
                        }
                        else
                        {
                            textWriter.Write($"{Environment.NewLine}");
                        }

                        // File.WriteAllText with Encoding.UTF8 also writes a byte-order mark and
                        // replaces any file of that name.
                        File.WriteAllText(Path.Combine(CUtility.ApplicationDirectory.FullName, m_licResponse.LicenseId + ".lic"), sc.ToString(), Encoding.UTF8);
                        dlgProgress.ProgressMessages.Enqueue(CLocale.GetTextByName("INFO_LICENSE_CREATED_SUCCESSFULLY", "License created successfully. Please exit program and start again."));
                    }
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to write license file#{3} for " + POSConstants.AppInfo.ToLongString());
                    CLoggingHelper.INSTANCE.Write(ex);
                }
            }
            finally
            {
                // Runs on every exit, including the early returns. Only a completed server reply
                // plus a fully written License.lic turns the result into success, resetting m_Code
                // to 0.
                if (licRequestSent)
                {
                    if (licFileWriteSuccess)
                    {
                        dlgProgress.ProgressMessages.Enqueue(CLocale.GetTextByName("INFO_LICENSE_CREATED_SUCCESSFULLY", "License created successfully. Please exit program and start again."));
                        m_Code = 0;
                        m_Message = CLocale.GetTextByName("INFO_LICENSE_CREATED_SUCCESSFULLY", "License created successfully. Please exit program and start again.");
                    }
                }
            }
        }
        /// <summary>
        /// Escapes text so it can sit between double quotes in the generated source. For example,
        /// a"b\ becomes a\"b\\, and null becomes an empty string.
        /// </summary>
        private static string EscapeStringLiteralContent(string value)
        {
            if (value == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    sb.Append("\\\\");
                }
                else if (c == '"')
                {
                    sb.Append("\\\"");
                }
                else if (char.IsControl(c) || c == '\u2028' || c == '\u2029')
                {
                    sb.Append("\\u").Append(((int)c).ToString("x4"));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Closes the form with DialogResult.OK. When raised on another thread it hands the work to
        /// the UI thread through Invoke, and any exception there is discarded.
        /// </summary>
        private void OnProcedureCompleted_Handler(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => {
                    try
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    catch { }
                }), null);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Checks the required fields in a fixed order and stops at the first failure, focusing
        /// that field. It then builds m_licRequest and runs CreateNewLicense behind a progress
        /// dialog. Fax, mobile, zip code and referred-by are optional.
        /// </summary>
        private void btnCreateLicense_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fldNatureOfBusiness._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldNatureOfBusiness._LabelDisplayText));
                fldNatureOfBusiness.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(fldBusinessName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldBusinessName._LabelDisplayText));
                fldBusinessName.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(fldContactPersonName._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldContactPersonName._LabelDisplayText));
                fldContactPersonName.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(fldPhone._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldPhone._LabelDisplayText));
                fldPhone.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(fldEmail._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldEmail._LabelDisplayText));
                fldEmail.Focus();
                return;
            }
            // A present email must also pass CValidator.IsValidEmail with NoError.
            if (ElteRio.LinkedPOS.Common.CValidator.IsValidEmail(fldEmail._Value) != enReturnCode.NoError)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_INVALID", "Entered value for {0} is invalid."), fldEmail._LabelDisplayText));
                fldEmail.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(fldAddress._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldAddress._LabelDisplayText));
                fldAddress.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(fldCity._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCity._LabelDisplayText));
                fldCity.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(fldStateOrprovince._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldStateOrprovince._LabelDisplayText));
                fldStateOrprovince.Focus();
                return;
            }
            if (string.IsNullOrWhiteSpace(cboCountry._SelectedValue))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), cboCountry._LabelDisplayText));
                cboCountry.Focus();
                return;
            }
            // The agreement box is checked last, so field errors are reported before it.
            if (!cbAgreeToLicAgreement.Checked)
            {
                Msg.Err(CLocale.GetTextByName("INFO_AGREE_LICENSE_AGREEMENT", "To get license you must agree to License Agreement."));
                cbAgreeToLicAgreement.Focus();
                return;
            }
            try
            {
                m_licRequest = new CLicenseRequest();
                m_licRequest.Version = 2;
                // An existing license id from CLicenseInfo.INSTANCE is reused, and only when it is
                // blank is a new GUID created.
                if (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.LicenseId))
                {
                    m_licRequest.LicenseId = CLicenseInfo.INSTANCE.LicenseId;
                }
                else
                {
                    m_licRequest.LicenseId = Guid.NewGuid().ToString();
                }

                // The language code is cut to its first two characters. A code shorter than two
                // characters throws, the finally block still disposes, and the exception leaves
                // this handler.
                m_licRequest.LanguageISO = CLocale.LanguageISO.Substring(0, 2);
                m_licRequest.ProgramUniqueId = cboProductType._SelectedValue;
                // This exact comparison maps the Professional and Enterprise ids to their names,
                // and every other value is named Express.
                if (m_licRequest.ProgramUniqueId == "00000000-0000-0000-0000-000000000002")
                {
                    m_licRequest.ProgramName = CLocale.GetTextByName("LinkedPOS Professional", "LinkedPOS Professional");
                }
                else if (m_licRequest.ProgramUniqueId == "00000000-0000-0000-0000-000000000003")
                {
                    m_licRequest.ProgramName = CLocale.GetTextByName("LinkedPOS Enterprise", "LinkedPOS Enterprise");
                }
                else
                {
                    m_licRequest.ProgramName = CLocale.GetTextByName("LinkedPOS Express", "LinkedPOS Express");
                }
                m_licRequest.ProgramVersionMajor = POSConstants.AppInfo.Major;
                m_licRequest.ProgramVersionMinor = POSConstants.AppInfo.Minor;
                m_licRequest.NatureOfBusiness = (fldNatureOfBusiness._Value ?? "").Trim();
                m_licRequest.BusinessName = (fldBusinessName._Value ?? "").Trim();
                // A value that cannot be converted falls back to Registered.
                m_licRequest.LicenseTypeId = (int)(enLicenseType)CTypeHelper.ToEnum(cboBusinessType._SelectedValue, typeof(enLicenseType), enLicenseType.Registered);
                m_licRequest.Email = (fldEmail._Value ?? "").Trim();
                m_licRequest.Phone = (fldPhone._Value ?? "").Trim();
                m_licRequest.Fax = (fldFax._Value ?? "").Trim();
                m_licRequest.ContactPersonName = (fldContactPersonName._Value ?? "").Trim();
                m_licRequest.Mobile = (fldMobile._Value ?? "").Trim();
                m_licRequest.Address = (fldAddress._Value ?? "").Trim();
                m_licRequest.City = (fldCity._Value ?? "").Trim();
                m_licRequest.StateOrProvince = (fldStateOrprovince._Value ?? "").Trim();
                m_licRequest.CountryISO = cboCountry._SelectedValue;
                m_licRequest.ZipCode = (fldZipCode._Value ?? "").Trim();
                m_licRequest.MachineName = CUtility.GetComputerName();
                m_licRequest.ProcessorID = CUtility.GetProcessorId();
                m_licRequest.MacAddress = CUtility.GetMACAddress();
                m_licRequest.IPAddress = CUtility.GetIPAddress();
                m_licRequest.UserName = CUtility.GetProcessUser();
                m_licRequest.CreatedOn = CDT.GetCurrentDateTime();
                m_licRequest.ModifiedOn = CDT.GetCurrentDateTime();
                // The logo is sent only when longer than 4 bytes, and null otherwise.
                m_licRequest.Logo = ctrlBusinessLogo._ImageData != null && ctrlBusinessLogo._ImageData.Length > 4 ? ctrlBusinessLogo._ImageData : null;
                m_licRequest.ReferredBy = (fldReferredBy._Value ?? "").Trim();
                // A value that cannot be converted falls back to Annual.
                m_licRequest.LicensePeriodTypeId = (int)(enLicensePeriodType)CTypeHelper.ToEnum(cboLicensePeriodType._SelectedValue, typeof(enLicensePeriodType), enLicensePeriodType.Annual);
                m_licRequest.LicenseStatusId = 0;

                // The extension is taken from the image path only when a logo is being sent and a
                // path is known. A failure is logged and leaves LogoExt unset.
                if (m_licRequest.Logo != null && m_licRequest.Logo.Length > 0 && !string.IsNullOrWhiteSpace(ctrlBusinessLogo._ImagePath))
                {
                    try
                    {
                        m_licRequest.LogoExt = Path.GetExtension(ctrlBusinessLogo._ImagePath);
                    }
                    catch (Exception ex)
                    {
                        CLoggingHelper.INSTANCE.Write(ex);
                    }
                }
                //-------------------------
                m_CountryName = cboCountry._SelectedValue;
                // Captured here so the file-writing steps do not read controls while they run.
                m_LogoImageData = ctrlBusinessLogo._ImageData != null && ctrlBusinessLogo._ImageData.Length > 4 ? ctrlBusinessLogo._ImageData : null;
                // Both buttons stay disabled, and the completion handler closes the form.
                btnGetLicense.Enabled = false;
                btnClose.Enabled = false;
                // The lines after this read m_Code and m_Message, so they depend on this call
                // returning only after CreateNewLicense has finished.
                ProgressDialog.ShowProgressDialog(CreateNewLicense, CLocale.GetTextByName("CREATE_LICENSE_PROGRESS_TITLE", "Creating License..."), CLocale.GetTextByName("INFO_STARTING_PLEASE_WAIT", "Preparing to start. Please wait..."));
                //-------------------------
                if (m_Code == 0)
                {
                    // For codes 0, -1 and -2 the message goes to the box type matching that code.
                    Msg.Info(m_Message);
                }
                else if (m_Code == -1)
                {
                    Msg.Warn(m_Message);
                }
                else if (m_Code == -2)
                {
                    Msg.Err(m_Message);
                }
                //-------------------------
            }
            finally
            {
                // Runs whether the exchange succeeded, failed or threw, so both objects are
                // disposed and cleared before the next click.
                if (m_licRequest != null)
                {
                    m_licRequest.Dispose();
                    m_licRequest = null;
                }
                if (m_licResponse != null)
                {
                    m_licResponse.Dispose();
                    m_licResponse = null;
                }
            }
        }
        /// <summary>
        /// Setting DialogResult to Cancel closes the form when it is shown modally.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Disposes the designer container and its components, then lets the base form dispose
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: tblMain has one column and nine rows. From the top they are the
        /// heading (30), product and period (55), nature of business (52), business name and type
        /// (55), contact fields beside the logo (228), address (140), referred by (52) and buttons
        /// (35), with the last row taking what remains. It also connects Load, both button clicks,
        /// the agreement link and the product-selection event. Label texts such as GET_LICENSE are
        /// lookup keys.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tblMain = new TableLayoutPanelEx(components);
            tblButtons = new TableLayoutPanelEx(components);
            btnClose = new ButtonEx();
            btnGetLicense = new ButtonEx();
            pnlLicenseAgreement = new Panel();
            lblLicenseAgreement = new LinkLabel();
            cbAgreeToLicAgreement = new CheckBox();
            pnlReferredBy = new PanelEx();
            fldReferredBy = new TextBoxField();
            pnlAddress = new PanelEx();
            tblCityStateCountry = new TableLayoutPanelEx(components);
            pnlAddressLeft = new Panel();
            fldZipCode = new TextBoxField();
            separator6 = new Separator();
            fldCity = new TextBoxField();
            pnlAddressRight = new Panel();
            cboCountry = new CountryField();
            separator7 = new Separator();
            fldStateOrprovince = new TextBoxField();
            separator1 = new Separator();
            fldAddress = new TextBoxField();
            tblContactPersonLogo = new TableLayoutPanelEx(components);
            pnlContactPersonLogo = new PanelEx();
            fldMobile = new TextBoxField();
            separator2 = new Separator();
            fldContactPersonName = new TextBoxField();
            separator5 = new Separator();
            fldFax = new TextBoxField();
            separator3 = new Separator();
            fldPhone = new TextBoxField();
            separator4 = new Separator();
            fldEmail = new TextBoxField();
            pnlLogo = new PanelEx();
            ctrlBusinessLogo = new ImageControl();
            pnlBusinessNameAndType = new PanelEx();
            tblBusinessNameAndType = new TableLayoutPanelEx(components);
            fldBusinessName = new TextBoxField();
            cboBusinessType = new ComboBoxStringValueField();
            pnlNatureOfBusiness = new PanelEx();
            fldNatureOfBusiness = new TextBoxField();
            pnlLicenseType = new PanelEx();
            tblLicenseType = new TableLayoutPanelEx(components);
            cboLicensePeriodType = new ComboBoxStringValueField();
            cboProductType = new ComboBoxStringValueField();
            lblHeading = new Heading1();
            tblMain.SuspendLayout();
            tblButtons.SuspendLayout();
            pnlLicenseAgreement.SuspendLayout();
            pnlReferredBy.SuspendLayout();
            pnlAddress.SuspendLayout();
            tblCityStateCountry.SuspendLayout();
            pnlAddressLeft.SuspendLayout();
            pnlAddressRight.SuspendLayout();
            tblContactPersonLogo.SuspendLayout();
            pnlContactPersonLogo.SuspendLayout();
            pnlLogo.SuspendLayout();
            pnlBusinessNameAndType.SuspendLayout();
            tblBusinessNameAndType.SuspendLayout();
            pnlNatureOfBusiness.SuspendLayout();
            pnlLicenseType.SuspendLayout();
            tblLicenseType.SuspendLayout();
            SuspendLayout();
            //
            // tblMain
            //
            tblMain.BackColor = Color.White;
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.Controls.Add(tblButtons, 0, 7);
            tblMain.Controls.Add(pnlReferredBy, 0, 6);
            tblMain.Controls.Add(pnlAddress, 0, 5);
            tblMain.Controls.Add(tblContactPersonLogo, 0, 4);
            tblMain.Controls.Add(pnlBusinessNameAndType, 0, 3);
            tblMain.Controls.Add(pnlNatureOfBusiness, 0, 2);
            tblMain.Controls.Add(pnlLicenseType, 0, 1);
            tblMain.Controls.Add(lblHeading, 0, 0);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new Point(1, 24);
            tblMain.Margin = new Padding(0);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 9;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 228F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 140F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.Size = new Size(598, 650);
            tblMain.TabIndex = 0;
            //
            // tblButtons
            //
            tblButtons.ColumnCount = 5;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblButtons.Controls.Add(btnClose, 3, 0);
            tblButtons.Controls.Add(btnGetLicense, 2, 0);
            tblButtons.Controls.Add(pnlLicenseAgreement, 0, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new Point(0, 612);
            tblButtons.Margin = new Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblButtons.Size = new Size(598, 35);
            tblButtons.TabIndex = 6;
            //
            // btnClose
            //
            btnClose.BackColor = Color.Transparent;
            btnClose.DisplayText = "";
            btnClose.Dock = DockStyle.Fill;
            btnClose.Font = new Font("Tahoma", 9.5F);
            btnClose.Location = new Point(431, 0);
            btnClose.Margin = new Padding(3, 0, 3, 0);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(144, 35);
            btnClose.TabIndex = 2;
            btnClose.Text = "CLOSE";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            //
            // btnGetLicense
            //
            btnGetLicense.BackColor = Color.Transparent;
            btnGetLicense.DisplayText = "";
            btnGetLicense.Dock = DockStyle.Fill;
            btnGetLicense.Font = new Font("Tahoma", 9.5F);
            btnGetLicense.Location = new Point(281, 0);
            btnGetLicense.Margin = new Padding(3, 0, 3, 0);
            btnGetLicense.Name = "btnGetLicense";
            btnGetLicense.Size = new Size(144, 35);
            btnGetLicense.TabIndex = 1;
            btnGetLicense.Text = "GET_LICENSE";
            btnGetLicense.UseVisualStyleBackColor = true;
            btnGetLicense.Click += new EventHandler(btnCreateLicense_Click);
            //
            // pnlLicenseAgreement
            //
            pnlLicenseAgreement.Controls.Add(lblLicenseAgreement);
            pnlLicenseAgreement.Controls.Add(cbAgreeToLicAgreement);
            pnlLicenseAgreement.Dock = DockStyle.Fill;
            pnlLicenseAgreement.Location = new Point(3, 3);
            pnlLicenseAgreement.Name = "pnlLicenseAgreement";
            pnlLicenseAgreement.Padding = new Padding(3);
            pnlLicenseAgreement.Size = new Size(194, 29);
            pnlLicenseAgreement.TabIndex = 0;
            //
            // lblLicenseAgreement
            //
            lblLicenseAgreement.Dock = DockStyle.Left;
            lblLicenseAgreement.Location = new Point(29, 3);
            lblLicenseAgreement.Margin = new Padding(0);
            lblLicenseAgreement.Name = "lblLicenseAgreement";
            lblLicenseAgreement.Size = new Size(159, 23);
            lblLicenseAgreement.TabIndex = 1;
            lblLicenseAgreement.TabStop = true;
            lblLicenseAgreement.Text = "Agreement";
            lblLicenseAgreement.TextAlign = ContentAlignment.MiddleLeft;
            lblLicenseAgreement.LinkClicked += new LinkLabelLinkClickedEventHandler(lblLicenseAgreement_LinkClicked);
            //
            // cbAgreeToLicAgreement
            //
            cbAgreeToLicAgreement.CheckAlign = ContentAlignment.MiddleCenter;
            cbAgreeToLicAgreement.Dock = DockStyle.Left;
            cbAgreeToLicAgreement.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            cbAgreeToLicAgreement.ForeColor = Color.Blue;
            cbAgreeToLicAgreement.Location = new Point(3, 3);
            cbAgreeToLicAgreement.Name = "cbAgreeToLicAgreement";
            cbAgreeToLicAgreement.Size = new Size(26, 23);
            cbAgreeToLicAgreement.TabIndex = 0;
            cbAgreeToLicAgreement.UseVisualStyleBackColor = true;
            //
            // pnlReferredBy
            //
            pnlReferredBy.Controls.Add(fldReferredBy);
            pnlReferredBy.Dock = DockStyle.Fill;
            pnlReferredBy.Location = new Point(3, 561);
            pnlReferredBy.Margin = new Padding(3, 1, 3, 3);
            pnlReferredBy.Name = "pnlReferredBy";
            pnlReferredBy.Padding = new Padding(3, 1, 3, 3);
            pnlReferredBy.Size = new Size(592, 48);
            pnlReferredBy.TabIndex = 5;
            //
            // fldReferredBy
            //
            fldReferredBy._AllowedCahracters = "";
            fldReferredBy._BorderBottom = false;
            fldReferredBy._LabelText = "REFERRED_BY";
            fldReferredBy._Mandatory = false;
            fldReferredBy._NotAllowedCahracters = "";
            fldReferredBy._ReadOnly = false;
            fldReferredBy._Value = "";
            fldReferredBy._ValueForeColor = SystemColors.ControlText;
            fldReferredBy._ValueMaxLength = 100;
            fldReferredBy._ValueMinLength = 0;
            fldReferredBy._ValueType = enTextBoxContentType.Text;
            fldReferredBy.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldReferredBy.Dock = DockStyle.Top;
            fldReferredBy.IsInputTranslateable = true;
            fldReferredBy.Location = new Point(6, 2);
            fldReferredBy.Margin = new Padding(0);
            fldReferredBy.Name = "fldReferredBy";
            fldReferredBy.Size = new Size(580, 40);
            fldReferredBy.TabIndex = 0;
            //
            // pnlAddress
            //
            pnlAddress.Controls.Add(tblCityStateCountry);
            pnlAddress.Controls.Add(separator1);
            pnlAddress.Controls.Add(fldAddress);
            pnlAddress.Dock = DockStyle.Fill;
            pnlAddress.Location = new Point(3, 421);
            pnlAddress.Margin = new Padding(3, 1, 3, 1);
            pnlAddress.Name = "pnlAddress";
            pnlAddress.Padding = new Padding(3, 1, 3, 3);
            pnlAddress.Size = new Size(592, 138);
            pnlAddress.TabIndex = 4;
            //
            // tblCityStateCountry
            //
            tblCityStateCountry.ColumnCount = 2;
            tblCityStateCountry.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblCityStateCountry.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tblCityStateCountry.Controls.Add(pnlAddressLeft, 0, 0);
            tblCityStateCountry.Controls.Add(pnlAddressRight, 1, 0);
            tblCityStateCountry.Dock = DockStyle.Fill;
            tblCityStateCountry.Location = new Point(6, 46);
            tblCityStateCountry.Name = "tblCityStateCountry";
            tblCityStateCountry.RowCount = 1;
            tblCityStateCountry.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblCityStateCountry.RowStyles.Add(new RowStyle(SizeType.Absolute, 93F));
            tblCityStateCountry.RowStyles.Add(new RowStyle(SizeType.Absolute, 93F));
            tblCityStateCountry.Size = new Size(580, 88);
            tblCityStateCountry.TabIndex = 1;
            //
            // pnlAddressLeft
            //
            pnlAddressLeft.Controls.Add(fldZipCode);
            pnlAddressLeft.Controls.Add(separator6);
            pnlAddressLeft.Controls.Add(fldCity);
            pnlAddressLeft.Dock = DockStyle.Fill;
            pnlAddressLeft.Location = new Point(0, 0);
            pnlAddressLeft.Margin = new Padding(0);
            pnlAddressLeft.Name = "pnlAddressLeft";
            pnlAddressLeft.Size = new Size(290, 88);
            pnlAddressLeft.TabIndex = 0;
            //
            // fldZipCode
            //
            fldZipCode._AllowedCahracters = "";
            fldZipCode._BorderBottom = false;
            fldZipCode._LabelText = "ZIP_POSTAL_CODE";
            fldZipCode._Mandatory = false;
            fldZipCode._NotAllowedCahracters = "";
            fldZipCode._ReadOnly = false;
            fldZipCode._Value = "";
            fldZipCode._ValueForeColor = SystemColors.ControlText;
            fldZipCode._ValueMaxLength = 100;
            fldZipCode._ValueMinLength = 0;
            fldZipCode._ValueType = enTextBoxContentType.Text;
            fldZipCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldZipCode.Dock = DockStyle.Top;
            fldZipCode.IsInputTranslateable = true;
            fldZipCode.Location = new Point(0, 44);
            fldZipCode.Margin = new Padding(0);
            fldZipCode.Name = "fldZipCode";
            fldZipCode.Size = new Size(290, 40);
            fldZipCode.TabIndex = 1;
            //
            // separator6
            //
            separator6._BorderStyle3D = true;
            separator6._LineColor = SystemColors.ControlDark;
            separator6._SeparatorHeight = 5;
            separator6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator6.Dock = DockStyle.Top;
            separator6.Enabled = false;
            separator6.Location = new Point(0, 40);
            separator6.Margin = new Padding(0);
            separator6.Name = "separator6";
            separator6.Padding = new Padding(0, 1, 0, 1);
            separator6.Size = new Size(290, 4);
            separator6.TabIndex = 1;
            separator6.TabStop = false;
            //
            // fldCity
            //
            fldCity._AllowedCahracters = "";
            fldCity._BorderBottom = false;
            fldCity._LabelText = "CITY";
            fldCity._Mandatory = true;
            fldCity._NotAllowedCahracters = "";
            fldCity._ReadOnly = false;
            fldCity._Value = "";
            fldCity._ValueForeColor = SystemColors.ControlText;
            fldCity._ValueMaxLength = 100;
            fldCity._ValueMinLength = 1;
            fldCity._ValueType = enTextBoxContentType.Text;
            fldCity.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldCity.Dock = DockStyle.Top;
            fldCity.IsInputTranslateable = true;
            fldCity.Location = new Point(0, 0);
            fldCity.Margin = new Padding(0);
            fldCity.Name = "fldCity";
            fldCity.Size = new Size(290, 40);
            fldCity.TabIndex = 0;
            //
            // pnlAddressRight
            //
            pnlAddressRight.Controls.Add(cboCountry);
            pnlAddressRight.Controls.Add(separator7);
            pnlAddressRight.Controls.Add(fldStateOrprovince);
            pnlAddressRight.Dock = DockStyle.Fill;
            pnlAddressRight.Location = new Point(290, 0);
            pnlAddressRight.Margin = new Padding(0);
            pnlAddressRight.Name = "pnlAddressRight";
            pnlAddressRight.Size = new Size(290, 88);
            pnlAddressRight.TabIndex = 1;
            //
            // cboCountry
            //
            cboCountry._AllowNewValues = false;
            cboCountry._LabelText = "COUNTRY";
            cboCountry._Mandatory = true;
            cboCountry._ReadOnly = false;
            cboCountry._SelectedCountry = null;
            cboCountry._SelectedCountryISO = "";
            cboCountry._SelectedCountryName = "";
            cboCountry._SelectedIndex = -1;
            cboCountry._SelectedText = "";
            cboCountry._SelectedValue = "";
            cboCountry._Sorted = true;
            cboCountry._ValueMaxLength = 100;
            cboCountry.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboCountry.Dock = DockStyle.Top;
            cboCountry.Location = new Point(0, 44);
            cboCountry.Margin = new Padding(0);
            cboCountry.Name = "cboCountry";
            cboCountry.Size = new Size(290, 41);
            cboCountry.TabIndex = 1;
            //
            // separator7
            //
            separator7._BorderStyle3D = true;
            separator7._LineColor = SystemColors.ControlDark;
            separator7._SeparatorHeight = 5;
            separator7.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator7.Dock = DockStyle.Top;
            separator7.Enabled = false;
            separator7.Location = new Point(0, 40);
            separator7.Margin = new Padding(0);
            separator7.Name = "separator7";
            separator7.Padding = new Padding(0, 1, 0, 1);
            separator7.Size = new Size(290, 4);
            separator7.TabIndex = 1;
            separator7.TabStop = false;
            //
            // fldStateOrprovince
            //
            fldStateOrprovince._AllowedCahracters = "";
            fldStateOrprovince._BorderBottom = false;
            fldStateOrprovince._LabelText = "STATE_OR_PROVINCE";
            fldStateOrprovince._Mandatory = true;
            fldStateOrprovince._NotAllowedCahracters = "";
            fldStateOrprovince._ReadOnly = false;
            fldStateOrprovince._Value = "";
            fldStateOrprovince._ValueForeColor = SystemColors.ControlText;
            fldStateOrprovince._ValueMaxLength = 100;
            fldStateOrprovince._ValueMinLength = 1;
            fldStateOrprovince._ValueType = enTextBoxContentType.Text;
            fldStateOrprovince.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldStateOrprovince.Dock = DockStyle.Top;
            fldStateOrprovince.IsInputTranslateable = true;
            fldStateOrprovince.Location = new Point(0, 0);
            fldStateOrprovince.Margin = new Padding(0);
            fldStateOrprovince.Name = "fldStateOrprovince";
            fldStateOrprovince.Size = new Size(290, 40);
            fldStateOrprovince.TabIndex = 0;
            //
            // separator1
            //
            separator1._BorderStyle3D = true;
            separator1._LineColor = SystemColors.ControlDark;
            separator1._SeparatorHeight = 5;
            separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator1.Dock = DockStyle.Top;
            separator1.Enabled = false;
            separator1.Location = new Point(6, 42);
            separator1.Margin = new Padding(0);
            separator1.Name = "separator1";
            separator1.Padding = new Padding(0, 1, 0, 1);
            separator1.Size = new Size(580, 4);
            separator1.TabIndex = 1;
            separator1.TabStop = false;
            //
            // fldAddress
            //
            fldAddress._AllowedCahracters = "";
            fldAddress._BorderBottom = false;
            fldAddress._LabelText = "ADDRESS";
            fldAddress._Mandatory = true;
            fldAddress._NotAllowedCahracters = "";
            fldAddress._ReadOnly = false;
            fldAddress._Value = "";
            fldAddress._ValueForeColor = SystemColors.ControlText;
            fldAddress._ValueMaxLength = 100;
            fldAddress._ValueMinLength = 1;
            fldAddress._ValueType = enTextBoxContentType.Text;
            fldAddress.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldAddress.Dock = DockStyle.Top;
            fldAddress.IsInputTranslateable = true;
            fldAddress.Location = new Point(6, 2);
            fldAddress.Margin = new Padding(0);
            fldAddress.Name = "fldAddress";
            fldAddress.Size = new Size(580, 40);
            fldAddress.TabIndex = 0;
            //
            // tblContactPersonLogo
            //
            tblContactPersonLogo.ColumnCount = 2;
            tblContactPersonLogo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblContactPersonLogo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 215F));
            tblContactPersonLogo.Controls.Add(pnlContactPersonLogo, 0, 0);
            tblContactPersonLogo.Controls.Add(pnlLogo, 1, 0);
            tblContactPersonLogo.Dock = DockStyle.Fill;
            tblContactPersonLogo.Location = new Point(0, 192);
            tblContactPersonLogo.Margin = new Padding(0);
            tblContactPersonLogo.Name = "tblContactPersonLogo";
            tblContactPersonLogo.RowCount = 1;
            tblContactPersonLogo.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblContactPersonLogo.Size = new Size(598, 228);
            tblContactPersonLogo.TabIndex = 3;
            //
            // pnlContactPersonLogo
            //
            pnlContactPersonLogo.Controls.Add(fldMobile);
            pnlContactPersonLogo.Controls.Add(separator2);
            pnlContactPersonLogo.Controls.Add(fldContactPersonName);
            pnlContactPersonLogo.Controls.Add(separator5);
            pnlContactPersonLogo.Controls.Add(fldFax);
            pnlContactPersonLogo.Controls.Add(separator3);
            pnlContactPersonLogo.Controls.Add(fldPhone);
            pnlContactPersonLogo.Controls.Add(separator4);
            pnlContactPersonLogo.Controls.Add(fldEmail);
            pnlContactPersonLogo.Dock = DockStyle.Fill;
            pnlContactPersonLogo.Location = new Point(3, 1);
            pnlContactPersonLogo.Margin = new Padding(3, 1, 3, 3);
            pnlContactPersonLogo.Name = "pnlContactPersonLogo";
            pnlContactPersonLogo.Padding = new Padding(3, 1, 3, 3);
            pnlContactPersonLogo.Size = new Size(377, 224);
            pnlContactPersonLogo.TabIndex = 0;
            //
            // fldMobile
            //
            fldMobile._AllowedCahracters = "";
            fldMobile._BorderBottom = false;
            fldMobile._LabelText = "MOBILE";
            fldMobile._Mandatory = false;
            fldMobile._NotAllowedCahracters = "";
            fldMobile._ReadOnly = false;
            fldMobile._Value = "";
            fldMobile._ValueForeColor = SystemColors.ControlText;
            fldMobile._ValueMaxLength = 100;
            fldMobile._ValueMinLength = 0;
            fldMobile._ValueType = enTextBoxContentType.Text;
            fldMobile.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldMobile.Dock = DockStyle.Top;
            fldMobile.IsInputTranslateable = true;
            fldMobile.Location = new Point(6, 178);
            fldMobile.Margin = new Padding(0);
            fldMobile.Name = "fldMobile";
            fldMobile.Size = new Size(365, 40);
            fldMobile.TabIndex = 4;
            //
            // separator2
            //
            separator2._BorderStyle3D = true;
            separator2._LineColor = SystemColors.ControlDark;
            separator2._SeparatorHeight = 5;
            separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator2.Dock = DockStyle.Top;
            separator2.Enabled = false;
            separator2.Location = new Point(6, 174);
            separator2.Margin = new Padding(0);
            separator2.Name = "separator2";
            separator2.Padding = new Padding(0, 1, 0, 1);
            separator2.Size = new Size(365, 4);
            separator2.TabIndex = 3;
            separator2.TabStop = false;
            //
            // fldContactPersonName
            //
            fldContactPersonName._AllowedCahracters = "";
            fldContactPersonName._BorderBottom = false;
            fldContactPersonName._LabelText = "CONTACT_PERSON_NAME";
            fldContactPersonName._Mandatory = true;
            fldContactPersonName._NotAllowedCahracters = "";
            fldContactPersonName._ReadOnly = false;
            fldContactPersonName._Value = "";
            fldContactPersonName._ValueForeColor = SystemColors.ControlText;
            fldContactPersonName._ValueMaxLength = 100;
            fldContactPersonName._ValueMinLength = 1;
            fldContactPersonName._ValueType = enTextBoxContentType.Text;
            fldContactPersonName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldContactPersonName.Dock = DockStyle.Top;
            fldContactPersonName.IsInputTranslateable = true;
            fldContactPersonName.Location = new Point(6, 134);
            fldContactPersonName.Margin = new Padding(0);
            fldContactPersonName.Name = "fldContactPersonName";
            fldContactPersonName.Size = new Size(365, 40);
            fldContactPersonName.TabIndex = 3;
            //
            // separator5
            //
            separator5._BorderStyle3D = true;
            separator5._LineColor = SystemColors.ControlDark;
            separator5._SeparatorHeight = 5;
            separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator5.Dock = DockStyle.Top;
            separator5.Enabled = false;
            separator5.Location = new Point(6, 130);
            separator5.Margin = new Padding(0);
            separator5.Name = "separator5";
            separator5.Padding = new Padding(0, 1, 0, 1);
            separator5.Size = new Size(365, 4);
            separator5.TabIndex = 5;
            separator5.TabStop = false;
            //
            // fldFax
            //
            fldFax._AllowedCahracters = "";
            fldFax._BorderBottom = false;
            fldFax._LabelText = "FAX";
            fldFax._Mandatory = false;
            fldFax._NotAllowedCahracters = "";
            fldFax._ReadOnly = false;
            fldFax._Value = "";
            fldFax._ValueForeColor = SystemColors.ControlText;
            fldFax._ValueMaxLength = 100;
            fldFax._ValueMinLength = 0;
            fldFax._ValueType = enTextBoxContentType.Text;
            fldFax.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldFax.Dock = DockStyle.Top;
            fldFax.IsInputTranslateable = true;
            fldFax.Location = new Point(6, 90);
            fldFax.Margin = new Padding(0);
            fldFax.Name = "fldFax";
            fldFax.Size = new Size(365, 40);
            fldFax.TabIndex = 2;
            //
            // separator3
            //
            separator3._BorderStyle3D = true;
            separator3._LineColor = SystemColors.ControlDark;
            separator3._SeparatorHeight = 5;
            separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator3.Dock = DockStyle.Top;
            separator3.Enabled = false;
            separator3.Location = new Point(6, 86);
            separator3.Margin = new Padding(0);
            separator3.Name = "separator3";
            separator3.Padding = new Padding(0, 1, 0, 1);
            separator3.Size = new Size(365, 4);
            separator3.TabIndex = 1;
            separator3.TabStop = false;
            //
            // fldPhone
            //
            fldPhone._AllowedCahracters = "";
            fldPhone._BorderBottom = false;
            fldPhone._LabelText = "PHONE";
            fldPhone._Mandatory = true;
            fldPhone._NotAllowedCahracters = "";
            fldPhone._ReadOnly = false;
            fldPhone._Value = "";
            fldPhone._ValueForeColor = SystemColors.ControlText;
            fldPhone._ValueMaxLength = 100;
            fldPhone._ValueMinLength = 1;
            fldPhone._ValueType = enTextBoxContentType.Text;
            fldPhone.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldPhone.Dock = DockStyle.Top;
            fldPhone.IsInputTranslateable = true;
            fldPhone.Location = new Point(6, 46);
            fldPhone.Margin = new Padding(0);
            fldPhone.Name = "fldPhone";
            fldPhone.Size = new Size(365, 40);
            fldPhone.TabIndex = 1;
            //
            // separator4
            //
            separator4._BorderStyle3D = true;
            separator4._LineColor = SystemColors.ControlDark;
            separator4._SeparatorHeight = 5;
            separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator4.Dock = DockStyle.Top;
            separator4.Enabled = false;
            separator4.Location = new Point(6, 42);
            separator4.Margin = new Padding(0);
            separator4.Name = "separator4";
            separator4.Padding = new Padding(0, 1, 0, 1);
            separator4.Size = new Size(365, 4);
            separator4.TabIndex = 3;
            separator4.TabStop = false;
            //
            // fldEmail
            //
            fldEmail._AllowedCahracters = "";
            fldEmail._BorderBottom = false;
            fldEmail._LabelText = "EMAIL";
            fldEmail._Mandatory = true;
            fldEmail._NotAllowedCahracters = "";
            fldEmail._ReadOnly = false;
            fldEmail._Value = "";
            fldEmail._ValueForeColor = SystemColors.ControlText;
            fldEmail._ValueMaxLength = 100;
            fldEmail._ValueMinLength = 1;
            fldEmail._ValueType = enTextBoxContentType.Text;
            fldEmail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldEmail.Dock = DockStyle.Top;
            fldEmail.IsInputTranslateable = false;
            fldEmail.Location = new Point(6, 2);
            fldEmail.Margin = new Padding(0);
            fldEmail.Name = "fldEmail";
            fldEmail.Size = new Size(365, 40);
            fldEmail.TabIndex = 0;
            //
            // pnlLogo
            //
            pnlLogo.Controls.Add(ctrlBusinessLogo);
            pnlLogo.Dock = DockStyle.Fill;
            pnlLogo.Location = new Point(386, 3);
            pnlLogo.Name = "pnlLogo";
            pnlLogo.Size = new Size(209, 222);
            pnlLogo.TabIndex = 0;
            //
            // ctrlBusinessLogo
            //
            ctrlBusinessLogo._EnableDownloadButton = false;
            ctrlBusinessLogo._EnableGallaryButton = true;
            ctrlBusinessLogo._EnableScanButton = true;
            ctrlBusinessLogo._EnableWebcamButton = true;
            ctrlBusinessLogo._HasImage = false;
            ctrlBusinessLogo._ImageData = null;
            ctrlBusinessLogo._ImagePath = "";
            ctrlBusinessLogo._PhotographFrameSize = new Size(150, 114);
            ctrlBusinessLogo._ShowDownloadButton = true;
            ctrlBusinessLogo._ShowGallaryButton = true;
            ctrlBusinessLogo._ShowScanButton = true;
            ctrlBusinessLogo._ShowToolbar = true;
            ctrlBusinessLogo._ShowWebcamButton = true;
            ctrlBusinessLogo.BackColor = Color.White;
            ctrlBusinessLogo.Dock = DockStyle.Fill;
            ctrlBusinessLogo.Location = new Point(6, 6);
            ctrlBusinessLogo.Margin = new Padding(0);
            ctrlBusinessLogo.MinimumSize = new Size(160, 160);
            ctrlBusinessLogo.Name = "ctrlBusinessLogo";
            ctrlBusinessLogo.Size = new Size(197, 210);
            ctrlBusinessLogo.TabIndex = 0;
            //
            // pnlBusinessNameAndType
            //
            pnlBusinessNameAndType.Controls.Add(tblBusinessNameAndType);
            pnlBusinessNameAndType.Dock = DockStyle.Fill;
            pnlBusinessNameAndType.Location = new Point(3, 138);
            pnlBusinessNameAndType.Margin = new Padding(3, 1, 3, 3);
            pnlBusinessNameAndType.Name = "pnlBusinessNameAndType";
            pnlBusinessNameAndType.Padding = new Padding(1);
            pnlBusinessNameAndType.Size = new Size(592, 51);
            pnlBusinessNameAndType.TabIndex = 2;
            //
            // tblBusinessNameAndType
            //
            tblBusinessNameAndType.ColumnCount = 2;
            tblBusinessNameAndType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblBusinessNameAndType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 216F));
            tblBusinessNameAndType.Controls.Add(fldBusinessName, 0, 0);
            tblBusinessNameAndType.Controls.Add(cboBusinessType, 1, 0);
            tblBusinessNameAndType.Dock = DockStyle.Fill;
            tblBusinessNameAndType.Location = new Point(4, 2);
            tblBusinessNameAndType.Margin = new Padding(0);
            tblBusinessNameAndType.Name = "tblBusinessNameAndType";
            tblBusinessNameAndType.RowCount = 1;
            tblBusinessNameAndType.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblBusinessNameAndType.Size = new Size(584, 45);
            tblBusinessNameAndType.TabIndex = 0;
            //
            // fldBusinessName
            //
            fldBusinessName._AllowedCahracters = "";
            fldBusinessName._BorderBottom = false;
            fldBusinessName._LabelText = "BUSINESS_NAME";
            fldBusinessName._Mandatory = true;
            fldBusinessName._NotAllowedCahracters = "";
            fldBusinessName._ReadOnly = false;
            fldBusinessName._Value = "";
            fldBusinessName._ValueForeColor = SystemColors.ControlText;
            fldBusinessName._ValueMaxLength = 100;
            fldBusinessName._ValueMinLength = 1;
            fldBusinessName._ValueType = enTextBoxContentType.Text;
            fldBusinessName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldBusinessName.Dock = DockStyle.Fill;
            fldBusinessName.IsInputTranslateable = true;
            fldBusinessName.Location = new Point(0, 0);
            fldBusinessName.Margin = new Padding(0);
            fldBusinessName.Name = "fldBusinessName";
            fldBusinessName.Size = new Size(368, 40);
            fldBusinessName.TabIndex = 0;
            //
            // cboBusinessType
            //
            cboBusinessType._AllowNewValues = false;
            cboBusinessType._LabelText = "BUSINESS_TYPE";
            cboBusinessType._Mandatory = true;
            cboBusinessType._ReadOnly = false;
            cboBusinessType._SelectedIndex = -1;
            cboBusinessType._SelectedText = "";
            cboBusinessType._SelectedValue = "";
            cboBusinessType._Sorted = false;
            cboBusinessType._ValueMaxLength = 100;
            cboBusinessType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboBusinessType.Dock = DockStyle.Fill;
            cboBusinessType.Location = new Point(368, 0);
            cboBusinessType.Margin = new Padding(0);
            cboBusinessType.Name = "cboBusinessType";
            cboBusinessType.Size = new Size(216, 41);
            cboBusinessType.TabIndex = 1;
            //
            // pnlNatureOfBusiness
            //
            pnlNatureOfBusiness.Controls.Add(fldNatureOfBusiness);
            pnlNatureOfBusiness.Dock = DockStyle.Fill;
            pnlNatureOfBusiness.Location = new Point(3, 86);
            pnlNatureOfBusiness.Margin = new Padding(3, 1, 3, 3);
            pnlNatureOfBusiness.Name = "pnlNatureOfBusiness";
            pnlNatureOfBusiness.Padding = new Padding(0);
            pnlNatureOfBusiness.Size = new Size(592, 48);
            pnlNatureOfBusiness.TabIndex = 1;
            //
            // fldNatureOfBusiness
            //
            fldNatureOfBusiness._AllowedCahracters = "";
            fldNatureOfBusiness._BorderBottom = false;
            fldNatureOfBusiness._LabelText = "NATURE_OF_BUSINESS";
            fldNatureOfBusiness._Mandatory = true;
            fldNatureOfBusiness._NotAllowedCahracters = "";
            fldNatureOfBusiness._ReadOnly = false;
            fldNatureOfBusiness._Value = "";
            fldNatureOfBusiness._ValueForeColor = SystemColors.ControlText;
            fldNatureOfBusiness._ValueMaxLength = 100;
            fldNatureOfBusiness._ValueMinLength = 1;
            fldNatureOfBusiness._ValueType = enTextBoxContentType.Text;
            fldNatureOfBusiness.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldNatureOfBusiness.Dock = DockStyle.Fill;
            fldNatureOfBusiness.IsInputTranslateable = true;
            fldNatureOfBusiness.Location = new Point(3, 1);
            fldNatureOfBusiness.Margin = new Padding(0);
            fldNatureOfBusiness.Name = "fldNatureOfBusiness";
            fldNatureOfBusiness.Size = new Size(586, 40);
            fldNatureOfBusiness.TabIndex = 0;
            //
            // pnlLicenseType
            //
            pnlLicenseType.Controls.Add(tblLicenseType);
            pnlLicenseType.Dock = DockStyle.Fill;
            pnlLicenseType.Location = new Point(3, 31);
            pnlLicenseType.Margin = new Padding(3, 1, 3, 3);
            pnlLicenseType.Name = "pnlLicenseType";
            pnlLicenseType.Padding = new Padding(0);
            pnlLicenseType.Size = new Size(592, 51);
            pnlLicenseType.TabIndex = 0;
            //
            // tblLicenseType
            //
            tblLicenseType.ColumnCount = 2;
            tblLicenseType.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblLicenseType.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 216F));
            tblLicenseType.Controls.Add(cboLicensePeriodType, 1, 0);
            tblLicenseType.Controls.Add(cboProductType, 0, 0);
            tblLicenseType.Dock = DockStyle.Fill;
            tblLicenseType.Location = new Point(3, 1);
            tblLicenseType.Margin = new Padding(0);
            tblLicenseType.Name = "tblLicenseType";
            tblLicenseType.RowCount = 1;
            tblLicenseType.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblLicenseType.Size = new Size(586, 47);
            tblLicenseType.TabIndex = 0;
            //
            // cboLicensePeriodType
            //
            cboLicensePeriodType._AllowNewValues = false;
            cboLicensePeriodType._LabelText = "LICENSE_PERIOD";
            cboLicensePeriodType._Mandatory = true;
            cboLicensePeriodType._ReadOnly = false;
            cboLicensePeriodType._SelectedIndex = -1;
            cboLicensePeriodType._SelectedText = "";
            cboLicensePeriodType._SelectedValue = "";
            cboLicensePeriodType._Sorted = false;
            cboLicensePeriodType._ValueMaxLength = 100;
            cboLicensePeriodType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboLicensePeriodType.Dock = DockStyle.Fill;
            cboLicensePeriodType.Location = new Point(370, 0);
            cboLicensePeriodType.Margin = new Padding(0);
            cboLicensePeriodType.Name = "cboLicensePeriodType";
            cboLicensePeriodType.Size = new Size(216, 41);
            cboLicensePeriodType.TabIndex = 1;
            //
            // cboProductType
            //
            cboProductType._AllowNewValues = false;
            cboProductType._LabelText = "PRODUCT_TYPE";
            cboProductType._Mandatory = false;
            cboProductType._ReadOnly = false;
            cboProductType._SelectedIndex = -1;
            cboProductType._SelectedText = "";
            cboProductType._SelectedValue = "";
            cboProductType._Sorted = false;
            cboProductType._ValueMaxLength = 100;
            cboProductType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cboProductType.Dock = DockStyle.Fill;
            cboProductType.Location = new Point(0, 0);
            cboProductType.Margin = new Padding(0);
            cboProductType.Name = "cboProductType";
            cboProductType.Size = new Size(370, 41);
            cboProductType.TabIndex = 0;
            cboProductType._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(cboProductType__OnSelectedItemChanged);
            //
            // lblHeading
            //
            lblHeading._ThemeEnabled = true;
            lblHeading.AutoSize = true;
            lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            lblHeading.Dock = DockStyle.Fill;
            lblHeading.Font = new Font("Microsoft Sans Serif", 16.5F);
            lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            lblHeading.Location = new Point(0, 0);
            lblHeading.Margin = new Padding(0);
            lblHeading.Name = "lblHeading";
            lblHeading.Size = new Size(598, 30);
            lblHeading.TabIndex = 6;
            lblHeading.Text = "LICENSE";
            lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            //
            // NewLicenseDialog
            //
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.MenuHighlight;
            ClientSize = new Size(600, 675);
            Controls.Add(tblMain);
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Icon = Properties.Resources.system_icon_16x16;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NewLicenseDialog";
            Sizable = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "LICENSE";
            Load += new EventHandler(NewLicenseDialog_Load);
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            tblButtons.ResumeLayout(false);
            pnlLicenseAgreement.ResumeLayout(false);
            pnlReferredBy.ResumeLayout(false);
            pnlAddress.ResumeLayout(false);
            tblCityStateCountry.ResumeLayout(false);
            pnlAddressLeft.ResumeLayout(false);
            pnlAddressRight.ResumeLayout(false);
            tblContactPersonLogo.ResumeLayout(false);
            pnlContactPersonLogo.ResumeLayout(false);
            pnlLogo.ResumeLayout(false);
            pnlBusinessNameAndType.ResumeLayout(false);
            tblBusinessNameAndType.ResumeLayout(false);
            pnlNatureOfBusiness.ResumeLayout(false);
            pnlLicenseType.ResumeLayout(false);
            tblLicenseType.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

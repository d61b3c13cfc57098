/*
 * Connects the POS to a payment service that returns QR codes. Settings come from JSON stored on
 * the add-on record and are held in m_Settings, which every Execute overload reads through
 * Settings. Execute(VMRestuOrder) turns the order into a JSON request and posts it to an endpoint
 * URL built from the settings. It saves the returned SVG and a PNG rendering under the application
 * directory, then hands the image back in a Hashtable. CheckIfPaymentCompleted derives a payments
 * URL from the same endpoint template and queries it by the order's external reference.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Security.AccessControl;
using System.Security.Principal;

namespace ElteRio.LinkedPOS
{
    public class CZapper : CIntegration
    {
        /// <summary>
        /// EndPoint is a URL template whose {merchantId} and {siteId} placeholders are replaced by
        /// MerchantId and SalesTerminalId before each call; the whole object round-trips through
        /// SerializeSettings and DeserializeSettings as JSON.
        /// </summary>
        public class CZapperSettings : IIntegrationSettings
        {
            public string EndPoint { set; get; }
            public string MerchantId { set; get; }
            public string MerchantAPIKey { set; get; }
            public string SalesTerminalId { set; get; }
            public string CurrencyCode { set; get; }
        }

        /// <summary>
        /// Request body for the QR call; JsonConvert writes these property names as the JSON keys
        /// exactly as spelled. createdUTCDate is not set by Execute, so it serializes as null.
        /// </summary>
        public class CZapperRequestModel
        {
            public string externalReference { set; get; }
            public string siteReference { set; get; }
            public string currencyISOCode { set; get; }
            public decimal amount { set; get; }
            public CLineItems[] lineItems { set; get; }
            public string origin { set; get; }
            public string createdUTCDate { set; get; }
        }

        public class CLineItems
        {
            public string name { set; get; }
            public string productCode { set; get; }
            public string SKU { set; get; }
            public decimal unitPrice { set; get; }
            public decimal quantity { set; get; }
        }

        /// <summary>
        /// The setter accepts any IIntegrationSettings, but every method here casts with "as
        /// CZapperSettings", so another settings type makes Execute and CheckIfPaymentCompleted
        /// skip their work.
        /// </summary>
        public override IIntegrationSettings Settings
        {
            get
            {
                return m_Settings;
            }

            set
            {
                m_Settings = value;
            }
        }

        /// <summary>
        /// Starts with empty settings so m_Settings is never null before SetupIntegration or
        /// DeserializeSettings runs.
        /// </summary>
        public CZapper() : base()
        {
            m_Settings = new CZapperSettings();
        }

        /// <summary>
        /// Chains to this() first, so defaults exist and are only replaced when the add-on record
        /// carries settings JSON.
        /// </summary>
        public CZapper(VMAddOnsAndIntegrations _AddOnIntegration) : this()
        {
            SetupIntegration(_AddOnIntegration);
        }

        /// <summary>
        /// The cast throws InvalidCastException if m_Settings holds a different settings type; null
        /// settings give an empty string.
        /// </summary>
        public override string SerializeSettings()
        {
            if (m_Settings != null)
                return JsonConvert.SerializeObject((CZapperSettings)m_Settings);

            return "";
        }

        /// <summary>
        /// Blank input leaves the current settings untouched, while malformed JSON resets them to a
        /// new instance with every property null.
        /// </summary>
        public override IIntegrationSettings DeserializeSettings(string _SettingsJSON)
        {
            if (!string.IsNullOrWhiteSpace(_SettingsJSON))
            {
                try
                {
                    m_Settings = JsonConvert.DeserializeObject<CZapperSettings>(_SettingsJSON);
                }
                catch
                {
                    m_Settings = new CZapperSettings();
                }
            }

            return m_Settings;
        }

        /// <summary>
        /// Only an Enabled value of exactly 1 turns the integration on; a null argument leaves both
        /// the enabled flag and the settings unchanged.
        /// </summary>
        public override void SetupIntegration(VMAddOnsAndIntegrations _AddOnIntegration)
        {
            if (_AddOnIntegration != null)
            {
                m_Enabled = _AddOnIntegration.Enabled == 1;

                if (!string.IsNullOrWhiteSpace(_AddOnIntegration.AddOnsAndIntegrationSettings))
                {
                    DeserializeSettings(_AddOnIntegration.AddOnsAndIntegrationSettings);
                }
            }
        }

        /// <summary>
        /// Prepares request headers and disposes the client without sending anything, returning
        /// null in every case; the VMSaleOrder overload below behaves the same way.
        /// </summary>
        public override Hashtable Execute(Hashtable _Parameters)
        {
            CZapperSettings setting = (Settings as CZapperSettings);

            if (Enabled == true && setting != null)
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    wc.Headers[HttpRequestHeader.Accept] = "application/json";
                    wc.Headers[HttpRequestHeader.Authorization] = $"Bearer {setting.MerchantAPIKey}";
                    wc.Headers["Representation-Type"] = "triggercode/dynamic";
                }
            }


            return null;
        }

        public override Hashtable Execute(VMSaleOrder _SaleOrder)
        {
            CZapperSettings setting = (Settings as CZapperSettings);

            if (Enabled == true && setting != null)
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    wc.Headers[HttpRequestHeader.Accept] = "application/json";
                    wc.Headers[HttpRequestHeader.Authorization] = $"Bearer {setting.MerchantAPIKey}";
                    wc.Headers["Representation-Type"] = "triggercode/dynamic";
                }
            }


            return null;
        }

        /// <summary>
        /// Returns an empty Hashtable when disabled or on any failure, and CODE, MESSAGE and
        /// QRCODEIMAGE only after the image has been rendered and saved.
        /// </summary>
        public override Hashtable Execute(VMRestuOrder _RestuOrder)
        {
            Hashtable retVal = new Hashtable();
            CZapperSettings setting = (Settings as CZapperSettings);

            if (Enabled == true && setting != null)
            {

                using (WebClient wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    wc.Headers[HttpRequestHeader.Authorization] = $"Bearer {setting.MerchantAPIKey}";
                    // Asking for SVG makes the response body SVG markup, which is written straight
                    // to disk and rendered below.
                    wc.Headers[HttpRequestHeader.Accept] = "image/svg+xml";
                    wc.Headers["Representation-Type"] = "triggercode/transient";
                    wc.UseDefaultCredentials = true;

                    // The order key becomes the external reference, which CheckIfPaymentCompleted
                    // later queries and which also names the saved files.
                    CZapperRequestModel request = new CZapperRequestModel()
                    {
                        externalReference = _RestuOrder.RestuOrderIdPK,
                        siteReference = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDeskName,
                        currencyISOCode = setting.CurrencyCode,
                        amount = _RestuOrder.GrandTotal,
                        origin = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDeskName
                    };

                    // One line item per sold item, in the same order; an order with no sold items
                    // sends an empty array.
                    request.lineItems = new CLineItems[_RestuOrder.SoldItems.Count];

                    for (int i = 0; i < request.lineItems.Length; i++)
                    {
                        request.lineItems[i] = new CLineItems()
                        {
                            name = _RestuOrder.SoldItems[i].ItemName,
                            productCode = _RestuOrder.SoldItems[i].ItemCode,
                            SKU = "",
                            unitPrice = _RestuOrder.SoldItems[i].ItemTotal,
                            quantity = _RestuOrder.SoldItems[i].QuantitySold
                        };
                    }

                    string qrCodeContents = "";
                    string requestStr = JsonConvert.SerializeObject(request);
                    // Example: the template "/merchants/{merchantId}/sites/{siteId}/invoices" with
                    // MerchantId "12" and SalesTerminalId "3" becomes
                    // "/merchants/12/sites/3/invoices". A null EndPoint throws here, outside the
                    // try block.
                    string fullUrl = setting.EndPoint.Replace("{merchantId}", setting.MerchantId).Replace("{siteId}", setting.SalesTerminalId);

                    try
                    {
                        // These ServicePointManager values are process-wide, so they also apply to
                        // every other connection the application opens afterwards.
                        System.Net.ServicePointManager.Expect100Continue = true;
                        System.Net.ServicePointManager.SecurityProtocol =
                            SecurityProtocolType.Tls12;
                        // An HTTP error status raises WebException, which skips the file writes
                        // and leaves retVal empty.
                        qrCodeContents = wc.UploadString(fullUrl, "POST", requestStr);

                        string qrCodeFileDir = Path.Combine(ElteRio.Common.CUtility.ApplicationDirectory.FullName, "QRCodes");

                        // The QRCodes folder and its Zapper subfolder are created on first use
                        // with an explicit access rule attached at creation.
                        if (!Directory.Exists(qrCodeFileDir))
                        {
                            DirectorySecurity dsc = new DirectorySecurity();
                            dsc.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                            Directory.CreateDirectory(qrCodeFileDir, dsc);
                        }

                        string zapperFolderDir = Path.Combine(qrCodeFileDir, "Zapper");

                        if (!Directory.Exists(zapperFolderDir))
                        {
                            DirectorySecurity dsc = new DirectorySecurity();
                            dsc.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                            Directory.CreateDirectory(zapperFolderDir, dsc);
                        }

                        // Files are named after the order key, so a repeat request for the same
                        // order overwrites the earlier SVG.
                        string zapperQRCodeSVG = Path.Combine(zapperFolderDir, $"{_RestuOrder.RestuOrderIdPK}") + ".svg";

                        File.WriteAllText(zapperQRCodeSVG, qrCodeContents);

                        // The Svg library parses the saved file and rasterizes it to a bitmap,
                        // which is both saved as PNG and returned to the caller.
                        var svgDoc = Svg.SvgDocument.Open(zapperQRCodeSVG);
                        var image = svgDoc.Draw();

                        image.Save(Path.Combine(zapperFolderDir, $"{_RestuOrder.RestuOrderIdPK}") + ".png", System.Drawing.Imaging.ImageFormat.Png);

                        // The image object goes into the Hashtable undisposed, so the caller
                        // receives a live bitmap.
                        retVal.Add("CODE", "0");
                        retVal.Add("MESSAGE", $"OK");
                        retVal.Add("QRCODEIMAGE", image);

                    }
                    catch(Exception err)
                    {
                        // Errors are logged and swallowed, so callers must check whether CODE is
                        // present instead of relying on an exception.
                        ElteRio.Common.CLoggingHelper.INSTANCE.Write(err);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Authenticates with an x-api-key header rather than the Bearer header used for QR
        /// creation, and queries by the external reference sent in Execute.
        /// </summary>
        public Hashtable CheckIfPaymentCompleted(string _MerchantReferenceId)
        {
            Hashtable retVal = new Hashtable();
            CZapperSettings setting = (Settings as CZapperSettings);

            if (Enabled == true && setting != null)
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Headers[HttpRequestHeader.Accept] = "application/json";
                    wc.Headers["x-api-key"] = $"{setting.MerchantAPIKey}";
                    wc.UseDefaultCredentials = true;

                    // Example: "/merchants/12/sites/3/invoices" becomes
                    // "/merchants/12/sites/3/payments", so the payments URL depends on the
                    // endpoint template containing "/invoices".
                    string fullUrl = setting.EndPoint.Replace("{merchantId}", setting.MerchantId).Replace("{siteId}", setting.SalesTerminalId).Replace("/invoices", "/payments");

                    System.Net.ServicePointManager.Expect100Continue = true;
                    System.Net.ServicePointManager.SecurityProtocol =
                        SecurityProtocolType.Tls12;

                    wc.DownloadString($"{fullUrl}?externalReference={_MerchantReferenceId}");
                }
            }

            return retVal;
        }
    }
}

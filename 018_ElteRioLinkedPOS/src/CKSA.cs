/*
 * Builds QR payloads for receipts: for each supported order type it concatenates five
 * tag-length-value records (seller name, VAT number, formatted creation time, total, tax) and
 * Base64-encodes the bytes. The seller fields come from a lazily loaded, process-wide CKSAInvInfo,
 * read from an XML file under the working directory or, when that file is absent, from the license
 * profile. The property-reservation overload is not overridden and still returns the base empty
 * string.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace ElteRio.LinkedPOS
{
    public class CKSA : CCountry
    {
        /// <summary>
        /// Seller details shared by every QR payload; DateTimeFormat is the format string applied
        /// to each order's creation time.
        /// </summary>
        public class CKSAInvInfo
        {
            public string CompanyNameArabic { get; set; }
            public string CompanyNameEnglish { get; set; }
            public string VATNo { get; set; }
            public string DateTimeFormat { get; set; }
        }
        static CKSAInvInfo m_KSAInvInfo;
        /// <summary>
        /// Loaded on first access and cached for the rest of the process, so later edits to the XML
        /// file are not picked up until restart.
        /// </summary>
        public static CKSAInvInfo KSAInvInfo
        {
            get
            {
                if (m_KSAInvInfo == null)
                {
                    m_KSAInvInfo = new CKSAInvInfo();

                    // The path resolves against Environment.CurrentDirectory, so the file read
                    // depends on the process's working directory, not the executable's location.
                    string _FilePath = Path.Combine(Environment.CurrentDirectory, "Reports", "KSA", "KSAInvoiceInfo.xml");
                    if (File.Exists(_FilePath))
                    {
                        using (FileStream fs = File.Open(_FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        {
                            XDocument xdoc = XDocument.Load(fs);
                            XElement _Root = xdoc.Root;

                            m_KSAInvInfo.CompanyNameArabic = _Root.TryGetXElementValue("CompanyNameArabic", "").Value;
                            m_KSAInvInfo.CompanyNameEnglish = _Root.TryGetXElementValue("CompanyNameEnglish", "").Value;
                            m_KSAInvInfo.VATNo = _Root.TryGetXElementValue("VATNo", "").Value;
                            m_KSAInvInfo.DateTimeFormat = _Root.TryGetXElementValue("DateTimeFormat", "").Value;

                        }
                    }
                    else
                    {
                        // Without the file, both names fall back to the licensed business name,
                        // and the VAT number and date format fall back to fixed literals.
                        m_KSAInvInfo.CompanyNameArabic = ((CProfile)CLicenseInfo.INSTANCE).BusinessName;
                        m_KSAInvInfo.CompanyNameEnglish = ((CProfile)CLicenseInfo.INSTANCE).BusinessName;
                        m_KSAInvInfo.VATNo = "000000000000000";
                        m_KSAInvInfo.DateTimeFormat = "dd/MM/yyyy hh:mm:ss tt";
                    }
                }

                return m_KSAInvInfo;
            }
        }
        /// <summary>
        /// Returns true for any code; country selection happens in CCountryFactory, not here.
        /// </summary>
        public override bool IsCountry(string _CountryCode)
        {
            return true;
        }

        public override string GenerateQRCode(VMSaleOrder _SaleOrder)
        {
            List<byte> tlvbuffer = new List<byte>();

            // Records go out in tag order 1 to 5, and amounts are formatted to
            // CLocale.DigitsAfterDecimalInAmount places.
            tlvbuffer.AddRange(GetTLV(1, KSAInvInfo.CompanyNameArabic));
            tlvbuffer.AddRange(GetTLV(2, KSAInvInfo.VATNo));
            tlvbuffer.AddRange(GetTLV(3, _SaleOrder.CreatedDate.ToString(KSAInvInfo.DateTimeFormat)));
            tlvbuffer.AddRange(GetTLV(4, _SaleOrder.GrandTotal.FormatNumber(CLocale.DigitsAfterDecimalInAmount)));
            tlvbuffer.AddRange(GetTLV(5, _SaleOrder.GrandTaxAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount)));

            return Convert.ToBase64String(tlvbuffer.ToArray());
        }

        public override string GenerateQRCode(VMSaleOrdersReturned _SaleOrderReturned)
        {
            List<byte> tlvbuffer = new List<byte>();

            tlvbuffer.AddRange(GetTLV(1, KSAInvInfo.CompanyNameArabic));
            tlvbuffer.AddRange(GetTLV(2, KSAInvInfo.VATNo));
            tlvbuffer.AddRange(GetTLV(3, _SaleOrderReturned.CreatedDate.ToString(KSAInvInfo.DateTimeFormat)));
            tlvbuffer.AddRange(GetTLV(4, _SaleOrderReturned.GrandTotal.FormatNumber(CLocale.DigitsAfterDecimalInAmount)));
            tlvbuffer.AddRange(GetTLV(5, _SaleOrderReturned.GrandTaxAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount)));

            return Convert.ToBase64String(tlvbuffer.ToArray());
        }

        public override string GenerateQRCode(VMSaleOrderOnLayby _SaleOrderOnLayby)
        {
            List<byte> tlvbuffer = new List<byte>();

            tlvbuffer.AddRange(GetTLV(1, KSAInvInfo.CompanyNameArabic));
            tlvbuffer.AddRange(GetTLV(2, KSAInvInfo.VATNo));
            // Lay-by orders have a nullable creation date, read through .Value, so a missing date
            // throws. LaybyTotal and SaleOrderTax stand in as the total and tax.
            tlvbuffer.AddRange(GetTLV(3, _SaleOrderOnLayby.CreatedDate.Value.ToString(KSAInvInfo.DateTimeFormat)));
            tlvbuffer.AddRange(GetTLV(4, _SaleOrderOnLayby.LaybyTotal.FormatNumber(CLocale.DigitsAfterDecimalInAmount)));
            tlvbuffer.AddRange(GetTLV(5, _SaleOrderOnLayby.SaleOrderTax.FormatNumber(CLocale.DigitsAfterDecimalInAmount)));

            return Convert.ToBase64String(tlvbuffer.ToArray());
        }

        public override string GenerateQRCode(VMRestuOrder _RestuOrder)
        {
            List<byte> tlvbuffer = new List<byte>();

            tlvbuffer.AddRange(GetTLV(1, KSAInvInfo.CompanyNameArabic));
            tlvbuffer.AddRange(GetTLV(2, KSAInvInfo.VATNo));
            tlvbuffer.AddRange(GetTLV(3, _RestuOrder.CreatedDate.ToString(KSAInvInfo.DateTimeFormat)));
            tlvbuffer.AddRange(GetTLV(4, _RestuOrder.GrandTotal.FormatNumber(CLocale.DigitsAfterDecimalInAmount)));
            tlvbuffer.AddRange(GetTLV(5, _RestuOrder.GrandTaxAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount)));

            return Convert.ToBase64String(tlvbuffer.ToArray());
        }

        /// <summary>
        /// Encodes one record as the tag byte, one length byte holding the UTF-8 byte count, then
        /// the bytes. Tag 2 with a 15-character ASCII value gives 2, 15 and 15 value bytes, 17 in
        /// all. Arabic characters take more than one byte each, so their length byte exceeds the
        /// character count.
        /// </summary>
        private byte[] GetTLV(byte _Tag, string _Value)
        {
            List<byte> result = new List<byte>() { _Tag };
            byte[] valueBytes = Encoding.UTF8.GetBytes(_Value);
            result.Add((byte)valueBytes.Length);
            result.AddRange(valueBytes);

            return result.ToArray();
        }
    }
}

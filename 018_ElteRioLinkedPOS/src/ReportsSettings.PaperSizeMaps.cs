/*
 * Maps paper-size labels to report template file names for sale receipts and kitchen order
 * tickets, and declares the data object for a parsed weighing-scale barcode. Both maps use the
 * same keys: each roll width in inches has its own template, while A4, Letter and Legal share one
 * full-page template. The barcode class starts with empty strings, zero amounts and a success
 * code.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Collections.Generic;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsSettings : Windows.ThemedForm
    {
        /// <summary>
        /// The invariant-culture, case-insensitive comparer makes "a4" and "A4" find the same
        /// entry. The map is public, static and mutable, so any change affects every lookup in the
        /// process.
        /// </summary>
        public static Dictionary<string, string> InvoicePaperSizeMap = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase) {
            {"2.0\"", "SaleOrderReceipt2.0Inch.frx"},
            {"2.2\"", "SaleOrderReceipt2.2Inch.frx"},
            {"2.5\"", "SaleOrderReceipt2.5Inch.frx"},
            {"2.75\"", "SaleOrderReceipt2.75Inch.frx"},
            {"3.0\"", "SaleOrderReceipt3.0Inch.frx"},
            {"3.25\"", "SaleOrderReceipt3.25Inch.frx"},
            {"3.5\"", "SaleOrderReceipt3.5Inch.frx"},
            {"3.75\"", "SaleOrderReceipt3.75Inch.frx"},
            {"4.0\"", "SaleOrderReceipt4.0Inch.frx"},
            {"5.8\"", "SaleOrderReceipt5.8Inch.frx"},
            {"A4", "SaleOrderReceipt.frx"},
            {"Letter", "SaleOrderReceipt.frx"},
            {"Legal", "SaleOrderReceipt.frx"}
        };

        /// <summary>
        /// This map has the same keys as InvoicePaperSizeMap. Its full-page sizes all resolve to
        /// KOT.frx.
        /// </summary>
        public static Dictionary<string, string> KOTPaperSizeMap = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase) {
            {"2.0\"", "KOT2.0Inch.frx"},
            {"2.2\"", "KOT2.2Inch.frx"},
            {"2.5\"", "KOT2.5Inch.frx"},
            {"2.75\"", "KOT2.75Inch.frx"},
            {"3.0\"", "KOT3.0Inch.frx"},
            {"3.25\"", "KOT3.25Inch.frx"},
            {"3.5\"", "KOT3.5Inch.frx"},
            {"3.75\"", "KOT3.75Inch.frx"},
            {"4.0\"", "KOT4.0Inch.frx"},
            {"5.8\"", "KOT5.8Inch.frx"},
            {"A4", "KOT.frx"},
            {"Letter", "KOT.frx"},
            {"Legal", "KOT.frx"}
        };
        /// <summary>
        /// The field is static, so one value is shared by every ReportsSettings instance, and it
        /// starts empty.
        /// </summary>
        private static string m_BusinessAddress = string.Empty;
    }

    public class CWeighingScaleBarcodeDetails
    {
        /// <summary>
        /// The scanned barcode, trimmed.
        /// </summary>
        public string WeighingScaleBarCode { get; set; }
        public string Prefix { get; set; }
        public string ItemCode { get; set; }
        public string ItemCodeCheckDigit { get; set; }
        public string PriceOrQuantity { get; set; }
        public string PriceOrQuantityCheckDigit { get; set; }
        public VMItem Item { get; set; }
        public string ItemName { get; set; }
        public decimal SellingPricePerUnit { get; set; }
        public enWeighingScaleBarcodeContains BarcodeContains { get; set; }
        public decimal Price { get; set; }
        public decimal Quantity { get; set; }
        public enReturnCode Code { get; set; }
        public CWeighingScaleBarcodeDetails()
        {
            this.Prefix = "";
            this.ItemCode = "";
            this.ItemCodeCheckDigit = "";
            this.PriceOrQuantity = "";
            this.PriceOrQuantityCheckDigit = "";
            this.Item = null;
            // ItemName starts as the localized ITEM_NOT_FOUND text, not empty, so an unmatched
            // barcode still carries a displayable name.
            this.ItemName = CLocale.GetTextByName("ITEM_NOT_FOUND", "Item Not Found");
            this.SellingPricePerUnit = decimal.Zero;
            this.BarcodeContains = default(enWeighingScaleBarcodeContains);
            this.Price = 0.0M;
            this.Quantity = 0.0M;
            // Code starts at CODE_SUCCESS, so a failure has to be set explicitly.
            this.Code = enReturnCode.CODE_SUCCESS;
        }
    }
}

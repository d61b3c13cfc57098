/*
 * Supplies the lookup tables that turn a chosen paper size into a report template file name for
 * sale receipts, property receipts, quotations and KOT slips. Each table uses the same thirteen
 * keys, and A4, Letter and Legal all share a single full-page template per document kind. The
 * tables are public static fields, so one copy is shared by every dialog instance and any edit is
 * seen everywhere. The focus handlers bring this dialog forward after an options dialog has been
 * hidden.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
        /// <summary>
        /// Keys compare case-insensitively, so "a4" finds "A4"; the inch keys include a trailing
        /// double-quote character, so "3.0" without it, or "3", finds nothing and the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> InvoicePaperSizeMap =
            new Dictionary<string, string>(System.StringComparer.InvariantCultureIgnoreCase)
            {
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
                      {"Legal", "SaleOrderReceipt.frx"},
            };

        /// <summary>
        /// Same keys as the sale receipt map, pointing at the property receipt template for each
        /// paper size.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> PropertyInvoicePaperSizeMap =
           new Dictionary<string, string>(System.StringComparer.InvariantCultureIgnoreCase)
           {
                      {"2.0\"", "PropertyOrderReceipt2.0Inch.frx"},
                      {"2.2\"", "PropertyOrderReceipt2.2Inch.frx"},
                      {"2.5\"", "PropertyOrderReceipt2.5Inch.frx"},
                      {"2.75\"", "PropertyOrderReceipt2.75Inch.frx"},
                      {"3.0\"", "PropertyOrderReceipt3.0Inch.frx"},
                      {"3.25\"", "PropertyOrderReceipt3.25Inch.frx"},
                      {"3.5\"", "PropertyOrderReceipt3.5Inch.frx"},
                      {"3.75\"", "PropertyOrderReceipt3.75Inch.frx"},
                      {"4.0\"", "PropertyOrderReceipt4.0Inch.frx"},
                      {"5.8\"", "PropertyOrderReceipt5.8Inch.frx"},
                      {"A4", "PropertyOrderReceipt.frx"},
                      {"Letter", "PropertyOrderReceipt.frx"},
                      {"Legal", "PropertyOrderReceipt.frx"},
           };

        /// <summary>
        /// Same keys again, selecting quotation templates; only the file-name stem differs from the
        /// other maps.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> QuotationPaperSizeMap =
         new Dictionary<string, string>(System.StringComparer.InvariantCultureIgnoreCase)
         {
                      {"2.0\"", "Quotation2.0Inch.frx"},
                      {"2.2\"", "Quotation2.2Inch.frx"},
                      {"2.5\"", "Quotation2.5Inch.frx"},
                      {"2.75\"", "Quotation2.75Inch.frx"},
                      {"3.0\"", "Quotation3.0Inch.frx"},
                      {"3.25\"", "Quotation3.25Inch.frx"},
                      {"3.5\"", "Quotation3.5Inch.frx"},
                      {"3.75\"", "Quotation3.75Inch.frx"},
                      {"4.0\"", "Quotation4.0Inch.frx"},
                      {"5.8\"", "Quotation5.8Inch.frx"},
                      {"A4", "Quotation.frx"},
                      {"Letter", "Quotation.frx"},
                      {"Legal", "Quotation.frx"},
         };

        /// <summary>
        /// Same keys, mapping each paper size to a KOT template; all three full-page sizes share
        /// KOT.frx.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, string> KOTPaperSizeMap =
           new Dictionary<string, string>(System.StringComparer.InvariantCultureIgnoreCase)
           {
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
                      {"Legal", "KOT.frx"},
           };

        /// <summary>
        /// Static, so one value is shared by every instance of this dialog.
        /// </summary>
        private static string m_BusinessAddress = string.Empty;

        /// <summary>
        /// Acts only once the options dialog is no longer visible; if it still shows, nothing
        /// happens and it keeps its place above this dialog.
        /// </summary>
        private void m_OnLostFocusRetailSaleInvoiceOptionsDialog(object sndr, System.EventArgs evt)
        {
            if (!m_RetailSaleInvoiceOptionsDialog.Visible)
            {
                this.BringToFront();
            }
        }

        /// <summary>
        /// Same rule for the quotation options dialog: return this dialog to the front only after
        /// that one has been hidden.
        /// </summary>
        private void m_OnLostFocusQuotationOptionsDialog(object sndr, System.EventArgs evt)
        {
            if (!m_QuotationOptionsDialog.Visible)
            {
                this.BringToFront();
            }
        }

        /// <summary>
        /// Same rule for the restaurant sale invoice options dialog.
        /// </summary>
        private void m_OnLostFocusRestuSaleInvoiceOptionsDialog(object sndr, System.EventArgs evt)
        {
            if (!m_RestuSaleInvoiceOptionsDialog.Visible)
            {
                this.BringToFront();
            }
        }

        /// <summary>
        /// Same rule for the property invoice options dialog; the field must be set before this
        /// handler runs, or the Visible check throws.
        /// </summary>
        private void m_OnLostFocusPropertyInvoiceOptionsDialog(object sndr, System.EventArgs evt)
        {
            if (!m_PropertyInvoiceOptionsDialog.Visible)
            {
                this.BringToFront();
            }
        }
    }
}

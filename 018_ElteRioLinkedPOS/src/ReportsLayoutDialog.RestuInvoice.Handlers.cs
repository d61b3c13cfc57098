/*
 * Handles selection changes in the dialog's restaurant invoice print settings. Choosing a printer
 * stores its name on the shared printer setting, refills the paper-size list from that setting and
 * reselects the configured size. The printer, paper-size and printing-size handlers each refresh
 * the preview through PreviewRestuInvoice. The preview-option handler only toggles the copy-count
 * field.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
        private void cboRestuInvoicePrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // Cleared even when no valid printer is chosen, so sizes from the previous printer
            // never linger before the preview refreshes.
            cboRestuInvoicePrintingPaperSize.ClearItems();

            CListBoxStringItem _PrinterItem = _Item as CListBoxStringItem;

            if (_PrinterItem != null && !string.IsNullOrWhiteSpace(_PrinterItem.Value))
            {
                string sTmp = "";
                m_RestaurantInvoicePrinterSetting.PrinterName = _PrinterItem.Value;
                foreach (PaperSize paperSize in m_RestaurantInvoicePrinterSetting.PaperSizes)
                {
                    // Height comes before width, so a paper with Height 1169 and Width 827 shows
                    // "A4 (1169 x 827)". Only the paper name is kept as the value.
                    sTmp = string.Format("{0} ({1} x {2})", paperSize.PaperName, paperSize.Height, paperSize.Width);
                    cboRestuInvoicePrintingPaperSize.AddItem(new CListBoxStringItem { Text = sTmp, Value = paperSize.PaperName });
                }

                // Matches the saved paper size by name.
                cboRestuInvoicePrintingPaperSize._SelectedValue = CAppConfig.RestaurantInvoicePrintingPaperSize;
            }
            PreviewRestuInvoice();
        }

        private void cboRestuInvoicePrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewRestuInvoice();
        }

        private void cboRestuInvoicePrintingSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewRestuInvoice();
        }

        private void cboRestuInvoicePrintPreviewOptions__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            string sPreviewOption = cboRestuInvoicePrintPreviewOptions._SelectedValue;
            if (!string.IsNullOrWhiteSpace(sPreviewOption))
            {
                // Case-insensitive, so "print" also unlocks copies. A blank or any other option
                // keeps the field read-only.
                if (string.Compare(sPreviewOption, "Print", true) == 0)
                {
                    fldRestuInvoicePrintNoOfCopies._ReadOnly = false;
                }
                else
                {
                    fldRestuInvoicePrintNoOfCopies._ReadOnly = true;
                }
            }
            else
            {
                fldRestuInvoicePrintNoOfCopies._ReadOnly = true;
            }
        }
    }
}

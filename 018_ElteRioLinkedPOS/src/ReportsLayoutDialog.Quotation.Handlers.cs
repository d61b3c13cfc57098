/*
 * Event handlers for the quotation printing controls of the reports layout dialog. Choosing a
 * printer rebuilds the paper-size list from the quotation printer setting and reselects the
 * configured paper size. Printer, paper-size and size changes all refresh the quotation preview,
 * and the preview option decides whether the number of copies can be edited.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
        #region QuotationPrinting
        void cboQuotationPrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // Cleared before the null check, so the paper-size list stays empty when no printer is
            // chosen.
            cboQuotationPrintingPaperSize.ClearItems();

            CListBoxStringItem l_Item = _Item as CListBoxStringItem;
            if (l_Item != null && !string.IsNullOrWhiteSpace(l_Item.Value))
            {
                string l_PaperSizeTitle = "";
                m_QuotationPrinterSetting.PrinterName = l_Item.Value;
                foreach (PaperSize l_PaperSize in m_QuotationPrinterSetting.PaperSizes)
                {
                    // Height comes before width, e.g. name "A4", height 1169, width 827 gives "A4
                    // (1169 x 827)".
                    l_PaperSizeTitle = string.Format("{0} ({1} x {2})", l_PaperSize.PaperName,
                       l_PaperSize.Height, l_PaperSize.Width);

                    cboQuotationPrintingPaperSize.AddItem(new CListBoxStringItem() { Text = l_PaperSizeTitle, Value = l_PaperSize.PaperName });
                }

                // Restores the saved paper size once the list has been rebuilt.
                cboQuotationPrintingPaperSize._SelectedValue = CAppConfig.QuotationPrintingPaperSize;
            }

            PreviewQuotation();
        }
        void cboQuotationPrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewQuotation();
        }
        void cboQuotationPrintingSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            PreviewQuotation();
        }

        void cboQuotationPrintPreviewOptions__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            string l_Value = cboQuotationPrintPreviewOptions._SelectedValue;
            if (string.IsNullOrWhiteSpace(l_Value))
            {
                fldQuotationPrintNoOfCopies._ReadOnly = true;
                return;
            }

            // Case-insensitive, so "print" also unlocks the copies field.
            if (string.Compare(l_Value, "Print", true) == 0)
            {
                fldQuotationPrintNoOfCopies._ReadOnly = false;
                return;
            }

            fldQuotationPrintNoOfCopies._ReadOnly = true;
        }
        #endregion


    }
}

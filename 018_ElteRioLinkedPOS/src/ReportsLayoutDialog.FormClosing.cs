using ElteRio.LinkedPOS.Common;
using ElteRio.Windows;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>A dialog to view both invoice options at the same time to keep layout consistent between the two of them.</summary>
    public partial class ReportsLayoutDialog : ThemedForm
    {
        /// <summary>
        /// Runs on FormClosing, so both child option dialogs are released every time this combined
        /// layout window closes.
        /// </summary>
        private void ReportsLayoutDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Retail and restaurant dialogs are released independently.
            CUIDisposableBase.DisposeObject(m_RetailSaleInvoiceOptionsDialog);
            CUIDisposableBase.DisposeObject(m_RestuSaleInvoiceOptionsDialog);
        }
    }
}

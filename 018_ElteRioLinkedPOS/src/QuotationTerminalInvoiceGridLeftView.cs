using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Quotation terminal layout with the invoice grid on the left and the customer, totals and buttons on the right. The flags only set properties here; SetViewSettings can
    /// replace them later from saved options.
    /// </summary>
    [ToolboxItem(false)]
    public class QuotationTerminalInvoiceGridLeftView : QuotationControl
    {
        public QuotationTerminalInvoiceGridLeftView()
            : this(true, true, false, false)
        {
        }

        public QuotationTerminalInvoiceGridLeftView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
        {
            m_ViewOnly = viewOnly;
            m_ViewMode = enView.SIMPLE;
            ShowSaleOrderDiscountField = showSaleOrderDiscountField;
            ShowSaleOrderTaxField = showSaleOrderTaxField;
            ShowSaleOrderItemDiscountColumn = showSaleOrderItemDiscountColumn;

            // The panels the designer part placed on the control are moved into the layout.
            tblMain = CTerminalLayout.Build(this, enTerminalLayout.InvoiceGridLeft, pnlItemLookpWrapper, pnlSaleOrderItemsGridWrapper,
                new Control[] { fldCustomerSelection, fldOrderReference, pnlSaleOrderNumberWrapper },
                new Control[] { pnlSubTotalWrapper, pnlDiscountWrapper, pnlTaxWrapper, pnlTotalWrapper },
                new Control[] { btnConvertToSaleOrder, btnSave, btnPrint, btnDelete, btnSettings, btnClose },
                pnlItemBoxesWrapper, pnlItemBoxGroupsWrapper, out splitterMain);
        }
    }
}

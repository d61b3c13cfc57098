using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Sales terminal layout with the customer, totals and buttons on the left and the invoice grid on the right. The flags only set properties here; SetViewSettings can
    /// replace them later from saved options.
    /// </summary>
    [ToolboxItem(false)]
    public class SalesTerminalInvoiceGridRightView : SaleOrderControl
    {
        public SalesTerminalInvoiceGridRightView()
            : this(true, true, false, false)
        {
        }

        public SalesTerminalInvoiceGridRightView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
        {
            m_ViewOnly = viewOnly;
            m_ViewMode = enView.SIMPLE;
            ShowSaleOrderDiscountField = showSaleOrderDiscountField;
            ShowSaleOrderTaxField = showSaleOrderTaxField;
            ShowSaleOrderItemDiscountColumn = showSaleOrderItemDiscountColumn;

            // The panels the designer part placed on the control are moved into the layout.
            tblMain = CTerminalLayout.Build(this, enTerminalLayout.InvoiceGridRight, pnlItemLookpWrapper, pnlSaleOrderItemsGridWrapper,
                new Control[] { fldCustomerSelection, fldDeliverySelection, pnlSaleOrderNumberWrapper },
                new Control[] { pnlSubTotalWrapper, pnlDiscountWrapper, pnlTaxWrapper, pnlTotalWrapper },
                new Control[] { btnVoid, btnHold, btnDeliver, btnPay, btnSwitchUser, btnClose },
                pnlItemBoxesWrapper, pnlItemBoxGroupsWrapper, out splitterMain);
        }
    }
}

using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Sales terminal layout with the invoice grid on top and the customer, totals and buttons in strips below it. The flags only set properties here; SetViewSettings can
    /// replace them later from saved options.
    /// </summary>
    [ToolboxItem(false)]
    public class SalesTerminalInvoiceGridTopView : SaleOrderControl
    {
        public SalesTerminalInvoiceGridTopView()
            : this(true, true, false, false)
        {
        }

        public SalesTerminalInvoiceGridTopView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
        {
            m_ViewOnly = viewOnly;
            m_ViewMode = enView.SIMPLE;
            ShowSaleOrderDiscountField = showSaleOrderDiscountField;
            ShowSaleOrderTaxField = showSaleOrderTaxField;
            ShowSaleOrderItemDiscountColumn = showSaleOrderItemDiscountColumn;

            // The panels the designer part placed on the control are moved into the layout.
            tblMain = CTerminalLayout.Build(this, enTerminalLayout.InvoiceGridTop, pnlItemLookpWrapper, pnlSaleOrderItemsGridWrapper,
                new Control[] { fldCustomerSelection, fldDeliverySelection, pnlSaleOrderNumberWrapper },
                new Control[] { pnlSubTotalWrapper, pnlDiscountWrapper, pnlTaxWrapper, pnlTotalWrapper },
                new Control[] { btnVoid, btnHold, btnDeliver, btnPay, btnSwitchUser, btnClose },
                pnlItemBoxesWrapper, pnlItemBoxGroupsWrapper, out splitterMain);
        }
    }
}

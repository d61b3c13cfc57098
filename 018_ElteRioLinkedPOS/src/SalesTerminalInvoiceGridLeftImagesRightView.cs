using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Sales terminal layout with the invoice on the left and the item pictures on the right. The flags only set properties here; SetViewSettings can
    /// replace them later from saved options.
    /// </summary>
    [ToolboxItem(false)]
    public class SalesTerminalInvoiceGridLeftImagesRightView : SaleOrderControl
    {
        public SalesTerminalInvoiceGridLeftImagesRightView()
            : this(true, true, false, false)
        {
        }

        public SalesTerminalInvoiceGridLeftImagesRightView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
        {
            m_ViewOnly = viewOnly;
            m_ViewMode = enView.IconView;
            ShowSaleOrderDiscountField = showSaleOrderDiscountField;
            ShowSaleOrderTaxField = showSaleOrderTaxField;
            ShowSaleOrderItemDiscountColumn = showSaleOrderItemDiscountColumn;

            // The panels the designer part placed on the control are moved into the layout.
            tblMain = CTerminalLayout.Build(this, enTerminalLayout.InvoiceGridLeftImagesRight, pnlItemLookpWrapper, pnlSaleOrderItemsGridWrapper,
                new Control[] { fldCustomerSelection, fldDeliverySelection, pnlSaleOrderNumberWrapper },
                new Control[] { pnlSubTotalWrapper, pnlDiscountWrapper, pnlTaxWrapper, pnlTotalWrapper },
                new Control[] { btnVoid, btnHold, btnDeliver, btnPay, btnSwitchUser, btnClose },
                pnlItemBoxesWrapper, pnlItemBoxGroupsWrapper, out splitterMain);
        }
    }
}

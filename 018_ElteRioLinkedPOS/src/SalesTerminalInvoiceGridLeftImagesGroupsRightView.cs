using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Sales terminal layout with the invoice on the left and the item pictures under their group tabs on the right. The flags only set properties here; SetViewSettings can
    /// replace them later from saved options.
    /// </summary>
    [ToolboxItem(false)]
    public class SalesTerminalInvoiceGridLeftImagesGroupsRightView : SaleOrderControl
    {
        public SalesTerminalInvoiceGridLeftImagesGroupsRightView()
            : this(true, true, false, false)
        {
        }

        public SalesTerminalInvoiceGridLeftImagesGroupsRightView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
        {
            m_ViewOnly = viewOnly;
            m_ViewMode = enView.ListView;
            ShowSaleOrderDiscountField = showSaleOrderDiscountField;
            ShowSaleOrderTaxField = showSaleOrderTaxField;
            ShowSaleOrderItemDiscountColumn = showSaleOrderItemDiscountColumn;

            // The panels the designer part placed on the control are moved into the layout.
            tblMain = CTerminalLayout.Build(this, enTerminalLayout.InvoiceGridLeftImagesGroupsRight, pnlItemLookpWrapper, pnlSaleOrderItemsGridWrapper,
                new Control[] { fldCustomerSelection, fldDeliverySelection, pnlSaleOrderNumberWrapper },
                new Control[] { pnlSubTotalWrapper, pnlDiscountWrapper, pnlTaxWrapper, pnlTotalWrapper },
                new Control[] { btnVoid, btnHold, btnDeliver, btnPay, btnSwitchUser, btnClose },
                pnlItemBoxesWrapper, pnlItemBoxGroupsWrapper, out splitterMain);
        }
    }
}

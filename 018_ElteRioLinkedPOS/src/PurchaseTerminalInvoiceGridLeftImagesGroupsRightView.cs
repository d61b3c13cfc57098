using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Purchase terminal layout with the invoice on the left and the item pictures under their group tabs on the right. The flags only set properties here; SetViewSettings can
    /// replace them later from saved options.
    /// </summary>
    [ToolboxItem(false)]
    public class PurchaseTerminalInvoiceGridLeftImagesGroupsRightView : PurchaseOrderControl
    {
        public PurchaseTerminalInvoiceGridLeftImagesGroupsRightView()
            : this(true, true, false, false)
        {
        }

        public PurchaseTerminalInvoiceGridLeftImagesGroupsRightView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
        {
            m_ViewOnly = viewOnly;
            m_ViewMode = enView._Buttons_With_Groups;
            ShowSaleOrderDiscountField = showSaleOrderDiscountField;
            ShowSaleOrderTaxField = showSaleOrderTaxField;
            ShowSaleOrderItemDiscountColumn = showSaleOrderItemDiscountColumn;

            // The panels the designer part placed on the control are moved into the layout.
            tblMain = CTerminalLayout.Build(this, enTerminalLayout.InvoiceGridLeftImagesGroupsRight, pnlItemLookpWrapper, pnlSaleOrderItemsGridWrapper,
                new Control[] { fldOrderNumber, fldReferenceNumber, fldSupplierSelection },
                new Control[] { pnlSubTotalWrapper, pnlDiscountWrapper, pnlTaxWrapper, pnlTotalWrapper },
                new Control[] { btnApproveAndUpdateStock, btnSave, btnPrint, btnCancel, btnSettings, btnClose },
                pnlItemBoxesWrapper, pnlItemBoxGroupsWrapper, out splitterMain);
        }
    }
}

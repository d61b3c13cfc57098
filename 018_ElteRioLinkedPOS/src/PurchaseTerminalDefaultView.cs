using System.ComponentModel;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Default purchase layout: the grid on the right and the item pictures on the left, with the
    /// discount, tax, item-discount-column and view-only flags passed straight to the base view.
    /// </summary>
    [ToolboxItem(false)]
    public class PurchaseTerminalDefaultView : PurchaseTerminalInvoiceGridRightImagesLeftView
    {
        public PurchaseTerminalDefaultView() : base()
        {
        }

        public PurchaseTerminalDefaultView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false)
            : base(showSaleOrderDiscountField, showSaleOrderTaxField, showSaleOrderItemDiscountColumn, viewOnly)
        {
        }
    }
}

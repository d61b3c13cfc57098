using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class QuotationTerminalDefaultView : QuotationTerminalInvoiceGridRightImagesLeftView
    {
        public QuotationTerminalDefaultView()
        {

        }

        public QuotationTerminalDefaultView(bool showSaleOrderDiscountField, bool showSaleOrderTaxField, bool showSaleOrderItemDiscountColumn = false, bool viewOnly = false) 
            : base(showSaleOrderDiscountField, showSaleOrderTaxField, showSaleOrderItemDiscountColumn, viewOnly)
        {
            
        }

        private void InitializeComponent()
        {
            this.pnlSaleOrderItemsGridWrapper.SuspendLayout();
            this.pnlSubTotalWrapper.SuspendLayout();
            this.pnlTaxWrapper.SuspendLayout();
            this.pnlDiscountWrapper.SuspendLayout();
            this.pnlTotalWrapper.SuspendLayout();
            this.pnlSaleOrderNumberWrapper.SuspendLayout();
            this.pnlItemBoxGroupsWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // QuotationItemsGrid
            // 
            this.QuotationItemsGrid.Size = new System.Drawing.Size(169, 224);
            // 
            // pnlSaleOrderItemsGridWrapper
            // 
            this.pnlSaleOrderItemsGridWrapper.Size = new System.Drawing.Size(183, 238);
            // 
            // pnlTaxWrapper
            // 
            this.pnlTaxWrapper.Controls.SetChildIndex(this.lblTaxCaption, 0);
            // 
            // pnlDiscountWrapper
            // 
            this.pnlDiscountWrapper.Controls.SetChildIndex(this.lblDiscountCaption, 0);
            // 
            // pnlTotalWrapper
            // 
            this.pnlTotalWrapper.Location = new System.Drawing.Point(819, 6);
            this.pnlTotalWrapper.Size = new System.Drawing.Size(128, 82);
            // 
            // pnlItemBoxesWrapper
            // 
            this.pnlItemBoxesWrapper.Size = new System.Drawing.Size(773, 238);
            // 
            // QuotationTerminalDefaultView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.Name = "QuotationTerminalDefaultView";
            this.pnlSaleOrderItemsGridWrapper.ResumeLayout(false);
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlTaxWrapper.ResumeLayout(false);
            this.pnlDiscountWrapper.ResumeLayout(false);
            this.pnlTotalWrapper.ResumeLayout(false);
            this.pnlSaleOrderNumberWrapper.ResumeLayout(false);
            this.pnlItemBoxGroupsWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

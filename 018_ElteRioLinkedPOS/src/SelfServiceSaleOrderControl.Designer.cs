namespace ElteRio.LinkedPOS
{
    partial class SelfServiceSaleOrderControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSaleOrderItemsGridWrapper.SuspendLayout();
            this.pnlSubTotalWrapper.SuspendLayout();
            this.pnlTaxWrapper.SuspendLayout();
            this.pnlDiscountWrapper.SuspendLayout();
            this.pnlTotalWrapper.SuspendLayout();
            this.pnlSaleOrderNumberWrapper.SuspendLayout();
            this.pnlItemBoxGroupsWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            // 
            // pnlItemLookpWrapper
            // 
            this.pnlItemLookpWrapper.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.pnlItemLookpWrapper.Size = new System.Drawing.Size(586, 58);
            // 
            // btnVoid
            // 
            this.btnVoid.Location = new System.Drawing.Point(508, 233);
            this.btnVoid.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            // 
            // lblSaleOrderNumberCaption
            // 
            this.lblSaleOrderNumberCaption.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            // 
            // btnHold
            // 
            this.btnHold.Location = new System.Drawing.Point(74, 233);
            this.btnHold.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            // 
            // btnDeliver
            // 
            this.btnDeliver.Location = new System.Drawing.Point(0, 233);
            this.btnDeliver.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            // 
            // lblSaleOrderNumber
            // 
            this.lblSaleOrderNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            // 
            // SelfServiceSalesTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "SelfServiceSalesTerminal";
            this.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSaleOrderItemsGridWrapper.ResumeLayout(false);
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlTaxWrapper.ResumeLayout(false);
            this.pnlDiscountWrapper.ResumeLayout(false);
            this.pnlTotalWrapper.ResumeLayout(false);
            this.pnlSaleOrderNumberWrapper.ResumeLayout(false);
            this.pnlItemBoxGroupsWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

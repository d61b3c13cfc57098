/*
 * Sets up a sales terminal view whose grid, panels and layout all come from its base class; this
 * code only resizes the item grid, its wrapper and the item-box area, and moves the total panel.
 * Both constructors call base setup first, then InitializeComponent applies these sizes with
 * layout suspended.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Exceptions;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public class SalesTerminalDefaultView : SalesTerminalInvoiceGridRightImagesLeftView
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SalesTerminalDefaultView() : base()
        {
            // The base constructor runs before this call, so the inherited panels
            // InitializeComponent resizes must already exist by then.
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public SalesTerminalDefaultView(
            bool showSaleOrderDiscountField,
            bool showSaleOrderTaxField,
            bool showSaleOrderItemDiscountColumn = false,
            bool viewOnly = false) : base(showSaleOrderDiscountField, showSaleOrderTaxField, showSaleOrderItemDiscountColumn, viewOnly)
        {
            // The four flags are passed unchanged to the base constructor, and the same size
            // overrides are then applied as in the parameterless constructor.
            InitializeComponent();
        }
        #endregion

        #region Windows Form Designer generated code
        #region code modified by Designer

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
            this.SuspendLayout();
            // 
            // GridSaleOrderItems
            // 
            this.GridSaleOrderItems.Size = new System.Drawing.Size(169, 224);
            // 
            // pnlSaleOrderItemsGridWrapper
            // 
            this.pnlSaleOrderItemsGridWrapper.Size = new System.Drawing.Size(183, 238);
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
            // SalesTerminalDefaultView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);            
            this.Name = "SalesTerminalDefaultView";
            this.pnlSaleOrderItemsGridWrapper.ResumeLayout(false);
            this.pnlSubTotalWrapper.ResumeLayout(false);
            this.pnlTaxWrapper.ResumeLayout(false);
            this.pnlDiscountWrapper.ResumeLayout(false);
            this.pnlTotalWrapper.ResumeLayout(false);
            this.pnlSaleOrderNumberWrapper.ResumeLayout(false);
            this.pnlItemBoxGroupsWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}

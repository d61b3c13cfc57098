namespace ElteRio.LinkedPOS
{
    partial class ShopifyOrderDetailsDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.lblHeading = new ElteRio.Windows.Heading3();
            this.pnlClient = new ElteRio.Windows.PanelEx();
            this.fldCancelReason = new ElteRio.Windows.TextBoxField();
            this.fldSaleOrder = new ElteRio.Windows.TextBoxField();
            this.fldTotal = new ElteRio.Windows.TextBoxField();
            this.fldTax = new ElteRio.Windows.TextBoxField();
            this.fldDiscounts = new ElteRio.Windows.TextBoxField();
            this.fldSubtotal = new ElteRio.Windows.TextBoxField();
            this.fldFulfillmentStatus = new ElteRio.Windows.TextBoxField();
            this.fldFinancialStatus = new ElteRio.Windows.TextBoxField();
            this.fldPhone = new ElteRio.Windows.TextBoxField();
            this.fldEmail = new ElteRio.Windows.TextBoxField();
            this.fldCreatedAt = new ElteRio.Windows.TextBoxField();
            this.fldOrderNumber = new ElteRio.Windows.TextBoxField();
            this.fldOrderName = new ElteRio.Windows.TextBoxField();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnClose = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.pnlClient.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.pnlClient, 0, 1);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "ORDER_DETAILS";
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.fldCancelReason);
            this.pnlClient.Controls.Add(this.fldSaleOrder);
            this.pnlClient.Controls.Add(this.fldTotal);
            this.pnlClient.Controls.Add(this.fldTax);
            this.pnlClient.Controls.Add(this.fldDiscounts);
            this.pnlClient.Controls.Add(this.fldSubtotal);
            this.pnlClient.Controls.Add(this.fldFulfillmentStatus);
            this.pnlClient.Controls.Add(this.fldFinancialStatus);
            this.pnlClient.Controls.Add(this.fldPhone);
            this.pnlClient.Controls.Add(this.fldEmail);
            this.pnlClient.Controls.Add(this.fldCreatedAt);
            this.pnlClient.Controls.Add(this.fldOrderNumber);
            this.pnlClient.Controls.Add(this.fldOrderName);
            this.pnlClient.AutoScroll = true;
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Padding = new System.Windows.Forms.Padding(6);
            this.pnlClient.TabIndex = 0;
            // 
            // fldOrderName
            // 
            this.fldOrderName._LabelText = "ORDER";
            this.fldOrderName._ReadOnly = true;
            this.fldOrderName.Size = new System.Drawing.Size(438, 41);
            this.fldOrderName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldOrderName.Name = "fldOrderName";
            this.fldOrderName.TabIndex = 0;
            // 
            // fldOrderNumber
            // 
            this.fldOrderNumber._LabelText = "ORDER_NUMBER";
            this.fldOrderNumber._ReadOnly = true;
            this.fldOrderNumber.Size = new System.Drawing.Size(438, 41);
            this.fldOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldOrderNumber.Name = "fldOrderNumber";
            this.fldOrderNumber.TabIndex = 1;
            // 
            // fldCreatedAt
            // 
            this.fldCreatedAt._LabelText = "DATE";
            this.fldCreatedAt._ReadOnly = true;
            this.fldCreatedAt.Size = new System.Drawing.Size(438, 41);
            this.fldCreatedAt.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCreatedAt.Name = "fldCreatedAt";
            this.fldCreatedAt.TabIndex = 2;
            // 
            // fldEmail
            // 
            this.fldEmail._LabelText = "EMAIL";
            this.fldEmail._ReadOnly = true;
            this.fldEmail.Size = new System.Drawing.Size(438, 41);
            this.fldEmail.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldEmail.Name = "fldEmail";
            this.fldEmail.TabIndex = 3;
            // 
            // fldPhone
            // 
            this.fldPhone._LabelText = "PHONE";
            this.fldPhone._ReadOnly = true;
            this.fldPhone.Size = new System.Drawing.Size(438, 41);
            this.fldPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPhone.Name = "fldPhone";
            this.fldPhone.TabIndex = 4;
            // 
            // fldFinancialStatus
            // 
            this.fldFinancialStatus._LabelText = "FINANCIAL_STATUS";
            this.fldFinancialStatus._ReadOnly = true;
            this.fldFinancialStatus.Size = new System.Drawing.Size(438, 41);
            this.fldFinancialStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFinancialStatus.Name = "fldFinancialStatus";
            this.fldFinancialStatus.TabIndex = 5;
            // 
            // fldFulfillmentStatus
            // 
            this.fldFulfillmentStatus._LabelText = "FULFILLMENT_STATUS";
            this.fldFulfillmentStatus._ReadOnly = true;
            this.fldFulfillmentStatus.Size = new System.Drawing.Size(438, 41);
            this.fldFulfillmentStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldFulfillmentStatus.Name = "fldFulfillmentStatus";
            this.fldFulfillmentStatus.TabIndex = 6;
            // 
            // fldSubtotal
            // 
            this.fldSubtotal._LabelText = "SUB_TOTAL";
            this.fldSubtotal._ReadOnly = true;
            this.fldSubtotal.Size = new System.Drawing.Size(438, 41);
            this.fldSubtotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSubtotal.Name = "fldSubtotal";
            this.fldSubtotal.TabIndex = 7;
            // 
            // fldDiscounts
            // 
            this.fldDiscounts._LabelText = "DISCOUNT";
            this.fldDiscounts._ReadOnly = true;
            this.fldDiscounts.Size = new System.Drawing.Size(438, 41);
            this.fldDiscounts.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDiscounts.Name = "fldDiscounts";
            this.fldDiscounts.TabIndex = 8;
            // 
            // fldTax
            // 
            this.fldTax._LabelText = "TAX";
            this.fldTax._ReadOnly = true;
            this.fldTax.Size = new System.Drawing.Size(438, 41);
            this.fldTax.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTax.Name = "fldTax";
            this.fldTax.TabIndex = 9;
            // 
            // fldTotal
            // 
            this.fldTotal._LabelText = "TOTAL";
            this.fldTotal._ReadOnly = true;
            this.fldTotal.Size = new System.Drawing.Size(438, 41);
            this.fldTotal.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldTotal.Name = "fldTotal";
            this.fldTotal.TabIndex = 10;
            // 
            // fldSaleOrder
            // 
            this.fldSaleOrder._LabelText = "SALE_ORDER";
            this.fldSaleOrder._ReadOnly = true;
            this.fldSaleOrder.Size = new System.Drawing.Size(438, 41);
            this.fldSaleOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldSaleOrder.Name = "fldSaleOrder";
            this.fldSaleOrder.TabIndex = 11;
            // 
            // fldCancelReason
            // 
            this.fldCancelReason._LabelText = "CANCEL_REASON";
            this.fldCancelReason._ReadOnly = true;
            this.fldCancelReason.Size = new System.Drawing.Size(438, 41);
            this.fldCancelReason.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCancelReason.Name = "fldCancelReason";
            this.fldCancelReason.TabIndex = 12;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 3;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnClose, 1, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ShopifyOrderDetailsDialog
            // 
            this.AcceptButton = this.btnClose;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(450, 620);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopifyOrderDetailsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ORDER_DETAILS";
            this.Load += new System.EventHandler(this.ShopifyOrderDetailsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private ElteRio.Windows.TextBoxField fldOrderName;
        private ElteRio.Windows.TextBoxField fldOrderNumber;
        private ElteRio.Windows.TextBoxField fldCreatedAt;
        private ElteRio.Windows.TextBoxField fldEmail;
        private ElteRio.Windows.TextBoxField fldPhone;
        private ElteRio.Windows.TextBoxField fldFinancialStatus;
        private ElteRio.Windows.TextBoxField fldFulfillmentStatus;
        private ElteRio.Windows.TextBoxField fldSubtotal;
        private ElteRio.Windows.TextBoxField fldDiscounts;
        private ElteRio.Windows.TextBoxField fldTax;
        private ElteRio.Windows.TextBoxField fldTotal;
        private ElteRio.Windows.TextBoxField fldSaleOrder;
        private ElteRio.Windows.TextBoxField fldCancelReason;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}

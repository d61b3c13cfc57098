namespace ElteRio.LinkedPOS
{
    partial class ShopifyProductSyncDialog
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
            this.lstItems = new System.Windows.Forms.ListBox();
            this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnAddItem = new ElteRio.Windows.ButtonEx();
            this.btnRemoveItem = new ElteRio.Windows.ButtonEx();
            this.btnUpload = new ElteRio.Windows.ButtonEx();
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
            this.lblHeading.Text = "UPLOAD_PRODUCTS";
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.lstItems);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Padding = new System.Windows.Forms.Padding(6);
            this.pnlClient.TabIndex = 0;
            // 
            // lstItems
            // 
            this.lstItems.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lstItems.IntegralHeight = false;
            this.lstItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstItems.Name = "lstItems";
            this.lstItems.TabIndex = 0;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 6;
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblButtons.Controls.Add(this.btnAddItem, 1, 0);
            this.tblButtons.Controls.Add(this.btnRemoveItem, 2, 0);
            this.tblButtons.Controls.Add(this.btnUpload, 3, 0);
            this.tblButtons.Controls.Add(this.btnClose, 4, 0);
            this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblButtons.TabIndex = 1;
            // 
            // btnAddItem
            // 
            this.btnAddItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddItem.Name = "btnAddItem";
            this.btnAddItem.TabIndex = 0;
            this.btnAddItem.Text = "ADD_ITEM";
            this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
            // 
            // btnRemoveItem
            // 
            this.btnRemoveItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRemoveItem.Name = "btnRemoveItem";
            this.btnRemoveItem.TabIndex = 1;
            this.btnRemoveItem.Text = "REMOVE";
            this.btnRemoveItem.Click += new System.EventHandler(this.btnRemoveItem_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Text = "UPLOAD";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "CLOSE";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ShopifyProductSyncDialog
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(600, 450);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShopifyProductSyncDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UPLOAD_PRODUCTS";
            this.Load += new System.EventHandler(this.ShopifyProductSyncDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.PanelEx pnlClient;
        private System.Windows.Forms.ListBox lstItems;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
        private ElteRio.Windows.ButtonEx btnAddItem;
        private ElteRio.Windows.ButtonEx btnRemoveItem;
        private ElteRio.Windows.ButtonEx btnUpload;
        private ElteRio.Windows.ButtonEx btnClose;
    }
}

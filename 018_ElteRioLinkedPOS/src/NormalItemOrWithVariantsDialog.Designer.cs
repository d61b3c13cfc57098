namespace ElteRio.LinkedPOS
{
    partial class NormalItemOrWithVariantsDialog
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
            this.btnNormalItem = new ElteRio.Windows.ButtonEx();
            this.btnItemWithVariants = new ElteRio.Windows.ButtonEx();
            this.btnCancel = new ElteRio.Windows.ButtonEx();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.btnNormalItem, 0, 1);
            this.tblMain.Controls.Add(this.btnItemWithVariants, 0, 2);
            this.tblMain.Controls.Add(this.btnCancel, 0, 3);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Name = "tblMain";
            this.tblMain.Padding = new System.Windows.Forms.Padding(6);
            this.tblMain.RowCount = 4;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tblMain.TabIndex = 0;
            // 
            // lblHeading
            // 
            this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Text = "SELECT_ITEM_TYPE";
            // 
            // btnNormalItem
            // 
            this.btnNormalItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNormalItem.Name = "btnNormalItem";
            this.btnNormalItem.TabIndex = 0;
            this.btnNormalItem.Text = "NORMAL_ITEM";
            this.btnNormalItem.Click += new System.EventHandler(this.btnNormalItem_Click);
            // 
            // btnItemWithVariants
            // 
            this.btnItemWithVariants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnItemWithVariants.Name = "btnItemWithVariants";
            this.btnItemWithVariants.TabIndex = 1;
            this.btnItemWithVariants.Text = "ITEM_WITH_VARIANTS";
            this.btnItemWithVariants.Click += new System.EventHandler(this.btnItemWithVariants_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // NormalItemOrWithVariantsDialog
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 230);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NormalItemOrWithVariantsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NEW_ITEM";
            this.Load += new System.EventHandler(this.NormalItemOrWithVariantsDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.Heading3 lblHeading;
        private ElteRio.Windows.ButtonEx btnNormalItem;
        private ElteRio.Windows.ButtonEx btnItemWithVariants;
        private ElteRio.Windows.ButtonEx btnCancel;
    }
}

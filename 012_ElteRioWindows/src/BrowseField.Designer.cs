namespace ElteRio.Windows
{
    partial class BrowseField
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx();
            this.lblMandatorySymbol = new System.Windows.Forms.Label();
            this.txtValue = new ElteRio.Windows.TextBoxEx();
            this.lblCaption = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlMain.Controls.Add(this.tblMain);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(200, 34);
            this.pnlMain.TabIndex = 0;
            // 
            // tblMain
            // 
            this.tblMain.AutoSize = true;
            this.tblMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblMain.ColumnCount = 3;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tblMain.Controls.Add(this.lblMandatorySymbol, 2, 1);
            this.tblMain.Controls.Add(this.txtValue, 0, 1);
            this.tblMain.Controls.Add(this.lblCaption, 0, 0);
            this.tblMain.Controls.Add(this.btnBrowse, 1, 1);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 2;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.Size = new System.Drawing.Size(200, 34);
            this.tblMain.TabIndex = 1;
            // 
            // lblMandatorySymbol
            // 
            this.lblMandatorySymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMandatorySymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatorySymbol.ForeColor = System.Drawing.Color.Red;
            this.lblMandatorySymbol.Location = new System.Drawing.Point(185, 16);
            this.lblMandatorySymbol.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.lblMandatorySymbol.Name = "lblMandatorySymbol";
            this.lblMandatorySymbol.Size = new System.Drawing.Size(12, 15);
            this.lblMandatorySymbol.TabIndex = 5;
            this.lblMandatorySymbol.Text = "*";
            this.lblMandatorySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMandatorySymbol.Visible = false;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            this.txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtValue.Location = new System.Drawing.Point(2, 13);
            this.txtValue.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(162, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.TabStop = false;
            this.txtValue.SizeChanged += new System.EventHandler(this.txtValue_SizeChanged);
            this.txtValue.TextChanged += new System.EventHandler(this.txtValue_TextChanged);
            this.txtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtValue_KeyDown);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(43, 13);
            this.lblCaption.TabIndex = 3;
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCaption.SizeChanged += new System.EventHandler(this.lblCaption_SizeChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBrowse.Location = new System.Drawing.Point(164, 13);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(21, 20);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.btnBrowse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnBrowse_KeyDown);
            // 
            // BrowseField
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BrowseField";
            this.Size = new System.Drawing.Size(200, 34);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private ElteRio.Windows.TextBoxEx txtValue;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblMandatorySymbol;
    }
}

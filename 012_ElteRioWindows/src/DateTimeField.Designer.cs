namespace ElteRio.Windows
{
    partial class DateTimeField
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
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.lblMandatorySymbol = new System.Windows.Forms.Label();
            this.dtpValue = new DateTimePickerEx();
            this.lblCaption = new System.Windows.Forms.Label();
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
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tblMain.Controls.Add(this.lblMandatorySymbol, 1, 1);
            this.tblMain.Controls.Add(this.dtpValue, 0, 1);
            this.tblMain.Controls.Add(this.lblCaption, 0, 0);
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
            this.lblMandatorySymbol.TabIndex = 2;
            this.lblMandatorySymbol.Text = "*";
            this.lblMandatorySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMandatorySymbol.Visible = false;
            // 
            // dtpValue
            // 
            this.dtpValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpValue.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpValue.Location = new System.Drawing.Point(2, 13);
            this.dtpValue.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.dtpValue.Name = "dtpValue";
            this.dtpValue.Size = new System.Drawing.Size(183, 20);
            this.dtpValue.TabIndex = 3;
            this.dtpValue.CloseUp += new System.EventHandler(this.dtpValue_CloseUp);
            this.dtpValue.ValueChanged += new System.EventHandler(this.dtpValue_ValueChanged);
            this.dtpValue.DropDown += new System.EventHandler(this.dtpValue_DropDown);
            this.dtpValue.SizeChanged += new System.EventHandler(this.dtpValue_SizeChanged);
            this.dtpValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpValue_KeyDown);
            this.dtpValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtpValue_KeyPress);
            this.dtpValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dtpValue_KeyUp);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(92)))), ((int)(((byte)(92)))));
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(43, 13);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "Caption";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblCaption.SizeChanged += new System.EventHandler(this.lblCaption_SizeChanged);
            // 
            // DateTimeField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DateTimeField";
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
        private System.Windows.Forms.Label lblMandatorySymbol;
        private DateTimePickerEx dtpValue;
        private System.Windows.Forms.Label lblCaption;
        private TableLayoutPanelEx tblMain;
    }
}

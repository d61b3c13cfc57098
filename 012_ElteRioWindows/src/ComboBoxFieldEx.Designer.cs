namespace ElteRio.Windows
{
    partial class ComboBoxFieldEx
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
            this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
            this.btnAddNew = new System.Windows.Forms.Button();
            this.cboValue = new ElteRio.Windows.ComboBoxEx();
            this.lblMandatorySymbol = new System.Windows.Forms.Label();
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
            this.tblMain.ColumnCount = 3;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tblMain.Controls.Add(this.btnAddNew, 1, 1);
            this.tblMain.Controls.Add(this.cboValue, 0, 1);
            this.tblMain.Controls.Add(this.lblMandatorySymbol, 2, 1);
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
            // btnAddNew
            // 
            this.btnAddNew.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAddNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAddNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAddNew.Image = global::ElteRio.Windows.Properties.Resources.new_16x16;
            this.btnAddNew.Location = new System.Drawing.Point(162, 13);
            this.btnAddNew.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(23, 20);
            this.btnAddNew.TabIndex = 5;
            this.btnAddNew.Text = " ";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            this.btnAddNew.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnAddNew_KeyDown);
            // 
            // cboValue
            // 
            this.cboValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboValue.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValue.FormattingEnabled = true;
            this.cboValue.Location = new System.Drawing.Point(2, 13);
            this.cboValue.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.cboValue.Name = "cboValue";
            this.cboValue.Size = new System.Drawing.Size(160, 21);
            this.cboValue.TabIndex = 1;
            this.cboValue.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboValue_DrawItem);
            this.cboValue.SelectedIndexChanged += new System.EventHandler(this.cboValue_SelectedIndexChanged);
            this.cboValue.SizeChanged += new System.EventHandler(this.cboValue_SizeChanged);
            this.cboValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboValue_KeyDown);
            this.cboValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboValue_keyPress);
            this.cboValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cboValue_KeyUp);
            // 
            // lblMandatorySymbol
            // 
            this.lblMandatorySymbol.AutoSize = true;
            this.lblMandatorySymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMandatorySymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMandatorySymbol.ForeColor = System.Drawing.Color.Red;
            this.lblMandatorySymbol.Location = new System.Drawing.Point(186, 16);
            this.lblMandatorySymbol.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.lblMandatorySymbol.Name = "lblMandatorySymbol";
            this.lblMandatorySymbol.Size = new System.Drawing.Size(11, 15);
            this.lblMandatorySymbol.TabIndex = 2;
            this.lblMandatorySymbol.Text = "*";
            this.lblMandatorySymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMandatorySymbol.Visible = false;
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
            // ComboBoxFieldEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pnlMain);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ComboBoxFieldEx";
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
        private ElteRio.Windows.ComboBoxEx cboValue;
        private System.Windows.Forms.Label lblMandatorySymbol;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button btnAddNew;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
    }
}

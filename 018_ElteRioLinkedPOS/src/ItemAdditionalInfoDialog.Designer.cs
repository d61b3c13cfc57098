namespace ElteRio.LinkedPOS
{
    partial class ItemAdditionalInfoDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.lblHeading = new ElteRio.Windows.Heading1();
			this.pnlMain = new ElteRio.Windows.PanelEx();
			this.tblPrepInstrButtonsDivider = new System.Windows.Forms.TableLayoutPanel();
			this.fldAdditionalInformation = new ElteRio.Windows.MultilineField();
			this.tblButtons2 = new System.Windows.Forms.TableLayoutPanel();
			this.btnCancel = new ElteRio.Windows.ButtonEx();
			this.tbnOK = new ElteRio.Windows.ButtonEx();
			this.tblMain.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.tblPrepInstrButtonsDivider.SuspendLayout();
			this.tblButtons2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.BackColor = System.Drawing.Color.White;
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.Controls.Add(this.lblHeading, 0, 0);
			this.tblMain.Controls.Add(this.pnlMain, 0, 1);
			this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblMain.Location = new System.Drawing.Point(1, 24);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 2;
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblMain.Size = new System.Drawing.Size(498, 199);
			this.tblMain.TabIndex = 0;
			// 
			// lblHeading
			// 
			this.lblHeading._ThemeEnabled = true;
			this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
			this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
			this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.lblHeading.Location = new System.Drawing.Point(0, 0);
			this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(498, 30);
			this.lblHeading.TabIndex = 2;
			this.lblHeading.Text = "ADDITIONAL_INFO";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.tblPrepInstrButtonsDivider);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(3, 33);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Padding = new System.Windows.Forms.Padding(5, 5, 0, 5);
			this.pnlMain.Size = new System.Drawing.Size(492, 163);
			this.pnlMain.TabIndex = 3;
			// 
			// tblPrepInstrButtonsDivider
			// 
			this.tblPrepInstrButtonsDivider.ColumnCount = 2;
			this.tblPrepInstrButtonsDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblPrepInstrButtonsDivider.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tblPrepInstrButtonsDivider.Controls.Add(this.fldAdditionalInformation, 0, 0);
			this.tblPrepInstrButtonsDivider.Controls.Add(this.tblButtons2, 1, 0);
			this.tblPrepInstrButtonsDivider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblPrepInstrButtonsDivider.Location = new System.Drawing.Point(8, 8);
			this.tblPrepInstrButtonsDivider.Name = "tblPrepInstrButtonsDivider";
			this.tblPrepInstrButtonsDivider.RowCount = 1;
			this.tblPrepInstrButtonsDivider.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblPrepInstrButtonsDivider.Size = new System.Drawing.Size(481, 147);
			this.tblPrepInstrButtonsDivider.TabIndex = 1;
			// 
			// fldAdditionalInformation
			// 
			this.fldAdditionalInformation._AllowedCahracters = "";
			this.fldAdditionalInformation._LabelText = "ADDITIONAL_INFO";
			this.fldAdditionalInformation._LineCount = 5;
			this.fldAdditionalInformation._Mandatory = true;
			this.fldAdditionalInformation._NotAllowedCahracters = "";
			this.fldAdditionalInformation._ReadOnly = false;
			this.fldAdditionalInformation._TranslationEnabled = false;
			this.fldAdditionalInformation._Value = "";
			this.fldAdditionalInformation._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldAdditionalInformation._ValueMaxLength = 1000;
			this.fldAdditionalInformation._ValueMinLength = 1;
			this.fldAdditionalInformation._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldAdditionalInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldAdditionalInformation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fldAdditionalInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldAdditionalInformation.Location = new System.Drawing.Point(0, 0);
			this.fldAdditionalInformation.Margin = new System.Windows.Forms.Padding(0);
			this.fldAdditionalInformation.Name = "fldAdditionalInformation";
			this.fldAdditionalInformation.Size = new System.Drawing.Size(381, 138);
			this.fldAdditionalInformation.TabIndex = 0;
			this.fldAdditionalInformation.TextAfterChange = "";
			// 
			// tblButtons2
			// 
			this.tblButtons2.ColumnCount = 1;
			this.tblButtons2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblButtons2.Controls.Add(this.btnCancel, 0, 2);
			this.tblButtons2.Controls.Add(this.tbnOK, 0, 1);
			this.tblButtons2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblButtons2.Location = new System.Drawing.Point(381, 0);
			this.tblButtons2.Margin = new System.Windows.Forms.Padding(0);
			this.tblButtons2.Name = "tblButtons2";
			this.tblButtons2.RowCount = 4;
			this.tblButtons2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblButtons2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tblButtons2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tblButtons2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblButtons2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblButtons2.Size = new System.Drawing.Size(100, 147);
			this.tblButtons2.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DisplayText = "";
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnCancel.Location = new System.Drawing.Point(3, 90);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(94, 34);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "CANCEL";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// tbnOK
			// 
			this.tbnOK.BackColor = System.Drawing.Color.Transparent;
			this.tbnOK.DisplayText = "";
			this.tbnOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.tbnOK.Location = new System.Drawing.Point(3, 50);
			this.tbnOK.Name = "tbnOK";
			this.tbnOK.Size = new System.Drawing.Size(94, 34);
			this.tbnOK.TabIndex = 0;
			this.tbnOK.Text = "OK";
			this.tbnOK.UseVisualStyleBackColor = false;
			this.tbnOK.Click += new System.EventHandler(this.tbnOK_Click);
			// 
			// ItemAdditionalInfoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(500, 224);
			this.Controls.Add(this.tblMain);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ItemAdditionalInfoDialog";
			this.Sizable = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ADDITIONAL_INFO";
			this.Load += new System.EventHandler(this.ItemAdditionalInfoDialog_Load);
			this.Shown += new System.EventHandler(this.ItemAdditionalInfoDialog_Shown);
			this.LocationChanged += new System.EventHandler(this.ItemAdditionalInfoDialog_LocationChanged);
			this.tblMain.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.tblPrepInstrButtonsDivider.ResumeLayout(false);
			this.tblButtons2.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.ButtonEx tbnOK;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.PanelEx pnlMain;
		private ElteRio.Windows.MultilineField fldAdditionalInformation;
		private ElteRio.Windows.TableLayoutPanelEx tblMain;
		private System.Windows.Forms.TableLayoutPanel tblPrepInstrButtonsDivider;
		private System.Windows.Forms.TableLayoutPanel tblButtons2;
    }
}

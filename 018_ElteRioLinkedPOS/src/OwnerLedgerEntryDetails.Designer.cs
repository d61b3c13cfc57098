namespace ElteRio.LinkedPOS
{
	partial class OwnerLedgerEntryDetails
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerLedgerEntryDetails));
			this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.lblHeading = new ElteRio.Windows.Heading1();
			this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.btnSave = new ElteRio.Windows.ButtonEx();
			this.btnCancel = new ElteRio.Windows.ButtonEx();
			this.pnlMain = new ElteRio.Windows.PanelEx();
			this.fldComments = new ElteRio.Windows.MultilineField();
			this.separator4 = new ElteRio.Windows.Separator();
			this.fldAmount = new ElteRio.Windows.NumericField();
			this.separator3 = new ElteRio.Windows.Separator();
			this.fldEntryDate = new ElteRio.Windows.DateTimeField();
			this.separator2 = new ElteRio.Windows.Separator();
			this.fldDescription = new ElteRio.Windows.MultilineField();
			this.separator5 = new ElteRio.Windows.Separator();
			this.fldEntrySourceType = new ElteRio.Windows.TextBoxField();
			this.separator1 = new ElteRio.Windows.Separator();
			this.fldCustomer = new ElteRio.Windows.TextBoxField();
			this.btnPrint = new ElteRio.Windows.ButtonEx();
			this.tblMain.SuspendLayout();
			this.tblButtons.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblMain.Controls.Add(this.lblHeading, 0, 0);
			this.tblMain.Controls.Add(this.tblButtons, 0, 2);
			this.tblMain.Controls.Add(this.pnlMain, 0, 1);
			this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblMain.Location = new System.Drawing.Point(1, 24);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 3;
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tblMain.Size = new System.Drawing.Size(498, 535);
			this.tblMain.TabIndex = 0;
			// 
			// lblHeading
			// 
			this.lblHeading._ThemeEnabled = true;
			this.lblHeading.AutoSize = true;
			this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
			this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
			this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.lblHeading.Location = new System.Drawing.Point(0, 0);
			this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(498, 30);
			this.lblHeading.TabIndex = 0;
			this.lblHeading.Text = "ENTRY_DETAILS";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tblButtons
			// 
			this.tblButtons.ColumnCount = 6;
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblButtons.Controls.Add(this.btnPrint, 1, 0);
			this.tblButtons.Controls.Add(this.btnSave, 3, 0);
			this.tblButtons.Controls.Add(this.btnCancel, 4, 0);
			this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblButtons.Location = new System.Drawing.Point(0, 495);
			this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
			this.tblButtons.Name = "tblButtons";
			this.tblButtons.RowCount = 1;
			this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblButtons.Size = new System.Drawing.Size(498, 40);
			this.tblButtons.TabIndex = 1;
			// 
			// btnSave
			// 
			this.btnSave.DisplayText = "";
			this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnSave.Location = new System.Drawing.Point(231, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(119, 34);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "SAVE";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DisplayText = "";
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnCancel.Location = new System.Drawing.Point(356, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(119, 34);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "CANCEL";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.fldComments);
			this.pnlMain.Controls.Add(this.separator4);
			this.pnlMain.Controls.Add(this.fldAmount);
			this.pnlMain.Controls.Add(this.separator3);
			this.pnlMain.Controls.Add(this.fldEntryDate);
			this.pnlMain.Controls.Add(this.separator2);
			this.pnlMain.Controls.Add(this.fldDescription);
			this.pnlMain.Controls.Add(this.separator5);
			this.pnlMain.Controls.Add(this.fldEntrySourceType);
			this.pnlMain.Controls.Add(this.separator1);
			this.pnlMain.Controls.Add(this.fldCustomer);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(3, 33);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Padding = new System.Windows.Forms.Padding(10);
			this.pnlMain.Size = new System.Drawing.Size(492, 459);
			this.pnlMain.TabIndex = 2;
			// 
			// fldComments
			// 
			this.fldComments._AllowedCahracters = "";
			this.fldComments._LabelText = "COMMENTS";
			this.fldComments._LineCount = 5;
			this.fldComments._Mandatory = true;
			this.fldComments._NotAllowedCahracters = "";
			this.fldComments._ReadOnly = false;
			this.fldComments._Value = "";
			this.fldComments._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldComments._ValueMaxLength = 255;
			this.fldComments._ValueMinLength = 1;
			this.fldComments._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldComments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldComments.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldComments.Location = new System.Drawing.Point(13, 294);
			this.fldComments.Margin = new System.Windows.Forms.Padding(0);
			this.fldComments.Name = "fldComments";
			this.fldComments.Size = new System.Drawing.Size(466, 138);
			this.fldComments.TabIndex = 8;
			this.fldComments.TextAfterChange = "";
			// 
			// separator4
			// 
			this.separator4._BorderStyle3D = true;
			this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator4._SeparatorHeight = 3;
			this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator4.Enabled = false;
			this.separator4.Location = new System.Drawing.Point(13, 291);
			this.separator4.Margin = new System.Windows.Forms.Padding(0);
			this.separator4.Name = "separator4";
			this.separator4.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.separator4.Size = new System.Drawing.Size(466, 3);
			this.separator4.TabIndex = 7;
			this.separator4.TabStop = false;
			// 
			// fldAmount
			// 
			this.fldAmount._DecimalPlaces = 2;
			this.fldAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.fldAmount._LabelText = "AMOUNT";
			this.fldAmount._Mandatory = false;
			this.fldAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
			this.fldAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.fldAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
			this.fldAmount._ReadOnly = true;
			this.fldAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.fldAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldAmount.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldAmount.Location = new System.Drawing.Point(13, 247);
			this.fldAmount.Margin = new System.Windows.Forms.Padding(0);
			this.fldAmount.Name = "fldAmount";
			this.fldAmount.Size = new System.Drawing.Size(466, 44);
			this.fldAmount.TabIndex = 6;
			this.fldAmount.TabStop = false;
			// 
			// separator3
			// 
			this.separator3._BorderStyle3D = true;
			this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator3._SeparatorHeight = 3;
			this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator3.Enabled = false;
			this.separator3.Location = new System.Drawing.Point(13, 244);
			this.separator3.Margin = new System.Windows.Forms.Padding(0);
			this.separator3.Name = "separator3";
			this.separator3.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.separator3.Size = new System.Drawing.Size(466, 3);
			this.separator3.TabIndex = 5;
			this.separator3.TabStop = false;
			// 
			// fldEntryDate
			// 
			this.fldEntryDate._AutoSetToday = true;
			this.fldEntryDate._CustomFormat = "dd/MM/yyyy";
			this.fldEntryDate._LabelText = "ENTRY_DATE";
			this.fldEntryDate._ReadOnly = true;
			this.fldEntryDate._Value = new System.DateTime(2021, 9, 1, 0, 0, 0, 0);
			this.fldEntryDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldEntryDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldEntryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldEntryDate.Location = new System.Drawing.Point(13, 200);
			this.fldEntryDate.Margin = new System.Windows.Forms.Padding(0);
			this.fldEntryDate.Name = "fldEntryDate";
			this.fldEntryDate.Size = new System.Drawing.Size(466, 44);
			this.fldEntryDate.TabIndex = 4;
			this.fldEntryDate.TabStop = false;
			this.fldEntryDate.TextAfterChange = "";
			// 
			// separator2
			// 
			this.separator2._BorderStyle3D = true;
			this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator2._SeparatorHeight = 3;
			this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator2.Enabled = false;
			this.separator2.Location = new System.Drawing.Point(13, 197);
			this.separator2.Margin = new System.Windows.Forms.Padding(0);
			this.separator2.Name = "separator2";
			this.separator2.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.separator2.Size = new System.Drawing.Size(466, 3);
			this.separator2.TabIndex = 3;
			this.separator2.TabStop = false;
			// 
			// fldDescription
			// 
			this.fldDescription._AllowedCahracters = "";
			this.fldDescription._LabelText = "DESCRIPTION";
			this.fldDescription._LineCount = 3;
			this.fldDescription._Mandatory = false;
			this.fldDescription._NotAllowedCahracters = "";
			this.fldDescription._ReadOnly = true;
			this.fldDescription._Value = "";
			this.fldDescription._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldDescription._ValueMaxLength = 100;
			this.fldDescription._ValueMinLength = 0;
			this.fldDescription._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldDescription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldDescription.Location = new System.Drawing.Point(13, 107);
			this.fldDescription.Margin = new System.Windows.Forms.Padding(0);
			this.fldDescription.Name = "fldDescription";
			this.fldDescription.Size = new System.Drawing.Size(466, 90);
			this.fldDescription.TabIndex = 10;
			this.fldDescription.TabStop = false;
			this.fldDescription.TextAfterChange = "";
			// 
			// separator5
			// 
			this.separator5._BorderStyle3D = true;
			this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator5._SeparatorHeight = 3;
			this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator5.Enabled = false;
			this.separator5.Location = new System.Drawing.Point(13, 104);
			this.separator5.Margin = new System.Windows.Forms.Padding(0);
			this.separator5.Name = "separator5";
			this.separator5.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.separator5.Size = new System.Drawing.Size(466, 3);
			this.separator5.TabIndex = 9;
			this.separator5.TabStop = false;
			// 
			// fldEntrySourceType
			// 
			this.fldEntrySourceType._AllowedCahracters = "";
			this.fldEntrySourceType._BorderBottom = false;
			this.fldEntrySourceType._LabelText = "ENTRY_SOURCE";
			this.fldEntrySourceType._Mandatory = false;
			this.fldEntrySourceType._NotAllowedCahracters = "";
			this.fldEntrySourceType._ReadOnly = true;
			this.fldEntrySourceType._Value = "";
			this.fldEntrySourceType._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldEntrySourceType._ValueMaxLength = 100;
			this.fldEntrySourceType._ValueMinLength = 0;
			this.fldEntrySourceType._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldEntrySourceType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldEntrySourceType.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldEntrySourceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldEntrySourceType.IsInputTranslateable = true;
			this.fldEntrySourceType.Location = new System.Drawing.Point(13, 60);
			this.fldEntrySourceType.Margin = new System.Windows.Forms.Padding(0);
			this.fldEntrySourceType.Name = "fldEntrySourceType";
			this.fldEntrySourceType.Size = new System.Drawing.Size(466, 44);
			this.fldEntrySourceType.TabIndex = 2;
			this.fldEntrySourceType.TabStop = false;
			// 
			// separator1
			// 
			this.separator1._BorderStyle3D = true;
			this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator1._SeparatorHeight = 3;
			this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator1.Enabled = false;
			this.separator1.Location = new System.Drawing.Point(13, 57);
			this.separator1.Margin = new System.Windows.Forms.Padding(0);
			this.separator1.Name = "separator1";
			this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.separator1.Size = new System.Drawing.Size(466, 3);
			this.separator1.TabIndex = 1;
			this.separator1.TabStop = false;
			// 
			// fldCustomer
			// 
			this.fldCustomer._AllowedCahracters = "";
			this.fldCustomer._BorderBottom = false;
			this.fldCustomer._LabelText = "CUSTOMER";
			this.fldCustomer._Mandatory = false;
			this.fldCustomer._NotAllowedCahracters = "";
			this.fldCustomer._ReadOnly = true;
			this.fldCustomer._Value = "";
			this.fldCustomer._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldCustomer._ValueMaxLength = 100;
			this.fldCustomer._ValueMinLength = 0;
			this.fldCustomer._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldCustomer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldCustomer.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fldCustomer.IsInputTranslateable = true;
			this.fldCustomer.Location = new System.Drawing.Point(13, 13);
			this.fldCustomer.Margin = new System.Windows.Forms.Padding(0);
			this.fldCustomer.Name = "fldCustomer";
			this.fldCustomer.Size = new System.Drawing.Size(466, 44);
			this.fldCustomer.TabIndex = 0;
			this.fldCustomer.TabStop = false;
			// 
			// btnPrint
			// 
			this.btnPrint.DisplayText = "";
			this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnPrint.Enabled = false;
			this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnPrint.Location = new System.Drawing.Point(23, 3);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(119, 34);
			this.btnPrint.TabIndex = 2;
			this.btnPrint.Text = "PRINT";
			this.btnPrint.UseVisualStyleBackColor = true;
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// CustomerLedgerEntryDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(500, 560);
			this.Controls.Add(this.tblMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomerLedgerEntryDetails";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ENTRY_DETAILS";
			this.Load += new System.EventHandler(this.CustomerLedgerEntryDetails_Load);
			this.tblMain.ResumeLayout(false);
			this.tblMain.PerformLayout();
			this.tblButtons.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private ElteRio.Windows.Heading1 lblHeading;
		private ElteRio.Windows.ButtonEx btnSave;
		private ElteRio.Windows.ButtonEx btnCancel;
		private ElteRio.Windows.PanelEx pnlMain;
		private ElteRio.Windows.TextBoxField fldCustomer;
		private ElteRio.Windows.Separator separator1;
		private ElteRio.Windows.TextBoxField fldEntrySourceType;
		private ElteRio.Windows.Separator separator2;
		private ElteRio.Windows.DateTimeField fldEntryDate;
		private ElteRio.Windows.Separator separator3;
		private ElteRio.Windows.NumericField fldAmount;
		private ElteRio.Windows.Separator separator4;
		private ElteRio.Windows.MultilineField fldComments;
		private ElteRio.Windows.Separator separator5;
		private ElteRio.Windows.MultilineField fldDescription;
		private ElteRio.Windows.TableLayoutPanelEx tblMain;
		private ElteRio.Windows.TableLayoutPanelEx tblButtons;
		private ElteRio.Windows.ButtonEx btnPrint;
	}
}

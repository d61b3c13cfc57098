/*
 * Shows one account ledger entry in a dialog, where the user can edit its comments and save them,
 * or print a voucher for it. The Load handler fetches the entry for LedgerEntryId and fills the
 * read-only fields. Save writes the edited comments back and closes with OK only when the returned
 * code is zero. Print is enabled only for entries whose source type id is 0, and then prints a
 * receipt or payment voucher depending on whether the entry is a credit or a debit.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class AccountLedgerEntryDetails : ThemedForm
    {
        #region Init
        public AccountLedgerEntryDetails()
        {
            InitializeComponent();
        }
        #endregion Init

		#region Props

		/// <summary>
		/// Read only by the Load handler, so a caller must set it before the form is shown.
		/// </summary>
		private string m_LedgerEntryId = "";
        public string LedgerEntryId
		{
			get { return m_LedgerEntryId; }
			set { m_LedgerEntryId = value; }
		}

		/// <summary>
		/// Passed by ref to the lookup in Load, which may replace it. When it is null afterwards,
		/// Save reports an error and Print stays disabled.
		/// </summary>
		private VMLedgerGeneral m_LedgerEntry;
		public VMLedgerGeneral LedgerEntry 
		{
			get { return m_LedgerEntry; }
			set { m_LedgerEntry = value; }
		}
		#endregion Props

        #region Event handling
        private void AccountLedgerEntryDetails_Load(object sender, EventArgs e)
        {
			// Skips the service call when the form is opened in the designer.
			if (DesignMode) return;

			CClientContext.Current.LinkedPOS.GetLedgerEntryDetails(LedgerEntryId, ref m_LedgerEntry);

			if (m_LedgerEntry != null)
			{
				fldAccount._Value = m_LedgerEntry.AccountName;
				fldEntrySourceType._Value = m_LedgerEntry.LedgerGeneralSourceTypeName;
				fldDescription._Value = m_LedgerEntry.EntryDescription;
				fldEntryDate._Value = m_LedgerEntry.CreatedDate;
                // An entry shows whichever side is larger. For example, Credit 0 and Debit 150
                // display 150.
                fldAmount._Value = Math.Max(m_LedgerEntry.Credit, m_LedgerEntry.Debit);
				fldComments._Value = m_LedgerEntry.Comments;
				// The designer starts this button disabled, so it only becomes usable here, for a
				// loaded entry whose source type id is 0.
				btnPrint.Enabled = m_LedgerEntry.LedgerGeneralSourceTypeIdFK == 0;
			}
        }
        /// <summary>
        /// Credit is checked before Debit. An entry with both at zero prints nothing.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
			// Print receipt voucher
			if( m_LedgerEntry.Credit > 0)
            {
				// A credit prints as a receipt voucher for the credit amount. A null PaymentMode
				// is sent as 0.
				CReportManagerEx
					.PrintPaymentReceivedVoucher(
						new VMPaymentInfo()
						{
							PaidToOrReceiptFromId = this.m_LedgerEntry.AccountIdFK,
							PaidToOrReceiptFromAccountNumber = this.m_LedgerEntry.AccountNumber,
							PaidToOrReceiptFromName = this.m_LedgerEntry.AccountName,
							SettledAmount = this.m_LedgerEntry.Credit,
							PaymentMode = m_LedgerEntry.PaymentMode ?? 0,
							CreatedDate = m_LedgerEntry.CreatedDate,
							UserName = m_LedgerEntry.CreatedByName
						},
						CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher"),
						enPaymentReceiptMode.PaymentReceiptVoucher,
						this							
					);
			}
			// Print Payment voucher
			else if( m_LedgerEntry.Debit > 0)
            {
				// Same payload as the receipt branch, but with the debit amount and the payment
				// voucher mode and title.
				CReportManagerEx
					.PrintPaymentReceivedVoucher(
						new VMPaymentInfo()
						{
							PaidToOrReceiptFromId = this.m_LedgerEntry.AccountIdFK,
							PaidToOrReceiptFromAccountNumber = this.m_LedgerEntry.AccountNumber,
							PaidToOrReceiptFromName = this.m_LedgerEntry.AccountName,
							SettledAmount = this.m_LedgerEntry.Debit,
							PaymentMode = m_LedgerEntry.PaymentMode ?? 0,
							CreatedDate = m_LedgerEntry.CreatedDate,
							UserName = m_LedgerEntry.CreatedByName
						},
						CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher"),
						enPaymentReceiptMode.PaymentVoucher,
						this
					);
			}
        }
		/// <summary>
		/// Comments are validated before the entry is checked, so an empty field is reported and
		/// focused even when no entry was loaded.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if(string.IsNullOrWhiteSpace(fldComments._Value))
			{ 
				Msg.Err( string.Format( CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldComments._LabelDisplayText ) );
				fldComments.Focus();
				return;
			}

			if (m_LedgerEntry == null)
			{
				Msg.Err( CLocale.GetTextByName("ERR_LEDGER_ENTRY_NOT_FOUND", "Ledger entry not found.") );
				return;
			}

			// Changes the shared entry object before saving, so the caller sees the new comment
			// through LedgerEntry even if the save fails.
			m_LedgerEntry.Comments = fldComments._Value;

			enReturnCode rc = CClientContext.Current.LinkedPOS.SaveUpdateLedgerEntry(m_LedgerEntry);

			// A zero code means success. Setting DialogResult closes a modal dialog with OK.
			if (rc== 0)
			{
				DialogResult = DialogResult.OK;
				return;
			}

			// Maps the return code to a message in the current language.
			string errMsg = MsgMap.INST[ CClientContext.Current.CurrentLanguage.LanguageISO2, rc];

			// If the map only has its generic text, the localized text for the code name is used
			// with no fallback. Otherwise the mapped message serves as the fallback.
			if ( string.Compare( errMsg, "Unknown error occurred.", true ) == 0) 
				Msg.Err( CLocale.GetTextByName(rc.ToString()) );
			else
			Msg.Err( CLocale.GetTextByName(rc.ToString(), errMsg ) );
		}
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion Event handling

        #region Dispose and Form generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private ElteRio.Windows.Heading1 lblHeading;
        private ElteRio.Windows.ButtonEx btnSave;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.PanelEx pnlMain;
        private ElteRio.Windows.TextBoxField fldAccount;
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
        /// <summary>
        /// The layout is a three-row table: a 30-pixel heading, a filling panel of fields, and a
        /// 40-pixel button row. The top-docked fields appear in the reverse of their add order, so
        /// fldAccount, added last, sits at the top.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountLedgerEntryDetails));
            tblMain = new ElteRio.Windows.TableLayoutPanelEx(components);
            lblHeading = new ElteRio.Windows.Heading1();
            tblButtons = new ElteRio.Windows.TableLayoutPanelEx(components);
            btnPrint = new ElteRio.Windows.ButtonEx();
            btnSave = new ElteRio.Windows.ButtonEx();
            btnCancel = new ElteRio.Windows.ButtonEx();
            pnlMain = new ElteRio.Windows.PanelEx();
            fldComments = new ElteRio.Windows.MultilineField();
            separator4 = new ElteRio.Windows.Separator();
            fldAmount = new ElteRio.Windows.NumericField();
            separator3 = new ElteRio.Windows.Separator();
            fldEntryDate = new ElteRio.Windows.DateTimeField();
            separator2 = new ElteRio.Windows.Separator();
            fldDescription = new ElteRio.Windows.MultilineField();
            separator5 = new ElteRio.Windows.Separator();
            fldEntrySourceType = new ElteRio.Windows.TextBoxField();
            separator1 = new ElteRio.Windows.Separator();
            fldAccount = new ElteRio.Windows.TextBoxField();
            tblMain.SuspendLayout();
            tblButtons.SuspendLayout();
            pnlMain.SuspendLayout();
            SuspendLayout();
            //
            // tblMain
            //
            tblMain.ColumnCount = 1;
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblMain.Controls.Add(lblHeading, 0, 0);
            tblMain.Controls.Add(tblButtons, 0, 2);
            tblMain.Controls.Add(pnlMain, 0, 1);
            tblMain.Dock = DockStyle.Fill;
            tblMain.Location = new System.Drawing.Point(1, 24);
            tblMain.Name = "tblMain";
            tblMain.RowCount = 3;
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            tblMain.Size = new System.Drawing.Size(498, 535);
            tblMain.TabIndex = 0;
            //
            // lblHeading
            //
            lblHeading._ThemeEnabled = true;
            lblHeading.AutoSize = true;
            lblHeading.BackColor = System.Drawing.Color.FromArgb(113, 186, 240);
            lblHeading.Dock = DockStyle.Fill;
            lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.5F);
            lblHeading.ForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            lblHeading.Location = new System.Drawing.Point(0, 0);
            lblHeading.Margin = new Padding(0);
            lblHeading.Name = "lblHeading";
            lblHeading.Size = new System.Drawing.Size(498, 30);
            lblHeading.TabIndex = 0;
            lblHeading.Text = "ENTRY_DETAILS";
            lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // tblButtons
            //
            tblButtons.ColumnCount = 6;
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblButtons.Controls.Add(btnPrint, 1, 0);
            tblButtons.Controls.Add(btnSave, 3, 0);
            tblButtons.Controls.Add(btnCancel, 4, 0);
            tblButtons.Dock = DockStyle.Fill;
            tblButtons.Location = new System.Drawing.Point(0, 495);
            tblButtons.Margin = new Padding(0);
            tblButtons.Name = "tblButtons";
            tblButtons.RowCount = 1;
            tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblButtons.Size = new System.Drawing.Size(498, 40);
            tblButtons.TabIndex = 1;
            //
            // btnPrint
            //
            btnPrint.DisplayText = "";
            btnPrint.Dock = DockStyle.Fill;
            btnPrint.Enabled = false;
            btnPrint.Font = new System.Drawing.Font("Tahoma", 9.5F);
            btnPrint.Location = new System.Drawing.Point(23, 3);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(119, 34);
            btnPrint.TabIndex = 2;
            btnPrint.Text = "PRINT";
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            //
            // btnSave
            //
            btnSave.DisplayText = "";
            btnSave.Dock = DockStyle.Fill;
            btnSave.Font = new System.Drawing.Font("Tahoma", 9.5F);
            btnSave.Location = new System.Drawing.Point(231, 3);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(119, 34);
            btnSave.TabIndex = 0;
            btnSave.Text = "SAVE";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new EventHandler(btnSave_Click);
            //
            // btnCancel
            //
            btnCancel.DisplayText = "";
            btnCancel.Dock = DockStyle.Fill;
            btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            btnCancel.Location = new System.Drawing.Point(356, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(119, 34);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "CANCEL";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            //
            // pnlMain
            //
            pnlMain.Controls.Add(fldComments);
            pnlMain.Controls.Add(separator4);
            pnlMain.Controls.Add(fldAmount);
            pnlMain.Controls.Add(separator3);
            pnlMain.Controls.Add(fldEntryDate);
            pnlMain.Controls.Add(separator2);
            pnlMain.Controls.Add(fldDescription);
            pnlMain.Controls.Add(separator5);
            pnlMain.Controls.Add(fldEntrySourceType);
            pnlMain.Controls.Add(separator1);
            pnlMain.Controls.Add(fldAccount);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(3, 33);
            pnlMain.Name = "pnlMain";
            pnlMain.Padding = new Padding(10);
            pnlMain.Size = new System.Drawing.Size(492, 459);
            pnlMain.TabIndex = 2;
            //
            // fldComments
            //
            fldComments._AllowedCahracters = "";
            fldComments._LabelText = "COMMENTS";
            fldComments._LineCount = 5;
            fldComments._Mandatory = true;
            fldComments._NotAllowedCahracters = "";
            fldComments._ReadOnly = false;
            fldComments._Value = "";
            fldComments._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldComments._ValueMaxLength = 255;
            fldComments._ValueMinLength = 1;
            fldComments._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            fldComments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldComments.Dock = DockStyle.Top;
            fldComments.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fldComments.Location = new System.Drawing.Point(13, 294);
            fldComments.Margin = new Padding(0);
            fldComments.Name = "fldComments";
            fldComments.Size = new System.Drawing.Size(466, 138);
            fldComments.TabIndex = 8;
            fldComments.TextAfterChange = "";
            //
            // separator4
            //
            separator4._BorderStyle3D = true;
            separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            separator4._SeparatorHeight = 3;
            separator4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator4.Dock = DockStyle.Top;
            separator4.Enabled = false;
            separator4.Location = new System.Drawing.Point(13, 291);
            separator4.Margin = new Padding(0);
            separator4.Name = "separator4";
            separator4.Padding = new Padding(1, 0, 1, 0);
            separator4.Size = new System.Drawing.Size(466, 3);
            separator4.TabIndex = 7;
            separator4.TabStop = false;
            //
            // fldAmount
            //
            fldAmount._DecimalPlaces = 2;
            fldAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            fldAmount._LabelText = "AMOUNT";
            fldAmount._Mandatory = false;
            fldAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            fldAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            fldAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
            fldAmount._ReadOnly = true;
            fldAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            fldAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldAmount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldAmount.Dock = DockStyle.Top;
            fldAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fldAmount.Location = new System.Drawing.Point(13, 247);
            fldAmount.Margin = new Padding(0);
            fldAmount.Name = "fldAmount";
            fldAmount.Size = new System.Drawing.Size(466, 44);
            fldAmount.TabIndex = 6;
            fldAmount.TabStop = false;
            //
            // separator3
            //
            separator3._BorderStyle3D = true;
            separator3._LineColor = System.Drawing.SystemColors.ControlDark;
            separator3._SeparatorHeight = 3;
            separator3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator3.Dock = DockStyle.Top;
            separator3.Enabled = false;
            separator3.Location = new System.Drawing.Point(13, 244);
            separator3.Margin = new Padding(0);
            separator3.Name = "separator3";
            separator3.Padding = new Padding(1, 0, 1, 0);
            separator3.Size = new System.Drawing.Size(466, 3);
            separator3.TabIndex = 5;
            separator3.TabStop = false;
            //
            // fldEntryDate
            //
            fldEntryDate._AutoSetToday = true;
            fldEntryDate._CustomFormat = "dd/MM/yyyy";
            fldEntryDate._LabelText = "ENTRY_DATE";
            fldEntryDate._ReadOnly = true;
            fldEntryDate._Value = new DateTime(2021, 9, 4, 0, 0, 0, 0);
            fldEntryDate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldEntryDate.Dock = DockStyle.Top;
            fldEntryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fldEntryDate.Location = new System.Drawing.Point(13, 200);
            fldEntryDate.Margin = new Padding(0);
            fldEntryDate.Name = "fldEntryDate";
            fldEntryDate.Size = new System.Drawing.Size(466, 44);
            fldEntryDate.TabIndex = 4;
            fldEntryDate.TabStop = false;
            fldEntryDate.TextAfterChange = "";
            //
            // separator2
            //
            separator2._BorderStyle3D = true;
            separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            separator2._SeparatorHeight = 3;
            separator2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator2.Dock = DockStyle.Top;
            separator2.Enabled = false;
            separator2.Location = new System.Drawing.Point(13, 197);
            separator2.Margin = new Padding(0);
            separator2.Name = "separator2";
            separator2.Padding = new Padding(1, 0, 1, 0);
            separator2.Size = new System.Drawing.Size(466, 3);
            separator2.TabIndex = 3;
            separator2.TabStop = false;
            //
            // fldDescription
            //
            fldDescription._AllowedCahracters = "";
            fldDescription._LabelText = "DESCRIPTION";
            fldDescription._LineCount = 3;
            fldDescription._Mandatory = false;
            fldDescription._NotAllowedCahracters = "";
            fldDescription._ReadOnly = true;
            fldDescription._Value = "";
            fldDescription._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldDescription._ValueMaxLength = 100;
            fldDescription._ValueMinLength = 0;
            fldDescription._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            fldDescription.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldDescription.Dock = DockStyle.Top;
            fldDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fldDescription.Location = new System.Drawing.Point(13, 107);
            fldDescription.Margin = new Padding(0);
            fldDescription.Name = "fldDescription";
            fldDescription.Size = new System.Drawing.Size(466, 90);
            fldDescription.TabIndex = 10;
            fldDescription.TabStop = false;
            fldDescription.TextAfterChange = "";
            //
            // separator5
            //
            separator5._BorderStyle3D = true;
            separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            separator5._SeparatorHeight = 3;
            separator5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator5.Dock = DockStyle.Top;
            separator5.Enabled = false;
            separator5.Location = new System.Drawing.Point(13, 104);
            separator5.Margin = new Padding(0);
            separator5.Name = "separator5";
            separator5.Padding = new Padding(1, 0, 1, 0);
            separator5.Size = new System.Drawing.Size(466, 3);
            separator5.TabIndex = 9;
            separator5.TabStop = false;
            //
            // fldEntrySourceType
            //
            fldEntrySourceType._AllowedCahracters = "";
            fldEntrySourceType._BorderBottom = false;
            fldEntrySourceType._LabelText = "ENTRY_SOURCE";
            fldEntrySourceType._Mandatory = false;
            fldEntrySourceType._NotAllowedCahracters = "";
            fldEntrySourceType._ReadOnly = true;
            fldEntrySourceType._Value = "";
            fldEntrySourceType._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldEntrySourceType._ValueMaxLength = 100;
            fldEntrySourceType._ValueMinLength = 0;
            fldEntrySourceType._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            fldEntrySourceType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldEntrySourceType.Dock = DockStyle.Top;
            fldEntrySourceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fldEntrySourceType.IsInputTranslateable = true;
            fldEntrySourceType.Location = new System.Drawing.Point(13, 60);
            fldEntrySourceType.Margin = new Padding(0);
            fldEntrySourceType.Name = "fldEntrySourceType";
            fldEntrySourceType.Size = new System.Drawing.Size(466, 44);
            fldEntrySourceType.TabIndex = 2;
            fldEntrySourceType.TabStop = false;
            //
            // separator1
            //
            separator1._BorderStyle3D = true;
            separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            separator1._SeparatorHeight = 3;
            separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            separator1.Dock = DockStyle.Top;
            separator1.Enabled = false;
            separator1.Location = new System.Drawing.Point(13, 57);
            separator1.Margin = new Padding(0);
            separator1.Name = "separator1";
            separator1.Padding = new Padding(1, 0, 1, 0);
            separator1.Size = new System.Drawing.Size(466, 3);
            separator1.TabIndex = 1;
            separator1.TabStop = false;
            //
            // fldAccount
            //
            fldAccount._AllowedCahracters = "";
            fldAccount._BorderBottom = false;
            fldAccount._LabelText = "ACCOUNT";
            fldAccount._Mandatory = false;
            fldAccount._NotAllowedCahracters = "";
            fldAccount._ReadOnly = true;
            fldAccount._Value = "";
            fldAccount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            fldAccount._ValueMaxLength = 100;
            fldAccount._ValueMinLength = 0;
            fldAccount._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            fldAccount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fldAccount.Dock = DockStyle.Top;
            fldAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            fldAccount.IsInputTranslateable = true;
            fldAccount.Location = new System.Drawing.Point(13, 13);
            fldAccount.Margin = new Padding(0);
            fldAccount.Name = "fldAccount";
            fldAccount.Size = new System.Drawing.Size(466, 44);
            fldAccount.TabIndex = 0;
            fldAccount.TabStop = false;
            //
            // AccountLedgerEntryDetails
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(500, 560);
            Controls.Add(tblMain);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AccountLedgerEntryDetails";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ENTRY_DETAILS";
            Load += new EventHandler(AccountLedgerEntryDetails_Load);
            tblMain.ResumeLayout(false);
            tblMain.PerformLayout();
            tblButtons.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion Dispose and Form generated code
    }
}

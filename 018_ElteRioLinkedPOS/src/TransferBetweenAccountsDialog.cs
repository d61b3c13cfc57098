/*
 * Shows a modal form that picks the destination account for a transfer and, on OK, writes the
 * transfer into the shared payment record. Load fills the read-only source name, the amount and
 * the destination-type list from PaymentInfo and PaymentMode, which the caller sets before showing
 * the form. Choosing a non-cash type opens a lookup dialog whose result sets the selected account
 * and the two detail fields. btnOK_Click then checks the amount and the destination, copies the
 * values into m_PaymentInfo, rejects a transfer into the source account and closes the form with
 * OK.
 */
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Common = ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
	public class TransferBetweenAccountsDialog : ThemedForm
	{
		/// <summary>
		/// Item values stored in fldTransferToAccountType; every branch in the selection and OK
		/// handlers compares the combo's selected value against these.
		/// </summary>
		private const int CASH = 0;
		private const int BANK = 1;
		private const int DEBITCARD = 2;
		private const int CREDITCARD = 3;
		private const int MOBILEMONEY = 4;

		#region Properties

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Common.enPaymentMode m_PaymentMode = Common.enPaymentMode.Cash;
		public Common.enPaymentMode PaymentMode
		{
			get { return m_PaymentMode; }
			set { m_PaymentMode = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal m_PaidOrReceivedAmount = 0.0M;
		public decimal PaidOrReceivedAmount
		{
			get { return m_PaidOrReceivedAmount; }
			set { m_PaidOrReceivedAmount = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_AllowChangingPaidAmount = true;
		public bool AllowChangingPaidAmount
		{
			get { return m_AllowChangingPaidAmount; }
			set { m_AllowChangingPaidAmount = value; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private VMPaymentInfo m_PaymentInfo = new VMPaymentInfo();
		public VMPaymentInfo PaymentInfo
		{
			get { return m_PaymentInfo; }
			set { m_PaymentInfo = value; }
		}

		/// <summary>
		/// Null until a destination is resolved; set to the cash constant for CASH or loaded by id
		/// after a lookup dialog returns OK. It is cleared on every type change, so a cancelled
		/// lookup leaves it null.
		/// </summary>
		private VMAccounts m_SelectedAccount;
		public VMAccounts SelectedAccount
		{
			get { return m_SelectedAccount; }
		}

		#endregion

		#region Constructor

		public TransferBetweenAccountsDialog()
		{
			CLocale.SetLayout(this);

			InitializeComponent();
		}

		#endregion

		#region Form Events

		private void TransferBetweenAccountsDialog_Load(object sender, EventArgs e)
		{
			// Load also runs inside the forms designer, where the runtime client context and
			// locale data used below are not available.
			if (DesignMode) return;

			fldTransferDateTime._Value = DateTime.Now;
			fldTransferFrom._Value = m_PaymentInfo.PaidToOrReceiptFromName;
			// The amount starts at the payment's settled amount; when AllowChangingPaidAmount is
			// false the user cannot change it.
			fldAmount._Value = m_PaymentInfo.SettledAmount;
			fldAmount.Enabled = m_AllowChangingPaidAmount;

			// Running insertion index for AddItem: with the cash entry the list holds five items
			// (0 to 4), without it four (0 to 3).
			int i = 0;

			//send money to cash counter
			if (PaymentMode == Common.enPaymentMode.TransferToCashCounter)
			{
				fldTransferToAccountType.AddItem(i++, new CListBoxInt32Item { Text = CLocale.GetTextByName("CASH", "Cash"), Value = CASH });
			}

			fldTransferToAccountType.AddItem(i++, new CListBoxInt32Item { Text = CLocale.GetTextByName("BANK", "Bank"), Value = BANK });
			fldTransferToAccountType.AddItem(i++, new CListBoxInt32Item { Text = CLocale.GetTextByName("DEBITCARD", "Debit Card"), Value = DEBITCARD });
			fldTransferToAccountType.AddItem(i++, new CListBoxInt32Item { Text = CLocale.GetTextByName("CREDITCARD", "Credit Card"), Value = CREDITCARD });
			fldTransferToAccountType.AddItem(i++, new CListBoxInt32Item { Text = CLocale.GetTextByName("MOBILEMONEY", "Mobile Money"), Value = MOBILEMONEY });

			// Only in cash-counter mode is a destination preselected; otherwise the combo keeps
			// its designer value int.MinValue, which matches none of the constants, so OK reports
			// "Transfer To cannot be empty" until the user picks one.
			if (PaymentMode == Common.enPaymentMode.TransferToCashCounter)
			{
				fldTransferToAccountType._SelectedValue = CASH;
			}
		}

		private void fldTransferToAccountType__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
		{
			// Clearing first means a cancelled lookup leaves the account null and the number field
			// empty, which btnOK_Click then rejects for every non-cash type.
			m_SelectedAccount = null;
			fldAccNoOrCardOrChequeOrVoucherNo._Value = string.Empty;
			fldBankCardOrChequeOrVoucherName._Value = string.Empty;

			separator3.Visible = true;
			fldAccNoOrCardOrChequeOrVoucherNo.Visible = true;
			separator6.Visible = true;
			fldBankCardOrChequeOrVoucherName.Visible = true;

			// Cash needs no account number or title, so those fields and their separators are
			// hidden and the fixed cash account is used directly.
			if (fldTransferToAccountType._SelectedValue == CASH)
			{
				separator3.Visible = false;
				fldAccNoOrCardOrChequeOrVoucherNo.Visible = false;
				separator6.Visible = false;
				fldBankCardOrChequeOrVoucherName.Visible = false;
				m_SelectedAccount = POSConstants.ACCOUNT_Cash;

			}
			else if (fldTransferToAccountType._SelectedValue == BANK)
			{
				fldAccNoOrCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("ACCOUNT_NUMBER", "Account Number");
				fldBankCardOrChequeOrVoucherName._LabelText = CLocale.GetTextByName("ACCOUNT_TITLE", "Account Title");
				using (var bankAccountLookupDialog = new HeadOfficeBankAccountLookupDialog())
				{
					if (bankAccountLookupDialog.ShowDialog(this) == DialogResult.OK)
					{
						var selectedBankAccount = bankAccountLookupDialog.SelectedBankAccount;
						// The lookup only returns the account's primary key; GetAccount loads the
						// matching account into m_SelectedAccount through the ref argument.
						CClientContext.Current.LinkedPOS.GetAccount(selectedBankAccount.BankAccountIdPK, ref m_SelectedAccount);

						fldAccNoOrCardOrChequeOrVoucherNo._Value = selectedBankAccount.AccountNumber;
						fldBankCardOrChequeOrVoucherName._Value = selectedBankAccount.AccountTitle;
					}
				}
			}
			else if (fldTransferToAccountType._SelectedValue == DEBITCARD)
			{
				fldAccNoOrCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("CARD_NUMBER", "Card Number");
				fldBankCardOrChequeOrVoucherName._LabelText = CLocale.GetTextByName("CARD_NAME", "Card Name");
				using (var debitCardAccountLookupDialog = new HeadOfficeDebitCardAccountLookupDialog())
				{
					if (debitCardAccountLookupDialog.ShowDialog(this) == DialogResult.OK)
					{
						var selectedDebitCardAccount = debitCardAccountLookupDialog.SelectedDebitCardAccount;
						CClientContext.Current.LinkedPOS.GetAccount(selectedDebitCardAccount.CardAccountIdPK, ref m_SelectedAccount);

						fldAccNoOrCardOrChequeOrVoucherNo._Value = selectedDebitCardAccount.CardName;
						fldBankCardOrChequeOrVoucherName._Value = selectedDebitCardAccount.CardNumber;
					}
				}
			}
			else if (fldTransferToAccountType._SelectedValue == CREDITCARD)
			{
				fldAccNoOrCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("CARD_NUMBER", "Card Number");
				fldBankCardOrChequeOrVoucherName._LabelText = CLocale.GetTextByName("CARD_NAME", "Card Name");
				using (var creditCardAccountLookupDialog = new HeadOfficeCreditCardAccountLookupDialog())
				{
					if (creditCardAccountLookupDialog.ShowDialog(this) == DialogResult.OK)
					{
						var selectedCreditCardAccount = creditCardAccountLookupDialog.SelectedCreditCardAccount;
						CClientContext.Current.LinkedPOS.GetAccount(selectedCreditCardAccount.CardAccountIdPK, ref m_SelectedAccount);

						fldAccNoOrCardOrChequeOrVoucherNo._Value = selectedCreditCardAccount.CardName;
						fldBankCardOrChequeOrVoucherName._Value = selectedCreditCardAccount.CardNumber;
					}
				}
			}
			else if (fldTransferToAccountType._SelectedValue == MOBILEMONEY)
			{
				fldAccNoOrCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("ACCOUNT_NUMBER", "Account Number");
				fldBankCardOrChequeOrVoucherName._LabelText = CLocale.GetTextByName("ACCOUNT_TITLE", "Account Title");
				using (var mobileMoneyAccountLookupDialog = new HeadOfficeMobileMoneyAccountLookupDialog())
				{
					if (mobileMoneyAccountLookupDialog.ShowDialog(this) == DialogResult.OK)
					{
						var selectedMobileMoneyAccount = mobileMoneyAccountLookupDialog.SelectedMobileMoneyAccount;
						CClientContext.Current.LinkedPOS.GetAccount(selectedMobileMoneyAccount.MobileMoneyAccountIdPK, ref m_SelectedAccount);

						fldAccNoOrCardOrChequeOrVoucherNo._Value = selectedMobileMoneyAccount.AccountNumber;
						fldBankCardOrChequeOrVoucherName._Value = selectedMobileMoneyAccount.AccountTitle;
					}
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// An amount of zero or less is refused in every mode except NotSpecified; in that mode
			// the checks fall through to the destination branches instead.
			if (m_PaymentMode != Common.enPaymentMode.NotSpecified && fldAmount._Value <= 0.0M)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.mcPOSAmountMustBeGdt0.ToString(), "Amount must be greater than 0."));

				return;
			}
			else if (fldTransferToAccountType._SelectedValue == CASH)
			{
				// Re-set here because the cash branch of the selection handler may not have run,
				// for example if only the preselection was made.
				m_SelectedAccount = POSConstants.ACCOUNT_Cash;
			}
			else if (fldTransferToAccountType._SelectedValue == BANK)
			{
				// The number field is read-only and only filled by a successful lookup, so a blank
				// value means no account was chosen.
				if (string.IsNullOrWhiteSpace(fldAccNoOrCardOrChequeOrVoucherNo._Value))
				{
					Msg.Err(CLocale.GetTextByName(enReturnCode.mcPOSBankNameCannotBeEmpty.ToString(), "Bank Name cannot be empty."));

					fldAccNoOrCardOrChequeOrVoucherNo.Focus();

					return;
				}
			}
			else if (fldTransferToAccountType._SelectedValue == DEBITCARD)
			{
				if (string.IsNullOrWhiteSpace(fldAccNoOrCardOrChequeOrVoucherNo._Value))
				{
					Msg.Err(CLocale.GetTextByName(enReturnCode.mcPOSDebitCardNameCannotBeEmpty.ToString(), "Debit Card Name cannot be empty."));

					fldAccNoOrCardOrChequeOrVoucherNo.Focus();

					return;
				}
			}
			else if (fldTransferToAccountType._SelectedValue == CREDITCARD)
			{
				if (string.IsNullOrWhiteSpace(fldAccNoOrCardOrChequeOrVoucherNo._Value))
				{
					Msg.Err(CLocale.GetTextByName(enReturnCode.mcPOSCreditCardNameCannotBeEmpty.ToString(), "Credit Card Name cannot be empty."));

					fldAccNoOrCardOrChequeOrVoucherNo.Focus();

					return;
				}
			}
			else if (fldTransferToAccountType._SelectedValue == MOBILEMONEY)
			{
				if (string.IsNullOrWhiteSpace(fldAccNoOrCardOrChequeOrVoucherNo._Value))
				{
					Msg.Err(CLocale.GetTextByName(enReturnCode.mcPOSMobileMoneyNameCannotBeEmpty.ToString(), "Mobile Money Name cannot be empty."));

					fldAccNoOrCardOrChequeOrVoucherNo.Focus();

					return;
				}
			}
			else
			{
				Msg.Err(CLocale.GetTextByName("TRANSFER_TO_CANNOT_BE_EMPTY", "Transfer To cannot be empty."));

				fldTransferToAccountType.Focus();

				return;
			}

			m_PaidOrReceivedAmount = fldAmount._Value;
			m_PaymentInfo.DueAmount = fldAmount._Value;
			m_PaymentInfo.SettledAmount = fldAmount._Value;
			// The whole amount is treated as settled, so due and settled are equal and nothing
			// stays outstanding.
			m_PaymentInfo.BalAmount = 0.0M;
			m_PaymentInfo.PaymentMode = (int)m_PaymentMode;
			// Falls back to an empty string when no account was resolved or its id is blank, so
			// the record never holds null here.
			m_PaymentInfo.CardOrBankOrVoucherAccountId = m_SelectedAccount != null && !string.IsNullOrWhiteSpace(m_SelectedAccount.AccountIdPK) ? m_SelectedAccount.AccountIdPK : string.Empty;
			m_PaymentInfo.CardOrBankOrVoucherName = m_SelectedAccount != null && !string.IsNullOrWhiteSpace(m_SelectedAccount.AccountName) ? m_SelectedAccount.AccountName : string.Empty;
			// The instrument number comes from the second detail field, which the lookup branches
			// fill with the title or card value.
			m_PaymentInfo.InstrumentNumber = fldBankCardOrChequeOrVoucherName._Value;
			m_PaymentInfo.InstrumentAmount = fldAmount._Value;
			m_PaymentInfo.InstrumentIssueDate = fldTransferDateTime._Value;
			m_PaymentInfo.ApprovalNumber = string.Empty;
			m_PaymentInfo.ApprovalDateTime = fldTransferDateTime._Value;
			m_PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
			m_PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
			m_PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
			m_PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

			// Compares ids ignoring case, so "ab1" and "AB1" count as the same account.
			// PaymentInfo returns the same object as m_PaymentInfo, so its fields were already
			// written above when this check refuses the transfer; the form then stays open.
			if (string.Compare(PaymentInfo.PaidToOrReceiptFromId, m_PaymentInfo.CardOrBankOrVoucherAccountId, true) == 0)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.mcPOSTransferBetweenSameAccountNotAllowed.ToString(), "Transfer between same account is not allowed."));

				return;
			}

			// Setting DialogResult on a modal form closes it and hands that result to the caller
			// of ShowDialog.
			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes the form without touching m_PaymentInfo, so the caller's object keeps the
			// values it had before the dialog.
			DialogResult = DialogResult.Cancel;
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Standard form disposal: the components container owns the table layouts created with it,
		/// and the base class disposes the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Generated Form Code

		/// <summary>
		/// Owns components created with it, here tblMain and tblButtons, and is disposed in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Windows.Heading2 lblHeading;
		private ButtonEx btnCancel;
		private ButtonEx btnOK;
		private PanelEx pnlControls;
		private TextBoxField fldAccNoOrCardOrChequeOrVoucherNo;
		private Separator separator6;
		private TextBoxField fldBankCardOrChequeOrVoucherName;
		private Separator separator8;
		private DateTimeField fldTransferDateTime;
		/// <summary>
		/// separator2 and separator3 are public; separator3 is hidden together with the
		/// account-number field when the destination is cash.
		/// </summary>
		public Separator separator2;
		public Separator separator3;
		private NumericField fldAmount;
		private TextBoxField fldTransferFrom;
		private TableLayoutPanelEx tblMain;
		private TableLayoutPanelEx tblButtons;
		private Separator separator1;
		private ComboBoxInt32ValueField fldTransferToAccountType;

		/// <summary>
		/// Builds the layout: a three-row table with a 30-pixel heading, a filling panel of fields
		/// docked top and a 40-pixel button row. Controls are added to pnlControls in reverse
		/// visual order because each docks to the top, so the last added, fldTransferFrom, appears
		/// first. Also wires the Load, OK, Cancel and selection-changed handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tblMain = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.lblHeading = new ElteRio.Windows.Heading2();
			this.tblButtons = new ElteRio.Windows.TableLayoutPanelEx(this.components);
			this.btnOK = new ElteRio.Windows.ButtonEx();
			this.btnCancel = new ElteRio.Windows.ButtonEx();
			this.pnlControls = new ElteRio.Windows.PanelEx();
			this.fldTransferDateTime = new ElteRio.Windows.DateTimeField();
			this.separator8 = new ElteRio.Windows.Separator();
			this.fldBankCardOrChequeOrVoucherName = new ElteRio.Windows.TextBoxField();
			this.separator6 = new ElteRio.Windows.Separator();
			this.fldAccNoOrCardOrChequeOrVoucherNo = new ElteRio.Windows.TextBoxField();
			this.separator3 = new ElteRio.Windows.Separator();
			this.fldTransferToAccountType = new ElteRio.Windows.ComboBoxInt32ValueField();
			this.separator1 = new ElteRio.Windows.Separator();
			this.fldAmount = new ElteRio.Windows.NumericField();
			this.separator2 = new ElteRio.Windows.Separator();
			this.fldTransferFrom = new ElteRio.Windows.TextBoxField();
			this.tblMain.SuspendLayout();
			this.tblButtons.SuspendLayout();
			this.pnlControls.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain
			// 
			this.tblMain.BackColor = System.Drawing.Color.White;
			this.tblMain.ColumnCount = 1;
			this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.Controls.Add(this.lblHeading, 0, 0);
			this.tblMain.Controls.Add(this.tblButtons, 0, 2);
			this.tblMain.Controls.Add(this.pnlControls, 0, 1);
			this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblMain.Location = new System.Drawing.Point(1, 24);
			this.tblMain.Margin = new System.Windows.Forms.Padding(0);
			this.tblMain.Name = "tblMain";
			this.tblMain.RowCount = 3;
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.tblMain.Size = new System.Drawing.Size(398, 362);
			this.tblMain.TabIndex = 0;
			// 
			// lblHeading
			// 
			this.lblHeading._ThemeEnabled = true;
			this.lblHeading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(186)))), ((int)(((byte)(240)))));
			this.lblHeading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.4375F);
			this.lblHeading.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.lblHeading.Location = new System.Drawing.Point(0, 0);
			this.lblHeading.Margin = new System.Windows.Forms.Padding(0);
			this.lblHeading.Name = "lblHeading";
			this.lblHeading.Size = new System.Drawing.Size(398, 30);
			this.lblHeading.TabIndex = 0;
			this.lblHeading.Text = "TRANSFER_BETWEEN_ACCOUNTS";
			this.lblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tblButtons
			// 
			this.tblButtons.ColumnCount = 4;
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tblButtons.Controls.Add(this.btnOK, 1, 0);
			this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
			this.tblButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblButtons.Location = new System.Drawing.Point(0, 322);
			this.tblButtons.Margin = new System.Windows.Forms.Padding(0);
			this.tblButtons.Name = "tblButtons";
			this.tblButtons.RowCount = 1;
			this.tblButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblButtons.Size = new System.Drawing.Size(398, 40);
			this.tblButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.Transparent;
			this.btnOK.DisplayText = "";
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnOK.Location = new System.Drawing.Point(77, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(119, 34);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.btnCancel.DisplayText = "";
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.5F);
			this.btnCancel.Location = new System.Drawing.Point(202, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(119, 34);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "CANCEL";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pnlControls
			// 
			this.pnlControls.Controls.Add(this.fldTransferDateTime);
			this.pnlControls.Controls.Add(this.separator8);
			this.pnlControls.Controls.Add(this.fldBankCardOrChequeOrVoucherName);
			this.pnlControls.Controls.Add(this.separator6);
			this.pnlControls.Controls.Add(this.fldAccNoOrCardOrChequeOrVoucherNo);
			this.pnlControls.Controls.Add(this.separator3);
			this.pnlControls.Controls.Add(this.fldTransferToAccountType);
			this.pnlControls.Controls.Add(this.separator1);
			this.pnlControls.Controls.Add(this.fldAmount);
			this.pnlControls.Controls.Add(this.separator2);
			this.pnlControls.Controls.Add(this.fldTransferFrom);
			this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlControls.Location = new System.Drawing.Point(3, 33);
			this.pnlControls.Name = "pnlControls";
			this.pnlControls.Size = new System.Drawing.Size(392, 286);
			this.pnlControls.TabIndex = 0;
			// 
			// fldTransferDateTime
			// 
			this.fldTransferDateTime._AutoSetToday = false;
			this.fldTransferDateTime._CustomFormat = "dd/MM/yyyy";
			this.fldTransferDateTime._LabelText = "TRANSFER_DATE";
			this.fldTransferDateTime._ReadOnly = true;
			this.fldTransferDateTime._Value = new System.DateTime(2017, 1, 6, 6, 35, 52, 886);
			this.fldTransferDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldTransferDateTime.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldTransferDateTime.Location = new System.Drawing.Point(6, 226);
			this.fldTransferDateTime.Margin = new System.Windows.Forms.Padding(0);
			this.fldTransferDateTime.Name = "fldTransferDateTime";
			this.fldTransferDateTime.Size = new System.Drawing.Size(380, 40);
			this.fldTransferDateTime.TabIndex = 8;
			this.fldTransferDateTime.TabStop = false;
			this.fldTransferDateTime.TextAfterChange = "";
			// 
			// separator8
			// 
			this.separator8._BorderStyle3D = true;
			this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator8._SeparatorHeight = 5;
			this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator8.Enabled = false;
			this.separator8.Location = new System.Drawing.Point(6, 222);
			this.separator8.Margin = new System.Windows.Forms.Padding(0);
			this.separator8.Name = "separator8";
			this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.separator8.Size = new System.Drawing.Size(380, 4);
			this.separator8.TabIndex = 13;
			this.separator8.TabStop = false;
			// 
			// fldBankCardOrChequeOrVoucherName
			// 
			this.fldBankCardOrChequeOrVoucherName._AllowedCahracters = "";
			this.fldBankCardOrChequeOrVoucherName._BorderBottom = false;
			this.fldBankCardOrChequeOrVoucherName._LabelText = "ACCOUNT_TITLE";
			this.fldBankCardOrChequeOrVoucherName._Mandatory = false;
			this.fldBankCardOrChequeOrVoucherName._NotAllowedCahracters = "";
			this.fldBankCardOrChequeOrVoucherName._ReadOnly = true;
			this.fldBankCardOrChequeOrVoucherName._Value = "";
			this.fldBankCardOrChequeOrVoucherName._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldBankCardOrChequeOrVoucherName._ValueMaxLength = 100;
			this.fldBankCardOrChequeOrVoucherName._ValueMinLength = 0;
			this.fldBankCardOrChequeOrVoucherName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldBankCardOrChequeOrVoucherName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldBankCardOrChequeOrVoucherName.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldBankCardOrChequeOrVoucherName.IsInputTranslateable = true;
			this.fldBankCardOrChequeOrVoucherName.Location = new System.Drawing.Point(6, 182);
			this.fldBankCardOrChequeOrVoucherName.Margin = new System.Windows.Forms.Padding(0);
			this.fldBankCardOrChequeOrVoucherName.Name = "fldBankCardOrChequeOrVoucherName";
			this.fldBankCardOrChequeOrVoucherName.Size = new System.Drawing.Size(380, 40);
			this.fldBankCardOrChequeOrVoucherName.TabIndex = 6;
			this.fldBankCardOrChequeOrVoucherName.TabStop = false;
			// 
			// separator6
			// 
			this.separator6._BorderStyle3D = true;
			this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator6._SeparatorHeight = 5;
			this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator6.Enabled = false;
			this.separator6.Location = new System.Drawing.Point(6, 178);
			this.separator6.Margin = new System.Windows.Forms.Padding(0);
			this.separator6.Name = "separator6";
			this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.separator6.Size = new System.Drawing.Size(380, 4);
			this.separator6.TabIndex = 9;
			this.separator6.TabStop = false;
			// 
			// fldAccNoOrCardOrChequeOrVoucherNo
			// 
			this.fldAccNoOrCardOrChequeOrVoucherNo._AllowedCahracters = "";
			this.fldAccNoOrCardOrChequeOrVoucherNo._BorderBottom = false;
			this.fldAccNoOrCardOrChequeOrVoucherNo._LabelText = "ACCOUNT_NUMBER";
			this.fldAccNoOrCardOrChequeOrVoucherNo._Mandatory = false;
			this.fldAccNoOrCardOrChequeOrVoucherNo._NotAllowedCahracters = "";
			this.fldAccNoOrCardOrChequeOrVoucherNo._ReadOnly = true;
			this.fldAccNoOrCardOrChequeOrVoucherNo._Value = "";
			this.fldAccNoOrCardOrChequeOrVoucherNo._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldAccNoOrCardOrChequeOrVoucherNo._ValueMaxLength = 100;
			this.fldAccNoOrCardOrChequeOrVoucherNo._ValueMinLength = 1;
			this.fldAccNoOrCardOrChequeOrVoucherNo._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldAccNoOrCardOrChequeOrVoucherNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldAccNoOrCardOrChequeOrVoucherNo.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldAccNoOrCardOrChequeOrVoucherNo.IsInputTranslateable = true;
			this.fldAccNoOrCardOrChequeOrVoucherNo.Location = new System.Drawing.Point(6, 138);
			this.fldAccNoOrCardOrChequeOrVoucherNo.Margin = new System.Windows.Forms.Padding(0);
			this.fldAccNoOrCardOrChequeOrVoucherNo.Name = "fldAccNoOrCardOrChequeOrVoucherNo";
			this.fldAccNoOrCardOrChequeOrVoucherNo.Size = new System.Drawing.Size(380, 40);
			this.fldAccNoOrCardOrChequeOrVoucherNo.TabIndex = 5;
			this.fldAccNoOrCardOrChequeOrVoucherNo.TabStop = false;
			// 
			// separator3
			// 
			this.separator3._BorderStyle3D = true;
			this.separator3._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator3._SeparatorHeight = 5;
			this.separator3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator3.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator3.Enabled = false;
			this.separator3.Location = new System.Drawing.Point(6, 134);
			this.separator3.Margin = new System.Windows.Forms.Padding(0);
			this.separator3.Name = "separator3";
			this.separator3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.separator3.Size = new System.Drawing.Size(380, 4);
			this.separator3.TabIndex = 17;
			this.separator3.TabStop = false;
			// 
			// fldTransferToAccountType
			// 
			this.fldTransferToAccountType._AllowNewValues = false;
			this.fldTransferToAccountType._LabelText = "TRANSFER_TO";
			this.fldTransferToAccountType._Mandatory = false;
			this.fldTransferToAccountType._ReadOnly = false;
			this.fldTransferToAccountType._SelectedIndex = -1;
			this.fldTransferToAccountType._SelectedText = "";
			this.fldTransferToAccountType._SelectedValue = int.MinValue;
			this.fldTransferToAccountType._Sorted = true;
			this.fldTransferToAccountType._ValueMaxLength = 100;
			this.fldTransferToAccountType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldTransferToAccountType.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldTransferToAccountType.Location = new System.Drawing.Point(6, 93);
			this.fldTransferToAccountType.Margin = new System.Windows.Forms.Padding(0);
			this.fldTransferToAccountType.Name = "fldTransferToAccountType";
			this.fldTransferToAccountType.Size = new System.Drawing.Size(380, 41);
			this.fldTransferToAccountType.TabIndex = 19;
			this.fldTransferToAccountType._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.fldTransferToAccountType__OnSelectedItemChanged);
			// 
			// separator1
			// 
			this.separator1._BorderStyle3D = true;
			this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator1._SeparatorHeight = 3;
			this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator1.Enabled = false;
			this.separator1.Location = new System.Drawing.Point(6, 90);
			this.separator1.Margin = new System.Windows.Forms.Padding(0);
			this.separator1.Name = "separator1";
			this.separator1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.separator1.Size = new System.Drawing.Size(380, 3);
			this.separator1.TabIndex = 18;
			this.separator1.TabStop = false;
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
			this.fldAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Default;
			this.fldAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.fldAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldAmount.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldAmount.Location = new System.Drawing.Point(6, 50);
			this.fldAmount.Margin = new System.Windows.Forms.Padding(0);
			this.fldAmount.Name = "fldAmount";
			this.fldAmount.Size = new System.Drawing.Size(380, 40);
			this.fldAmount.TabIndex = 2;
			// 
			// separator2
			// 
			this.separator2._BorderStyle3D = true;
			this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
			this.separator2._SeparatorHeight = 5;
			this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
			this.separator2.Enabled = false;
			this.separator2.Location = new System.Drawing.Point(6, 46);
			this.separator2.Margin = new System.Windows.Forms.Padding(0);
			this.separator2.Name = "separator2";
			this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
			this.separator2.Size = new System.Drawing.Size(380, 4);
			this.separator2.TabIndex = 15;
			this.separator2.TabStop = false;
			// 
			// fldTransferFrom
			// 
			this.fldTransferFrom._AllowedCahracters = "";
			this.fldTransferFrom._BorderBottom = false;
			this.fldTransferFrom._LabelText = "TRANSFER_FROM";
			this.fldTransferFrom._Mandatory = false;
			this.fldTransferFrom._NotAllowedCahracters = "";
			this.fldTransferFrom._ReadOnly = true;
			this.fldTransferFrom._Value = "";
			this.fldTransferFrom._ValueForeColor = System.Drawing.SystemColors.ControlText;
			this.fldTransferFrom._ValueMaxLength = 100;
			this.fldTransferFrom._ValueMinLength = 0;
			this.fldTransferFrom._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
			this.fldTransferFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.fldTransferFrom.Dock = System.Windows.Forms.DockStyle.Top;
			this.fldTransferFrom.IsInputTranslateable = true;
			this.fldTransferFrom.Location = new System.Drawing.Point(6, 6);
			this.fldTransferFrom.Margin = new System.Windows.Forms.Padding(0);
			this.fldTransferFrom.Name = "fldTransferFrom";
			this.fldTransferFrom.Size = new System.Drawing.Size(380, 40);
			this.fldTransferFrom.TabIndex = 0;
			this.fldTransferFrom.TabStop = false;
			// 
			// TransferBetweenAccountsDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Highlight;
			this.ClientSize = new System.Drawing.Size(400, 387);
			this.Controls.Add(this.tblMain);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
			this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TransferBetweenAccountsDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "TRANSFER_BETWEEN_ACCOUNTS";
			this.Load += new System.EventHandler(this.TransferBetweenAccountsDialog_Load);
			this.tblMain.ResumeLayout(false);
			this.tblButtons.ResumeLayout(false);
			this.pnlControls.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}

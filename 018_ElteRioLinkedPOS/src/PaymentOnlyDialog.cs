/*
 * Shows a modal dialog that records one payment against an amount due and returns it in a
 * VMPaymentInfo. Before ShowDialog, the caller sets the allowed-mode mask, the preselected mode,
 * the permission flags and PaymentInfo. Load builds the mode list from the mask, copies
 * PaymentInfo into the fields, then runs the mode and paid-amount handlers once so the layout and
 * the OK button match the starting values. Choosing a card, bank or mobile money mode opens a
 * head-office account lookup and keeps the account it returns. OK checks the entries for the
 * chosen mode, then writes the fields, the account id and the current user, office, desk and day
 * context back into PaymentInfo.
 */
using System;
using System.Windows.Forms;

using ElteRio.Common;
using ElteRio.Windows;

using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

using ElteRio.LinkedPOS.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Results are read through the public properties after ShowDialog returns; PaymentInfo and the
    /// paid amount are written only on a successful OK, so after Cancel they keep whatever the
    /// caller put in.
    /// </summary>
    public class PaymentOnlyDialog : ThemedForm
    {
        /// <summary>
        /// Bit mask of payment modes. Load adds a combo item for a mode only when that mode's whole
        /// bit pattern is present here. The Zero bit is not in the default, so the Zero option
        /// appears only when the caller adds it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enAllowedPaymentMode m_AllowedPaymentTypes = enAllowedPaymentMode.Cash | enAllowedPaymentMode.DebitCard | enAllowedPaymentMode.CreditCard | enAllowedPaymentMode.MobileMoney | enAllowedPaymentMode.BankCheque;
        /// <summary>
        /// Load reads this mask once to fill the combo, so a value set after Load has no effect on
        /// the list.
        /// </summary>
        public enAllowedPaymentMode AllowedPaymentTypes
        {
            get { return m_AllowedPaymentTypes; }
            set { m_AllowedPaymentTypes = value; }
        }

        /// <summary>
        /// Starting selection pushed into the combo by Load. It is overwritten by the mode handler
        /// on each selection change and again from the combo when OK is pressed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enPaymentMode m_SelectedPaymentMode = enPaymentMode.Cash;
        /// <summary>
        /// Set before showing to preselect a mode. After OK it holds the mode the user confirmed.
        /// </summary>
        public enPaymentMode SelectedPaymentMode
        {
            get { return m_SelectedPaymentMode; }
            set { m_SelectedPaymentMode = value; }
        }

        /// <summary>
        /// Written only in btnOK_Click, from the paid field. Load seeds the paid field from
        /// PaymentInfo.SettledAmount instead, so setting this beforehand does not change what is
        /// shown.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_PaidOrReceivedAmount = 0.0m;
        /// <summary>
        /// Valid as a result only after the dialog returned OK.
        /// </summary>
        public decimal PaidOrReceivedAmount
        {
            get { return m_PaidOrReceivedAmount; }
            set { m_PaidOrReceivedAmount = value; }
        }

        /// <summary>
        /// Applied in Load as the combo's Enabled state, so false locks the user to the preselected
        /// mode.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowChangingPaymentMode = true;
        public bool AllowChangingPaymentMode
        {
            get { return m_AllowChangingPaymentMode; }
            set { m_AllowChangingPaymentMode = value; }
        }

        /// <summary>
        /// Load applies this to the paid field before calling the mode handler. That handler then
        /// sets the paid field's Enabled state itself for each mode, so the final state follows the
        /// mode.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowChangingPaidAmount = true;
        public bool AllowChangingPaidAmount
        {
            get { return m_AllowChangingPaidAmount; }
            set { m_AllowChangingPaidAmount = value; }
        }

        /// <summary>
        /// Read in two places: Load offers the Zero mode only when this is true, and the
        /// paid-amount handler keeps OK enabled for a zero amount only when this is true.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowZeroPaidAmount = true;
        public bool AllowZeroPaidAmount
        {
            get { return m_AllowZeroPaidAmount; }
            set { m_AllowZeroPaidAmount = value; }
        }

        /// <summary>
        /// Both input and output. Load reads PaidToOrReceiptFromName, DueAmount and SettledAmount
        /// from it, and OK fills the remaining fields on the same object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMPaymentInfo m_PaymentInfo = new VMPaymentInfo();
        /// <summary>
        /// Assigning a new object replaces the one that OK will fill, so the caller must read the
        /// result from this property after OK.
        /// </summary>
        public VMPaymentInfo PaymentInfo
        {
            get { return m_PaymentInfo; }
            set { m_PaymentInfo = value; }
        }

        /// <summary>
        /// Account picked through a lookup dialog, fetched by key with GetAccount. It stays null
        /// for modes with no lookup, and whenever a lookup is cancelled.
        /// </summary>
        private VMAccounts m_SelectedAccount = null;
        /// <summary>
        /// Read-only to callers; null means no looked-up account backs the payment.
        /// </summary>
        public VMAccounts SelectedAccount
        {
            get { return m_SelectedAccount; }
        }

        /// <summary>
        /// Applies the locale layout to the form first, then creates and wires all child controls.
        /// </summary>
        public PaymentOnlyDialog()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads. It fills the mode combo, shows the incoming payment
        /// values, then brings the dependent fields and the OK button into line with them.
        /// </summary>
        private void PaymentOnlyDialog_Load(object sender, EventArgs e)
        {
            // In the designer, the list fill and the client context access below are skipped.
            if (DesignMode == true)
                return;

            // Insert position for the next combo item. It advances only when an item is added, so
            // the offered modes sit contiguously in this fixed order: Zero, Cash, DebitCard,
            // CreditCard, MobileMoney, BankTransfer, BankDraft, Voucher, Coupon.
            int index = 0;


            // Example: a mask of Cash and DebitCard gives Cash at position 0 and DebitCard at
            // position 1. Zero needs its bit and AllowZeroPaidAmount to both be set.
            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.Zero)) == ((int)enAllowedPaymentMode.Zero) && m_AllowZeroPaidAmount == true)
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.Zero.ToString()), Value = (int)enPaymentMode.Zero });


            // Each item's text is looked up by the enum member's name and its value is the
            // enPaymentMode number. The combo's selected value therefore casts straight back to
            // the enum.
            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.Cash)) == ((int)enAllowedPaymentMode.Cash))
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.Cash.ToString()), Value = (int)enPaymentMode.Cash });

            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.DebitCard)) == ((int)enAllowedPaymentMode.DebitCard))
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.DebitCard.ToString()), Value = (int)enPaymentMode.DebitCard });

            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.CreditCard)) == ((int)enAllowedPaymentMode.CreditCard))
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.CreditCard.ToString()), Value = (int)enPaymentMode.CreditCard });

            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.MobileMoney)) == ((int)enAllowedPaymentMode.MobileMoney))
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.MobileMoney.ToString()), Value = (int)enPaymentMode.MobileMoney });

            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.BankTransfer)) == ((int)enAllowedPaymentMode.BankTransfer))
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.BankTransfer.ToString()), Value = (int)enPaymentMode.BankTransfer });

            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.BankDraft)) == ((int)enAllowedPaymentMode.BankDraft))
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.BankDraft.ToString()), Value = (int)enPaymentMode.BankDraft });

            // Voucher is offered only when the linked POS edition is not SaaS, even when the mask
            // allows it.
            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.Voucher)) == ((int)enAllowedPaymentMode.Voucher) && CClientContext.Current.LinkedPOS.Edition != enEdition.SaaS)
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.Voucher.ToString()), Value = (int)enPaymentMode.Voucher });

            if ((((int)(m_AllowedPaymentTypes)) & ((int)enAllowedPaymentMode.Coupon)) == ((int)enAllowedPaymentMode.Coupon))
                this.fldPaymentMode.AddItem(index++, new CListBoxInt32Item() { Text = CLocale.GetTextByName(enPaymentMode.Coupon.ToString()), Value = (int)enPaymentMode.Coupon });

            // The paid-to/from field is read-only, so the caller's name is shown for reference
            // only.
            this.fldPaidToFrom._Value = m_PaymentInfo.PaidToOrReceiptFromName;
            // Selects the preselected mode by value. If that mode was not added to the list above,
            // the selection depends on how the combo handles an unknown value.
            this.fldPaymentMode._SelectedValue = (int)m_SelectedPaymentMode;
            this.fldPaymentMode.Enabled = m_AllowChangingPaymentMode;
            // A negative due amount is shown as 0, e.g. DueAmount -5 displays 0.00, while a due of
            // 100 displays 100.00.
            this.fldDueAmount._Value = m_PaymentInfo.DueAmount >= 0.0m ? m_PaymentInfo.DueAmount : 0.0m;
            this.fldPaidAmount._Value = m_PaymentInfo.SettledAmount;
            this.fldPaidAmount.Enabled = m_AllowChangingPaidAmount;
            // Provisional balance from the raw PaymentInfo values, e.g. due 100 and settled 40
            // gives 60. The handler calls below recompute it.
            this.fldBalanceAmount._Value = m_PaymentInfo.DueAmount - m_PaymentInfo.SettledAmount;

            // Starts the approval date at the current time. Branches that need a different meaning
            // of this date only relabel it.
            this.fldApprovalDateTime._Value = CDT.GetCurrentDateTime();

            // Called by hand so the field layout matches the preselected mode without the user
            // touching the combo. For card, bank and mobile money modes this opens the account
            // lookup while the dialog is loading.
            this.fldPaymentMode__OnSelectedItemChanged(this.fldPaymentMode, null);
            // Must follow the mode handler, because every mode branch resets the balance to 0.
            // Recomputing here restores due minus paid from the field values (100 - 40 = 60) and
            // sets the OK button's starting state.
            this.fldPaidAmount__OnValueChanged(this.fldPaidAmount, this.fldPaidAmount._Value);
        }

        /// <summary>
        /// Reconfigures labels, visibility and enabled states for the selected mode. For modes tied
        /// to an account, it asks for that account through a lookup dialog.
        /// </summary>
        private void fldPaymentMode__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // Cleared first so an account chosen under a previous mode is never carried into the
            // new mode's result.
            m_SelectedAccount = null;

            // Only the Int32-valued combo is handled; any other field type leaves the form
            // unchanged apart from the cleared account.
            if (_Field is ComboBoxInt32ValueField)
            {
                ComboBoxInt32ValueField fldComboBox = (_Field as ComboBoxInt32ValueField);

                m_SelectedPaymentMode = (enPaymentMode)fldComboBox._SelectedValue;

                // Shown again on each change because the MobileMoney branch hides this field and
                // its separator. The other branches rely on this reset rather than re-showing
                // them.
                this.fldCardOrChequeOrVoucherNo.Visible = true;
                this.separator6.Visible = true;

                // Cash needs no instrument details: the name and number are disabled, the approval
                // number is hidden and the date is reset to now.
                if (m_SelectedPaymentMode == enPaymentMode.Cash)
                {
                    this.fldPaidAmount.Enabled = true;
                    // Each branch zeroes the balance. It is recomputed only when the paid amount
                    // changes next, or by Load's second call.
                    this.fldBalanceAmount._Value = 0.0M;

                    this.fldCardOrBankOrVoucherName.Enabled = false;

                    this.fldCardOrChequeOrVoucherNo.Enabled = false;

                    this.fldApprovalNumber.Enabled = false;
                    this.fldApprovalNumber.Visible = false;
                    this.separator7.Visible = false;

                    this.fldApprovalDateTime.Enabled = false;
                    this.fldApprovalDateTime._Value = CUtility.GetCurrentDateTime();
                }
                else if (m_SelectedPaymentMode == enPaymentMode.DebitCard)
                {
                    this.fldPaidAmount.Enabled = true;

                    this.fldBalanceAmount._Value = 0.0M;

                    // Name and number are disabled in card and bank modes, so they can be filled
                    // only from the lookup result. If the lookup is cancelled they stay as they
                    // were, and OK then rejects an empty name.
                    this.fldCardOrBankOrVoucherName.Enabled = false;

                    this.fldCardOrChequeOrVoucherNo.Enabled = false;

                    this.fldApprovalNumber.Enabled = true;
                    this.fldApprovalNumber.Visible = true;
                    this.separator7.Visible = true;

                    this.fldApprovalDateTime.Enabled = true;

                    // Labels set in a branch persist until another branch sets the same label.
                    // Card branches set only the name label, so the other labels keep their last
                    // text.
                    this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("CARD_NAME", "Card Name");

                    // The lookup dialog is modal over this form and is disposed on leaving the
                    // using block, whatever the result.
                    using (HeadOfficeDebitCardAccountLookupDialog dialog = new HeadOfficeDebitCardAccountLookupDialog())
                    {
                        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            VMCardAccounts selectedAccount = dialog.SelectedDebitCardAccount;

                            // Loads the full account for the picked card key into
                            // m_SelectedAccount through the ref argument. btnOK_Click later takes
                            // AccountIdPK from it.
                            IntegrationKit.CClientContext.Current.LinkedPOS.GetAccount(selectedAccount.CardAccountIdPK, ref m_SelectedAccount);

                            this.fldCardOrBankOrVoucherName._Value = selectedAccount.CardName;
                            this.fldCardOrChequeOrVoucherNo._Value = selectedAccount.CardNumber;
                        }
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.CreditCard)
                {
                    this.fldPaidAmount.Enabled = true;

                    this.fldBalanceAmount._Value = 0.0M;

                    this.fldCardOrBankOrVoucherName.Enabled = false;

                    this.fldCardOrChequeOrVoucherNo.Enabled = false;

                    this.fldApprovalNumber.Enabled = true;
                    this.fldApprovalNumber.Visible = true;
                    this.separator7.Visible = true;

                    this.fldApprovalDateTime.Enabled = true;

                    this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("CARD_NAME", "Card Name");

                    using (HeadOfficeCreditCardAccountLookupDialog dialog = new HeadOfficeCreditCardAccountLookupDialog())
                    {
                        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            // Same flow as the debit branch, but through the credit card lookup
                            // and its selected-account property.
                            VMCardAccounts selectedAccount = dialog.SelectedCreditCardAccount;

                            IntegrationKit.CClientContext.Current.LinkedPOS.GetAccount(selectedAccount.CardAccountIdPK, ref m_SelectedAccount);

                            this.fldCardOrBankOrVoucherName._Value = selectedAccount.CardName;
                            this.fldCardOrChequeOrVoucherNo._Value = selectedAccount.CardNumber;
                        }
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.BankTransfer)
                {
                    this.fldPaidAmount.Enabled = true;

                    this.fldBalanceAmount._Value = 0.0M;

                    this.fldCardOrBankOrVoucherName.Enabled = false;

                    this.fldCardOrChequeOrVoucherNo.Enabled = false;

                    this.fldApprovalNumber.Enabled = true;
                    this.fldApprovalNumber.Visible = true;
                    this.separator7.Visible = true;

                    this.fldApprovalDateTime.Enabled = true;

                    // Bank modes relabel all four instrument fields, so switching from a card mode
                    // fully replaces the card wording.
                    this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("ACCOUNT_TITLE", "Account Title");

                    this.fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("ACCOUNT_NUMBER", "Account Number");

                    this.fldApprovalNumber._LabelText = CLocale.GetTextByName("REFERENCE_NUMBER", "Reference Number");

                    this.fldApprovalDateTime._LabelText = CLocale.GetTextByName("COMPLETED_DATE", "Completed Date");


                    // BankTransfer and BankDraft both use the bank account lookup; they differ
                    // only in the labels shown for the approval fields.
                    using (HeadOfficeBankAccountLookupDialog dialog = new HeadOfficeBankAccountLookupDialog())
                    {
                        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            VMBankAccounts selectedAccount = dialog.SelectedBankAccount;

                            IntegrationKit.CClientContext.Current.LinkedPOS.GetAccount(selectedAccount.BankAccountIdPK, ref m_SelectedAccount);

                            this.fldCardOrBankOrVoucherName._Value = selectedAccount.AccountTitle;
                            this.fldCardOrChequeOrVoucherNo._Value = selectedAccount.AccountNumber;
                        }
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.BankDraft)
                {
                    this.fldPaidAmount.Enabled = true;

                    this.fldBalanceAmount._Value = 0.0M;

                    this.fldCardOrBankOrVoucherName.Enabled = false;

                    this.fldCardOrChequeOrVoucherNo.Enabled = false;

                    this.fldApprovalNumber.Enabled = true;
                    this.fldApprovalNumber.Visible = true;
                    this.separator7.Visible = true;

                    this.fldApprovalDateTime.Enabled = true;

                    this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("ACCOUNT_TITLE", "Account Title");

                    this.fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("ACCOUNT_NUMBER", "Account Number");

                    this.fldApprovalNumber._LabelText = CLocale.GetTextByName("CHEQUE_NUMBER", "Cheque Number");

                    this.fldApprovalDateTime._LabelText = CLocale.GetTextByName("CHEQUE_DATE", "Cheque Date");

                    using (HeadOfficeBankAccountLookupDialog dialog = new HeadOfficeBankAccountLookupDialog())
                    {
                        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            VMBankAccounts selectedAccount = dialog.SelectedBankAccount;

                            IntegrationKit.CClientContext.Current.LinkedPOS.GetAccount(selectedAccount.BankAccountIdPK, ref m_SelectedAccount);

                            this.fldCardOrBankOrVoucherName._Value = selectedAccount.AccountTitle;
                            this.fldCardOrChequeOrVoucherNo._Value = selectedAccount.AccountNumber;
                        }
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.Coupon)
                {
                    // Coupon and Voucher have no lookup, so the name and number fields are enabled
                    // for manual entry. The approval number is hidden, and the date field is
                    // relabelled as an expiry date.
                    this.fldPaidAmount.Enabled = true;

                    this.fldBalanceAmount._Value = 0.0M;

                    this.fldCardOrBankOrVoucherName.Enabled = true;

                    this.fldCardOrChequeOrVoucherNo.Enabled = true;

                    this.fldApprovalNumber.Enabled = false;
                    this.fldApprovalNumber.Visible = false;
                    this.separator7.Visible = false;

                    this.fldApprovalDateTime.Enabled = true;

                    this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("COUPON_NAME", "Coupon Name");

                    this.fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("COUPON_NUMBER", "Coupon Number");

                    this.fldApprovalDateTime._LabelText = CLocale.GetTextByName("COUPON_EXPIRY_DATE", "Coupon Expiry Date");
                }
                else if (m_SelectedPaymentMode == enPaymentMode.Voucher)
                {
                    this.fldPaidAmount.Enabled = true;

                    this.fldBalanceAmount._Value = 0.0M;

                    this.fldCardOrBankOrVoucherName.Enabled = true;

                    this.fldCardOrChequeOrVoucherNo.Enabled = true;

                    this.fldApprovalNumber.Enabled = false;
                    this.fldApprovalNumber.Visible = false;
                    this.separator7.Visible = false;

                    this.fldApprovalDateTime.Enabled = true;

                    this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("VOUCHER_NAME", "Voucher Name");

                    this.fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("VOUCHER_NUMBER", "Voucher Number");

                    this.fldApprovalDateTime._LabelText = CLocale.GetTextByName("VOUCHER_EXPIRY_DATE", "Voucher Expiry Date");
                }
                else if (m_SelectedPaymentMode == enPaymentMode.MobileMoney)
                {
                    // MobileMoney shows only the provider name and the approval fields; the number
                    // field and separator6 are hidden until the next mode change shows them again.
                    this.fldPaidAmount.Enabled = true;

                    this.fldBalanceAmount._Value = 0.0M;

                    this.fldCardOrBankOrVoucherName.Enabled = true;
                    this.fldCardOrBankOrVoucherName.Visible = true;

                    this.fldCardOrChequeOrVoucherNo.Enabled = false;
                    this.fldCardOrChequeOrVoucherNo.Visible = false;
                    this.separator6.Visible = false;

                    this.fldApprovalNumber.Enabled = true;
                    this.fldApprovalNumber.Visible = true;
                    this.separator7.Visible = true;

                    this.fldApprovalDateTime.Enabled = true;

                    this.fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("MOBILE_MONEY_PROVIDER", "Mobile Money Provider");

                    using (HeadOfficeMobileMoneyAccountLookupDialog dialog = new HeadOfficeMobileMoneyAccountLookupDialog())
                    {
                        if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                        {
                            VMMobileMoneyAccounts selectedAccount = dialog.SelectedMobileMoneyAccount;

                            IntegrationKit.CClientContext.Current.LinkedPOS.GetAccount(selectedAccount.MobileMoneyAccountIdPK, ref m_SelectedAccount);

                            this.fldCardOrBankOrVoucherName._Value = selectedAccount.AccountTitle;
                            // The account number is written into the hidden number field, so it
                            // still reaches InstrumentNumber at OK.
                            this.fldCardOrChequeOrVoucherNo._Value = selectedAccount.AccountNumber;
                        }
                    }
                }
                else
                {
                    this.fldPaidAmount.Enabled = false;
                    this.fldPaidAmount._Value = 0.0M;
                    this.fldPaidAmount.Enabled = false;

                    this.fldCardOrBankOrVoucherName.Enabled = false;

                    this.fldCardOrChequeOrVoucherNo.Enabled = false;

                    this.fldApprovalNumber.Enabled = false;
                    this.fldApprovalNumber.Visible = true;
                    this.separator7.Visible = true;

                    this.fldApprovalDateTime.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Recomputes the balance from the due and paid fields, e.g. due 100 and paid 30 gives 70.
        /// It then decides whether OK may be pressed.
        /// </summary>
        private void fldPaidAmount__OnValueChanged(object _Field, decimal _NewValue)
        {
            // Uses the displayed due amount, which Load clamped to at least 0, not
            // PaymentInfo.DueAmount.
            this.fldBalanceAmount._Value = this.fldDueAmount._Value - this.fldPaidAmount._Value;

            // With zero allowed, OK is always enabled here; otherwise a paid amount of 0 disables
            // it, and any positive amount enables it.
            if (m_AllowZeroPaidAmount == true)
                this.btnOK.Enabled = true;
            else
                this.btnOK.Enabled = this.fldPaidAmount._Value > 0.0m;
        }

        /// <summary>
        /// Checks the entries for the chosen mode and stops at the first failure, showing a message
        /// and, for detail errors, focusing the offending field. Only when every check passes are
        /// the results stored and the dialog closed.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Re-read from the combo so the stored mode matches what is on screen at the moment of
            // confirming.
            m_SelectedPaymentMode = (enPaymentMode)this.fldPaymentMode._SelectedValue;

            // Every mode except Zero needs a positive amount. This check runs even when zero
            // amounts are allowed, because that flag affects only the button state.
            if (m_SelectedPaymentMode != enPaymentMode.Zero && this.fldPaidAmount._Value <= 0.0m)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.PAYMENT_AMOUNT_MUST_BE_GREATER_THEN_0.ToString(), "Amount must be greater than 0."));
                return;
            }


            // Cash and Zero need no instrument details, so they skip straight to storing the
            // result.
            if (m_SelectedPaymentMode != enPaymentMode.Zero && m_SelectedPaymentMode != enPaymentMode.Cash)
            {
                if (m_SelectedPaymentMode == enPaymentMode.DebitCard)
                {
                    if (string.IsNullOrWhiteSpace(this.fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.DEBIT_CARD_NAME_CANNOT_BE_EMPTY.ToString(), "Debit Card Name cannot be empty."));
                        this.fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.CreditCard)
                {
                    if (string.IsNullOrWhiteSpace(this.fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.CREDIT_CARD_NAME_CANNOT_BE_EMPTY.ToString(), "Credit Card Name cannot be empty."));
                        this.fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.MobileMoney)
                {
                    if (string.IsNullOrWhiteSpace(this.fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.BANK_NAME_CANNOT_BE_EMPTY.ToString(), "Bank Name cannot be empty."));
                        this.fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.BankTransfer)
                {
                    if (string.IsNullOrWhiteSpace(this.fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.BANK_NAME_CANNOT_BE_EMPTY.ToString(), "Bank Name cannot be empty."));
                        this.fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                    else if (string.IsNullOrWhiteSpace(this.fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.BANK_CHQUE_NUMBER_CANNOT_BE_EMPTY.ToString(), "Cheque Number cannot be empty."));
                        this.fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.BankDraft)
                {
                    if (string.IsNullOrWhiteSpace(this.fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.BANK_NAME_CANNOT_BE_EMPTY.ToString(), "Bank Name cannot be empty."));
                        this.fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                    else if (string.IsNullOrWhiteSpace(this.fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.BANK_CHQUE_NUMBER_CANNOT_BE_EMPTY.ToString(), "Cheque Number cannot be empty."));
                        this.fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.Coupon)
                {
                    if (string.IsNullOrWhiteSpace(this.fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.COUPON_NAME_CANNOT_BE_EMPTY.ToString(), "Coupon name cannot be empty."));
                        this.fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                    else if (string.IsNullOrWhiteSpace(this.fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.COUPON_NUMBER_CANNOT_BE_EMPTY.ToString(), "Coupon number cannot be empty."));
                        this.fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.Voucher)
                {
                    if (string.IsNullOrWhiteSpace(this.fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.VOUCHER_NAME_CANNOT_BE_EMPTY.ToString(), "Voucher name cannot be empty."));
                        this.fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                    else if (string.IsNullOrWhiteSpace(this.fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.VOUCHER_NUMBER_CANNOT_BE_EMPTY.ToString(), "Voucher number cannot be empty."));
                        this.fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }
            }

            // Reached only after every check passed, so PaymentInfo is changed only for a
            // confirmed payment.
            m_PaidOrReceivedAmount = this.fldPaidAmount._Value;

            m_PaymentInfo.DueAmount = this.fldDueAmount._Value;
            m_PaymentInfo.SettledAmount = this.fldPaidAmount._Value;
            // The balance is copied from the field as last computed from the due and paid fields.
            m_PaymentInfo.BalAmount = this.fldBalanceAmount._Value;

            // Stored as the combo's int value, i.e. the enPaymentMode number.
            m_PaymentInfo.PaymentMode = this.fldPaymentMode._SelectedValue;

            // An empty string stands for no account, both when no lookup succeeded and when the
            // looked-up account has a blank key.
            m_PaymentInfo.CardOrBankOrVoucherAccountId = m_SelectedAccount != null && string.IsNullOrWhiteSpace(m_SelectedAccount.AccountIdPK) == false ? m_SelectedAccount.AccountIdPK : string.Empty;
            m_PaymentInfo.CardOrBankOrVoucherName = this.fldCardOrBankOrVoucherName._Value;

            m_PaymentInfo.InstrumentNumber = this.fldCardOrChequeOrVoucherNo._Value;
            // The instrument amount is set to the due amount, not the paid amount.
            m_PaymentInfo.InstrumentAmount = m_PaymentInfo.DueAmount;
            // One date field feeds both the instrument issue date and the approval date.
            m_PaymentInfo.InstrumentIssueDate = this.fldApprovalDateTime._Value; 

            m_PaymentInfo.ApprovalNumber = this.fldApprovalNumber._Value;
            m_PaymentInfo.ApprovalDateTime = this.fldApprovalDateTime._Value;

            // The user, office and sale desk come from the current client session at the moment OK
            // is pressed.
            m_PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;

            // Tags the payment with the day-session id held in runtime settings.
            m_PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes the dialog without writing anything back into PaymentInfo or the result fields.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Container for designer components that need disposal; created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components when disposing from code, then lets the base form
        /// release its controls.
        /// </summary>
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
        /// Builds the three-row layout: a heading, a panel of top-docked fields with separators,
        /// and the OK/Cancel row. It also wires Load, the combo's selection event, the paid field's
        /// value event and the two button clicks to the handlers above.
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
            this.fldApprovalDateTime = new ElteRio.Windows.DateTimeField();
            this.separator8 = new ElteRio.Windows.Separator();
            this.fldApprovalNumber = new ElteRio.Windows.TextBoxField();
            this.separator7 = new ElteRio.Windows.Separator();
            this.fldCardOrChequeOrVoucherNo = new ElteRio.Windows.TextBoxField();
            this.separator6 = new ElteRio.Windows.Separator();
            this.fldCardOrBankOrVoucherName = new ElteRio.Windows.TextBoxField();
            this.separator5 = new ElteRio.Windows.Separator();
            this.fldPaymentMode = new ElteRio.Windows.ComboBoxInt32ValueField();
            this.separator4 = new ElteRio.Windows.Separator();
            this.fldBalanceAmount = new ElteRio.Windows.NumericField();
            this.separator3 = new ElteRio.Windows.Separator();
            this.fldPaidAmount = new ElteRio.Windows.NumericField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldDueAmount = new ElteRio.Windows.NumericField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldPaidToFrom = new ElteRio.Windows.TextBoxField();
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
            this.tblMain.Size = new System.Drawing.Size(398, 487);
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
            this.lblHeading.Text = "PAYMENT_VOUCHER";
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
            this.tblButtons.Location = new System.Drawing.Point(0, 447);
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
            this.pnlControls.Controls.Add(this.fldApprovalDateTime);
            this.pnlControls.Controls.Add(this.separator8);
            this.pnlControls.Controls.Add(this.fldApprovalNumber);
            this.pnlControls.Controls.Add(this.separator7);
            this.pnlControls.Controls.Add(this.fldCardOrChequeOrVoucherNo);
            this.pnlControls.Controls.Add(this.separator6);
            this.pnlControls.Controls.Add(this.fldCardOrBankOrVoucherName);
            this.pnlControls.Controls.Add(this.separator5);
            this.pnlControls.Controls.Add(this.fldPaymentMode);
            this.pnlControls.Controls.Add(this.separator4);
            this.pnlControls.Controls.Add(this.fldBalanceAmount);
            this.pnlControls.Controls.Add(this.separator3);
            this.pnlControls.Controls.Add(this.fldPaidAmount);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.fldDueAmount);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.fldPaidToFrom);
            this.pnlControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControls.Location = new System.Drawing.Point(3, 33);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new System.Drawing.Size(392, 411);
            this.pnlControls.TabIndex = 0;
            // 
            // fldApprovalDateTime
            // 
            this.fldApprovalDateTime._AutoSetToday = false;
            this.fldApprovalDateTime._CustomFormat = "dd/MM/yyyy";
            this.fldApprovalDateTime._LabelText = "APPROVAL_DATE";
            this.fldApprovalDateTime._ReadOnly = false;
            this.fldApprovalDateTime._Value = new System.DateTime(2017, 1, 6, 6, 35, 52, 886);
            this.fldApprovalDateTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldApprovalDateTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldApprovalDateTime.Location = new System.Drawing.Point(6, 359);
            this.fldApprovalDateTime.Margin = new System.Windows.Forms.Padding(0);
            this.fldApprovalDateTime.Name = "fldApprovalDateTime";
            this.fldApprovalDateTime.Size = new System.Drawing.Size(380, 40);
            this.fldApprovalDateTime.TabIndex = 8;
            this.fldApprovalDateTime.TextAfterChange = "";
            // 
            // separator8
            // 
            this.separator8._BorderStyle3D = true;
            this.separator8._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator8._SeparatorHeight = 5;
            this.separator8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator8.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator8.Enabled = false;
            this.separator8.Location = new System.Drawing.Point(6, 355);
            this.separator8.Margin = new System.Windows.Forms.Padding(0);
            this.separator8.Name = "separator8";
            this.separator8.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator8.Size = new System.Drawing.Size(380, 4);
            this.separator8.TabIndex = 13;
            this.separator8.TabStop = false;
            // 
            // fldApprovalNumber
            // 
            this.fldApprovalNumber._AllowedCahracters = "";
            this.fldApprovalNumber._BorderBottom = false;
            this.fldApprovalNumber._LabelText = "APPROVAL_NUMBER";
            this.fldApprovalNumber._Mandatory = false;
            this.fldApprovalNumber._NotAllowedCahracters = "";
            this.fldApprovalNumber._ReadOnly = false;
            this.fldApprovalNumber._Value = "";
            this.fldApprovalNumber._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldApprovalNumber._ValueMaxLength = 100;
            this.fldApprovalNumber._ValueMinLength = 0;
            this.fldApprovalNumber._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldApprovalNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldApprovalNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldApprovalNumber.IsInputTranslateable = true;
            this.fldApprovalNumber.Location = new System.Drawing.Point(6, 315);
            this.fldApprovalNumber.Margin = new System.Windows.Forms.Padding(0);
            this.fldApprovalNumber.Name = "fldApprovalNumber";
            this.fldApprovalNumber.Size = new System.Drawing.Size(380, 40);
            this.fldApprovalNumber.TabIndex = 7;
            // 
            // separator7
            // 
            this.separator7._BorderStyle3D = true;
            this.separator7._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator7._SeparatorHeight = 5;
            this.separator7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator7.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator7.Enabled = false;
            this.separator7.Location = new System.Drawing.Point(6, 311);
            this.separator7.Margin = new System.Windows.Forms.Padding(0);
            this.separator7.Name = "separator7";
            this.separator7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator7.Size = new System.Drawing.Size(380, 4);
            this.separator7.TabIndex = 11;
            this.separator7.TabStop = false;
            // 
            // fldCardOrChequeOrVoucherNo
            // 
            this.fldCardOrChequeOrVoucherNo._AllowedCahracters = "";
            this.fldCardOrChequeOrVoucherNo._BorderBottom = false;
            this.fldCardOrChequeOrVoucherNo._LabelText = "CARD_NUMBER";
            this.fldCardOrChequeOrVoucherNo._Mandatory = false;
            this.fldCardOrChequeOrVoucherNo._NotAllowedCahracters = "";
            this.fldCardOrChequeOrVoucherNo._ReadOnly = false;
            this.fldCardOrChequeOrVoucherNo._Value = "";
            this.fldCardOrChequeOrVoucherNo._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCardOrChequeOrVoucherNo._ValueMaxLength = 100;
            this.fldCardOrChequeOrVoucherNo._ValueMinLength = 0;
            this.fldCardOrChequeOrVoucherNo._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCardOrChequeOrVoucherNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCardOrChequeOrVoucherNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCardOrChequeOrVoucherNo.IsInputTranslateable = true;
            this.fldCardOrChequeOrVoucherNo.Location = new System.Drawing.Point(6, 271);
            this.fldCardOrChequeOrVoucherNo.Margin = new System.Windows.Forms.Padding(0);
            this.fldCardOrChequeOrVoucherNo.Name = "fldCardOrChequeOrVoucherNo";
            this.fldCardOrChequeOrVoucherNo.Size = new System.Drawing.Size(380, 40);
            this.fldCardOrChequeOrVoucherNo.TabIndex = 6;
            // 
            // separator6
            // 
            this.separator6._BorderStyle3D = true;
            this.separator6._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator6._SeparatorHeight = 5;
            this.separator6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator6.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator6.Enabled = false;
            this.separator6.Location = new System.Drawing.Point(6, 267);
            this.separator6.Margin = new System.Windows.Forms.Padding(0);
            this.separator6.Name = "separator6";
            this.separator6.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator6.Size = new System.Drawing.Size(380, 4);
            this.separator6.TabIndex = 9;
            this.separator6.TabStop = false;
            // 
            // fldCardOrBankOrVoucherName
            // 
            this.fldCardOrBankOrVoucherName._AllowedCahracters = "";
            this.fldCardOrBankOrVoucherName._BorderBottom = false;
            this.fldCardOrBankOrVoucherName._LabelText = "CARD_NAME";
            this.fldCardOrBankOrVoucherName._Mandatory = false;
            this.fldCardOrBankOrVoucherName._NotAllowedCahracters = "";
            this.fldCardOrBankOrVoucherName._ReadOnly = false;
            this.fldCardOrBankOrVoucherName._Value = "";
            this.fldCardOrBankOrVoucherName._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldCardOrBankOrVoucherName._ValueMaxLength = 100;
            this.fldCardOrBankOrVoucherName._ValueMinLength = 0;
            this.fldCardOrBankOrVoucherName._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldCardOrBankOrVoucherName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldCardOrBankOrVoucherName.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldCardOrBankOrVoucherName.IsInputTranslateable = true;
            this.fldCardOrBankOrVoucherName.Location = new System.Drawing.Point(6, 227);
            this.fldCardOrBankOrVoucherName.Margin = new System.Windows.Forms.Padding(0);
            this.fldCardOrBankOrVoucherName.Name = "fldCardOrBankOrVoucherName";
            this.fldCardOrBankOrVoucherName.Size = new System.Drawing.Size(380, 40);
            this.fldCardOrBankOrVoucherName.TabIndex = 5;
            // 
            // separator5
            // 
            this.separator5._BorderStyle3D = true;
            this.separator5._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator5._SeparatorHeight = 5;
            this.separator5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator5.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator5.Enabled = false;
            this.separator5.Location = new System.Drawing.Point(6, 223);
            this.separator5.Margin = new System.Windows.Forms.Padding(0);
            this.separator5.Name = "separator5";
            this.separator5.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator5.Size = new System.Drawing.Size(380, 4);
            this.separator5.TabIndex = 7;
            this.separator5.TabStop = false;
            // 
            // fldPaymentMode
            // 
            this.fldPaymentMode._AllowNewValues = false;
            this.fldPaymentMode._LabelText = "PAYMENT_MODE";
            this.fldPaymentMode._Mandatory = false;
            this.fldPaymentMode._ReadOnly = false;
            this.fldPaymentMode._SelectedIndex = -1;
            this.fldPaymentMode._SelectedText = "";
            this.fldPaymentMode._SelectedValue = -2147483648;
            this.fldPaymentMode._Sorted = false;
            this.fldPaymentMode._ValueMaxLength = 100;
            this.fldPaymentMode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaymentMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaymentMode.Location = new System.Drawing.Point(6, 182);
            this.fldPaymentMode.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaymentMode.Name = "fldPaymentMode";
            this.fldPaymentMode.Size = new System.Drawing.Size(380, 41);
            this.fldPaymentMode.TabIndex = 4;
            this.fldPaymentMode._OnSelectedItemChanged += new ElteRio.Windows.ComboBoxField.SelectedItemChanged(this.fldPaymentMode__OnSelectedItemChanged);
            // 
            // separator4
            // 
            this.separator4._BorderStyle3D = true;
            this.separator4._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator4._SeparatorHeight = 5;
            this.separator4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator4.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator4.Enabled = false;
            this.separator4.Location = new System.Drawing.Point(6, 178);
            this.separator4.Margin = new System.Windows.Forms.Padding(0);
            this.separator4.Name = "separator4";
            this.separator4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator4.Size = new System.Drawing.Size(380, 4);
            this.separator4.TabIndex = 5;
            this.separator4.TabStop = false;
            // 
            // fldBalanceAmount
            // 
            this.fldBalanceAmount._DecimalPlaces = 2;
            this.fldBalanceAmount._Increment = 0.05m;
            this.fldBalanceAmount._LabelText = "BALANCE";
            this.fldBalanceAmount._Mandatory = false;
            this.fldBalanceAmount._MaximumValue = 2147483647m;
            this.fldBalanceAmount._MinimumValue = 0m;
            this.fldBalanceAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldBalanceAmount._ReadOnly = true;
            this.fldBalanceAmount._Value = 0m;
            this.fldBalanceAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldBalanceAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldBalanceAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldBalanceAmount.Location = new System.Drawing.Point(6, 138);
            this.fldBalanceAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldBalanceAmount.Name = "fldBalanceAmount";
            this.fldBalanceAmount.Size = new System.Drawing.Size(380, 40);
            this.fldBalanceAmount.TabIndex = 3;
            this.fldBalanceAmount.TabStop = false;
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
            // fldPaidAmount
            // 
            this.fldPaidAmount._DecimalPlaces = 2;
            this.fldPaidAmount._Increment = 0.05m;
            this.fldPaidAmount._LabelText = "PAID";
            this.fldPaidAmount._Mandatory = false;
            this.fldPaidAmount._MaximumValue = 2147483647m;
            this.fldPaidAmount._MinimumValue = 0m;
            this.fldPaidAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldPaidAmount._Value = 0m;
            this.fldPaidAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaidAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaidAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaidAmount.Location = new System.Drawing.Point(6, 94);
            this.fldPaidAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaidAmount.Name = "fldPaidAmount";
            this.fldPaidAmount.Size = new System.Drawing.Size(380, 40);
            this.fldPaidAmount.TabIndex = 2;
            this.fldPaidAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldPaidAmount__OnValueChanged);
            // 
            // separator2
            // 
            this.separator2._BorderStyle3D = true;
            this.separator2._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator2._SeparatorHeight = 5;
            this.separator2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator2.Enabled = false;
            this.separator2.Location = new System.Drawing.Point(6, 90);
            this.separator2.Margin = new System.Windows.Forms.Padding(0);
            this.separator2.Name = "separator2";
            this.separator2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator2.Size = new System.Drawing.Size(380, 4);
            this.separator2.TabIndex = 15;
            this.separator2.TabStop = false;
            // 
            // fldDueAmount
            // 
            this.fldDueAmount._DecimalPlaces = 2;
            this.fldDueAmount._Increment = 0.05m;
            this.fldDueAmount._LabelText = "DUE_AMOUNT";
            this.fldDueAmount._Mandatory = false;
            this.fldDueAmount._MaximumValue = 2147483647m;
            this.fldDueAmount._MinimumValue = 0m;
            this.fldDueAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldDueAmount._ReadOnly = true;
            this.fldDueAmount._Value = 0m;
            this.fldDueAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldDueAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldDueAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldDueAmount.Enabled = false;
            this.fldDueAmount.Location = new System.Drawing.Point(6, 50);
            this.fldDueAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldDueAmount.Name = "fldDueAmount";
            this.fldDueAmount.Size = new System.Drawing.Size(380, 40);
            this.fldDueAmount.TabIndex = 1;
            this.fldDueAmount.TabStop = false;
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = System.Drawing.SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new System.Drawing.Point(6, 46);
            this.separator1.Margin = new System.Windows.Forms.Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.separator1.Size = new System.Drawing.Size(380, 4);
            this.separator1.TabIndex = 18;
            this.separator1.TabStop = false;
            // 
            // fldPaidToFrom
            // 
            this.fldPaidToFrom._AllowedCahracters = "";
            this.fldPaidToFrom._BorderBottom = false;
            this.fldPaidToFrom._LabelText = "PAID_TO";
            this.fldPaidToFrom._Mandatory = false;
            this.fldPaidToFrom._NotAllowedCahracters = "";
            this.fldPaidToFrom._ReadOnly = true;
            this.fldPaidToFrom._Value = "";
            this.fldPaidToFrom._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldPaidToFrom._ValueMaxLength = 100;
            this.fldPaidToFrom._ValueMinLength = 0;
            this.fldPaidToFrom._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldPaidToFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldPaidToFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldPaidToFrom.IsInputTranslateable = true;
            this.fldPaidToFrom.Location = new System.Drawing.Point(6, 6);
            this.fldPaidToFrom.Margin = new System.Windows.Forms.Padding(0);
            this.fldPaidToFrom.Name = "fldPaidToFrom";
            this.fldPaidToFrom.Size = new System.Drawing.Size(380, 40);
            this.fldPaidToFrom.TabIndex = 0;
            this.fldPaidToFrom.TabStop = false;
            // 
            // PaymentOnlyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(400, 512);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaymentOnlyDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PAYMENT_VOUCHER";
            this.Load += new System.EventHandler(this.PaymentOnlyDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.Separator separator4;
        /// <summary>
        /// Holds the enPaymentMode number of the selected item as an int value.
        /// </summary>
        private ElteRio.Windows.ComboBoxInt32ValueField fldPaymentMode;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.TextBoxField fldCardOrBankOrVoucherName;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.TextBoxField fldCardOrChequeOrVoucherNo;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.TextBoxField fldApprovalNumber;
        private ElteRio.Windows.Separator separator8;
        /// <summary>
        /// Shares one value between approval date, completed date, cheque date and expiry date,
        /// depending on the label set by the mode handler.
        /// </summary>
        private ElteRio.Windows.DateTimeField fldApprovalDateTime;
        public ElteRio.Windows.Separator separator2;
        public ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.NumericField fldBalanceAmount;
        /// <summary>
        /// Editable amount whose changes drive the balance and the OK button state.
        /// </summary>
        private ElteRio.Windows.NumericField fldPaidAmount;
        private ElteRio.Windows.NumericField fldDueAmount;
        private ElteRio.Windows.TextBoxField fldPaidToFrom;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
    }
}

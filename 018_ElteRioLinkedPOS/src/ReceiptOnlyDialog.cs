/*
 * Shows a modal form that records one received payment and writes the result into a VMPaymentInfo
 * object supplied by the caller. Before showing the form, the caller sets the allowed modes, the
 * starting mode, the edit switches and PaymentInfo (payer name, due amount, settled amount). The
 * Load handler turns these into the payment-mode list and the field values. Choosing a mode
 * relabels and enables fields; for card, bank and mobile-money modes it also opens a head-office
 * lookup whose choice fills the name and number fields and the selected account. OK validates the
 * fields for the chosen mode, copies them and the session identifiers into PaymentInfo, and closes
 * the form.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;
using ElteRio.Windows;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Callers read PaymentInfo, PaidOrReceivedAmount, SelectedPaymentMode and SelectedAccount
    /// after ShowDialog returns DialogResult.OK; on Cancel none of them is updated from the fields.
    /// </summary>
    public class ReceiptOnlyDialog : ThemedForm
    {
        /// <summary>
        /// Filled by reference from GetAccount after a lookup dialog returns OK, and reset to null
        /// at the start of every payment-mode change. So after switching from a card mode to Cash
        /// it is null, and OK stores an empty account id.
        /// </summary>
        VMAccounts m_SelectedAccount = null;

        /// <summary>
        /// Flag set tested in Load; only the flags checked there add an entry to the mode list.
        /// With this default, Cash, DebitCard, CreditCard and MobileMoney are listed, because
        /// BillToAccount has no entry of its own.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enAllowedPaymentMode m_AllowedPaymentTypes = enAllowedPaymentMode.Cash |
                                                             enAllowedPaymentMode.CreditCard |
                                                             enAllowedPaymentMode.DebitCard |
                                                             enAllowedPaymentMode.BillToAccount |
                                                             enAllowedPaymentMode.MobileMoney;

        /// <summary>
        /// Starting value that Load selects in the combo box; on OK it is overwritten with whatever
        /// mode the user left selected.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enPaymentMode m_SelectedPaymentMode = enPaymentMode.Cash;

        /// <summary>
        /// Written only by a successful OK, as the received amount at that moment.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        decimal m_PaidOrReceivedAmount = (decimal)0.0;

        /// <summary>
        /// Copied into the payment-mode combo box's Enabled state during Load; if false, the mode
        /// chosen by the caller cannot be changed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowChangingPaymentMode = true;

        /// <summary>
        /// Applied to the received-amount field in Load before the mode handler runs; that handler
        /// then sets the field's Enabled state again for the selected mode.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowChangingPaidAmount = true;

        /// <summary>
        /// Governs two things: whether the None mode can appear in the list, and whether OK stays
        /// enabled at a zero amount. The OK click still rejects an amount of zero or less for any
        /// mode other than None.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowZeroPaidAmount = true;

        /// <summary>
        /// The same instance is read in Load for the payer name and the amounts, and is filled in
        /// place by OK. The caller therefore gets results on the object it passed in.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMPaymentInfo m_PaymentInfo = new VMPaymentInfo();

        public enAllowedPaymentMode AllowedPaymentTypes
        {
            get
            {
                return m_AllowedPaymentTypes;
            }
            set
            {
                m_AllowedPaymentTypes = value;
            }
        }

        public enPaymentMode SelectedPaymentMode
        {
            get
            {
                return m_SelectedPaymentMode;
            }
            set
            {
                m_SelectedPaymentMode = value;
            }
        }

        public decimal PaidOrReceivedAmount
        {
            get
            {
                return m_PaidOrReceivedAmount;
            }
            set
            {
                m_PaidOrReceivedAmount = value;
            }
        }

        public bool AllowChangingPaymentMode
        {
            get
            {
                return m_AllowChangingPaymentMode;
            }
            set
            {
                m_AllowChangingPaymentMode = value;
            }
        }

        public bool AllowChangingPaidAmount
        {
            get
            {
                return m_AllowChangingPaidAmount;
            }
            set
            {
                m_AllowChangingPaidAmount = value;
            }
        }

        public bool AllowZeroPaidAmount
        {
            get
            {
                return m_AllowZeroPaidAmount;
            }
            set
            {
                m_AllowZeroPaidAmount = value;
            }
        }

        /// <summary>
        /// Must be set before the form loads, because Load reads the payer name, DueAmount and
        /// SettledAmount from it.
        /// </summary>
        public VMPaymentInfo PaymentInfo
        {
            get
            {
                return m_PaymentInfo;
            }
            set
            {
                m_PaymentInfo = value;
            }
        }

        /// <summary>
        /// Read-only; null until a lookup dialog in the mode handler returns OK, and null again
        /// after any later mode change.
        /// </summary>
        public VMAccounts SelectedAccount
        {
            get
            {
                return m_SelectedAccount;
            }
        }

        /// <summary>
        /// Locale layout is applied to the form before the designer controls are created and added.
        /// </summary>
        public ReceiptOnlyDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form is first shown. It builds the mode list, copies the caller's
        /// settings into the fields, then runs the two change handlers so that labels, the balance
        /// and the OK button match the starting state.
        /// </summary>
        private void PaymentOnlyDialog_Load(object sender, EventArgs e)
        {
            // Stops the designer from filling the list or reaching CClientContext, which the
            // Voucher check below uses.
            if(DesignMode)
                return;

            // Each added item takes the next position, so the list follows the order of the checks
            // below. For example, with the default flags the order is Cash, DebitCard, CreditCard,
            // MobileMoney, plus None first if its test passes.
            int _Index = 0;
            // The None entry needs its flag test to pass and zero amounts to be allowed, since
            // choosing None means no money is taken.
            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.None) == enAllowedPaymentMode.None && m_AllowZeroPaidAmount)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.None.ToString());
                _Item.Value = (int)enPaymentMode.None;
                fldPaymentMode.AddItem(_Index++, _Item);
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.Cash) == enAllowedPaymentMode.Cash)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.Cash.ToString());
                _Item.Value = (int)enPaymentMode.Cash;
                fldPaymentMode.AddItem(_Index++, _Item);
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.DebitCard) == enAllowedPaymentMode.DebitCard)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.DebitCard.ToString());
                _Item.Value = (int)enPaymentMode.DebitCard;
                fldPaymentMode.AddItem(_Index++, _Item);
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.CreditCard) == enAllowedPaymentMode.CreditCard)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.CreditCard.ToString());
                _Item.Value = (int)enPaymentMode.CreditCard;
                fldPaymentMode.AddItem(_Index++, _Item);
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.MobileMoney) == enAllowedPaymentMode.MobileMoney)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.MobileMoney.ToString());
                _Item.Value = (int)enPaymentMode.MobileMoney;
                fldPaymentMode.AddItem(_Index++, _Item);
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.BankWire) == enAllowedPaymentMode.BankWire)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.BankWire.ToString());
                _Item.Value = (int)enPaymentMode.BankWire;
                fldPaymentMode.AddItem(_Index++, _Item);
            }
            
            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.Cheque) == enAllowedPaymentMode.Cheque)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.Cheque.ToString());
                _Item.Value = (int)enPaymentMode.Cheque;
                fldPaymentMode.AddItem(_Index++, _Item);
            }

            // Voucher is left out in the Lite edition even if its flag is set.
            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.Voucher) == enAllowedPaymentMode.Voucher &&
                 CClientContext.Current.LinkedPOS.Edition != enEdition.Lite)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.Voucher.ToString());
                _Item.Value = (int)enPaymentMode.Voucher;
                fldPaymentMode.AddItem(_Index++, _Item);
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.Coupon) == enAllowedPaymentMode.Coupon)
            {
                CListBoxInt32Item _Item = new CListBoxInt32Item();
                _Item.Text = CLocale.GetTextByName(enPaymentMode.Coupon.ToString());
                _Item.Value = (int)enPaymentMode.Coupon;
                fldPaymentMode.AddItem(_Index++, _Item);
            }

            // Payer name comes from PaymentInfo; the field is read-only in the designer, so the
            // user cannot edit it.
            fldReceivedFrom._Value = m_PaymentInfo.PaidToOrReceiptFromName;
            // Preselects the caller's mode by its integer value. This must happen before the mode
            // handler is called below, because that handler reads _SelectedValue.
            fldPaymentMode._SelectedValue = (int)m_SelectedPaymentMode;
            fldPaymentMode.Enabled = m_AllowChangingPaymentMode;
            // A negative due amount is shown as zero; for example, -15.00 is displayed as 0.00.
            fldDueAmount._Value = m_PaymentInfo.DueAmount >= 0.0m ? m_PaymentInfo.DueAmount : 0.0m;
            fldReceivedAmount._Value = m_PaymentInfo.SettledAmount;
            fldReceivedAmount.Enabled = m_AllowChangingPaidAmount;
            // Provisional balance from the raw amounts. The calls below overwrite it: the handler
            // sets it to 0, then the value handler recomputes it from the field values.
            fldBalanceAmount._Value = (m_PaymentInfo.DueAmount - m_PaymentInfo.SettledAmount);
            fldApprovalDateTime._Value = CDT.GetCurrentDateTime();

            // The handler is called directly so the starting mode's labels and field states are
            // applied. For a card, bank or mobile-money starting mode, this opens the lookup
            // dialog while the form is loading. The item argument is unused by the handler, so
            // null is passed.
            fldPaymentMode__OnSelectedItemChanged(fldPaymentMode, null);
            // Runs after the mode handler because that handler may zero the received amount and
            // resets the balance. This call then sets the final balance and the OK button state
            // from the field values.
            fldPaidAmount__OnValueChanged(fldReceivedAmount, fldReceivedAmount._Value);
        }

        
        /// <summary>
        /// Sets field labels, enabled and visible states for the chosen mode. Card, bank and
        /// mobile-money modes also open a modal lookup each time they are chosen. Name and number
        /// fields are disabled in those modes, so they can only be filled through the lookup.
        /// Cancelling the lookup leaves the fields unchanged and the account null.
        /// </summary>
        private void fldPaymentMode__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            // Any account from an earlier lookup is dropped before the new mode is handled.
            m_SelectedAccount = null;
            // Returns early if the sender is not the integer-valued combo box; the account has
            // already been cleared at that point.
            ComboBoxInt32ValueField _PaymentMode = _Field as ComboBoxInt32ValueField;
            if (_PaymentMode == null)
                return;

            //check if its cash
            if (_PaymentMode._SelectedValue == (int)enPaymentMode.Cash)
            {
                // Cash needs no instrument details. The name and number fields are disabled, the
                // approval number is hidden, and the date is set to the current time.
                fldReceivedAmount.Enabled = true;
                fldBalanceAmount._Value = 0.0m;
                fldCardOrBankOrVoucherName.Enabled = false;
                fldCardOrChequeOrVoucherNo.Enabled = false;

                fldApprovalNumber.Enabled = false;
                fldApprovalNumber.Visible = false;
                separator7.Visible = false;

                fldApprovalDateTime.Enabled = false;
                fldApprovalDateTime._Value = CUtility.GetCurrentDateTime();
            }
            else if (_PaymentMode._SelectedValue == (int)enPaymentMode.DebitCard)
            {
                fldReceivedAmount.Enabled = true;
                fldBalanceAmount._Value = 0.0m;
                fldCardOrBankOrVoucherName.Enabled = false;
                fldCardOrChequeOrVoucherNo.Enabled = false;

                fldApprovalNumber.Enabled = true;
                fldApprovalNumber.Visible = true;
                separator7.Visible = true;

                fldApprovalDateTime.Enabled = true;

                fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("CARD_NAME","Card Name");

                // The lookup opens every time DebitCard is chosen, including when it is the
                // starting mode during Load.
                using (HeadOfficeDebitCardAccountLookupDialog _Dlg = new HeadOfficeDebitCardAccountLookupDialog())
                {
                    if (_Dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        ElteRio.LinkedPOS.IntegrationKit.VMCardAccounts _debitCardAccount =  _Dlg.SelectedDebitCardAccount;

                        // The card account key is used to fetch the general account record into
                        // m_SelectedAccount by reference. On OK, that record's AccountIdPK is
                        // stored as CardOrBankOrVoucherAccountId.
                        CClientContext.Current.LinkedPOS.GetAccount(_debitCardAccount.CardAccountIdPK, ref m_SelectedAccount);

                        fldCardOrBankOrVoucherName._Value = _debitCardAccount.CardName;
                        fldCardOrChequeOrVoucherNo._Value = _debitCardAccount.CardNumber;
                    }
                }
            }
            else if (_PaymentMode._SelectedValue == (int)enPaymentMode.CreditCard)
            {
                fldReceivedAmount.Enabled = true;
                fldBalanceAmount._Value = 0.0m;
                fldCardOrBankOrVoucherName.Enabled = false;
                fldCardOrChequeOrVoucherNo.Enabled = false;

                fldApprovalNumber.Enabled = true;
                fldApprovalNumber.Visible = true;
                separator7.Visible = true;

                fldApprovalDateTime.Enabled = true;

                fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("CARD_NAME", "Card Name");

                using (HeadOfficeCreditCardAccountLookupDialog _Dlg = new HeadOfficeCreditCardAccountLookupDialog())
                {
                    if (_Dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        ElteRio.LinkedPOS.IntegrationKit.VMCardAccounts _creditCardAccount = _Dlg.SelectedCreditCardAccount;

                        CClientContext.Current.LinkedPOS.GetAccount(_creditCardAccount.CardAccountIdPK, ref m_SelectedAccount);

                        fldCardOrBankOrVoucherName._Value = _creditCardAccount.CardName;
                        fldCardOrChequeOrVoucherNo._Value = _creditCardAccount.CardNumber;
                    }
                }
            }
            else if (_PaymentMode._SelectedValue == (int)enPaymentMode.BankWire)
            {
                fldReceivedAmount.Enabled = true;
                fldBalanceAmount._Value = 0.0m;
                fldCardOrBankOrVoucherName.Enabled = false;
                fldCardOrChequeOrVoucherNo.Enabled = false;

                fldApprovalNumber.Enabled = true;
                fldApprovalNumber.Visible = true;
                separator7.Visible = true;

                fldApprovalDateTime.Enabled = true;

                // BankWire reuses the card fields, relabelled as account title, account number,
                // reference number and completed date.
                fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("ACCOUNT_TITLE", "Account Title");
                fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("ACCOUNT_NUMBER", "Account Number");
                fldApprovalNumber._LabelText = CLocale.GetTextByName("REFERENCE_NUMBER", "Reference Number");
                fldApprovalDateTime._LabelText = CLocale.GetTextByName("COMPLETED_DATE", "Completed Date");

                using (HeadOfficeBankAccountLookupDialog _Dlg = new HeadOfficeBankAccountLookupDialog())
                {
                    if (_Dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        ElteRio.LinkedPOS.IntegrationKit.VMBankAccounts _bankAccount = _Dlg.SelectedBankAccount;

                        CClientContext.Current.LinkedPOS.GetAccount(_bankAccount.BankAccountIdPK, ref m_SelectedAccount);

                        fldCardOrBankOrVoucherName._Value = _bankAccount.AccountTitle;
                        fldCardOrChequeOrVoucherNo._Value = _bankAccount.AccountNumber;
                    }
                }
            }
            else if (_PaymentMode._SelectedValue == (int)enPaymentMode.Cheque)
            {
                fldReceivedAmount.Enabled = true;
                fldBalanceAmount._Value = 0.0m;
                fldCardOrBankOrVoucherName.Enabled = false;
                fldCardOrChequeOrVoucherNo.Enabled = false;

                fldApprovalNumber.Enabled = true;
                fldApprovalNumber.Visible = true;
                separator7.Visible = true;

                fldApprovalDateTime.Enabled = true;

                fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("ACCOUNT_TITLE", "Account Title");
                fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("ACCOUNT_NUMBER", "Account Number");
                fldApprovalNumber._LabelText = CLocale.GetTextByName("CHEQUE_NUMBER", "Cheque Number");
                fldApprovalDateTime._LabelText = CLocale.GetTextByName("CHEQUE_DATE", "Cheque Date");

                // Cheque uses the same bank lookup as BankWire; only the approval labels change to
                // cheque number and cheque date.
                using (HeadOfficeBankAccountLookupDialog _Dlg = new HeadOfficeBankAccountLookupDialog())
                {
                    if (_Dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        ElteRio.LinkedPOS.IntegrationKit.VMBankAccounts _bankAccount = _Dlg.SelectedBankAccount;

                        CClientContext.Current.LinkedPOS.GetAccount(_bankAccount.BankAccountIdPK, ref m_SelectedAccount);

                        fldCardOrBankOrVoucherName._Value = _bankAccount.AccountTitle;
                        fldCardOrChequeOrVoucherNo._Value = _bankAccount.AccountNumber;
                    }
                }
            }
            else if (_PaymentMode._SelectedValue == (int)enPaymentMode.Coupon)
            {
                // Coupon and Voucher open no lookup. Their name and number fields are enabled for
                // typing, and the date field serves as an expiry date.
                fldReceivedAmount.Enabled = true;
                fldBalanceAmount._Value = 0.0m;
                fldCardOrBankOrVoucherName.Enabled = true;
                fldCardOrChequeOrVoucherNo.Enabled = true;

                fldApprovalNumber.Enabled = false;
                fldApprovalNumber.Visible = false;
                separator7.Visible = false;

                fldApprovalDateTime.Enabled = true;

                // This re-shows the number field and its separator, which the MobileMoney branch
                // hides.
                fldCardOrChequeOrVoucherNo.Visible = true;
                separator6.Visible = true;

                fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("COUPON_NAME", "Coupon Name");
                fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("COUPON_NUMBER", "Coupon Number");
                fldApprovalDateTime._LabelText = CLocale.GetTextByName("COUPON_EXPIRY_DATE", "Coupon Expiry Date");
            }
            else if (_PaymentMode._SelectedValue == (int)enPaymentMode.Voucher)
            {
                fldReceivedAmount.Enabled = true;
                fldBalanceAmount._Value = 0.0m;
                fldCardOrBankOrVoucherName.Enabled = true;
                fldCardOrChequeOrVoucherNo.Enabled = true;

                fldApprovalNumber.Enabled = false;
                fldApprovalNumber.Visible = false;
                separator7.Visible = false;

                fldApprovalDateTime.Enabled = true;

                fldCardOrChequeOrVoucherNo.Visible = true;
                separator6.Visible = true;

                fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("VOUCHER_NAME", "Voucher Name");
                fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("VOUCHER_NUMBER", "Voucher Number");
                fldApprovalDateTime._LabelText = CLocale.GetTextByName("VOUCHER_EXPIRY_DATE", "Voucher Expiry Date");
            }
            else if(_PaymentMode._SelectedValue == (int)enPaymentMode.MobileMoney)
            {
                fldReceivedAmount.Enabled = true;
                fldBalanceAmount._Value = 0.0m;
                fldCardOrBankOrVoucherName.Enabled = true;
                fldCardOrBankOrVoucherName.Visible = true;
                // MobileMoney hides the number field, and OK does not check it; only the provider
                // name is required there.
                fldCardOrChequeOrVoucherNo.Enabled = false;
                fldCardOrChequeOrVoucherNo.Visible = false;
                separator6.Visible = false;

                fldApprovalNumber.Enabled = true;
                fldApprovalNumber.Visible = true;
                separator7.Visible = true;

                fldApprovalDateTime.Enabled = true;

                fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("MOBILE_MONEY_PROVIDER", "Mobile Money Provider");


                // The chosen mobile-money account's title fills the provider field; its number
                // goes into the hidden number field and is still saved as InstrumentNumber on OK.
                using (HeadOfficeMobileMoneyAccountLookupDialog _Dlg = new HeadOfficeMobileMoneyAccountLookupDialog())
                {
                    if (_Dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        ElteRio.LinkedPOS.IntegrationKit.VMMobileMoneyAccounts _moneyAccount = _Dlg.SelectedMobileMoneyAccount;

                        CClientContext.Current.LinkedPOS.GetAccount(_moneyAccount.MobileMoneyAccountIdPK, ref m_SelectedAccount);

                        fldCardOrBankOrVoucherName._Value = _moneyAccount.AccountTitle;
                        fldCardOrChequeOrVoucherNo._Value = _moneyAccount.AccountNumber;
                    }
                }
            }
            else
            {
                // Fallback for None or any unlisted value: the amount is forced to 0 and locked,
                // and all instrument fields are disabled.
                fldReceivedAmount.Enabled = false;
                fldReceivedAmount._Value = 0.0m;
                fldReceivedAmount.Enabled = false;
                fldCardOrBankOrVoucherName.Enabled = false;
                fldCardOrChequeOrVoucherNo.Enabled = false;

                fldApprovalNumber.Enabled = false;
                // The approval number stays visible but disabled in this branch.
                fldApprovalNumber.Visible = true;
                separator7.Visible = true;
                
                fldApprovalDateTime.Enabled = false;
            }
        }

        /// <summary>
        /// Raised when the received amount changes, and called once from Load. It recomputes the
        /// balance and decides whether OK can be clicked.
        /// </summary>
        private void fldPaidAmount__OnValueChanged(object _Field, decimal _NewValue)
        {
            // Balance is computed from the displayed fields, not from PaymentInfo; for example,
            // due 250.00 and received 200.00 give 50.00.
            fldBalanceAmount._Value = fldDueAmount._Value - fldReceivedAmount._Value;

            // When zero is allowed, OK is always enabled. The click handler still rejects a
            // non-positive amount unless the mode is None.
            if (m_AllowZeroPaidAmount)
            {
                btnOK.Enabled = true;
                return;
            }

            // Otherwise OK is enabled only for a positive amount; for example, 0.00 disables it
            // and 0.01 enables it.
            btnOK.Enabled = fldReceivedAmount._Value > 0;
        }

        /// <summary>
        /// Validates the fields for the selected mode and returns early, without closing the form,
        /// at the first failure. That field receives focus so the user can correct it. Only after
        /// every check passes are the results written to PaymentInfo.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The mode is taken from the combo box; the property value set by the caller is
            // replaced here.
            m_SelectedPaymentMode = (enPaymentMode)fldPaymentMode._SelectedValue;

            // Every mode except None needs a positive amount, whether or not zero amounts are
            // allowed.
            if (m_SelectedPaymentMode != enPaymentMode.None &&
                fldReceivedAmount._Value <= 0.0m)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.POS_ZeroOrLessAmount.ToString(), "Amount must be greater than 0."));
                return;
            }

            // Cash and the default branch need no further fields. Card and mobile-money modes need
            // a name. Cheque, BankWire, Coupon and Voucher need both a name and a number.
            switch (m_SelectedPaymentMode)
            {
                case enPaymentMode.Cash:

                    break;

                case enPaymentMode.DebitCard:
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_INVALID_DEBIT_CARD.ToString(), "Debit Card Name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();
                        return;
                    }

                    break;

                case enPaymentMode.CreditCard:
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_INVALID_CREDIT_CARD.ToString(), "Credit Card Name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();
                        return;
                    }

                    break;

                // Only the provider name is checked, because the number field is hidden in this
                // mode.
                case enPaymentMode.MobileMoney:
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_InvalidCheque.ToString(), "Bank Name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();
                        return;
                    }

                    break;

                case enPaymentMode.Cheque:
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_InvalidCheque.ToString(), "Bank Name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_INVALID_CHEQUE_NUMBER.ToString(), "Cheque Number cannot be empty."));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }

                    break;

                // BankWire requires the account title and account number filled by the bank
                // lookup; it reuses the cheque error codes and messages.
                case enPaymentMode.BankWire:
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_InvalidCheque.ToString(), "Bank Name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_INVALID_CHEQUE_NUMBER.ToString(), "Cheque Number cannot be empty."));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }

                    break;
                case enPaymentMode.Coupon:
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_INVALID_COUPON_NAME.ToString(), "Coupon name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_INVALID_COUPON_NO.ToString(), "Coupon number cannot be empty."));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }

                    break;
                case enPaymentMode.Voucher:
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_INVALID_VOUCHER_NAME.ToString(), "Voucher name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(CLocale.GetTextByName(enReturnCode.POS_INVALID_VOUCHER_NO.ToString(), "Voucher number cannot be empty."));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }

                    break;
                    
                default:

                    break;
            }

            // Results are written only after every check has passed, so a rejected click leaves
            // PaymentInfo as it was.
            m_PaidOrReceivedAmount = fldReceivedAmount._Value;
            m_PaymentInfo.DueAmount = fldDueAmount._Value;
            m_PaymentInfo.SettledAmount = fldReceivedAmount._Value;
            m_PaymentInfo.BalAmount = fldBalanceAmount._Value;
            m_PaymentInfo.PaymentMode = fldPaymentMode._SelectedValue;
            // If no lookup succeeded, or the account has a blank id, the account id is stored as
            // an empty string.
            m_PaymentInfo.CardOrBankOrVoucherAccountId = m_SelectedAccount != null && !string.IsNullOrWhiteSpace(m_SelectedAccount.AccountIdPK) ? m_SelectedAccount.AccountIdPK : string.Empty ;
            m_PaymentInfo.CardOrBankOrVoucherName = fldCardOrBankOrVoucherName._Value;
            m_PaymentInfo.InstrumentNumber = fldCardOrChequeOrVoucherNo._Value;
            // The instrument amount is taken from the due amount, while SettledAmount holds the
            // received amount.
            m_PaymentInfo.InstrumentAmount = fldDueAmount._Value;
            // The single date field supplies both the instrument issue date and the approval
            // date-time.
            m_PaymentInfo.InstrumentIssueDate = fldApprovalDateTime._Value;
            m_PaymentInfo.ApprovalNumber = fldApprovalNumber._Value;
            m_PaymentInfo.ApprovalDateTime = fldApprovalDateTime._Value;
            // User, office and sale desk come from the current session, and the day id from
            // runtime settings, so these must be set before OK is clicked.
            m_PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            m_PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without touching PaymentInfo or the other result values.
            this.DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the components created with it, such as
            // the two layout tables.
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
            this.fldReceivedAmount = new ElteRio.Windows.NumericField();
            this.separator2 = new ElteRio.Windows.Separator();
            this.fldDueAmount = new ElteRio.Windows.NumericField();
            this.separator1 = new ElteRio.Windows.Separator();
            this.fldReceivedFrom = new ElteRio.Windows.TextBoxField();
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
            this.lblHeading.Text = "RECEIPT_VOUCHER";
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
            this.pnlControls.Controls.Add(this.fldReceivedAmount);
            this.pnlControls.Controls.Add(this.separator2);
            this.pnlControls.Controls.Add(this.fldDueAmount);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.fldReceivedFrom);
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
            this.fldBalanceAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldBalanceAmount._LabelText = "BALANCE";
            this.fldBalanceAmount._Mandatory = false;
            this.fldBalanceAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldBalanceAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldBalanceAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldBalanceAmount._ReadOnly = true;
            this.fldBalanceAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            // fldReceivedAmount
            // 
            this.fldReceivedAmount._DecimalPlaces = 2;
            this.fldReceivedAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldReceivedAmount._LabelText = "RECEIVED";
            this.fldReceivedAmount._Mandatory = false;
            this.fldReceivedAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldReceivedAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldReceivedAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldReceivedAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldReceivedAmount._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReceivedAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReceivedAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReceivedAmount.Location = new System.Drawing.Point(6, 94);
            this.fldReceivedAmount.Margin = new System.Windows.Forms.Padding(0);
            this.fldReceivedAmount.Name = "fldReceivedAmount";
            this.fldReceivedAmount.Size = new System.Drawing.Size(380, 40);
            this.fldReceivedAmount.TabIndex = 2;
            this.fldReceivedAmount._OnValueChanged += new ElteRio.Windows.NumericValueChanged(this.fldPaidAmount__OnValueChanged);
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
            this.fldDueAmount._Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.fldDueAmount._LabelText = "DUE_AMOUNT";
            this.fldDueAmount._Mandatory = false;
            this.fldDueAmount._MaximumValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.fldDueAmount._MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.fldDueAmount._NumericContentType = ElteRio.Windows.enDecimalContentType.Amount;
            this.fldDueAmount._ReadOnly = true;
            this.fldDueAmount._Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            // fldReceivedFrom
            // 
            this.fldReceivedFrom._AllowedCahracters = "";
            this.fldReceivedFrom._BorderBottom = false;
            this.fldReceivedFrom._LabelText = "RECEIVED_FROM";
            this.fldReceivedFrom._Mandatory = false;
            this.fldReceivedFrom._NotAllowedCahracters = "";
            this.fldReceivedFrom._ReadOnly = true;
            this.fldReceivedFrom._Value = "";
            this.fldReceivedFrom._ValueForeColor = System.Drawing.SystemColors.ControlText;
            this.fldReceivedFrom._ValueMaxLength = 100;
            this.fldReceivedFrom._ValueMinLength = 0;
            this.fldReceivedFrom._ValueType = ElteRio.Windows.enTextBoxContentType.Text;
            this.fldReceivedFrom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fldReceivedFrom.Dock = System.Windows.Forms.DockStyle.Top;
            this.fldReceivedFrom.IsInputTranslateable = true;
            this.fldReceivedFrom.Location = new System.Drawing.Point(6, 6);
            this.fldReceivedFrom.Margin = new System.Windows.Forms.Padding(0);
            this.fldReceivedFrom.Name = "fldReceivedFrom";
            this.fldReceivedFrom.Size = new System.Drawing.Size(380, 40);
            this.fldReceivedFrom.TabIndex = 0;
            this.fldReceivedFrom.TabStop = false;
            // 
            // ReceiptOnlyDialog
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
            this.Name = "ReceiptOnlyDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RECEIPT_VOUCHER";
            this.Load += new System.EventHandler(this.PaymentOnlyDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer container passed to the layout tables' constructors and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ElteRio.Windows.Heading2 lblHeading;
        private ElteRio.Windows.ButtonEx btnCancel;
        private ElteRio.Windows.ButtonEx btnOK;
        private ElteRio.Windows.PanelEx pnlControls;
        private ElteRio.Windows.Separator separator4;
        /// <summary>
        /// Its item values are the enPaymentMode integers added in Load, and its selection-changed
        /// event is wired to the mode handler.
        /// </summary>
        private ElteRio.Windows.ComboBoxInt32ValueField fldPaymentMode;
        private ElteRio.Windows.Separator separator5;
        private ElteRio.Windows.TextBoxField fldCardOrBankOrVoucherName;
        private ElteRio.Windows.Separator separator6;
        private ElteRio.Windows.TextBoxField fldCardOrChequeOrVoucherNo;
        private ElteRio.Windows.Separator separator7;
        private ElteRio.Windows.TextBoxField fldApprovalNumber;
        private ElteRio.Windows.Separator separator8;
        private ElteRio.Windows.DateTimeField fldApprovalDateTime;
        public ElteRio.Windows.Separator separator2;
        public ElteRio.Windows.Separator separator3;
        private ElteRio.Windows.Separator separator1;
        private ElteRio.Windows.NumericField fldBalanceAmount;
        /// <summary>
        /// Its value-changed event is wired to fldPaidAmount__OnValueChanged, which keeps the
        /// balance and the OK button in step with it.
        /// </summary>
        private ElteRio.Windows.NumericField fldReceivedAmount;
        private ElteRio.Windows.NumericField fldDueAmount;
        private ElteRio.Windows.TextBoxField fldReceivedFrom;
        private ElteRio.Windows.TableLayoutPanelEx tblMain;
        private ElteRio.Windows.TableLayoutPanelEx tblButtons;
    }
}

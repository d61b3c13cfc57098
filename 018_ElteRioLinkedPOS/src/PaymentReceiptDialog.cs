/*
 * Runs a modal dialog that records one payment or receipt against a due amount and writes the
 * result back into the caller's VMPaymentInfo. The caller sets the public properties before
 * showing the form, and the Load handler then fills the payment-mode list, copies the amounts into
 * the fields and brings the dependent fields into line. The payment-mode handler enables, hides,
 * relabels and refills the instrument fields for each mode, and the amount handler keeps the
 * balance and the OK button current. The OK handler checks the fields for the chosen mode and
 * copies every field into PaymentInfo; Cancel leaves PaymentInfo untouched.
 */
using System;
using System.Windows.Forms;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class PaymentReceiptDialog : ElteRio.Windows.ThemedForm
    {
        public PaymentReceiptDialog()
        {
            // The form is passed to the locale layout helper before InitializeComponent creates
            // any child controls.
            ElteRio.Common.CLocale.SetLayout(this);
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Each backing field below is hidden from debugger variable views; the debugger shows only
        /// the public property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_DialogTitle = "";

        /// <summary>
        /// When this is not blank, it replaces the window caption, and the mode-specific labels for
        /// the name and amount fields are then left as the designer set them.
        /// </summary>
        public string DialogTitle
        {
            get { return m_DialogTitle; }
            set { m_DialogTitle = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_HeadingText = "";

        /// <summary>
        /// When this is not blank, it replaces the heading text; otherwise the heading follows
        /// PaymentReceiptMode.
        /// </summary>
        public string HeadingText
        {
            get { return m_HeadingText; }
            set { m_HeadingText = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enPaymentReceiptMode m_PaymentReceiptMode = enPaymentReceiptMode.Payment;

        /// <summary>
        /// Receipt and Payment choose between the "received" and "paid" captions and labels in
        /// Load; any other value leaves the designer text in place.
        /// </summary>
        public enPaymentReceiptMode PaymentReceiptMode
        {
            get { return m_PaymentReceiptMode; }
            set { m_PaymentReceiptMode = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enAllowedPaymentMode m_AllowedPaymentTypes = enAllowedPaymentMode.CashAllowed | enAllowedPaymentMode.DebitCardAllowed | enAllowedPaymentMode.CreditCardAllowed | enAllowedPaymentMode.WalletAllowed | enAllowedPaymentMode.EFT_POS_Allowed;

        /// <summary>
        /// Bit flags that decide which entries Load adds to the payment-mode list. By default they
        /// name cash, debit card, credit card, wallet and EFT POS.
        /// </summary>
        public enAllowedPaymentMode AllowedPaymentTypes
        {
            get { return m_AllowedPaymentTypes; }
            set { m_AllowedPaymentTypes = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private enPaymentMode m_SelectedPaymentMode = enPaymentMode.CashPayment;

        /// <summary>
        /// Serves as both input and output: Load preselects this mode in the list, and OK
        /// overwrites it with the mode the user chose.
        /// </summary>
        public enPaymentMode SelectedPaymentMode
        {
            get { return m_SelectedPaymentMode; }
            set { m_SelectedPaymentMode = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal m_PaidOrReceivedAmount = 0.0M;

        /// <summary>
        /// Written only by a successful OK, from the paid/received field; after Cancel it keeps
        /// whatever value it had before.
        /// </summary>
        public decimal PaidOrReceivedAmount
        {
            get { return m_PaidOrReceivedAmount; }
            set { m_PaidOrReceivedAmount = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowChangingPaymentMode = true;

        /// <summary>
        /// Copied to the Enabled state of the payment-mode list in Load.
        /// </summary>
        public bool AllowChangingPaymentMode
        {
            get { return m_AllowChangingPaymentMode; }
            set { m_AllowChangingPaymentMode = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowChangingPaidAmount = true;

        /// <summary>
        /// Acts as a cap on the amount field: every time the payment-mode handler runs, it ANDs its
        /// own result with this value, so no mode can unlock the amount when this is false.
        /// </summary>
        public bool AllowChangingPaidAmount
        {
            get { return m_AllowChangingPaidAmount; }
            set { m_AllowChangingPaidAmount = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_AllowZeroPaidAmount = true;

        /// <summary>
        /// When false, the Nil option is left out of the list and OK stays disabled until the
        /// amount is above zero. Even when true, OK still rejects a zero amount for every mode
        /// except Nil.
        /// </summary>
        public bool AllowZeroPaidAmount
        {
            get { return m_AllowZeroPaidAmount; }
            set { m_AllowZeroPaidAmount = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private VMPaymentInfo m_PaymentInfo = new VMPaymentInfo();

        /// <summary>
        /// Provides the starting name, due amount and settled amount, and receives the results on
        /// OK. Load reads it without a null check, so it must not be null when the form loads.
        /// </summary>
        public VMPaymentInfo PaymentInfo
        {
            get { return m_PaymentInfo; }
            set { m_PaymentInfo = value; }
        }

        #endregion Properties

        #region Event Handlers

        private void PaymentReceiptDialog_Load(object sender, EventArgs e)
        {
            // Returns at once when the designer hosts the form, so no locale lookups or client
            // context are touched at design time.
            if (this.DesignMode) { return; }

            if (!string.IsNullOrWhiteSpace(m_DialogTitle))
            {
                this.Text = m_DialogTitle;
            }
            else
            {
                // Only the two known modes are handled; any other mode keeps the designer's
                // caption and labels.
                if (m_PaymentReceiptMode == enPaymentReceiptMode.Receipt)
                {
                    this.Text = ElteRio.Common.CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher");
                    lblHeading._DisplayText = ElteRio.Common.CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher");
                    fldPaidToOrReceivedFrom._LabelText = ElteRio.Common.CLocale.GetTextByName("RECEIVED_FROM", "Received From");
                    fldPaidOrReceivedAmount._LabelText = ElteRio.Common.CLocale.GetTextByName("RECEIVED", "Received");
                }
                else if (m_PaymentReceiptMode == enPaymentReceiptMode.Payment)
                {
                    this.Text = ElteRio.Common.CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher");
                    lblHeading._DisplayText = ElteRio.Common.CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher");
                    fldPaidToOrReceivedFrom._LabelText = ElteRio.Common.CLocale.GetTextByName("PAID_TO", "Paid To");
                    fldPaidOrReceivedAmount._LabelText = ElteRio.Common.CLocale.GetTextByName("PAID", "Paid");
                }
            }

            // In both branches translation is turned off on the heading before its Text and
            // _DisplayText are assigned, so the text set here is exactly what is shown.
            if (!string.IsNullOrWhiteSpace(m_HeadingText))
            {
                lblHeading._TranslationEnabled = false;
                lblHeading.Text = m_HeadingText;
                lblHeading._DisplayText = m_HeadingText;
            }
            else
            {
                lblHeading._TranslationEnabled = false;
                if (m_PaymentReceiptMode == enPaymentReceiptMode.Receipt)
                {
                    lblHeading.Text = ElteRio.Common.CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher");
                    lblHeading._DisplayText = ElteRio.Common.CLocale.GetTextByName("RECEIPT_VOUCHER", "Receipt Voucher");
                }
                else if (m_PaymentReceiptMode == enPaymentReceiptMode.Payment)
                {
                    lblHeading.Text = ElteRio.Common.CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher");
                    lblHeading._DisplayText = ElteRio.Common.CLocale.GetTextByName("PAYMENT_VOUCHER", "Payment Voucher");
                }
            }

            // Options are added in this fixed order: voucher, coupon, wallet, bank, credit card,
            // debit card, cash, EFT POS, then Nil. The list is created with _Sorted false, so this
            // is the order the user sees.
            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.VoucherAllowed) == enAllowedPaymentMode.VoucherAllowed)
            {
                // Voucher and coupon are offered only when the edition is not POSPlus, even if
                // their flags are set.
                if (CClientContext.Current.LinkedPOS.Edition != ElteRio.Common.enEdition.POSPlus)
                {
                    fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.VoucherPayment.ToString()), Value = (int)enPaymentMode.VoucherPayment });
                }
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.CouponAllowed) == enAllowedPaymentMode.CouponAllowed)
            {
                if (CClientContext.Current.LinkedPOS.Edition != ElteRio.Common.enEdition.POSPlus)
                {
                    fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.CouponPayment.ToString()), Value = (int)enPaymentMode.CouponPayment });
                }
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.WalletAllowed) == enAllowedPaymentMode.WalletAllowed)
            {
                fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.WalletPayment.ToString()), Value = (int)enPaymentMode.WalletPayment });
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.BankAllowed) == enAllowedPaymentMode.BankAllowed)
            {
                fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.BankPayment.ToString()), Value = (int)enPaymentMode.BankPayment });
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.CreditCardAllowed) == enAllowedPaymentMode.CreditCardAllowed)
            {
                fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.CreditCardPayment.ToString()), Value = (int)enPaymentMode.CreditCardPayment });
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.DebitCardAllowed) == enAllowedPaymentMode.DebitCardAllowed)
            {
                fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.DebitCardPayment.ToString()), Value = (int)enPaymentMode.DebitCardPayment });
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.CashAllowed) == enAllowedPaymentMode.CashAllowed)
            {
                fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.CashPayment.ToString()), Value = (int)enPaymentMode.CashPayment });
            }

            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.EFT_POS_Allowed) == enAllowedPaymentMode.EFT_POS_Allowed)
            {
                fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.EFT_POS_Payment.ToString()), Value = (int)enPaymentMode.EFT_POS_Payment });
            }

            // Nil needs both its flag and AllowZeroPaidAmount to be set.
            if ((m_AllowedPaymentTypes & enAllowedPaymentMode.Nil) == enAllowedPaymentMode.Nil && m_AllowZeroPaidAmount)
            {
                fldPaymentMode.AddItem(new ElteRio.Windows.CListBoxInt32Item() { Text = ElteRio.Common.CLocale.GetTextByName(enPaymentMode.NilPayment.ToString()), Value = (int)enPaymentMode.NilPayment });
            }

            // Each field is filled from PaymentInfo and the properties before the two handlers are
            // called at the end, because both handlers read these field values.
            fldPaidToOrReceivedFrom._Value = m_PaymentInfo.PaidToOrReceiptFromName;
            fldPaymentMode._SelectedValue = (int)m_SelectedPaymentMode;
            fldPaymentMode.Enabled = m_AllowChangingPaymentMode;
            // A negative due amount is shown as zero. For example, a DueAmount of -20 gives 0
            // here.
            fldDueAmount._Value = m_PaymentInfo.DueAmount >= 0.0M ? m_PaymentInfo.DueAmount : 0.0M;
            fldPaidOrReceivedAmount._Value = m_PaymentInfo.SettledAmount;
            fldPaidOrReceivedAmount.Enabled = m_AllowChangingPaidAmount;
            // This raw difference is not clamped, but the amount handler called at the end of Load
            // recomputes it from the field values. With a due of -20 and a settled of 0, this line
            // stores -20, then the handler computes 0 - 0 and stores 0.
            fldBalanceAmount._Value = (m_PaymentInfo.DueAmount - m_PaymentInfo.SettledAmount);
            // The approval/instrument date starts at the current time from CDT and replaces the
            // value set in the designer.
            fldApprovalDateTime._Value = Common.CDT.GetCurrentDateTime();

            // The handler is called directly so that field states, labels and the card/bank list
            // match the preselected mode no matter how the control reacts to the _SelectedValue
            // assignment. The handler ignores its item argument, so null is passed.
            fldPaymentMode__OnSelectedItemChanged(fldPaymentMode, null);
            fldPaidAmount__OnValueChanged(fldPaidOrReceivedAmount, fldPaidOrReceivedAmount._Value);
        }

        /// <summary>
        /// Sets the enabled state, visibility and captions of the instrument fields for the
        /// selected mode, and refills the name list from the client cache for the card, bank,
        /// wallet and EFT modes. Every branch writes the same groups of fields, so the handler can
        /// run repeatedly and the latest mode decides the result. Values typed into other fields
        /// stay in them when the mode changes.
        /// </summary>
        private void fldPaymentMode__OnSelectedItemChanged(ElteRio.Windows.ComboBoxField _Field, object _Item)
        {
            var _BoxInt32 = _Field as ElteRio.Windows.ComboBoxInt32ValueField;
            // Only the Int32-valued combo is handled; a call with any other field does nothing.
            if (_BoxInt32 != null)
            {
                // Cash needs no instrument, so the name, number, approval and date fields are
                // disabled. The approval number stays visible.
                if (_BoxInt32._SelectedValue == (int)enPaymentMode.CashPayment)
                {
                    fldPaidOrReceivedAmount.Enabled = true;

                    fldCardOrBankOrVoucherName.Enabled = false;
                    fldCardOrChequeOrVoucherNo.Enabled = false;

                    fldApprovalNumber.Enabled = false;
                    fldApprovalNumber.Visible = true;
                    separator7.Visible = true;

                    fldApprovalDateTime.Enabled = false;
                }
                else if (_BoxInt32._SelectedValue == (int)enPaymentMode.DebitCardPayment)
                {
                    fldPaidOrReceivedAmount.Enabled = true;

                    // Only the debit-card branch recomputes the balance and OK state at this
                    // point.
                    fldPaidAmount__OnValueChanged(fldPaidOrReceivedAmount, fldPaidOrReceivedAmount._Value);

                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Enabled = true;

                    fldApprovalNumber.Enabled = true;
                    fldApprovalNumber.Visible = true;
                    separator7.Visible = true;

                    fldApprovalDateTime.Enabled = true;

                    fldCardOrBankOrVoucherName._LabelText = ElteRio.Common.CLocale.GetTextByName("CARD_NAME", "Card Name");
                    // The list is cleared before it is filled, so switching between card types
                    // never mixes entries. The first entry is then selected, and that becomes the
                    // name OK checks.
                    fldCardOrBankOrVoucherName.ClearItems();
                    foreach (VMCacheStrItem _DebitCard in CClientContext.Current.LinkedPOS.Cache.DebitCardsStr)
                    {
                        fldCardOrBankOrVoucherName.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = _DebitCard.Txt, Value = _DebitCard.Val, Tag = _DebitCard });
                    }
                    fldCardOrBankOrVoucherName._SelectedIndex = 0;
                }
                else if (_BoxInt32._SelectedValue == (int)enPaymentMode.CreditCardPayment)
                {
                    fldPaidOrReceivedAmount.Enabled = true;

                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Enabled = true;

                    fldApprovalNumber.Enabled = true;
                    fldApprovalNumber.Visible = true;
                    separator7.Visible = true;

                    fldApprovalDateTime.Enabled = true;

                    fldCardOrBankOrVoucherName._LabelText = ElteRio.Common.CLocale.GetTextByName("CARD_NAME", "Card Name");
                    fldCardOrBankOrVoucherName.ClearItems();
                    foreach (VMCacheStrItem _CreditCard in CClientContext.Current.LinkedPOS.Cache.CreditCardsStr)
                    {
                        fldCardOrBankOrVoucherName.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = _CreditCard.Txt, Value = _CreditCard.Val, Tag = _CreditCard });
                    }
                    fldCardOrBankOrVoucherName._SelectedIndex = 0;
                }
                else if (_BoxInt32._SelectedValue == (int)enPaymentMode.BankPayment)
                {
                    // For a bank payment the number field holds a cheque number and the date field
                    // holds the cheque date. The approval number and its separator are hidden.
                    fldPaidOrReceivedAmount.Enabled = true;

                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Visible = true;
                    separator6.Visible = true;

                    fldApprovalNumber.Enabled = false;
                    fldApprovalNumber.Visible = false;
                    separator7.Visible = false;

                    fldApprovalDateTime.Enabled = true;

                    fldCardOrBankOrVoucherName._LabelText = ElteRio.Common.CLocale.GetTextByName("BANK_NAME", "Bank Name");
                    fldCardOrChequeOrVoucherNo._LabelText = ElteRio.Common.CLocale.GetTextByName("CHEQUE_NUMBER", "Cheque Number");
                    fldApprovalDateTime._LabelText = ElteRio.Common.CLocale.GetTextByName("CHEQUE_DATE", "Cheque Date");

                    fldCardOrBankOrVoucherName.ClearItems();
                    foreach (VMCacheStrItem _Bank in CClientContext.Current.LinkedPOS.Cache.BanksStr)
                    {
                        fldCardOrBankOrVoucherName.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = _Bank.Txt, Value = _Bank.Val, Tag = _Bank });
                    }
                    fldCardOrBankOrVoucherName._SelectedIndex = 0;
                }
                else if(_BoxInt32._SelectedValue == (int)enPaymentMode.CouponPayment)
                {
                    // Coupons are relabelled and the name list is cleared, but nothing is added to
                    // it here.
                    fldPaidOrReceivedAmount.Enabled = true;

                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Visible = true;
                    separator6.Visible = true;

                    fldApprovalNumber.Enabled = false;
                    fldApprovalNumber.Visible = false;
                    separator7.Visible = false;

                    fldApprovalDateTime.Enabled = true;

                    fldCardOrBankOrVoucherName._LabelText = ElteRio.Common.CLocale.GetTextByName("COUPON_NAME", "Coupon Name");
                    fldCardOrChequeOrVoucherNo._LabelText = ElteRio.Common.CLocale.GetTextByName("COUPON_NUMBER", "Coupon Number");
                    fldApprovalDateTime._LabelText = ElteRio.Common.CLocale.GetTextByName("COUPON_EXPIRY_DATE", "Coupon Expiry Date");

                    fldCardOrBankOrVoucherName.ClearItems();
                }
                else if (_BoxInt32._SelectedValue == (int)enPaymentMode.VoucherPayment)
                {
                    // Vouchers follow the coupon layout: the list is cleared and no entries are
                    // added here, and the date field becomes the expiry date.
                    fldPaidOrReceivedAmount.Enabled = true;

                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Visible = true;
                    separator6.Visible = true;

                    fldApprovalNumber.Enabled = false;
                    fldApprovalNumber.Visible = false;
                    separator7.Visible = false;

                    fldApprovalDateTime.Enabled = true;

                    fldCardOrBankOrVoucherName._LabelText = ElteRio.Common.CLocale.GetTextByName("VOUCHER_NAME", "Voucher Name");
                    fldCardOrChequeOrVoucherNo._LabelText = ElteRio.Common.CLocale.GetTextByName("VOUCHER_NUMBER", "Voucher Number");
                    fldApprovalDateTime._LabelText = ElteRio.Common.CLocale.GetTextByName("VOUCHER_EXPIRY_DATE", "Voucher Expiry Date");

                    fldCardOrBankOrVoucherName.ClearItems();
                }
                else if (_BoxInt32._SelectedValue == (int)enPaymentMode.WalletPayment)
                {
                    // Wallet and EFT POS hide the number field and its separator and keep the
                    // approval number visible. The provider or source list comes from the cache.
                    fldPaidOrReceivedAmount.Enabled = true;

                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrBankOrVoucherName.Visible = true;

                    fldCardOrChequeOrVoucherNo.Enabled = false;
                    fldCardOrChequeOrVoucherNo.Visible = false;
                    separator6.Visible = false;

                    fldApprovalNumber.Enabled = true;
                    fldApprovalNumber.Visible = true;
                    separator7.Visible = true;

                    fldApprovalDateTime.Enabled = true;

                    fldCardOrBankOrVoucherName._LabelText = ElteRio.Common.CLocale.GetTextByName("MOBILE_MONEY_PROVIDER", "Mobile Money Provider");

                    fldCardOrBankOrVoucherName.ClearItems();
                    foreach (VMCacheStrItem _MobileMoneyProvider in CClientContext.Current.LinkedPOS.Cache.MobileMoneyProvidersStr)
                    {
                        fldCardOrBankOrVoucherName.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = _MobileMoneyProvider.Txt, Value = _MobileMoneyProvider.Val, Tag = _MobileMoneyProvider });
                    }
                    fldCardOrBankOrVoucherName._SelectedIndex = 0;
                }
                else if (_BoxInt32._SelectedValue == (int)enPaymentMode.EFT_POS_Payment)
                {
                    fldPaidOrReceivedAmount.Enabled = true;

                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrBankOrVoucherName.Visible = true;

                    fldCardOrChequeOrVoucherNo.Enabled = false;
                    fldCardOrChequeOrVoucherNo.Visible = false;
                    separator6.Visible = false;

                    fldApprovalNumber.Enabled = true;
                    fldApprovalNumber.Visible = true;
                    separator7.Visible = true;

                    fldApprovalDateTime.Enabled = true;

                    fldCardOrBankOrVoucherName._LabelText = ElteRio.Common.CLocale.GetTextByName("EFT_SOURCE", "EFT Source");

                    fldCardOrBankOrVoucherName.ClearItems();
                    foreach (VMCacheStrItem _EFTSource in CClientContext.Current.LinkedPOS.Cache.EFTSourcesStr)
                    {
                        fldCardOrBankOrVoucherName.AddItem(new ElteRio.Windows.CListBoxStringItem() { Text = _EFTSource.Txt, Value = _EFTSource.Val, Tag = _EFTSource });
                    }
                    fldCardOrBankOrVoucherName._SelectedIndex = 0;
                }
                else
                {
                    // Any other value, including Nil and the unset int.MinValue, zeroes the
                    // amount, sets the balance equal to the due amount and disables every input.
                    // With a due of 100, the balance becomes 100.
                    fldPaidOrReceivedAmount.Enabled = false;
                    fldPaidOrReceivedAmount._Value = 0.0M;
                    fldBalanceAmount._Value = fldDueAmount._Value;

                    fldCardOrBankOrVoucherName._LabelText = ElteRio.Common.CLocale.GetTextByName("NONE", "None");
                    fldCardOrBankOrVoucherName.ClearItems();

                    fldPaidOrReceivedAmount.Enabled = false;

                    fldCardOrBankOrVoucherName.Enabled = false;
                    fldCardOrChequeOrVoucherNo.Enabled = false;

                    fldApprovalNumber.Enabled = false;
                    fldApprovalNumber.Visible = true;
                    separator7.Visible = true;

                    fldApprovalDateTime.Enabled = false;
                }

                // Applied after every branch, so a mode can only keep the amount editable if the
                // caller allows it.
                fldPaidOrReceivedAmount.Enabled = fldPaidOrReceivedAmount.Enabled && m_AllowChangingPaidAmount;
            }
        }

        /// <summary>
        /// Both arguments are ignored; the balance is worked out from the current field values. For
        /// example, a due of 100 and a paid of 30 give 70, while a paid of 120 gives 0, because the
        /// balance never goes below zero.
        /// </summary>
        private void fldPaidAmount__OnValueChanged(object _Field, decimal _NewValue)
        {
            decimal _BalAmount = fldDueAmount._Value - fldPaidOrReceivedAmount._Value;

            if (_BalAmount > 0.0M)
            {
                fldBalanceAmount._Value = _BalAmount;
            }
            else
            {
                fldBalanceAmount._Value = 0.0M;
            }

            // With zero amounts allowed, OK is always enabled; otherwise it needs a paid amount
            // above zero.
            if (m_AllowZeroPaidAmount)
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = fldPaidOrReceivedAmount._Value > 0.0M;
            }
        }

        /// <summary>
        /// Validates the input, then copies it into PaymentInfo. Each failure shows a localized
        /// error, focuses the offending field where there is one, and returns without setting
        /// DialogResult, so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The mode is stored before validation, so SelectedPaymentMode changes even when a
            // later check rejects the input.
            m_SelectedPaymentMode = (enPaymentMode)fldPaymentMode._SelectedValue;

            // Every mode except Nil needs an amount above zero.
            if (m_SelectedPaymentMode != enPaymentMode.NilPayment && fldPaidOrReceivedAmount._Value <= 0M)
            {
                ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidAmount.ToString(), "Amount must be greater than 0."));
                return;
            }

            // Only debit card, credit card, bank, coupon and voucher have field checks here.
            // Wallet and EFT POS pass on the amount check alone.
            if (m_SelectedPaymentMode != enPaymentMode.NilPayment && m_SelectedPaymentMode != enPaymentMode.CashPayment)
            {
                if (m_SelectedPaymentMode == enPaymentMode.DebitCardPayment)
                {
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._SelectedValue))
                    {
                        ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidDebitCardName.ToString(), "Debit Card Name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();

                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.CreditCardPayment)
                {
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._SelectedValue))
                    {
                        ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidCreditCardName.ToString(), "Credit Card Name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();

                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.BankPayment)
                {
                    // Bank, coupon and voucher need both a name and a number; the card modes need
                    // only a name.
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._SelectedValue))
                    {
                        ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidBankName.ToString(), "Bank Name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();

                        return;
                    }

                    if (string.IsNullOrWhiteSpace(fldCardOrChequeOrVoucherNo._Value))
                    {
                        ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidChequeNumber.ToString(), "Cheque Number cannot be empty."));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.CouponPayment)
                {
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._SelectedValue))
                    {
                        ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidCouponName.ToString(), "Coupon name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();

                        return;
                    }

                    if (string.IsNullOrWhiteSpace(fldCardOrChequeOrVoucherNo._Value))
                    {
                        ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidCouponNumber.ToString(), "Coupon number cannot be empty."));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }
                else if (m_SelectedPaymentMode == enPaymentMode.VoucherPayment)
                {
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._SelectedValue))
                    {
                        ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidVoucherName.ToString(), "Voucher name cannot be empty."));
                        fldCardOrBankOrVoucherName.Focus();

                        return;
                    }

                    if (string.IsNullOrWhiteSpace(fldCardOrChequeOrVoucherNo._Value))
                    {
                        ElteRio.Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName(enReturnCode.RetErrInvalidVoucherNumber.ToString(), "Voucher number cannot be empty."));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }
            }

            // Once every check has passed, the fields are copied into PaymentInfo. BalAmount takes
            // the clamped balance field, not due minus paid.
            m_PaidOrReceivedAmount = fldPaidOrReceivedAmount._Value;

            m_PaymentInfo.DueAmount = fldDueAmount._Value;
            m_PaymentInfo.SettledAmount = fldPaidOrReceivedAmount._Value;
            m_PaymentInfo.BalAmount = fldBalanceAmount._Value;

            m_PaymentInfo.PaymentMode = fldPaymentMode._SelectedValue;

            m_PaymentInfo.CardOrBankOrVoucherName = fldCardOrBankOrVoucherName._SelectedValue;
            m_PaymentInfo.InstrumentNumber = fldCardOrChequeOrVoucherNo._Value;
            // The instrument amount is the due amount, not the amount paid. The same date field
            // supplies both the issue date and the approval date.
            m_PaymentInfo.InstrumentAmount = fldDueAmount._Value;
            m_PaymentInfo.InstrumentIssueDate = fldApprovalDateTime._Value;

            m_PaymentInfo.ApprovalNumber = fldApprovalNumber._Value;
            m_PaymentInfo.ApprovalDateTime = fldApprovalDateTime._Value;

            // The user, office and sale desk come from the current client context, and the day
            // session comes from CRuntimeSettings.
            m_PaymentInfo.UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            m_PaymentInfo.OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            m_PaymentInfo.SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            m_PaymentInfo.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form with Cancel. Nothing in PaymentInfo or the output properties is
            // written on this path.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion Event Handlers
    }
}

/*
 * Shows a modal form that records an expense voucher as a general-ledger debit, or reverses an
 * existing expense entry. Callers set AccountPK, IsReverseEntry with ExpenseEntry, and the Allow
 * flags before the form loads. The Load handler reads them once to fill the expense-type list,
 * prefill and lock fields, and pick the starting payment mode. Changing the payment mode relabels,
 * refills and enables the card, bank, number and date fields, and swaps the amount with
 * m_AmountBackup. Complete validates the fields, builds a new VMLedgerGeneral and saves it through
 * the shared LinkedPOS context, setting DialogResult.OK only when the save returns OK.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class ExpensePayementDialog : ThemedForm
    {
        /// <summary>
        /// Amount written back into fldAmount when the mode changes to cash, credit card, debit
        /// card or cheque. Any other mode stores the current amount here before zeroing the field.
        /// It starts at zero, so choosing one of those four modes before any other mode was chosen
        /// sets the amount to zero. In reverse mode, Load seeds it with the original debit.
        /// </summary>
        private decimal m_AmountBackup = 0;
        /// <summary>
        /// Expense account key to preselect and lock. Load uses it only if it is non-blank and
        /// present in the cached expense types; otherwise the default first item stays selected and
        /// editable.
        /// </summary>
        public string AccountPK { get => m_AccountPK; set => m_AccountPK = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_AccountPK = "";
        /// <summary>
        /// When true, ExpenseEntry must be set before Load, which reads its AccountIdFK, Debit and
        /// PaymentMode. Complete then saves through the reversal call, passing ExpenseEntry as the
        /// entry being reversed.
        /// </summary>
        public bool IsReverseEntry { get => m_IsReverseEntry; set => m_IsReverseEntry = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsReverseEntry = false;
        public VMLedgerGeneral ExpenseEntry { get => m_ExpenseEntry; set => m_ExpenseEntry = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMLedgerGeneral m_ExpenseEntry;
        public VMPaymentInfo PaymentInfo { get => m_PaymentInfo; set => m_PaymentInfo = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMPaymentInfo m_PaymentInfo = new VMPaymentInfo();
        /// <summary>
        /// Read only in Load to enable or disable fldAmount, so changing it after Load has no
        /// effect on the control.
        /// </summary>
        public bool AllowChangingAmount { get => m_AllowChangingAmount; set => m_AllowChangingAmount = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowChangingAmount = true;
        public bool AllowChangingPaymentMode { get => m_AllowChangingPaymentMode; set => m_AllowChangingPaymentMode = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_AllowChangingPaymentMode = true;

        private IContainer components;
        private Heading2 lblHeading;
        private ButtonEx btnComplete;
        private ButtonEx btnCancel;
        private PanelEx pnlControls;
        private DateTimeField fldApprovalDateTime;
        private Separator spacer6;
        private TextBoxField fldApprovalNumber;
        private Separator spacer5;
        private TextBoxField fldCardOrChequeOrVoucherNo;
        private Separator spacer2;
        private ComboBoxInt32ValueField fldCardOrBankOrVoucherName;
        private Separator spacer4;
        private PaymentMode fldPaymentMode;
        private Separator spacer3;
        private NumericField fldAmount;
        private Separator spacer1;
        private MultilineField fldComments;
        private Separator separator1;
        private ComboBoxStringValueField fldExpenseType;
        private TableLayoutPanelEx tblMain;
        private TableLayoutPanelEx tblButtons;


        public ExpensePayementDialog()
        {
            CLocale.SetLayout(this);

            InitializeComponent();
        }

        private void ExpensePayementDialog_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so that CClientContext.Current and its cache are never
            // touched there.
            if (DesignMode)
                return;

            //load all expense/payment types
            if (CClientContext.Current.LinkedPOS.Cache.ExpenseTypes?.Count > 0)
            {
                // Each cached account becomes a string-valued item keyed by AccountIdPK, with the
                // account object kept in Tag.
                foreach (VMAccounts expenseType in CClientContext.Current.LinkedPOS.Cache.ExpenseTypes)
                {
                    fldExpenseType.AddItem(new CListBoxStringItem() { Text = expenseType.AccountName, Value = expenseType.AccountIdPK, Tag = expenseType });
                }

                // Default selection, so Complete's null check on the expense type passes whenever
                // the cache had accounts.
                fldExpenseType._SelectedIndex = 0;

                //set account type
                if(!string.IsNullOrWhiteSpace(AccountPK) && CClientContext.Current.LinkedPOS.Cache.ExpenseTypes.Exists(acc=>acc.AccountIdPK == AccountPK))
                {
                    // Locks the list only for a known key; the Exists check keeps an unknown key
                    // from being assigned as the selection.
                    fldExpenseType._ReadOnly = true;
                    fldExpenseType._SelectedValue = AccountPK;
                }
            }

            // Starting payment mode: cash for a new entry, or the original entry's mode in reverse
            // mode.
            enPaymentMode m_PaymentMode = enPaymentMode.CASH;

            //Set default values for reverse expense entry
            if (m_IsReverseEntry)
            {
                // Reverse mode copies the original entry's account and debit amount and locks
                // both, so the new row carries the same account and amount as the entry it
                // reverses.
                fldExpenseType._SelectedValue = ExpenseEntry.AccountIdFK;
                fldExpenseType._ReadOnly = true;

                // Seeding the backup with the original debit keeps that amount in the field when
                // the mode handler restores it for cash, card or cheque.
                m_AmountBackup = ExpenseEntry.Debit;

                fldAmount._Value = ExpenseEntry.Debit;
                fldAmount._ReadOnly = true;

                // Writes the backing fields directly and overrides any caller setting; the
                // controls pick these values up a few lines below.
                m_AllowChangingAmount = false;
                m_AllowChangingPaymentMode = false;

                m_PaymentMode = (enPaymentMode)ExpenseEntry.PaymentMode.Value;
            }

            //set Visibility of controls
            fldPaymentMode.NoneVisible = false;
            // The designer set DiscountCouponVisible to true, so this assignment is what hides
            // that option.
            fldPaymentMode.GiftVoucherVisible = false;
            fldPaymentMode.DiscountCouponVisible = false;

            //update payment info controls values
            fldApprovalDateTime._Value = CDT.GetCurrentDateTime();
            // The enabled state comes from the Allow flags, which reverse mode has already forced
            // to false.
            fldAmount.Enabled = m_AllowChangingAmount;
            fldPaymentMode.Enabled = m_AllowChangingPaymentMode;

            // The payment-mode change handler fills the card or bank list and enables the detail
            // fields that suit the chosen mode.
            fldPaymentMode._SelectedValue = (int)m_PaymentMode;

            // With back-dating allowed, the date must stay editable in every mode, because
            // Complete then uses it as CreatedDate.
            if (CRuntimeSettings.AllowBackDatedAccountingEntries)
            {
                fldApprovalDateTime.Enabled = true;
            }

        }


        /// <summary>
        /// Reconfigures the shared detail fields for the newly selected mode. Cash disables all of
        /// them. Credit and debit card enable all four and list the cached cards. Cheque enables
        /// all but the approval number and lists the cached banks. Any other value disables the
        /// fields and zeroes the amount after saving it to m_AmountBackup.
        /// </summary>
        private void fldPaymentMode__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            if (_Field is PaymentMode paymentMode)
            {
                //CASH
                if (paymentMode._SelectedValue == (int)enPaymentMode.CASH)
                {
                    fldAmount._Value = m_AmountBackup;
                    fldCardOrBankOrVoucherName.Enabled = false;
                    fldCardOrChequeOrVoucherNo.Enabled = false;
                    fldApprovalNumber.Enabled = false;
                    fldApprovalDateTime.Enabled = false;

                    // Puts the name list back on its first entry while the field is disabled.
                    fldCardOrBankOrVoucherName._SelectedIndex = 0;
                }
                //CREDIT CARD
                else if (paymentMode._SelectedValue == (int)enPaymentMode.CREDITCARD)
                {
                    fldAmount._Value = m_AmountBackup;
                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Enabled = true;
                    fldApprovalNumber.Enabled = true;
                    fldApprovalDateTime.Enabled = true;

                    // The label and items are replaced on each switch; ClearItems drops the
                    // previous mode's list before the cards are added.
                    fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("CARD_NAME", "Card Name");
                    fldCardOrBankOrVoucherName.ClearItems();
                    if (CClientContext.Current.LinkedPOS.Cache.CreditCards?.Count > 0)
                    {
                        foreach (VMCacheIntItem cardName in CClientContext.Current.LinkedPOS.Cache.CreditCards)
                        {
                            fldCardOrBankOrVoucherName.AddItem(new CListBoxInt32Item() { Text = cardName.Txt, Value = cardName.Val, Tag = cardName });
                        }

                        // Selects the first cached card by its value. With an empty cache, nothing
                        // is added or selected.
                        fldCardOrBankOrVoucherName._SelectedValue = CClientContext.Current.LinkedPOS.Cache.CreditCards[0].Val;
                    }
                }
                //DEBIT CARD
                else if (paymentMode._SelectedValue == (int)enPaymentMode.DEBITCARD)
                {
                    fldAmount._Value = m_AmountBackup;
                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Enabled = true;
                    fldApprovalNumber.Enabled = true;
                    fldApprovalDateTime.Enabled = true;

                    fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("CARD_NAME", "Card Name");
                    fldCardOrBankOrVoucherName.ClearItems();
                    if (CClientContext.Current.LinkedPOS.Cache.DebitCards?.Count > 0)
                    {
                        foreach (VMCacheIntItem cardName in CClientContext.Current.LinkedPOS.Cache.DebitCards)
                        {
                            fldCardOrBankOrVoucherName.AddItem(new CListBoxInt32Item() { Text = cardName.Txt, Value = cardName.Val, Tag = cardName });
                        }

                        fldCardOrBankOrVoucherName._SelectedValue = CClientContext.Current.LinkedPOS.Cache.DebitCards[0].Val;
                    }
                }
                //CHEQUE
                else if (paymentMode._SelectedValue == (int)enPaymentMode.CHEQUE)
                {
                    fldAmount._Value = m_AmountBackup;
                    fldCardOrBankOrVoucherName.Enabled = true;
                    fldCardOrChequeOrVoucherNo.Enabled = true;
                    fldApprovalNumber.Enabled = false;
                    fldApprovalDateTime.Enabled = true;

                    // Cheque reuses the shared fields under bank name, cheque number and cheque
                    // date labels.
                    fldCardOrBankOrVoucherName._LabelText = CLocale.GetTextByName("BANK_NAME", "Bank Name");
                    fldCardOrChequeOrVoucherNo._LabelText = CLocale.GetTextByName("CHEQUE_NUMBER", "Cheque Number");
                    fldApprovalDateTime._LabelText = CLocale.GetTextByName("CHEQUE_DATE", "Cheque Date");
                    fldCardOrBankOrVoucherName.ClearItems();
                    if (CClientContext.Current.LinkedPOS.Cache.Banks?.Count > 0)
                    {
                        foreach (VMCacheIntItem bankName in CClientContext.Current.LinkedPOS.Cache.Banks)
                        {
                            fldCardOrBankOrVoucherName.AddItem(new CListBoxInt32Item() { Text = bankName.Txt, Value = bankName.Val, Tag = bankName });
                        }

                        fldCardOrBankOrVoucherName._SelectedValue = CClientContext.Current.LinkedPOS.Cache.Banks[0].Val;
                    }
                }
                else
                {
                    // Saving before zeroing lets a later switch restore the amount. For example,
                    // with 120 typed, choosing another mode sets backup 120 and field 0; switching
                    // back to cash sets the field to 120.
                    m_AmountBackup = fldAmount._Value;
                    fldAmount._Value = 0;
                    fldCardOrBankOrVoucherName.Enabled = false;
                    fldCardOrChequeOrVoucherNo.Enabled = false;
                    fldApprovalNumber.Enabled = false;
                    fldApprovalNumber.Visible = true;
                    spacer5.Visible = true;
                    fldApprovalDateTime.Enabled = false;

                    fldCardOrBankOrVoucherName._SelectedIndex = 0;
                }

            }

            // Runs after the mode branches, so back-dating keeps the date editable even for the
            // modes that disabled it above.
            if (CRuntimeSettings.AllowBackDatedAccountingEntries)
            {
                fldApprovalDateTime.Enabled = true;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a message: expense type selected,
        /// comments non-blank, then, unless the mode is none, a positive amount and the instrument
        /// fields for the mode. Nothing is saved until every check passes.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            if (fldExpenseType._SelectedValue == null)
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_NOT_SELECTED", "Please select {0}."), fldExpenseType._LabelDisplayText));
                return;
            }

            if (string.IsNullOrWhiteSpace(fldComments._Value))
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldComments._LabelDisplayText));
                fldComments.Focus();
                return;
            }

            //if payment mode is None, ignore amount and complete entry
            if (fldPaymentMode._SelectedValue == (int)enPaymentMode.NONE)
            {
                // A none payment records a zero debit and skips the amount and instrument checks.
                fldAmount._Value = 0;
            }
            else
            {
                if (fldAmount._Value <= 0m)
                {
                    Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_AMOUNT_INVALID", "Amount for {0} not valid. Please enter valid amount."), fldExpenseType._LabelDisplayText));
                    fldAmount.Focus();
                    return;
                }
                
                // Card modes require only a selected card name; cheque requires both a bank name
                // and a typed cheque number.
                if (fldPaymentMode._SelectedValue == (int)enPaymentMode.CREDITCARD || fldPaymentMode._SelectedValue == (int)enPaymentMode.DEBITCARD)
                {
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._SelectedText))
                    {
                        Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCardOrChequeOrVoucherNo._LabelDisplayText));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }

                else if (fldPaymentMode._SelectedValue == (int)enPaymentMode.CHEQUE)
                {
                    if (string.IsNullOrWhiteSpace(fldCardOrBankOrVoucherName._SelectedText))
                    {
                        Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCardOrBankOrVoucherName._LabelDisplayText));
                        fldCardOrBankOrVoucherName.Focus();
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(fldCardOrChequeOrVoucherNo._Value))
                    {
                        Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_EMPTY", "{0} is empty. Please enter {0}."), fldCardOrChequeOrVoucherNo._LabelDisplayText));
                        fldCardOrChequeOrVoucherNo.Focus();
                        return;
                    }
                }
            }

            // Each click that passes validation builds a fresh row with a new GUID key, so a retry
            // after a failed save does not reuse the earlier key.
            VMLedgerGeneral expenseDetail = new VMLedgerGeneral();
            expenseDetail.LedgerIdPK = Guid.NewGuid().ToString();
            expenseDetail.AccountIdFK = fldExpenseType._SelectedValue;
            expenseDetail.EntryDescription = fldComments._Value;
            // The expense is always a debit with zero credit, and the same amount is stored as the
            // instrument amount.
            expenseDetail.Debit = fldAmount._Value;
            expenseDetail.Credit = 0.0m;
            expenseDetail.PaymentMode = fldPaymentMode._SelectedValue;
            expenseDetail.CardOrBankOrVoucherName = fldCardOrBankOrVoucherName._SelectedText;
            expenseDetail.InstrumentNumber = fldCardOrChequeOrVoucherNo._Value;
            expenseDetail.InstrumentAmount = fldAmount._Value;
            // One date field supplies both the instrument issue date and the approval date.
            expenseDetail.InstrumentIssueDate = fldApprovalDateTime._Value;
            expenseDetail.ApprovalNumber = fldApprovalNumber._Value;
            expenseDetail.ApprovalDateTime = fldApprovalDateTime._Value;
            expenseDetail.Comments = fldComments._Value;
            expenseDetail.CreatedDate = CDT.GetCurrentDateTime();
            expenseDetail.CreatedBy = CClientContext.Current.LinkedPOS.CurrentUser.UserId;
            expenseDetail.OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice;
            expenseDetail.SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk;
            expenseDetail.StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;

            if (CRuntimeSettings.AllowBackDatedAccountingEntries)
            {
                // With back-dating on, the chosen date replaces the current time taken above as
                // CreatedDate.
                expenseDetail.CreatedDate = fldApprovalDateTime._Value;
            }

            // Starts at the enum's zero value and is overwritten by whichever save call runs.
            enReturnCode ret = 0;
            // A reversal save receives both the new row and the original entry.
            if (IsReverseEntry)
                ret = CClientContext.Current.LinkedPOS.SaveUpdateExpenseReversal(expenseDetail, ExpenseEntry);
            else
                ret = CClientContext.Current.LinkedPOS.SaveUpdateExpense(expenseDetail);

            if (ret == enReturnCode.OK)
            {
                // On a form shown modally this closes it. On failure the form stays open with the
                // user's input, so Complete can be pressed again.
                DialogResult = DialogResult.OK;
            }
            else
            {
                Msg.Err(string.Format(CLocale.GetTextByName("ERR_SAVE_TRY_AGAIN", "Error occurred while saving {0}. Please try again."), CLocale.GetTextByName("EXPENSE_VOUCHER", "Expense Voucher")));
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the designer container, which the two TableLayoutPanelEx instances were
        /// constructed with, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table: a fixed 30-pixel heading, a field panel that fills the rest,
        /// and a 40-pixel button row. The buttons sit in the middle two fixed columns between two
        /// 50 percent columns, which keeps them centred. Fields dock to the top of pnlControls and
        /// are added bottom-first, so the last added, fldExpenseType, ends up on top. fldAmount
        /// starts disabled until Load applies AllowChangingAmount.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tblMain = new TableLayoutPanelEx(this.components);
            this.lblHeading = new Heading2();
            this.tblButtons = new TableLayoutPanelEx(this.components);
            this.btnComplete = new ButtonEx();
            this.btnCancel = new ButtonEx();
            this.pnlControls = new PanelEx();
            this.fldComments = new MultilineField();
            this.separator1 = new Separator();
            this.fldApprovalDateTime = new DateTimeField();
            this.spacer6 = new Separator();
            this.fldApprovalNumber = new TextBoxField();
            this.spacer5 = new Separator();
            this.fldCardOrChequeOrVoucherNo = new TextBoxField();
            this.spacer2 = new Separator();
            this.fldCardOrBankOrVoucherName = new ComboBoxInt32ValueField();
            this.spacer4 = new Separator();
            this.fldAmount = new NumericField();
            this.spacer1 = new Separator();
            this.fldPaymentMode = new PaymentMode();
            this.spacer3 = new Separator();
            this.fldExpenseType = new ComboBoxStringValueField();
            this.tblMain.SuspendLayout();
            this.tblButtons.SuspendLayout();
            this.pnlControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.BackColor = Color.White;
            this.tblMain.ColumnCount = 1;
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblButtons, 0, 2);
            this.tblMain.Controls.Add(this.pnlControls, 0, 1);
            this.tblMain.Dock = DockStyle.Fill;
            this.tblMain.Location = new Point(1, 24);
            this.tblMain.Margin = new Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tblMain.Size = new Size(448, 508);
            this.tblMain.TabIndex = 1;
            // 
            // lblHeading
            // 
            this.lblHeading._ThemeEnabled = true;
            this.lblHeading.BackColor = Color.FromArgb(113, 186, 240);
            this.lblHeading.Dock = DockStyle.Fill;
            this.lblHeading.Font = new Font("Microsoft Sans Serif", 14.4375F);
            this.lblHeading.ForeColor = Color.FromArgb(247, 255, 255);
            this.lblHeading.Location = new Point(0, 0);
            this.lblHeading.Margin = new Padding(0);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new Size(448, 30);
            this.lblHeading.TabIndex = 0;
            this.lblHeading.Text = "EXPENSE_VOUCHER";
            this.lblHeading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tblButtons
            // 
            this.tblButtons.ColumnCount = 4;
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tblButtons.Controls.Add(this.btnComplete, 1, 0);
            this.tblButtons.Controls.Add(this.btnCancel, 2, 0);
            this.tblButtons.Dock = DockStyle.Fill;
            this.tblButtons.Location = new Point(0, 468);
            this.tblButtons.Margin = new Padding(0);
            this.tblButtons.Name = "tblButtons";
            this.tblButtons.RowCount = 1;
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblButtons.Size = new Size(448, 40);
            this.tblButtons.TabIndex = 1;
            // 
            // btnComplete
            // 
            this.btnComplete.BackColor = Color.Transparent;
            this.btnComplete.DisplayText = "";
            this.btnComplete.Dock = DockStyle.Fill;
            this.btnComplete.Font = new Font("Tahoma", 9.5F);
            this.btnComplete.Location = new Point(102, 3);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new Size(119, 34);
            this.btnComplete.TabIndex = 0;
            this.btnComplete.Text = "COMPLETE";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new EventHandler(this.btnComplete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.DisplayText = "";
            this.btnCancel.Dock = DockStyle.Fill;
            this.btnCancel.Font = new Font("Tahoma", 9.5F);
            this.btnCancel.Location = new Point(227, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(119, 34);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "CANCEL";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.fldComments);
            this.pnlControls.Controls.Add(this.separator1);
            this.pnlControls.Controls.Add(this.fldApprovalDateTime);
            this.pnlControls.Controls.Add(this.spacer6);
            this.pnlControls.Controls.Add(this.fldApprovalNumber);
            this.pnlControls.Controls.Add(this.spacer5);
            this.pnlControls.Controls.Add(this.fldCardOrChequeOrVoucherNo);
            this.pnlControls.Controls.Add(this.spacer2);
            this.pnlControls.Controls.Add(this.fldCardOrBankOrVoucherName);
            this.pnlControls.Controls.Add(this.spacer4);
            this.pnlControls.Controls.Add(this.fldAmount);
            this.pnlControls.Controls.Add(this.spacer1);
            this.pnlControls.Controls.Add(this.fldPaymentMode);
            this.pnlControls.Controls.Add(this.spacer3);
            this.pnlControls.Controls.Add(this.fldExpenseType);
            this.pnlControls.Dock = DockStyle.Fill;
            this.pnlControls.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.pnlControls.Location = new Point(2, 32);
            this.pnlControls.Margin = new Padding(2);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new Size(444, 434);
            this.pnlControls.TabIndex = 0;
            // 
            // fldComments
            // 
            this.fldComments._AllowedCahracters = "";
            this.fldComments._LabelText = "COMMENTS";
            this.fldComments._LineCount = 4;
            this.fldComments._Mandatory = true;
            this.fldComments._NotAllowedCahracters = "";
            this.fldComments._ReadOnly = false;
            this.fldComments._Value = "";
            this.fldComments._ValueForeColor = SystemColors.ControlText;
            this.fldComments._ValueMaxLength = 255;
            this.fldComments._ValueMinLength = 1;
            this.fldComments._ValueType = enTextBoxContentType.Text;
            this.fldComments.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldComments.Dock = DockStyle.Top;
            this.fldComments.Location = new Point(6, 317);
            this.fldComments.Margin = new Padding(0);
            this.fldComments.Name = "fldComments";
            this.fldComments.Size = new Size(432, 104);
            this.fldComments.TabIndex = 7;
            this.fldComments.TextAfterChange = "";
            // 
            // separator1
            // 
            this.separator1._BorderStyle3D = true;
            this.separator1._LineColor = SystemColors.ControlDark;
            this.separator1._SeparatorHeight = 5;
            this.separator1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.separator1.Dock = DockStyle.Top;
            this.separator1.Enabled = false;
            this.separator1.Location = new Point(6, 313);
            this.separator1.Margin = new Padding(0);
            this.separator1.Name = "separator1";
            this.separator1.Padding = new Padding(0, 1, 0, 1);
            this.separator1.Size = new Size(432, 4);
            this.separator1.TabIndex = 16;
            this.separator1.TabStop = false;
            // 
            // fldApprovalDateTime
            // 
            this.fldApprovalDateTime._AutoSetToday = false;
            this.fldApprovalDateTime._CustomFormat = "dd/MM/yyyy";
            this.fldApprovalDateTime._DisplayFormat = enDateTimeDisplayFormat.System;
            this.fldApprovalDateTime._LabelText = "APPROVAL_DATE";
            this.fldApprovalDateTime._ReadOnly = false;
            this.fldApprovalDateTime._Value = new DateTime(2017, 1, 6, 6, 35, 52, 886);
            this.fldApprovalDateTime.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldApprovalDateTime.Dock = DockStyle.Top;
            this.fldApprovalDateTime.Location = new Point(6, 273);
            this.fldApprovalDateTime.Margin = new Padding(0);
            this.fldApprovalDateTime.Name = "fldApprovalDateTime";
            this.fldApprovalDateTime.Size = new Size(432, 40);
            this.fldApprovalDateTime.TabIndex = 6;
            this.fldApprovalDateTime.TextAfterChange = "";
            // 
            // spacer6
            // 
            this.spacer6._BorderStyle3D = true;
            this.spacer6._LineColor = SystemColors.ControlDark;
            this.spacer6._SeparatorHeight = 5;
            this.spacer6.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer6.Dock = DockStyle.Top;
            this.spacer6.Enabled = false;
            this.spacer6.Location = new Point(6, 269);
            this.spacer6.Margin = new Padding(0);
            this.spacer6.Name = "spacer6";
            this.spacer6.Padding = new Padding(0, 1, 0, 1);
            this.spacer6.Size = new Size(432, 4);
            this.spacer6.TabIndex = 13;
            this.spacer6.TabStop = false;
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
            this.fldApprovalNumber._ValueForeColor = SystemColors.ControlText;
            this.fldApprovalNumber._ValueMaxLength = 100;
            this.fldApprovalNumber._ValueMinLength = 0;
            this.fldApprovalNumber._ValueType = enTextBoxContentType.Text;
            this.fldApprovalNumber.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldApprovalNumber.Dock = DockStyle.Top;
            this.fldApprovalNumber.IsInputTranslateable = true;
            this.fldApprovalNumber.Location = new Point(6, 229);
            this.fldApprovalNumber.Margin = new Padding(0);
            this.fldApprovalNumber.Name = "fldApprovalNumber";
            this.fldApprovalNumber.Size = new Size(432, 40);
            this.fldApprovalNumber.TabIndex = 5;
            // 
            // spacer5
            // 
            this.spacer5._BorderStyle3D = true;
            this.spacer5._LineColor = SystemColors.ControlDark;
            this.spacer5._SeparatorHeight = 5;
            this.spacer5.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer5.Dock = DockStyle.Top;
            this.spacer5.Enabled = false;
            this.spacer5.Location = new Point(6, 225);
            this.spacer5.Margin = new Padding(0);
            this.spacer5.Name = "spacer5";
            this.spacer5.Padding = new Padding(0, 1, 0, 1);
            this.spacer5.Size = new Size(432, 4);
            this.spacer5.TabIndex = 11;
            this.spacer5.TabStop = false;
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
            this.fldCardOrChequeOrVoucherNo._ValueForeColor = SystemColors.ControlText;
            this.fldCardOrChequeOrVoucherNo._ValueMaxLength = 100;
            this.fldCardOrChequeOrVoucherNo._ValueMinLength = 0;
            this.fldCardOrChequeOrVoucherNo._ValueType = enTextBoxContentType.Text;
            this.fldCardOrChequeOrVoucherNo.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldCardOrChequeOrVoucherNo.Dock = DockStyle.Top;
            this.fldCardOrChequeOrVoucherNo.IsInputTranslateable = true;
            this.fldCardOrChequeOrVoucherNo.Location = new Point(6, 185);
            this.fldCardOrChequeOrVoucherNo.Margin = new Padding(0);
            this.fldCardOrChequeOrVoucherNo.Name = "fldCardOrChequeOrVoucherNo";
            this.fldCardOrChequeOrVoucherNo.Size = new Size(432, 40);
            this.fldCardOrChequeOrVoucherNo.TabIndex = 4;
            // 
            // spacer2
            // 
            this.spacer2._BorderStyle3D = true;
            this.spacer2._LineColor = SystemColors.ControlDark;
            this.spacer2._SeparatorHeight = 5;
            this.spacer2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer2.Dock = DockStyle.Top;
            this.spacer2.Enabled = false;
            this.spacer2.Location = new Point(6, 181);
            this.spacer2.Margin = new Padding(0);
            this.spacer2.Name = "spacer2";
            this.spacer2.Padding = new Padding(0, 1, 0, 1);
            this.spacer2.Size = new Size(432, 4);
            this.spacer2.TabIndex = 9;
            this.spacer2.TabStop = false;
            // 
            // fldCardOrBankOrVoucherName
            // 
            this.fldCardOrBankOrVoucherName._AllowNewValues = false;
            this.fldCardOrBankOrVoucherName._LabelText = "CARD_NAME";
            this.fldCardOrBankOrVoucherName._Mandatory = false;
            this.fldCardOrBankOrVoucherName._ReadOnly = false;
            this.fldCardOrBankOrVoucherName._SelectedIndex = -1;
            this.fldCardOrBankOrVoucherName._SelectedText = "";
            this.fldCardOrBankOrVoucherName._SelectedValue = int.MinValue;
            this.fldCardOrBankOrVoucherName._Sorted = true;
            this.fldCardOrBankOrVoucherName._ValueMaxLength = 100;
            this.fldCardOrBankOrVoucherName.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldCardOrBankOrVoucherName.Dock = DockStyle.Top;
            this.fldCardOrBankOrVoucherName.Location = new Point(6, 140);
            this.fldCardOrBankOrVoucherName.Margin = new Padding(0);
            this.fldCardOrBankOrVoucherName.Name = "fldCardOrBankOrVoucherName";
            this.fldCardOrBankOrVoucherName.Size = new Size(432, 41);
            this.fldCardOrBankOrVoucherName.TabIndex = 3;
            // 
            // spacer4
            // 
            this.spacer4._BorderStyle3D = true;
            this.spacer4._LineColor = SystemColors.ControlDark;
            this.spacer4._SeparatorHeight = 5;
            this.spacer4.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer4.Dock = DockStyle.Top;
            this.spacer4.Enabled = false;
            this.spacer4.Location = new Point(6, 136);
            this.spacer4.Margin = new Padding(0);
            this.spacer4.Name = "spacer4";
            this.spacer4.Padding = new Padding(0, 1, 0, 1);
            this.spacer4.Size = new Size(432, 4);
            this.spacer4.TabIndex = 7;
            this.spacer4.TabStop = false;
            // 
            // fldAmount
            // 
            this.fldAmount._DecimalPlaces = 2;
            this.fldAmount._Increment = 0.05m;
            this.fldAmount._LabelText = "AMOUNT";
            this.fldAmount._Mandatory = false;
            this.fldAmount._MaximumValue = 2147483647m;
            this.fldAmount._MinimumValue = 0m;
            this.fldAmount._NumericContentType = enDecimalContentType.Amount;
            this.fldAmount._Value = 0m;
            this.fldAmount._ValueForeColor = SystemColors.ControlText;
            this.fldAmount.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldAmount.Dock = DockStyle.Top;
            this.fldAmount.Enabled = false;
            this.fldAmount.Location = new Point(6, 96);
            this.fldAmount.Margin = new Padding(0);
            this.fldAmount.Name = "fldAmount";
            this.fldAmount.Size = new Size(432, 40);
            this.fldAmount.TabIndex = 2;
            // 
            // spacer1
            // 
            this.spacer1._BorderStyle3D = true;
            this.spacer1._LineColor = SystemColors.ControlDark;
            this.spacer1._SeparatorHeight = 5;
            this.spacer1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer1.Dock = DockStyle.Top;
            this.spacer1.Enabled = false;
            this.spacer1.Location = new Point(6, 92);
            this.spacer1.Margin = new Padding(0);
            this.spacer1.Name = "spacer1";
            this.spacer1.Padding = new Padding(0, 1, 0, 1);
            this.spacer1.Size = new Size(432, 4);
            this.spacer1.TabIndex = 1;
            this.spacer1.TabStop = false;
            // 
            // fldPaymentMode
            // 
            this.fldPaymentMode._AllowNewValues = false;
            this.fldPaymentMode._LabelText = "PAYMENT_MODE";
            this.fldPaymentMode._Mandatory = false;
            this.fldPaymentMode._ReadOnly = false;
            this.fldPaymentMode._SelectedIndex = -1;
            this.fldPaymentMode._SelectedText = "";
            this.fldPaymentMode._SelectedValue = int.MinValue;
            this.fldPaymentMode._Sorted = true;
            this.fldPaymentMode._ValueMaxLength = 100;
            this.fldPaymentMode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldPaymentMode.DiscountCouponVisible = true;
            this.fldPaymentMode.Dock = DockStyle.Top;
            this.fldPaymentMode.GiftVoucherVisible = false;
            this.fldPaymentMode.Location = new Point(6, 51);
            this.fldPaymentMode.Margin = new Padding(0);
            this.fldPaymentMode.Name = "fldPaymentMode";
            this.fldPaymentMode.NoneVisible = false;
            this.fldPaymentMode.Size = new Size(432, 41);
            this.fldPaymentMode.TabIndex = 1;
            this.fldPaymentMode._OnSelectedItemChanged += new ComboBoxField.SelectedItemChanged(this.fldPaymentMode__OnSelectedItemChanged);
            // 
            // spacer3
            // 
            this.spacer3._BorderStyle3D = true;
            this.spacer3._LineColor = SystemColors.ControlDark;
            this.spacer3._SeparatorHeight = 5;
            this.spacer3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.spacer3.Dock = DockStyle.Top;
            this.spacer3.Enabled = false;
            this.spacer3.Location = new Point(6, 47);
            this.spacer3.Margin = new Padding(0);
            this.spacer3.Name = "spacer3";
            this.spacer3.Padding = new Padding(0, 1, 0, 1);
            this.spacer3.Size = new Size(432, 4);
            this.spacer3.TabIndex = 5;
            this.spacer3.TabStop = false;
            // 
            // fldExpenseType
            // 
            this.fldExpenseType._AllowNewValues = false;
            this.fldExpenseType._LabelText = "EXPENSE_TYPE";
            this.fldExpenseType._Mandatory = false;
            this.fldExpenseType._ReadOnly = false;
            this.fldExpenseType._SelectedIndex = -1;
            this.fldExpenseType._SelectedText = "";
            this.fldExpenseType._SelectedValue = "";
            this.fldExpenseType._Sorted = true;
            this.fldExpenseType._ValueMaxLength = 100;
            this.fldExpenseType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.fldExpenseType.Dock = DockStyle.Top;
            this.fldExpenseType.Location = new Point(6, 6);
            this.fldExpenseType.Margin = new Padding(0);
            this.fldExpenseType.Name = "fldExpenseType";
            this.fldExpenseType.Size = new Size(432, 41);
            this.fldExpenseType.TabIndex = 0;
            // 
            // ExpensePayementDialog
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Highlight;
            this.ClientSize = new Size(450, 533);
            this.Controls.Add(this.tblMain);
            this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = global::ElteRio.LinkedPOS.Properties.Resources.system_icon_16x16;
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpensePayementDialog";
            this.Sizable = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "EXPENSE_VOUCHER";
            this.Load += new EventHandler(this.ExpensePayementDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.tblButtons.ResumeLayout(false);
            this.pnlControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

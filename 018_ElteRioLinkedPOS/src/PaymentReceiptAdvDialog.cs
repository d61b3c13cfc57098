using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Takes the payment of an order in local currency. The cashier keys an amount (the screen
    /// starts on the amount still due) and presses a payment mode; each press adds one tender.
    /// Complete settles the tenders in order against the due amount: a tender covers what is
    /// still due and anything above it is change. Foreign, Split and Lay-by close the dialog
    /// with that Result so the caller opens its own dialog for it.
    /// </summary>
    public class PaymentReceiptAdvDialog : ThemedForm
    {
        #region Properties

        public event RedeemLoyaltyPoints OnRedeemLoyaltyPoints;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_DueAmount;
        public decimal _DueAmount { get { return m_DueAmount; } set { m_DueAmount = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_DecimalPlaces = 2;
        public int _DecimalPlaces { get { return m_DecimalPlaces; } set { m_DecimalPlaces = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Account;
        public VMAccounts _Account { get { return m_Account; } set { m_Account = value; } }

        public bool _AllowForeignCurrencies { get; set; }
        public bool _AllowLoyaltyRedemption { get; set; }
        public bool _AllowLayBy { get; set; }
        public bool _AllowSplitPayment { get; set; }
        /// <summary>
        /// Without it, Complete needs the tenders to cover the whole due amount.
        /// </summary>
        public bool _AllowCompleteWhenPaidAmountLessThanDueAmount { get; set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enDialogResult m_Result = enDialogResult.Cancel;
        public enDialogResult Result { get { return m_Result; } }

        public decimal _PaidSettledAmount { get; private set; }
        public decimal _UnpaidUnsettledAmount { get; private set; }
        public decimal _TotalOfRcvdInstruments { get; private set; }
        public decimal _ChangeReturnedAsCash { get; private set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMPaymentInfo> m_PaymentInfoList = new List<VMPaymentInfo>();
        public List<VMPaymentInfo> _PaymentInfoList { get { return m_PaymentInfoList; } }

        /// <summary>
        /// The loyalty discount applied through this dialog, if any.
        /// </summary>
        public VMDiscountDefinitionSold _LoyaltyDiscount { get; set; }

        #endregion

        private decimal m_Amount;
        private string m_AmountStr = "0";
        private bool m_Replace = true;

        public PaymentReceiptAdvDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
        }

        private void PaymentReceiptAdvDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            Text = CLocale.GetTextByName("PAYMENT", "Payment");
            lblHeading.Text = m_Account != null ? m_Account.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName;
            lblDueCaption.Text = CLocale.GetTextByName("DUE", "Due");
            lblTotalCaption.Text = CLocale.GetTextByName("PAID", "Paid");
            lblBalCaption.Text = CLocale.GetTextByName("BALANCE", "Balance");
            dgvPayments.Columns[0].HeaderText = CLocale.GetTextByName("PAYMENT_MODE", "Payment Mode");
            dgvPayments.Columns[1].HeaderText = CLocale.GetTextByName("AMOUNT", "Amount");
            btnComplete.Text = CLocale.GetTextByName("COMPLETE", "Complete");
            btnClear.Text = CLocale.GetTextByName("CLEAR", "Clear");
            btnCancel.Text = CLocale.GetTextByName("CANCEL", "Cancel");
            btnForeign.Text = CLocale.GetTextByName("FOREIGN_CURRENCY", "Foreign Currency");
            btnSplit.Text = CLocale.GetTextByName("SPLIT_PAYMENT", "Split Payment");
            btnLayby.Text = CLocale.GetTextByName("LAYBY", "Lay-by");
            btnLoyalty.Text = CLocale.GetTextByName("REDEEM_POINTS", "Redeem Points");

            btnForeign.Visible = _AllowForeignCurrencies;
            btnSplit.Visible = _AllowSplitPayment;
            btnLayby.Visible = _AllowLayBy;
            btnLoyalty.Visible = _AllowLoyaltyRedemption;

            // One button per enabled payment type, in display order. The cash type is always
            // offered, even when no types are stored.
            SortedList<int, VMAccountingPaymentTypes> paymentTypes = null;
            CClientContext.Current.LinkedPOS.GetPaymentTypes(ref paymentTypes);
            List<VMAccountingPaymentTypes> modes = new List<VMAccountingPaymentTypes>();
            if (paymentTypes != null)
                foreach (var paymentType in paymentTypes.Values)
                    if (paymentType != null && paymentType.Disabled == 0 && paymentType.PaymentTypeIdPK != (int)enPaymentMode.PARTIAL && paymentType.PaymentTypeIdPK != (int)enPaymentMode.MULTIPLE)
                        modes.Add(paymentType);
            modes.Sort((a, b) => a.DisplayOrder.CompareTo(b.DisplayOrder));
            if (!modes.Exists(m => m.PaymentTypeIdPK == (int)enPaymentMode.CASH))
                modes.Insert(0, new VMAccountingPaymentTypes { PaymentTypeIdPK = (int)enPaymentMode.CASH, PaymentTypeName = "Cash", PaymentTypeDisplayName = CLocale.GetTextByName("CASH", "Cash") });

            foreach (var mode in modes)
            {
                Button btnMode = new Button
                {
                    Text = string.IsNullOrWhiteSpace(mode.PaymentTypeDisplayName) ? mode.PaymentTypeName : mode.PaymentTypeDisplayName,
                    Tag = mode,
                    Width = flowPaymentModes.ClientSize.Width - 8,
                    Height = 56,
                    Font = new Font("Arial", 12F, FontStyle.Bold),
                    Name = "btnMode" + mode.PaymentTypeIdPK
                };
                btnMode.Click += btnPaymentMode_Click;
                flowPaymentModes.Controls.Add(btnMode);
            }

            SetScreen(m_DueAmount);
            CalculateTotal();
        }

        #region Tenders

        private decimal TotalPaid()
        {
            decimal total = 0.0M;
            foreach (DataGridViewRow row in dgvPayments.Rows)
                total += (decimal)row.Cells[1].Tag;
            return total;
        }

        private void CalculateTotal()
        {
            decimal total = TotalPaid();
            decimal balance = total - m_DueAmount;
            lblDueValue.Text = CFormatHelper.FormatNumber(m_DueAmount, m_DecimalPlaces);
            lblTotalValue.Text = CFormatHelper.FormatNumber(total, m_DecimalPlaces);
            lblBalanceValue.Text = CFormatHelper.FormatNumber(balance, m_DecimalPlaces);
            // Red means money is still owed, green means change is due.
            lblBalanceValue.ForeColor = balance < 0 ? Color.Red : (balance > 0 ? Color.Green : lblDueValue.ForeColor);
        }

        /// <summary>
        /// Adds the keyed amount as one tender of the mode; with nothing keyed the tender is what
        /// is still due.
        /// </summary>
        private void AddTender(VMAccountingPaymentTypes mode)
        {
            decimal amount = m_Amount;
            if (amount <= 0.0M) amount = m_DueAmount - TotalPaid();
            if (amount <= 0.0M) return;

            int index = dgvPayments.Rows.Add(string.IsNullOrWhiteSpace(mode.PaymentTypeDisplayName) ? mode.PaymentTypeName : mode.PaymentTypeDisplayName,
                CFormatHelper.FormatNumber(amount, m_DecimalPlaces));
            dgvPayments.Rows[index].Tag = mode;
            dgvPayments.Rows[index].Cells[1].Tag = Math.Round(amount, m_DecimalPlaces);

            CalculateTotal();
            decimal stillDue = m_DueAmount - TotalPaid();
            SetScreen(stillDue > 0 ? stillDue : 0.0M);
        }

        private void btnPaymentMode_Click(object sender, EventArgs e)
        {
            AddTender((VMAccountingPaymentTypes)((Control)sender).Tag);
        }

        private void dgvPayments_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-clicked tender is taken off again.
            if (e.RowIndex < 0) return;
            dgvPayments.Rows.RemoveAt(e.RowIndex);
            CalculateTotal();
            decimal stillDue = m_DueAmount - TotalPaid();
            SetScreen(stillDue > 0 ? stillDue : 0.0M);
        }

        #endregion

        #region Number pad

        private void SetScreen(decimal amount)
        {
            m_Amount = Math.Round(amount, m_DecimalPlaces);
            m_AmountStr = m_Amount.ToString(CultureInfo.InvariantCulture);
            m_Replace = true;
            lblNumScreen.Text = m_AmountStr;
        }

        private void PressKey(string key)
        {
            string text = m_Replace ? "0" : m_AmountStr;
            m_Replace = false;

            if (key == "C")
                text = "0";
            else if (key == "<")
                text = text.Length > 1 ? text.Substring(0, text.Length - 1) : "0";
            else if (key == ".")
            {
                if (m_DecimalPlaces > 0 && !text.Contains(".")) text += ".";
            }
            else
            {
                int dot = text.IndexOf('.');
                if (dot >= 0 && text.Length - dot - 1 + key.Length > m_DecimalPlaces) return;
                text = text == "0" ? key.TrimStart('0') : text + key;
                if (text.Length == 0) text = "0";
            }

            decimal value;
            if (!decimal.TryParse(text.EndsWith(".") ? text + "0" : text, NumberStyles.Number, CultureInfo.InvariantCulture, out value)) return;
            m_AmountStr = text;
            m_Amount = value;
            lblNumScreen.Text = m_AmountStr;
        }

        private void btnKey_Click(object sender, EventArgs e)
        {
            PressKey((string)((Control)sender).Tag);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData >= Keys.D0 && keyData <= Keys.D9) { PressKey(((int)(keyData - Keys.D0)).ToString()); return true; }
            if (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9) { PressKey(((int)(keyData - Keys.NumPad0)).ToString()); return true; }
            switch (keyData)
            {
                case Keys.Decimal:
                case Keys.OemPeriod: PressKey("."); return true;
                case Keys.Back: PressKey("<"); return true;
                case Keys.Escape: btnCancel.PerformClick(); return true;
                case Keys.Enter:
                    // Enter with no tender yet takes the keyed amount as cash, then completes.
                    if (dgvPayments.Rows.Count == 0)
                        foreach (Control btnMode in flowPaymentModes.Controls)
                            if (((VMAccountingPaymentTypes)btnMode.Tag).PaymentTypeIdPK == (int)enPaymentMode.CASH)
                                AddTender((VMAccountingPaymentTypes)btnMode.Tag);
                    btnComplete.PerformClick();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region Buttons

        private void btnComplete_Click(object sender, EventArgs e)
        {
            decimal total = TotalPaid();

            if (total < m_DueAmount && !_AllowCompleteWhenPaidAmountLessThanDueAmount)
            {
                Msg.Err(CLocale.GetTextByName("ERR_PAID_AMOUNT_LESS_THAN_DUE_AMOUNT", "Paid amount is less than due amount."), this);
                return;
            }

            // The tenders settle what is due in the order they were added.
            m_PaymentInfoList.Clear();
            decimal stillDue = m_DueAmount;
            foreach (DataGridViewRow row in dgvPayments.Rows)
            {
                VMAccountingPaymentTypes mode = (VMAccountingPaymentTypes)row.Tag;
                decimal received = (decimal)row.Cells[1].Tag;
                decimal settled = received <= stillDue ? received : (stillDue > 0 ? stillDue : 0.0M);

                m_PaymentInfoList.Add(new VMPaymentInfo
                {
                    PaidToOrReceiptFromId = m_Account != null ? m_Account.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                    PaidToOrReceiptFromAccountNumber = m_Account != null ? m_Account.AccountNumber : POSConstants.ACCOUNT_Walk_In_Customer.AccountNumber,
                    PaidToOrReceiptFromName = m_Account != null ? m_Account.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName,
                    DueAmount = stillDue,
                    PaymentMode = mode.PaymentTypeIdPK,
                    PaymentModeName = mode.PaymentTypeName,
                    SettledAmount = settled,
                    ReceivedAmount = received,
                    BalAmount = received - settled,
                    CardOrBankOrVoucherAccountId = mode.AccountIdFK,
                    CardOrBankOrVoucherName = "",
                    InstrumentNumber = "",
                    InstrumentIssueDate = CDT.GetCurrentDateTime(),
                    InstrumentAmount = 0.0M,
                    ApprovalNumber = "",
                    ApprovalDateTime = CDT.GetCurrentDateTime(),
                    UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                    OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    StartEndOfDayId = CRuntimeSettings.StartEndOfDayId,
                    CreatedDate = CUtility.GetCurrentUtcDateTime()
                });
                stillDue -= settled;
            }

            _TotalOfRcvdInstruments = total;
            if (total >= m_DueAmount)
            {
                _PaidSettledAmount = m_DueAmount;
                _UnpaidUnsettledAmount = 0.0M;
                _ChangeReturnedAsCash = total - m_DueAmount;
            }
            else
            {
                _PaidSettledAmount = total;
                _UnpaidUnsettledAmount = m_DueAmount - total;
                _ChangeReturnedAsCash = 0.0M;
            }

            CloseWith(enDialogResult.OK, DialogResult.OK);
        }

        private void CloseWith(enDialogResult result, DialogResult dialogResult)
        {
            m_Result = result;
            DialogResult = dialogResult;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            dgvPayments.Rows.Clear();
            m_PaymentInfoList.Clear();
            CalculateTotal();
            SetScreen(m_DueAmount);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CloseWith(enDialogResult.Cancel, DialogResult.Cancel);
        }

        private void btnForeign_Click(object sender, EventArgs e)
        {
            CloseWith(enDialogResult.Foreign, DialogResult.OK);
        }

        private void btnSplit_Click(object sender, EventArgs e)
        {
            CloseWith(enDialogResult.Split, DialogResult.OK);
        }

        private void btnLayby_Click(object sender, EventArgs e)
        {
            CloseWith(enDialogResult.Layby, DialogResult.OK);
        }

        private void btnLoyalty_Click(object sender, EventArgs e)
        {
            if (OnRedeemLoyaltyPoints == null) return;

            using (AmountNumPadDialog dlg = new AmountNumPadDialog { _Amount = 0.0M, _DecimalPlaces = 0 })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK || dlg._Amount <= 0.0M) return;

                if (OnRedeemLoyaltyPoints(dlg._Amount))
                    Msg.Info(CLocale.GetTextByName("INFO_LOYALTY_POINTS_REDEEMED", "Loyalty points redeemed."), this);
                else
                    Msg.Err(CLocale.GetTextByName("ERR_LOYALTY_POINTS_NOT_REDEEMED", "No discount applies for these loyalty points."), this);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tblMain;
        private TableLayoutPanel tblTotals;
        private TableLayoutPanel tblBody;
        private TableLayoutPanel tblNumPad;
        private TableLayoutPanel tblButtons;
        private FlowLayoutPanel flowPaymentModes;
        private Label lblHeading;
        private Label lblDueCaption;
        private Label lblDueValue;
        private Label lblTotalCaption;
        private Label lblTotalValue;
        private Label lblBalCaption;
        private Label lblBalanceValue;
        private Label lblNumScreen;
        private DataGridView dgvPayments;
        private Button btnComplete;
        private Button btnClear;
        private Button btnForeign;
        private Button btnSplit;
        private Button btnLayby;
        private Button btnLoyalty;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private static Label NewLabel(string name, float size, ContentAlignment align)
        {
            return new Label { Name = name, Dock = DockStyle.Fill, Font = new Font("Arial", size, FontStyle.Bold), TextAlign = align };
        }

        private Button NewButton(string name, string text, EventHandler click)
        {
            Button btn = new Button { Name = name, Text = text, Dock = DockStyle.Fill, Font = new Font("Arial", 12F, FontStyle.Bold) };
            btn.Click += click;
            return btn;
        }

        private void InitializeComponent()
        {
            this.tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4, Name = "tblMain" };
            this.tblTotals = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2, Name = "tblTotals" };
            this.tblBody = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1, Name = "tblBody" };
            this.tblNumPad = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 6, Name = "tblNumPad" };
            this.tblButtons = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 7, RowCount = 1, Name = "tblButtons" };
            this.flowPaymentModes = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Name = "flowPaymentModes" };
            this.lblHeading = NewLabel("lblHeading", 14F, ContentAlignment.MiddleLeft);
            this.lblDueCaption = NewLabel("lblDueCaption", 10F, ContentAlignment.BottomCenter);
            this.lblTotalCaption = NewLabel("lblTotalCaption", 10F, ContentAlignment.BottomCenter);
            this.lblBalCaption = NewLabel("lblBalCaption", 10F, ContentAlignment.BottomCenter);
            this.lblDueValue = NewLabel("lblDueValue", 20F, ContentAlignment.MiddleCenter);
            this.lblTotalValue = NewLabel("lblTotalValue", 20F, ContentAlignment.MiddleCenter);
            this.lblBalanceValue = NewLabel("lblBalanceValue", 20F, ContentAlignment.MiddleCenter);
            this.lblNumScreen = NewLabel("lblNumScreen", 22F, ContentAlignment.MiddleRight);
            this.lblNumScreen.BorderStyle = BorderStyle.FixedSingle;
            this.dgvPayments = new DataGridView
            {
                Name = "dgvPayments",
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                Font = new Font("Arial", 12F)
            };
            this.dgvPayments.Columns.Add("PaymentMode", "PAYMENT_MODE");
            this.dgvPayments.Columns.Add("Amount", "AMOUNT");
            this.dgvPayments.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvPayments.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvPayments_CellDoubleClick);
            this.btnComplete = NewButton("btnComplete", "COMPLETE", this.btnComplete_Click);
            this.btnClear = NewButton("btnClear", "CLEAR", this.btnClear_Click);
            this.btnForeign = NewButton("btnForeign", "FOREIGN", this.btnForeign_Click);
            this.btnSplit = NewButton("btnSplit", "SPLIT", this.btnSplit_Click);
            this.btnLayby = NewButton("btnLayby", "LAYBY", this.btnLayby_Click);
            this.btnLoyalty = NewButton("btnLoyalty", "LOYALTY", this.btnLoyalty_Click);
            this.btnCancel = NewButton("btnCancel", "CANCEL", this.btnCancel_Click);
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain: heading, due/paid/balance, number pad + modes + tenders, buttons
            // 
            this.tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tblMain.Controls.Add(this.lblHeading, 0, 0);
            this.tblMain.Controls.Add(this.tblTotals, 0, 1);
            this.tblMain.Controls.Add(this.tblBody, 0, 2);
            this.tblMain.Controls.Add(this.tblButtons, 0, 3);
            // 
            // tblTotals
            // 
            for (int c = 0; c < 3; c++) this.tblTotals.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tblTotals.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.tblTotals.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblTotals.Controls.Add(this.lblDueCaption, 0, 0);
            this.tblTotals.Controls.Add(this.lblTotalCaption, 1, 0);
            this.tblTotals.Controls.Add(this.lblBalCaption, 2, 0);
            this.tblTotals.Controls.Add(this.lblDueValue, 0, 1);
            this.tblTotals.Controls.Add(this.lblTotalValue, 1, 1);
            this.tblTotals.Controls.Add(this.lblBalanceValue, 2, 1);
            // 
            // tblBody
            // 
            this.tblBody.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tblBody.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            this.tblBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblBody.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblBody.Controls.Add(this.tblNumPad, 0, 0);
            this.tblBody.Controls.Add(this.flowPaymentModes, 1, 0);
            this.tblBody.Controls.Add(this.dgvPayments, 2, 0);
            // 
            // tblNumPad: screen, then 7 8 9 / 4 5 6 / 1 2 3 / 0 00 . / C <
            // 
            for (int c = 0; c < 3; c++) this.tblNumPad.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tblNumPad.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F));
            for (int r = 1; r < 6; r++) this.tblNumPad.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tblNumPad.Controls.Add(this.lblNumScreen, 0, 0);
            this.tblNumPad.SetColumnSpan(this.lblNumScreen, 3);
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", "00", ".", "C", "<" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button key = new Button { Text = keys[i], Tag = keys[i], Dock = DockStyle.Fill, Font = new Font("Arial", 16F, FontStyle.Bold), Name = "btnKey" + i };
                key.Click += new EventHandler(this.btnKey_Click);
                this.tblNumPad.Controls.Add(key, i % 3, 1 + i / 3);
            }
            // 
            // tblButtons
            // 
            this.tblButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            Button[] buttons = { this.btnComplete, this.btnClear, this.btnForeign, this.btnSplit, this.btnLayby, this.btnLoyalty, this.btnCancel };
            for (int i = 0; i < buttons.Length; i++)
            {
                this.tblButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F / buttons.Length));
                this.tblButtons.Controls.Add(buttons[i], i, 0);
            }
            // 
            // PaymentReceiptAdvDialog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(900, 560);
            this.Controls.Add(this.tblMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaymentReceiptAdvDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "PAYMENT";
            this.Load += new EventHandler(this.PaymentReceiptAdvDialog_Load);
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Collects a sale payment split across the local currency and up to six foreign currencies through
 * an on-screen keypad. Keys and keypad buttons build an entry string in _AmountStr, whose setter
 * mirrors it to the number screen and parses it into _Amount. Tapping a currency button then
 * writes that amount into the grid row for that currency, with its local equivalent, and resets
 * the entry. The grid is the running record: CalculateTotalFx sums its local column into total and
 * balance, and Complete turns each paid row into payment records and settlement totals before
 * closing with OK. _DueAmount and Customer must be set before the form loads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class MultiCurrencyPaymentDialog : ThemedForm
    {
        #region Properties

        #region Constant Values

        public const int ROW_HEIGHT = 32;
        /// <summary>
        /// Column positions in dgvFxPayments. They must follow the designer's column order of
        /// currency, due, paid and local, because every cell read and write in this class goes
        /// through these indices.
        /// </summary>
        public const int CELL_INDEX_CURRENCY = 0; 
        public const int CELL_INDEX_DUEAMOUNT = 1;
        public const int CELL_INDEX_PAIDAMOUNT = 2;
        public const int CELL_INDEX_LOCALAMOUNT = 3;

        #endregion

        #region Public Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_DueAmount;
        /// <summary>
        /// Amount owed in local currency. Load reads it to fill the due cell of every row,
        /// multiplied by the exchange rate for foreign rows, so it has to be set before the dialog
        /// is shown; Complete compares the grid total against it.
        /// </summary>
        public decimal _DueAmount
        {
            get { return m_DueAmount; }
            set { m_DueAmount = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_DecimalPlaces = 2;
        /// <summary>
        /// Limits how many digits SetPaidAmount accepts after the decimal point while typing;
        /// displayed amounts are formatted with CLocale.DigitsAfterDecimalInAmount instead.
        /// </summary>
        public int DecimalPlaces
        {
            get { return m_DecimalPlaces; }
            set { m_DecimalPlaces = value; }
        }

        /// <summary>
        /// Static, so the foreign currency list is shared by every instance of the dialog: Load
        /// fetches it only while it is null or empty and reuses it afterwards. Iteration follows
        /// the SortedList key order, which sets the order of the buttons and grid rows.
        /// </summary>
        public static SortedList<int, VMAccountingFX> vmMultiCurrencies;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_Amount;
        /// <summary>
        /// Numeric value of the current keypad entry, changed only by the _AmountStr setter when
        /// the entry parses as a decimal; a currency tap books this value.
        /// </summary>
        public decimal _Amount
        {
            get { return m_Amount; }
            set { m_Amount = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_AmountStr = "0";
        /// <summary>
        /// Keypad entry text. Every keypad button, key press and reset goes through this setter, so
        /// the number screen and _Amount stay in step with it.
        /// </summary>
        private string _AmountStr
        {
            get { return m_AmountStr; }
            set
            {
                // Normalises the new text: blank becomes "0", a value starting "0." is kept so a
                // fraction can be typed, and otherwise one leading zero is dropped, so "05"
                // becomes "5".
                if (string.IsNullOrWhiteSpace(value))
                    m_AmountStr = "0";
                else if (value.IndexOf("0") == 0 && value.IndexOf(".") == 1)
                    m_AmountStr = value;
                else if (value.IndexOf("0") == 0 && value.Length > 1)
                    m_AmountStr = value.Substring(1);
                else
                    m_AmountStr = value;
                // m_AmountStr already holds the new text here. The screen and _Amount are updated
                // only when it parses, so text that fails to parse leaves both showing the
                // previous entry.
                if (CTypeHelper.IsDecimal(_AmountStr))
                {
                    lblFxNumScreen.Text = m_AmountStr;
                    // The second argument is the fallback, so a failed conversion keeps the
                    // current _Amount.
                    _Amount = (CTypeHelper.ToDecimal(_AmountStr, _Amount).Value);
                }
                else
                {
                    // An error is shown only when the text fails to parse because it exceeds
                    // decimal.MaxValue; other parse failures show nothing.
                    if (CTypeHelper.IsGreaterThanMaximum(_AmountStr, decimal.MaxValue))
                        Msg.Err(string.Format(CLocale.GetTextByName("ERR_FIELD_VALUE_MUST_BE_LT", "Value of {0} must be less than {1}."), CLocale.GetTextByName("QUANTITY", "Quantity"), decimal.MaxValue), null);
                }
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_PaidSettledAmount;
        /// <summary>
        /// Filled by btnComplete_Click just before OK: the part of _DueAmount the payment covers,
        /// never more than _DueAmount.
        /// </summary>
        public decimal _PaidSettledAmount
        {
            get { return m_PaidSettledAmount; }
            set { m_PaidSettledAmount = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_UnpaidUnsettledAmount;
        /// <summary>
        /// Due left unpaid on a short payment (due minus total); zero when the total covers the
        /// due.
        /// </summary>
        public decimal _UnpaidUnsettledAmount
        {
            get { return m_UnpaidUnsettledAmount; }
            set { m_UnpaidUnsettledAmount = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_ChangeReturnedAsCash;
        /// <summary>
        /// Overpayment in local currency, equal to the balance when the total reaches the due
        /// amount and zero otherwise.
        /// </summary>
        public decimal _ChangeReturnedAsCash
        {
            get { return m_ChangeReturnedAsCash; }
            set { m_ChangeReturnedAsCash = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_TotalAmount;
        /// <summary>
        /// Sum of the grid's local column, recomputed by CalculateTotalFx after each change to the
        /// grid.
        /// </summary>
        public decimal _TotalAmount
        {
            get { return m_TotalAmount; }
            set { m_TotalAmount = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal m_BalanceAmount;
        /// <summary>
        /// Total minus due: negative while the payment is short, positive when change is owed.
        /// </summary>
        public decimal _BalanceAmount
        {
            get { return m_BalanceAmount; }
            set { m_BalanceAmount = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMPaymentInfo> m_PaymentInfoList = new List<VMPaymentInfo>();
        /// <summary>
        /// Payment records built by btnComplete_Click, one per paid row, with foreign rows recorded
        /// here in local terms. The caller reads them after the dialog returns OK; the dialog only
        /// appends to this list.
        /// </summary>
        public List<VMPaymentInfo> _PaymentInfoList { get { return m_PaymentInfoList; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<VMPaymentInfoFX> m_PaymentInfoFXList = new List<VMPaymentInfoFX>();
        /// <summary>
        /// One record per paid foreign row, carrying the typed foreign amount, the exchange rate
        /// and the local equivalent.
        /// </summary>
        public List<VMPaymentInfoFX> _PaymentInfoFXList { get { return m_PaymentInfoFXList; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMAccounts m_Customer;
        /// <summary>
        /// Setting a customer also puts its account name in the heading, while assigning null
        /// leaves the previous heading text. Complete uses the walk-in customer's id and name when
        /// this is null, and refuses a short payment for a null or walk-in customer.
        /// </summary>
        public VMAccounts Customer
        {
            get { return m_Customer; }
            set
            {
                m_Customer = value;
                if (lblHeading != null && m_Customer != null)
                    lblHeading._DisplayText = m_Customer.AccountName;
            }
        }

        #endregion

        #region Private Properties

        Font HeaderFont = new Font("Arial", 12.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Font PrimaryCellFont = new Font("Arial", 11.0F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Font SecondaryCellFont = new Font("Arial", 9.00F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        Font SpcialCellFont = new Font("Arial", 12.0F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));

        /// <summary>
        /// One style instance per kind. The number style is shared by the due, paid and local
        /// columns, so changing it restyles all three.
        /// </summary>
        DataGridViewCellStyle dgvTextCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            Font = new System.Drawing.Font("Arial", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
            BackColor = Color.White,
            ForeColor = Color.Black,
            Padding = new Padding(1),
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };

        DataGridViewCellStyle dgvNumberCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight,
            Font = new System.Drawing.Font("Arial", 12.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
            BackColor = Color.White,
            ForeColor = Color.Black,
            Padding = new Padding(1),
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };

        Color m_RowHighlightColor = ColorTranslator.FromHtml("#75C2FF");

        DataGridViewCellStyle HdrTextDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = SystemColors.Control,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };

        DataGridViewCellStyle HdrNumDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleRight,
            BackColor = SystemColors.Control,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };

        DataGridViewCellStyle RowDefaultCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = SystemColors.ControlLightLight,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };

        DataGridViewCellStyle RowAlternativeCellStyle = new DataGridViewCellStyle
        {
            Alignment = DataGridViewContentAlignment.MiddleLeft,
            BackColor = Color.Azure,
            ForeColor = SystemColors.ControlDarkDark,
            SelectionBackColor = SystemColors.Highlight,
            SelectionForeColor = SystemColors.HighlightText,
            WrapMode = DataGridViewTriState.False
        };
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// CLocale.SetLayout runs before InitializeComponent. The column headers then get the bold
        /// header font, right alignment for the amount columns and localised text, and each column
        /// gets its text or number cell style.
        /// </summary>
        public MultiCurrencyPaymentDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();

            dgvFxPayments.Columns[CELL_INDEX_CURRENCY].HeaderCell.Style.Font = HeaderFont;
            dgvFxPayments.Columns[CELL_INDEX_CURRENCY].HeaderText = CLocale.GetTextByName(dgvFxPayments.Columns[CELL_INDEX_CURRENCY].HeaderText);

            dgvFxPayments.Columns[CELL_INDEX_DUEAMOUNT].HeaderCell.Style.Font = HeaderFont;
            dgvFxPayments.Columns[CELL_INDEX_DUEAMOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[CELL_INDEX_DUEAMOUNT].HeaderText = CLocale.GetTextByName(dgvFxPayments.Columns[CELL_INDEX_DUEAMOUNT].HeaderText);

            dgvFxPayments.Columns[CELL_INDEX_PAIDAMOUNT].HeaderCell.Style.Font = HeaderFont;
            dgvFxPayments.Columns[CELL_INDEX_PAIDAMOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[CELL_INDEX_PAIDAMOUNT].HeaderText = CLocale.GetTextByName(dgvFxPayments.Columns[CELL_INDEX_PAIDAMOUNT].HeaderText);

            dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderCell.Style.Font = HeaderFont;
            dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderText = CLocale.GetTextByName(dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderText);

            // Because the styles are set on the columns, cells added later by AddUpdateCurrencyRow
            // inherit left alignment for the currency and right alignment for amounts.
            dgvFxPayments.Columns[CELL_INDEX_CURRENCY].DefaultCellStyle = dgvTextCellStyle;
            dgvFxPayments.Columns[CELL_INDEX_DUEAMOUNT].DefaultCellStyle = dgvNumberCellStyle;
            dgvFxPayments.Columns[CELL_INDEX_PAIDAMOUNT].DefaultCellStyle = dgvNumberCellStyle;
            dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].DefaultCellStyle = dgvNumberCellStyle;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the grid and the currency buttons from _DueAmount and the foreign currency list,
        /// localises the captions, then shows the due amount and computes the starting totals.
        /// </summary>
        private void MultiCurrencyPaymentDialog_Load(object sender, EventArgs e)
        {
            // Stops here when hosted in the designer, so no localisation, currency lookup or grid
            // rows happen there.
            if (DesignMode) return;
            Text = CLocale.GetTextByName(Text);

            // This button text doubles as the local row's key. AddUpdateCurrencyRow matches rows
            // by text, so it must be set before the first row is added and before any currency
            // tap.
            btnLocalCurrency.Text = string.Format("{0} ({1})", CRuntimeSettings.CurrencyISOCode, CRuntimeSettings.CurrencySymbol);

            // The local row is added first, which puts it at the top of the grid and first in
            // Complete's settlement order. Its null Tag marks it as local.
            AddUpdateCurrencyRow(btnLocalCurrency.Text, _DueAmount, 0, 0, null);

            // Falls back to the client context only when the shared list is missing or empty. The
            // null-conditional check below covers the case where the list is still null after the
            // call.
            if (vmMultiCurrencies == null || vmMultiCurrencies.Count == 0)
                CClientContext.Current.LinkedPOS.GetForeignCurrencies(ref vmMultiCurrencies);

            if (vmMultiCurrencies?.Count > 0)
            {
                // Buttons start at table row 3, below the 50% spacer, the 10 px gap and the local
                // button at row 2. The last 50% row stays free as the bottom spacer.
                int iCurrencyRowIndex = 3;
                ButtonFlat CurrencyBtn = null;

                foreach (var item in vmMultiCurrencies)
                {
                    // Tag holds the currency record. btnFxCurrency_Click reads it back to tell
                    // foreign buttons from the local one and to get the exchange rate.
                    tblFxPaymentMethods.Controls.Add(CurrencyBtn = new ButtonFlat
                    {
                        _ButtonType = enButtonType.Default,
                        _BorderRadius = 0,
                        Padding = new Padding(0),
                        Margin = new Padding(0),
                        Font = new System.Drawing.Font("Tahoma", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))),
                        Text = string.Format("{0} ({1})", item.Value.CurrencyISOFK, item.Value.CurrencySymbol),
                        Dock = DockStyle.Fill,
                        Tag = item.Value,
                    }, 0, iCurrencyRowIndex);

                    CurrencyBtn.Click += btnFxCurrency_Click;

                    // Foreign due is the local due multiplied by the rate, so the rate counts
                    // foreign units per local unit; for example, a due of 10.00 at rate 1.25 shows
                    // 12.50.
                    AddUpdateCurrencyRow(CurrencyBtn.Text, _DueAmount * item.Value.CurrencyExchangeRate, 0, 0, item.Value);

                    iCurrencyRowIndex++;
                    // The index check runs after each add: with RowCount 10 it stops once the
                    // index reaches 9, so table rows 3 through 8 take the buttons.
                    if (iCurrencyRowIndex > tblFxPaymentMethods.RowCount - 2) break; // Only six CurrencyBtn Allowed
                }
            }

            lblFxDueCaption.Text = CLocale.GetTextByName(lblFxDueCaption.Text);
            lblFxTotalCaption.Text = CLocale.GetTextByName(lblFxTotalCaption.Text);
            lblFxBalCaption.Text = CLocale.GetTextByName(lblFxBalCaption.Text);

            // Headers are relabelled after the constructor's localisation. The paid column becomes
            // Amount and the local column shows the local currency code and symbol, while the due
            // column keeps its constructor text.
            dgvFxPayments.Columns[CELL_INDEX_CURRENCY].HeaderText = dgvFxPayments.Columns[CELL_INDEX_CURRENCY].ToolTipText = CLocale.GetTextByName("CURRENCY", "Currency");
            dgvFxPayments.Columns[2].HeaderText = dgvFxPayments.Columns[2].ToolTipText = CLocale.GetTextByName("AMOUNT", "Amount");
            dgvFxPayments.Columns[3].HeaderText = dgvFxPayments.Columns[3].ToolTipText = string.Format("{0} ({1})", CRuntimeSettings.CurrencyISOCode, CRuntimeSettings.CurrencySymbol);

            dgvFxPayments.Columns[CELL_INDEX_PAIDAMOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[CELL_INDEX_LOCALAMOUNT].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;


            btnFxCompleteNormal.Text = CLocale.GetTextByName(btnFxCompleteNormal.Text);
            btnFxClearNormal.Text = CLocale.GetTextByName(btnFxClearNormal.Text);
            btnFxCancelNormal.Text = CLocale.GetTextByName(btnFxCancelNormal.Text);

            // _AmountStr is assigned after the screen text so the setter normalises it and syncs
            // _Amount. CalculateTotalFx then fills the total and balance, so the balance starts at
            // minus the due amount.
            lblFxDueValue.Text = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
            lblFxNumScreen.Text = _Amount.ToString();
            _AmountStr = _Amount.ToString();
            CalculateTotalFx();
        }

        /// <summary>
        /// Finds the grid row whose currency cell matches currency, ignoring case, or appends a new
        /// row of formatted strings with _MultiCiurrency in its Tag. Amounts are stored as
        /// formatted text, which CalculateTotalFx and Complete parse back.
        /// </summary>
        private void AddUpdateCurrencyRow(string currency, decimal dueAmount, decimal paidAmount, decimal localAmount,VMAccountingFX _MultiCiurrency)
        {
            DataGridViewRow dgVRow = null;

            foreach (DataGridViewRow row in dgvFxPayments.Rows)
            {
                // The loop does not stop at a match, so when currency texts are duplicated the
                // last matching row is the one updated.
                if (string.Compare(currency, Convert.ToString(row.Cells[CELL_INDEX_CURRENCY].Value),true) == 0)
                    dgVRow = row;
            }

            if (dgVRow == null)
            {
                dgVRow = new DataGridViewRow();
                dgVRow.Cells.Add(new DataGridViewTextBoxCell() { Value = currency });
                dgVRow.Cells.Add(new DataGridViewTextBoxCell() { Value = CFormatHelper.FormatNumber(dueAmount, CLocale.DigitsAfterDecimalInAmount) });
                dgVRow.Cells.Add(new DataGridViewTextBoxCell() { Value = CFormatHelper.FormatNumber(paidAmount, CLocale.DigitsAfterDecimalInAmount) });
                dgVRow.Cells.Add(new DataGridViewTextBoxCell() { Value = CFormatHelper.FormatNumber(localAmount, CLocale.DigitsAfterDecimalInAmount) });
                dgvFxPayments.Rows.Add(dgVRow);
                // Complete relies on this Tag being null for the local row and a VMAccountingFX
                // for foreign rows.
                dgVRow.Tag = _MultiCiurrency;
            }
            else
            {
                // A due of zero or less leaves the due cell as it was, and btnFxCurrency_Click
                // passes -1 so booking a payment never touches it. Paid and local are overwritten,
                // not added to, so a second tap on the same currency replaces its earlier amount.
                if (dueAmount > 0) dgVRow.Cells[CELL_INDEX_DUEAMOUNT].Value = CFormatHelper.FormatNumber(dueAmount, CLocale.DigitsAfterDecimalInAmount);
                dgVRow.Cells[CELL_INDEX_PAIDAMOUNT].Value = CFormatHelper.FormatNumber(paidAmount, CLocale.DigitsAfterDecimalInAmount);
                dgVRow.Cells[CELL_INDEX_LOCALAMOUNT].Value = CFormatHelper.FormatNumber(localAmount, CLocale.DigitsAfterDecimalInAmount);
            }
        }

        /// <summary>
        /// Maps keyboard keys to the keypad handlers before the focused control sees them. Digit,
        /// point and backspace keys update the entry but still go on to base.ProcessCmdKey, because
        /// KeyPerformed stays false; only Enter and Escape are consumed.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The digit handlers ignore sender and e, so null is passed.
            object sender = null;
            EventArgs e = null;
            bool KeyPerformed = false;

            switch (keyData)
            {
                case Keys.D0:
                case Keys.NumPad0:
                    btnFx0_Click(sender, e);
                    break;
                case Keys.D1:
                case Keys.NumPad1:
                    btnFx1_Click(sender, e);
                    break;
                case Keys.D2:
                case Keys.NumPad2:
                    btnFx2_Click(sender, e);
                    break;
                case Keys.D3:
                case Keys.NumPad3:
                    btnFx3_Click(sender, e);
                    break;
                case Keys.D4:
                case Keys.NumPad4:
                    btnFx4_Click(sender, e);
                    break;
                case Keys.D5:
                case Keys.NumPad5:
                    btnFx5_Click(sender, e);
                    break;
                case Keys.D6:
                case Keys.NumPad6:
                    btnFx6_Click(sender, e);
                    break;
                case Keys.D7:
                case Keys.NumPad7:
                    btnFx7_Click(sender, e);
                    break;
                case Keys.D8:
                case Keys.NumPad8:
                    btnFx8_Click(sender, e);
                    break;
                case Keys.D9:
                case Keys.NumPad9:
                    btnFx9_Click(sender, e);
                    break;
                case Keys.Decimal:
                case Keys.OemPeriod:
                    btnFxDot_Click(sender, e);
                    break;
                case Keys.Enter:
                    // Enter raises the Complete button's click with whatever is already in the
                    // grid. An amount typed but not yet booked to a currency is not included.
                    if (_Amount >= 0)
                    {
                        btnFxCompleteNormal.PerformClick();
                        KeyPerformed = true;
                    }
                    break;
                case Keys.Escape:
                    // Setting DialogResult on a modal form closes it with Cancel, without building
                    // any payment records.
                    DialogResult = DialogResult.Cancel;
                    KeyPerformed = true;
                    break;
                case Keys.Back:
                    // Drops the last character, for example "12.5" becomes "12."; when that leaves
                    // the text empty, the setter turns it back into "0".
                    _AmountStr = (_AmountStr.Length > 0 ? _AmountStr.Substring(0, _AmountStr.Length - 1) : "0");
                    break;
            }
            if (KeyPerformed)
                return true;
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Each digit button appends its digit through SetPaidAmount, which applies the
        /// decimal-place limit.
        /// </summary>
        private void btnFx1_Click(object sender, EventArgs e)
        {
            SetPaidAmount(1);
        }

        private void btnFx2_Click(object sender, EventArgs e)
        {
            SetPaidAmount(2);
        }

        private void btnFx3_Click(object sender, EventArgs e)
        {
            SetPaidAmount(3);
        }

        private void btnFx4_Click(object sender, EventArgs e)
        {
            SetPaidAmount(4);
        }

        private void btnFx5_Click(object sender, EventArgs e)
        {
            SetPaidAmount(5);
        }

        private void btnFx6_Click(object sender, EventArgs e)
        {
            SetPaidAmount(6);
        }

        private void btnFx7_Click(object sender, EventArgs e)
        {
            SetPaidAmount(7);
        }

        private void btnFx8_Click(object sender, EventArgs e)
        {
            SetPaidAmount(8);
        }

        private void btnFx9_Click(object sender, EventArgs e)
        {
            SetPaidAmount(9);
        }

        private void btnFx0_Click(object sender, EventArgs e)
        {
            SetPaidAmount(0);
        }

        private void btnFxDot_Click(object sender, EventArgs e)
        {
            // A point is added only when the screen has none yet. The screen text is checked
            // rather than _AmountStr, and the two match whenever the last entry parsed.
            if (!lblFxNumScreen.Text.Contains(".") && lblFxNumScreen.Text.Length > 0)
                _AmountStr += ".";
        }

        private void btnFx00_Click(object sender, EventArgs e)
        {
            // Appends two zeros directly, without the decimal-place limit that SetPaidAmount
            // applies to single digits.
            _AmountStr += ("00");
        }

        /// <summary>
        /// Appends one digit unless the fractional part already has DecimalPlaces digits. With the
        /// default of 2, "12.34" ignores a further 5, while "12.3" becomes "12.35".
        /// </summary>
        private void SetPaidAmount(decimal _Value)
        {
            if (lblFxNumScreen.Text.Contains("."))
            {
                string[] p = lblFxNumScreen.Text.Trim().Split(new char[] { '.' });
                if (p != null && p.Length >= 2 && p[1].Length >= DecimalPlaces)
                    return;
            }
            // Appending a decimal adds its digit text, so "12" plus 5 gives "125".
            _AmountStr += _Value;
        }

        /// <summary>
        /// Books the current entry to the tapped currency's row and resets the entry. A zero entry
        /// does nothing, and the local button (Tag null) records the amount unchanged in both the
        /// paid and local cells.
        /// </summary>
        private void btnFxCurrency_Click(object sender, EventArgs e)
        {
          
            if (m_Amount <= 0) return;

            var btn = sender as ButtonFlat;
            if (btn == null) return;
            var accountfx = btn.Tag as VMAccountingFX;

            // A foreign amount is converted by dividing by the rate: 25.00 typed at rate 1.25
            // stores 25.00 as paid and 20.00 as local.
            if (accountfx == null)
                AddUpdateCurrencyRow(btnLocalCurrency.Text, -1, _Amount, _Amount, null);
            else
                AddUpdateCurrencyRow(btn.Text, -1, _Amount, _Amount / accountfx.CurrencyExchangeRate, accountfx);

            // The setter also sets _Amount to 0, so a second tap without new input is ignored by
            // the check above.
            _AmountStr = "0";
            CalculateTotalFx();
        }

        /// <summary>
        /// Recomputes the total and balance from the grid alone. Each row's local cell is parsed
        /// back from its formatted text, with 0 when parsing fails, and added to the total.
        /// </summary>
        private void CalculateTotalFx()
        {
            m_TotalAmount = 0.0M;
            m_BalanceAmount = 0.0M;

            for (int iCount = 0; iCount < dgvFxPayments.Rows.Count; iCount++)
                m_TotalAmount += CTypeHelper.ToDecimal(dgvFxPayments.Rows[iCount].Cells[CELL_INDEX_LOCALAMOUNT].Value, 0).Value;

            // For example, a due of 10.00 with 14.00 across the local cells gives a balance of
            // 4.00.
            m_BalanceAmount = _TotalAmount - _DueAmount;

            lblFxTotalValue.Text = CFormatHelper.FormatNumber(_TotalAmount, CLocale.DigitsAfterDecimalInAmount);
            lblFxBalanceValue.Text = CFormatHelper.FormatNumber(_BalanceAmount, CLocale.DigitsAfterDecimalInAmount);

            // Red marks a shortfall and green an overpayment; at exactly zero the balance takes
            // the due label's colour.
            if(_BalanceAmount < 0)
                lblFxBalanceValue.ForeColor = Color.Red;
            else if(_BalanceAmount > 0)
                lblFxBalanceValue.ForeColor = Color.Green;
            else
                lblFxBalanceValue.ForeColor = lblFxDueValue.ForeColor;
        }

        /// <summary>
        /// Checks the grid total against the due amount, turns each paid row into payment records,
        /// fills the settlement properties and closes with OK. Every early return happens before
        /// any record is added.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {

            // A short payment needs one of the listed permissions, a named customer other than
            // walk-in, and the operator's confirmation. These checks run before the zero check
            // below, so an empty payment also goes through them.
            if(m_TotalAmount < _DueAmount)
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 56 }) != enReturnCode.Success)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_ACCESS_DENIED", "You do not have permissions to create borrow Invoice."), null);
                    return;
                }

                if (m_Customer == null || string.Compare(m_Customer.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_CUSTOMEREMPTY", "Borrow Invoice should be to specific customer. Please select customer."), null);
                    return;
                }

                if(Msg.Question(CLocale.GetTextByName("WARN_BORROW_INVOICE","This is a borrow invoice. Do you want to continue?")) != DialogResult.Yes)
                    return;
            }

            if (m_TotalAmount <= 0.00M)
            {
                Msg.Warn(CLocale.GetTextByName("ERR_AMOUNT_MUST_BE_GREATER_THAN_ZERO", "Amount must be greater than 0."), null);
                return;
            }

            decimal _LocalAmountReceived = 0.00M;
            decimal _ExchangedAmountReceived = 0.00M;

            VMAccountingFX vmAccountExchange = null;
            // _RemainingDue carries across rows in grid order, so the local row, added first in
            // Load, is settled before any foreign row.
            decimal _RemainingDue = _DueAmount;
            decimal _SettledAmount = 0.00M;

            foreach (DataGridViewRow dRow in dgvFxPayments.Rows)
            {
                // The paid cell holds the amount as typed, in the row's own currency; rows with
                // nothing paid are skipped.
                _LocalAmountReceived = CTypeHelper.ToDecimal(dRow.Cells[CELL_INDEX_PAIDAMOUNT].Value, 0).Value;
                vmAccountExchange = dRow.Tag as VMAccountingFX;
                if(_LocalAmountReceived > decimal.Zero)
                {
                    if(vmAccountExchange == null){
                        // SettledAmount is capped at what remains of the due amount after earlier
                        // rows.
                        _SettledAmount = _LocalAmountReceived <= _RemainingDue ? _LocalAmountReceived : _RemainingDue;
                        _RemainingDue -= _SettledAmount;
                        _PaymentInfoList.Add(new VMPaymentInfo
                            {
                                PaidToOrReceiptFromId = (Customer != null) ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                                PaidToOrReceiptFromName = (Customer != null) ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName,
                                DueAmount = _DueAmount,
                                PaymentMode = 1,
                                SettledAmount = _SettledAmount,
                                ReceivedAmount = _LocalAmountReceived,
                                CardOrBankOrVoucherName = "",
                                InstrumentNumber = "",
                                InstrumentIssueDate = CDT.GetCurrentDateTime(),
                                InstrumentAmount = 0.00M,
                                ApprovalNumber = "",
                                ApprovalDateTime = CDT.GetCurrentDateTime(),
                                UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                                OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                                SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            });
                    }
                    else
                    {
                        // For a foreign row, the local-equivalent cell drives settlement. Example:
                        // with a due of 10.00, a local row paid 6.00 leaves 4.00; a foreign row
                        // paid 12.50 at rate 1.25 is 10.00 local, settles 4.00 and leaves 0.
                        _ExchangedAmountReceived = CTypeHelper.ToDecimal(dRow.Cells[CELL_INDEX_LOCALAMOUNT].Value, 0).Value;
                        _SettledAmount = _ExchangedAmountReceived <= _RemainingDue ? _ExchangedAmountReceived : _RemainingDue;
                        _RemainingDue -= _SettledAmount;

                        // The FX record keeps the foreign-side figures: its due comes from the
                        // row's due cell, settled and received are the typed foreign amount, and
                        // ExchangedAmount is the local equivalent.
                        _PaymentInfoFXList.Add(new VMPaymentInfoFX
                        {
                            PaidToOrReceiptFromId = vmAccountExchange.AccountIdFK,
                            PaidToOrReceiptFromName = (Customer != null) ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName,

                            DueAmount = CTypeHelper.ToDecimal(dRow.Cells[CELL_INDEX_DUEAMOUNT].Value, 0).Value,
                            PaymentMode = 1,
                            SettledAmount = _LocalAmountReceived,
                            ReceivedAmount = _LocalAmountReceived,

                            CurrencyISOFK = vmAccountExchange.CurrencyISOFK,
                            CurrencySymbol = vmAccountExchange.CurrencySymbol,
                            ExchangeRate = vmAccountExchange.CurrencyExchangeRate,
                            ExchangedAmount = _ExchangedAmountReceived,

                            CardOrBankOrVoucherName = "",
                            InstrumentNumber = "",
                            InstrumentIssueDate = CDT.GetCurrentDateTime(),
                            InstrumentAmount = 0.00M,
                            ApprovalNumber = "",
                            ApprovalDateTime = CDT.GetCurrentDateTime(),
                            UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        });

                        // Each foreign row also adds a local-terms record, whose received amount
                        // is the local equivalent and whose settled amount is the capped share
                        // computed above.
                        _PaymentInfoList.Add(new VMPaymentInfo
                        {
                            PaidToOrReceiptFromId = (Customer != null) ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK,
                            PaidToOrReceiptFromName = (Customer != null) ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName,
                            DueAmount = _DueAmount,
                            PaymentMode = 1,
                            SettledAmount = _SettledAmount,
                            ReceivedAmount = _ExchangedAmountReceived,
                            CardOrBankOrVoucherName = "",
                            InstrumentNumber = "",
                            InstrumentIssueDate = CDT.GetCurrentDateTime(),
                            InstrumentAmount = 0.00M,
                            ApprovalNumber = "",
                            ApprovalDateTime = CDT.GetCurrentDateTime(),
                            UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        });
                    }
                }
            }

            // Example: a due of 10.00 with a total of 14.00 gives settled 10.00, unpaid 0 and
            // change 4.00; a total of 7.00 gives settled 7.00, unpaid 3.00 and no change.
            if (m_TotalAmount >= (_DueAmount))
            {
                _PaidSettledAmount = _DueAmount;
                _UnpaidUnsettledAmount = 0.0M;
                _ChangeReturnedAsCash = _BalanceAmount;
            }
            else
            {
                _PaidSettledAmount = m_TotalAmount;
                _UnpaidUnsettledAmount = _DueAmount - m_TotalAmount;
                _ChangeReturnedAsCash = 0.0M;
            }

            // Closes the modal form; the caller then reads the record lists and the settlement
            // amounts.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Zeros the entry and every row's paid and local cells while keeping the due cells, then
        /// recalculates, so the balance returns to minus the due amount. The payment record lists
        /// are not touched.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            _AmountStr = "0";
            foreach (DataGridViewRow dRow in dgvFxPayments.Rows)
            {
                dRow.Cells[CELL_INDEX_PAIDAMOUNT].Value = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);
                dRow.Cells[CELL_INDEX_LOCALAMOUNT].Value = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);
            }
            CalculateTotalFx();
        }

        /// <summary>
        /// Closes the form with Cancel, without building any payment records.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}

/*
 * Runs a point-of-sale payment dialog. The cashier keys an amount on an on-screen or physical
 * keypad and settles a due amount in local currency or across several foreign currencies. On load
 * it localizes captions, fetches the enabled payment types and lays out one button per type. It
 * then fetches the multi-currency definitions and adds a currency button and a grid row for each.
 * The keypad handlers edit the shared _AmountStr entry, and CalculateTotal or CalculateTotalFx
 * sums the relevant grid into m_TotalAmount and m_BalanceAmount; btnCompleteNormal_Click splits
 * those into settled, unsettled and change amounts before closing with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.LinkedPOS.Properties;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS
{
    public partial class PaymentReceiptNewDialog : ThemedForm
    {
        #region Events

        /// <summary>
        /// Builds the whole dialog at load time: captions first, then the payment-type buttons, the
        /// local keypad state, and finally the multi-currency tab with its buttons and rows.
        /// </summary>
        private void PaymentReceiptNewDialog_Load(object sender, EventArgs e)
        {
            // Returns early so the designer does not call the locale, client context or runtime
            // settings while the form is edited.
            if (DesignMode)
                return;

            //Localization
            Text = CLocale.GetTextByName(Text);
            // Each label's design-time text serves as the lookup key for its localized caption.
            lblDueCaption.Text = CLocale.GetTextByName(lblDueCaption.Text);
            lblTotalCaption.Text = CLocale.GetTextByName(lblTotalCaption.Text);
            lblBalCaption.Text = CLocale.GetTextByName(lblBalCaption.Text);
            // The two-argument lookup passes a fallback text along with the key; the result
            // becomes both header and tooltip of the column.
            string _TXT = CLocale.GetTextByName("PAYMENT_MODE", "Payment Mode");
            dgvPayments.Columns[0].ToolTipText = dgvPayments.Columns[0].HeaderText = _TXT;
            _TXT = CLocale.GetTextByName("AMOUNT", "Amount");
            dgvPayments.Columns[1].ToolTipText = dgvPayments.Columns[1].HeaderText = _TXT;

            //Load Payment Modes
            if (vmPaymentTypes == null || vmPaymentTypes.Count == 0)
            {
                // The list is fetched only when none was supplied or it is empty, so a list that
                // was already filled skips the filtering and re-keying below.
                CClientContext.Current.LinkedPOS.GetPaymentTypes(ref vmPaymentTypes);
                if (vmPaymentTypes?.Count > 0)
                {
                    // Keyed by DisplayOrder so buttons come out in that order. A type sharing a
                    // DisplayOrder with an earlier one gets the next free key after it.
                    var _SortedVMPaymentTypes = new SortedList<int, VMAccountingPaymentTypes>();
                    // OrderBy is stable, so types with equal DisplayOrder keep their fetched
                    // order. Example: orders 1, 1, 2, 3 become keys 1, 2, 3, 4, because each key
                    // is max(own order, last key + 1).
                    foreach (var _PayMent in vmPaymentTypes.OrderBy(_P => _P.Value.DisplayOrder))
                    {
                        // Only entries with Disabled equal to zero get a key; disabled types are
                        // dropped from the list.
                        if (_PayMent.Value.Disabled == 0)
                        {
                            var _Key = _PayMent.Value.DisplayOrder;
                            // Bumping the key past the last one used keeps SortedList.Add from
                            // throwing on a duplicate DisplayOrder.
                            if (_SortedVMPaymentTypes.Count > 0)
                                _Key = Math.Max(_Key, _SortedVMPaymentTypes.Keys[_SortedVMPaymentTypes.Count - 1] + 1);
                            _SortedVMPaymentTypes.Add(_Key, _PayMent.Value);
                        }
                    }
                    // The filtered, re-keyed list replaces the fetched one, so later loops see
                    // only enabled types in button order.
                    vmPaymentTypes = _SortedVMPaymentTypes;
                }
            }

            // With no payment types, no layout panel is created and tblPaymentTypes stays as it
            // was.
            if (vmPaymentTypes?.Count > 0)
            {
                // The panel is built in code because the number of rows depends on how many
                // payment types were fetched.
                tblPaymentTypes = new TableLayoutPanel
                {
                    Dock = DockStyle.Fill,
                };

                pnlPaymentMethods.Controls.Add(tblPaymentTypes);

                //FORMAT TABLELAYOUTPANEL
                //First row seperator
                tblPaymentTypes.ColumnCount = 1;
                // One full-width column; every button sits in column 0.
                tblPaymentTypes.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                // Two extra rows act as spacers above and below the buttons. Example: 3 types give
                // 5 rows, and the buttons go in rows 1 to 3.
                tblPaymentTypes.RowCount = vmPaymentTypes.Count + 2;
                // The top and bottom spacers each take 50% of the leftover height, which centres
                // the fixed-height button rows vertically.
                tblPaymentTypes.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));

                //Next rows actual payment mehods
                var _BtnHeight = 63f;
                // Four or fewer types get taller 70-pixel rows; more types get 63-pixel rows so
                // they fit.
                if (vmPaymentTypes.Count <= 4)
                    _BtnHeight = 70f;

                for (int _CntRow = 0; _CntRow < vmPaymentTypes.Count; _CntRow++)
                {
                    tblPaymentTypes.RowStyles.Add(new RowStyle(SizeType.Absolute, _BtnHeight));
                }

                //Last row seperator
                tblPaymentTypes.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));

                // Starts at 1 because row 0 is the top spacer.
                var _RowCount = 1;
                Button _btnMethod = null;
                //Generate Buttons for each Payment method from the TableLayout Panel
                foreach (var _PaymentMethod in vmPaymentTypes)
                {
                    var _Method = _PaymentMethod.Value;
                    // The name is compared case-insensitively against a few fixed type names, and
                    // any name that does not match keeps the cash icon.
                    var _MethodIcon = Resources.cash_32x32; //By default its always the cash button
                    if (string.Compare(_Method.PaymentTypeName, "DebitCard", true) == 0)
                        _MethodIcon = Resources.debit_card_32x32;
                    else if (string.Compare(_Method.PaymentTypeName, "CreditCard", true) == 0)
                        _MethodIcon = Resources.credit_cards_32x32;
                    else if (string.Compare(_Method.PaymentTypeName, "MobileMoney", true) == 0)
                        _MethodIcon = Resources.mobile_32x32;
                    else if (string.Compare(_Method.PaymentTypeName, "Cheque", true) == 0)
                        _MethodIcon = Resources.cheque_32x32;
                    else if (string.Compare(_Method.PaymentTypeName, "EFT", true) == 0)
                        _MethodIcon = Resources.eft_32x32;

                    // Dock Fill makes the button fill its absolute-height cell, so the fixed
                    // Location and Size are overridden by the layout. The VM object is kept in Tag
                    // for whoever handles the button.
                    tblPaymentTypes.Controls.Add(_btnMethod = new Button
                    {                        
                        FlatStyle = FlatStyle.Flat,
                        ForeColor = Color.White,
                        BackColor = ThemeRenderer.Theme.FormTitlebarFillGradientColor2,
                        Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                        Image = _MethodIcon,
                        ImageAlign = ContentAlignment.TopCenter,
                        Location = new Point(2, 212),
                        Margin = new Padding(2),
                        Name = _Method.PaymentTypeDisplayName,
                        Size = new Size(146, 66),
                        TabIndex = 7,
                        Text = _Method.PaymentTypeName,
                        TextAlign = ContentAlignment.BottomCenter,
                        UseVisualStyleBackColor = false,
                        Dock = DockStyle.Fill,
                        Tag = _Method
                    }, 0, _RowCount);

                    _RowCount++;
                }
            }


            //Update Text on Buttons
            btnCompleteNormal.Text = CLocale.GetTextByName(btnCompleteNormal.Text);
            btnClearNormal.Text = CLocale.GetTextByName(btnClearNormal.Text);
            btnCancelNormal.Text = CLocale.GetTextByName(btnCancelNormal.Text);

            // The due amount is shown on the quick-fill button and on the due label, rounded to
            // the locale's amount digits.
            btnDueAmount.Text = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
            lblDueValue.Text = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
            lblNumScreen.Text = _Amount.ToString();
            // Seeds the keypad entry with the current amount.
            _AmountStr = _Amount.ToString();

            // Runs once so the total and balance labels show the starting state, which is zero
            // paid and a negative balance equal to the due amount.
            CalculateTotal();

            btn0.Focus();

            //-------------------- Muti Currency -----------------------
            btnLocalCurrency.Text = string.Format("{0} ({1})",
                CRuntimeSettings.CurrencyISOCode, CRuntimeSettings.CurrencySymbol);

            // The local currency is always the first grid row. It holds the full due amount, zero
            // paid, and a null Tag, which marks it as local.
            AddUpdateCurrencyRow(btnLocalCurrency.Text, _DueAmount, 0, 0, null);

            //Load Multi Currencies
            if (vmMultiCurrencies == null || vmMultiCurrencies.Count == 0)
                CClientContext.Current.LinkedPOS.GetMultiCurrencies(ref vmMultiCurrencies);

            // Foreign buttons start at table row 3 of tblFxPaymentMethods; rows above that are
            // left to the designer.
            if (vmMultiCurrencies?.Count > 0)
            {
                var _CntRow = 3;
                ButtonFlat _ButtonFlat = null;
                foreach (var _MultiCurrency in vmMultiCurrencies)
                {
                    // Each button carries its currency definition in Tag so btnFxCurrency_Click
                    // can find the exchange rate.
                    tblFxPaymentMethods.Controls.Add(_ButtonFlat = new ButtonFlat
                    {
                        _ButtonType = enButtonType.ButtonHandle,
                        _BorderRadius = 0,
                        Padding = new Padding(0),
                        Margin = new Padding(0),
                        Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0),
                        Text = string.Format("{0} ({1})",
                        _MultiCurrency.Value.CurrencyISOFK, _MultiCurrency.Value.CurrencySymbol),
                        Dock = DockStyle.Fill,
                        Tag = _MultiCurrency.Value
                    }, 0, _CntRow);

                    _ButtonFlat.Click += new EventHandler(btnFxCurrency_Click);

                    // The due amount in the foreign currency is the local due times
                    // CurrencyExchangeRate, so the rate counts foreign units per local unit.
                    // Example: due 100 at rate 0.5 shows 50.
                    AddUpdateCurrencyRow(_ButtonFlat.Text, _DueAmount * _MultiCurrency.Value.CurrencyExchangeRate,
                        0, 0, _MultiCurrency.Value);

                    _CntRow++;

                    // Stops before the table's last row, so it stays empty. Example: RowCount 8
                    // fills rows 3 to 6 and then breaks, and any further currencies get neither a
                    // button nor a grid row.
                    if (_CntRow > tblFxPaymentMethods.RowCount - 2) break;
                }
            }

            //Update Texts by Localization
            lblFxDueCaption.Text = CLocale.GetTextByName(lblFxDueCaption.Text);
            lblFxTotalCaption.Text = CLocale.GetTextByName(lblFxTotalCaption.Text);
            lblFxBalCaption.Text = CLocale.GetTextByName(lblFxBalCaption.Text);

            _TXT = CLocale.GetTextByName("CURRENCY", "Currency");
            // Column 0 is the currency, column 1 the due, column 2 the paid amount in that
            // currency, and column 3 its local equivalent; only columns 0, 2 and 3 are relabelled
            // here.
            dgvFxPayments.Columns[0].ToolTipText = dgvFxPayments.Columns[0].HeaderText = _TXT;
            _TXT = CLocale.GetTextByName("AMOUNT", "Amount");
            dgvFxPayments.Columns[2].ToolTipText = dgvFxPayments.Columns[2].HeaderText = _TXT;
            _TXT = string.Format("{0} ({1})", CRuntimeSettings.CurrencyISOCode, CRuntimeSettings.CurrencySymbol);
            // The local-equivalent column is headed with the local ISO code and symbol instead of
            // a localized word.
            dgvFxPayments.Columns[3].ToolTipText = dgvFxPayments.Columns[3].HeaderText = _TXT;

            // The amount headers are right-aligned to line up with numeric values.
            dgvFxPayments.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFxPayments.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            btnFxCompleteNormal.Text = CLocale.GetTextByName(btnFxCompleteNormal.Text);
            btnFxClearNormal.Text = CLocale.GetTextByName(btnFxClearNormal.Text);
            btnFxCancelNormal.Text = CLocale.GetTextByName(btnFxCancelNormal.Text);

            lblFxDueValue.Text = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
            lblFxNumScreen.Text = _Amount.ToString();
            _AmountStr = _Amount.ToString();
            // Totals on the foreign tab are summed from column 3, so all currencies are compared
            // with the due amount in local currency.
            CalculateTotalFx();
        }

        #region Key Handlers

        /// <summary>
        /// Maps physical keys onto the keypad handlers, which matters because the focused control
        /// is often a button rather than a text box.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only Enter (when it completes) and Escape set this flag; every other key is also
            // passed on to the base handler afterwards.
            bool _Handled = false;

            switch (keyData)
            {
                case Keys.NumPad0:
                case Keys.D0:
                    // Keys are ignored for entry unless the local-currency tab is showing; the
                    // foreign tab gets no keyboard digit entry here.
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn0_Click(null, null);
                    break;
                case Keys.NumPad1:
                case Keys.D1:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn1_Click(null, null);
                    break;
                case Keys.NumPad2:
                case Keys.D2:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn2_Click(null, null);
                    break;
                case Keys.NumPad3:
                case Keys.D3:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn3_Click(null, null);
                    break;
                case Keys.NumPad4:
                case Keys.D4:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn4_Click(null, null);
                    break;
                case Keys.NumPad5:
                case Keys.D5:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn5_Click(null, null);
                    break;
                case Keys.NumPad6:
                case Keys.D6:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn6_Click(null, null);
                    break;
                case Keys.NumPad7:
                case Keys.D7:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn7_Click(null, null);
                    break;
                case Keys.NumPad8:
                case Keys.D8:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn8_Click(null, null);
                    break;
                case Keys.NumPad9:
                case Keys.D9:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btn9_Click(null, null);
                    break;
                case Keys.Decimal:
                case Keys.OemPeriod:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        btnDecimal_Click(null, null);
                    break;
                case Keys.Enter:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                    {
                        // Enter completes the payment only when the entered amount is not
                        // negative; otherwise the key falls through to the base handler.
                        if (_Amount >= 0)
                        {
                            btnCompleteNormal.PerformClick();
                            _Handled = true;
                        }
                    }
                    break;
                case Keys.Escape:
                    // Escape cancels from either tab, without asking and without checking any
                    // payments already entered.
                    DialogResult = DialogResult.Cancel;
                    _Handled = true;
                    break;
                case Keys.Back:
                    if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        _AmountStr = _AmountStr.Length > 0 ? _AmountStr.Substring(0, _AmountStr.Length - 1) : "0";
                    break;
            }

            if (_Handled)
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        /// <summary>
        /// Once the foreign-currency tab is selected, the local tab is removed from the control, so
        /// its keypad and key mappings no longer apply.
        /// </summary>
        private void ctrlTabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabMain.SelectedTab == tabFxCurrency)
                ctrlTabMain.TabPages.Remove(tabLocalCurrency);
        }
        #region Numerical Buttons Event Handlers
        private void btn1_Click(object sender, EventArgs e)
        {
            SetPaidAmount(1);
        }
        private void btn2_Click(object sender, EventArgs e)
        {
            SetPaidAmount(2);
        }
        private void btn3_Click(object sender, EventArgs e)
        {
            SetPaidAmount(3);
        }
        private void btn4_Click(object sender, EventArgs e)
        {
            SetPaidAmount(4);
        }
        private void btn5_Click(object sender, EventArgs e)
        {
            SetPaidAmount(5);
        }
        private void btn6_Click(object sender, EventArgs e)
        {
            SetPaidAmount(6);
        }
        private void btn7_Click(object sender, EventArgs e)
        {
            SetPaidAmount(7);
        }
        private void btn8_Click(object sender, EventArgs e)
        {
            SetPaidAmount(8);
        }
        private void btn9_Click(object sender, EventArgs e)
        {
            SetPaidAmount(9);
        }
        private void btn0_Click(object sender, EventArgs e)
        {
            SetPaidAmount(0);
        }
        /// <summary>
        /// The point is added only if the screen has none yet and is not empty, so at most one
        /// decimal separator can be entered.
        /// </summary>
        private void btnDecimal_Click(object sender, EventArgs e)
        {
            if (!lblNumScreen.Text.Contains(".") && lblNumScreen.Text.Length > 0)
                _AmountStr += ".";
        }
        private void btn00_Click(object sender, EventArgs e)
        {
            // Appends two zeros with no check on decimal places, unlike SetPaidAmount.
            _AmountStr += "00";
        }
        /// <summary>
        /// Appends one digit to the entry unless the fraction already has DecimalPlaces digits.
        /// Example: with 2 places, "12.34" ignores a further 5, while "12.3" becomes "12.35".
        /// </summary>
        private void SetPaidAmount(decimal _Value)
        {
            // The check reads the displayed text in lblNumScreen, not _AmountStr itself.
            if (lblNumScreen.Text.Contains("."))
            {
                string[] _DecimalSplitStr = lblNumScreen.Text.Trim().Split('.');

                // A text like "12." splits into "12" and an empty fraction, which has zero length
                // and so still accepts a digit.
                if (_DecimalSplitStr != null && _DecimalSplitStr.Length >= 2)
                {
                    if (_DecimalSplitStr[1].Length >= DecimalPlaces)
                        return;
                }
            }

            _AmountStr += _Value.ToString();
        }
        private void btnDueAmount_Click(object sender, EventArgs e)
        {
            // Fills the entry with the exact due amount, formatted to the locale's amount digits.
            _AmountStr = CFormatHelper.FormatNumber(_DueAmount, CLocale.DigitsAfterDecimalInAmount);
        }
        private void btn5000_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(5000);
        }
        private void btn1000_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(1000);
        }
        private void btn500_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(500);
        }
        private void btn100_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(100);
        }
        private void btn50_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(50);
        }
        private void btn20_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(20);
        }
        private void btn10_Click(object sender, EventArgs e)
        {
            SetPaidAmountExtended(10);
        }
        /// <summary>
        /// Adds a banknote value to the current amount instead of appending digits. Example: with
        /// 30 entered, the 50 button makes the entry "80".
        /// </summary>
        private void SetPaidAmountExtended(decimal _Value)
        {
            _AmountStr = (_Amount + _Value).ToString();
        }
        #endregion
        /// <summary>
        /// Sums the Amount column of dgvPayments, then takes the balance as total minus due; a
        /// negative balance means the due amount is not yet covered.
        /// </summary>
        private void CalculateTotal()
        {
            m_TotalAmount = 0.0M;
            m_BalanceAmount = 0.0M;
            for (int _Row = 0; _Row < dgvPayments.Rows.Count; _Row++)
            {
                // Each cell value is converted through CTypeHelper.ToDecimal before it is added.
                m_TotalAmount += CTypeHelper.ToDecimal(dgvPayments.Rows[_Row].Cells[1].Value, 0).Value;
            }
            m_BalanceAmount = _TotalAmount - _DueAmount;
            lblTotalValue.Text = CFormatHelper.FormatNumber(_TotalAmount, CLocale.DigitsAfterDecimalInAmount);
            lblBalanceValue.Text = CFormatHelper.FormatNumber(_BalanceAmount, CLocale.DigitsAfterDecimalInAmount);
            // Red marks a shortfall, green marks change to give back, and zero uses the due
            // label's colour.
            if (_BalanceAmount < 0)
                lblBalanceValue.ForeColor = Color.Red;
            else if (_BalanceAmount > 0)
                lblBalanceValue.ForeColor = Color.Green;
            else
                lblBalanceValue.ForeColor = lblDueValue.ForeColor;
        }

        #endregion

        #region Other Buttons' Event Handlers

        /// <summary>
        /// Uses the totals from the last CalculateTotal or CalculateTotalFx run. Example: due 80
        /// and total 100 give settled 80, unsettled 0 and change 20; due 80 and total 50 give
        /// settled 50, unsettled 30 and change 0.
        /// </summary>
        private void btnCompleteNormal_Click(object sender, EventArgs e)
        {
            if (m_TotalAmount >= _DueAmount)
            {
                m_PaidSettledAmount = _DueAmount;
                m_UnpaidUnsettledAmount = 0;
                // Change equals the balance computed earlier, which is total minus due and not
                // negative on this branch.
                m_ChangeReturnedAsCash = m_BalanceAmount;
            }
            else
            {
                m_PaidSettledAmount = m_TotalAmount;
                m_UnpaidUnsettledAmount = _DueAmount - m_TotalAmount;
                m_ChangeReturnedAsCash = 0;
            }
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Resets the entry, empties the payments grid and the payment info list, then recalculates
        /// so the labels show zero paid against the full due amount.
        /// </summary>
        private void btnClearNormal_Click(object sender, EventArgs e)
        {
            _AmountStr = "0";
            dgvPayments.Rows.Clear();
            m_PaymentInfoList.Clear();
            CalculateTotal();
        }
        private void btnCancelNormal_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region Multi Currency Methods

        /// <summary>
        /// The foreign keypad goes through the same SetPaidAmount and _AmountStr as the local
        /// keypad, so both tabs share one entry.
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
            if (!lblFxNumScreen.Text.Contains(".") && lblFxNumScreen.Text.Length > 0)
                _AmountStr += ".";
        }
        private void btnFx00_Click(object sender, EventArgs e)
        {
            _AmountStr += "00";
        }

        /// <summary>
        /// Finds the grid row whose currency cell matches case-insensitively, or appends a new
        /// four-cell row. The second argument (due), fourth argument (local equivalent) and the
        /// currency object are all stored on the row.
        /// </summary>
        private void AddUpdateCurrencyRow(string currency, decimal dueAmount,
            decimal paidAmount, decimal localAmount, VMAccountingMultiCurrency _MultiCiurrency)
        {
            DataGridViewRow _Row = null;
            foreach (DataGridViewRow row in dgvFxPayments.Rows)
            {
                // The loop does not break, so if several rows match, the last one is used.
                if (string.Compare(currency, Convert.ToString(row.Cells[0].Value), true) == 0)
                    _Row = row;
            }

            if (_Row == null)
            {
                _Row = new DataGridViewRow();
                DataGridViewTextBoxCell _CurrencyCellText = new DataGridViewTextBoxCell();
                _CurrencyCellText.Value = currency;
                _Row.Cells.Add(_CurrencyCellText);
                DataGridViewTextBoxCell _DueCellText = new DataGridViewTextBoxCell();
                _DueCellText.Value = CFormatHelper.FormatNumber(dueAmount, CLocale.DigitsAfterDecimalInAmount);
                _Row.Cells.Add(_DueCellText);
                DataGridViewTextBoxCell _AmountCellText = new DataGridViewTextBoxCell();
                _AmountCellText.Value = CFormatHelper.FormatNumber(paidAmount, CLocale.DigitsAfterDecimalInAmount);
                _Row.Cells.Add(_AmountCellText);
                DataGridViewTextBoxCell _LocalCurrencyCellText = new DataGridViewTextBoxCell();
                _LocalCurrencyCellText.Value = CFormatHelper.FormatNumber(localAmount, CLocale.DigitsAfterDecimalInAmount);
                _Row.Cells.Add(_LocalCurrencyCellText);
                dgvFxPayments.Rows.Add(_Row);
                // The Tag is set after the row is added, so a null currency object marks the
                // local-currency row.
                _Row.Tag = _MultiCiurrency;
            }
            else
            {
                // Callers pass a due of -1 or 0 to keep the existing due cell; only a positive
                // value replaces it.
                if (dueAmount > 0)
                {
                    _Row.Cells[1].Value = CFormatHelper.FormatNumber(dueAmount, CLocale.DigitsAfterDecimalInAmount);
                }
                // Paid and local amounts overwrite the previous values instead of adding to them,
                // so a second entry for the same currency replaces the first.
                _Row.Cells[2].Value = CFormatHelper.FormatNumber(paidAmount, CLocale.DigitsAfterDecimalInAmount);
                _Row.Cells[3].Value = CFormatHelper.FormatNumber(localAmount, CLocale.DigitsAfterDecimalInAmount);
            }
        }

        /// <summary>
        /// Works like CalculateTotal, but sums column 3, the local-currency equivalents, across all
        /// currency rows.
        /// </summary>
        private void CalculateTotalFx()
        {
            m_TotalAmount = 0.0M;
            m_BalanceAmount = 0.0M;
            for (int _Row = 0; _Row < dgvFxPayments.Rows.Count; _Row++)
            {
                m_TotalAmount += CTypeHelper.ToDecimal(dgvFxPayments.Rows[_Row].Cells[3].Value, 0).Value;
            }
            m_BalanceAmount = _TotalAmount - _DueAmount;
            lblFxTotalValue.Text = CFormatHelper.FormatNumber(_TotalAmount, CLocale.DigitsAfterDecimalInAmount);
            lblFxBalanceValue.Text = CFormatHelper.FormatNumber(_BalanceAmount, CLocale.DigitsAfterDecimalInAmount);
            if (_BalanceAmount < 0)
                lblFxBalanceValue.ForeColor = Color.Red;
            else if (_BalanceAmount > 0)
                lblFxBalanceValue.ForeColor = Color.Green;
            else
                lblFxBalanceValue.ForeColor = lblFxDueValue.ForeColor;
        }

        /// <summary>
        /// Records the entered amount against the clicked currency and converts it to local
        /// currency for the totals. An entry of zero or less is ignored.
        /// </summary>
        private void btnFxCurrency_Click(object sender, EventArgs e)
        {
            if (m_Amount <= 0) return;

            ButtonFlat _ButtonFlat = sender as ButtonFlat;

            if (_ButtonFlat == null) return;

            var _MultiCurrency = _ButtonFlat.Tag as VMAccountingMultiCurrency;

            // A button whose Tag is not a currency definition is treated as the local currency, so
            // its local amount equals the amount paid.
            if (_MultiCurrency == null)
            {
                AddUpdateCurrencyRow(btnLocalCurrency.Text, -1, _Amount, _Amount, null);
            }
            else
            {
                // Local equivalent = amount / rate. Example: 50 foreign units at rate 0.5 count as
                // 100 local. The -1 due keeps the row's existing due cell.
                AddUpdateCurrencyRow(_ButtonFlat.Text, -1, _Amount, _Amount / _MultiCurrency.CurrencyExchangeRate,
                    _MultiCurrency);
            }

            // Clears the entry for the next currency, then refreshes the total and balance labels
            // on the foreign tab.
            _AmountStr = "0";
            CalculateTotalFx();
        }
        #endregion
    }
}

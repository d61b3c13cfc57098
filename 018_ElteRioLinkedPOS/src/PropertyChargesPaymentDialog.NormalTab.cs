/*
 * Turns keypad, keyboard and button input into payment records for a property charges payment
 * dialog. The dialog has a local-currency tab and a foreign-currency (FX) tab, and both build the
 * same entered-amount string `_AmountStr`. On the local tab, each tender button records the
 * entered amount in `m_PaymentInfoList` and as a row in `dgvPayments`, resets the entry, and calls
 * `CalculateTotal` to refresh the total and balance labels from that grid. On the FX tab, currency
 * buttons add or update one row per currency in `dgvFxPayments`, and `CalculateTotalFx` recomputes
 * the totals from that grid's local-amount column. `btnCompleteNormal_Click` splits the due amount
 * into settled, unsettled and change before closing with OK.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{

    public partial class PropertyChargesPaymentDialog : ThemedForm
    {

        #region Form View Events
        /// <summary>
        /// Routes keyboard keys through the same handlers as the on-screen local-currency buttons.
        /// Only Return and Escape can set `_BreakNow`, so only those keys are consumed. Every other
        /// key, including digits already handled here, still reaches `base.ProcessCmdKey`.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Set to true when this method has fully handled the key, so that it returns true and
            // the key is not passed on to the base form.
            Boolean _BreakNow = false;

            switch (keyData)
            {
                #region On Keyboard Number Button Press


                // The top-row and numpad digit keys both map to the same keypad handler, but only
                // while the local-currency tab is selected. On the FX tab the key does nothing
                // here.
                case Keys.NumPad0:
                case Keys.D0:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn0_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                case Keys.NumPad1:
                case Keys.D1:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn1_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                case Keys.NumPad2:
                case Keys.D2:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn2_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                case Keys.NumPad3:
                case Keys.D3:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn3_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                case Keys.NumPad4:
                case Keys.D4:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn4_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                case Keys.NumPad5:
                case Keys.D5:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn5_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                case Keys.NumPad6:
                case Keys.D6:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn6_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                case Keys.NumPad7:
                case Keys.D7:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn7_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }

                case Keys.NumPad8:
                case Keys.D8:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn8_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                case Keys.NumPad9:
                case Keys.D9:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btn9_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }

                // Both the main-keyboard period and the numpad decimal key add a decimal point
                // through `btnDecimal_Click`, which refuses a second point.
                case Keys.OemPeriod:
                case Keys.Decimal:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            btnDecimal_Click(null, null);
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }

                #endregion

                #region On Keyboard Enter Button Press
                // Return completes the payment only on the local-currency tab. There it runs
                // through `btnCompleteNormal.PerformClick`, so the keyboard and the button use the
                // same settlement logic.
                case Keys.Return:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            // A negative `_Amount` leaves the key unconsumed and does not complete
                            // the payment.
                            if (_Amount >= 0)
                            {
                                btnCompleteNormal.PerformClick();
                                _BreakNow = true;
                            }
                            break;
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                            break;
                        }
                        break;
                    }
                #endregion

                #region On Keyboard Escape Button Press
                // Escape cancels on either tab. Setting `DialogResult` on a modal form closes it.
                case Keys.Escape:
                    {
                        this.DialogResult = DialogResult.Cancel;
                        _BreakNow = true;
                        break;
                    }
                #endregion

                #region On Keyboard Back Button Press
                // Backspace edits the entry only on the local-currency tab. It does not set
                // `_BreakNow`, so the base form also receives the key.
                case Keys.Back:
                    {
                        if (ctrlTabMain.SelectedTab == tabLocalCurrency)
                        {
                            // Drops the last character, for example "12.5" becomes "12." and then
                            // "12". Once the string is empty, the next press sets it to "0"
                            // instead of taking a substring of nothing.
                            _AmountStr = _AmountStr.Length > 0 ? _AmountStr.Substring(0, _AmountStr.Length - 1) : "0";
                        }
                        if (ctrlTabMain.SelectedTab == tabFxCurrency)
                        {
                        }
                        break;
                    }

                #endregion
            }
            if (_BreakNow)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region Tabs Control
        /// <summary>
        /// Once the FX tab is selected, the local-currency tab page is removed from the tab
        /// control, so the user cannot switch back to it while this dialog is open.
        /// </summary>
        private void ctrlTabMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlTabMain.SelectedTab == tabFxCurrency)
            {
                ctrlTabMain.TabPages.Remove(tabLocalCurrency);
            }
        }
        #endregion

        #region Normal Tab - Numerical Screen Buttons
        /// <summary>
        /// Each digit button passes its digit to `SetPaidAmount`, which appends it to the entered
        /// amount unless the decimal places are already full.
        /// </summary>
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
        /// Adds a decimal point only if the displayed local amount has no point yet and is not
        /// empty. This keeps the entry to at most one separator.
        /// </summary>
        private void btnDecimal_Click(object sender, EventArgs e)
        {
            if (!lblNumScreen.Text.Contains(".") && lblNumScreen.Text.Length > 0)
            {
                _AmountStr += ".";
            }
        }

        /// <summary>
        /// Appends two zeros with no decimal-place check, unlike the single-digit buttons that go
        /// through `SetPaidAmount`.
        /// </summary>
        private void btn00_Click(object sender, EventArgs e)
        {
            _AmountStr += "00";
        }
        /// <summary>
        /// Appends one digit to `_AmountStr`, but first checks the text currently shown in
        /// `lblNumScreen`.
        /// </summary>
        private void SetPaidAmount(decimal _Value)
        {
            // The limit only applies once a point is present. Without one, digits are always
            // appended.
            if (lblNumScreen.Text.Contains("."))
            {
                string[] _Split = lblNumScreen.Text.Trim().Split('.');
                if (_Split != null && _Split.Length >= 2)
                {
                    // With `DecimalPlaces` of 2, "12.5" splits into "12" and "5", so the 1
                    // fractional digit allows another append. "12.50" has 2 fractional digits, so
                    // the new digit is ignored.
                    if (_Split[1].Length >= DecimalPlaces)
                    {
                        return;
                    }
                }
            }
            // Digits are added as text, so the entered value grows left to right: for example "12"
            // followed by 3 gives "123".
            _AmountStr += _Value.ToString();
        }
        #endregion


        #region Normal Tab - Due Amount Button
        /// <summary>
        /// Fills the entry with the full due amount, formatted to the locale's amount decimal
        /// places, so the whole balance can be tendered in one step.
        /// </summary>
        private void btnDueAmount_Click(object sender, EventArgs e)
        {
            _AmountStr = _DueAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
        }
        #endregion

        #region Normal Tab - Payment Addition Below Buttons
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
        /// The quick-amount buttons add to the current value instead of appending digits. For
        /// example, an `_Amount` of 20 plus the 50 button gives "70". The result is written back
        /// with plain `decimal.ToString`, not with the locale formatter.
        /// </summary>
        private void SetPaidAmountExtended(decimal _Value)
        {
            _AmountStr = (_Amount + _Value).ToString();
        }
        #endregion


        #region Normal Tab - Menu Buttons

        #region Normal Tab - Mobile Money Payment Button
        /// <summary>
        /// Records the entered amount as one payment with its own payment mode value. It then
        /// resets the entry and refreshes the totals. The card and cash buttons below follow the
        /// same steps and differ only in mode and row label.
        /// </summary>
        private void btnMobileMoney_Click(object sender, EventArgs e)
        {
            // Nothing is recorded for a zero or negative amount, so no empty payment rows appear.
            if (m_Amount <= 0) { return; }

            // Without a selected customer, the payment is booked to the walk-in customer account.
            // `SettledAmount` is capped at the due amount while `ReceivedAmount` keeps what was
            // tendered. For example, with 80 due and 100 entered, settled is 80 and received is
            // 100.
            m_PaymentInfoList.Add(new VMPaymentInfo { PaidToOrReceiptFromId = (Customer != null) ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, PaidToOrReceiptFromName = (Customer != null) ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName, DueAmount = _DueAmount, PaymentMode = 9, SettledAmount = _Amount <= _DueAmount ? _Amount : _DueAmount, ReceivedAmount = _Amount, CardOrBankOrVoucherName = "", InstrumentNumber = "", InstrumentIssueDate = CDT.GetCurrentDateTime(), InstrumentAmount = 0, ApprovalNumber = "", ApprovalDateTime = CDT.GetCurrentDateTime(), UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId, OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk });
            DataGridViewRow _Row = new DataGridViewRow();
            DataGridViewTextBoxCell objCol1 = new DataGridViewTextBoxCell();
            objCol1.Value = btnMobileMoney.Text;
            _Row.Cells.Add(objCol1);
            DataGridViewTextBoxCell objCol2 = new DataGridViewTextBoxCell();
            objCol2.Value = _Amount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            _Row.Cells.Add(objCol2);
            // The grid row must be added before `CalculateTotal`, because the total is summed from
            // this grid's amount column, not from `m_PaymentInfoList`.
            dgvPayments.Rows.Add(_Row);
            // Resets the entry so that the next keypad input starts a new payment instead of
            // extending the one just recorded.
            _AmountStr = "0";
            // Moves the grid's current cell to the new row and selects it, so the latest payment
            // is the highlighted one.
            dgvPayments.CurrentCell = _Row.Cells[0];
            _Row.Selected = true;
            CalculateTotal();
        }
        #endregion

        #region Normal Tab - CreditCard  Payment Button
        /// <summary>
        /// Same steps as the mobile money button, with a different payment mode value and the card
        /// button's text as the grid label.
        /// </summary>
        private void btnCreditCard_Click(object sender, EventArgs e)
        {
            if (m_Amount <= 0) { return; }

            m_PaymentInfoList.Add(new VMPaymentInfo { PaidToOrReceiptFromId = (Customer != null) ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, PaidToOrReceiptFromName = (Customer != null) ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName, DueAmount = _DueAmount, PaymentMode = 3, SettledAmount = _Amount <= _DueAmount ? _Amount : _DueAmount, ReceivedAmount = _Amount, CardOrBankOrVoucherName = "", InstrumentNumber = "", InstrumentIssueDate = CDT.GetCurrentDateTime(), InstrumentAmount = 0, ApprovalNumber = "", ApprovalDateTime = CDT.GetCurrentDateTime(), UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId, OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk });
            DataGridViewRow _Row = new DataGridViewRow();
            DataGridViewTextBoxCell objCol1 = new DataGridViewTextBoxCell();
            objCol1.Value = btnCreditCard.Text;
            _Row.Cells.Add(objCol1);
            DataGridViewTextBoxCell objCol2 = new DataGridViewTextBoxCell();
            objCol2.Value = _Amount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            _Row.Cells.Add(objCol2);
            dgvPayments.Rows.Add(_Row);
            _AmountStr = "0";
            dgvPayments.CurrentCell = _Row.Cells[0];
            _Row.Selected = true;
            CalculateTotal();
        }
        #endregion

        #region Normal Tab - Debit card  Payment Button
        /// <summary>
        /// Same steps as the other tender buttons, with this button's payment mode value and its
        /// text in the grid row.
        /// </summary>
        private void btnDebitCard_Click(object sender, EventArgs e)
        {
            if (m_Amount <= 0) { return; }

            m_PaymentInfoList.Add(new VMPaymentInfo { PaidToOrReceiptFromId = (Customer != null) ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, PaidToOrReceiptFromName = (Customer != null) ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName, DueAmount = _DueAmount, PaymentMode = 2, SettledAmount = _Amount <= _DueAmount ? _Amount : _DueAmount, ReceivedAmount = _Amount, CardOrBankOrVoucherName = "", InstrumentNumber = "", InstrumentIssueDate = CDT.GetCurrentDateTime(), InstrumentAmount = 0, ApprovalNumber = "", ApprovalDateTime = CDT.GetCurrentDateTime(), UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId, OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk });
            DataGridViewRow _Row = new DataGridViewRow();
            DataGridViewTextBoxCell objCol1 = new DataGridViewTextBoxCell();
            objCol1.Value = btnDebitCard.Text;
            _Row.Cells.Add(objCol1);
            DataGridViewTextBoxCell objCol2 = new DataGridViewTextBoxCell();
            objCol2.Value = _Amount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            _Row.Cells.Add(objCol2);
            dgvPayments.Rows.Add(_Row);
            _AmountStr = "0";
            dgvPayments.CurrentCell = _Row.Cells[0];
            _Row.Selected = true;
            CalculateTotal();
        }
        #endregion


        #region Normal Tab - Cash Payment Button
        /// <summary>
        /// Same steps as the other tender buttons, with this button's payment mode value and its
        /// text in the grid row.
        /// </summary>
        private void btnCash_Click(object sender, EventArgs e)
        {
            if (m_Amount <= 0) { return; }

            m_PaymentInfoList.Add(new VMPaymentInfo { PaidToOrReceiptFromId = (Customer != null) ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, PaidToOrReceiptFromName = (Customer != null) ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName, DueAmount = _DueAmount, PaymentMode = 1, SettledAmount = _Amount <= _DueAmount ? _Amount : _DueAmount, ReceivedAmount = _Amount, CardOrBankOrVoucherName = "", InstrumentNumber = "", InstrumentIssueDate = CDT.GetCurrentDateTime(), InstrumentAmount = 0, ApprovalNumber = "", ApprovalDateTime = CDT.GetCurrentDateTime(), UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId, OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk });
            DataGridViewRow _Row = new DataGridViewRow();
            DataGridViewTextBoxCell objCol1 = new DataGridViewTextBoxCell();
            objCol1.Value = btnCash.Text;
            _Row.Cells.Add(objCol1);
            DataGridViewTextBoxCell objCol2 = new DataGridViewTextBoxCell();
            objCol2.Value = _Amount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            _Row.Cells.Add(objCol2);
            dgvPayments.Rows.Add(_Row);
            _AmountStr = "0";
            dgvPayments.CurrentCell = _Row.Cells[0];
            _Row.Selected = true;
            CalculateTotal();
        }
        #endregion

        #region Normal Tab -zapper
        /// <summary>
        /// Asks the integration manager's Zapper component to start a payment for the current
        /// reservation. When the returned result reports success, the QR code it provides is shown
        /// in a modal dialog.
        /// </summary>
        private void btnZapper_Click(object sender, EventArgs e)
        {
            try
            {

                // The result is indexed by the keys "CODE", "MESSAGE" and "QRCODEIMAGE".
                var _Return = CIntegrationManager.INSTANCE.Zapper.Execute(_PropertyReservation);

                var reasonCode = Convert.ToString(_Return["CODE"]);
                var reasonDescription = Convert.ToString(_Return["MESSAGE"]);
                Image _QrCode = _Return["QRCODEIMAGE"] as Image;

                // Only a "CODE" of "0" shows the QR dialog. Any other code returns silently
                // without adding a payment row.
                if (reasonCode == "0")
                {
                    // The QR dialog receives the reservation's primary key as its external
                    // reference. It is shown modally and disposed by the using block when closed.
                    using (QRCodeDisplayDialog _Dlg = new QRCodeDisplayDialog()
                    {
                        ExternalReference = _PropertyReservation.PropertyReservationIdPK,
                        QRCodeImage = _QrCode
                    })
                    {
                        _Dlg.ShowDialog(this);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception from the integration call, the result lookups or the dialog is
                // logged, and a localized generic error message is shown instead of being
                // rethrown.
                CLoggingHelper.INSTANCE.Write(ex);
                Msg.Err(CLocale.GetTextByName("ERR_ERROR_PROCESSING_ZAPPER_PAYMENT", "An error occurred while processing Zapper payment."));
            }
        }
        #endregion

        #region Normal Tab - Set Total Amounts
        /// <summary>
        /// Rebuilds the local-tab total from scratch on every call by summing the grid, so adding,
        /// clearing or removing rows only needs a call to this method afterwards.
        /// </summary>
        private void CalculateTotal()
        {
            m_TotalAmount = 0.0M;
            m_BalanceAmount = 0.0M;
            for (int r = 0; r < dgvPayments.Rows.Count; r++)
            {
                // Each row's second cell holds the formatted amount, converted back with
                // `ToDecimal(0)`.
                m_TotalAmount += dgvPayments.Rows[r].Cells[1].Value.ToDecimal(0).Value;
            }
            // Balance is total minus due: for example 100 paid against 80 due gives 20, and 50
            // paid gives -30.
            m_BalanceAmount = _TotalAmount - _DueAmount;
            lblTotalValue.Text = _TotalAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            lblBalanceValue.Text = _BalanceAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            // The balance label turns red when short, green when over, and takes the due label's
            // color when exactly zero.
            if (_BalanceAmount < 0)
            {
                lblBalanceValue.ForeColor = Color.Red;
            }
            else if (_BalanceAmount > 0)
            {
                lblBalanceValue.ForeColor = Color.Green;
            }
            else
            {
                lblBalanceValue.ForeColor = lblDueValue.ForeColor;
            }
        }
        #endregion

        #region Normal Tab - Other Buttoms
        /// <summary>
        /// Splits the due amount into what is settled, what stays unsettled and what is returned as
        /// change, then closes the dialog with OK.
        /// </summary>
        private void btnCompleteNormal_Click(object sender, EventArgs e)
        {
            // For example, with 80 due and 100 paid: settled 80, unsettled 0, change 20 (taken
            // from `m_BalanceAmount`). With 50 paid: settled 50, unsettled 30, change 0.
            if (m_TotalAmount >= _DueAmount)
            {
                m_PaidSettledAmount = _DueAmount;
                m_UnpaidUnsettledAmount = 0.0M;
                m_ChangeReturnedAsCash = m_BalanceAmount;
            }
            else
            {
                m_PaidSettledAmount = m_TotalAmount;
                m_UnpaidUnsettledAmount = _DueAmount - m_TotalAmount;
                m_ChangeReturnedAsCash = 0.0M;
            }
            // Setting `DialogResult` on a modal form closes it, and the caller then reads the
            // settlement fields set above.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clears the grid and the payment list together so they stay in step. Recalculating then
        /// shows a total of zero and a balance equal to minus the due amount.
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
        #endregion

        #region FX Currency Tab - Numerical Screen Buttons
        /// <summary>
        /// The FX keypad feeds the same shared `_AmountStr` through `SetPaidAmount` as the local
        /// keypad, so both tabs edit one entered amount.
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
        /// <summary>
        /// Same one-point rule as the local decimal button, but the check is made against the FX
        /// tab's display label.
        /// </summary>
        private void btnFxDot_Click(object sender, EventArgs e)
        {
            if (!lblFxNumScreen.Text.Contains(".") && lblFxNumScreen.Text.Length > 0)
            {
                _AmountStr += ".";
            }
        }

        /// <summary>
        /// Appends two zeros to the shared entry with no decimal-place check.
        /// </summary>
        private void btnFx00_Click(object sender, EventArgs e)
        {
            _AmountStr += "00";
        }
        #endregion

        #region FX Currency Tab - Pay By Currency Methods
        /// <summary>
        /// Keeps one row per currency in `dgvFxPayments`, with cells for currency name, due, paid
        /// and local-equivalent amount.
        /// </summary>
        private void AddUpdateCurrencyRow(string currency, decimal dueAmount, decimal paidAmount, decimal localAmount, VMAccountingFX _MultiCiurrency)
        {
            DataGridViewRow _FoundRow = null;
            // Matches the currency name case-insensitively against the first cell. The loop does
            // not stop early, so if several rows match, the last one is used.
            foreach (DataGridViewRow _GridRow in dgvFxPayments.Rows)
            {
                if (string.Compare(currency, Convert.ToString(_GridRow.Cells[0].Value), true) == 0)
                {
                    _FoundRow = _GridRow;
                }
            }

            // A new row gets all four cells formatted to the locale's amount decimal places. Its
            // `Tag` holds the FX record, which is null for the local currency.
            if (_FoundRow == null)
            {
                _FoundRow = new DataGridViewRow();
                DataGridViewTextBoxCell objCol1 = new DataGridViewTextBoxCell();
                objCol1.Value = currency;
                _FoundRow.Cells.Add(objCol1);
                DataGridViewTextBoxCell objCol2 = new DataGridViewTextBoxCell();
                objCol2.Value = dueAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                _FoundRow.Cells.Add(objCol2);
                DataGridViewTextBoxCell objCol3 = new DataGridViewTextBoxCell();
                objCol3.Value = paidAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                _FoundRow.Cells.Add(objCol3);
                DataGridViewTextBoxCell objCol4 = new DataGridViewTextBoxCell();
                objCol4.Value = localAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                _FoundRow.Cells.Add(objCol4);
                dgvFxPayments.Rows.Add(_FoundRow);
                _FoundRow.Tag = _MultiCiurrency;
            }
            else
            {
                // Only a positive due amount replaces the stored one. Callers pass -1.00, so an
                // existing row keeps its due value.
                if (dueAmount > 0)
                {
                    _FoundRow.Cells[1].Value = dueAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                }
                // Paid and local amounts replace the row's previous values rather than adding to
                // them. For example, paying 10 and then 5 in the same currency leaves 5 in the
                // row.
                _FoundRow.Cells[2].Value = paidAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
                _FoundRow.Cells[3].Value = localAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            }
        }

        /// <summary>
        /// Recomputes the FX-tab total by summing every row's local-equivalent cell, then derives
        /// the balance and its color the same way as `CalculateTotal`.
        /// </summary>
        private void CalculateTotalFx()
        {
            m_TotalAmount = 0.0M;
            m_BalanceAmount = 0.0M;
            for (int r = 0; r < dgvFxPayments.Rows.Count; r++)
            {
                // The fourth cell holds each currency's amount already converted to local
                // currency, so rows in different currencies can be added together.
                m_TotalAmount += dgvFxPayments.Rows[r].Cells[3].Value.ToDecimal(0).Value;
            }
            m_BalanceAmount = _TotalAmount - _DueAmount;
            lblFxTotalValue.Text = _TotalAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            lblFxBalanceValue.Text = _BalanceAmount.FormatNumber(CLocale.DigitsAfterDecimalInAmount);
            if (_BalanceAmount < 0)
            {
                lblFxBalanceValue.ForeColor = Color.Red;
            }
            else if (_BalanceAmount > 0)
            {
                lblFxBalanceValue.ForeColor = Color.Green;
            }
            else
            {
                lblFxBalanceValue.ForeColor = lblFxDueValue.ForeColor;
            }
        }
        #endregion

        #region FX Currency Tab - Foreign Currency Exchange Rate Buttons
        /// <summary>
        /// Shared click handler for the currency buttons. The sender's `Tag` decides whether the
        /// entry is local money or a foreign currency to convert.
        /// </summary>
        private void btnFxCurrency_Click(object sender, EventArgs e)
        {
            if (m_Amount <= 0) { return; }

            // Only `ButtonFlat` senders are handled. Any other sender returns without changing
            // anything.
            var _Button = sender as ButtonFlat;

            if (_Button == null)
            {
                return;
            }


            // A button with no `VMAccountingFX` tag is treated as the local-currency button.
            var _HasTag = _Button.Tag as VMAccountingFX;


            // For local currency, the paid and local amounts are the same value, and the row is
            // named after `btnLocalCurrency`.
            if (_HasTag == null)

            {
                AddUpdateCurrencyRow(btnLocalCurrency.Text, -1.00M, _Amount, _Amount, null);
            }
            else
            {
                // The local amount is the entered amount divided by the tag's exchange rate. For
                // example, 100 at a rate of 20 gives 5. A rate of zero throws a
                // `DivideByZeroException` because this is decimal division.
                AddUpdateCurrencyRow(_Button.Text, -1.00M, _Amount, _Amount / _HasTag.CurrencyExchangeRate, _HasTag);
            }

            // Resets the shared entry and then recomputes the FX totals from the updated grid.
            _AmountStr = "0";
            CalculateTotalFx();
        }
        #endregion
    }
}

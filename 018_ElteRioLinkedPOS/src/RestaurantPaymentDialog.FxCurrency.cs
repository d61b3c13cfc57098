/*
 * Handles the multi-currency part of the restaurant payment dialog. Keypad buttons build an
 * entered amount, and currency buttons post that amount into one row per currency in
 * dgvFxPayments. CalculateTotalFx then compares the sum of the rows' local-equivalent column with
 * the due amount. The grid is the shared state: column 0 holds the currency label, 1 the due, 2
 * the amount paid in that currency and 3 its local equivalent, while the row Tag holds the
 * VMAccountingFX, or null for local currency. Completing turns each paid row into payment records
 * and sets the settled, unsettled and change totals before closing with OK. Clearing zeroes the
 * paid columns but keeps the rows, and cancelling closes without building records.
 */
namespace ElteRio.LinkedPOS
{
    using global::ElteRio.Common;
    using global::ElteRio.LinkedPOS.Common;
    using global::ElteRio.LinkedPOS.DbContext;
    using global::ElteRio.LinkedPOS.Exceptions;
    using global::ElteRio.LinkedPOS.IntegrationKit;
    using global::ElteRio.Windows;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class RestaurantPaymentDialog : ThemedForm
    {
        /// <summary>
        /// The ten digit handlers differ only in the digit they pass to SetPaidAmount.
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
        /// Appends one decimal point only when the on-screen number is non-empty and has no point
        /// yet, so a second press does nothing.
        /// </summary>
        private void btnFxDot_Click(object sender, EventArgs e)
        {
            if (!lblFxNumScreen.Text.Contains(".") && lblFxNumScreen.Text.Length > 0)
            {
                _AmountStr += ".";
            }
        }

        /// <summary>
        /// Appends two zeros with no length or decimal check, so 5 becomes 500 and 5.5 becomes
        /// 5.500.
        /// </summary>
        private void btnFx00_Click(object sender, EventArgs e)
        {
            _AmountStr = _AmountStr + "00";
        }

        private void btnFxCurrency_Click(object sender, EventArgs e)
        {
            // Nothing is posted while m_Amount is zero or negative, so pressing a currency with no
            // entry leaves the grid unchanged.
            if (m_Amount <= 0) { return; }

            ButtonFlat btnFx = sender as ButtonFlat;
            if (btnFx == null) { return; }
            // A button whose Tag holds no VMAccountingFX is treated as the local currency.
            VMAccountingFX vmac = btnFx.Tag as VMAccountingFX;
            if (vmac == null)
            {
                // For local currency both the paid and local-equivalent columns get the entered
                // amount. A due of -1 means a new row shows -1 and an existing row keeps its due.
                AddUpdateCurrencyRow(btnLocalCurrency.Text, -1M, _Amount, _Amount, null);
            }
            else
            {
                // Foreign entries are divided by the exchange rate to fill the local column: with
                // 50 entered at rate 4, paid shows 50 and local shows 12.5.
                AddUpdateCurrencyRow(btnFx.Text, -1M, _Amount, _Amount / vmac.CurrencyExchangeRate, vmac);
            }
            // The entry is reset after posting, so the next currency press needs a fresh amount.
            _AmountStr = "0";

            CalculateTotalFx();
        }

        /// <summary>
        /// Finds the grid row whose currency label matches case-insensitively, or appends a new
        /// one, then writes formatted amounts into it. The loop does not stop at the first match,
        /// so if several rows match, the last one is used.
        /// </summary>
        void AddUpdateCurrencyRow(string currency, decimal dueAmount, decimal paidAmount, decimal localAmount, VMAccountingFX _MultiCiurrency)
        {
            DataGridViewRow dgvr = null;
            foreach (DataGridViewRow dr in dgvFxPayments.Rows)
            {
                if (string.Compare(currency, Convert.ToString(dr.Cells[0].Value), true) == 0)
                {
                    dgvr = dr;
                }
            }

            // New rows get four text cells in the fixed column order the other methods index by.
            // The VMAccountingFX is put in Tag after the row is added, and existing rows keep the
            // Tag they were created with.
            if (dgvr == null)
            {
                dgvr = new DataGridViewRow();
                DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
                cell1.Value = currency;
                dgvr.Cells.Add(cell1);

                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                cell2.Value = CFormatHelper.FormatNumber(dueAmount, CLocale.DigitsAfterDecimalInAmount);
                dgvr.Cells.Add(cell2);

                DataGridViewTextBoxCell cell3 = new DataGridViewTextBoxCell();
                cell3.Value = CFormatHelper.FormatNumber(paidAmount, CLocale.DigitsAfterDecimalInAmount);
                dgvr.Cells.Add(cell3);

                DataGridViewTextBoxCell cell4 = new DataGridViewTextBoxCell();
                cell4.Value = CFormatHelper.FormatNumber(localAmount, CLocale.DigitsAfterDecimalInAmount);
                dgvr.Cells.Add(cell4);

                dgvFxPayments.Rows.Add(dgvr);
                dgvr.Tag = _MultiCiurrency;
            }
            else
            {
                // Only a positive due overwrites the stored one, which lets callers pass -1 to
                // leave it untouched.
                if (dueAmount > 0)
                {
                    dgvr.Cells[1].Value = CFormatHelper.FormatNumber(dueAmount, CLocale.DigitsAfterDecimalInAmount);
                }

                // Paid and local are replaced, not added to, so a second entry for the same
                // currency discards the first.
                dgvr.Cells[2].Value = CFormatHelper.FormatNumber(paidAmount, CLocale.DigitsAfterDecimalInAmount);
                dgvr.Cells[3].Value = CFormatHelper.FormatNumber(localAmount, CLocale.DigitsAfterDecimalInAmount);
            }
        }

        /// <summary>
        /// Recomputes total and balance from the grid on each call rather than keeping running
        /// sums, so any change to column 3 shows up on the next call.
        /// </summary>
        void CalculateTotalFx()
        {
            m_TotalAmount = 0.0M;
            m_BalanceAmount = 0.0M;
            for (int i = 0; i < dgvFxPayments.Rows.Count; i++)
            {
                // Sums the local-equivalent column, so every currency is compared with the due in
                // local terms. The cells hold formatted text and are read back through ToDecimal.
                m_TotalAmount += dgvFxPayments.Rows[i].Cells[3].Value.ToDecimal().Value;
            }

            // Balance is total minus due: with due 100, a total of 120 gives 20 and a total of 70
            // gives -30.
            m_BalanceAmount = (_TotalAmount - _DueAmount);

            lblFxTotalValue.Text = CFormatHelper.FormatNumber(_TotalAmount, CLocale.DigitsAfterDecimalInAmount);
            lblFxBalanceValue.Text = CFormatHelper.FormatNumber(_BalanceAmount, CLocale.DigitsAfterDecimalInAmount);
            // A negative balance (still owing) is red, a positive one (change) is green, and
            // exactly zero takes the due label's colour.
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

        /// <summary>
        /// Handles the Click event of the btnFxCompleteNormal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnFxCompleteNormal_Click(object sender, EventArgs e)
        {
            // Paying less than due needs CheckAnyPermissions to return OK, a customer other than
            // the walk-in account and a Yes to the confirmation. Any failure returns before
            // records are built.
            if (m_TotalAmount < _DueAmount)//Borrow Accounting FX
            {
                if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 56) != enReturnCode.OK)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_ACCESS_DENIED", "You do not have permissions to create borrow Invoice."));
                    return;
                }

                if (string.Compare(m_Customer.AccountIdPK, POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_BORROW_INVOICE_CUSTOMEREMPTY", "Borrow Invoice should be to specific customer. Please select customer."));
                    return;
                }


                if (Msg.Question(CLocale.GetTextByName("WARN_BORROW_INVOICE", "This is a borrow invoice. Do you want to continue?")) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            // This check runs after the borrow checks, so a zero total against a positive due
            // still goes through the permission, customer and confirmation steps before this
            // warning.
            if (m_TotalAmount <= 0)
            {
                Msg.Warn(CLocale.GetTextByName("ERR_AMOUNT_MUST_BE_GREATER_THAN_ZERO", "Amount must be greater than 0."));
                return;
            }

            decimal local;
            decimal localFX;
            VMAccountingFX vmfx = null;
            decimal settled;
            // remainingDue is shared across rows in grid order, so earlier rows absorb the due
            // first and later rows settle only what is left.
            decimal remainingDue = _DueAmount;
            
            foreach (DataGridViewRow dr in dgvFxPayments.Rows)
            {
                local = dr.Cells[2].Value.ToDecimal().Value; // paid amount
                vmfx = dr.Tag as VMAccountingFX;

                // Rows cleared to zero or never paid produce no records.
                if (local > 0)
                {
                    if (vmfx == null)
                    {
                        settled = (local <= remainingDue ? local : remainingDue);
                        remainingDue -= settled;
                        // Settled is capped at the due left unsettled by earlier rows. For example,
                        // due 80 and 100 received gives settled 80 and received 100.
                        m_PaymentInfoList.Add(new VMPaymentInfo()
                        {
                            PaidToOrReceiptFromId = Customer != null ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK
                            ,
                            PaidToOrReceiptFromName = Customer != null ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName
                            ,
                            DueAmount = _DueAmount
                            ,
                            PaymentMode = (int)enPaymentMode.Cash
                            ,
                            SettledAmount = settled
                            ,
                            ReceivedAmount = local
                            ,
                            CardOrBankOrVoucherName = ""
                            ,
                            InstrumentNumber = ""
                            ,
                            InstrumentIssueDate = CDT.GetCurrentDateTime()
                            ,
                            InstrumentAmount = 0
                            ,
                            ApprovalNumber = ""
                            ,
                            ApprovalDateTime = CDT.GetCurrentDateTime()
                            ,
                            UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                            ,
                            OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice
                            ,
                            SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                        });
                    }
                    else 
                    {
                        // For foreign rows the cap uses the local equivalent, not the foreign
                        // amount. With due 100, a local row of 60 leaves 40, and a foreign row
                        // worth 50 local then settles 40 and leaves 0.
                        localFX = dr.Cells[3].Value.ToDecimal().Value;
                        settled = (localFX <= remainingDue ? localFX : remainingDue);
                        remainingDue -= settled;

                        // Each foreign row writes two records. This one keeps the foreign amount,
                        // rate and exchanged local value, sets both settled and received to the
                        // foreign amount, and takes its due from the row's due column.
                        m_PaymentInfoFXList.Add(new VMPaymentInfoFX()
                        {
                            PaidToOrReceiptFromId = vmfx.AccountIdFK
                            ,
                            PaidToOrReceiptFromName = Customer != null ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName
                            ,
                            DueAmount = dr.Cells[1].Value.ToDecimal().Value
                            ,
                            PaymentMode = (int)enPaymentMode.Cash
                            ,
                            SettledAmount = local
                            ,
                            ReceivedAmount = local
                            ,
                            CurrencyISOFK = vmfx.CurrencyISOFK
                            ,
                            CurrencySymbol = vmfx.CurrencySymbol
                            ,
                            ExchangeRate = vmfx.CurrencyExchangeRate
                            ,
                            ExchangedAmount = localFX
                            ,
                            CardOrBankOrVoucherName = ""
                            ,
                            InstrumentNumber = ""
                            ,
                            InstrumentIssueDate = CDT.GetCurrentDateTime()
                            ,
                            InstrumentAmount = 0
                            ,
                            ApprovalNumber = ""
                            ,
                            ApprovalDateTime = CDT.GetCurrentDateTime()
                            ,
                            UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                            ,
                            OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice
                            ,
                            SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                        });

                        // The second record goes into the local list with the capped settled value
                        // and the local equivalent as received, so the local list holds an entry
                        // for every paid row whatever its currency.
                        m_PaymentInfoList.Add(new VMPaymentInfo()
                        {
                            PaidToOrReceiptFromId = Customer != null ? Customer.AccountIdPK : POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK
                            ,
                            PaidToOrReceiptFromName = Customer != null ? Customer.AccountName : POSConstants.ACCOUNT_Walk_In_Customer.AccountName
                            ,
                            DueAmount = _DueAmount
                            ,
                            PaymentMode = (int)enPaymentMode.Cash
                            ,
                            SettledAmount = settled
                            ,
                            ReceivedAmount = localFX
                            ,
                            CardOrBankOrVoucherName = ""
                            ,
                            InstrumentNumber = ""
                            ,
                            InstrumentIssueDate = CDT.GetCurrentDateTime()
                            ,
                            InstrumentAmount = 0
                            ,
                            ApprovalNumber = ""
                            ,
                            ApprovalDateTime = CDT.GetCurrentDateTime()
                            ,
                            UserId = CClientContext.Current.LinkedPOS.CurrentUser.UserId
                            ,
                            OfficeId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice
                            ,
                            SaleDeskId = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk
                        });

                    }
                }                
            }

            // With due 80 and total 100, settled is 80, unsettled 0 and change 20. With due 100
            // and total 70, settled is 70, unsettled 30 and there is no change.
            if (m_TotalAmount >= _DueAmount)
            {
                m_PaidSettledAmount = _DueAmount;
                m_UnpaidUnsettledAmount = 0;
                m_ChangeReturnedAsCash = m_BalanceAmount;
            }
            else
            {
                m_PaidSettledAmount = m_TotalAmount;
                m_UnpaidUnsettledAmount = _DueAmount - m_TotalAmount;
                m_ChangeReturnedAsCash = 0;
            }

            // Setting DialogResult closes a dialog shown modally, after which the caller can read
            // the lists and totals.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the Click event of the btnFxClearNormal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnFxClearNormal_Click(object sender, EventArgs e)
        {
            // Clearing keeps every currency row and its due, zeroing only the paid and local
            // columns, so after recalculation the total is 0 and the balance is minus the due.
            _AmountStr = "0";

            foreach (DataGridViewRow dr in dgvFxPayments.Rows)
            {
                dr.Cells[2].Value = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);
                dr.Cells[3].Value = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);
            }

            CalculateTotalFx();
        }

        /// <summary>
        /// Handles the Click event of the btnFxCancelNormal control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnFxCancelNormal_Click(object sender, EventArgs e)
        {
            // Cancelling closes the dialog without adding any payment records.
            this.DialogResult = DialogResult.Cancel;
        }


        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

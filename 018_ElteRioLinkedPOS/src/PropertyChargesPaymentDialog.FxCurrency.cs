/*
 * Completes, clears or cancels a cash payment entered in the dgvFxPayments grid, and disposes the
 * form's components. Completing first guards a total below the due amount (treated as a borrow
 * invoice) behind a permission check, a non-walk-in customer and a confirmation. It then turns
 * each row with a positive amount into records in m_PaymentInfoList, and also into
 * m_PaymentInfoFXList when the row is tagged with a VMAccountingFX. A running remainingDue is
 * shared across rows so that the settled amounts stop at the due amount. The method ends by
 * setting the paid, unpaid and change fields and closing the dialog with OK.
 */
using System;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class PropertyChargesPaymentDialog : Windows.ThemedForm
    {
        /// <summary>
        /// Relies on m_TotalAmount and _DueAmount already holding the totals, because nothing here
        /// sums the rows into m_TotalAmount. When a guard fails, the method returns before any list
        /// is changed or the dialog closes.
        /// </summary>
        private void btnFxCompleteNormal_Click(object sender, EventArgs e)
        {
            // A total below the due amount leaves part of the charge unpaid, which the messages
            // call a borrow invoice. The three checks that follow run only in that case and in
            // this order.
            if (m_TotalAmount < _DueAmount)
            {
                // Any result other than Success blocks the borrow invoice.
                if (IntegrationKit.CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 56 }) != Exceptions.enReturnCode.Success)
                {
                    Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_BORROW_INVOICE_ACCESS_DENIED", "You do not have permissions to create borrow Invoice."));
                    return;
                }

                // Account ids are compared ignoring case. A borrow invoice against the walk-in
                // account is refused so that the unpaid remainder belongs to a named customer.
                if (string.Compare(m_Customer.AccountIdPK, IntegrationKit.POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, true) == 0)
                {
                    Windows.Msg.Err(ElteRio.Common.CLocale.GetTextByName("ERR_BORROW_INVOICE_CUSTOMEREMPTY", "Borrow Invoice should be to specific customer. Please select customer."));
                    return;
                }

                // Any answer but Yes stops without changes.
                if (Windows.Msg.Question(ElteRio.Common.CLocale.GetTextByName("WARN_BORROW_INVOICE", "This is a borrow invoice. Do you want to continue?"), null) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            // This check comes after the borrow checks. With a zero total and a positive due, the
            // user therefore passes the permission, customer and confirmation steps before being
            // rejected here.
            if (m_TotalAmount <= 0)
            {
                Windows.Msg.Warn(ElteRio.Common.CLocale.GetTextByName("ERR_AMOUNT_MUST_BE_GREATER_THAN_ZERO", "Amount must be greater than 0."));
                return;
            }

            // remainingDue starts at the full due amount and drops by each row's settled part, so
            // later rows can settle only what earlier rows left.
            decimal txtumb = 0;
            decimal remainingDue = _DueAmount;
            decimal TxFxAmount = 0;
            IntegrationKit.VMAccountingFX oFXDetails = null;

            foreach (DataGridViewRow r in dgvFxPayments.Rows)
            {
                // Column 2 holds the row's amount, with 0 passed as the fallback value. A result
                // of 0 or less makes the test below skip the row.
                txtumb = ElteRio.Common.CTypeHelper.ToDecimal(r.Cells[2].Value, 0M).Value;
                // The tag tells the two row kinds apart. The as cast gives null for an untagged
                // row or a tag of another type.
                oFXDetails = (r.Tag as IntegrationKit.VMAccountingFX);
                if (txtumb > 0)
                {
                    // A row without a VMAccountingFX tag is recorded as a local-currency cash
                    // payment. Its settled amount is capped at the due amount, so with 100 due and
                    // 120 entered, 100 is settled and 120 received. The cap is applied per row
                    // against what earlier rows have left due.
                    if (oFXDetails == null)
                    {
                        decimal settledNow = txtumb <= remainingDue ? txtumb : remainingDue;
                        remainingDue -= settledNow;
                        m_PaymentInfoList.Add(new IntegrationKit.VMPaymentInfo
                        {
                            PaidToOrReceiptFromId = this.Customer == null ? IntegrationKit.POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK : this.Customer.AccountIdPK,
                            PaidToOrReceiptFromName = this.Customer == null ? IntegrationKit.POSConstants.ACCOUNT_Walk_In_Customer.AccountName : this.Customer.AccountName,
                            DueAmount = _DueAmount,
                            PaymentMode = (int)ElteRio.LinkedPOS.Common.enPaymentMode.CASH,
                            SettledAmount = settledNow,
                            ReceivedAmount = txtumb,
                            CardOrBankOrVoucherName = "",
                            InstrumentNumber = "",
                            InstrumentIssueDate = Common.CDT.GetCurrentDateTime(),
                            InstrumentAmount = 0,
                            ApprovalNumber = "",
                            ApprovalDateTime = Common.CDT.GetCurrentDateTime(),
                            UserId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SaleDeskId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            StartEndOfDayId = IntegrationKit.CRuntimeSettings.StartEndOfDayId
                        });
                    }
                    else
                    {
                        // Column 3 holds the exchanged amount, which is what counts against
                        // _DueAmount. Column 2's amount is stored as both settled and received in
                        // the FX record.
                        TxFxAmount = ElteRio.Common.CTypeHelper.ToDecimal(r.Cells[3].Value, 0M).Value;

                        // Each tagged row yields two records: this FX record and a VMPaymentInfo
                        // below. The FX record carries the row's own due from column 1, the
                        // currency, the rate and the exchanged amount, and its id comes from the
                        // tag's AccountIdFK rather than the customer.
                        m_PaymentInfoFXList.Add(new IntegrationKit.VMPaymentInfoFX
                        {
                            PaidToOrReceiptFromId = oFXDetails.AccountIdFK,
                            PaidToOrReceiptFromName = this.Customer == null ? IntegrationKit.POSConstants.ACCOUNT_Walk_In_Customer.AccountName : this.Customer.AccountName,
                            DueAmount = ElteRio.Common.CTypeHelper.ToDecimal(r.Cells[1].Value, 0M).Value,
                            PaymentMode = (int)ElteRio.LinkedPOS.Common.enPaymentMode.CASH,
                            SettledAmount = txtumb,
                            ReceivedAmount = txtumb,
                            CurrencyISOFK = oFXDetails.CurrencyISOFK,
                            CurrencySymbol = oFXDetails.CurrencySymbol,
                            ExchangeRate = oFXDetails.CurrencyExchangeRate,
                            ExchangedAmount = TxFxAmount,
                            CardOrBankOrVoucherName = "",
                            InstrumentNumber = "",
                            InstrumentIssueDate = Common.CDT.GetCurrentDateTime(),
                            InstrumentAmount = 0,
                            ApprovalNumber = "",
                            ApprovalDateTime = Common.CDT.GetCurrentDateTime(),
                            UserId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SaleDeskId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            StartEndOfDayId = IntegrationKit.CRuntimeSettings.StartEndOfDayId
                        });

                        // This is the same cap used for untagged rows, applied to the exchanged
                        // amount. With 30 left due and 50 exchanged, 30 is settled and 50
                        // received, leaving 0 for later rows.
                        decimal settledNow = TxFxAmount <= remainingDue ? TxFxAmount : remainingDue;
                        remainingDue -= settledNow;
                        m_PaymentInfoList.Add(new IntegrationKit.VMPaymentInfo
                        {
                            PaidToOrReceiptFromId = this.Customer == null ? IntegrationKit.POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK : this.Customer.AccountIdPK,
                            PaidToOrReceiptFromName = this.Customer == null ? IntegrationKit.POSConstants.ACCOUNT_Walk_In_Customer.AccountName : this.Customer.AccountName,
                            DueAmount = _DueAmount,
                            PaymentMode = (int)ElteRio.LinkedPOS.Common.enPaymentMode.CASH,
                            SettledAmount = settledNow,
                            ReceivedAmount = TxFxAmount,
                            CardOrBankOrVoucherName = "",
                            InstrumentNumber = "",
                            InstrumentIssueDate = Common.CDT.GetCurrentDateTime(),
                            InstrumentAmount = 0,
                            ApprovalNumber = "",
                            ApprovalDateTime = Common.CDT.GetCurrentDateTime(),
                            UserId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.UserId,
                            OfficeId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SaleDeskId = IntegrationKit.CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            StartEndOfDayId = IntegrationKit.CRuntimeSettings.StartEndOfDayId
                        });
                    }
                }
            }

            // The final figures come from m_TotalAmount, not from the per-row settlements. With
            // 100 due and an 80 total, 80 is paid, 20 stays unpaid and there is no change; with a
            // 120 total, 100 is paid and the change is m_BalanceAmount.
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

            // Setting DialogResult closes a modally shown form and returns OK to the caller, which
            // can then read the lists and amount fields.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Resets the entry string and both amount columns of every row to a zero formatted with
        /// the locale's decimal digits. CalculateTotalFx is called once, after all rows are zeroed.
        /// Payment lists already filled are left untouched.
        /// </summary>
        private void btnFxClearNormal_Click(object sender, EventArgs e)
        {
            _AmountStr = "0";
            foreach (DataGridViewRow r in dgvFxPayments.Rows)
            {
                r.Cells[2].Value = ElteRio.Common.CFormatHelper.FormatNumber(0M, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
                r.Cells[3].Value = ElteRio.Common.CFormatHelper.FormatNumber(0M, ElteRio.Common.CLocale.DigitsAfterDecimalInAmount);
            }
            CalculateTotalFx();
        }

        /// <summary>
        /// Closes the dialog with Cancel and leaves the lists and amount fields as they are.
        /// </summary>
        private void btnFxCancelNormal_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Disposes the components container only when called through Dispose rather than a
        /// finalizer, then always lets the base form release its own resources.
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

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Closes a register day. The cash in the till is counted by notes and coins and the
    /// non-cash takings are entered per payment type; both are compared with what the ledger
    /// booked for the day, and the differences are saved with the day. A day already ended, or
    /// one opened with IsViewOnly, is only shown. The figures are public so that
    /// AccountingEndOfDayPrintDialog can print them.
    /// </summary>
    public partial class AccountingEndOfDayDialog : ThemedForm
    {
        #region Instance count

        private static int m_InstanceCount = 0;
        /// <summary>
        /// Dialogs created and not yet disposed. The background timer opens no second one while
        /// this is above zero.
        /// </summary>
        public static int InstanceCount
        {
            get { return m_InstanceCount; }
        }

        #endregion

        #region Properties

        public bool IsViewOnly { get; set; } = false;
        public string StartEndOfDayId { get; set; }
        public DateTime EndOfDayForDate { get; set; }
        public string UserName { get; set; }
        public string SaleDeskName { get; set; }

        /// <summary>
        /// The enabled payment types, in display order. When none are set up, the six the day
        /// totals are kept for are used.
        /// </summary>
        public List<VMAccountingPaymentTypes> PaymentTypeList { get; private set; } = new List<VMAccountingPaymentTypes>();

        /// <summary>
        /// Every ledger entry of the day on the cash, card, mobile money, EFT and bank accounts.
        /// </summary>
        public DataTable EndOfDayAllDebitsCreditsDataTable { get; private set; } = new DataTable();

        // What the ledger holds for the day.
        public decimal StartOfDayCash { get; private set; }
        public decimal DayCashIn { get; private set; }
        public decimal DayCashOut { get; private set; }
        public decimal DayNetCash { get; private set; }
        public decimal DayDebitCard { get; private set; }
        public decimal DayCreditCard { get; private set; }
        public decimal DayMobileMoney { get; private set; }
        public decimal DayEFTMoney { get; private set; }
        public decimal DayChequeMoney { get; private set; }
        public decimal DayNonCashTotal { get { return DayDebitCard + DayCreditCard + DayMobileMoney + DayEFTMoney + DayChequeMoney; } }
        public decimal DayCashNonCashTotal { get { return DayNetCash + DayNonCashTotal; } }

        // What was counted at the end of the day.
        public decimal EndOfDayNotesCoinsTotal { get; private set; }
        public decimal EndOfDayDebitCardTotal { get; private set; }
        public decimal EndOfDayCreditCardTotal { get; private set; }
        public decimal EndOfDayMobileMoneyTotal { get; private set; }
        public decimal EndOfDayEFTTotal { get; private set; }
        public decimal EndOfDayChequeTotal { get; private set; }
        public decimal EndOfDayNonCashTotal { get { return EndOfDayDebitCardTotal + EndOfDayCreditCardTotal + EndOfDayMobileMoneyTotal + EndOfDayEFTTotal + EndOfDayChequeTotal; } }
        public decimal EndOfDayCashNonCashTotal { get { return EndOfDayNotesCoinsTotal + EndOfDayNonCashTotal; } }

        /// <summary>
        /// Counted less booked: a negative cash difference is cash short, a positive one cash over.
        /// </summary>
        public decimal CashDifference { get { return EndOfDayNotesCoinsTotal - DayNetCash; } }
        public decimal NonCashDifference { get { return EndOfDayNonCashTotal - DayNonCashTotal; } }
        public decimal NetDifference { get { return CashDifference + NonCashDifference; } }

        #endregion

        /// <summary>
        /// The register entry of the day, as started.
        /// </summary>
        private VMAccountingStartOfDay m_StartOfDay = null;
        private bool m_IsEnded = false;

        public AccountingEndOfDayDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            m_InstanceCount++;

            // By default the dialog ends the day open on this desk for the signed-in user.
            StartEndOfDayId = CRuntimeSettings.StartEndOfDayId;
            EndOfDayForDate = CRuntimeSettings.StartEndOfDayDate;
            VMCurrentUser user = CClientContext.Current?.LinkedPOS?.CurrentUser;
            UserName = user?.FullName;
            SaleDeskName = string.IsNullOrWhiteSpace(user?.CurrentSaleDeskName) ? CAppConfig.SalesDeskName : user.CurrentSaleDeskName;
        }

        /// <summary>
        /// Points the dialog at a day left open earlier, which must be ended before a new one
        /// starts.
        /// </summary>
        public void SetIcompleteEndOfDay(string _StartEndOfDayId, DateTime _StartedOn)
        {
            StartEndOfDayId = _StartEndOfDayId;
            EndOfDayForDate = _StartedOn;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_InstanceCount > 0) m_InstanceCount--;
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Load

        private void AccountingEndOfDayDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            CClientContext.Current.LinkedPOS.GetRegisterStartOfDayEntry(StartEndOfDayId, ref m_StartOfDay);
            if (m_StartOfDay == null || string.IsNullOrWhiteSpace(m_StartOfDay.StartEndOfDayId))
            {
                Msg.Warn(CLocale.GetTextByName("WARN_NO_START_OF_DAY", "No Start Of Day was found for this desk. Please run Start Of Day first."), this);
                DialogResult = DialogResult.Cancel;
                return;
            }
            m_IsEnded = m_StartOfDay.EndedOn.HasValue;

            lblUser._DisplayText = string.IsNullOrWhiteSpace(UserName) ? m_StartOfDay.StartedByUserName : UserName;
            lblSalesDesk._DisplayText = string.IsNullOrWhiteSpace(SaleDeskName) ? m_StartOfDay.SalesDeskName : SaleDeskName;
            lblDate._DisplayText = EndOfDayForDate.ToString(CLocale.DateFormat);

            LoadPaymentTypes();
            LoadDebitsCredits();

            if (m_IsEnded)
            {
                // An ended day shows what was saved when it was ended.
                DayNetCash = m_StartOfDay.CashTotal ?? DayNetCash;
                DayCashIn = m_StartOfDay.CashIn ?? DayCashIn;
                DayCashOut = m_StartOfDay.CashOut ?? DayCashOut;
                DayDebitCard = m_StartOfDay.DebitCardTotal ?? DayDebitCard;
                DayCreditCard = m_StartOfDay.CreditCardTotal ?? DayCreditCard;
                DayMobileMoney = m_StartOfDay.MobileMoneyTotal ?? DayMobileMoney;
                DayEFTMoney = m_StartOfDay.EFTTotal ?? DayEFTMoney;
                DayChequeMoney = m_StartOfDay.ChequesTotal ?? DayChequeMoney;
                EndOfDayNotesCoinsTotal = m_StartOfDay.EndingCash ?? decimal.Zero;
                EndOfDayDebitCardTotal = m_StartOfDay.EndingDebitCard ?? decimal.Zero;
                EndOfDayCreditCardTotal = m_StartOfDay.EndingCreditCard ?? decimal.Zero;
                EndOfDayMobileMoneyTotal = m_StartOfDay.EndingMobileMoney ?? decimal.Zero;
                EndOfDayEFTTotal = m_StartOfDay.EndingEFTMoney ?? decimal.Zero;
                EndOfDayChequeTotal = m_StartOfDay.EndingChequeus ?? decimal.Zero;
                fldComments._Value = m_StartOfDay.Comments;
            }
            else
            {
                // Card, mobile money, EFT and cheque takings start at what the ledger booked;
                // the cash has to be counted.
                EndOfDayDebitCardTotal = DayDebitCard;
                EndOfDayCreditCardTotal = DayCreditCard;
                EndOfDayMobileMoneyTotal = DayMobileMoney;
                EndOfDayEFTTotal = DayEFTMoney;
                EndOfDayChequeTotal = DayChequeMoney;
            }

            LoadDenominations();
            ShowSummary();

            if (m_IsEnded || IsViewOnly)
            {
                dgvDenominations.ReadOnly = true;
                dgvSummary.ReadOnly = true;
                fldCountedCash._ReadOnly = true;
                fldComments._ReadOnly = true;
                btnOK.Enabled = false;
            }
        }

        private void LoadPaymentTypes()
        {
            SortedList<int, VMAccountingPaymentTypes> paymentTypes = null;
            CClientContext.Current.LinkedPOS.GetPaymentTypes(ref paymentTypes);
            PaymentTypeList = new List<VMAccountingPaymentTypes>();
            if (paymentTypes?.Count > 0)
            {
                foreach (var paymentType in paymentTypes.Values)
                {
                    if (paymentType.Disabled == 0)
                        PaymentTypeList.Add(paymentType);
                }
            }
            if (PaymentTypeList.Count == 0)
            {
                foreach (string name in new string[] { "Cash", "DebitCard", "CreditCard", "MobileMoney", "EFT", "CHEQUE" })
                {
                    PaymentTypeList.Add(new VMAccountingPaymentTypes() { PaymentTypeName = name, PaymentTypeDisplayName = CLocale.GetTextByName(name.ToUpperInvariant(), name) });
                }
            }
        }

        private void LoadDebitsCredits()
        {
            DataTable debitsCredits = null;
            CClientContext.Current.LinkedPOS.GetDebitsCreditsForEndOfDay(StartEndOfDayId, ref debitsCredits);
            EndOfDayAllDebitsCreditsDataTable = debitsCredits ?? new DataTable();

            StartOfDayCash = m_StartOfDay.StartingCash;
            DayCashIn = SumOf(POSConstants.ACCOUNT_Cash.AccountIdPK, "Debit");
            DayCashOut = SumOf(POSConstants.ACCOUNT_Cash.AccountIdPK, "Credit");
            DayNetCash = DayCashIn - DayCashOut;
            DayDebitCard = NetOf(POSConstants.ACCOUNT_Debit_Cards.AccountIdPK);
            DayCreditCard = NetOf(POSConstants.ACCOUNT_Credit_Cards.AccountIdPK);
            DayMobileMoney = NetOf(POSConstants.ACCOUNT_Mobile_Money.AccountIdPK);
            DayEFTMoney = NetOf(POSConstants.ACCOUNT_EFT.AccountIdPK);
            DayChequeMoney = NetOf(POSConstants.ACCOUNT_Bank_Account.AccountIdPK);

            dgvTransactions.DataSource = EndOfDayAllDebitsCreditsDataTable;
            foreach (DataGridViewColumn column in dgvTransactions.Columns)
            {
                column.HeaderText = CLocale.GetTextByName(column.Name, column.Name);
                column.Visible = column.Name != "AccountIdFK" && column.Name != "LedgerGeneralSourceSourceIdFK";
            }
        }

        private decimal SumOf(string _AccountId, string _Column)
        {
            decimal total = decimal.Zero;
            if (!EndOfDayAllDebitsCreditsDataTable.Columns.Contains(_Column)) return total;
            foreach (DataRow row in EndOfDayAllDebitsCreditsDataTable.Rows)
            {
                if (string.Compare(Convert.ToString(row["AccountIdFK"]).Trim(), _AccountId, true) == 0)
                    total += CTypeHelper.ToDecimal(row[_Column], decimal.Zero) ?? decimal.Zero;
            }
            return total;
        }

        private decimal NetOf(string _AccountId)
        {
            return SumOf(_AccountId, "Debit") - SumOf(_AccountId, "Credit");
        }

        private void LoadDenominations()
        {
            List<VMAccountingStartEndOfDayCash> counted = new List<VMAccountingStartEndOfDayCash>();
            if (m_IsEnded)
            {
                VMAccountingStartOfDay endOfDay = null;
                CClientContext.Current.LinkedPOS.GetRegisterEndOfDayEntry(StartEndOfDayId, ref endOfDay);
                if (endOfDay?.Denominations != null)
                    counted = endOfDay.Denominations.FindAll(d => d.EntryType == (int)enAccountingStartEndOfDayEntryType.END);
            }

            SortedList<int, VMAccountingCurrencyDenomination> denominations = null;
            CClientContext.Current.LinkedPOS.GetCurrencyDenominations(ref denominations);
            if (denominations?.Count > 0)
            {
                foreach (var denomination in denominations.Values)
                {
                    int units = counted.Find(d => d.DenominationId == denomination.DenominationId)?.CountedUnits ?? 0;
                    int row = dgvDenominations.Rows.Add(CFormatHelper.FormatNumber(denomination.AccountingValue, CLocale.DigitsAfterDecimalInAmount), units,
                        CFormatHelper.FormatNumber(units * denomination.AccountingValue, CLocale.DigitsAfterDecimalInAmount));
                    dgvDenominations.Rows[row].Tag = denomination;
                }
            }
            // Without notes and coins set up, the counted cash is typed in as one amount.
            fldCountedCash._ReadOnly = dgvDenominations.Rows.Count > 0;
            fldCountedCash._Value = EndOfDayNotesCoinsTotal;
        }

        #endregion

        #region Summary

        /// <summary>
        /// One summary row per payment type: booked for the day, counted, difference. Only the
        /// non-cash counted amounts are typed in the grid; cash comes from the notes and coins.
        /// </summary>
        private void ShowSummary()
        {
            dgvSummary.Rows.Clear();
            AddSummaryRow(CLocale.GetTextByName("START_OF_DAY_CASH", "Start of Day Cash"), StartOfDayCash, null, null);
            AddSummaryRow(CLocale.GetTextByName("CASH_IN", "Cash In"), DayCashIn, null, null);
            AddSummaryRow(CLocale.GetTextByName("CASH_OUT", "Cash Out"), DayCashOut, null, null);
            foreach (var paymentType in PaymentTypeList)
            {
                string name = paymentType.PaymentTypeName ?? "";
                string text = string.IsNullOrWhiteSpace(paymentType.PaymentTypeDisplayName) ? name : paymentType.PaymentTypeDisplayName;
                if (string.Compare(name, "Cash", true) == 0) AddSummaryRow(text, DayNetCash, EndOfDayNotesCoinsTotal, null);
                else if (string.Compare(name, "DebitCard", true) == 0) AddSummaryRow(text, DayDebitCard, EndOfDayDebitCardTotal, name);
                else if (string.Compare(name, "CreditCard", true) == 0) AddSummaryRow(text, DayCreditCard, EndOfDayCreditCardTotal, name);
                else if (string.Compare(name, "MobileMoney", true) == 0) AddSummaryRow(text, DayMobileMoney, EndOfDayMobileMoneyTotal, name);
                else if (string.Compare(name, "EFT", true) == 0) AddSummaryRow(text, DayEFTMoney, EndOfDayEFTTotal, name);
                else if (string.Compare(name, "CHEQUE", true) == 0) AddSummaryRow(text, DayChequeMoney, EndOfDayChequeTotal, name);
            }
            AddSummaryRow(CLocale.GetTextByName("TOTAL", "Total"), DayCashNonCashTotal, EndOfDayCashNonCashTotal, null);

            lblCashDifference._DisplayText = string.Format("{0}: {1}", CLocale.GetTextByName("CASH_DIFFERENCE", "Cash Difference"), CFormatHelper.FormatNumber(CashDifference, CLocale.DigitsAfterDecimalInAmount));
            lblNetDifference._DisplayText = string.Format("{0}: {1}", CLocale.GetTextByName("NET_DIFFERENCE", "Net Difference"), CFormatHelper.FormatNumber(NetDifference, CLocale.DigitsAfterDecimalInAmount));
        }

        private void AddSummaryRow(string _Text, decimal _Day, decimal? _Counted, string _EditableName)
        {
            int row = dgvSummary.Rows.Add(_Text, CFormatHelper.FormatNumber(_Day, CLocale.DigitsAfterDecimalInAmount),
                _Counted.HasValue ? CFormatHelper.FormatNumber(_Counted.Value, CLocale.DigitsAfterDecimalInAmount) : "",
                _Counted.HasValue ? CFormatHelper.FormatNumber(_Counted.Value - _Day, CLocale.DigitsAfterDecimalInAmount) : "");
            dgvSummary.Rows[row].Tag = _EditableName;
            dgvSummary.Rows[row].Cells[colCounted.Index].ReadOnly = _EditableName == null;
        }

        private void dgvSummary_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colCounted.Index) return;
            DataGridViewRow row = dgvSummary.Rows[e.RowIndex];
            string name = row.Tag as string;
            decimal value = CTypeHelper.ToDecimal(row.Cells[colCounted.Index].Value, decimal.Zero) ?? decimal.Zero;
            if (string.Compare(name, "DebitCard", true) == 0) EndOfDayDebitCardTotal = value;
            else if (string.Compare(name, "CreditCard", true) == 0) EndOfDayCreditCardTotal = value;
            else if (string.Compare(name, "MobileMoney", true) == 0) EndOfDayMobileMoneyTotal = value;
            else if (string.Compare(name, "EFT", true) == 0) EndOfDayEFTTotal = value;
            else if (string.Compare(name, "CHEQUE", true) == 0) EndOfDayChequeTotal = value;
            // The grid is rebuilt after the edit has finished.
            BeginInvoke(new MethodInvoker(ShowSummary));
        }

        private void dgvDenominations_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colUnits.Index) return;
            DataGridViewRow row = dgvDenominations.Rows[e.RowIndex];
            int units = Math.Max(0, CTypeHelper.ToInt32(row.Cells[colUnits.Index].Value, 0) ?? 0);
            row.Cells[colUnits.Index].Value = units;
            row.Cells[colTotal.Index].Value = CFormatHelper.FormatNumber(units * ((VMAccountingCurrencyDenomination)row.Tag).AccountingValue, CLocale.DigitsAfterDecimalInAmount);

            decimal total = decimal.Zero;
            foreach (DataGridViewRow r in dgvDenominations.Rows)
            {
                total += (CTypeHelper.ToInt32(r.Cells[colUnits.Index].Value, 0) ?? 0) * ((VMAccountingCurrencyDenomination)r.Tag).AccountingValue;
            }
            EndOfDayNotesCoinsTotal = total;
            fldCountedCash._Value = total;
            ShowSummary();
        }

        private void fldCountedCash__OnValueChanged(object _NumericBox, decimal _NewValue)
        {
            if (fldCountedCash._ReadOnly) return;
            EndOfDayNotesCoinsTotal = _NewValue;
            ShowSummary();
        }

        #endregion

        #region Buttons

        private void btnPrint_Click(object sender, EventArgs e)
        {
            using (var dlg = new AccountingEndOfDayPrintDialog(this))
            {
                dlg.ShowDialog(this);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvDenominations.EndEdit();
            dgvSummary.EndEdit();

            if (CashDifference != decimal.Zero &&
                Msg.Question(string.Format(CLocale.GetTextByName("QSTN_END_OF_DAY_WITH_CASH_DIFFERENCE", "The counted cash differs from the booked cash by {0}. Do you want to complete End of Day?"),
                    CFormatHelper.FormatNumber(CashDifference, CLocale.DigitsAfterDecimalInAmount)), null, this) != DialogResult.Yes)
            {
                return;
            }

            VMCurrentUser user = CClientContext.Current.LinkedPOS.CurrentUser;
            var endOfDay = CValueIjector.InjectFrom<VMAccountingEndOfDay>(new VMAccountingEndOfDay(), m_StartOfDay);
            endOfDay.CashIn = DayCashIn;
            endOfDay.CashOut = DayCashOut;
            endOfDay.CashTotal = DayNetCash;
            endOfDay.DebitCardTotal = DayDebitCard;
            endOfDay.CreditCardTotal = DayCreditCard;
            endOfDay.MobileMoneyTotal = DayMobileMoney;
            endOfDay.EFTTotal = DayEFTMoney;
            endOfDay.ChequesTotal = DayChequeMoney;
            endOfDay.NonCashTotal = DayNonCashTotal;
            endOfDay.CashNonCashTotal = DayCashNonCashTotal;
            endOfDay.EndingCash = EndOfDayNotesCoinsTotal;
            endOfDay.EndingDebitCard = EndOfDayDebitCardTotal;
            endOfDay.EndingCreditCard = EndOfDayCreditCardTotal;
            endOfDay.EndingMobileMoney = EndOfDayMobileMoneyTotal;
            endOfDay.EndingEFTMoney = EndOfDayEFTTotal;
            endOfDay.EndingChequeus = EndOfDayChequeTotal;
            endOfDay.EndingNonCashTotal = EndOfDayNonCashTotal;
            endOfDay.EndingCashNonCashTotal = EndOfDayCashNonCashTotal;
            endOfDay.CashDifference = CashDifference;
            endOfDay.NonCashDifference = NonCashDifference;
            endOfDay.NetDifference = NetDifference;
            endOfDay.EndedOn = CDT.GetCurrentDateTime();
            endOfDay.EndedByUserId = user.UserId;
            endOfDay.Comments = fldComments._Value;
            endOfDay.ApprovalComments = fldComments._Value;
            endOfDay.EndingStatus = NetDifference == decimal.Zero ? "BALANCED" : (NetDifference < decimal.Zero ? "SHORT" : "OVER");

            // The stored counts are replaced as a whole, so the start counts go back in with the
            // end counts.
            endOfDay.Denominations = new List<VMAccountingStartEndOfDayCash>(m_StartOfDay.Denominations);
            foreach (DataGridViewRow row in dgvDenominations.Rows)
            {
                var denomination = (VMAccountingCurrencyDenomination)row.Tag;
                int units = CTypeHelper.ToInt32(row.Cells[colUnits.Index].Value, 0) ?? 0;
                if (units <= 0) continue;
                endOfDay.Denominations.Add(new VMAccountingStartEndOfDayCash()
                {
                    StartEndOfDayId = StartEndOfDayId,
                    EntryType = (int)enAccountingStartEndOfDayEntryType.END,
                    DenominationId = denomination.DenominationId,
                    AccountingValue = denomination.AccountingValue,
                    CountedUnits = units,
                    TotalValue = units * denomination.AccountingValue
                });
            }
            endOfDay.FxDenominations = new List<VMAccountingFXStartEndOfDayCash>(m_StartOfDay.FxDenominations);

            enReturnCode rc = CClientContext.Current.LinkedPOS.CreateRegisterEndOfDayEntry(endOfDay);
            if (rc != enReturnCode.OK)
            {
                ReturnCodeHandler.Handle(rc);
                return;
            }

            // Ending the day this desk is working in closes it for the program too.
            if (string.Compare(StartEndOfDayId, CRuntimeSettings.StartEndOfDayId, true) == 0)
            {
                CRuntimeSettings.SetEndOfDayCompleted();
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion
    }
}

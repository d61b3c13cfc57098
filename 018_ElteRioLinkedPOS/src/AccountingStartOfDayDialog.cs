using System;
using System.Collections.Generic;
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
    /// Opens the register day of the current user on this sales desk: the notes and coins in the
    /// till are counted and saved as the starting cash. The day is known by StartEndOfDayId, made
    /// from the business date, the office, the desk and the user, so a dialog created later on the
    /// same day finds the same register entry.
    /// </summary>
    public partial class AccountingStartOfDayDialog : ThemedForm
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

        public static void ResetInstanceCount()
        {
            m_InstanceCount = 0;
        }

        #endregion

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime m_StartEndOfDayDate;
        /// <summary>
        /// The business date: today, moved by the configured slide of the day boundary.
        /// </summary>
        public DateTime StartEndOfDayDate
        {
            get { return m_StartEndOfDayDate; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_StartEndOfDayId;
        public string StartEndOfDayId
        {
            get { return m_StartEndOfDayId; }
        }

        /// <summary>
        /// The register entry of this day when it was already started.
        /// </summary>
        private VMAccountingStartOfDay m_StartOfDay = null;

        public AccountingStartOfDayDialog()
        {
            CLocale.SetLayout(this);
            InitializeComponent();
            m_InstanceCount++;

            // Cheap on purpose: the background timer creates one of these on every tick.
            m_StartEndOfDayDate = DateTime.Now.AddMinutes(CRuntimeSettings.SlideStartEndOfDayTimeInMinutes).Date;
            VMCurrentUser user = CClientContext.Current?.LinkedPOS?.CurrentUser;
            m_StartEndOfDayId = MakeStartEndOfDayId(m_StartEndOfDayDate, user?.CurrentOffice ?? 0, user?.CurrentSaleDesk ?? 0, user?.UserId ?? 0);
        }

        /// <summary>
        /// The id is 20 characters, the width of the key column: the date as yyyyMMdd, then the
        /// office, the desk and the user as four digits each.
        /// </summary>
        public static string MakeStartEndOfDayId(DateTime _Date, int _OfficeId, int _SalesDeskId, int _UserId)
        {
            string id = string.Format("{0:yyyyMMdd}{1:0000}{2:0000}{3:0000}", _Date, _OfficeId, _SalesDeskId, _UserId);
            return id.Length > 20 ? id.Substring(0, 20) : id;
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

        private void AccountingStartOfDayDialog_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;

            VMCurrentUser user = CClientContext.Current.LinkedPOS.CurrentUser;
            lblUser._DisplayText = user.FullName;
            lblSalesDesk._DisplayText = string.IsNullOrWhiteSpace(user.CurrentSaleDeskName) ? CAppConfig.SalesDeskName : user.CurrentSaleDeskName;
            lblDate._DisplayText = m_StartEndOfDayDate.ToString(CLocale.DateFormat);

            CClientContext.Current.LinkedPOS.GetRegisterStartOfDayEntry(m_StartEndOfDayId, ref m_StartOfDay);
            bool started = m_StartOfDay != null && !string.IsNullOrWhiteSpace(m_StartOfDay.StartEndOfDayId);

            SortedList<int, VMAccountingCurrencyDenomination> denominations = null;
            CClientContext.Current.LinkedPOS.GetCurrencyDenominations(ref denominations);
            if (denominations?.Count > 0)
            {
                foreach (var denomination in denominations.Values)
                {
                    int units = 0;
                    if (started)
                    {
                        var counted = m_StartOfDay.Denominations.Find(d => d.DenominationId == denomination.DenominationId);
                        units = counted?.CountedUnits ?? 0;
                    }
                    int row = dgvDenominations.Rows.Add(CFormatHelper.FormatNumber(denomination.AccountingValue, CLocale.DigitsAfterDecimalInAmount), units,
                        CFormatHelper.FormatNumber(units * denomination.AccountingValue, CLocale.DigitsAfterDecimalInAmount));
                    dgvDenominations.Rows[row].Tag = denomination;
                }
            }
            // Without notes and coins set up, the starting cash is typed in as one amount.
            fldStartingCash._ReadOnly = dgvDenominations.Rows.Count > 0;
            fldStartingCash._Value = started ? m_StartOfDay.StartingCash : decimal.Zero;

            // A day already started is only shown.
            if (started)
            {
                dgvDenominations.ReadOnly = true;
                fldStartingCash._ReadOnly = true;
                btnOK.Enabled = false;
            }
        }

        private void dgvDenominations_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colUnits.Index) return;
            DataGridViewRow row = dgvDenominations.Rows[e.RowIndex];
            int units = Math.Max(0, (CTypeHelper.ToInt32(row.Cells[colUnits.Index].Value, 0) ?? 0));
            row.Cells[colUnits.Index].Value = units;
            row.Cells[colTotal.Index].Value = CFormatHelper.FormatNumber(units * ((VMAccountingCurrencyDenomination)row.Tag).AccountingValue, CLocale.DigitsAfterDecimalInAmount);
            fldStartingCash._Value = CountedCash();
        }

        private decimal CountedCash()
        {
            decimal total = decimal.Zero;
            foreach (DataGridViewRow row in dgvDenominations.Rows)
            {
                total += (CTypeHelper.ToInt32(row.Cells[colUnits.Index].Value, 0) ?? 0) * ((VMAccountingCurrencyDenomination)row.Tag).AccountingValue;
            }
            return total;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            dgvDenominations.EndEdit();
            VMCurrentUser user = CClientContext.Current.LinkedPOS.CurrentUser;

            var startOfDay = new VMAccountingStartOfDay()
            {
                StartEndOfDayId = m_StartEndOfDayId,
                OfficeIdFK = user.CurrentOffice,
                SalesDeskIdFK = user.CurrentSaleDesk,
                SalesDeskName = lblSalesDesk._DisplayText,
                StartedOn = CDT.GetCurrentDateTime(),
                StartedByUserId = user.UserId,
                StartedByUserName = user.FullName,
                StartingCash = dgvDenominations.Rows.Count > 0 ? CountedCash() : fldStartingCash._Value,
            };
            foreach (DataGridViewRow row in dgvDenominations.Rows)
            {
                var denomination = (VMAccountingCurrencyDenomination)row.Tag;
                int units = (CTypeHelper.ToInt32(row.Cells[colUnits.Index].Value, 0) ?? 0);
                if (units <= 0) continue;
                startOfDay.Denominations.Add(new VMAccountingStartEndOfDayCash()
                {
                    StartEndOfDayId = m_StartEndOfDayId,
                    EntryType = (int)enAccountingStartEndOfDayEntryType.START,
                    DenominationId = denomination.DenominationId,
                    AccountingValue = denomination.AccountingValue,
                    CountedUnits = units,
                    TotalValue = units * denomination.AccountingValue
                });
            }

            enReturnCode rc = CClientContext.Current.LinkedPOS.CreateRegisterStartOfDayEntry(startOfDay);
            if (rc != enReturnCode.OK)
            {
                ReturnCodeHandler.Handle(rc);
                return;
            }

            CRuntimeSettings.StartEndOfDayDate = m_StartEndOfDayDate;
            CRuntimeSettings.StartEndOfDayId = m_StartEndOfDayId;
            CRuntimeSettings.SetStartOfDayCompleted();
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A user who cancels is not asked again on this run unless start of day is forced.
            if (btnOK.Enabled)
            {
                CRuntimeSettings.SetIsStartOfDayCancelledByUser();
            }
            DialogResult = DialogResult.Cancel;
        }
    }
}

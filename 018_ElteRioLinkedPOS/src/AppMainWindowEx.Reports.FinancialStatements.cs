/*
 * Five report menu handlers on the main window: a sales tax collected report and four financial
 * statements (income statement, balance sheet, cash flow and day cash flow). Each handler runs the
 * same sequence. It checks permissions, asks for dates in a modal dialog, runs the data call
 * inside WaitDialog.ShowWaitDialog, writes a REPORT_PRINTED audit entry and then hands the result
 * to CReportManagerEx for printing. Results come back through locals that the wait delegate
 * captures and fills by ref, and those locals are read right after ShowWaitDialog returns.
 * Cancelling any dialog, or a failed data call, ends the handler without an audit entry or a
 * report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MessagingCommon;
using ElteRio.Windows;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx
    {
        #region "Additional Reports"

        /// <summary>
        /// Builds the sales tax report. A tax definition and a date range from
        /// SaleTaxPayableReportDialog select ledger rows for that definition's account across the
        /// selected offices. The rows are shown in a ReportDataWindow, which prints them on
        /// request.
        /// </summary>
        private void mnuReports_SalesTaxOnSalesReport_Click(object sender, EventArgs e)
        {
            // Two permission ids are passed; any result other than OK stops the handler before a
            // dialog opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                    (ushort) POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK,
                    (ushort) POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.OK)
            {
                // The message is looked up by the return code's name, and the MsgMap text for the
                // current language's ISO2 code is the fallback.
                Msg.Err(
                    CLocale.GetTextByName(enReturnCode.RC_NO_RIGHTS.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            enReturnCode.RC_NO_RIGHTS]), this);
                return;
            }

            VMTaxDefinitions taxDefinition = null;
            var accountsList = new List<string>();
            // Both bounds default to today's start and end, and the dialog's dates replace them on
            // OK.
            var fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            var toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;


            using (var dlg = new SaleTaxPayableReportDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    taxDefinition = dlg.TaxDefinition;
                    fromDate = dlg.FromDate;
                    toDate = dlg.ToDate;
                    // The account list always ends up with exactly one entry. When the definition
                    // has no account id, Guid.Empty's string is used so the array passed to the
                    // ledger query is never empty.
                    if (!string.IsNullOrWhiteSpace(taxDefinition.AccountIdFK))
                        accountsList.Add(taxDefinition.AccountIdFK);
                    else
                        accountsList.Add(Guid.Empty.ToString());
                }
                else return;
            }


            var filtersList = new List<CFilter>();
            // A single Between filter on CreatedDate. Its Values take the lower bound first and
            // the upper bound second, so the order of the two Add calls matters.
            var filter = new CFilter()
            {
                CLRDataType = typeof(DateTime).ToString(),
                ColumnName = "CreatedDate",
                ContentType = enGridColumnContentType.Text,
                Operator = "Between"
            };
            filter.Values.Add(fromDate);
            filter.Values.Add(toDate);
            filtersList.Add(filter);


            var retCode = enReturnCode.OK;
            DataTable dtTaxData = null;


            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate
                {
                    // Fills dtTaxData by ref. The query is limited to the accounts above, the
                    // offices from GetSelectedOffices and the date filter converted by Transform.
                    retCode =
                        CClientContext.Current.LinkedPOS.GetLedgerGeneralReportData(
                            accountsList.ToArray(),
                            GetSelectedOffices(), filtersList.Transform()
                            , ref dtTaxData);
                });


            // Failure ends the handler here, so no audit entry is written and no window is shown.
            if (retCode != enReturnCode.OK)
            {
                return;
            }

            var desc = "";
            // The menu item's text labels the audit description. If the sender is not a
            // ToolStripMenuItem, the label stays an empty string.
            var menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
                desc = menuItem.Text;

            // Each audit entry gets a fresh Guid key and records the current user's office, sales
            // desk and login. The description takes the form "<menu text> - (<from> TO <to>)",
            // with both dates in CLocale.DateFormat.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = $"{desc} - ({fromDate.ToString(CLocale.DateFormat)} TO {toDate.ToString(CLocale.DateFormat)})"
            });


            // The entry is logged before this window opens, so it is recorded whether or not the
            // user goes on to print.
            using (var dlg = new ReportDataWindow() { ReportTitle = CLocale.GetTextByName("PURCHASE_ORDERS", "Purchase Orders"), ReportData = dtTaxData })
            {
                // Printing uses the data the window passes back, plus the tax definition name and
                // date range captured from the dialog.
                dlg.OnPrintReportData += _ReportData =>
                {
                    CReportManagerEx.PrintSalesTaxCollecttedReport(taxDefinition.TaxDefinitionName, fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
                };

                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Income statement. The current period runs from FinancialStatementsStartingDate to the
        /// end of the chosen end date. The previous period runs from the same starting date to the
        /// end of the day before the chosen start date.
        /// </summary>
        private void mnuReports_FinancialStatements_IncomeStatementReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                    (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK,
                    (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(
                    CLocale.GetTextByName(enReturnCode.RC_NO_RIGHTS.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            enReturnCode.RC_NO_RIGHTS]), this);
                return;
            }

            // Placeholders only; both are overwritten from the dialog before any later use,
            // because cancelling returns first.
            var currentPeriodStartingAt = DateTime.Now;
            var currentPeriodEndingAt = DateTime.Now;

            var previousPeriodStartingFrom = CClientGlobal.FinancialStatementsStartingDate;
            // The 999 ms makes this the last millisecond of December 31 of last year. This default
            // is replaced once the dialog returns OK.
            var previousPeriodEndingAt = new DateTime(DateTime.Today.Year - 1, 12, 31, 23, 59, 59, 999);
            var currentPeriodStartingFrom = CClientGlobal.FinancialStatementsStartingDate;
            var currentPeriodEndingTo = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            using (var dlg = new DateRangeDialog() { StartDate = currentPeriodStartingFrom, EndDate = currentPeriodEndingTo })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                // The raw dialog dates are kept for the audit text and report header. The query's
                // current period still starts at FinancialStatementsStartingDate.
                currentPeriodStartingAt = dlg.StartDate;
                // Example: a chosen start on the 10th ends the previous period at 23:59:59.999 on
                // the 9th.
                previousPeriodEndingAt = CTypeHelper.ToEndOfDay(currentPeriodStartingAt.AddDays(-1)).Value;

                currentPeriodEndingAt = dlg.EndDate;
                currentPeriodEndingTo = CTypeHelper.ToEndOfDay(currentPeriodEndingAt).Value;
            }

            var retCode = enReturnCode.OK;
            // Stays null unless the wait delegate fills it by ref. The check below therefore also
            // covers an OK result that leaves it unset.
            VMFinancialStatements financialStatement = null;

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate
                {
                    retCode = CClientContext.Current.LinkedPOS.PrepareFinancialStatements(
                        currentPeriodStartingFrom, currentPeriodEndingTo,
                        previousPeriodStartingFrom, previousPeriodEndingAt,
                        ref financialStatement);
                });

            if (retCode == enReturnCode.OK && financialStatement != null)
            {
                var details = "";
                var menuItem = sender as ToolStripMenuItem;
                if (menuItem != null)
                    details = menuItem.Text;

                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "REPORT_PRINTED",
                    Description = $"{details} - ({currentPeriodStartingAt.ToString(CLocale.DateFormat)} TO {currentPeriodEndingAt.ToString(CLocale.DateFormat)})"
                });

                // Receives both the dialog dates (for display) and the query ranges for the
                // current and previous periods.
                CReportManagerEx.IncomeStatementReport(
                    currentPeriodStartingAt, currentPeriodEndingAt,
                    currentPeriodStartingFrom, currentPeriodEndingTo,
                    previousPeriodStartingFrom, previousPeriodEndingAt,
                    financialStatement, CClientGlobal.MainWindowInstance);
            }
        }

        /// <summary>
        /// Balance sheet as of one chosen date. The current period runs from
        /// FinancialStatementsStartingDate to the end of that day. The previous period ends at the
        /// close of the prior calendar year.
        /// </summary>
        private void mnuReports_FinancialStatements_BalanceSheetReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK,
                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(
                    CLocale.GetTextByName(enReturnCode.RC_NO_RIGHTS.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            enReturnCode.RC_NO_RIGHTS]), this);
                return;
            }

            // Holds the chosen date for the audit description only; the report call does not
            // receive it.
            var currentPeriodStartingAt = DateTime.Now;

            var currentPeriodStartingFrom = CClientGlobal.FinancialStatementsStartingDate;
            var currentPeriodEndingAt = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;
            var previousPeriodStartingFrom = CClientGlobal.FinancialStatementsStartingDate;
            // Default based on today's year. After OK it is recomputed from the chosen date's
            // year.
            var previousPeriodEndingAt = new DateTime(DateTime.Today.Year - 1, 12, 31, 23, 59, 59, 999);

            using (var dlg = new SingleDateDialog() { SelectedDate = currentPeriodEndingAt })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                currentPeriodStartingAt = dlg.SelectedDate;
                // Widened to the day's last moment so that entries made at any time on the chosen
                // day fall inside the period.
                currentPeriodEndingAt = CTypeHelper.ToEndOfDay(dlg.SelectedDate).Value;

                // Example: a date anywhere in year Y gives a previous period ending at
                // 23:59:59.999 on December 31 of Y-1.
                previousPeriodEndingAt = new DateTime(dlg.SelectedDate.Year - 1, 12, 31, 23, 59, 59, 999);
            }


            var retCode = enReturnCode.OK;
            VMFinancialStatements financialStatement = null;

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate
                {
                    retCode = CClientContext.Current.LinkedPOS.PrepareFinancialStatements(
                        currentPeriodStartingFrom, currentPeriodEndingAt,
                        previousPeriodStartingFrom, previousPeriodEndingAt,
                        ref financialStatement);
                });

            if (retCode == enReturnCode.OK && financialStatement != null)
            {
                var details = "";
                var menuItem = sender as ToolStripMenuItem;
                if (menuItem != null)
                    details = menuItem.Text;

                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "REPORT_PRINTED",
                    Description = $"{details} - {currentPeriodStartingAt.ToString(CLocale.DateFormat)}"
                });

                // The current and previous ranges are passed in the same order as they were given
                // to PrepareFinancialStatements.
                CReportManagerEx.BalanceSheetReport(currentPeriodStartingFrom, currentPeriodEndingAt,
                    previousPeriodStartingFrom, previousPeriodEndingAt,
                    financialStatement, CClientGlobal.MainWindowInstance);
            }
        }

        /// <summary>
        /// Cash flow statement over a chosen range. Unlike the income statement, the dialog's start
        /// date also becomes the query's current-period start. The previous period runs from
        /// FinancialStatementsStartingDate to the day before that start.
        /// </summary>
        private void mnuReports_FinancialStatements_CashFlowStatementReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                    (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK,
                    (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(
                    CLocale.GetTextByName(enReturnCode.RC_NO_RIGHTS.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            enReturnCode.RC_NO_RIGHTS]), this);
                return;
            }

            var currentPeriodStartingAt = DateTime.Now;
            var currentPeriodEndingAt = DateTime.Now;

            var previousPeriodStartingFrom = CClientGlobal.FinancialStatementsStartingDate;
            var previousPeriodEndingAt = new DateTime(DateTime.Today.Year - 1, 12, 31, 23, 59, 59, 999);
            var currentPeriodStartingFrom = CClientGlobal.FinancialStatementsStartingDate;
            var currentPeriodEndingTo = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            using (var dlg = new DateRangeDialog() { StartDate = currentPeriodStartingFrom, EndDate = currentPeriodEndingTo })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                currentPeriodStartingAt = dlg.StartDate;
                currentPeriodEndingAt = dlg.EndDate;

                // Both bounds are snapped to whole days. Example: a start of the 5th at 14:30
                // becomes 00:00 on the 5th, and the end becomes that day's last moment.
                currentPeriodStartingFrom = CTypeHelper.ToStartOfDay(currentPeriodStartingAt).Value;
                currentPeriodEndingTo = CTypeHelper.ToEndOfDay(currentPeriodEndingAt).Value;

                // The previous period ends just before the current period begins, so the two
                // ranges do not overlap.
                previousPeriodEndingAt = CTypeHelper.ToEndOfDay(dlg.StartDate.AddDays(-1)).Value;

                // The office selection dialog appears only for users with more than one office.
                // Cancelling it aborts the report.
                if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
                {
                    using (var officesDlg = new SelectOfficesDialog())
                    {
                        if (officesDlg.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }
            }

            var retCode = enReturnCode.OK;
            VMFinancialStatements financialStatement = null;

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate
                {
                    retCode = CClientContext.Current.LinkedPOS.PrepareFinancialStatements(
                        currentPeriodStartingFrom, currentPeriodEndingTo,
                        previousPeriodStartingFrom, previousPeriodEndingAt,
                        ref financialStatement);
                });

            if (retCode == enReturnCode.OK && financialStatement != null)
            {
                var details = "";
                var menuItem = sender as ToolStripMenuItem;
                if (menuItem != null)
                    details = menuItem.Text;

                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "REPORT_PRINTED",
                    Description = $"{details} - ({currentPeriodStartingAt.ToString(CLocale.DateFormat)} TO {currentPeriodEndingAt.ToString(CLocale.DateFormat)})"
                });


                // Uses the same report routine as the day cash flow handler; only the localized
                // title differs.
                CReportManagerEx.CashflowStatementReport(CLocale.GetTextByName("CASH_FLOW_STATEMENT", "Cashflow Statement"),
                     currentPeriodStartingFrom, currentPeriodEndingTo,
                    previousPeriodStartingFrom,
                    previousPeriodEndingAt, financialStatement, CClientGlobal.MainWindowInstance);
            }
        }

        /// <summary>
        /// Day cash flow for one chosen date. The current period runs from
        /// FinancialStatementsStartingDate to the end of that day. The previous period stops at the
        /// end of the day before it.
        /// </summary>
        private void mnuReports_FinancialStatements_DayCashFlowStatementReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                    (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK,
                    (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_ACCOUNT_REPORT.PermissionIdPK) != enReturnCode.OK)
            {
                Msg.Err(
                    CLocale.GetTextByName(enReturnCode.RC_NO_RIGHTS.ToString(),
                        MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                            enReturnCode.RC_NO_RIGHTS]), this);
                return;
            }

            // Holds the raw chosen date, used only in the audit description.
            var currentPeriodStartingAt = DateTime.Now;

            var previousPeriodStartingFrom = CClientGlobal.FinancialStatementsStartingDate;
            // Default is the end of yesterday, relative to CDT's current time. It is replaced by
            // the day before the chosen date after OK.
            var previousPeriodEndingAt = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime().AddDays(-1)).Value;

            var currentPeriodStartingFrom = CClientGlobal.FinancialStatementsStartingDate;
            var currentPeriodEndingAt = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            using (var dlg = new SingleDateDialog() { SelectedDate = currentPeriodEndingAt })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                currentPeriodStartingAt = dlg.SelectedDate;

                // Example: choosing the 15th ends the previous period at 23:59:59.999 on the 14th,
                // while the current period runs through the 15th.
                previousPeriodEndingAt = CTypeHelper.ToEndOfDay(currentPeriodStartingAt.AddDays(-1)).Value;

                // Computed from the dialog value itself, which keeps the current end one day after
                // the previous end.
                currentPeriodEndingAt = CTypeHelper.ToEndOfDay(dlg.SelectedDate).Value;
            }

            var retCode = enReturnCode.OK;
            VMFinancialStatements financialStatement = null;

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate
                {
                    retCode = CClientContext.Current.LinkedPOS.PrepareFinancialStatements(
                        currentPeriodStartingFrom, currentPeriodEndingAt,
                        previousPeriodStartingFrom, previousPeriodEndingAt,
                        ref financialStatement);
                });

            // Nothing is logged or printed unless the call returned OK and produced a statement.
            if (retCode == enReturnCode.OK && financialStatement != null)
            {
                var details = "";
                var menuItem = sender as ToolStripMenuItem;
                if (menuItem != null)
                    details = menuItem.Text;

                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "REPORT_PRINTED",
                    Description = $"{details} - {currentPeriodStartingAt.ToString(CLocale.DateFormat)}"
                });


                // The title is looked up under DAY_CASH_FLOW_STATEMENT, with "Day Cashflow
                // Statement" as the fallback text.
                CReportManagerEx.CashflowStatementReport(CLocale.GetTextByName("DAY_CASH_FLOW_STATEMENT", "Day Cashflow Statement"),
                     currentPeriodStartingFrom, currentPeriodEndingAt,
                    previousPeriodStartingFrom,
                    previousPeriodEndingAt, financialStatement, CClientGlobal.MainWindowInstance);
            }
        }
        #endregion
    }
}

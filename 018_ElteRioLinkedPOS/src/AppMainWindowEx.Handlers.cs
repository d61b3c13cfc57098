using System;
using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        #region Tools - Color Scheme

        private void mainMenu_TOOLS_COLORSCHEME_LINKEDPOS_Click(object sender, EventArgs e) { SetColorScheme(new LinkedPOSTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_BLACK_Click(object sender, EventArgs e) { SetColorScheme(new BlackTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_DARK_Click(object sender, EventArgs e) { SetColorScheme(new DarkTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_GREEN_Click(object sender, EventArgs e) { SetColorScheme(new GreenTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_BLUE_Click(object sender, EventArgs e) { SetColorScheme(new BlueTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_LIGHT_Click(object sender, EventArgs e) { SetColorScheme(new LightTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_OFFICEBLUE_Click(object sender, EventArgs e) { SetColorScheme(new OfficeBlueTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_OFFICEGREEN_Click(object sender, EventArgs e) { SetColorScheme(new OfficeGreenTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_OFFICESILVER_Click(object sender, EventArgs e) { SetColorScheme(new OfficeSilverTheme()); }

        private void mainMenu_TOOLS_COLORSCHEME_WHITE_Click(object sender, EventArgs e) { SetColorScheme(new WhiteTheme()); }

        /// <summary>
        /// Open forms repaint through ThemeRenderer.OnThemeChanged. The theme's class name is kept
        /// in the local config, where the window's Load reads it back on the next start.
        /// </summary>
        private void SetColorScheme(ElteRio.IntegrationKit.ITheme _Theme)
        {
            ThemeRenderer.Theme = _Theme;

            CAppConfig.Theme = _Theme.GetType().Name;
            CAppConfig.SaveUpdate();
        }

        #endregion

        #region Tools

        private void mainMenu_TOOLS_TRANSLATION_Click(object sender, EventArgs e)
        {
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 110 });
            if (rc != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            if (m_LanguageTextControl == null)
            {
                m_LanguageTextControl = new LanguageTextControl();
            }

            pnlClientArea.Controls.Clear();
            pnlClientArea.Controls.Add(m_LanguageTextControl);
            m_LanguageTextControl.Dock = DockStyle.Fill;
        }

        private void mainMenu_TOOLS_CALCULATOR_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("calc.exe");
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
                Msg.Err(ex.Message);
            }
        }

        private void mainMenu_TOOLS_SMS_TEXT_MESSAGES_Click(object sender, EventArgs e)
        {
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 110 });
            if (rc != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            using (SMSSettingsDialog dlg = new SMSSettingsDialog())
            {
                dlg.ShowDialog(this);
            }
        }

        private void mainMenu_TOOLS_PRINT_BARCODES_Click(object sender, EventArgs e)
        {
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 20 });
            if (rc != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            using (PrintBulkBarcodeDialog dlg = new PrintBulkBarcodeDialog())
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// No file holds a screen for modules (add-ons): the item stays without one.
        /// </summary>
        private void mainMenu_TOOLS_MANAGE_MODULES_Click(object sender, EventArgs e)
        {
        }

        private void mainMenu_TOOLS_INTEGRATIONS_Click(object sender, EventArgs e)
        {
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 110 });
            if (rc != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            // The dialog saves the integrations itself on Save.
            using (IntegrationsDialog dlg = new IntegrationsDialog())
            {
                dlg.ShowDialog(this);
            }
        }

        #endregion

        #region Reports

        private void mnuReports_PPEReports_Click(object sender, EventArgs e)
        {
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 123);
            if (retCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            DataTable dtPPE = null;
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // Every item, in hand or sold, with both prices.
                                            CClientContext.Current.LinkedPOS.PropertyPlantAndEquipmentReport(GetSelectedOffices(), true, false, false, true, true, ref dtPPE);
                                        }
                                    );

            AddReportAuditEntry(sender, string.Empty);

            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("PROPERTY_OR_EQUIPMENT_REPORT", "Property, Plant Or Equipment Report"),
                ReportData = dtPPE,
                HideColumns = new string[] { "SerNo", "PropertiesAndEquipmentIdPK" }
            })
            {
                rdw.OnPrintReportData += _ReportData => { CReportManagerEx.PrintPropertyPlantAndEquipmentReport(true, true, _ReportData, CClientGlobal.MainWindowInstance); };
                rdw.ShowDialog(this);
            }
        }

        private void mnuReports_ExpenseReport_Click(object sender, EventArgs e)
        {
            ShowDateRangeReport(sender, 116, CLocale.GetTextByName("EXPENSES_REPORT", "Expenses List"),
                (fromDate, toDate) => { DataTable dt = null; CClientContext.Current.LinkedPOS.ExpensesReportData(GetSelectedOffices(), fromDate, toDate, ref dt); return dt; },
                (fromDate, toDate, dt) => CReportManagerEx.PrintExpenseReport(fromDate, toDate, dt, CClientGlobal.MainWindowInstance));
        }

        private void mnuReports_DiscountReport_Click(object sender, EventArgs e)
        {
            ShowDateRangeReport(sender, 100, CLocale.GetTextByName("DISCOUNTS_LIST", "Discounts List"),
                (fromDate, toDate) => { DataTable dt = null; CClientContext.Current.LinkedPOS.DiscountReportData(GetSelectedOffices(), fromDate, toDate, ref dt); return dt; },
                (fromDate, toDate, dt) => CReportManagerEx.PrintDiscountReport(fromDate, toDate, dt, CClientGlobal.MainWindowInstance));
        }

        private void mnuReports_SalesTaxOnPurchasesReport_Click(object sender, EventArgs e)
        {
            ShowDateRangeReport(sender, 104, CLocale.GetTextByName("SALE_TAX_ON_PURCHASES", "Sales Tax On Purchases"),
                (fromDate, toDate) => { DataTable dt = null; CClientContext.Current.LinkedPOS.SaleTaxOnPurchaseListReport(GetSelectedOffices(), fromDate, toDate, ref dt); return dt; },
                (fromDate, toDate, dt) => CReportManagerEx.PrintSalesTaxOnPurchasesReport(fromDate, toDate, dt, CClientGlobal.MainWindowInstance));
        }

        private void mnuReports_ActivityReport_Click(object sender, EventArgs e)
        {
            ShowDateRangeReport(sender, 103, CLocale.GetTextByName("ACTIVITY_REPORT", "Activity Report"),
                (fromDate, toDate) => { DataTable dt = null; CClientContext.Current.LinkedPOS.GetActivityReportData(fromDate, toDate, ref dt); return dt; },
                (fromDate, toDate, dt) => CReportManagerEx.PrintOrPreviewActivityReport(fromDate, toDate, dt, CClientGlobal.MainWindowInstance));
        }

        private void mnuReports_ReportsOptions_Click(object sender, EventArgs e)
        {
            enReturnCode rc = CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 110 });
            if (rc != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.Insufficent_Permission.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.Insufficent_Permission]));
                return;
            }

            using (ReportsLayoutDialog dlg = new ReportsLayoutDialog())
            {
                dlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// The date-range reports: permission, period, fetch, audit entry, then the data window,
        /// whose print button prints the table it holds for the chosen period.
        /// </summary>
        private void ShowDateRangeReport(object sender, ushort _Permission, string _ReportTitle,
                                         Func<DateTime, DateTime, DataTable> _FetchReportData,
                                         Action<DateTime, DateTime, DataTable> _PrintReportData)
        {
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, _Permission);
            if (retCode != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            using (DateRangeDialog dlg = new DateRangeDialog() { StartDate = fromDate, EndDate = toDate })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                fromDate = CTypeHelper.ToStartOfDay(dlg.StartDate).Value;
                toDate = CTypeHelper.ToEndOfDay(dlg.EndDate).Value;
            }

            DataTable dtReportData = null;
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            dtReportData = _FetchReportData(fromDate, toDate);
                                        }
                                    );

            AddReportAuditEntry(sender, string.Format(" - ({0} TO {1})", fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)));

            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = _ReportTitle,
                ReportData = dtReportData,
            })
            {
                rdw.OnPrintReportData += _ReportData => { _PrintReportData(fromDate, toDate, _ReportData); };
                rdw.ShowDialog(this);
            }
        }

        /// <summary>
        /// The menu item's caption, followed by the details, becomes the audit text.
        /// </summary>
        private void AddReportAuditEntry(object sender, string _Details)
        {
            string reportTitle = string.Empty;

            ToolStripMenuItem tsViewType = sender as ToolStripMenuItem;
            if (tsViewType != null)
            {
                reportTitle = tsViewType.Text;
            }

            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = reportTitle + _Details
            });
        }

        /// <summary>
        /// Active layby orders of the current office, every desk, whose expiry date has passed.
        /// </summary>
        private void ShowLaybyOverdueListReport(object sender)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 100 }) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]));
                return;
            }

            CFilter statusFilter = new CFilter() { ColumnName = "LaybyStatusIdPK", CLRDataType = typeof(int).ToString(), ContentType = enGridColumnContentType.Number, Operator = "EqualTo" };
            statusFilter.Values.Add((int)enLaybyStatus.ACTIVE);
            CFilter expiryFilter = new CFilter() { ColumnName = "LaybyExpiryDate", CLRDataType = typeof(DateTime).ToString(), ContentType = enGridColumnContentType.DateTime, Operator = "Between" };
            expiryFilter.Values.Add(DateTime.MinValue);
            expiryFilter.Values.Add(CDT.GetCurrentDateTime());
            List<CFilter> filtersList = new List<CFilter>() { statusFilter, expiryFilter };

            DataTable dtLaybyOverdueList = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
            {
                CClientContext.Current.LinkedPOS.GetSaleOrderOnLaybyList(CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice <= 0 ? 1 : CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice, 0, filtersList.Transform(), ref dtLaybyOverdueList);
            });

            AddReportAuditEntry(sender, string.Empty);

            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("LAYBY_OVERDUE_LIST", "Layby Overdue List"),
                ReportData = dtLaybyOverdueList,
                HideColumns = new string[] { "SaleOrderOnLaybyIdPK", "AccountIdFK", "PaymentPeriodTypeIdFK", "OfficeIdFK", "SalesDeskIdFK", "LaybyStatusIdPK", "RowCRC", "RowVersion" }
            })
            {
                rdw.OnPrintReportData += _ReportData => { CReportManagerEx.SaleOrdersOnLaybyOverdueListReport(_ReportData, CClientGlobal.MainWindowInstance); };
                rdw.ShowDialog(this);
            }
        }

        #endregion
    }
}

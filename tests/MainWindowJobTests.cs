using System;
using System.Data;
using System.Reflection;
using ElteRio.Common;
using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows.Theme;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's menu jobs that are code: the business calls its report handlers make, on
    /// one application holding two rent payments made today (100 in cash, 30 by cheque), and the
    /// colour scheme kept in the settings.
    /// </summary>
    [Collection("Database")]
    public class MainWindowJobTests
    {
        static readonly Lazy<ILinkedPOS> App = new Lazy<ILinkedPOS>(() =>
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            Assert.Equal(enReturnCode.OK, pos.SaveUpdateExpenseType(new VMAccounts { Action = enAction.Add, AccountName = "Rent" }, pos.CurrentUser.Offices));
            string rent = pos.Cache.ExpenseTypes.Find(a => a.AccountName == "Rent").AccountIdPK;
            foreach (var paid in new[] { Tuple.Create(100m, enPaymentMode.Cash), Tuple.Create(30m, enPaymentMode.Cheque) })
                Assert.Equal(enReturnCode.OK, pos.SaveUpdateExpense(new VMLedgerGeneral { LedgerIdPK = Guid.NewGuid().ToString(), AccountIdFK = rent, Debit = paid.Item1, PaymentMode = (int)paid.Item2,
                    CreatedBy = pos.CurrentUser.UserId, OfficeIdFK = pos.CurrentUser.CurrentOffice, SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk }));
            return pos;
        });

        [Fact]
        public void TheFinancialStatementsCoverWholeDaysAndTheBalanceSheetBalances()
        {
            // As the income statement handler asks: up to the end of today, against the days before it.
            VMFinancialStatements fs = null;
            Assert.Equal(enReturnCode.OK, App.Value.PrepareFinancialStatements(DateTime.Today.AddHours(9), DateTime.Now, DateTime.Today.AddYears(-1), DateTime.Today.AddDays(-1), ref fs));
            Assert.Equal(DateTime.Today, fs.CurrentPeriod.StartingFrom);
            Assert.Equal(DateTime.Today.AddDays(1).AddMilliseconds(-1), fs.CurrentPeriod.EndingAt);
            Assert.Equal(DateTime.Today.AddMilliseconds(-1), fs.PreviousPeriod.EndingAt);
            Assert.Equal(fs.CurrentPeriod.IncomeStatement.NetIncome - fs.PreviousPeriod.IncomeStatement.NetIncome, fs.IncomeStatement.NetIncome);
            Assert.Equal(0m, fs.CurrentPeriod.BalanceSheet.Balance);
            Assert.Equal(0m, fs.BalanceSheet.Balance);
        }

        [Fact]
        public void TheActivityReportListsTheDaysAuditedActions()
        {
            ILinkedPOS pos = App.Value;
            DataTable today = null, before = null;
            Assert.Equal(enReturnCode.OK, pos.GetActivityReportData(DateTime.Today, DateTime.Today.AddDays(1).AddTicks(-1), ref today));
            Assert.Equal(enReturnCode.OK, pos.GetActivityReportData(DateTime.Today.AddDays(-7), DateTime.Today.AddTicks(-1), ref before));
            Assert.Equal(2, today.Select("Actions = 'EXPENSE_ADDED' AND ActionName = 'Expense Added'").Length);
            Assert.Equal(0, before.Rows.Count);
        }

        [Fact]
        public void TheChosenColourSchemeIsSavedAndTheWindowStartsWithIt()
        {
            Assert.NotNull(App.Value.CurrentUser);                   // the window's Load shows the signed-in office
            POSConstants.AppInfo = POSConstants.AppInfo ?? new CAppInfo("LinkedPOS", 1, 0, 0, 0);
            using (var window = new AppMainWindowEx())
            {
                Action<string, object[]> call = (name, args) => typeof(AppMainWindowEx).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, args);
                call("SetColorScheme", new object[] { new DarkTheme() });
                Assert.Equal("DarkTheme", new CLinkedPOSSettings().Open().Theme);

                ThemeRenderer.Theme = new LightTheme();
                call("AppMainWindowEx_Load", new object[] { window, EventArgs.Empty });
                Assert.IsType<DarkTheme>(ThemeRenderer.Theme);
                // the window's timers (first-run and start-of-day dialogs) must not tick into later tests
                ((IDisposable)typeof(AppMainWindowEx).GetField("components", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).Dispose();
            }
        }

        // Organizations > Regions: each header stands over its own value.
        [Fact]
        public void TheRegionsListHeadsTheCodeAndNameColumnsWithTheirOwnNames()
        {
            _ = App.Value;
            using (var form = new System.Windows.Forms.Form())
            using (var list = new OrgRegionsListControl())
            {
                form.Controls.Add(list);
                form.Show();
                var grid = ((ElteRio.Windows.GridViewSimple)list.Controls.Find("GridRegions", true)[0])._Grid;
                Assert.Equal(CLocale.GetTextByName("REGION_CODE"), grid.Cols["RegionCode"].Text);
                Assert.Equal(CLocale.GetTextByName("REGION_NAME"), grid.Cols["RegionName"].Text);
            }
        }

        // The front desk's reservation chart: a stay on the month's last day (one day column) is
        // voided, and the chart is refreshed.
        [Fact]
        public void AVoidedOneDayStayLeavesNoNameOnTheReservationChart()
        {
            _ = App.Value;
            DateTime last = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
            using (var desk = new PropertyFrontDeskControl())
            {
                Action<string, object[]> call = (name, args) => typeof(PropertyFrontDeskControl).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(desk, args);
                call("CreatePropertyChart", new object[] { last.Month, last.Year });
                var chart = (TenTec.Windows.iGridLib.iGrid)typeof(PropertyFrontDeskControl).GetField("GridPropertyChart", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(desk);
                chart.Rows.Add().Key = "1_1";
                call("RefreshPropertyUnitOnReservationChart", new object[] { 1, 1, "R9", "Smith", last, last, System.Drawing.Color.Moccasin });
                var day = chart.Rows["1_1"].Cells[chart.Cols[last.ToString("yyyy-MM-dd")].Index];
                Assert.Equal("Smith", day.Value);
                call("RefreshPropertyReservationChart", new object[0]);   // the stay is no longer reserved
                Assert.Equal("", day.Value);
            }
        }

        [Fact]
        public void AGuestStillCheckedInAfterTheStaysLastDayRaisesTheCheckOutAlert()
        {
            // The property monitoring engine's tray alert, for a stay that was due out yesterday.
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            Assert.Equal(enReturnCode.Success, pos.SaveUpdatePropertyReservationOnly(new VMPropertyReservations { PropertyReservationIdPK = Guid.NewGuid().ToString(), ReservationReference = "R1",
                AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, OfficeIdFK = pos.CurrentUser.CurrentOffice, SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk, PropertyReservationStatusIdFK = (int)enPropertyReservationStatus.CheckedIn,
                ReservationDate = DateTime.Today.AddDays(-3), ReserveFrom = DateTime.Today.AddDays(-3), ReserveTo = DateTime.Today.AddDays(-1), CreatedDate = DateTime.Now }));
            var alerts = new System.Collections.Concurrent.ConcurrentQueue<string>();
            ShowSystemTrayNotification onAlert = (title, text, icon) => alerts.Enqueue(text);
            int interval = CAppConfig.ReminderNotificationInterval;
            CAppConfig.ReminderNotificationInterval = 1;
            CEvents.OnShowSystemTrayNotification += onAlert;
            try
            {
                CPropertyMonitoringEngine.INSTANCE.Start();
                for (int i = 0; i < 40 && alerts.IsEmpty; i++)
                    System.Threading.Thread.Sleep(250);
            }
            finally
            {
                CPropertyMonitoringEngine.INSTANCE.Stop();
                CEvents.OnShowSystemTrayNotification -= onAlert;
                CAppConfig.ReminderNotificationInterval = interval;
            }
            Assert.Contains("check out", Assert.Single(alerts));
        }

        [Fact]
        public void AnIntegrationSavedFromToolsIntegrationsIsReadBackAndSavedAgain()
        {
            // Tools > Manage integrations: Save stores the desk's Zapper settings, the next opening reads them.
            ILinkedPOS pos = App.Value;
            var zapper = new VMAddOnsAndIntegrations { CategoryName = "PAYMENTS", AddOnsAndIntegrationName = "ZAPPER", SalesDeskIdFK = pos.CurrentUser.CurrentSaleDesk, AddOnsAndIntegrationSettings = "{\"MerchantId\":\"M1\"}", Enabled = 1 };
            pos.SaveUpdateIntegration(zapper);
            zapper.Enabled = 0;
            pos.SaveUpdateIntegration(zapper);
            VMAddOnsAndIntegrations read = null;
            pos.GetIntegration("PAYMENTS", "ZAPPER", pos.CurrentUser.CurrentSaleDesk, ref read);
            Assert.Equal(0, read.Enabled);
            Assert.Contains("M1", read.AddOnsAndIntegrationSettings);
        }
    }
}

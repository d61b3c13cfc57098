using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElteRio.LinkedPOS;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A report job through 018's own report code: the data the Reports menu fetches, handed to
    /// CReportManagerEx, whose preview window (PrintPreviewDialog) shows the prepared report.
    /// </summary>
    [Collection("Database")]
    public class ReportJobTests
    {
        // Runs a report and gives the content its preview window shows, closing the window.
        static string Preview(Action report)
        {
            string shown = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form preview = Application.OpenForms.OfType<ElteRio.LinkedPOS.PrintPreviewDialog>().FirstOrDefault();
                    if (preview == null)
                        return;
                    shown = Text(preview);
                    preview.Close();
                };
                timer.Start();
                report();
            }
            return shown;
        }

        static string Text(Control control)
        {
            return control is TextBox ? control.Text : string.Join("\n", control.Controls.Cast<Control>().Select(Text));
        }

        [Fact]
        public void TheSaleOrdersListReportShowsTodaysSaleAndItsTotals()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMSaleOrderEx sale = SalesJobTests.CashSale(pos, SalesJobTests.StockedItem(pos, "Tea", 4, 10), 3);

            // Reports > Sale Orders > Sale Orders List, for today, all order types.
            DataTable data = null;
            Assert.Equal(enReturnCode.Success, pos.SaleOrdersListReportData(pos.CurrentUser.Offices, -1, -1, -1, DateTime.Today, DateTime.Today.AddDays(1).AddTicks(-1), ref data));
            string shown = Preview(() => CReportManagerEx.SaleOrdersListReport(DateTime.Today, DateTime.Today, data, null, 1, null));
            Assert.Contains(sale.InvoiceNumber, shown);
            Assert.Matches(@"valPaymentModeCashTotalPaid: 12\r?\n", shown);
            Assert.Matches(@"valSumOfTotalDue: 12(\.0+)?\r?\n", shown);
        }

        [Fact]
        public void TheBranchSalesSummaryShowsTheTotalOfTodaysSales()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMItem tea = SalesJobTests.StockedItem(pos, "Tea", 150, 10);
            SalesJobTests.CashSale(pos, tea, 2);
            SalesJobTests.CashSale(pos, tea, 1);

            // Reports > Branches > Sales summary, all order types, for today.
            var today = new CFilter { CLRDataType = typeof(DateTime).ToString(), ColumnName = "CreatedDate", ContentType = enGridColumnContentType.DateTime, Operator = "Between" };
            today.Values.Add(DateTime.Today);
            today.Values.Add(DateTime.Today.AddDays(1).AddTicks(-1));
            DataTable data = null;
            Assert.Equal(enReturnCode.Success, pos.GetBranchSaleOrdersSummary(new List<CFilter> { today }.Transform(), ref data));
            string shown = Preview(() => CReportManagerEx.BranchSalesSummaryReport(DateTime.Today, DateTime.Today, data, null));
            Assert.Matches(@"valTotalSales: 450(\.0+)?\r?\n", shown);
        }

        [Fact]
        public void TheBranchSaleOrdersListShowsOnlyTheChosenBranchsSales()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMSaleOrderEx sale = SalesJobTests.CashSale(pos, SalesJobTests.StockedItem(pos, "Tea", 4, 10), 1);

            // The Sales list of a chosen branch, for today: this office, then a branch with no sales.
            var today = new CFilter { CLRDataType = typeof(DateTime).ToString(), ColumnName = "CreatedDate", ContentType = enGridColumnContentType.DateTime, Operator = "Between" };
            today.Values.Add(DateTime.Today);
            today.Values.Add(DateTime.Today.AddDays(1).AddTicks(-1));
            foreach (int office in new[] { pos.CurrentUser.CurrentOffice, pos.CurrentUser.CurrentOffice + 1 })
            {
                DataTable data = null;
                Assert.Equal(enReturnCode.Success, pos.GetBranchSaleOrdersListReportData(new List<int> { office }, new List<CFilter> { today }.Transform(), ref data));
                Assert.Equal(office == pos.CurrentUser.CurrentOffice ? 1 : 0, data.Select("InvoiceNumber = '" + sale.InvoiceNumber + "'").Length);
            }
        }

        [Fact]
        public void TheBranchInventoryShowsEachItemWithItsOwnStock()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            // Items saved with no code, as the item editor allows, stocked at a branch: a shirt in
            // two sizes, and a cap and a hat with no size.
            int branch = pos.CurrentUser.CurrentOffice + 1;
            using (var db = new ElteRio.LinkedPOS.DbContext.CDbContext())
                foreach (var stocked in new[] { Tuple.Create("Shirt S", "S", 3m), Tuple.Create("Shirt M", "M", 5m), Tuple.Create("Cap", (string)null, 2m), Tuple.Create("Hat", (string)null, 4m) })
                {
                    Assert.Equal(enReturnCode.Success, pos.SaveUpdateItem(new VMItem { Action = ElteRio.Common.enAction.Add, ItemName = stocked.Item1, ItemCode = "", ItemSize = stocked.Item2, StatusIdFK = 1, SellingPricePerUnit = 10 }));
                    Assert.Equal(enReturnCode.Success, db.SaveUpdate(new ElteRio.LinkedPOS.DbContext.BranchItemStock { ItemStockIdPK = Guid.NewGuid().ToString(), ItemIdFK = pos.Cache.GetAllSellableItemsAndProductsByCodeAndName(stocked.Item1).ItemIdPK,
                        ItemCode = "", OfficeIdFK = branch, StockAvailable = stocked.Item3 }));
                }

            // Reports > Branches > Inventory, for that branch.
            DataTable data = null;
            Assert.Equal(enReturnCode.Success, pos.GetBranchInventorySummaryData(new List<int> { branch }, branch, null, ref data));
            Assert.Equal(new[] { "Cap 2 20", "Hat 4 40", "Shirt M 5 50", "Shirt S 3 30" }, data.Rows.Cast<DataRow>().Select(r => string.Format("{0} {1:0.##} {2:0.##}", r["ItemName"], Convert.ToDecimal(r["StockAvailable"]), Convert.ToDecimal(r["CashValueOfStockAvailable"]))).OrderBy(t => t));
        }

        [Fact]
        public void TheBranchSalesDayWiseReportAddsEachOrderOnce()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMItem p1 = SalesJobTests.StockedItem(pos, "P1", 150, 10), p2 = SalesJobTests.StockedItem(pos, "P2", 150, 10);
            var grid = new SaleOrderGrid { SaleOrder = new VMSaleOrderEx() };
            SalesJobTests.Scan(grid, p1, 1);
            SalesJobTests.Scan(grid, p2, 1);
            grid.FinalizeSaleOrder();
            Assert.Equal(enReturnCode.Success, SalesJobTests.Pay(pos, grid.SaleOrder, POSConstants.ACCOUNT_Walk_In_Customer, 300));
            SalesJobTests.CashSale(pos, p1, 1);

            // Reports > Branches > Sales day wise: the office chosen, the dialog's OK, the window of days read and closed.
            DataTable offices = null, days = null;
            Assert.Equal(enReturnCode.Success, pos.GetOfficesList(ref offices, null));
            POSConstants.AppInfo = POSConstants.AppInfo ?? new CAppInfo("LinkedPOS", 1, 0, 0, 0);
            using (var window = new AppMainWindowEx())
            {
                ((IDisposable)typeof(AppMainWindowEx).GetField("components", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).Dispose(); // no start-of-day timer
                EventHandler answer = (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        if (f is OfficeLookupDialog)
                            typeof(OfficeLookupDialog).GetMethod("DGVOffices__OnOkButtonClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { 0, offices.Rows[0] });
                        else if (f is SalePurchaseOrdersReportDialog)
                            ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                        else if (f is ReportDataWindow)
                        { days = ((ReportDataWindow)f).ReportData; f.Close(); }
                };
                Application.Idle += answer;
                try { typeof(AppMainWindowEx).GetMethod("mnuReports_BRANCHES_SALES_DAY_WISE_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty }); }
                finally { Application.Idle -= answer; }
            }
            Assert.Equal(450m, Assert.Single(days.Rows.Cast<DataRow>())["NetItemTotal"]);
        }

        [Fact]
        public void ALaybyReceiptSumsEachTaxUnderItsOwnSlab()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMItem tea = SalesJobTests.StockedItem(pos, "Tea", 115, 5);
            // Two sale taxes; the lay-by's one line is taxed with the second.
            var vat = new VMTaxDefinitions { TaxDefinitionName = "VAT", TaxAmountOrPercent = 10 };
            var gst = new VMTaxDefinitions { TaxDefinitionName = "GST", TaxAmountOrPercent = 15 };
            pos.Cache.ItemSaleTaxDefinations.Add(vat);
            pos.Cache.ItemSaleTaxDefinations.Add(gst);
            bool slabs = CRuntimeSettings.ShowTaxSlabsSummary;
            CRuntimeSettings.ShowTaxSlabsSummary = true;
            try
            {
                var order = new VMSaleOrder { AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK };
                var line = new VMSaleOrderItemSold { Item = tea, ItemIdFK = tea.ItemIdPK, SerialNumber = 1, QuantitySold = 1, EditedPricePerUnit = 115, PriceTaxAmount = 15, ItemTotalTax = 15, ItemTotal = 115 };
                line.AppliedTaxRuleList.Add(new VMTaxDefinitionSold(gst));
                order.SoldItems.Add(line);
                string shown = Preview(() => CReportManagerEx.PrintRetailSaleOnLaybyReceipt(new VMSaleOrderOnLayby { SaleOrderOnLaybyIdPK = "LB1", AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK, CreatedDate = DateTime.Now, ModifiedDate = DateTime.Now, LaybyExpiryDate = DateTime.Now }, order, null));
                Assert.Matches(@"GST\s+100(\.0+)?\s+15(\.0+)?\s+115", shown);
            }
            finally
            {
                CRuntimeSettings.ShowTaxSlabsSummary = slabs;
                pos.Cache.ItemSaleTaxDefinations.Clear();
            }
        }

        [Fact]
        public void ARestaurantReceiptSumsEachTaxUnderItsOwnSlab()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            VMItem tea = SalesJobTests.StockedItem(pos, "Tea", 115, 5);
            // Two sale taxes; the order's one line is taxed with the second.
            var vat = new VMTaxDefinitions { TaxDefinitionName = "VAT", TaxAmountOrPercent = 10 };
            var gst = new VMTaxDefinitions { TaxDefinitionName = "GST", TaxAmountOrPercent = 15 };
            pos.Cache.ItemSaleTaxDefinations.Add(vat);
            pos.Cache.ItemSaleTaxDefinations.Add(gst);
            bool slabs = CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices;
            CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices = true;
            try
            {
                var order = new VMRestuOrder { RestuOrderIdPK = "RO1", AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK };
                var line = new VMRestuOrderItemSold { Item = tea, ItemIdFK = tea.ItemIdPK, SerialNumber = 1, QuantitySold = 1, PricePerUnit = 115, PriceTaxAmount = 15, ItemTotalTax = 15, ItemTotal = 115 };
                line.AppliedTaxRuleList.Add(new VMTaxDefinitionSold(gst));
                order.SoldItems.Add(line);
                string shown = Preview(() => CReportManagerEx.PrintRestuOrderReceipt(order));
                Assert.Matches(@"GST\s+100(\.0+)?\s+15(\.0+)?\s+115", shown);
            }
            finally
            {
                CRuntimeSettings.ShowTaxSlabsSummaryOnRestuInvoices = slabs;
                pos.Cache.ItemSaleTaxDefinations.Clear();
            }
        }

        [Fact]
        public void PropertyAndRestaurantInvoicesPrintTheConfiguredQRCodeValue()
        {
            InventoryJobTests.SignedInApplication();
            // Customised layouts, made from the shipped ones, that show the QR value as text.
            Action<string> layout = name => System.IO.File.WriteAllText("Reports/" + name + ".customized.frx", System.IO.File.ReadAllText("Reports/" + name + ".frx")
                .Replace("<TextObject Name=\"valGreetings\"", "<TextObject Name=\"valQRCode\" Text=\"[valQRCode]\"/><TextObject Name=\"valGreetings\""));
            layout("PropertyOrderReceipt");
            layout("SaleOrderReceipt");
            CRuntimeSettings.ShowQRCodeOnPropertyInvoice = CRuntimeSettings.ShowQRCodeOnRestuInvoice = true;
            CRuntimeSettings.PropertyInvoiceQRCodeValue = CRuntimeSettings.RestuInvoiceQRCodeValue = "https://pay.example/qr";
            try
            {
                string shown = Preview(() => CReportManagerEx.PrintPropertyBill(new VMPropertyReservations { PropertyReservationIdPK = "PR1", InvoiceNumber = "INV-7", AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK }, false));
                Assert.Contains("https://pay.example/qr", shown);
                shown = Preview(() => CReportManagerEx.PrintRestuOrderReceipt(new VMRestuOrder { RestuOrderIdPK = "RO1", InvoiceNumber = "INV-8", AccountIdFK = POSConstants.ACCOUNT_Walk_In_Customer.AccountIdPK }));
                Assert.Contains("https://pay.example/qr", shown);
            }
            finally
            {
                CRuntimeSettings.ShowQRCodeOnPropertyInvoice = CRuntimeSettings.ShowQRCodeOnRestuInvoice = false;
                CRuntimeSettings.PropertyInvoiceQRCodeValue = CRuntimeSettings.RestuInvoiceQRCodeValue = "";
                System.IO.File.Delete("Reports/PropertyOrderReceipt.customized.frx");
                System.IO.File.Delete("Reports/SaleOrderReceipt.customized.frx");
            }
        }

        [Fact]
        public void TheSupplierDetailedStatementTotalsAPaymentWithoutDetailLines()
        {
            // Reports > Suppliers > Detailed statement for a supplier whose only entry is a payment.
            var master = new DataTable();
            master.Columns.Add("LedgerIdPK");
            master.Columns.Add("Debit", typeof(decimal));
            master.Columns.Add("Credit", typeof(decimal));
            master.Rows.Add("L1", 0m, 500m);
            var detail = new DataTable();
            detail.Columns.Add("LedgerIdFK");
            string shown = Preview(() => CReportManagerEx.SupplierDetailedStatement(DateTime.Today, DateTime.Today, "Acme", master, detail, null));
            Assert.Matches(@"valTotalCredits: 500(\.0+)?\r?\n", shown);
            Assert.Matches(@"valBalance: 500(\.0+)?\r?\n", shown);
        }

        [Fact]
        public void TheTaxReportsWithNoRowsAndNoDatesRunFromNewYearToToday()
        {
            // The tax lists' Print with no date range chosen and nothing listed.
            string from = "valFromDate: " + ElteRio.Common.CFormatHelper.FormDateTime(new DateTime(DateTime.Today.Year, 1, 1), ElteRio.Common.CLocale.DateFormat);
            Assert.Contains(from, Preview(() => CReportManagerEx.PrintSalesTaxOnPurchasesReport(null, null, new DataTable(), null)));
            Assert.Contains(from, Preview(() => CReportManagerEx.PrintSalesTaxCollecttedReport("Tax", null, null, new DataTable(), null)));
        }

        [Fact]
        public void TheItemsStockReportShowsTheTaxAddedToThePrice()
        {
            ILinkedPOS pos = InventoryJobTests.SignedInApplication();
            SalesJobTests.StockedItem(pos, "Tea", 90, 5);
            pos.Cache.ItemDiscountDefinations.Clear(); // the shared cache may still hold another test's discounts
            pos.Cache.ItemSaleTaxDefinations.Add(new VMTaxDefinitions { TaxTypeIdFK = (int)enTaxType.PERCENT, AppliesToIdFK = (int)enAppliesTo.ALL, TaxAmountOrPercent = 10, EndedAt = DateTime.MaxValue }); // 10% on every item
            try
            {
                DataTable stock = null;
                Assert.Equal(enReturnCode.Success, pos.GetItemsStockReportData(pos.CurrentUser.Offices, null, ref stock));
                DataRow tea = stock.Select("ItemName = 'Tea'")[0];
                Assert.Equal(9m, Convert.ToDecimal(tea["Tax"]));
                Assert.Equal(99m, Convert.ToDecimal(tea["NetSellingPricePerUnit"]));
            }
            finally
            {
                pos.Cache.ItemSaleTaxDefinations.Clear();
            }
        }
    }
}

/*
 * Builds and prints, or previews, a set of sales, account, activity and staff payment reports from
 * caller-supplied data using FastReport templates in the Reports folder. Each method first returns
 * at once when the report output setting is "None". Otherwise it renames the given DataTable to
 * the data source name its template expects, wraps it in a new DataSet, loads the template,
 * registers the data and enables every dictionary data source. It then sets localized labels and
 * values as report parameters. All methods but the payment slip finish through the shared
 * SetReportHeaderOptions and PrintOrPreviewReport helpers, while the payment slip sets its own
 * business header and prints or previews the report directly.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using FastReport;
using FastReport.Utils;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        #region == Custom Sales Reports ==

        #region == PrintSalesTaxCollecttedReport ==
        /// <summary>
        /// Prints the sales tax report. Missing dates are filled in before they are shown, so the
        /// header always has a date range even when no data or no dates are passed.
        /// </summary>
        public static void PrintSalesTaxCollecttedReport(string reportTitle, DateTime? fromDate, DateTime? toDate, DataTable dtTaxesData, IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also skips the report, and no
            // template is loaded.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            if (dtTaxesData == null)
            {
                // With no table, an empty one is used, so the report still renders its headings
                // with no rows.
                dtTaxesData = new DataTable("SaleTaxOnSalesList");
                if (!fromDate.HasValue)
                {
                    // A missing start date becomes midnight on the first day of the current year.
                    fromDate = new DateTime(DateTime.Today.Year, 1, 1, 0, 0, 0, 0);
                }

                if (!toDate.HasValue)
                {
                    // A missing end date becomes the last millisecond of today, so the range takes
                    // in all of today.
                    toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59, 999);
                }
            }
            else
            {
                // With data given, a missing date is taken from the earliest or latest
                // CreatedDate. Any failure, such as the column being absent, is swallowed and the
                // date falls back to the same defaults used when no data is given.
                try
                {
                    if (!fromDate.HasValue)
                    {
                        // On an empty table, MIN returns DBNull, and the "as DateTime?" cast turns
                        // that into null, so the defaults below apply. A non-date CreatedDate
                        // column gives null in the same way.
                        fromDate = (dtTaxesData.Compute("MIN(CreatedDate)", null) as DateTime?);
                    }
                }
                catch
                {
                }
                try
                {
                    if (!toDate.HasValue)
                    {
                        toDate = (dtTaxesData.Compute("MAX(CreatedDate)", null) as DateTime?);
                    }
                }
                catch
                {
                }
                // Covers a null MIN or MAX result as well as a swallowed exception. The defaults
                // match the no-data branch, so both paths give the same range when nothing can be
                // computed.
                if (!fromDate.HasValue)
                {
                    fromDate = new DateTime(DateTime.Today.Year, 1, 1, 0, 0, 0, 0);
                }

                if (!toDate.HasValue)
                {
                    toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59, 999);
                }
            }
            // The name must match the data source that SaleTaxOnSalesReport.frx binds to. Because
            // the table is the caller's own object, the caller's table is renamed as well.
            dtTaxesData.TableName = "SaleTaxOnSalesList";
            DataSet ds = new DataSet();
            // A DataTable can belong to only one DataSet, so Add throws if the caller's table is
            // already held by another DataSet.
            ds.Tables.Add(dtTaxesData);
            // This commits any pending row changes in the caller's table, because the rows are the
            // caller's own rather than copies.
            ds.AcceptChanges();

            using (Report rpt = new Report())
            {
                rpt.Load(".\\Reports\\SaleTaxOnSalesReport.frx");
                rpt.RegisterData(ds);
                // Runs after RegisterData so that the newly registered source is in the
                // dictionary. Each source is switched on so the template's bands can read it
                // whatever enabled state the template stored.
                foreach (FastReport.Data.DataSourceBase item in rpt.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rpt);
                // The heading is the caller's title as given. Unlike the other reports here, it is
                // not looked up through CLocale.
                rpt.SetParameterValue("lblHeading", reportTitle);
                rpt.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // fromDate and toDate always hold a value here, either given, computed or
                // defaulted above.
                rpt.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Value, CLocale.DateFormat));
                rpt.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rpt.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Value, CLocale.DateFormat));

                rpt.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rpt.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rpt.SetParameterValue("hdrReference", CLocale.GetTextByName("hdrReference", "Reference"));
                rpt.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));

                rpt.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
                rpt.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));

                // The same title is passed on to PrintOrPreviewReport along with the owner window.
                PrintOrPreviewReport(rpt, reportTitle, _Owner);
            }
        }
        #endregion


        /// <summary>
        /// Print the Account Statement.
        /// </summary>
        /// <param name="fromDate"></param>
        /// <param name="toDate"></param>
        /// <param name="accountName"></param>
        /// <param name="dtAccountStatement"></param>
        /// <param name="_Owner"></param>
        public static void PrintAccountStatement(DateTime fromDate, DateTime toDate, string accountName, DataTable dtAccountStatement, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // The table is used with no null check, so a null argument throws here, unlike the tax
            // and activity reports, which substitute an empty table.
            dtAccountStatement.TableName = "AccountEntriesList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtAccountStatement);
            ds.AcceptChanges();

            using (Report rpt = new Report())
            {
                rpt.Load(".\\Reports\\AccountStatement.frx");
                rpt.RegisterData(ds);
                foreach (FastReport.Data.DataSourceBase item in rpt.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rpt);
                string reportTitle = CLocale.GetTextByName("ACCOUNT_STATEMENT", "Account Statement");
                rpt.SetParameterValue("lblHeading", reportTitle);
                rpt.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // The dates go through DateTime.ToString() with no format, so they follow the
                // current culture's general pattern and include a midnight time. The other reports
                // here use CLocale.DateFormat.
                rpt.SetParameterValue("valFromDate", fromDate.Date.ToString());
                rpt.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rpt.SetParameterValue("valToDate", toDate.Date.ToString());

                rpt.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rpt.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));

                rpt.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
                rpt.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));
                rpt.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("hdrPaymentMode", "Payment Mode"));

                PrintOrPreviewReport(rpt, reportTitle, _Owner);
            }
        }

        /// <summary>
        /// Prints the activity log for a date range. Only the dates and localized column headings
        /// are set here, and the rows come straight from the given table.
        /// </summary>
        public static void PrintOrPreviewActivityReport(DateTime fromDate, DateTime toDate, DataTable dtActivityReportData, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            if (dtActivityReportData == null)
            {
                // A null table becomes an empty "ActivityList" table, so the report still prints
                // its heading and date range.
                dtActivityReportData = new DataTable("ActivityList");
            }

            dtActivityReportData.TableName = "ActivityList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtActivityReportData);
            ds.AcceptChanges();

            using (Report rpt = new Report())
            {
                rpt.Load(".\\Reports\\ActivityReport.frx");
                rpt.RegisterData(ds);
                foreach (FastReport.Data.DataSourceBase item in rpt.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rpt);
                string reportTitle = CLocale.GetTextByName("ACTIVITY_REPORT", "Activity Report");
                rpt.SetParameterValue("lblHeading", reportTitle);
                rpt.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // The .Date step drops the time of day before formatting, so only the day part of
                // each bound is shown.
                rpt.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rpt.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rpt.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                rpt.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rpt.SetParameterValue("hdrActionDate", CLocale.GetTextByName("hdrActionDate", "Action Date"));
                rpt.SetParameterValue("hdrActionByUser", CLocale.GetTextByName("hdrActionByUser", "Action By User"));
                rpt.SetParameterValue("hdrAction", CLocale.GetTextByName("hdrAction", "Action"));
                rpt.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
                PrintOrPreviewReport(rpt, reportTitle, _Owner);
            }
        }


        /// <summary>
        /// Builds and prints a staff payment slip. Earnings and deductions are laid side by side in
        /// one table, and the business name, address, phone and logo are taken from the license
        /// information rather than from SetReportHeaderOptions.
        /// </summary>
        public static void PrintUserPaymentDisbursementReceipt(VMUserPaymentDisbursements _UserPaymentDisbursement, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            // Each row can carry one earning, in PaymentTypeName and PaymentAmount, and one
            // deduction, in DeductionTypeName and DeductionAmount, so the template can print two
            // columns next to each other.
            var dtOrderedItems = new DataTable("PaymentDetailsList");

            dtOrderedItems.Columns.Add("UserPaymentDefinitionIdFK", typeof(int));
            dtOrderedItems.Columns.Add("PaymentTypeName", typeof(string));
            dtOrderedItems.Columns.Add("PaymentAmount", typeof(decimal));
            dtOrderedItems.Columns.Add("DeductionTypeName", typeof(string));
            dtOrderedItems.Columns.Add("DeductionAmount", typeof(decimal));
            dtOrderedItems.AcceptChanges();

            decimal totalEarnings = 0;
            decimal totalDeductions = 0;

            decimal totalPayment = 0;
            decimal totalDisbursedAmount = 0;

            DataRow dataRow = null;
            VMUserPaymentDisbursementDetails item = null;

            // Sorting by the definition id fixes the order of both passes. The ToList snapshot
            // makes each pass walk the same sequence, and a null DisbursementDetails throws here.
            var disbursementDetails = _UserPaymentDisbursement.DisbursementDetails.OrderBy(pd => pd.UserPaymentDefinitionIdFK).ToList();

            for (int i = 0; i < disbursementDetails.Count; i++)
            {
                item = disbursementDetails[i];

                // Ids of 100 or more are treated as deductions and everything below as earnings.
                // This split decides which column of the slip an entry lands in.
                if (item.UserPaymentDefinitionIdFK >= 100)
                {
                    totalDeductions += item.DuePaymentAmount;
                    totalDisbursedAmount += item.DisbursedAmount;
                }
                else
                {
                    totalEarnings += item.DuePaymentAmount;
                    totalPayment += item.DisbursedAmount;

                    // Each earning gets its own row with its disbursed amount. The deduction
                    // columns stay DBNull until the second pass fills them.
                    dataRow = dtOrderedItems.NewRow();

                    dataRow["PaymentTypeName"] = item.PaymentTypeName;
                    dataRow["PaymentAmount"] = item.DisbursedAmount;

                    dtOrderedItems.Rows.Add(dataRow);
                }
            }
            dtOrderedItems.AcceptChanges();

            // Counts the deductions placed so far and serves as the index of the row the next
            // deduction goes into.
            int dtRowIndex = 0;

            for (int i = 0; i < disbursementDetails.Count; i++)
            {
                item = disbursementDetails[i];
                if (item.UserPaymentDefinitionIdFK >= 100)
                {
                    // Deductions fill existing earning rows first and then append rows of their
                    // own. For example, 3 earnings and 5 deductions give 5 rows: rows 0 to 2 hold
                    // both, and rows 3 and 4 hold only a deduction with empty earning columns.
                    if (dtRowIndex < dtOrderedItems.Rows.Count)
                    {
                        dtOrderedItems.Rows[dtRowIndex]["DeductionTypeName"] = item.PaymentTypeName;
                        dtOrderedItems.Rows[dtRowIndex]["DeductionAmount"] = item.DisbursedAmount;
                    }
                    else
                    {
                        dataRow = dtOrderedItems.NewRow();

                        dataRow["DeductionTypeName"] = item.PaymentTypeName;
                        dataRow["DeductionAmount"] = item.DisbursedAmount;

                        dtOrderedItems.Rows.Add(dataRow);
                    }
                    dtRowIndex++;
                }
            }
            dtOrderedItems.AcceptChanges();

            dtOrderedItems.TableName = "PaymentDetailsList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtOrderedItems);
            ds.AcceptChanges();

            using (Report rpt = new Report())
            {
                // The format parameters are set right after loading so that the template's
                // expressions can format dates and numbers with the locale's patterns and decimal
                // digits.
                rpt.Load(".\\Reports\\UserPaymentDisbursementReceipt.frx");
                rpt.SetParameterValue("DateFormat", CLocale.DateFormat);
                rpt.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                rpt.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                rpt.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
                rpt.RegisterData(ds);
                foreach (FastReport.Data.DataSourceBase dataSource in rpt.Dictionary.DataSources)
                {
                    dataSource.Enabled = true;
                }

                // The logo is looked up by the object name "Logo". If the template has no such
                // picture object, the logo step is skipped.
                PictureObject logoPicObj = (rpt as Base).FindObject("Logo") as PictureObject;
                if (logoPicObj != null)
                {
                    // An invalid license always shows the built-in logo. A valid license with logo
                    // bytes shows those bytes, with the built-in image passed as the fallback. A
                    // valid license with no logo leaves the template's own picture.
                    if (!CLicenseInfo.INSTANCE.IsValid)
                    {
                        logoPicObj.Image = Properties.Resources.logo_118x114;
                    }
                    else if (CLicenseInfo.INSTANCE.Logo != null && CLicenseInfo.INSTANCE.Logo.Length > 0)
                    {
                        logoPicObj.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
                    }
                }

                // These business header values come from the license singleton and the
                // BusinessAddress member, rather than from SetReportHeaderOptions as in the other
                // reports.
                rpt.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                rpt.SetParameterValue("lblBusinessAddress", BusinessAddress);
                rpt.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);

                rpt.SetParameterValue("lblHeading", CLocale.GetTextByName("PAYMENT_SLIP", "Payment Slip"));
                rpt.SetParameterValue("lblStaffNumber", CLocale.GetTextByName("STAFF_NUMBER", "Staff Number"));
                rpt.SetParameterValue("valStaffNumber", _UserPaymentDisbursement.StaffNumber);
                rpt.SetParameterValue("lblStaffName", CLocale.GetTextByName("STAFF_NAME", "Staff Name"));
                rpt.SetParameterValue("valStaffName", _UserPaymentDisbursement.StaffName);

                rpt.SetParameterValue("lblPaymentTitle", CLocale.GetTextByName("PAYMENT_TITLE", "Payment Title"));
                rpt.SetParameterValue("valPaymentTitle", _UserPaymentDisbursement.DisbursementTitle);
                rpt.SetParameterValue("lblPaymentPeriod", CLocale.GetTextByName("PAYMENT_PERIOD", "Payment Period"));
                rpt.SetParameterValue("valPaymentPeriod", _UserPaymentDisbursement.PaymentDuePeriod);

                rpt.SetParameterValue("hdrEarnings", CLocale.GetTextByName("EARNINGS", "Earnings"));
                rpt.SetParameterValue("hdrDeductions", CLocale.GetTextByName("DEDUCTIONS", "Deductions"));

                rpt.SetParameterValue("lblTotalEarnings", CLocale.GetTextByName("TOTAL_EARNINGS", "Total Earnings"));
                // The printed totals come from the model's PaidAmount, DeductedAmount and
                // DisbursedAmount, not from sums of the rows, so they show whatever the model
                // holds.
                rpt.SetParameterValue("valTotalEarnings", CFormatHelper.FormatNumber(_UserPaymentDisbursement.PaidAmount, CLocale.DigitsAfterDecimalInAmount));
                rpt.SetParameterValue("lblTotalDeductions", CLocale.GetTextByName("TOTAL_DEDUCTIONS", "Total Deductions"));
                rpt.SetParameterValue("valTotalDeductions", CFormatHelper.FormatNumber(_UserPaymentDisbursement.DeductedAmount, CLocale.DigitsAfterDecimalInAmount));
                rpt.SetParameterValue("lblNetSalary", CLocale.GetTextByName("NET_SALARY", "Net Salary"));
                rpt.SetParameterValue("valNetSalary", CFormatHelper.FormatNumber(_UserPaymentDisbursement.DisbursedAmount, CLocale.DigitsAfterDecimalInAmount));

                rpt.SetParameterValue("lblPrintedOn", CLocale.GetTextByName("PRINTED_ON", "Printed On"));
                // The print time is passed as a DateTime value rather than text, so the template
                // formats it.
                rpt.SetParameterValue("valPrintedOn", DateTime.Now);

                // Only "Print", in any case, sends the slip straight to the printer. Any other
                // setting except "None" opens a preview. Both calls use the invoice paper-roll
                // flag and the restaurant invoice copy count rather than report-specific settings.
                if (string.Compare(CAppConfig.ReportsPrintOrPreview, "Print", true) == 0)
                {
                    rpt.PrintEx(CAppConfig.ReportsPrinterName, CAppConfig.ReportsPrintingPaperSize, _UserPaymentDisbursement.DisbursementTitle, CAppConfig.InvoiceUsePaperRoll, CAppConfig.RestaurantInvoicePrintNoOfCopies);
                }
                else
                {
                    rpt.PreviewEx(CAppConfig.ReportsPrinterName, CAppConfig.ReportsPrintingPaperSize, _UserPaymentDisbursement.DisbursementTitle, CAppConfig.InvoiceUsePaperRoll, CAppConfig.RestaurantInvoicePrintNoOfCopies);
                }
            }
        }


        /// <summary>
        /// Prints sales per day for a date range, optionally for one branch. The owner window comes
        /// before branchName in this signature, the reverse of the item-wise reports, which matters
        /// for positional callers.
        /// </summary>
        public static void BranchSalesDayWiseListReport(DateTime fromDate, DateTime toDate, DataTable dtSaleOrderList, IWin32Window _Owner = null, string branchName = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            // The table is used with no null check, so a null argument throws here. Renaming it
            // also renames the caller's table.
            dtSaleOrderList.TableName = "BranchSalesDayWiseList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtSaleOrderList);
            ds.AcceptChanges();

            using (Report rpt = new Report())
            {
                rpt.Load(".\\Reports\\BranchSaleDayWise.frx");
                rpt.RegisterData(ds);
                foreach (FastReport.Data.DataSourceBase item in rpt.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rpt);
                string reportTitle = CLocale.GetTextByName("SALES_DAY_WISE", "Sales Day Wise");
                // A branch name that is not blank is prefixed to the title. For example, "North"
                // gives "North - Sales Day Wise" with the default text, while null, empty or
                // whitespace keeps the plain title.
                if (!string.IsNullOrWhiteSpace(branchName))
                    reportTitle = branchName + " - " + CLocale.GetTextByName("SALES_DAY_WISE", "Sales Day Wise");
                rpt.SetParameterValue("lblHeading", reportTitle);
                rpt.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rpt.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rpt.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rpt.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                rpt.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rpt.SetParameterValue("hdrQuantitySold", CLocale.GetTextByName("hdrQuantitySold", "Qty. Sold"));
                rpt.SetParameterValue("hdrRetailValue", CLocale.GetTextByName("hdrRetailValue", "Retail Value"));
                rpt.SetParameterValue("hdrNetDiscount", CLocale.GetTextByName("hdrNetDiscount", "Net Discount"));
                rpt.SetParameterValue("hdrNetRetailValue", CLocale.GetTextByName("hdrNetRetailValue", "Net Retail Value"));
                PrintOrPreviewReport(rpt, reportTitle, _Owner);
            }
        }

        /// <summary>
        /// Prints the day-wise sales list from its own template, with the same parameters and
        /// branch title rule as BranchSalesDayWiseListReport.
        /// </summary>
        public static void BranchRestuSalesDayWiseListReport(DateTime fromDate, DateTime toDate, DataTable dtSaleOrderList, IWin32Window _Owner = null, string branchName = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            // Uses the same data source name as the plain day-wise report, so
            // BranchRestuSalesDayWiseList.frx must bind to "BranchSalesDayWiseList".
            dtSaleOrderList.TableName = "BranchSalesDayWiseList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtSaleOrderList);
            ds.AcceptChanges();

            using (Report rpt = new Report())
            {
                rpt.Load(".\\Reports\\BranchRestuSalesDayWiseList.frx");
                rpt.RegisterData(ds);
                foreach (FastReport.Data.DataSourceBase item in rpt.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rpt);
                string reportTitle = CLocale.GetTextByName("SALES_DAY_WISE", "Sales Day Wise");
                if (!string.IsNullOrWhiteSpace(branchName))
                    reportTitle = branchName + " - " + CLocale.GetTextByName("SALES_DAY_WISE", "Sales Day Wise");
                rpt.SetParameterValue("lblHeading", reportTitle);
                rpt.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rpt.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rpt.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rpt.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                rpt.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rpt.SetParameterValue("hdrQuantitySold", CLocale.GetTextByName("hdrQuantitySold", "Qty. Sold"));
                rpt.SetParameterValue("hdrRetailValue", CLocale.GetTextByName("hdrRetailValue", "Retail Value"));
                rpt.SetParameterValue("hdrNetDiscount", CLocale.GetTextByName("hdrNetDiscount", "Net Discount"));
                rpt.SetParameterValue("hdrNetRetailValue", CLocale.GetTextByName("hdrNetRetailValue", "Net Retail Value"));
                PrintOrPreviewReport(rpt, reportTitle, _Owner);
            }
        }
        /// <summary>
        /// Prints per-item sales lines for a date range. Here branchName comes before the owner
        /// window, so callers passing both positionally must use this order.
        /// </summary>
        public static void BranchSalesItemWiseReport(DateTime fromDate, DateTime toDate, DataTable dtSaleOrderList, string branchName = null, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            dtSaleOrderList.TableName = "BranchSalesItemWiseList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtSaleOrderList);
            ds.AcceptChanges();

            using (Report rpt = new Report())
            {
                rpt.Load(".\\Reports\\BranchSaleItemWise.frx");
                rpt.RegisterData(ds);
                foreach (FastReport.Data.DataSourceBase item in rpt.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rpt);
                string reportTitle = CLocale.GetTextByName("SALE_ITEM_WISE", "Sales Item Wise");
                if (!string.IsNullOrWhiteSpace(branchName))
                    reportTitle = branchName + " - " + CLocale.GetTextByName("SALE_ITEM_WISE", "Sales Item Wise");
                rpt.SetParameterValue("lblHeading", reportTitle);
                rpt.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rpt.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rpt.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rpt.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                rpt.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                // The invoice number column defaults to the text "SO Number" when no localized
                // text is found.
                rpt.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
                rpt.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rpt.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rpt.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));
                rpt.SetParameterValue("hdrSize", CLocale.GetTextByName("COL_SIZE", "Size"));
                rpt.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                rpt.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                rpt.SetParameterValue("hdrSales", CLocale.GetTextByName("SALES", "Sales"));
                rpt.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                rpt.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
                rpt.SetParameterValue("hdrNetSales", CLocale.GetTextByName("hdrNetSales", "Net Sales"));
                rpt.SetParameterValue("hdrPayment", CLocale.GetTextByName("PAYMENT", "Payment"));

                PrintOrPreviewReport(rpt, reportTitle, _Owner);
            }
        }

        /// <summary>
        /// Loads the same template and data source name as BranchSalesItemWiseReport and sets the
        /// same parameters, so both methods produce the same layout from the given table.
        /// </summary>
        public static void BranchRestuSalesItemWiseReport(DateTime fromDate, DateTime toDate, DataTable dtSaleOrderList, string branchName = null, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            dtSaleOrderList.TableName = "BranchSalesItemWiseList";
            DataSet ds = new DataSet();
            ds.Tables.Add(dtSaleOrderList);
            ds.AcceptChanges();

            using (Report rpt = new Report())
            {
                rpt.Load(".\\Reports\\BranchSaleItemWise.frx");
                rpt.RegisterData(ds);
                foreach (FastReport.Data.DataSourceBase item in rpt.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }

                SetReportHeaderOptions(rpt);
                string reportTitle = CLocale.GetTextByName("SALE_ITEM_WISE", "Sales Item Wise");
                if (!string.IsNullOrWhiteSpace(branchName))
                    reportTitle = branchName + " - " + CLocale.GetTextByName("SALE_ITEM_WISE", "Sales Item Wise");
                rpt.SetParameterValue("lblHeading", reportTitle);
                rpt.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rpt.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                rpt.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rpt.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                rpt.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rpt.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
                rpt.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rpt.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rpt.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));
                rpt.SetParameterValue("hdrSize", CLocale.GetTextByName("COL_SIZE", "Size"));
                rpt.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                rpt.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                rpt.SetParameterValue("hdrSales", CLocale.GetTextByName("SALES", "Sales"));
                rpt.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                rpt.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
                rpt.SetParameterValue("hdrNetSales", CLocale.GetTextByName("hdrNetSales", "Net Sales"));
                rpt.SetParameterValue("hdrPayment", CLocale.GetTextByName("PAYMENT", "Payment"));

                PrintOrPreviewReport(rpt, reportTitle, _Owner);
            }
        }
        #endregion
    }
}

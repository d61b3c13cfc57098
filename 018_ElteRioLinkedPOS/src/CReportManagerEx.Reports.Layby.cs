/*
 * Builds FastReport reports for layby sale orders and sends each one to PrintOrPreviewReport: a
 * layby list, an overdue layby list, and a layby items stock report. The two list methods take a
 * report type. A value of 0 rolls the caller's rows up into one row of sales and returns totals
 * per calendar day and prints them with the shared summary template; any other value hands the
 * caller's table straight to a list template. Every path follows the same order: wrap the table in
 * a new DataSet, load an .frx, register the data, enable the data sources, call
 * SetReportHeaderOptions, set localized heading and column parameters from CLocale, then print or
 * preview. All three methods return at once when CAppConfig.ReportsPrintOrPreview equals "None" in
 * any letter case.
 */
using System;
using System.Data;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.Image;
using System.Windows.Forms;
using ElteRio.Common;
using System.Collections.Generic;
using FastReport.Data;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Prints the layby list for a date range. fromDate and toDate are used only to fill the
        /// From/To header parameters, so the rows in dtSaleOrdersOnLaybyList must already be
        /// limited to that range by the caller. _ReportType 0 gives the per-day summary and any
        /// other value, including the default 1, gives the plain list. A non-blank branchName is
        /// put in front of the title.
        /// </summary>
        public static void SaleOrdersOnLaybyListReport(DateTime fromDate, DateTime toDate, DataTable dtSaleOrdersOnLaybyList, IWin32Window _Owner = null, int _ReportType = 1, string branchName = null)
        {
            // The comparison ignores case, so "none" or "NONE" also skips the report entirely; in
            // that case the caller's table is neither renamed nor added to a DataSet.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            // Summary mode. It reads CreatedDate, OrderType, GrandSubTotal, GrandDiscountAmount,
            // GrandTotal, QuantitySold and QuantityReturned from every row, so the caller's table
            // must carry all of those columns.
            if (_ReportType == 0)
            {
                // Holds one BranchSalesSummary per calendar day, keyed by a yyyyMMdd-style string.
                // Each row replaces the day's entry with a new object that carries the previous
                // sums forward, rather than changing the old object.
                var dict = new Dictionary<string, BranchSalesSummary>(StringComparer.OrdinalIgnoreCase);
                // With a null table the null-conditional gives null, the comparison is false and
                // the loop is skipped, so an empty summary report with only its headers is still
                // printed.
                if (dtSaleOrdersOnLaybyList?.Rows.Count > 0)
                {
                    var rows = dtSaleOrdersOnLaybyList.Rows;
                    int rowCount = rows.Count;
                    string key = string.Empty; int orderType = 1;
                    decimal grossSales = 0, salesDiscounts = 0, netSales = 0, QuantitySold = 0, QuantityReturned = 0;

                    for (int i = 0; i < rowCount; i++)
                    {
                        // A direct cast: every row needs a real DateTime here, because DBNull
                        // makes it throw InvalidCastException.
                        var createdDate = (DateTime)rows[i]["CreatedDate"];
                        // OrderType -1 marks a return row; any other value is added as a sale.
                        orderType = CTypeHelper.ToInt32(rows[i]["OrderType"], 1).Value;
                        // The same three columns feed either the sales sums or the returns sums;
                        // the orderType test below decides which.
                        grossSales = CTypeHelper.ToDecimal(rows[i]["GrandSubTotal"], 0).Value;
                        salesDiscounts = CTypeHelper.ToDecimal(rows[i]["GrandDiscountAmount"], 0).Value;
                        netSales = CTypeHelper.ToDecimal(rows[i]["GrandTotal"], 0).Value;

                        QuantitySold = CTypeHelper.ToDecimal(rows[i]["QuantitySold"], 0).Value;
                        QuantityReturned = CTypeHelper.ToDecimal(rows[i]["QuantityReturned"], 0).Value;

                        // The key is the year, the two-digit month and the two-digit day, so month
                        // 3 and day 5 of year Y give "Y0305". All times within one day therefore
                        // share a key.
                        key = $"{createdDate.Year}{createdDate.Month:00}{createdDate.Day:00}";
                        // The first row of a day seeds a zero-total entry dated at midnight of
                        // that day.
                        if (!dict.ContainsKey(key))
                        {
                            dict[key] = new BranchSalesSummary() { SummaryDate = new DateTime(createdDate.Year, createdDate.Month, createdDate.Day) };
                        }
                        var branchSummary = dict[key];

                        // A return row adds its gross, discount and net amounts and its
                        // QuantityReturned to the returns sums. Its QuantitySold is ignored, and
                        // the sales sums are copied unchanged.
                        if (orderType == -1)
                        {
                            // SummaryDate is set to this row's full createdDate, time included, so
                            // after the loop it holds the time of the last row for that day in
                            // table order. Difference and NetQuantity stay 0 here and are worked
                            // out when the output rows are built.
                            dict[key] = new BranchSalesSummary()
                            {
                                SummaryDate = createdDate,
                                GrossSales = branchSummary.GrossSales,
                                SalesDiscounts = branchSummary.SalesDiscounts,
                                NetSales = branchSummary.NetSales,
                                GrossSaleReturns = branchSummary.GrossSaleReturns + grossSales,
                                SaleReturnsDiscounts = branchSummary.SaleReturnsDiscounts + salesDiscounts,
                                NetSaleReturns = branchSummary.NetSaleReturns + netSales,
                                Difference = 0,
                                QuantitySold = branchSummary.QuantitySold,
                                QuantityReturned = branchSummary.QuantityReturned + QuantityReturned,
                                NetQuantity = 0
                            };
                        }
                        else
                        {
                            // A sale row adds to the sales sums and QuantitySold and ignores its
                            // own QuantityReturned. For example, two sale rows on one day with
                            // GrandTotal 100 and 50 leave NetSales at 150.
                            dict[key] = new BranchSalesSummary()
                            {
                                SummaryDate = createdDate,
                                GrossSales = branchSummary.GrossSales + grossSales,
                                SalesDiscounts = branchSummary.SalesDiscounts + salesDiscounts,
                                NetSales = branchSummary.NetSales + netSales,
                                GrossSaleReturns = branchSummary.GrossSaleReturns,
                                SaleReturnsDiscounts = branchSummary.SaleReturnsDiscounts,
                                NetSaleReturns = branchSummary.NetSaleReturns,
                                Difference = 0,
                                QuantitySold = branchSummary.QuantitySold + QuantitySold,
                                QuantityReturned = branchSummary.QuantityReturned,
                                NetQuantity = 0
                            };
                        }
                    }
                }

                // These columns are what the summary template reads. CreatedDate is typed DateTime
                // so the sort below is by date, not by text. SaleOrReturnDate is an untyped string
                // column that holds the formatted date.
                var dtBranchSalesAndReturnsSummaryList = new DataTable("BranchSalesAndReturnsSummaryList");
                dtBranchSalesAndReturnsSummaryList.Columns.Add("CreatedDate", typeof(DateTime));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("SaleOrReturnDate");
                dtBranchSalesAndReturnsSummaryList.Columns.Add("GrossSales", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("Discount", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("NetSales", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("GrossSaleReturns", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("DiscountReturns", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("NetSaleReturns", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("Difference", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("QuantitySold", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("QuantityReturned", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("NetQuantity", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.AcceptChanges();

                // Writes one output row per day key.
                foreach (var objKey in dict.Keys)
                {

                    var branchSummary = dict[(string)objKey];
                    var row = dtBranchSalesAndReturnsSummaryList.NewRow();
                    // .Date drops the time that SummaryDate picked up in the loop. The displayed
                    // SaleOrReturnDate is formatted from SummaryDate itself with
                    // CLocale.DateFormat.
                    row["CreatedDate"] = branchSummary.SummaryDate.Date;
                    row["SaleOrReturnDate"] = CFormatHelper.FormDateTime(branchSummary.SummaryDate, CLocale.DateFormat);
                    row["GrossSales"] = branchSummary.GrossSales;
                    row["Discount"] = branchSummary.SalesDiscounts;
                    row["NetSales"] = branchSummary.NetSales;
                    row["GrossSaleReturns"] = branchSummary.GrossSaleReturns;
                    row["DiscountReturns"] = branchSummary.SaleReturnsDiscounts;
                    row["NetSaleReturns"] = branchSummary.NetSaleReturns;

                    // Derived here, not in the loop. Continuing the example with 40 of net returns
                    // on that day: 150 - 40 gives 110. With 5 sold and 2 returned, NetQuantity is
                    // 3.
                    row["Difference"] = branchSummary.NetSales - branchSummary.NetSaleReturns;
                    row["QuantitySold"] = branchSummary.QuantitySold;
                    row["QuantityReturned"] = branchSummary.QuantityReturned;
                    row["NetQuantity"] = branchSummary.QuantitySold - branchSummary.QuantityReturned;

                    dtBranchSalesAndReturnsSummaryList.Rows.Add(row);
                }
                dtBranchSalesAndReturnsSummaryList.AcceptChanges();

                // Dictionary enumeration follows no defined order, so the rows are sorted
                // ascending by CreatedDate. ToTable copies them into a new table in view order.
                var sortBranchSummaryList = new DataView(dtBranchSalesAndReturnsSummaryList);
                sortBranchSummaryList.Sort = "CreatedDate";
                dtBranchSalesAndReturnsSummaryList = sortBranchSummaryList.ToTable();
                // The name is set again on the sorted copy so the table in the DataSet carries the
                // name the template's data source uses.
                dtBranchSalesAndReturnsSummaryList.TableName = "BranchSalesAndReturnsSummaryList";

                DataSet dstBranchSalesAndReturnsSummaryList = new DataSet();
                dstBranchSalesAndReturnsSummaryList.Tables.Add(dtBranchSalesAndReturnsSummaryList);
                dstBranchSalesAndReturnsSummaryList.AcceptChanges();

                using (Report rptBranchSalesAndReturnsSummaryList = new Report())
                {
                    // The relative path is resolved against the process's current working
                    // directory.
                    rptBranchSalesAndReturnsSummaryList.Load(@".\Reports\BranchesSaleAndSaleReturnSummaryReport.frx");
                    rptBranchSalesAndReturnsSummaryList.RegisterData(dstBranchSalesAndReturnsSummaryList);
                    // Marks every data source in the report dictionary as enabled, including the
                    // one just registered, so the report bands can read it.
                    foreach (DataSourceBase ds in rptBranchSalesAndReturnsSummaryList.Dictionary.DataSources)
                    {
                        ds.Enabled = true;
                    }

                    SetReportHeaderOptions(rptBranchSalesAndReturnsSummaryList);
                    // With a non-blank branchName the title becomes "<branch> - Layby List"; a
                    // null, empty or whitespace name keeps the plain localized title.
                    string reportTitle = CLocale.GetTextByName("LAYBY_LIST", "Layby List");
                    if (!string.IsNullOrWhiteSpace(branchName))
                    {
                        reportTitle = branchName + " - " + CLocale.GetTextByName("LAYBY_LIST", "Layby List");
                    }

                    // The same title goes to the lblHeading parameter and to PrintOrPreviewReport
                    // below.
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("lblHeading", reportTitle);
                    //Extra Info
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                    // .Date drops the time of day before the date is formatted with
                    // CLocale.DateFormat.
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));
                    //Titles
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                    // Each column header comes from CLocale by key, with the English text as
                    // fallback. hdrDifference is looked up under the key DIFFERENCE, not an
                    // hdr-prefixed key.
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrGrossSales", CLocale.GetTextByName("hdrGrossSales", "Gross Sales"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrSalesDiscounts", CLocale.GetTextByName("hdrSalesDiscounts", "Sales Discounts"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrNetSales", CLocale.GetTextByName("hdrNetSales", "Net Sales"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrGrossSaleReturns", CLocale.GetTextByName("hdrGrossSaleReturns", "Gross Returns"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrDiscountReturns", CLocale.GetTextByName("hdrDiscountReturns", "Returns Discounts"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrNetSaleReturns", CLocale.GetTextByName("hdrNetSaleReturns", "Net Returns"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrDifference", CLocale.GetTextByName("DIFFERENCE", "Difference"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrQuantitySold", CLocale.GetTextByName("hdrQuantitySold", "Qty. Sold"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrQuantityReturned", CLocale.GetTextByName("hdrQuantityReturned", "Qty. Ret."));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrNetQuantity", CLocale.GetTextByName("hdrNetQuantity", "Net Qty."));

                    // Runs inside the using block, so the report is disposed only after printing
                    // or previewing returns.
                    PrintOrPreviewReport(rptBranchSalesAndReturnsSummaryList, reportTitle, _Owner);
                }

            }
            else
            {


                // A null table is replaced with an empty one named SaleOrdersOnLaybyList, so the
                // list report still prints with headers and no rows.
                if (dtSaleOrdersOnLaybyList == null)
                {
                    dtSaleOrdersOnLaybyList = new DataTable("SaleOrdersOnLaybyList");
                }

                decimal grandSubTotalVal = 0.0m;
                decimal grandPaidTotalVal = 0.0m;
                decimal grandBalanceVal = 0.0m;
                for (int idx = 0; idx < dtSaleOrdersOnLaybyList.Rows.Count; idx++)
                {
                    decimal grandTotal = (decimal)(CTypeHelper.ToDecimal(dtSaleOrdersOnLaybyList.Rows[idx]["LaybyTotal"], 0).Value);
                    decimal paid = (decimal)(CTypeHelper.ToDecimal(dtSaleOrdersOnLaybyList.Rows[idx]["Paid"], 0).Value);

                    decimal balanceAmount = (decimal)(CTypeHelper.ToDecimal(dtSaleOrdersOnLaybyList.Rows[idx]["Balance"], 0).Value);

                    grandSubTotalVal = grandSubTotalVal + grandTotal;
                    grandPaidTotalVal = grandPaidTotalVal + paid;
                    grandBalanceVal = grandBalanceVal + balanceAmount;
                }

                // Renames the caller's own table, so the caller sees the new name.
                // DataSet.Tables.Add throws ArgumentException if the table already belongs to
                // another DataSet.
                dtSaleOrdersOnLaybyList.TableName = "SaleOrdersOnLaybyList";
                DataSet dstSaleOrdersOnLaybyList = new DataSet();
                dstSaleOrdersOnLaybyList.Tables.Add(dtSaleOrdersOnLaybyList);
                dstSaleOrdersOnLaybyList.AcceptChanges();
                // The plain layby list uses LaybyOrdersList.frx; the overdue method uses a
                // different template.
                string reportFastRprtPath = @".\Reports\LaybyOrdersList.frx";


                using (Report rptSalesLaybyList = new Report())
                {
                    rptSalesLaybyList.Load(reportFastRprtPath);
                    rptSalesLaybyList.RegisterData(dstSaleOrdersOnLaybyList);
                    foreach (DataSourceBase ds in rptSalesLaybyList.Dictionary.DataSources)
                    {
                        ds.Enabled = true;
                    }

                    SetReportHeaderOptions(rptSalesLaybyList);
                    string reportTitle = CLocale.GetTextByName("LAYBY_LIST", "Layby List");
                    if (!string.IsNullOrWhiteSpace(branchName))
                    {
                        reportTitle = branchName + " - " + CLocale.GetTextByName("LAYBY_LIST", "Layby List");
                    }

                    rptSalesLaybyList.SetParameterValue("lblHeading", reportTitle);

                    rptSalesLaybyList.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                    rptSalesLaybyList.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                    rptSalesLaybyList.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                    rptSalesLaybyList.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                    // The Ser# header is read from the key "hdrSer#" but stored under the
                    // parameter name hdrSerNo.
                    rptSalesLaybyList.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    rptSalesLaybyList.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                    rptSalesLaybyList.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
                    rptSalesLaybyList.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
                    rptSalesLaybyList.SetParameterValue("hdrSaleOrderTotal", CLocale.GetTextByName("SALE_ORDER_TOTAL", "Sale Order Total"));
                    rptSalesLaybyList.SetParameterValue("hdrLaybyFee", CLocale.GetTextByName("LAYBY_FEE", "Layby Fee"));
                    rptSalesLaybyList.SetParameterValue("hdrLaybyTotal", CLocale.GetTextByName("LAYBY_TOTAL", "Layby Total"));
                    rptSalesLaybyList.SetParameterValue("hdrCancellationFee", CLocale.GetTextByName("CANCELLATION_FEE", "Cancellation Fee"));
                    rptSalesLaybyList.SetParameterValue("hdrPaid", CLocale.GetTextByName("PAID", "Paid"));
                    rptSalesLaybyList.SetParameterValue("hdrBalance", CLocale.GetTextByName("BALANCE", "Balance"));
                    rptSalesLaybyList.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));
                    // Passes the branch-prefixed title and the optional owner window to the shared
                    // print or preview routine.
                    PrintOrPreviewReport(rptSalesLaybyList, reportTitle, _Owner);
                }
            }
        }

        /// <summary>
        /// Same two modes as SaleOrdersOnLaybyListReport, but it takes no date range and sets no
        /// From/To parameters. The title uses the LAYBY_OVERDUE_LIST key, and the list mode loads
        /// SaleOrdersOnLaybyList.frx. The summary mode uses the same day-grouping rules and the
        /// same summary template.
        /// </summary>
        public static void SaleOrdersOnLaybyOverdueListReport(DataTable dtSaleOrdersOnLaybyList, IWin32Window _Owner = null, int _ReportType = 1, string branchName = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            // Summary mode: needs the same seven columns as the list report's summary mode.
            if (_ReportType == 0)
            {
                var dict = new Dictionary<string, BranchSalesSummary>(StringComparer.OrdinalIgnoreCase);
                // A null table skips the loop and yields an empty summary report.
                if (dtSaleOrdersOnLaybyList?.Rows.Count > 0)
                {
                    var rows = dtSaleOrdersOnLaybyList.Rows;
                    int rowCount = rows.Count;
                    string key = string.Empty; int orderType = 1;
                    decimal grossSales = 0, salesDiscounts = 0, netSales = 0, QuantitySold = 0, QuantityReturned = 0;

                    for (int i = 0; i < rowCount; i++)
                    {
                        // Throws InvalidCastException on a DBNull CreatedDate, the same as in the
                        // list report.
                        var createdDate = (DateTime)rows[i]["CreatedDate"];
                        orderType = CTypeHelper.ToInt32(rows[i]["OrderType"], 1).Value;
                        grossSales = CTypeHelper.ToDecimal(rows[i]["GrandSubTotal"], 0).Value;
                        salesDiscounts = CTypeHelper.ToDecimal(rows[i]["GrandDiscountAmount"], 0).Value;
                        netSales = CTypeHelper.ToDecimal(rows[i]["GrandTotal"], 0).Value;

                        QuantitySold = CTypeHelper.ToDecimal(rows[i]["QuantitySold"], 0).Value;
                        QuantityReturned = CTypeHelper.ToDecimal(rows[i]["QuantityReturned"], 0).Value;

                        // yyyyMMdd-style day key; rows on the same calendar day merge whatever
                        // their time.
                        key = $"{createdDate.Year}{createdDate.Month:00}{createdDate.Day:00}";
                        if (!dict.ContainsKey(key))
                        {
                            dict[key] = new BranchSalesSummary() { SummaryDate = new DateTime(createdDate.Year, createdDate.Month, createdDate.Day) };
                        }
                        var branchSummary = dict[key];

                        // OrderType -1 feeds the returns sums and QuantityReturned; anything else
                        // feeds the sales sums and QuantitySold.
                        if (orderType == -1)
                        {
                            // Rebuilt entry; SummaryDate takes this row's full timestamp.
                            dict[key] = new BranchSalesSummary()
                            {
                                SummaryDate = createdDate,
                                GrossSales = branchSummary.GrossSales,
                                SalesDiscounts = branchSummary.SalesDiscounts,
                                NetSales = branchSummary.NetSales,
                                GrossSaleReturns = branchSummary.GrossSaleReturns + grossSales,
                                SaleReturnsDiscounts = branchSummary.SaleReturnsDiscounts + salesDiscounts,
                                NetSaleReturns = branchSummary.NetSaleReturns + netSales,
                                Difference = 0,
                                QuantitySold = branchSummary.QuantitySold,
                                QuantityReturned = branchSummary.QuantityReturned + QuantityReturned,
                                NetQuantity = 0
                            };
                        }
                        else
                        {
                            // Sale row: adds to the sales sums and QuantitySold and carries the
                            // returns sums over unchanged.
                            dict[key] = new BranchSalesSummary()
                            {
                                SummaryDate = createdDate,
                                GrossSales = branchSummary.GrossSales + grossSales,
                                SalesDiscounts = branchSummary.SalesDiscounts + salesDiscounts,
                                NetSales = branchSummary.NetSales + netSales,
                                GrossSaleReturns = branchSummary.GrossSaleReturns,
                                SaleReturnsDiscounts = branchSummary.SaleReturnsDiscounts,
                                NetSaleReturns = branchSummary.NetSaleReturns,
                                Difference = 0,
                                QuantitySold = branchSummary.QuantitySold + QuantitySold,
                                QuantityReturned = branchSummary.QuantityReturned,
                                NetQuantity = 0
                            };
                        }
                    }
                }

                // Same schema as the list report's summary table, because both feed
                // BranchesSaleAndSaleReturnSummaryReport.frx.
                var dtBranchSalesAndReturnsSummaryList = new DataTable("BranchSalesAndReturnsSummaryList");
                dtBranchSalesAndReturnsSummaryList.Columns.Add("CreatedDate", typeof(DateTime));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("SaleOrReturnDate");
                dtBranchSalesAndReturnsSummaryList.Columns.Add("GrossSales", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("Discount", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("NetSales", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("GrossSaleReturns", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("DiscountReturns", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("NetSaleReturns", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("Difference", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("QuantitySold", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("QuantityReturned", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.Columns.Add("NetQuantity", typeof(decimal));
                dtBranchSalesAndReturnsSummaryList.AcceptChanges();

                foreach (var objKey in dict.Keys)
                {

                    var branchSummary = dict[objKey];
                    var row = dtBranchSalesAndReturnsSummaryList.NewRow();
                    // The time from the loop is stripped so the sort key is the bare date.
                    row["CreatedDate"] = branchSummary.SummaryDate.Date;
                    row["SaleOrReturnDate"] = CFormatHelper.FormDateTime(branchSummary.SummaryDate, CLocale.DateFormat);
                    row["GrossSales"] = branchSummary.GrossSales;
                    row["Discount"] = branchSummary.SalesDiscounts;
                    row["NetSales"] = branchSummary.NetSales;
                    row["GrossSaleReturns"] = branchSummary.GrossSaleReturns;
                    row["DiscountReturns"] = branchSummary.SaleReturnsDiscounts;
                    row["NetSaleReturns"] = branchSummary.NetSaleReturns;

                    // For example, NetSales 200 and NetSaleReturns 30 give a Difference of 170;
                    // QuantitySold 8 and QuantityReturned 1 give a NetQuantity of 7.
                    row["Difference"] = branchSummary.NetSales - branchSummary.NetSaleReturns;
                    row["QuantitySold"] = branchSummary.QuantitySold;
                    row["QuantityReturned"] = branchSummary.QuantityReturned;
                    row["NetQuantity"] = branchSummary.QuantitySold - branchSummary.QuantityReturned;

                    dtBranchSalesAndReturnsSummaryList.Rows.Add(row);
                }
                dtBranchSalesAndReturnsSummaryList.AcceptChanges();

                // Restores date order, which the dictionary does not keep.
                var sortBranchSummaryList = new DataView(dtBranchSalesAndReturnsSummaryList);
                sortBranchSummaryList.Sort = "CreatedDate";
                dtBranchSalesAndReturnsSummaryList = sortBranchSummaryList.ToTable();
                dtBranchSalesAndReturnsSummaryList.TableName = "BranchSalesAndReturnsSummaryList";

                DataSet dstBranchSalesAndReturnsSummaryList = new DataSet();
                dstBranchSalesAndReturnsSummaryList.Tables.Add(dtBranchSalesAndReturnsSummaryList);
                dstBranchSalesAndReturnsSummaryList.AcceptChanges();

                using (Report rptBranchSalesAndReturnsSummaryList = new Report())
                {
                    // Same summary template as the list report; only the title differs, and no
                    // date parameters are set.
                    rptBranchSalesAndReturnsSummaryList.Load(@".\Reports\BranchesSaleAndSaleReturnSummaryReport.frx");
                    rptBranchSalesAndReturnsSummaryList.RegisterData(dstBranchSalesAndReturnsSummaryList);
                    foreach (DataSourceBase ds in rptBranchSalesAndReturnsSummaryList.Dictionary.DataSources)
                    {
                        ds.Enabled = true;
                    }

                    SetReportHeaderOptions(rptBranchSalesAndReturnsSummaryList);
                    // A non-blank branchName gives "<branch> - Layby Overdue List".
                    string reportTitle = CLocale.GetTextByName("LAYBY_OVERDUE_LIST", "Layby Overdue List");
                    if (!string.IsNullOrWhiteSpace(branchName))
                    {
                        reportTitle = branchName + " - " + CLocale.GetTextByName("LAYBY_OVERDUE_LIST", "Layby Overdue List");
                    }

                    // No From/To parameters follow, unlike the list report's summary mode.
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("lblHeading", reportTitle);


                    //Titles
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrGrossSales", CLocale.GetTextByName("hdrGrossSales", "Gross Sales"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrSalesDiscounts", CLocale.GetTextByName("hdrSalesDiscounts", "Sales Discounts"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrNetSales", CLocale.GetTextByName("hdrNetSales", "Net Sales"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrGrossSaleReturns", CLocale.GetTextByName("hdrGrossSaleReturns", "Gross Returns"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrDiscountReturns", CLocale.GetTextByName("hdrDiscountReturns", "Returns Discounts"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrNetSaleReturns", CLocale.GetTextByName("hdrNetSaleReturns", "Net Returns"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrDifference", CLocale.GetTextByName("DIFFERENCE", "Difference"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrQuantitySold", CLocale.GetTextByName("hdrQuantitySold", "Qty. Sold"));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrQuantityReturned", CLocale.GetTextByName("hdrQuantityReturned", "Qty. Ret."));
                    rptBranchSalesAndReturnsSummaryList.SetParameterValue("hdrNetQuantity", CLocale.GetTextByName("hdrNetQuantity", "Net Qty."));

                    PrintOrPreviewReport(rptBranchSalesAndReturnsSummaryList, reportTitle, _Owner);
                }

            }
            else
            {


                // A null table becomes an empty one, so an empty overdue list still prints.
                if (dtSaleOrdersOnLaybyList == null)
                {
                    dtSaleOrdersOnLaybyList = new DataTable("SaleOrdersOnLaybyList");
                }

                decimal grandSubTotalVal = 0.0m;
                decimal grandPaidTotalVal = 0.0m;
                decimal grandBalanceVal = 0.0m;
                for (int idx = 0; idx < dtSaleOrdersOnLaybyList.Rows.Count; idx++)
                {
                    decimal grandTotal = (decimal)(CTypeHelper.ToDecimal(dtSaleOrdersOnLaybyList.Rows[idx]["LaybyTotal"], 0).Value);
                    decimal paid = (decimal)(CTypeHelper.ToDecimal(dtSaleOrdersOnLaybyList.Rows[idx]["Paid"], 0).Value);

                    decimal balanceAmount = (decimal)(CTypeHelper.ToDecimal(dtSaleOrdersOnLaybyList.Rows[idx]["Balance"], 0).Value);

                    grandSubTotalVal = grandSubTotalVal + grandTotal;
                    grandPaidTotalVal = grandPaidTotalVal + paid;
                    grandBalanceVal = grandBalanceVal + balanceAmount;
                }

                // Renames the caller's table in place; the table must not already belong to
                // another DataSet, or Tables.Add throws.
                dtSaleOrdersOnLaybyList.TableName = "SaleOrdersOnLaybyList";
                DataSet dstSaleOrdersOnLaybyList = new DataSet();
                dstSaleOrdersOnLaybyList.Tables.Add(dtSaleOrdersOnLaybyList);
                dstSaleOrdersOnLaybyList.AcceptChanges();
                // The overdue list has its own template, SaleOrdersOnLaybyList.frx, which differs
                // from the plain list's LaybyOrdersList.frx.
                string reportFastRprtPath = @".\Reports\SaleOrdersOnLaybyList.frx";


                using (Report rptSalesLaybyList = new Report())
                {
                    rptSalesLaybyList.Load(reportFastRprtPath);
                    rptSalesLaybyList.RegisterData(dstSaleOrdersOnLaybyList);
                    foreach (DataSourceBase ds in rptSalesLaybyList.Dictionary.DataSources)
                    {
                        ds.Enabled = true;
                    }

                    SetReportHeaderOptions(rptSalesLaybyList);
                    string reportTitle = CLocale.GetTextByName("LAYBY_OVERDUE_LIST", "Layby Overdue List");
                    if (!string.IsNullOrWhiteSpace(branchName))
                    {
                        reportTitle = branchName + " - " + CLocale.GetTextByName("LAYBY_OVERDUE_LIST", "Layby Overdue List");
                    }

                    rptSalesLaybyList.SetParameterValue("lblHeading", reportTitle);

                    // The same column header parameters as the plain list, with no date parameters
                    // before them.
                    rptSalesLaybyList.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    rptSalesLaybyList.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                    rptSalesLaybyList.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
                    rptSalesLaybyList.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
                    rptSalesLaybyList.SetParameterValue("hdrSaleOrderTotal", CLocale.GetTextByName("SALE_ORDER_TOTAL", "Sale Order Total"));
                    rptSalesLaybyList.SetParameterValue("hdrLaybyFee", CLocale.GetTextByName("LAYBY_FEE", "Layby Fee"));
                    rptSalesLaybyList.SetParameterValue("hdrLaybyTotal", CLocale.GetTextByName("LAYBY_TOTAL", "Layby Total"));
                    rptSalesLaybyList.SetParameterValue("hdrCancellationFee", CLocale.GetTextByName("CANCELLATION_FEE", "Cancellation Fee"));
                    rptSalesLaybyList.SetParameterValue("hdrPaid", CLocale.GetTextByName("PAID", "Paid"));
                    rptSalesLaybyList.SetParameterValue("hdrBalance", CLocale.GetTextByName("BALANCE", "Balance"));
                    rptSalesLaybyList.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));

                    // The report is disposed when the using block ends, after printing or
                    // previewing returns.
                    PrintOrPreviewReport(rptSalesLaybyList, reportTitle, _Owner);

                }
            }
        }

        /// <summary>
        /// Prints the caller's layby items stock rows as given, with no grouping, date range,
        /// report type or branch prefix.
        /// </summary>
        public static void SaleOrdersOnLaybyItemsStockReport(DataTable dtLaybyItemsStockList, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            // A null table becomes an empty LaybyItemsStock table so the report still opens with
            // headers only.
            if (dtLaybyItemsStockList == null)
            {
                dtLaybyItemsStockList = new DataTable("LaybyItemsStock");
            }
            // Renames the caller's table in place to the name the template binds to, and
            // Tables.Add throws ArgumentException if the table already belongs to another DataSet.
            dtLaybyItemsStockList.TableName = "LaybyItemsStock";
            DataSet dstLaybyItemsStockList = new DataSet();
            dstLaybyItemsStockList.Tables.Add(dtLaybyItemsStockList);
            dstLaybyItemsStockList.AcceptChanges();
            // Resolved against the current working directory, like the other templates.
            string reportFastRprtPath = @".\Reports\LaybyItemsStock.frx";


            using (Report rptSalesLaybyList = new Report())
            {
                rptSalesLaybyList.Load(reportFastRprtPath);
                rptSalesLaybyList.RegisterData(dstLaybyItemsStockList);
                // Enables all data sources in the report dictionary so the registered
                // LaybyItemsStock table can be read.
                foreach (DataSourceBase ds in rptSalesLaybyList.Dictionary.DataSources)
                {
                    ds.Enabled = true;
                }

                SetReportHeaderOptions(rptSalesLaybyList);
                // The title has no branch prefix; it is used for both the lblHeading parameter and
                // the print call.
                string reportTitle = CLocale.GetTextByName("LAYBY_ITEMS_STOCK", "Layby Items Stock");
                rptSalesLaybyList.SetParameterValue("lblHeading", reportTitle);

                rptSalesLaybyList.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rptSalesLaybyList.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rptSalesLaybyList.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rptSalesLaybyList.SetParameterValue("hdrStockAvailable", CLocale.GetTextByName("hdrStockAvailable", "Available Stock"));
                rptSalesLaybyList.SetParameterValue("hdrLaybyStock", CLocale.GetTextByName("hdrLaybyStock", "Layby Stock"));
                // Header for the column comparing available stock with layby stock; the column's
                // values come from the caller's table, not from this code.
                rptSalesLaybyList.SetParameterValue("hdrShortOrOverQty", CLocale.GetTextByName("hdrShortOrOverQty", "Short/Over Quantity"));
                PrintOrPreviewReport(rptSalesLaybyList, reportTitle, _Owner);
            }

        }
      
    }
}

/*
 * Builds FastReport reports of sale orders from DataTables the caller supplies, then prints or
 * previews them. SaleOrdersListReport works in one of two modes. In summary mode it rolls rows up
 * into one row per calendar day in a new table. In list mode it totals rows per payment mode and
 * negates return rows in place in the caller's table. Each path then wraps its table in a DataSet,
 * loads an .frx template from the relative Reports folder, registers the data, enables data
 * sources, applies header options and fills localized label and value parameters before calling
 * PrintOrPreviewReport. CustomerSaleOrdersReport follows the same load, register, label and print
 * sequence without computing anything, and a ReportsPrintOrPreview setting of "None" makes both
 * methods return at once.
 */
using System;
using System.Collections.Generic;
using System.Data;

using FastReport;
using FastReport.Data;
using System.Windows.Forms;

using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// A _ReportType of 0 selects the per-day summary, and any other value, not only 1, selects
        /// the detailed list. fromDate and toDate are only printed in the header and never filter
        /// rows, so the table must already cover the wanted range. A non-blank branchName is put in
        /// front of the title, giving for example "North - Sale Orders List".
        /// </summary>
        public static void SaleOrdersListReport
        (
            DateTime fromDate,
            DateTime toDate,
            DataTable dtSaleOrderList,
            IWin32Window _Owner = null,
            int _ReportType = 1 // 1 - List, 0 - Summary
            ,
            string branchName = null
        )
        {
            // The comparison ignores case, so "none" or "NONE" also returns here. Returning before
            // anything else means no table is changed and no template is loaded when reports are
            // switched off.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0) return;

            if (_ReportType == 0) // Summary
            {
                // One entry per calendar day that has at least one row, keyed by the day string
                // built in the loop below.
                Dictionary<string, BranchSalesSummary> dSalesSummary = new Dictionary<string, BranchSalesSummary>(StringComparer.OrdinalIgnoreCase);
                // The null-conditional makes a null table produce null, and null > 0 is false. A
                // null or empty input therefore skips aggregation but still prints a summary
                // report with no data rows.
                if (dtSaleOrderList?.Rows.Count > 0)
                {
                    BranchSalesSummary lInfo;
                    // Dictionary key will be the date in the yyyyMMdd format - lets say 20190626

                    DataRowCollection rows = dtSaleOrderList.Rows;
                    int rowCount = rows.Count;
                    string dtStr = string.Empty;

                    int orderType = 1;
                    DateTime soCreatedDate;
                    // These accumulators are overwritten from each row before use, so they carry
                    // nothing from one iteration to the next.
                    decimal grandSubTotal = 0, grandDiscountAmount = 0, grandTotal = 0, quantitySold = 0, quantityReturned = 0;

                    for (int i = 0; i < rowCount; i++)
                    {
                        // This is a direct cast, unlike the other columns, which go through
                        // CTypeHelper with defaults. CreatedDate must hold a DateTime: a DBNull or
                        // a string value throws InvalidCastException here and aborts the report.
                        soCreatedDate = (DateTime)rows[i]["CreatedDate"];

                        // A missing or non-convertible OrderType becomes 1, so such rows fall into
                        // the sales branch below.
                        orderType = CTypeHelper.ToInt32(rows[i]["OrderType"], 1).Value;
                        // Missing or non-numeric amount and quantity cells count as 0 rather than
                        // failing the row.
                        grandSubTotal = CTypeHelper.ToDecimal(rows[i]["GrandSubTotal"], 0).Value;
                        grandDiscountAmount = CTypeHelper.ToDecimal(rows[i]["GrandDiscountAmount"], 0).Value;
                        grandTotal = CTypeHelper.ToDecimal(rows[i]["GrandTotal"], 0).Value;
                        quantitySold = CTypeHelper.ToDecimal(rows[i]["QuantitySold"], 0).Value;
                        quantityReturned = CTypeHelper.ToDecimal(rows[i]["QuantityReturned"], 0).Value;

                        // Builds a zero-padded year-month-day key, so every time on the same day
                        // shares one entry. For example, 2019-06-26 10:00 and 2019-06-26 15:30
                        // both give "20190626".
                        dtStr = string.Format(@"{0}{1:00}{2:00}", soCreatedDate.Year, soCreatedDate.Month, soCreatedDate.Day);
                        // The first row of a day seeds an empty entry whose SummaryDate is that
                        // day at midnight, so the lookup below always finds a value.
                        if (!dSalesSummary.ContainsKey(dtStr))
                            dSalesSummary[dtStr] = new BranchSalesSummary
                            {
                                SummaryDate = new DateTime(soCreatedDate.Year, soCreatedDate.Month, soCreatedDate.Day)
                            };

                        // Takes the current totals for the day. Both branches build a replacement
                        // entry from this snapshot plus the row's amounts and store it under the
                        // same key.
                        lInfo = dSalesSummary[dtStr];

                        // Only an OrderType of exactly -1 counts as a return. Sales fields are
                        // carried over unchanged, the row's subtotal, discount and total are added
                        // to the return fields, and only QuantityReturned grows. SummaryDate is
                        // replaced by the row's full timestamp. After the loop it therefore holds
                        // the time of the last row processed for that day rather than midnight.
                        if (orderType == -1)
                        {
                            dSalesSummary[dtStr] = new BranchSalesSummary
                            {
                                SummaryDate = soCreatedDate,
                                GrossSales = lInfo.GrossSales,
                                SalesDiscounts = lInfo.SalesDiscounts,
                                NetSales = lInfo.NetSales,
                                GrossSaleReturns = lInfo.GrossSaleReturns + grandSubTotal,
                                SaleReturnsDiscounts = lInfo.SaleReturnsDiscounts + grandDiscountAmount,
                                NetSaleReturns = lInfo.NetSaleReturns + grandTotal,
                                Difference = decimal.Zero,
                                QuantitySold = lInfo.QuantitySold,
                                QuantityReturned = lInfo.QuantityReturned + quantityReturned,
                                NetQuantity = decimal.Zero
                            };
                        }
                        else
                        {
                            // Every other OrderType is treated as a sale: it adds into the sales
                            // fields and QuantitySold, while the row's QuantityReturned is not
                            // used. Difference and NetQuantity stay zero here because they are
                            // computed when the output rows are written.
                            dSalesSummary[dtStr] = new BranchSalesSummary
                            {
                                SummaryDate = soCreatedDate,
                                GrossSales = lInfo.GrossSales + grandSubTotal,
                                SalesDiscounts = lInfo.SalesDiscounts + grandDiscountAmount,
                                NetSales = lInfo.NetSales + grandTotal,
                                GrossSaleReturns = lInfo.GrossSaleReturns,
                                SaleReturnsDiscounts = lInfo.SaleReturnsDiscounts,
                                NetSaleReturns = lInfo.NetSaleReturns,
                                Difference = decimal.Zero,
                                QuantitySold = lInfo.QuantitySold + quantitySold,
                                QuantityReturned = lInfo.QuantityReturned,
                                NetQuantity = decimal.Zero
                            };
                        }
                    }
                }

                // Builds the output table. CreatedDate is typed DateTime so the later sort is
                // chronological, while SaleOrReturnDate has no type given and holds the formatted
                // display text.
                DataTable dtCopySummary = new DataTable("BranchSalesAndReturnsSummaryList");
                dtCopySummary.Columns.Add("CreatedDate", typeof(DateTime));
                dtCopySummary.Columns.Add("SaleOrReturnDate");
                dtCopySummary.Columns.Add("GrossSales", typeof(decimal));
                dtCopySummary.Columns.Add("Discount", typeof(decimal));
                dtCopySummary.Columns.Add("NetSales", typeof(decimal));
                dtCopySummary.Columns.Add("GrossSaleReturns", typeof(decimal));
                dtCopySummary.Columns.Add("DiscountReturns", typeof(decimal));
                dtCopySummary.Columns.Add("NetSaleReturns", typeof(decimal));
                dtCopySummary.Columns.Add("Difference", typeof(decimal));
                dtCopySummary.Columns.Add("QuantitySold", typeof(decimal));
                dtCopySummary.Columns.Add("QuantityReturned", typeof(decimal));
                dtCopySummary.Columns.Add("NetQuantity", typeof(decimal));
                dtCopySummary.AcceptChanges();

                BranchSalesSummary lInfoX;
                // Dictionary enumeration order is not guaranteed, which is why the finished table
                // is sorted afterwards.
                foreach (string theKey in dSalesSummary.Keys)
                {
                    lInfoX = dSalesSummary[theKey];
                    // add a row

                    DataRow dR = dtCopySummary.NewRow();

                    dR["CreatedDate"] = lInfoX.SummaryDate;
                    // Display text for the day in the locale's date format, kept apart from
                    // CreatedDate, which stays a DateTime for sorting.
                    dR["SaleOrReturnDate"] = CFormatHelper.FormDateTime(lInfoX.SummaryDate, CLocale.DateFormat);
                    dR["GrossSales"] = lInfoX.GrossSales;
                    dR["Discount"] = lInfoX.SalesDiscounts;
                    dR["NetSales"] = lInfoX.NetSales;
                    dR["GrossSaleReturns"] = lInfoX.GrossSaleReturns;
                    dR["DiscountReturns"] = lInfoX.SaleReturnsDiscounts;
                    dR["NetSaleReturns"] = lInfoX.NetSaleReturns;
                    // Derived per day: NetSales 500 and NetSaleReturns 120 give a Difference of
                    // 380. Likewise, 40 sold and 3 returned give a NetQuantity of 37.
                    dR["Difference"] = (lInfoX.NetSales - lInfoX.NetSaleReturns);
                    dR["QuantitySold"] = lInfoX.QuantitySold;
                    dR["QuantityReturned"] = lInfoX.QuantityReturned;
                    dR["NetQuantity"] = (lInfoX.QuantitySold - lInfoX.QuantityReturned);

                    dtCopySummary.Rows.Add(dR);
                }
                dtCopySummary.AcceptChanges();

                // sort
                dtCopySummary = new DataView(dtCopySummary) { Sort = "CreatedDate" }.ToTable();
                // The sorted copy is a new table, so its name is set again to match the name the
                // summary table was built with.
                dtCopySummary.TableName = "BranchSalesAndReturnsSummaryList";


                // Wraps the table in a DataSet because the report registers data from the DataSet
                // as a whole.
                DataSet dS = new DataSet();
                dS.Tables.Add(dtCopySummary);
                dS.AcceptChanges();

                using (Report report = new Report())
                {
                    // The relative path is resolved against the process's current directory.
                    // Unlike list mode, no "-Custom" override is checked here.
                    report.Load(@".\Reports\BranchesSaleAndSaleReturnSummaryReport.frx");
                    report.RegisterData(dS);
                    // Enables every data source in the report's dictionary, so the registered
                    // table can feed the template's bands.
                    foreach (DataSourceBase ds in report.Dictionary.DataSources)
                    {
                        ds.Enabled = true;
                    }
                    SetReportHeaderOptions(report);

                    // The same title is used for the heading parameter and is passed to
                    // PrintOrPreviewReport.
                    string reportTitle = CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");
                    if (!string.IsNullOrWhiteSpace(branchName))
                        reportTitle = branchName + " - " + CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");

                    report.SetParameterValue("lblHeading", reportTitle);
                    report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                    report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                    report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                    report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                    // Column captions for the summary template. Each lookup falls back to the
                    // English text when the key is not localized.
                    report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                    report.SetParameterValue("hdrGrossSales", CLocale.GetTextByName("hdrGrossSales", "Gross Sales"));
                    report.SetParameterValue("hdrSalesDiscounts", CLocale.GetTextByName("hdrSalesDiscounts", "Sales Discounts"));
                    report.SetParameterValue("hdrNetSales", CLocale.GetTextByName("hdrNetSales", "Net Sales"));
                    report.SetParameterValue("hdrGrossSaleReturns", CLocale.GetTextByName("hdrGrossSaleReturns", "Gross Returns"));
                    report.SetParameterValue("hdrDiscountReturns", CLocale.GetTextByName("hdrDiscountReturns", "Returns Discounts"));
                    report.SetParameterValue("hdrNetSaleReturns", CLocale.GetTextByName("hdrNetSaleReturns", "Net Returns"));
                    report.SetParameterValue("hdrDifference", CLocale.GetTextByName("DIFFERENCE", "Difference"));
                    report.SetParameterValue("hdrQuantitySold", CLocale.GetTextByName("hdrQuantitySold", "Qty. Sold"));
                    report.SetParameterValue("hdrQuantityReturned", CLocale.GetTextByName("hdrQuantityReturned", "Qty. Ret."));
                    report.SetParameterValue("hdrNetQuantity", CLocale.GetTextByName("hdrNetQuantity", "Net Qty."));

                    // Printing happens last, after every parameter is set. The using block
                    // disposes the report once PrintOrPreviewReport returns.
                    PrintOrPreviewReport(report, reportTitle, _Owner);
                }

            }
            else
            {
                // detailed list
                if (dtSaleOrderList == null)
                    dtSaleOrderList = new DataTable("SaleOrdersList");

                // Maps each payment mode id to the name of the first row seen with that id. A
                // later row with the same id but a different name does not change it.
                Dictionary<int, string> dPaymentModes = new Dictionary<int, string>();
                // Per payment mode totals, with five named figures per id looked up by
                // case-insensitive key.
                Dictionary<int, Dictionary<string, decimal>> dPaymentModeTotals = new Dictionary<int, Dictionary<string, decimal>>();

                // Grand totals across all payment modes, including ids that have no parameter slot
                // below.
                decimal dSumGrandTaxableSubTotal = 0.0M, dSumGrandTaxAmount = 0.0M, dSumGrandTotal = 0.0M, dSumPaidSettled = 0.0M, dSumUnpaidUnsettled = 0.0M;

                int paymentModeId = 0;
                string paymentModeName = "";
                decimal grandTaxableSubTotal = 0.0M, grandTaxAmount = 0.0M, grandTotal = 0.0M, paidSettled = 0.0M, unpaidUnsettled = 0.0M;
                // Reads and writes the same rows: return rows have their amount cells rewritten
                // inside this loop.
                for (int i = 0; i < dtSaleOrderList.Rows.Count; i++)
                {
                    int orderType = CTypeHelper.ToInt32(dtSaleOrderList.Rows[i]["OrderType"], 1).Value;

                    // A missing payment mode id becomes 0 and a missing name becomes "None". Such
                    // rows group together under key 0.
                    paymentModeId = CTypeHelper.ToInt32(dtSaleOrderList.Rows[i]["PaymentModeIdFK"], 0).Value;
                    paymentModeName = CTypeHelper.ToStr(dtSaleOrderList.Rows[i]["PaymentModeName"], "None");

                    grandTaxableSubTotal = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["GrandTaxableSubTotal"], 0).Value;
                    grandTaxAmount = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["GrandTaxAmount"], 0).Value;
                    grandTotal = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["GrandTotal"], 0).Value;
                    paidSettled = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["PaidSettled"], 0).Value;
                    unpaidUnsettled = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["UnpaidUnsettled"], 0).Value;

                    // The first row for an id creates its five totals at zero and records its
                    // name, so the += and -= below always find their keys.
                    if (!dPaymentModeTotals.ContainsKey(paymentModeId))
                    {
                        dPaymentModeTotals[paymentModeId] = new Dictionary<string, decimal>(StringComparer.InvariantCultureIgnoreCase);

                        dPaymentModeTotals[paymentModeId]["GrandTaxableSubTotal"] = decimal.Zero;
                        dPaymentModeTotals[paymentModeId]["GrandTaxAmount"] = decimal.Zero;
                        dPaymentModeTotals[paymentModeId]["GrandTotal"] = decimal.Zero;
                        dPaymentModeTotals[paymentModeId]["PaidSettled"] = decimal.Zero;
                        dPaymentModeTotals[paymentModeId]["UnpaidUnsettled"] = decimal.Zero;

                        dPaymentModes[paymentModeId] = paymentModeName;
                    }

                    // Only an OrderType of exactly 1 is a sale. Anything else, including -1 or an
                    // unconvertible value that defaulted to 1 only when missing, is handled as a
                    // return.
                    if (orderType == 1)
                    {
                        dPaymentModeTotals[paymentModeId]["GrandTaxableSubTotal"] += grandTaxableSubTotal;
                        dPaymentModeTotals[paymentModeId]["GrandTaxAmount"] += grandTaxAmount;
                        dPaymentModeTotals[paymentModeId]["GrandTotal"] += grandTotal;
                        dPaymentModeTotals[paymentModeId]["PaidSettled"] += paidSettled;
                        dPaymentModeTotals[paymentModeId]["UnpaidUnsettled"] += unpaidUnsettled;

                        dSumGrandTaxableSubTotal += grandTaxableSubTotal;
                        dSumGrandTaxAmount += grandTaxAmount;
                        dSumGrandTotal += grandTotal;
                        dSumPaidSettled += paidSettled;
                        dSumUnpaidUnsettled += unpaidUnsettled;
                    }
                    else
                    {
                        // Caps what a return reports as paid at its total. For example, GrandTotal
                        // 100 with PaidSettled 120 becomes paid 100 and unpaid 0, so the return
                        // removes no more paid amount than its value.
                        if (paidSettled > grandTotal)
                        {
                            paidSettled = grandTotal;
                            unpaidUnsettled = 0;
                        }

                        // Negates the return row in place in the caller's table, so the listing
                        // shows it as -100 and so on. Passing the same table to a second call
                        // would flip these rows back to positive.
                        dtSaleOrderList.Rows[i]["GrandTaxableSubTotal"] = (-1M * grandTaxableSubTotal);
                        dtSaleOrderList.Rows[i]["GrandTaxAmount"] = (-1M * grandTaxAmount);
                        dtSaleOrderList.Rows[i]["GrandTotal"] = (-1M * grandTotal);
                        dtSaleOrderList.Rows[i]["PaidSettled"] = (-1M * paidSettled);
                        dtSaleOrderList.Rows[i]["UnpaidUnsettled"] = (-1M * unpaidUnsettled);

                        // Subtracts the possibly capped amounts from the mode and overall totals.
                        // A sale of 300 and a return of 100 under one mode leave that mode's
                        // GrandTotal at 200.
                        dPaymentModeTotals[paymentModeId]["GrandTaxableSubTotal"] -= grandTaxableSubTotal;
                        dPaymentModeTotals[paymentModeId]["GrandTaxAmount"] -= grandTaxAmount;
                        dPaymentModeTotals[paymentModeId]["GrandTotal"] -= grandTotal;
                        dPaymentModeTotals[paymentModeId]["PaidSettled"] -= paidSettled;
                        dPaymentModeTotals[paymentModeId]["UnpaidUnsettled"] -= unpaidUnsettled;

                        dSumGrandTaxableSubTotal -= grandTaxableSubTotal;
                        dSumGrandTaxAmount -= grandTaxAmount;
                        dSumGrandTotal -= grandTotal;
                        dSumPaidSettled -= paidSettled;
                        dSumUnpaidUnsettled -= unpaidUnsettled;
                    }
                }

                // Renames the caller's table in place. DataSet.Tables.Add below throws if this
                // table already belongs to another DataSet.
                dtSaleOrderList.TableName = "SaleOrdersList";

                DataSet dS = new DataSet();
                dS.Tables.Add(dtSaleOrderList);
                dS.AcceptChanges();

                // A "-Custom" template in the same folder, when present, replaces the standard
                // list layout.
                string reportFile = @".\Reports\BranchesSaleAndSaleReturnReport.frx";
                if (System.IO.File.Exists(@".\Reports\BranchesSaleAndSaleReturnReport-Custom.frx"))
                    reportFile = @".\Reports\BranchesSaleAndSaleReturnReport-Custom.frx";

                using (Report report = new Report())
                {
                    report.Load(reportFile);
                    report.RegisterData(dS);
                    foreach (DataSourceBase ds in report.Dictionary.DataSources)
                    {
                        ds.Enabled = true;
                    }
                    SetReportHeaderOptions(report);

                    string reportTitle = CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");
                    if (!string.IsNullOrWhiteSpace(branchName))
                        reportTitle = branchName + " - " + CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");

                    report.SetParameterValue("lblHeading", reportTitle);
                    report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                    report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                    report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                    report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                    // Column captions for the list template, each with an English fallback.
                    report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                    report.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
                    report.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
                    report.SetParameterValue("hdrIdentityType", CLocale.GetTextByName("IDENTITY_TYPE", "Identity Type"));
                    report.SetParameterValue("hdrIdentityNumber", CLocale.GetTextByName("IDENTITY_NUMBER", "Identity Number"));
                    report.SetParameterValue("hdrTaxable", CLocale.GetTextByName("TAXABLE", "Taxable"));
                    report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
                    report.SetParameterValue("hdrDue", CLocale.GetTextByName("hdrDue", "Due"));
                    report.SetParameterValue("hdrPaid", CLocale.GetTextByName("PAID", "Paid"));
                    report.SetParameterValue("hdrUnpaid", CLocale.GetTextByName("UNPAID", "Unpaid"));
                    report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("PAYMENT", "Payment"));
                    report.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));
                    report.SetParameterValue("hdrOffice", CLocale.GetTextByName("hdrOffice", "Office"));
                    // In left-to-right locales the text comes first, as in "Total : ". In
                    // right-to-left locales the separator comes first, with a fixed right-to-left
                    // fallback text.
                    report.SetParameterValue("lblTotal", !CLocale.RightToLeft ? CLocale.GetTextByName("TOTAL", "Total") + " : " : " : " + CLocale.GetTextByName("TOTAL", "کل رقم"));
                    report.SetParameterValue("hdrTotalDue", CLocale.GetTextByName("hdrTotalDue", "Total Due"));
                    report.SetParameterValue("hdrTotalPaid", CLocale.GetTextByName("hdrTotalPaid", "Total Paid"));
                    report.SetParameterValue("hdrTotalUnpaid", CLocale.GetTextByName("hdrTotalUnpaid", "Total Unpaid"));
                    report.SetParameterValue("hdrTotal", CLocale.GetTextByName("TOTAL", "Total"));

                    // Each of the ids 1, 2, 3, 9, 7, 8 and 0 feeds one fixed group of parameters
                    // named in the template. When an id has no rows, its slot shows a localized
                    // default name and zero totals. Rows under any other id are counted only in
                    // the overall sums at the end.
                    if (dPaymentModes.ContainsKey(1))
                    {
                        report.SetParameterValue("valPaymentModeCash", dPaymentModes[1]);
                        report.SetParameterValue("valPaymentModeCashTotalDue", dPaymentModeTotals[1]["GrandTotal"]);
                        report.SetParameterValue("valPaymentModeCashTotalPaid", dPaymentModeTotals[1]["PaidSettled"]);
                        report.SetParameterValue("valPaymentModeCashTotalUnpaid", dPaymentModeTotals[1]["UnpaidUnsettled"]);
                    }
                    else
                    {
                        report.SetParameterValue("valPaymentModeCash", CLocale.GetTextByName("CASH", "Cash"));
                        report.SetParameterValue("valPaymentModeCashTotalDue", 0);
                        report.SetParameterValue("valPaymentModeCashTotalPaid", 0);
                        report.SetParameterValue("valPaymentModeCashTotalUnpaid", 0);
                    }

                    // The id 2 slot follows the same pattern: the recorded name and totals, or a
                    // localized default with zeros.
                    if (dPaymentModes.ContainsKey(2))
                    {
                        report.SetParameterValue("valPaymentModeDebitCard", dPaymentModes[2]);
                        report.SetParameterValue("valPaymentModeDebitCardTotalDue", dPaymentModeTotals[2]["GrandTotal"]);
                        report.SetParameterValue("valPaymentModeDebitCardTotalPaid", dPaymentModeTotals[2]["PaidSettled"]);
                        report.SetParameterValue("valPaymentModeDebitCardTotalUnpaid", dPaymentModeTotals[2]["UnpaidUnsettled"]);
                    }
                    else
                    {
                        report.SetParameterValue("valPaymentModeDebitCard", CLocale.GetTextByName("DEBITCARD", "Debit Card"));
                        report.SetParameterValue("valPaymentModeDebitCardTotalDue", 0);
                        report.SetParameterValue("valPaymentModeDebitCardTotalPaid", 0);
                        report.SetParameterValue("valPaymentModeDebitCardTotalUnpaid", 0);
                    }

                    // The id 3 slot fills the CreditCard group of parameters in the same way.
                    if (dPaymentModes.ContainsKey(3))
                    {
                        report.SetParameterValue("valPaymentModeCreditCard", dPaymentModes[3]);
                        report.SetParameterValue("valPaymentModeCreditCardTotalDue", dPaymentModeTotals[3]["GrandTotal"]);
                        report.SetParameterValue("valPaymentModeCreditCardTotalPaid", dPaymentModeTotals[3]["PaidSettled"]);
                        report.SetParameterValue("valPaymentModeCreditCardTotalUnpaid", dPaymentModeTotals[3]["UnpaidUnsettled"]);
                    }
                    else
                    {
                        report.SetParameterValue("valPaymentModeCreditCard", CLocale.GetTextByName("CREDITCARD", "Credit Card"));
                        report.SetParameterValue("valPaymentModeCreditCardTotalDue", 0);
                        report.SetParameterValue("valPaymentModeCreditCardTotalPaid", 0);
                        report.SetParameterValue("valPaymentModeCreditCardTotalUnpaid", 0);
                    }

                    // The id 9 slot fills the MobileMoney group of parameters.
                    if (dPaymentModes.ContainsKey(9))
                    {
                        report.SetParameterValue("valPaymentModeMobileMoney", dPaymentModes[9]);
                        report.SetParameterValue("valPaymentModeMobileMoneyTotalDue", dPaymentModeTotals[9]["GrandTotal"]);
                        report.SetParameterValue("valPaymentModeMobileMoneyTotalPaid", dPaymentModeTotals[9]["PaidSettled"]);
                        report.SetParameterValue("valPaymentModeMobileMoneyTotalUnpaid", dPaymentModeTotals[9]["UnpaidUnsettled"]);
                    }
                    else
                    {
                        report.SetParameterValue("valPaymentModeMobileMoney", CLocale.GetTextByName("MOBILEMONEY", "Mobile Money"));
                        report.SetParameterValue("valPaymentModeMobileMoneyTotalDue", 0);
                        report.SetParameterValue("valPaymentModeMobileMoneyTotalPaid", 0);
                        report.SetParameterValue("valPaymentModeMobileMoneyTotalUnpaid", 0);
                    }

                    // The id 7 slot fills the Partial group of parameters.
                    if (dPaymentModes.ContainsKey(7))
                    {
                        report.SetParameterValue("valPaymentModePartial", dPaymentModes[7]);
                        report.SetParameterValue("valPaymentModePartialTotalDue", dPaymentModeTotals[7]["GrandTotal"]);
                        report.SetParameterValue("valPaymentModePartialTotalPaid", dPaymentModeTotals[7]["PaidSettled"]);
                        report.SetParameterValue("valPaymentModePartialTotalUnpaid", dPaymentModeTotals[7]["UnpaidUnsettled"]);
                    }
                    else
                    {
                        report.SetParameterValue("valPaymentModePartial", CLocale.GetTextByName("PARTIAL", "Partial"));
                        report.SetParameterValue("valPaymentModePartialTotalDue", 0);
                        report.SetParameterValue("valPaymentModePartialTotalPaid", 0);
                        report.SetParameterValue("valPaymentModePartialTotalUnpaid", 0);
                    }

                    // The id 8 slot fills the Multiple group of parameters.
                    if (dPaymentModes.ContainsKey(8))
                    {
                        report.SetParameterValue("valPaymentModeMultiple", dPaymentModes[8]);
                        report.SetParameterValue("valPaymentModeMultipleTotalDue", dPaymentModeTotals[8]["GrandTotal"]);
                        report.SetParameterValue("valPaymentModeMultipleTotalPaid", dPaymentModeTotals[8]["PaidSettled"]);
                        report.SetParameterValue("valPaymentModeMultipleTotalUnpaid", dPaymentModeTotals[8]["UnpaidUnsettled"]);
                    }
                    else
                    {
                        report.SetParameterValue("valPaymentModeMultiple", CLocale.GetTextByName("MULTIPLE", "Multiple"));
                        report.SetParameterValue("valPaymentModeMultipleTotalDue", 0);
                        report.SetParameterValue("valPaymentModeMultipleTotalPaid", 0);
                        report.SetParameterValue("valPaymentModeMultipleTotalUnpaid", 0);
                    }

                    // Key 0 also collects rows whose PaymentModeIdFK was missing or not numeric,
                    // because of the default used when the id was read.
                    if (dPaymentModes.ContainsKey(0))
                    {
                        report.SetParameterValue("valPaymentModeNone", dPaymentModes[0]);
                        report.SetParameterValue("valPaymentModeNoneTotalDue", dPaymentModeTotals[0]["GrandTotal"]);
                        report.SetParameterValue("valPaymentModeNoneTotalPaid", dPaymentModeTotals[0]["PaidSettled"]);
                        report.SetParameterValue("valPaymentModeNoneTotalUnpaid", dPaymentModeTotals[0]["UnpaidUnsettled"]);
                    }
                    else
                    {
                        report.SetParameterValue("valPaymentModeNone", CLocale.GetTextByName("NONE", "None"));
                        report.SetParameterValue("valPaymentModeNoneTotalDue", 0);
                        report.SetParameterValue("valPaymentModeNoneTotalPaid", 0);
                        report.SetParameterValue("valPaymentModeNoneTotalUnpaid", 0);
                    }

                    // Overall sums cover every row, including ids outside the seven slots. They
                    // can therefore differ from the sum of the slot totals shown above.
                    report.SetParameterValue("valSumOfTaxableSubTotal", dSumGrandTaxableSubTotal);
                    report.SetParameterValue("valSumOfTotalTaxAmount", dSumGrandTaxAmount);
                    report.SetParameterValue("valSumOfTotalDue", dSumGrandTotal);
                    report.SetParameterValue("valSumOfTotalPaid", dSumPaidSettled);
                    report.SetParameterValue("valSumOfTotalUnpaid", dSumUnpaidUnsettled);


                    // Printed after all parameters are set and disposed when the using block ends.
                    PrintOrPreviewReport(report, reportTitle, _Owner);
                }
            }
        }

        /// <summary>
        /// Sends the caller's table to the template unchanged apart from its name, with no totals
        /// computed here. The table must not be null, because there is no substitute as in the list
        /// report. It also must not already belong to a DataSet, since Tables.Add would throw.
        /// </summary>
        public static void CustomerSaleOrdersReport
        (
            DateTime fromDate,
            DateTime toDate,
            string customerId,
            DataTable dtCustomerSalesOrders,
            IWin32Window _Owner = null
        )
        {
            // Same case-insensitive "None" check: nothing is renamed or loaded when reports are
            // switched off.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0) return;

            dtCustomerSalesOrders.TableName = "CustomerSaleOrdersList";
            DataSet dS = new DataSet();
            dS.Tables.Add(dtCustomerSalesOrders);
            dS.AcceptChanges();


            using (Report report = new Report())
            {
                // Fixed relative template path with no custom override.
                report.Load(@".\Reports\CustomerSaleOrdersList.frx");
                report.RegisterData(dS);
                // Enables each data source so the registered CustomerSaleOrdersList table reaches
                // the template.
                foreach (DataSourceBase ds in report.Dictionary.DataSources)
                {
                    ds.Enabled = true;
                }
                SetReportHeaderOptions(report);

                // Unlike the list report, no branch name is added in front of this title.
                string reportTitle = CLocale.GetTextByName("CUSTOMER_SALE_ORDERS_LIST", "Customer Sale Orders List");

                report.SetParameterValue("lblHeading", reportTitle);
                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                // Column captions; each lookup falls back to its English text.
                report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                report.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
                report.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
                report.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));
                report.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));
                // Same direction-dependent total label as the list report.
                report.SetParameterValue("lblTotal", !CLocale.RightToLeft ? CLocale.GetTextByName("TOTAL", "Total") + " : " : " : " + CLocale.GetTextByName("TOTAL", "کل رقم"));

                // Printing comes last, once all labels are set.
                PrintOrPreviewReport(report, reportTitle, _Owner);
            }
        }
    }
}

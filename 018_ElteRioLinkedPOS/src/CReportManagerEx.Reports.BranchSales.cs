/*
 * Builds branch reports with FastReport from DataTables that the caller supplies. The two day-wise
 * methods fold order rows into per-day totals, either separate sale and return rows or one
 * combined row, then build and sort a new table. The summary and inventory methods pass the
 * caller's table through as is, after renaming it. Each report method returns early when
 * CAppConfig.ReportsPrintOrPreview is "None", loads a .frx template from the Reports folder under
 * the working directory, and registers a one-table DataSet. It then sets localized label
 * parameters and hands the report to PrintOrPreviewReport. The membership card method skips that
 * check and calls PreviewEx directly.
 */
using FastReport;
using FastReport.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ElteRio.Common;
using System.Drawing;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
            
        /// <summary>
        /// Day-wise sales and returns report. With nReportType 1, a day can have up to two rows,
        /// one for sales and one for returns. With any other value, each day gets one combined row.
        /// fromDate and toDate are used only for the header text; rows are not filtered by them. A
        /// null or empty dtSaleOrderList still produces a report, with an empty table.
        /// </summary>
        public static void BranchSalesAndReturnsDayWiseListReport(DateTime fromDate, DateTime toDate, int nReportType, DataTable dtSaleOrderList, IWin32Window _Owner=null, String branchName=null)
        {
            // The comparison ignores case, so "none" or "NONE" also skip the report. No table or
            // report object is built in that case.
            if( string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0 )
            {
                return;
            }

            // Holds each distinct day key once; only its keys are used, to walk the days in
            // ascending order when output rows are built.
            SortedList<string, string> slist = new SortedList<string, string>();

            // Per-day totals of rows with OrderType 1, used only when nReportType is 1.
            Dictionary<string, BranchSaleDayWise> slSales = new Dictionary<string, BranchSaleDayWise>(StringComparer.OrdinalIgnoreCase);
            // Per-day totals of rows whose OrderType is not 1, used only when nReportType is 1.
            Dictionary<string, BranchSaleDayWise> slSaleReturns = new Dictionary<string, BranchSaleDayWise>(StringComparer.OrdinalIgnoreCase);
            // Per-day totals that are emitted only when nReportType is not 1; there every row
            // lands here whatever its OrderType.
            Dictionary<string, BranchSaleDayWise> slSaleAndReturn = new Dictionary<string, BranchSaleDayWise>(StringComparer.OrdinalIgnoreCase);

            DataTable dt;
            DataRow dRow;
            BranchSaleDayWise dv;
            DataSet ds;


            // The null-conditional makes the comparison false for a null table, so the loop is
            // skipped and an empty table is reported.
            if (dtSaleOrderList?.Rows.Count > 0)
            {
                DataRowCollection drc = dtSaleOrderList.Rows;
                int _Count = drc.Count;
                string dKey = string.Empty;

                int _OrderType = 1;
                decimal _TotalQty = 0, _GrandSubTotal = 0, _GrandDisountTotal = 0;
                DateTime dt_Created;

                for (int i = 0; i < _Count; i++)
                {

                    // OrderType 1 counts as a sale; every other value goes to the returns path in
                    // report type 1.
                    _OrderType = CTypeHelper.ToInt32(drc[i]["OrderType"], 0).Value;
                    // The direct cast throws if CreatedDate is DBNull or not a DateTime, which
                    // aborts the whole report.
                    dt_Created = (DateTime)drc[i]["CreatedDate"];
                    _TotalQty = CTypeHelper.ToDecimal(drc[i]["QuantitySold"], 0).Value;
                    _GrandSubTotal = CTypeHelper.ToDecimal(drc[i]["GrandSubTotal"], 0).Value;
                    _GrandDisountTotal = CTypeHelper.ToDecimal(drc[i]["GrandDiscountAmount"], 0).Value;

                    // Zero-padded year, month and day give an eight-character key, for example
                    // Y0307 for the seventh day of the third month of year Y. Keys of equal length
                    // made of digits sort the same way the dates do, which is what the SortedList
                    // relies on.
                    dKey = String.Format("{0}{1:00}{2:00}", dt_Created.Year, dt_Created.Month, dt_Created.Day);

                    // Add throws on a duplicate key in a SortedList, so the key is added only the
                    // first time a day is seen.
                    if( !slist.ContainsKey(dKey) )
                    {
                        slist.Add(dKey, dKey);
                    }


                    // Report type 1 keeps sales and returns apart; the else branch merges every
                    // row of a day.
                    if (nReportType == 1)
                    {
                        if ( _OrderType == 1 )
                        {

                            if ( !slSales.ContainsKey(dKey) )
                            {
                                // The first row of a day creates its bucket. CreatedDate is
                                // rebuilt from year, month and day only, so rows at different
                                // times on the same day share one bucket dated at midnight.
                                slSales[dKey] = new BranchSaleDayWise
                                {
                                    CreatedDate = new DateTime(dt_Created.Year, dt_Created.Month, dt_Created.Day)
                                };
                            }

                            dv = slSales[dKey];
                            dv.QuantitySold += _TotalQty;
                            dv.GrandSubTotal += _GrandSubTotal;
                            dv.GrandDiscountTotal += _GrandDisountTotal;
                            // The net is recomputed from the running sums rather than accumulated.
                            // Example: sales of 100 with discount 10 and 50 with discount 5 give
                            // subtotal 150, discount 15, net 135.
                            dv.GrandTotal = dv.GrandSubTotal - dv.GrandDiscountTotal;

                        }
                        else
                        {
                            if (!slSaleReturns.ContainsKey(dKey))
                            {
                                slSaleReturns[dKey] = new BranchSaleDayWise
                                {
                                    CreatedDate = new DateTime(dt_Created.Year, dt_Created.Month, dt_Created.Day)
                                };
                            }

                            dv = slSaleReturns[dKey];
                            dv.QuantitySold += _TotalQty;
                            dv.GrandSubTotal += _GrandSubTotal;
                            dv.GrandDiscountTotal += _GrandDisountTotal;
                            // Same per-day folding as for sales, kept in its own dictionary so the
                            // day's return row has its own totals.
                            dv.GrandTotal = dv.GrandSubTotal - dv.GrandDiscountTotal;


                            //// For Sale And Return
                            if (!slSaleAndReturn.ContainsKey(dKey))
                            {
                                slSaleAndReturn[dKey] = new BranchSaleDayWise
                                {
                                    CreatedDate = new DateTime(dt_Created.Year, dt_Created.Month, dt_Created.Day)
                                };
                            }

                            dv = slSaleAndReturn[dKey];
                            dv.QuantitySold += _TotalQty;
                            dv.GrandSubTotal += _GrandSubTotal;
                            dv.GrandDiscountTotal += _GrandDisountTotal;
                            dv.GrandTotal -= (dv.GrandSubTotal - dv.GrandDiscountTotal);

                        }
                    }
                    else
                    { 
                        // Combined mode uses only this dictionary, so slSales and slSaleReturns
                        // stay empty.
                        if (!slSaleAndReturn.ContainsKey(dKey))
                        {
                            slSaleAndReturn[dKey] = new BranchSaleDayWise
                            {
                                CreatedDate = new DateTime(dt_Created.Year, dt_Created.Month, dt_Created.Day)
                            };
                        }

                        dv = slSaleAndReturn[dKey];
                        dv.QuantitySold += _TotalQty;
                        dv.GrandSubTotal += _GrandSubTotal;
                        dv.GrandDiscountTotal += _GrandDisountTotal;
                        // The row's own net is added whatever its OrderType. Example: a sale of
                        // 100 with discount 10 and a return of 20 with no discount on one day give
                        // net 110 and QuantitySold equal to both quantities added.
                        dv.GrandTotal += (_GrandSubTotal - _GrandDisountTotal);


                    }


                }

            }
            

            // Column names of the output table. ItemTotal holds the summed GrandSubTotal,
            // ItemTotalDiscount holds the summed GrandDiscountAmount, and NetItemTotal holds the
            // computed net.
            dt = new DataTable("BranchSalesDayWiseList");
            dt.Columns.Add("CreatedDateString", typeof(string));
            dt.Columns.Add("CreatedDate", typeof(DateTime));
            dt.Columns.Add("QuantitySold", typeof(decimal));
            dt.Columns.Add("ItemTotal", typeof(decimal));
            dt.Columns.Add("ItemTotalDiscount", typeof(decimal));
            dt.Columns.Add("NetItemTotal", typeof(decimal));
            dt.AcceptChanges();


            dRow = null;
            dv = null;
            // This must test the same nReportType as the folding loop, because each mode fills
            // different dictionaries.
            if (nReportType == 1)
            {

                // Walking slist gives days in ascending key order. For each day, the sales row is
                // written before the returns row.
                foreach (KeyValuePair<string, string> kv in slist)
                {

                    if ( slSales.ContainsKey(kv.Key) )
                    {
                        dv = slSales[kv.Key];

                        dRow = dt.NewRow();
                        // CreatedDateString is the date as text in the locale's DateFormat, next
                        // to the DateTime value used for sorting.
                        dRow["CreatedDateString"] = CFormatHelper.FormDateTime(dv.CreatedDate, CLocale.DateFormat);
                        dRow["CreatedDate"] = dv.CreatedDate;
                        dRow["QuantitySold"] = dv.QuantitySold;
                        dRow["ItemTotal"] = dv.GrandSubTotal;
                        dRow["ItemTotalDiscount"] = dv.GrandDiscountTotal;
                        dRow["NetItemTotal"] = dv.GrandTotal;
                        dt.Rows.Add(dRow);
                    }

                    if (slSaleReturns.ContainsKey(kv.Key))
                    {
                        dv = slSaleReturns[kv.Key];

                        dRow = dt.NewRow();
                        dRow["CreatedDateString"] = CFormatHelper.FormDateTime(dv.CreatedDate, CLocale.DateFormat);
                        dRow["CreatedDate"] = dv.CreatedDate;
                        dRow["QuantitySold"] = dv.QuantitySold;
                        dRow["ItemTotal"] = dv.GrandSubTotal;
                        dRow["ItemTotalDiscount"] = dv.GrandDiscountTotal;
                        dRow["NetItemTotal"] = dv.GrandTotal;
                        dt.Rows.Add(dRow);
                    }

                }
            }
            else
            {
                // Days without a combined bucket are skipped. In this mode every day seen has one,
                // because the else branch above fills slSaleAndReturn for each row.
                foreach (KeyValuePair<string, string> kv in slist)
                {

                    if (slSaleAndReturn.ContainsKey(kv.Key))
                    {
                        dv = slSaleAndReturn[kv.Key];

                        dRow = dt.NewRow();
                        dRow["CreatedDateString"] = CFormatHelper.FormDateTime(dv.CreatedDate, CLocale.DateFormat);
                        dRow["CreatedDate"] = dv.CreatedDate;
                        dRow["QuantitySold"] = dv.QuantitySold;
                        dRow["ItemTotal"] = dv.GrandSubTotal;
                        dRow["ItemTotalDiscount"] = dv.GrandDiscountTotal;
                        dRow["NetItemTotal"] = dv.GrandTotal;
                        dt.Rows.Add(dRow);
                    }

                }
            }
            
            
            //// Sort Date wise
            DataView dvSort = (new DataView(dt) { Sort = "CreatedDate" });
            // ToTable copies the sorted view into a new table. The name is then set again, because
            // the template's data is registered under the table name.
            dt = dvSort.ToTable(); 
            dt.TableName = "BranchSalesDayWiseList";


            // The sorted table is added to a fresh DataSet. This is possible because ToTable
            // returns a table that belongs to no DataSet.
            ds = new DataSet();
            ds.Tables.Add(dt);
            ds.AcceptChanges();


            // The using block disposes the report once PrintOrPreviewReport returns.
            using (Report report = new Report())
            {
                // The relative path resolves against the process's current directory, not the
                // executable's folder.
                report.Load(".\\Reports\\BranchSaleAndReturnDayWise.frx");
                report.RegisterData(ds);
                // Every data source in the report dictionary is enabled, so the registered table
                // is available to the template even if the template does not enable it.
                foreach (DataSourceBase ds1 in report.Dictionary.DataSources) { ds1.Enabled = true; }
                SetReportHeaderOptions(report);

                String heading = CLocale.GetTextByName("SALES_AND_RETURNS_DAY_WISE", "Sales And Returns Day Wise");
                // With a branch name such as "North", the heading becomes "North - " followed by
                // the localized title; blank or whitespace-only names keep the plain title.
                if (!String.IsNullOrWhiteSpace(branchName))
                {
                    heading = branchName + " - " + CLocale.GetTextByName("SALES_AND_RETURNS_DAY_WISE", "Sales And Returns Day Wise");
                }
                report.SetParameterValue("lblHeading", heading );




                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // Only the date part of fromDate is shown, formatted with the locale's DateFormat.
                report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                // Column captions are passed as parameters so the template shows localized text.
                // The second argument is the fallback text for each lookup key.
                report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                report.SetParameterValue("hdrQuantitySold", CLocale.GetTextByName("hdrQuantitySold", "Qty. Sold"));
                report.SetParameterValue("hdrRetailValue", CLocale.GetTextByName("hdrRetailValue", "Retail Value"));
                report.SetParameterValue("hdrNetDiscount", CLocale.GetTextByName("hdrNetDiscount", "Net Discount"));
                report.SetParameterValue("hdrNetRetailValue", CLocale.GetTextByName("hdrNetRetailValue", "Net Retail Value"));

                //// Print or Preview Report
                PrintOrPreviewReport(report, heading, _Owner);
            }
        }


        /// <summary>
        /// Runs the same folding, table building and sorting as
        /// BranchSalesAndReturnsDayWiseListReport. It differs only in the template file it loads.
        /// Changes to the aggregation need to be made in both methods to keep them in step.
        /// </summary>
        public static void BranchRestuSalesAndReturnsDayWiseListReport(DateTime fromDate, DateTime toDate, int nReportType, DataTable dtSaleOrderList, IWin32Window _Owner=null, String branchName=null)
        {
            if( string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0 )
            {
                return;
            }

            SortedList<string, string> slist = new SortedList<string, string>();

            Dictionary<string, BranchSaleDayWise> slSales = new Dictionary<string, BranchSaleDayWise>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, BranchSaleDayWise> slSaleReturns = new Dictionary<string, BranchSaleDayWise>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, BranchSaleDayWise> slSaleAndReturn = new Dictionary<string, BranchSaleDayWise>(StringComparer.OrdinalIgnoreCase);

            DataTable dt;
            DataRow dRow;
            BranchSaleDayWise dv;
            DataSet ds;


            // A null table fails this test through the null-conditional and yields an empty
            // report.
            if (dtSaleOrderList?.Rows.Count > 0)
            {
                DataRowCollection drc = dtSaleOrderList.Rows;
                int _Count = drc.Count;
                string dKey = string.Empty;

                int _OrderType = 1;
                decimal _TotalQty = 0, _GrandSubTotal = 0, _GrandDisountTotal = 0;
                DateTime dt_Created;

                for (int i = 0; i < _Count; i++)
                {

                    _OrderType = CTypeHelper.ToInt32(drc[i]["OrderType"], 0).Value;
                    dt_Created = (DateTime)drc[i]["CreatedDate"];
                    _TotalQty = CTypeHelper.ToDecimal(drc[i]["QuantitySold"], 0).Value;
                    _GrandSubTotal = CTypeHelper.ToDecimal(drc[i]["GrandSubTotal"], 0).Value;
                    _GrandDisountTotal = CTypeHelper.ToDecimal(drc[i]["GrandDiscountAmount"], 0).Value;

                    // The eight-digit day key again orders chronologically in the SortedList
                    // below.
                    dKey = String.Format("{0}{1:00}{2:00}", dt_Created.Year, dt_Created.Month, dt_Created.Day);

                    if( !slist.ContainsKey(dKey) )
                    {
                        slist.Add(dKey, dKey);
                    }


                    if (nReportType == 1)
                    {
                        if ( _OrderType == 1 )
                        {

                            if ( !slSales.ContainsKey(dKey) )
                            {
                                slSales[dKey] = new BranchSaleDayWise
                                {
                                    CreatedDate = new DateTime(dt_Created.Year, dt_Created.Month, dt_Created.Day)
                                };
                            }

                            dv = slSales[dKey];
                            dv.QuantitySold += _TotalQty;
                            dv.GrandSubTotal += _GrandSubTotal;
                            dv.GrandDiscountTotal += _GrandDisountTotal;
                            // The net is recalculated from running totals for each sales row of
                            // the day.
                            dv.GrandTotal = dv.GrandSubTotal - dv.GrandDiscountTotal;

                        }
                        else
                        {
                            if (!slSaleReturns.ContainsKey(dKey))
                            {
                                slSaleReturns[dKey] = new BranchSaleDayWise
                                {
                                    CreatedDate = new DateTime(dt_Created.Year, dt_Created.Month, dt_Created.Day)
                                };
                            }

                            dv = slSaleReturns[dKey];
                            dv.QuantitySold += _TotalQty;
                            dv.GrandSubTotal += _GrandSubTotal;
                            dv.GrandDiscountTotal += _GrandDisountTotal;
                            dv.GrandTotal = dv.GrandSubTotal - dv.GrandDiscountTotal;


                            //// For Sale And Return
                            if (!slSaleAndReturn.ContainsKey(dKey))
                            {
                                slSaleAndReturn[dKey] = new BranchSaleDayWise
                                {
                                    CreatedDate = new DateTime(dt_Created.Year, dt_Created.Month, dt_Created.Day)
                                };
                            }

                            dv = slSaleAndReturn[dKey];
                            dv.QuantitySold += _TotalQty;
                            dv.GrandSubTotal += _GrandSubTotal;
                            dv.GrandDiscountTotal += _GrandDisountTotal;
                            dv.GrandTotal -= (dv.GrandSubTotal - dv.GrandDiscountTotal);

                        }
                    }
                    else
                    { 
                        if (!slSaleAndReturn.ContainsKey(dKey))
                        {
                            slSaleAndReturn[dKey] = new BranchSaleDayWise
                            {
                                CreatedDate = new DateTime(dt_Created.Year, dt_Created.Month, dt_Created.Day)
                            };
                        }

                        dv = slSaleAndReturn[dKey];
                        dv.QuantitySold += _TotalQty;
                        dv.GrandSubTotal += _GrandSubTotal;
                        dv.GrandDiscountTotal += _GrandDisountTotal;
                        // Combined mode adds each row's own net, so sales and returns of a day are
                        // summed together.
                        dv.GrandTotal += (_GrandSubTotal - _GrandDisountTotal);


                    }


                }

            }
            

            // This schema is identical to the one in the other day-wise method, including the
            // table name.
            dt = new DataTable("BranchSalesDayWiseList");
            dt.Columns.Add("CreatedDateString", typeof(string));
            dt.Columns.Add("CreatedDate", typeof(DateTime));
            dt.Columns.Add("QuantitySold", typeof(decimal));
            dt.Columns.Add("ItemTotal", typeof(decimal));
            dt.Columns.Add("ItemTotalDiscount", typeof(decimal));
            dt.Columns.Add("NetItemTotal", typeof(decimal));
            dt.AcceptChanges();


            dRow = null;
            dv = null;
            // Type 1 can write two rows per day, sales first then returns; other types write one
            // row per day.
            if (nReportType == 1)
            {

                foreach (KeyValuePair<string, string> kv in slist)
                {

                    if ( slSales.ContainsKey(kv.Key) )
                    {
                        dv = slSales[kv.Key];

                        dRow = dt.NewRow();
                        dRow["CreatedDateString"] = CFormatHelper.FormDateTime(dv.CreatedDate, CLocale.DateFormat);
                        dRow["CreatedDate"] = dv.CreatedDate;
                        dRow["QuantitySold"] = dv.QuantitySold;
                        dRow["ItemTotal"] = dv.GrandSubTotal;
                        dRow["ItemTotalDiscount"] = dv.GrandDiscountTotal;
                        dRow["NetItemTotal"] = dv.GrandTotal;
                        dt.Rows.Add(dRow);
                    }

                    if (slSaleReturns.ContainsKey(kv.Key))
                    {
                        dv = slSaleReturns[kv.Key];

                        dRow = dt.NewRow();
                        dRow["CreatedDateString"] = CFormatHelper.FormDateTime(dv.CreatedDate, CLocale.DateFormat);
                        dRow["CreatedDate"] = dv.CreatedDate;
                        dRow["QuantitySold"] = dv.QuantitySold;
                        dRow["ItemTotal"] = dv.GrandSubTotal;
                        dRow["ItemTotalDiscount"] = dv.GrandDiscountTotal;
                        dRow["NetItemTotal"] = dv.GrandTotal;
                        dt.Rows.Add(dRow);
                    }

                }
            }
            else
            {
                foreach (KeyValuePair<string, string> kv in slist)
                {

                    if (slSaleAndReturn.ContainsKey(kv.Key))
                    {
                        dv = slSaleAndReturn[kv.Key];

                        dRow = dt.NewRow();
                        dRow["CreatedDateString"] = CFormatHelper.FormDateTime(dv.CreatedDate, CLocale.DateFormat);
                        dRow["CreatedDate"] = dv.CreatedDate;
                        dRow["QuantitySold"] = dv.QuantitySold;
                        dRow["ItemTotal"] = dv.GrandSubTotal;
                        dRow["ItemTotalDiscount"] = dv.GrandDiscountTotal;
                        dRow["NetItemTotal"] = dv.GrandTotal;
                        dt.Rows.Add(dRow);
                    }

                }
            }
            
            
            //// Sort Date wise
            DataView dvSort = (new DataView(dt) { Sort = "CreatedDate" });
            // The table is re-sorted on CreatedDate and renamed before it is registered.
            dt = dvSort.ToTable(); 
            dt.TableName = "BranchSalesDayWiseList";


            ds = new DataSet();
            ds.Tables.Add(dt);
            ds.AcceptChanges();


            using (Report report = new Report())
            {
                // This is the only step that differs from the other day-wise method: a different
                // .frx file is loaded.
                report.Load(".\\Reports\\BranchRestuSaleAndReturnDayWise.frx");
                report.RegisterData(ds);
                foreach (DataSourceBase ds1 in report.Dictionary.DataSources) { ds1.Enabled = true; }
                SetReportHeaderOptions(report);

                // The branch name, when not blank, is prefixed to the heading with " - ".
                String heading = CLocale.GetTextByName("SALES_AND_RETURNS_DAY_WISE", "Sales And Returns Day Wise");
                if (!String.IsNullOrWhiteSpace(branchName))
                {
                    heading = branchName + " - " + CLocale.GetTextByName("SALES_AND_RETURNS_DAY_WISE", "Sales And Returns Day Wise");
                }
                report.SetParameterValue("lblHeading", heading );




                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                report.SetParameterValue("hdrQuantitySold", CLocale.GetTextByName("hdrQuantitySold", "Qty. Sold"));
                report.SetParameterValue("hdrRetailValue", CLocale.GetTextByName("hdrRetailValue", "Retail Value"));
                report.SetParameterValue("hdrNetDiscount", CLocale.GetTextByName("hdrNetDiscount", "Net Discount"));
                report.SetParameterValue("hdrNetRetailValue", CLocale.GetTextByName("hdrNetRetailValue", "Net Retail Value"));

                //// Print or Preview Report
                PrintOrPreviewReport(report, heading, _Owner);
            }
        }

        /// <summary>
        /// Summary report over the caller's table. SummaryType 1 rows add GrandTotal to the sales
        /// figure; all other rows add to the returns figure. Both totals are shown as header
        /// parameters beside the table's own rows.
        /// </summary>
        public static void BranchSalesSummaryReport(DateTime fromDate, DateTime toDate, DataTable dtSaleOrderList, IWin32Window _Owner=null )
        {
            if( string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0 )
            {
                return;
            }

            // A null table is replaced with an empty one, so the report still prints, with both
            // totals at zero.
            if (dtSaleOrderList == null) dtSaleOrderList = new DataTable("SaleAndReturnSummaryList");

            decimal sales, returns;
            sales = returns = 0;

            if (dtSaleOrderList?.Rows.Count > 0)
            {
                foreach (DataRow dr in dtSaleOrderList.Rows)
                {
                    // SummaryType and GrandTotal are read as any numeric type the database client
                    // gives (SQLite gives long or double). DBNull throws.
                    if ( Convert.ToInt32(dr["SummaryType"]) == 1 )
                    {
                        sales += Convert.ToDecimal(dr["GrandTotal"]);
                    }
                    else
                    {
                        // Any SummaryType other than 1 counts as a return. Example: rows (1, 100),
                        // (2, 30), (1, 50) give sales 150 and returns 30.
                        returns += Convert.ToDecimal(dr["GrandTotal"]);
                    }
                }
            }

            // This renames the caller's own table object, and the name stays changed after the
            // method returns.
            dtSaleOrderList.TableName = "SaleAndReturnSummaryList";

            DataSet ds = new DataSet();
            // DataTable can belong to only one DataSet, so Add throws if the caller's table is
            // already in another DataSet.
            ds.Tables.Add(dtSaleOrderList);
            // The caller's table is in this DataSet, so AcceptChanges commits its pending row
            // changes as well.
            ds.AcceptChanges();

            using (Report report = new Report())
            {
                report.Load(".\\Reports\\BranchSaleAndReturnSummaryReport.frx");
                report.RegisterData(ds);
                foreach (DataSourceBase ds1 in report.Dictionary.DataSources) { ds1.Enabled = true; }
                SetReportHeaderOptions(report);

                String heading = CLocale.GetTextByName("BRANCH_SALES_SUMMARY_REPORT", "Branch Sales Summary");
                report.SetParameterValue("lblHeading", heading );

                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                report.SetParameterValue("hdrBranchCode", CLocale.GetTextByName("BRANCH_CODE", "Branch Code"));
                report.SetParameterValue("hdrBranchName", CLocale.GetTextByName("BRANCH_NAME", "Branch Name"));
                report.SetParameterValue("hdrBranchCity", CLocale.GetTextByName("CITY", "City"));

                report.SetParameterValue("lblTotalSales", CLocale.GetTextByName("TOTAL_SALES", "Total Sales"));
                // Totals are formatted to the locale's number of decimal places for amounts before
                // being passed as text.
                report.SetParameterValue("valTotalSales", CFormatHelper.FormatNumber(sales, CLocale.DigitsAfterDecimalInAmount));
                report.SetParameterValue("lblTotalSaleReturns", CLocale.GetTextByName("TOTAL_SALE_RETURNS", "Total Sale Returns"));
                report.SetParameterValue("valTotalSaleReturns", CFormatHelper.FormatNumber(returns, CLocale.DigitsAfterDecimalInAmount));

                //// Print or Preview Report
                PrintOrPreviewReport(report, heading, _Owner);
            }
        }


        /// <summary>
        /// Performs the same totalling and renaming as BranchSalesSummaryReport, and it loads the
        /// same summary template file.
        /// </summary>
        public static void BranchRestuSalesSummaryReport(DateTime fromDate, DateTime toDate, DataTable dtSaleOrderList, IWin32Window _Owner=null )
        {
            if( string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0 )
            {
                return;
            }

            // A null input becomes an empty table, so both totals print as zero.
            if (dtSaleOrderList == null) dtSaleOrderList = new DataTable("SaleAndReturnSummaryList");

            decimal sales, returns;
            sales = returns = 0;

            if (dtSaleOrderList?.Rows.Count > 0)
            {
                foreach (DataRow dr in dtSaleOrderList.Rows)
                {
                    // SummaryType and GrandTotal may come as any numeric type. DBNull throws on the
                    // conversion.
                    if ( Convert.ToInt32(dr["SummaryType"]) == 1 )
                    {
                        sales += Convert.ToDecimal(dr["GrandTotal"]);
                    }
                    else
                    {
                        // Every row whose SummaryType is not 1 counts toward returns.
                        returns += Convert.ToDecimal(dr["GrandTotal"]);
                    }
                }
            }

            // The caller's table is renamed in place and then placed in a new DataSet. This throws
            // if the table already belongs to one.
            dtSaleOrderList.TableName = "SaleAndReturnSummaryList";

            DataSet ds = new DataSet();
            ds.Tables.Add(dtSaleOrderList);
            ds.AcceptChanges();

            using (Report report = new Report())
            {
                // The same .frx as BranchSalesSummaryReport, so both summary methods lay out
                // identically.
                report.Load(".\\Reports\\BranchSaleAndReturnSummaryReport.frx");
                report.RegisterData(ds);
                foreach (DataSourceBase ds1 in report.Dictionary.DataSources) { ds1.Enabled = true; }
                SetReportHeaderOptions(report);

                String heading = CLocale.GetTextByName("BRANCH_SALES_SUMMARY_REPORT", "Branch Sales Summary");
                report.SetParameterValue("lblHeading", heading );

                report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));
                report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

                report.SetParameterValue("hdrBranchCode", CLocale.GetTextByName("BRANCH_CODE", "Branch Code"));
                report.SetParameterValue("hdrBranchName", CLocale.GetTextByName("BRANCH_NAME", "Branch Name"));
                report.SetParameterValue("hdrBranchCity", CLocale.GetTextByName("CITY", "City"));

                report.SetParameterValue("lblTotalSales", CLocale.GetTextByName("TOTAL_SALES", "Total Sales"));
                report.SetParameterValue("valTotalSales", CFormatHelper.FormatNumber(sales, CLocale.DigitsAfterDecimalInAmount));
                report.SetParameterValue("lblTotalSaleReturns", CLocale.GetTextByName("TOTAL_SALE_RETURNS", "Total Sale Returns"));
                report.SetParameterValue("valTotalSaleReturns", CFormatHelper.FormatNumber(returns, CLocale.DigitsAfterDecimalInAmount));

                //// Print or Preview Report
                PrintOrPreviewReport(report, heading, _Owner);
            }
        }


        /// <summary>
        /// Inventory report that passes the caller's table straight to the template. It does no
        /// totalling of its own. The table must not be null, since it is renamed in place.
        /// </summary>
        public static void BranchInventoryReport(DataTable dtSaleOrderList, String branchName=null, IWin32Window _Owner=null)
        {
            if( string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0 )
            {
                return;
            }

            // Renaming changes the caller's table, which keeps the new name after the call.
            dtSaleOrderList.TableName = "BranchInventoryList";

            DataSet ds = new DataSet();
            // Add throws if the table is already part of another DataSet.
            ds.Tables.Add(dtSaleOrderList);
            ds.AcceptChanges();


            using (Report report = new Report())
            {
                report.Load(".\\Reports\\BranchInventory.frx");
                report.RegisterData(ds);
                foreach (DataSourceBase ds1 in report.Dictionary.DataSources) { ds1.Enabled = true; }
                SetReportHeaderOptions(report);

                String heading = CLocale.GetTextByName("INVENTORY", "Inventory");
                // When a branch name is given, it is prefixed to the localized "Inventory"
                // heading.
                if (!String.IsNullOrWhiteSpace(branchName))
                {
                    heading = branchName + " - " + CLocale.GetTextByName("INVENTORY", "Inventory");
                }

                report.SetParameterValue("lblHeading", heading );

                // Column captions for the inventory grid are localized through the same lookup
                // used by the other reports.
                report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                report.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));
                report.SetParameterValue("hdrSize", CLocale.GetTextByName("COL_SIZE", "Size"));
                report.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                report.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                report.SetParameterValue("hdrAmount", CLocale.GetTextByName("hdrAmount", "Amount"));

                //// Print or Preview Report
                PrintOrPreviewReport(report, heading, _Owner);
            }
        }

        /// <summary>
        /// Prints a membership card whose template is chosen by badge: 3, 2 and 1 select their own
        /// files, and any other value, including 0 or a negative number, falls back to the Silver
        /// template. ReportsPrintOrPreview is not checked here, so the "None" setting does not stop
        /// the card.
        /// </summary>
        public static void PrintMembershipCard(int _Badge, string _MemberName, string _MembershipNumber)
        {

            using (Report report = new Report())
            {
                // The badge is tested from highest to lowest. Only exact values 1 to 3 reach a
                // named template other than Silver.
                if( _Badge == 3 )
                {
                    report.Load(".\\Reports\\MembershipCard-Emerald.frx");
                }
                else if ( _Badge == 2 )
                {
                    report.Load(".\\Reports\\MembershipCard-Platinum.frx");
                }
                else if( _Badge == 1 )
                {
                    report.Load(".\\Reports\\MembershipCard-Gold.frx");
                }
                else
                {
                    report.Load(".\\Reports\\MembershipCard-Silver.frx");
                }
                


                // The same name and number parameters are set whichever of the four templates was
                // loaded.
                report.SetParameterValue("MemberName", _MemberName);
                report.SetParameterValue("MembershipNumber", _MembershipNumber);

                ((report.FindObject("MembershipBarCode")) as FastReport.Barcode.BarcodeObject).Text = _MembershipNumber;

                // Goes through PreviewEx with the configured printer name, "A5", a localized
                // title, false and 1 rather than through PrintOrPreviewReport. The report is
                // disposed when the using block ends.
                report.PreviewEx(
                                    CAppConfig.ReportsPrinterName,
                                    "A5",
                                    CLocale.GetTextByName("MEMBERSHIP_CARD", "Membership Card"),
                                    false,
                                    1
                                    );
            }
        }


    }
}

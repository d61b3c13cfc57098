/*
 * Three menu handlers that build restaurant sales reports for one chosen branch office. Each one
 * checks a permission, asks for an office and a date range, builds a list of CFilter objects and
 * fetches a DataTable through CClientContext.Current.LinkedPOS while a wait dialog is shown. It
 * then posts a BACKOFFICE audit entry and opens a modal ReportDataWindow, whose print event hands
 * the table and dates to CReportManagerEx. The day-wise handler folds the fetched rows into one
 * total per calendar day before display. The other two handlers show the fetched table as it is.
 */
#region Imports 

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.Windows;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MessagingCommon;

#endregion


namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {

        #region Restaurant Reports

        /// <summary>
        /// mnuReports_BRANCHES_RESTAURANT_SALES_Click
        /// </summary>        
        private void mnuReports_BRANCHES_RESTAURANT_SALES_Click(object sender, EventArgs e)
        {
            // Any result other than OK shows the localized no-privileges message and ends the
            // handler before any dialog opens, so nothing is fetched or audited.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 26) != enReturnCode.OK)
            {
                // The text is looked up by the enum name, with the MsgMap entry for the current
                // language's two-letter code passed as the second argument.
                Msg.Err(CLocale.GetTextByName(enReturnCode.MSG_REN_NO_SUFFICIENT_PRIVILEGES.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.MSG_REN_NO_SUFFICIENT_PRIVILEGES]));
                return;
            }
            int orderTypes = 0;
            VMOrgOffices selOffice = null;
            DateTime fromDate = DateTime.Now;
            DateTime toDate = DateTime.Now;
            // This dialog returns the office and both dates together. The values are copied out
            // inside the using block, before the dialog is disposed. Cancelling ends the handler
            // with no fetch and no audit entry.
            using (OfficeLookupDialogEx popup = new OfficeLookupDialogEx())
            {
                if (popup.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                orderTypes = 0;
                selOffice = popup._SelectedOffice;
                fromDate = popup._FromDate;
                toDate = popup._ToDate;
            }
            // The fetch call takes a list of office ids, so the single selected office is wrapped
            // in a one-item list.
            List<int> selectedOffices = new List<int>() { selOffice.OfficeIdPK };
            //Prepare filters
            List<CFilter> filtersList = new List<CFilter>();
            // A Between filter takes its two bounds as Values in from-then-to order. Here no
            // ObjectName is set, and the dialog dates are used as returned, without the start- and
            // end-of-day adjustment that the other two handlers apply.
            CFilter filter = new CFilter()
            {
                CLRDataType = typeof(System.DateTime).ToString(),
                ColumnName = "CreatedDate",
                ContentType = enGridColumnContentType.DateTime,
                Operator = "Between"
            };
            filter.Values.Add(fromDate);
            filter.Values.Add(toDate);
            filtersList.Add(filter);
            if (orderTypes != -1)
            {
                filter = new CFilter()
                {
                    CLRDataType = typeof(int).ToString(),
                    ColumnName = "OrderTypeIdFK",
                    ContentType = enGridColumnContentType.Number,
                    Operator = "EqualTo"
                };
                filter.Values.Add(orderTypes.ToString());
                filtersList.Add(filter);
            }
            //We need to set report data.
            DataTable dtBranchSalesData = null;
            //Get the data rows
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate ()
            {
                // The fetch runs inside the wait dialog's delegate. Its result comes back through
                // the ref parameter into the captured local, which is read only after
                // ShowWaitDialog returns.
                CClientContext.Current.LinkedPOS.GetBranchRestuSalesData(selectedOffices, filtersList?.Transform(), ref dtBranchSalesData);
            });

            string reportName = "";
            // The report name in the audit text is the clicked menu item's caption. If the event
            // came from anything other than a ToolStripMenuItem, the name stays empty.
            ToolStripMenuItem miClicked = sender as ToolStripMenuItem;
            if (miClicked != null)
            {
                reportName = miClicked.Text;
            }
            // The audit entry is posted before the report window opens, so it is recorded even if
            // the user closes the window without printing. It takes the current user's office and
            // sales desk, not the office picked for the report, and a fresh GUID as its key.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - ({1} TO {2})", reportName, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
            });//post the audit entry

            // The window is disposed by the using block once its modal session ends.
            ReportDataWindow pf = new ReportDataWindow();
            pf.ReportTitle = selOffice.OfficeName + " - " + CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");
            pf.ReportData = dtBranchSalesData;
            using (ReportDataWindow frm = pf)
            {
                // The handler is attached before ShowDialog so that any print request made during
                // the modal session reaches the report manager. It receives the table from the
                // window together with the dates captured from the dialog.
                frm.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    CReportManagerEx.RestuSaleOrdersListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
                };
                frm.ShowDialog(this);
            }
        }


        /// <summary>
        /// mnuReports_BRANCHES_RESTAURANT_SALES_DAY_WISE_Click
        /// </summary>        
        private void mnuReports_BRANCHES_RESTAURANT_SALES_DAY_WISE_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 26) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.MSG_REN_NO_SUFFICIENT_PRIVILEGES.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.MSG_REN_NO_SUFFICIENT_PRIVILEGES]));
                return;
            }
            VMOrgOffices selOffice = null;
            // The office is chosen first, and cancelling ends the handler. A separate date-range
            // dialog follows, and all later work runs only if that second dialog also returns OK.
            using (OfficeLookupDialog popup = new OfficeLookupDialog())
            {
                if (popup.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                selOffice = popup._SelectedOffice;
            }
            // These defaults cover today from start to end of day. Every later use sits inside the
            // OK branch, where both values are overwritten first.
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;
            using (ElteRio.Windows.DateRangeDialog popup = new DateRangeDialog())
            {
                if (popup.ShowDialog(this) == DialogResult.OK)
                {
                    List<int> selectedOffices = new List<int>();
                    selectedOffices.Add(selOffice.OfficeIdPK);
                    // Normalizing to start and end of day makes the range cover whole days. A
                    // start of 10:30 becomes midnight of that day, and the end becomes the last
                    // moment of the end day.
                    fromDate = CTypeHelper.ToStartOfDay(popup.StartDate).Value;
                    toDate = CTypeHelper.ToEndOfDay(popup.EndDate).Value;
                    //Prepare filters
                    List<CFilter> filtersList = new List<CFilter>();
                    // ObjectName qualifies CreatedDate as the RestuOrders column for the backend
                    // query.
                    CFilter filter = new CFilter()
                    {
                        ObjectName = "RestuOrders",
                        CLRDataType = typeof(System.DateTime).ToString(),
                        ColumnName = "CreatedDate",
                        ContentType = enGridColumnContentType.DateTime,
                        Operator = "Between"
                    };
                    filter.Values.Add(fromDate);
                    filter.Values.Add(toDate);
                    filtersList.Add(filter);
                    //We need to set report data.
                    DataTable dtBranchSalesList = null;
                    //Get the data rows
                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate ()
                    {
                        // This call returns order rows with item-level quantities. The loop below
                        // relies on the CreatedDate, QuantitySold, GrandSubTotal,
                        // GrandDiscountAmount and RestuOrderIdPK columns.
                        CClientContext.Current.LinkedPOS.GetBranchRestuSaleDayWiseData(selectedOffices, filtersList?.Transform(), ref dtBranchSalesList);
                    });
                    string reportName = "";
                    ToolStripMenuItem miClicked = sender as ToolStripMenuItem;
                    if (miClicked != null)
                    {
                        reportName = miClicked.Text;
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
                        Description = string.Format("{0} - ({1} TO {2})", reportName, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
                    });//post the audit entry
                    CReportManagerEx.BranchSaleDayWise dayWiseRow;
                    // Each entry holds the running totals for one calendar day, keyed by a
                    // yyyymmdd string. The key holds only digits, so the case-insensitive comparer
                    // changes nothing.
                    Dictionary<string, CReportManagerEx.BranchSaleDayWise> daysSummary = new Dictionary<string, CReportManagerEx.BranchSaleDayWise>(StringComparer.OrdinalIgnoreCase);

                    // A null table makes the comparison null, which counts as false. Both null and
                    // empty results therefore yield a report with columns but no rows.
                    if (dtBranchSalesList?.Rows.Count > 0)
                    {
                        DataRowCollection lsts = dtBranchSalesList.Rows;
                        int cnt = lsts.Count;

                        string yyyymmdd = string.Empty;
                        DateTime createdDate;
                        decimal quantitySold = 0, grandSubTotal = 0, grandDiscountTotal = 0;
                        var countedOrders = new HashSet<string>();
                        for (int i = 0; i < cnt; i++)
                        {
                            // The cast needs CreatedDate to hold a DateTime on every row.
                            createdDate = (DateTime)lsts[i]["CreatedDate"];
                            // 0m is passed as the default for each amount read from the row.
                            quantitySold = CTypeHelper.ToDecimal(lsts[i]["QuantitySold"], 0m).Value;
                            grandSubTotal = CTypeHelper.ToDecimal(lsts[i]["GrandSubTotal"], 0m).Value;
                            grandDiscountTotal = CTypeHelper.ToDecimal(lsts[i]["GrandDiscountAmount"], 0m).Value;
                            // The key is the four-digit year followed by the zero-padded month and
                            // day. Month 3 and day 5 give the year followed by "0305", so times
                            // within one day share a key.
                            yyyymmdd = string.Format("{0}{1:00}{2:00}", createdDate.Year, createdDate.Month, createdDate.Day);
                            if (daysSummary.ContainsKey(yyyymmdd) == false)
                            {
                                // The first row seen for a day creates its entry, with the time
                                // part removed from the date.
                                daysSummary[yyyymmdd] = new CReportManagerEx.BranchSaleDayWise()
                                {
                                    CreatedDate = new DateTime(createdDate.Year, createdDate.Month, createdDate.Day)
                                };
                            }
                            dayWiseRow = daysSummary[yyyymmdd];
                            // Quantity is summed over every item row, unlike the order totals
                            // below.
                            dayWiseRow.QuantitySold += quantitySold;
                            // An order's figures repeat on each of its item rows, so they are added
                            // on its first row only.
                            if (countedOrders.Add(lsts[i]["RestuOrderIdPK"].ToString()))
                            {
                                // countedOrders spans all days, so each order's figures are added
                                // once overall, to the day of its first row. For an order with two
                                // item rows showing subtotal 100 and discount 10, both quantities
                                // are added but 100 and 10 are added once.
                                dayWiseRow.GrandSubTotal += grandSubTotal; ;
                                dayWiseRow.GrandDiscountTotal += grandDiscountTotal;
                            }
                            // The net total is recomputed after every row, so it always equals
                            // subtotal minus discount for the day. With the figures above, that is
                            // 100 - 10 = 90.
                            dayWiseRow.GrandTotal = dayWiseRow.GrandSubTotal - dayWiseRow.GrandDiscountTotal;
                        }
                    }
                    // The output columns use item-style names, but they are filled from the
                    // per-day order subtotal, discount and net total.
                    DataTable dt = new DataTable("BranchSalesDayWiseList");
                    dt.Columns.Add("CreatedDateString", typeof(string));
                    dt.Columns.Add("CreatedDate", typeof(DateTime));
                    dt.Columns.Add("QuantitySold", typeof(decimal));
                    dt.Columns.Add("ItemTotal", typeof(decimal));
                    dt.Columns.Add("ItemTotalDiscount", typeof(decimal));
                    dt.Columns.Add("NetItemTotal", typeof(decimal));
                    // AcceptChanges on the empty table, before any rows are added, only commits
                    // the column schema.
                    dt.AcceptChanges();
                    DataRow row = null;
                    CReportManagerEx.BranchSaleDayWise newVal = null;
                    // Dictionary enumeration order is not guaranteed, which is why the table is
                    // sorted by date afterwards.
                    foreach (string key in daysSummary.Keys)
                    {
                        newVal = daysSummary[key];
                        row = dt.NewRow();
                        row["CreatedDateString"] = CFormatHelper.FormDateTime(newVal.CreatedDate, CLocale.DateFormat);
                        row["CreatedDate"] = newVal.CreatedDate;
                        row["QuantitySold"] = newVal.QuantitySold;
                        row["ItemTotal"] = newVal.GrandSubTotal;
                        row["ItemTotalDiscount"] = newVal.GrandDiscountTotal;
                        row["NetItemTotal"] = newVal.GrandTotal;
                        dt.Rows.Add(row);
                    }
                    // The DataView sorts ascending by the DateTime column rather than by the
                    // formatted string, and ToTable copies the rows into a new table in that
                    // order.
                    dt = new DataView(dt) { Sort = "CreatedDate" }.ToTable();
                    ReportDataWindow pf = new ReportDataWindow();
                    pf.ReportTitle = selOffice.OfficeName + " - " + CLocale.GetTextByName("SALES_DAY_WISE", "Sales Day Wise");
                    pf.ReportData = dt;
                    using (ReportDataWindow frm = pf)
                    {
                        frm.OnPrintReportData += delegate (DataTable _ReportData)
                        {
                            // The office name is passed as the last argument so that the printed
                            // report can show it.
                            CReportManagerEx.BranchRestuSalesDayWiseListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance, selOffice.OfficeName);
                        };
                        frm.ShowDialog(this);
                    }
                }
            }
        }


        /// <summary>
        /// mnuReports_BRANCHES_RESTAURANT_SALES_ITEM_WISE_Click
        /// </summary>        
        private void mnuReports_BRANCHES_RESTAURANT_SALES_ITEM_WISE_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 26) != enReturnCode.OK)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.MSG_REN_NO_SUFFICIENT_PRIVILEGES.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.MSG_REN_NO_SUFFICIENT_PRIVILEGES]));
                return;
            }
            VMOrgOffices selOffice = null;
            // As in the day-wise handler, the office is chosen first, and the date range comes
            // from a second dialog that must also return OK.
            using (OfficeLookupDialog popup = new OfficeLookupDialog())
            {
                if (popup.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                selOffice = popup._SelectedOffice;
            }
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;
            using (ElteRio.Windows.DateRangeDialog popup = new DateRangeDialog())
            {
                if (popup.ShowDialog(this) == DialogResult.OK)
                {
                    List<int> selectedOffices = new List<int>();
                    selectedOffices.Add(selOffice.OfficeIdPK);
                    fromDate = CTypeHelper.ToStartOfDay(popup.StartDate).Value;
                    toDate = CTypeHelper.ToEndOfDay(popup.EndDate).Value;
                    //Prepare filters
                    List<CFilter> filtersList = new List<CFilter>();
                    CFilter filter = new CFilter()
                    {
                        ObjectName = "RestuOrders",
                        CLRDataType = typeof(System.DateTime).ToString(),
                        ColumnName = "CreatedDate",
                        ContentType = enGridColumnContentType.DateTime,
                        Operator = "Between"
                    };
                    filter.Values.Add(fromDate);
                    filter.Values.Add(toDate);
                    filtersList.Add(filter);
                    //We need to set report data.
                    DataTable dtBranchSalesItemWiseData = null;
                    //Get the data rows
                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate ()
                    {
                        // The item-wise rows are shown and printed exactly as fetched, with no
                        // grouping on the client.
                        CClientContext.Current.LinkedPOS.GetBranchRestuSaleItemWiseData(selectedOffices, filtersList?.Transform(), ref dtBranchSalesItemWiseData);
                    });
                    string reportName = "";
                    ToolStripMenuItem miClicked = sender as ToolStripMenuItem;
                    if (miClicked != null)
                    {
                        reportName = miClicked.Text;
                    }
                    // The audit entry is built the same way as in the other handlers, using the
                    // menu caption and the normalized dates.
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                    {
                        AuditIdPK = Guid.NewGuid().ToString(),
                        ActionDate = CDT.GetCurrentDateTime(),
                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                        AuditEntity = "BACKOFFICE",
                        Actions = "REPORT_PRINTED",
                        Description = string.Format("{0} - ({1} TO {2})", reportName, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
                    });//post the audit entry

                    ReportDataWindow pf = new ReportDataWindow();
                    pf.ReportTitle = selOffice.OfficeName + " - " + CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");
                    pf.ReportData = dtBranchSalesItemWiseData;
                    using (ReportDataWindow frm = pf)
                    {
                        frm.OnPrintReportData += delegate (DataTable _ReportData)
                        {
                            // Unlike the day-wise report call, this one takes the office name
                            // before the main window instance.
                            CReportManagerEx.BranchRestuSalesItemWiseReport(fromDate, toDate, _ReportData, selOffice.OfficeName, CClientGlobal.MainWindowInstance);
                        };
                        frm.ShowDialog(this);
                    }
                }
            }
        }

        #endregion


    }
}

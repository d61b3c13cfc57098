/*
 * Back-office branch report handlers on the main window. Each one checks that the user holds the
 * administrator or view-sales-report permission, asks for a branch office, and collects the date
 * range and report options through modal dialogs. It then fetches a DataTable from the LinkedPOS
 * context inside a wait dialog, writes a REPORT_PRINTED audit entry, and shows or prints the
 * result. The category-wise handler also pivots the raw rows into one row per category, with one
 * decimal column per sale day and a Total column. Cancelling any dialog ends the handler before
 * anything is fetched or audited.
 */
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.MachineLearning;
using ElteRio.MessagingCommon;
using ElteRio.Windows;
using FastReport.Data;
using ShopifySharp;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.ServiceProcess;
using System.Web;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        #region Reports
        #region Branches
        /// <summary>
        /// Builds the branch sales report by item category and day. The steps run in this order:
        /// permission, office, categories, order type and dates, fetch, pivot, audit, then the
        /// preview window with printing.
        /// </summary>
        private void mnuReports_BRANCHES_SALES_CATEGORY_WISE_Click(object sender, EventArgs e)
        {
            // Both permission ids go to a single CheckAnyPermissions call. Any result other than
            // SUCCESS shows the localized not-enough-permissions message and stops before any
            // dialog opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                // The message text is looked up by the return code's name. The MsgMap entry for
                // the current language's ISO2 code is the fallback text.
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_NO_ENOUGH_PERMISSIONS.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_NO_ENOUGH_PERMISSIONS]));
                return;
            }
            // Holds the chosen branch. Later steps and the print handler read its OfficeIdPK and
            // OfficeName.
            VMOrgOffices _selectedOffice = null;

            using (OfficeLookupDialog officeLookupDialog = new OfficeLookupDialog())
            {
                // A cancelled office lookup ends the report with no fetch and no audit entry.
                if (officeLookupDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                _selectedOffice = officeLookupDialog._SelectedOffice;
            }

            // Despite its name, this list carries the chosen category ids. It always starts with
            // -1, and each selected category id is appended after it, so it is never empty. It is
            // sent as the second id list of the category-wise query.
            List<int> selectedOfficeIdList = new List<int>() { -1 };
            using (ItemCategoryLookupDialog lookupDialog = new ItemCategoryLookupDialog())
            {
                // Cancelling the category lookup also ends the handler before the order type and
                // date dialog opens.
                if (lookupDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                foreach (VMItemCategories vmItemCategories in lookupDialog.SelectedItemCategories)
                {
                    selectedOfficeIdList.Add(vmItemCategories.CategoryIdPK);
                }
            }

            // -1 means no order type was chosen. In that case the OrderTypeIdFK filter below is
            // left out and only the date filter is sent.
            int _OrderType = -1;
            #region Order type
            // The defaults are the start and end of the current day. When the dialog returns OK
            // they are replaced by its values, so they only matter for the captured lambdas and
            // the audit text after that.
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value; 
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;
            using (SalePurchaseOrdersReportDialog dlg = new SalePurchaseOrdersReportDialog())
            {
                // If this dialog is not confirmed, the whole block is skipped, and nothing is
                // fetched, audited or shown.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    List<int> selectedOfficeIdList_itemsales = new List<int>();
                    selectedOfficeIdList_itemsales.Add(_selectedOffice.OfficeIdPK);
                    _OrderType = dlg.OrderType;
                    fromDate = dlg.FromDate;
                    toDate = dlg.ToDate;


                    List<CFilter> filtersList = new List<CFilter>();

                    // A Between filter on SaleOrders.CreatedDate. Its two values are added in
                    // from-then-to order.
                    CFilter filter = new CFilter()
                    {
                        ObjectName = "SaleOrders",
                        CLRDataType = typeof(DateTime).ToString(),
                        ColumnName = "CreatedDate",
                        ContentType = enGridColumnContentType.Date,
                        Operator = "Between"
                    };
                    filter.Values.Add(fromDate);
                    filter.Values.Add(toDate);
                    filtersList.Add( filter );

                    // The order type is added as a string value with the EqualTo operator. The two
                    // filters are sent together through filtersList.Transform().
                    if (_OrderType != -1)
                    {
                        filter = new CFilter()
                            {
                                ObjectName = "SaleOrders",
                                CLRDataType = typeof (int).ToString(),
                                ColumnName = "OrderTypeIdFK",
                                ContentType = enGridColumnContentType.ComboBox,
                                Operator = "EqualTo"
                            };
                        filter.Values.Add(
                            _OrderType.ToString());
                        filtersList.Add(filter);
                    }

                    DataTable dtBranchSalesItemCategoryWiseData = null;
                    // The query runs in an anonymous delegate under the wait dialog. Its result
                    // comes back only through the captured ref variable, which is read right after
                    // ShowWaitDialog returns.
                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                              CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                              delegate ()
                                              {
                                                  CClientContext.Current.LinkedPOS.GetBranchSaleItemCategoryWiseData(
                                                      new List<int>() { _selectedOffice.OfficeIdPK }, selectedOfficeIdList, 
                                                      filtersList.Transform(), ref dtBranchSalesItemCategoryWiseData); 
                                              }
                                 );
                    // A null result is replaced by an empty table. The report then has only the
                    // CategoryName and Total columns and no rows.
                    if (dtBranchSalesItemCategoryWiseData == null)
                    {
                        dtBranchSalesItemCategoryWiseData = new DataTable();
                    }

                    // Holds every day that has sales, keyed by the yyyyMMdd integer. Sorting the
                    // integers gives chronological order, and that order becomes the left-to-right
                    // order of the day columns.
                    SortedList<int, DateTime> keySortedList = new SortedList<int, DateTime>();
                    // Maps a category name to its per-day totals. Lookups ignore case, so two rows
                    // whose names differ only in letter case add into one report row.
                    Dictionary<string, SortedList<int, Tuple<DateTime, decimal, decimal>>> itemCategorySalesMap = new Dictionary<string, SortedList<int, Tuple<DateTime, decimal, decimal>>>(StringComparer.OrdinalIgnoreCase);

                    string itemCategory;
                    decimal quantity;
                    DateTime date;
                    int dateInYYYMMDD;

                    
                    #region itemCategorySalesMap

                    if (dtBranchSalesItemCategoryWiseData.Rows.Count > 0)
                    {
                        itemCategory = "";
                        quantity = 0.0M;
                        date = DateTime.Now;
                        dateInYYYMMDD = 0;
                        foreach (DataRow row in dtBranchSalesItemCategoryWiseData.Rows)
                        {
                            // Rows with a null CreatedDate are skipped entirely. They add no day
                            // column and no quantity.
                            if (row["CreatedDate"] != DBNull.Value)
                            {
                                // A null or non-string CategoryName becomes an empty string, so
                                // those rows are grouped under a blank category.
                                itemCategory = row["CategoryName"] as string ?? "";
                                date = (DateTime)row["CreatedDate"];
                                // This cast only succeeds when the column holds a decimal value.
                                quantity = (decimal)row["QuantitySold"];
                                // The day becomes year*10000 + month*100 + day. Every sale on the
                                // same calendar day therefore gets the same key, whatever its
                                // time.
                                dateInYYYMMDD = Convert.ToInt32(date.ToString("yyyyMMdd"));

                                //Populate date keys
                                keySortedList[dateInYYYMMDD] = new DateTime(date.Year, date.Month, date.Day);
                                if (!itemCategorySalesMap.ContainsKey(itemCategory))
                                {
                                    itemCategorySalesMap.Add(itemCategory,
                                                             new SortedList<int, Tuple<DateTime, decimal, decimal>>());
                                }
                                if (!itemCategorySalesMap[itemCategory].ContainsKey(dateInYYYMMDD))
                                {
                                    // The first row for a category and day stores its timestamp
                                    // and quantity. The third item is written as zero here and in
                                    // the else branch, and the pivot below reads only Item1 and
                                    // Item2.
                                    itemCategorySalesMap[itemCategory].Add(dateInYYYMMDD,
                                                                           new Tuple<DateTime, decimal, decimal>(date, quantity, 0.0M));
                                }
                                else
                                {
                                    // Later rows for the same category and day add to the stored
                                    // quantity. For example, rows of 3 and 4.5 give 7.5. Item1 is
                                    // replaced by the later row's timestamp, which still falls on
                                    // the same day.
                                    Tuple<DateTime, decimal, decimal> dataAtDate = itemCategorySalesMap[itemCategory][dateInYYYMMDD];
                                    itemCategorySalesMap[itemCategory][dateInYYYMMDD] = new Tuple<DateTime, decimal, decimal>(date, dataAtDate.Item2 + quantity, 0.0M);
                                }
                            }
                        }
                    }
                    #endregion

                    #region Audit
                    // The audit description starts with the menu item's caption when the handler
                    // was raised by a ToolStripMenuItem. Otherwise it starts with an empty prefix.
                    string printedReport = "";
                    if (sender as ToolStripMenuItem != null)
                    {
                        printedReport = (sender as ToolStripMenuItem).Text;
                    }
                    // The audit entry is written after the fetch and before the preview opens,
                    // whether or not the user goes on to print. It records the user's current
                    // office and sale desk, not the branch chosen for the report.
                    CClientContext.Current.LinkedPOS.AddAuditEntry(
                        new VMAuditEntry()
                        {
                            AuditIdPK = Guid.NewGuid().ToString(),
                            ActionDate = CDT.GetCurrentDateTime(),
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                            AuditEntity = "BACKOFFICE",
                            Actions = "REPORT_PRINTED",
                            Description =
                                string.Format("{0} - ({1} TO {2})",
                                printedReport,
                                fromDate.ToString(CLocale.DateFormat),
                                toDate.ToString(CLocale.DateFormat))
                        }
                    );
                    #endregion	
                    // Pivot layout: a CategoryName column, one decimal column per day in
                    // keySortedList order, and a closing Total column.
                    DataTable reportData = new DataTable();
                    reportData.Columns.Add("CategoryName");
                    foreach (KeyValuePair<int, DateTime> key in keySortedList)
                    {
                        // Each day column is named by formatting the day with CLocale.DateFormat.
                        // The pivot loop finds a cell by formatting Item1 the same way, so both
                        // formattings have to give the same text for a given day.
                        reportData.Columns.Add( CFormatHelper.FormDateTime( key.Value, CLocale.DateFormat), typeof(decimal));
                    }
                    reportData.Columns.Add("Total", typeof(decimal));
                    reportData.AcceptChanges();
                    DataRow dr = null;
                    #region reportData
                    foreach (string itemCategory2 in itemCategorySalesMap.Keys)
                    {
                        // Days with no sales for a category are never written and stay DBNull in
                        // that row. Only days that have sales add to the total.
                        dr = reportData.NewRow();
                        dr["CategoryName"] = itemCategory2;
                        decimal totalQty2 = 0M;
                        foreach (KeyValuePair<int, Tuple<DateTime, decimal, decimal>> dataRow in itemCategorySalesMap[itemCategory2])
                        {
                            dr[CFormatHelper.FormDateTime(dataRow.Value.Item1, CLocale.DateFormat)] = dataRow.Value.Item2;
                            // Total is the sum of the category's daily quantities. For example,
                            // 7.5 and 2 on two days give 9.5.
                            totalQty2 += dataRow.Value.Item2;
                        }
                        dr["Total"] = totalQty2;
                        reportData.Rows.Add(dr);
                    }
                    reportData.AcceptChanges();
                    #endregion

                    #region Window & Print
                    // The window title puts the branch name in front of the localized Sale Orders
                    // List text.
                    ReportDataWindow reportWindow = new ReportDataWindow();
                    reportWindow.ReportTitle = _selectedOffice.OfficeName +" - " + CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");
                    reportWindow.ReportData = reportData;
                    // The using block disposes the window once its modal ShowDialog call returns.
                    using (reportWindow)
                    {
                        // Printing is driven by the window. The handler passes on whatever table
                        // the window gives it, together with the captured date range and branch
                        // name.
                        reportWindow.OnPrintReportData += delegate(DataTable _ReportData)
                        {
                           CReportManagerEx.BranchSalesItemWiseReport( fromDate,  toDate,
                                                                       _ReportData, 
                                                                       _selectedOffice.OfficeName, 
                                                                       CClientGlobal.MainWindowInstance);
                        };
                        reportWindow.ShowDialog(this);
                    }
                    #endregion
                }
                #endregion
            }
        }
        /// <summary>
        /// Branch sales and returns report by day. A report type is chosen before the order type
        /// and date range, and the fetched table goes straight to the report manager without a
        /// preview window.
        /// </summary>
        private void mnuReports_BRANCHES_SALES_AND_RETURNS_DAY_WISE_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_NO_ENOUGH_PERMISSIONS.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_NO_ENOUGH_PERMISSIONS]));
                return;
            }
            // Filled by the office lookup. Its id scopes the query and its name is passed to the
            // report.
            VMOrgOffices _selectedOffice = null;

            using (OfficeLookupDialog officeLookupDialog = new OfficeLookupDialog())
            {
                if (officeLookupDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                _selectedOffice = officeLookupDialog._SelectedOffice;
            }
             
            int _OrderType = -1;
            // 1 is the starting value. It is always replaced by the type dialog's choice, because
            // cancelling that dialog returns first.
            int _SelectedReportType = 1;
            #region Order type
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            #region Get Report Type
            using (SalesAndReturnsReportTypeDialog dlg = new SalesAndReturnsReportTypeDialog())
            {
                // The owner here is the form found through FindForm. The other dialogs in this
                // handler use this directly.
                if (dlg.ShowDialog((Form)this.FindForm()) != DialogResult.OK)
                {
                    return;
                }
                _SelectedReportType = dlg.ReportType;
            }
            #endregion

            using (SalePurchaseOrdersReportDialog dlg = new SalePurchaseOrdersReportDialog())
            {
                // Cancelling the order type and date dialog ends the handler silently, and no
                // audit entry is written.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    List<int> selectedOfficeIdList_itemsales = new List<int>();
                    selectedOfficeIdList_itemsales.Add(_selectedOffice.OfficeIdPK);
                    _OrderType = dlg.OrderType;
                    fromDate = dlg.FromDate;
                    toDate = dlg.ToDate;


                    List<CFilter> filtersList = new List<CFilter>();

                    // This is the same filter set as the category-wise report: a CreatedDate
                    // Between filter, plus an OrderTypeIdFK filter only when the order type is not
                    // -1.
                    CFilter filter = new CFilter()
                    {
                        ObjectName = "SaleOrders",
                        CLRDataType = typeof(DateTime).ToString(),
                        ColumnName = "CreatedDate",
                        ContentType = enGridColumnContentType.Date,
                        Operator = "Between"
                    };
                    filter.Values.Add(fromDate);
                    filter.Values.Add(toDate);
                    filtersList.Add(filter);

                    if (_OrderType != -1)
                    {
                        filter = new CFilter()
                        {
                            ObjectName = "SaleOrders",
                            CLRDataType = typeof(int).ToString(),
                            ColumnName = "OrderTypeIdFK",
                            ContentType = enGridColumnContentType.ComboBox,
                            Operator = "EqualTo"
                        };
                        filter.Values.Add(
                            _OrderType.ToString());
                        filtersList.Add(filter);
                    }

                    DataTable dtPurchaseOrderList = null;
                    // The result arrives through the ref variable captured by the delegate, and it
                    // is passed on below exactly as returned.
                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                              CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                              delegate ()
                                              {
                                                  CClientContext.Current.LinkedPOS
                                                      .GetBranchSaleAndReturnsDayWiseData(
                                                          new List<int>() { _selectedOffice.OfficeIdPK }, filtersList.Transform(), ref dtPurchaseOrderList);
                                              }
                                 );

                    #region Audit
                    // Audit text is built as in the other handlers, from the menu caption followed
                    // by the date range in CLocale.DateFormat.
                    string printedReport = "";
                    if (sender as ToolStripMenuItem != null)
                    {
                        printedReport = (sender as ToolStripMenuItem).Text;
                    }
                    CClientContext.Current.LinkedPOS.AddAuditEntry(
                        new VMAuditEntry()
                        {
                            AuditIdPK = Guid.NewGuid().ToString(),
                            ActionDate = CDT.GetCurrentDateTime(),
                            OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                            SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                            ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                            AuditEntity = "BACKOFFICE",
                            Actions = "REPORT_PRINTED",
                            Description =
                                string.Format("{0} - ({1} TO {2})",
                                printedReport,
                                fromDate.ToString(CLocale.DateFormat),
                                toDate.ToString(CLocale.DateFormat))
                        }
                    );
                    #endregion

                    // The report manager receives the dates, the chosen report type, the fetched
                    // table, the main window instance and the branch name.
                    CReportManagerEx.BranchSalesAndReturnsDayWiseListReport(fromDate, toDate, _SelectedReportType,
                        dtPurchaseOrderList, CClientGlobal.MainWindowInstance, _selectedOffice.OfficeName);
                }
            }   
            #endregion
        }
        /// <summary>
        /// Items sales summary for one branch. The item report type and date range come from a
        /// single dialog, and the result is shown in a preview window that can print it.
        /// </summary>
        private void mnuReports_BRANCHES_SALES_ITEMS_SALES_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_NO_ENOUGH_PERMISSIONS.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_NO_ENOUGH_PERMISSIONS]));
                return;
            }
            VMOrgOffices _selectedOffice = null;

            using (OfficeLookupDialog officeLookupDialog = new OfficeLookupDialog())
            {
                if (officeLookupDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                _selectedOffice = officeLookupDialog._SelectedOffice;
            }

            #region Get ItemSalesReportType
            // ITEM_WISE and today's bounds are defaults. They are always replaced by the dialog's
            // values, because a cancel returns first.
            enItemSalesReportType itemSalesReportType = enItemSalesReportType.ITEM_WISE;
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value; 
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            using (ItemSalesReportDialog dlg = new ItemSalesReportDialog())
            {
                // This dialog supplies the report type and both dates, so no separate order type
                // dialog or CFilter list is used here.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                itemSalesReportType = dlg.ItemSalesReportType;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }
            #endregion
             

            DataTable dtItemsSalesReportData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                      CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                      delegate()
                                          {
                                              // The dates go to the query as plain arguments
                                              // rather than as filters. The two null arguments are
                                              // passed just as they appear here.
                                              CClientContext.Current.LinkedPOS.ItemsSalesSummaryReportData(new List<int>() { _selectedOffice.OfficeIdPK }, 
                                                  fromDate, toDate, null, itemSalesReportType, null, ref dtItemsSalesReportData);
                                          }
                         );

            #region Audit
            string printedReport = "";
            if (sender as ToolStripMenuItem != null)
            {
                printedReport = (sender as ToolStripMenuItem).Text;
            }
            // Logged after the fetch and before the preview opens, with the same fields as the
            // other branch reports.
            CClientContext.Current.LinkedPOS.AddAuditEntry(
                new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "REPORT_PRINTED",
                    Description =
                        string.Format("{0} - ({1} TO {2})",
                        printedReport,
                        fromDate.ToString(CLocale.DateFormat),
                        toDate.ToString(CLocale.DateFormat))
                }
            );
            #endregion

            #region Window & Print
            ReportDataWindow reportWindow = new ReportDataWindow();
            // The title is only the localized Items Sales text, with no branch name prefix.
            reportWindow.ReportTitle =  CLocale.GetTextByName("ITEMS_SALES", "Items Sales");
            // The fetched table is shown as returned, with no pivoting and no check for null.
            reportWindow.ReportData = dtItemsSalesReportData;
            using (reportWindow)
            {
                // Printing takes the date range and whatever table the preview window passes to
                // the handler.
                reportWindow.OnPrintReportData += delegate(DataTable _ReportData)
                {
                    CReportManagerEx.ItemsSalesReport(fromDate, toDate,
                                                      _ReportData, 
                                                      CClientGlobal.MainWindowInstance);
                };
                reportWindow.ShowDialog(this);
            }
            #endregion
        }
        /// <summary>
        /// Items sales and returns report for one branch. It follows the items sales handler step
        /// for step, but calls the sales-and-returns query and report and hides the id columns in
        /// the preview.
        /// </summary>
        private void mnuReports_BRANCHES_SALES_ITEMS_SALES_AND_RETURNS_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_SYSTEM_ADMINISTRATOR.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERROR_NO_ENOUGH_PERMISSIONS.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERROR_NO_ENOUGH_PERMISSIONS]));
                return;
            }
            VMOrgOffices _selectedOffice = null;

            using (OfficeLookupDialog officeLookupDialog = new OfficeLookupDialog())
            {
                if (officeLookupDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                _selectedOffice = officeLookupDialog._SelectedOffice;
            }

            #region Get ItemSalesReportType
            enItemSalesReportType itemSalesReportType = enItemSalesReportType.ITEM_WISE;
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            // A cancel here returns before the fetch, so no audit entry is written for an
            // abandoned report.
            using (ItemSalesReportDialog dlg = new ItemSalesReportDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                itemSalesReportType = dlg.ItemSalesReportType;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }
            #endregion

            DataTable dtItemsSalesReportData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                      CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                      delegate()
                                          {
                                              // Same argument layout as the summary query: a
                                              // one-branch id list, the dates, the report type and
                                              // two nulls. The result comes back through the ref
                                              // table.
                                              CClientContext.Current.LinkedPOS.ItemsSalesAndReturnsReportData(new List<int>() { _selectedOffice.OfficeIdPK }, 
                                                  fromDate, toDate, null, itemSalesReportType, null, ref dtItemsSalesReportData); 
                                          }
                         );
        
            #region Audit
            string printedReport = "";
            if (sender as ToolStripMenuItem != null)
            {
                printedReport = (sender as ToolStripMenuItem).Text;
            }
            // The audit entry records the menu caption and the chosen range, and is written before
            // the preview is shown.
            CClientContext.Current.LinkedPOS.AddAuditEntry(
            new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description =
                string.Format("{0} - ({1} TO {2})",
                    printedReport,
                    fromDate.ToString(CLocale.DateFormat),
                    toDate.ToString(CLocale.DateFormat))
            }
            );
            #endregion

            #region Window & Print
            ReportDataWindow reportWindow = new ReportDataWindow();
            reportWindow.ReportTitle = CLocale.GetTextByName("ITEMS_SALES_AND_RETURNS", "Items Sales And Sale Returns");
            reportWindow.ReportData = dtItemsSalesReportData;
            // These names are handed to the preview window to hide. They are mainly id and
            // foreign-key columns, plus order type, item type and the tax-inclusive price flag.
            reportWindow.HideColumns = new string[] { "OrderType", "CategoryIdFK", "SubCategoryIdFK", "BrandIdFK", "StatusIdFK", "ManufacturerIdFK",
                "UnitOfMeasureIdFK", "ItemType", "PriceInclusiveTaxes", "SaleOrderIdPK", "SaleOrderItemIdPK" };
            using (reportWindow)
            {
                // Printing passes the date range and the window's table to the sales-and-returns
                // report, along with the main window instance.
                reportWindow.OnPrintReportData += delegate(DataTable _ReportData)
                                                      {
                                                          CReportManagerEx.ItemsSalesAndReturnsReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
                                                      };
                reportWindow.ShowDialog(this);
            }
            #endregion
        }
        #endregion

        #endregion
    }
}

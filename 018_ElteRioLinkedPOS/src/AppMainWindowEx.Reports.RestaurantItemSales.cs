/*
 * Runs four back-office report menu commands for restaurant branch sales. Each handler checks the
 * view-sales-report permission, gathers choices through modal dialogs, fetches a DataTable from
 * CClientContext.Current.LinkedPOS inside a wait dialog, writes a REPORT_PRINTED audit entry, and
 * then passes the data to CReportManagerEx. Some handlers call CReportManagerEx directly; others
 * call it from a ReportDataWindow's print event. Cancelling any dialog returns before anything is
 * fetched or audited. The category-wise handler also pivots its raw rows into one row per
 * category, with one decimal column per sold day plus a Total column.
 */
using ElteRio.Barcoder;

using ElteRio.Common;


using ElteRio.IntegrationKit;



using ElteRio.LinkedPOS;



using ElteRio.LinkedPOS.Common;

using ElteRio.LinkedPOS.Exceptions;



using ElteRio.LinkedPOS.IntegrationKit;







using ElteRio.MachineLearning;


using ElteRio.MessagingClient;

using ElteRio.Windows;

using FastReport;


using ShopifySharp;


using System;

using System.Collections.Concurrent;

using System.Collections.Generic;


using System.Data;




using System.Net.Http;

using System.ServiceProcess;





using System.Windows.Forms;



namespace ElteRio.LinkedPOS

{
    public partial class AppMainWindowEx : ThemedForm

    {

        /// <summary>
        /// Asks, in order, for one office, a set of item categories and a date range. It then
        /// fetches category sales for that office and pivots them into a day-by-category grid. The
        /// grid is previewed in a ReportDataWindow, and the printed report is produced from that
        /// window.
        /// </summary>
        private void mnuReports_BRANCHES_RESTAURANT_SALES_CATEGORY_WISE_Click(object sender, EventArgs e)

        {

            // Any result other than OK shows the localized permission-denied message and returns
            // before any dialog is opened, so nothing is fetched or audited.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.OK)

            {

                // The first argument looks the text up by the enum name. The second supplies a
                // per-language message from MsgMap for the current language's ISO2 code.
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_PERMISSION_DENIED]));

                return;

            }



            // Stays null only until the office dialog returns OK. Every other outcome returns, so
            // later code dereferences it without a null check.
            VMOrgOffices selectedOffice = null;



            using (OfficeLookupDialog d = new OfficeLookupDialog())

            {

                if (d.ShowDialog(this) == DialogResult.OK)

                {

                    selectedOffice = d._SelectedOffice;

                }

                else

                {

                    return;

                }

            }



            // Despite its name, this list carries the chosen category ids, not office ids. It
            // starts with -1, and the ids are appended after it. If the dialog returns OK with
            // nothing selected, the list still holds that single -1.
            List<int> selectedOfficeIdList = new List<int>() { -1 };



            using (ItemCategoryLookupDialog d = new ItemCategoryLookupDialog())

            {

                if (d.ShowDialog(this) == DialogResult.OK)

                {

                    foreach (var item in d.SelectedItemCategories)

                    {

                        selectedOfficeIdList.Add(item.CategoryIdPK);

                    }

                }

                else

                {

                    return;

                }

            }



            // These defaults are only initial values. The path that reaches the fetch overwrites
            // both from the date dialog.
            var fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;

            var toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;



            using (DateRangeDialog drDialog = new DateRangeDialog())

            {

                if (drDialog.ShowDialog(this) == DialogResult.OK)

                {

                    // The picked dates are widened to whole days, so sales anywhere on the end
                    // date fall inside the range.
                    fromDate = drDialog.StartDate.ToStartOfDay().Value;

                    toDate = drDialog.EndDate.ToEndOfDay().Value;



                    // A single Between filter on RestuOrders.CreatedDate carries the two bounds.
                    // It is converted with Transform inside the fetch delegate.
                    List<CFilter> filtersList = new List<CFilter>()

                    {

                        new CFilter()

                        {

                            ObjectName="RestuOrders",

                            CLRDataType=typeof(DateTime).ToString(),

                            ColumnName="CreatedDate",

                            ContentType=enGridColumnContentType.Text,

                            Operator="Between",

                            Values=new List<object>()

                            {

                                fromDate,

                                toDate

                            }

                        }

                    };



                    DataTable dtBranchSalesItemCategoryWiseData = null;

                    // The result comes back through a ref into this captured local. The code reads
                    // it right after this call, so it relies on the delegate having finished by
                    // then.
                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),

                        delegate ()

                        {

                            // The one selected office is wrapped in a list. The category list
                            // built above goes in as the second argument.
                            CClientContext.Current.LinkedPOS.GetBranchRestuSaleItemCategoryWiseData(new List<int> { selectedOffice.OfficeIdPK }, selectedOfficeIdList, filtersList.Transform(), ref dtBranchSalesItemCategoryWiseData);

                        }

                    );



                    // A null result becomes an empty table. The row count check below then simply
                    // skips the pivot, and the preview shows only the CategoryName and Total
                    // columns.
                    if (dtBranchSalesItemCategoryWiseData == null)

                    {

                        dtBranchSalesItemCategoryWiseData = new DataTable();

                    }



                    // Step 1

                    // Since the SQL statement doesn't create a value for each day in the query criteria, need to expand

                    // the result set to include a value for each day for every type

                    SortedList<int, DateTime> theDateList = new SortedList<int, DateTime>();

                    // Maps category name to a list sorted by day key. Each entry holds a date, the
                    // summed quantity and a third value stored as zero. The comparer is
                    // case-insensitive, so names differing only in case share one row, under the
                    // first spelling seen.
                    Dictionary<string, SortedList<int, Tuple<DateTime, decimal, decimal>>> slSeneral = new Dictionary<string, SortedList<int, Tuple<DateTime, decimal, decimal>>>(StringComparer.OrdinalIgnoreCase); // SortedList<id, tuple<date,this id value>>



                    if (dtBranchSalesItemCategoryWiseData.Rows.Count > 0)

                    {

                        string categoryName = "";

                        decimal quantitySold = 0.0M;

                        DateTime theDate = DateTime.Now;

                        int DateAsInt = 0;



                        // Each source row is folded into the map by category and by calendar day.
                        // The day key is the yyyyMMdd number, so rows at different times on the
                        // same day merge.
                        foreach (DataRow dr in dtBranchSalesItemCategoryWiseData.Rows)

                        {

                            // Rows without a CreatedDate are ignored entirely. They add to no
                            // column and no total.
                            if (dr["CreatedDate"] != DBNull.Value)

                            {

                                // A null category name becomes an empty string, which forms its
                                // own group like any other name.
                                categoryName = dr["CategoryName"] as string ?? "";

                                theDate = (DateTime)dr["CreatedDate"];

                                // The unboxing cast needs the column to hold a decimal. A null or
                                // any other type there throws.
                                quantitySold = (decimal)dr["QuantitySold"];



                                // Create the integer version of the date

                                DateAsInt = Convert.ToInt32(theDate.ToString("yyyyMMdd"));



                                // Place the corrected date (with NO time element in the list

                                theDateList[DateAsInt] = new DateTime(theDate.Year, theDate.Month, theDate.Day);





                                // Add the Counter record if it doesn't exist

                                if (!slSeneral.ContainsKey(categoryName))

                                {

                                    // The first row for a category gets a new sorted list, keyed
                                    // by day number.
                                    slSeneral.Add(categoryName, new SortedList<int, Tuple<DateTime, decimal, decimal>>());

                                }



                                // Add the Date record if it doesn't exist

                                if (!slSeneral[categoryName].ContainsKey(DateAsInt))

                                {

                                    // The first row for a given category and day stores that row's
                                    // date, time included, and its quantity.
                                    slSeneral[categoryName].Add(DateAsInt, new Tuple<DateTime, decimal, decimal>(theDate, quantitySold, 0.0M));

                                }

                                else

                                {

                                    Tuple<DateTime, decimal, decimal> theTupple = slSeneral[categoryName][DateAsInt];

                                    // Later rows on the same day add to the stored quantity. For
                                    // example, quantities 3 and then 2 become 5. The stored date
                                    // is replaced by the later row's date.
                                    slSeneral[categoryName][DateAsInt] = new Tuple<DateTime, decimal, decimal>(theDate, theTupple.Item2 + quantitySold, 0.0M);

                                }

                            }

                        }

                    }



                    // Write the audit row

                    string theActionDescription = "";

                    // The menu item's caption becomes the audit description prefix. An empty
                    // string is used when the sender is not a ToolStripMenuItem.
                    ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

                    if (toolStripMenuItem != null)

                    {

                        theActionDescription = toolStripMenuItem.Text;

                    }



                    // The audit entry is written after the fetch and before the preview opens. It
                    // is recorded whether or not the user actually prints.
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry

                    {

                        AuditIdPK = Guid.NewGuid().ToString(),

                        ActionDate = CDT.GetCurrentDateTime(),

                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,

                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,

                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,

                        AuditEntity = "BACKOFFICE",

                        Actions = "REPORT_PRINTED",

                        Description = $"{theActionDescription} - ({fromDate.ToString(CLocale.DateFormat)} TO {toDate.ToString(CLocale.DateFormat)})",

                    });



                    // Step 2

                    // Create a DataTabe that contains all the data that we have collected

                    DataTable theNativeReturn = new DataTable();

                    // Added without a type, so the column holds strings.
                    theNativeReturn.Columns.Add("CategoryName");



                    // Create the correct number of columns - Add the DateCounter header

                    foreach (KeyValuePair<int, DateTime> DEKP in theDateList)

                    {

                        // Adds one decimal column per distinct day found in the data, across all
                        // categories. Columns come in ascending order, because the yyyyMMdd
                        // integer keys sort chronologically. Days in the range with no sales at
                        // all get no column.
                        theNativeReturn.Columns.Add(CFormatHelper.FormDateTime(DEKP.Value, CLocale.DateFormat), typeof(decimal));

                    }

                    // The Total column is added last, so it sits to the right of every day column.
                    theNativeReturn.Columns.Add("Total", typeof(decimal));

                    // Marks the schema changes as accepted before any rows are added.
                    theNativeReturn.AcceptChanges();



                    DataRow drToBeCreated = null;



                    // Create the correct rows to match the columns

                    foreach (string CurCounter in slSeneral.Keys)

                    {

                        // Adds one row per category, in the dictionary's enumeration order rather
                        // than sorted by name.
                        drToBeCreated = theNativeReturn.NewRow();

                        drToBeCreated["CategoryName"] = CurCounter;



                        // Fill the values for all the columns for this row

                        decimal currentrecordTotal;

                        currentrecordTotal = 0.0M;

                        foreach (KeyValuePair<int, Tuple<DateTime, decimal, decimal>> DCKP in slSeneral[CurCounter]) // DCKP.key = dateInt, DCKP.Value=(theDate, decimal)

                        {

                            // The cell is found by formatting the stored date with the same helper
                            // and format used for the column names. Days on which this category
                            // sold nothing are left as DBNull.
                            drToBeCreated[CFormatHelper.FormDateTime(DCKP.Value.Item1, CLocale.DateFormat)] = DCKP.Value.Item2;

                            // The row total sums only the days this category has entries for. For
                            // example, 5 on one day and 4 on another give 9.
                            currentrecordTotal += DCKP.Value.Item2;

                        }

                        drToBeCreated["Total"] = currentrecordTotal;

                        theNativeReturn.Rows.Add(drToBeCreated);

                    }

                    // Accepts the added rows, so the table reaches the preview with no pending row
                    // changes.
                    theNativeReturn.AcceptChanges();



                    // The title combines the office name with a localized caption.
                    ReportDataWindow rdd = new ReportDataWindow

                    {

                        ReportTitle = selectedOffice.OfficeName + " - " + CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List"),

                        ReportData = theNativeReturn

                    };



                    // The window is disposed once its modal ShowDialog returns.
                    using (rdd)

                    {

                        // Printing uses the table the window hands to the event. The lambda
                        // captures the range and office chosen above.
                        rdd.OnPrintReportData += (DataTable _ReportData) =>

                        {

                            CReportManagerEx.BranchRestuSalesItemWiseReport(fromDate, toDate, _ReportData, selectedOffice.OfficeName, CClientGlobal.MainWindowInstance);

                        };



                        // Blocks until the preview closes. The print handler can run any number of
                        // times while it is open.
                        rdd.ShowDialog(this);

                    }

                }

            }

        }



        /// <summary>
        /// Asks only for a date range, with no office or category choice. It fetches the restaurant
        /// sale-order summary and passes it straight to the report, without a preview window.
        /// </summary>
        private void mnuReports_BRANCHES_RESTAURANT_SALES_SUMMARY_Click(object sender, EventArgs e)

        {

            // Any result other than OK shows the permission-denied message and returns before the
            // date dialog is shown.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.OK)

            {

                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_PERMISSION_DENIED]));

                return;

            }



            // Initial values only. The OK branch replaces both, and a cancel ends the handler.
            var FromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;

            var ToDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;



            using (DateRangeDialog drDialog = new DateRangeDialog())

            {

                if (drDialog.ShowDialog(this) == DialogResult.OK)

                {

                    // The dialog's dates are used as returned. They are not widened to start and
                    // end of day as in the category-wise report.
                    FromDate = drDialog.StartDate;

                    ToDate = drDialog.EndDate;



                    // The single Between filter on CreatedDate sets no ObjectName, unlike the
                    // other two filters in this class.
                    List<CFilter> filtersList = new List<CFilter>()

                {

                    new CFilter()

                    {

                        CLRDataType=typeof(DateTime).ToString(),

                        ColumnName="CreatedDate",

                        ContentType=enGridColumnContentType.Text,

                        Operator="Between",

                        Values=new List<object>()

                        {

                            FromDate,

                            ToDate

                        }

                    }

                };



                    DataTable dtSaleAndReturnSummaryData = null;

                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),

                        delegate ()

                        {

                            // Only the converted filters go to the server call. No office list is
                            // passed.
                            CClientContext.Current.LinkedPOS.GetBranchRestuSaleOrdersSummary(filtersList.Transform(), ref dtSaleAndReturnSummaryData);

                        }

                    );



                    // Write the audit row

                    string theActionDescription = "";

                    // The menu caption prefixes the audit description. It stays empty when the
                    // sender is not a menu item.
                    ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

                    if (toolStripMenuItem != null)

                    {

                        theActionDescription = toolStripMenuItem.Text;

                    }



                    // The audit row is added after the fetch and before the report call.
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry

                    {

                        AuditIdPK = Guid.NewGuid().ToString(),

                        ActionDate = CDT.GetCurrentDateTime(),

                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,

                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,

                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,

                        AuditEntity = "BACKOFFICE",

                        Actions = "REPORT_PRINTED",

                        Description = $"{theActionDescription} - ({FromDate.ToString(CLocale.DateFormat)} TO {ToDate.ToString(CLocale.DateFormat)})",

                    });



                    // The fetched table goes to the report directly, even if the fetch left it
                    // null. No empty table is substituted here.
                    CReportManagerEx.BranchRestuSalesSummaryReport(FromDate, ToDate, dtSaleAndReturnSummaryData, CClientGlobal.MainWindowInstance);

                }

            }

        }



        /// <summary>
        /// Asks, in order, for one office, a report type and a date range. It then fetches day-wise
        /// sales and returns data and passes them directly to the report.
        /// </summary>
        private void mnuReports_BRANCHES_RESTAURANT_SALES_AND_RETURNS_DAY_WISE_Click(object sender, EventArgs e)

        {

            // Any result other than OK shows the permission-denied message and returns before the
            // office dialog opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.OK)

            {

                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_PERMISSION_DENIED]));

                return;

            }



            // Assigned only when the office dialog returns OK. Cancelling returns, so later uses
            // can read OfficeIdPK and OfficeName.
            VMOrgOffices selectedOffice = null;



            using (OfficeLookupDialog d = new OfficeLookupDialog())

            {

                if (d.ShowDialog(this) == DialogResult.OK)

                {

                    selectedOffice = d._SelectedOffice;

                }

                else

                {

                    return;

                }

            }



            // Holds the value from the type dialog. This method does not interpret it; it only
            // forwards it to the report call.
            int chartType = 1;

            DateTime fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;

            DateTime toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;



            using (SalesAndReturnsReportTypeDialog d = new SalesAndReturnsReportTypeDialog())

            {

                // Cancelling the type dialog ends the handler before the date range is requested.
                if (d.ShowDialog(FindForm()) == DialogResult.OK)

                {

                    chartType = d.ReportType;

                }

                else

                {

                    return;

                }

            }



            using (DateRangeDialog drDialog = new DateRangeDialog())

            {

                if (drDialog.ShowDialog(this) == DialogResult.OK)

                {

                    // The office list is built only after the date dialog returns OK, so a
                    // cancelled date dialog fetches nothing.
                    List<int> selectedOfficeIdList = new List<int>

                    {

                        selectedOffice.OfficeIdPK

                    };



                    // As in the summary report, the dialog's dates are used without start-of-day
                    // or end-of-day adjustment.
                    fromDate = drDialog.StartDate;

                    toDate = drDialog.EndDate;



                    // Filters RestuOrders.CreatedDate between the two chosen dates.
                    List<CFilter> filtersList = new List<CFilter>()

                {

                    new CFilter()

                    {

                        ObjectName="RestuOrders",

                        CLRDataType=typeof(DateTime).ToString(),

                        ColumnName="CreatedDate",

                        ContentType=enGridColumnContentType.Text,

                        Operator="Between",

                        Values=new List<object>()

                        {

                            fromDate,

                            toDate

                        }

                    }

                };



                    DataTable dtPurchaseOrderList = null;

                    WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),

                        delegate ()

                        {

                            // Fetches for the one selected office. The table comes back through
                            // the ref into the captured local.
                            CClientContext.Current.LinkedPOS.GetBranchRestuSaleAndReturnsDayWiseData(selectedOfficeIdList, filtersList.Transform(), ref dtPurchaseOrderList);

                        }

                    );



                    // Write the audit row

                    string theActionDescription = "";

                    // The menu caption prefixes the audit description, or an empty string when the
                    // sender is not a menu item.
                    ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

                    if (toolStripMenuItem != null)

                    {

                        theActionDescription = toolStripMenuItem.Text;

                    }



                    // Audited after the fetch and before the report is produced.
                    CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry

                    {

                        AuditIdPK = Guid.NewGuid().ToString(),

                        ActionDate = CDT.GetCurrentDateTime(),

                        OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,

                        SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,

                        ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,

                        AuditEntity = "BACKOFFICE",

                        Actions = "REPORT_PRINTED",

                        Description = $"{theActionDescription} - ({fromDate.ToString(CLocale.DateFormat)} TO {toDate.ToString(CLocale.DateFormat)})",

                    });



                    // The report receives the range, the chosen type, the fetched table and the
                    // office name for display.
                    CReportManagerEx.BranchRestuSalesAndReturnsDayWiseListReport(fromDate, toDate, chartType, dtPurchaseOrderList, CClientGlobal.MainWindowInstance, selectedOffice.OfficeName);

                }

            }

        }



        /// <summary>
        /// Asks for one office, then uses a single dialog that supplies both the report type and
        /// the date range. It fetches item sales and previews them in a ReportDataWindow, whose
        /// print event produces the report.
        /// </summary>
        private void mnuReports_BRANCHES_RESTAURANT_SALES_ITEMS_SALES_Click(object sender, EventArgs e)

        {

            // Any result other than OK shows the permission-denied message and returns before the
            // office dialog opens.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK, (ushort)POSConstants.DEFAULT_USER_PERMISSION_VIEW_SALES_REPORT.PermissionIdPK) != enReturnCode.OK)

            {

                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_PERMISSION_DENIED.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_PERMISSION_DENIED]));

                return;

            }



            // Set only on OK; cancelling returns, so the fetch and print handler can use it
            // directly.
            VMOrgOffices selectedOffice = null;



            using (OfficeLookupDialog d = new OfficeLookupDialog())

            {

                if (d.ShowDialog(this) == DialogResult.OK)

                {

                    selectedOffice = d._SelectedOffice;

                }

                else

                {

                    return;

                }

            }



            // These defaults are overwritten when the dialog returns OK. Cancelling returns, so
            // they never reach the fetch.
            enItemSalesReportType itemSalesReportType = enItemSalesReportType.ITEM_SALES_BY_BARCODE;

            DateTime fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;

            DateTime toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;



            // Get From, To and Report type

            using (ItemSalesReportDialog ItemSalesReportDialogX = new ItemSalesReportDialog())

            {

                // This one dialog replaces the separate date-range dialog used by the other
                // handlers. All three values are read from it.
                if (ItemSalesReportDialogX.ShowDialog(this) == DialogResult.OK)

                {

                    itemSalesReportType = ItemSalesReportDialogX.ItemSalesReportType;

                    fromDate = ItemSalesReportDialogX.FromDate;

                    toDate = ItemSalesReportDialogX.ToDate;

                }

                else

                {

                    return;

                }

            }



            DataTable dtItemsSalesReportData = null;

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),

                delegate ()

                {

                    // Passes the office list, the raw dialog dates and the chosen type. The two
                    // remaining parameters are given null. The result comes back through the ref.
                    CClientContext.Current.LinkedPOS.RestuItemsSalesReportData(new List<int> { selectedOffice.OfficeIdPK }, fromDate, toDate, null, itemSalesReportType, null, ref dtItemsSalesReportData);

                }

            );



            // Write the audit row

            string theActionDescription = "";

            // The menu caption prefixes the audit description, or an empty string when the sender
            // is not a menu item.
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;

            if (toolStripMenuItem != null)

            {

                theActionDescription = toolStripMenuItem.Text;

            }



            // The audit entry is written after the fetch and before the preview opens, regardless
            // of whether the user prints.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry

            {

                AuditIdPK = Guid.NewGuid().ToString(),

                ActionDate = CDT.GetCurrentDateTime(),

                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,

                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,

                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,

                AuditEntity = "BACKOFFICE",

                Actions = "REPORT_PRINTED",

                Description = $"{theActionDescription} - ({fromDate.ToString(CLocale.DateFormat)} TO {toDate.ToString(CLocale.DateFormat)})",

            });



            // The fetched table is shown unchanged; no pivot is applied, and no empty-table
            // replacement is made here.
            ReportDataWindow d1 = new ReportDataWindow

            {

                ReportTitle = CLocale.GetTextByName("RESTAURANT_ITEMS_SALES", "Restaurant Items Sales"),

                ReportData = dtItemsSalesReportData

            };



            // The window is disposed once its modal dialog closes.
            using (d1)

            {

                // Printing uses the table the window passes to the event. The lambda captures the
                // dialog's range.
                d1.OnPrintReportData += (DataTable _ReportData) =>

                {

                    CReportManagerEx.RestuItemsSalesReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);

                };



                // Blocks until the preview is closed. The print handler runs only if the window
                // raises the event.
                d1.ShowDialog(this);

            }

        }



    }

}

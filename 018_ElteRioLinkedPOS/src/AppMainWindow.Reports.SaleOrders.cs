/*
 * Handles the sale-order report menu items on the main window. Each handler follows the same
 * sequence. It checks the user against two day-sale permissions, then collects its parameters from
 * a modal dialog and returns silently if the user cancels. It then passes a data fetch through
 * CClientContext.Current.LinkedPOS to WaitDialog.ShowWaitDialog and writes a REPORT_PRINTED audit
 * entry. Finally it either shows the fetched table in a ReportDataWindow, whose print event sends
 * the rows to CReportManagerEx, or prints at once. Dialog values reach the fetch and print
 * delegates as captured local variables, and every fetch receives its office filter from
 * GetSelectedOffices.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Windows.Forms;

using ElteRio.Common;

using ElteRio.Windows;

using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

using ElteRio.Barcoder;



using Newtonsoft.Json;
using ElteRio.MessagingCommon;
using ElteRio.MessagingClient;
using ElteRio.MachineLearning;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindow : ThemedForm
    {
		/// <summary>
		/// Customer sale orders list. Asks for a customer and a date range, loads that customer's
		/// sale orders for the selected offices, records an audit entry, and shows the rows in a
		/// report window that can print them.
		/// </summary>
		private void mnuReports_SaleOrderReports_CustomerSaleOrderListReport_Click(object sender, EventArgs e)
        {
            // Any result other than SUCCESS from checking VIEW_DAY_SALE and CREATE_DAY_SALE shows
            // the localized missing-permission message and exits before any dialog opens, so
            // nothing is fetched or audited.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (int)EPermissions.VIEW_DAY_SALE,
                (int)EPermissions.CREATE_DAY_SALE) != enReturnCode.SUCCESS)
            {
                // The message is looked up by the enum name as text, and MsgMap supplies the
                // fallback text for the current language's two-letter ISO code and this error.
                enReturnCode err = enReturnCode.REQUIRED_PERMISSION_MISSING;
                Msg.Err(CLocale.GetTextByName(err.ToString()
                        , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, err]), this);
                return;
            }

            // These strings start empty but are overwritten from the dialog, because the only path
            // past the dialog is an OK result.
            string customerId = string.Empty;
            string customerName = string.Empty;
            // The dates have no initial value; the compiler accepts this because their only later
            // reads follow the assignments made after an OK result.
            DateTime fromDate;
            DateTime toDate;

            // The dialog is disposed when the block ends, so its values are copied into locals
            // inside the block. A result other than OK ends the handler with nothing fetched or
            // audited.
            using (CustomerStatementReportDialog customerStatementReportDialog = new CustomerStatementReportDialog())
            {
                if (customerStatementReportDialog.ShowDialog(this) != DialogResult.OK)
                    return;

                customerId = customerStatementReportDialog.CustomerId;
                customerName = customerStatementReportDialog.CustomerName;
                fromDate = customerStatementReportDialog.FromDate;
                toDate   = customerStatementReportDialog.ToDate;
            }

            // Stays null unless the fetch assigns it through its out parameter. Whatever value it
            // holds is handed to the report window unchanged.
            DataTable dtCustomerSalesSummary = null;

            // The fetch runs as an anonymous delegate handed to the wait dialog. The code after
            // this call reads dtCustomerSalesSummary, which only that delegate assigns.
            WaitDialog.ShowWaitDialog(
                CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate ()
                {
                    // The return value of the call is not examined; the result arrives only
                    // through the out table, filtered by the selected offices, the customer id and
                    // both dates.
                    CClientContext.Current.LinkedPOS.CustomerSaleOrdersReport(
                                        GetSelectedOffices(),
                                        customerId,
                                        fromDate, toDate,
                                        out dtCustomerSalesSummary);
                });

            // The audit description starts with the caption of the clicked menu item. When the
            // sender is not a ToolStripMenuItem, that part stays an empty string.
            string reportMenuItem = "";
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m != null)
                reportMenuItem = m.Text;

            // Written after the fetch whatever it returned, so the entry exists even if the window
            // later shows no rows or is closed without printing. The key is a new GUID, the time
            // comes from CDT, and office, sale desk and login come from the current user. The
            // description has the form "caption - customer name(from TO to)", with both dates in
            // CLocale.DateFormat.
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
                Description = string.Format("{0} - {1 }({2} TO {3})",
                                    reportMenuItem, customerName,
                                    fromDate.ToString(CLocale.DateFormat),
                                    toDate.ToString(CLocale.DateFormat)),
            });

            // Shows the fetched table under a localized title with the SerNo column hidden. The
            // using block disposes the window once its modal display ends.
            using (ReportDataWindow rptDataWin = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("CUSTOMER_SALE_ORDERS_LIST", "Customer Sale Orders List"),
                ReportData = dtCustomerSalesSummary,
                HideColumns = new string[] { "SerNo" },
            })
            {
                // The handler takes the table the window passes in (_ReportData), not
                // dtCustomerSalesSummary. It forwards that table with the captured dates and
                // customer id to CReportManagerEx each time the window raises OnPrintReportData.
                rptDataWin.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    CReportManagerEx.CustomerSaleOrdersReport(
                                fromDate, toDate, customerId,
                                _ReportData,
                                CClientGlobal.MainWindowInstance);
                };

                // Modal call: control stays here until the window closes, and only then does the
                // using block dispose it.
                rptDataWin.ShowDialog(this);
            }

        }

        /// <summary>
        /// Single sale order. Asks for an order number, loads that one order, and prints its retail
        /// receipt and department tickets at once, with no preview window in between.
        /// </summary>
        private void mnuReports_SaleOrderReports_SingleSaleOrderReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (int)EPermissions.VIEW_DAY_SALE,
                (int)EPermissions.CREATE_DAY_SALE) != enReturnCode.SUCCESS)
            {
                enReturnCode err = enReturnCode.REQUIRED_PERMISSION_MISSING;
                Msg.Err(CLocale.GetTextByName(err.ToString()
                        , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, err]), this);
                return;
            }

            // Filled from the search dialog on OK. It is not checked here; an unknown number shows
            // up later as a null order.
            string saleOrderNo = string.Empty;
            using (SaleOrderSearchDialogBox dlg = new SaleOrderSearchDialogBox())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                saleOrderNo = dlg.SaleOrderNumber;
            }

            // Get Sales Order
            VMSaleOrder _SaleOrder = null;

            // The order is requested by saleOrderNo, with null passed in the argument before it.
            // The result arrives only through the out variable.
            WaitDialog.ShowWaitDialog(
                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                        delegate ()
                        {
                            // Get the Sale Order
                            CClientContext.Current.LinkedPOS.GetSaleOrder(
                                                        out _SaleOrder,
                                                        null, saleOrderNo);
                        });

            // A null order after the wait dialog means nothing was loaded. The handler shows "not
            // found" and stops before auditing or printing, unlike the list handlers, which audit
            // unconditionally.
            if (_SaleOrder == null)
            {
                Msg.Err(CLocale.GetTextByName("ERR_SALE_ORDER_NOT_FOUND", "Sale order not found."), this);
                return;
            }

            // Menu caption for the audit description, or empty when the sender is not a
            // ToolStripMenuItem.
            string reportMenuItem = "";
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m != null)
                reportMenuItem = m.Text;

            // The description here is "caption - order number", with no date range, since the
            // report covers one order.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1}", reportMenuItem, saleOrderNo),
            });

            // The receipt is printed first, with null as the second argument and automatic report
            // backup turned off by the false flag. The main window instance is passed to both
            // print calls.
            CReportManagerEx.PrintRetailSaleReceipt(_SaleOrder, null, false/*autoMaticReportBackup*/, CClientGlobal.MainWindowInstance);
            // Department tickets are printed for the same loaded order right after the receipt.
            CReportManagerEx.PrintRetailSaleDepartmentTickets(_SaleOrder, CClientGlobal.MainWindowInstance);
        }

        /// <summary>
        /// Returned sale orders list. Asks for a date range, loads the returned orders for the
        /// selected offices in that range, audits, and shows the rows in a printable report window.
        /// </summary>
        private void mnuReports_SaleOrderReports_SaleReturnsReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                    (int)EPermissions.VIEW_DAY_SALE,
                    (int)EPermissions.CREATE_DAY_SALE) != enReturnCode.SUCCESS)
            {
                enReturnCode err = enReturnCode.REQUIRED_PERMISSION_MISSING;
                Msg.Err(CLocale.GetTextByName(err.ToString()
                        , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, err]), this);
                return;
            }

            // Today's bounds, taken from CDT's clock and stretched to start and end of day. The
            // dialog's StartDate and EndDate replace them when it returns OK.
            DateTime fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;
            DateTime toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;

            // Cancelling the range dialog ends the handler before any fetch or audit.
            using (DateRangeDialog dlg = new DateRangeDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                fromDate = dlg.StartDate;
                toDate = dlg.EndDate;
            }

            // Null until the fetch delegate assigns it through its out parameter.
            DataTable dtSaleReturnsList = null;

            WaitDialog.ShowWaitDialog(
                CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate ()
                {
                    // Loads the returned orders by office selection and date range only; the
                    // result comes back through the out table.
                    CClientContext.Current.LinkedPOS.SaleOrdersReturnedListReportData(
                                                     GetSelectedOffices(),
                                                     fromDate, toDate,
                                                     out dtSaleReturnsList);
                });

            string reportMenuItem = "";
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m != null)
                reportMenuItem = m.Text;

            // The description is "caption - (from TO to)", with the dates in CLocale.DateFormat.
            // There is no customer part, because this report is not per customer.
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
                Description = string.Format("{0} - ({1} TO {2})",
                                    reportMenuItem,
                                    fromDate.ToString(CLocale.DateFormat),
                                    toDate.ToString(CLocale.DateFormat)),
            });

            // Same window pattern as the customer list: localized title, the fetched table, and
            // SerNo hidden.
            using (ReportDataWindow rptDataWin = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("SALE_ORDERS_RETURNED_LIST", "Sale Orders Returned List"),
                ReportData = dtSaleReturnsList,
                HideColumns = new string[] { "SerNo" },
            })
            {
                // Prints the table handed over by the window, together with the captured date
                // range.
                rptDataWin.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    CReportManagerEx.SaleOrdersReturnedListReport(
                                fromDate,
                                toDate,
                                _ReportData,
                                CClientGlobal.MainWindowInstance);
                };

                // Modal; the window is disposed when it closes.
                rptDataWin.ShowDialog(this);
            }
        }

        /// <summary>
        /// Sales and sale returns list. A dialog supplies order type, sales desk, user and date
        /// range, and the handler then loads, audits and shows the combined list.
        /// </summary>
        private void mnuReports_SaleOrderReports_SaleAndSaleReturnsReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (int)EPermissions.VIEW_DAY_SALE,
                (int)EPermissions.CREATE_DAY_SALE) != enReturnCode.SUCCESS)
            {
                enReturnCode err = enReturnCode.REQUIRED_PERMISSION_MISSING;
                Msg.Err(CLocale.GetTextByName(err.ToString()
                        , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, err]), this);
                return;
            }

            // Start at -1 and are replaced by the dialog's OrderType, SalesDeskId and UserId on
            // OK. The values are passed on to the fetch exactly as the dialog returns them.
            int orderType = -1;
            int saleDeskId = -1;
            int userId = -1;
            // Today's bounds as defaults; FromDate and ToDate from the dialog overwrite them on
            // OK.
            DateTime fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;
            DateTime toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;

            using (SaleOrdersReportDialog dlg = new SaleOrdersReportDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                orderType = dlg.OrderType;
                saleDeskId = dlg.SalesDeskId;
                userId = dlg.UserId;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }

            DataTable dtSaleAndSaleOrdersReturnedList = null;

            WaitDialog.ShowWaitDialog(
                CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate ()
                {
                    // Sends the office selection, the three ids and both dates to the fetch, which
                    // fills the table through its out parameter.
                    CClientContext.Current.LinkedPOS.SalesAndSaleOrdersReturnedListReportData(
                                                        GetSelectedOffices(),
                                                        orderType, saleDeskId, userId,
                                                        fromDate, toDate,
                                                        out dtSaleAndSaleOrdersReturnedList);
                });

            string reportMenuItem = "";
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m != null)
                reportMenuItem = m.Text;

            // The description holds only the caption and date range. The order type, desk and user
            // chosen in the dialog are not recorded in the audit.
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
                Description = string.Format("{0} - ({1} TO {2})",
                                    reportMenuItem,
                                    fromDate.ToString(CLocale.DateFormat),
                                    toDate.ToString(CLocale.DateFormat)),
            });

            // Hides SerNo, OrderType and PaymentModeIdFK from the on-screen grid.
            using (ReportDataWindow rptDataWin = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("SALES_AND_SALE_RETURNS_LIST", "Sales And Sale Returns List"),
                ReportData = dtSaleAndSaleOrdersReturnedList,
                HideColumns = new string[] { "SerNo", "OrderType", "PaymentModeIdFK" },
            })
            {
                rptDataWin.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    // Only the dates and the window's table go to the printed report. The order
                    // type, desk and user filters reach it only through the rows that were fetched
                    // with them.
                    CReportManagerEx.SaleAndSaleOrdersReturnedListReport(
                                fromDate,
                                toDate,
                                _ReportData,
                                CClientGlobal.MainWindowInstance);
                };

                rptDataWin.ShowDialog(this);
            }
        }

        /// <summary>
        /// Items sales. Asks whether to produce a summary or a detail, then for a report type and
        /// date range. It loads either the summary or the detail table, audits, and shows it.
        /// </summary>
        private void mnuReports_SaleOrderReports_ItemsSalesReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (int)EPermissions.VIEW_DAY_SALE,
                (int)EPermissions.CREATE_DAY_SALE) != enReturnCode.SUCCESS)
            {
                enReturnCode err = enReturnCode.REQUIRED_PERMISSION_MISSING;
                Msg.Err(CLocale.GetTextByName(err.ToString()
                        , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, err]), this);
                return;
            }

            // Defaults to summary. If the first dialog is cancelled, true is kept and the handler
            // goes on to the next dialog instead of exiting, unlike every other dialog in this
            // file.
            bool bIsSummary = true;
            using (SummaryOrDetailOptionDialog dlg = new SummaryOrDetailOptionDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    bIsSummary = dlg.IsSummary;
            }

            // Starts at ALL and is replaced by the dialog's ItemSalesReportType on OK.
            enItemSalesReportType itemSalesReportType = enItemSalesReportType.ALL;
            DateTime fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;
            DateTime toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;

            // This dialog's cancel does end the handler, before anything is fetched or audited.
            using (ItemSalesReportDialog dlg = new ItemSalesReportDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                itemSalesReportType = dlg.ItemSalesReportType;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }

            DataTable dtItemsSalesReportData = null;

            WaitDialog.ShowWaitDialog(
                CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate ()
                {
                    // bIsSummary picks which fetch fills the table. Both calls take the same
                    // arguments: offices, dates, null, report type, null for the CDFilters
                    // argument, and the out table.
                    if (bIsSummary)
                    {
                        CClientContext.Current.LinkedPOS.ItemsSalesSummaryReportData(
                                                        GetSelectedOffices(),
                                                        fromDate, toDate,
                                                        null,
                                                        itemSalesReportType,
                                                        null, /*CDFilters*/
                                                        out dtItemsSalesReportData);
                    }
                    else
                    {
                        // Detail variant of the fetch, reached only when the first dialog returned
                        // OK with IsSummary false.
                        CClientContext.Current.LinkedPOS.ItemsSalesDetailsReportData(
                                                        GetSelectedOffices(),
                                                        fromDate, toDate,
                                                        null,
                                                        itemSalesReportType,
                                                        null, /*CDFilters*/
                                                        out dtItemsSalesReportData);
                    }
                });

            string reportMenuItem = "";
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m != null)
                reportMenuItem = m.Text;

            // The description does not say whether summary or detail was chosen; it holds only the
            // caption and date range.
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
                Description = string.Format("{0} - ({1} TO {2})",
                                    reportMenuItem,
                                    fromDate.ToString(CLocale.DateFormat),
                                    toDate.ToString(CLocale.DateFormat)),
            });

            // No HideColumns is set, so every column is shown. The same title and print routine
            // serve both the summary and the detail table.
            using (ReportDataWindow rptDataWin = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("ITEMS_SALES", "Items Sales"),
                ReportData = dtItemsSalesReportData,
            })
            {
                // The print handler passes the window's table and the captured dates. The
                // summary/detail choice reaches the printout only through the shape of that table.
                rptDataWin.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    CReportManagerEx.ItemsSalesReport(
                                fromDate, toDate,
                                _ReportData,
                                CClientGlobal.MainWindowInstance);
                };

                rptDataWin.ShowDialog(this);
            }
        }

        /// <summary>
        /// Items sales and returns. Uses the same item-sales dialog as the items sales report, but
        /// has no summary/detail choice and a single fetch.
        /// </summary>
        private void mnuReports_SaleOrderReports_ItemsSalesAndReturnsReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(
                (int)EPermissions.VIEW_DAY_SALE,
                (int)EPermissions.CREATE_DAY_SALE) != enReturnCode.SUCCESS)
            {
                enReturnCode err = enReturnCode.REQUIRED_PERMISSION_MISSING;
                Msg.Err(CLocale.GetTextByName(err.ToString()
                        , MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, err]), this);
                return;
            }

            // Today's bounds and ALL as defaults; the dialog's values replace them on OK, and a
            // cancel returns.
            enItemSalesReportType itemSalesReportType = enItemSalesReportType.ALL;
            DateTime fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;
            DateTime toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;

            using (ItemSalesReportDialog dlg = new ItemSalesReportDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                itemSalesReportType = dlg.ItemSalesReportType;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }

            DataTable dtItemsSalesAndReturnsReportData = null;

            WaitDialog.ShowWaitDialog(
                CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                delegate ()
                {
                        // Takes the same argument pattern as the items sales fetches: offices,
                        // dates, null, report type, null for CDFilters, and the out table.
                        CClientContext.Current.LinkedPOS.ItemsSalesAndReturnsReportData(
                                                        GetSelectedOffices(),
                                                        fromDate, toDate,
                                                        null,
                                                        itemSalesReportType,
                                                        null, /*CDFilters*/
                                                        out dtItemsSalesAndReturnsReportData);
                });

            string reportMenuItem = "";
            ToolStripMenuItem m = sender as ToolStripMenuItem;
            if (m != null)
                reportMenuItem = m.Text;

            // Audited with the same "caption - (from TO to)" description as the other range
            // reports.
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
                Description = string.Format("{0} - ({1} TO {2})",
                                    reportMenuItem,
                                    fromDate.ToString(CLocale.DateFormat),
                                    toDate.ToString(CLocale.DateFormat)),
            });

            // Hides the order type, the category, brand, status, manufacturer and unit-of-measure
            // keys, the item type, the tax-inclusive price flag, and the order, order-item and
            // item keys, leaving the descriptive columns visible.
            using (ReportDataWindow rptDataWin = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("ITEMS_SALES_AND_RETURNS", "Items Sales And Sale Returns"),
                ReportData = dtItemsSalesAndReturnsReportData,
                HideColumns = new string[] {
                    "OrderType",
                    "CategoryIdFK", "SubCategoryIdFK", "BrandIdFK", 
                    "StatusIdFK", "ManufacturerIdFK", "UnitOfMeasureIdFK",
                    "ItemType",
                    "PriceInclusiveTaxes",
                    "SaleOrderIdPK", "SaleOrderItemIdPK", "ItemIdFK", }
            })
            {
                // Hands the window's table and the captured dates to the print routine whenever
                // the window raises OnPrintReportData.
                rptDataWin.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    CReportManagerEx.ItemsSalesAndReturnsReport(
                                fromDate, toDate,
                                _ReportData,
                                CClientGlobal.MainWindowInstance);
                };

                // Modal; the window is disposed once it closes.
                rptDataWin.ShowDialog(this);
            }

        }
    }
}

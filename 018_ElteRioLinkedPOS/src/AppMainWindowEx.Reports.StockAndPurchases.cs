/*
 * Runs the stock and purchase report commands of the main window's menu. Each handler follows the
 * same chain: the purchase handlers first check permissions, most then ask for parameters in a
 * modal dialog and stop on any result but OK, fetch a DataTable through
 * CClientContext.Current.LinkedPOS inside WaitDialog.ShowWaitDialog, add a REPORT_PRINTED audit
 * entry under BACKOFFICE, and show the table in a ReportDataWindow. That window's print event
 * passes the table to the matching CReportManagerEx method. The single purchase order handler
 * skips the data window and prints the order object directly, and the only shared state is
 * CClientContext.Current plus the offices selected at fetch time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Exceptions;
using System.ServiceProcess;
using System.Net.Http;
using System.Runtime.Remoting;
using TenTec.Windows.iGridLib;
using System.Security.Cryptography;
using System.Web.Configuration;
using System.Data.SqlClient;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        /// <summary>
        /// Shows the items stock report for the offices selected in the main window with no
        /// parameter dialog; fetch, audit and window run in that order on every click.
        /// </summary>
        private void mnuReports_ItemsReports_ItemsStockReports_Click(object sender, System.EventArgs e)
        {

            // Starts as null and is filled by reference inside the wait delegate; the code after
            // the wait call reads it, so it depends on ShowWaitDialog having run the delegate
            // before returning.
            DataTable dtItemListReportData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    // GetSelectedOffices is evaluated inside the delegate, so the offices used are
                    // those selected when the fetch runs; the null argument is passed as given.
                    CClientContext.Current.LinkedPOS.GetItemsStockReportData(this.GetSelectedOffices(), null, ref dtItemListReportData);

                }
            );

            // Insert in Audit
            string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
            // Written after the fetch, whatever the fetch produced, and before the window opens.
            // Description is the clicked menu item's Text computed just above, or empty when the
            // sender is not a ToolStripMenuItem; each entry gets a fresh Guid string as key plus
            // the current user's office, sales desk and login.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = description
            });

            // The object initializer sets title and data before ShowDialog; the using block
            // disposes the window once the modal dialog closes, so the print handler can fire only
            // while it is open.
            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("ITEMS_STOCK", "Items Stock"),
                ReportData = dtItemListReportData
            })
            {
                // Prints the table supplied by the event argument rather than the local fetched
                // variable, so printing follows whatever table the window passes out.
                rdw.OnPrintReportData += delegate (DataTable _ReportData)
               {
                   CReportManagerEx.ItemsStockReport(_ReportData, CClientGlobal.MainWindowInstance);
               };
                // Modal with the main window as owner; the handler continues only after the user
                // closes it.
                rdw.ShowDialog(this);
            }

        }

        /// <summary>
        /// Same flow as the stock report, but it fetches the under-stock data and uses the
        /// under-stock title and printer.
        /// </summary>
        private void mnuReports_ItemsReports_ItemsUnderStockReports_Click(object sender, System.EventArgs e)
        {

            // Filled by reference inside the wait delegate and read once ShowWaitDialog returns.
            DataTable dtItemsUnderStockData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    CClientContext.Current.LinkedPOS.GetItemsUnderStockReportData(this.GetSelectedOffices(), null, ref dtItemsUnderStockData);

                }
            );

            // Insert in Audit
            string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = description
            });

            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("ITEMS_UNDER_STOCK", "Items Under Stock"),
                ReportData = dtItemsUnderStockData
            })
            {
                rdw.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    // Routes to the under-stock layout, with the main window instance as the
                    // second argument, like the other report printers here.
                    CReportManagerEx.ItemsUnderStockReport(_ReportData, CClientGlobal.MainWindowInstance);
                };
                rdw.ShowDialog(this);
            }

        }

        /// <summary>
        /// Expiry report over the selected offices without a cut-off date; it calls the
        /// GetItemsExpiryReportData overload that takes no date, unlike the by-date handler below.
        /// </summary>
        private void mnuReports_ItemsReports_ItemsExpiry_Click(object sender, System.EventArgs e)
        {
            DataTable dtItemsExpiryData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    CClientContext.Current.LinkedPOS.GetItemsExpiryReportData(this.GetSelectedOffices(), null, ref dtItemsExpiryData);

                }
            );

            // Insert in Audit
            string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = description
            });

            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("ITEMS_EXPRY", "Items Expiry"),
                ReportData = dtItemsExpiryData
            })
            {
                rdw.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    // The same ItemsExpiryReport printer serves both expiry handlers, so a change
                    // to the columns it expects affects both fetch overloads.
                    CReportManagerEx.ItemsExpiryReport(_ReportData, CClientGlobal.MainWindowInstance);
                };
                rdw.ShowDialog(this);
            }
        }

        /// <summary>
        /// Asks for a cut-off date first, then fetches expiry data up to it; cancelling the date
        /// dialog leaves before any fetch or audit.
        /// </summary>
        private void mnuReports_ItemsReports_ItemsExpiryByDate_Click(object sender, System.EventArgs e)
        {

            // The default cut-off is 30 days after today at midnight: if today is day N, the
            // dialog opens on day N + 30, because DateTime.Today has a zero time part.
            var expiryOnOrBeforeDate = DateTime.Today.AddDays(30);
            using (SingleDateDialog singleDateDlg = new SingleDateDialog())
            {
                singleDateDlg.SelectedDate = expiryOnOrBeforeDate;
                // Any result but OK returns, so the default reaches the fetch only if the user
                // confirms it.
                if (singleDateDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // Read before the using block disposes the dialog.
                expiryOnOrBeforeDate = singleDateDlg.SelectedDate;
            }

            DataTable dtItemsExpiryData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    // The same call as the plain expiry fetch, with the chosen date added in
                    // second position; the delegate captures the date after the dialog has set it.
                    CClientContext.Current.LinkedPOS.GetItemsExpiryReportData(this.GetSelectedOffices(), expiryOnOrBeforeDate, null, ref dtItemsExpiryData);

                }
            );

            // Insert in Audit
            string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
            // Here the audit description carries only the menu text, not the chosen date, unlike
            // the purchase handlers.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = description
            });

            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("ITEMS_EXPRY", "Items Expiry"),
                ReportData = dtItemsExpiryData
            })
            {
                rdw.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    CReportManagerEx.ItemsExpiryReport(_ReportData, CClientGlobal.MainWindowInstance);
                };
                rdw.ShowDialog(this);
            }

        }

        /// <summary>
        /// Items movement report over a date range chosen in DateRangeDialog; the two dates feed
        /// both the fetch and the printed report.
        /// </summary>
        private void mnuReports_ItemsReports_ItemsMovement_Click(object sender, System.EventArgs e)
        {
            DateTime StartDate = DateTime.Today.AddMonths(-1);
            DateTime EndDate = DateTime.Today;
            using (DateRangeDialog dlgDateRange = new DateRangeDialog())
            {
                // Cancelling returns before any fetch, audit or window.
                if (dlgDateRange.ShowDialog(this) != DialogResult.OK)
                    return;
                StartDate = dlgDateRange.StartDate;
                EndDate = dlgDateRange.EndDate;
            }

            DataTable dtItemsMovementData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    // StartDate and EndDate are not changed after the dialog closes, so the
                    // captured values are the dialog's dates.
                    CClientContext.Current.LinkedPOS.GetItemsMovementReportData(this.GetSelectedOffices(), StartDate, EndDate, null, ref dtItemsMovementData);
                }
            );

            // Insert in Audit
            string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = description
            });

            // The window title is the localized ITEMS_EXPRY text, the same key the expiry handlers
            // use.
            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("ITEMS_EXPRY", "Items Expiry"),
                ReportData = dtItemsMovementData
            })
            {
                rdw.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    // The closure passes the same StartDate and EndDate used for the fetch, so the
                    // printed period matches the fetched one.
                    CReportManagerEx.ItemsMovementReport(StartDate, EndDate, _ReportData, CClientGlobal.MainWindowInstance);
                };
                rdw.ShowDialog(this);
            }

        }

        /// <summary>
        /// Purchase order list filtered by order type and date range, behind a permission check.
        /// </summary>
        private void mnuReports_PurchaseReports_PurchaseOrderListReport_Click(object sender, System.EventArgs e)
        {
            // CheckAnyPermissions gets the codes 0 and 104; any return other than ERR_SUCCESS
            // counts as refused, and the method stops before opening any dialog.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 104 }) != enReturnCode.ERR_SUCCESS)
            {
                // The message is looked up by the ERR_NO_PERMISSION name, with the MsgMap text for
                // the current language's two-letter ISO code and that code as the fallback.
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]));
                return;
            }
            // Replaced by the dialog's OrderType on OK.
            int orderType = -1;
            // ToStartOfDay and ToEndOfDay return nullable values and .Value is taken directly; the
            // pair spans today from its start to its end.
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;
            using (SalePurchaseOrdersReportDialog spoRptDlg = new SalePurchaseOrdersReportDialog())
            {
                if (spoRptDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                orderType = spoRptDlg.OrderType;
                fromDate = spoRptDlg.FromDate;
                toDate = spoRptDlg.ToDate;
            }

            DataTable DtPurchaseOrderList = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    // Order type and both dates go to the fetch exactly as the dialog returned
                    // them.
                    CClientContext.Current.LinkedPOS.PurchaseOrderListReportData(this.GetSelectedOffices(), orderType, fromDate, toDate, ref DtPurchaseOrderList);

                });

            // Insert in Audit
            string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
            // The period is appended to the menu text: with the text "Purchase Orders List" it
            // reads "Purchase Orders List - (from TO to)", each date formatted with
            // CLocale.DateFormat.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = $"{description} - ({fromDate.ToString(CLocale.DateFormat)} TO {toDate.ToString(CLocale.DateFormat)})"
            });


            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("PURCHASE_ORDERS_LIST", "Purchase Orders List"),
                ReportData = DtPurchaseOrderList
            })
            {
                rdw.OnPrintReportData += delegate (DataTable _ReportData)
               {
                   // The dates come from the closure, so the printed period is the one used for
                   // the fetch.
                   CReportManagerEx.PurchasesOrderListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
               };
                rdw.ShowDialog(this);
            }
        }

        /// <summary>
        /// Purchase orders of one supplier over a date range, behind the same permission codes as
        /// the other purchase reports.
        /// </summary>
        private void mnuReports_PurchsesReports_SupplierPurchaseOrders_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 104 }) != enReturnCode.ERR_SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]));
                return;
            }
            string supplierId = string.Empty;
            string supplierName = string.Empty;
            // They need no initial values: every path that reaches the fetch passes through the
            // dialog assignments, because a non-OK result returns first.
            DateTime fromDate;
            DateTime toDate;
            using (SupplierStatementReportDialog spoRptDlg = new SupplierStatementReportDialog())
            {
                if (spoRptDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // The id selects the data; the name only labels the printed report.
                supplierId = spoRptDlg.SupplierId;
                supplierName = spoRptDlg.SupplierName;
                fromDate = spoRptDlg.FromDate;
                toDate = spoRptDlg.ToDate;

            }

            DataTable dtSupplierPurchaseOrder = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    // Filters by supplier id as well as by the selected offices and the date
                    // range.
                    CClientContext.Current.LinkedPOS.SupplierPurchaseOrder(this.GetSelectedOffices(), supplierId, fromDate, toDate, ref dtSupplierPurchaseOrder);

                });

            // Insert in Audit
            string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
            // Same description shape as the purchase order list, menu text followed by the period;
            // the supplier is not included.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = $"{description} - ({fromDate.ToString(CLocale.DateFormat)} TO {toDate.ToString(CLocale.DateFormat)})"
            });


            // Reuses the PURCHASE_ORDERS_LIST title key, so this window shows the same heading as
            // the general list.
            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("PURCHASE_ORDERS_LIST", "Purchase Orders List"),
                ReportData = dtSupplierPurchaseOrder
            })
            {
                rdw.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    // The dialog's supplierName goes to the printer together with the period.
                    CReportManagerEx.SupplierPurchaseOrdersReport(supplierName, fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
                };
                rdw.ShowDialog(this);
            }
        }

        /// <summary>
        /// Prints a single purchase order chosen by number, without a ReportDataWindow.
        /// </summary>
        private void mnuRepoets_PurchaseReports_SinglePurchseOrderReport_Click(object sender, EventArgs e)
        {
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 104 }) != enReturnCode.ERR_SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]));
                return;
            }
            string purchaseOrderNum = string.Empty;
            using (SinglePurchaseDialog spoRptDlg = new SinglePurchaseDialog())
            {
                if (spoRptDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                purchaseOrderNum = spoRptDlg.PurchaseOrderNum;
            }

            // Set inside the delegate through the closure; it stays ERR_SUCCESS only if
            // GetOfflinePurchaseOrder returns that code.
            enReturnCode retCode = enReturnCode.ERR_SUCCESS;
            VMPurchaseOrders purchaseOrder = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    // The order comes back by reference, looked up with a null argument and the
                    // entered order number.
                    retCode = CClientContext.Current.LinkedPOS.GetOfflinePurchaseOrder(ref purchaseOrder, null, purchaseOrderNum);
                });
            // Needs both a success code and a non-null order; otherwise the method ends with no
            // audit and no print.
            if (retCode == enReturnCode.ERR_SUCCESS && purchaseOrder != null)
            {
                // The items fetch runs outside the wait dialog and is keyed by the order's
                // PurchaseOrderIdPK.
                List<VMPurchaseOrderItemsPurchased> PurchaseOrderItems = new List<VMPurchaseOrderItemsPurchased>();
                retCode = CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(purchaseOrder.PurchaseOrderIdPK, ref PurchaseOrderItems);
                // Only a successful items fetch replaces OrderItems; on failure the order is still
                // audited and printed with whatever OrderItems it already held.
                if (retCode == enReturnCode.ERR_SUCCESS)
                {
                    purchaseOrder.OrderItems = PurchaseOrderItems;
                }

                // Insert in Audit
                string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
                // Description is the menu text plus the order number in parentheses, in the form
                // "text - (number)".
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "REPORT_PRINTED",
                    Description = $"{description} - ({purchaseOrderNum})"
                });

                // Printing goes straight to the report manager with the filled-in order object.
                CReportManagerEx.PrintPurchaseOrder(purchaseOrder, CClientGlobal.MainWindowInstance);
            }
        }

        //reports
        private void mnuRepoets_PurchaseReports_PurchaseReturnsReport_Click(object sender, EventArgs e)
        {
            // Returned purchase orders over a date range; same permission codes and same refusal
            // path as the other purchase reports.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 104 }) != enReturnCode.ERR_SUCCESS)
            {
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]));
                return;
            }
            // Today's bounds are starting values; on OK, DateRangeDialog's StartDate and EndDate
            // replace them.
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;
            using (DateRangeDialog dateRangeDlg = new DateRangeDialog())
            {
                if (dateRangeDlg.ShowDialog(this) != DialogResult.OK)
                    return;
                fromDate = dateRangeDlg.StartDate;
                toDate = dateRangeDlg.EndDate;
            }

            DataTable DtPurchaseOrderList = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
                {
                    // No order type here, only the offices and the two dates.
                    CClientContext.Current.LinkedPOS.PurchaseOrdersReturnedListReportData(this.GetSelectedOffices(), fromDate, toDate, ref DtPurchaseOrderList);

                });

            // Insert in Audit
            string description = ""; var sndr = sender as ToolStripMenuItem; if (sndr != null) { description = sndr.Text; }
            // Description carries the period in the same "from TO to" form, formatted with
            // CLocale.DateFormat.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = $"{description} - ({fromDate.ToString(CLocale.DateFormat)} TO {toDate.ToString(CLocale.DateFormat)})"
            });


            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("PURCHASE_ORDERS_RETURNED_LIST", "Purchase Orders Returned List"),
                ReportData = DtPurchaseOrderList
            })
            {
                rdw.OnPrintReportData += delegate (DataTable _ReportData)
                {
                    // The printer receives the captured dates for its period together with the
                    // table from the window.
                    CReportManagerEx.PurchasesOrderReturnedListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
                };
                rdw.ShowDialog(this);
            }

        }
    }
}

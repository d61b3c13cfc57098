/*
 * Backs the main window's report menu items for purchases, suppliers and sale orders, and each
 * handler runs the same fixed pipeline. It checks permissions through the shared
 * CClientContext.Current.LinkedPOS service and asks for parameters in a modal dialog, where
 * cancelling ends the handler. It fetches the data inside a WaitDialog delegate that writes into
 * captured locals, then records a BACKOFFICE audit entry. Last, it either opens a ReportDataWindow
 * whose print event hands the data to CReportManagerEx, or prints through CReportManagerEx
 * directly. The offices used for every fetch come from GetSelectedOffices.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Data;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {

        #region PURCHASES REPORTS

 

        /// <summary>
        /// Items purchases summary: permission check, then date range and report type from the
        /// dialog, then fetch, audit and a preview window that can print.
        /// </summary>
        private void mnuRepoets_PurchaseReports_ItemsPurchasesReport_Click(object sender, EventArgs e)
        {
            // Any return code other than OK stops the handler before any dialog is shown, so no
            // data is fetched and no audit entry is written.
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 104); //ITEMS_PURCHASES

            if (retCode != enReturnCode.OK)
            {
                // The message text is looked up by the enum's name, ERR_NO_PERMISSION; the MsgMap
                // entry for the current language's two-letter ISO code and that code is the
                // fallback text.
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            // These start values only matter until the dialog returns OK, which overwrites all
            // three; on cancel the method returns before they are used.
            enItemSalesReportType itemSalesReportType = enItemSalesReportType.ALL_ITEMS;
            // Covers today from the start of the day to its end, read from CDT rather than
            // DateTime.Now.
            DateTime fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;
            DateTime toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;

            using (ItemPurchasesReportDialog dlgItemPurchasesReport = new ItemPurchasesReportDialog())
            {
                // Any result other than OK, including closing the dialog, abandons the report.
                if (dlgItemPurchasesReport.ShowDialog(this) != DialogResult.OK) return;

                // The values are copied out inside the using block because the dialog is disposed
                // when the block ends.
                itemSalesReportType = dlgItemPurchasesReport.ItemSalesReportType;

                fromDate = dlgItemPurchasesReport.FromDate;
                toDate = dlgItemPurchasesReport.ToDate;
            }

            // Stays null unless the fetch inside the wait dialog assigns it through the ref
            // parameter.
            DataTable dtItemsPurchasesReportData = null;

            // The table is read straight after this call, so the delegate's work has to be
            // finished by the time ShowWaitDialog returns. The delegate captures the local
            // variable, which is why passing it by ref updates the same variable the method uses
            // afterwards.
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // The return code of this fetch is not checked;
                                            // whatever table, or null, it leaves in the variable
                                            // goes to the preview window.
                                            CClientContext.Current.LinkedPOS.ItemsPurchasesSummaryReportData(GetSelectedOffices(),
                                                                                                            fromDate, toDate, null,
                                                                                                            itemSalesReportType, null,
                                                                                                            ref dtItemsPurchasesReportData);
                                        }
                                    );

            //insert into audit entries
            string reportTitle = string.Empty;

            // The audit title is the clicked menu item's text; if the sender is not a
            // ToolStripMenuItem the title stays empty and the description starts with " - ".
            ToolStripMenuItem tsViewType = sender as ToolStripMenuItem;
            if (tsViewType != null)
            {
                reportTitle = tsViewType.Text;
            }

            // The entry is written after the fetch and before the preview opens, so it is recorded
            // even if the user never prints from the window. The description has the form "title -
            // (from TO to)", with both dates in CLocale.DateFormat.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - ({1} TO {2})", reportTitle, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            // The window shows the fetched table and is disposed when the using block ends, after
            // the modal ShowDialog returns.
            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("ITEMS_PURCHASES", "Items Purchases"),
                ReportData = dtItemsPurchasesReportData,
            })
            {
                // Printing uses the table the window passes to its event, not the local variable,
                // together with the dates captured from the dialog.
                rdw.OnPrintReportData += _ReportData => { CReportManagerEx.ItemsPurchasesReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance); };
                rdw.ShowDialog(this);
            }
        }

        #endregion

        #region SUPPLIER REPORTS

        /// <summary>
        /// Supplier statement: a supplier and a date range are chosen, then one statement table is
        /// fetched and previewed with printing available.
        /// </summary>
        private void mnuReports_SupplierReports_SupplierStatement_Report_Click(object sender, EventArgs e)
        {
            // The same permission value as the detailed statement below, so both supplier
            // statements share one access rule.
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 103);

            if (retCode != enReturnCode.OK)
            {
                enReturnCode errCode = enReturnCode.ERR_NO_PERMISSION;
                Msg.Err(CLocale.GetTextByName(errCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            string supplierName = string.Empty;
            string supplierId = string.Empty;
            // new DateTime() is DateTime.MinValue; it is always replaced before use because the
            // method returns unless the dialog returns OK.
            DateTime fromDate = new DateTime();
            DateTime toDate = new DateTime();

            // Both the id and the display name are kept: the id drives the fetch and the name goes
            // into the audit text and the printed report.
            using (SupplierStatementReportDialog dlg = new SupplierStatementReportDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                supplierName = dlg.SupplierName;
                supplierId = dlg.SupplierId;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }

            // Filled by reference inside the wait-dialog delegate; null if the call assigns
            // nothing.
            DataTable dtSupplierStatement = null;
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // Scoped to the selected offices, the chosen supplier
                                            // id and the inclusive dialog dates; the returned code
                                            // is not checked.
                                            CClientContext.Current.LinkedPOS.SupplierStatementReport(GetSelectedOffices(), supplierId,
                                                                                                     fromDate, toDate,
                                                                                                     ref dtSupplierStatement);
                                        }
                                    );

            //insert into audit entries
            string reportTitle = string.Empty;

            // As in the other handlers, an empty title results if the event comes from something
            // other than a menu item.
            ToolStripMenuItem tsViewType = sender as ToolStripMenuItem;
            if (tsViewType != null)
            {
                reportTitle = tsViewType.Text;
            }

            // The supplier name sits between the title and the date range: "title - supplier (from
            // TO to)".
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1} ({2} TO {3})", reportTitle, supplierName,fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            // Preview window for the single statement table; the print handler below is attached
            // before ShowDialog so it is in place while the window is open.
            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("SUPPLIER_STATEMENT", "Supplier Statement"),
                ReportData = dtSupplierStatement,
            })
            {
                // The supplier name is passed for printing, while the fetch itself used the
                // supplier id.
                rdw.OnPrintReportData += _ReportData => { CReportManagerEx.SupplierStatement(fromDate, toDate, supplierName, _ReportData, CClientGlobal.MainWindowInstance); };
                rdw.ShowDialog(this);
            }
        }

        /// <summary>
        /// Detailed supplier statement: it uses the same dialog and permission as the plain
        /// statement but fetches a master table and a detail table, and prints them directly
        /// without a preview window.
        /// </summary>
        private void mnuReports_SupplierReports_SupplierDetailedStatement_Report_Click(object sender, EventArgs e)
        {
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 103);

            if (retCode != enReturnCode.OK)
            {
                enReturnCode errCode = enReturnCode.ERR_NO_PERMISSION;
                Msg.Err(CLocale.GetTextByName(errCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            string supplierName = string.Empty;
            string supplierId = string.Empty;
            DateTime fromDate = new DateTime();
            DateTime toDate = new DateTime();

            // The same dialog type as the plain statement, so the two reports take identical
            // inputs.
            using (SupplierStatementReportDialog dlg = new SupplierStatementReportDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                supplierName = dlg.SupplierName;
                supplierId = dlg.SupplierId;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }

            // Two result tables are filled by one call; both stay null unless that call assigns
            // them.
            DataTable dtSupplierMasterStatement = null;
            DataTable dtSupplierDetailStatement = null;
         
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // A single service call returns both tables through
                                            // ref parameters captured by the delegate.
                                            CClientContext.Current.LinkedPOS.SupplierDetailedStatementReport(GetSelectedOffices(), supplierId,fromDate, toDate,
                                                                                                     ref dtSupplierMasterStatement, ref dtSupplierDetailStatement);
                                        }
                                    );

            //insert into audit entries
            string reportTitle = string.Empty;

            ToolStripMenuItem tsViewType = sender as ToolStripMenuItem;
            if (tsViewType != null)
            {
                reportTitle = tsViewType.Text;
            }

            // The audit text matches the plain statement's format, title then supplier name then
            // date range.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1} ({2} TO {3})",reportTitle, supplierName, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            // Unlike the other reports, the two tables go straight to the report manager, so no
            // preview grid is shown and nothing can be edited before printing.
            CReportManagerEx.SupplierDetailedStatement(fromDate, toDate, supplierName, dtSupplierMasterStatement, dtSupplierDetailStatement, CClientGlobal.MainWindowInstance);
        }    

        /// <summary>
        /// Suppliers credit report: no parameter dialog; the balances for the selected offices are
        /// fetched and previewed.
        /// </summary>
        private void mnuReports_SupplierReports_SuppliersCreditReport_Click(object sender, EventArgs e)
        {
            // Only the first argument is passed here, whereas the other handlers pass a second
            // permission value as well.
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0);

            if (retCode != enReturnCode.OK)
            {
                enReturnCode errCode = enReturnCode.ERR_NO_PERMISSION;
                Msg.Err(CLocale.GetTextByName(errCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            retCode = enReturnCode.OK;

            // Receives the credit table through the ref argument inside the delegate.
            DataTable dtSuppliersCreditReportData = null;
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // The return code is assigned to retCode, but the
                                            // handler goes on to open the preview whatever code
                                            // comes back.
                                            retCode = CClientContext.Current.LinkedPOS.SuppliersCreditReport(GetSelectedOffices(), ref dtSuppliersCreditReportData);
                                        }
                                    );

            // No audit entry is added for this report before the preview opens.
            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("SUPPLIERS_CREDIT_REPORT", "Suppliers Credit Report"),
                ReportData = dtSuppliersCreditReportData,
                HideColumns = new string[] {"AccountIdPK"}
            })
            {
                // Printing needs no dates or supplier, only the table handed over by the window.
                rdw.OnPrintReportData += _ReportData => { CReportManagerEx.SuppliersCredits(_ReportData, CClientGlobal.MainWindowInstance); };
                rdw.ShowDialog(this);
            }
        }

        #endregion

        #region Sale Order Reports

        #region V9016

        /// <summary>
        /// Sale orders list: order type and date range from the dialog, then fetch, audit and a
        /// preview with printing.
        /// </summary>
        private void mnuReports_SaleOrderReports_SaleOrderListReport_Click(object sender, EventArgs e)
        {
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 100);

            if (retCode != enReturnCode.OK)
            {
                enReturnCode errCode = enReturnCode.ERR_NO_PERMISSION;
                Msg.Err(CLocale.GetTextByName(errCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            // Replaced by the dialog's OrderType on the OK path; the method returns before using
            // it otherwise.
            int orderType = -1;
            DateTime fromDate = CDT.GetCurrentDateTime().ToStartOfDay().Value;
            DateTime toDate = CDT.GetCurrentDateTime().ToEndOfDay().Value;
            // The same dialog supplies the order type and both dates.
            using (SalePurchaseOrdersReportDialog dlg = new SalePurchaseOrdersReportDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                orderType = dlg.OrderType;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }

            DataTable dtBranchSalesList = null;
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // The two -1 arguments are passed as literals and are
                                            // not taken from the dialog.
                                            CClientContext.Current.LinkedPOS.SaleOrdersListReportData(GetSelectedOffices(), orderType, -1, -1, fromDate, toDate, ref dtBranchSalesList);
                                        }
                                    );

            //insert into audit entries
            string reportTitle = string.Empty;

            ToolStripMenuItem tsViewType = sender as ToolStripMenuItem;
            if (tsViewType != null)
            {
                reportTitle = tsViewType.Text;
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
                Description = string.Format("{0} - ({1} TO {2})", reportTitle, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            // SerNo, OrderType and PaymentModeIdFK are hidden from the grid but remain in the
            // table passed to the print handler.
            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List"),
                ReportData = dtBranchSalesList,
                HideColumns = new string[] {"SerNo","OrderType","PaymentModeIdFK"}
            })
            {
                // The trailing 1 and null are fixed arguments to the print call and do not come
                // from the dialog.
                rdw.OnPrintReportData += _ReportData => { CReportManagerEx.SaleOrdersListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance,1,null); };
                rdw.ShowDialog(this);
            }
        }

        #endregion

        #region V9017

        /// <summary>
        /// Customer sale orders: a customer and a date range are chosen with the customer statement
        /// dialog, then orders are fetched, audited and previewed.
        /// </summary>
        private void mnuReports_SaleOrderReports_CustomerSaleOrderListReport_Click(object sender, EventArgs e)
        {
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 100);

            if (retCode != enReturnCode.OK)
            {
                enReturnCode errCode = enReturnCode.ERR_NO_PERMISSION;
                Msg.Err(CLocale.GetTextByName(errCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            // Both the id and the name are kept: the id is used for the fetch and the print, the
            // name only in the audit text.
            string customerId = string.Empty;
            string customerName = string.Empty;
            DateTime fromDate = new DateTime();
            DateTime toDate = new DateTime();
            
            // Reuses the customer statement dialog purely to pick a customer and dates.
            using (CustomerStatementReportDialog dlg = new CustomerStatementReportDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                customerId = dlg.CustomerId;
                customerName = dlg.CustomerName;
                fromDate = dlg.FromDate;
                toDate = dlg.ToDate;
            }

            DataTable dtCustomerSalesSummary = null;
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // Fetches the customer's orders for the selected
                                            // offices and the dialog's date range into the
                                            // captured table.
                                            CClientContext.Current.LinkedPOS.CustomerSaleOrdersReport(GetSelectedOffices(), customerId, fromDate, toDate,
                                                                                                      ref dtCustomerSalesSummary);
                                        }
                                    );



            //insert into audit entries
            string reportTitle = string.Empty;

            ToolStripMenuItem tsViewType = sender as ToolStripMenuItem;
            if (tsViewType != null)
            {
                reportTitle = tsViewType.Text;
            }

            // Description combines the title, the customer name and the date range.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1 }({2} TO {3})", reportTitle, customerName,
                                            fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });
            
            // SerNo is hidden in the preview grid only.
            using (ReportDataWindow rdw = new ReportDataWindow()
            {
                ReportTitle = CLocale.GetTextByName("CUSTOMER_SALE_ORDERS_LIST", "Customer Sale Orders List"),
                ReportData = dtCustomerSalesSummary,
                HideColumns = new string[] {"SerNo"}
            })
            {
                // The customer id, not the name, is passed to the print routine.
                rdw.OnPrintReportData += _ReportData => { CReportManagerEx.CustomerSaleOrdersReport(fromDate, toDate,customerId, _ReportData, CClientGlobal.MainWindowInstance); };
                rdw.ShowDialog(this);
            }
        }

        #endregion

        #region V9018

        /// <summary>
        /// Single sale order: the user enters an order number, the order is loaded, then its
        /// receipt and department tickets are printed with no preview.
        /// </summary>
        private void mnuReports_SaleOrderReports_SingleSaleOrderReport_Click(object sender, EventArgs e)
        {
            enReturnCode retCode = CClientContext.Current.LinkedPOS.CheckAnyPermissions(0, 100);

            if (retCode != enReturnCode.OK)
            {
                enReturnCode errCode = enReturnCode.ERR_NO_PERMISSION;
                Msg.Err(CLocale.GetTextByName(errCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.ERR_NO_PERMISSION]), null);
                return;
            }

            // The only input is the order number returned by the search dialog.
            string saleOrderNo = string.Empty;
            using (SaleOrderSearchDialogBox dlg = new SaleOrderSearchDialogBox())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                saleOrderNo = dlg.SaleOrderNumber;
            }
            VMSaleOrder saleOrder = null;
            WaitDialog.ShowWaitDialog(
                                        CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // The null second argument leaves the lookup to the
                                            // order number.
                                            CClientContext.Current.LinkedPOS.GetSaleOrder(ref saleOrder,null,saleOrderNo);
                                        }
                                    );

            // A null order after the fetch means nothing matched the number; the user is told, and
            // nothing is audited or printed.
            if (saleOrder == null)
            {
                // Unlike the permission error, this message is shown with the main window as its
                // owner.
                Msg.Err(CLocale.GetTextByName("ERR_SALE_ORDER_NOT_FOUND", "Sale order not found."), this);
                return;
            }

            //insert into audit entries
            string reportTitle = string.Empty;

            ToolStripMenuItem tsViewType = sender as ToolStripMenuItem;
            if (tsViewType != null)
            {
                reportTitle = tsViewType.Text;
            }

            // The description here is "title - order number" and has no date range.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1}", reportTitle, saleOrderNo)
            });

            // The receipt is printed first, with a null second argument and false for the flag.
            CReportManagerEx.PrintRetailSaleReceipt(saleOrder, null, false,CClientGlobal.MainWindowInstance);
            // The department tickets follow for the same order, so one menu action produces both
            // outputs in this order.
            CReportManagerEx.PrintRetailSaleDepartmentTickets(saleOrder, CClientGlobal.MainWindowInstance);
        }
        #endregion

        #endregion
    }
}

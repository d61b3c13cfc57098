/*
 * Handles the restaurant sale-order and customer report menu commands on the main window. Each
 * handler follows the same sequence: a permission check through CClientContext.Current.LinkedPOS,
 * a modal filter dialog, a data fetch run inside WaitDialog.ShowWaitDialog, an audit entry, and
 * then a modal ReportDataWindow. That window's OnPrintReportData handler hands the shown table to
 * the matching CReportManagerEx method. The single sale order handler differs: it searches for one
 * order, fills its sold items from the local cache and prints a receipt directly, with no grid
 * window. All fetches take their office scope from GetSelectedOffices at the moment the fetch
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using System.Resources;

using TenTec.Windows.iGridLib;

using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.Barcoder;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;

using Msg = ElteRio.Windows.Msg;



namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        #region Sale Orders Reports

        /// <summary>
        /// Shows the sale orders list for a chosen order type and date range. The handler continues
        /// only when CheckAnyPermissions with the modify-sale-order and return-sale-order-item
        /// permission ids returns Success. Any other return code shows an error and ends the
        /// handler before any dialog opens.
        /// </summary>
        private void mnuReports_RestuSaleOrderReports_SaleOrderListReport_Click(object sender, EventArgs e)
        {
            //To check manage permissions
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK) !=
                                                                     enReturnCode.Success)
            {
                // The failure is always reported as ResourceAccessFailedMsg, whatever code the
                // permission check actually returned.
                enReturnCode returnCode = enReturnCode.ResourceAccessFailedMsg;
                // The message text is looked up by the enum name. The MsgMap entry for the current
                // language's ISO2 code is passed in the same second-argument slot that other calls
                // in this file fill with English default text.
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                return;
            }

            //Initialize filters
            int orderType = -1; // -1 = ALL Order Types
            // These defaults (start and end of the current day) are overwritten when the dialog
            // returns OK. On any other result the method returns, so they never reach the fetch
            // unchanged.
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            //Retrieve filters
            using (SalePurchaseOrdersReportDialog mDlgMenu = new SalePurchaseOrdersReportDialog())
            {
                // Cancelling or closing the filter dialog exits before the fetch, the audit entry
                // and the report window, so nothing is logged.
                if (mDlgMenu.ShowDialog(this) != DialogResult.OK)
                    return;

                // The filter values are copied out while the dialog is still alive inside the
                // using block, before it is disposed.
                orderType = mDlgMenu.OrderType;
                fromDate = mDlgMenu.FromDate;
                toDate = mDlgMenu.ToDate;
            }

            //Get data for report
            DataTable dtPurchaseOrderList = null;
            // The fetch runs in the delegate passed to the wait dialog and fills
            // dtPurchaseOrderList through ref on the captured local. The steps below read that
            // table, so they rely on ShowWaitDialog having run the delegate by the time it
            // returns.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                      CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                      delegate
                                      {
                                          // orderType is -1 for all types unless the dialog set
                                          // it. GetSelectedOffices is evaluated inside the
                                          // delegate, so the office selection in effect at fetch
                                          // time is used.
                                          CClientContext.Current.LinkedPOS.RestuSaleOrdersListReportData(GetSelectedOffices(), orderType, -1, -1, fromDate, toDate, ref dtPurchaseOrderList);
                                      });

            //Add audit entry
            string sAuditDescription = "";
            // The sender is only a ToolStripMenuItem when the click comes from a menu. For any
            // other sender the audit description starts from an empty string.
            ToolStripMenuItem mnuMenu = sender as ToolStripMenuItem;
            if (mnuMenu != null)
            {
                // The menu's displayed text becomes the first part of the audit description, so a
                // renamed or translated menu item changes what is logged.
                sAuditDescription = mnuMenu.Text;
            }
            // The audit entry is written after the fetch and before the window opens, whether or
            // not the table came back filled or the user later prints. With menu text "Sale Orders
            // List", the description reads "Sale Orders List - (<from> TO <to>)", with both dates
            // formatted by CLocale.DateFormat.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - ({1} TO {2})", sAuditDescription, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            //Load data into report
            using (ReportDataWindow mFrmReportData = new ReportDataWindow())
            {
                // The title is localized through CLocale, with "Sale Orders List" as the default
                // text.
                mFrmReportData.ReportTitle = CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List");
                mFrmReportData.ReportData = dtPurchaseOrderList;
                // SerNo is hidden from the grid view only; the table handed to the window still
                // contains the column.
                mFrmReportData.HideColumns = new string[] { "SerNo" };

                // The print delegate captures fromDate and toDate from this call. It prints the
                // table the window passes back, with the main window instance as the last
                // argument.
                mFrmReportData.OnPrintReportData +=
                    delegate (DataTable _ReportData)
                    {
                        // Printing happens only when the window raises OnPrintReportData; opening
                        // and closing the window without that prints nothing.
                        CReportManagerEx.RestuSaleOrdersListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
                    };

                // The window is modal, and the using block disposes it once it closes, together
                // with the delegate attached to it.
                mFrmReportData.ShowDialog(this);
            }
        }

        /// <summary>
        /// Shows sale orders for one customer over a date range. It uses the same permission pair
        /// as the other sale order reports, and its filters come from the customer statement
        /// dialog.
        /// </summary>
        private void mnuReports_RestuSaleOrderReports_CustomerSaleOrderListReport_Click(object sender, EventArgs e)
        {
            //To check manage permissions
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK) !=
                                                                     enReturnCode.Success)
            {
                enReturnCode returnCode = enReturnCode.ResourceAccessFailedMsg;
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                return;
            }

            //Initialize filters
            string customerId = string.Empty;
            string customerName = string.Empty;
            // These two dates are left unassigned here. The compiler accepts this because every
            // path that reaches the fetch assigns them from the dialog first, and the cancel path
            // returns.
            DateTime fromDate;
            DateTime toDate;

            //Retrieve filters
            using (CustomerStatementReportDialog mDlgMenu = new CustomerStatementReportDialog())
            {
                if (mDlgMenu.ShowDialog(this) != DialogResult.OK)
                    return;

                // The customer id and name come from the dialog; the id drives the fetch and the
                // print call, while the name appears only in the audit text.
                customerId = mDlgMenu.CustomerId;
                customerName = mDlgMenu.CustomerName;
                fromDate = mDlgMenu.FromDate;
                toDate = mDlgMenu.ToDate;
            }

            //Get data for report
            DataTable dtCustomerSalesSummary = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                      CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                      delegate
                                      {
                                          // The customer id filters the fetch; the selected
                                          // offices and the dates bound it as in the other
                                          // reports.
                                          CClientContext.Current.LinkedPOS.RestuCustomerSaleOrdersReport(GetSelectedOffices(), customerId, fromDate, toDate, ref dtCustomerSalesSummary);
                                      });

            //Add audit entry
            string sAuditDescription = "";
            ToolStripMenuItem mnuMenu = sender as ToolStripMenuItem;
            if (mnuMenu != null)
            {
                sAuditDescription = mnuMenu.Text;
            }
            // The description adds the customer name between the menu text and the dates, for
            // example "<menu text> - <customer name> (<from> TO <to>)".
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1} ({2} TO {3})", sAuditDescription, customerName, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            //Load data into report
            using (ReportDataWindow mFrmReportData = new ReportDataWindow())
            {
                // No HideColumns is set here, so every column of the fetched table is shown.
                mFrmReportData.ReportTitle = CLocale.GetTextByName("CUSTOMER_SALE_ORDERS_LIST", "Customer Sale Orders List");
                mFrmReportData.ReportData = dtCustomerSalesSummary;

                mFrmReportData.OnPrintReportData +=
                    delegate (DataTable _ReportData)
                    {
                        // Unlike the customer statement print, this call passes the customer id,
                        // not the name.
                        CReportManagerEx.RestuCustomerSaleOrdersReport(fromDate, toDate, customerId, _ReportData, CClientGlobal.MainWindowInstance);
                    };

                mFrmReportData.ShowDialog(this);
            }
        }

        /// <summary>
        /// Prints the receipt for one restaurant order found through a search dialog. The same
        /// permission check as the list reports guards it. There is no grid window: the order is
        /// read, its items are filled in, an audit entry is written, and the receipt goes straight
        /// to CReportManagerEx.
        /// </summary>
        private void mnuReports_RestuSaleOrderReports_SingleSaleOrderReport_Click(object sender, EventArgs e)
        {
            //To check manage permissions
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK) !=
                                                                     enReturnCode.Success)
            {
                enReturnCode returnCode = enReturnCode.ResourceAccessFailedMsg;
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                return;
            }

            using (RestuOrderSearchDialogBox dlg = new RestuOrderSearchDialogBox())
            {
                // Cancelling the search returns inside the using block, so the dialog is still
                // disposed.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;

                // This starts null and is set only if GetRestuOrder fills it through ref inside
                // the wait dialog delegate.
                VMRestuOrder restuOrder = null;

                //Read Restu order and print receipt
                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                        CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                        delegate
                                        {
                                            // The order is looked up by the number typed in the
                                            // search dialog, which is read from the dialog inside
                                            // the delegate while the dialog is still undisposed.
                                            CClientContext.Current.LinkedPOS.GetRestuOrder(null, dlg.RestuOrderNumber, ref restuOrder);
                                        });

                // The null-conditional chain yields 0 when the order is null, its SoldItems list
                // is null or the list is empty. In each of those cases the cache loop is skipped.
                // If no order is found, restuOrder stays null and the loop never runs.
                if ((restuOrder?.SoldItems?.Count ?? 0) > 0)
                {
                    foreach (VMRestuOrderItemSold item in restuOrder.SoldItems)
                    {
                        // Each sold line gets its Item object from the local cache by ItemIdFK,
                        // replacing whatever the fetch left in that property.
                        item.Item = CClientContext.Current.LinkedPOS.Cache.GetAllSellableItemsAndProductsById(item.ItemIdFK);
                    }
                }

                string sAuditDescription = "";
                ToolStripMenuItem mnuMenu = sender as ToolStripMenuItem;
                if (mnuMenu != null)
                {
                    sAuditDescription = mnuMenu.Text;
                }
                // The audit description pairs the menu text with the searched order number. The
                // entry is added whether or not an order was found.
                CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
                {
                    AuditIdPK = Guid.NewGuid().ToString(),
                    ActionDate = CDT.GetCurrentDateTime(),
                    OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                    SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                    ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                    AuditEntity = "BACKOFFICE",
                    Actions = "REPORT_PRINTED",
                    Description = string.Format("{0} - {1}", sAuditDescription, dlg.RestuOrderNumber)
                });

                // The order is passed as the lookup left it, whether or not GetRestuOrder filled
                // it. The empty string and the two false flags are passed unchanged on every call.
                CReportManagerEx.PrintRestuOrderReceipt(restuOrder, "", CClientGlobal.MainWindowInstance, false, false);
            }
        }

        #endregion

        #region Items Sales Report

        /// <summary>
        /// Shows sales per restaurant item for a date range and item sales report type. The type
        /// defaults to All and the dates to the current day until the ItemSalesReportDialog returns
        /// OK.
        /// </summary>
        private void mnuReports_RestuSaleOrderReports_ItemsSalesReport_Click(object sender, EventArgs e)
        {
            //To check manage permissions
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK) !=
                                                                     enReturnCode.Success)
            {
                enReturnCode returnCode = enReturnCode.ResourceAccessFailedMsg;
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                return;
            }

            //Initialize filters
            enItemSalesReportType itemSalesReportType = enItemSalesReportType.All;
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            //Retrieve filters
            using (ItemSalesReportDialog mDlgMenu = new ItemSalesReportDialog())
            {
                if (mDlgMenu.ShowDialog(this) != DialogResult.OK)
                    return;

                // The report type chosen in the dialog replaces the All default and goes to the
                // fetch unchanged.
                itemSalesReportType = mDlgMenu.ItemSalesReportType;
                fromDate = mDlgMenu.FromDate;
                toDate = mDlgMenu.ToDate;
            }

            //Get data for report
            DataTable dtItemsSalesReportData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                      CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                      delegate
                                      {
                                          // The two null arguments are passed on every call; only
                                          // offices, dates and report type vary.
                                          CClientContext.Current.LinkedPOS.RestuItemsSalesReportData(GetSelectedOffices(), fromDate, toDate, null, itemSalesReportType, null, ref dtItemsSalesReportData);
                                      });

            //Add audit entry
            string sAuditDescription = "";
            ToolStripMenuItem mnuMenu = sender as ToolStripMenuItem;
            if (mnuMenu != null)
            {
                sAuditDescription = mnuMenu.Text;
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
                Description = string.Format("{0} - ({1} TO {2})", sAuditDescription, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            //Load data into report
            using (ReportDataWindow mFrmReportData = new ReportDataWindow())
            {
                // No columns are hidden for this report, so the grid shows the table as fetched.
                mFrmReportData.ReportTitle = CLocale.GetTextByName("RESTAURANT_ITEMS_SALES", "Restaurant Items Sales");
                mFrmReportData.ReportData = dtItemsSalesReportData;

                mFrmReportData.OnPrintReportData +=
                    delegate (DataTable _ReportData)
                    {
                        // The print call gets the captured dates and the table from the window,
                        // but not the report type.
                        CReportManagerEx.RestuItemsSalesReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
                    };

                mFrmReportData.ShowDialog(this);
            }
        }
        #endregion

        #region Item Sales And Returns Report

        /// <summary>
        /// Shows restaurant item sales together with sale returns. It uses the same filter dialog
        /// and defaults as the items sales report but calls a different fetch and print method.
        /// </summary>
        private void mnuReports_RestuSaleOrderReports_ItemsSalesAndReturnsReport_Click(object sender, EventArgs e)
        {
            //To check manage permissions
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_RETURN_SALE_ORDER_ITEM.PermissionIdPK) !=
                                                                     enReturnCode.Success)
            {
                enReturnCode returnCode = enReturnCode.ResourceAccessFailedMsg;
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                return;
            }

            //Initialize filters
            enItemSalesReportType itemSalesReportType = enItemSalesReportType.All;
            DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
            DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

            //Retrieve filters
            using (ItemSalesReportDialog mDlgMenu = new ItemSalesReportDialog())
            {
                if (mDlgMenu.ShowDialog(this) != DialogResult.OK)
                    return;

                itemSalesReportType = mDlgMenu.ItemSalesReportType;
                fromDate = mDlgMenu.FromDate;
                toDate = mDlgMenu.ToDate;
            }

            //Get data for report
            DataTable dtRestuItemsSalesAndReturnsReportData = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                      CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                      delegate
                                      {
                                          // The argument layout matches the items sales fetch, so
                                          // the same two nulls and the chosen report type are
                                          // passed.
                                          CClientContext.Current.LinkedPOS.RestuItemsSalesAndReturnsReportData(GetSelectedOffices(), fromDate, toDate, null, itemSalesReportType, null, ref dtRestuItemsSalesAndReturnsReportData);
                                      });

            //Add audit entry
            string sAuditDescription = "";
            ToolStripMenuItem mnuMenu = sender as ToolStripMenuItem;
            if (mnuMenu != null)
            {
                sAuditDescription = mnuMenu.Text;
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
                Description = string.Format("{0} - ({1} TO {2})", sAuditDescription, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            //Load data into report
            using (ReportDataWindow mFrmReportData = new ReportDataWindow())
            {
                mFrmReportData.ReportTitle = CLocale.GetTextByName("RESTAURANT_ITEMS_SALES_AND_RETURNS", "Restaurant Items Sales And Sale Returns");
                mFrmReportData.ReportData = dtRestuItemsSalesAndReturnsReportData;
                // Twelve id, type and pricing columns are hidden from the grid. The names must
                // match the fetched table's column names to take effect.
                mFrmReportData.HideColumns = new string[] { "OrderType", "CategoryIdFK", "SubCategoryIdFK", "BrandIdFK", "StatusIdFK", "ManufacturerIdFK", "UnitOfMeasureIdFK", "ItemType", "PriceInclusiveTaxes", "SaleOrderIdPK", "SaleOrderItemIdPK", "ItemIdFK" };

                mFrmReportData.OnPrintReportData +=
                    delegate (DataTable _ReportData)
                    {
                        // Only the captured dates and the window's table reach the print method,
                        // as in the items sales report.
                        CReportManagerEx.RestuItemsSalesAndReturnsReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
                    };

                mFrmReportData.ShowDialog(this);
            }
        }

        #endregion

        #region customerStatement Report
        /// <summary>
        /// Shows a customer's statement for a date range. The permission pair differs from the sale
        /// order reports: modify sale order or modify customer profile, and the call must return
        /// Success for the handler to continue.
        /// </summary>
        private void mnuReports_CustomerReprots_CustomerStatement_Report_Click(object sender, EventArgs e)
        {
            // For check Manage permissions
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions((ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_SALE_ORDER.PermissionIdPK,
                                                                     (ushort)POSConstants.DEFAULT_USER_PERMISSION_MODIFY_CUSTOMER_PROFILE.PermissionIdPK) != enReturnCode.Success)
            {
                enReturnCode returnCode = enReturnCode.ResourceAccessFailedMsg;
                Msg.Err(CLocale.GetTextByName(returnCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, returnCode]));
                return;
            }
            // Initialize filters
            string CustomerId = string.Empty;
            string CustomerName = string.Empty;
            DateTime fromDate;
            DateTime toDate;
            // Retrieve Filters
            using (CustomerStatementReportDialog mDlgMenu = new CustomerStatementReportDialog())
            {
                if (mDlgMenu.ShowDialog(this) != DialogResult.OK)
                    return;

                // Only the id is used for the fetch; the name is used for the audit text and the
                // printed statement.
                CustomerId = mDlgMenu.CustomerId;
                CustomerName = mDlgMenu.CustomerName;
                fromDate = mDlgMenu.FromDate;
                toDate = mDlgMenu.ToDate;
            }

            DataTable dtCustomerStatement = null;
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
                                      CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
                                      delegate
                                      {
                                          // The statement rows are fetched for the selected
                                          // offices, the chosen customer id and the date range,
                                          // and land in dtCustomerStatement through ref.
                                          CClientContext.Current.LinkedPOS.CustomerStatementReport(GetSelectedOffices(), CustomerId, fromDate, toDate, ref dtCustomerStatement);
                                      });

            string sAuditDescription = "";
            ToolStripMenuItem mnuMenu = sender as ToolStripMenuItem;
            if (mnuMenu != null)
            {
                sAuditDescription = mnuMenu.Text;
            }

            // The description has the same "<menu text> - <customer name> (<from> TO <to>)" shape
            // as the customer sale orders report.
            CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
            {
                AuditIdPK = Guid.NewGuid().ToString(),
                ActionDate = CDT.GetCurrentDateTime(),
                OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
                SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
                ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
                AuditEntity = "BACKOFFICE",
                Actions = "REPORT_PRINTED",
                Description = string.Format("{0} - {1} ({2} TO {3})", sAuditDescription, CustomerName, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
            });

            using (ReportDataWindow mFrmReportData = new ReportDataWindow())
            {
                mFrmReportData.ReportTitle = CLocale.GetTextByName("CUSTOMER_STATEMENT", "Customer Statement");
                mFrmReportData.ReportData = dtCustomerStatement;
                // AccountIdPK and PaymentMode are hidden from the grid but stay in the table.
                mFrmReportData.HideColumns = new string[] { "AccountIdPK", "PaymentMode" };

                mFrmReportData.OnPrintReportData += delegate (DataTable _ReportData)
                    {
                        // This print call gets the customer name, where the customer sale orders
                        // print gets the id.
                        CReportManagerEx.CustomerStatement(fromDate, toDate, CustomerName, _ReportData, CClientGlobal.MainWindowInstance);
                    };

                mFrmReportData.ShowDialog(this);
            }
        }

        #endregion
    }
}

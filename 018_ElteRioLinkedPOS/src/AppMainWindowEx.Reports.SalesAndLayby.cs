/*
 * Sales, returns, item-sales and layby report menu handlers for the main window. Apart from the
 * overdue-layby handler, each one runs the same fixed sequence. It checks permissions against
 * CClientContext.Current.LinkedPOS, then shows a modal filter dialog for the date range and any
 * report options. It then fetches a DataTable for the offices from GetSelectedOffices under a wait
 * dialog and writes one back-office audit entry. Finally it either opens a ReportDataWindow whose
 * print event hands the table to CReportManagerEx, or passes the table straight to a
 * CReportManagerEx report. Cancelling the filter dialog returns before anything is fetched or
 * audited.
 */
using ElteRio.Common;
using ElteRio.Devices;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
	#region AppMainWindowEx
	public partial class AppMainWindowEx : ThemedForm
	{
		/// <summary>
		/// Builds the returned-sale-orders list for a user-chosen date range and shows it in a
		/// ReportDataWindow. Printing from that window sends the table to
		/// CReportManagerEx.SaleOrdersReturnedListReport.
		/// </summary>
		private void mnuReports_SaleOrderReports_SaleReturnsReport_Click(object sender, EventArgs e)
		{
			// Gate for the whole report: if any permission in { 0, 100 } passes, the check returns
			// Success and the handler continues; otherwise the localized access-denied message is
			// shown and nothing is fetched or audited. The same check opens every handler here
			// except the overdue-layby one.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 100 }) != enReturnCode.Success)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDeniedPermissionNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDeniedPermissionNotAllowed]));
				return;
			}

			// These defaults of today's start and end only hold until the dialog closes. OK
			// replaces them and Cancel returns, so the fetch always uses the dialog's dates.
			DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (DateRangeDialog dlgFilterSaleOrders = new DateRangeDialog())
			{
				if (dlgFilterSaleOrders.ShowDialog(this) == DialogResult.OK)
				{
					fromDate = dlgFilterSaleOrders.StartDate;
					toDate = dlgFilterSaleOrders.EndDate;
				}
				else
				{
					return;
				}
			}

			DataTable dtPurchaseOrderList = null;

			// The anonymous delegate captures dtPurchaseOrderList as a variable, so the table
			// assigned through ref inside it is the one the rest of the method reads. The code
			// reads that table straight after ShowWaitDialog returns. GetSelectedOffices is
			// evaluated when the delegate runs, not when the filter dialog closed.
			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
			{
				CClientContext.Current.LinkedPOS.SaleOrdersReturnedListReportData(GetSelectedOffices(), fromDate, toDate, ref dtPurchaseOrderList);
			});

			// Audit text is taken from the clicked menu item when the sender is a
			// ToolStripMenuItem; for any other sender it stays empty. The description then starts
			// with " - (".
			string strAuditActionTaken = "";
			ToolStripMenuItem lastToolStripMenuItem = sender as ToolStripMenuItem;
			if (lastToolStripMenuItem != null)
			{
				strAuditActionTaken = lastToolStripMenuItem.Text;
			}
			// One audit row per fetch, logged before the data window opens and whether or not the
			// user later prints. The description has the form "<menu text> - (<from> TO <to>)",
			// with both dates formatted by CLocale.DateFormat. For example, menu text "Returns"
			// gives "Returns - (<from> TO <to>)".
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = CAuditConstants.AUDIT_ENTITY_BACKOFFICE,
				Actions = CAuditConstants.AUDIT_ACTION_REPORT_PRINTED,
				Description = string.Format("{0} - ({1} TO {2})", strAuditActionTaken, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
			});

			// The using block disposes the window once its modal ShowDialog returns. HideColumns
			// names the columns the window is asked not to display; here only "SerNo".
			using (ReportDataWindow dlgReportData = new ReportDataWindow
			{
				ReportTitle = CLocale.GetTextByName("SALE_ORDERS_RETURNED_LIST", "Sale Orders Returned List"),
				ReportData = dtPurchaseOrderList,
				HideColumns = new string[] { "SerNo" },
			})
			{
				// The handler must be attached before ShowDialog, because the modal call blocks
				// until the window closes and a later subscription would miss every print. It
				// prints the table the window passes in, not the captured fetch result, and reuses
				// the captured fromDate and toDate for the report header.
				dlgReportData.OnPrintReportData += delegate(DataTable _ReportData)
				{
					CReportManagerEx.SaleOrdersReturnedListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
				};
				dlgReportData.ShowDialog(this);
			}
		}

		/// <summary>
		/// Lists sales together with sale returns for a date range and an order type chosen in
		/// SalePurchaseOrdersReportDialog. The result is shown in a ReportDataWindow that prints
		/// through CReportManagerEx.SaleAndSaleOrdersReturnedListReport.
		/// </summary>
		private void mnuReports_SaleOrderReports_SaleAndSaleReturnsReport_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 100 }) != enReturnCode.Success)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDeniedPermissionNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDeniedPermissionNotAllowed]));
				return;
			}


			// The -1 start value is replaced by the dialog's OrderType on OK; on Cancel the method
			// returns, so -1 never reaches the fetch from here.
			int orderType = -1;

			DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (SalePurchaseOrdersReportDialog dlgFilterSaleOrders = new SalePurchaseOrdersReportDialog())
			{
				if (dlgFilterSaleOrders.ShowDialog(this) == DialogResult.OK)
				{
					orderType = dlgFilterSaleOrders.OrderType;
					fromDate = dlgFilterSaleOrders.FromDate;
					toDate = dlgFilterSaleOrders.ToDate;
				}
				else
				{
					return;
				}
			}

			DataTable dtSaleOrdersList = null;

			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
			{
				// The order type from the dialog goes through unchanged, followed by two fixed -1
				// arguments and the chosen range.
				CClientContext.Current.LinkedPOS.SalesAndSaleOrdersReturnedListReportData(GetSelectedOffices(), orderType, -1, -1, fromDate, toDate, ref dtSaleOrdersList);
			});

			string strAuditActionTaken = "";
			ToolStripMenuItem lastToolStripMenuItem = sender as ToolStripMenuItem;
			if (lastToolStripMenuItem != null)
			{
				strAuditActionTaken = lastToolStripMenuItem.Text;
			}
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = CAuditConstants.AUDIT_ENTITY_BACKOFFICE,
				Actions = CAuditConstants.AUDIT_ACTION_REPORT_PRINTED,
				Description = string.Format("{0} - ({1} TO {2})", strAuditActionTaken, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
			});

			// Three columns are hidden from view: "SerNo", "OrderType" and "PaymentModeIdFK".
			using (ReportDataWindow dlgReportData = new ReportDataWindow
			{
				ReportTitle = CLocale.GetTextByName("SALES_AND_SALE_RETURNS_LIST", "Sales And Sale Returns List"),
				ReportData = dtSaleOrdersList,
				HideColumns = new string[] { "SerNo", "OrderType", "PaymentModeIdFK" },
			})
			{
				// The print handler is subscribed before the modal ShowDialog call for the same
				// reason as in the returns report.
				dlgReportData.OnPrintReportData += delegate(DataTable _ReportData)
				{
					CReportManagerEx.SaleAndSaleOrdersReturnedListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
				};

				dlgReportData.ShowDialog(this);
			}
		}

		/// <summary>
		/// Uses the same filter dialog and the same SalesAndSaleOrdersReturnedListReportData fetch
		/// as the sales-and-returns handler, so the two differ only in output. This one has no
		/// ReportDataWindow step.
		/// </summary>
		private void mnuReports_SaleOrderReports_BranchesSaleAndSaleReturnsReport_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 100 }) != enReturnCode.Success)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDeniedPermissionNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDeniedPermissionNotAllowed]));
				return;
			}

			int orderType = -1;

			DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (SalePurchaseOrdersReportDialog dlgFilterSaleOrders = new SalePurchaseOrdersReportDialog())
			{
				if (dlgFilterSaleOrders.ShowDialog(this) == DialogResult.OK)
				{
					orderType = dlgFilterSaleOrders.OrderType;
					fromDate = dlgFilterSaleOrders.FromDate;
					toDate = dlgFilterSaleOrders.ToDate;
				}
				else
				{
					return;
				}
			}

			DataTable dtSaleOrdersList = null;

			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
			{
				// The arguments are identical to the sales-and-returns fetch, so for the same
				// filter choices both handlers request the same data.
				CClientContext.Current.LinkedPOS.SalesAndSaleOrdersReturnedListReportData(GetSelectedOffices(), orderType, -1, -1, fromDate, toDate, ref dtSaleOrdersList);
			});

			string strAuditActionTaken = "";
			ToolStripMenuItem lastToolStripMenuItem = sender as ToolStripMenuItem;
			if (lastToolStripMenuItem != null)
			{
				strAuditActionTaken = lastToolStripMenuItem.Text;
			}
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = CAuditConstants.AUDIT_ENTITY_BACKOFFICE,
				Actions = CAuditConstants.AUDIT_ACTION_REPORT_PRINTED,
				Description = string.Format("{0} - ({1} TO {2})", strAuditActionTaken, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
			});

			// The fetched table goes straight to the branch summary report, with no on-screen
			// review step. The user therefore cannot filter or edit rows before output, and the
			// report is produced right after the audit entry.
			CReportManagerEx.BrancheSaleAndSaleReturnSummaryReport(fromDate, toDate, dtSaleOrdersList, CClientGlobal.MainWindowInstance);
		}

		/// <summary>
		/// Item-level sales summary for a date range, with the report type chosen in
		/// ItemSalesReportDialog. It shows the data in a ReportDataWindow that prints through
		/// CReportManagerEx.ItemsSalesReport.
		/// </summary>
		private void mnuReports_SaleOrderReports_ItemsSalesReport_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 100 }) != enReturnCode.Success)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDeniedPermissionNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDeniedPermissionNotAllowed]));
				return;
			}


			// ItemLevel is only the start value; OK overwrites it with the dialog's
			// ItemSalesReportType, and Cancel returns first.
			enItemSalesReportType itemSalesReportType = enItemSalesReportType.ItemLevel;

			DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (ItemSalesReportDialog dlgItemSalesReport = new ItemSalesReportDialog())
			{
				if (dlgItemSalesReport.ShowDialog(this) == DialogResult.OK)
				{
					itemSalesReportType = dlgItemSalesReport.ItemSalesReportType;
					fromDate = dlgItemSalesReport.FromDate;
					toDate = dlgItemSalesReport.ToDate;
				}
				else
				{
					return;
				}
			}

			DataTable dtItemsSalesReportData = null;

			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
			{
				// Both null arguments are passed as literals, so this handler never narrows the
				// summary by them. Only offices, dates and the report type vary.
				CClientContext.Current.LinkedPOS.ItemsSalesSummaryReportData(GetSelectedOffices(), fromDate, toDate, null, itemSalesReportType, null, ref dtItemsSalesReportData);
			});

			string strAuditActionTaken = "";
			ToolStripMenuItem lastToolStripMenuItem = sender as ToolStripMenuItem;
			if (lastToolStripMenuItem != null)
			{
				strAuditActionTaken = lastToolStripMenuItem.Text;
			}
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = CAuditConstants.AUDIT_ENTITY_BACKOFFICE,
				Actions = CAuditConstants.AUDIT_ACTION_REPORT_PRINTED,
				Description = string.Format("{0} - ({1} TO {2})", strAuditActionTaken, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
			});

			// No HideColumns is set here, so every column the fetch returns is left visible.
			using (ReportDataWindow dlgReportData = new ReportDataWindow
			{
				ReportTitle = CLocale.GetTextByName("ITEMS_SALES", "Items Sales"),
				ReportData = dtItemsSalesReportData,
			})
			{
				// The handler is attached before ShowDialog, and each print the user triggers
				// sends the window's current table to ItemsSalesReport.
				dlgReportData.OnPrintReportData += delegate(DataTable _ReportData)
				{
					CReportManagerEx.ItemsSalesReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
				};

				dlgReportData.ShowDialog(this);
			}
		}

		/// <summary>
		/// Same dialog and flow as the items-sales handler, but fetches through
		/// ItemsSalesAndReturnsReportData. Printing goes through
		/// CReportManagerEx.ItemsSalesAndReturnsReport.
		/// </summary>
		private void mnuReports_SaleOrderReports_ItemsSalesAndReturnsReport_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 100 }) != enReturnCode.Success)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDeniedPermissionNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDeniedPermissionNotAllowed]));
				return;
			}

			enItemSalesReportType itemSalesReportType = enItemSalesReportType.ItemLevel;

			DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (ItemSalesReportDialog dlgItemSalesReport = new ItemSalesReportDialog())
			{
				if (dlgItemSalesReport.ShowDialog(this) == DialogResult.OK)
				{
					itemSalesReportType = dlgItemSalesReport.ItemSalesReportType;
					fromDate = dlgItemSalesReport.FromDate;
					toDate = dlgItemSalesReport.ToDate;
				}
				else
				{
					return;
				}
			}

			DataTable dtItemsSalesReportData = null;

			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
			{
				// Same argument shape as the items-sales fetch: offices, range, null, report type,
				// null, and the ref table.
				CClientContext.Current.LinkedPOS.ItemsSalesAndReturnsReportData(GetSelectedOffices(), fromDate, toDate, null, itemSalesReportType, null, ref dtItemsSalesReportData);
			});

			string strAuditActionTaken = "";
			ToolStripMenuItem lastToolStripMenuItem = sender as ToolStripMenuItem;
			if (lastToolStripMenuItem != null)
			{
				strAuditActionTaken = lastToolStripMenuItem.Text;
			}
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = CAuditConstants.AUDIT_ENTITY_BACKOFFICE,
				Actions = CAuditConstants.AUDIT_ACTION_REPORT_PRINTED,
				Description = string.Format("{0} - ({1} TO {2})", strAuditActionTaken, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
			});

			// The eleven names listed are hidden in the window. These are the order-type,
			// foreign-key, item-type, tax-inclusion and order and order-item key columns.
			using (ReportDataWindow dlgReportData = new ReportDataWindow
			{
				ReportTitle = CLocale.GetTextByName("ITEMS_SALES_AND_RETURNS", "Items Sales And Sale Returns"),
				ReportData = dtItemsSalesReportData,
				HideColumns = new string[] { "OrderType", "CategoryIdFK", "SubCategoryIdFK", "BrandIdFK", "StatusIdFK", "ManufacturerIdFK", "UnitOfMeasureIdFK", "ItemType", "PriceInclusiveTaxes", "SaleOrderIdPK", "SaleOrderItemIdPK"  },
			})
			{
				// The print handler is subscribed before the modal call. Like the other handlers,
				// it prints the table the window passes in.
				dlgReportData.OnPrintReportData += delegate(DataTable _ReportData)
				{
					CReportManagerEx.ItemsSalesAndReturnsReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance);
				};

				dlgReportData.ShowDialog(this);
			}
		}

		/// <summary>
		/// Handler on the layby menu that fetches through SaleOrdersListReportData using the
		/// sale/purchase filter dialog. It shows the rows as a "Sale Orders List" in a
		/// ReportDataWindow.
		/// </summary>
		private void mnuReports_LaybyReports_SaleOrderOnLaybyListReport_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 100 }) != enReturnCode.Success)
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.AccessDeniedPermissionNotAllowed.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.AccessDeniedPermissionNotAllowed]));
				return;
			}

			// OK replaces -1 with the dialog's OrderType; Cancel returns before the fetch, so -1
			// is never sent from this handler.
			int orderType = -1;

			DateTime fromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime toDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (SalePurchaseOrdersReportDialog dlgFilterSaleOrders = new SalePurchaseOrdersReportDialog())
			{
				if (dlgFilterSaleOrders.ShowDialog(this) == DialogResult.OK)
				{
					orderType = dlgFilterSaleOrders.OrderType;
					fromDate = dlgFilterSaleOrders.FromDate;
					toDate = dlgFilterSaleOrders.ToDate;
				}
				else
				{
					return;
				}
			}

			DataTable dtBranchSalesList = null;

			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), delegate
			{
				// The same argument layout as the sales-and-returns fetch, but a different data
				// call, so the two may return different rows for one filter.
				CClientContext.Current.LinkedPOS.SaleOrdersListReportData(GetSelectedOffices(), orderType, -1, -1, fromDate, toDate, ref dtBranchSalesList);
			});

			string strAuditActionTaken = "";
			ToolStripMenuItem lastToolStripMenuItem = sender as ToolStripMenuItem;
			if (lastToolStripMenuItem != null)
			{
				strAuditActionTaken = lastToolStripMenuItem.Text;
			}
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = CAuditConstants.AUDIT_ENTITY_BACKOFFICE,
				Actions = CAuditConstants.AUDIT_ACTION_REPORT_PRINTED,
				Description = string.Format("{0} - ({1} TO {2})", strAuditActionTaken, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat)),
			});

			// Hides the same three columns as the sales-and-returns window: "SerNo", "OrderType"
			// and "PaymentModeIdFK".
			using (ReportDataWindow dlgReportData = new ReportDataWindow
			{
				ReportTitle = CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List"),
				ReportData = dtBranchSalesList,
				HideColumns = new string[] { "SerNo", "OrderType", "PaymentModeIdFK" },
			})
			{
				dlgReportData.OnPrintReportData += delegate(DataTable _ReportData)
				{
					// The extra literal arguments 1 and null are fixed here and do not depend on
					// the dialog choices.
					CReportManagerEx.SaleOrdersListReport(fromDate, toDate, _ReportData, CClientGlobal.MainWindowInstance, 1, null);
				};
				dlgReportData.ShowDialog(this);
			}
		}

		/// <summary>
		/// Hands the whole report to ShowLaybyOverdueListReport, passing sender along. This handler
		/// itself does no permission check, filtering, fetching or auditing.
		/// </summary>
		private void mnuReports_LaybyReports_SaleOrderOnLaybyOverdueListReport_Click(object sender, EventArgs e)
		{
			ShowLaybyOverdueListReport(sender);
		}
	}


	#endregion
}

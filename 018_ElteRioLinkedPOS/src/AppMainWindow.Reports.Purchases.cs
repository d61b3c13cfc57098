/*
 * Handles the report menu commands for items movement, purchase orders, supplier purchase orders,
 * a single purchase order, purchase returns, item purchases and sale orders. Most handlers run the
 * same sequence: a permission check (the items-movement handler has none), a modal filter dialog
 * that aborts on cancel, and a data fetch run inside WaitDialog.ShowWaitDialog that fills a
 * DataTable passed by ref. They then record a "REPORT_PRINTED" audit entry and show the table in a
 * ReportDataWindow whose OnPrintReportData event forwards to CReportManagerEx. The
 * single-purchase-order handler instead loads one order with its items and prints it directly. The
 * fetch lambdas and print handlers read the filter values through captured locals, so those locals
 * must be set before the wait dialog runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using FastReport;
using TenTec.Windows.iGridLib;
using Timer = System.Windows.Forms.Timer;
using ElteRio.LinkedPOS.AppContext;
using System.Net.Http;
using ElteRio.Devices;
using ElteRio.MessagingCommon;
using ElteRio.MessagingClient;
using ElteRio.MachineLearning;
using Newtonsoft.Json;

namespace ElteRio.LinkedPOS
{
	public partial class AppMainWindow
	{
		/// <summary>
		/// Items Movement
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuReports_ItemsReports_ItemsMovement_Click(object sender, EventArgs e)
		{
			// These defaults only matter if the dialog returns OK without changing them; a
			// cancelled dialog returns before they are read.
			DateTime StartDate = DateTime.Today.AddMonths(-1), EndDate = DateTime.Today;

			using (DateRangeDialog dlg = new DateRangeDialog())
			{
				// Any result other than OK leaves the method before any data is fetched, audited
				// or shown.
				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					return;
				}
				StartDate = dlg.StartDate;
				EndDate = dlg.EndDate;
			}

			// Stays null unless the fetch assigns it through the ref parameter; ReportDataWindow
			// then receives null.
			DataTable dtItemsMovementData = null;

			// The fetch runs inside the wait dialog's delegate, and GetSelectedOffices is read at
			// that moment. The return value of GetItemsMovementReportData is ignored, so a failed
			// fetch still goes on to the audit and the report window.
			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () =>
			{
				CClientContext.Current.LinkedPOS.GetItemsMovementReportData(GetSelectedOffices(), StartDate, EndDate, null, ref dtItemsMovementData);
			});

			// The audit description is the clicked menu item's caption, or empty when the sender
			// is anything other than a ToolStripMenuItem.
			string sDesc = "";
			if (sender is ToolStripMenuItem)
			{
				sDesc = ((ToolStripMenuItem)sender).Text;
			}

			// Each audit row gets a fresh GUID key and the current user's office, sales desk and
			// login. Unlike the other handlers here, the description holds only the menu caption,
			// without the date range.
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = "BACKOFFICE",
				Actions = "REPORT_PRINTED",
				Description = sDesc
			});

			// The using block disposes the window once its modal ShowDialog returns.
			using (var dlg = new ReportDataWindow()
			{				
				ReportTitle = CLocale.GetTextByName("ITEMS_EXPRY", "Items Expiry"),
				ReportData = dtItemsMovementData
			})
			{
				// The print handler gets the table the window hands back (_ReportData), not
				// dtItemsMovementData directly. The captured start and end dates label the printed
				// report.
				dlg.OnPrintReportData += (_ReportData) => { CReportManagerEx.ItemsMovementReport(StartDate, EndDate, _ReportData, CClientGlobal.MainWindowInstance); };
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Purchase Order List
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuReports_PurchaseReports_PurchaseOrderListReport_Click(object sender, EventArgs e)
		{
			// If the check returns anything other than SUCCESS, an error is shown and nothing else
			// runs, not even the filter dialog.
			if (enReturnCode.SUCCESS != CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 00, 104 }))
			{
				// The message text is looked up by the return code's name, falling back to the
				// MsgMap entry for the current language's ISO2 code.
				Msg.Err(CLocale.GetTextByName(enReturnCode.E_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]), this);
				return;
			}

			// The -1 placeholder is overwritten by the dialog's OrderType, because a cancelled
			// dialog returns first.
			int iOrderType = -1;

			// Today's start and end of day are only placeholders until the dialog supplies
			// FromDate and ToDate. .Value assumes the helper returns a non-null result.
			DateTime dtStartDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime dtEndDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (SalePurchaseOrdersReportDialog dlg = new SalePurchaseOrdersReportDialog())
			{
				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					return;
				}
				iOrderType = dlg.OrderType;
				dtStartDate = dlg.FromDate;
				dtEndDate = dlg.ToDate;
			}


			DataTable dtPurchaseOrderReportData = null;

			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () =>
			{
				// The order type and date range chosen in the dialog are passed straight through,
				// and the return code is ignored.
				CClientContext.Current.LinkedPOS.PurchaseOrderListReportData(GetSelectedOffices(), iOrderType, dtStartDate, dtEndDate, ref dtPurchaseOrderReportData);
			});

			string sDesc = "";
			if (sender is ToolStripMenuItem)
			{
				sDesc = ((ToolStripMenuItem)sender).Text;
			}

			// The description joins the menu caption and both dates in CLocale.DateFormat,
			// producing a form like "caption - (from TO to)".
			CClientContext.Current.LinkedPOS.AddAuditEntry(new VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = "BACKOFFICE",
				Actions = "REPORT_PRINTED",
				Description = string.Format("{0} - ({1} TO {2})", sDesc, dtStartDate.ToString(CLocale.DateFormat), dtEndDate.ToString(CLocale.DateFormat))
			});

			using (var dlg = new ReportDataWindow()
			{		
				ReportTitle = CLocale.GetTextByName("PURCHASE_ORDERS_LIST", "Purchase Orders List"),
				ReportData = dtPurchaseOrderReportData
			})
			{
				// The printed report gets the same date range that filtered the query.
				dlg.OnPrintReportData += (_ReportData) => { CReportManagerEx.PurchasesOrderListReport(dtStartDate, dtEndDate, _ReportData, CClientGlobal.MainWindowInstance); };
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Supplier Purchase Orders
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuReports_PurchsesReports_SupplierPurchaseOrders_Click(object sender, EventArgs e)
		{
			if (enReturnCode.SUCCESS != CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 00, 104 }))
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.E_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]), this);
				return;
			}

			// GrpId holds the supplier id chosen in the dialog and is the only supplier filter
			// sent to the fetch. suppName is used only for the printed report.
			String GrpId = String.Empty;
			String suppName = String.Empty;
			DateTime startDate, endDate;			
			// Default DateTime values serve as placeholders; the dialog's dates replace them
			// before any use.
			startDate = new DateTime();
			endDate = new DateTime();

			using (SupplierStatementReportDialog dlg = new SupplierStatementReportDialog())
			{

				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					return;
				}
				GrpId = dlg.SupplierId;
				suppName = dlg.SupplierName;
				startDate = dlg.FromDate;
				endDate = dlg.ToDate;
			}


			DataTable dtSupplierPurchaseOrderReportData = null;
			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () =>
			{				
				// The supplier id, dates and selected offices are captured by the lambda and read
				// when the fetch runs.
				CClientContext.Current.LinkedPOS.SupplierPurchaseOrder(GetSelectedOffices(), GrpId, startDate, endDate, ref dtSupplierPurchaseOrderReportData);
			});

			string sDesc = "";
			if (sender is ToolStripMenuItem)
			{
				sDesc = ((ToolStripMenuItem)sender).Text;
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
				Description = string.Format("{0} - ({1} TO {2})", sDesc, startDate.ToString(CLocale.DateFormat), endDate.ToString(CLocale.DateFormat))
			});

			using (var dlg = new ReportDataWindow()
			{			
				ReportTitle = CLocale.GetTextByName("PURCHASE_ORDERS_LIST", "Purchase Orders List"),
				ReportData = dtSupplierPurchaseOrderReportData
			})
			{
				// Unlike the other list reports, the supplier name is passed ahead of the dates so
				// the printout can show it.
				dlg.OnPrintReportData += (_ReportData) => { CReportManagerEx.SupplierPurchaseOrdersReport(suppName, startDate, endDate, _ReportData, CClientGlobal.MainWindowInstance); };
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Single Purchase Order Report
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuRepoets_PurchaseReports_SinglePurchseOrderReport_Click(object sender, EventArgs e)
		{
			if (enReturnCode.SUCCESS != CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 00, 104 }))
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.E_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]), this);
				return;
			}

			// Filled from the dialog; it is the only key used to look up the order.
			String PchsOrdrNum = String.Empty;
			using (SinglePurchaseDialog dlg = new SinglePurchaseDialog())
			{
				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					return;
				}
				PchsOrdrNum = dlg.PurchaseOrderNum;
			}

			// It starts as SUCCESS and is overwritten by the lookup inside the wait dialog.
			var retCode = enReturnCode.SUCCESS;
			VMPurchaseOrders vmPO = null;

			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () =>
			{
				// The order is located by its number alone; null is passed for the second lookup
				// argument.
				retCode = CClientContext.Current.LinkedPOS.GetOfflinePurchaseOrder(ref vmPO, null, PchsOrdrNum);                                           
			});
            
			// If the lookup fails or yields no order, the method ends silently, with no message,
			// audit entry or printout.
			if (retCode == enReturnCode.SUCCESS && vmPO != null)
			{
				List <VMPurchaseOrderItemsPurchased> purchaseItems = new List<VMPurchaseOrderItemsPurchased>();
				// Items are fetched by the order's primary key, outside the wait dialog. On
				// failure, OrderItems is left as the lookup returned it, and the order is still
				// audited and printed.
				retCode = CClientContext.Current.LinkedPOS.GetPuchaseOrderItems(vmPO.PurchaseOrderIdPK, ref purchaseItems);
				if(retCode == enReturnCode.SUCCESS)
				{
					vmPO.OrderItems = purchaseItems;
				}

				String sDesc = "";
				if (sender is ToolStripMenuItem)
				{
					sDesc = ((ToolStripMenuItem)sender).Text;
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
					Description = string.Format("{0} - ({1})", sDesc, PchsOrdrNum)
				});

				// This path prints straight away, with no ReportDataWindow preview.
				CReportManagerEx.PrintPurchaseOrder(vmPO, CClientGlobal.MainWindowInstance);				
			}
		}

		/// <summary>
		/// Purchase Returns Report
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuRepoets_PurchaseReports_PurchaseReturnsReport_Click(object sender, EventArgs e)
		{
			if (enReturnCode.SUCCESS != CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 00, 104 }))
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.E_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]), this);
				return;
			}

			// These placeholders are replaced by the DateRangeDialog's StartDate and EndDate.
			DateTime dtFromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime dtToDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (DateRangeDialog dlg = new DateRangeDialog())
			{
				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					return;
				}
				dtFromDate = dlg.StartDate;
				dtToDate = dlg.EndDate;
			}
			DataTable dtPurchaseOrderList = null;
			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () =>
			{				
				// It lists returned purchase orders for the selected offices in the chosen range,
				// and the return code is ignored.
				CClientContext.Current.LinkedPOS.PurchaseOrdersReturnedListReportData(GetSelectedOffices(), dtFromDate, dtToDate, ref dtPurchaseOrderList);               
			});

			string sDesc = "";
			if (sender is ToolStripMenuItem)
			{
				sDesc = ((ToolStripMenuItem)sender).Text;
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
				Description = string.Format("{0} - ({1} TO {2})", sDesc, dtFromDate.ToString(CLocale.DateFormat), dtToDate.ToString(CLocale.DateFormat))
			});

			using (var dlg = new ReportDataWindow()
			{
				
				ReportTitle = CLocale.GetTextByName("PURCHASE_ORDERS_RETURNED_LIST", "Purchase Orders Returned List"),
				ReportData = dtPurchaseOrderList
			})
			{
				// The printout uses the same from/to range as the query.
				dlg.OnPrintReportData += (_ReportData) => { CReportManagerEx.PurchasesOrderReturnedListReport(dtFromDate, dtToDate, _ReportData, CClientGlobal.MainWindowInstance); };
				dlg.ShowDialog(this);
			}
		}

        /// <summary>
        /// Item Purchases Report
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
       
		private void mnuRepoets_PurchaseReports_ItemsPurchasesReport_Click(object sender, EventArgs e)
		{

			if (enReturnCode.SUCCESS != CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 00, 104 }))
			{
				Msg.Err(CLocale.GetTextByName(enReturnCode.E_NO_PERMISSION.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]), this);
				return;
			}

			// Summary is the default. Cancelling this first dialog does not abort the report; it
			// keeps the summary mode and moves on to the next dialog.
			bool bIsSummary = true;
			using (SummaryOrDetailOptionDialog dlg = new SummaryOrDetailOptionDialog())
			{
				if (DialogResult.OK == dlg.ShowDialog(this))
				{
					bIsSummary = dlg.IsSummary;
				}
			}

			// The report type and dates keep these values only until the second dialog returns OK;
			// cancelling it ends the method.
			enItemSalesReportType itemSalesReportType = enItemSalesReportType.COMPACT;
			DateTime dtFromDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime dtToDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (ItemPurchasesReportDialog dlg = new ItemPurchasesReportDialog())
			{
				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					return;
				}
				itemSalesReportType = dlg.ItemSalesReportType;
				dtFromDate = dlg.FromDate;
				dtToDate = dlg.ToDate;
			}
			DataTable dtItemsPurchasesReportData = null;
			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () =>
			{				
				// bIsSummary, taken from the first dialog, picks the summary or detail query. Both
				// receive the same offices, dates and report type, with null for the other two
				// arguments.
				if (bIsSummary)
				{
					
					CClientContext.Current.LinkedPOS.ItemsPurchasesSummaryReportData(GetSelectedOffices(), dtFromDate, dtToDate, null, itemSalesReportType,
						null, ref dtItemsPurchasesReportData);
				}				
				else
				{					
					CClientContext.Current.LinkedPOS.ItemsPurchasesDetailReportData(GetSelectedOffices(), dtFromDate, dtToDate, null, itemSalesReportType,
						null, ref dtItemsPurchasesReportData);
				}
			});

			string sDesc = "";
			if (sender is ToolStripMenuItem)
			{
				sDesc = ((ToolStripMenuItem)sender).Text;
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
				Description = string.Format("{0} - ({1} TO {2})", sDesc, dtFromDate.ToString(CLocale.DateFormat), dtToDate.ToString(CLocale.DateFormat))
			});

			using (var dlg = new ReportDataWindow()
			{			
				ReportTitle = CLocale.GetTextByName("ITEMS_PURCHASES", "Items Purchases"),
				ReportData = dtItemsPurchasesReportData				
			})
			{
				// Summary and detail data go to the same print method, which gets only the table
				// and the date range.
				dlg.OnPrintReportData += (_ReportData) => { CReportManagerEx.ItemsPurchasesReport(dtFromDate, dtToDate, _ReportData, CClientGlobal.MainWindowInstance); };
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Sale Orders List
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mnuReports_SaleOrderReports_SaleOrderListReport_Click(object sender, EventArgs e)
		{
			// This check uses a different permission list, {00, 100}, from the purchase handlers'
			// {00, 104}.
			if (enReturnCode.SUCCESS != CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 00, 100 }))
			{
				// retCode exists only to build the message key and is the same code the other
				// handlers pass inline.
				enReturnCode retCode = enReturnCode.E_NO_PERMISSION;
				Msg.Err(CLocale.GetTextByName(retCode.ToString(), MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2, enReturnCode.E_NO_PERMISSION]), this);
				return;
			}

			// Order type, sales desk and user start at -1 and are replaced by the dialog's values
			// before the fetch.
			int iOrderType = -1;
			int saleDeskId = -1;
			int userId = -1;
			DateTime dtStartDate = CTypeHelper.ToStartOfDay(CDT.GetCurrentDateTime()).Value;
			DateTime dtEndDate = CTypeHelper.ToEndOfDay(CDT.GetCurrentDateTime()).Value;

			using (SaleOrdersReportDialog dlg = new SaleOrdersReportDialog())
			{
				if (DialogResult.OK != dlg.ShowDialog(this))
				{
					return;
				}
				iOrderType = dlg.OrderType;
				saleDeskId = dlg.SalesDeskId;
				userId = dlg.UserId;
				dtStartDate = dlg.FromDate;
				dtEndDate = dlg.ToDate;
			}
			DataTable dtSaleOrdersList = null;
			WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."),
									CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."), () =>
			{
				// Order type, sales desk and user filters go along with the offices and dates, and
				// the return code is ignored.
				CClientContext.Current.LinkedPOS.SaleOrdersListReportData(GetSelectedOffices(), iOrderType, saleDeskId, userId, dtStartDate, dtEndDate, ref dtSaleOrdersList);                
			});

			string sDesc = "";
			if (sender is ToolStripMenuItem)
			{
				sDesc = ((ToolStripMenuItem)sender).Text;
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
				Description = string.Format("{0} - ({1} TO {2})", sDesc, dtStartDate.ToString(CLocale.DateFormat), dtEndDate.ToString(CLocale.DateFormat))
			});

			using (var dlg = new ReportDataWindow()
			{			
				ReportTitle = CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List"),
				ReportData = dtSaleOrdersList,
				HideColumns = new string[] { "SerNo", "OrderType" , "PaymentModeIdFK"}
			})
			{
				// Besides the dates, table and owner window, the sale orders print call passes 1
				// and null as fixed extra arguments.
				dlg.OnPrintReportData += (_ReportData) => { CReportManagerEx.SaleOrdersListReport(dtStartDate, dtEndDate, _ReportData, CClientGlobal.MainWindowInstance, 1, null); };
				dlg.ShowDialog(this);
			}
		}
	}
}

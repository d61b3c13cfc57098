/*
 * Main-window handlers that swap list views into the client panel, close the application, and
 * build branch sales reports. The view and report handlers first call CheckAnyPermissions and, on
 * any result other than Success, show a localized permission-denied error and stop. Each report
 * handler gets an office and a date range from dialogs and turns them into CFilter objects:
 * CreatedDate Between the two dates, plus OrderTypeIdFK EqualTo when a specific order type
 * applies. It then fetches a DataTable inside a wait dialog, writes a REPORT_PRINTED audit entry,
 * and opens a ReportDataWindow. That window's print event passes the shown data to a
 * CReportManagerEx report. The day-wise report also folds item rows into one row per calendar day
 * before showing them.
 */
using Common = ElteRio.Common;
using IntegrationKit = ElteRio.LinkedPOS.IntegrationKit;
using Exceptions = ElteRio.LinkedPOS.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElteRio.Barcoder;
using ElteRio.Common;
using ElteRio.Devices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ElteRio.LinkedPOS.DbContext;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Linq;
using System.Web;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.AppContext;
using FastReport;

namespace ElteRio.LinkedPOS
{
	public partial class AppMainWindowEx : ElteRio.Windows.ThemedForm
	{
        #region Restaurant Departments

        /// <summary>
        /// Needs permission 0 only. The departments control is created on first use and kept in its
        /// field, so later clicks re-show the same instance. Unlike the supplier and customer
        /// handlers, this one calls no list refresh.
        /// </summary>
        private void mainToolbar_BTN_RESTAURANT_DEPARTMENTS_Click(object sender, EventArgs e)
		{
			// Any return code other than Success blocks the view.
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0 }) != Exceptions.enReturnCode.Success)
			{
				// The message is looked up by the enum key's name. The MsgMap text for the current
				// language's ISO2 code is passed as the second argument.
				ElteRio.Windows.Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.KEY_PermissionDenied.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.KEY_PermissionDenied]));
				return;
			}
			if (m_RestaurantDepartmentsControl == null)
			{
				m_RestaurantDepartmentsControl = new RestuDepartmentsControl();
			}
			// Clearing first keeps only one view in the panel at a time. The removed control is
			// not disposed here; its field still holds it for reuse.
			this.pnlClientArea.Controls.Clear();
			this.pnlClientArea.Controls.Add(m_RestaurantDepartmentsControl);

			m_RestaurantDepartmentsControl.Dock = DockStyle.Fill;
		}
		#endregion

		#region Suppliers Click

		private void mainToolbar_BTN_SUPPLIERS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 13 }) != Exceptions.enReturnCode.Success)
			{
				ElteRio.Windows.Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.KEY_PermissionDenied.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.KEY_PermissionDenied]));
				return;
			}

			if (m_SupplierProfileControl == null)
			{
				m_SupplierProfileControl = new SuppliersListControl();
			}

			
			this.pnlClientArea.Controls.Clear();
			this.pnlClientArea.Controls.Add(m_SupplierProfileControl);
			
			m_SupplierProfileControl.Dock = DockStyle.Fill;
			// The cached control is refreshed each time it is shown, so it re-reads its list
			// rather than showing data from an earlier visit.
			m_SupplierProfileControl.RefreshListControl();
		}
		#endregion

		#region Customers Click

		private void mainToolbar_BTN_CUSTOMERS_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 10 }) != Exceptions.enReturnCode.Success)
			{
				ElteRio.Windows.Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.KEY_PermissionDenied.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.KEY_PermissionDenied]));
				return;
			}

			if (m_CustomerControl == null)
			{
				m_CustomerControl = new CustomersListControl();
			}

			this.pnlClientArea.Controls.Clear();
			this.pnlClientArea.Controls.Add(m_CustomerControl);
		
			// Docking happens after the control is added, so it fills the whole client panel.
			m_CustomerControl.Dock = DockStyle.Fill;
			m_CustomerControl.RefreshListControl();
		}
		#endregion

		#region Exit Programm
        
		/// <summary>
		/// When ExitAppSilently is set, both the confirmation and the end-of-day prompt are
		/// skipped. Otherwise a No answer cancels the exit. End of day is offered only when a
		/// start/end-of-day setting is on, start of day is done and end of day is not. It also
		/// needs the register entry found by the dialog's StartEndOfDayId to have an id and no
		/// EndedOn.
		/// </summary>
		private void mainToolbar_BTN_EXIT_Click(object sender, EventArgs e)
		{
			if (!ExitAppSilently)
			{
				if (ElteRio.Windows.Msg.Question(CLocale.GetTextByName("QSTN_DO_YOU_WANT_TO_EXIT", "Do you want to exit LinkedPOS?"), null) != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}

				if (CRuntimeSettings.EnableRegisterStartEndOfDay || CRuntimeSettings.ForceRegisterStartEndOfDay)
				{
					if( CRuntimeSettings.IsStartOfDayCompleted && !CRuntimeSettings.IsEndOfDayCompleted)
					{
						// The dialog is created first only to read its StartEndOfDayId. The using
						// block disposes it whether or not it is shown.
						using (var endOfDay = new AccountingEndOfDayDialog())
						{
							IntegrationKit.VMAccountingStartOfDay record = null;

							if (IntegrationKit.CClientContext.Current.LinkedPOS.GetRegisterStartOfDayEntry(endOfDay.StartEndOfDayId, ref record) == 
								Exceptions.enReturnCode.Success && record != null)
							{
								if (!string.IsNullOrWhiteSpace(record.StartEndOfDayId) && !record.EndedOn.HasValue)
								{
									if (ElteRio.Windows.Msg.Question(CLocale.GetTextByName("QSTN_DO_YOU_WANT_TO_RUN_END_OF_DAY", "Do you want to run End of Day accounts before exit?"), null) == System.Windows.Forms.DialogResult.Yes)
									{
										// The exit continues after the dialog closes, whatever the
										// user did in it.
										endOfDay.ShowDialog(this);
									}
								}								
							}
						}
					}					
				}
			}

			// m_PromptExit is cleared before Close is called.
			m_PromptExit = false;

			try
			{
				this.Close();

				// m_ExitCancelled is read after Close returns, so anything that set it during
				// closing stops Application.Exit.
				if (m_ExitCancelled == false)
				{
					m_PromptExit = false;
					Application.Exit();
				}
			}
            catch { 	} 
            finally
			{
				// Both flags are reset whatever happens, so a later exit attempt starts from
				// m_PromptExit true and m_ExitCancelled false.
				m_PromptExit = true;
				m_ExitCancelled = false;
			}
		}
        #endregion

        #region Office Lookup Selection
        /// <summary>
        /// With more than one office, the user picks offices in a dialog and gets a new list of the
        /// selection. Cancelling returns an empty list. With one office or none, the user's own
        /// Offices list is returned without a dialog.
        /// </summary>
        private List<int> GetSelectedOffices()
		{
			List<int> selectedOffices = new List<int>();

			if (CClientContext.Current.LinkedPOS.CurrentUser.Offices.Count > 1)
			{
				using (var dlg = new SelectOfficesDialog())
				{
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						selectedOffices = new List<int>(dlg.SelectedOffices);
					}
				}
			}
			else
			{
				selectedOffices = CClientContext.Current.LinkedPOS.CurrentUser.Offices;
			}

			return selectedOffices;
		}
        #endregion

        #region Report Generation


        /// <summary>
        /// Needs permission 0 or 26 to pass CheckAnyPermissions. OfficeLookupDialogEx supplies the
        /// office and both dates in one step; cancelling it ends the method before any fetch or
        /// audit.
        /// </summary>
        private void mnuReports_BRANCHES_SALES_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) !=
				Exceptions.enReturnCode.Success)
			{
				ElteRio.Windows.Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.KEY_PermissionDenied.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.KEY_PermissionDenied]));
				return;
			}

			int selectedOrderType = (int)enOrderType.SALE_ORDER;
			IntegrationKit.VMOrgOffices selectedOffice = null;
			// These starting values only stand until the dialog returns OK; on any other result
			// the method has already returned.
			DateTime fromDate = DateTime.Now, toDate = DateTime.Now;


			using (OfficeLookupDialogEx dlg = new OfficeLookupDialogEx())
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// The order type is fixed to SALE_ORDER, so this report has no order-type choice.
				selectedOrderType = (int)enOrderType.SALE_ORDER;
				selectedOffice = dlg._SelectedOffice;
				fromDate = dlg._FromDate;
				toDate = dlg._ToDate;

			}

			// The fetch takes a list, but this report always passes exactly the one office picked
			// in the dialog.
			List<int> selectedOffices = new List<int>() { selectedOffice.OfficeIdPK };

			//
			//	Filters
			List<ElteRio.Windows.CFilter> filtersList = new List<ElteRio.Windows.CFilter>();

			ElteRio.Windows.CFilter filter = null;

			// Unlike the day-wise and item-wise filters, these filters set no ObjectName.
			filter = new Windows.CFilter
			{
				CLRDataType = typeof(DateTime).ToString(),
				ColumnName = "CreatedDate",
				ContentType = Windows.enGridColumnContentType.DateTime,
				Operator = "Between"
			};

			// Between reads its two values in order: from date first, then to date.
			filter.Values.Add(fromDate);
			filter.Values.Add(toDate);

			filtersList.Add(filter);

			if (selectedOrderType != (int)enOrderType.ALL)
			{
				filter = new Windows.CFilter
				{
					CLRDataType = typeof(int).ToString(),
					ColumnName = "OrderTypeIdFK",
					ContentType = Windows.enGridColumnContentType.Number,
					Operator = "EqualTo"
				};

				// The order type is stored as a string, while the date values above are stored as
				// DateTime.
				filter.Values.Add(selectedOrderType.ToString());

				filtersList.Add(filter);
			}

			DataTable dtBranchSalesData = null;

			// dtBranchSalesData is captured by the lambda, so the table assigned through ref is
			// what the code below reads once ShowWaitDialog returns.
			Windows.WaitDialog.ShowWaitDialog( CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
				() => {
					CClientContext.Current.LinkedPOS.GetBranchRetailSalesData(selectedOffices, filtersList?.Transform(), ref dtBranchSalesData);
				});


			//--Audit
			string auditMessage = "";
			// The audit description starts with the clicked menu item's caption. If the sender is
			// not a ToolStripMenuItem, it starts with an empty string, giving "{caption} - ({from}
			// TO {to})" with both dates in CLocale.DateFormat.
			ToolStripMenuItem mnuReports = (sender as ToolStripMenuItem);

			if (mnuReports != null)
			{
				auditMessage = mnuReports.Text;
			}

			// The audit entry is written before the report window opens, so it is recorded even if
			// nothing is printed.
			CClientContext.Current.LinkedPOS.AddAuditEntry(new IntegrationKit.VMAuditEntry()
			{
				AuditIdPK = Guid.NewGuid().ToString(),
				ActionDate = LinkedPOS.Common.CDT.GetCurrentDateTime(),
				OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
				SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
				ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
				AuditEntity = "BACKOFFICE",
				Actions = "REPORT_PRINTED",
				Description = string.Format("{0} - ({1} TO {2})", auditMessage, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
			});



			//
			//	Show Report
			using (var resultWindow = new ReportDataWindow
			{
				ReportTitle = selectedOffice.OfficeName + " - " + CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List"),
				ReportData = dtBranchSalesData
			})
			{
				// The handler prints the data the window passes in (_ReportData), not the fetched
				// table directly. The dates come from the dialog.
				resultWindow.OnPrintReportData += (_ReportData) => {

					CReportManagerEx.SaleOrdersListReport(fromDate, toDate,
											_ReportData, CClientGlobal.MainWindowInstance);
				};

				resultWindow.ShowDialog(this);
			}
		}


		/// <summary>
		/// Uses two dialogs in turn: the office lookup, then order type and date range. Cancelling
		/// either ends the method without fetching or auditing. The rows are then grouped by
		/// calendar day in memory.
		/// </summary>
		private void mnuReports_BRANCHES_SALES_DAY_WISE_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) !=
				Exceptions.enReturnCode.Success)
			{
				ElteRio.Windows.Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.KEY_PermissionDenied.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.KEY_PermissionDenied]));
				return;
			}

			IntegrationKit.VMOrgOffices selectedOffice = null;


			using (OfficeLookupDialog dlg = new OfficeLookupDialog())
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				selectedOffice = dlg._SelectedOffice;
			}

			int orderType = (int)enOrderType.ALL;
			DateTime fromDate = CTypeHelper.ToStartOfDay(LinkedPOS.Common.CDT.GetCurrentDateTime()).Value, toDate = CTypeHelper.ToEndOfDay(LinkedPOS.Common.CDT.GetCurrentDateTime()).Value;

			using (SalePurchaseOrdersReportDialog dlg = new SalePurchaseOrdersReportDialog())
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					List<int> selectedOffices = new List<int>();
					selectedOffices.Add(selectedOffice.OfficeIdPK);

					orderType = dlg.OrderType;
					fromDate = dlg.FromDate;
					toDate = dlg.ToDate;

					//
					//	Filters
					var filtersList = new List<ElteRio.Windows.CFilter>();

					ElteRio.Windows.CFilter filter = null;

					// ObjectName "SaleOrders" ties both columns to the sale orders object, unlike
					// the branch sales filters above.
					filter = new Windows.CFilter
					{
						ObjectName = "SaleOrders",
						CLRDataType = typeof(DateTime).ToString(),
						ColumnName = "CreatedDate",
						ContentType = Windows.enGridColumnContentType.DateTime,
						Operator = "Between"
					};

					filter.Values.Add(fromDate);
					filter.Values.Add(toDate);

					filtersList.Add(filter);

					// Choosing ALL leaves only the date filter, so every order type is fetched.
					if (orderType != (int)enOrderType.ALL)
					{
						filter = new Windows.CFilter
						{
							ObjectName = "SaleOrders",
							CLRDataType = typeof(int).ToString(),
							ColumnName = "OrderTypeIdFK",
							ContentType = Windows.enGridColumnContentType.Number,
							Operator = "EqualTo"
						};

						filter.Values.Add(orderType.ToString());

						filtersList.Add(filter);
					}

					DataTable dtBranchSalesList = null;

					Windows.WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
						() => {
							CClientContext.Current.LinkedPOS.GetBranchSaleDayWiseData(new List<int>() { selectedOffice.OfficeIdPK }, filtersList?.Transform(), ref dtBranchSalesList);
						});


					//--Audit
					string auditMessage = "";
					ToolStripMenuItem mnuReports = (sender as ToolStripMenuItem);

					if (mnuReports != null)
					{
						auditMessage = mnuReports.Text;
					}

					CClientContext.Current.LinkedPOS.AddAuditEntry(new IntegrationKit.VMAuditEntry()
					{
						AuditIdPK = Guid.NewGuid().ToString(),
						ActionDate = LinkedPOS.Common.CDT.GetCurrentDateTime(),
						OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
						SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
						ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,

						AuditEntity = "BACKOFFICE",
						Actions = "REPORT_PRINTED",
						Description = string.Format("{0} - ({1} TO {2})", auditMessage, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))

					});

					//-- Build DayWise data
					CReportManagerEx.BranchSaleDayWise record = null;
					// Keyed by a year-month-day string: year Y, month 3, day 5 give "Y0305". All
					// rows from one calendar day share a key whatever their time of day.
					var dayWiseRecords = new Dictionary<string, CReportManagerEx.BranchSaleDayWise>(StringComparer.OrdinalIgnoreCase);


					// A null table makes this comparison false, and so does an empty one; the
					// report then shows an empty table with just the columns below.
					if (dtBranchSalesList?.Rows.Count > 0)
					{
						var rows = dtBranchSalesList.Rows;
						var rowCount = rows.Count;

						string dayWiseKey = string.Empty;

						DateTime createdDate;
						decimal quantitySold = 0;
						decimal grandSubTotal = 0;
						decimal grandDiscountTotal = 0;
						var countedOrders = new HashSet<string>();


						for (int index = 0; index < rowCount; index++)
						{
							// Each row must have a DateTime CreatedDate and amounts that
							// CTypeHelper.ToDecimal can convert, because .Value is read straight
							// away.
							createdDate = (DateTime)rows[index]["CreatedDate"];
							quantitySold = CTypeHelper.ToDecimal(rows[index]["QuantitySold"]).Value;
							grandSubTotal = CTypeHelper.ToDecimal(rows[index]["GrandSubTotal"]).Value;
							grandDiscountTotal = CTypeHelper.ToDecimal(rows[index]["GrandDiscountAmount"]).Value;

							// The 00 formats pad month and day to two digits, which keeps keys
							// fixed-length and unique per day.
							dayWiseKey = String.Format("{0}{1:00}{2:00}", createdDate.Year, createdDate.Month, createdDate.Day);

							if (!dayWiseRecords.ContainsKey(dayWiseKey))
							{
								// The stored date is truncated to midnight, which is what the
								// later sort by CreatedDate uses.
								dayWiseRecords[dayWiseKey] = new CReportManagerEx.BranchSaleDayWise()
								{
									CreatedDate = new DateTime(createdDate.Year, createdDate.Month, createdDate.Day)
								};
							}

							record = dayWiseRecords[dayWiseKey];
							// Quantity is summed on every item row.
							record.QuantitySold += quantitySold;
							// An order's figures repeat on each of its item rows, so they are added
							// on its first row only.
							if (countedOrders.Add(rows[index]["SaleOrderIdPK"].ToString()))
							{
								record.GrandSubTotal += grandSubTotal;
								record.GrandDiscountTotal += grandDiscountTotal;
							}
							// Recomputed on every row, so it always equals the running subtotal
							// minus discount. Example: order A (subtotal 100, discount 10) on rows
							// with quantities 2 and 3, plus order B (50, 0) with quantity 1, on
							// one day give quantity 6, subtotal 150, discount 10, total 140.
							record.GrandTotal = record.GrandSubTotal - record.GrandDiscountTotal;
						}
					}


					//--Create TargetTableFormat
					var dtBranchSalesDayWise = new DataTable("BranchSalesDayWiseList");
					// ItemTotal takes GrandSubTotal, ItemTotalDiscount takes GrandDiscountTotal,
					// and NetItemTotal takes GrandTotal from each day record.
					dtBranchSalesDayWise.Columns.Add("CreatedDateString", typeof(string));
					dtBranchSalesDayWise.Columns.Add("CreatedDate", typeof(DateTime));
					dtBranchSalesDayWise.Columns.Add("QuantitySold", typeof(decimal));
					dtBranchSalesDayWise.Columns.Add("ItemTotal", typeof(decimal));
					dtBranchSalesDayWise.Columns.Add("ItemTotalDiscount", typeof(decimal));
					dtBranchSalesDayWise.Columns.Add("NetItemTotal", typeof(decimal));

					dtBranchSalesDayWise.AcceptChanges();


					DataRow dataRow = null;

					//--Copy rows
					foreach (var dayWiseKey in dayWiseRecords.Keys)
					{
						record = dayWiseRecords[dayWiseKey];

						dataRow = dtBranchSalesDayWise.NewRow();

						// The display string uses CLocale.DateFormat; the DateTime column is kept
						// beside it for sorting.
						dataRow["CreatedDateString"] = CFormatHelper.FormDateTime(record.CreatedDate, CLocale.DateFormat);
						dataRow["CreatedDate"] = record.CreatedDate;
						dataRow["QuantitySold"] = record.QuantitySold;
						dataRow["ItemTotal"] = record.GrandSubTotal;
						dataRow["ItemTotalDiscount"] = record.GrandDiscountTotal;
						dataRow["NetItemTotal"] = record.GrandTotal;

						dtBranchSalesDayWise.Rows.Add(dataRow);
					}

					//--Sort by columns
					dtBranchSalesDayWise = new DataView(dtBranchSalesDayWise) { Sort = "CreatedDate", }.ToTable();


					//
					//	Show Report
					using (var resultWindow = new ReportDataWindow
					{
						ReportTitle = selectedOffice.OfficeName + " - " + CLocale.GetTextByName("SALES_DAY_WISE", "Sales Day Wise"),
						ReportData = dtBranchSalesDayWise
					})
					{
						resultWindow.OnPrintReportData += (_ReportData) => {

							// The day-wise print call also takes the office name, after the main
							// window argument.
							CReportManagerEx.BranchSalesDayWiseListReport(fromDate, toDate,
													_ReportData, CClientGlobal.MainWindowInstance, selectedOffice.OfficeName);
						};

						resultWindow.ShowDialog(this);
					}
				}
			}
		}


		/// <summary>
		/// Follows the same office, date and filter steps as the day-wise report. The fetched
		/// item-wise table goes to the window as is, with no grouping.
		/// </summary>
		private void mnuReports_BRANCHES_SALES_ITEM_WISE_Click(object sender, EventArgs e)
		{
			if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 26 }) !=
				Exceptions.enReturnCode.Success)
			{
				ElteRio.Windows.Msg.Err(CLocale.GetTextByName(Exceptions.enReturnCode.KEY_PermissionDenied.ToString(), Exceptions.MsgMap.INST[IntegrationKit.CClientContext.Current.CurrentLanguage.LanguageISO2, Exceptions.enReturnCode.KEY_PermissionDenied]));
				return;
			}

			IntegrationKit.VMOrgOffices selectedOffice = null;


			using (OfficeLookupDialog dlg = new OfficeLookupDialog())
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				selectedOffice = dlg._SelectedOffice;
			}

			int orderType = (int)enOrderType.ALL;
			DateTime fromDate = CTypeHelper.ToStartOfDay(LinkedPOS.Common.CDT.GetCurrentDateTime()).Value, toDate = CTypeHelper.ToEndOfDay(LinkedPOS.Common.CDT.GetCurrentDateTime()).Value;

			using (SalePurchaseOrdersReportDialog dlg = new SalePurchaseOrdersReportDialog())
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					List<int> selectedOffices = new List<int>();
					selectedOffices.Add(selectedOffice.OfficeIdPK);

					orderType = dlg.OrderType;
					fromDate = dlg.FromDate;
					toDate = dlg.ToDate;

					//
					//	Filters
					var filtersList = new List<ElteRio.Windows.CFilter>();

					ElteRio.Windows.CFilter filter = null;

					filter = new Windows.CFilter
					{
						ObjectName = "SaleOrders",
						CLRDataType = typeof(DateTime).ToString(),
						ColumnName = "CreatedDate",
						ContentType = Windows.enGridColumnContentType.DateTime,
						Operator = "Between"
					};

					filter.Values.Add(fromDate);
					filter.Values.Add(toDate);

					filtersList.Add(filter);

					if (orderType != (int)enOrderType.ALL)
					{
						filter = new Windows.CFilter
						{
							ObjectName = "SaleOrders",
							CLRDataType = typeof(int).ToString(),
							ColumnName = "OrderTypeIdFK",
							ContentType = Windows.enGridColumnContentType.Number,
							Operator = "EqualTo"
						};

						filter.Values.Add(orderType.ToString());

						filtersList.Add(filter);
					}

					DataTable dtBranchSalesItemWiseData = null;

					Windows.WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_FETCHING_DATA", "Fetching data..."), CLocale.GetTextByName("INFO_FETCHING_DATA_PLEASE_WAIT", "Fetching data. Please wait..."),
						() => {
							CClientContext.Current.LinkedPOS.GetBranchSaleItemWiseData(new List<int>() { selectedOffice.OfficeIdPK },filtersList?.Transform(), ref dtBranchSalesItemWiseData);
						});

					//--Audit
					string auditMessage = "";
					ToolStripMenuItem mnuReports = (sender as ToolStripMenuItem);

					if (mnuReports != null)
					{
						auditMessage = mnuReports.Text;
					}

					CClientContext.Current.LinkedPOS.AddAuditEntry(new IntegrationKit.VMAuditEntry()
					{
						AuditIdPK = Guid.NewGuid().ToString(),
						ActionDate = LinkedPOS.Common.CDT.GetCurrentDateTime(),
						OfficeIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentOffice,
						SalesDeskIdFK = CClientContext.Current.LinkedPOS.CurrentUser.CurrentSaleDesk,
						ActionByUser = CClientContext.Current.LinkedPOS.CurrentUser.LoginId,
						AuditEntity = "BACKOFFICE",
						Actions = "REPORT_PRINTED",
						Description = string.Format("{0} - ({1} TO {2})", auditMessage, fromDate.ToString(CLocale.DateFormat), toDate.ToString(CLocale.DateFormat))
					});



					//
					//	Show Report
					using (var resultWindow = new ReportDataWindow
					{
						ReportTitle = selectedOffice.OfficeName + " - " + CLocale.GetTextByName("SALE_ORDERS_LIST", "Sale Orders List"),
						ReportData = dtBranchSalesItemWiseData
					})
					{
						resultWindow.OnPrintReportData += (_ReportData) => {

							// Here the office name comes before the main window argument, the
							// reverse of the day-wise call.
							CReportManagerEx.BranchSalesItemWiseReport(fromDate, toDate,
												_ReportData, selectedOffice.OfficeName, CClientGlobal.MainWindowInstance);
						};


						resultWindow.ShowDialog(this);
					}
				}
			}
		}
        #endregion
    }
}

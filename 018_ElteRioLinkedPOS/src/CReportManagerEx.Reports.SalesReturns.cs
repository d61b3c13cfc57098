/*
 * Builds and shows FastReport sales and sale-return reports from tables the caller supplies. Each
 * method returns at once when ReportsPrintOrPreview is "None", reshapes or totals the rows where
 * needed, and gives the table the name its .frx template binds to. It then wraps the table in a
 * new DataSet, loads the template, registers the data and enables every data source. Localized
 * labels and date-only range values are set as parameters, and PrintOrPreviewReport prints or
 * previews the report. The using block disposes the Report once that call returns.
 */
using ElteRio.Common;
using FastReport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
	public partial class CReportManagerEx
	{			
		/// <summary>
		/// Unlike the later methods, this one does not swap a null dtSaleOrderList for an empty
		/// table, so callers must pass a table. The table is renamed and used as is, with no totals
		/// computed here.
		/// </summary>
		public static void SaleOrdersReturnedListReport(
			DateTime fromDate
		, DateTime toDate
		, DataTable dtSaleOrderList
		, IWin32Window _Owner = null
		)
		{
			// The compare ignores case, so "None", "none" and "NONE" all end the method before any
			// table is touched or any template is loaded.
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0) { return; }

			// The rename changes the caller's own table, and the name must match the data source
			// the template binds to. A DataTable can belong to only one DataSet, so Tables.Add
			// below throws ArgumentException if the caller's table already belongs to another one.
			dtSaleOrderList.TableName = "SaleOrdersReturnedList";

			DataSet _SaleOrdersReturnedListDataSet = new DataSet();
			_SaleOrdersReturnedListDataSet.Tables.Add(dtSaleOrderList);

			// AcceptChanges commits any pending edits in the caller's table, so every row's
			// RowState is Unchanged afterwards.
			_SaleOrdersReturnedListDataSet.AcceptChanges();

			using (Report report = new Report())
			{
				// The relative path resolves against the process's current working directory, so
				// the Reports folder must be found from there.
				report.Load(@".\Reports\SaleOrdersReturnedList.frx");
				report.RegisterData(_SaleOrdersReturnedListDataSet);


				// Every data source in the dictionary is enabled, including any just registered,
				// so none stays off when the report runs.
				foreach (FastReport.Data.DataSourceBase _DataSource in report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}

				// Shared header settings come from the partial class's helper. The method-specific
				// parameters are set after it.
				SetReportHeaderOptions(report);

				// GetTextByName takes a resource key and the English text to fall back on. The
				// same heading is also passed as the title to PrintOrPreviewReport.
				string _Heading = CLocale.GetTextByName("SALE_ORDERS_RETURNED_LIST", "Sale Orders Returned List");
				report.SetParameterValue("lblHeading", _Heading);

				report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
				// .Date drops the time of day, so only the calendar day is formatted with the
				// locale's date pattern. The same applies to the to-date below.
				report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));

				report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
				report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));


				report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
				report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
				report.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
				report.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
				report.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));
				report.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));


				PrintOrPreviewReport(report, _Heading, _Owner);
			}
		}


		/// <summary>
		/// Shows the sale and return rows together with a payment-mode summary. A single pass over
		/// the rows builds per-mode running sums of GrandTotal, PaidSettled and UnpaidUnsettled,
		/// plus overall sums. Seven fixed mode ids are then written to named template slots. A null
		/// table becomes an empty one, so every slot falls back to its localized default name with
		/// zero totals.
		/// </summary>
		public static void SaleAndSaleOrdersReturnedListReport(
		  DateTime fromDate
		, DateTime toDate
		, DataTable dtSaleOrderList
		, IWin32Window _Owner = null
		)
		{
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			if (dtSaleOrderList == null)
			{
				dtSaleOrderList = new DataTable("SaleOrdersList");
			}

			// Maps each payment mode id to the name read from the first row that carried that id.
			Dictionary<int, string> paymentModes = new Dictionary<int, string>();
			// For each mode id, holds the three running sums. The inner dictionary ignores the
			// case of its keys.
			Dictionary<int, Dictionary<string, decimal>> summaryInfo = new Dictionary<int, Dictionary<string, decimal>>();

			decimal totalDue = 0.0M;
			decimal totalPaid = 0.0M;
			decimal totalUnpaid = 0.0M;

			int paymentModeIdFK = 0;
			string paymentModeName = "";

			#region Aggregation

			decimal _GrandTotal = decimal.Zero;
			decimal _PaidSettled = decimal.Zero;
			decimal _UnpaidUnsettled = decimal.Zero;

			for (int i = 0; i < dtSaleOrderList.Rows.Count; i++)
			{
				// 0 is passed as the fallback, so a row whose mode id cannot be read is counted
				// under mode 0, the "None" slot.
				paymentModeIdFK = CTypeHelper.ToInt32(dtSaleOrderList.Rows[i]["PaymentModeIdFK"], 0).Value;
				paymentModeName = CTypeHelper.ToStr(dtSaleOrderList.Rows[i]["PaymentModeName"], "None");

				_GrandTotal = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["GrandTotal"], Decimal.Zero).Value;
				_PaidSettled = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["PaidSettled"], Decimal.Zero).Value;
				_UnpaidUnsettled = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["UnpaidUnsettled"], Decimal.Zero).Value;

				// The first row of a mode seeds its three sums at zero and records its name. Later
				// rows with the same id but a different name do not change the recorded name.
				if (!summaryInfo.ContainsKey(paymentModeIdFK))
				{
					summaryInfo[paymentModeIdFK] = new Dictionary<string, decimal>(StringComparer.InvariantCultureIgnoreCase);
					summaryInfo[paymentModeIdFK]["GrandTotal"] = decimal.Zero; //Total Due
					summaryInfo[paymentModeIdFK]["PaidSettled"] = decimal.Zero; //Total Paid
					summaryInfo[paymentModeIdFK]["UnpaidUnsettled"] = decimal.Zero; //Total Unpaid
					paymentModes[paymentModeIdFK] = paymentModeName;
				}

				// Worked example: two mode-1 rows with GrandTotal 100 and 50 and PaidSettled 100
				// and 20 leave 150 and 120. UnpaidUnsettled is summed from its own column and is
				// not derived from the other two.
				summaryInfo[paymentModeIdFK]["GrandTotal"] = summaryInfo[paymentModeIdFK]["GrandTotal"] + _GrandTotal; //Total Due
				summaryInfo[paymentModeIdFK]["PaidSettled"] = summaryInfo[paymentModeIdFK]["PaidSettled"] + _PaidSettled; //Total Paid
				summaryInfo[paymentModeIdFK]["UnpaidUnsettled"] = summaryInfo[paymentModeIdFK]["UnpaidUnsettled"] + _UnpaidUnsettled; //Total Unpaid

				// The overall sums include every row, whatever its mode. A row with a mode id
				// outside the seven slots (for example 4) is counted here but appears in no slot.
				totalDue = totalDue + _GrandTotal;
				totalPaid = totalPaid + _PaidSettled;
				totalUnpaid = totalUnpaid + _UnpaidUnsettled;

			}

			#endregion

			// The table is renamed only after aggregation has read its columns. "SaleOrdersList"
			// is the name this template binds to.
			dtSaleOrderList.TableName = "SaleOrdersList";

			DataSet _SaleOrdersReturnedListDataSet = new DataSet();
			_SaleOrdersReturnedListDataSet.Tables.Add(dtSaleOrderList);

			_SaleOrdersReturnedListDataSet.AcceptChanges();

			using (Report report = new Report())
			{
				report.Load(@".\Reports\SalesAndSaleReturnsList.frx");
				report.RegisterData(_SaleOrdersReturnedListDataSet);


				foreach (FastReport.Data.DataSourceBase _DataSource in report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}

				SetReportHeaderOptions(report);

				string _Heading = CLocale.GetTextByName("SALES_AND_SALE_RETURNS_LIST", "Sales And Sale Returns List");
				report.SetParameterValue("lblHeading", _Heading);

				report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
				report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));

				report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
				report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));


				report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
				report.SetParameterValue("hdrType", CLocale.GetTextByName("hdrType", " Type"));
				report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
				report.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
				report.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
				report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("PAYMENT", "Payment"));
				report.SetParameterValue("hdrDue", CLocale.GetTextByName("hdrDue", "Due"));
				report.SetParameterValue("hdrPaid", CLocale.GetTextByName("PAID", "Paid"));
				report.SetParameterValue("hdrUnpaid", CLocale.GetTextByName("UNPAID", "Unpaid"));
				report.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));
				report.SetParameterValue("hdrOffice", CLocale.GetTextByName("hdrOffice", "Office"));


				// In right-to-left locales the separator goes before the word, so the colon reads
				// correctly. Each direction has its own fallback text.
				report.SetParameterValue("lblTotal", (CLocale.RightToLeft ? " : " + CLocale.GetTextByName("TOTAL", "کل رقم")
																			: CLocale.GetTextByName("TOTAL", "Total") + " : "
																	   ));

				report.SetParameterValue("hdrTotalDue", CLocale.GetTextByName("hdrTotalDue", "Total Due"));
				report.SetParameterValue("hdrTotalPaid", CLocale.GetTextByName("hdrTotalPaid", "Total Paid"));
				report.SetParameterValue("hdrTotalUnpaid", CLocale.GetTextByName("hdrTotalUnpaid", "Total Unpaid"));

				report.SetParameterValue("hdrTotal", CLocale.GetTextByName("TOTAL", "Total"));


				// Each block checks one fixed id (1, 2, 3, 9, 7, 8, 0 in turn) and fills that
				// slot's name and three totals. An id not seen in the rows gets a localized
				// default name and integer zeros instead of decimal sums. Adding a new mode means
				// adding both the block here and the matching slot parameters to the template.
				int _PaymentModeIdFK;

				_PaymentModeIdFK = 1;
				if (paymentModes.ContainsKey(_PaymentModeIdFK))
				{
					report.SetParameterValue("valPaymentModeCash", paymentModes[_PaymentModeIdFK]);
					report.SetParameterValue("valPaymentModeCashTotalDue", summaryInfo[_PaymentModeIdFK]["GrandTotal"]);
					report.SetParameterValue("valPaymentModeCashTotalPaid", summaryInfo[_PaymentModeIdFK]["PaidSettled"]);
					report.SetParameterValue("valPaymentModeCashTotalUnpaid", summaryInfo[_PaymentModeIdFK]["UnpaidUnsettled"]);
				}
				else
				{
					report.SetParameterValue("valPaymentModeCash", CLocale.GetTextByName("CASH", "Cash"));
					report.SetParameterValue("valPaymentModeCashTotalDue", 0);
					report.SetParameterValue("valPaymentModeCashTotalPaid", 0);
					report.SetParameterValue("valPaymentModeCashTotalUnpaid", 0);
				}

				_PaymentModeIdFK = 2;
				if (paymentModes.ContainsKey(_PaymentModeIdFK))
				{
					report.SetParameterValue("valPaymentModeDebitCard", paymentModes[_PaymentModeIdFK]);
					report.SetParameterValue("valPaymentModeDebitCardTotalDue", summaryInfo[_PaymentModeIdFK]["GrandTotal"]);
					report.SetParameterValue("valPaymentModeDebitCardTotalPaid", summaryInfo[_PaymentModeIdFK]["PaidSettled"]);
					report.SetParameterValue("valPaymentModeDebitCardTotalUnpaid", summaryInfo[_PaymentModeIdFK]["UnpaidUnsettled"]);
				}
				else
				{
					report.SetParameterValue("valPaymentModeDebitCard", CLocale.GetTextByName("DEBITCARD", "Debit Card"));
					report.SetParameterValue("valPaymentModeDebitCardTotalDue", 0);
					report.SetParameterValue("valPaymentModeDebitCardTotalPaid", 0);
					report.SetParameterValue("valPaymentModeDebitCardTotalUnpaid", 0);
				}

				_PaymentModeIdFK = 3;
				if (paymentModes.ContainsKey(_PaymentModeIdFK))
				{
					report.SetParameterValue("valPaymentModeCreditCard", paymentModes[_PaymentModeIdFK]);
					report.SetParameterValue("valPaymentModeCreditCardTotalDue", summaryInfo[_PaymentModeIdFK]["GrandTotal"]);
					report.SetParameterValue("valPaymentModeCreditCardTotalPaid", summaryInfo[_PaymentModeIdFK]["PaidSettled"]);
					report.SetParameterValue("valPaymentModeCreditCardTotalUnpaid", summaryInfo[_PaymentModeIdFK]["UnpaidUnsettled"]);
				}
				else
				{
					report.SetParameterValue("valPaymentModeCreditCard", CLocale.GetTextByName("CREDITCARD", "Credit Card"));
					report.SetParameterValue("valPaymentModeCreditCardTotalDue", 0);
					report.SetParameterValue("valPaymentModeCreditCardTotalPaid", 0);
					report.SetParameterValue("valPaymentModeCreditCardTotalUnpaid", 0);
				}


				// Id 9 fills the MobileMoney slot, even though it is checked after 3.
				_PaymentModeIdFK = 9;
				if (paymentModes.ContainsKey(_PaymentModeIdFK))
				{
					report.SetParameterValue("valPaymentModeMobileMoney", paymentModes[_PaymentModeIdFK]);
					report.SetParameterValue("valPaymentModeMobileMoneyTotalDue", summaryInfo[_PaymentModeIdFK]["GrandTotal"]);
					report.SetParameterValue("valPaymentModeMobileMoneyTotalPaid", summaryInfo[_PaymentModeIdFK]["PaidSettled"]);
					report.SetParameterValue("valPaymentModeMobileMoneyTotalUnpaid", summaryInfo[_PaymentModeIdFK]["UnpaidUnsettled"]);
				}
				else
				{            
					report.SetParameterValue("valPaymentModeMobileMoney", CLocale.GetTextByName("MOBILEMONEY", "Mobile Money"));
					report.SetParameterValue("valPaymentModeMobileMoneyTotalDue", 0);
					report.SetParameterValue("valPaymentModeMobileMoneyTotalPaid", 0);
					report.SetParameterValue("valPaymentModeMobileMoneyTotalUnpaid", 0);
				}


				_PaymentModeIdFK = 7;
				if (paymentModes.ContainsKey(_PaymentModeIdFK))
				{
					report.SetParameterValue("valPaymentModePartial", paymentModes[_PaymentModeIdFK]);
					report.SetParameterValue("valPaymentModePartialTotalDue", summaryInfo[_PaymentModeIdFK]["GrandTotal"]);
					report.SetParameterValue("valPaymentModePartialTotalPaid", summaryInfo[_PaymentModeIdFK]["PaidSettled"]);
					report.SetParameterValue("valPaymentModePartialTotalUnpaid", summaryInfo[_PaymentModeIdFK]["UnpaidUnsettled"]);
				}
				else
				{
					report.SetParameterValue("valPaymentModePartial", CLocale.GetTextByName("PARTIAL", "Partial"));
					report.SetParameterValue("valPaymentModePartialTotalDue", 0);
					report.SetParameterValue("valPaymentModePartialTotalPaid", 0);
					report.SetParameterValue("valPaymentModePartialTotalUnpaid", 0);
				}


				_PaymentModeIdFK = 8;
				if (paymentModes.ContainsKey(_PaymentModeIdFK))
				{
					report.SetParameterValue("valPaymentModeMultiple", paymentModes[_PaymentModeIdFK]);
					report.SetParameterValue("valPaymentModeMultipleTotalDue", summaryInfo[_PaymentModeIdFK]["GrandTotal"]);
					report.SetParameterValue("valPaymentModeMultipleTotalPaid", summaryInfo[_PaymentModeIdFK]["PaidSettled"]);
					report.SetParameterValue("valPaymentModeMultipleTotalUnpaid", summaryInfo[_PaymentModeIdFK]["UnpaidUnsettled"]);
				}
				else
				{
					report.SetParameterValue("valPaymentModeMultiple", CLocale.GetTextByName("MULTIPLE", "Multiple"));
					report.SetParameterValue("valPaymentModeMultipleTotalDue", 0);
					report.SetParameterValue("valPaymentModeMultipleTotalPaid", 0);
					report.SetParameterValue("valPaymentModeMultipleTotalUnpaid", 0);
				}


				// Id 0 also collects the rows whose mode id fell back to 0 during aggregation.
				_PaymentModeIdFK = 0;
				if (paymentModes.ContainsKey(_PaymentModeIdFK))
				{
					report.SetParameterValue("valPaymentModeNone", paymentModes[_PaymentModeIdFK]);
					report.SetParameterValue("valPaymentModeNoneTotalDue", summaryInfo[_PaymentModeIdFK]["GrandTotal"]);
					report.SetParameterValue("valPaymentModeNoneTotalPaid", summaryInfo[_PaymentModeIdFK]["PaidSettled"]);
					report.SetParameterValue("valPaymentModeNoneTotalUnpaid", summaryInfo[_PaymentModeIdFK]["UnpaidUnsettled"]);
				}
				else
				{
					report.SetParameterValue("valPaymentModeNone", CLocale.GetTextByName("NONE", "None"));
					report.SetParameterValue("valPaymentModeNoneTotalDue", 0);
					report.SetParameterValue("valPaymentModeNoneTotalPaid", 0);
					report.SetParameterValue("valPaymentModeNoneTotalUnpaid", 0);
				}

				// These three equal the slot totals added up only when no row uses an id outside
				// the seven slots.
				report.SetParameterValue("valSumOfTotalDue", totalDue);
				report.SetParameterValue("valSumOfTotalPaid", totalPaid);
				report.SetParameterValue("valSumOfTotalUnpaid", totalUnpaid);


				PrintOrPreviewReport(report, _Heading, _Owner);
			}
		}


		/// <summary>
		/// Summarizes sales against returns per office by grouping the rows on OfficeName.
		/// GrandTotal is summed separately for OrderType 1 and OrderType -1, and a new table of one
		/// row per office, with the difference, is built and sent to the report. The input table is
		/// only read, never passed to the report.
		/// </summary>
		public static void BrancheSaleAndSaleReturnSummaryReport(
		  DateTime fromDate
		, DateTime toDate
		, DataTable dtSaleOrderList
		, IWin32Window _Owner = null
		)
		{
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			if (dtSaleOrderList == null)
			{
				dtSaleOrderList = new DataTable("BranchSalesAndReturnsSummaryList");
			}

			Dictionary<string, decimal> oSales = new Dictionary<string, decimal>();
			Dictionary<string, decimal> oReturns = new Dictionary<string, decimal>();

			int orderType = 1;

			string officeName = "";

			decimal _GrandTotal = decimal.Zero;


			for (int i = 0; i < dtSaleOrderList.Rows.Count; i++)
			{
				// 1 is passed as the fallback, so a row whose order type cannot be read is counted
				// as a sale.
				orderType = CTypeHelper.ToInt32(dtSaleOrderList.Rows[i]["OrderType"], 1).Value;

				// `as string` yields null for DBNull or any non-string value. A null key makes the
				// dictionary calls below throw ArgumentNullException, so every row needs a string
				// OfficeName.
				officeName = dtSaleOrderList.Rows[i]["OfficeName"] as string;

				_GrandTotal = CTypeHelper.ToDecimal(dtSaleOrderList.Rows[i]["GrandTotal"], Decimal.Zero).Value;


				// Both dictionaries are seeded for every office seen. This lets the output loop
				// index oReturns with any key taken from oSales.
				if (!oSales.ContainsKey(officeName))
				{
					oSales[officeName] = Decimal.Zero;
				}

				if (!oReturns.ContainsKey(officeName))
				{
					oReturns[officeName] = Decimal.Zero;
				}

				// Order types other than 1 and -1 add nothing to either sum. An office seen only
				// in such rows still gets a row with zero sales and zero returns.
				if (orderType == 1)
				{
					oSales[officeName] = oSales[officeName] + _GrandTotal;
				}
				else if (orderType == -1)
				{
					oReturns[officeName] = oReturns[officeName] + _GrandTotal;
				}
			}


			DataTable dt = new DataTable("BranchSalesAndReturnsSummaryList");
			// With no type given, the OfficeName column defaults to string.
			dt.Columns.Add("OfficeName");
			dt.Columns.Add("Sales", typeof(decimal));
			dt.Columns.Add("SaleReturns", typeof(decimal));
			dt.Columns.Add("Difference", typeof(decimal));
			dt.AcceptChanges();

			DataRow dr = null;

			// There is one output row per distinct office name. oSales and oReturns hold the same
			// keys.
			foreach (string _OfficeName in oSales.Keys)
			{
				dr = dt.NewRow();

				dr["OfficeName"] = _OfficeName;
				dr["Sales"] = oSales[_OfficeName];
				dr["SaleReturns"] = oReturns[_OfficeName];
				// Worked example: sales of 1000 and returns of 150 give a Difference of 850.
				// Returns are subtracted exactly as their GrandTotal values were summed.
				dr["Difference"] = oSales[_OfficeName] - oReturns[_OfficeName];

				dt.Rows.Add(dr);
			}


			dt.AcceptChanges();

			dt.TableName = "BranchSalesAndReturnsSummaryList";

			DataSet _SaleOrdersReturnedListDataSet = new DataSet();
			_SaleOrdersReturnedListDataSet.Tables.Add(dt);

			_SaleOrdersReturnedListDataSet.AcceptChanges();

			using (Report report = new Report())
			{
				report.Load(@".\Reports\BranchesSaleAndSaleReturnSummaryReport.frx");
				report.RegisterData(_SaleOrdersReturnedListDataSet);


				foreach (FastReport.Data.DataSourceBase _DataSource in report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}

				SetReportHeaderOptions(report);

				string _Heading = CLocale.GetTextByName("BRANCHES_SALES_AND_SALE_RETURNS_SUMMARY", "Branches Sales And Returns Summary");
				report.SetParameterValue("lblHeading", _Heading);

				report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
				report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));

				report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
				report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));


				report.SetParameterValue("hdrBranchName", CLocale.GetTextByName("BRANCH_NAME", "Branch Name"));
				report.SetParameterValue("hdrSales", CLocale.GetTextByName("SALES", "Sales"));
				report.SetParameterValue("hdrSaleReturns", CLocale.GetTextByName("SALE_RETURN", "Sale Return"));
				report.SetParameterValue("hdrDifference", CLocale.GetTextByName("DIFFERENCE", "Difference"));


				PrintOrPreviewReport(report, _Heading, _Owner);
			}
		}

  


		/// <summary>
		/// Shows item-level sales rows exactly as supplied. No totals are computed here, and a null
		/// table becomes an empty "ItemsSalesList", so the template still finds its data source.
		/// </summary>
		public static void ItemsSalesReport(
			DateTime fromDate
		, DateTime toDate
		, DataTable dtSaleOrderList
		, IWin32Window _Owner = null
		)
		{
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			if (dtSaleOrderList == null)
			{
				dtSaleOrderList = new DataTable("ItemsSalesList");
			}

			// "ItemsSalesList" is the data source name ItemsSaleReport.frx binds to, so the
			// caller's table is renamed to match.
			dtSaleOrderList.TableName = "ItemsSalesList";

			DataSet _SaleOrdersReturnedListDataSet = new DataSet();
			_SaleOrdersReturnedListDataSet.Tables.Add(dtSaleOrderList);

			_SaleOrdersReturnedListDataSet.AcceptChanges();

			using (Report report = new Report())
			{
				// The template is loaded from the working directory's Reports folder, like the
				// other methods.
				report.Load(@".\Reports\ItemsSaleReport.frx");
				report.RegisterData(_SaleOrdersReturnedListDataSet);

				foreach (FastReport.Data.DataSourceBase _DataSource in report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}

				SetReportHeaderOptions(report);

				string _Heading = CLocale.GetTextByName("ITEMS_SALES", "Items Sales");
				report.SetParameterValue("lblHeading", _Heading);

				report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
				report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));

				report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
				report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));


				report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
				report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
				report.SetParameterValue("hdrQuantity", CLocale.GetTextByName("hdrQuantity", "Quantity"));
				// The parameter is named hdrTotalDiscount, but its text comes from the hdrDiscount
				// resource key.
				report.SetParameterValue("hdrTotalDiscount", CLocale.GetTextByName("hdrDiscount", "Discount"));
				report.SetParameterValue("hdrTaxableTotal", CLocale.GetTextByName("hdrTaxableTotal", "Taxable Total"));
				report.SetParameterValue("hdrTotalTax", CLocale.GetTextByName("hdrTax", "Tax"));
				report.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));


				PrintOrPreviewReport(report, _Heading, _Owner);
			}
		}


		/// <summary>
		/// Lists item sales and returns in one table. Each return row takes its sale's invoice
		/// number and creation date, and the rows are then sorted by CreatedDate, so a return sits
		/// next to the sale it reverses. A sale row has OrderType 1 and a return row OrderType -1.
		/// The two are linked when they share a SaleOrderIdPK.
		/// </summary>
		public static void ItemsSalesAndReturnsReport(
			DateTime fromDate
		, DateTime toDate
		, DataTable dtSaleOrderList
		, IWin32Window _Owner = null
		)
		{
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			if (dtSaleOrderList == null)
			{
				dtSaleOrderList = new DataTable("ItemsSalesList");
			}

			// The relinking and sorting run only when there are rows. An empty or substituted
			// table goes straight to the report unchanged.
			if (dtSaleOrderList.Rows.Count > 0)
			{
				// Mapping
				Dictionary<string, string> _SaleReturnToInvoiceMapping = new Dictionary<string,string>(StringComparer.OrdinalIgnoreCase);

				// Sale order id mapped to the sale's CreatedDate, filled in step with the mapping
				// above.
				Dictionary<string, DateTime> _InvoiceDetails = new Dictionary<string, DateTime>();

				string _InvoiceOrderId = "";
				string _InvoiceNumber = "";
				DateTime _InvoiceDate = DateTime.Now;

				
				foreach (DataRow row in dtSaleOrderList.Rows)
				{
					// -1 is passed as the fallback, so a row whose order type cannot be read is
					// treated as a return in the second pass.
					int? _OrderType = CTypeHelper.ToInt32(row["OrderType"], -1);

					if (_OrderType == 1)
					{
						_InvoiceOrderId = row["SaleOrderIdPK"] as string;
						_InvoiceNumber = row["InvoiceNumber"] as string;
						// The direct cast requires every sale row to hold a non-null DateTime in
						// CreatedDate. Otherwise it throws InvalidCastException.
						_InvoiceDate = (DateTime)row["CreatedDate"];

						// Sale rows with a blank id or invoice number are skipped. If several sale
						// rows share an id, the last one read wins.
						if (!string.IsNullOrWhiteSpace(_InvoiceOrderId) && !string.IsNullOrWhiteSpace(_InvoiceNumber))
						{
							_SaleReturnToInvoiceMapping[_InvoiceOrderId] = _InvoiceNumber;

							_InvoiceDetails[_InvoiceOrderId] = _InvoiceDate;
						}
					}
				}

				// This second pass runs only after every sale row is mapped, so the order of sale
				// and return rows in the input does not matter.
				foreach (DataRow row in dtSaleOrderList.Rows)
				{
					int? _OrderType = CTypeHelper.ToInt32(row["OrderType"], -1);

					if (_OrderType == -1)
					{
						// A return row looks up its own SaleOrderIdPK, so it matches only when
						// that value equals a sale row's id.
						_InvoiceOrderId = row["SaleOrderIdPK"] as string;                        

						if (!string.IsNullOrWhiteSpace(_InvoiceOrderId) && _SaleReturnToInvoiceMapping.ContainsKey(_InvoiceOrderId))
						{
							// Matched return rows are overwritten with the sale's invoice number
							// and date. Unmatched return rows keep their own values.
							row["InvoiceNumber"] = _SaleReturnToInvoiceMapping[_InvoiceOrderId];
							row["CreatedDate"] = _InvoiceDetails[_InvoiceOrderId]; 
						}
					}
				}


				// The relinking edits are committed on the caller's table.
				dtSaleOrderList.AcceptChanges();

				// DataView sorts by CreatedDate in ascending order, and ToTable copies the rows
				// into a new table in that order. Example: a sale created at time T1 and its
				// return at T3 now both carry T1, so they sort together. From here the report uses
				// this copy, not the caller's table.
				dtSaleOrderList = new DataView(dtSaleOrderList) { Sort = "CreatedDate" }.ToTable();

			}


			// The sorted copy belongs to no DataSet, so the Tables.Add call below cannot fail on
			// ownership in that case. The name must match what ItemsSaleAndReturnReport.frx binds
			// to.
			dtSaleOrderList.TableName = "ItemsSalesList";

			DataSet _SaleOrdersReturnedListDataSet = new DataSet();
			_SaleOrdersReturnedListDataSet.Tables.Add(dtSaleOrderList);

			_SaleOrdersReturnedListDataSet.AcceptChanges();

			using (Report report = new Report())
			{
				report.Load(@".\Reports\ItemsSaleAndReturnReport.frx");
				report.RegisterData(_SaleOrdersReturnedListDataSet);

				foreach (FastReport.Data.DataSourceBase _DataSource in report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}

				SetReportHeaderOptions(report);

				string _Heading = CLocale.GetTextByName("ITEMS_SALES_AND_RETURNS", "Items Sales And Sale Returns");
				report.SetParameterValue("lblHeading", _Heading);

				report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
				report.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Date, CLocale.DateFormat));

				report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
				report.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Date, CLocale.DateFormat));

				// Unlike ItemsSalesReport, no discount header is set for this template.
				report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
				report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
				report.SetParameterValue("hdrQuantity", CLocale.GetTextByName("hdrQuantity", "Quantity"));                
				report.SetParameterValue("hdrTaxableTotal", CLocale.GetTextByName("hdrTaxableTotal", "Taxable Total"));
				report.SetParameterValue("hdrTotalTax", CLocale.GetTextByName("hdrTax", "Tax"));
				report.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));            


				PrintOrPreviewReport(report, _Heading, _Owner);
			}
		}

	}
}

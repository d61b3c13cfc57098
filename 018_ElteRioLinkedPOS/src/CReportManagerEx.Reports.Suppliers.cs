/*
 * Builds supplier and customer reports with FastReport and sends each to the shared
 * print-or-preview step. Each method returns at once when the configured print-or-preview mode is
 * "None". Otherwise the table-based reports total the passed table, rename it to the data source
 * name the template expects, wrap it in a new DataSet and load a .frx template from the Reports
 * folder. Every method then follows the same order: Load, then RegisterData and enabling the data
 * sources where there is data, then SetReportHeaderOptions, then its own parameters, and finally
 * PrintOrPreviewReport with the localized heading and optional owner window. SupplierProfile
 * registers no data and takes every value from one account object.
 */
using System;
using System.Data;

using ElteRio.LinkedPOS.IntegrationKit;
using System.Collections.Generic;
using ElteRio.Common;
using FastReport;
using FastReport.Export.Image;
using System.Windows.Forms;
using ElteRio.LinkedPOS.DbContext;
using ElteRio.Devices;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.Common;

using ElteRio.LinkedPOS.Exceptions;
using FastReport.Data;

namespace ElteRio.LinkedPOS
{
	public partial class CReportManagerEx
	{
		/// <summary>
		/// Prints or previews the customer credit list from a caller-built table that must carry
		/// numeric Debit, Credit and Balance columns for the sums. The table is renamed and added
		/// to a new DataSet, so it leaves this method owned by that DataSet. A table that already
		/// belongs to another DataSet makes Tables.Add throw.
		/// </summary>
		public static void CustomersCredits(DataTable dtCustomerCreditReportData, IWin32Window _Owner = null)
		{
			// The compare ignores case, so "none" or "NONE" also skip the report before any data
			// is read or renamed.
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			decimal _TotalDebitAmount = 0;
			decimal _TotalCreditAmount = 0;
			decimal _TotalBalanceAmount = 0;

			// The null-conditional checks keep Compute from running on a table with no columns or
			// rows. In that case all three totals stay zero.
			if (dtCustomerCreditReportData?.Columns.Count > 0
				&& dtCustomerCreditReportData?.Rows.Count > 0)
			{
				// Compute returns an object, which is DBNull when every value is null. The result
				// goes through CTypeHelper.ToDecimal with a zero default, and .Value unwraps it.
				// Example: Debit values 100 and 50.5 give a total of 150.5.
				_TotalDebitAmount = CTypeHelper.ToDecimal(dtCustomerCreditReportData.Compute("SUM(Debit)", string.Empty), default(decimal)).Value;
				_TotalCreditAmount = CTypeHelper.ToDecimal(dtCustomerCreditReportData.Compute("SUM(Credit)", string.Empty), default(decimal)).Value;
				_TotalBalanceAmount = CTypeHelper.ToDecimal(dtCustomerCreditReportData.Compute("SUM(Balance)", string.Empty), default(decimal)).Value;
			}

			// RegisterData exposes each DataSet table under its TableName, so this name is how the
			// template finds the rows.
			dtCustomerCreditReportData.TableName = "CustomerCreditsList";
			var _DataSet = new DataSet();
			_DataSet.Tables.Add(dtCustomerCreditReportData);
			// Commits pending row edits so every row is in the Unchanged state before the report
			// reads the set.
			_DataSet.AcceptChanges();

			// The using block disposes the report once PrintOrPreviewReport returns, so all
			// loading and parameter setting must happen inside it.
			using (var _Report = new FastReport.Report())
			{
				// The relative path resolves against the process's current directory, not
				// necessarily the executable's folder.
				_Report.Load(@".\Reports\CustomersCreditReport.frx");
				_Report.RegisterData(_DataSet);
				// FastReport registers data sources disabled unless the template already uses
				// them. Enabling each one makes every registered table available to the report
				// bands.
				foreach (FastReport.Data.DataSourceBase _DataSource in _Report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}
				// The shared header setup runs before the report-specific parameters below, so
				// those lines set their own values after it.
				SetReportHeaderOptions(_Report);
				// The heading is kept in a local because it is used twice: as a report parameter
				// and as the title passed to PrintOrPreviewReport.
				string _ReportHeading = CLocale.GetTextByName("CUSTOMERS_CREDIT_REPORT", "Customers Credit Report");
				_Report.SetParameterValue("lblHeading", _ReportHeading);
				_Report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
				_Report.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
				_Report.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
				_Report.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));
				_Report.SetParameterValue("hdrBalance", CLocale.GetTextByName("hdrBalance", "Balance"));
				_Report.SetParameterValue("lblTotalDebits", CLocale.GetTextByName("lblTotalDebits", "Total Debits"));
				// Totals go in as raw decimals here, leaving number formatting to the template.
				// SuppliersCredits passes preformatted strings instead.
				_Report.SetParameterValue("valTotalDebits", _TotalDebitAmount);
				_Report.SetParameterValue("lblTotalCredits", CLocale.GetTextByName("lblTotalCredits", "Total Credits"));
				_Report.SetParameterValue("valTotalCredits", _TotalCreditAmount);
				_Report.SetParameterValue("lblBalance", CLocale.GetTextByName("lblBalance", "Balance"));
				_Report.SetParameterValue("valBalance", _TotalBalanceAmount);

				PrintOrPreviewReport(_Report, _ReportHeading, _Owner);
			}
		}

		/// <summary>
		/// Prints one supplier's statement for a date range. The dates and name are used only as
		/// header text. No filtering happens here, so the report shows exactly the rows of the
		/// passed table.
		/// </summary>
		public static void SupplierStatement(DateTime fromDate, DateTime toDate, string supplierName, DataTable dtSupplierStatement, IWin32Window _Owner = null)
		{
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			decimal _TotalDebitAmount = 0.0m;
			decimal _TotalCreditAmount = 0.0m;

			// An empty table leaves both totals at zero. The Balance column is not summed here,
			// because the balance is derived from the two totals further down.
			if (dtSupplierStatement.Rows.Count > 0)
			{
				_TotalDebitAmount = CTypeHelper.ToDecimal(dtSupplierStatement.Compute("SUM(Debit)", string.Empty), default(decimal)).Value;
				_TotalCreditAmount = CTypeHelper.ToDecimal(dtSupplierStatement.Compute("SUM(Credit)", string.Empty), default(decimal)).Value;
			}
			// This is the same data source name that SupplierDetailedStatement gives its master
			// table, so both reports' templates look it up the same way.
			dtSupplierStatement.TableName = "SupplierTransactionsList";

			var _DataSet = new DataSet();
			_DataSet.Tables.Add(dtSupplierStatement);
			_DataSet.AcceptChanges();

			using (var _Report = new FastReport.Report())
			{
				_Report.Load(@".\Reports\SupplierStatement.frx");
				_Report.RegisterData(_DataSet);
				foreach (FastReport.Data.DataSourceBase _DataSource in _Report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}

				SetReportHeaderOptions(_Report);
				string _ReportHeading = CLocale.GetTextByName("SUPPLIER_STATEMENT", "Supplier Statement");
				_Report.SetParameterValue("lblHeading", _ReportHeading);
				_Report.SetParameterValue("lblSupplierName", supplierName);
				_Report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
				// Date drops the time part, but the parameterless ToString still uses the current
				// culture's general format. The text therefore carries a midnight time after the
				// date.
				_Report.SetParameterValue("valFromDate", fromDate.Date.ToString());
				_Report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
				_Report.SetParameterValue("valToDate", toDate.Date.ToString());
				_Report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
				_Report.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
				_Report.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
				_Report.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));
				_Report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("hdrPaymentMode", "Payment Mode"));
				_Report.SetParameterValue("lblTotalDebits", CLocale.GetTextByName("lblTotalDebits", "Total Debits"));
				_Report.SetParameterValue("valTotalDebits", _TotalDebitAmount);
				_Report.SetParameterValue("lblTotalCredits", CLocale.GetTextByName("lblTotalCredits", "Total Credits"));
				_Report.SetParameterValue("valTotalCredits", _TotalCreditAmount);
				_Report.SetParameterValue("lblBalance", CLocale.GetTextByName("lblBalance", "Balance"));
				// The balance is credits minus debits, so it is positive when credits exceed
				// debits. Example: credits 500 and debits 200 give 300, and debits 500 with
				// credits 200 give -300.
				_Report.SetParameterValue("valBalance", (_TotalCreditAmount - _TotalDebitAmount));

				PrintOrPreviewReport(_Report, _ReportHeading, _Owner);
			}
		}

		/// <summary>
		/// Prints the supplier statement together with per-transaction item lines. The master table
		/// holds the ledger rows and the detail table holds the item rows, and both are handed to
		/// the same template. Totals come only from the master table.
		/// </summary>
		public static void SupplierDetailedStatement(DateTime fromDate, DateTime toDate, string supplierName, DataTable dtSupplierMasterStatement, DataTable dtSupplierDetailStatement, IWin32Window _Owner = null)
		{
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			decimal _TotalDebitAmount = 0.0m;
			decimal _TotalCreditAmount = 0.0m;

			// Totals depend on the master table having rows. If the master table is empty, all
			// three totals print as zero.
			if (dtSupplierMasterStatement.Rows.Count > 0)
			{
				// ToTable with distinct set to true keeps one row per distinct combination of
				// LedgerIdPK, Debit and Credit. A ledger entry repeated across several master rows
				// is therefore summed only once. Example: rows (7, 100, 0), (7, 100, 0) and (8, 0,
				// 40) collapse to two rows, giving debits 100 and credits 40.
				var view = new DataView(dtSupplierMasterStatement);
				DataTable uniqueLedgerIDs = view.ToTable(true, "LedgerIdPK", "Debit", "Credit");

				if (uniqueLedgerIDs.Rows.Count > 0)
				{
					_TotalDebitAmount = CTypeHelper.ToDecimal(uniqueLedgerIDs.Compute("SUM(Debit)", string.Empty), default(decimal)).Value;
					_TotalCreditAmount = CTypeHelper.ToDecimal(uniqueLedgerIDs.Compute("SUM(Credit)", string.Empty), default(decimal)).Value;
				}

			}

			// Both tables go into one DataSet under the names the template looks up. No
			// DataRelation between them is created here.
			var _DataSet = new DataSet();
			dtSupplierMasterStatement.TableName = "SupplierTransactionsList";
			_DataSet.Tables.Add(dtSupplierMasterStatement);
			dtSupplierDetailStatement.TableName = "SupplierTransactionDetailesList";
			_DataSet.Tables.Add(dtSupplierDetailStatement);
			// Commits both tables' pending changes in one call, since AcceptChanges on the DataSet
			// covers every table it holds.
			_DataSet.AcceptChanges();

			using (var _Report = new FastReport.Report())
			{
				_Report.Load(@".\Reports\SupplierDetailedStatement.frx");
				_Report.RegisterData(_DataSet);
				foreach (FastReport.Data.DataSourceBase _DataSource in _Report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}

				SetReportHeaderOptions(_Report);
				string _ReportHeading = CLocale.GetTextByName("SUPPLIER_STATEMENT", "Supplier Statement");
				_Report.SetParameterValue("lblHeading", _ReportHeading);
				_Report.SetParameterValue("lblSupplierName", supplierName);
				_Report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
				_Report.SetParameterValue("valFromDate", fromDate.Date.ToString());
				_Report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
				_Report.SetParameterValue("valToDate", toDate.Date.ToString());
				_Report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
				_Report.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
				_Report.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
				_Report.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));
				_Report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("hdrPaymentMode", "Payment Mode"));
				_Report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
				_Report.SetParameterValue("hdrQuantity", CLocale.GetTextByName("hdrQuantity", "Quantity"));
				// In right-to-left layout the colon goes before the text, with a right-to-left
				// fallback string. Otherwise the colon goes after the text, with the English
				// fallback, so the colon always sits next to the value.
				_Report.SetParameterValue("hdrSubTotal", CLocale.RightToLeft ? $" : { CLocale.GetTextByName("SUB_TOTAL", "ذیلی کل") }" : $"{ CLocale.GetTextByName("SUB_TOTAL", "Sub Total") } : ");
				_Report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
				_Report.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));
				_Report.SetParameterValue("lblTotalDebits", CLocale.GetTextByName("lblTotalDebits", "Total Debits"));
				_Report.SetParameterValue("valTotalDebits", _TotalDebitAmount);
				_Report.SetParameterValue("lblTotalCredits", CLocale.GetTextByName("lblTotalCredits", "Total Credits"));
				_Report.SetParameterValue("valTotalCredits", _TotalCreditAmount);
				_Report.SetParameterValue("lblBalance", CLocale.GetTextByName("lblBalance", "Balance"));
				// Uses the same credits-minus-debits rule as SupplierStatement, applied to the
				// de-duplicated master totals.
				_Report.SetParameterValue("valBalance", (_TotalCreditAmount - _TotalDebitAmount));

				PrintOrPreviewReport(_Report, _ReportHeading, _Owner);
			}
		}

		/// <summary>
		/// Follows the same flow as CustomersCredits, with a supplier template and data source
		/// name. The three totals reach the template as text already formatted by
		/// CFormatHelper.FormatNumber to the locale's digits after the decimal.
		/// </summary>
		public static void SuppliersCredits(DataTable dtSuppliersCreditReportData, IWin32Window _Owner = null)
		{
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			decimal _TotalDebitAmount = 0;
			decimal _TotalCreditAmount = 0;
			decimal _TotalBalanceAmount = 0;

			// A table with no columns or no rows keeps every total at zero. The formatted zero is
			// still passed to the template.
			if (dtSuppliersCreditReportData?.Columns.Count > 0
				&& dtSuppliersCreditReportData?.Rows.Count > 0)
			{
				_TotalDebitAmount = CTypeHelper.ToDecimal(dtSuppliersCreditReportData.Compute("SUM(Debit)", string.Empty), default(decimal)).Value;
				_TotalCreditAmount = CTypeHelper.ToDecimal(dtSuppliersCreditReportData.Compute("SUM(Credit)", string.Empty), default(decimal)).Value;
				_TotalBalanceAmount = CTypeHelper.ToDecimal(dtSuppliersCreditReportData.Compute("SUM(Balance)", string.Empty), default(decimal)).Value;
			}

			// RegisterData uses this name to expose the table to the supplier credit template.
			dtSuppliersCreditReportData.TableName = "SupplierCreditsList";
			var _DataSet = new DataSet();
			_DataSet.Tables.Add(dtSuppliersCreditReportData);
			_DataSet.AcceptChanges();

			using (var _Report = new FastReport.Report())
			{
				_Report.Load(@".\Reports\SuppliersCreditReport.frx");
				_Report.RegisterData(_DataSet);
				foreach (FastReport.Data.DataSourceBase _DataSource in _Report.Dictionary.DataSources)
				{
					_DataSource.Enabled = true;
				}

				SetReportHeaderOptions(_Report);
				string _ReportHeading = CLocale.GetTextByName("SUPPLIERS_CREDIT_REPORT", "Suppliers Credit Report");
				_Report.SetParameterValue("lblHeading", _ReportHeading);
				_Report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
				_Report.SetParameterValue("hdrSupplier", CLocale.GetTextByName("hdrSupplier", "Supplier"));
				_Report.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
				_Report.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));
				_Report.SetParameterValue("hdrBalance", CLocale.GetTextByName("hdrBalance", "Balance"));
				_Report.SetParameterValue("lblTotalDebits", CLocale.GetTextByName("lblTotalDebits", "Total Debits"));
				// Formatting happens before the value is set, so the template receives ready-made
				// text rather than a decimal it could format itself.
				_Report.SetParameterValue("valTotalDebits", CFormatHelper.FormatNumber(_TotalDebitAmount, CLocale.DigitsAfterDecimalInAmount));
				_Report.SetParameterValue("lblTotalCredits", CLocale.GetTextByName("lblTotalCredits", "Total Credits"));
				_Report.SetParameterValue("valTotalCredits", CFormatHelper.FormatNumber(_TotalCreditAmount, CLocale.DigitsAfterDecimalInAmount));
				_Report.SetParameterValue("lblBalance", CLocale.GetTextByName("lblBalance", "Balance"));
				_Report.SetParameterValue("valBalance", CFormatHelper.FormatNumber(_TotalBalanceAmount, CLocale.DigitsAfterDecimalInAmount));

				PrintOrPreviewReport(_Report, _ReportHeading, _Owner);
			}
		}

		/// <summary>
		/// Prints a supplier's details from a single account object. No DataSet is built or
		/// registered, so every label and value reaches the template as a report parameter.
		/// </summary>
		public static void SupplierProfile(VMAccounts _Supplier, IWin32Window _Owner = null)
		{
			if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
			{
				return;
			}

			using (var _Report = new FastReport.Report())
			{
				// There is no RegisterData call or data-source enabling here, because all content
				// is parameter driven.
				_Report.Load(@".\Reports\SupplierProfile.frx");

				SetReportHeaderOptions(_Report);
				string _ReportHeading = CLocale.GetTextByName("SUPPLIERS_FORM", "Suppliers Form");
				_Report.SetParameterValue("lblHeading", _ReportHeading);
				// The label comes from the locale and the value comes from the account, a pattern
				// each pair below repeats.
				_Report.SetParameterValue("lblSupplierName", CLocale.GetTextByName("NAME", "Name"));
				_Report.SetParameterValue("valSupplierName", _Supplier.AccountName);
				_Report.SetParameterValue("lblSupplierAddress", CLocale.GetTextByName("ADDRESS", "Address"));
				_Report.SetParameterValue("valSupplierAddress", _Supplier.PostalAddress);
				_Report.SetParameterValue("lblCity", CLocale.GetTextByName("CITY", "City"));
				_Report.SetParameterValue("valCity", _Supplier.City);
				_Report.SetParameterValue("lblDistrict", CLocale.GetTextByName("DISTRICT", "District"));
				_Report.SetParameterValue("valDistrict", _Supplier.District);
				_Report.SetParameterValue("lblCountry", CLocale.GetTextByName("COUNTRY", "Country"));
				_Report.SetParameterValue("valCountry", _Supplier.CountryName);
				_Report.SetParameterValue("lblZipCode", CLocale.GetTextByName("ZIP_POSTAL_CODE", "Zip Code"));
				_Report.SetParameterValue("valZipCode", _Supplier.ZipCode);

				_Report.SetParameterValue("lblPhone", CLocale.GetTextByName("PHONE", "Phone"));
				_Report.SetParameterValue("valPhone", _Supplier.Phone);
				_Report.SetParameterValue("lblOfficeNumber", CLocale.GetTextByName("OFFICE_NUMBER", "Office Number"));
				_Report.SetParameterValue("valOfficeNumber", _Supplier.OfficeNumber);
				_Report.SetParameterValue("lblFax", CLocale.GetTextByName("FAX", "Fax"));
				_Report.SetParameterValue("valFax", _Supplier.Fax);
				_Report.SetParameterValue("lblEmail", CLocale.GetTextByName("EMAIL", "Email"));
				_Report.SetParameterValue("valEmail", _Supplier.Email);
				_Report.SetParameterValue("lblContactPersonName", CLocale.GetTextByName("CONTACT_PERSON_NAME", "Contact Person Name"));
				_Report.SetParameterValue("valContactPersonName", _Supplier.ContactPersonName);
				_Report.SetParameterValue("lblContactPersonMobile", CLocale.GetTextByName("CONTACT_PERSON_MOBILE", "Contact Person Mobile"));
				_Report.SetParameterValue("valContactPersonMobile", _Supplier.ContactPersonMobile);

				_Report.SetParameterValue("lblTINNumber", CLocale.GetTextByName("NTN", "NTN"));
				_Report.SetParameterValue("valTINNumber", _Supplier.TINNumber);
				_Report.SetParameterValue("lblSaleTaxNumber", CLocale.GetTextByName("STRN", "STRN"));
				_Report.SetParameterValue("valSaleTaxNumber", _Supplier.SaleTaxNumber);
				_Report.SetParameterValue("lblWithHoldingTax", CLocale.GetTextByName("WITHHOLDING_TAX", "Withholding Tax"));
				_Report.SetParameterValue("valWithHoldingTax", _Supplier.WithHoldingTax);
				_Report.SetParameterValue("lblWithHoldingTax", CLocale.GetTextByName("WITHHOLDING_TAX", "Withholding Tax"));
				_Report.SetParameterValue("valWithHoldingTax", _Supplier.WithHoldingTax);
				_Report.SetParameterValue("lblTaxStatus", CLocale.GetTextByName("TAX_STATUS", "Tax Status"));
				_Report.SetParameterValue("valTaxStatus", _Supplier.TaxStatus);

				_Report.SetParameterValue("lblAccountTitle", CLocale.GetTextByName("ACCOUNT_TITLE", "Account Title"));
				_Report.SetParameterValue("valAccountTitle", _Supplier.BankAccountTitle);
				_Report.SetParameterValue("lblAccountNumber", CLocale.GetTextByName("ACCOUNT_NUMBER", "Account Number"));
				_Report.SetParameterValue("valAccountNumber", _Supplier.BankAccountNumber);
				_Report.SetParameterValue("lblIBAN", CLocale.GetTextByName("IBAN", "IBAN"));
				_Report.SetParameterValue("valIBAN", _Supplier.IBAN);
				_Report.SetParameterValue("lblBankName", CLocale.GetTextByName("BANK_NAME", "Bank Name"));
				_Report.SetParameterValue("valBankName", _Supplier.BankName);
				_Report.SetParameterValue("lblBankCode", CLocale.GetTextByName("BRANCH_CODE", "Branch Code"));
				_Report.SetParameterValue("valBankCode", _Supplier.BranchCode);
				_Report.SetParameterValue("lblBranchAddress", CLocale.GetTextByName("BRANCH_ADDRESS", "Branch Address"));
				_Report.SetParameterValue("valBranchAddress", _Supplier.BranchAddress);

				_Report.SetParameterValue("lblPaymentReceivingMethod", CLocale.GetTextByName("PAYMENT_RECEIVING_METHOD", "Payment Receiving Method"));
				_Report.SetParameterValue("valPaymentReceivingMethod", _Supplier.PaymentReceivingMethodName);
				_Report.SetParameterValue("lblPaymentReceivingPersonName", CLocale.GetTextByName("PAYMENT_RECEIVING_PERSON_NAME", "Payment Receiving Person Name"));
				_Report.SetParameterValue("valPaymentReceivingPersonName", _Supplier.PaymentReceivingPersonName);
				_Report.SetParameterValue("lblPaymentReceivingPersonNIC", CLocale.GetTextByName("PAYMENT_RECEIVING_PERSON_CNIC", "Payment Receiving Person CNIC"));
				_Report.SetParameterValue("valPaymentReceivingPersonNIC", _Supplier.PaymentReceivingPersonNIC);
				_Report.SetParameterValue("lblPaymentPeriod", CLocale.GetTextByName("PAYMENT_PERIOD", "Payment Period"));
				_Report.SetParameterValue("valPaymentPeriod", _Supplier.PaymentPeriod);
				_Report.SetParameterValue("lblOrderReivingToolName", CLocale.GetTextByName("ORDER_RECEIVING_REFERENCE_TOOL", "Order Receiving Reference Tool"));
				_Report.SetParameterValue("valOrderReivingToolName", _Supplier.PaymentPeriod);
				_Report.SetParameterValue("lblComments", CLocale.GetTextByName("COMMENTS", "Comments"));
				_Report.SetParameterValue("valComments", _Supplier.Comments);

				_Report.SetParameterValue("lblCreatedOn", CLocale.GetTextByName("CREATED_DATE", "Created Date"));
				// CreatedDate is always formatted with the locale's date-time pattern.
				// ModifiedDate is handled separately below because it can be null.
				_Report.SetParameterValue("valCreatedOn", CFormatHelper.FormDateTime(_Supplier.CreatedDate, CLocale.DateTimeFormat));
				_Report.SetParameterValue("lblModifiedOn", CLocale.GetTextByName("MODIFIED_DATE", "Modified Date"));
				// When ModifiedDate is null, valModifiedOn is not set, so that parameter keeps
				// whatever value the loaded template gives it.
				if (_Supplier.ModifiedDate != null)
				{
					_Report.SetParameterValue("valModifiedOn", CFormatHelper.FormDateTime((_Supplier.ModifiedDate as DateTime?).Value, CLocale.DateTimeFormat));
				}

				// Output happens inside the using block, before the report object is disposed.
				PrintOrPreviewReport(_Report, _ReportHeading, _Owner);
			}
		}
	}
}

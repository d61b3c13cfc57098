/*
 * Builds a two-line sample invoice in memory and loads the receipt layout chosen for the selected
 * paper size. It then reshapes that layout's header, item, summary, tax-slab and payment tables to
 * match the retail invoice options dialog, and shows the prepared report in the retail department
 * preview control. Sample rows go into a "SaleOrder" DataTable that the layout binds to. The
 * totals built alongside those rows feed the summary table. Every table edit and every paper
 * setting must be done before Prepare, which renders the report once from the layout as it then
 * stands.
 */
namespace ElteRio.LinkedPOS {
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.IO;
	using System.Windows.Forms;
	using ElteRio.LinkedPOS.IntegrationKit;
	using ElteRio.LinkedPOS.Properties;
	using FastReport;
	using FastReport.Data;
	using FastReport.Preview;
	using FastReport.Table;
	using FastReport.Utils;
	using ElteRio.Common;
	using ElteRio.Barcoder;
	using TextObject = FastReport.TextObject;
	using ElteRio.IntegrationKit;
	using ElteRio.LinkedPOS.Common;
	using ElteRio.LinkedPOS.Exceptions;
	using ElteRio.Windows;

	partial class ReportsLayoutDialog {
		/// <summary>
		/// Renders the preview only while the load flag is set, so callers can suppress rendering
		/// by clearing it. All data is sample data except the business details, the options, the
		/// current user and the printer settings.
		/// </summary>
		private void PreviewRetailDepartments() {
			if (!m_LoadRetailDepartmentPreview) {
				return;
			}
			// Falls back to the default receipt layout when no paper size is selected or when
			// InvoicePaperSizeMap has no entry for the selected value. Otherwise the mapped file
			// name is used.
			string invoice_report_name = "SaleOrderReceipt.frx";
			if (!string.IsNullOrWhiteSpace(cboRetailDepartmentPrintingSize._SelectedValue) && InvoicePaperSizeMap.ContainsKey(cboRetailDepartmentPrintingSize._SelectedValue)) {
				invoice_report_name = InvoicePaperSizeMap[cboRetailDepartmentPrintingSize._SelectedValue];
			}
			// The table name must stay "SaleOrder" because layout expressions such as
			// [SaleOrder.ItemTax] refer to it by that name. Columns added without a type default
			// to string.
			DataTable invoice = new DataTable("SaleOrder");
			invoice.Columns.Add("SerialNumber");	// string column
			invoice.Columns.Add("ItemCode");		// string column
			invoice.Columns.Add("ItemName");		// string column
			invoice.Columns.Add("ManufacturerName");// string column
			invoice.Columns.Add("PricePerUnit", typeof(decimal));
			invoice.Columns.Add("PriceDiscountRate", typeof(decimal));
			invoice.Columns.Add("PriceTaxRate", typeof(decimal));
			invoice.Columns.Add("QuantitySold", typeof(decimal));
			invoice.Columns.Add("ItemDiscount", typeof(decimal));
			invoice.Columns.Add("ItemTax", typeof(decimal));
			invoice.Columns.Add("ItemTotal", typeof(decimal));
			invoice.AcceptChanges();
			// Running totals for the summary table. Charges, unpaid and change are never added to,
			// so they print as zero.
			decimal subtotal = 0m;
			decimal discount = 0m;
			decimal tax = 0m;
			decimal charges = 0m;
			decimal total = 0m;
			decimal paid = 0m;
			decimal unpaid = 0m;
			decimal change = 0m;
			decimal OrderTotalTax;
			decimal OrderTotalDisc;
			decimal N_TaxRate;
			decimal DiscountRate = 0;
			decimal TaxRate = 0;
			decimal itemTotalWithQty;
			// By the code, DiscountRate holds the unit price and TaxRate holds the quantity, since
			// they are stored as PricePerUnit and QuantitySold. OrderTotalTax is price times
			// quantity, and OrderTotalDisc is 20% of that. N_TaxRate is 17% of the discounted
			// amount, and itemTotalWithQty is the discounted amount plus that tax. With two digits
			// after the decimal: 19.25 × 10 = 192.50, discount 38.50, tax 154.00 × 0.17 = 26.18,
			// total 180.18.
			DiscountRate = 19.25m;
			TaxRate = 10;
			// Each step is rounded on its own, so the stored row values add up exactly to the
			// summary totals, with no hidden fractions left over.
			OrderTotalTax = Math.Round(DiscountRate * TaxRate, CLocale.DigitsAfterDecimalInAmount);
			OrderTotalDisc = Math.Round(OrderTotalTax * 0.20m, CLocale.DigitsAfterDecimalInAmount);
			N_TaxRate = Math.Round((OrderTotalTax - OrderTotalDisc) * 0.17m, CLocale.DigitsAfterDecimalInAmount);
			itemTotalWithQty = Math.Round(OrderTotalTax - OrderTotalDisc + N_TaxRate, CLocale.DigitsAfterDecimalInAmount);
			// Paid is set equal to the total, which is why unpaid and change stay zero.
			subtotal += OrderTotalTax;
			discount += OrderTotalDisc;
			tax += N_TaxRate;
			paid += itemTotalWithQty;
			total += itemTotalWithQty;
			DataRow saleOrder = invoice.NewRow();
			saleOrder["SerialNumber"] = "1";
			saleOrder["ItemCode"] = "123456789012";
			// When the item code option is checked, the code is put in front of the item name. The
			// ItemCode column is filled either way.
			if (m_RetailSaleInvoiceOptionsDialog.cbShowItemCode.Checked) {
				saleOrder["ItemName"] = "123456789012 - Test Item 1";
			} else {
				saleOrder["ItemName"] = "Test Item 1";
			}
			saleOrder["ManufacturerName"] = "Manufacturer";
			saleOrder["PricePerUnit"] = DiscountRate;
			saleOrder["QuantitySold"] = TaxRate;
			saleOrder["PriceDiscountRate"] = 20.0m;
			saleOrder["ItemDiscount"] = OrderTotalDisc;
			saleOrder["PriceTaxRate"] = 0.0m;
			saleOrder["ItemTax"] = N_TaxRate;
			saleOrder["ItemTotal"] = itemTotalWithQty;
			invoice.Rows.Add(saleOrder);
			// Second item, same formulas: 31.72 × 7 = 222.04, discount 44.408 rounded to 44.41,
			// tax 177.63 × 0.17 = 30.1971 rounded to 30.20, total 207.83. Summed with the first
			// item this gives subtotal 414.54, discount 82.91, tax 56.38 and total 388.01.
			DiscountRate = 31.72m;
			TaxRate = 7;
			OrderTotalTax = Math.Round(DiscountRate * TaxRate, CLocale.DigitsAfterDecimalInAmount);
			OrderTotalDisc = Math.Round(OrderTotalTax * 0.20m, CLocale.DigitsAfterDecimalInAmount);
			N_TaxRate = Math.Round((OrderTotalTax - OrderTotalDisc) * 0.17m, CLocale.DigitsAfterDecimalInAmount);
			itemTotalWithQty = Math.Round(OrderTotalTax - OrderTotalDisc + N_TaxRate, CLocale.DigitsAfterDecimalInAmount);
			subtotal += OrderTotalTax;
			discount += OrderTotalDisc;
			tax += N_TaxRate;
			paid += itemTotalWithQty;
			total += itemTotalWithQty;
			saleOrder = invoice.NewRow();
			saleOrder["SerialNumber"] = "2";
			saleOrder["ItemCode"] = "987654321012";
			if (m_RetailSaleInvoiceOptionsDialog.cbShowItemCode.Checked) {
				saleOrder["ItemName"] = "987654321012 - Test Item 2";
			} else {
				saleOrder["ItemName"] = "Test Item 2";
			}
			saleOrder["ManufacturerName"] = "Manufacturer";
			saleOrder["PricePerUnit"] = DiscountRate;
			saleOrder["QuantitySold"] = TaxRate;
			saleOrder["PriceDiscountRate"] = 20.0m;
			saleOrder["PriceTaxRate"] = 0.0m;
			saleOrder["ItemDiscount"] = OrderTotalDisc;
			saleOrder["ItemTax"] = N_TaxRate;
			saleOrder["ItemTotal"] = itemTotalWithQty;
			invoice.Rows.Add(saleOrder);
			invoice.AcceptChanges();
			invoice.TableName = "SaleOrder";
			// RegisterData takes the DataSet, so the table is wrapped in one before registration.
			DataSet ds = new DataSet();
			ds.Tables.Add(invoice);
			ds.AcceptChanges();
			Report invoiceReport = new Report();
			// The chosen layout file has to exist in the reports directory, or Load fails.
			invoiceReport.Load(Path.Combine(CReportManagerEx.ReportsDirectory, invoice_report_name));
			// Layout expressions read these parameters for formatting, for example FormatNumber
			// with DigitsAfterDecimalInAmount in the item value cells.
			invoiceReport.SetParameterValue("DateFormat", CLocale.DateFormat);
			invoiceReport.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
			invoiceReport.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
			invoiceReport.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
			invoiceReport.RegisterData(ds);
			// Each registered data source is enabled so the layout's bands can read from the
			// sample table.
			foreach (DataSourceBase del in invoiceReport.Dictionary.DataSources) {
				del.Enabled = true;
			}
			// The first page is kept so its paper width and height can be set from the printer's
			// paper size near the end.
			ReportPage page = invoiceReport.Pages[0] as ReportPage;
			TableObject tableInvoiceHeaders = invoiceReport.FindObject("tblInvoiceHeaders") as TableObject;
			// The row height and the label and value fonts are read from template rows before any
			// rows are removed. RowInvoiceNumber itself can be removed further down, and the rows
			// added later reuse these measurements.
			float row_height = ReportMethods.FindTableRow(tableInvoiceHeaders, "RowInvoiceNumber").Height;
			TableRow row_empty = ReportMethods.FindTableRow(tableInvoiceHeaders, "RowEmpty");
			Font f0 = (row_empty[0] as TextObject).Font;
			Font f1 = (row_empty[1] as TextObject).Font;
			// The logo row is dropped if the option is off, the license is not valid, or the
			// stored logo is missing or shorter than 4 bytes. Otherwise the picture object, if the
			// layout has one, receives the license logo, with the bundled logo image passed as the
			// second argument.
			if (!m_RetailSaleInvoiceOptionsDialog.cbShowLogo.Checked || !CLicenseInfo.INSTANCE.IsValid || CLicenseInfo.INSTANCE.Logo == null || CLicenseInfo.INSTANCE.Logo.Length < 4) {
				ReportMethods.RemoveTableRow(tableInvoiceHeaders, "RowLogo");
			} else {
				PictureObject Logo = invoiceReport.FindObject("Logo") as PictureObject;
				if (Logo != null) {
					Logo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Resources.logo_118x114);
				}
			}
			// These parameters are set even when their rows are removed below. A removed row
			// simply never shows them.
			invoiceReport.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
			invoiceReport.SetParameterValue("lblBusinessAddress", BusinessAddress);
			invoiceReport.SetParameterValue("lblHeading", CLocale.GetTextByName("INVOICE", "Invoice"));
			invoiceReport.SetParameterValue("lblTaxInformation", m_RetailSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value);
			invoiceReport.SetParameterValue("lblAdditionalInfo", m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._Value);
			if (!m_RetailSaleInvoiceOptionsDialog.cbShowBusinessName.Checked || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName)) {
				ReportMethods.RemoveTableRow(tableInvoiceHeaders, "RowBusinessName");
			}
			if (!m_RetailSaleInvoiceOptionsDialog.cbShowBusinessAddress.Checked || string.IsNullOrWhiteSpace(BusinessAddress)) {
				ReportMethods.RemoveTableRow(tableInvoiceHeaders, "RowBusinessAddress");
			}
			// With both phone and mobile checked and present, they print together separated by a
			// comma. If only one is checked and present, that one prints alone. If neither
			// qualifies, the row is removed.
			if (m_RetailSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked && m_RetailSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile)) {
				invoiceReport.SetParameterValue("lblBusinessPhone", $"{CLicenseInfo.INSTANCE.Phone}, {CLicenseInfo.INSTANCE.Mobile}");
			} else if (m_RetailSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone)) {
				invoiceReport.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
			} else if (m_RetailSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile)) {
				invoiceReport.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
			} else {
				ReportMethods.RemoveTableRow(tableInvoiceHeaders, "RowBusinessPhone");
			}
			if (!m_RetailSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked || string.IsNullOrWhiteSpace(m_RetailSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value)) {
				ReportMethods.RemoveTableRow(tableInvoiceHeaders, "RowTaxInformation");
			}
			if (!m_RetailSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked || string.IsNullOrWhiteSpace(m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._Value)) {
				ReportMethods.RemoveTableRow(tableInvoiceHeaders, "RowAdditionalInfo");
			}
			// The order number row is always removed in this preview. The invoice number row stays
			// only when the option to show it on top is checked.
			ReportMethods.RemoveTableRow(tableInvoiceHeaders, "RowOrderNumber");
			if (!m_RetailSaleInvoiceOptionsDialog.cbShowInvoiceNumberOnTop.Checked) {
				ReportMethods.RemoveTableRow(tableInvoiceHeaders, "RowInvoiceNumber");
			}
			// Each call appends a label/value row to the header table, using the captured height
			// and fonts and the right-to-left flag. Label keys such as "DATE_TIME" are passed as
			// they stand. The values are the current time, the logged-in user's full name, cash
			// and the walk-in customer account name.
			ReportMethods.AddRowToInvoiceHeaderTable(tableInvoiceHeaders, row_height, "DATE_TIME", f0, CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateTimeFormat), f1, CLocale.RightToLeft);
			ReportMethods.AddRowToInvoiceHeaderTable(tableInvoiceHeaders, row_height, "CASHIER", f0, CClientContext.Current.LinkedPOS.CurrentUser.FullName, f1, CLocale.RightToLeft);
			ReportMethods.AddRowToInvoiceHeaderTable(tableInvoiceHeaders, row_height, "PAYMENT", f0, CLocale.GetTextByName("CASH", "Cash"), f1, CLocale.RightToLeft);
			ReportMethods.AddRowToInvoiceHeaderTable(tableInvoiceHeaders, row_height, "CUSTOMER", f0, POSConstants.ACCOUNT_Walk_In_Customer.AccountName, f1, CLocale.RightToLeft);
			if (m_RetailSaleInvoiceOptionsDialog.cbShowCustomerAccount.Checked) {
				// Sample customer details appear only for the options that are checked.
				ReportMethods.AddRowToInvoiceHeaderTable(tableInvoiceHeaders, row_height, "ACCOUNT", f0, "C0000001", f1, CLocale.RightToLeft);
			}
			if (m_RetailSaleInvoiceOptionsDialog.cbShowCustomerAddress.Checked) {
				ReportMethods.AddRowToInvoiceHeaderTable(tableInvoiceHeaders, row_height, "ADDRESS", f0, "Customer Address, Customer City, Customer State, Zip Code", f1, CLocale.RightToLeft);
			}
			if (m_RetailSaleInvoiceOptionsDialog.cbShowCustomerMobile.Checked) {
				ReportMethods.AddRowToInvoiceHeaderTable(tableInvoiceHeaders, row_height, "MOBILE", f0, "+44-12345678", f1, CLocale.RightToLeft);
			}
			// The summary table is looked up here but only reshaped after the item columns are
			// laid out.
			TableObject tableInvoiceSummary = invoiceReport.FindObject("tblInvoiceSummary") as TableObject;
			// Column header captions are localized by key, with the English text as the fallback.
			invoiceReport.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
			invoiceReport.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
			invoiceReport.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
			invoiceReport.SetParameterValue("hdrManufacturerName", CLocale.GetTextByName("hdrManufacturerName", "Manufacturer"));
			invoiceReport.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
			invoiceReport.SetParameterValue("hdrDiscountRate", CLocale.GetTextByName("hdrDiscPct", "Disc (%)"));
			invoiceReport.SetParameterValue("hdrTaxRate", CLocale.GetTextByName("hdrTaxRate", "Tax Rate"));
			invoiceReport.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
			invoiceReport.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
			invoiceReport.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
			invoiceReport.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));
			// Column handles shared by the layout branches below. Each branch fills the ones it
			// needs.
			TableColumn col0 = null;
			TableColumn col1 = null;
			TableColumn col2 = null;
			TableColumn col3 = null;
			TableColumn col4 = null;
			TableColumn col5 = null;
			TableColumn col6 = null;
			TableObject tableInvoiceItemsColumns = invoiceReport.FindObject("tblInvoiceItemsColumns") as TableObject;
			TableObject tableInvoiceItemsValues = invoiceReport.FindObject("tblInvoiceItemsValues") as TableObject;
			// Three layout shapes are told apart by the number of rows in the item header table:
			// 1, 2 or 3. Any other count, or a missing header or values table, leaves the item
			// tables as designed.
			if ((tableInvoiceItemsColumns != null) && (tableInvoiceItemsValues != null)) {
				// In the one-row layout, column 4 is the one cleared when the discount is hidden
				// and column 5 the one cleared when the tax is hidden. The freed width is split
				// into shares so the table's total width stays the same.
				if (tableInvoiceItemsColumns.Rows.Count == 1) {
					col0 = tableInvoiceItemsColumns.Columns[0];	col1 = tableInvoiceItemsColumns.Columns[1];	col2 = tableInvoiceItemsColumns.Columns[2];
					col3 = tableInvoiceItemsColumns.Columns[3];	col4 = tableInvoiceItemsColumns.Columns[4];	col5 = tableInvoiceItemsColumns.Columns[5];	col6 = tableInvoiceItemsColumns.Columns[6];
					if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked && !m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked) {
						// Both hidden: the two widths are split into 7 shares, 4 to column 1 and 1
						// each to columns 2, 3 and 6. For example, 35 + 35 gives shares of 10, so
						// column 1 grows by 40 and the other three by 10 each.
						float dap = (col4.Width + col5.Width) / 7;
						col1.Width += (dap * 4);
						col2.Width += dap;
						col3.Width += dap;
						col4.Width = 0;
						col5.Width = 0;
						col6.Width += dap;
					} else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked) {
						// Only the discount hidden: column 4's width is split into 8 shares, 4 to
						// column 1 and 1 each to columns 2, 3, 5 and 6.
						float dap = col4.Width / 8;
						col1.Width += (dap * 4);
						col2.Width += dap;
						col3.Width += dap;
						col4.Width = 0;
						col5.Width += dap;
						col6.Width += dap;
					} else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked) {
						// Only the tax hidden: column 5's width is split into 8 shares, 4 to
						// column 1 and 1 each to columns 2, 3, 4 and 6.
						float dap = col5.Width / 8;
						col1.Width += (dap * 4);
						col2.Width += dap;
						col3.Width += dap;
						col4.Width += dap;
						col5.Width = 0;
						col6.Width += dap;
					}
					if (col0 != null) {
						// The values table gets the same widths as the header table, so the item
						// values stay aligned under their captions.
						TableColumn scol0 = tableInvoiceItemsValues.Columns[0];	TableColumn scol1 = tableInvoiceItemsValues.Columns[1];	TableColumn scol2 = tableInvoiceItemsValues.Columns[2];
						TableColumn scol3 = tableInvoiceItemsValues.Columns[3];	TableColumn scol4 = tableInvoiceItemsValues.Columns[4];	TableColumn scol5 = tableInvoiceItemsValues.Columns[5];	TableColumn scol6 = tableInvoiceItemsValues.Columns[6];
						scol0.Width = col0.Width;	scol1.Width = col1.Width;	scol2.Width = col2.Width;
						scol3.Width = col3.Width;	scol4.Width = col4.Width;	scol5.Width = col5.Width;
						scol6.Width = col6.Width;
					}
				} else if (tableInvoiceItemsColumns.Rows.Count == 2) {
					// In the two-row layout, column 3 is cleared when the discount is hidden and
					// column 4 when the tax is hidden. Columns 5 and 6 keep their width and are
					// only copied across.
					col0 = tableInvoiceItemsColumns.Columns[0];	col1 = tableInvoiceItemsColumns.Columns[1];	col2 = tableInvoiceItemsColumns.Columns[2];
					col3 = tableInvoiceItemsColumns.Columns[3];	col4 = tableInvoiceItemsColumns.Columns[4];	col5 = tableInvoiceItemsColumns.Columns[5];	col6 = tableInvoiceItemsColumns.Columns[6];
					if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked && !m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked) {
						// Both hidden: the freed width is split into 5 shares, 4 to column 1 and 1
						// to column 2.
						float dap = (col3.Width + col4.Width) / 5;
						col1.Width += (dap * 4);
						col2.Width += dap;
						col3.Width = 0;
						col4.Width = 0;
					} else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked) {
						// Only the discount hidden: column 3's width is split into 6 shares, 4 to
						// column 1 and 1 each to columns 2 and 4.
						float dap = col3.Width / 6;
						col1.Width += (dap * 4);
						col2.Width += dap;
						col3.Width = 0;
						col4.Width += dap;
					} else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked) {
						// Only the tax hidden: column 4's width is split into 6 shares, 4 to
						// column 1 and 1 each to columns 2 and 3.
						float dap = col4.Width / 6;
						col1.Width += (dap * 4);
						col2.Width += dap;
						col3.Width += dap;
						col4.Width = 0;
					}
					if (col1 != null) {
						TableColumn scol0 = tableInvoiceItemsValues.Columns[0];	TableColumn scol1 = tableInvoiceItemsValues.Columns[1];	TableColumn scol2 = tableInvoiceItemsValues.Columns[2];
						TableColumn scol3 = tableInvoiceItemsValues.Columns[3];	TableColumn scol4 = tableInvoiceItemsValues.Columns[4];	TableColumn scol5 = tableInvoiceItemsValues.Columns[5];	TableColumn scol6 = tableInvoiceItemsValues.Columns[6];
						scol0.Width = col0.Width;	scol1.Width = col1.Width;	scol2.Width = col2.Width;
						scol3.Width = col3.Width;	scol4.Width = col4.Width;	scol5.Width = col5.Width;
						scol6.Width = col6.Width;
					}
				} else if (tableInvoiceItemsColumns.Rows.Count == 3) {
					// In the three-row layout, row 1 carries the discount and tax cells. Hiding
					// both removes that row from both tables, so the same index stays in step
					// between them.
					col0 = tableInvoiceItemsColumns.Columns[0];	col1 = tableInvoiceItemsColumns.Columns[1];	col2 = tableInvoiceItemsColumns.Columns[2];
					col3 = tableInvoiceItemsColumns.Columns[3];
					if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked && !m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked) {
						tableInvoiceItemsColumns.Rows.RemoveAt(1);
						tableInvoiceItemsValues.Rows.RemoveAt(1);
					} else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked) {
						// With only the discount hidden, the first cell of row 1 is made to span
						// four columns. It is then given the tax caption and the tax value
						// expression, so the tax takes that row's full width.
						tableInvoiceItemsColumns.Rows[1][0].ColSpan = 4;
						tableInvoiceItemsColumns.Rows[1][1].ColSpan = 1;
						tableInvoiceItemsColumns.Rows[1][2].ColSpan = 1;
						tableInvoiceItemsColumns.Rows[1][3].ColSpan = 1;
						(tableInvoiceItemsColumns.Rows[1][0] as TextObjectBase).Text = "[hdrTax]";
						tableInvoiceItemsValues.Rows[1][0].ColSpan = 4;
						tableInvoiceItemsValues.Rows[1][1].ColSpan = 1;
						tableInvoiceItemsValues.Rows[1][2].ColSpan = 1;
						tableInvoiceItemsValues.Rows[1][3].ColSpan = 1;
						(tableInvoiceItemsValues.Rows[1][0] as TextObjectBase).Text = "[FormatNumber([SaleOrder.ItemTax],[DigitsAfterDecimalInAmount])]";
					} else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked) {
						// With only the tax hidden, the first cell of row 1 is widened the same
						// way but keeps the text it already had.
						tableInvoiceItemsColumns.Rows[1][0].ColSpan = 4;
						tableInvoiceItemsColumns.Rows[1][1].ColSpan = 1;
						tableInvoiceItemsColumns.Rows[1][2].ColSpan = 1;
						tableInvoiceItemsColumns.Rows[1][3].ColSpan = 1;
						tableInvoiceItemsValues.Rows[1][0].ColSpan = 4;
						tableInvoiceItemsValues.Rows[1][1].ColSpan = 1;
						tableInvoiceItemsValues.Rows[1][2].ColSpan = 1;
						tableInvoiceItemsValues.Rows[1][3].ColSpan = 1;
					}
				}
			}
			// Summary row 0 is the template row: its height and fonts are read, then it is
			// removed, and one row per total is appended in the order shown. With two digits, the
			// subtotal prints 414.54 and the total prints 388.01.
			row_height = tableInvoiceSummary.Rows[0].Height;
			f0 = (tableInvoiceSummary.Rows[0][0] as TextObject).Font;
			f1 = (tableInvoiceSummary.Rows[0][1] as TextObject).Font;
			tableInvoiceSummary.Rows.RemoveAt(0);
			ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "SUB_TOTAL", f0, subtotal, f1, CLocale.RightToLeft, false);
			ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "DISCOUNT", f0, discount, f1, CLocale.RightToLeft, false);
			ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "TAX", f0, tax, f1, CLocale.RightToLeft, false);
			ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "CHARGES", f0, charges, f1, CLocale.RightToLeft, false);
			ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "TOTAL", f0, total, f1, CLocale.RightToLeft, false);
			ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "PAID", f0, paid, f1, CLocale.RightToLeft, false);
			ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "UNPAID", f0, unpaid, f1, CLocale.RightToLeft, false);
			ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "CHANGE", f0, change, f1, CLocale.RightToLeft, false);
			// Sample previous and current customer balances are appended only when the balance
			// option is checked.
			if (m_RetailSaleInvoiceOptionsDialog.cbShowCustomerBalance.Checked) {
				ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "lblCustomerPreviousBalance", f0, 1234.6543m, f1, CLocale.RightToLeft, false);
				ReportMethods.AddRowToInvoiceSummaryTable(tableInvoiceSummary, row_height, "lblCustomerBalance", f0, 4567.6543m, f1, CLocale.RightToLeft, false);
			}
			// In the tax summary, row 1 is a template for slab rows and row 0 is the header. Row 1
			// is removed first, so index 0 still points at the header when the slab option is off
			// and the header is removed too.
			TableObject tableTaxSummary = invoiceReport.FindObject("tblTaxSummary") as TableObject;
			if (tableTaxSummary != null) {
				f1 = (tableTaxSummary.Rows[1][0] as TextObject).Font;
				row_height = tableTaxSummary.Rows[1].Height;
				tableTaxSummary.Rows.RemoveAt(1);
				if (!m_RetailSaleInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked) {
					tableTaxSummary.Rows.RemoveAt(0);
				} else {
					invoiceReport.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
					invoiceReport.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
					invoiceReport.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
					invoiceReport.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));
					// Three sample slab rows follow, for 0%, 5% and 10%. Each lists the amount
					// before tax (100), the tax and the total, for example 100 + 5 = 105. Every
					// cell is bordered on all four sides, and the numbers are right-aligned.
					TableRow tnr = new TableRow {
						Height = row_height
					};
					TableCell tnc = new TableCell {
						Text = "0%",
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						}
					};
					TableCell tnc1 = new TableCell {
						Text = CFormatHelper.FormatNumber(100m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					TableCell tnc2 = new TableCell {
						Text = CFormatHelper.FormatNumber(0m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					TableCell tnc3 = new TableCell {
						Text = CFormatHelper.FormatNumber(100m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					tnr.AddChild(tnc);
					tnr.AddChild(tnc1);
					tnr.AddChild(tnc2);
					tnr.AddChild(tnc3);
					tableTaxSummary.Rows.Add(tnr);
					tnr = new TableRow {
						Height = row_height
					};
					tnc = new TableCell {
						Text = "5%",
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						}
					};
					tnc1 = new TableCell {
						Text = CFormatHelper.FormatNumber(100m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					tnc2 = new TableCell {
						Text = CFormatHelper.FormatNumber(5m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					tnc3 = new TableCell {
						Text = CFormatHelper.FormatNumber(105m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					tnr.AddChild(tnc);
					tnr.AddChild(tnc1);
					tnr.AddChild(tnc2);
					tnr.AddChild(tnc3);
					tableTaxSummary.Rows.Add(tnr);
					tnr = new TableRow {
						Height = row_height
					};
					tnc = new TableCell {
						Text = "10%",
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						}
					};
					tnc1 = new TableCell {
						Text = CFormatHelper.FormatNumber(100m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					tnc2 = new TableCell {
						Text = CFormatHelper.FormatNumber(10m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					tnc3 = new TableCell {
						Text = CFormatHelper.FormatNumber(110m, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(2),
						Border = new Border() {
							Lines = BorderLines.Top | BorderLines.Left | BorderLines.Right | BorderLines.Bottom
						},
						HorzAlign = HorzAlign.Right
					};
					tnr.AddChild(tnc);
					tnr.AddChild(tnc1);
					tnr.AddChild(tnc2);
					tnr.AddChild(tnc3);
					tableTaxSummary.Rows.Add(tnr);
				}
			}
			// Row 0 of the payments table is a template: its font and height are kept and the row
			// is removed. If neither the multiple-payment option nor the foreign-currency option
			// is checked, the table stays empty.
			TableObject tableForeignCurrencies = invoiceReport.FindObject("tblForeignCurrencies") as TableObject;
			if (tableForeignCurrencies != null) {
				f1 = (tableForeignCurrencies.Rows[0][0] as TextObject).Font;
				row_height = tableForeignCurrencies.Rows[0].Height;
				tableForeignCurrencies.Rows.RemoveAt(0);
				// With both options checked, the table gets a cash line of 50, a debit card line
				// of 100, an empty spacer row, and then the foreign currency line.
				if (m_RetailSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked && m_RetailSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked) {
					TableRow trb = new TableRow {
						Height = row_height
					};
					TableCell tcb = new TableCell {
						Text = GetFormattedLabel("CASH", CLocale.RightToLeft),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					TableCell tcbi = new TableCell {
						Text = CFormatHelper.FormatNumber(50, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					trb.AddChild(tcb);
					trb.AddChild(tcbi);
					tableForeignCurrencies.Rows.Add(trb);
					trb = new TableRow {
						Height = row_height
					};
					tcb = new TableCell {
						Text = GetFormattedLabel("DEBITCARD", CLocale.RightToLeft),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					tcbi = new TableCell {
						Text = CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					trb.AddChild(tcb);
					trb.AddChild(tcbi);
					tableForeignCurrencies.Rows.Add(trb);
					trb = new TableRow {
						Height = row_height
					};
					// The spacer cell spans both columns, so the row has the same column count as
					// the two-cell rows around it.
					tcb = new TableCell {
						Text = "",
						ColSpan = 2,
					};
					trb.AddChild(tcb);
					tableForeignCurrencies.Rows.Add(trb);
					trb = new TableRow {
						Height = row_height
					};
					// The currency line puts the local currency symbol in front of fixed sample
					// text and spans both columns.
					tcb = new TableCell {
						Text = CRuntimeSettings.CurrencySymbol + ": 10@256.00 GBP: " + CFormatHelper.FormatNumber(2560, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right,
						ColSpan = 2
					};
					trb.AddChild(tcb);
					tableForeignCurrencies.Rows.Add(trb);
				} else if (m_RetailSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked) {
					TableRow trb = new TableRow {
						Height = row_height
					};
					TableCell tcb = new TableCell {
						Text = GetFormattedLabel("CASH", CLocale.RightToLeft),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					TableCell tcbi = new TableCell {
						Text = CFormatHelper.FormatNumber(50, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					trb.AddChild(tcb);
					trb.AddChild(tcbi);
					tableForeignCurrencies.Rows.Add(trb);
					trb = new TableRow {
						Height = row_height
					};
					tcb = new TableCell {
						Text = GetFormattedLabel("DEBITCARD", CLocale.RightToLeft),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					tcbi = new TableCell {
						Text = CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					trb.AddChild(tcb);
					trb.AddChild(tcbi);
					tableForeignCurrencies.Rows.Add(trb);
				} else if (m_RetailSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked) {
					TableRow trb = new TableRow {
						Height = row_height
					};
					TableCell tcb = new TableCell {
						Text = CRuntimeSettings.CurrencySymbol + ": 10@256.00 GBP: " + CFormatHelper.FormatNumber(2560, CLocale.DigitsAfterDecimalInAmount),
						Font = f1,
						Padding = new Padding(1),
						HorzAlign = HorzAlign.Right
					};
					trb.AddChild(tcb);
					tableForeignCurrencies.Rows.Add(trb);
				}
			}
			// Tip and notes labels are suppressed in every case in this preview. Comments are
			// suppressed or filled with sample text depending on the option.
			invoiceReport.SuppressTextObjectEx("lblBillTip");
			invoiceReport.SuppressTextObjectEx("lblBillNotes");
			if (!m_RetailSaleInvoiceOptionsDialog.cbShowInvoiceComments.Checked) {
				invoiceReport.SuppressTextObjectEx("lblComments");
				invoiceReport.SuppressTextObjectEx("valComments");
			} else {
				invoiceReport.SetParameterValue("lblComments", GetFormattedLabel("lblComments", CLocale.RightToLeft));
				invoiceReport.SetParameterValue("valComments", "Invoice comments added when saving invoice.");
			}
			invoiceReport.SetParameterValue("valGreetings", m_RetailSaleInvoiceOptionsDialog.txtGreetings.Text);
			invoiceReport.SetParameterValue("valTerms", m_RetailSaleInvoiceOptionsDialog.txtTermsAndConditions.Text);
			// The sample invoice number is today's four-digit year, two-digit month and two-digit
			// day, followed by "1" padded to 00000001.
			invoiceReport.SetParameterValue("valInvoiceNumber", $"{DateTime.Today.Year}{DateTime.Today.Month:00}{DateTime.Today.Day:00}{"1".PadLeft(8, '0')}");
			invoiceReport.SuppressTextObjectEx("valExternalInvoiceNumber");
			// With the barcode option checked, the plain-text invoice number is suppressed and the
			// barcode stays. Otherwise the barcode object is suppressed, with valQRCode and
			// ReportSummary1 passed along.
			if (m_RetailSaleInvoiceOptionsDialog.cbShowBarcode.Checked) {
				invoiceReport.SuppressTextObjectEx("txtValInvoiceNumber");
			} else {
				invoiceReport.SuppressObject("barcodeValInvoiceNumber", new string[] { "valQRCode" }, new string[] { "ReportSummary1" });
			}
			// The QR code uses the same value as the invoice number. It is suppressed when its
			// option is unchecked.
			invoiceReport.SetParameterValue("valQRCode", $"{DateTime.Today.Year}{DateTime.Today.Month:00}{DateTime.Today.Day:00}{"1".PadLeft(8, '0')}");
			if (!m_RetailSaleInvoiceOptionsDialog.cbShowQRCode.Checked) {
				invoiceReport.SuppressObject("valQRCode", null, new string[] { "ReportSummary1" });
			}
			invoiceReport.PrintSettings.PrintMode = PrintMode.TileScaled;
			invoiceReport.PrintSettings.Printer = cboRetailDepartmentPrinter._SelectedValue;
			// The paper size starts as a size named A4. When printer settings are found, the
			// selected paper is looked up by name, and if that lookup returns nothing, the
			// printer's first listed paper size is used.
			PrinterSettings prtSettings = CPrinterHelper.GetPrinterOrDefaultSettings(cboRetailDepartmentPrinter._SelectedValue);
			PaperSize newPaperSize = new PaperSize {
				PaperName = PAPER_SIZE_A4
			};
			if (prtSettings != null) {
				PaperSize pz = CPrinterHelper.GetPaperSizeByNameOrDefault(prtSettings, cboRetailDepartmentPrintingPaperSize._SelectedValue);
				if (pz != null) {
					newPaperSize = pz;
				} else {
					newPaperSize = prtSettings.PaperSizes[0];
				}
			}
			prtSettings.DefaultPageSettings.PaperSize = newPaperSize;
			// The raw paper kind of the chosen size is passed to the report's print settings along
			// with the selected printer.
			invoiceReport.PrintSettings.PrintOnSheetRawPaperSize = newPaperSize.RawKind;
			invoiceReport.PrintSettings.ShowDialog = true;
			// PaperSize measures in hundredths of an inch, while the page expects millimetres, so
			// the value is converted through FastReport's unit factors. For example, A4's 827
			// becomes 827 × 0.96 / 3.78 ≈ 210.0 mm.
			page.PaperWidth = prtSettings.DefaultPageSettings.PaperSize.Width / Units.Millimeters * Units.HundrethsOfInch;
			page.PaperHeight = prtSettings.DefaultPageSettings.PaperSize.Height / Units.Millimeters * Units.HundrethsOfInch;
			// The report renders into the embedded preview control, and ShowPrepared runs only
			// when Prepare reports success.
			invoiceReport.Preview = ctrlRetailDepartmentPrintPreview;
			if (invoiceReport.Prepare()) {
				invoiceReport.ShowPrepared();
			}
		}
	}
}

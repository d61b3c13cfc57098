/*
 * Builds an on-screen preview of the retail sale invoice layout from fixed sample data, so the
 * options chosen in the dialog can be seen without a real sale. A two-row in-memory SaleOrder
 * table is registered with a FastReport template, which is chosen through the printing-size combo.
 * The template's header, item, summary, tax-summary and payment tables are then trimmed or
 * extended according to the checkboxes on m_RetailSaleInvoiceOptionsDialog. Several template rows
 * serve only as style samples: their height and fonts are read, the rows are removed, and the
 * values are reused for rows added in code. Printer and paper settings are applied last, just
 * before the report is prepared into the preview control.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.Windows;
using FastReport;
using FastReport.Data;
using FastReport.Table;
using FastReport.Utils;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
    #region Preview of Retail Sale Invoice

    /// <summary>
    /// Builds a new Report object on every call and reuses nothing from an earlier preview, so each
    /// call reflects the current options, printer and paper selection.
    /// </summary>
    private void PreviewRetailInvoice()
    {
        // While this flag is false the call returns at once and leaves whatever preview was
        // already on screen.
        if (!m_LoadRetailInvoicePreview) return;

        // The default template is kept when no size is selected or the selected value has no entry
        // in InvoicePaperSizeMap; checking ContainsKey before the indexer keeps an unknown key
        // from throwing.
        var fileName = "SaleOrderReceipt.frx";
        if (!string.IsNullOrWhiteSpace(cboRetailInvoicePrintingSize._SelectedValue) &&
            InvoicePaperSizeMap.ContainsKey(cboRetailInvoicePrintingSize._SelectedValue))
            fileName = InvoicePaperSizeMap[cboRetailInvoicePrintingSize._SelectedValue];

        // These column names must match the field references inside the .frx templates, such as
        // SaleOrder.ItemTax used further down; the amount columns are typed decimal so the
        // report's number formatting receives numbers rather than strings.
        var dtResult = new DataTable("SaleOrder");
        dtResult.Columns.Add("SerialNumber");
        dtResult.Columns.Add("ItemCode");
        dtResult.Columns.Add("ItemName");
        dtResult.Columns.Add("ManufacturerName");
        dtResult.Columns.Add("PricePerUnit", typeof(decimal));
        dtResult.Columns.Add("PriceDiscountRate", typeof(decimal));
        dtResult.Columns.Add("PriceTaxRate", typeof(decimal));
        dtResult.Columns.Add("QuantitySold", typeof(decimal));
        dtResult.Columns.Add("ItemDiscount", typeof(decimal));
        dtResult.Columns.Add("ItemTax", typeof(decimal));
        dtResult.Columns.Add("ItemTotal", typeof(decimal));
        dtResult.AcceptChanges();

        // Running totals over both sample items, which later feed the summary table rows;
        // TotalCharges is never added to, so the CHARGES row always shows zero.
        var TotalSale = 0m;
        var TotalDiscount = 0m;
        var TotalTax = 0m;
        var TotalCharges = 0m;
        var TotalPaid = 0m;
        var Saved = 0m;

        // First sample item, shown with two digits after the decimal: 19.25 × 10 = 192.50 gross, a
        // 20% discount of 38.50, 17% tax on 154.00 = 26.18, so ItemTotal = 154.00 + 26.18 =
        // 180.18. Each step is rounded to CLocale.DigitsAfterDecimalInAmount before the next step
        // uses it, so later steps work from rounded values and not exact products.
        var salePricePerUnit = (decimal)19.25;
        var qtySold = 10m;
        var TotalItemSale = Math.Round(salePricePerUnit * qtySold, CLocale.DigitsAfterDecimalInAmount);
        var ItemDiscount = Math.Round(TotalItemSale * 0.20m, CLocale.DigitsAfterDecimalInAmount);
        var ItemTax = Math.Round((TotalItemSale - ItemDiscount) * 0.17m, CLocale.DigitsAfterDecimalInAmount);
        var ItemTotal = Math.Round(TotalItemSale - ItemDiscount + ItemTax, CLocale.DigitsAfterDecimalInAmount);

        // Saved receives the same amount as TotalPaid, so the PAID summary row always equals the
        // TOTAL row.
        TotalSale += TotalItemSale;
        TotalDiscount += ItemDiscount;
        TotalTax += ItemTax;
        TotalPaid += ItemTotal;
        Saved += ItemTotal;

        var drItem = dtResult.NewRow();
        // SerialNumber and ItemCode hold strings because those columns were added without a type.
        drItem["SerialNumber"] = "1";
        drItem["ItemCode"] = "123456789012";
        // With the show-item-code option on, the code is joined into the name text itself, so it
        // appears inside the item name cell.
        if (m_RetailSaleInvoiceOptionsDialog.cbShowItemCode.Checked)
            drItem["ItemName"] = "123456789012 - Test Item 1";
        else
            drItem["ItemName"] = "Test Item 1";

        drItem["ManufacturerName"] = "Manufacturer";
        drItem["PricePerUnit"] = salePricePerUnit;
        drItem["QuantitySold"] = qtySold;
        // The discount rate is stored as a percentage (20.0), matching the 0.20 fraction used in
        // the calculation above.
        drItem["PriceDiscountRate"] = 20.0m;
        drItem["ItemDiscount"] = ItemDiscount;
        drItem["PriceTaxRate"] = 0.0m;
        drItem["ItemTax"] = ItemTax;
        drItem["ItemTotal"] = ItemTotal;

        dtResult.Rows.Add(drItem);

        // Second sample item: 31.72 × 7 = 222.04; the 20% discount is 44.408, rounded to 44.41;
        // tax is 17% of 177.63 = 30.1971, rounded to 30.20; ItemTotal = 177.63 + 30.20 = 207.83.
        // After this item the totals are sale 414.54, discount 82.91, tax 56.38 and paid 388.01.
        salePricePerUnit = (decimal)31.72;
        qtySold = 7m;
        TotalItemSale = Math.Round(salePricePerUnit * qtySold, CLocale.DigitsAfterDecimalInAmount);
        ItemDiscount = Math.Round(TotalItemSale * 0.20m, CLocale.DigitsAfterDecimalInAmount);
        ItemTax = Math.Round((TotalItemSale - ItemDiscount) * 0.17m, CLocale.DigitsAfterDecimalInAmount);
        ItemTotal = Math.Round(TotalItemSale - ItemDiscount + ItemTax, CLocale.DigitsAfterDecimalInAmount);

        TotalSale += TotalItemSale;
        TotalDiscount += ItemDiscount;
        TotalTax += ItemTax;
        TotalPaid += ItemTotal;
        Saved += ItemTotal;

        // NewRow only creates a row with this table's schema; the row joins the table when
        // Rows.Add is called below.
        drItem = dtResult.NewRow();
        drItem["SerialNumber"] = "2";
        drItem["ItemCode"] = "987654321012";
        if (m_RetailSaleInvoiceOptionsDialog.cbShowItemCode.Checked)
            drItem["ItemName"] = "987654321012 - Test Item 2";
        else
            drItem["ItemName"] = "Test Item 2";
        drItem["ManufacturerName"] = "Manufacturer";
        drItem["PricePerUnit"] = salePricePerUnit;
        drItem["QuantitySold"] = qtySold;
        drItem["PriceDiscountRate"] = 20.0m;
        drItem["PriceTaxRate"] = 0.0m;
        drItem["ItemDiscount"] = ItemDiscount;
        drItem["ItemTax"] = ItemTax;
        drItem["ItemTotal"] = ItemTotal;

        dtResult.Rows.Add(drItem);

        // Marks both rows Unchanged before the table is handed to the report.
        dtResult.AcceptChanges();

        // The table must stay named SaleOrder: RegisterData exposes it under this name, and
        // expressions such as [SaleOrder.ItemTax] written further down refer to it.
        dtResult.TableName = "SaleOrder";
        var ds = new DataSet();
        ds.Tables.Add(dtResult);
        ds.AcceptChanges();

        // The date and digit parameters let template expressions, such as FormatNumber(...,
        // [DigitsAfterDecimalInAmount]), format values as the locale requires.
        var report = new Report();
        report.Load(System.IO.Path.Combine(CReportManagerEx.ReportsDirectory, fileName));
        report.SetParameterValue("DateFormat", CLocale.DateFormat);
        report.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
        report.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
        report.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
        report.RegisterData(ds);

        // Switches on every data source in the report dictionary, including the table just
        // registered, so the template's bands can read rows from it.
        foreach (var dataComponent in report.Dictionary.DataSources) ((DataSourceBase)dataComponent).Enabled = true;

        // The first page is kept so its paper width and height can be set from the chosen printer
        // paper at the end.
        var page = report.Pages[0] as ReportPage;
        var tableInvoiceHeader = report.FindObject("tblInvoiceHeaders") as TableObject;
        // The height of RowInvoiceNumber and the fonts of the two RowEmpty cells are read first
        // because RowInvoiceNumber may be removed below. Every header row added through
        // AddRowToInvoiceHeaderTable reuses them: headerCell1FontStyle is passed after the label
        // key and headerCell2FontStyle after the value.
        var rowHeight = tableInvoiceHeader.FindTableRow("RowInvoiceNumber").Height;
        var emptyRow = tableInvoiceHeader.FindTableRow("RowEmpty");
        var headerCell1FontStyle = ((TextObject)emptyRow[0]).Font;
        var headerCell2FontStyle = ((TextObject)emptyRow[1]).Font;
        // The logo row is dropped when any one of these holds: the option is off, the license is
        // not valid, or the stored logo is null or shorter than 4 bytes. Otherwise the Logo
        // picture, if the template has one, gets the image converted from the license bytes, with
        // the bundled logo_118x114 resource passed as the second argument to CTypeHelper.ToImage.
        if (!m_RetailSaleInvoiceOptionsDialog.cbShowLogo.Checked || !CLicenseInfo.INSTANCE.IsValid || CLicenseInfo.INSTANCE.Logo == null || CLicenseInfo.INSTANCE.Logo.Length < 4)
            tableInvoiceHeader.RemoveTableRow("RowLogo");
        else
        {
            var pictureObject = report.FindObject("Logo") as PictureObject;
            if (pictureObject != null) pictureObject.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
        }
        // These parameters are set even for rows that may be removed just below; a removed row
        // never displays its parameter.
        report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
        report.SetParameterValue("lblBusinessAddress", BusinessAddress);
        report.SetParameterValue("lblHeading", CLocale.GetTextByName("INVOICE", "Invoice"));

        report.SetParameterValue("lblTaxInformation", m_RetailSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value);
        report.SetParameterValue("lblAdditionalInfo", m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._Value);


        // The business name and address rows each stay only when their option is checked and the
        // value is not blank.
        if (!m_RetailSaleInvoiceOptionsDialog.cbShowBusinessName.Checked || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
            tableInvoiceHeader.RemoveTableRow("RowBusinessName");
        if (!m_RetailSaleInvoiceOptionsDialog.cbShowBusinessAddress.Checked || string.IsNullOrWhiteSpace(BusinessAddress))
            tableInvoiceHeader.RemoveTableRow("RowBusinessAddress");
        // The phone row shows "Phone, Mobile" when both options are checked and both numbers are
        // non-blank. Otherwise it falls back to the phone alone, then to the mobile alone, and the
        // row is removed only when none of these apply. Example: both options checked but a blank
        // mobile shows just the phone.
        if (m_RetailSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked &&
            m_RetailSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked &&
            !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) &&
            !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
            report.SetParameterValue("lblBusinessPhone", string.Format("{0}, {1}", CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
        else if (m_RetailSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
            report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
        else if (m_RetailSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
            report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
        else
            tableInvoiceHeader.RemoveTableRow("RowBusinessPhone");
        // The tax-information and additional-information rows need both their option checked and
        // non-blank text in the matching dialog field.
        if (!m_RetailSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked || string.IsNullOrWhiteSpace(m_RetailSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value))
            tableInvoiceHeader.RemoveTableRow("RowTaxInformation");
        if (!m_RetailSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked || string.IsNullOrWhiteSpace(m_RetailSaleInvoiceOptionsDialog.fldAdditionalInformation._Value))
            tableInvoiceHeader.RemoveTableRow("RowAdditionalInfo");
        // The order-number row is always removed in this preview; the invoice-number row stays
        // only when it is set to show on top.
        tableInvoiceHeader.RemoveTableRow("RowOrderNumber");
        if (!m_RetailSaleInvoiceOptionsDialog.cbShowInvoiceNumberOnTop.Checked)
            tableInvoiceHeader.RemoveTableRow("RowInvoiceNumber");
        // Header rows are added in this order: current date and time, the current user's full
        // name, a Cash payment label, the optional currency name, the walk-in customer's name, and
        // then optional sample account, address and mobile values. Each row's right-to-left
        // setting follows CLocale.
        tableInvoiceHeader.AddRowToInvoiceHeaderTable(rowHeight, "DATE_TIME", headerCell1FontStyle,
            CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateTimeFormat), headerCell2FontStyle,
            _RightToLeft: CLocale.RightToLeft);
        tableInvoiceHeader.AddRowToInvoiceHeaderTable(rowHeight, "CASHIER", headerCell1FontStyle,
            CClientContext.Current.LinkedPOS.CurrentUser.FullName, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft);
        tableInvoiceHeader.AddRowToInvoiceHeaderTable(rowHeight, "PAYMENT", headerCell1FontStyle,
            CLocale.GetTextByName("CASH", "Cash"), headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft);
        // The currency row appears only when its option is checked, with the runtime currency name
        // as its value.
        if (m_RetailSaleInvoiceOptionsDialog.cbShowCurrency.Checked)
            tableInvoiceHeader.AddRowToInvoiceHeaderTable(rowHeight, "CURRENCY", headerCell1FontStyle,
                CRuntimeSettings.CurrencyName, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft);
        tableInvoiceHeader.AddRowToInvoiceHeaderTable(rowHeight, "CUSTOMER", headerCell1FontStyle,
            POSConstants.ACCOUNT_Walk_In_Customer.AccountName, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft);
        // The account, address and mobile rows are independent; each is added only when its own
        // option is checked, using fixed sample text.
        if (m_RetailSaleInvoiceOptionsDialog.cbShowCustomerAccount.Checked)
            tableInvoiceHeader.AddRowToInvoiceHeaderTable(rowHeight, "ACCOUNT", headerCell1FontStyle,
                "C0000001", headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft);
        if (m_RetailSaleInvoiceOptionsDialog.cbShowCustomerAddress.Checked)
            tableInvoiceHeader.AddRowToInvoiceHeaderTable(rowHeight, "ADDRESS", headerCell1FontStyle,
                "Customer Address, Customer City, Customer State, Zip Code", headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft);
        if (m_RetailSaleInvoiceOptionsDialog.cbShowCustomerMobile.Checked)
            tableInvoiceHeader.AddRowToInvoiceHeaderTable(rowHeight, "MOBILE", headerCell1FontStyle,
                "+44-12345678", headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft);

        // Read here and filled after the item columns are adjusted. Its rows are used with no null
        // check, so every template used here needs a table with this name.
        var tableInvoiceSummary = report.FindObject("tblInvoiceSummary") as TableObject;

        // Each column header is localized text looked up by key, with the English fallback as the
        // second argument. Parameter names and keys do not always match: hdrSerNo comes from key
        // "hdrSer#" and hdrItemTotal from "hdrItmTot".
        report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
        report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
        report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
        report.SetParameterValue("hdrManufacturerName", CLocale.GetTextByName("hdrManufacturerName", "Manufacturer"));
        report.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
        report.SetParameterValue("hdrDiscountRate", CLocale.GetTextByName("hdrDiscPct", "Disc (%)"));
        report.SetParameterValue("hdrTaxRate", CLocale.GetTextByName("hdrTaxRate", "Tax Rate"));
        report.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
        report.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
        report.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
        report.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));

        // The item columns are reshaped to fit the template's layout, which is told apart by how
        // many rows tblInvoiceItemsColumns has: one, two or three. Nothing changes when either
        // table is missing or has another row count. The one- and two-row cases index seven
        // columns in both tables.
        TableColumn column1 = null, column2 = null, column3 = null, column4 = null, column5 = null, column6 = null, column7 = null;
        var tableInvoiceColumns = report.FindObject("tblInvoiceItemsColumns") as TableObject;
        var tableInvoiceValues = report.FindObject("tblInvoiceItemsValues") as TableObject;
        if (tableInvoiceColumns != null && tableInvoiceValues != null)
        {
            // In the one-row layout, column5 holds the discount and column6 the tax, since those
            // are the widths zeroed when the matching option is off. Freed width is shared out in
            // parts, four to the item-name column and one to each other visible column, so the
            // table's total width stays the same.
            if (tableInvoiceColumns.Rows.Count == 1)
            {
                column1 = tableInvoiceColumns.Columns[0];
                column2 = tableInvoiceColumns.Columns[1];
                column3 = tableInvoiceColumns.Columns[2];
                column4 = tableInvoiceColumns.Columns[3];
                column5 = tableInvoiceColumns.Columns[4];
                column6 = tableInvoiceColumns.Columns[5];
                column7 = tableInvoiceColumns.Columns[6];
                if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked &&
                    !m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                {
                    // Both hidden: the freed width is split into 7 parts, 4 to column2 and 1 each
                    // to columns 3, 4 and 7. Example: widths of 56 and 56 give parts of 16, so
                    // column2 gains 64 and the other three gain 16 each, 112 in all.
                    var defaultWidth = (column5.Width + column6.Width) / 7.0f;
                    column2.Width += defaultWidth * 4;
                    column3.Width += defaultWidth * 1;
                    column4.Width += defaultWidth * 1;
                    column5.Width = 0f;
                    column6.Width = 0f;
                    column7.Width += defaultWidth * 1;
                }
                else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                {
                    // Only the discount is hidden: column5's width is split into 8 parts, 4 to
                    // column2 and 1 each to columns 3, 4, 6 and 7. For example, 40 gives parts of
                    // 5, so column2 gains 20.
                    var defaultWidth = column5.Width / 8.0f;
                    column2.Width += defaultWidth * 4;
                    column3.Width += defaultWidth * 1;
                    column4.Width += defaultWidth * 1;
                    column5.Width = 0f;
                    column6.Width += defaultWidth * 1;
                    column7.Width += defaultWidth * 1;
                }
                else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                {
                    // Only the tax is hidden: column6's width is split into 8 parts the same way,
                    // with column5 taking the share that column6 took above.
                    var defaultWidth = column6.Width / 8.0f;
                    column2.Width += defaultWidth * 4;
                    column3.Width += defaultWidth * 1;
                    column4.Width += defaultWidth * 1;
                    column5.Width += defaultWidth * 1;
                    column6.Width = 0f;
                    column7.Width += defaultWidth * 1;
                }
                // The value table's columns are set to the header widths so each value stays under
                // its header; without this step the two tables would no longer line up after the
                // resizing.
                if (column1 != null)
                {
                    var column1Value = tableInvoiceValues.Columns[0];
                    var column2Value = tableInvoiceValues.Columns[1];
                    var column3Value = tableInvoiceValues.Columns[2];
                    var column4Value = tableInvoiceValues.Columns[3];
                    var column5Value = tableInvoiceValues.Columns[4];
                    var column6Value = tableInvoiceValues.Columns[5];
                    var column7Value = tableInvoiceValues.Columns[6];
                    column1Value.Width = column1.Width;
                    column2Value.Width = column2.Width;
                    column3Value.Width = column3.Width;
                    column4Value.Width = column4.Width;
                    column5Value.Width = column5.Width;
                    column6Value.Width = column6.Width;
                    column7Value.Width = column7.Width;
                }
            }
            else if (tableInvoiceColumns.Rows.Count == 2)
            {
                column1 = tableInvoiceColumns.Columns[0];
                column2 = tableInvoiceColumns.Columns[1];
                column3 = tableInvoiceColumns.Columns[2];
                column4 = tableInvoiceColumns.Columns[3];
                column5 = tableInvoiceColumns.Columns[4];
                column6 = tableInvoiceColumns.Columns[5];
                column7 = tableInvoiceColumns.Columns[6];
                if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked &&
                    !m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                {
                    // Both hidden: (w4 + w5) / 5 gives the part size, with 4 parts to column2 and
                    // 1 to column3. For example, 30 + 20 gives 10, so column2 gains 40 and column3
                    // gains 10.
                    var defaultWidth = (column4.Width + column5.Width) / 5.0f;
                    column2.Width += defaultWidth * 4;
                    column3.Width += defaultWidth * 1;
                    column4.Width = 0f;
                    column5.Width = 0f;
                }
                else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                {
                    // Only the discount is hidden: column4's width is split into 6 parts, 4 to
                    // column2 and 1 each to columns 3 and 5.
                    var defaultWidth = (column4.Width) / 6.0f;
                    column2.Width += defaultWidth * 4;
                    column3.Width += defaultWidth * 1;
                    column4.Width = 0f;
                    column5.Width += defaultWidth * 1;
                }
                else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                {
                    // Only the tax is hidden: column5's width is split into 6 parts, 4 to column2
                    // and 1 each to columns 3 and 4.
                    var defaultWidth = (column5.Width) / 6.0f;
                    column2.Width += defaultWidth * 4;
                    column3.Width += defaultWidth * 1;
                    column4.Width += defaultWidth * 1;
                    column5.Width = 0f;
                }
                // Copies the adjusted header widths onto the value table, as in the one-row
                // layout.
                if (column2 != null)
                {
                    var column1Value = tableInvoiceValues.Columns[0];
                    var column2Value = tableInvoiceValues.Columns[1];
                    var column3Value = tableInvoiceValues.Columns[2];
                    var column4Value = tableInvoiceValues.Columns[3];
                    var column5Value = tableInvoiceValues.Columns[4];
                    var column6Value = tableInvoiceValues.Columns[5];
                    var column7Value = tableInvoiceValues.Columns[6];
                    column1Value.Width = column1.Width;
                    column2Value.Width = column2.Width;
                    column3Value.Width = column3.Width;
                    column4Value.Width = column4.Width;
                    column5Value.Width = column5.Width;
                    column6Value.Width = column6.Width;
                    column7Value.Width = column7.Width;
                }
            }
            else if (tableInvoiceColumns.Rows.Count == 3)
            {
                column1 = tableInvoiceColumns.Columns[0];
                column2 = tableInvoiceColumns.Columns[1];
                column3 = tableInvoiceColumns.Columns[2];
                column4 = tableInvoiceColumns.Columns[3];
                if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked &&
                    !m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                {
                    // Both hidden: row 1 is removed from the header and value tables together so
                    // their row indices stay aligned.
                    tableInvoiceColumns.Rows.RemoveAt(1);
                    tableInvoiceValues.Rows.RemoveAt(1);
                }
                else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                {
                    // Only the discount is hidden: the first cell of row 1 is widened to span four
                    // columns in both tables. Its header and value text are replaced by the tax
                    // header parameter and a FormatNumber expression over SaleOrder.ItemTax, so
                    // the row shows only the tax.
                    tableInvoiceColumns.Rows[1][0].ColSpan = 4;
                    tableInvoiceColumns.Rows[1][1].ColSpan = 1;
                    tableInvoiceColumns.Rows[1][2].ColSpan = 1;
                    tableInvoiceColumns.Rows[1][3].ColSpan = 1;
                    tableInvoiceColumns.Rows[1][0].Text = "[hdrTax]";
                    tableInvoiceValues.Rows[1][0].ColSpan = 4;
                    tableInvoiceValues.Rows[1][1].ColSpan = 1;
                    tableInvoiceValues.Rows[1][2].ColSpan = 1;
                    tableInvoiceValues.Rows[1][3].ColSpan = 1;
                    tableInvoiceValues.Rows[1][0].Text = "[FormatNumber([SaleOrder.ItemTax],[DigitsAfterDecimalInAmount])]";
                }
                else if (!m_RetailSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                {
                    // Only the tax is hidden: the cells get the same spans, but the first cell
                    // keeps its own text.
                    tableInvoiceColumns.Rows[1][0].ColSpan = 4;
                    tableInvoiceColumns.Rows[1][1].ColSpan = 1;
                    tableInvoiceColumns.Rows[1][2].ColSpan = 1;
                    tableInvoiceColumns.Rows[1][3].ColSpan = 1;
                    tableInvoiceValues.Rows[1][0].ColSpan = 4;
                    tableInvoiceValues.Rows[1][1].ColSpan = 1;
                    tableInvoiceValues.Rows[1][2].ColSpan = 1;
                    tableInvoiceValues.Rows[1][3].ColSpan = 1;
                }
            }
        }

        // Row 0 of the summary table is the style sample; its height and fonts must be read before
        // RemoveAt, otherwise the code would read a different row or none at all.
        rowHeight = tableInvoiceSummary.Rows[0].Height;
        headerCell1FontStyle = ((TextObject)tableInvoiceSummary.Rows[0][0]).Font;
        headerCell2FontStyle = ((TextObject)tableInvoiceSummary.Rows[0][1]).Font;

        tableInvoiceSummary.Rows.RemoveAt(0);
        // With the sample items these rows carry SUB_TOTAL 414.54, DISCOUNT 82.91, TAX 56.38,
        // CHARGES 0, TOTAL 388.01, PAID 388.01, and UNPAID and CHANGE 0. The currency-symbol
        // option is passed through unchanged to every row.
        tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "SUB_TOTAL", headerCell1FontStyle, TotalSale, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
            _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "DISCOUNT", headerCell1FontStyle, TotalDiscount, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
            _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "TAX", headerCell1FontStyle, TotalTax, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
            _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "CHARGES", headerCell1FontStyle, TotalCharges, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
            _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "TOTAL", headerCell1FontStyle, TotalPaid, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
            _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "PAID", headerCell1FontStyle, Saved, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
            _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "UNPAID", headerCell1FontStyle, 0, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
            _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "CHANGE", headerCell1FontStyle, 0, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
            _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        // Two fixed sample balances are added only when the customer balance option is checked;
        // they are passed with four decimals as they stand.
        if (m_RetailSaleInvoiceOptionsDialog.cbShowCustomerBalance.Checked)
        {
            tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "lblCustomerPreviousBalance", headerCell1FontStyle, 1234.6543m, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
                _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tableInvoiceSummary.AddRowToInvoiceSummaryTable(rowHeight, "lblCustomerBalance", headerCell1FontStyle, 4567.6543m, headerCell2FontStyle, _RightToLeft: CLocale.RightToLeft,
                _ShowCurrencySymbol: m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
        }

        // The tax-summary table is optional. Row 1 is the style sample and is removed before row 0
        // is considered, so index 0 still refers to the header row at that point.
        var tableTaxSummary = report.FindObject("tblTaxSummary") as TableObject;
        if (tableTaxSummary != null)
        {
            headerCell2FontStyle = ((TextObject)tableTaxSummary.Rows[1][0]).Font;
            rowHeight = tableTaxSummary.Rows[1].Height;
            tableTaxSummary.Rows.RemoveAt(1);
            // With the slabs summary off, the header row is removed too and the table is left
            // empty.
            if (!m_RetailSaleInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked)
                tableTaxSummary.Rows.RemoveAt(0);
            else
            {
                // These four headers label, in order, the four cells added to each row below:
                // rate, amount before tax, tax and total.
                report.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                report.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                report.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                report.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));

                // Three sample slabs on a before-tax amount of 100: 0% gives tax 0 and total 100,
                // 5% gives 5 and 105, and 10% gives 10 and 110. Every cell gets the sample row's
                // font, padding of 2 and borders on all sides, and the number cells are
                // right-aligned.
                var taxRow = new TableRow();
                taxRow.Height = rowHeight;
                var taxRateCell = new TableCell();
                taxRateCell.Text = "0%";
                taxRateCell.Font = headerCell2FontStyle;
                taxRateCell.Padding = new System.Windows.Forms.Padding(2);
                taxRateCell.Border = new Border { Lines = BorderLines.All };
                var taxDescCell = new TableCell();
                taxDescCell.Text = CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount);
                taxDescCell.Font = headerCell2FontStyle;
                taxDescCell.Padding = new System.Windows.Forms.Padding(2);
                taxDescCell.Border = new Border { Lines = BorderLines.All };
                taxDescCell.HorzAlign = HorzAlign.Right;
                var taxBefore = new TableCell();
                taxBefore.Text = CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount);
                taxBefore.Font = headerCell2FontStyle;
                taxBefore.Padding = new System.Windows.Forms.Padding(2);
                taxBefore.Border = new Border { Lines = BorderLines.All };
                taxBefore.HorzAlign = HorzAlign.Right;
                TableCell taxAmount = null;
                // The two branches differ only in the total cell's text, which starts with the
                // runtime currency symbol when the summary currency-symbol option is checked.
                if (m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                {
                    taxAmount = new TableCell();
                    taxAmount.Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount);
                    taxAmount.Font = headerCell2FontStyle;
                    taxAmount.Padding = new System.Windows.Forms.Padding(2);
                    taxAmount.Border = new Border { Lines = BorderLines.All };
                    taxAmount.HorzAlign = HorzAlign.Right;
                }
                else
                {
                    taxAmount = new TableCell();
                    taxAmount.Text = CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount);
                    taxAmount.Font = headerCell2FontStyle;
                    taxAmount.Padding = new System.Windows.Forms.Padding(2);
                    taxAmount.Border = new Border { Lines = BorderLines.All };
                    taxAmount.HorzAlign = HorzAlign.Right;
                }
                // Cells are added in the same order as the four header labels, and the row goes
                // after any rows already in the table.
                taxRow.AddChild(taxRateCell);
                taxRow.AddChild(taxDescCell);
                taxRow.AddChild(taxBefore);
                taxRow.AddChild(taxAmount);
                tableTaxSummary.Rows.Add(taxRow);

                // The 5% slab: tax 5 on 100, total 105.
                taxRow = new TableRow();
                taxRow.Height = rowHeight;
                taxRateCell = new TableCell();
                taxRateCell.Text = "5%";
                taxRateCell.Font = headerCell2FontStyle;
                taxRateCell.Padding = new System.Windows.Forms.Padding(2);
                taxRateCell.Border = new Border { Lines = BorderLines.All };
                taxDescCell = new TableCell();
                taxDescCell.Text = CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount);
                taxDescCell.Font = headerCell2FontStyle;
                taxDescCell.Padding = new System.Windows.Forms.Padding(2);
                taxDescCell.Border = new Border { Lines = BorderLines.All };
                taxDescCell.HorzAlign = HorzAlign.Right;
                taxBefore = new TableCell();
                taxBefore.Text = CFormatHelper.FormatNumber(5, CLocale.DigitsAfterDecimalInAmount);
                taxBefore.Font = headerCell2FontStyle;
                taxBefore.Padding = new System.Windows.Forms.Padding(2);
                taxBefore.Border = new Border { Lines = BorderLines.All };
                taxBefore.HorzAlign = HorzAlign.Right;
                if (m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                {
                    taxAmount = new TableCell();
                    taxAmount.Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.FormatNumber(105, CLocale.DigitsAfterDecimalInAmount);
                    taxAmount.Font = headerCell2FontStyle;
                    taxAmount.Padding = new System.Windows.Forms.Padding(2);
                    taxAmount.Border = new Border { Lines = BorderLines.All };
                    taxAmount.HorzAlign = HorzAlign.Right;
                }
                else
                {
                    taxAmount = new TableCell();
                    taxAmount.Text = CFormatHelper.FormatNumber(105, CLocale.DigitsAfterDecimalInAmount);
                    taxAmount.Font = headerCell2FontStyle;
                    taxAmount.Padding = new System.Windows.Forms.Padding(2);
                    taxAmount.Border = new Border { Lines = BorderLines.All };
                    taxAmount.HorzAlign = HorzAlign.Right;
                }
                taxRow.AddChild(taxRateCell);
                taxRow.AddChild(taxDescCell);
                taxRow.AddChild(taxBefore);
                taxRow.AddChild(taxAmount);
                tableTaxSummary.Rows.Add(taxRow);

                // The 10% slab: tax 10 on 100, total 110.
                taxRow = new TableRow();
                taxRow.Height = rowHeight;
                taxRateCell = new TableCell();
                taxRateCell.Text = "10%";
                taxRateCell.Font = headerCell2FontStyle;
                taxRateCell.Padding = new System.Windows.Forms.Padding(2);
                taxRateCell.Border = new Border { Lines = BorderLines.All };
                taxDescCell = new TableCell();
                taxDescCell.Text = CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount);
                taxDescCell.Font = headerCell2FontStyle;
                taxDescCell.Padding = new System.Windows.Forms.Padding(2);
                taxDescCell.Border = new Border { Lines = BorderLines.All };
                taxDescCell.HorzAlign = HorzAlign.Right;
                taxBefore = new TableCell();
                taxBefore.Text = CFormatHelper.FormatNumber(10, CLocale.DigitsAfterDecimalInAmount);
                taxBefore.Font = headerCell2FontStyle;
                taxBefore.Padding = new System.Windows.Forms.Padding(2);
                taxBefore.Border = new Border { Lines = BorderLines.All };
                taxBefore.HorzAlign = HorzAlign.Right;
                if (m_RetailSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                {
                    taxAmount = new TableCell();
                    taxAmount.Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.FormatNumber(110, CLocale.DigitsAfterDecimalInAmount);
                    taxAmount.Font = headerCell2FontStyle;
                    taxAmount.Padding = new System.Windows.Forms.Padding(2);
                    taxAmount.Border = new Border { Lines = BorderLines.All };
                    taxAmount.HorzAlign = HorzAlign.Right;
                }
                else
                {
                    taxAmount = new TableCell();
                    taxAmount.Text = CFormatHelper.FormatNumber(110, CLocale.DigitsAfterDecimalInAmount);
                    taxAmount.Font = headerCell2FontStyle;
                    taxAmount.Padding = new System.Windows.Forms.Padding(2);
                    taxAmount.Border = new Border { Lines = BorderLines.All };
                    taxAmount.HorzAlign = HorzAlign.Right;
                }
                taxRow.AddChild(taxRateCell);
                taxRow.AddChild(taxDescCell);
                taxRow.AddChild(taxBefore);
                taxRow.AddChild(taxAmount);
                tableTaxSummary.Rows.Add(taxRow);
            }
        }

        // The payment-details table is optional. Row 0 is read as the style sample and removed,
        // and what is added depends on two options: multiple payment details and foreign
        // currencies.
        var tableForeignCurrencies = report.FindObject("tblForeignCurrencies") as TableObject;
        if (tableForeignCurrencies != null)
        {
            headerCell2FontStyle = ((TextObject)tableForeignCurrencies.Rows[0][0]).Font;
            rowHeight = tableForeignCurrencies.Rows[0].Height;
            tableForeignCurrencies.Rows.RemoveAt(0);
            if (m_RetailSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked && m_RetailSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked)
            {
                // Both options on: a cash line of 50 and a debit-card line of 100, a blank row
                // spanning both columns, then a foreign-currency line. That line reads 10 units at
                // 256.00 GBP each, 10 × 256 = 2560.
                var currencySaleRow = new TableRow();
                currencySaleRow.Height = rowHeight;
                var rowHeading1 = new TableCell();
                rowHeading1.Text = GetFormattedLabel("CASH", CLocale.RightToLeft);
                rowHeading1.Font = headerCell2FontStyle;
                rowHeading1.Padding = new System.Windows.Forms.Padding(1);
                rowHeading1.HorzAlign = HorzAlign.Right;
                var rowHeading2 = new TableCell();
                rowHeading2.Text = CFormatHelper.FormatNumber(50, CLocale.DigitsAfterDecimalInAmount);
                rowHeading2.Font = headerCell2FontStyle;
                rowHeading2.Padding = new System.Windows.Forms.Padding(1);
                rowHeading2.HorzAlign = HorzAlign.Right;
                currencySaleRow.AddChild(rowHeading1);
                currencySaleRow.AddChild(rowHeading2);
                tableForeignCurrencies.Rows.Add(currencySaleRow);
                currencySaleRow = new TableRow();
                currencySaleRow.Height = rowHeight;
                rowHeading1 = new TableCell();
                rowHeading1.Text = GetFormattedLabel("DEBITCARD", CLocale.RightToLeft);
                rowHeading1.Font = headerCell2FontStyle;
                rowHeading1.Padding = new System.Windows.Forms.Padding(1);
                rowHeading1.HorzAlign = HorzAlign.Right;
                rowHeading2 = new TableCell();
                rowHeading2.Text = CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount);
                rowHeading2.Font = headerCell2FontStyle;
                rowHeading2.Padding = new System.Windows.Forms.Padding(1);
                rowHeading2.HorzAlign = HorzAlign.Right;
                currencySaleRow.AddChild(rowHeading1);
                currencySaleRow.AddChild(rowHeading2);
                tableForeignCurrencies.Rows.Add(currencySaleRow);
                var cSalesHeaderCurrencyRow = new TableRow();
                cSalesHeaderCurrencyRow.Height = rowHeight;
                rowHeading1 = new TableCell();
                rowHeading1.Text = "";
                rowHeading1.ColSpan = 2;
                // Both names point to the same single cell, so the row holds one cell spanning two
                // columns.
                rowHeading2 = rowHeading1;
                cSalesHeaderCurrencyRow.AddChild(rowHeading2);
                tableForeignCurrencies.Rows.Add(cSalesHeaderCurrencyRow);
                var localRow = new TableRow();
                localRow.Height = rowHeight;
                rowHeading1 = new TableCell();
                rowHeading1.Text = CRuntimeSettings.CurrencySymbol + ": 10@256.00 GBP: " + CFormatHelper.FormatNumber(2560, CLocale.DigitsAfterDecimalInAmount);
                rowHeading1.Font = headerCell2FontStyle;
                rowHeading1.Padding = new System.Windows.Forms.Padding(1);
                rowHeading1.HorzAlign = HorzAlign.Right;
                rowHeading1.ColSpan = 2;
                rowHeading2 = rowHeading1;
                localRow.AddChild(rowHeading2);
                tableForeignCurrencies.Rows.Add(localRow);
            }
            else if (m_RetailSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked)
            {
                var currencySaleRow = new TableRow();
                currencySaleRow.Height = rowHeight;
                var rowHeading1 = new TableCell();
                rowHeading1.Text = GetFormattedLabel("CASH", CLocale.RightToLeft);
                rowHeading1.Font = headerCell2FontStyle;
                rowHeading1.Padding = new System.Windows.Forms.Padding(1);
                rowHeading1.HorzAlign = HorzAlign.Right;
                var rowHeading2 = new TableCell();
                rowHeading2.Text = CFormatHelper.FormatNumber(50, CLocale.DigitsAfterDecimalInAmount);
                rowHeading2.Font = headerCell2FontStyle;
                rowHeading2.Padding = new System.Windows.Forms.Padding(1);
                rowHeading2.HorzAlign = HorzAlign.Right;
                currencySaleRow.AddChild(rowHeading1);
                currencySaleRow.AddChild(rowHeading2);
                tableForeignCurrencies.Rows.Add(currencySaleRow);
                currencySaleRow = new TableRow();
                currencySaleRow.Height = rowHeight;
                rowHeading1 = new TableCell();
                rowHeading1.Text = GetFormattedLabel("DEBITCARD", CLocale.RightToLeft);
                rowHeading1.Font = headerCell2FontStyle;
                rowHeading1.Padding = new System.Windows.Forms.Padding(1);
                rowHeading1.HorzAlign = HorzAlign.Right;
                rowHeading2 = new TableCell();
                rowHeading2.Text = CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount);
                rowHeading2.Font = headerCell2FontStyle;
                rowHeading2.Padding = new System.Windows.Forms.Padding(1);
                rowHeading2.HorzAlign = HorzAlign.Right;
                currencySaleRow.AddChild(rowHeading1);
                currencySaleRow.AddChild(rowHeading2);
                tableForeignCurrencies.Rows.Add(currencySaleRow);
            }
            else if (m_RetailSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked)
            {
                var cSalesHeaderCurrencyRow = new TableRow();
                cSalesHeaderCurrencyRow.Height = rowHeight;
                var rowHeading1 = new TableCell();
                rowHeading1.Text = CRuntimeSettings.CurrencySymbol + ": 10@256.00 GBP: " + CFormatHelper.FormatNumber(2560, CLocale.DigitsAfterDecimalInAmount);
                rowHeading1.Font = headerCell2FontStyle;
                rowHeading1.Padding = new System.Windows.Forms.Padding(1);
                rowHeading1.HorzAlign = HorzAlign.Right;
                rowHeading1.ColSpan = 2;
                cSalesHeaderCurrencyRow.AddChild(rowHeading1);
                tableForeignCurrencies.Rows.Add(cSalesHeaderCurrencyRow);
            }
        }

        // Tip and notes labels are always hidden in this preview; the comment label and value
        // appear, with sample text, only when the comments option is checked.
        report.SuppressTextObjectEx("lblBillTip");
        report.SuppressTextObjectEx("lblBillNotes");
        if (!m_RetailSaleInvoiceOptionsDialog.cbShowInvoiceComments.Checked)
        {
            report.SuppressTextObjectEx("lblComments");
            report.SuppressTextObjectEx("valComments");
        }
        else
        {
            report.SetParameterValue("lblComments", GetFormattedLabel("lblComments", CLocale.RightToLeft));
            report.SetParameterValue("valComments", "Invoice comments added when saving invoice.");
        }
        // Greetings and terms are taken directly from the dialog's text boxes, so the preview
        // shows whatever is typed there.
        report.SetParameterValue("valGreetings", m_RetailSaleInvoiceOptionsDialog.txtGreetings.Text);
        report.SetParameterValue("valTerms", m_RetailSaleInvoiceOptionsDialog.txtTermsAndConditions.Text);
        // The sample invoice number is today's year, two-digit month and two-digit day followed by
        // "1" padded to eight digits; a four-digit year gives 16 characters ending in 00000001.
        report.SetParameterValue("valInvoiceNumber", string.Format("{0}{1:00}{2:00}{3}", DateTime.Today.Year,
            DateTime.Today.Month, DateTime.Today.Day, ("1").ToString().PadLeft(8, '0')));
        // The external invoice number is always hidden. Then either the text invoice number is
        // hidden when the barcode option is on, or the barcode object is suppressed, with
        // valQRCode and ReportSummary1 passed as extra arguments to SuppressObject.
        report.SuppressTextObjectEx("valExternalInvoiceNumber");
        if (m_RetailSaleInvoiceOptionsDialog.cbShowBarcode.Checked)
            report.SuppressTextObjectEx("txtValInvoiceNumber");
        else
            report.SuppressObject("barcodeValInvoiceNumber", new[] { "valQRCode" }, new[] { "ReportSummary1" }, null);
        // The QR code carries the same value as the invoice number and is suppressed when its
        // option is off.
        report.SetParameterValue("valQRCode", string.Format("{0}{1:00}{2:00}{3}", DateTime.Today.Year,
            DateTime.Today.Month, DateTime.Today.Day, ("1").ToString().PadLeft(8, '0')));
        if (!m_RetailSaleInvoiceOptionsDialog.cbShowQRCode.Checked)
            report.SuppressObject("valQRCode", null, new[] { "ReportSummary1" }, null);

        // The report is set to scale its output and to use the printer chosen in the combo, and
        // the print dialog is enabled.
        report.PrintSettings.PrintMode = PrintMode.Scale;
        report.PrintSettings.Printer = cboRetailInvoicePrinter._SelectedValue;
        // The paper defaults to a size named A4. When printer settings are found, the selected
        // paper name is looked up, and if it is not found the first size the printer lists is used
        // instead.
        var printerSettings = CPrinterHelper.GetPrinterOrDefaultSettings(cboRetailInvoicePrinter._SelectedValue);
        var paperSize = new System.Drawing.Printing.PaperSize { PaperName = PAPER_SIZE_A4 };
        if (printerSettings != null)
        {
            var thisPaperSize = CPrinterHelper.GetPaperSizeByNameOrDefault(printerSettings, cboRetailInvoicePrintingPaperSize._SelectedValue);
            if (thisPaperSize != null) paperSize = thisPaperSize;
            else paperSize = printerSettings.PaperSizes[0];
        }
        // The chosen size is written back into the printer's default page settings, and its raw
        // kind is passed to the report's print settings.
        printerSettings.DefaultPageSettings.PaperSize = paperSize;

        report.PrintSettings.PrintOnSheetRawPaperSize = paperSize.RawKind;

        report.PrintSettings.ShowDialog = true;
        // PaperSize width and height are in hundredths of an inch; dividing by Units.Millimeters
        // and multiplying by Units.HundrethsOfInch turns them into millimetres for the page, so a
        // width of 827 becomes about 210 mm.
        page.PaperWidth = (float)printerSettings.DefaultPageSettings.PaperSize.Width / Units.Millimeters * Units.HundrethsOfInch;
        page.PaperHeight = (float)printerSettings.DefaultPageSettings.PaperSize.Height / Units.Millimeters * Units.HundrethsOfInch;
        // The preview control is bound before Prepare, and the prepared pages are shown in it only
        // when Prepare returns true.
        report.Preview = ctrlPrintPreviewRetailInvoices;
        if (report.Prepare())
            report.ShowPrepared();
    }

    #endregion
}
}

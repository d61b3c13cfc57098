/*
 * Builds an on-screen preview of the property invoice with FastReport, filling a layout template
 * with values assembled from literals in this method. The .frx file is chosen from the paper-size
 * combo, then text parameters are set and header rows removed or added according to the options
 * dialog and license information. The billing and payment tables are then expanded with two
 * billing lines and three payments, and the row pattern for each item depends on how many rows the
 * template table has. Summary, tax-slab, comment and barcode sections follow, and the printer and
 * paper combos size the first page before the report is prepared into
 * ctrlPrintPreviewPropertyInvoice. Every option is read from the checkboxes and text fields of
 * m_PropertyInvoiceOptionsDialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using FastReport;
using FastReport.Table;
using System.Drawing.Printing;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
        #region Print Instant Invoices from Properties

        /// <summary>
        /// Renders the invoice preview from the current option settings each time it is called. It
        /// creates a new Report each time, so nothing from an earlier preview carries over, and it
        /// reads the dialog's checkboxes at many points, so their state at call time decides the
        /// whole layout. The result is shown through the preview control assigned near the end.
        /// Nothing is returned.
        /// </summary>
        private void PreviewPropertyInvoice()
        {
            // When m_LoadPropertyInvoicePreview is false the method returns at once: no template
            // is loaded and the preview control keeps whatever it showed before.
            if (!m_LoadPropertyInvoicePreview) return;

            // Default template name, used when the paper-size combo has no usable selection.
            string fileName = "PropertyOrderReceipt.frx";

            // The mapped file replaces the default only when the combo value is non-blank and is a
            // key of PropertyInvoicePaperSizeMap; a blank value or an unknown key leaves
            // "PropertyOrderReceipt.frx" in place.
            if (!String.IsNullOrWhiteSpace(cboPropertyInvoicePrintingSize._SelectedValue) && PropertyInvoicePaperSizeMap.ContainsKey(cboPropertyInvoicePrintingSize._SelectedValue))
            {
                fileName = PropertyInvoicePaperSizeMap[cboPropertyInvoicePrintingSize._SelectedValue];
            }

            // A fresh report is built for every preview. All the table edits below change this
            // in-memory copy and never the .frx file on disk.
            Report _InvoiceReport = new Report();
            // The template is loaded from the shared reports directory. If the file there is
            // missing or unreadable, the Load call fails before any parameter is set.
            _InvoiceReport.Load(Path.Combine(CReportManagerEx.ReportsDirectory, fileName));

            // These four locale settings are passed as report parameters, so expressions inside
            // the template can format dates and numbers the same way the code below does through
            // CFormatHelper.
            _InvoiceReport.SetParameterValue("DateFormat", CLocale.DateFormat);
            _InvoiceReport.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
            _InvoiceReport.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
            _InvoiceReport.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);

            // A reference to the first page is kept so its paper width and height can be set from
            // the chosen printer's paper size at the end.
            ReportPage firstPage = _InvoiceReport.Pages[0] as ReportPage;

            // The header table must exist in the template. The result of the "as" cast is used
            // without a null check, so a template without "tblInvoiceHeaders" fails on the next
            // line.
            var tblInvoiceHeader = _InvoiceReport.FindObject("tblInvoiceHeaders") as TableObject;
            // The row height is read while "RowInvoiceNumber" still exists, because that row may
            // be removed further down. Every header row added later reuses this height.
            var InvoiceHeaderRowHeight = tblInvoiceHeader.FindTableRow("RowInvoiceNumber").Height;
            // "RowEmpty" stays in the table. Its cells act only as a font source: cell 0 gives the
            // label font and cell 1 gives the value font for the rows added below.
            var RowEmpty = tblInvoiceHeader.FindTableRow("RowEmpty");

            var rowHeaderFont = RowEmpty[0].Font;
            var rowValueFont = RowEmpty[1].Font;

            // The logo row is dropped if the option is off, the license is not valid, or the
            // license logo is null or shorter than four elements. In every other case the row
            // stays and the picture is filled in.
            if (!m_PropertyInvoiceOptionsDialog.cbShowLogo.Checked || !CLicenseInfo.INSTANCE.IsValid || CLicenseInfo.INSTANCE.Logo==null || CLicenseInfo.INSTANCE.Logo.Length<4)
            {
                tblInvoiceHeader.RemoveTableRow("RowLogo");
            }
            else
            {
                // The picture object is looked up by name. If the template has no "Logo" object
                // the row stays but no image is assigned to it.
                var logo = _InvoiceReport.FindObject("Logo") as FastReport.PictureObject;
                if (logo != null)
                {
                    // CTypeHelper.ToImage receives the license logo data and a bundled resource
                    // image, and its result becomes the picture's image.
                    logo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Properties.Resources.logo_118x114);
                }
            }

            // Parameters are set even for rows that get removed just below. Setting a parameter
            // has no visible effect once the row that shows it is gone.
            _InvoiceReport.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
            _InvoiceReport.SetParameterValue("lblBusinessAddress", BusinessAddress);
            _InvoiceReport.SetParameterValue("lblHeading", $"{CLocale.GetTextByName("INVOICE", "Invoice")}");
            // The tax and additional-information texts come directly from the dialog fields.
            // Whether they appear is decided by the visibility checks further down.
            _InvoiceReport.SetParameterValue("lblTaxInformation", m_PropertyInvoiceOptionsDialog.fldDisplayTaxInformation._Value);
            _InvoiceReport.SetParameterValue("lblAdditionalInfo", m_PropertyInvoiceOptionsDialog.fldAdditionalInformation._Value);

            // The business-name row is removed when its checkbox is cleared or when the license
            // holds no non-blank name, so an empty line is never left behind.
            if (!m_PropertyInvoiceOptionsDialog.cbShowBusinessName.Checked || String.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
            {
                tblInvoiceHeader.RemoveTableRow("RowBusinessName");
            }

            // BusinessAddress is a member of this class. The row is removed when its option is off
            // or the address is blank.
            if (!m_PropertyInvoiceOptionsDialog.cbShowBusinessAddress.Checked || String.IsNullOrWhiteSpace(BusinessAddress))
            {
                tblInvoiceHeader.RemoveTableRow("RowBusinessAddress");
            }

            // With both options on and both numbers present, they are joined with a comma and a
            // space. For example, phone "111" and mobile "222" give "111, 222".
            if (m_PropertyInvoiceOptionsDialog.cbShowBusinessPhone.Checked && m_PropertyInvoiceOptionsDialog.cbShowBusinessMobile.Checked && !String.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) && !String.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
            {
                _InvoiceReport.SetParameterValue("lblBusinessPhone", $"{CLicenseInfo.INSTANCE.Phone}, {CLicenseInfo.INSTANCE.Mobile}");
            }
            else if (m_PropertyInvoiceOptionsDialog.cbShowBusinessPhone.Checked  && !String.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
            {
                // Only the phone is shown when its option is on and it is non-blank. This branch
                // is reached when the combined case above did not apply, for example when the
                // mobile is blank or the mobile option is off.
                _InvoiceReport.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
            }
            else if (m_PropertyInvoiceOptionsDialog.cbShowBusinessMobile.Checked && !String.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
            {
                // Only the mobile is shown when the phone branch did not apply, its option is on,
                // and the mobile is non-blank.
                _InvoiceReport.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
            }
            else
            {
                // No number qualified, so the phone row is removed instead of showing an empty
                // parameter.
                tblInvoiceHeader.RemoveTableRow("RowBusinessPhone");
            }

            // The tax-information row needs both its checkbox and a non-blank text in the dialog
            // field.
            if (!m_PropertyInvoiceOptionsDialog.cbShowTaxInformation.Checked || String.IsNullOrWhiteSpace(m_PropertyInvoiceOptionsDialog.fldDisplayTaxInformation._Value))
            {
                tblInvoiceHeader.RemoveTableRow("RowTaxInformation");
            }

            // The same rule holds for additional information: both a checked option and non-blank
            // text are needed.
            if (!m_PropertyInvoiceOptionsDialog.cbShowAdditionalInformation.Checked || String.IsNullOrWhiteSpace(m_PropertyInvoiceOptionsDialog.fldAdditionalInformation._Value))
            {
                tblInvoiceHeader.RemoveTableRow("RowAdditionalInfo");
            }


            // The order-number row is removed on every call that gets past the gate. No option
            // controls it in this layout.
            tblInvoiceHeader.RemoveTableRow("RowOrderNumber");

            // The invoice-number row at the top depends on its checkbox. Its height was already
            // captured earlier, so removing it here does not affect the rows added below.
            if (!m_PropertyInvoiceOptionsDialog.cbShowPropertyInvoiceNumberOnTop.Checked)
            {
                tblInvoiceHeader.RemoveTableRow("RowInvoiceNumber");
            }

            // Key/value rows are appended in the order of these calls. Each call gets the captured
            // row height, the label and value fonts from "RowEmpty", and the locale's
            // right-to-left flag. The date-time value is the current time formatted with
            // CLocale.DateTimeFormat.
            tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "DATE_TIME", rowHeaderFont, CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateTimeFormat), rowValueFont, CLocale.RightToLeft);
            // The cashier row shows the full name of the user currently logged into the linked POS
            // client context.
            tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "CASHIER", rowHeaderFont, CClientContext.Current.LinkedPOS.CurrentUser.FullName, rowValueFont, CLocale.RightToLeft);

            // The currency row is optional. It shows CRuntimeSettings.CurrencyName when the
            // currency checkbox is ticked.
            if (m_PropertyInvoiceOptionsDialog.cbShowCurrency.Checked)
            {
                tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "CURRENCY", rowHeaderFont, CRuntimeSettings.CurrencyName, rowValueFont, CLocale.RightToLeft);
            }

            // The customer row is always added, using the account name of the walk-in customer
            // constant. The account, address and mobile rows that follow each depend on their own
            // checkbox.
            tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "CUSTOMER", rowHeaderFont, POSConstants.ACCOUNT_Walk_In_Customer.AccountName, rowValueFont, CLocale.RightToLeft);
            if (m_PropertyInvoiceOptionsDialog.cbShowCustomerAccount.Checked)
            {
                tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "ACCOUNT", rowHeaderFont, $"C0000001", rowValueFont, CLocale.RightToLeft);
            }
            if (m_PropertyInvoiceOptionsDialog.cbShowCustomerAddress.Checked)
            {
                tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "ADDRESS", rowHeaderFont, $"Customer Address, Customer City, Customer State, Zip Code", rowValueFont, CLocale.RightToLeft);
            }
            if (m_PropertyInvoiceOptionsDialog.cbShowCustomerMobile.Checked)
            {
                tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "MOBILE", rowHeaderFont, $"+44-20000001", rowValueFont, CLocale.RightToLeft);
            }
            // Reference, floor and unit rows are added on every call, with literal text values.
            tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "REFERENCE", rowHeaderFont, $"575UZ58D8", rowValueFont, CLocale.RightToLeft);
            tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "FLOOR", rowHeaderFont, $"Floor1", rowValueFont, CLocale.RightToLeft);
            tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "UNIT", rowHeaderFont, $"R1", rowValueFont, CLocale.RightToLeft);
            // The stay period runs from the current date-time in the FROM row to a point three
            // days later in the TO row. Both use the same date-time format as the first header
            // row.
            tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "FROM", rowHeaderFont, CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateTimeFormat), rowValueFont, CLocale.RightToLeft);
            tblInvoiceHeader.AddRowToInvoiceHeaderTable(InvoiceHeaderRowHeight, "TO", rowHeaderFont, CFormatHelper.FormDateTime(CDT.GetCurrentDateTime().AddDays(3), CLocale.DateTimeFormat), rowValueFont, CLocale.RightToLeft);

            // Column and section captions are looked up through CLocale.GetTextByName. The second
            // argument is the English text passed alongside each name key.
            _InvoiceReport.SetParameterValue("hdrBillingDetails", $"{CLocale.GetTextByName("hdrBillingDetails", "Billing Details")}");
            _InvoiceReport.SetParameterValue("hdrPaymentDetails", $"{CLocale.GetTextByName("hdrPaymentDetails", "Payment Details")}");
            _InvoiceReport.SetParameterValue("hdrDate", $"{CLocale.GetTextByName("hdrDate", "Date")}");
            _InvoiceReport.SetParameterValue("hdrDescription", $"{CLocale.GetTextByName("hdrDescription", "Description")}");
            _InvoiceReport.SetParameterValue("hdrPrice", $"{CLocale.GetTextByName("hdrPrice", "Price")}");
            _InvoiceReport.SetParameterValue("hdrDisc", $"{CLocale.GetTextByName("hdrDisc", "Disc")}");
            _InvoiceReport.SetParameterValue("hdrTaxable", $"{CLocale.GetTextByName("TAXABLE", "Taxable")}");
            _InvoiceReport.SetParameterValue("hdrTax", $"{CLocale.GetTextByName("hdrTax", "Tax")}");
            _InvoiceReport.SetParameterValue("hdrNetPrice", $"{CLocale.GetTextByName("hdrNetPrice", "Net Price")}");
            _InvoiceReport.SetParameterValue("hdrMode", $"{CLocale.GetTextByName("MODE", "Mode")}");
            _InvoiceReport.SetParameterValue("hdrAmount", $"{CLocale.GetTextByName("hdrAmount", "Amount")}");

            // One generated id links the billing lines and the payments below through their
            // PropertyReservationIdFK values.
            string PropertyReservationId = Guid.NewGuid().ToString();
            VMPropertyReservationBilling PropertyReservationBilling = null;
            List<VMPropertyReservationBilling> listReservationBilling = new List<VMPropertyReservationBilling>();

            // First billing line: 100 before tax plus 18 tax gives a net of 118. Its description
            // names today's weekday and a today-to-tomorrow range in MM/dd form, such as "Monday
            // Night Charges for" followed by two month/day values one day apart.
            listReservationBilling.Add(new VMPropertyReservationBilling()
            {
                PropertyReservationBillingIdPK = Guid.NewGuid().ToString(),
                PropertyReservationIdFK = PropertyReservationId,
                Description = $"{DateTime.Today.DayOfWeek.ToString()} Night Charges for {DateTime.Today.ToString("MM/dd")}-{DateTime.Today.AddDays(1).ToString("MM/dd")}",
                BillingDate = DateTime.Today,
                BillingAmount = 100.0M,
                TaxableBillingAmount = 100.0m,
                TaxAmount = 18.0m,
                NetBillingAmount = 118.00m
            });

            // Second line with the same amounts, covering tomorrow to the day after. Its
            // BillingDate is still today. Together the two lines give 200 before tax, 36 tax and
            // 236 net, the figures used later in the summary tables.
            listReservationBilling.Add(new VMPropertyReservationBilling()
            {
                PropertyReservationBillingIdPK = Guid.NewGuid().ToString(),
                PropertyReservationIdFK = PropertyReservationId,
                Description = $"{DateTime.Today.AddDays(1).DayOfWeek.ToString()} Night Charges for {DateTime.Today.AddDays(1).ToString("MM/dd")}-{DateTime.Today.AddDays(2).ToString("MM/dd")}",
                BillingDate = DateTime.Today,
                BillingAmount = 100.0M,
                TaxableBillingAmount = 100.0m,
                TaxAmount = 18.0m,
                NetBillingAmount = 118.00m
            });

            // The billing table is optional. When the template has no "BillingDetails" object, the
            // whole billing section is skipped.
            var BillingDetailsTable = _InvoiceReport.FindObject("BillingDetails") as TableObject;
            if (BillingDetailsTable != null)
            {
                #region Billing Details

                TableColumn TcDescription = null;

                // The template's row count selects the layout. With one row, each billing line
                // takes one table row across six columns: date, description, amount, discount, tax
                // and net. Templates with 2, 3 or 4 rows spread each line over several rows, and
                // any other count leaves the table unchanged.
                if (BillingDetailsTable.Rows.Count == 1)
                {
                    // Column indexes are fixed in this one-row layout: 1 is the description, 2 to
                    // 5 hold amount, discount, tax and net.
                    TcDescription = BillingDetailsTable.Columns[1];

                    var TCAmount = BillingDetailsTable.Columns[2];

                    var TCDiscount = BillingDetailsTable.Columns[3];

                    var TCTax = BillingDetailsTable.Columns[4];

                    var TCNetAmount = BillingDetailsTable.Columns[5];

                    //Calculate and assign the discount and tax to the description
                    if (!m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked && !m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Both discount and tax are hidden. Their combined width is split into
                        // sixths: 4 go to the description, 1 to the amount and 1 to the net. For
                        // example, discount 60 plus tax 60 gives 20, so the description grows by
                        // 80 and the amount and net by 20 each. The two hidden columns shrink to
                        // zero, and the table keeps its total width.
                        var width = (TCDiscount.Width + TCTax.Width) / 6;
                        TcDescription.Width += width * 4;
                        TCAmount.Width += width;
                        TCDiscount.Width = 0;
                        TCTax.Width = 0;
                        TCNetAmount.Width += width;
                    }
                    else if (!m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Only discount is hidden. Its width is split into sevenths: 4 go to the
                        // description and 1 each to amount, tax and net. For example, a discount
                        // width of 70 gives 10, and the description grows by 40.
                        var width = (TCDiscount.Width) / 7;
                        TcDescription.Width += width * 4;
                        TCAmount.Width += width;
                        TCDiscount.Width = 0;
                        TCTax.Width += width;
                        TCNetAmount.Width += width;
                    }
                    else if (!m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Only tax is hidden. The same seven-part split applies, with the tax
                        // width shared out and the discount column getting one share.
                        var width = (TCTax.Width) / 7;
                        TcDescription.Width += width * 4;
                        TCAmount.Width += width;
                        TCDiscount.Width += width;
                        TCTax.Width = 0;
                        TCNetAmount.Width += width;
                    }


                    // pmtRowNum is incremented before use, so billing line i is written to row i +
                    // 1 and row 0 stays as the header.
                    int pmtRowNum = 0;
                    int columnCount = BillingDetailsTable.ColumnCount;
                    // The header cell's font is captured before any rows are added. Every data
                    // cell is given this font so the new rows match the header.
                    var prevfont = BillingDetailsTable[0, 0].Font;

                    // One table row is added for each billing line. A zero-width column still gets
                    // its cell filled, but the cell is not visible.
                    for (int i = 0; i < listReservationBilling.Count; i++)
                    {
                        PropertyReservationBilling = listReservationBilling[i];
                        pmtRowNum++;
                        // RowCount is raised by one before the new row is indexed. Writing to
                        // Rows[pmtRowNum] without this step would address a row that does not
                        // exist yet.
                        BillingDetailsTable.RowCount++;
                        BillingDetailsTable.Rows[pmtRowNum].AutoSize = true;

                        //column 0 - Date
                        int colNum = 0;
                        // CanGrow lets a long value, such as the description, make the row taller
                        // instead of being cut off.
                        var tableCell = BillingDetailsTable[colNum, pmtRowNum];                        
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        // Dates use CLocale.DateFormat without the time, unlike the date-time rows
                        // in the header.
                        tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationBilling.BillingDate, CLocale.DateFormat)}";
                        tableCell.Border.Lines = BorderLines.All;

                        //column 1 - Description
                        colNum = 1;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{PropertyReservationBilling.Description}";
                        tableCell.Border.Lines = BorderLines.All;

                        //column 2 - Amount
                        colNum = 2;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        // Amounts are formatted with the locale's digits after the decimal point
                        // and right-aligned so the decimal places line up down the column.
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.BillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.All;
                        tableCell.HorzAlign = HorzAlign.Right;

                        //column 3 - Discount
                        colNum = 3;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.DiscountAmount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.All;
                        tableCell.HorzAlign = HorzAlign.Right;

                        //column 4 - Tax
                        colNum = 4;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.TaxAmount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.All;
                        tableCell.HorzAlign = HorzAlign.Right;

                        //column 5 - Net Price
                        colNum = 5;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.All;
                        tableCell.HorzAlign = HorzAlign.Right;
                    }
                }
                else if (BillingDetailsTable.Rows.Count == 2)
                {
                    // Two-row layout: each billing line takes a date and description row, then an
                    // amounts row. In the amounts row, Columns[2] holds the discount cell and
                    // Columns[3] the tax cell, while the billing amount spans columns 0–1 and the
                    // net spans columns 4–5.
                    TcDescription = BillingDetailsTable.Columns[1];

                    var TCAmount = BillingDetailsTable.Columns[2];
                    var TCDiscount = BillingDetailsTable.Columns[3];

                    var TCTax = BillingDetailsTable.Columns[4];

                    // With discount and tax both off, the widths of Columns[2] and [3] are pooled
                    // and split into fifths: 3 go to the description column and 2 to Columns[4].
                    // Both source columns then shrink to zero. For example, 50 plus 50 gives 20,
                    // so the description grows by 60 and Columns[4] by 40.
                    if (!m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked && !m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        var width = (TCAmount.Width + TCDiscount.Width) / 5;
                        TcDescription.Width += width * 3;
                        TCAmount.Width = 0;
                        TCDiscount.Width = 0;
                        TCTax.Width += width * 2;
                    }
                    else if (!m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Only discount is hidden. Columns[2], the discount cell, is split into
                        // sixths: 4 to the description and 1 each to Columns[3] and [4]. Then
                        // Columns[2] shrinks to zero. For example, 60 gives 10, and the
                        // description grows by 40.
                        var width = (TCAmount.Width) / 6;
                        TcDescription.Width += width * 4; ;
                        TCAmount.Width = 0;
                        TCDiscount.Width += width;
                        TCTax.Width += width;
                    }
                    else if (!m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Only tax is hidden. Columns[3], the tax cell, is split the same way,
                        // with one share each going to Columns[2] and [4].
                        var width = (TCDiscount.Width) / 6;
                        TcDescription.Width += width * 4;
                        TCAmount.Width += width;
                        TCDiscount.Width = 0;
                        TCTax.Width += width;
                    }

                    // The count starts at 1 so that, after the increment, the first line lands on
                    // row 2 and both template rows stay as headers.
                    int pmtRowNum = 0;
                    pmtRowNum = 1;
                    int columnCount = BillingDetailsTable.ColumnCount;
                    var prevfont = BillingDetailsTable[0, 0].Font;

                    for (int i = 0; i < listReservationBilling.Count; i++)
                    {
                        PropertyReservationBilling = listReservationBilling[i];
                        pmtRowNum++;
                        BillingDetailsTable.RowCount = BillingDetailsTable.RowCount + 2;
                        BillingDetailsTable.Rows[pmtRowNum].AutoSize = true;

                        //column 0 - Date
                        int colNum = 0;
                        var tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationBilling.BillingDate, CLocale.DateFormat)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.Border.Style = LineStyle.Dot;

                        //column 1 - Description
                        colNum = 1;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        // The description spans columns 1–5, so it uses the whole width to the
                        // right of the date.
                        tableCell.ColSpan = 5;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{PropertyReservationBilling.Description}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.Border.Style = LineStyle.Dot;

                        // Move to the amounts row of the same billing line.
                        pmtRowNum++;

                        //column 0 - Billing Amount
                        colNum = 0;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        // The billing amount spans columns 0–1, filling the space under the date
                        // and the start of the description.
                        tableCell.ColSpan = 2;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.BillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.HorzAlign = HorzAlign.Right;

                        //column 2 - Discount
                        colNum = 2;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.DiscountAmount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.HorzAlign = HorzAlign.Right;

                        //column 3 - Tax
                        colNum = 3;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.TaxAmount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.HorzAlign = HorzAlign.Right;

                        //column 4 - Net Price
                        colNum = 4;
                        tableCell = BillingDetailsTable[colNum, pmtRowNum];
                        // The net spans columns 4–5, which closes the amounts row at the table's
                        // right edge.
                        tableCell.ColSpan = 2;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.HorzAlign = HorzAlign.Right;
                    }
                }
                else if (BillingDetailsTable.Rows.Count == 3)
                {
                    // Three-row template: row 1 is a second header row whose first cell is the
                    // discount/tax caption. Here the discount and tax options edit the template
                    // rows instead of changing column widths.
                    TcDescription = BillingDetailsTable.Columns[1];

                    // Both hidden: the discount/tax header row is removed. The count drops to 2,
                    // and the two-rows-per-line branch below runs.
                    if (!m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked && !m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        BillingDetailsTable.Rows.RemoveAt(1);
                    }
                    else if (!m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Only tax is shown: the caption cell spans all six columns and its text
                        // becomes "[hdrTax]", a bracketed report expression that shows the tax
                        // caption parameter set earlier.
                        BillingDetailsTable.Rows[1][0].ColSpan = 6;
                        BillingDetailsTable.Rows[1][0].Text = "[hdrTax]";
                    }
                    else if (!m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Only discount is shown: the caption cell is widened to six columns and
                        // keeps its template text.
                        BillingDetailsTable.Rows[1][0].ColSpan = 6;
                    }

                    // The row count is checked again after the edits above, so the branch taken
                    // depends on whether the discount/tax header row survived.
                    if (BillingDetailsTable.Rows.Count == 2)
                    {


                        int pmtRowNum = 0;
                        pmtRowNum = 1;
                        int columnCount = BillingDetailsTable.ColumnCount;
                        var prevfont = BillingDetailsTable[0, 0].Font;

                        for (int i = 0; i < listReservationBilling.Count; i++)
                        {
                            PropertyReservationBilling = listReservationBilling[i];
                            pmtRowNum++;
                            // Two rows per line: date and description first, then the amount and
                            // net row. Writing starts at row 2, under the two remaining header
                            // rows.
                            BillingDetailsTable.RowCount = BillingDetailsTable.RowCount + 2;
                            BillingDetailsTable.Rows[pmtRowNum].AutoSize = true;

                            //column 0 - Date
                            int colNum = 0;
                            var tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationBilling.BillingDate, CLocale.DateFormat)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.Border.Style = LineStyle.Dot;

                            //column 1 - Description
                            colNum = 1;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 5;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{PropertyReservationBilling.Description}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.Border.Style = LineStyle.Dot;

                            pmtRowNum++;

                            //column 0 - Billing Amount
                            colNum = 0;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            // Without discount and tax, the amount takes the left half (columns
                            // 0–2) and the net takes the right half (columns 3–5).
                            tableCell.ColSpan = 3;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.BillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.HorzAlign = HorzAlign.Right;

                            //column 3 - Net Price
                            colNum = 3;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 3;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.HorzAlign = HorzAlign.Right;
                        }
                    }

                    else if (BillingDetailsTable.Rows.Count == 3)
                    {
                        int pmtRowNum = 0;
                        // All three header rows stay, so the first billing line starts at row 3.
                        // Each line uses three rows, and RowCount grows 3, 6, 9 in step.
                        pmtRowNum = 2;
                        int columnCount = BillingDetailsTable.ColumnCount;
                        var prevfont = BillingDetailsTable[0, 0].Font;

                        for (int i = 0; i < listReservationBilling.Count; i++)
                        {
                            PropertyReservationBilling = listReservationBilling[i];
                            pmtRowNum++;
                            // Each line has three rows: date and description, discount and/or tax,
                            // then amount and net.
                            BillingDetailsTable.RowCount = BillingDetailsTable.RowCount + 3;
                            BillingDetailsTable.Rows[pmtRowNum].AutoSize = true;

                            //column 0 - Date
                            int colNum = 0;
                            var tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationBilling.BillingDate, CLocale.DateFormat)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.Border.Style = LineStyle.Dot;

                            //column 1 - Description
                            colNum = 1;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 5;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{PropertyReservationBilling.Description}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.Border.Style = LineStyle.Dot;

                            //Discount and Tax
                            pmtRowNum++;
                            // The middle row follows the options. With both on, discount fills
                            // columns 0–2 and tax fills columns 3–5. With only one on, that value
                            // spans all six columns. Both off cannot reach this point, because
                            // that case removed the header row and took the other branch.
                            if (m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked && m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                            {
                                colNum = 0;
                                tableCell = BillingDetailsTable[colNum, pmtRowNum];
                                tableCell.ColSpan = 3;
                                tableCell.CanGrow = true;
                                tableCell.Font = prevfont;
                                tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.DiscountAmount, CLocale.DigitsAfterDecimalInAmount)}";
                                tableCell.Border.Lines = BorderLines.Bottom;
                                tableCell.Border.Style = LineStyle.Dot;
                                tableCell.HorzAlign = HorzAlign.Right;

                                colNum = 3;
                                tableCell = BillingDetailsTable[colNum, pmtRowNum];
                                tableCell.ColSpan = 3;
                                tableCell.CanGrow = true;
                                tableCell.Font = prevfont;
                                tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.TaxAmount, CLocale.DigitsAfterDecimalInAmount)}";
                                tableCell.Border.Lines = BorderLines.Bottom;
                                tableCell.Border.Style = LineStyle.Dot;
                                tableCell.HorzAlign = HorzAlign.Right;
                            }
                            else if (m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                            {
                                colNum = 0;
                                tableCell = BillingDetailsTable[colNum, pmtRowNum];
                                tableCell.ColSpan = 6;
                                tableCell.CanGrow = true;
                                tableCell.Font = prevfont;
                                tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.DiscountAmount, CLocale.DigitsAfterDecimalInAmount)}";
                                tableCell.Border.Lines = BorderLines.Bottom;
                                tableCell.Border.Style = LineStyle.Dot;
                                tableCell.HorzAlign = HorzAlign.Right;
                            }
                            else if (m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                            {
                                colNum = 0;
                                tableCell = BillingDetailsTable[colNum, pmtRowNum];
                                tableCell.ColSpan = 6;
                                tableCell.CanGrow = true;
                                tableCell.Font = prevfont;
                                tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.TaxAmount, CLocale.DigitsAfterDecimalInAmount)}";
                                tableCell.Border.Lines = BorderLines.Bottom;
                                tableCell.Border.Style = LineStyle.Dot;
                                tableCell.HorzAlign = HorzAlign.Right;
                            }

                            //column 0 - Billing Amount
                            pmtRowNum++;
                            // The amount and net row closes each line without the dotted border
                            // style used on the rows above it.
                            colNum = 0;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 3;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.BillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.HorzAlign = HorzAlign.Right;

                            //column 3 - Net Price
                            colNum = 3;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 3;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.HorzAlign = HorzAlign.Right;
                        }
                    }
                }
                else if (BillingDetailsTable.Rows.Count == 4)
                {
                    // Four-row template: row 2 is the discount/tax header row, and it is edited or
                    // removed the same way as in the three-row case.
                    TcDescription = BillingDetailsTable.Columns[1];

                    // Both hidden: header row 2 is removed, leaving three template rows and three
                    // rows per billing line.
                    if (!m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked && !m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        BillingDetailsTable.Rows.RemoveAt(2);
                    }
                    else if (!m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Only tax is shown: the caption spans six columns and shows the
                        // "[hdrTax]" expression.
                        BillingDetailsTable.Rows[2][0].ColSpan = 6;
                        BillingDetailsTable.Rows[2][0].Text = "[hdrTax]";
                    }
                    else if (!m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        BillingDetailsTable.Rows[2][0].ColSpan = 6;
                    }

                    // Three rows remain, so each billing line fills a date row, a description row
                    // and an amount/net row. Writing starts at row 3.
                    if (BillingDetailsTable.Rows.Count == 3)
                    {

                        int pmtRowNum = 0;
                        pmtRowNum = 2;
                        int columnCount = BillingDetailsTable.ColumnCount;
                        var prevfont = BillingDetailsTable[0, 0].Font;

                        for (int i = 0; i < listReservationBilling.Count; i++)
                        {
                            PropertyReservationBilling = listReservationBilling[i];
                            pmtRowNum++;
                            BillingDetailsTable.RowCount = BillingDetailsTable.RowCount + 3;
                            BillingDetailsTable.Rows[pmtRowNum].AutoSize = true;

                            //column 0 - Date
                            int colNum = 0;
                            var tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            // In this layout the date and the description each span all six
                            // columns on their own rows.
                            tableCell.ColSpan = 6;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationBilling.BillingDate, CLocale.DateFormat)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.Border.Style = LineStyle.Dot;

                            //column 0 - Description
                            pmtRowNum++;
                            colNum = 0;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 6;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{PropertyReservationBilling.Description}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.Border.Style = LineStyle.Dot;

                            //column 0 - Billing Amount
                            pmtRowNum++;
                            colNum = 0;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 3;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.BillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.HorzAlign = HorzAlign.Right;

                            //column 3 - Net Price
                            colNum = 3;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 3;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.HorzAlign = HorzAlign.Right;
                        }
                    }
                    else if (BillingDetailsTable.Rows.Count == 4)
                    {

                        int pmtRowNum = 0;
                        // All four template rows stay, so the first billing line starts at row 4.
                        // Each line uses four rows, and RowCount grows 4, 8, 12 in step.
                        pmtRowNum = 3;
                        int columnCount = BillingDetailsTable.ColumnCount;
                        var prevfont = BillingDetailsTable[0, 0].Font;

                        for (int i = 0; i < listReservationBilling.Count; i++)
                        {
                            PropertyReservationBilling = listReservationBilling[i];
                            pmtRowNum++;
                            BillingDetailsTable.RowCount = BillingDetailsTable.RowCount + 4;
                            BillingDetailsTable.Rows[pmtRowNum].AutoSize = true;

                            //column 0 - Date
                            int colNum = 0;
                            var tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 6;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationBilling.BillingDate, CLocale.DateFormat)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.Border.Style = LineStyle.Dot;

                            //column 0 - Description
                            pmtRowNum++;
                            colNum = 0;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 6;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{PropertyReservationBilling.Description}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.Border.Style = LineStyle.Dot;

                            //Discount and Tax
                            pmtRowNum++;
                            // The discount/tax row follows the same split as in the three-row
                            // case. Both off cannot occur here, because that case removed the
                            // header row.
                            if (m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked && m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                            {
                                colNum = 0;
                                tableCell = BillingDetailsTable[colNum, pmtRowNum];
                                tableCell.ColSpan = 3;
                                tableCell.CanGrow = true;
                                tableCell.Font = prevfont;
                                tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.DiscountAmount, CLocale.DigitsAfterDecimalInAmount)}";
                                tableCell.Border.Lines = BorderLines.Bottom;
                                tableCell.Border.Style = LineStyle.Dot;
                                tableCell.HorzAlign = HorzAlign.Right;

                                colNum = 3;
                                tableCell = BillingDetailsTable[colNum, pmtRowNum];
                                tableCell.ColSpan = 3;
                                tableCell.CanGrow = true;
                                tableCell.Font = prevfont;
                                tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.TaxAmount, CLocale.DigitsAfterDecimalInAmount)}";
                                tableCell.Border.Lines = BorderLines.Bottom;
                                tableCell.Border.Style = LineStyle.Dot;
                                tableCell.HorzAlign = HorzAlign.Right;
                            }
                            else if (m_PropertyInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                            {
                                colNum = 0;
                                tableCell = BillingDetailsTable[colNum, pmtRowNum];
                                tableCell.ColSpan = 6;
                                tableCell.CanGrow = true;
                                tableCell.Font = prevfont;
                                tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.DiscountAmount, CLocale.DigitsAfterDecimalInAmount)}";
                                tableCell.Border.Lines = BorderLines.Bottom;
                                tableCell.Border.Style = LineStyle.Dot;
                                tableCell.HorzAlign = HorzAlign.Right;
                            }
                            else if (m_PropertyInvoiceOptionsDialog.cbShowItemTax.Checked)
                            {
                                colNum = 0;
                                tableCell = BillingDetailsTable[colNum, pmtRowNum];
                                tableCell.ColSpan = 6;
                                tableCell.CanGrow = true;
                                tableCell.Font = prevfont;
                                tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.TaxAmount, CLocale.DigitsAfterDecimalInAmount)}";
                                tableCell.Border.Lines = BorderLines.Bottom;
                                tableCell.Border.Style = LineStyle.Dot;
                                tableCell.HorzAlign = HorzAlign.Right;
                            }

                            //column 0 - Billing Amount
                            pmtRowNum++;
                            colNum = 0;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 3;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.BillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.HorzAlign = HorzAlign.Right;

                            //column 3 - Net Price
                            colNum = 3;
                            tableCell = BillingDetailsTable[colNum, pmtRowNum];
                            tableCell.ColSpan = 3;
                            tableCell.CanGrow = true;
                            tableCell.Font = prevfont;
                            tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationBilling.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount)}";
                            tableCell.Border.Lines = BorderLines.Bottom;
                            tableCell.HorzAlign = HorzAlign.Right;
                        }
                    }
                }

                #endregion
            }

            // Payments are built from literals and tied to the same reservation id.
            // StartEndOfDayId also takes that id.
            VMPropertyReservationPayments PropertyReservationPayments = null;
            List<VMPropertyReservationPayments> listReservationPayments = new List<VMPropertyReservationPayments>();

            // First payment is 100 by credit card. Every payment mode name passes through
            // CLocale.GetTextByName, so the preview shows the captions for the current locale.
            listReservationPayments.Add(new VMPropertyReservationPayments()
            {
                PropertyReservationPaymentIdPK = Guid.NewGuid().ToString(),
                PropertyReservationIdFK = PropertyReservationId,
                StartEndOfDayId = PropertyReservationId,
                PaymentDate = DateTime.Today,
                Description = "Received from Customer",
                PaymentMode = 1,
                PaymentModeName = $"{CLocale.GetTextByName("CREDITCARD", "Credit Card")}",
                Amount = 100
            });

            listReservationPayments.Add(new VMPropertyReservationPayments()
            {
                PropertyReservationPaymentIdPK = Guid.NewGuid().ToString(),
                PropertyReservationIdFK = PropertyReservationId,
                StartEndOfDayId = PropertyReservationId,
                PaymentDate = DateTime.Today,
                Description = "Received from Customer",
                PaymentMode = 1,
                PaymentModeName = $"{CLocale.GetTextByName("CASH", "Cash")}",
                Amount = 100
            });

            // The third payment of 36 is dated tomorrow. With 100 + 100 + 36 = 236, the payments
            // cover the billed net total in full.
            listReservationPayments.Add(new VMPropertyReservationPayments()
            {
                PropertyReservationPaymentIdPK = Guid.NewGuid().ToString(),
                PropertyReservationIdFK = PropertyReservationId,
                StartEndOfDayId = PropertyReservationId,
                PaymentDate = (DateTime.Today).AddDays(1),
                Description = "Received from Customer",
                PaymentMode = 1,
                PaymentModeName = $"{CLocale.GetTextByName("CASH", "Cash")}",
                Amount = 36
            });

            // The payment table is optional. Like the billing table, its layout is chosen by the
            // template's row count (1, 2 or 3), and any other count leaves it untouched.
            var PaymentDetails = _InvoiceReport.FindObject("PaymentDetails") as TableObject;
            if (PaymentDetails != null)
            {
                #region Payment Details

                // One-row template: each payment takes one row with date, description, mode and
                // amount in columns 0–3, all with full borders.
                if (PaymentDetails.Rows.Count == 1)
                {
                    int pmtRowNum = 0;
                    int columnCount = PaymentDetails.ColumnCount;
                    var prevfont = PaymentDetails[0, 0].Font;

                    for (int i = 0; i < listReservationPayments.Count; i++)
                    {
                        PropertyReservationPayments = listReservationPayments[i];
                        pmtRowNum++;
                        // Adding one row per payment puts payment i on row i + 1, under the header
                        // row.
                        PaymentDetails.RowCount++;
                        PaymentDetails.Rows[pmtRowNum].AutoSize = true;

                        //column 0 - Date
                        int colNum = 0;
                        var tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationPayments.PaymentDate, CLocale.DateFormat)}";
                        tableCell.Border.Lines = BorderLines.All;

                        //column 1 - Description
                        colNum = 1;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{PropertyReservationPayments.Description}";
                        tableCell.Border.Lines = BorderLines.All;

                        //column 2 - Mode
                        colNum = 2;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{PropertyReservationPayments.PaymentModeName}";
                        tableCell.Border.Lines = BorderLines.All;

                        //column 3 - Amount
                        colNum = 3;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationPayments.Amount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.All;
                        tableCell.HorzAlign = HorzAlign.Right;
                    }
                }
                else if (PaymentDetails.Rows.Count == 2)
                {
                    // Two-row template: each payment takes a date and description row, then a mode
                    // and amount row. Writing starts at row 2.
                    int pmtRowNum = 0;
                    pmtRowNum = 1;
                    int columnCount = PaymentDetails.ColumnCount;
                    var prevfont = PaymentDetails[0, 0].Font;

                    for (int i = 0; i < listReservationPayments.Count; i++)
                    {
                        PropertyReservationPayments = listReservationPayments[i];
                        pmtRowNum++;
                        // Two rows per payment. RowCount grows 2, 4, 6, 8 across the three
                        // payments.
                        PaymentDetails.RowCount = PaymentDetails.RowCount + 2;
                        PaymentDetails.Rows[pmtRowNum].AutoSize = true;

                        //column 0 - Date
                        int colNum = 0;
                        var tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationPayments.PaymentDate, CLocale.DateFormat)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.Border.Style = LineStyle.Dot;

                        //column 1 - Description
                        colNum = 1;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        // The description spans columns 1–3, which is the rest of the four-column
                        // row after the date.
                        tableCell.ColSpan = 3;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{PropertyReservationPayments.Description}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.Border.Style = LineStyle.Dot;

                        pmtRowNum++;

                        //column 0 - Payment Mode
                        colNum = 0;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        // Mode and amount each span two columns, so each takes half of the row.
                        tableCell.ColSpan = 2;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{PropertyReservationPayments.PaymentModeName}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.HorzAlign = HorzAlign.Right;

                        //column 2 - Amount
                        colNum = 2;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.ColSpan = 2;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationPayments.Amount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.HorzAlign = HorzAlign.Right;
                    }
                }

                else if (PaymentDetails.Rows.Count == 3)
                {
                    // Three-row template: each payment takes a date row, a description row, then a
                    // mode and amount row. The first payment starts at row 3.
                    int pmtRowNum = 0;
                    pmtRowNum = 2;
                    int columnCount = PaymentDetails.ColumnCount;
                    var prevfont = PaymentDetails[0, 0].Font;

                    for (int i = 0; i < listReservationPayments.Count; i++)
                    {
                        PropertyReservationPayments = listReservationPayments[i];
                        pmtRowNum++;
                        // Three rows per payment. RowCount grows 3, 6, 9, 12 across the three
                        // payments.
                        PaymentDetails.RowCount = PaymentDetails.RowCount + 3;
                        PaymentDetails.Rows[pmtRowNum].AutoSize = true;

                        //column 0 - Date
                        int colNum = 0;
                        var tableCell = PaymentDetails[colNum, pmtRowNum];
                        // In this layout the date and the description each span all four columns.
                        tableCell.ColSpan = 4;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormDateTime(PropertyReservationPayments.PaymentDate, CLocale.DateFormat)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.Border.Style = LineStyle.Dot;

                        //column 0 - Description
                        pmtRowNum++;
                        colNum = 0;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.ColSpan = 4;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{PropertyReservationPayments.Description}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.Border.Style = LineStyle.Dot;

                        //column 0 - Payment Mode
                        pmtRowNum++;
                        colNum = 0;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.ColSpan = 2;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{PropertyReservationPayments.PaymentModeName}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.HorzAlign = HorzAlign.Right;

                        //column 2 - Amount
                        colNum = 2;
                        tableCell = PaymentDetails[colNum, pmtRowNum];
                        tableCell.ColSpan = 2;
                        tableCell.CanGrow = true;
                        tableCell.Font = prevfont;
                        tableCell.Text = $"{CFormatHelper.FormatNumber(PropertyReservationPayments.Amount, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCell.Border.Lines = BorderLines.Bottom;
                        tableCell.HorzAlign = HorzAlign.Right;
                    }
                }

                #endregion
            }

            // The summary table is used without a null check, so a template without
            // "tblInvoiceSummary" fails on the next line.
            var tblInvoiceSummary = _InvoiceReport.FindObject("tblInvoiceSummary") as TableObject;

            // The header row height and fonts are no longer needed, because every header row has
            // been added. The variables are reused to hold the summary template row's height and
            // its label and value fonts.
            InvoiceHeaderRowHeight = tblInvoiceSummary.Rows[0].Height;
            rowHeaderFont = tblInvoiceSummary.Rows[0][0].Font;
            rowValueFont = tblInvoiceSummary.Rows[0][1].Font;

            // The template row is removed only after its style has been read. Reading after
            // removal would pick up a different row or none at all.
            tblInvoiceSummary.Rows.RemoveAt(0);

            // Summary rows take an amount instead of text, plus a flag for showing the currency
            // symbol. The subtotal of 200 is the sum of the two billing amounts of 100.
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "SUB_TOTAL", rowHeaderFont, 200.0m, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "DISCOUNT", rowHeaderFont, 0.0m, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            // Tax is 36 (two lines at 18 each). The total is 200 − 0 discount + 36 = 236.
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "TAX", rowHeaderFont, 36.0M, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "TOTAL", rowHeaderFont, 236.0M, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            // Paid is 236, the sum of the three payments (100 + 100 + 36). Unpaid is 236 − 236 =
            // 0, and no change is due.
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "PAID", rowHeaderFont, 236.0M, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "UNPAID", rowHeaderFont, 0.0M, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "CHANGE", rowHeaderFont, 0.0M, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);

            // Previous and current customer balance rows are added only when the balance option is
            // ticked, and both use the same literal amount.
            if (m_PropertyInvoiceOptionsDialog.cbShowCustomerBalance.Checked)
            {
                tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "lblCustomerPreviousBalance", rowHeaderFont, 1234.6543M, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
                tblInvoiceSummary.AddRowToInvoiceSummaryTable(InvoiceHeaderRowHeight, "lblCustomerBalance", rowHeaderFont, 1234.6543M, rowValueFont, CLocale.RightToLeft, m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            }

            // The tax-slab table is optional. When present, row 0 is its header and row 1 is the
            // data row used as the style source.
            var tblTaxSummary = _InvoiceReport.FindObject("tblTaxSummary") as TableObject;
            if (tblTaxSummary != null)
            {
                // The data row's font and height are read for the slab rows built below, and then
                // that row is removed.
                rowValueFont = tblTaxSummary.Rows[1][0].Font;
                InvoiceHeaderRowHeight = tblTaxSummary.Rows[1].Height;
                // Row 1 is removed before row 0 can be. Removing row 0 first would shift the data
                // row down to index 0, so RemoveAt(1) would hit the wrong row or fail.
                tblTaxSummary.Rows.RemoveAt(1);

                // With slabs turned off the header row goes as well, leaving the table with no
                // rows.
                if (!m_PropertyInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked)
                {
                    tblTaxSummary.Rows.RemoveAt(0);
                }
                else
                {
                    // The slab column captions are set only when the slab table is shown.
                    _InvoiceReport.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                    _InvoiceReport.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                    _InvoiceReport.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                    _InvoiceReport.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));

                    // Each slab row is a new TableRow with the captured data-row height and four
                    // cells in order: tax name, amount before tax, tax, and total.
                    FastReport.Table.TableRow tableRow = new FastReport.Table.TableRow();
                    tableRow.Height = InvoiceHeaderRowHeight;

                    #region Tax rate : 0%
                    // Each cell gets the captured data-row font, 2-unit padding and a full border.
                    // Numeric cells are right-aligned below.
                    FastReport.Table.TableCell tableCellTaxName = new FastReport.Table.TableCell();
                    tableCellTaxName.Text = "0%";
                    tableCellTaxName.Font = rowValueFont;
                    tableCellTaxName.Padding = new Padding(2);
                    tableCellTaxName.Border = new Border() { Lines = BorderLines.All };

                    FastReport.Table.TableCell tableCellTaxable = new FastReport.Table.TableCell();
                    // The 0% row carries 200 before tax, 36 tax and 236 total, the same figures as
                    // the invoice summary.
                    tableCellTaxable.Text = $"{CFormatHelper.FormatNumber(200.0M, CLocale.DigitsAfterDecimalInAmount)}";
                    tableCellTaxable.Font = rowValueFont;
                    tableCellTaxable.Padding = new Padding(2);
                    tableCellTaxable.Border = new Border() { Lines = BorderLines.All };
                    tableCellTaxable.HorzAlign = HorzAlign.Right;

                    FastReport.Table.TableCell tableCellTax = new FastReport.Table.TableCell();
                    tableCellTax.Text = $"{CFormatHelper.FormatNumber(36.0M, CLocale.DigitsAfterDecimalInAmount)}";
                    tableCellTax.Font = rowValueFont;
                    tableCellTax.Padding = new Padding(2);
                    tableCellTax.Border = new Border() { Lines = BorderLines.All };
                    tableCellTax.HorzAlign = HorzAlign.Right;

                    // The two branches below differ only in whether
                    // CRuntimeSettings.CurrencySymbol is placed before the formatted total. The
                    // option used is the same one that controls the summary table.
                    FastReport.Table.TableCell tableCellTotal = null;

                    if (m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        tableCellTotal = new FastReport.Table.TableCell();
                        tableCellTotal.Text = $"{CRuntimeSettings.CurrencySymbol}{CFormatHelper.FormatNumber(236.0M, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCellTotal.Font = rowValueFont;
                        tableCellTotal.Padding = new Padding(2);
                        tableCellTotal.Border = new Border() { Lines = BorderLines.All };
                        tableCellTotal.HorzAlign = HorzAlign.Right;
                    }
                    else
                    {
                        tableCellTotal = new FastReport.Table.TableCell();
                        tableCellTotal.Text = $"{CFormatHelper.FormatNumber(236.0M, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCellTotal.Font = rowValueFont;
                        tableCellTotal.Padding = new Padding(2);
                        tableCellTotal.Border = new Border() { Lines = BorderLines.All };
                        tableCellTotal.HorzAlign = HorzAlign.Right;
                    }

                    // Cells are added in column order. AddChild attaches them left to right, so
                    // the order must match the header columns.
                    tableRow.AddChild(tableCellTaxName);
                    tableRow.AddChild(tableCellTaxable);
                    tableRow.AddChild(tableCellTax);
                    tableRow.AddChild(tableCellTotal);
                    // The finished row is added to the table after the header, if the header is
                    // still present.
                    tblTaxSummary.Rows.Add(tableRow);
                    #endregion

                    #region Tax rate : 5%
                    // A new row object is created for each slab. Reusing the previous row would
                    // put a cell tree already in the table back in again.
                    tableRow = new FastReport.Table.TableRow();
                    tableRow.Height = InvoiceHeaderRowHeight;

                    tableCellTaxName = new FastReport.Table.TableCell();
                    tableCellTaxName.Text = "5%";
                    tableCellTaxName.Font = rowValueFont;
                    tableCellTaxName.Padding = new Padding(2);
                    tableCellTaxName.Border = new Border() { Lines = BorderLines.All };

                    tableCellTaxable = new FastReport.Table.TableCell();
                    // 5% slab: 100 taxable at 5% gives 5 tax, and 100 + 5 gives a total of 105.
                    tableCellTaxable.Text = $"{CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount)}";
                    tableCellTaxable.Font = rowValueFont;
                    tableCellTaxable.Padding = new Padding(2);
                    tableCellTaxable.Border = new Border() { Lines = BorderLines.All };
                    tableCellTaxable.HorzAlign = HorzAlign.Right;

                    tableCellTax = new FastReport.Table.TableCell();
                    tableCellTax.Text = $"{CFormatHelper.FormatNumber(5, CLocale.DigitsAfterDecimalInAmount)}";
                    tableCellTax.Font = rowValueFont;
                    tableCellTax.Padding = new Padding(2);
                    tableCellTax.Border = new Border() { Lines = BorderLines.All };
                    tableCellTax.HorzAlign = HorzAlign.Right;


                    if (m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        tableCellTotal = new FastReport.Table.TableCell();
                        tableCellTotal.Text = $"{CRuntimeSettings.CurrencySymbol}{CFormatHelper.FormatNumber(105, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCellTotal.Font = rowValueFont;
                        tableCellTotal.Padding = new Padding(2);
                        tableCellTotal.Border = new Border() { Lines = BorderLines.All };
                        tableCellTotal.HorzAlign = HorzAlign.Right;
                    }
                    else
                    {
                        tableCellTotal = new FastReport.Table.TableCell();
                        tableCellTotal.Text = $"{CFormatHelper.FormatNumber(105, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCellTotal.Font = rowValueFont;
                        tableCellTotal.Padding = new Padding(2);
                        tableCellTotal.Border = new Border() { Lines = BorderLines.All };
                        tableCellTotal.HorzAlign = HorzAlign.Right;
                    }

                    tableRow.AddChild(tableCellTaxName);
                    tableRow.AddChild(tableCellTaxable);
                    tableRow.AddChild(tableCellTax);
                    tableRow.AddChild(tableCellTotal);
                    tblTaxSummary.Rows.Add(tableRow);
                    #endregion

                    #region Tax rate : 10%
                    tableRow = new FastReport.Table.TableRow();
                    tableRow.Height = InvoiceHeaderRowHeight;

                    tableCellTaxName = new FastReport.Table.TableCell();
                    tableCellTaxName.Text = "10%";
                    tableCellTaxName.Font = rowValueFont;
                    tableCellTaxName.Padding = new Padding(2);
                    tableCellTaxName.Border = new Border() { Lines = BorderLines.All };

                    tableCellTaxable = new FastReport.Table.TableCell();
                    tableCellTaxable.Text = $"{CFormatHelper.FormatNumber(100, CLocale.DigitsAfterDecimalInAmount)}";
                    tableCellTaxable.Font = rowValueFont;
                    tableCellTaxable.Padding = new Padding(2);
                    tableCellTaxable.Border = new Border() { Lines = BorderLines.All };
                    tableCellTaxable.HorzAlign = HorzAlign.Right;

                    tableCellTax = new FastReport.Table.TableCell();
                    // 10% slab: 100 taxable at 10% gives 10 tax, for a total of 110.
                    tableCellTax.Text = $"{CFormatHelper.FormatNumber(10, CLocale.DigitsAfterDecimalInAmount)}";
                    tableCellTax.Font = rowValueFont;
                    tableCellTax.Padding = new Padding(2);
                    tableCellTax.Border = new Border() { Lines = BorderLines.All };
                    tableCellTax.HorzAlign = HorzAlign.Right;


                    if (m_PropertyInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        tableCellTotal = new FastReport.Table.TableCell();
                        tableCellTotal.Text = $"{CRuntimeSettings.CurrencySymbol}{CFormatHelper.FormatNumber(110, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCellTotal.Font = rowValueFont;
                        tableCellTotal.Padding = new Padding(2);
                        tableCellTotal.Border = new Border() { Lines = BorderLines.All };
                        tableCellTotal.HorzAlign = HorzAlign.Right;
                    }
                    else
                    {
                        tableCellTotal = new FastReport.Table.TableCell();
                        tableCellTotal.Text = $"{CFormatHelper.FormatNumber(110, CLocale.DigitsAfterDecimalInAmount)}";
                        tableCellTotal.Font = rowValueFont;
                        tableCellTotal.Padding = new Padding(2);
                        tableCellTotal.Border = new Border() { Lines = BorderLines.All };
                        tableCellTotal.HorzAlign = HorzAlign.Right;
                    }

                    tableRow.AddChild(tableCellTaxName);
                    tableRow.AddChild(tableCellTaxable);
                    tableRow.AddChild(tableCellTax);
                    tableRow.AddChild(tableCellTotal);
                    tblTaxSummary.Rows.Add(tableRow);
                    #endregion
                }
            }

            // Foreign-currency table, if present: its template row is removed and no rows are
            // added, so the table is left empty.
            var tblForeignCurrencies = _InvoiceReport.FindObject("tblForeignCurrencies") as TableObject;
            if (tblForeignCurrencies != null)
            {
                rowValueFont = tblForeignCurrencies.Rows[0][0].Font;
                InvoiceHeaderRowHeight = tblForeignCurrencies.Rows[0].Height;
                tblForeignCurrencies.Rows.RemoveAt(0);
            }

            #region Comments

            // The comments label goes through GetFormattedLabel with the right-to-left flag, and
            // the value is a literal sentence.
            if (m_PropertyInvoiceOptionsDialog.cbShowPropertyInvoiceComments.Checked)
            {
                _InvoiceReport.SetParameterValue("lblComments", GetFormattedLabel("lblComments", CLocale.RightToLeft));
                _InvoiceReport.SetParameterValue("valComments", $"Invoice comments added when saving invoice.");
            }
            else
            {
                // With comments turned off, both the label and value text objects are suppressed
                // through SuppressTextObjectEx.
                _InvoiceReport.SuppressTextObjectEx("lblComments");
                _InvoiceReport.SuppressTextObjectEx("valComments");
            }


            #endregion

            #region Greetings

            // Greetings and terms are passed through exactly as typed in the dialog's text boxes.
            _InvoiceReport.SetParameterValue("valGreetings", m_PropertyInvoiceOptionsDialog.txtGreetings.Text);

            #endregion

            #region Terms and conditions

            _InvoiceReport.SetParameterValue("valTerms", m_PropertyInvoiceOptionsDialog.txtTermsAndConditions.Text);

            #endregion

            #region Invoice Number, Order Number, Barcode and QR-code

            // The invoice number is the four-digit year, the two-digit month and the two-digit
            // day, followed by 1 padded to eight digits ("00000001"). That gives 16 characters.
            _InvoiceReport.SetParameterValue("valInvoiceNumber", $"{DateTime.Today.Year}{(DateTime.Today.Month).ToString("00")}{(DateTime.Today.Day).ToString("00")}{(1).ToString().PadLeft(8, '0')}");

            // The external invoice number text object is suppressed on every call.
            _InvoiceReport.SuppressTextObjectEx("valExternalInvoiceNumber");

            // With the barcode option on, the plain-text invoice number is suppressed so only the
            // barcode shows it.
            if (m_PropertyInvoiceOptionsDialog.cbShowBarcode.Checked)
            {
                _InvoiceReport.SuppressTextObjectEx("txtValInvoiceNumber");
            }
            else
            {
                // With the barcode off, the barcode object is passed to SuppressObject along with
                // "valQRCode" and the "ReportSummary1" band name.
                _InvoiceReport.SuppressObject("barcodeValInvoiceNumber", new string[] { "valQRCode" }, new string[] { "ReportSummary1" }, null);
            }

            // The QR-code parameter gets the same 16-character string as the invoice number.
            _InvoiceReport.SetParameterValue("valQRCode", $"{DateTime.Today.Year}{(DateTime.Today.Month).ToString("00")}{(DateTime.Today.Day).ToString("00")}{(1).ToString().PadLeft(8, '0')}");

            // The QR code object is suppressed when its option is off, and "ReportSummary1" is
            // passed again.
            if (!m_PropertyInvoiceOptionsDialog.cbShowQRCode.Checked)
            {
                _InvoiceReport.SuppressObject("valQRCode", null, new string[] { "ReportSummary1" }, null);
            }

            #endregion  

            // Scale print mode, with the printer name taken from the printer combo. These settings
            // apply when printing starts from the preview.
            _InvoiceReport.PrintSettings.PrintMode = PrintMode.Scale;
            _InvoiceReport.PrintSettings.Printer = cboPropertyInvoicePrinter._SelectedValue;

            // Printer settings come from a helper that takes the selected printer name. When it
            // returns null, the paper-size steps below are skipped.
            var printerSettings = CPrinterHelper.GetPrinterOrDefaultSettings(cboPropertyInvoicePrinter._SelectedValue);

            PaperSize paperSize;
            // The paper size starts as a new PaperSize named by PAPER_SIZE_A4. It stays that way
            // only when no printer settings were returned.
            paperSize = new PaperSize() { PaperName = PAPER_SIZE_A4 };
            if (printerSettings != null)
            {
                // The paper size is looked up on the printer by the name chosen in the paper-size
                // combo.
                var ps = CPrinterHelper.GetPaperSizeByNameOrDefault(printerSettings, cboPropertyInvoicePrintingPaperSize._SelectedValue);
                if (ps != null)
                {
                    paperSize = ps;
                }
                else
                {
                    // If the lookup returns null, the printer's first listed paper size is used.
                    paperSize = printerSettings.PaperSizes[0];
                }

                printerSettings.DefaultPageSettings.PaperSize = paperSize;
            }

            // RawKind of the chosen size is passed to FastReport so printing uses the same sheet.
            _InvoiceReport.PrintSettings.PrintOnSheetRawPaperSize = paperSize.RawKind;
            _InvoiceReport.PrintSettings.ShowDialog = true;
            // The prepared output goes to the embedded preview control, not to a separate preview
            // window.
            _InvoiceReport.Preview = ctrlPrintPreviewPropertyInvoice;

            // The page is resized only when printer settings exist. Otherwise it keeps the width
            // and height from the template.
            if (printerSettings != null)
            {
                // PaperSize width and height are in hundredths of an inch, and ReportPage expects
                // millimetres. Dividing by Units.Millimeters and multiplying by
                // Units.HundrethsOfInch converts between them. For example, a width of 827 times
                // 0.96 divided by 3.78 comes to about 210 mm.
                firstPage.PaperWidth = ((float)printerSettings.DefaultPageSettings.PaperSize.Width / FastReport.Utils.Units.Millimeters) * FastReport.Utils.Units.HundrethsOfInch;
                firstPage.PaperHeight = ((float)printerSettings.DefaultPageSettings.PaperSize.Height / FastReport.Utils.Units.Millimeters) * FastReport.Utils.Units.HundrethsOfInch;
            }

            // Prepare runs the report engine over the edited template. The result is shown in the
            // preview control only when preparation reports success; otherwise nothing new is
            // displayed.
            if (_InvoiceReport.Prepare())
            {
                _InvoiceReport.ShowPrepared();
            }
        }
        #endregion
    }
}

/*
 * Builds a sample quotation from fixed test data and shows it in the dialog's preview control. Two
 * computed line items go into a DataTable named Quotation, which is registered with a FastReport
 * report loaded from the layout file that the paper-size combo selects. The report's header,
 * items, summary and tax-slab tables are then edited in place to match the quotation options
 * dialog's checkboxes. Template rows are read for their heights and fonts before they are removed.
 * The page size is taken from the selected printer before the report is prepared and shown.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using FastReport;
using FastReport.Data;
using FastReport.Table;
using FastReport.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
        /// <summary>
        /// Reads the quotation options dialog's controls with no null checks, so
        /// m_QuotationOptionsDialog must be set before this runs. Each call builds a new Report and
        /// DataSet, so only the preview control carries over from one preview to the next.
        /// </summary>
        private void PreviewQuotation()
        {
            // When the flag is false the method returns before any layout is loaded, and the
            // preview control keeps whatever it already shows.
            if (!m_LoadQuotationsPreview)
            {
                return;
            }

            // Default layout file. It is kept when no paper size is selected or when
            // QuotationPaperSizeMap has no entry for the selected value. Otherwise the map's file
            // name replaces it, and either name is later joined to the reports directory.
            var printingPaperSizeFile = "Quotation.frx";

            if (!string.IsNullOrWhiteSpace(cboQuotationPrintingSize.
                _SelectedValue) && QuotationPaperSizeMap.
                ContainsKey(cboQuotationPrintingSize._SelectedValue))
            {
                printingPaperSizeFile = QuotationPaperSizeMap[cboQuotationPrintingSize._SelectedValue];
            }

            // The table name and column names must match the layout's expressions, such as
            // Quotation.ItemTax in the three-row layout below. The amount and quantity columns are
            // typed decimal so the report can format them as numbers; the columns given no type
            // hold strings.
            var itemsDetailsTable = new DataTable("Quotation");
            itemsDetailsTable.Columns.Add("SerialNumber");
            itemsDetailsTable.Columns.Add("ItemCode");
            itemsDetailsTable.Columns.Add("ItemName");
            itemsDetailsTable.Columns.Add("PricePerUnit", typeof(decimal));
            itemsDetailsTable.Columns.Add("PriceTaxRate", typeof(decimal));
            itemsDetailsTable.Columns.Add("QuantityQuoted", typeof(decimal));
            itemsDetailsTable.Columns.Add("ItemDiscount", typeof(decimal));
            itemsDetailsTable.Columns.Add("ItemTax", typeof(decimal));
            itemsDetailsTable.Columns.Add("ItemTotal", typeof(decimal));
            itemsDetailsTable.AcceptChanges();

            // Running totals for the summary table. Each one gets one value from each sample line
            // item.
            decimal SubTotal = 0, DiscountTotal = 0, TaxTotal = 0, ItemsTotal = 0;
            decimal taxTotal5 = 0, grandTotal0 = 0, taxTotal0 = 0;
            decimal itemPriceBeforeDiscount0 = 0, itemQty0 = 0, itemRate0 = 0, itemDiscountAmount0 = 0,
                    itemTax0 = 0, itemTotalAmount0 = 0;

            // Sample line one, with two amount digits: rate 1.925 × 10 = 19.25, discount 20% =
            // 3.85, tax 17% of 15.40 = 2.618 rounded to 2.62, total 19.25 − 3.85 + 2.62 = 18.02.
            itemPriceBeforeDiscount0 = 1.925m;
            itemQty0 = 10m;

            // Each step is rounded to the amount digit count before the next step uses it, so the
            // displayed parts add up exactly to the displayed total. Math.Round on decimal uses
            // banker's rounding, so an exact half goes to the even digit.
            itemRate0 = Math.Round(itemPriceBeforeDiscount0 * itemQty0, CLocale.DigitsAfterDecimalInAmount);
            // The discount is a fixed 20% of the rounded rate. The tax on the next line is 17% of
            // the rate after discount, so tax is charged on the discounted amount.
            itemDiscountAmount0 = Math.Round(itemRate0 * (20 / 100m), CLocale.DigitsAfterDecimalInAmount);
            itemTax0 = Math.Round(((itemRate0 - itemDiscountAmount0) * (17 / 100m)), CLocale.DigitsAfterDecimalInAmount);
            itemTotalAmount0 = Math.Round(itemRate0 - itemDiscountAmount0 + itemTax0, CLocale.DigitsAfterDecimalInAmount);

            SubTotal += itemRate0;
            DiscountTotal += itemDiscountAmount0;
            TaxTotal += itemTax0;
            ItemsTotal += itemTotalAmount0;

            taxTotal0 = grandTotal0 + itemTotalAmount0;

            // SerialNumber and ItemCode hold strings. The other values go into the table's decimal
            // columns.
            var itemDataRow0 = itemsDetailsTable.NewRow();
            itemDataRow0["SerialNumber"] = "1";
            itemDataRow0["ItemCode"] = "123456789012";

            // The item name gets the code as a prefix only when the show-item-code option is on,
            // so toggling that option changes the preview's item names.
            if (m_QuotationOptionsDialog.cbShowItemCode.Checked)
            {
                itemDataRow0["ItemName"] = "123456789012 - Test Item 1";
            }
            else
            {
                itemDataRow0["ItemName"] = "Test Item 1";
            }

            itemDataRow0["PricePerUnit"] = itemPriceBeforeDiscount0;
            // The sample rows carry a zero price tax rate. Their tax comes only from the fixed 17%
            // above.
            itemDataRow0["PriceTaxRate"] = 0.0m;
            itemDataRow0["QuantityQuoted"] = itemQty0;
            itemDataRow0["ItemDiscount"] = itemDiscountAmount0;
            itemDataRow0["ItemTax"] = itemTax0;
            itemDataRow0["ItemTotal"] = itemTotalAmount0;

            itemsDetailsTable.Rows.Add(itemDataRow0);

            decimal itemPriceBeforeDiscount1 = 0, itemQty1 = 0, itemRate1 = 0, itemDiscountAmount1 = 0,
                                                                                     itemTax1 = 0, itemTotalAmount1 = 0;

            // Sample line two, with two amount digits: 3.172 × 7 = 22.204 rounded to 22.20,
            // discount 4.44, tax 17% of 17.76 = 3.0192 rounded to 3.02, total 20.78. Added to line
            // one, the summary gets 41.45, 8.29, 5.64 and 38.80.
            itemPriceBeforeDiscount1 = 3.172m;
            itemQty1 = 7m;

            itemRate1 = Math.Round(itemPriceBeforeDiscount1 * itemQty1, CLocale.DigitsAfterDecimalInAmount);
            itemDiscountAmount1 = Math.Round(itemRate1 * (20 / 100m), CLocale.DigitsAfterDecimalInAmount);
            itemTax1 = Math.Round(((itemRate1 - itemDiscountAmount1) * (17 / 100m)), CLocale.DigitsAfterDecimalInAmount);
            itemTotalAmount1 = Math.Round(itemRate1 - itemDiscountAmount1 + itemTax1, CLocale.DigitsAfterDecimalInAmount);

            SubTotal += itemRate1;
            DiscountTotal += itemDiscountAmount1;
            TaxTotal += itemTax1;
            ItemsTotal += taxTotal5;
            ItemsTotal += itemTotalAmount1;

            var taxSlabTotal00 = taxTotal0;
            taxTotal0 = taxSlabTotal00 + itemTotalAmount1;

            var itemDataRow1 = itemsDetailsTable.NewRow();
            itemDataRow1["SerialNumber"] = "2";
            itemDataRow1["ItemCode"] = "20123456789";

            if (m_QuotationOptionsDialog.cbShowItemCode.Checked)
            {
                itemDataRow1["ItemName"] = "123456789012 - Test Item 2";
            }
            else
            {
                itemDataRow1["ItemName"] = "Test Item 2";
            }

            itemDataRow1["PricePerUnit"] = itemPriceBeforeDiscount1;
            itemDataRow1["PriceTaxRate"] = 0.0m;
            itemDataRow1["QuantityQuoted"] = itemQty1;
            itemDataRow1["ItemDiscount"] = itemDiscountAmount1;
            itemDataRow1["ItemTax"] = itemTax1;
            itemDataRow1["ItemTotal"] = itemTotalAmount1;

            itemsDetailsTable.Rows.Add(itemDataRow1);

            itemsDetailsTable.AcceptChanges();
            itemsDetailsTable.TableName = "Quotation";
            // The data set wraps the single table so RegisterData can register it under the name
            // Quotation, the name the layout binds to.
            var quotationDataSet = new DataSet();
            quotationDataSet.Tables.Add(itemsDetailsTable);
            quotationDataSet.AcceptChanges();

            // Loads the chosen layout from the reports directory. Every object looked up by name
            // below, such as tblQuotationHeaders and tblQuotationSummary, comes from this file.
            var ctrlQuotationPreview = new Report();
            ctrlQuotationPreview.Load(Path.Combine(CReportManagerEx.
                ReportsDirectory, printingPaperSizeFile));

            // The layout's expressions read these format parameters. For example, the three-row
            // layout's FormatNumber call uses DigitsAfterDecimalInAmount.
            ctrlQuotationPreview.SetParameterValue("DateFormat", CLocale.
                DateFormat);

            ctrlQuotationPreview.SetParameterValue("DateTimeFormat",
               CLocale.DateTimeFormat);

            ctrlQuotationPreview.SetParameterValue("DigitsAfterDecimalInAmount",
               CLocale.DigitsAfterDecimalInAmount);

            ctrlQuotationPreview.SetParameterValue("DigitsAfterDecimalInQuantity",
               CLocale.DigitsAfterDecimalInQuantity);

            // Sources registered this way start disabled in FastReport, so the loop below switches
            // each one on so the layout can read it.
            ctrlQuotationPreview.RegisterData(quotationDataSet);
            // set the recordsets to Enabled
            foreach (DataSourceBase ds in ctrlQuotationPreview.Dictionary.DataSources)
            {
                ds.Enabled = true;
            }

            // assign some text and picture parameters
            var reportPage = ctrlQuotationPreview.Pages[0] as FastReport.ReportPage;

            // The headers table is used below without a null check, so the layout file must
            // contain a table with this name.
            var tblQuotationHeaders = ctrlQuotationPreview.FindObject("tblQuotationHeaders")
                                      as FastReport.Table.TableObject;

            // Row height is read from RowQuotationNumber here, before the option checks below may
            // remove that row. Every header row added later uses this height.
            var rowHeight = ReportMethods.FindTableRow(tblQuotationHeaders,
                            "RowQuotationNumber").Height;

            // RowEmpty is used only as a font source. The label font comes from its first cell and
            // the value font from its second, and both are passed to every added header row so
            // those rows match the template.
            var emptyRow = ReportMethods.FindTableRow(tblQuotationHeaders, "RowEmpty");

            var firstCellFont = emptyRow[0].Font;
            var secondCellFont = emptyRow[1].Font;

            // The logo row is dropped when the option is off, the licence is not valid, or the
            // stored logo is null or shorter than four bytes. Otherwise the Logo picture gets the
            // licence image, with the bundled logo passed as ToImage's second argument.
            if (!m_QuotationOptionsDialog.cbShowLogo.Checked ||
                    !CLicenseInfo.INSTANCE.IsValid ||
                    CLicenseInfo.INSTANCE.Logo == null ||
                    CLicenseInfo.INSTANCE.Logo.Length < 4)
            {
                ReportMethods.RemoveTableRow(tblQuotationHeaders, "RowLogo");
            }
            else
            {
                // If the layout has no object named Logo, the cast yields null and no image is
                // set, but the row stays in place.
                FastReport.PictureObject picLogo = ctrlQuotationPreview.FindObject("Logo") as PictureObject;

                if (picLogo != null)
                {
                    picLogo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo,
                                    Properties.Resources.logo_118x114);
                }
            }

            // These parameters are set unconditionally. The checks below only decide whether the
            // rows that display them stay in the table.
            ctrlQuotationPreview.SetParameterValue("lblBusinessName", CLicenseInfo.
                INSTANCE.BusinessName);

            ctrlQuotationPreview.SetParameterValue("lblBusinessAddress",
                BusinessAddress);

            ctrlQuotationPreview.SetParameterValue("lblHeading",
                CLocale.GetTextByName("QUOTATION", "Quotation"));

            ctrlQuotationPreview.SetParameterValue("lblTaxInformation",
                m_QuotationOptionsDialog.fldDisplayTaxInformation._Value);

            ctrlQuotationPreview.SetParameterValue("lblAdditionalInfo",
                m_QuotationOptionsDialog.fldAdditionalInformation._Value);

            // Each optional header row is removed when its option is off or its value is blank.
            // Example: with show business name checked but a blank licence business name, the row
            // is still removed.
            if (!m_QuotationOptionsDialog.cbShowBusinessName.Checked ||
                    string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
            {
                ReportMethods.RemoveTableRow(tblQuotationHeaders, "RowBusinessName");
            }

            if (!m_QuotationOptionsDialog.cbShowBusinessAddress.Checked ||
                string.IsNullOrWhiteSpace(BusinessAddress))
            {
                ReportMethods.RemoveTableRow(tblQuotationHeaders, "RowBusinessAddress");
            }

            // With both options on and both numbers present, the phone line shows "phone, mobile".
            // Otherwise it falls back to whichever number is both enabled and present, checking
            // the phone first. Example: both options checked but a blank mobile shows only the
            // phone. With no usable number, the row is removed.
            if (m_QuotationOptionsDialog.cbShowBusinessPhone.Checked &&
                m_QuotationOptionsDialog.cbShowBusinessMobile.Checked &&
                !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) &&
                !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
            {
                ctrlQuotationPreview.SetParameterValue("lblBusinessPhone",
                string.Format("{0}, {1}",
                CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
            }
            else if (m_QuotationOptionsDialog.cbShowBusinessPhone.Checked &&
                     !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
            {
                ctrlQuotationPreview.SetParameterValue("lblBusinessPhone",
                CLicenseInfo.INSTANCE.Phone);
            }
            else if (m_QuotationOptionsDialog.cbShowBusinessMobile.Checked &&
                     !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
            {
                ctrlQuotationPreview.SetParameterValue("lblBusinessPhone",
               CLicenseInfo.INSTANCE.Mobile);
            }
            else
            {
                ReportMethods.RemoveTableRow(tblQuotationHeaders, "RowBusinessPhone");
            }

            // The tax information and additional information rows each need their checkbox on and
            // a non-blank text field. The text was already passed to the parameters above.
            if (!m_QuotationOptionsDialog.cbShowTaxInformation.Checked ||
                string.IsNullOrWhiteSpace(m_QuotationOptionsDialog.fldDisplayTaxInformation._Value))
            {
                ReportMethods.RemoveTableRow(tblQuotationHeaders, "RowTaxInformation");
            }

            if (!m_QuotationOptionsDialog.cbShowAdditionalInformation.Checked ||
                string.IsNullOrWhiteSpace(m_QuotationOptionsDialog.fldAdditionalInformation._Value))
            {
                ReportMethods.RemoveTableRow(tblQuotationHeaders, "RowAdditionalInfo");
            }

            // The top quotation number row depends only on its option. Its height was already
            // captured, so removing it here does not affect the rows added next.
            if (!m_QuotationOptionsDialog.cbShowQuotationNumberOnTop.Checked)
            {
                ReportMethods.RemoveTableRow(tblQuotationHeaders, "RowQuotationNumber");
            }

            // Rows added after the removals. Each call passes the captured height, a label key,
            // the two template fonts and the right-to-left flag. The date-time row shows the
            // current time in the locale's date-time format and is always added.
            ReportMethods.AddRowToInvoiceHeaderTable(tblQuotationHeaders, rowHeight,
                        "DATE_TIME", firstCellFont, CFormatHelper.FormDateTime(CDT.
                        GetCurrentDateTime(),
                        CLocale.DateTimeFormat), secondCellFont,
                        CLocale.RightToLeft);

            // Quoted-by is always added and shows the full name of the current LinkedPOS user from
            // the client context.
            ReportMethods.AddRowToInvoiceHeaderTable(tblQuotationHeaders, rowHeight,
                        "QUOTED_BY", firstCellFont, CClientContext.Current.
                        LinkedPOS.CurrentUser.FullName, secondCellFont,
                        CLocale.RightToLeft);

            // The currency row appears only when its option is on and shows the runtime currency
            // name.
            if (m_QuotationOptionsDialog.cbShowCurrency.Checked)
            {
                ReportMethods.AddRowToInvoiceHeaderTable(tblQuotationHeaders, rowHeight,
                        "CURRENCY", firstCellFont, CRuntimeSettings.CurrencyName,
                        secondCellFont, CLocale.RightToLeft);
            }

            // In the preview the customer is always the walk-in customer account's name. The
            // account, address and mobile rows that follow depend on their options and show fixed
            // sample text.
            ReportMethods.AddRowToInvoiceHeaderTable(tblQuotationHeaders, rowHeight,
                            "CUSTOMER", firstCellFont, POSConstants.
                            ACCOUNT_Walk_In_Customer.AccountName, secondCellFont, CLocale.RightToLeft);

            if (m_QuotationOptionsDialog.cbShowCustomerAccount.Checked)
            {
                ReportMethods.AddRowToInvoiceHeaderTable(tblQuotationHeaders, rowHeight,
                        "ACCOUNT", firstCellFont, "C0000001", secondCellFont,
                        CLocale.RightToLeft);
            }

            if (m_QuotationOptionsDialog.cbShowCustomerAddress.Checked)
            {
                ReportMethods.AddRowToInvoiceHeaderTable(tblQuotationHeaders, rowHeight,
                        "ADDRESS", firstCellFont, "Customer Address, Customer City, Customer State, Zip Code",
                        secondCellFont, CLocale.RightToLeft);
            }

            if (m_QuotationOptionsDialog.cbShowCustomerMobile.Checked)
            {
                ReportMethods.AddRowToInvoiceHeaderTable(tblQuotationHeaders, rowHeight,
                               "MOBILE", firstCellFont, "+44-81447814", secondCellFont,
                               CLocale.RightToLeft);
            }

            // The reference row is always added, with sample text.
            ReportMethods.AddRowToInvoiceHeaderTable(tblQuotationHeaders, rowHeight,
                        "REFERENCE", firstCellFont, "Customer Name, Phone: 12345678", secondCellFont,
                        CLocale.RightToLeft);

            // Column header captions are localised by key with English fallbacks. The serial
            // number uses the key hdrSer# and the item total uses hdrItmTot, so those keys differ
            // from their parameter names.
            ctrlQuotationPreview.SetParameterValue("hdrSerNo", CLocale.GetTextByName(
                                "hdrSer#", "Ser#"));

            ctrlQuotationPreview.SetParameterValue("hdrItemCode", CLocale.GetTextByName(
                                "hdrItemCode", "Item Code"));

            ctrlQuotationPreview.SetParameterValue("hdrItemName", CLocale.GetTextByName(
                                "hdrItemName", "Item Name"));

            ctrlQuotationPreview.SetParameterValue("hdrPrice", CLocale.GetTextByName(
                                "hdrPrice", "Price"));

            ctrlQuotationPreview.SetParameterValue("hdrQty", CLocale.GetTextByName(
                                "hdrQty", "Qty"));

            ctrlQuotationPreview.SetParameterValue("hdrDisc", CLocale.GetTextByName(
                                "hdrDisc", "Disc"));

            ctrlQuotationPreview.SetParameterValue("hdrTax", CLocale.GetTextByName(
                                "hdrTax", "Tax"));

            ctrlQuotationPreview.SetParameterValue("hdrItemTotal", CLocale.GetTextByName(
                                "hdrItmTot", "Total"));

            // These are filled by position from the headers table in the branches below. They stay
            // null when either item table is missing or the row count matches no branch.
            TableColumn colSerNo = null, colItemName = null,
                        colPrice = null, colQty = null, colDLocItemDiscountAmount = null, colTax = null,
                        colItemTotal = null;

            var tblItemsHeadersTable = ctrlQuotationPreview.FindObject("tblQuotationItemsColumns")
                                      as FastReport.Table.TableObject;

            var tblItemsValuesTable = ctrlQuotationPreview.FindObject("tblQuotationItemsValues")
                                      as FastReport.Table.TableObject;

            // Both item tables must exist. If either is missing, the whole column layout step is
            // skipped and the template widths stay.
            if (tblItemsHeadersTable != null && tblItemsValuesTable != null)
            {
                // The headers table's row count selects the layout logic: one, two or three rows.
                // Any other count leaves the tables unchanged.
                if (tblItemsHeadersTable.Rows.Count == 1)
                {
                    // Single-row layout. Columns 0 to 6 are read by index as serial, name, price,
                    // quantity, discount, tax and total, so the layout needs at least seven
                    // columns in this order.
                    colSerNo = tblItemsHeadersTable.Columns[0];
                    colItemName = tblItemsHeadersTable.Columns[1];
                    colPrice = tblItemsHeadersTable.Columns[2];
                    colQty = tblItemsHeadersTable.Columns[3];
                    colDLocItemDiscountAmount = tblItemsHeadersTable.Columns[4];
                    colTax = tblItemsHeadersTable.Columns[5];
                    colItemTotal = tblItemsHeadersTable.Columns[6];

                    // Hidden columns are collapsed to zero width and their width is shared out: 4
                    // parts to the name and 1 part to each other resized column, so the table's
                    // total width stays the same. Example: discount 40 and tax 30 give 70 / 7 =
                    // 10, so the name gains 40 and price, quantity and total gain 10 each.
                    if (!m_QuotationOptionsDialog.cbShowItemDiscount.Checked &&
                        !m_QuotationOptionsDialog.cbShowItemTax.Checked)
                    {
                        var colItemWidth = (colDLocItemDiscountAmount.Width + colTax.Width) / (4f + 3f);
                        colItemName.Width += colItemWidth * 4;
                        colPrice.Width += colItemWidth;
                        colQty.Width += colItemWidth;
                        colDLocItemDiscountAmount.Width = 0;
                        colTax.Width = 0;
                        colItemTotal.Width += colItemWidth;
                    }
                    else if (!m_QuotationOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // With only the discount hidden, its width is split into eight parts: four
                        // to the name and one each to price, quantity, tax and total. Example: 40
                        // / 8 = 5, so the name gains 20 and the others 5 each.
                        var colItemWidth = colDLocItemDiscountAmount.Width / (4f + 3f + 1f);
                        colItemName.Width += colItemWidth * 4;
                        colPrice.Width += colItemWidth;
                        colQty.Width += colItemWidth;
                        colDLocItemDiscountAmount.Width = 0;
                        colTax.Width += colItemWidth;
                        colItemTotal.Width += colItemWidth;
                    }
                    else if (!m_QuotationOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Same eight-part split, but the tax column is collapsed and the discount
                        // column takes one part.
                        var colItemWidth = colTax.Width / (4f + 3f + 1f);
                        colItemName.Width += colItemWidth * 4;
                        colPrice.Width += colItemWidth;
                        colQty.Width += colItemWidth;
                        colDLocItemDiscountAmount.Width += colItemWidth;
                        colTax.Width = 0;
                        colItemTotal.Width += colItemWidth;
                    }

                    // The values table's seven columns get the header widths so each value sits
                    // under its header. This also runs when both options are on and no width
                    // changed.
                    if (colSerNo != null)
                    {
                        var srNoV = tblItemsValuesTable.Columns[0];
                        var itmNameV = tblItemsValuesTable.Columns[1];
                        var priceV = tblItemsValuesTable.Columns[2];
                        var qtyV = tblItemsValuesTable.Columns[3];
                        var itmDiscotV = tblItemsValuesTable.Columns[4];
                        var taxV = tblItemsValuesTable.Columns[5];
                        var itmTotV = tblItemsValuesTable.Columns[6];
                        srNoV.Width = colSerNo.Width;
                        itmNameV.Width = colItemName.Width;
                        priceV.Width = colPrice.Width;
                        qtyV.Width = colQty.Width;
                        itmDiscotV.Width = colDLocItemDiscountAmount.Width;
                        taxV.Width = colTax.Width;
                        itmTotV.Width = colItemTotal.Width;
                    }
                }
                else if (tblItemsHeadersTable.Rows.Count == 2)
                {
                    // Two-row layout. The same seven columns are read by index, but here columns 3
                    // and 4 are the ones collapsed, and the tax and total widths are left alone.
                    colSerNo = tblItemsHeadersTable.Columns[0];
                    colItemName = tblItemsHeadersTable.Columns[1];
                    colPrice = tblItemsHeadersTable.Columns[2];
                    colQty = tblItemsHeadersTable.Columns[3];
                    colDLocItemDiscountAmount = tblItemsHeadersTable.Columns[4];
                    colTax = tblItemsHeadersTable.Columns[5];
                    colItemTotal = tblItemsHeadersTable.Columns[6];

                    if (!m_QuotationOptionsDialog.cbShowItemDiscount.Checked &&
                        !m_QuotationOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Both hidden: columns 3 and 4 are pooled and split into five parts, four
                        // to the name and one to the price. Example: 30 + 20 = 50 gives 10, so the
                        // name gains 40 and the price 10.
                        var colItemWidth = (colQty.Width + colDLocItemDiscountAmount.Width) / (4f + 1f);
                        colItemName.Width += colItemWidth * 4;
                        colPrice.Width += colItemWidth;
                        colQty.Width = 0;
                        colDLocItemDiscountAmount.Width = 0;
                    }
                    else if (!m_QuotationOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Discount hidden: column 3 is split into six parts, four to the name, one
                        // to the price and one to column 4. Example: 30 / 6 = 5, so the name gains
                        // 20 and the price and column 4 gain 5 each.
                        var colItemWidth = colQty.Width / (4f + 1f + 1f);
                        colItemName.Width += colItemWidth * 4;
                        colPrice.Width += colItemWidth;
                        colQty.Width = 0;
                        colDLocItemDiscountAmount.Width += colItemWidth;
                    }
                    else if (!m_QuotationOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Tax hidden: column 4 is split the same way, with column 3 taking the one
                        // extra part.
                        var colItemWidth = colDLocItemDiscountAmount.Width / (4f + 1f + 1f);
                        colItemName.Width += colItemWidth * 4;
                        colPrice.Width += colItemWidth;
                        colQty.Width += colItemWidth;
                        colDLocItemDiscountAmount.Width = 0;
                    }

                    // As in the single-row case, the values table takes the header widths column
                    // by column.
                    if (colItemName != null)
                    {
                        var srNoV = tblItemsValuesTable.Columns[0];
                        var itmNameV = tblItemsValuesTable.Columns[1];
                        var priceV = tblItemsValuesTable.Columns[2];
                        var qtyV = tblItemsValuesTable.Columns[3];
                        var itmDiscotV = tblItemsValuesTable.Columns[4];
                        var taxV = tblItemsValuesTable.Columns[5];
                        var itmTotV = tblItemsValuesTable.Columns[6];
                        srNoV.Width = colSerNo.Width;
                        itmNameV.Width = colItemName.Width;
                        priceV.Width = colPrice.Width;
                        qtyV.Width = colQty.Width;
                        itmDiscotV.Width = colDLocItemDiscountAmount.Width;
                        taxV.Width = colTax.Width;
                        itmTotV.Width = colItemTotal.Width;
                    }
                }
                else if (tblItemsHeadersTable.Rows.Count == 3)
                {
                    // Three-row layout. Widths are left unchanged; instead row 1 of both tables is
                    // removed or rearranged.
                    colSerNo = tblItemsHeadersTable.Columns[0];
                    colItemName = tblItemsHeadersTable.Columns[1];
                    colPrice = tblItemsHeadersTable.Columns[2];
                    colQty = tblItemsHeadersTable.Columns[3];

                    if (!m_QuotationOptionsDialog.cbShowItemDiscount.Checked &&
                        !m_QuotationOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Both hidden: row 1 is removed from the headers and values tables at the
                        // same index, so the two tables keep matching rows.
                        tblItemsHeadersTable.Rows.RemoveAt(1);
                        tblItemsValuesTable.Rows.RemoveAt(1);
                    }
                    else if (!m_QuotationOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Discount hidden: the first cell of row 1 spans four columns and shows
                        // the tax header and the tax value formatted with the amount digits. The
                        // other three cells get span 1. Both tables get the same spans so the
                        // header and value rows line up.
                        tblItemsHeadersTable.Rows[1][0].ColSpan = 4;
                        tblItemsHeadersTable.Rows[1][1].ColSpan = 1;
                        tblItemsHeadersTable.Rows[1][2].ColSpan = 1;
                        tblItemsHeadersTable.Rows[1][3].ColSpan = 1;
                        tblItemsHeadersTable.Rows[1][0].Text = "[hdrTax]";
                        tblItemsValuesTable.Rows[1][0].ColSpan = 4;
                        tblItemsValuesTable.Rows[1][1].ColSpan = 1;
                        tblItemsValuesTable.Rows[1][2].ColSpan = 1;
                        tblItemsValuesTable.Rows[1][3].ColSpan = 1;
                        tblItemsValuesTable.Rows[1][0].Text = "[FormatNumber([Quotation.ItemTax],[DigitsAfterDecimalInAmount])]";
                    }
                    else if (!m_QuotationOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Tax hidden: the same spans are set, but the cell text is left as the
                        // layout has it.
                        tblItemsHeadersTable.Rows[1][0].ColSpan = 4;
                        tblItemsHeadersTable.Rows[1][1].ColSpan = 1;
                        tblItemsHeadersTable.Rows[1][2].ColSpan = 1;
                        tblItemsHeadersTable.Rows[1][3].ColSpan = 1;
                        tblItemsValuesTable.Rows[1][0].ColSpan = 4;
                        tblItemsValuesTable.Rows[1][1].ColSpan = 1;
                        tblItemsValuesTable.Rows[1][2].ColSpan = 1;
                        tblItemsValuesTable.Rows[1][3].ColSpan = 1;
                    }
                }
            }

            // The summary table is used below without a null check, so the layout must define it.
            var tblQuotationSummary = ctrlQuotationPreview.FindObject("tblQuotationSummary")
                                      as FastReport.Table.TableObject;

            // Row 0 is a template. Its height and its two cells' fonts are kept for the rows added
            // below, then it is removed so that only the four computed rows show. This overwrites
            // the header height and fonts read earlier, which are not used after this point.
            rowHeight = tblQuotationSummary.Rows[0].Height;

            firstCellFont = tblQuotationSummary.Rows[0][0].Font;

            secondCellFont = tblQuotationSummary.Rows[0][1].Font;

            tblQuotationSummary.Rows.RemoveAt(0);

            // The totals come from the sample lines, for example 41.45, 8.29, 5.64 and 38.80 with
            // two amount digits. The summary currency-symbol option's state is passed as the last
            // argument.
            ReportMethods.AddRowToInvoiceSummaryTable(tblQuotationSummary, rowHeight,
                        "SUB_TOTAL", firstCellFont, SubTotal, secondCellFont,
                        CLocale.RightToLeft, m_QuotationOptionsDialog.
                        cbShowCurrencySymbolInSummary.Checked);

            ReportMethods.AddRowToInvoiceSummaryTable(tblQuotationSummary, rowHeight,
                       "DISCOUNT", firstCellFont, DiscountTotal, secondCellFont,
                       CLocale.RightToLeft, m_QuotationOptionsDialog.
                       cbShowCurrencySymbolInSummary.Checked);

            ReportMethods.AddRowToInvoiceSummaryTable(tblQuotationSummary, rowHeight,
                       "TAX", firstCellFont, TaxTotal, secondCellFont,
                       CLocale.RightToLeft, m_QuotationOptionsDialog.
                       cbShowCurrencySymbolInSummary.Checked);

            ReportMethods.AddRowToInvoiceSummaryTable(tblQuotationSummary, rowHeight,
                       "TOTAL", firstCellFont, ItemsTotal, secondCellFont,
                       CLocale.RightToLeft, m_QuotationOptionsDialog.
                       cbShowCurrencySymbolInSummary.Checked);

            // The tax-slab table is optional in the layout. When it is missing, this whole section
            // is skipped.
            var rptTaxSummary = ctrlQuotationPreview.FindObject("tblTaxSummary")
                                as FastReport.Table.TableObject;

            if (rptTaxSummary != null)
            {
                // Row 1 is a template: its first cell's font and its height are kept, then the row
                // is removed. When the slab summary is off, row 0 is removed too, leaving the
                // table with no rows.
                secondCellFont = rptTaxSummary.Rows[1][0].Font;

                rowHeight = rptTaxSummary.Rows[1].Height;

                rptTaxSummary.Rows.RemoveAt(1);

                if (!m_QuotationOptionsDialog.cbShowTaxSlabsSummary.Checked)
                {
                    rptTaxSummary.Rows.RemoveAt(0);
                }
                else
                {
                    // Heading captions for the four slab columns, localised with English
                    // fallbacks.
                    ctrlQuotationPreview.SetParameterValue("lblTaxName", CLocale.
                    GetTextByName("lblTaxName", "Tax Name"));

                    ctrlQuotationPreview.SetParameterValue("lblBefTax",
                    CLocale.GetTextByName("lblBefTax", "Bef. Tax"));

                    ctrlQuotationPreview.SetParameterValue("lblItemTax",
                    CLocale.GetTextByName("lblItemTax", "Tax"));

                    ctrlQuotationPreview.SetParameterValue("lblItemTotal",
                    CLocale.GetTextByName("lblItemTotal", "Total"));

                    // Each slab row is built from four cells: rate, amount before tax, tax and
                    // total. The sample rates 0%, 5% and 10% apply to an amount of 100, giving tax
                    // of 0, 5 and 10 and totals of 100, 105 and 110. All cells use the template
                    // font, a padding of 2 and full borders, and the numeric cells are
                    // right-aligned.
                    var taxRow00 = new TableRow()
                    {
                        Height = rowHeight,
                    };

                    var taxCell00 = new TableCell()
                    {
                        Text = "0%",
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        }
                    };

                    var taxCell01 = new TableCell()
                    {
                        Text = CFormatHelper.FormatNumber(100, CLocale.
                              DigitsAfterDecimalInAmount),
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        },
                        HorzAlign = HorzAlign.Right
                    };

                    var taxCell02 = new TableCell()
                    {
                        Text = CFormatHelper.FormatNumber(0, CLocale.
                               DigitsAfterDecimalInAmount),
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        },
                        HorzAlign = HorzAlign.Right
                    };

                    // The last cell gets the currency symbol in front of its number when the
                    // summary currency option is on. This variable gets a new cell for each row,
                    // so no cell object is shared between rows.
                    TableCell taxCell03;

                    if (m_QuotationOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        taxCell03 = new TableCell()
                        {
                            Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.
                                    FormatNumber(100, CLocale.
                                      DigitsAfterDecimalInAmount),
                            Font = secondCellFont,
                            Padding = new Padding(2),
                            Border = new Border()
                            {
                                Lines = BorderLines.All
                            },
                            HorzAlign = HorzAlign.Right
                        };
                    }
                    else
                    {
                        taxCell03 = new TableCell()
                        {
                            Text = CFormatHelper.FormatNumber(100, CLocale.
                                    DigitsAfterDecimalInAmount),
                            Font = secondCellFont,
                            Padding = new Padding(2),
                            Border = new Border()
                            {
                                Lines = BorderLines.All
                            },
                            HorzAlign = HorzAlign.Right
                        };
                    }

                    taxRow00.AddChild(taxCell00);
                    taxRow00.AddChild(taxCell01);
                    taxRow00.AddChild(taxCell02);
                    taxRow00.AddChild(taxCell03);

                    // Slab rows are added after the heading row, so they follow it in 0%, 5%, 10%
                    // order.
                    rptTaxSummary.Rows.Add(taxRow00);

                    var taxRow05 = new TableRow()
                    {
                        Height = rowHeight,
                    };

                    var taxCell050 = new TableCell()
                    {
                        Text = "5%",
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        }
                    };

                    var taxCell051 = new TableCell()
                    {
                        Text = CFormatHelper.FormatNumber(100, CLocale.
                              DigitsAfterDecimalInAmount),
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        },
                        HorzAlign = HorzAlign.Right
                    };

                    var taxCell052 = new TableCell()
                    {
                        Text = CFormatHelper.FormatNumber(5, CLocale.
                               DigitsAfterDecimalInAmount),
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        },
                        HorzAlign = HorzAlign.Right
                    };

                    if (m_QuotationOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        taxCell03 = new TableCell()
                        {
                            Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.
                                    FormatNumber(105, CLocale.
                                      DigitsAfterDecimalInAmount),
                            Font = secondCellFont,
                            Padding = new Padding(2),
                            Border = new Border()
                            {
                                Lines = BorderLines.All
                            },
                            HorzAlign = HorzAlign.Right
                        };
                    }
                    else
                    {
                        taxCell03 = new TableCell()
                        {
                            Text = CFormatHelper.FormatNumber(105,
                                    CLocale.DigitsAfterDecimalInAmount),
                            Font = secondCellFont,
                            Padding = new Padding(2),
                            Border = new Border()
                            {
                                Lines = BorderLines.All
                            },
                            HorzAlign = HorzAlign.Right
                        };
                    }

                    taxRow05.AddChild(taxCell050);
                    taxRow05.AddChild(taxCell051);
                    taxRow05.AddChild(taxCell052);
                    taxRow05.AddChild(taxCell03);

                    rptTaxSummary.Rows.Add(taxRow05);

                    var taxRow10 = new TableRow()
                    {
                        Height = rowHeight,
                    };

                    var taxCell100 = new TableCell()
                    {
                        Text = "10%",
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        }
                    };

                    var taxCell101 = new TableCell()
                    {
                        Text = CFormatHelper.FormatNumber(100, CLocale.
                              DigitsAfterDecimalInAmount),
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        },
                        HorzAlign = HorzAlign.Right
                    };

                    var taxCell102 = new TableCell()
                    {
                        Text = CFormatHelper.FormatNumber(10, CLocale.
                               DigitsAfterDecimalInAmount),
                        Font = secondCellFont,
                        Padding = new Padding(2),
                        Border = new Border()
                        {
                            Lines = BorderLines.All
                        },
                        HorzAlign = HorzAlign.Right
                    };

                    if (m_QuotationOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        taxCell03 = new TableCell()
                        {
                            Text = CRuntimeSettings.CurrencySymbol + CFormatHelper.
                                    FormatNumber(110, CLocale.
                                      DigitsAfterDecimalInAmount),
                            Font = secondCellFont,
                            Padding = new Padding(2),
                            Border = new Border()
                            {
                                Lines = BorderLines.All
                            },
                            HorzAlign = HorzAlign.Right
                        };
                    }
                    else
                    {
                        taxCell03 = new TableCell()
                        {
                            Text = CFormatHelper.FormatNumber(110,
                                    CLocale.DigitsAfterDecimalInAmount),
                            Font = secondCellFont,
                            Padding = new Padding(2),
                            Border = new Border()
                            {
                                Lines = BorderLines.All
                            },
                            HorzAlign = HorzAlign.Right
                        };
                    }

                    taxRow10.AddChild(taxCell100);
                    taxRow10.AddChild(taxCell101);
                    taxRow10.AddChild(taxCell102);
                    taxRow10.AddChild(taxCell03);

                    rptTaxSummary.Rows.Add(taxRow10);
                }
            }

            // Comments are either hidden through SuppressTextObjectEx on both the label and the
            // value, or filled with the label from GetFormattedLabel and fixed sample text.
            if (!m_QuotationOptionsDialog.cbShowQuotationComments.Checked)
            {
                ctrlQuotationPreview.SuppressTextObjectEx("lblComments");
                ctrlQuotationPreview.SuppressTextObjectEx("valComments");
            }
            else
            {
                ctrlQuotationPreview.SetParameterValue("lblComments", GetFormattedLabel("lblComments",
                   CLocale.RightToLeft));

                ctrlQuotationPreview.SetParameterValue("valComments", "Invoice comments added when saving invoice.");
            }

            // Greetings and terms are passed exactly as typed in the options dialog, even when
            // empty.
            ctrlQuotationPreview.SetParameterValue("valGreetings",
                m_QuotationOptionsDialog.txtGreetings.Text);

            ctrlQuotationPreview.SetParameterValue("valTerms",
                m_QuotationOptionsDialog.txtTermsAndConditions.Text);

            // Sample quotation number: the year, then the month and the day as two digits each,
            // then the sequence "1" padded to eight digits as 00000001. A four-digit year gives
            // sixteen characters.
            ctrlQuotationPreview.SetParameterValue("valQuotationNumber",
                                                                   string.Format("{0}{1:00}{2:00}{3}",
                                                                   DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day,
                                                                   "1".ToString().
                                                                   PadLeft(8, '0')));

            // With the barcode option on, the plain text number is suppressed. Otherwise the
            // barcode object is suppressed, with valQRCode and ReportSummary1 passed as the
            // further arguments.
            if (m_QuotationOptionsDialog.cbShowBarcode.Checked)
            {
                ctrlQuotationPreview.SuppressTextObjectEx("txtValQuotationNumber");
            }
            else
            {
                ctrlQuotationPreview.SuppressObject("barcodeValQuotationNumber",
                    new string[] { "valQRCode" }, new string[] { "ReportSummary1" });
            }

            //QR Code
            if (!string.IsNullOrWhiteSpace(CRuntimeSettings.QuotationQRCodeValue))
            {
                // The QR value comes from runtime settings when it is not blank. Otherwise it
                // falls back to the same date-based sample number as the quotation number.
                ctrlQuotationPreview.SetParameterValue("valQRCode",
                    CRuntimeSettings.QuotationQRCodeValue);
            }
            else
            {
                ctrlQuotationPreview.SetParameterValue("valQRCode",
                string.Format("{0}{1:00}{2:00}{3}",
                DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day,
                "1".ToString().PadLeft(8, '0')));
            }

            // The QR object is suppressed only after its value has been set, so the parameter
            // holds a value even when the code is hidden.
            if (!m_QuotationOptionsDialog.cbShowQRCode.Checked)
            {
                ctrlQuotationPreview.SuppressObject("valQRCode", null,
                    new string[] { "ReportSummary1" });
            }

            // Fast report optimize the size of the preview if it is set
            // to null leading to distortion in the preview for some printers
            // so we set here some values that don't cause a distortion
            // in the layout so for A5-L we set it to the same config
            // of the receipt printer (block <- too big) so we found
            // if we set the height, width to half of A4 paper it
            // did not distort the layout so we could not determine
            // why when we set both manually preview optimized
            // the same default settings of the receipt damn A5 - L printer
            ctrlQuotationPreview.PrintSettings.PrintMode = PrintMode.Scale;
            // Printing targets the printer selected in the combo. CPrinterHelper returns that
            // printer's settings or the default printer's, and a null result is handled below.
            ctrlQuotationPreview.PrintSettings.Printer = cboQuotationPrinter._SelectedValue;
            var printerSettings = CPrinterHelper.
                                  GetPrinterOrDefaultSettings(cboQuotationPrinter.
                                  _SelectedValue);

            // Fallback paper, used when no printer settings are available. Only its name is set.
            var receiptPaper = new PaperSize()
            {
                PaperName = PAPER_SIZE_A4,
            };

            // When settings exist, the paper chosen in the paper-size combo is looked up by name;
            // if it is not found, the printer's first paper size is used. The result becomes the
            // default page paper in those settings.
            if (printerSettings != null)
            {
                var paperSize = CPrinterHelper.GetPaperSizeByNameOrDefault(printerSettings,
                             cboQuotationPrintingPaperSize._SelectedValue);

                if (paperSize != null)
                {
                    receiptPaper = paperSize;
                }
                else
                {
                    receiptPaper = printerSettings.PaperSizes[0];
                }
                printerSettings.DefaultPageSettings.PaperSize = receiptPaper;
            }

            // The chosen paper's raw kind is passed to FastReport as the sheet to print on.
            // ShowDialog brings up the print dialog when printing from the preview, and
            // ShowPrepared renders into the dialog's own preview control.
            ctrlQuotationPreview.PrintSettings.PrintOnSheetRawPaperSize = receiptPaper.RawKind;
            ctrlQuotationPreview.PrintSettings.ShowDialog = true;
            ctrlQuotationPreview.Preview = ctrlPrintPreviewQuotations;

            if (printerSettings != null)
            {
                // PaperSize dimensions are in hundredths of an inch, and the report page expects
                // millimetres. Dividing by FastReport's pixels per millimetre and multiplying by
                // its pixels per hundredth inch converts them, so an A4 width of 827 comes out at
                // about 210 mm. Without printer settings, the layout's own page size stays.
                reportPage.PaperWidth = printerSettings.DefaultPageSettings.PaperSize.Width /
                                        Units.Millimeters *
                                        Units.HundrethsOfInch;
                reportPage.PaperHeight = printerSettings.DefaultPageSettings.PaperSize.Height /
                                         FastReport.Utils.Units.Millimeters *
                                         FastReport.Utils.Units.HundrethsOfInch;
            }

            // The report is shown in the preview control only when Prepare succeeds; otherwise
            // nothing new is shown.
            if (ctrlQuotationPreview.Prepare())
            {
                ctrlQuotationPreview.ShowPrepared();
            }
        }
    }
}

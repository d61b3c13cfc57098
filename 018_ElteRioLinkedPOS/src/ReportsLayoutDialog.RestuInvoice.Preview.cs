/*
 * Builds a sample restaurant invoice and shows it in the preview control, so the effect of the
 * invoice options can be seen without a real sale. It fills an in-memory SaleOrder table with two
 * fixed items and their rounded totals, loads the FastReport template chosen by the printing-size
 * combo, and registers the data. Then it rewrites named template objects to match the options
 * dialog's check boxes: header rows, item-column widths or row spans, summary rows, tax-slab rows,
 * payment rows, comments, barcode and QR code. All of these objects belong to the one loaded
 * Report, and every change is made before Prepare. The page size comes last, from the selected
 * printer and paper.
 */
using System;
using System.Collections.Generic;
using FastReport;
using ElteRio.LinkedPOS.Properties;
using ElteRio.LinkedPOS.Common;
using ElteRio.MessagingCommon;
using ElteRio.MessagingClient;
using System.IO;
using FastReport.Data;
using ElteRio.Common;
using System.Drawing.Printing;
using FastReport.Utils;
using FastReport.Table;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using ElteRio.Windows;
using ElteRio.Devices;
using System.Drawing;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    public partial class ReportsLayoutDialog : ThemedForm
    {
        /// <summary>
        /// Builds a new Report on each call, so layout edits from an earlier preview are not
        /// carried over. While m_LoadRestuInvoicePreview is false it returns at once and leaves the
        /// current preview as it is.
        /// </summary>
        private void PreviewRestuInvoice()
        {
            if (!m_LoadRestuInvoicePreview)
            {
                return;
            }

            // Default template file, used when the printing-size combo has no selection or its
            // value is not a key in InvoicePaperSizeMap. Whichever name wins is resolved against
            // CReportManagerEx.ReportsDirectory when the report is loaded.
            string reportPath = "SaleOrderReceipt.frx";

            if (!string.IsNullOrWhiteSpace(cboRestuInvoicePrintingSize._SelectedValue)
                && InvoicePaperSizeMap.ContainsKey(cboRestuInvoicePrintingSize._SelectedValue))
            {
                reportPath = InvoicePaperSizeMap[cboRestuInvoicePrintingSize._SelectedValue];
            }

            // The table and column names must match the data references in the .frx. One of them
            // is the SaleOrder.ItemTax expression written into the three-row layout below, and
            // renaming a column here leaves such a reference unresolved.
            DataTable dtSaleOrder = new DataTable("SaleOrder");
            dtSaleOrder.Columns.Add("SerialNumber");
            dtSaleOrder.Columns.Add("ItemCode");
            dtSaleOrder.Columns.Add("ItemName");
            // The amount and quantity columns are typed decimal so that the template's
            // FormatNumber expressions get numbers. The first three columns have no type and hold
            // strings.
            dtSaleOrder.Columns.Add("PricePerUnit", typeof(decimal));
            dtSaleOrder.Columns.Add("PriceTaxRate", typeof(decimal));
            dtSaleOrder.Columns.Add("QuantitySold", typeof(decimal));
            dtSaleOrder.Columns.Add("ItemDiscount", typeof(decimal));
            dtSaleOrder.Columns.Add("ItemTax", typeof(decimal));
            dtSaleOrder.Columns.Add("ItemTotal", typeof(decimal));
            dtSaleOrder.AcceptChanges();

            // Bill accumulators. billCharges is fixed at 10 and is added only into billBillTotal.
            // The CHARGES summary row shows billDisplayedCharges, which stays 0, and billUnpaid
            // also stays 0, so these rows print zero.
            decimal billTotal = 0.0M;
            decimal billDiscount = 0.0M;
            decimal billTax = 0.0M;
            decimal billCharges = 10.0M;
            decimal billDisplayedCharges = 0.0M;
            decimal billBillTotal = 0.0M;
            decimal billPaid = 0.0M;
            decimal billUnpaid = 0.0M;

            // First sample item. Assuming DigitsAfterDecimalInAmount is 2: total 1.925 × 10 =
            // 19.25, discount 20% = 3.85, tax 17% of the net 15.40 = 2.618, rounded to 2.62, and
            // line total 15.40 + 2.62 = 18.02.
            decimal pricePerUnit = 1.925M;
            decimal quantitySold = 10;
            // decimal.Round called with only a digit count uses banker's rounding, so an exact
            // midpoint goes to the even digit. For example, 0.125 at two digits becomes 0.12, not
            // 0.13. Every derived amount is rounded at its own step, so later steps work on the
            // rounded values.
            decimal itemTotal = decimal.Round(pricePerUnit * quantitySold, CLocale.DigitsAfterDecimalInAmount);
            decimal itemDiscount = decimal.Round(itemTotal * 0.20M, CLocale.DigitsAfterDecimalInAmount);
            // Tax is charged on the amount after the discount, not on the gross line total.
            decimal itemTax = decimal.Round((itemTotal - itemDiscount) * 0.17M, CLocale.DigitsAfterDecimalInAmount);
            decimal itemBilltotal = decimal.Round(itemTotal - itemDiscount + itemTax, CLocale.DigitsAfterDecimalInAmount);

            // The item's rounded values feed the bill totals. billPaid tracks billBillTotal except
            // for the charges, which are added once, with the second item.
            billTotal += itemTotal;
            billDiscount += itemDiscount;
            billTax += itemTax;
            billBillTotal += itemBilltotal;
            billPaid += itemBilltotal;

            DataRow drItem = dtSaleOrder.NewRow();
            // SerialNumber and ItemCode are stored as text because their columns have no explicit
            // type.
            drItem["SerialNumber"] = "1";
            drItem["ItemCode"] = "123456789012";
            // With the show-item-code option checked, the code is put in front of the name,
            // because the item table prints only the name column and not a separate code column.
            if (m_RestuSaleInvoiceOptionsDialog.cbShowItemCode.Checked)
            {
                drItem["ItemName"] = "123456789012 - Test Item 1";
            }
            else
            {
                drItem["ItemName"] = "Test Item 1";
            }
            drItem["PricePerUnit"] = pricePerUnit;
            // PriceTaxRate is 0 for both sample rows, whatever tax the row carries in ItemTax.
            drItem["PriceTaxRate"] = 0.0M;
            drItem["QuantitySold"] = quantitySold;
            drItem["ItemDiscount"] = itemDiscount;
            drItem["ItemTax"] = itemTax;
            // ItemTotal holds the line total after discount and tax (18.02 in the example above),
            // not the gross price times quantity.
            drItem["ItemTotal"] = itemBilltotal;
            dtSaleOrder.Rows.Add(drItem);

            // Second sample item, again with 2 digits: 3.172 × 7 = 22.204, rounded to 22.20.
            // Discount 4.44, tax 17% of 17.76 = 3.0192, rounded to 3.02, and line total 20.78.
            pricePerUnit = 3.172M;
            quantitySold = 7;
            itemTotal = decimal.Round(pricePerUnit * quantitySold, CLocale.DigitsAfterDecimalInAmount);
            itemDiscount = decimal.Round(itemTotal * 0.20M, CLocale.DigitsAfterDecimalInAmount);
            itemTax = decimal.Round((itemTotal - itemDiscount) * 0.17M, CLocale.DigitsAfterDecimalInAmount);
            itemBilltotal = decimal.Round(itemTotal - itemDiscount + itemTax, CLocale.DigitsAfterDecimalInAmount);

            billTotal += itemTotal;
            billDiscount += itemDiscount;
            billTax += itemTax;
            // The fixed charge of 10 enters the bill total here, once. With both items the totals
            // become: sub total 41.45, discount 8.29, tax 5.64, bill total 18.02 + 10 + 20.78 =
            // 48.80, paid 38.80.
            billBillTotal += billCharges;
            billBillTotal += itemBilltotal;
            billPaid += itemBilltotal;

            drItem = dtSaleOrder.NewRow();
            drItem["SerialNumber"] = "2";
            drItem["ItemCode"] = "20123456789";
            if (m_RestuSaleInvoiceOptionsDialog.cbShowItemCode.Checked)
            {
                drItem["ItemName"] = "123456789012 - Test Item 2";
            }
            else
            {
                drItem["ItemName"] = "Test Item 2";
            }
            drItem["PricePerUnit"] = pricePerUnit;
            drItem["PriceTaxRate"] = 0.0M;
            drItem["QuantitySold"] = quantitySold;
            drItem["ItemDiscount"] = itemDiscount;
            drItem["ItemTax"] = itemTax;
            drItem["ItemTotal"] = itemBilltotal;
            dtSaleOrder.Rows.Add(drItem);

            // Commits the added rows so that they are no longer marked as Added. The table name is
            // set again because the report finds the data by this name.
            dtSaleOrder.AcceptChanges();
            dtSaleOrder.TableName = "SaleOrder";

            // RegisterData takes a DataSet. The table is exposed to the report under its
            // TableName, SaleOrder.
            DataSet ds = new DataSet();
            ds.Tables.Add(dtSaleOrder);
            ds.AcceptChanges();

            FastReport.Report rptInvoice = new FastReport.Report();
            // The template path is the reports directory joined with the chosen file name. The
            // template must contain every object looked up by name below.
            rptInvoice.Load(Path.Combine(CReportManagerEx.ReportsDirectory, reportPath));

            // Locale settings are passed as report parameters. Template expressions use them, for
            // example DigitsAfterDecimalInAmount in the FormatNumber expression written for the
            // three-row item layout.
            rptInvoice.SetParameterValue("DateFormat", CLocale.DateFormat);
            rptInvoice.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
            rptInvoice.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
            rptInvoice.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);
            rptInvoice.RegisterData(ds);
            // A data source added with RegisterData stays disabled in FastReport until Enabled is
            // set. Without this loop, bands bound to SaleOrder would print no item rows.
            foreach (DataSourceBase dataSourceBase in rptInvoice.Dictionary.DataSources)
            {
                dataSourceBase.Enabled = true;
            }

            // Kept for the end of the method, where its paper width and height are set from the
            // chosen paper size.
            ReportPage rpt = rptInvoice.Pages[0] as ReportPage;

            // The row height and the two fonts are read before any row is removed.
            // RowInvoiceNumber, which supplies the height, may itself be removed further down, and
            // the added rows then reuse these values so they look like the template rows.
            TableObject tblInvoiceHeaders = rptInvoice.FindObject("tblInvoiceHeaders") as TableObject;
            float headerRowHeight = tblInvoiceHeaders.FindTableRow("RowInvoiceNumber").Height;
            TableRow rowEmpty = tblInvoiceHeaders.FindTableRow("RowEmpty");
            // RowEmpty's first cell gives the font for row titles and its second cell the font for
            // values. Both casts assume these cells are TextObjects.
            Font fontInvoiceHeaderTitle = (rowEmpty[0] as TextObject).Font;
            Font fontInvoiceHeaderValue = (rowEmpty[1] as TextObject).Font;
            // The logo row is dropped when the option is off, the license is invalid, or the
            // stored logo is missing or shorter than 4 bytes. Any one of these conditions is
            // enough.
            if (!m_RestuSaleInvoiceOptionsDialog.cbShowLogo.Checked
                || !CLicenseInfo.INSTANCE.IsValid
                || CLicenseInfo.INSTANCE.Logo == null
                || CLicenseInfo.INSTANCE.Logo.Length < 4
                )
            {
                tblInvoiceHeaders.RemoveTableRow("RowLogo");
            }
            else
            {
                // If the template has no Logo picture object, the logo row stays but no image is
                // set. ToImage gets a bundled image as its second argument.
                PictureObject logoImage = rptInvoice.FindObject("Logo") as PictureObject;
                if (logoImage != null)
                {
                    logoImage.Image = CLicenseInfo.INSTANCE.Logo.ToImage(Resources.logo_118x114);
                }
            }
            // The business parameters are set even when their rows are removed below. A parameter
            // that no object references has no effect.
            rptInvoice.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);

            rptInvoice.SetParameterValue("lblBusinessAddress", BusinessAddress);
            rptInvoice.SetParameterValue("lblHeading", CLocale.GetTextByName("INVOICE", "Invoice"));

            rptInvoice.SetParameterValue("lblTaxInformation", m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value);
            rptInvoice.SetParameterValue("lblAdditionalInfo", m_RestuSaleInvoiceOptionsDialog.fldAdditionalInformation._Value);

            // Each optional header row is removed when its check box is off or its text is blank,
            // so a checked option with empty data does not print an empty line.
            if (!m_RestuSaleInvoiceOptionsDialog.cbShowBusinessName.Checked
                || string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.BusinessName))
            {
                tblInvoiceHeaders.RemoveTableRow("RowBusinessName");
            }
            if (!m_RestuSaleInvoiceOptionsDialog.cbShowBusinessAddress.Checked
                || string.IsNullOrWhiteSpace(BusinessAddress))
            {
                tblInvoiceHeaders.RemoveTableRow("RowBusinessAddress");
            }
            // The phone row tries its cases in order: both numbers when both options are checked
            // and both are present, otherwise the phone alone, otherwise the mobile alone. For
            // example, with both options checked but no mobile stored, the second case prints only
            // the phone. The row is removed only when no case applies.
            if (m_RestuSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked
                && m_RestuSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked
                && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone)
                && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile)
                )
            {
                // Both numbers share one parameter, joined with a comma and a space.
                rptInvoice.SetParameterValue("lblBusinessPhone", string.Format("{0}, {1}",
                                                CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
            }
            else if (
                m_RestuSaleInvoiceOptionsDialog.cbShowBusinessPhone.Checked
                && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone)
                )
            {
                rptInvoice.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
            }
            else if (
                m_RestuSaleInvoiceOptionsDialog.cbShowBusinessMobile.Checked
                && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile)
                )
            {
                rptInvoice.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
            }
            else
            {
                tblInvoiceHeaders.RemoveTableRow("RowBusinessPhone");
            }
            // The tax-information and additional-information rows follow the same rule as the
            // business rows. Their text comes from the options dialog fields, which were passed as
            // parameters above.
            if (!m_RestuSaleInvoiceOptionsDialog.cbShowTaxInformation.Checked
                || string.IsNullOrWhiteSpace(m_RestuSaleInvoiceOptionsDialog.fldDisplayTaxInformation._Value))
            {
                tblInvoiceHeaders.RemoveTableRow("RowTaxInformation");
            }
            if (!m_RestuSaleInvoiceOptionsDialog.cbShowAdditionalInformation.Checked
                || string.IsNullOrWhiteSpace(m_RestuSaleInvoiceOptionsDialog.fldAdditionalInformation._Value))
            {
                tblInvoiceHeaders.RemoveTableRow("RowAdditionalInfo");
            }

            // The order-number row is always removed in this preview. The invoice number at the
            // top is kept only when its option is checked.
            tblInvoiceHeaders.RemoveTableRow("RowOrderNumber");
            if (!m_RestuSaleInvoiceOptionsDialog.cbShowInvoiceNumberOnTop.Checked)
            {
                tblInvoiceHeaders.RemoveTableRow("RowInvoiceNumber");
            }
            // Each added header row gets the height and the two fonts captured from the template,
            // a key such as DATE_TIME, its value text and the locale's right-to-left flag. The
            // date shown is the current time, formatted with the locale's date-time pattern.
            tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "DATE_TIME", fontInvoiceHeaderTitle,
                                    CFormatHelper.FormDateTime(CDT.GetCurrentDateTime(), CLocale.DateTimeFormat),
                                    fontInvoiceHeaderValue, CLocale.RightToLeft);
            // The cashier is the real current user's full name, so CClientContext.Current must
            // have a LinkedPOS user when the preview runs.
            tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "CASHIER", fontInvoiceHeaderTitle,
                                    CClientContext.Current.LinkedPOS.CurrentUser.FullName,
                                    fontInvoiceHeaderValue, CLocale.RightToLeft);
            tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "PAYMENT", fontInvoiceHeaderTitle,
                                    CLocale.GetTextByName("CASH", "Cash"),
                                    fontInvoiceHeaderValue, CLocale.RightToLeft);
            // The currency, account, address and mobile rows are added only when their options are
            // checked. Their values are fixed sample text, apart from the currency name from
            // CRuntimeSettings.
            if (m_RestuSaleInvoiceOptionsDialog.cbShowCurrency.Checked)
            {
                tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "CURRENCY", fontInvoiceHeaderTitle,
                                        CRuntimeSettings.CurrencyName,
                                        fontInvoiceHeaderValue, CLocale.RightToLeft);
            }
            tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "CUSTOMER", fontInvoiceHeaderTitle,
                                    POSConstants.ACCOUNT_Walk_In_Customer.AccountName,
                                    fontInvoiceHeaderValue, CLocale.RightToLeft);
            if (m_RestuSaleInvoiceOptionsDialog.cbShowCustomerAccount.Checked)
            {
                tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "ACCOUNT", fontInvoiceHeaderTitle,
                                        "C0000001",
                                        fontInvoiceHeaderValue, CLocale.RightToLeft);
            }
            if (m_RestuSaleInvoiceOptionsDialog.cbShowCustomerAddress.Checked)
            {
                tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "ADDRESS", fontInvoiceHeaderTitle,
                                        "Customer Address, Customer City, Customer State, Zip Code",
                                        fontInvoiceHeaderValue, CLocale.RightToLeft);
            }
            if (m_RestuSaleInvoiceOptionsDialog.cbShowCustomerMobile.Checked)
            {
                tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "MOBILE", fontInvoiceHeaderTitle,
                                        "+44-55501234",
                                        fontInvoiceHeaderValue, CLocale.RightToLeft);
            }
            // The delivery-address, reference, floor and table rows are always added, with fixed
            // sample values.
            tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "DELIVERY_ADDRESS", fontInvoiceHeaderTitle,
                                    "Delivery Address, Delivery City, Delivery State, Zip Code",
                                    fontInvoiceHeaderValue, CLocale.RightToLeft);
            tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "REFERENCE", fontInvoiceHeaderTitle,
                                    "Customer Name, Phone: 12345678",
                                    fontInvoiceHeaderValue, CLocale.RightToLeft);
            tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "FLOOR", fontInvoiceHeaderTitle,
                                    "Dining Hall", fontInvoiceHeaderValue, CLocale.RightToLeft);
            tblInvoiceHeaders.AddRowToInvoiceHeaderTable(headerRowHeight, "TABLE", fontInvoiceHeaderTitle,
                                    "T1", fontInvoiceHeaderValue, CLocale.RightToLeft);

            // Column captions for the item table, each looked up by key with a default text. The
            // parameter names must match those used in the template's header cells.
            rptInvoice.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
            rptInvoice.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
            rptInvoice.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
            rptInvoice.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
            rptInvoice.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
            rptInvoice.SetParameterValue("hdrDisc", CLocale.GetTextByName("hdrDisc", "Disc"));
            rptInvoice.SetParameterValue("hdrTax", CLocale.GetTextByName("hdrTax", "Tax"));
            rptInvoice.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));
            // These refer to columns of the header table tblInvoiceItemsColumns. Which physical
            // column each one means depends on how many rows that table has, as the branches below
            // show.
            TableColumn tbcItemSerialNumberColumn = null;
            TableColumn tbcItemPriceColumn = null;
            TableColumn tbcOrderQuantityColumn = null;
            TableColumn tbcItemDiscountColumn = null;
            TableColumn tbcItemTaxColumn = null;
            TableColumn tbcActualOrderQuantityColumn = null;
            TableColumn tbcItemBillTotalColumn = null;
            TableObject tblInvoiceItemsColumns = rptInvoice.FindObject("tblInvoiceItemsColumns") as TableObject;
            TableObject tblInvoiceItemValues = rptInvoice.FindObject("tblInvoiceItemsValues") as TableObject;
            // Both item tables must exist for any column or row change. If either is missing, the
            // template's item layout is used as it is.
            if (tblInvoiceItemsColumns != null
                && tblInvoiceItemValues != null)
            {
                // Single-row layout: discount is column 4 and tax is column 5. A hidden column is
                // set to width 0, and its width is shared among the other columns so that the
                // table keeps its total width.
                if (tblInvoiceItemsColumns.Rows.Count == 1)
                {
                    tbcItemSerialNumberColumn = tblInvoiceItemsColumns.Columns[0];
                    tbcItemPriceColumn = tblInvoiceItemsColumns.Columns[1];
                    tbcOrderQuantityColumn = tblInvoiceItemsColumns.Columns[2];
                    tbcItemDiscountColumn = tblInvoiceItemsColumns.Columns[4];
                    tbcItemTaxColumn = tblInvoiceItemsColumns.Columns[5];
                    tbcActualOrderQuantityColumn = tblInvoiceItemsColumns.Columns[3];
                    tbcItemBillTotalColumn = tblInvoiceItemsColumns.Columns[6];

                    if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked
                        && !m_RestuSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Both hidden: the freed width is split into 7 parts, 4 to column 1 and 1
                        // each to columns 2, 3 and 6. For example, discount 20 plus tax 15 gives
                        // 35 / 7 = 5, so column 1 gains 20 and columns 2, 3 and 6 gain 5 each, 35
                        // in all.
                        float addWidth = (tbcItemDiscountColumn.Width + tbcItemTaxColumn.Width) / 7;
                        tbcItemPriceColumn.Width += (addWidth * 4);
                        tbcOrderQuantityColumn.Width += addWidth;
                        tbcActualOrderQuantityColumn.Width += addWidth;
                        tbcItemDiscountColumn.Width = 0;
                        tbcItemTaxColumn.Width = 0;
                        tbcItemBillTotalColumn.Width += addWidth;
                    }
                    else if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Only discount hidden: its width is split into 8 parts, 4 to column 1 and
                        // 1 each to columns 2, 3, the tax column and column 6. A discount width of
                        // 16 gives parts of 2, so column 1 gains 8.
                        float addWidth = tbcItemDiscountColumn.Width / 8;
                        tbcItemPriceColumn.Width += (addWidth * 4);
                        tbcOrderQuantityColumn.Width += addWidth;
                        tbcActualOrderQuantityColumn.Width += addWidth;
                        tbcItemDiscountColumn.Width = 0;
                        tbcItemTaxColumn.Width += addWidth;
                        tbcItemBillTotalColumn.Width += addWidth;
                    }
                    else if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Only tax hidden: the same 8-part split, with the discount column taking
                        // the share the tax column took in the previous case.
                        float addWidth = tbcItemTaxColumn.Width / 8;
                        tbcItemPriceColumn.Width += (addWidth * 4);
                        tbcOrderQuantityColumn.Width += addWidth;
                        tbcActualOrderQuantityColumn.Width += addWidth;
                        tbcItemDiscountColumn.Width += addWidth;
                        tbcItemTaxColumn.Width = 0;
                        tbcItemBillTotalColumn.Width += addWidth;
                    }
                    if (tbcItemSerialNumberColumn != null)
                    {
                        // The values table copies each header column's width to the column with
                        // the same index, so the item values line up under the captions after the
                        // redistribution.
                        TableColumn tbcInvoiceItemNumberColumn = tblInvoiceItemValues.Columns[0];
                        TableColumn tbcInvoiceItemNameColumn = tblInvoiceItemValues.Columns[1];
                        TableColumn tbcInvoiceItemPriceColumn = tblInvoiceItemValues.Columns[2];
                        TableColumn tbcInvoiceItemQuantityColumn = tblInvoiceItemValues.Columns[3];
                        TableColumn tbcInvoiceItemDiscountColumn = tblInvoiceItemValues.Columns[4];
                        TableColumn tbcInvoiceItemTaxColumn = tblInvoiceItemValues.Columns[5];
                        TableColumn tbcInvoiceItemTotalColumn = tblInvoiceItemValues.Columns[6];

                        tbcInvoiceItemNumberColumn.Width = tbcItemSerialNumberColumn.Width;
                        tbcInvoiceItemNameColumn.Width = tbcItemPriceColumn.Width;
                        tbcInvoiceItemPriceColumn.Width = tbcOrderQuantityColumn.Width;
                        tbcInvoiceItemQuantityColumn.Width = tbcActualOrderQuantityColumn.Width;
                        tbcInvoiceItemDiscountColumn.Width = tbcItemDiscountColumn.Width;
                        tbcInvoiceItemTaxColumn.Width = tbcItemTaxColumn.Width;
                        tbcInvoiceItemTotalColumn.Width = tbcItemBillTotalColumn.Width;
                    }
                }
                else if (tblInvoiceItemsColumns.Rows.Count == 2)
                {
                    // Two-row layout: discount is column 3 and tax is column 4. Only column 1,
                    // column 2 and the remaining shown one of these two take the freed width.
                    // Columns 5 and 6 are left unchanged.
                    tbcItemSerialNumberColumn = tblInvoiceItemsColumns.Columns[0];
                    tbcItemPriceColumn = tblInvoiceItemsColumns.Columns[1];
                    tbcOrderQuantityColumn = tblInvoiceItemsColumns.Columns[2];
                    tbcItemDiscountColumn = tblInvoiceItemsColumns.Columns[3];
                    tbcItemTaxColumn = tblInvoiceItemsColumns.Columns[4];
                    tbcActualOrderQuantityColumn = tblInvoiceItemsColumns.Columns[5];
                    tbcItemBillTotalColumn = tblInvoiceItemsColumns.Columns[6];

                    if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked
                        && !m_RestuSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Both hidden: the freed width is split into 5 parts, 4 to column 1 and 1
                        // to column 2. For example, discount 20 plus tax 15 gives 7 per part, so
                        // column 1 gains 28 and column 2 gains 7.
                        float addWidth = (tbcItemDiscountColumn.Width + tbcItemTaxColumn.Width) / 5;
                        tbcItemPriceColumn.Width += (addWidth * 4);
                        tbcOrderQuantityColumn.Width += addWidth;
                        tbcItemDiscountColumn.Width = 0;
                        tbcItemTaxColumn.Width = 0;
                    }
                    else if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Only discount hidden: its width is split into 6 parts, 4 to column 1 and
                        // 1 each to column 2 and the tax column. A width of 18 gives 3 per part.
                        float addWidth = tbcItemDiscountColumn.Width / 6;
                        tbcItemPriceColumn.Width += (addWidth * 4);
                        tbcOrderQuantityColumn.Width += addWidth;
                        tbcItemDiscountColumn.Width = 0;
                        tbcItemTaxColumn.Width += addWidth;
                    }
                    else if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // Only tax hidden: the same 6-part split, with the discount column taking
                        // the one-part share.
                        float addWidth = tbcItemTaxColumn.Width / 6;
                        tbcItemPriceColumn.Width += (addWidth * 4);
                        tbcOrderQuantityColumn.Width += addWidth;
                        tbcItemDiscountColumn.Width += addWidth;
                        tbcItemTaxColumn.Width = 0;
                    }
                    if (tbcItemPriceColumn != null)
                    {
                        // As in the single-row case, the values-table widths are copied index for
                        // index from the header table.
                        TableColumn tbcInvoiceItemNumberColumn = tblInvoiceItemValues.Columns[0];
                        TableColumn tbcInvoiceItemNameColumn = tblInvoiceItemValues.Columns[1];
                        TableColumn tbcInvoiceItemPriceColumn = tblInvoiceItemValues.Columns[2];
                        TableColumn tbcInvoiceItemQuantityColumn = tblInvoiceItemValues.Columns[3];
                        TableColumn tbcInvoiceItemDiscountColumn = tblInvoiceItemValues.Columns[4];
                        TableColumn tbcInvoiceItemTaxColumn = tblInvoiceItemValues.Columns[5];
                        TableColumn tbcInvoiceItemTotalColumn = tblInvoiceItemValues.Columns[6];

                        tbcInvoiceItemNumberColumn.Width = tbcItemSerialNumberColumn.Width;
                        tbcInvoiceItemNameColumn.Width = tbcItemPriceColumn.Width;
                        tbcInvoiceItemPriceColumn.Width = tbcOrderQuantityColumn.Width;
                        tbcInvoiceItemQuantityColumn.Width = tbcItemDiscountColumn.Width;
                        tbcInvoiceItemDiscountColumn.Width = tbcItemTaxColumn.Width;
                        tbcInvoiceItemTaxColumn.Width = tbcActualOrderQuantityColumn.Width;
                        tbcInvoiceItemTotalColumn.Width = tbcItemBillTotalColumn.Width;
                    }
                }
                else if (tblInvoiceItemsColumns.Rows.Count == 3)
                {
                    // Three-row layout: the discount and tax line is row 1 of both tables. Nothing
                    // is hidden by width here: that row is removed or reshaped instead.
                    tbcItemSerialNumberColumn = tblInvoiceItemsColumns.Columns[0];
                    tbcItemPriceColumn = tblInvoiceItemsColumns.Columns[1];
                    tbcOrderQuantityColumn = tblInvoiceItemsColumns.Columns[2];
                    tbcActualOrderQuantityColumn = tblInvoiceItemsColumns.Columns[3];
                    tbcItemBillTotalColumn = null;

                    if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked
                        && !m_RestuSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // With both hidden, row 1 is removed from the header table and from the
                        // values table together, so the two tables keep the same row structure.
                        tblInvoiceItemsColumns.Rows.RemoveAt(1);
                        tblInvoiceItemValues.Rows.RemoveAt(1);
                    }
                    else if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemDiscount.Checked)
                    {
                        // Cell 0 is made to span the four columns and the others are set back to a
                        // span of one. Its caption and value are then replaced with the tax
                        // parameter and a FormatNumber expression on SaleOrder.ItemTax. FastReport
                        // evaluates the bracketed text when the report is prepared.
                        tblInvoiceItemsColumns.Rows[1][0].ColSpan = 4;
                        tblInvoiceItemsColumns.Rows[1][1].ColSpan = 1;
                        tblInvoiceItemsColumns.Rows[1][2].ColSpan = 1;
                        tblInvoiceItemsColumns.Rows[1][3].ColSpan = 1;
                        (tblInvoiceItemsColumns.Rows[1][0] as TextObject).Text = "[hdrTax]";

                        tblInvoiceItemValues.Rows[1][0].ColSpan = 4;
                        tblInvoiceItemValues.Rows[1][1].ColSpan = 1;
                        tblInvoiceItemValues.Rows[1][2].ColSpan = 1;
                        tblInvoiceItemValues.Rows[1][3].ColSpan = 1;
                        (tblInvoiceItemValues.Rows[1][0] as TextObject).Text = "[FormatNumber([SaleOrder.ItemTax],[DigitsAfterDecimalInAmount])]";
                    }
                    else if (!m_RestuSaleInvoiceOptionsDialog.cbShowItemTax.Checked)
                    {
                        // When only tax is hidden, cell 0 keeps its template text and is widened
                        // to span all four columns, so it covers cells 1 to 3 in both tables.
                        tblInvoiceItemsColumns.Rows[1][0].ColSpan = 4;
                        tblInvoiceItemsColumns.Rows[1][1].ColSpan = 1;
                        tblInvoiceItemsColumns.Rows[1][2].ColSpan = 1;
                        tblInvoiceItemsColumns.Rows[1][3].ColSpan = 1;

                        tblInvoiceItemValues.Rows[1][0].ColSpan = 4;
                        tblInvoiceItemValues.Rows[1][1].ColSpan = 1;
                        tblInvoiceItemValues.Rows[1][2].ColSpan = 1;
                        tblInvoiceItemValues.Rows[1][3].ColSpan = 1;
                    }
                }
            }

            // Summary table: row 0 is used only as a template for height and fonts and is then
            // removed. The summary rows are added in its place.
            TableObject tblInvoiceSummary = rptInvoice.FindObject("tblInvoiceSummary") as TableObject;
            headerRowHeight = tblInvoiceSummary.Rows[0].Height;
            fontInvoiceHeaderTitle = (tblInvoiceSummary.Rows[0][0] as TextObject).Font;
            fontInvoiceHeaderValue = (tblInvoiceSummary.Rows[0][1] as TextObject).Font;
            tblInvoiceSummary.Rows.RemoveAt(0);
            // With the amounts from the 2-digit example above, the rows are: sub total 41.45,
            // discount 8.29, tax 5.64, charges 0, total 48.80, paid 38.80, unpaid 0, change 0. The
            // last argument decides whether the currency symbol is shown.
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "SUB_TOTAL", fontInvoiceHeaderTitle,
                                    billTotal, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "DISCOUNT", fontInvoiceHeaderTitle,
                                    billDiscount, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "TAX", fontInvoiceHeaderTitle,
                                    billTax, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "CHARGES", fontInvoiceHeaderTitle,
                                    billDisplayedCharges, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "TOTAL", fontInvoiceHeaderTitle,
                                    billBillTotal, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "PAID", fontInvoiceHeaderTitle,
                                    billPaid, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "UNPAID", fontInvoiceHeaderTitle,
                                    billUnpaid, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "CHANGE", fontInvoiceHeaderTitle,
                                    0.0M, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                    m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            // The customer balance rows are fixed sample amounts. They have more decimals than the
            // locale may show, so the display depends on how the helper formats them.
            if (m_RestuSaleInvoiceOptionsDialog.cbShowCustomerBalance.Checked)
            {
                tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "lblCustomerPreviousBalance", fontInvoiceHeaderTitle,
                                        1234.6543M, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                        m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
                tblInvoiceSummary.AddRowToInvoiceSummaryTable(headerRowHeight, "lblCustomerBalance", fontInvoiceHeaderTitle,
                                        4567.6543M, fontInvoiceHeaderValue, CLocale.RightToLeft,
                                        m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked);
            }

            // The tax-summary table is optional. Its row 1 is a template for the value font and
            // row height and is always removed, while row 0 is removed only when tax slabs are not
            // shown.
            TableObject tblTaxSummary = rptInvoice.FindObject("tblTaxSummary") as TableObject;
            if (tblTaxSummary != null)
            {
                fontInvoiceHeaderValue = (tblTaxSummary.Rows[1][0] as TextObject).Font;
                headerRowHeight = tblTaxSummary.Rows[1].Height;
                tblTaxSummary.Rows.RemoveAt(1);
                if (!m_RestuSaleInvoiceOptionsDialog.cbShowTaxSlabsSummary.Checked)
                {
                    tblTaxSummary.Rows.RemoveAt(0);
                }
                else
                {
                    // The slab column captions are set only when the slab table is kept.
                    rptInvoice.SetParameterValue("lblTaxName", CLocale.GetTextByName("lblTaxName", "Tax Name"));
                    rptInvoice.SetParameterValue("lblBefTax", CLocale.GetTextByName("lblBefTax", "Bef. Tax"));
                    rptInvoice.SetParameterValue("lblItemTax", CLocale.GetTextByName("lblItemTax", "Tax"));
                    rptInvoice.SetParameterValue("lblItemTotal", CLocale.GetTextByName("lblItemTotal", "Total"));
                    // Three sample slab rows are built by hand, with four cells each: rate, amount
                    // before tax, tax, and total. A new TableCell does not copy the template row,
                    // so font, padding, border and alignment are set on every cell.
                    TableRow tblTaxRow_1 = new TableRow();
                    tblTaxRow_1.Height = headerRowHeight;
                    TableRow nextRow = tblTaxRow_1;
                    TableCell tbCell = new TableCell();
                    tbCell.Text = "0%";
                    tbCell.Font = fontInvoiceHeaderValue;
                    tbCell.Padding = new System.Windows.Forms.Padding(2);
                    tbCell.Border = new Border() { Lines = BorderLines.All };
                    TableCell tblCell3 = new TableCell();
                    // With 2 digits the 0% row reads 100.00, 0.00, 100.00.
                    tblCell3.Text = CFormatHelper.FormatNumber(100.00M, CLocale.DigitsAfterDecimalInAmount);
                    tblCell3.Font = fontInvoiceHeaderValue;
                    tblCell3.Padding = new System.Windows.Forms.Padding(2);
                    tblCell3.Border = new Border() { Lines = BorderLines.All };
                    tblCell3.HorzAlign = HorzAlign.Right;
                    TableCell tblCell4 = new TableCell();
                    tblCell4.Text = CFormatHelper.FormatNumber(0.00M, CLocale.DigitsAfterDecimalInAmount);
                    tblCell4.Font = fontInvoiceHeaderValue;
                    tblCell4.Padding = new System.Windows.Forms.Padding(2);
                    tblCell4.Border = new Border() { Lines = BorderLines.All };
                    tblCell4.HorzAlign = HorzAlign.Right;
                    TableCell tblCell5 = null;
                    // Only the total cell gets the currency symbol, put in front of the formatted
                    // number when the summary option is checked.
                    if (m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        TableCell tblCell5Sum = new TableCell();
                        tblCell5Sum.Text = CRuntimeSettings.CurrencySymbol
                            + CFormatHelper.FormatNumber(100.00M, CLocale.DigitsAfterDecimalInAmount);
                        tblCell5Sum.Font = fontInvoiceHeaderValue;
                        tblCell5Sum.Padding = new System.Windows.Forms.Padding(2);
                        tblCell5Sum.Border = new Border() { Lines = BorderLines.All };
                        tblCell5Sum.HorzAlign = HorzAlign.Right;
                        tblCell5 = tblCell5Sum;
                    }
                    else
                    {
                        TableCell tblCell5Sum = new TableCell();
                        tblCell5Sum.Text = CFormatHelper.FormatNumber(100.00M, CLocale.DigitsAfterDecimalInAmount);
                        tblCell5Sum.Font = fontInvoiceHeaderValue;
                        tblCell5Sum.Padding = new System.Windows.Forms.Padding(2);
                        tblCell5Sum.Border = new Border() { Lines = BorderLines.All };
                        tblCell5Sum.HorzAlign = HorzAlign.Right;
                        tblCell5 = tblCell5Sum;
                    }
                    // The order of the AddChild calls is the column order: rate, before tax, tax,
                    // total. This has to match the slab header row's columns.
                    nextRow.AddChild(tbCell);
                    nextRow.AddChild(tblCell3);
                    nextRow.AddChild(tblCell4);
                    nextRow.AddChild(tblCell5);
                    tblTaxSummary.Rows.Add(nextRow);

                    // The 5% row: 100.00 before tax, 5.00 tax, 105.00 total.
                    TableRow tblTaxRow_2 = new TableRow();
                    tblTaxRow_2.Height = headerRowHeight;
                    nextRow = tblTaxRow_2;
                    tbCell = new TableCell();
                    tbCell.Text = "5%";
                    tbCell.Font = fontInvoiceHeaderValue;
                    tbCell.Padding = new System.Windows.Forms.Padding(2);
                    tbCell.Border = new Border() { Lines = BorderLines.All };
                    tblCell3 = new TableCell();
                    tblCell3.Text = CFormatHelper.FormatNumber(100.00M, CLocale.DigitsAfterDecimalInAmount);
                    tblCell3.Font = fontInvoiceHeaderValue;
                    tblCell3.Padding = new System.Windows.Forms.Padding(2);
                    tblCell3.Border = new Border() { Lines = BorderLines.All };
                    tblCell3.HorzAlign = HorzAlign.Right;
                    tblCell4 = new TableCell();
                    tblCell4.Text = CFormatHelper.FormatNumber(5.00M, CLocale.DigitsAfterDecimalInAmount);
                    tblCell4.Font = fontInvoiceHeaderValue;
                    tblCell4.Padding = new System.Windows.Forms.Padding(2);
                    tblCell4.Border = new Border() { Lines = BorderLines.All };
                    tblCell4.HorzAlign = HorzAlign.Right;
                    if (m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        TableCell tblCell5Sum = new TableCell();
                        tblCell5Sum.Text = CRuntimeSettings.CurrencySymbol
                            + CFormatHelper.FormatNumber(105.00M, CLocale.DigitsAfterDecimalInAmount);
                        tblCell5Sum.Font = fontInvoiceHeaderValue;
                        tblCell5Sum.Padding = new System.Windows.Forms.Padding(2);
                        tblCell5Sum.Border = new Border() { Lines = BorderLines.All };
                        tblCell5Sum.HorzAlign = HorzAlign.Right;
                        tblCell5 = tblCell5Sum;
                    }
                    else
                    {
                        TableCell tblCell5Sum = new TableCell();
                        tblCell5Sum.Text = CFormatHelper.FormatNumber(105.00M, CLocale.DigitsAfterDecimalInAmount);
                        tblCell5Sum.Font = fontInvoiceHeaderValue;
                        tblCell5Sum.Padding = new System.Windows.Forms.Padding(2);
                        tblCell5Sum.Border = new Border() { Lines = BorderLines.All };
                        tblCell5Sum.HorzAlign = HorzAlign.Right;
                        tblCell5 = tblCell5Sum;
                    }
                    nextRow.AddChild(tbCell);
                    nextRow.AddChild(tblCell3);
                    nextRow.AddChild(tblCell4);
                    nextRow.AddChild(tblCell5);
                    tblTaxSummary.Rows.Add(nextRow);

                    // The 10% row: 100.00 before tax, 10.00 tax, 110.00 total.
                    TableRow tblTaxRow_3 = new TableRow();
                    tblTaxRow_3.Height = headerRowHeight;
                    nextRow = tblTaxRow_3;
                    tbCell = new TableCell();
                    tbCell.Text = "10%";
                    tbCell.Font = fontInvoiceHeaderValue;
                    tbCell.Padding = new System.Windows.Forms.Padding(2);
                    tbCell.Border = new Border() { Lines = BorderLines.All };
                    tblCell3 = new TableCell();
                    tblCell3.Text = CFormatHelper.FormatNumber(100.00M, CLocale.DigitsAfterDecimalInAmount);
                    tblCell3.Font = fontInvoiceHeaderValue;
                    tblCell3.Padding = new System.Windows.Forms.Padding(2);
                    tblCell3.Border = new Border() { Lines = BorderLines.All };
                    tblCell3.HorzAlign = HorzAlign.Right;
                    tblCell4 = new TableCell();
                    tblCell4.Text = CFormatHelper.FormatNumber(10.00M, CLocale.DigitsAfterDecimalInAmount);
                    tblCell4.Font = fontInvoiceHeaderValue;
                    tblCell4.Padding = new System.Windows.Forms.Padding(2);
                    tblCell4.Border = new Border() { Lines = BorderLines.All };
                    tblCell4.HorzAlign = HorzAlign.Right;
                    if (m_RestuSaleInvoiceOptionsDialog.cbShowCurrencySymbolInSummary.Checked)
                    {
                        TableCell tblCell5Sum = new TableCell();
                        tblCell5Sum.Text = CRuntimeSettings.CurrencySymbol
                            + CFormatHelper.FormatNumber(110.00M, CLocale.DigitsAfterDecimalInAmount);
                        tblCell5Sum.Font = fontInvoiceHeaderValue;
                        tblCell5Sum.Padding = new System.Windows.Forms.Padding(2);
                        tblCell5Sum.Border = new Border() { Lines = BorderLines.All };
                        tblCell5Sum.HorzAlign = HorzAlign.Right;
                        tblCell5 = tblCell5Sum;
                    }
                    else
                    {
                        TableCell tblCell5Sum = new TableCell();
                        tblCell5Sum.Text = CFormatHelper.FormatNumber(110.00M, CLocale.DigitsAfterDecimalInAmount);
                        tblCell5Sum.Font = fontInvoiceHeaderValue;
                        tblCell5Sum.Padding = new System.Windows.Forms.Padding(2);
                        tblCell5Sum.Border = new Border() { Lines = BorderLines.All };
                        tblCell5Sum.HorzAlign = HorzAlign.Right;
                        tblCell5 = tblCell5Sum;
                    }
                    nextRow.AddChild(tbCell);
                    nextRow.AddChild(tblCell3);
                    nextRow.AddChild(tblCell4);
                    nextRow.AddChild(tblCell5);
                    tblTaxSummary.Rows.Add(nextRow);
                }
            }

            // Payment table: row 0 gives the font and height and is always removed. Both options
            // checked: a cash row, a debit-card row, a blank spacer and a currency line. Only
            // multiple payments: the cash and debit-card rows. Only foreign currencies: the
            // currency line. Neither: the table is left empty.
            TableObject tbForeignCurrencies = rptInvoice.FindObject("tblForeignCurrencies") as TableObject;
            if (tbForeignCurrencies != null)
            {
                fontInvoiceHeaderValue = (tbForeignCurrencies.Rows[0][0] as TextObject).Font;
                headerRowHeight = tbForeignCurrencies.Rows[0].Height;
                tbForeignCurrencies.Rows.RemoveAt(0);
                if (m_RestuSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked
                    && m_RestuSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked)
                {
                    TableRow rowCash = new TableRow();
                    rowCash.Height = headerRowHeight;
                    TableRow nextRow = rowCash;
                    TableCell tcCellLabel = new TableCell();
                    // Label cell and amount cell are both right-aligned with padding of 1, which
                    // is tighter than the slab table's 2.
                    tcCellLabel.Text = GetFormattedLabel("CASH", CLocale.RightToLeft);
                    tcCellLabel.Font = fontInvoiceHeaderValue;
                    tcCellLabel.Padding = new System.Windows.Forms.Padding(1);
                    tcCellLabel.HorzAlign = HorzAlign.Right;
                    TableCell tcCellAmount = new TableCell();
                    tcCellAmount.Text = CFormatHelper.FormatNumber(50.00M, CLocale.DigitsAfterDecimalInAmount);
                    tcCellAmount.Font = fontInvoiceHeaderValue;
                    tcCellAmount.Padding = new System.Windows.Forms.Padding(1);
                    tcCellAmount.HorzAlign = HorzAlign.Right;
                    nextRow.AddChild(tcCellLabel);
                    nextRow.AddChild(tcCellAmount);

                    tbForeignCurrencies.Rows.Add(nextRow);

                    TableRow rowCard = new TableRow();
                    rowCard.Height = headerRowHeight;
                    nextRow = rowCard;
                    tcCellLabel = new TableCell();
                    tcCellLabel.Text = GetFormattedLabel("DEBITCARD", CLocale.RightToLeft);
                    tcCellLabel.Font = fontInvoiceHeaderValue;
                    tcCellLabel.Padding = new System.Windows.Forms.Padding(1);
                    tcCellLabel.HorzAlign = HorzAlign.Right;
                    tcCellAmount = new TableCell();
                    tcCellAmount.Text = CFormatHelper.FormatNumber(100.00M, CLocale.DigitsAfterDecimalInAmount);
                    tcCellAmount.Font = fontInvoiceHeaderValue;
                    tcCellAmount.Padding = new System.Windows.Forms.Padding(1);
                    tcCellAmount.HorzAlign = HorzAlign.Right;
                    TableCell tcCellAmount2 = new TableCell();
                    tcCellAmount2.Text = CFormatHelper.FormatNumber(100.00M, CLocale.DigitsAfterDecimalInAmount);
                    tcCellAmount2.Font = fontInvoiceHeaderValue;
                    tcCellAmount2.Padding = new System.Windows.Forms.Padding(1);
                    tcCellAmount2.HorzAlign = HorzAlign.Right;
                    // The debit-card row adds a label cell and one amount cell, the last one built
                    // before this line, so the row has two cells like the cash row.
                    tcCellAmount = tcCellAmount2;
                    nextRow.AddChild(tcCellLabel);
                    nextRow.AddChild(tcCellAmount);

                    tbForeignCurrencies.Rows.Add(nextRow);

                    TableRow row = new TableRow();
                    row.Height = headerRowHeight;
                    nextRow = row;
                    TableCell cell = new TableCell();
                    // The spacer has empty text and spans both columns, to match the two-cell rows
                    // above it.
                    cell.Text = "";
                    cell.ColSpan = 2;
                    tcCellLabel = cell;
                    nextRow.AddChild(tcCellLabel);

                    tbForeignCurrencies.Rows.Add(nextRow);

                    TableRow rowAdvance = new TableRow();
                    rowAdvance.Height = headerRowHeight;
                    nextRow = rowAdvance;
                    cell = new TableCell();
                    cell.ColSpan = 2;
                    // The currency line is one cell spanning both columns. Its sample amount is 10
                    // × 256.00 = 2560.00, formatted with the locale's amount digits.
                    cell.Text = CRuntimeSettings.CurrencySymbol + ": 10@256.00 GBP: "
                            + CFormatHelper.FormatNumber(2560.00M, CLocale.DigitsAfterDecimalInAmount);
                    cell.Font = fontInvoiceHeaderValue;
                    cell.Padding = new System.Windows.Forms.Padding(1);
                    cell.HorzAlign = HorzAlign.Right;
                    tcCellLabel = cell;
                    nextRow.AddChild(tcCellLabel);

                    tbForeignCurrencies.Rows.Add(nextRow);
                }
                else if (m_RestuSaleInvoiceOptionsDialog.cbShowMultiplePaymentDetails.Checked)
                {
                    TableRow rowCash = new TableRow();
                    rowCash.Height = headerRowHeight;
                    TableRow nextRow = rowCash;
                    TableCell tcCellLabel = new TableCell();
                    tcCellLabel.Text = GetFormattedLabel("CASH", CLocale.RightToLeft);
                    tcCellLabel.Font = fontInvoiceHeaderValue;
                    tcCellLabel.Padding = new System.Windows.Forms.Padding(1);
                    tcCellLabel.HorzAlign = HorzAlign.Right;
                    TableCell tcCellAmount = new TableCell();
                    tcCellAmount.Text = CFormatHelper.FormatNumber(50.00M, CLocale.DigitsAfterDecimalInAmount);
                    tcCellAmount.Font = fontInvoiceHeaderValue;
                    tcCellAmount.Padding = new System.Windows.Forms.Padding(1);
                    tcCellAmount.HorzAlign = HorzAlign.Right;
                    nextRow.AddChild(tcCellLabel);
                    nextRow.AddChild(tcCellAmount);

                    tbForeignCurrencies.Rows.Add(nextRow);

                    TableRow rowCard = new TableRow();
                    rowCard.Height = headerRowHeight;
                    nextRow = rowCard;
                    tcCellLabel = new TableCell();
                    tcCellLabel.Text = GetFormattedLabel("DEBITCARD", CLocale.RightToLeft);
                    tcCellLabel.Font = fontInvoiceHeaderValue;
                    tcCellLabel.Padding = new System.Windows.Forms.Padding(1);
                    tcCellLabel.HorzAlign = HorzAlign.Right;
                    tcCellAmount = new TableCell();
                    tcCellAmount.Text = CFormatHelper.FormatNumber(100.00M, CLocale.DigitsAfterDecimalInAmount);
                    tcCellAmount.Font = fontInvoiceHeaderValue;
                    tcCellAmount.Padding = new System.Windows.Forms.Padding(1);
                    tcCellAmount.HorzAlign = HorzAlign.Right;
                    nextRow.AddChild(tcCellLabel);
                    nextRow.AddChild(tcCellAmount);

                    tbForeignCurrencies.Rows.Add(nextRow);
                }
                else if (m_RestuSaleInvoiceOptionsDialog.cbShowForeignCurrencies.Checked)
                {
                    // Same currency line as in the combined case, but with no cash, card or spacer
                    // rows above it.
                    TableRow rowKD = new TableRow();
                    rowKD.Height = headerRowHeight;
                    TableRow nextRow = rowKD;
                    TableCell cell = new TableCell();
                    cell.ColSpan = 2;
                    cell.Text = CRuntimeSettings.CurrencySymbol + ": 10@256.00 GBP: "
                        + CFormatHelper.FormatNumber(2560.00M, CLocale.DigitsAfterDecimalInAmount);
                    cell.Font = fontInvoiceHeaderValue;
                    cell.Padding = new System.Windows.Forms.Padding(1);
                    cell.HorzAlign = HorzAlign.Right;
                    TableCell tcCellLabel = cell;
                    nextRow.AddChild(tcCellLabel);

                    tbForeignCurrencies.Rows.Add(nextRow);
                }
            }

            // The underscores leave a blank line to fill in by hand after each label.
            rptInvoice.SetParameterValue("lblBillTip",
                                        string.Format("{0} _ _ _ _ _ _ _ _ _ _ _ _ _", "Tip/Gratuity"));
            rptInvoice.SetParameterValue("lblBillNotes",
                                        string.Format("{0} _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _ _", "Total"));
            // When comments are off, their label and value objects are suppressed. Otherwise the
            // label is formatted for the locale direction and a fixed sample text is shown.
            if (!m_RestuSaleInvoiceOptionsDialog.cbShowInvoiceComments.Checked)
            {
                rptInvoice.SuppressTextObjectEx("lblComments");
                rptInvoice.SuppressTextObjectEx("valComments");
            }
            else
            {
                rptInvoice.SetParameterValue("lblComments", GetFormattedLabel("lblComments", CLocale.RightToLeft));
                rptInvoice.SetParameterValue("valComments", "Invoice comments added when saving invoice.");
            }
            // Greetings and terms come straight from the options dialog text boxes, so changes
            // typed there show in the next preview.
            rptInvoice.SetParameterValue("valGreetings", m_RestuSaleInvoiceOptionsDialog.txtGreetings.Text);
            rptInvoice.SetParameterValue("valTerms", m_RestuSaleInvoiceOptionsDialog.txtTermsAndConditions.Text);
            // The sample invoice number is the year, the month and day as two digits each, and
            // then 1 padded to eight digits. Month 3 and day 7 give the year followed by 0307 and
            // then 00000001.
            rptInvoice.SetParameterValue("valInvoiceNumber",
                    string.Format("{0}{1:00}{2:00}{3}",
                        DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 1.ToString().PadLeft(8, '0')));
            // The external invoice number is always suppressed in this preview.
            rptInvoice.SuppressTextObjectEx("valExternalInvoiceNumber");

            // With the barcode option on, the plain-text invoice number is suppressed. Otherwise
            // the barcode object is suppressed, with the extra object and band names passed to
            // SuppressObject.
            if (m_RestuSaleInvoiceOptionsDialog.cbShowBarcode.Checked)
            {
                rptInvoice.SuppressTextObjectEx("txtValInvoiceNumber");
            }
            else
            {
                rptInvoice.SuppressObject("barcodeValInvoiceNumber", new string[] { "valQRCode" }, new string[] { "ReportSummary1" });
            }
            // The QR code gets the same number string as the invoice number. It is suppressed
            // afterwards when its option is off.
            rptInvoice.SetParameterValue("valQRCode",
                                            string.Format("{0}{1:00}{2:00}{3}",
                                            DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day,
                                            1.ToString().PadLeft(8, '0')
                                            ));
            if (!m_RestuSaleInvoiceOptionsDialog.cbShowQRCode.Checked)
            {
                rptInvoice.SuppressObject("valQRCode", null, new string[] { "ReportSummary1" });
            }

            // Scale mode and the selected printer name go into the report's print settings, which
            // apply when printing from the preview.
            rptInvoice.PrintSettings.PrintMode = PrintMode.Scale;
            rptInvoice.PrintSettings.Printer = cboRestuInvoicePrinter._SelectedValue;

            // The PaperSize starts as an object named A4 and is replaced when printer settings are
            // found. With no settings, that A4 object's RawKind is used for
            // PrintOnSheetRawPaperSize.
            PrinterSettings pSettings =
                CPrinterHelper.GetPrinterOrDefaultSettings(cboRestuInvoicePrinter._SelectedValue);
            PaperSize ps = new PaperSize() { PaperName = PAPER_SIZE_A4 };
            if (pSettings != null)
            {
                // The selected paper name is looked up on the printer. If the lookup returns null,
                // the printer's first listed paper size is used.
                PaperSize pTempPaperSize =
                        CPrinterHelper.GetPaperSizeByNameOrDefault(pSettings,
                                cboRestuInvoicePrintingPaperSize._SelectedValue, 0);
                if (pTempPaperSize != null)
                {
                    ps = pTempPaperSize;
                }
                else
                {
                    ps = pSettings.PaperSizes[0];
                }
                // This is stored on the printer settings' default page settings, where the page
                // width and height below are read from.
                pSettings.DefaultPageSettings.PaperSize = ps;
            }
            rptInvoice.PrintSettings.PrintOnSheetRawPaperSize = ps.RawKind;
            // A print dialog is shown when printing starts from the preview, and the prepared
            // pages go to the dialog's preview control.
            rptInvoice.PrintSettings.ShowDialog = true;
            rptInvoice.Preview = ctrlPrintPreviewRestuInvoices;
            // PaperSize gives hundredths of an inch, while the report page works in millimetres.
            // The value is scaled by FastReport's per-unit factors: an A4 width of 827 hundredths
            // gives 827 × 0.96 / 3.78 ≈ 210 mm.
            rpt.PaperWidth = pSettings.DefaultPageSettings.PaperSize.Width / Units.Millimeters * Units.HundrethsOfInch;
            rpt.PaperHeight = pSettings.DefaultPageSettings.PaperSize.Height / Units.Millimeters * Units.HundrethsOfInch;

            // Prepare builds the pages from the template, data and parameters. They are shown in
            // the preview control only if it returns true, otherwise the control keeps its
            // previous content.
            if (rptInvoice.Prepare())
            {
                rptInvoice.ShowPrepared();
            }
        }
    }
}

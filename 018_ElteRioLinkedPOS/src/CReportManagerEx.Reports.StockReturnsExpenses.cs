/*
 * Fills FastReport templates (.frx files) with stock-return, equipment, expense, discount and
 * purchase-tax data, and with single payment vouchers, then sends them to print or preview. Each
 * method returns at once when CAppConfig.ReportsPrintOrPreview equals "None", ignoring case. The
 * table-based methods follow one path: put the rows into a DataSet under the table name the
 * template expects, register it, enable every dictionary data source, call SetReportHeaderOptions,
 * set localized labels through CLocale.GetTextByName with English fallbacks, and finish with
 * PrintOrPreviewReport. The voucher method instead picks a template by paper width, fills in the
 * business details itself, and prints through the invoice printer settings.
 */
using ElteRio.LinkedPOS.IntegrationKit;
using FastReport;
using FastReport.Data;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport.Export.Pdf;
using ElteRio.Windows;
using System.Drawing;
using System.Drawing.Printing;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Properties;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Turns the return's detail lines into a four-column table sorted by SerialNumber and
        /// binds it to ItemsStockReturnDetailsReport.frx. It then sets the heading, the from/to
        /// office names, the created and approved dates and the column headers before output. The
        /// code reads _StockReturn and its ItemStockReturnDetails without null checks, so neither
        /// may be null.
        /// </summary>
        public static void PrintStockReturnReport(VMItemStockReturns _StockReturn,
            IWin32Window _Owner = null)
        {
            // The comparison ignores case, so "none" or "NONE" also skips the report; every other
            // value, including null, continues.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // The column names are the field names the template binds to. ItemCode and ItemName
            // take the default string type, while SerialNumber and StockReturned are typed int and
            // decimal so their values stay numeric in the report.
            var stockReturnDetailsDataTable = new DataTable("ItemStockReturnedItemsList");
            stockReturnDetailsDataTable.Columns.Add("SerialNumber", typeof(int));
            stockReturnDetailsDataTable.Columns.Add("ItemCode");
            stockReturnDetailsDataTable.Columns.Add("ItemName");
            stockReturnDetailsDataTable.Columns.Add("StockReturned", typeof(decimal));
            stockReturnDetailsDataTable.AcceptChanges();

            VMItemStockReturnDetails itemDetails = null;
            DataSet stockReturnDetailsDataSet = null;

            // When there are no detail lines, the table stays empty but is still registered, so
            // the template keeps its data source and shows no rows.
            if (_StockReturn.ItemStockReturnDetails.Count > 0)
            {
                // OrderBy is a stable sort, so lines with the same SerialNumber keep their
                // original relative order.
                var returnItemList = _StockReturn.ItemStockReturnDetails.OrderBy(itm => itm.SerialNumber).ToList();

                for (int count = returnItemList.Count, idx = 0; idx < count; idx++)
                {
                    itemDetails = returnItemList[idx];

                    var row = stockReturnDetailsDataTable.NewRow();
                    row["SerialNumber"] = itemDetails.SerialNumber;
                    row["ItemCode"] = itemDetails.ItemCode;
                    row["ItemName"] = itemDetails.ItemName;
                    row["StockReturned"] = itemDetails.StockReturned;
                    stockReturnDetailsDataTable.Rows.Add(row);
                }

                stockReturnDetailsDataTable.AcceptChanges();
            }

            // RegisterData exposes each table under its TableName, so this name must match the
            // data source the template refers to.
            stockReturnDetailsDataTable.TableName = "ItemStockReturnedItemsList";

            stockReturnDetailsDataSet = new DataSet();
            stockReturnDetailsDataSet.Tables.Add(stockReturnDetailsDataTable);
            stockReturnDetailsDataSet.AcceptChanges();

            // The using block disposes the report when the block ends, after PrintOrPreviewReport
            // has been called.
            using (var rp = new Report())
            {
                // The relative path is resolved against the process's current directory, not the
                // executable's folder.
                rp.Load(".\\Reports\\ItemsStockReturnDetailsReport.frx");

                rp.RegisterData(stockReturnDetailsDataSet);

                // Every data source in the template's dictionary is switched on after registration
                // so its bands can read the registered table.
                foreach (DataSourceBase rptDataSource in rp.Dictionary.DataSources)
                {
                    rptDataSource.Enabled = true;
                }

                SetReportHeaderOptions(rp);

                // The same localized heading is used as the report title parameter and as the
                // title passed to PrintOrPreviewReport.
                string heading = CLocale.GetTextByName("STOCK_RETURN", "Stock Return");

                rp.SetParameterValue("lblHeading", heading);

                rp.SetParameterValue("lblReturnFrom", CLocale.GetTextByName("lblReturnFrom", "Return From"));
                rp.SetParameterValue("valReturnFrom", _StockReturn.ReturnFromOfficeName);

                rp.SetParameterValue("lblReturnTo", CLocale.GetTextByName("lblReturnTo", "Return To"));
                rp.SetParameterValue("valReturnTo", _StockReturn.ReturnToOfficeName);

                rp.SetParameterValue("lblCreatedDate", CLocale.GetTextByName("CREATED_DATE", "Created Date"));
                rp.SetParameterValue("valCreatedDate", CFormatHelper.FormDateTime(_StockReturn.CreatedDate, CLocale.DateTimeFormat));

                rp.SetParameterValue("lblApprovedDate", CLocale.GetTextByName("APPROVED_DATE", "Approved Date"));
                // A return with no ApprovedDate gets an empty string, which leaves the
                // approved-date field blank instead of showing a formatted default date.
                if (_StockReturn.ApprovedDate.HasValue)
                {
                    rp.SetParameterValue("valApprovedDate", CFormatHelper.FormDateTime(_StockReturn.ApprovedDate.Value, CLocale.DateTimeFormat));
                }
                else
                {
                    rp.SetParameterValue("valApprovedDate", "");
                }

                // The translation key "hdrSer#" differs from the parameter name "hdrSerNo"; the
                // template reads the parameter name.
                rp.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rp.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rp.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rp.SetParameterValue("hdrStockReturned", CLocale.GetTextByName("hdrStockReturned", "Stock Returned"));
                // Unlike the other labels, the total label goes through
                // GetFormattedTranslatedLabel and receives the current right-to-left flag.
                rp.SetParameterValue("lblTotalQuantity", GetFormattedTranslatedLabel("lblTotalQuantity", CLocale.RightToLeft, "Total Quantity"));

                PrintOrPreviewReport(rp, heading, _Owner);
            }
        }

        /// <summary>
        /// Repeats PrintStockReturnReport step for step but loads
        /// ItemsStockReturnDetailsReportEx.frx. Any change to the columns or parameters has to be
        /// made in both methods so each template still finds what it binds.
        /// </summary>
        public static void PrintStockReturnReportEx(VMItemStockReturns _StockReturn,
            IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            var stockReturnDetailsDataTable = new DataTable("ItemStockReturnedItemsList");
            stockReturnDetailsDataTable.Columns.Add("SerialNumber", typeof(int));
            stockReturnDetailsDataTable.Columns.Add("ItemCode");
            stockReturnDetailsDataTable.Columns.Add("ItemName");
            stockReturnDetailsDataTable.Columns.Add("StockReturned", typeof(decimal));
            stockReturnDetailsDataTable.AcceptChanges();

            VMItemStockReturnDetails itemDetails = null;
            DataSet stockReturnDetailsDataSet = null;

            if (_StockReturn.ItemStockReturnDetails.Count > 0)
            {
                var returnItemList = _StockReturn.ItemStockReturnDetails.OrderBy(itm => itm.SerialNumber).ToList();

                for (int count = returnItemList.Count, idx = 0; idx < count; idx++)
                {
                    itemDetails = returnItemList[idx];

                    var row = stockReturnDetailsDataTable.NewRow();
                    row["SerialNumber"] = itemDetails.SerialNumber;
                    row["ItemCode"] = itemDetails.ItemCode;
                    row["ItemName"] = itemDetails.ItemName;
                    row["StockReturned"] = itemDetails.StockReturned;
                    stockReturnDetailsDataTable.Rows.Add(row);
                }

                stockReturnDetailsDataTable.AcceptChanges();
            }

            stockReturnDetailsDataTable.TableName = "ItemStockReturnedItemsList";

            stockReturnDetailsDataSet = new DataSet();
            stockReturnDetailsDataSet.Tables.Add(stockReturnDetailsDataTable);
            stockReturnDetailsDataSet.AcceptChanges();

            using (var rp = new Report())
            {
                // This is the only line that differs from the non-Ex method.
                rp.Load(".\\Reports\\ItemsStockReturnDetailsReportEx.frx");

                rp.RegisterData(stockReturnDetailsDataSet);

                foreach (DataSourceBase rptDataSource in rp.Dictionary.DataSources)
                {
                    rptDataSource.Enabled = true;
                }

                SetReportHeaderOptions(rp);

                string heading = CLocale.GetTextByName("STOCK_RETURN", "Stock Return");

                rp.SetParameterValue("lblHeading", heading);

                rp.SetParameterValue("lblReturnFrom", CLocale.GetTextByName("lblReturnFrom", "Return From"));
                rp.SetParameterValue("valReturnFrom", _StockReturn.ReturnFromOfficeName);

                rp.SetParameterValue("lblReturnTo", CLocale.GetTextByName("lblReturnTo", "Return To"));
                rp.SetParameterValue("valReturnTo", _StockReturn.ReturnToOfficeName);

                rp.SetParameterValue("lblCreatedDate", CLocale.GetTextByName("CREATED_DATE", "Created Date"));
                rp.SetParameterValue("valCreatedDate", CFormatHelper.FormDateTime(_StockReturn.CreatedDate, CLocale.DateTimeFormat));

                rp.SetParameterValue("lblApprovedDate", CLocale.GetTextByName("APPROVED_DATE", "Approved Date"));
                if (_StockReturn.ApprovedDate.HasValue)
                {
                    rp.SetParameterValue("valApprovedDate", CFormatHelper.FormDateTime(_StockReturn.ApprovedDate.Value, CLocale.DateTimeFormat));
                }
                else
                {
                    rp.SetParameterValue("valApprovedDate", "");
                }

                rp.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rp.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                rp.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                rp.SetParameterValue("hdrStockReturned", CLocale.GetTextByName("hdrStockReturned", "Stock Returned"));
                rp.SetParameterValue("lblTotalQuantity", GetFormattedTranslatedLabel("lblTotalQuantity", CLocale.RightToLeft, "Total Quantity"));

                PrintOrPreviewReport(rp, heading, _Owner);
            }
        }

        /// <summary>
        /// Binds the caller's table as it is to PropertyPlantAndEquipment.frx and sets the heading
        /// and column headers. The table's columns must already match what the template binds,
        /// because nothing here reshapes the data.
        /// </summary>
        public static void PrintPropertyPlantAndEquipmentReport(bool showPurchasePrice, bool showSalePrice,
                   DataTable dtPPE,
            IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // This renames the caller's own DataTable object. DataSet.Tables.Add throws if the
            // table already belongs to another DataSet, so dtPPE must be free of any DataSet.
            dtPPE.TableName = "PPEPurchaseSaleList";

            DataSet dsPPE = new DataSet();
            dsPPE.Tables.Add(dtPPE);
            dsPPE.AcceptChanges();

            using (var rp = new Report())
            {
                rp.Load(".\\Reports\\PropertyPlantAndEquipment.frx");

                rp.RegisterData(dsPPE);

                foreach (DataSourceBase rptDataSource in rp.Dictionary.DataSources)
                {
                    rptDataSource.Enabled = true;
                }

                SetReportHeaderOptions(rp);

                string heading = CLocale.GetTextByName("PROPERTY_OR_EQUIPMENT_REPORT", "Property, Plant Or Equipment Report");

                rp.SetParameterValue("lblHeading", heading);

                // The header parameters are set whether or not the template shows the matching
                // columns.
                rp.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));

                rp.SetParameterValue("hdrPurchaseDate", CLocale.GetTextByName("hdrPurchaseDate", "Purchase Date"));
                rp.SetParameterValue("hdrPPECode", CLocale.GetTextByName("hdrPPECode", "Code"));
                rp.SetParameterValue("hdrPPEName", CLocale.GetTextByName("hdrPPEName", "Property, Plant Or Equipment Name"));
                rp.SetParameterValue("hdrPPESerial", CLocale.GetTextByName("hdrPPESerial", "Serial/Machine Number"));
                rp.SetParameterValue("hdrPurchasePrice", CLocale.GetTextByName("hdrPurchasePrice", "Purchase Price"));
                rp.SetParameterValue("hdrSalePrice", CLocale.GetTextByName("hdrSalePrice", "Sale Price"));

                PrintOrPreviewReport(rp, heading, _Owner);
            }
        }

        /// <summary>
        /// Prints one payment or receipt voucher from single values set as parameters, with no
        /// registered table. The template is PaymentReceivedVoucher plus a size suffix, output goes
        /// through the invoice printer configuration, and _PaymentReceiptMode only switches the
        /// "Received By" / "Paid By" label.
        /// </summary>
        public static void PrintPaymentReceivedVoucher(VMPaymentInfo _PaymentInfo,
                                                                    string _PaidOrReceivedTitle,
                                                                    enPaymentReceiptMode _PaymentReceiptMode = enPaymentReceiptMode.PaymentReceipt,
                                                                    IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            string reportFileName = "PaymentReceivedVoucher";
            string printingSize;

            // With no configured size, the suffix comes from the paper width, which
            // System.Drawing.Printing gives in hundredths of an inch. For example, 280 gives
            // "3.0Inch", 315 gives "3.5Inch" and 400 gives "4.0Inch". A width below 200 or above
            // 400, such as 850, leaves the suffix empty and selects the full-size
            // PaymentReceivedVoucher.frx.
            if (string.IsNullOrWhiteSpace(CAppConfig.InvoicePrintingSize))
            {
                printingSize = "";

                // If the printer settings or the named paper size cannot be found, printingSize
                // stays "" and the base template is used.
                PrinterSettings printerSettings = CPrinterHelper.GetPrinterSettings(CAppConfig.InvoicePrinterName);
                if (printerSettings != null)
                {
                    CLoggingHelper.INSTANCE.Write($"Trying to get paper size for paper [{CAppConfig.InvoicePrintingPaperSize}]");

                    var ps = CPrinterHelper.GetPaperSizeByName(printerSettings, CAppConfig.InvoicePrintingPaperSize);
                    if (ps != null)
                    {
                        CLoggingHelper.INSTANCE.Write($"Retrieved paper size having Width {ps.Width}");

                        // The ranges touch but do not overlap, so each width between 200 and 400
                        // maps to exactly one suffix: 300 still gives 3.0Inch and 360 still gives
                        // 3.5Inch.
                        if (ps.Width >= 200 && ps.Width <= 300)
                        {
                            printingSize = "3.0Inch";
                        }
                        else if (ps.Width > 300 && ps.Width <= 360)
                        {
                            printingSize = "3.5Inch";
                        }
                        else if (ps.Width > 360 && ps.Width <= 400)
                        {
                            printingSize = "4.0Inch";
                        }

                        CLoggingHelper.INSTANCE.Write($"Selected paper size is [{printingSize}]");
                    }
                    else
                    {
                        CLoggingHelper.INSTANCE.Write($"Failed to get paper size for paper [{CAppConfig.InvoicePrintingPaperSize}]. Full size paper will be used.");
                    }
                }

                reportFileName = $"PaymentReceivedVoucher{printingSize}";
            }
            else
            {
                // The configured value is appended as is, so "4.0Inch" loads
                // PaymentReceivedVoucher4.0Inch.frx; the value must match an existing file name
                // exactly.
                reportFileName = $"PaymentReceivedVoucher{CAppConfig.InvoicePrintingSize}";
            }

            using (var rp = new Report())
            {
                rp.Load(".\\Reports\\" + reportFileName + ".frx");

                // The format strings and decimal counts are passed as parameters because
                // valAmount, valPaymentDate and valPrintedOn are set below as raw values, not
                // formatted text.
                rp.SetParameterValue("DateFormat", CLocale.DateFormat);
                rp.SetParameterValue("DateTimeFormat", CLocale.DateTimeFormat);
                rp.SetParameterValue("DigitsAfterDecimalInAmount", CLocale.DigitsAfterDecimalInAmount);
                rp.SetParameterValue("DigitsAfterDecimalInQuantity", CLocale.DigitsAfterDecimalInQuantity);

                // FindObject yields null when the template has no object named "Logo", and the as
                // cast yields null when that object is not a PictureObject; in both cases the logo
                // step is skipped.
                PictureObject logoImageObject = rp.FindObject("Logo") as PictureObject;
                if (logoImageObject != null)
                {
                    // An invalid license always shows the bundled logo. A valid license with
                    // non-empty logo bytes converts them, passing the bundled logo as the
                    // fallback. A valid license with no logo bytes leaves whatever image the
                    // template already holds.
                    if (!CLicenseInfo.INSTANCE.IsValid)
                    {
                        logoImageObject.Image = Resources.logo_118x114;
                    }
                    else
                    {
                        if (CLicenseInfo.INSTANCE.Logo != null && CLicenseInfo.INSTANCE.Logo.Length > 0)
                        {
                            logoImageObject.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, (Image)Resources.logo_118x114);
                        }
                    }
                }

                rp.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
                rp.SetParameterValue("lblBusinessAddress", BusinessAddress);

                // Both numbers appear as "phone, mobile" only when both flags are on and both
                // values are non-blank. Otherwise the phone is used if its flag is on and it has a
                // value, then the mobile under the same test. If none apply, lblBusinessPhone is
                // never set and keeps the template's own value. For example, with both flags on
                // but a blank Mobile, only the phone is printed.
                if (CRuntimeSettings.ShowBusinessPhoneOnInvoices && CRuntimeSettings.ShowBusinessMobileOnInvoices && (!string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone) && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile)))
                {
                    rp.SetParameterValue("lblBusinessPhone", string.Format("{0}, {1}", CLicenseInfo.INSTANCE.Phone, CLicenseInfo.INSTANCE.Mobile));
                }
                else if (CRuntimeSettings.ShowBusinessPhoneOnInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Phone))
                {
                    rp.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);
                }
                else if (CRuntimeSettings.ShowBusinessMobileOnInvoices && !string.IsNullOrWhiteSpace(CLicenseInfo.INSTANCE.Mobile))
                {
                    rp.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Mobile);
                }

                rp.SetParameterValue("lblHeading", _PaidOrReceivedTitle);

                rp.SetParameterValue("lblTransactionNumber", CLocale.GetTextByName("lblTransactionNumber", "Transaction Number"));
                // A blank or whitespace reference number is shown as the literal "N/A".
                if (!string.IsNullOrWhiteSpace(_PaymentInfo.ReferenceNumber))
                {
                    rp.SetParameterValue("valTransactionNumber", _PaymentInfo.ReferenceNumber);
                }
                else
                {
                    rp.SetParameterValue("valTransactionNumber", "N/A");
                }

                rp.SetParameterValue("lblAccountNumber", CLocale.GetTextByName("ACCOUNT_NO", "Account Number"));
                rp.SetParameterValue("valAccountNumber", _PaymentInfo.PaidToOrReceiptFromAccountNumber);

                rp.SetParameterValue("lblAccountName", CLocale.GetTextByName("ACCOUNT_TITLE", "Account Title"));
                rp.SetParameterValue("valAccountName", _PaymentInfo.PaidToOrReceiptFromName);

                rp.SetParameterValue("lblAmount", CLocale.GetTextByName("AMOUNT", "Amount"));
                rp.SetParameterValue("valAmount", _PaymentInfo.SettledAmount);

                rp.SetParameterValue("lblPaymentMode", CLocale.GetTextByName("PAYMENT_MODE", "Payment Mode"));
                // PaymentMode is cast to enPaymentMode, and the enum member name is used as the
                // translation key, with no English fallback given.
                rp.SetParameterValue("valPaymentMode", CLocale.GetTextByName(((enPaymentMode)_PaymentInfo.PaymentMode).ToString()));

                rp.SetParameterValue("lblPaymentDate", CLocale.GetTextByName("DATE_TIME", "Date Time"));
                rp.SetParameterValue("valPaymentDate", _PaymentInfo.CreatedDate);

                // Both branches show _PaymentInfo.UserName; only the label text changes with the
                // mode.
                if (_PaymentReceiptMode == enPaymentReceiptMode.PaymentReceipt)
                {
                    rp.SetParameterValue("lblReceivedBy", CLocale.GetTextByName("RECEIVED_BY", "Received By"));
                    rp.SetParameterValue("valReceivedBy", _PaymentInfo.UserName);
                }
                else
                {
                    rp.SetParameterValue("lblReceivedBy", CLocale.GetTextByName("PAID_BY", "Paid By"));
                    rp.SetParameterValue("valReceivedBy", _PaymentInfo.UserName);
                }

                rp.SetParameterValue("lblPrintedOn", CLocale.GetTextByName("PRINTED_ON", "Printed On"));
                rp.SetParameterValue("valPrintedOn", DateTime.Now);

                // This output path reads InvoicePrintOrPreview, not the report setting. Any value
                // other than "Print", ignoring case, leads to preview. The copy count comes from
                // RestaurantInvoicePrintNoOfCopies.
                if (string.Compare(CAppConfig.InvoicePrintOrPreview, "Print", true) == 0)
                {
                    rp.PrintEx(CAppConfig.InvoicePrinterName, CAppConfig.InvoicePrintingPaperSize, _PaidOrReceivedTitle, CAppConfig.InvoiceUsePaperRoll, CAppConfig.RestaurantInvoicePrintNoOfCopies);
                }
                else
                {
                    rp.PreviewEx(CAppConfig.InvoicePrinterName, CAppConfig.InvoicePrintingPaperSize, _PaidOrReceivedTitle, CAppConfig.InvoiceUsePaperRoll, CAppConfig.RestaurantInvoicePrintNoOfCopies);
                }
            }
        }

        /// <summary>
        /// Binds the caller's expense table as ExpensesList to ExpensesListReport.frx, with a
        /// from/to date header. Both dates are read through .Value without a check, so a null
        /// fromDate or toDate throws InvalidOperationException.
        /// </summary>
        public static void PrintExpenseReport(Nullable<DateTime> fromDate, Nullable<DateTime> toDate,
            DataTable dtExpensesData,
            IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // This renames the caller's table. It must not already belong to a DataSet, or
            // Tables.Add throws.
            dtExpensesData.TableName = "ExpensesList";

            DataSet dsExpenses = new DataSet();
            dsExpenses.Tables.Add(dtExpensesData);
            dsExpenses.AcceptChanges();

            using (var rp = new Report())
            {
                rp.Load(".\\Reports\\ExpensesListReport.frx");

                rp.RegisterData(dsExpenses);

                foreach (DataSourceBase rptDataSource in rp.Dictionary.DataSources)
                {
                    rptDataSource.Enabled = true;
                }

                SetReportHeaderOptions(rp);

                string heading = CLocale.GetTextByName("EXPENSES_REPORT", "Expenses List");

                rp.SetParameterValue("lblHeading", heading);

                rp.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // The dates are formatted with DateFormat, not DateTimeFormat, so any time of day
                // is not shown in the header.
                rp.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Value, CLocale.DateFormat));

                rp.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rp.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Value, CLocale.DateFormat));

                rp.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rp.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rp.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
                rp.SetParameterValue("hdrAmount", CLocale.GetTextByName("hdrAmount", "Amount"));

                PrintOrPreviewReport(rp, heading, _Owner);
            }
        }

        /// <summary>
        /// Has the same structure and preconditions as PrintExpenseReport, but binds the table as
        /// DiscountsList to DiscountsReport.frx. Both dates must have values.
        /// </summary>
        public static void PrintDiscountReport(Nullable<DateTime> fromDate, Nullable<DateTime> toDate,
            DataTable dtDiscountData,
            IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            dtDiscountData.TableName = "DiscountsList";

            DataSet dsDiscounts = new DataSet();
            dsDiscounts.Tables.Add(dtDiscountData);
            dsDiscounts.AcceptChanges();

            using (var rp = new Report())
            {
                rp.Load(".\\Reports\\DiscountsReport.frx");

                rp.RegisterData(dsDiscounts);

                foreach (DataSourceBase rptDataSource in rp.Dictionary.DataSources)
                {
                    rptDataSource.Enabled = true;
                }

                SetReportHeaderOptions(rp);

                string heading = CLocale.GetTextByName("DISCOUNTS_LIST", "Discounts List");

                rp.SetParameterValue("lblHeading", heading);

                rp.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rp.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Value, CLocale.DateFormat));

                rp.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rp.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Value, CLocale.DateFormat));

                rp.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rp.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rp.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
                rp.SetParameterValue("hdrAmount", CLocale.GetTextByName("hdrAmount", "Amount"));

                PrintOrPreviewReport(rp, heading, _Owner);
            }
        }

        /// <summary>
        /// Binds tax data as SaleTaxOnPurchasesList to SaleTaxOnPurchasesReport.frx with Debit and
        /// Credit columns. Unlike the expense and discount reports, it accepts a null table and
        /// missing dates, filling in the dates before they are formatted.
        /// </summary>
        public static void PrintSalesTaxOnPurchasesReport(Nullable<DateTime> fromDate, Nullable<DateTime> toDate,
            DataTable dtTaxesData,
            IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // A null table is replaced by an empty table with no columns, so the template gets a
            // data source with no rows.
            if(dtTaxesData == null)
            {
                // insert dummy to start date for fromDate And for ToDate, at last of that day
                dtTaxesData = new DataTable("SaleTaxOnPurchasesList");

                if (!fromDate.HasValue)
                {
                    // The default range runs from midnight on January 1 of the current year to
                    // 23:59:59.999 today. For example, if today is day D of month M in year Y, the
                    // range is Y-01-01 00:00:00.000 to Y-M-D 23:59:59.999.
                    fromDate = new DateTime(DateTime.Today.Year, 1, 1, 0, 0, 0, 0);
                }

                if (!toDate.HasValue)
                {
                    toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59, 999);
                }
            }
            else
            {
                // Missing dates are taken from the data range. On an empty table, MIN/MAX return
                // DBNull and the "as DateTime?" cast yields null. If the CreatedDate column is
                // absent, Compute throws and the exception is swallowed. In both cases the date
                // falls back to the same defaults used when there is no data.
                try
                {
                    // Each bound is computed in its own try block, so a failure finding the
                    // minimum does not stop the maximum from being computed. If CreatedDate holds
                    // a type other than DateTime, such as strings, the as cast gives null and the
                    // default date applies.
                    if (!fromDate.HasValue)
                    {
                        fromDate = dtTaxesData.Compute("MIN(CreatedDate)", null) as DateTime?;
                    }
                }
                catch
                {

                }

                try
                {
                    if (!toDate.HasValue)
                    {
                        toDate = dtTaxesData.Compute("MAX(CreatedDate)", null) as DateTime?;
                    }
                }
                catch
                {

                }

                // Only dates still missing at this point get defaults; dates the caller supplied,
                // or dates found in the data, pass through unchanged.
                if (!fromDate.HasValue)
                {
                    fromDate = new DateTime(DateTime.Today.Year, 1, 1, 0, 0, 0, 0);
                }

                if (!toDate.HasValue)
                {
                    toDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59, 999);
                }
            }

            // The name is set here too so that tables supplied by the caller are registered under
            // the name the template expects; this renames the caller's table.
            dtTaxesData.TableName = "SaleTaxOnPurchasesList";

            DataSet dsDiscounts = new DataSet();
            dsDiscounts.Tables.Add(dtTaxesData);
            dsDiscounts.AcceptChanges();

            using (var rp = new Report())
            {
                rp.Load(".\\Reports\\SaleTaxOnPurchasesReport.frx");

                rp.RegisterData(dsDiscounts);

                foreach (DataSourceBase rptDataSource in rp.Dictionary.DataSources)
                {
                    rptDataSource.Enabled = true;
                }

                SetReportHeaderOptions(rp);

                string heading = CLocale.GetTextByName("SALE_TAX_PAID_ON_PURCHASES", "Sale Tax Paid On Purchases");

                rp.SetParameterValue("lblHeading", heading);

                rp.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                rp.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Value, CLocale.DateFormat));

                rp.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                rp.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Value, CLocale.DateFormat));

                rp.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                rp.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                rp.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
                // This report shows Debit and Credit headers instead of the single Amount column
                // used by the expense and discount reports.
                rp.SetParameterValue("hdrDebit", CLocale.GetTextByName("hdrDebit", "Debit"));
                rp.SetParameterValue("hdrCredit", CLocale.GetTextByName("hdrCredit", "Credit"));

                PrintOrPreviewReport(rp, heading, _Owner);
            }
        }
    }
}

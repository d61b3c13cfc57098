/*
 * Builds a live print preview of the sale orders list report from generated sample rows, and saves
 * per-department printer settings for retail departments. Changing the reports printer, the paper
 * size or the logo option re-runs PreviewReport, which fills a table, loads the report layout,
 * sets the logo and labels, picks a paper size and renders into the preview control. The printer
 * handler refills the paper size list before previewing, so the preview reads the new list's
 * selection. PreviewReport does nothing until m_LoadReportsPreview is set. The save handler stores
 * a department's settings as JSON, then rebuilds the department and item lookups handed to
 * CReportManagerEx.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Properties;

using FastReport;
using FastReport.Preview;
using FastReport.Utils;

namespace ElteRio.LinkedPOS
{
	public partial class ReportsLayoutDialog : ThemedForm
    {
        /// <summary>
        /// Each paper size change re-renders the preview, so the page size shown always follows the
        /// combo's current value.
        /// </summary>
        private void cboReportsPrintingPaperSize__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
            this.PreviewReport();
        }

        private void cboReportsPrinter__OnSelectedItemChanged(ComboBoxField _Field, object _Item)
        {
           // The list is emptied first so sizes from the previously chosen printer never remain;
           // if the new item is null or blank the list stays empty and the preview falls back to a
           // default size.
           this.cboReportsPrintingPaperSize.ClearItems();

            var item = _Item as CListBoxStringItem;

            if (item != null && !string.IsNullOrWhiteSpace(item.Value))
            {
                var paperSizeName = "";
                // Setting PrinterName here makes PaperSizes below enumerate the sizes of the newly
                // chosen printer.
                this.m_ReportsPrinterSetting.PrinterName = item.Value;

                foreach (PaperSize size in this.m_ReportsPrinterSetting.PaperSizes)
                {
                    // Display text puts the height before the width, while the stored value is
                    // only the paper name, which is what the preview and the saved configuration
                    // match on.
                    paperSizeName = string.Format("{0} ({1} x {2})", size.PaperName, size.Height, size.Width);
                    this.cboReportsPrintingPaperSize.AddItem(new CListBoxStringItem() { Text = paperSizeName, Value = size.PaperName });
                }

                // Reselects the configured paper size by value after the list is refilled; the
                // preview below runs even when no printer was picked.
                this.cboReportsPrintingPaperSize._SelectedValue = CAppConfig.ReportsPrintingPaperSize;
            }

            this.PreviewReport();
        }

        /// <summary>
        /// The logo option only changes how the header is laid out, so it just re-renders the
        /// preview.
        /// </summary>
        private void cbShowLogoOnReports_CheckedChanged(object sender, EventArgs e)
        {
            this.PreviewReport();
        }

        private void PreviewReport()
        {
            // Guard flag that lets the handlers fire during setup without building the report
            // before the dialog is ready.
            if (!this.m_LoadReportsPreview)
            {
                return;
            }

            // The table holds one sample row per order, with column names and types that the
            // report's data bands bind to by name.
            var dataTable = new DataTable("SaleOrdersList");
            dataTable.Columns.Add("SerNo", typeof(int));
            dataTable.Columns.Add("CreatedDate", typeof(DateTime));
            dataTable.Columns.Add("InvoiceNumber", typeof(string));
            dataTable.Columns.Add("AccountName", typeof(string));
            dataTable.Columns.Add("PaymentModeName", typeof(string));
            dataTable.Columns.Add("GrandTotal", typeof(decimal));
            dataTable.Columns.Add("PaidSettled", typeof(decimal));
            dataTable.Columns.Add("UnpaidUnsettled", typeof(decimal));
            dataTable.Columns.Add("SaleDeskName", typeof(string));
            dataTable.Columns.Add("OfficeName", typeof(string));

            dataTable.AcceptChanges();

            decimal sumOfTotal = 0;
            decimal sumOfTotalPaid = 0;
            decimal sumOfTotalUnpaid = 0;

            // Both generators use fixed seeds, so every preview shows the same sequence of amounts
            // rather than changing on each refresh.
            var randMinMax = new System.Random(100);
            var randPaid = new System.Random(50);
            for (int i = 0; i < 20; i++)
            {
                // NextDouble yields values from 0 up to but below 1, so every sample amount is a
                // fraction of one unit.
                var grandTotal = (decimal)randMinMax.NextDouble();
                var paidSettled = (decimal)randPaid.NextDouble();
                var unpaidUnsettled = grandTotal - paidSettled;

                // Swapping keeps paid no greater than the total, so the unpaid amount is never
                // negative; for example a total of 0.3 and paid of 0.7 become a total of 0.7, paid
                // 0.3 and unpaid 0.4.
                if (paidSettled > grandTotal)
                {
                    var p = grandTotal;
                    grandTotal = paidSettled;
                    paidSettled = p;

                    unpaidUnsettled = grandTotal - paidSettled;
                }

                // Running sums feed the cash totals and the grand totals set as parameters further
                // down.
                sumOfTotal += grandTotal;
                sumOfTotalPaid += paidSettled;
                sumOfTotalUnpaid += unpaidUnsettled;

                var dataRow = dataTable.NewRow();
                dataRow["SerNo"] = i + 1;
                dataRow["CreatedDate"] = CDT.GetCurrentDateTime();
                // The invoice number is today's year, two-digit month and two-digit day followed
                // by the serial padded to eight digits, so row 1 ends in 00000001.
                dataRow["InvoiceNumber"] = string.Format("{0}{1:00}{2:00}{3}", DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, (i + 1).ToString().PadLeft(8, '0'));
                dataRow["AccountName"] = POSConstants.ACCOUNT_Walk_In_Customer.AccountName;
                dataRow["PaymentModeName"] = CLocale.GetTextByName(enPaymentMode.ContraEntry.ToString(), "Cash");
                dataRow["GrandTotal"] = grandTotal;
                dataRow["PaidSettled"] = paidSettled;
                dataRow["UnpaidUnsettled"] = unpaidUnsettled;
                dataRow["SaleDeskName"] = CLocale.GetTextByName(POSConstants.DefaultSalesDesk.SalesDeskTextId, "Main Sales Desk");
                dataRow["OfficeName"] = CLocale.GetTextByName(POSConstants.DefaultOffice.OfficeTextId, "Head Office");

                dataTable.Rows.Add(dataRow);
            }

            dataTable.AcceptChanges();

            // RegisterData registers each table of the set under its TableName, so this name is
            // what the report looks the rows up by.
            dataTable.TableName = "SaleOrdersList";

            var dataSet = new DataSet();
            dataSet.Tables.Add(dataTable);
            dataSet.AcceptChanges();

            var report = new Report();
            report.Load(Path.Combine(CReportManagerEx.ReportsDirectory, "SaleOrdersList.frx"));
            report.RegisterData(dataSet);

            // Every data source in the report dictionary is switched on, both those registered
            // from the set and any already in the loaded layout, so Prepare can fill bands from
            // them.
            foreach (var dataSourceBase in report.Dictionary.DataSources)
            {
                ((FastReport.Data.DataSourceBase)dataSourceBase).Enabled = true;                
            }

            var picLogo = report.FindObject("Logo") as PictureObject;
            if (picLogo != null)
            {
                // The bundled logo is the default; it stays shown when the license is not valid.
                picLogo.Image = Resources.logo_118x114;

                if (CLicenseInfo.INSTANCE.IsValid)
                {
                    // A license logo longer than four bytes is used only when the option is
                    // checked; a null logo compares as false and falls to the branch that hides
                    // the picture. ToImage is given the bundled logo as its fallback.
                    if (this.cbShowLogoOnReports.Checked && CLicenseInfo.INSTANCE.Logo?.Length > 4)
                    {
                        picLogo.Image = CTypeHelper.ToImage(CLicenseInfo.INSTANCE.Logo, Resources.logo_118x114);
                    }
                    else
                    {
                        // With no logo shown, these header texts are moved over the logo's space;
                        // any object the layout lacks comes back null and is skipped.
                        var textObject1 = report.FindObject("lblBusinessName") as TextObject;
                        var textObject2 = report.FindObject("lblBusinessAddress") as TextObject;
                        var textObject3 = report.FindObject("lblBusinessPhone") as TextObject;
                        var textObject4 = report.FindObject("lblHeading") as TextObject;
                        var textObject5 = report.FindObject("lblTaxInformation") as TextObject;
                        var textObject6 = report.FindObject("lblAdditionalInfo") as TextObject;
                        var textObject7 = report.FindObject("valOrderNumber") as TextObject;
                        var textObject8 = report.FindObject("lblSupplierName") as TextObject;

                        if(picLogo != null)
                        {
                            picLogo.Visible = false;
                            // The logo's left edge and width are read before the texts change, so
                            // each text starts where the logo began and grows by exactly the
                            // logo's width.
                            var left = picLogo.Left;
                            var width = picLogo.Width;

                            if (textObject1 != null)
                            {
                                textObject1.Left = left;
                                textObject1.Width = textObject1.Width + width;
                            }

                            if (textObject2 != null)
                            {
                                textObject2.Left = left;
                                textObject2.Width = textObject2.Width + width;
                            }

                            if (textObject3 != null)
                            {
                                textObject3.Left = left;
                                textObject3.Width = textObject3.Width + width;
                            }

                            if (textObject4 != null)
                            {
                                textObject4.Left = left;
                                textObject4.Width = textObject4.Width + width;
                            }

                            if (textObject5 != null)
                            {
                                textObject5.Left = left;
                                textObject5.Width = textObject5.Width + width;
                            }

                            if (textObject6 != null)
                            {
                                textObject6.Left = left;
                                textObject6.Width = textObject6.Width + width;
                            }

                            if (textObject7 != null)
                            {
                                textObject7.Left = left;
                                textObject7.Width = textObject7.Width + width;
                            }

                            if (textObject8 != null)
                            {
                                textObject8.Left = left;
                                textObject8.Width = textObject8.Width + width;
                            }
                        }
                    }
                }
            }

            // Header parameters come from the license details; the address joins address, city,
            // state or province and country code with commas.
            report.SetParameterValue("lblBusinessName", CLicenseInfo.INSTANCE.BusinessName);
            report.SetParameterValue("lblBusinessAddress", string.Format("{0}, {1}, {2}, {3}", CLicenseInfo.INSTANCE.Address, CLicenseInfo.INSTANCE.City, CLicenseInfo.INSTANCE.StateOrProvince, CLicenseInfo.INSTANCE.CountryISO));
            report.SetParameterValue("lblBusinessPhone", CLicenseInfo.INSTANCE.Phone);

            report.SetParameterValue("lblHeading", CLocale.GetTextByName("SALE_ORDERS_LIST", "SALE ORDERS LIST"));
            report.SetParameterValue("lblDateTime", CLocale.GetTextByName("PRINTED_ON", "Printed On"));
            report.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
            // Both the from and to dates show the current time, because the sample data has no
            // real date range.
            report.SetParameterValue("valFromDate", CDT.GetCurrentDateTime().ToString());
            report.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
            report.SetParameterValue("valToDate", CDT.GetCurrentDateTime().ToString());

            report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
            report.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
            report.SetParameterValue("hdrInvoiceNumber", CLocale.GetTextByName("hdrInvoiceNumber", "SO Number"));
            report.SetParameterValue("hdrCustomer", CLocale.GetTextByName("hdrCustomer", "Customer"));
            report.SetParameterValue("hdrPaymentMode", CLocale.GetTextByName("PAYMENT", "Payment"));
            report.SetParameterValue("hdrDue", CLocale.GetTextByName("hdrDue", "Due"));
            report.SetParameterValue("hdrPaid", CLocale.GetTextByName("PAID", "Paid"));
            report.SetParameterValue("hdrUnpaid", CLocale.GetTextByName("UNPAID", "Unpaid"));
            report.SetParameterValue("hdrSaleDesk", CLocale.GetTextByName("hdrSaleDesk", "Sale Desk"));
            report.SetParameterValue("hdrOffice", CLocale.GetTextByName("hdrOffice", "Office"));

            // In right-to-left layouts the colon goes before the total label, otherwise after it.
            report.SetParameterValue("lblTotal", CLocale.RightToLeft ? (" : " + CLocale.GetTextByName("TOTAL", "کل رقم")) : (CLocale.GetTextByName("TOTAL", "Total") + " : "));
            report.SetParameterValue("hdrTotalDue", CLocale.GetTextByName("hdrTotalDue", "Total Due"));
            report.SetParameterValue("hdrTotalPaid", CLocale.GetTextByName("hdrTotalPaid", "Total Paid"));
            report.SetParameterValue("hdrTotalUnpaid", CLocale.GetTextByName("hdrTotalUnpaid", "Total Unpaid"));
            report.SetParameterValue("hdrTotal", CLocale.GetTextByName("TOTAL", "Total"));

            report.SetParameterValue("valPaymentModeCash", CLocale.GetTextByName("CASH", "Cash"));
            // Only the cash row carries the sample sums, as raw decimals; every other payment mode
            // gets zero formatted to the locale's decimal digits, as text.
            report.SetParameterValue("valPaymentModeCashTotalDue", sumOfTotal);
            report.SetParameterValue("valPaymentModeCashTotalPaid", sumOfTotalPaid);
            report.SetParameterValue("valPaymentModeCashTotalUnpaid", sumOfTotalUnpaid);

            report.SetParameterValue("valPaymentModeDebitCard", CLocale.GetTextByName("DEBITCARD", "Debit Card"));
            report.SetParameterValue("valPaymentModeDebitCardTotalDue", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeDebitCardTotalPaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeDebitCardTotalUnpaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));

            report.SetParameterValue("valPaymentModeCreditCard", CLocale.GetTextByName("CREDITCARD", "Credit Card"));
            report.SetParameterValue("valPaymentModeCreditCardTotalDue", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeCreditCardTotalPaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeCreditCardTotalUnpaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));

            report.SetParameterValue("valPaymentModeMobileMoney", CLocale.GetTextByName("MOBILEMONEY", "Mobile Money"));
            report.SetParameterValue("valPaymentModeMobileMoneyTotalDue", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeMobileMoneyTotalPaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeMobileMoneyTotalUnpaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));

            report.SetParameterValue("valPaymentModePartial", CLocale.GetTextByName("PARTIAL", "Partial"));
            report.SetParameterValue("valPaymentModePartialTotalDue", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModePartialTotalPaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModePartialTotalUnpaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));

            report.SetParameterValue("valPaymentModeMultiple", CLocale.GetTextByName("MULTIPLE", "Multiple"));
            report.SetParameterValue("valPaymentModeMultipleTotalDue", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeMultipleTotalPaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeMultipleTotalUnpaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));

            report.SetParameterValue("valPaymentModeMultiple", CLocale.GetTextByName("MULTIPLE", "Multiple"));
            report.SetParameterValue("valPaymentModeMultipleTotalDue", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeMultipleTotalPaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeMultipleTotalUnpaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));

            report.SetParameterValue("valPaymentModeNone", CLocale.GetTextByName("NONE", "None"));
            report.SetParameterValue("valPaymentModeNoneTotalDue", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeNoneTotalPaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));
            report.SetParameterValue("valPaymentModeNoneTotalUnpaid", CFormatHelper.FormatNumber(0, CLocale.DigitsAfterDecimalInAmount));

            // The grand totals repeat the cash sums, since all sample rows are cash.
            report.SetParameterValue("valSumOfTotalDue", sumOfTotal);
            report.SetParameterValue("valSumOfTotalPaid", sumOfTotalPaid);
            report.SetParameterValue("valSumOfTotalUnpaid", sumOfTotalUnpaid);

            var reportPrintSettings = report.PrintSettings;
            // Scale mode fits the report pages onto the chosen sheet when printed.
            reportPrintSettings.PrintMode = PrintMode.Scale;
            reportPrintSettings.Printer = this.cboReportsPrinter._SelectedValue;
             
            // The settings are looked up for the printer picked in the combo; the lookup can yield
            // null, which the A4 default below covers.
            var printerSettings = CPrinterHelper.GetPrinterOrDefaultSettings(this.cboReportsPrinter._SelectedValue);
            // A4 is used when no printer settings are found. Only its name and size are set, so its
            // RawKind is the default value.
            var selectedPaperSize = new PaperSize() { PaperName = PAPER_SIZE_A4, Width = 827, Height = 1169 };

            if (printerSettings != null)
            {
                // The requested paper name is looked up on that printer; if it is not found the
                // printer's first listed size is taken instead.
                var paperSize = CPrinterHelper.GetPaperSizeByNameOrDefault(printerSettings, this.cboReportsPrintingPaperSize._SelectedValue, 0);

                if (paperSize != null)
                {
                    selectedPaperSize = paperSize;
                }
                else
                {
                    selectedPaperSize = printerSettings.PaperSizes[0];
                }

                // The chosen size is written into the printer settings too. The page width and
                // height below are taken from selectedPaperSize, which also covers no settings.
                printerSettings.DefaultPageSettings.PaperSize = selectedPaperSize;
            }
                        
            // RawKind tells the print settings which sheet to use; with the A4 fallback it stays
            // at its default value.
            reportPrintSettings.PrintOnSheetRawPaperSize = selectedPaperSize.RawKind;
            // Print dialog is set to show whenever this report is printed.
            reportPrintSettings.ShowDialog = true;

            // Rendering goes into the dialog's preview control rather than a separate window.
            report.Preview = this.ctrlPrintPreviewReports;
                        
            // Only the first page of the layout is resized; System.Drawing paper sizes are in
            // hundredths of an inch and FastReport page sizes in millimetres.
            var reportPage = report.Pages[0] as ReportPage;

            // Dividing by the pixels per millimetre and multiplying by the pixels per hundredth of
            // an inch converts to millimetres; the A4 width of 827 gives about 210 mm and its
            // height of 1169 about 297 mm.
            reportPage.PaperWidth = selectedPaperSize.Width / Units.Millimeters * Units.HundrethsOfInch;
            reportPage.PaperHeight = selectedPaperSize.Height / Units.Millimeters * Units.HundrethsOfInch;

            // The prepared pages are shown only when preparation succeeds.
            if (report.Prepare())
            {
                report.ShowPrepared();
            }
        }

        /// <summary>
        /// Puts the colon on the side that reads last in the current direction, so a label reads ":
        /// label" right to left and "label :" otherwise.
        /// </summary>
        private static string GetFormattedLabel(string _Label, bool _RightToLeft)
        {
            if (_RightToLeft)
            {
                return string.Format(": {0}", CLocale.GetTextByName(_Label));
            }

            return string.Format("{0} :", CLocale.GetTextByName(_Label));
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Saves the printer choice for the selected retail department into its settings list and
        /// persists the whole list as JSON; m_SelectedRetailDepartment must be set or the calls
        /// below throw.
        /// </summary>
        private void btnSaveRetailDepartmentSettings_Click(object sender, EventArgs e)
        {
            if (this.m_SelectedRetailDepartmentSettingsList == null)
            {
                this.m_SelectedRetailDepartmentSettingsList = new List<CRetailDepartmentPrinterSettings>();
            }

            // A missing size becomes an empty string so the quote check cannot throw.
            var printSize = this.cboRetailDepartmentPrintingSize._SelectedValue ?? "";

            // A double quote is replaced with the word Inch, so a size of 3" is stored as 3Inch.
            if (printSize.Contains("\""))
            {
                printSize = this.cboRetailDepartmentPrintingSize._SelectedValue.Replace("\"", "Inch");
            }

            // An existing settings object is updated in place; scale is always reset to 100.
            if (this.m_SelectedSaleDeskRetailDepartmentSettings != null)
            {
                this.m_SelectedSaleDeskRetailDepartmentSettings.SalesDeskId = CAppConfig.SalesDeskId;
                this.m_SelectedSaleDeskRetailDepartmentSettings.RetailDepartmentId = this.m_SelectedRetailDepartment.DepartmentIdPK;
                this.m_SelectedSaleDeskRetailDepartmentSettings.RetailDepartmentName = this.m_SelectedRetailDepartment.DepartmentName;
                this.m_SelectedSaleDeskRetailDepartmentSettings.PrinterName = this.cboRetailDepartmentPrinter._SelectedValue;
                this.m_SelectedSaleDeskRetailDepartmentSettings.PaperSize = this.cboRetailDepartmentPrintingPaperSize._SelectedValue;
                this.m_SelectedSaleDeskRetailDepartmentSettings.UsePaperRoll = this.cbRetailDepartmentUsePaperRoll.Checked;
                this.m_SelectedSaleDeskRetailDepartmentSettings.PrintSize = printSize;
                this.m_SelectedSaleDeskRetailDepartmentSettings.ScalePrint = 100;
            }
            else
            {
                // Without one, a new entry is created and appended, so the list gains at most one
                // entry per save.
                this.m_SelectedSaleDeskRetailDepartmentSettings = new CRetailDepartmentPrinterSettings()
                {
                    SalesDeskId = CAppConfig.SalesDeskId,
                    RetailDepartmentId = this.m_SelectedRetailDepartment.DepartmentIdPK,
                    RetailDepartmentName = this.m_SelectedRetailDepartment.DepartmentName,
                    PrinterName = this.cboRetailDepartmentPrinter._SelectedValue,
                    PaperSize = this.cboRetailDepartmentPrintingPaperSize._SelectedValue,
                    UsePaperRoll = this.cbRetailDepartmentUsePaperRoll.Checked,
                    PrintSize = printSize,
                    ScalePrint = 100,
                };

                this.m_SelectedRetailDepartmentSettingsList.Add(this.m_SelectedSaleDeskRetailDepartmentSettings);
            }

            // The cached JSON on the department is updated only when the save reports success,
            // keeping it in step with what was stored.
            if (CClientContext.Current.LinkedPOS.SaveUpdateItemDepartmentSettings(this.m_SelectedRetailDepartment.DepartmentIdPK, JsonConvert.SerializeObject(this.m_SelectedRetailDepartmentSettingsList)) == enReturnCode.Success)
            {
                this.m_SelectedRetailDepartment.DepartmentSettings = JsonConvert.SerializeObject(this.m_SelectedRetailDepartmentSettingsList);
            }

            List<VMItemDepartments> list = null;
            // Refreshing the lookups runs even when the save failed; when no departments come back
            // the previous maps stay as they are.
            CClientContext.Current.LinkedPOS.GetItemDepartmentsList(ref list, null);
            if (list?.Count > 0)
            {
                var idMap = new Dictionary<int, VMItemDepartments>();
                foreach (var department in list)
                {
                    // Add throws if two departments share the same id, so ids in the list must be
                    // unique.
                    idMap.Add(department.DepartmentIdPK, department);
                }

                List<VMItemDepartment> departments = null;
                CClientContext.Current.LinkedPOS.GetRetailDepartmentItems(ref departments);
                // Item ids are matched without regard to case, and a repeated item id keeps the
                // department of its last occurrence.
                var itemMap = new Dictionary<string, VMItemDepartments>(StringComparer.OrdinalIgnoreCase);
                if (departments?.Count > 0)
                {
                    foreach (var item in departments)
                    {
                        // An item whose department id is not in the department list makes the
                        // indexer throw a KeyNotFoundException.
                        itemMap[item.ItemIdFK] = idMap[item.DepartmentIdFK];
                    }
                }

                // Both maps are replaced together, so report printing looks up departments and
                // items from the same refresh.
                CReportManagerEx.SetRetailDepartmentMap(idMap, itemMap);
            }
        }
	}
}

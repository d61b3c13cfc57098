/*
 * Exports the item list to an Excel workbook when a main-window menu command is clicked. The click
 * handler checks permissions and asks for a target .xlsx path on the UI thread. It then hands file
 * creation, the data fetch, sheet building and saving to a background task while a wait dialog is
 * shown. The task splits the fetched items over three worksheets by ItemType 0, 1 and 2, writing
 * one styled header row and 41 columns per item. It reports failures through logging and messages
 * passed to CUtility.InvokeUIMethod. A flag captured by the task decides whether the handler shows
 * a success message after ShowWaitDialog returns.
 */
using ElteRio.Common;

using ElteRio.LinkedPOS;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.Windows.Theme;
using ElteRio.LinkedPOS.DbContext;

using ShopifySharp;
using Newtonsoft.Json;
using ShopifySharp.Filters;

namespace ElteRio.LinkedPOS
{
    public partial class AppMainWindowEx : ThemedForm
    {
        /// <summary>
        /// Handles the export command. It returns early, with no background work, when the
        /// permission check fails or the save dialog is cancelled; otherwise it starts the export
        /// task and shows the wait dialog. The task and this method share filePath and the success
        /// flag as variables captured by the lambda, so both read and write the same storage.
        /// </summary>
        private void mainMenu_LIST_IMPORTEXPORT_EXPORT_ITEMS_Click(object sender, EventArgs e)
        {
            // The two codes are passed together to CheckAnyPermissions. Any result other than
            // enReturnCode.None ends the handler before a dialog is opened or a task is created.
            if (CClientContext.Current.LinkedPOS.CheckAnyPermissions(new ushort[] { 0, 19 }) != enReturnCode.None)
            {
                // The text is looked up by the name of ERR_INSUFFICIENT_PERMISSION. The MsgMap
                // entry for the current language's ISO2 code and that return code is passed as the
                // second argument.
                Msg.Err(CLocale.GetTextByName(enReturnCode.ERR_INSUFFICIENT_PERMISSION.ToString(), 
                    MsgMap.INST[CClientContext.Current.CurrentLanguage.LanguageISO2,
                    enReturnCode.ERR_INSUFFICIENT_PERMISSION]));
                return;
            }
            // Set from the save dialog and captured by the background task; it stays empty only on
            // paths that return before the task is started.
            string filePath = "";

            // Set only at the end of the task's main try block, after the save and the Explorer
            // call. It is read by this handler once ShowWaitDialog returns. A failed or empty
            // fetch, or any caught exception, leaves it false and suppresses the success message.
            bool importExportCompletedSunccessfully = false;

            // The dialog is disposed when this block ends, so only the chosen path string is
            // carried out of it into the task.
            using (SaveFileDialog fSaveFileDialog = new SaveFileDialog())
            {
                // With RestoreDirectory false, the dialog does not put the process's current
                // directory back after the user browses to another folder.
                fSaveFileDialog.RestoreDirectory = false;
                // Only the .xlsx type is offered, matching the Open XML package that EPPlus writes
                // in the task.
                fSaveFileDialog.Filter = "Excel Sheet (*.xlsx)|*.xlsx;";

                // Any result but OK, such as Cancel or closing the dialog, ends the handler with
                // no file created and no task started.
                if (fSaveFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // FileName is copied before the using block disposes the dialog; the lambda below
                // uses only this string.
                filePath = fSaveFileDialog.FileName;
            }

            // The task is started and not awaited. The handler goes straight on to ShowWaitDialog,
            // so the task may already be running when that call is made.
            Task.Run(() =>
            {
                // Declared outside both try blocks so the later finally can dispose it; it stays
                // null when creation fails.
                FileStream tFileStream = null;
                try
                {
                    // File.Create creates the file, or truncates an existing one, before any item
                    // data is fetched. A later early return for a failed or empty fetch therefore
                    // leaves a zero-length file at this path once the finally block closes the
                    // stream.
                    tFileStream = File.Create(filePath);
                }
                catch (Exception ex)
                {
                    // A failure here, such as an I/O or access error on the chosen path, is logged
                    // as an error line followed by the exception itself.
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, "Failed to export Items.");
                    CLoggingHelper.INSTANCE.Write(ex);
                    // This catch sits outside the try/finally below, so it must hide the wait
                    // dialog itself. The finally that hides it on every other path is never
                    // entered from here.
                    CUtility.InvokeUIMethod(this.FindForm(), delegate ()
                    {
                        Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
                        WaitDialog.HideWaitDialog();
                        return;
                    });
                    // Leaves the task with the success flag still false; the handler shows no
                    // success message.
                    return;
                }
                // From here on, every exit from this try passes through the finally block, which
                // disposes the stream and hides the wait dialog. This includes the early returns,
                // the save-failure return and caught exceptions.
                try
                {
                    // Replaces the wait dialog's text with the same localized export message that
                    // the handler passes to ShowWaitDialog.
                    WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."));

                    // Reused for each record in the sheet loops below; it holds the current list
                    // element while its cells are written.
                    VMItem tItem = null;

                    // Passed by ref, so GetItemsListForExport can fill this list or replace it.
                    // That is why the null check below follows the call.
                    List<VMItem> tVMItemsList = new List<VMItem>();

                    // A return code other than enReturnCode.None ends the task with no message.
                    // The finally block then only disposes the empty file stream and hides the
                    // wait dialog.
                    if (CClientContext.Current.LinkedPOS.GetItemsListForExport(ref tVMItemsList, null) != enReturnCode.None)
                    {
                        return;
                    }

                    // A null or empty result also ends the task without a message, so the user
                    // sees neither a success nor an error notice.
                    if (tVMItemsList == null || tVMItemsList.Count == 0)
                    {
                        return;
                    }

                    // Cached once because the full list is scanned again for each of the three
                    // sheets.
                    int tRecordCount = tVMItemsList.Count;

                    // The workbook is built in memory and written to the file stream only by
                    // SaveAs below. The using block disposes the package after a successful save
                    // and also when the save-failure path returns.
                    using (OfficeOpenXml.ExcelPackage tExcelPackage = new OfficeOpenXml.ExcelPackage())
                    {
                        // Refers to the sheet for the current item type; each pass of the loop
                        // below replaces it with a newly added sheet.
                        OfficeOpenXml.ExcelWorksheet tExcelWorksheet = null;

                        // The loop index doubles as the ItemType filter: pass 0 fills ITEMS, pass
                        // 1 PRODUCTS and pass 2 NON STOCK ITEMS, in that sheet order. An item
                        // whose ItemType is outside 0 to 2 lands on no sheet. For N items the list
                        // is read three times, 3 × N record checks in all.
                        for (int tItemType = 0; tItemType < 3; tItemType++)
                        {
                            if (tItemType == 0)
                            {
                                // EPPlus requires sheet names to be unique within a workbook. This
                                // holds because each pass adds a different fixed name.
                                tExcelWorksheet = tExcelPackage.Workbook.Worksheets.Add("ITEMS");
                            }
                            else if (tItemType == 1)
                            {
                                tExcelWorksheet = tExcelPackage.Workbook.Worksheets.Add("PRODUCTS");
                            }
                            else
                            {
                                tExcelWorksheet = tExcelPackage.Workbook.Worksheets.Add("NON STOCK ITEMS");
                            }

                            // Row 1 holds the headers. tRow is incremented before each data row,
                            // so the first matching item lands on row 2. An item type with no
                            // matches yields a sheet with only the header row.
                            int tRow = 1;

                            // Applies to every column of this sheet, including all 41 written
                            // below; no column width is set individually.
                            tExcelWorksheet.DefaultColWidth = 25;

                            // Each header block sets tCol to a fixed number, and the record loop
                            // uses the same numbers. A column added, moved or removed must be
                            // changed in both places to keep each label over its values.
                            int tCol = 1;

                            // Every header cell gets the same five style settings: a solid fill in
                            // the given hex colour, bold white text, and a thin white border
                            // around the cell.
                            tExcelWorksheet.Cells[tRow, tCol].Value = "Item Code";
                            // The fill pattern is set before BackgroundColor.SetColor because
                            // EPPlus rejects a background colour on a cell that has no fill
                            // pattern.
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            // Column numbers run from 1 to 41 without gaps. Each header block
                            // repeats the same style lines and differs only in tCol and the label
                            // text.
                            tCol = 2;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Item Name";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 3;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Unit Of Measure";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 4;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Item Category";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 5;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Item Brand";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 6;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Manufacturer";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 7;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Selling Price";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 8;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Description";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 9;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Search Tags";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 10;

                            // Columns 10 and 11 are filled from MinimumSellingQuantity and
                            // MaximumSellingQuantity in the record loop.
                            tExcelWorksheet.Cells[tRow, tCol].Value = "Minimum Selling Quantity";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);


                            tCol = 11;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Maximum Selling Quantity";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 12;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Re Order Level";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 13;

                            // The label does not match the field it heads: column 13 is filled
                            // from ExpiryCheckDays.
                            tExcelWorksheet.Cells[tRow, tCol].Value = "Warning Days Before Expiry";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 14;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Color";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 15;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Size";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 16;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Sub Category";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 17;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Common SKU";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 18;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Weight";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 19;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Flavor";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 20;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Formula";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 21;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Ingredients";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 22;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Design";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 23;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Taste";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 24;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Smell";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 25;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Texture";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 26;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Packaging";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 27;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Rack";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 28;

                            // Columns 28 to 31 use the property names themselves as labels,
                            // without spaces, unlike the headers before them.
                            tExcelWorksheet.Cells[tRow, tCol].Value = "ForGenderGroup";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 29;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "ForAgeGroup";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 30;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "ForSeason";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 31;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "QualityGroup";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 32;

                            // Columns 32 to 40 map one to one onto SerialNumber1 to SerialNumber3
                            // and Property1 to Property6 in the record loop.
                            tExcelWorksheet.Cells[tRow, tCol].Value = "SerialNumber1";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 33;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "SerialNumber2";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 34;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "SerialNumber3";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 35;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Property1";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 36;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Property2";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 37;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Property3";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 38;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Property4";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 39;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Property5";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 40;

                            tExcelWorksheet.Cells[tRow, tCol].Value = "Property6";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            tCol = 41;

                            // Column 41 heads a running number rather than an item field; its
                            // value comes from the list index, not from the item.
                            tExcelWorksheet.Cells[tRow, tCol].Value = "Serial";
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Bold = true;
                            tExcelWorksheet.Cells[tRow, tCol].Style.Font.Color.SetColor(Color.White);
                            tExcelWorksheet.Cells[tRow, tCol].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, Color.White);

                            // Scans the whole list for every sheet and writes only the records
                            // whose ItemType equals the current pass index.
                            for (int tRecordIndex = 0; tRecordIndex < tRecordCount; tRecordIndex++)
                            {
                                // tRecordIndex indexes the full list, not the current sheet, and
                                // is reused as the Serial value in column 41.
                                tItem = tVMItemsList[tRecordIndex];

                                // Items of other types are skipped here and written on their own
                                // pass of the outer loop.
                                if (tItem.ItemType == tItemType)
                                {
                                    // Advances before writing, so row 1 keeps the headers and each
                                    // matching record gets the next free row.
                                    tRow++;

                                    tCol = 1;
                                    // Values are assigned as objects, so EPPlus keeps each value's
                                    // own type: strings become text and numbers stay numeric. A
                                    // null leaves the cell with no value.
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemCode;

                                    tCol = 2;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemName;

                                    tCol = 3;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.UnitOfMeasureName;

                                    tCol = 4;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.CategoryName;

                                    tCol = 5;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.BrandName;


                                    tCol = 6;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ManufacturerName;

                                    tCol = 7;
                                    // No number format is applied to this or any other data cell,
                                    // so prices and quantities use the workbook's default format.
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.SellingPricePerUnit;

                                    tCol = 8;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemDescription;

                                    tCol = 9;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemTags;

                                    tCol = 10;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.MinimumSellingQuantity;

                                    tCol = 11;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.MaximumSellingQuantity;

                                    tCol = 12;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ReOrderLevel;

                                    tCol = 13;
                                    // ExpiryCheckDays goes under the "Warning Days Before Expiry"
                                    // header set for column 13.
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ExpiryCheckDays;

                                    tCol = 14;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemColor;

                                    tCol = 15;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemSize;

                                    tCol = 16;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.SubCategoryName;

                                    tCol = 17;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.CommonSKU;

                                    tCol = 18;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemWeight;

                                    tCol = 19;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemFlavor;

                                    tCol = 20;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemFormula;

                                    tCol = 21;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemIngredients;

                                    tCol = 22;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemDesign;

                                    tCol = 23;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemTaste;

                                    tCol = 24;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemSmell;

                                    tCol = 25;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemTexture;

                                    tCol = 26;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemPackaging;

                                    tCol = 27;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ItemRack;

                                    tCol = 28;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ForGenderGroup;

                                    tCol = 29;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ForAgeGroup;

                                    tCol = 30;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.ForSeason;

                                    tCol = 31;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.QualityGroup;

                                    tCol = 32;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.SerialNumber1;

                                    tCol = 33;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.SerialNumber2;

                                    tCol = 34;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.SerialNumber3;

                                    tCol = 35;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.Property1;

                                    tCol = 36;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.Property2;

                                    tCol = 37;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.Property3;

                                    tCol = 38;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.Property4;

                                    tCol = 39;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.Property5;

                                    tCol = 40;
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tItem.Property6;

                                    tCol = 41;
                                    // Serial is the record's 1-based position in the full fetched
                                    // list, not within this sheet, so the numbers on one sheet can
                                    // skip. For example, with five items of types 0, 1, 0, 2, 0,
                                    // ITEMS shows 1, 3 and 5, PRODUCTS shows 2 and NON STOCK ITEMS
                                    // shows 4.
                                    tExcelWorksheet.Cells[tRow, tCol].Value = tRecordIndex + 1;
                                }
                            }
                        }

                        // The save has its own catch so that a write failure gets a distinct log
                        // line and message. Its return skips the Explorer call and the success
                        // flag, while the outer finally still disposes the stream and hides the
                        // wait dialog.
                        try
                        {
                            // Writes the whole workbook into the stream opened at the start of the
                            // task; until this call returns, the file on disk holds no data.
                            tExcelPackage.SaveAs((Stream)tFileStream);
                        }
                        catch (Exception ex)
                        {
                            // This log text differs from the file-creation catch, so a log reader
                            // can tell a save failure from a failure to open the file.
                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERROR, "Error occurred while exporting Items.");
                            CLoggingHelper.INSTANCE.Write(ex);
                            // Unlike the file-creation catch, this one does not hide the wait
                            // dialog, because the enclosing finally block does.
                            CUtility.InvokeUIMethod(this.FindForm(), delegate ()
                            {
                                Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
                                return;
                            });
                            // Ends the task with the success flag still false; the user sees only
                            // the error message queued above.
                            return;
                        }

                        // Opens an Explorer window with the saved file selected. The path is
                        // wrapped in quotes so that a path containing spaces stays one argument.
                        // The file stream is closed later, in the finally block.
                        Process.Start("explorer.exe", "/select, \"" + filePath + "\"");
                    }

                    // Reached only when the fetch returned items, the save succeeded and starting
                    // Explorer did not throw.
                    importExportCompletedSunccessfully = true;
                }
                catch (Exception ex)
                {
                    // Catches anything thrown while fetching, building the sheets or starting
                    // Explorer. It logs only the exception, with no separate error line, and shows
                    // the same localized failure text as the other error paths.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this.FindForm(), delegate ()
                    {
                        Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_ITEMS", "Error occurred while exporting Items."));
                        return;
                    });
                }
                finally
                {
                    if (tFileStream != null)
                    {
                        // Closing the stream here releases the file on every exit from the try:
                        // after a save, an early return or a caught exception.
                        CDisposable.DisposeSafely(tFileStream);
                    }

                    // Runs on every exit from the main try, so once the task gets past file
                    // creation the wait dialog is hidden whether the export succeeded or not.
                    CUtility.InvokeUIMethod(this.FindForm(), delegate ()
                    {
                        WaitDialog.HideWaitDialog();
                        return;
                    });
                }
            });

            // Called only after the task has been started; the same localized export text is
            // passed as both arguments.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait..."),
                CLocale.GetTextByName("INFO_EXPORTING_ITEMS", "Exporting Items. Please wait...")
                );

            // The flag is read once, right after ShowWaitDialog returns. The task sets it before
            // its finally block asks for HideWaitDialog, so the success message appears only if
            // the export finished by that point. When it is false, nothing is shown here; errors
            // caught in the task report their own messages.
            if (importExportCompletedSunccessfully == true)
            {
                // Shown on the UI thread by the handler itself, after the Explorer window for the
                // saved file has been opened by the task.
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_ITEMS", "Items exported successfully!"));
            }
        }
    }
}

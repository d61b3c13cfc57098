/*
 * Exports the current stock audit to an Excel workbook and imports counted quantities back from
 * one, as two handlers on the audit dialog. Export asks for a target path on the UI thread. A
 * background task then fetches the audit details, folds rows with the same item ID into one
 * numbered row, and writes a title row, a header row and one data row per item. Import reads the
 * first worksheet on the UI thread from the third row down, in the same seven-column layout. A
 * background task then matches each row to an audit item by ID, by code or through the item cache,
 * and passes its counted stock to SplitStockCountedAmongBatches. Both handlers start their task
 * and then call ShowWaitDialog; they read the flags and lists the task sets only after
 * ShowWaitDialog returns.
 */
namespace ElteRio.LinkedPOS
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using ElteRio.LinkedPOS.Exceptions;
    using ElteRio.Windows;
    using System.IO;
    using System.Diagnostics;
    using ElteRio.LinkedPOS.IntegrationKit;
    using System.Threading.Tasks;
    using ElteRio.Common;
    using OfficeOpenXml;

    public partial class ItemStockAuditDialog : ThemedForm
    {
        /// <summary>
        /// Writes one row per distinct item ID of the current audit into a new workbook at a
        /// user-chosen path, then opens the containing folder; all fetching and writing happens on
        /// a background task.
        /// </summary>
        private void btnExportItemsSummary_Click(object sender, EventArgs e)
        {
            // Assigned inside the background task, not by this handler's own code.
            enReturnCode retCode = enReturnCode.NoError;
            string filePath = "";
            // Set to true only at the end of the task's success path; it is read once
            // ShowWaitDialog returns.
            bool importExportCompletedSunccessfully = false;
            // Only the chosen path leaves this block; the dialog is disposed before the task
            // starts.
            using (SaveFileDialog d = new SaveFileDialog())
            {
                d.RestoreDirectory = false;
                d.Filter = "Excel files (*.xlsx)|*.xlsx";
                // Cancelling returns before any file is created or any task is started.
                if (d.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                filePath = d.FileName;
            }
            // The task is not awaited, so control goes straight on to ShowWaitDialog while the
            // export runs.
            Task.Run(() =>
            {
                FileStream fs = null;
                try
                {
                    // File.Create makes or truncates the target before any data is fetched, so a
                    // locked or inaccessible path ends the export before the server is queried.
                    fs = File.Create(filePath);
                }
                catch (Exception ex)
                {
                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, "Failed to export Items Inventory Audit.");
                    CLoggingHelper.INSTANCE.Write(ex);
                    // This return lies outside the try/finally below, so the wait dialog has to be
                    // hidden here; InvokeUIMethod runs the lambda on the form's thread because the
                    // task runs off it.
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                        Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit."));
                    });
                    return;
                }
                try
                {
                    // Called directly from the background thread, unlike the hide calls, which go
                    // through InvokeUIMethod.
                    WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_AUDIT", "Exporting Inventory Audit. Please wait..."));
                    List<VMItemsStockAuditDetails> isudList = null;
                    // Fills isudList through the ref argument, using the audit's primary key.
                    retCode = CClientContext.Current.LinkedPOS.GetItemsStockAuditDetails(ItemsStockAudit.ItemStockAuditPK, ref isudList);
                    // An error code or an empty list ends the task with no message; the finally
                    // below still closes the stream and hides the wait dialog, and the file
                    // created above stays empty.
                    if (retCode != enReturnCode.NoError)
                    {
                        return;
                    }
                    if (isudList == null || isudList.Count == 0)
                    {
                        return;
                    }
                    // The case-insensitive key makes item IDs that differ only in letter case fold
                    // into one row.
                    Dictionary<string, VMItemsStockAuditDetails> d = new Dictionary<string, VMItemsStockAuditDetails>(StringComparer.OrdinalIgnoreCase);
                    foreach (VMItemsStockAuditDetails isud in isudList)
                    {
                        if (!d.ContainsKey(isud.ItemIdFK))
                        {
                            // The first row seen for an item is injected into a fresh view model,
                            // and the later rows' quantities are then summed into that object.
                            VMItemsStockAuditDetails isav = CValueIjector.InjectFrom<VMItemsStockAuditDetails>(new VMItemsStockAuditDetails(), isud);
                            // Numbers items 1..n in order of first appearance, because the count
                            // is read before the add.
                            isav.ItemStockAuditSerialNumber = d.Count + 1;
                            d.Add(isud.ItemIdFK, isav);
                        }
                        else
                        {
                            // Only these four quantities are summed; code, name and purchase
                            // reference keep the first row's values. For example, rows A(5
                            // available, 4 counted), B(2, 2) and A(3, 3) give A serial 1 with 8
                            // and 7, and B serial 2.
                            d[isud.ItemIdFK].StockAvailable += isud.StockAvailable;
                            d[isud.ItemIdFK].StockCounted += isud.StockCounted;
                            d[isud.ItemIdFK].StockOver += isud.StockOver;
                            d[isud.ItemIdFK].StockShort += isud.StockShort;
                        }
                    }
                    // Sorting by serial restores first-appearance order, since Dictionary.Values
                    // gives no order guarantee.
                    isudList = d.Values.OrderBy(sad => sad.ItemStockAuditSerialNumber).ToList();
                    int isudCount = isudList.Count;
                    VMItemsStockAuditDetails isudVM = null;
                    using (ExcelPackage package = new ExcelPackage())
                    {
                        // The same text names the worksheet and fills the title cell: the
                        // localized title, a hyphen, then the audit reference number.
                        string exportWorksheetName = string.Format("{0}-{1}", CLocale.GetTextByName("INVENTORY_AUDIT", "Inventory Audit"), ItemsStockAudit.AuditReferenceNumber);
                        ExcelWorksheet ws = package.Workbook.Worksheets.Add(exportWorksheetName);
                        int rowIndex = 1;
                        // The title spans the seven data columns, A1 to G1.
                        ws.Cells[rowIndex, 1, rowIndex, 7].Merge = true;
                        ws.Cells[rowIndex, 1].Value = exportWorksheetName;
                        ws.Cells[rowIndex, 1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[rowIndex, 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#0070C0"));
                        ws.Cells[rowIndex, 1].Style.Font.Bold = true;
                        ws.Cells[rowIndex, 1].Style.Font.Size = 16;
                        ws.Cells[rowIndex, 1].Style.Font.Color.SetColor(System.Drawing.Color.White);
                        ws.Cells[rowIndex, 1].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                        ws.Cells[rowIndex, 1].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                        rowIndex++;
                        // Applies to every column, since no column width is set on its own.
                        ws.DefaultColWidth = 25;
                        // Row 2 holds the seven headers in the column order that the import
                        // handler reads back; StockOver and StockShort are summed above but not
                        // written.
                        ws.Cells[rowIndex, 1].Value = "Serial";
                        ws.Cells[rowIndex, 1].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[rowIndex, 1].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        ws.Cells[rowIndex, 1].Style.Font.Bold = true;
                        ws.Cells[rowIndex, 1].Style.Font.Color.SetColor(System.Drawing.Color.White);
                        ws.Cells[rowIndex, 1].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                        ws.Cells[rowIndex, 2].Value = "Item Code";
                        ws.Cells[rowIndex, 2].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[rowIndex, 2].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        ws.Cells[rowIndex, 2].Style.Font.Bold = true;
                        ws.Cells[rowIndex, 2].Style.Font.Color.SetColor(System.Drawing.Color.White);
                        ws.Cells[rowIndex, 2].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                        ws.Cells[rowIndex, 3].Value = "Item Name";
                        ws.Cells[rowIndex, 3].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[rowIndex, 3].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        ws.Cells[rowIndex, 3].Style.Font.Bold = true;
                        ws.Cells[rowIndex, 3].Style.Font.Color.SetColor(System.Drawing.Color.White);
                        ws.Cells[rowIndex, 3].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                        ws.Cells[rowIndex, 4].Value = "Stock Available";
                        ws.Cells[rowIndex, 4].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[rowIndex, 4].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        ws.Cells[rowIndex, 4].Style.Font.Bold = true;
                        ws.Cells[rowIndex, 4].Style.Font.Color.SetColor(System.Drawing.Color.White);
                        ws.Cells[rowIndex, 4].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                        ws.Cells[rowIndex, 5].Value = "Stock Counted";
                        ws.Cells[rowIndex, 5].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[rowIndex, 5].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        ws.Cells[rowIndex, 5].Style.Font.Bold = true;
                        ws.Cells[rowIndex, 5].Style.Font.Color.SetColor(System.Drawing.Color.White);
                        ws.Cells[rowIndex, 5].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                        ws.Cells[rowIndex, 6].Value = "Purchase Reference Number";
                        ws.Cells[rowIndex, 6].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[rowIndex, 6].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        ws.Cells[rowIndex, 6].Style.Font.Bold = true;
                        ws.Cells[rowIndex, 6].Style.Font.Color.SetColor(System.Drawing.Color.White);
                        ws.Cells[rowIndex, 6].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                        ws.Cells[rowIndex, 7].Value = "Item ID";
                        ws.Cells[rowIndex, 7].Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                        ws.Cells[rowIndex, 7].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                        ws.Cells[rowIndex, 7].Style.Font.Bold = true;
                        ws.Cells[rowIndex, 7].Style.Font.Color.SetColor(System.Drawing.Color.White);
                        ws.Cells[rowIndex, 7].Style.Border.BorderAround(OfficeOpenXml.Style.ExcelBorderStyle.Thin, System.Drawing.Color.White);
                        // Data starts on row 3, one row per folded item in serial order.
                        for (int d1 = 0; d1 < isudCount; d1++)
                        {
                            isudVM = isudList[d1];
                            rowIndex++;
                            ws.Cells[rowIndex, 1].Value = isudVM.ItemStockAuditSerialNumber;
                            ws.Cells[rowIndex, 2].Value = isudVM.ItemCode;
                            ws.Cells[rowIndex, 3].Value = isudVM.ItemName;
                            ws.Cells[rowIndex, 4].Value = isudVM.StockAvailable;
                            ws.Cells[rowIndex, 5].Value = isudVM.StockCounted;
                            ws.Cells[rowIndex, 6].Value = isudVM.PurchaseReferenceNumber;
                            ws.Cells[rowIndex, 7].Value = isudVM.ItemIdFK;
                        }
                        // A failed save is logged and reported, and this return still runs the
                        // outer finally, which closes the stream and hides the dialog.
                        try
                        {
                            package.SaveAs(fs);
                        }
                        catch (Exception ex)
                        {
                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, "Failed to export Items Inventory Audit.");
                            CLoggingHelper.INSTANCE.Write(ex);
                            CUtility.InvokeUIMethod(FindForm(), () =>
                            {
                                Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit."));
                            });
                            return;
                        }
                        // Reached only after a successful save: asks the shell to open the file's
                        // folder, passing a /select argument with the quoted full path.
                        Process.Start(Path.GetDirectoryName(filePath), "/select, \"" + filePath + "\"");
                    }
                    // Set after the package is disposed; any exception before this point goes to
                    // the catch below and leaves the flag false.
                    importExportCompletedSunccessfully = true;
                    return;
                }
                catch (Exception ex)
                {
                    // Catches anything thrown while fetching, folding or writing, including the
                    // folder-open call.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
                        Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit."));
                    });
                    return;
                }
                finally
                {
                    // Runs on every exit from the try, including the early returns, so the stream
                    // opened above is always closed here.
                    if (fs != null)
                    {
                        fs.DisposeSafely();
                    }
                    // Hidden through the UI thread because the finally runs on the background
                    // task.
                    CUtility.InvokeUIMethod(FindForm(), () =>
                    {
                        WaitDialog.HideWaitDialog();
                    });
                }
            }).ConfigureAwait(false);
            // Called after the task has been started, so the task's message updates and its hide
            // call can run while this call is still in progress.
            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_AUDIT", "Exporting Inventory Audit. Please wait..."), CLocale.GetTextByName("INFO_EXPORTING_AUDIT", "Exporting Audit. Please wait..."));
            // Whether the success message appears depends on the flag's value at the moment
            // ShowWaitDialog returns.
            if (importExportCompletedSunccessfully)
            {
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_AUDIT", "Inventory Audit exported successfully!"));
            }
        }

        /// <summary>
        /// Reads a user-chosen workbook into view models, then on a background task applies each
        /// row's counted stock to the current audit, adding items that are not yet in it and
        /// listing rows it cannot match.
        /// </summary>
        private void GridStockItemSummary__OnImport(ref DataTable dataSource)
        {
            // Fallback for quantity cells that CTypeHelper cannot convert, so such cells import as
            // -1.
            const int STOCKACTION_NONE = -1;
            {
                enReturnCode retCode = enReturnCode.NoError;
                string filePath = "";
                bool importExportCompletedSunccessfully = false;
                using (OpenFileDialog d = new OpenFileDialog())
                {
                    d.RestoreDirectory = false;
                    d.Filter = "Excel files (*.xlsx)|*.xlsx";
                    // Cancelling returns before the file is read.
                    if (d.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    {
                        return;
                    }
                    filePath = d.FileName;
                }
                List<VMItemsStockAuditDetails> importedItemStockAuditSummaryList = new List<VMItemsStockAuditDetails>();
                // The workbook is read synchronously on the UI thread, before any wait dialog is
                // shown.
                using (ExcelPackage package = new ExcelPackage(new FileInfo(filePath)))
                {
                    if (package.Workbook != null && package.Workbook.Worksheets != null)
                    {
                        // Only the first worksheet is read; Dimension is null when that sheet
                        // holds no cells.
                        ExcelWorksheet ws = package.Workbook.Worksheets.FirstOrDefault();
                        if (ws != null && ws.Dimension != null)
                        {
                            VMItemsStockAuditDetails imported = null;
                            int rows = ws.Dimension.End.Row;
                            // Starting at row 3 skips the title and header rows written by export.
                            // Every row up to the last used row becomes an entry, including blank
                            // ones.
                            for (int rowIndex = 3; rowIndex <= rows; rowIndex++)
                            {
                                // The second argument to each CTypeHelper call is the fallback, so
                                // an unreadable serial gives -1, strings give empty, and
                                // quantities give STOCKACTION_NONE. For example, a blank Stock
                                // Counted cell yields StockCounted of -1.
                                imported = new VMItemsStockAuditDetails
                                {
                                    ItemStockAuditSerialNumber = CTypeHelper.ToInt32(ws.Cells[rowIndex, 1].Value, -1).Value,
                                    ItemCode = CTypeHelper.ToStr(ws.Cells[rowIndex, 2].Value, string.Empty),
                                    ItemName = CTypeHelper.ToStr(ws.Cells[rowIndex, 3].Value, string.Empty),
                                    StockAvailable = CTypeHelper.ToDecimal(ws.Cells[rowIndex, 4].Value, STOCKACTION_NONE).Value,
                                    StockCounted = CTypeHelper.ToDecimal(ws.Cells[rowIndex, 5].Value, STOCKACTION_NONE).Value,
                                    PurchaseReferenceNumber = CTypeHelper.ToStr(ws.Cells[rowIndex, 6].Value, string.Empty),
                                    ItemIdFK = CTypeHelper.ToStr(ws.Cells[rowIndex, 7].Value, string.Empty),
                                };
                                importedItemStockAuditSummaryList.Add(imported);
                            }
                        }
                    }
                }
                // The list is never null here; it is empty when there is no sheet, no used range
                // or fewer than three rows.
                if (importedItemStockAuditSummaryList == null || importedItemStockAuditSummaryList.Count == 0)
                {
                    Msg.Err(CLocale.GetTextByName("ERR_NO_ITEM_TO_IMPORT", "No items found to import."));
                    return;
                }
                // Filled by the background task and read by this handler after ShowWaitDialog
                // returns.
                List<Tuple<string, string>> itemsNotFound = new List<Tuple<string, string>>();
                Task.Run(() =>
                {
                    try
                    {
                        WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait..."));
                        List<VMItemsStockAuditDetails> isadList = null;
                        // An error code ends the task with no message; the finally still hides the
                        // wait dialog.
                        retCode = CClientContext.Current.LinkedPOS.GetItemsStockAuditDetails(ItemsStockAudit.ItemStockAuditPK, ref isadList);
                        if (retCode != enReturnCode.NoError)
                        {
                            return;
                        }
                        // An empty list lets the code lookup below find nothing instead of
                        // throwing.
                        if (isadList == null)
                        {
                            isadList = new List<VMItemsStockAuditDetails>();
                        }
                        int cItem = 0;
                        int cItems = importedItemStockAuditSummaryList.Count;
                        foreach (VMItemsStockAuditDetails impItem in importedItemStockAuditSummaryList)
                        {
                            cItem++;
                            // Progress as position over total, such as "3/10".
                            WaitDialog.UpdateWaitDialogMessage("Importing Inventory Audit of Item " + cItem.ToString() + "/" + cItems.ToString() + ". Please wait...");
                            // Matching order: an item ID accepted by ValidateItem; otherwise the
                            // item code among the current audit rows; otherwise the sellable-item
                            // cache by code. A row that fails all three is listed as not found.
                            if (!string.IsNullOrWhiteSpace(impItem.ItemIdFK))
                            {
                                if (ValidateItem(impItem.ItemIdFK, impItem.ItemCode))
                                {
                                    try
                                    {
                                        // Only on this path is the imported row itself passed as
                                        // the last argument; the code-based paths below pass null.
                                        SplitStockCountedAmongBatches(isadList, impItem.ItemIdFK, impItem.ItemCode, impItem.StockCounted, impItem);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure on one item is logged and the loop moves on to
                                        // the next row.
                                        CLoggingHelper.INSTANCE.Write(ex);
                                    }
                                    // Skips the code lookup once the ID path has been taken, even
                                    // if the split threw.
                                    continue;
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(impItem.ItemCode))
                            {
                                // Takes the first audit row whose code matches case-insensitively,
                                // and uses that row's item ID for the split.
                                VMItemsStockAuditDetails isadVM = isadList.FirstOrDefault(isad => string.Compare(isad.ItemCode, impItem.ItemCode, true) == 0);
                                if (isadVM != null)
                                {
                                    try
                                    {
                                        SplitStockCountedAmongBatches(isadList, isadVM.ItemIdFK, impItem.ItemCode, impItem.StockCounted, null);
                                    }
                                    catch (Exception ex)
                                    {
                                        CLoggingHelper.INSTANCE.Write(ex);
                                    }
                                }
                                else
                                {
                                    // The code is not in the audit yet, so the sellable-item cache
                                    // is tried.
                                    VMItem item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(impItem.ItemCode);
                                    if (item != null)
                                    {
                                        List<VMItemsStockAuditDetails> isadAddedList = null;
                                        // The detail rows created by adding the item come back
                                        // through the ref argument, and only those rows are passed
                                        // to the split, not isadList.
                                        CClientContext.Current.LinkedPOS.AddItemToItemsStockAudit(m_ItemsStockAudit.ItemStockAuditPK, item.ItemIdPK, ref isadAddedList);
                                        // False when the list is null as well as when it is empty.
                                        if (isadAddedList?.Count > 0)
                                        {
                                            try
                                            {
                                                SplitStockCountedAmongBatches(isadAddedList, item.ItemIdPK, item.ItemCode, impItem.StockCounted, null);
                                            }
                                            catch (Exception ex)
                                            {
                                                CLoggingHelper.INSTANCE.Write(ex);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Recorded for the summary dialog shown after the wait
                                        // dialog closes, and also logged.
                                        itemsNotFound.Add(new Tuple<string, string>(impItem.ItemCode, impItem.ItemName));
                                        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, "Item Code = " + impItem.ItemCode + " not found.");
                                    }
                                }
                            }
                            else
                            {
                                // Rows with neither a valid ID nor a code, such as fully blank
                                // rows, also end up here.
                                itemsNotFound.Add(new Tuple<string, string>(impItem.ItemCode, impItem.ItemName));
                                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.ERR, "Item Code = " + impItem.ItemCode + " not found.");
                            }
                        }
                        // Set once the loop finishes, even when some rows went to itemsNotFound.
                        importExportCompletedSunccessfully = true;
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any exception outside the per-item try blocks stops the whole import at
                        // the current row.
                        CLoggingHelper.INSTANCE.Write(ex);
                        CUtility.InvokeUIMethod(FindForm(), () =>
                        {
                            Msg.Info(CLocale.GetTextByName("ERR_FAILED_IMPORTING_AUDIT", "Error occurred while importing Inventory Audit."));
                        });
                        return;
                    }
                    finally
                    {
                        // Runs on every exit from the task, including the early return on a fetch
                        // error.
                        CUtility.InvokeUIMethod(FindForm(), () =>
                        {
                            WaitDialog.HideWaitDialog();
                        });
                    }
                }).ConfigureAwait(false);
                // The task is already running when this is called, so its progress updates and
                // hide call can run while this call is still in progress.
                WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait..."), CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Audit. Please wait..."));
                // Unmatched rows are shown as text in a log dialog, one line each, before the
                // success message.
                if (itemsNotFound.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (Tuple<string, string> itemInfo in itemsNotFound)
                    {
                        sb.AppendFormat("Item : {0}, {1}, Short Quantity : {2}", itemInfo.Item1 ?? "", itemInfo.Item2 ?? "", itemInfo.Item2 ?? "");
                        sb.AppendLine();
                    }
                    using (var dlg = new ViewLogDialog())
                    {
                        dlg.LogText = sb.ToString();
                        // Shown modally, so the success message below waits until this dialog is
                        // closed.
                        dlg.ShowDialog();
                    }
                    sb.Clear();
                    sb.Length = 0;
                    sb = null;
                }
                // Whether the success message appears depends on the flag's value at the moment
                // ShowWaitDialog returns.
                if (importExportCompletedSunccessfully)
                {
                    Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_IMPORTING_AUDIT", "Inventory Audit imported successfully!"));
                }
            }
        }
    }
}

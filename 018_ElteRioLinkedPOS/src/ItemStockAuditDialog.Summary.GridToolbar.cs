/*
 * Exports an item stock audit to Excel files and fills the summary grid's rows.
 * GridStockItemSummary__OnExport fetches the audit's detail lines on a background task and merges
 * duplicate items. It writes a styled seven-column sheet to the chosen file while a wait dialog is
 * shown. btnExportGridStockItemSummary_Click instead copies the grid's titled columns and all of
 * its rows, doing the work inside the callback given to ShowWaitDialog.
 * AddUpdateStockAuditSummaryItem keeps m_ItemStockAuditSummaryRowMap in step with grid rows, so a
 * summary object that is passed again updates its existing row. In both exports, the success
 * message depends on a flag that the export work sets and that is read only after ShowWaitDialog
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS {
  public partial class ItemStockAuditDialog : ThemedForm {

    /// <summary>
    /// The user picks a path on the UI thread first. File creation, the data fetch, the merge and
    /// the save all run inside Task.Run, and every message box is marshalled back to the form
    /// through CUtility.InvokeUIMethod.
    /// </summary>
    private void GridStockItemSummary__OnExport(DataTable dataSource) {

      enReturnCode retCode = enReturnCode.OK;
      string filePath = "";
      // The lambda captures this flag, and it is read after ShowWaitDialog returns, so it only
      // counts if the task has already set it by then.
      bool importExportCompletedSunccessfully = false;

      using (SaveFileDialog d = new SaveFileDialog()) {
        d.RestoreDirectory = false;
        d.Filter = "Excel files (*.xlsx)|*.xlsx";
        // Cancelling returns before any file is created or any wait dialog appears.
        if (d.ShowDialog(this) != DialogResult.OK) {
          return;
        }
        filePath = d.FileName;
      }

      Task.Run(() => {
        FileStream fileStream = null;
        try {
          // File.Create truncates a file that already exists. If it fails, the error is logged,
          // the wait dialog is hidden and a message is shown before the task ends.
          fileStream = File.Create(filePath);
        } catch (Exception ex) {
          CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export Items Inventory Audit.");
          CLoggingHelper.INSTANCE.Write(ex);
          CUtility.InvokeUIMethod(
            this.FindForm(),
            () => {
              WaitDialog.HideWaitDialog();
              Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit."), null);
              WaitDialog.HideWaitDialog();
            }
          );
          return;
        }
        try {
          WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_EXPORTING_AUDIT", "Exporting Inventory Audit. Please wait..."));

          List<VMItemsStockAuditDetails> itemsStockAuditDetails = null;
          // Details are fetched by ItemsStockAudit.ItemStockAuditPK. On a non-OK code or an empty
          // list the task returns without a message, and the finally block still closes the stream
          // and hides the wait dialog. The file that was already created stays empty.
          retCode = CClientContext.Current.LinkedPOS.GetItemsStockAuditDetails(
            ItemsStockAudit.ItemStockAuditPK,
            ref itemsStockAuditDetails
          );
          if (retCode != enReturnCode.OK) {
            return;
          }
          if (itemsStockAuditDetails == null || itemsStockAuditDetails.Count == 0) {
            return;
          }

          // Merges lines per ItemIdFK, ignoring case. The first occurrence is copied into a new
          // object via InjectFrom and numbered in order of first appearance. For example, lines
          // "A" (available 5, counted 3) and "a" (available 2, counted 2) become one entry with
          // serial 1, available 7 and counted 5. Fields other than the four stock sums keep their
          // first-occurrence values.
          Dictionary<string, VMItemsStockAuditDetails> dictItemStockAuditDetail = new Dictionary<string, VMItemsStockAuditDetails>(StringComparer.OrdinalIgnoreCase);

          foreach (var itemDetail in itemsStockAuditDetails) {
            if (!dictItemStockAuditDetail.ContainsKey(itemDetail.ItemIdFK)) {
              var newItemDetail = new VMItemsStockAuditDetails().InjectFrom<VMItemsStockAuditDetails>(itemDetail);
              newItemDetail.ItemStockAuditSerialNumber = dictItemStockAuditDetail.Count + 1;
              dictItemStockAuditDetail.Add(itemDetail.ItemIdFK, newItemDetail);
              continue;
            }
            dictItemStockAuditDetail[itemDetail.ItemIdFK].StockAvailable += itemDetail.StockAvailable;
            dictItemStockAuditDetail[itemDetail.ItemIdFK].StockCounted += itemDetail.StockCounted;
            dictItemStockAuditDetail[itemDetail.ItemIdFK].StockOver += itemDetail.StockOver;
            dictItemStockAuditDetail[itemDetail.ItemIdFK].StockShort += itemDetail.StockShort;
            continue;
          }
          // Sorting by serial number restores first-seen order, since dictionary value order is
          // not relied on. A null ItemIdFK makes the dictionary lookup throw, which the outer
          // catch reports.
          itemsStockAuditDetails = dictItemStockAuditDetail.Values.OrderBy(sad => sad.ItemStockAuditSerialNumber).ToList();


          int count = itemsStockAuditDetails.Count;
          VMItemsStockAuditDetails stockSummaryItem = null;

          using (ExcelPackage pck = new ExcelPackage()) {
            // This text names the worksheet and is also the title written in row 1.
            string wsStockIn = string.Format("{0}-{1}", CLocale.GetTextByName("INVENTORY_AUDIT", "Inventory Audit"), ItemsStockAudit.AuditReferenceNumber);
            ExcelWorksheet ws = pck.Workbook.Worksheets.Add(wsStockIn);

            // Report Header

            int row = 1;

            // The title is merged across columns 1 to 7 to match the seven data columns written
            // below.
            ws.Cells[row, 1, row, 7].Merge = true;
            ws.Cells[row, 1].Value = wsStockIn;
            ws.Cells[row, 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[row, 1].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#0070C0"));
            ws.Cells[row, 1].Style.Font.Bold = true;
            ws.Cells[row, 1].Style.Font.Size = 16f;
            ws.Cells[row, 1].Style.Font.Color.SetColor(Color.White);
            ws.Cells[row, 1].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
            ws.Cells[row, 1].Style.HorizontalAlignment = ExcelHorizontalAlignment.Center;

            // Row 2 holds the seven column headers, each with the same fill, font and border.
            row++;
            ws.DefaultColWidth = 25.0;

            // Report Columns

            ws.Cells[row, 1].Value = "Serial";
            ws.Cells[row, 1].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[row, 1].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
            ws.Cells[row, 1].Style.Font.Bold = true;
            ws.Cells[row, 1].Style.Font.Color.SetColor(Color.White);
            ws.Cells[row, 1].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

            ws.Cells[row, 2].Value = "Item Code";
            ws.Cells[row, 2].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[row, 2].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
            ws.Cells[row, 2].Style.Font.Bold = true;
            ws.Cells[row, 2].Style.Font.Color.SetColor(Color.White);
            ws.Cells[row, 2].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

            ws.Cells[row, 3].Value = "Item Name";
            ws.Cells[row, 3].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[row, 3].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
            ws.Cells[row, 3].Style.Font.Bold = true;
            ws.Cells[row, 3].Style.Font.Color.SetColor(Color.White);
            ws.Cells[row, 3].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

            ws.Cells[row, 4].Value = "Stock Available";
            ws.Cells[row, 4].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[row, 4].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
            ws.Cells[row, 4].Style.Font.Bold = true;
            ws.Cells[row, 4].Style.Font.Color.SetColor(Color.White);
            ws.Cells[row, 4].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

            ws.Cells[row, 5].Value = "Stock Counted";
            ws.Cells[row, 5].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[row, 5].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
            ws.Cells[row, 5].Style.Font.Bold = true;
            ws.Cells[row, 5].Style.Font.Color.SetColor(Color.White);
            ws.Cells[row, 5].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

            ws.Cells[row, 6].Value = "Purchase Reference Number";
            ws.Cells[row, 6].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[row, 6].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
            ws.Cells[row, 6].Style.Font.Bold = true;
            ws.Cells[row, 6].Style.Font.Color.SetColor(Color.White);
            ws.Cells[row, 6].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

            ws.Cells[row, 7].Value = "Item ID";
            ws.Cells[row, 7].Style.Fill.PatternType = ExcelFillStyle.Solid;
            ws.Cells[row, 7].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
            ws.Cells[row, 7].Style.Font.Bold = true;
            ws.Cells[row, 7].Style.Font.Color.SetColor(Color.White);
            ws.Cells[row, 7].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);

            // Report Rows

            for (int i = 0; i < count; i++) {
              // Merged item i lands on sheet row i + 3, after the title and header rows. StockOver
              // and StockShort are summed above but have no column here.
              stockSummaryItem = itemsStockAuditDetails[i];

              row = row + 1;
              ws.Cells[row, 1].Value = stockSummaryItem.ItemStockAuditSerialNumber;
              ws.Cells[row, 2].Value = stockSummaryItem.ItemCode;
              ws.Cells[row, 3].Value = stockSummaryItem.ItemName;
              ws.Cells[row, 4].Value = stockSummaryItem.StockAvailable;
              ws.Cells[row, 5].Value = stockSummaryItem.StockCounted;
              ws.Cells[row, 6].Value = stockSummaryItem.PurchaseReferenceNumber;
              ws.Cells[row, 7].Value = stockSummaryItem.ItemIdFK;

            }

            try {
              // The package is saved into the stream opened at the start. A failure here is logged
              // and reported, and the return skips both opening Explorer and setting the success
              // flag.
              pck.SaveAs(fileStream);
            } catch (Exception ex) {
              CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export Items Inventory Audit.");
              CLoggingHelper.INSTANCE.Write(ex);
              CUtility.InvokeUIMethod(
                this.FindForm(),
                () => {
                  Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit."), null);
                }
              );
              return;
            }
            // Starts the folder path with a /select argument naming the saved file.
            System.Diagnostics.Process.Start(Path.GetDirectoryName(filePath), "/select, \"" + filePath + "\"");
          }
          // Reached only after both the save and Process.Start have succeeded.
          importExportCompletedSunccessfully = true;
        } catch (Exception ex) {
          // Catches failures from the fetch, the merge or the sheet building, and reports them
          // with the same message as a failed save.
          CLoggingHelper.INSTANCE.Write(ex);
          CUtility.InvokeUIMethod(
                this.FindForm(),
                () => {
                  Msg.Info(CLocale.GetTextByName("ERR_FAILED_EXPORTING_AUDIT", "Error occurred while exporting Inventory Audit."), null);
                }
              );
          return;
        } finally {
          // This runs on every exit, including the early returns, so the stream is always closed
          // and the wait dialog is hidden on the UI thread.
          if (fileStream != null) {
            CDisposable.DisposeSafely(fileStream);
          }
          CUtility.InvokeUIMethod(
            this.FindForm(),
            () => {
              WaitDialog.HideWaitDialog();
            }
          );
        }
      });

      // The wait dialog is shown only after the background task has been started, and the task's
      // own UI calls assume it exists.
      WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_AUDIT", "Exporting Inventory Audit. Please wait..."),
        CLocale.GetTextByName("INFO_EXPORTING_AUDIT", "Exporting Audit. Please wait..."));
      if (importExportCompletedSunccessfully) {
        Msg.Info(
          CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_AUDIT", "Inventory Audit exported successfully!"),
          null
        );
      }
    }

    /// <summary>
    /// With no row given, reuses the row already mapped to this summary object (using the map's key
    /// comparison) or adds a new one. Passing a row explicitly rebinds the map entry for this
    /// object to that row.
    /// </summary>
    private void AddUpdateStockAuditSummaryItem(VMItemsStockAuditDetails _ItemStockAuditSummary, iGRow _GridRow = null) {

      // A null summary leaves the grid and the map unchanged.
      if (_ItemStockAuditSummary == null) { return; }

      if (_GridRow == null) {
        if (m_ItemStockAuditSummaryRowMap.ContainsKey(_ItemStockAuditSummary)) {
          _GridRow = m_ItemStockAuditSummaryRowMap[_ItemStockAuditSummary];
        } else {
          _GridRow = GridStockItemSummary.AddRow();
        }
      }

      // Only in editable mode does column 0 become a fixed-height, read-only, non-selectable image
      // cell showing image 0.
      if (!m_IsReadOnly) {
        _GridRow.Height = 26;
        iGCell gridItemTabColumnCell = _GridRow.Cells[0];
        gridItemTabColumnCell.ImageIndex = 0;
        gridItemTabColumnCell.ReadOnly = iGBool.True;
        gridItemTabColumnCell.Selectable = iGBool.False;
        gridItemTabColumnCell.ImageAlign = iGContentAlignment.MiddleCenter;
      }

      // Values are written by column key. The Tag and the map entry set below both point back to
      // the summary object, so a later call with the same object rewrites this row instead of
      // adding a new one.
      GridStockItemSummary.SetCellValue(_GridRow, "ItemCode", _ItemStockAuditSummary.ItemCode);
      GridStockItemSummary.SetCellValue(_GridRow, "InternationalItemCode", _ItemStockAuditSummary.InternationalItemCode);
      GridStockItemSummary.SetCellValue(_GridRow, "InternalItemCode", _ItemStockAuditSummary.InternalItemCode);
      GridStockItemSummary.SetCellValue(_GridRow, "ItemName", _ItemStockAuditSummary.ItemName);
      GridStockItemSummary.SetCellValue(_GridRow, "ItemDescription", _ItemStockAuditSummary.ItemDescription);
      GridStockItemSummary.SetCellValue(_GridRow, "UnitOfMeasureName", _ItemStockAuditSummary.UnitOfMeasureName);
      GridStockItemSummary.SetCellValue(_GridRow, "StockAvailable", _ItemStockAuditSummary.StockAvailable);
      GridStockItemSummary.SetCellValue(_GridRow, "StockInShop", _ItemStockAuditSummary.StockInShop);
      GridStockItemSummary.SetCellValue(_GridRow, "StockInStoreroom", _ItemStockAuditSummary.StockInStoreroom);
      GridStockItemSummary.SetCellValue(_GridRow, "StockCounted", _ItemStockAuditSummary.StockCounted);
      GridStockItemSummary.SetCellValue(_GridRow, "StockShort", _ItemStockAuditSummary.StockShort);
      GridStockItemSummary.SetCellValue(_GridRow, "StockOver", _ItemStockAuditSummary.StockOver);
      GridStockItemSummary.SetCellValue(_GridRow, "CashDifference", _ItemStockAuditSummary.CashDifference);
      GridStockItemSummary.SetCellValue(_GridRow, "StockAuditComments", _ItemStockAuditSummary.StockAuditComments);
      _GridRow.Tag = _ItemStockAuditSummary;
      m_ItemStockAuditSummaryRowMap[_ItemStockAuditSummary] = _GridRow;
    }

    private void btnPrintGridStockItemSummary_Click(object sender, EventArgs e) {
      GridStockItemSummary.PrintPreview();
    }

    /// <summary>
    /// Exports exactly what the grid shows, without fetching or merging, and runs on the UI thread
    /// inside the wait dialog's callback rather than in Task.Run.
    /// </summary>
    private void btnExportGridStockItemSummary_Click(object sender, EventArgs e) {
      string filePath = "";
      bool importExportCompletedSunccessfully = false;
      using (SaveFileDialog d = new SaveFileDialog()) {
        d.RestoreDirectory = false;
        d.Filter = "Excel Sheet (*.xlsx)|*.xlsx;";
        if (d.ShowDialog(this) != DialogResult.OK) {
          return;
        }
        filePath = d.FileName;
      }
      FileStream fileStream = null;
      try {
        // Creates the file before the empty-grid check, so an existing file at this path is
        // emptied even when nothing is exported.
        fileStream = File.Create(filePath);
      } catch (Exception ex) {
        CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export data of " + lblHeading.Text + ".");
        CLoggingHelper.INSTANCE.Write(ex);
        CUtility.InvokeUIMethod(
          base.FindForm(),
          () => {
            Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."), null);
          }
        );
        return;
      }
      int nColCount = GridStockItemSummary.Cols.Count;
      int nRowCount = GridStockItemSummary.Rows.Count;
      // With no rows, the stream is closed and the method returns without any message, so the wait
      // dialog never opens.
      if (nRowCount <= 0) {
        CDisposable.DisposeSafely(fileStream);
        return;
      }
      // The lambda does the whole export. The flag it sets is checked once ShowWaitDialog returns.
      WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_DATA", "Exporting data. Please wait..."),
        CLocale.GetTextByName("INFO_EXPORTING_DATA", "Exporting data. Please wait..."),
        () => {
          try {
            using (ExcelPackage o = new ExcelPackage()) {
              ExcelWorksheet ws = o.Workbook.Worksheets.Add(lblHeading.Text);
              ws.DefaultColWidth = 25.0;
              string s = "";
              int row = 1;
              int sheetsColIdx = 1;
              // Maps grid column index to sheet column, skipping columns with blank header text.
              // For example, grid columns 0 (blank), 1 "Item Code", 2 (blank) and 3 "Item Name"
              // give {1→1, 3→2}.
              Dictionary<int, int> cols = new Dictionary<int, int>();
              for (int i = 0; i < nColCount; i++) {
                // A null header becomes an empty string, so that column is skipped by the blank
                // check.
                s = Convert.ToString(GridStockItemSummary.Cols[i].Text ?? "");
                if (string.IsNullOrWhiteSpace(s)) { continue; }
                cols.Add(i, sheetsColIdx);
                ws.Cells[row, sheetsColIdx].Value = s;
                ws.Cells[row, sheetsColIdx].Style.Fill.PatternType = ExcelFillStyle.Solid;
                ws.Cells[row, sheetsColIdx].Style.Fill.BackgroundColor.SetColor(ColorTranslator.FromHtml("#00B0F0"));
                ws.Cells[row, sheetsColIdx].Style.Font.Bold = true;
                ws.Cells[row, sheetsColIdx].Style.Font.Color.SetColor(Color.White);
                ws.Cells[row, sheetsColIdx].Style.Border.BorderAround(ExcelBorderStyle.Thin, Color.White);
                sheetsColIdx++;
              }
              for (int i = 0; i < nRowCount; i++) {
                row++;
                // Grid row i goes to sheet row i + 2. The progress text and DoEvents let the
                // dialog repaint during a long loop on the UI thread.
                WaitDialog.UpdateWaitDialogMessage($"Exporting {i + 1}/{nRowCount}...");
                Application.DoEvents();
                foreach (int c in cols.Keys) {
                  // Raw cell values are copied only for the mapped columns, in the grid's own row
                  // order.
                  ws.Cells[row, cols[c]].Value = GridStockItemSummary.Cells[i, c].Value;
                }
              }
              // A save failure is reported here, and the flow ends without opening Explorer or
              // setting the success flag.
              try {
                o.SaveAs(fileStream);
              } catch (Exception ex) {
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Error, "Failed to export data of " + lblHeading.Text + ".");
                CLoggingHelper.INSTANCE.Write(ex);
                CUtility.InvokeUIMethod(
                  base.FindForm(),
                  () => {
                    Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."), null);
                  }
                );
                return;
              }
              System.Diagnostics.Process.Start(Path.GetDirectoryName(filePath), "/select, \"" + filePath + "\"");
              importExportCompletedSunccessfully = true;
            }
          } catch (Exception exc) {
            // Catches failures from building the sheet, including errors thrown while reading grid
            // cells.
            CLoggingHelper.INSTANCE.Write(exc);
            CUtility.InvokeUIMethod(
              base.FindForm(),
              () => {
                Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."), null);
              }
            );
          } finally {
            // Closes the stream on every path, including the early return after a failed save.
            if (fileStream != null) {
              CDisposable.DisposeSafely(fileStream);
            }
          }
        }
      );
      // Shown only when the callback completed both the save and the Process.Start call.
      if (importExportCompletedSunccessfully) {
        Msg.Info(
          CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_DATA", "Data exported successfully!"),
          null
        );
      }
    }
  }
}

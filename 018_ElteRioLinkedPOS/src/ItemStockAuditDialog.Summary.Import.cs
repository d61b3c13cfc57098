/*
 * Handles three actions of the stock audit dialog: deleting an item from the summary grid,
 * re-editing an item's counted stock, and importing counted stock from an Excel workbook. Deleting
 * a summary row also deletes that item's batch rows, saves each batch detail to the database with
 * a Delete action, and rebuilds the batch row map. Editing a count recomputes the summary row's
 * short, over and difference values, then rebuilds the item's batch rows from
 * m_ItemStockAuditDetailsList. The import first reads every sheet row into memory on the UI
 * thread. It then merges the rows with the stored audit details on a background task while a wait
 * dialog is shown, and finally refreshes the grids and reports any items it could not match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit.ViewModels;
using ElteRio.LinkedPOS.Exceptions;

namespace ElteRio.LinkedPOS
{
    public partial class ItemStockAuditDialog : ThemedForm
    {
        /////////////////////////////////////////////////////////
#region Event Handlers

        private void GridStockItemSummary_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            // Deletion is ignored while the dialog is read-only, so a read-only audit cannot lose
            // rows.
            if (m_IsReadOnly)
                return;

            // Only a click in the delete column removes a row; clicks elsewhere in the grid fall
            // through.
            if (e.ColIndex != CELL_INDEX_DEL)
                return;

            // Check if valid row index.
            int iRowIndex = e.RowIndex;
            if (iRowIndex < 0 || iRowIndex >= GridStockItemSummary.Rows.Count)
                return;

            // Remove row from Item Summary.
            VMItemsStockAuditDetails isad = null;
            // The row's Tag holds its audit detail object, which is also the key of the summary
            // row map. The map entry is dropped so the map never points at a removed row.
            VMItemsStockAuditDetails isadDel = GridStockItemSummary.Rows[iRowIndex].Tag as VMItemsStockAuditDetails;
            if (isadDel != null && m_ItemStockAuditSummaryRowMap.ContainsKey(isadDel))
                m_ItemStockAuditSummaryRowMap.Remove(isadDel);

            // The summary row is removed before the batch rows, so the batch loop below relies on
            // isadDel captured above rather than on the grid.
            GridStockItemSummary.Rows.RemoveAt(iRowIndex);

            // Remove row from StockItemBatches.
            GridStockItemBatches.BeginUpdate();
            // Every batch row whose ItemIdFK matches the deleted item, ignoring case, is removed
            // from the grid and from the in-memory list, and is saved to the database with a
            // Delete action. Each batch is saved in its own call.
            for (int i = 0; i < GridStockItemBatches.Rows.Count; i++)
            {
                isad = GridStockItemBatches.Rows[i].Tag as VMItemsStockAuditDetails;
                if (isad == null)
                    continue;

                if (string.Compare(isad.ItemIdFK, isadDel.ItemIdFK, true) != 0)
                    continue;
                
                GridStockItemBatches.Rows.RemoveAt(i);

                m_ItemStockAuditDetailsList.Remove(isad);

                // Update database.
                isad.Action = enAction.Delete;
                CClientContext.Current.LinkedPOS.SaveUpdateItemStockAuditDetails(isad);

                // RemoveAt shifts later rows up by one, so the index steps back to test the row
                // that moved into slot i.
                i--;
            }

            // Re-create Stock Item batches row map.
            m_ItemStockAuditDetailRowMap.Clear();
            // Removing rows invalidates the stored detail-to-row pairs, so the whole batch row map
            // is rebuilt from the rows that remain. This runs inside BeginUpdate/EndUpdate so the
            // grid redraws once.
            for (int i = 0; i < GridStockItemBatches.Rows.Count; i++)
            {
                isad = GridStockItemBatches.Rows[i].Tag as VMItemsStockAuditDetails;
                if (isad == null)
                    continue;
                
                m_ItemStockAuditDetailRowMap[isad] = GridStockItemBatches.Rows[i];
            }

            GridStockItemBatches.EndUpdate();
        }

        private void GridStockItemSummary_OnCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            int iRowIndex = e.RowIndex;
            int iColIndex = e.ColIndex;

            // Edits outside the grid's current rows or columns are ignored.
            if (iRowIndex < 0 || iRowIndex >= GridStockItemSummary.Rows.Count)
                return;

            if (iColIndex < 0 || iColIndex >= GridStockItemSummary.Cols.Count)
                return;

            // Get VMItem.
            VMItem vmItem = null;
            decimal dStockCounted = 0.0M;

            // Get cell row & col info.
            iGRow stockItemSummaryRow = GridStockItemSummary.Rows[iRowIndex];
            iGCell stockItemSummaryCell = GridStockItemSummary.Cells[iRowIndex, iColIndex];
            iGColHdr stockItemSummaryColHdr = GridStockItemSummary.Header.Cells[0, iColIndex];

            // Get VMItemsStockAuditDetails
            VMItemsStockAuditDetails isad = stockItemSummaryRow.Tag as VMItemsStockAuditDetails;
            if ( isad == null )
                return;

            // The row's item is looked up among the cached sellable items by ItemIdFK. If it is
            // not found, nothing on the row or in the batches changes.
            vmItem = CAppExtensionMethods.GetSellableItemsById(CClientContext.Current.LinkedPOS.Cache, isad.ItemIdFK);
            if (vmItem == null)
                return;

            // The new count is read only when the edited column's key is StockCounted, compared
            // without case. For any other column dStockCounted stays 0 and is written to
            // StockCounted below.
            if (string.Compare(stockItemSummaryColHdr.Col.Key, "StockCounted", true) == 0)
                dStockCounted = CTypeHelper.ToDecimal(stockItemSummaryCell.Value, 0.0M).Value;

            isad.StockCounted = dStockCounted;
            isad.StockShort = decimal.Zero;
            isad.StockOver = decimal.Zero;
            // Difference is available minus counted. For example, 10 available and 7 counted gives
            // 3, so StockShort is 3. With 12 counted it gives -2, so StockOver is 2. Equal values
            // leave both at zero.
            isad.StockDifference = isad.StockAvailable - isad.StockCounted;
            // CashDifference is reset here and rebuilt below as the sum of the item's batch cash
            // differences, so repeated edits do not add up.
            isad.CashDifference = decimal.Zero;
            if (isad.StockDifference < decimal.Zero)
                isad.StockOver = Math.Abs(isad.StockDifference);
            else if (isad.StockDifference > decimal.Zero)
                isad.StockShort = isad.StockDifference;

            // Find and delete all Item Batches with Item
            int iInsertIndex = -1;
            VMItemsStockAuditDetails itmStockAuditDetailsItem = null;
            // Removes the item's existing batch rows and remembers where the first one was. The
            // recalculated batches are then inserted back at that position.
            for (int i = 0; i < GridStockItemBatches.Rows.Count; i++)
            {
                itmStockAuditDetailsItem = GridStockItemBatches.Rows[i].Tag as VMItemsStockAuditDetails;
                if (string.Compare(vmItem.ItemIdPK, itmStockAuditDetailsItem.ItemIdFK, true) == 0)
                {
                    if (iInsertIndex == -1)
                        iInsertIndex = i;

                    GridStockItemBatches.Rows.RemoveAt(GridStockItemBatches.Rows[i].Index);
                    i--;
                }
            }

            // Split Stock Counted among Item Batches.
            SplitStockCountedAmongBatches(m_ItemStockAuditDetailsList, vmItem.ItemIdPK, vmItem.ItemCode, dStockCounted);

            // Create item batches.
            iGRow row = null;
            for (int i=0; i<m_ItemStockAuditDetailsList.Count; i++) 
            {
                if (string.Compare(m_ItemStockAuditDetailsList[i].ItemIdFK, vmItem.ItemIdPK, true) != 0)
                    continue;

                // Create row with sort order.
                row = GridStockItemBatches.Rows.Insert(iInsertIndex);

                // Add/Update StockAuditDetail item in Grid.
                AddUpdateStockAuditDetailItem(m_ItemStockAuditDetailsList[i], row);

                // Update Summary Cash difference from batches.
                isad.CashDifference += m_ItemStockAuditDetailsList[i].CashDifference;
                ++iInsertIndex;
            }

            // Update summary row.
            AddUpdateStockAuditSummaryItem(isad, stockItemSummaryRow);
        }
        #endregion Event Handlers /////////////////////////////////////////////////////

        private void btnImportItemsSummary_Click(object sender, EventArgs e)
        {
            // Unreadable serial number and quantity cells fall back to -1 instead of 0.
            const int iDefaultInt = -1;

            // 0. Show file open dialog.
            enReturnCode retCode = enReturnCode.Success;

            string filepath = "";
            // The dialog is disposed after its file name is copied out. Only .xlsx files are
            // offered.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.RestoreDirectory = false;
                ofd.Filter = "Excel files (*.xlsx)|*.xlsx";

                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;

                filepath = ofd.FileName;
            }

            // Set only by the background task after its loop finishes. It decides whether the
            // success message is shown at the end.
            bool importExportCompletedSunccessfully = false;

            // 3. Read excel file and import.
            List<VMItemsStockAuditDetails> importedItemStockAuditSummaryList = new List<VMItemsStockAuditDetails>();
            // The workbook is read with the EPPlus ExcelPackage, and the package is disposed
            // before any merging begins.
            using (var excelPackage = new OfficeOpenXml.ExcelPackage(new FileInfo(filepath)))
            {
                if (excelPackage.Workbook != null && excelPackage.Workbook.Worksheets != null)
                {
                    // Only the first worksheet is read.
                    var sheet = excelPackage.Workbook.Worksheets.FirstOrDefault();

                    if (sheet != null)
                    {
                        VMItemsStockAuditDetails isad = null;

                        // An empty sheet has no Dimension, so the row count becomes 0 and the loop
                        // below does not run.
                        int iRowCount = sheet.Dimension?.End.Row ?? 0;

                        // Rows 1 and 2 are skipped as headers. Columns 1 to 7 map in order to
                        // serial number, code, name, available, counted, purchase reference and
                        // item id.
                        for (int i = 3; i <= iRowCount; i++)
                        {
                            isad = new VMItemsStockAuditDetails()
                            {
                                ItemStockAuditSerialNumber  = CTypeHelper.ToInt32(((OfficeOpenXml.ExcelRangeBase)sheet.Cells[i, 1]).Value, iDefaultInt).Value,
                                ItemCode                    = CTypeHelper.ToStr(((OfficeOpenXml.ExcelRangeBase)sheet.Cells[i, 2]).Value, string.Empty),           // Cell(2)
                                ItemName                    = CTypeHelper.ToStr(((OfficeOpenXml.ExcelRangeBase)sheet.Cells[i, 3]).Value, string.Empty),           // Cell(3)
                                StockAvailable              = CTypeHelper.ToDecimal(((OfficeOpenXml.ExcelRangeBase)sheet.Cells[i, 4]).Value, iDefaultInt).Value, // Cell(4)
                                StockCounted                = CTypeHelper.ToDecimal(((OfficeOpenXml.ExcelRangeBase)sheet.Cells[i, 5]).Value, iDefaultInt).Value, // Cell(5)
                                PurchaseReferenceNumber     = CTypeHelper.ToStr(((OfficeOpenXml.ExcelRangeBase)sheet.Cells[i, 6]).Value, string.Empty),           // Cell(6)
                                ItemIdFK                    = CTypeHelper.ToStr(((OfficeOpenXml.ExcelRangeBase)sheet.Cells[i, 7]).Value, string.Empty)            // Cell(7)
                            };

                            // Add it to list.
                            importedItemStockAuditSummaryList.Add(isad);
                        }
                    }
                }
            }

            // An empty import shows an error and stops before any background work starts.
            if (importedItemStockAuditSummaryList == null || importedItemStockAuditSummaryList.Count == 0)
            {
                Msg.Err(CLocale.GetTextByName("ERR_NO_ITEM_TO_IMPORT", "No items found to import."));
                return;
            }


            // Filled by the background task and read on the UI thread after the wait dialog call
            // returns.
            List<Tuple<string, string>> itemsNotFound = new List<Tuple<string, string>>();

            // The merge runs off the UI thread. The finally block hides the wait dialog through
            // the form's UI thread whether the import succeeds, fails or returns early.
            Task.Run(() =>
            {
                try
                {
                    // 1. Update wait dialog message.
                    WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait..."));

                    // 2. Get item stock audit details.
                    List<VMItemsStockAuditDetails> itemStockAuditDetailsList = null;
                    // If the stored details cannot be read, the task returns with the success flag
                    // still false, so no success message appears.
                    retCode = CClientContext.Current.LinkedPOS.GetItemsStockAuditDetails(ItemsStockAudit.ItemStockAuditPK, ref itemStockAuditDetailsList);
                    if (retCode != enReturnCode.Success)
                        return;

                    // Create new list.
                    if (itemStockAuditDetailsList == null)
                        itemStockAuditDetailsList = new List<VMItemsStockAuditDetails>();

                    // Iterate through excel items and merge with existing data by adding/summing existing quantity.
                    int rowIndex = 0;
                    int listCount = importedItemStockAuditSummaryList.Count;
                    foreach (VMItemsStockAuditDetails impItem in importedItemStockAuditSummaryList)
                    {
                        ++rowIndex;
                        // Progress text shows the 1-based position, for example "Item 3/10".
                        WaitDialog.UpdateWaitDialogMessage("Importing Inventory Audit of Item " + rowIndex.ToString() + "/" + listCount.ToString() + ". Please wait...");

                        // Each imported row is matched in order: first by a non-blank ItemIdFK
                        // that ValidateItem accepts; then by item code among the stored audit
                        // details; then by code among the cached sellable items, which adds the
                        // item to the audit. A row matching none of these is recorded as not
                        // found.
                        if (!string.IsNullOrWhiteSpace(impItem.ItemIdFK)
                            && ValidateItem(impItem.ItemIdFK, impItem.ItemCode))
                        {
                            try
                            {
                                SplitStockCountedAmongBatches(itemStockAuditDetailsList, impItem.ItemIdFK, impItem.ItemCode, impItem.StockCounted, impItem);
                            }
                            catch (Exception ex)
                            {
                                // A failure while splitting one item is logged and the loop moves
                                // on to the next row, so one bad row does not stop the import.
                                CLoggingHelper.INSTANCE.Write(ex);
                            }
                        }
                        else if (!string.IsNullOrWhiteSpace(impItem.ItemCode))
                        {
                            // Try to find item in existing stock audit details.
                            VMItemsStockAuditDetails isad = itemStockAuditDetailsList.FirstOrDefault(x => string.Compare(x.ItemCode, impItem.ItemCode, true) == 0);
                            if (isad != null)
                            {
                                try
                                {
                                    SplitStockCountedAmongBatches(itemStockAuditDetailsList, isad.ItemIdFK, impItem.ItemCode, impItem.StockCounted);
                                }
                                catch (Exception ex)
                                {
                                    CLoggingHelper.INSTANCE.Write(ex);
                                }
                            }
                            else
                            {
                                // Get item
                                var itemDetail = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(impItem.ItemCode);
                                if (itemDetail != null)
                                {
                                    // Add new item to list.
                                    List<VMItemsStockAuditDetails> exStkAudDtlsList = null;
                                    // The item is added to this audit first, and the detail list
                                    // this call returns is the one the counted stock is split
                                    // across.
                                    CClientContext.Current.LinkedPOS.AddItemToItemsStockAudit(m_ItemsStockAudit.ItemStockAuditPK, itemDetail.ItemIdPK, ref exStkAudDtlsList);

                                    if (exStkAudDtlsList?.Count > 0)
                                    {
                                        try
                                        {
                                            SplitStockCountedAmongBatches(exStkAudDtlsList, itemDetail.ItemIdPK, itemDetail.ItemCode, impItem.StockCounted);
                                        }
                                        catch(Exception ex)
                                        {
                                            CLoggingHelper.INSTANCE.Write(ex);
                                        }
                                    }
                                }
                                else
                                {
                                    // Unmatched codes are kept with their names for the report
                                    // shown after the import, and are also logged as warnings.
                                    itemsNotFound.Add(new Tuple<string, string>(impItem.ItemCode, impItem.ItemName));
                                    CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Warning, "Item Code = " + impItem.ItemCode + " not found.");
                                }
                            }
                        }
                        else
                        {
                            // Log Item Not found.
                            // Create a list of items and qty not found and display popup if items not found.
                            itemsNotFound.Add(new Tuple<string, string>(impItem.ItemCode, impItem.ItemName));
                            CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Warning, "Item Code = " + impItem.ItemCode + " not found.");
                        }
                    }

                    // Reached only when the loop completes; per-item failures caught above do not
                    // clear it.
                    importExportCompletedSunccessfully = true;
                }
                catch (Exception ex)
                {                   
                    CLoggingHelper.INSTANCE.Write(ex);
                    // Errors outside the per-item handlers, such as reading the stored details,
                    // end the import. The message box is raised through the form's UI thread
                    // because this code runs on a worker thread.
                    CUtility.InvokeUIMethod(this.FindForm(), () => { Msg.Info(CLocale.GetTextByName("ERR_FAILED_IMPORTING_AUDIT", "Error occurred while importing Inventory Audit.")); });
                }
                finally
                {
                    CUtility.InvokeUIMethod(this.FindForm(), () => { WaitDialog.HideWaitDialog(); });
                }
            });

            // The task was started just before this, and hides this dialog from its finally block
            // when it ends.
            WaitDialog.ShowWaitDialog(
                    CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait..."),
                    CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Audit. Please wait...")
                );


            // Reload summary and inventory audit grids.
            RefreshSummaryAndInventoryGrids();

            // 4. Notify when done.

            // Check if items found
            if (itemsNotFound.Count > 0)
            {
                // Builds one report line per unmatched item and shows it in a log dialog before
                // any success message.
                StringBuilder sbItemsNotFound = new StringBuilder();

                foreach (Tuple<string, string> item in itemsNotFound)
                {
                    sbItemsNotFound.AppendFormat("Item : {0}, {1}, Short Quantity : {2}",
                        item.Item1 ?? "", item.Item2 ?? "", item.Item2 ?? "");
                    sbItemsNotFound.AppendLine();
                }

                using (var d = new ViewLogDialog())
                {
                    d.LogText = sbItemsNotFound.ToString();
                    d.ShowDialog();
                }

                sbItemsNotFound.Clear();
                sbItemsNotFound.Length = 0;
                sbItemsNotFound = null;
            }

            // Show message
            if (importExportCompletedSunccessfully)
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_IMPORTING_AUDIT", "Inventory Audit imported successfully!"));
        }
    }
}

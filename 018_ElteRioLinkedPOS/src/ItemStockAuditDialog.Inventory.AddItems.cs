/*
 * Adds items and counts to an inventory audit in four ways: picking items in a list dialog, typing
 * codes or names that a timer later drains from a queue, editing batch rows, and importing a
 * worksheet. A new item is registered with the audit through the LinkedPOS client, which returns
 * one or more detail rows. Each detail goes into the detail list and the batch grid, and their
 * available stock is summed into one summary row per item. Changing a count in either grid
 * recomputes shortage, overage and cash difference, and a batch edit rebuilds the item's summary
 * totals from all of its batch rows. The import runs on a background task behind a wait dialog,
 * saves each matched detail, then refreshes both grids and lists the rows it could not match.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Text;
using ElteRio.Windows;
using ElteRio.Common;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.LinkedPOS.Exceptions;
using TenTec.Windows.iGridLib;
using OfficeOpenXml;

namespace ElteRio.LinkedPOS
{
    public partial class ItemStockAuditDialog: ThemedForm
    {
        /// <summary>
        /// Opens an item picker seeded with what the summary grid already holds, then reconciles
        /// the picks against it. An unseen item is added to the audit and given a new summary row.
        /// An item already in the grid only has its counted cell rewritten, and only when the
        /// picked quantity differs.
        /// </summary>
        private void btnAddItemsInventory_Click(object sender, EventArgs e)
        {
            List<VMItem> itemsList = new List<VMItem>();
            VMItem item = null;
            List<VMItem> preSelectedItems = new List<VMItem>();
            VMItemsStockAuditDetails itemsStockAudit = null;
            // Keyed by item id, ignoring case. It starts as the summary grid's own row tags, which
            // lets the later branch find an existing row through the row map.
            Dictionary<string, VMItemsStockAuditDetails> sellableItemsMap = new Dictionary<string, VMItemsStockAuditDetails>(StringComparer.OrdinalIgnoreCase);

            // Filled per offered item with the details the server returned; it is written in this
            // method and not read again here.
            Dictionary<string, List<VMItemsStockAuditDetails>> itemBatchMapping = new Dictionary<string, List<VMItemsStockAuditDetails>>(StringComparer.OrdinalIgnoreCase);

            // Rows whose tag is not an audit detail, or whose item is no longer in the sellable
            // cache, are skipped. Such rows are neither preselected nor treated as existing.
            for (int ctr = 0; ctr < GridStockItemSummary.Rows.Count; ctr++)
            {
                itemsStockAudit = GridStockItemSummary.Rows[ctr].Tag as VMItemsStockAuditDetails;
                if (null == itemsStockAudit)
                {
                    continue;
                }
                item = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(itemsStockAudit.ItemIdFK);
                if (null == item)
                {
                    continue;
                }
                // The quantity is set on the result of injecting into a fresh VMItem, not on the
                // object the cache returned.
                item = CValueIjector.InjectFrom<VMItem>(new VMItem(), item);
                item.Quantity = itemsStockAudit.StockCounted;
                preSelectedItems.Add(item);
                sellableItemsMap[itemsStockAudit.ItemIdFK] = itemsStockAudit;
            }

            // The Lite edition uses the quick list dialog, which is seeded with the current counts
            // and defaults new picks to zero. Other editions use the lookup dialog with multi-row
            // selection for both item types and no preselection.
            if (CLicenseInfo.INSTANCE.Edition == enEdition.Lite)
            {
                using (QuickItemListDialog itemsListDlg = new QuickItemListDialog()
                {
                    _SelectedItemsList = preSelectedItems,
                    DefaultQuantity = 0.0M
                })
                {
                    if (DialogResult.OK != itemsListDlg.ShowDialog(this))
                    {
                        return;
                    }
                    // Cancelling, or confirming with nothing selected, ends the method before any
                    // grid change.
                    if (itemsListDlg._SelectedItemsList == null || itemsListDlg._SelectedItemsList.Count == 0)
                    {
                        return;
                    }
                    itemsList = itemsListDlg._SelectedItemsList;
                }
            }
            else
            {
                using (ItemLookupDialog lookup = new ItemLookupDialog()
                {
                    _AllowMultipleRowSection = true
                    ,
                    _ItemType = enItemType.Both
                })
                {
                    if (lookup.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
                    {
                        if (lookup._SelectedItemsList?.Count > 0)
                        {
                            itemsList = lookup._SelectedItemsList;
                        }
                    }
                }
            }

            // If nothing was picked, itemsList is still the empty list created at the start, so
            // nothing below runs.
            if (itemsList.Count > 0)
            {
                // Holds the index of the last summary column whose key matches StockCounted
                // ignoring case, or -1 when no column matches.
                int qtyColIndex = -1;
                foreach (iGColHdr colHeader in GridStockItemSummary.Header.Cells)
                {
                    if (String.Compare(colHeader.Col.Key, "StockCounted", true) == 0)
                    {
                        qtyColIndex = colHeader.Col.Index;
                    }
                }
                iGRow newRow = null;
                List<VMItemsStockAuditDetails> lstItemsStockAuditDets = null;
                foreach (VMItem offeredItem in itemsList)
                {
                    //if the item already exists, we simply need to increment the stockCounted
                    if (!sellableItemsMap.ContainsKey(offeredItem.ItemIdFK))
                    {
                        lstItemsStockAuditDets = null;
                        // The list is reset to null first, so a call that fills nothing is caught
                        // by the count check below and the item is skipped.
                        CClientContext.Current.LinkedPOS.AddItemToItemsStockAudit(m_ItemsStockAudit.ItemStockAuditPK, offeredItem.ItemIdFK, ref lstItemsStockAuditDets);
                        if ((lstItemsStockAuditDets?.Count ?? 0) > 0)
                        {
                            VMItemsStockAuditDetails itemsStockAuditForUI = null;
                            // One detail comes back per batch. Each is stored, and its available
                            // stock is folded into a single summary object built from a copy of
                            // the first detail.
                            foreach (VMItemsStockAuditDetails itemsAudDets in lstItemsStockAuditDets)
                            {
                                m_ItemStockAuditDetailsList.Add(itemsAudDets);

                                if (!sellableItemsMap.ContainsKey(itemsAudDets.ItemIdFK))
                                {//add as new 'ItemsStockAudit'
                                    sellableItemsMap[itemsAudDets.ItemIdFK] = CValueIjector.InjectFrom<VMItemsStockAuditDetails>(new VMItemsStockAuditDetails(), itemsAudDets);
                                }
                                else
                                {//increment the 'ItemsStockAudit'
                                    // A later detail for an item already in the map adds its
                                    // counted stock to the entry the map already holds.
                                    sellableItemsMap[itemsAudDets.ItemIdFK].StockCounted += itemsAudDets.StockCounted;
                                }

                                //now group for item batch grid
                                itemBatchMapping[offeredItem.ItemIdFK] = lstItemsStockAuditDets;

                                // The first detail seeds the summary with its short equal to its
                                // available stock. Later details add their available stock to both
                                // fields, and the block below overwrites short anyway.
                                if (null == itemsStockAuditForUI)
                                {
                                    itemsStockAuditForUI = CValueIjector.InjectFrom<VMItemsStockAuditDetails>(new VMItemsStockAuditDetails(), itemsAudDets);
                                    itemsStockAuditForUI.StockShort = itemsStockAuditForUI.StockAvailable;
                                }
                                else
                                {
                                    itemsStockAuditForUI.StockAvailable += itemsAudDets.StockAvailable;
                                    itemsStockAuditForUI.StockShort += itemsAudDets.StockAvailable;
                                }

                                AddUpdateStockAuditDetailItem(itemsAudDets, null);
                            }

                            //set the counted etc after above loop
                            itemsStockAuditForUI.StockCounted = offeredItem.Quantity;
                            itemsStockAuditForUI.StockShort = 0.0M;
                            itemsStockAuditForUI.StockOver = 0.0M;
                            itemsStockAuditForUI.StockDifference = itemsStockAuditForUI.StockAvailable - itemsStockAuditForUI.StockCounted;
                            itemsStockAuditForUI.CashDifference = 0.0M;
                            if (itemsStockAuditForUI.StockDifference < 0)
                            {
                                itemsStockAuditForUI.StockOver = Math.Abs(itemsStockAuditForUI.StockDifference);
                            }
                            else if (itemsStockAuditForUI.StockDifference > 0)
                            {
                                itemsStockAuditForUI.StockShort = itemsStockAuditForUI.StockDifference;
                            }

                            AddUpdateStockAuditSummaryItem(itemsStockAuditForUI, null);

                            // After the summary row exists, the counted cell is written and the
                            // summary grid's value-changed handler is invoked directly, so the
                            // row's derived fields are recomputed as if the user had edited the
                            // cell.
                            if (m_ItemStockAuditSummaryRowMap.ContainsKey(itemsStockAuditForUI))
                            {
                                newRow = m_ItemStockAuditSummaryRowMap[itemsStockAuditForUI];
                                m_ItemStockAuditSummaryRowMap[itemsStockAuditForUI].Cells[qtyColIndex].Value = offeredItem.Quantity;
                                GridStockItemSummary_OnCellValueChanged(GridStockItemSummary, new iGAfterCommitEditEventArgs(newRow.Index, qtyColIndex));
                            }
                        }
                    }
                    else if (offeredItem.Quantity != sellableItemsMap[offeredItem.ItemIdFK].StockCounted)
                    {
                        // The map value for an existing item is the row's own tag object, which is
                        // the key the summary row map is looked up by.
                        if (m_ItemStockAuditSummaryRowMap.ContainsKey(sellableItemsMap[offeredItem.ItemIdFK]))
                        {
                            newRow = m_ItemStockAuditSummaryRowMap[sellableItemsMap[offeredItem.ItemIdFK]];
                            m_ItemStockAuditSummaryRowMap[sellableItemsMap[offeredItem.ItemIdFK]].Cells[qtyColIndex].Value = offeredItem.Quantity;
                            GridStockItemSummary_OnCellValueChanged(GridStockItemSummary, new iGAfterCommitEditEventArgs(newRow.Index, qtyColIndex));
                        }
                    }
                }//foreach (VMItem offeredItem in itemsList)
            }//if (itemsList.Count > 0)
        }

        /// <summary>
        /// Enter queues the typed text and clears the box at once. Lookup waits for the timer tick,
        /// so the box is free for the next scan or entry.
        /// </summary>
        private void txtItemLookup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var txtText = sender as ToolStripTextBox;
                if (null != txtText)
                {
                    ItemsQueue.Enqueue(txtText.Text);
                    txtText.Text = "";
                    txtText.Focus();
                }
            }
        }

        /// <summary>
        /// Drains every queued entry on each tick. Each entry is tried as an item code first and
        /// then as an item name. A found item either adds its default selling quantity to an
        /// existing summary row or is added to the audit. An entry that matches nothing shows an
        /// error, and the remaining queue is still processed.
        /// </summary>
        private void timerAddItems_Tick(object sender, EventArgs e)
        {
            VMItem offeredItem = null;
            string sCode = string.Empty;

            while (ItemsQueue.Count > 0)
            {
                sCode = ItemsQueue.Dequeue();
                sCode = sCode.Trim();
                if (String.IsNullOrWhiteSpace(sCode))
                {
                    continue;
                }
                offeredItem = null;
                // Each lookup runs twice, once to test for a result and once to take it.
                if (CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(sCode) != null)
                {
                    offeredItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByCode(sCode);
                }
                else if (CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(sCode) != null)
                {
                    offeredItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsByName(sCode);
                }

                if (offeredItem != null)
                {
                    decimal quantity = 0.0M;
                    iGRow actualRow = null;
                    VMItemsStockAuditDetails actualItem = null;
                    VMItemsStockAuditDetails detail = null;
                    int rows = GridStockItemSummary.Rows.Count;
                    for (int ctr = 0; ctr < rows; ctr++)
                    {
                        actualItem = GridStockItemSummary.Rows[ctr].Tag as VMItemsStockAuditDetails;//use actual item, 'offeredItem' is not the actual item due to the way it got created to support batch item
                        // The cache item's ItemIdPK is compared with each row's ItemIdFK, ignoring
                        // case, and the first match wins.
                        if (String.Compare(offeredItem.ItemIdPK, actualItem.ItemIdFK, true) == 0)
                        {
                            detail = actualItem; //use actual item, 'offeredItem' is not the actual item due to the way it got created to support batch item
                            actualRow = GridStockItemSummary.Rows[ctr];
                            // Each entry adds rather than sets. With 5 counted and a default
                            // selling quantity of 1, the cell becomes 6, and scanning the same
                            // code twice gives 7.
                            quantity = actualItem.StockCounted + offeredItem.DefaultSellingQuantity;
                            break;
                        }
                    }
                    if (null != detail)
                    {
                        foreach (iGColHdr col in GridStockItemSummary.Header.Cells)
                        {
                            // The value is written by column key to every header matching
                            // StockCounted, and the summary handler is fired for each one so
                            // derived fields follow.
                            if (String.Compare(col.Col.Key, "StockCounted", true) == 0)
                            {
                                actualRow.Cells[col.Col.Key].Value = quantity;
                                GridStockItemSummary_OnCellValueChanged(GridStockItemSummary, new iGAfterCommitEditEventArgs(actualRow.Index, col.Col.Index));
                            }
                        }
                    }
                    else
                    {
                        // Unlike the picker path, no count is applied here. The summary keeps the
                        // copied first detail's values plus the summed available stock.
                        List<VMItemsStockAuditDetails> lstItemsStockAuditDets = new List<VMItemsStockAuditDetails>();
                        CClientContext.Current.LinkedPOS.AddItemToItemsStockAudit(m_ItemsStockAudit.ItemStockAuditPK, offeredItem.ItemIdPK, ref lstItemsStockAuditDets);
                        if ((lstItemsStockAuditDets?.Count ?? 0) > 0)
                        {
                            VMItemsStockAuditDetails itemsStockAuditForUI = null;
                            foreach (var item in lstItemsStockAuditDets)
                            {
                                m_ItemStockAuditDetailsList.Add(item);
                                AddUpdateStockAuditDetailItem(item, null);
                                if (null == itemsStockAuditForUI)
                                {
                                    itemsStockAuditForUI = CValueIjector.InjectFrom<VMItemsStockAuditDetails>(new VMItemsStockAuditDetails(), item);
                                }
                                else
                                {
                                    itemsStockAuditForUI.StockAvailable += item.StockAvailable;
                                    itemsStockAuditForUI.StockShort += item.StockAvailable;
                                }

                                // The same summary object is passed after each detail, so the
                                // summary entry is added on the first pass and updated with the
                                // running totals on later passes.
                                AddUpdateStockAuditSummaryItem(itemsStockAuditForUI, null);
                            }
                        }
                    }
                }
                else
                {
                    Msg.Err(String.Format("{0} not found.", sCode), null);
                }
            }//while
        }

        /// <summary>
        /// Rebuilds the summary totals for an item whenever one of its batch cells is edited.
        /// Out-of-range indices, untagged rows and items missing from the cache end the handler
        /// before any change.
        /// </summary>
        private void GridStockItemBatches_OnCellValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            int rowIndex = e.RowIndex;
            int columnIndex = e.ColIndex;
            if (rowIndex < 0 || rowIndex >= GridStockItemBatches.Rows.Count)
            {
                return;
            }
            if (columnIndex < 0 || columnIndex >= GridStockItemBatches.Cols.Count)
            {
                return;
            }
            VMItem offeredItem = null;

            VMItemsStockAuditDetails batchItemAudit = GridStockItemBatches.Rows[rowIndex].Tag as VMItemsStockAuditDetails;
            if (null == batchItemAudit)
            {
                return;
            }

            offeredItem = CClientContext.Current.LinkedPOS.Cache.GetSellableItemsById(batchItemAudit.ItemIdFK);
            if (null == offeredItem)
            {
                return;
            }

            iGRow actualRow = null;
            VMItemsStockAuditDetails actualItem = null;
            VMItemsStockAuditDetails detail = null;

            int rows = GridStockItemSummary.Rows.Count;
            // Finds the summary row for the same item. Its tag object is the one whose totals are
            // rebuilt below.
            for (int ctr = 0; ctr < rows; ctr++)
            {
                actualItem = GridStockItemSummary.Rows[ctr].Tag as VMItemsStockAuditDetails;//use actual item, 'offeredItem' is not the actual item due to the way it got created to support batch item
                if (String.Compare(offeredItem.ItemIdPK, actualItem.ItemIdFK, true) == 0)
                {
                    detail = actualItem; //use actual item, 'offeredItem' is not the actual item due to the way it got created to support batch item
                    actualRow = GridStockItemSummary.Rows[ctr];
                    break;
                }
            }

            // The totals are zeroed because the loop below adds in every batch row of the item,
            // not just the edited one. Without this, each edit would add on top of the previous
            // totals.
            detail.StockAvailable = 0.0M;
            detail.StockCounted = 0.0M;
            detail.StockOver = 0.0M;
            detail.StockShort = 0.0M;
            detail.StockDifference = 0.0M;
            detail.CashDifference = 0.0M;

            int countedColIndex = -1;
            int availColIndex = -1;
            // Column positions are found by key, ignoring case, so cells are read correctly
            // regardless of the column order shown.
            foreach (iGColHdr colHeader in GridStockItemBatches.Header.Cells)
            {
                if (String.Compare(colHeader.Col.Key, "StockCounted", true) == 0)
                {
                    countedColIndex = colHeader.Col.Index;
                }
                if (String.Compare(colHeader.Col.Key, "StockAvailable", true) == 0)
                {
                    availColIndex = colHeader.Col.Index;
                }
            }
            iGRow currentRow = null;
            rows = GridStockItemBatches.Rows.Count;
            for (int ctr = 0; ctr < rows; ctr++)
            {
                currentRow = GridStockItemBatches.Rows[ctr];
                actualItem = currentRow.Tag as VMItemsStockAuditDetails;//use actual item, 'offeredItem' is not the actual item due to the way it got created to support batch item
                // Only batch rows for the edited item take part. Each row's cells are read back
                // into its tag object, and empty or non-numeric cells count as zero.
                if (String.Compare(offeredItem.ItemIdPK, actualItem.ItemIdFK, true) == 0)
                {
                    VMItemsStockAuditDetails current = actualItem;

                    current.StockCounted = CTypeHelper.ToDecimal(currentRow.Cells[countedColIndex].Value, 0.0M).Value;
                    current.StockAvailable = CTypeHelper.ToDecimal(currentRow.Cells[availColIndex].Value, 0.0M).Value;

                    current.StockOver = 0.0M;
                    current.StockShort = 0.0M;
                    // The difference is available minus counted, so a positive value is a shortage
                    // and a negative value is an overage. Cash difference is the unit selling
                    // price times the overage or shortage: positive for overage and negative for shortage. For
                    // example, at 2.50 per unit with 10 available and 7 counted, the shortage is 3
                    // and the cash difference is -7.50.
                    current.StockDifference = current.StockAvailable - current.StockCounted;
                    current.CashDifference = 0.0M;

                    if (current.StockDifference < 0)
                    {
                        current.StockOver = Math.Abs(current.StockDifference);
                        current.CashDifference = current.SellingPricePerUnit * current.StockOver;
                    }
                    else if (current.StockDifference > 0)
                    {
                        current.StockShort = current.StockDifference;
                        current.CashDifference = -1.0M * (current.SellingPricePerUnit * current.StockShort);
                    }

                    // Summary fields are plain sums over the batches, so shortage and overage can
                    // both be non-zero. For example, batches at 2.50 with 10 available and 7
                    // counted, and 4 available and 5 counted, give available 14, counted 12,
                    // difference 2, short 3, over 1 and cash difference -5.00.
                    detail.StockCounted += current.StockCounted;
                    detail.StockAvailable += current.StockAvailable;

                    detail.StockOver += current.StockOver;
                    detail.StockShort += current.StockShort;
                    detail.StockDifference += current.StockDifference;
                    detail.CashDifference += current.CashDifference;

                    AddUpdateStockAuditDetailItem(current, null);
                }
            }

            // The summary row found earlier is passed so its existing row is updated with the
            // rebuilt totals.
            AddUpdateStockAuditSummaryItem(detail, actualRow);
        }

        /// <summary>
        /// Reads counts from a chosen worksheet and saves them into matching audit details on a
        /// background task while a wait dialog is shown. It then refreshes the grids, lists
        /// unmatched rows in a log dialog, and confirms success only if the task reached its end
        /// without an exception.
        /// </summary>
        private void btnImportItemsInventory_Click(object sender, EventArgs e)
        {
            enReturnCode retCode = enReturnCode.Success;
            string filePath = "";
            bool importExportCompletedSunccessfully = false;
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.RestoreDirectory = false;
                ofd.Filter = "Excel files (*.xlsx)|*.xlsx";
                if (System.Windows.Forms.DialogResult.OK != ofd.ShowDialog(this))
                {
                    return;
                }
                filePath = ofd.FileName;
            }

            // The background task fills these three lists and the success flag, and the rest of
            // this method reads them to build the report and the final message.
            List<Tuple<string, string>> itemsNotFound = new List<Tuple<string, string>>();
            List<Tuple<string, string>> itemsNotFoundBySer = new List<Tuple<string, string>>();
            List<Tuple<string, string>> itemsNotFoundByAudPk = new List<Tuple<string, string>>();
            Task t1 = Task.Run(() =>
            {
                int excelInvalidRow = -1;
                try
                {

                    WaitDialog.UpdateWaitDialogMessage(CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait..."));
                    List<VMItemsStockAuditDetails> list = null;
                    // A failed fetch or an audit with no details ends the task early. The success
                    // flag then stays false, so no success message appears, but the finally block
                    // still hides the wait dialog.
                    retCode = CClientContext.Current.LinkedPOS.GetItemsStockAuditDetails(ItemsStockAudit.ItemStockAuditPK, ref list);
                    if (retCode != enReturnCode.Success)
                    {
                        return;
                    }
                    if (null == list || list.Count == 0)
                    {
                        return;
                    }

                    using (ExcelPackage excelPackage = new ExcelPackage(new FileInfo(filePath)))
                    {
                        // Only the first worksheet is read.
                        if ((null != excelPackage.Workbook) && (null != excelPackage.Workbook.Worksheets))
                        {
                            ExcelWorksheet currentWorksheet = excelPackage.Workbook.Worksheets.FirstOrDefault();
                            if (null != currentWorksheet)
                            {
                                int noOfRow = currentWorksheet.Dimension.End.Row;
                                VMItemsStockAuditDetails item = null;
                                VMItemsStockAuditDetails foundItem = null;

                                // Reading starts at the third row, so the first two rows are
                                // skipped.
                                for (int rowIterator = 3; rowIterator <= noOfRow; rowIterator++)
                                {
                                    foundItem = null;
                                    //Serial Number, Item Code, Item Name, System Qty, Qty Counted
                                    item = new VMItemsStockAuditDetails()
                                    {
                                        ItemStockAuditSerialNumber = CTypeHelper.ToInt32(currentWorksheet.Cells[rowIterator, 1].Value, -1).Value
                                        ,
                                        ItemCode = CTypeHelper.ToStr(currentWorksheet.Cells[rowIterator, 2].Value, string.Empty)
                                        ,
                                        ItemName = CTypeHelper.ToStr(currentWorksheet.Cells[rowIterator, 3].Value, string.Empty)
                                        ,
                                        StockAvailable = CTypeHelper.ToDecimal(currentWorksheet.Cells[rowIterator, 4].Value, excelInvalidRow).Value
                                        ,
                                        StockCounted = CTypeHelper.ToDecimal(currentWorksheet.Cells[rowIterator, 5].Value, excelInvalidRow).Value
                                        ,
                                        PurchaseReferenceNumber = CTypeHelper.ToStr(currentWorksheet.Cells[rowIterator, 6].Value, string.Empty)
                                        ,
                                        ItemsStockAuditDetailPK = CTypeHelper.ToStr(currentWorksheet.Cells[rowIterator, 7].Value, string.Empty)
                                    };
                                    // The audit detail id takes priority. The serial number is
                                    // tried only when the id cell is blank, and only if it is
                                    // positive. A match whose item code differs from the sheet's
                                    // non-blank code is reported in that key's own list and
                                    // skipped.
                                    if (!String.IsNullOrWhiteSpace(item.ItemsStockAuditDetailPK))
                                    {
                                        CClientContext.Current.LinkedPOS.GetItemStockAuditDetails(ItemsStockAudit.ItemStockAuditPK, item.ItemsStockAuditDetailPK, ref foundItem);
                                        if ((null != foundItem) && !String.IsNullOrWhiteSpace(item.ItemCode) && String.Compare(item.ItemCode, foundItem.ItemCode, true) != 0)
                                        {
                                            itemsNotFoundByAudPk.Add(new Tuple<string, string>(item.ItemCode, item.ItemName));
                                            foundItem = null;
                                            continue;
                                        }
                                    }
                                    else if (item.ItemStockAuditSerialNumber > 0)
                                    {
                                        CClientContext.Current.LinkedPOS.GetItemStockAuditDetails(ItemsStockAudit.ItemStockAuditPK, item.ItemStockAuditSerialNumber, ref foundItem);
                                        if ((null != foundItem) && !String.IsNullOrWhiteSpace(item.ItemCode) && String.Compare(item.ItemCode, foundItem.ItemCode, true) != 0)
                                        {
                                            itemsNotFoundBySer.Add(new Tuple<string, string>(item.ItemCode, item.ItemName));
                                            foundItem = null;
                                            continue;
                                        }
                                    }

                                    // Rows with no match by either key, including rows with
                                    // neither key, are listed under the item code heading.
                                    if (null == foundItem)
                                    {
                                        itemsNotFound.Add(new Tuple<string, string>(item.ItemCode, item.ItemName));
                                    }
                                    else
                                    {
                                        // A blank counted cell leaves the matched detail
                                        // unchanged, so partially filled sheets only update the
                                        // rows that have a count.
                                        if (String.IsNullOrWhiteSpace(CTypeHelper.ToStr(currentWorksheet.Cells[rowIterator, 5].Value, string.Empty)))
                                        {
                                            continue;
                                        }
                                        foundItem.StockCounted = item.StockCounted;
                                        // Short and over are recomputed from the new count against
                                        // the stored available stock. For example, 10 available
                                        // and 12 counted gives short 0 and over 2. The detail is
                                        // then saved as a modification.
                                        if (foundItem.StockCounted == foundItem.StockAvailable)
                                        {
                                            foundItem.StockShort = 0.0M;
                                            foundItem.StockOver = 0.0M;
                                        }
                                        else if (foundItem.StockCounted < foundItem.StockAvailable)
                                        {
                                            foundItem.StockShort = foundItem.StockAvailable - foundItem.StockCounted;
                                            foundItem.StockOver = 0.0M;
                                        }
                                        else if (foundItem.StockCounted > foundItem.StockAvailable)
                                        {
                                            foundItem.StockShort = 0.0M;
                                            foundItem.StockOver = foundItem.StockCounted - foundItem.StockAvailable;
                                        }
                                        foundItem.Action = enAction.Modify;
                                        CClientContext.Current.LinkedPOS.SaveUpdateItemStockAuditDetails(foundItem);
                                    }
                                }
                            }
                        }
                    }
                    importExportCompletedSunccessfully = true;
                    return;
                }
                catch (Exception ex)
                {
                    // Any exception ends the row loop. Rows saved before it stay saved, the
                    // success flag stays false, and an error message is shown on the UI thread.
                    CLoggingHelper.INSTANCE.Write(ex);
                    CUtility.InvokeUIMethod(this.FindForm(), delegate { Msg.Info(CLocale.GetTextByName("ERR_FAILED_IMPORTING_AUDIT", "Error occurred while importing Inventory Audit."), null); });
                }
                finally
                {
                    // The wait dialog is hidden from the task through the form's UI thread, on
                    // success, failure and early return alike.
                    CUtility.InvokeUIMethod(this.FindForm(), delegate { WaitDialog.HideWaitDialog(); });
                }
            });

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Inventory Audit. Please wait..."), CLocale.GetTextByName("INFO_IMPORTING_AUDIT", "Importing Audit. Please wait..."));

            // The grids are reloaded so counts saved by the import replace what the dialog showed
            // before.
            RefreshSummaryAndInventoryGrids();

            StringBuilder text = new StringBuilder();
            // Each non-empty list adds a heading followed by one "code, name" line per row. Null
            // parts print as empty text.
            if (itemsNotFound.Count > 0)
            {
                text.Append("Following items not found by ItemCode: ");
                foreach (Tuple<string, string> itmr in itemsNotFound)
                {
                    text.AppendFormat("{0}, {1}", itmr.Item1 ?? "", itmr.Item2 ?? "");
                    text.AppendLine();
                }
            }
            if (itemsNotFoundBySer.Count > 0)
            {
                text.AppendLine();
                text.Append("Following items not found by Serial Number: ");
                foreach (Tuple<string, string> itmr in itemsNotFoundBySer)
                {
                    text.AppendFormat("{0}, {1}", itmr.Item1 ?? "", itmr.Item2 ?? "");
                    text.AppendLine();
                }
            }
            if (itemsNotFoundByAudPk.Count > 0)
            {
                text.AppendLine();
                text.Append("Following items not found by Item Audit Id: ");
                foreach (Tuple<string, string> itmr in itemsNotFoundByAudPk)
                {
                    text.AppendFormat("{0}, {1}", itmr.Item1 ?? "", itmr.Item2 ?? "");
                    text.AppendLine();
                }
            }

            // A report is shown only when the builder holds more than four characters, which any
            // of the three headings exceeds, so an import with no unmatched rows opens no log
            // dialog.
            if (text.Length > 4)
            {
                using (ViewLogDialog logDlg = new ViewLogDialog() { LogText = text.ToString() })
                {
                    logDlg.ShowDialog();
                }
                text.Clear();
                text.Length = 0;
                text = null;
            }
            if (importExportCompletedSunccessfully)
            {
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_IMPORTING_AUDIT", "Inventory Audit imported successfully!"), null);
            }
        }
    }//public partial class ItemStockAuditDialog: ThemedForm
}

/*
 * Prints or previews a stock transfer through FastReport templates, using one of three layouts
 * chosen by the report type. A first pass folds the transfer's detail lines into groups keyed by
 * item-code prefix and color. Each group holds per-size quantity and amount totals plus a serial
 * number, and the grand totals are summed from those groups. Type 0 turns the groups into a size
 * matrix whose columns are the distinct sizes in sorted order. Type 1 lists each group's own sizes
 * as "size: qty" cells, and any other type binds the raw, unmerged lines as a data set to a
 * separate details template. Each layout fills its header, date and label parameters from the
 * transfer and localized text, then hands the report to PrintOrPreviewReport.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;

using FastReport;
using FastReport.Data;
using FastReport.Table;
using FastReport.Utils;
using TenTec.Windows.iGridLib;

using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.MessagingCommon;
using ElteRio.MessagingClient;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms.VisualStyles;
using System.Linq;
using Newtonsoft.Json;
using ElteRio.IntegrationKit;
using static ElteRio.Common.CFormatHelper;
using ElteRio.LinkedPOS;
using System.Runtime.CompilerServices;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        // ENH_100424_001 : Added new option to Stock Transfer Report to print without rates.
        public static void PrintStockTransferReport(VMItemStockTransfers _StockTransfer, IWin32Window _Owner = null, int _ReportType = 0)
        {
            // When the configured print mode equals "None", compared without regard to case,
            // nothing is built or shown.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0){ return; }

            // Grand totals, summed from the group totals after the merge loop. They stay zero when
            // the transfer has no detail lines, and the details layout never reads them.
            decimal totalQuantity = 0.0m;
            decimal totalAmount = 0.0m;

            // Holds the group most recently created or looked up, and is reused later as the row
            // variable when the tables are filled.
            StkTfr lastStkTfr = null;
            // Distinct sizes across all groups, kept in sorted key order. Values first hold an
            // insertion count and are later replaced by table column indexes starting at 3.
            SortedDictionary<string, int> allSizeWiseCols = new SortedDictionary<string, int>();
            // Groups keyed by serial number, so enumerating them follows the order in which each
            // group first appeared.
            SortedList<int, StkTfr> stkTfrList = new SortedList<int, StkTfr>();
            // Groups keyed by "prefix_color", used to find the group that a detail line adds into.
            Dictionary<string, StkTfr> stkTfrMap = new Dictionary<string, StkTfr>();

            // Used by type 0 only: groups are bucketed by the concatenation of their size keys, so
            // groups with the same sizes in the same order print next to each other.
            Dictionary<string, SortedList<int, StkTfr>> stkTfrCtgMap = new Dictionary<string, SortedList<int, StkTfr>>();
            //                 ItemCode/Name            Color        Size
            var mergedItemStockTransferList = new Dictionary<string, Dictionary<string, Dictionary<string, VMItemStockTransferDetails>>>();

            string reportTitle = "";

            // With no detail lines the groups stay empty, the totals stay zero and the tables
            // below get no data rows.
            if (_StockTransfer.ItemStockTransferDetails.Count > 0)
            {
                string itemStr = "";
                VMItemStockTransferDetails itemDet = null;
                for (int itemIndex = _StockTransfer.ItemStockTransferDetails.Count, index = 0; index < itemIndex; index++)
                {
                    itemDet = _StockTransfer.ItemStockTransferDetails[index];

                    // Lines with a blank item code take no part in any group or total.
                    if (string.IsNullOrWhiteSpace(itemDet.ItemCode)) { continue; }

                    // The group prefix is the code up to its first dash when that dash is not at
                    // position 0. For example, "SH12-RED-M" gives "SH12", while "-X" or a code
                    // without a dash is used whole.
                    int nIndex = itemDet.ItemCode.IndexOf("-");
                    if (nIndex > 0)
                    {
                        itemStr = itemDet.ItemCode.Substring(0, nIndex);
                    }
                    else { itemStr = itemDet.ItemCode; }

                    // Falls back to the item name when the prefix is only whitespace, as with a
                    // code that has nothing but spaces before its dash.
                    if (string.IsNullOrWhiteSpace(itemStr))
                    {
                        itemStr = itemDet.ItemName;
                    }

                    // Builds a prefix, color and size map in which the first line for each key is
                    // copied into a new object through CValueIjector, and later lines add their
                    // quantity into that copy.
                    if (!mergedItemStockTransferList.ContainsKey(itemStr))
                    {
                        mergedItemStockTransferList[itemStr] = new Dictionary<string, Dictionary<string, VMItemStockTransferDetails>>();
                    }

                    // Blank color and size are normalized to "" on the caller's own detail
                    // objects, so they can serve as dictionary keys and print as empty text.
                    if (string.IsNullOrWhiteSpace(itemDet.ItemColor)) { itemDet.ItemColor = ""; }
                    if (string.IsNullOrWhiteSpace(itemDet.ItemSize)) { itemDet.ItemSize = ""; }

                    if (!mergedItemStockTransferList[itemStr].ContainsKey(itemDet.ItemColor))
                    {
                        mergedItemStockTransferList[itemStr][itemDet.ItemColor] = new Dictionary<string, VMItemStockTransferDetails>();
                    }

                    if (!mergedItemStockTransferList[itemStr][itemDet.ItemColor].ContainsKey(itemDet.ItemSize))
                    {
                        mergedItemStockTransferList[itemStr][itemDet.ItemColor][itemDet.ItemSize] = CValueIjector.InjectFrom<VMItemStockTransferDetails>(new VMItemStockTransferDetails(), itemDet);
                    }
                    else
                    {
                        // Merge quantities
                        mergedItemStockTransferList[itemStr][itemDet.ItemColor][itemDet.ItemSize].StockTransferred = itemDet.StockTransferred
                                                                                                                        + mergedItemStockTransferList[itemStr][itemDet.ItemColor][itemDet.ItemSize].StockTransferred;
                    }


                    // The group key joins prefix and color, so "SH12" and "Red" give "SH12_Red".
                    // Codes that share a prefix and color therefore merge into one row that spans
                    // several sizes.
                    string stkTfrMapKey = string.Format("{0}_{1}", itemStr, itemDet.ItemColor ?? "");
                    // Merge colors
                    if(!stkTfrMap.ContainsKey(stkTfrMapKey))
                    {
                        // The serial number is the map count before the insert, so serials run 1,
                        // 2, 3 in order of first appearance. lastStkTfr is then set to the group
                        // for this key.
                        stkTfrMap[stkTfrMapKey] = lastStkTfr = new StkTfr() { SerNo = stkTfrMap.Count + 1, ItemCode = itemStr, ItemName = itemDet.ItemName, Color = itemDet.ItemColor };
                        stkTfrList.Add(lastStkTfr.SerNo, lastStkTfr);
                    }
                    // Looks the key up again so that an already existing group is picked when the
                    // key was present before this line.
                    lastStkTfr = stkTfrMap[stkTfrMapKey];

                    // Both branches add the line's quantity, and quantity times selling price, to
                    // the group totals. They differ only in whether the size's running pair starts
                    // from zero or from its stored values. Two Red M lines of 2 and 3 at 10 each
                    // give TotalQuantity 5, TotalAmount 50 and a size M entry of (5, 50).
                    decimal qty = 0.0m, amt = 0.0m;
                    if (!lastStkTfr.SizeQuantityTotal.ContainsKey(itemDet.ItemSize))
                    {
                        qty = itemDet.StockTransferred;
                        amt = itemDet.StockTransferred * itemDet.SellingPricePerUnit;

                        lastStkTfr.TotalQuantity += qty;
                        lastStkTfr.TotalAmount += amt;
                    }
                    else
                    {
                        qty = itemDet.StockTransferred;
                        amt = itemDet.StockTransferred * itemDet.SellingPricePerUnit;

                        lastStkTfr.TotalQuantity += qty;
                        lastStkTfr.TotalAmount += amt;

                        // Tuples are immutable, so the size entry is replaced with a new pair
                        // further down rather than updated in place.
                        Tuple<decimal, decimal> qtyAndTotal = lastStkTfr.SizeQuantityTotal[itemDet.ItemSize];
                        qty = qtyAndTotal.Item1 + itemDet.StockTransferred;
                        amt = qtyAndTotal.Item2 + (itemDet.StockTransferred * itemDet.SellingPricePerUnit);
                    }

                    lastStkTfr.SizeQuantityTotal[itemDet.ItemSize] = new Tuple<decimal, decimal>(qty, amt);
                }

                // The grand totals are the sums of the group totals, so they match the per-row
                // total columns printed in types 0 and 1.
                foreach (var pair in stkTfrList)
                {
                    totalQuantity += pair.Value.TotalQuantity;
                    totalAmount += pair.Value.TotalAmount;
                }
            }
            //ItemsStockTransferReport
            reportTitle = CLocale.GetTextByName("STOCK_TRANSFER", "Stock Transfer");
            // Type 0 is the size matrix layout in the shared items template.
            if(_ReportType == 0)
            {
                using (Report fastReport = new Report())
                {
                    // The template path is relative to the process working directory.
                    fastReport.Load(".\\Reports\\ItemsStockTransferReport.frx");
                    SetReportHeaderOptions(fastReport);
                    fastReport.SetParameterValue("lblHeading", reportTitle);
                    fastReport.SetParameterValue("lblTransferFrom", CLocale.GetTextByName("TRANSFER_FROM", "Transfer From"));
                    fastReport.SetParameterValue("valTransferFrom", _StockTransfer.TransferFromOfficeName);

                    fastReport.SetParameterValue("lblTransferTo", CLocale.GetTextByName("TRANSFER_TO", "Transfer To"));
                    fastReport.SetParameterValue("valTransferTo", _StockTransfer.TransferToOfficeName);

                    fastReport.SetParameterValue("lblReceivedDate", CLocale.GetTextByName("RECEIVED_DATE", "Received Date"));
                    // An unset date prints as empty text, and a set date uses the nullable value's
                    // default string form.
                    if (_StockTransfer.BranchReceivedDate.HasValue) { fastReport.SetParameterValue("valReceivedDate", _StockTransfer.BranchReceivedDate.ToString()); }
                    else { fastReport.SetParameterValue("valReceivedDate", ""); }

                    fastReport.SetParameterValue("lblApprovedDate", CLocale.GetTextByName("APPROVED_DATE", "Approved Date"));
                    if (_StockTransfer.BranchApprovedDate.HasValue) { fastReport.SetParameterValue("valApprovedDate", _StockTransfer.BranchApprovedDate.ToString()); }
                    else { fastReport.SetParameterValue("valApprovedDate", ""); }

                    fastReport.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    fastReport.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    fastReport.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));

                    fastReport.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                    fastReport.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));

                    // If the template has no table of this name, only the parameters are filled
                    // and the report prints with no item rows.
                    TableObject stkTfrTbl = fastReport.FindObject("tblStockTranferDetails") as TableObject;

                    if (stkTfrTbl != null)
                    {
                        int rowIndex = 0;
                        int colIndex = 0;
                        // Columns from count onward are reserved: count holds the row quantity
                        // total and count + 1 the amount, so size columns run from 3 to count - 1.
                        // For example, a 9-column table gives count 7 and room for four sizes in
                        // columns 3 to 6.
                        int count = stkTfrTbl.ColumnCount - 2;
                        // Data cells copy the font of the table's top-left cell.
                        Font valueFont = stkTfrTbl[0, 0].Font;

                        string rowStkTfrKey = "";

                        foreach (var pair in stkTfrList)
                        {
                            lastStkTfr = pair.Value;
                            rowStkTfrKey = "";
                            // The bucket key is the group's size keys joined with no separator, in
                            // the group's own enumeration order. Sizes M then L give "ML", so any
                            // other group with M then L shares that bucket.
                            foreach(KeyValuePair<string, Tuple<decimal, decimal>> pair1 in lastStkTfr.SizeQuantityTotal)
                            {
                                rowStkTfrKey += pair1.Key;
                                // Records each size only once. The value stored here is just a
                                // placeholder count.
                                if (!allSizeWiseCols.ContainsKey(pair1.Key)) { allSizeWiseCols.Add(pair1.Key, allSizeWiseCols.Count); }
                                
                            }

                            if (!stkTfrCtgMap.ContainsKey(rowStkTfrKey))
                            {
                                stkTfrCtgMap[rowStkTfrKey] = new SortedList<int, StkTfr>();
                            }

                            stkTfrCtgMap[rowStkTfrKey].Add(lastStkTfr.SerNo, lastStkTfr);
                        }

                        // Rebuilds the map so each size's value becomes its column: the first size
                        // in sorted order gets 3, the next 4, and so on. For example, sizes L, M
                        // and S map to 3, 4 and 5.
                        var tempSzCol = allSizeWiseCols;
                        allSizeWiseCols = new SortedDictionary<string, int>();
                        foreach (KeyValuePair<string, int> pair in tempSzCol)
                        {
                            allSizeWiseCols.Add(pair.Key, (allSizeWiseCols.Count + 3));
                        }
                        colIndex = 3;
                        // Writes size names into the header row. A size whose column would reach
                        // count gets no header here and no values below.
                        foreach (var pair in allSizeWiseCols)
                        {
                            if (colIndex < count)
                            {
                                stkTfrTbl[colIndex, 0].Text = pair.Key;
                                colIndex++;
                            }
                        }

                        // Rows are renumbered from 1 in print order, which follows the buckets.
                        // Serials here can therefore differ from first-appearance order, and the
                        // new values are written back onto the group objects.
                        int serNo = 1;
                        // Within a bucket, rows follow the original first-appearance serial
                        // numbers.
                        foreach (string key_StockTransfer in stkTfrCtgMap.Keys)
                        {
                            foreach (KeyValuePair<int, StkTfr> pair in stkTfrCtgMap[key_StockTransfer])
                            {
                                lastStkTfr = pair.Value;
                                // Row 0 is the header. Each group appends one row by raising
                                // RowCount, so rowIndex always names the newest row.
                                rowIndex++;
                                stkTfrTbl.RowCount++;

                                stkTfrTbl.Rows[rowIndex].AutoSize = true;
                                colIndex = 0;
                                TableCell cellData = stkTfrTbl[colIndex, rowIndex];
                                cellData.CanGrow = true;
                                cellData.Font = valueFont;
                                lastStkTfr.SerNo = serNo++;
                                cellData.Text = lastStkTfr.SerNo.ToString();
                                cellData.Border.Lines = BorderLines.All;

                                colIndex = 1;
                                cellData = stkTfrTbl[colIndex, rowIndex];
                                cellData.CanGrow = true;
                                cellData.Font = valueFont;
                                // The item cell shows the prefix and the item name joined by a
                                // space.
                                cellData.Text = lastStkTfr.ItemCode + " " + lastStkTfr.ItemName;
                                cellData.Border.Lines = BorderLines.All;

                                colIndex = 2;
                                cellData = stkTfrTbl[colIndex, rowIndex];
                                cellData.CanGrow = true;
                                cellData.Font = valueFont;
                                cellData.Text = lastStkTfr.Color;
                                cellData.Border.Lines = BorderLines.All;

                                colIndex = 3;

                                // Pads the size columns with empty bordered cells through index
                                // count. The cell at count is then filled with the quantity total
                                // below.
                                while (colIndex <= count)
                                {
                                    cellData = stkTfrTbl[colIndex, rowIndex];
                                    cellData.CanGrow = true;
                                    cellData.Font = valueFont;
                                    cellData.Text = "";
                                    cellData.Border.Lines = BorderLines.All;
                                    colIndex++;
                                }

                                // Sizes this group lacks keep the empty bordered cells just
                                // written.
                                foreach (string sizeKey in lastStkTfr.SizeQuantityTotal.Keys)
                                {
                                    // A size is written only if its mapped column falls before the
                                    // reserved columns. The value goes into its mapped column.
                                    if (allSizeWiseCols.ContainsKey(sizeKey) && allSizeWiseCols[sizeKey] < count)
                                    {
                                        colIndex = allSizeWiseCols[sizeKey];
                                        cellData = stkTfrTbl[colIndex, rowIndex];
                                        cellData.Text = CFormatHelper.FormatNumber(lastStkTfr.SizeQuantityTotal[sizeKey].Item1, CLocale.DigitsAfterDecimalInQuantity);
                                        cellData.CanGrow = true;
                                        cellData.Font = valueFont;
                                        cellData.Border.Lines = BorderLines.All;
                                        cellData.WordWrap = true;
                                    }
                                }

                                // This overwrites the padded cell at count with the group's
                                // quantity total, right aligned and formatted with the quantity
                                // decimal setting.
                                colIndex = stkTfrTbl.ColumnCount - 2;

                                cellData = stkTfrTbl[colIndex, rowIndex];
                                cellData.CanGrow = true;
                                cellData.Font = valueFont;
                                cellData.Text = CFormatHelper.FormatNumber(lastStkTfr.TotalQuantity, CLocale.DigitsAfterDecimalInQuantity);
                                cellData.Border.Lines = BorderLines.All;
                                cellData.HorzAlign = HorzAlign.Right;

                                // The last column holds the amount total, formatted with the
                                // amount decimal setting.
                                colIndex = stkTfrTbl.ColumnCount - 1;

                                cellData = stkTfrTbl[colIndex, rowIndex];
                                cellData.CanGrow = true;
                                cellData.Font = valueFont;
                                cellData.Text = CFormatHelper.FormatNumber(lastStkTfr.TotalAmount, CLocale.DigitsAfterDecimalInAmount);
                                cellData.Border.Lines = BorderLines.All;
                                cellData.HorzAlign = HorzAlign.Right;
                            }
                        }
                    }

                    // Footer totals are passed as unformatted decimals, so the template decides
                    // how they are displayed.
                    fastReport.SetParameterValue("lblTotalQuantity", CLocale.GetTextByName("lblTotalQuantity", "Total Quantity"));
                    fastReport.SetParameterValue("valTotalQuantity", totalQuantity);

                    fastReport.SetParameterValue("lblTotalAmount", CLocale.GetTextByName("lblTotalAmount", "Total Amount"));
                    fastReport.SetParameterValue("valTotalAmount", totalAmount);

                    fastReport.SetParameterValue("lblPreparedBy", CLocale.GetTextByName("lblPreparedBy", "Prepared By"));
                    // A missing name prints as empty text.
                    fastReport.SetParameterValue("valPreparedBy", _StockTransfer.CreatedByName ?? "");

                    fastReport.SetParameterValue("lblCheckedBy", CLocale.GetTextByName("lblCheckedBy", "Checked By"));
                    fastReport.SetParameterValue("valCheckedBy", _StockTransfer.VerifiedByName ?? "");

                    fastReport.SetParameterValue("lblApprovedBy", CLocale.GetTextByName("lblApprovedBy", "Approved By"));
                    fastReport.SetParameterValue("valApprovedBy", _StockTransfer.ApprovedByName ?? "");

                    fastReport.SetParameterValue("lblDispatchedBy", CLocale.GetTextByName("lblDispatchedBy", "Dispatched By"));
                    fastReport.SetParameterValue("valDispatchedBy", _StockTransfer.DispatchedByName ?? "");

                    // The report is handed to the shared print or preview routine inside the using
                    // block, before it is disposed.
                    PrintOrPreviewReport(fastReport, reportTitle, _Owner);
                }
            }
            else if(_ReportType == 1)
            {
                // Type 1 uses the same template, but each row lists its own sizes as "size: qty"
                // in consecutive cells from column 3. No shared size header is written, and rows
                // keep their first-appearance serials.
                using (Report fastReport = new Report())
                {
                    fastReport.Load(".\\Reports\\ItemsStockTransferReport.frx");
                    SetReportHeaderOptions(fastReport);
                    fastReport.SetParameterValue("lblHeading", reportTitle);
                    fastReport.SetParameterValue("lblTransferFrom", CLocale.GetTextByName("TRANSFER_FROM", "Transfer From"));
                    fastReport.SetParameterValue("valTransferFrom", _StockTransfer.TransferFromOfficeName);

                    fastReport.SetParameterValue("lblTransferTo", CLocale.GetTextByName("TRANSFER_TO", "Transfer To"));
                    fastReport.SetParameterValue("valTransferTo", _StockTransfer.TransferToOfficeName);

                    fastReport.SetParameterValue("lblReceivedDate", CLocale.GetTextByName("RECEIVED_DATE", "Received Date"));
                    if (_StockTransfer.BranchReceivedDate.HasValue) { fastReport.SetParameterValue("valReceivedDate", _StockTransfer.BranchReceivedDate.ToString()); }
                    else { fastReport.SetParameterValue("valReceivedDate", ""); }

                    fastReport.SetParameterValue("lblApprovedDate", CLocale.GetTextByName("APPROVED_DATE", "Approved Date"));
                    if (_StockTransfer.BranchApprovedDate.HasValue) { fastReport.SetParameterValue("valApprovedDate", _StockTransfer.BranchApprovedDate.ToString()); }
                    else { fastReport.SetParameterValue("valApprovedDate", ""); }

                    fastReport.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    fastReport.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    fastReport.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));
                    fastReport.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                    fastReport.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));

                    TableObject stkTfrTbl = fastReport.FindObject("tblStockTranferDetails") as TableObject;

                    if (stkTfrTbl != null)
                    {
                        int rowIndex = 0;
                        int colIndex = 0;
                        int count = stkTfrTbl.ColumnCount - 2;
                        Font valueFont = stkTfrTbl[0, 0].Font;

                        // Groups print in serial order, that is, in the order each group first
                        // appeared.
                        foreach (var pair in stkTfrList)
                        {
                            lastStkTfr = pair.Value;
                            rowIndex++;
                            stkTfrTbl.RowCount++;

                            stkTfrTbl.Rows[rowIndex].AutoSize = true;
                            colIndex = 0;
                            TableCell cellData = stkTfrTbl[colIndex, rowIndex];
                            cellData.CanGrow = true;
                            cellData.Font = valueFont;
                            cellData.Text = lastStkTfr.SerNo.ToString();
                            cellData.Border.Lines = BorderLines.All;

                            colIndex = 1;
                            cellData = stkTfrTbl[colIndex, rowIndex];
                            cellData.CanGrow = true;
                            cellData.Font = valueFont;
                            cellData.Text = lastStkTfr.ItemCode + " " + lastStkTfr.ItemName;
                            cellData.Border.Lines = BorderLines.All;

                            colIndex = 2;
                            cellData = stkTfrTbl[colIndex, rowIndex];
                            cellData.CanGrow = true;
                            cellData.Font = valueFont;
                            cellData.Text = lastStkTfr.Color;
                            cellData.Border.Lines = BorderLines.All;

                            colIndex = 3;

                            // Sizes follow the group's own enumeration order, and once column
                            // count is reached the rest are left out. With count 7, a group with
                            // five sizes shows only four. Each cell reads like "M: " followed by
                            // the formatted quantity.
                            foreach (string sizeKey in lastStkTfr.SizeQuantityTotal.Keys)
                            {
                                if (colIndex >= count) { break; }
                                cellData = stkTfrTbl[colIndex, rowIndex];
                                cellData.CanGrow = true;
                                cellData.Font = valueFont;
                                cellData.Text = sizeKey + ": " + CFormatHelper.FormatNumber(lastStkTfr.SizeQuantityTotal[sizeKey].Item1, CLocale.DigitsAfterDecimalInQuantity);
                                cellData.Border.Lines = BorderLines.All;
                                cellData.WordWrap = true;
                                colIndex++;
                            }

                            // Fills the remaining size columns, and the column at count, with
                            // empty bordered cells. The cell at count is then overwritten with the
                            // quantity total.
                            while (colIndex <= count)
                            {
                                cellData = stkTfrTbl[colIndex, rowIndex];
                                cellData.CanGrow = true;
                                cellData.Font = valueFont;
                                cellData.Text = "";
                                cellData.Border.Lines = BorderLines.All;
                                colIndex++;
                            }

                            // As in type 0, the totals go into the last two columns.
                            colIndex = stkTfrTbl.ColumnCount - 2;

                            cellData = stkTfrTbl[colIndex, rowIndex];
                            cellData.CanGrow = true;
                            cellData.Font = valueFont;
                            cellData.Text = CFormatHelper.FormatNumber(lastStkTfr.TotalQuantity, CLocale.DigitsAfterDecimalInQuantity);
                            cellData.Border.Lines = BorderLines.All;
                            cellData.HorzAlign = HorzAlign.Right;

                            colIndex = stkTfrTbl.ColumnCount - 1;

                            cellData = stkTfrTbl[colIndex, rowIndex];
                            cellData.CanGrow = true;
                            cellData.Font = valueFont;
                            cellData.Text = CFormatHelper.FormatNumber(lastStkTfr.TotalAmount, CLocale.DigitsAfterDecimalInAmount);
                            cellData.Border.Lines = BorderLines.All;
                            cellData.HorzAlign = HorzAlign.Right;
                        }
                    }

                    fastReport.SetParameterValue("lblTotalQuantity", CLocale.GetTextByName("lblTotalQuantity", "Total Quantity"));
                    fastReport.SetParameterValue("valTotalQuantity", totalQuantity);

                    fastReport.SetParameterValue("lblTotalAmount", CLocale.GetTextByName("lblTotalAmount", "Total Amount"));
                    fastReport.SetParameterValue("valTotalAmount", totalAmount);

                    fastReport.SetParameterValue("lblPreparedBy", CLocale.GetTextByName("lblPreparedBy", "Prepared By"));
                    fastReport.SetParameterValue("valPreparedBy", _StockTransfer.CreatedByName ?? "");

                    fastReport.SetParameterValue("lblCheckedBy", CLocale.GetTextByName("lblCheckedBy", "Checked By"));
                    fastReport.SetParameterValue("valCheckedBy", _StockTransfer.VerifiedByName ?? "");

                    fastReport.SetParameterValue("lblApprovedBy", CLocale.GetTextByName("lblApprovedBy", "Approved By"));
                    fastReport.SetParameterValue("valApprovedBy", _StockTransfer.ApprovedByName ?? "");

                    fastReport.SetParameterValue("lblDispatchedBy", CLocale.GetTextByName("lblDispatchedBy", "Dispatched By"));
                    fastReport.SetParameterValue("valDispatchedBy", _StockTransfer.DispatchedByName ?? "");

                    // Only this layout also sets the received-by label and name.
                    fastReport.SetParameterValue("lblReceivedBy", CLocale.GetTextByName("lblReceivedBy", "Received By"));
                    fastReport.SetParameterValue("valReceivedBy", _StockTransfer.BranchReceivedByName ?? "");

                    PrintOrPreviewReport(fastReport, reportTitle, _Owner);
                }
            }
            else
            {
                // Any other type uses the details template, bound to a data table of the raw
                // lines: one row per detail line, with no merging, no color or size, and no price
                // or amount column.
                DataTable itemsTbl = new DataTable("ItemStockTransferItemsList");

                itemsTbl.Columns.Add("ItemCode");
                itemsTbl.Columns.Add("ItemName");
                // Typed as decimal so the template receives numbers rather than text for the
                // transferred quantity.
                itemsTbl.Columns.Add("StockTransferred", typeof(decimal));

                itemsTbl.AcceptChanges();

                if (_StockTransfer.ItemStockTransferDetails.Count > 0)
                {
                    // Lines are sorted by SerialNumber, and because OrderBy is stable, equal
                    // numbers keep their input order. Unlike the merge pass, lines with a blank
                    // item code are included here.
                    List<VMItemStockTransferDetails> itemIssueList = _StockTransfer.ItemStockTransferDetails.OrderBy(itm => itm.SerialNumber).ToList();
                    VMItemStockTransferDetails itemDet = null;
                    for (int itemIndex = itemIssueList.Count, index = 0; index < itemIndex; index++)
                    {
                        itemDet = itemIssueList[index];

                        DataRow row = itemsTbl.NewRow();

                        row["ItemCode"] = itemDet.ItemCode;
                        row["ItemName"] = itemDet.ItemName;
                        row["StockTransferred"] = itemDet.StockTransferred;

                        itemsTbl.Rows.Add(row);
                    }

                    // Marks the added rows as unchanged.
                    itemsTbl.AcceptChanges();
                }

                itemsTbl.TableName = "ItemStockTransferItemsList";

                DataSet myDataSet = new DataSet();

                myDataSet.Tables.Add(itemsTbl);
                myDataSet.AcceptChanges();

                using (Report fastReport = new Report())
                {
                    fastReport.Load(".\\Reports\\ItemsStockTransferDetailsReport.frx");

                    // RegisterData exposes the data set's table to the report under its table
                    // name.
                    fastReport.RegisterData(myDataSet);

                    // Enables every data source in the report dictionary, including the ones just
                    // registered.
                    foreach (DataSourceBase item in fastReport.Dictionary.DataSources)
                    {
                        item.Enabled = true;
                    }
                    SetReportHeaderOptions(fastReport);
                    fastReport.SetParameterValue("lblHeading", reportTitle);
                    fastReport.SetParameterValue("lblTransferFrom", CLocale.GetTextByName("TRANSFER_FROM", "Transfer From"));
                    fastReport.SetParameterValue("valTransferFrom", _StockTransfer.TransferFromOfficeName);

                    fastReport.SetParameterValue("lblTransferTo", CLocale.GetTextByName("TRANSFER_TO", "Transfer To"));
                    fastReport.SetParameterValue("valTransferTo", _StockTransfer.TransferToOfficeName);

                    fastReport.SetParameterValue("lblReceivedDate", CLocale.GetTextByName("RECEIVED_DATE", "Received Date"));
                    if (_StockTransfer.BranchReceivedDate.HasValue) { fastReport.SetParameterValue("valReceivedDate", _StockTransfer.BranchReceivedDate.ToString()); }
                    else { fastReport.SetParameterValue("valReceivedDate", ""); }

                    fastReport.SetParameterValue("lblApprovedDate", CLocale.GetTextByName("APPROVED_DATE", "Approved Date"));
                    if (_StockTransfer.BranchApprovedDate.HasValue) { fastReport.SetParameterValue("valApprovedDate", _StockTransfer.BranchApprovedDate.ToString()); }
                    else { fastReport.SetParameterValue("valApprovedDate", ""); }

                    fastReport.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    fastReport.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                    fastReport.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    fastReport.SetParameterValue("hdrStockTransferred", CLocale.GetTextByName("hdrStockTransferred", "Stock Transferred"));

                    // This layout sets only the total-quantity label, built by
                    // GetFormattedTranslatedLabel with the right-to-left setting. No total values
                    // or signature names are passed here.
                    fastReport.SetParameterValue("lblTotalQuantity", GetFormattedTranslatedLabel("lblTotalQuantity", CLocale.RightToLeft, "Total Quantity"));

                    PrintOrPreviewReport(fastReport, reportTitle, _Owner);
                }
            }
        }
    }
}

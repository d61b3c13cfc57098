/*
 * Builds and prints a stock transfer report through FastReport in one of three layouts chosen by
 * _ReportType. A first pass merges the transfer's detail lines into one StkTfr row per barcode
 * prefix and colour. It sums quantity and amount per size and per row, then adds the row totals
 * into grand totals. Type 0 lays those rows into a size matrix whose columns are the sorted union
 * of all sizes, and type 1 writes each row's sizes as "size: qty" cells from the left. Any other
 * type binds the raw, unmerged lines to a data-driven template, and every layout fills localized
 * labels and transfer parameters before passing the report to PrintOrPreviewReport inside a using
 * block.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections;
using ElteRio.LinkedPOS.Common;
using ElteRio.LinkedPOS.Exceptions;
using FastReport;
using FastReport.Data;
using FastReport.Table;
using System.Linq;
using System.Collections.Generic;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Common;
using ElteRio.LinkedPOS.AppContext;
using ElteRio.LinkedPOS.DbContext;

namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        /// <summary>
        /// Types 0 and 1 print the grouped rows built below; any other value prints the detail
        /// lines as they are. The grouping pass runs first in every case and writes "" back into
        /// blank ItemColor and ItemSize values on the caller's detail objects.
        /// </summary>
        public static void PrintStockTransferReportEx(VMItemStockTransfers _StockTransfer, IWin32Window _Owner = null, int _ReportType = 0)
        {
            // A "None" setting, in any letter case, returns before any grouping or template
            // loading, so nothing is printed or previewed.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // Grand totals over all grouped rows; the type 0 and type 1 layouts pass them to the
            // template.
            decimal totalQty = 0.0M;
            decimal totalAmt = 0.0M;
         
            
            
            StkTfr stktr = null;
            // Maps each size name to its table column. It is filled only in the type 0 layout,
            // first with discovery indexes and then rebuilt with column numbers.
            SortedDictionary<string, int> szLst = new SortedDictionary<string, int>();
            // Rows keyed by their first-seen SerNo, so enumerating it visits rows in the order
            // their barcode and colour first occurred.
            SortedList<int, StkTfr> uitem = new SortedList<int, StkTfr>();
            // Looks up the row for a "barcode_colour" key while lines are merged.
            Dictionary<string, StkTfr> uitemData = new Dictionary<string, StkTfr>();
            // Type 0 only: rows grouped by the concatenation of their size names, so rows with the
            // same size set are printed together.
            Dictionary<string, SortedList<int, StkTfr>> sizeGrp = new Dictionary<string, SortedList<int, StkTfr>>();
            Dictionary<string, Dictionary<string, Dictionary<string, VMItemStockTransferDetails>>> itemBarcodes = new Dictionary<string, Dictionary<string, Dictionary<string, VMItemStockTransferDetails>>>();
          
            //Group Item by itemcode..
            if (_StockTransfer.ItemStockTransferDetails.Count > 0)
            {
                string barCode = "";
                VMItemStockTransferDetails stockTransferItem = null;
                int itemCnt = _StockTransfer.ItemStockTransferDetails.Count;
                for (int loop = 0; loop < itemCnt; loop++)
                {
                    stockTransferItem = _StockTransfer.ItemStockTransferDetails[loop];
                    // Lines without an item code are left out of the grouped rows and the grand
                    // totals. The list layout in the last branch still prints them.
                    if (string.IsNullOrWhiteSpace(stockTransferItem.ItemCode)) continue;

                    //Extract barcode uniquely based on total quantity + color + size for same barcode is printed.....

                    int idx = stockTransferItem.ItemCode.IndexOf("-");

                    // The prefix before the first dash is the barcode, e.g. "A100-RED-M" gives
                    // "A100". A code with no dash, or one that starts with a dash (idx 0), is used
                    // whole.
                    if (idx > 0)
                    {
                        barCode = stockTransferItem.ItemCode.Substring(0, idx);
                    }
                    else
                    {
                        barCode = stockTransferItem.ItemCode;
                    }

                    // A prefix made only of spaces, e.g. from "  -X", falls back to the item name.
                    if (string.IsNullOrWhiteSpace(barCode))
                    {
                        barCode = stockTransferItem.ItemName;
                    }

                    if (!itemBarcodes.ContainsKey(barCode))
                    {
                        itemBarcodes[barCode] = new Dictionary<string, Dictionary<string, VMItemStockTransferDetails>>();
                    }

                    // Blank colours and sizes are written back as "" on the caller's detail
                    // object, so null and whitespace values share one key in the dictionaries
                    // below.
                    if (string.IsNullOrWhiteSpace(stockTransferItem.ItemColor))
                    {
                        stockTransferItem.ItemColor = "";
                    }

                    if (string.IsNullOrWhiteSpace(stockTransferItem.ItemSize))
                    {
                        stockTransferItem.ItemSize = "";
                    }

                    if (!itemBarcodes[barCode].ContainsKey(stockTransferItem.ItemColor))
                    {
                        itemBarcodes[barCode][stockTransferItem.ItemColor] = new Dictionary<string, VMItemStockTransferDetails>();
                    }

                    if (!itemBarcodes[barCode][stockTransferItem.ItemColor].ContainsKey(stockTransferItem.ItemSize))
                    {
                        itemBarcodes[barCode][stockTransferItem.ItemColor][stockTransferItem.ItemSize] = CValueIjector.InjectFrom<VMItemStockTransferDetails>(new VMItemStockTransferDetails(), stockTransferItem);
                    }
                    else
                    {
                        itemBarcodes[barCode][stockTransferItem.ItemColor][stockTransferItem.ItemSize].StockTransferred = stockTransferItem.StockTransferred + itemBarcodes[barCode][stockTransferItem.ItemColor][stockTransferItem.ItemSize].StockTransferred;
                    }



                    // One report row per barcode and colour. Lines "A100-RED-M" and "A100-RED-L"
                    // with colour "Red" both land on key "A100_Red" and differ only by size.
                    string code = string.Format("{0}_{1}", barCode, stockTransferItem.ItemColor ?? "");

                    if (!uitemData.ContainsKey(code))
                    {
                        // A new row's SerNo is one more than the number of rows seen so far, so
                        // the first key gets 1, the next 2, and so on. The same number is its key
                        // in uitem.
                        stktr = new StkTfr()
                        {
                            SerNo = uitemData.Count + 1,
                            ItemCode = barCode,
                            ItemName = stockTransferItem.ItemName,
                            Color = stockTransferItem.ItemColor
                        };

                        uitemData[code] = stktr;

                        uitem.Add(stktr.SerNo, stktr);
                    }
                    else
                    {
                        stktr = uitemData[code];
                    }

                    decimal tmpQty = 0;
                    decimal tmpAmt = 0;

                    // Both branches add the line to the row totals; they differ only in the
                    // per-size tuple. A new size gets this line's (quantity, amount), and an
                    // existing size accumulates. Example: size M lines of 2 and 3 at price 10 give
                    // (5, 50) and add 5 and 50 to the row totals.
                    if (!stktr.SizeQuantityTotal.ContainsKey(stockTransferItem.ItemSize))
                    {
                        tmpQty = stockTransferItem.StockTransferred;
                        tmpAmt = stockTransferItem.StockTransferred * stockTransferItem.SellingPricePerUnit;

                        stktr.TotalQuantity += tmpQty;

                        stktr.TotalAmount += tmpAmt;
                    }
                    else
                    {
                        tmpQty = stockTransferItem.StockTransferred;
                        tmpAmt = stockTransferItem.StockTransferred * stockTransferItem.SellingPricePerUnit;

                        stktr.TotalQuantity += tmpQty;

                        stktr.TotalAmount += tmpAmt;

                        // The stored tuple is immutable, so a new one with the summed quantity and
                        // amount is built and stored below.
                        Tuple<decimal, decimal> tpl = stktr.SizeQuantityTotal[stockTransferItem.ItemSize];

                        tmpQty = tpl.Item1 + stockTransferItem.StockTransferred;

                        tmpAmt = tpl.Item2 + stockTransferItem.StockTransferred * stockTransferItem.SellingPricePerUnit;
                    }

                    stktr.SizeQuantityTotal[stockTransferItem.ItemSize] = new Tuple<decimal, decimal>(tmpQty, tmpAmt);
                }

                // Grand totals are the sums of the row totals, so they stay 0 when there are no
                // details or every line lacks an item code.
                foreach (var itm in uitem)
                {
                    totalQty += itm.Value.TotalQuantity;
                    totalAmt += itm.Value.TotalAmount;
                }
            }
          
            // Localized heading shared by the template label and the print or preview call.
            string heading = CLocale.GetTextByName("STOCK_TRANSFER", "Stock Transfer");

            // Type 0: a matrix with one column per distinct size across all rows.
            if (_ReportType == 0)
            {
                using (Report report = new Report())
                {
                    report.Load(".\\Reports\\ItemsStockTransferReportEx.frx");

                    SetReportHeaderOptions(report);




                    report.SetParameterValue("lblHeading", heading);

                    
                    report.SetParameterValue("lblTransferFrom", CLocale.GetTextByName("TRANSFER_FROM", "Transfer From"));
                    report.SetParameterValue("valTransferFrom", _StockTransfer.TransferFromOfficeName);

                    report.SetParameterValue("lblApprovedDate", CLocale.GetTextByName("APPROVED_DATE", "Approved Date"));

                    // This first value is the raw ToString text, or "" when the date is null. When
                    // ApprovedDate is set, a later call further down replaces it with the
                    // DateFormat form.
                    if (_StockTransfer.ApprovedDate != null)
                    {
                        report.SetParameterValue("valApprovedDate", _StockTransfer.ApprovedDate.ToString());
                    }
                    else
                    {
                        report.SetParameterValue("valApprovedDate", "");
                    }


                    report.SetParameterValue("lblTransferTo", CLocale.GetTextByName("TRANSFER_TO", "Transfer To"));
                    report.SetParameterValue("valTransferTo", _StockTransfer.TransferToOfficeName);


                    report.SetParameterValue("lblReceivedDate", CLocale.GetTextByName("RECEIVED_DATE", "Received Date"));
                    if (_StockTransfer.BranchReceivedDate != null)
                    {
                        report.SetParameterValue("valReceivedDate", _StockTransfer.BranchReceivedDate.ToString());
                    }
                    else
                    {
                        report.SetParameterValue("valReceivedDate", "");
                    }
                    
                    report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));                  
                    report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    report.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));                 
                    report.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                    report.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));

                    // Without this table in the template, no body rows are built and only the
                    // parameters and totals print.
                    TableObject tblDetails = report.FindObject("tblStockTranferDetails") as TableObject;
                 

                    if (tblDetails != null)
                    {
                        int row = 0;
                        int col = 0;

                        // The last two template columns hold the row quantity and amount, so size
                        // columns run from 3 to colCount - 1. Example: 10 columns give colCount 8,
                        // size columns 3 to 7, the quantity total in 8 and the amount in 9.
                        int colCount = tblDetails.ColumnCount - 2;
                        
                        // Body cells reuse the font of the header's first cell.
                        Font font = tblDetails[0, 0].Font;

                        string SizeInd = "";

                        foreach (var itm in uitem)
                        {
                            stktr = itm.Value;

                            // SizeInd concatenates size names in the enumeration order of
                            // SizeQuantityTotal, e.g. "S" then "M" gives "SM". That string is the
                            // group key.
                            SizeInd = "";

                            foreach (var sz in stktr.SizeQuantityTotal)
                            {
                                SizeInd += sz.Key;

                                // Collects the distinct sizes of all rows. The value stored here
                                // is only a discovery index and is replaced below.
                                if (!szLst.ContainsKey(sz.Key))
                                {
                                    szLst.Add(sz.Key, szLst.Count);
                                }

                            }

                            // Within a group, the SortedList keeps rows in first-seen SerNo order.
                            // The groups themselves are visited in the dictionary's enumeration
                            // order of these keys.
                            if (!sizeGrp.ContainsKey(SizeInd))
                            {
                                sizeGrp[SizeInd] = new SortedList<int, StkTfr>();
                            }

                            sizeGrp[SizeInd].Add(stktr.SerNo, stktr);
                        }

                        // Rebuilds szLst so each size maps to its column. The SortedDictionary
                        // enumerates names in sorted order, and each name gets its rank plus 3.
                        // Example: sizes M, S, L give L to 3, M to 4 and S to 5.
                        var tmpGroup = szLst;

                        szLst = new SortedDictionary<string, int>();

                        foreach (var grp in tmpGroup)
                        {
                            szLst.Add(grp.Key, szLst.Count + 3);
                        }

                        // Writes the size names into header row 0 from column 3. Sizes whose
                        // column would reach colCount get no header and, below, no cells.
                        col = 3;

                        foreach (var item in szLst)
                        {
                            if (col < colCount)
                            {
                                tblDetails[col, 0].Text = item.Key;

                                ++col;
                            }
                        }

                        // Groups reorder the rows, so SerNo is renumbered in print order to keep
                        // the serial column running 1, 2, 3. This overwrites SerNo on the shared
                        // StkTfr objects.
                        int serNoReplace = 1;

                        //iterate by differnt size group
                        foreach (var szKey in sizeGrp.Keys)
                        {
                            //iterate each stock transfer item under each group.....
                            foreach (var item in sizeGrp[szKey])
                            {
                                stktr = item.Value;

                                ++row;

                               

                                // Each row adds one table row. Row 0 stays the header, so data
                                // starts at row 1.
                                tblDetails.RowCount++;

                                // AutoSize on the row, together with CanGrow on each cell, lets
                                // the row height follow wrapped text.
                                tblDetails.Rows[row].AutoSize = true;

                                col = 0;

                                var cell = tblDetails[col, row];

                                cell.CanGrow = true;

                                cell.Font = font;

                                stktr.SerNo = serNoReplace++;

                                cell.Text = stktr.SerNo.ToString();

                                cell.Border.Lines = BorderLines.All;

                                col = 1;

                                cell = tblDetails[col, row];

                                cell.CanGrow = true;
                                
                                cell.Font = font;

                                // The item cell shows the barcode prefix and the name separated by
                                // a space, e.g. "A100 Shirt".
                                cell.Text = stktr.ItemCode + " " + stktr.ItemName;

                                cell.Border.Lines = BorderLines.All;

                                col = 2;

                                cell = tblDetails[col, row];

                                cell.CanGrow = true;
                                
                                cell.Font = font;

                                cell.Text = stktr.Color;

                                cell.Border.Lines = BorderLines.All;

                                col = 3;


                                // Empty bordered cells are written first. The loop stops at colCount,
                                // and that cell is then overwritten by the quantity total.
                                while (col <= colCount)
                                {
                                    cell = tblDetails[col, row];

                                    cell.CanGrow = true;

                                    cell.Font = font;

                                    cell.Text = "";

                                    cell.Border.Lines = BorderLines.All;

                                    ++col;
                                }

                                // Each quantity is placed in its size's column from szLst, so a
                                // row that lacks one size leaves that column empty.
                                foreach (var sz in stktr.SizeQuantityTotal.Keys)
                                {
                                    // Sizes with no header column are not printed but remain in
                                    // TotalQuantity and TotalAmount. The printed size cells can
                                    // therefore sum to less than the row total.
                                    if (szLst.ContainsKey(sz) && szLst[sz] < colCount)
                                    {
                                        col = szLst[sz];

                                        cell = tblDetails[col, row];

                                        cell.Text = CFormatHelper.FormatNumber(stktr.SizeQuantityTotal[sz].Item1, CLocale.DigitsAfterDecimalInQuantity);

                                        cell.CanGrow = true;

                                        cell.Font = font;

                                        cell.Border.Lines = BorderLines.All;

                                        cell.WordWrap = true;

                                        ++col;
                                    }
                                }


                                // Written after the size cells so that it overwrites the blank
                                // cell the padding loop left at colCount.
                                col = tblDetails.ColumnCount - 2;

                                cell = tblDetails[col, row];

                                cell.CanGrow = true;
                                cell.Font = font;
                                cell.Text = CFormatHelper.FormatNumber(stktr.TotalQuantity, CLocale.DigitsAfterDecimalInQuantity);
                                cell.Border.Lines = BorderLines.All;
                                cell.HorzAlign = HorzAlign.Right;


                                // The amount uses the amount decimal setting, not the quantity
                                // one.
                                col = tblDetails.ColumnCount - 1;

                                cell = tblDetails[col, row];

                                cell.CanGrow = true;
                                cell.Font = font;
                                cell.Text = CFormatHelper.FormatNumber(stktr.TotalAmount, CLocale.DigitsAfterDecimalInAmount);
                                cell.Border.Lines = BorderLines.All;
                                cell.HorzAlign = HorzAlign.Right;
                            }
                        }
                    }

                    report.SetParameterValue("lblTotalQuantity", CLocale.GetTextByName("lblTotalQuantity", "Total Quantity"));
                    // Grand totals are passed as decimals, not as formatted text.
                    report.SetParameterValue("valTotalQuantity", totalQty);

                    report.SetParameterValue("lblTotalAmount", CLocale.GetTextByName("lblTotalAmount", "Total Amount"));
                    report.SetParameterValue("valTotalAmount", totalAmt);

                    report.SetParameterValue("lblPreparedBy", CLocale.GetTextByName("lblPreparedBy", "Prepared By"));
                    report.SetParameterValue("valPreparedBy", _StockTransfer.CreatedByName ?? "");
                    report.SetParameterValue("valPreparedDate", CFormatHelper.FormDateTime(_StockTransfer.CreatedDate, CLocale.DateFormat));

                    report.SetParameterValue("lblCheckedBy", CLocale.GetTextByName("lblCheckedBy", "Checked By"));
                    report.SetParameterValue("valCheckedBy", _StockTransfer.VerifiedByName ?? "");
                    // The checked date is set only when VerifiedDate has a value; otherwise this
                    // code leaves the parameter untouched.
                    if (_StockTransfer.VerifiedDate != null)
                    {
                        report.SetParameterValue("valCheckedDate", CFormatHelper.FormDateTime(_StockTransfer.VerifiedDate.Value, CLocale.DateFormat));
                    }

                    report.SetParameterValue("lblApprovedBy", CLocale.GetTextByName("lblApprovedBy", "Approved By"));
                    report.SetParameterValue("valApprovedBy", _StockTransfer.ApprovedByName ?? "");
                    // Replaces the raw valApprovedDate text set above with the DateFormat form.
                    if (_StockTransfer.ApprovedDate != null)
                    {
                        report.SetParameterValue("valApprovedDate", CFormatHelper.FormDateTime(_StockTransfer.ApprovedDate.Value, CLocale.DateFormat));
                    }


                    report.SetParameterValue("lblDispatchedBy", CLocale.GetTextByName("lblDispatchedBy", "Dispatched By"));
                    report.SetParameterValue("valDispatchedBy", _StockTransfer.DispatchedByName ?? "");

                    report.SetParameterValue("lblReceivedBy", CLocale.GetTextByName("lblReceivedBy", "Received By"));
                    report.SetParameterValue("valReceivedBy", _StockTransfer.BranchReceivedByName ?? "");

                    // The call runs inside the using block, so the report is disposed only after
                    // printing or preview returns.
                    PrintOrPreviewReport(report, heading, _Owner);
                }
            }
            else if (_ReportType == 1)
            {
                // Type 1: one row per StkTfr in uitem order, with each row's sizes written left to
                // right rather than in shared size columns.
                using (Report report = new Report())
                {
                    report.Load(".\\Reports\\ItemsStockTransferReport.frx");

                    SetReportHeaderOptions(report);




                    report.SetParameterValue("lblHeading", heading);

                    report.SetParameterValue("lblTransferFrom", CLocale.GetTextByName("TRANSFER_FROM", "Transfer From"));
                    report.SetParameterValue("valTransferFrom", _StockTransfer.TransferFromOfficeName);

                    report.SetParameterValue("lblApprovedDate", CLocale.GetTextByName("APPROVED_DATE", "Approved Date"));

                    // Unlike type 0, no empty value is set when the date is null, so the parameter
                    // is left as the template has it.
                    if (_StockTransfer.ApprovedDate != null)
                    {
                        report.SetParameterValue("valApprovedDate", _StockTransfer.ApprovedDate.ToString());
                    }


                    report.SetParameterValue("lblTransferTo", CLocale.GetTextByName("TRANSFER_TO", "Transfer To"));
                    report.SetParameterValue("valTransferTo", _StockTransfer.TransferToOfficeName);


                    report.SetParameterValue("lblReceivedDate", CLocale.GetTextByName("RECEIVED_DATE", "Received Date"));
                    if (_StockTransfer.BranchReceivedDate != null)
                    {
                        report.SetParameterValue("valReceivedDate", _StockTransfer.BranchReceivedDate.ToString());
                    }

                    report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    report.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));
                    report.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                    report.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));

                    TableObject tblDetails = report.FindObject("tblStockTranferDetails") as TableObject;


                    if (tblDetails != null)
                    {
                        int row = 0;
                        int col = 0;
                        // Same column split as type 0: size cells from 3 up to colCount - 1, then
                        // the quantity and amount columns.
                        int colCount = tblDetails.ColumnCount -2;

                        Font font = tblDetails[0, 0].Font;


                        // SerNo here is the first-seen number from the grouping pass, because type
                        // 0's renumbering runs only in its own branch.
                        foreach (var itm in uitem)
                        {
                            stktr = itm.Value;

                            ++row;

                            tblDetails.RowCount++;

                            tblDetails.Rows[row].AutoSize = true;

                            col = 0;

                            var cell = tblDetails[col, row];

                            cell.CanGrow = true;

                            cell.Font = font;

                            // Because type 1 keeps the rows in SerNo order, the serial column
                            // reads 1, 2, 3 without renumbering.
                            cell.Text = stktr.SerNo.ToString();

                            cell.Border.Lines = BorderLines.All;

                            col = 1;

                            cell = tblDetails[col, row];

                            cell.CanGrow = true;
                            cell.Font = font;
                            cell.Text = stktr.ItemCode + " " +  stktr.ItemName;
                            cell.Border.Lines = BorderLines.All;

                            col = 2;

                            cell = tblDetails[col, row];

                            cell.CanGrow = true;
                            cell.Font = font;
                            cell.Text = stktr.Color;
                            cell.Border.Lines = BorderLines.All;

                            col = 3;

                            // Each cell holds the size name with its quantity, for example "M: 5".
                            // Sizes past the last size column are left out, though they still
                            // count in the row totals.
                            foreach (var sz in stktr.SizeQuantityTotal.Keys)
                            {
                                if (col >= colCount) break;

                                cell = tblDetails[col, row];

                                cell.CanGrow = true;
                                cell.Font = font;
                                cell.Text = sz + ": " + CFormatHelper.FormatNumber(stktr.SizeQuantityTotal[sz].Item1, CLocale.DigitsAfterDecimalInQuantity);
                                cell.Border.Lines = BorderLines.All;
                                cell.WordWrap = true;

                                ++col;
                            }

                            // Pads the remaining size cells and the quantity column with empty
                            // bordered cells. The quantity cell is filled right after.
                            while (col <= colCount)
                            {
                                cell = tblDetails[col, row];

                                cell.CanGrow = true;
                                cell.Font = font;
                                cell.Text = "";
                                cell.Border.Lines = BorderLines.All;
                                ++col;
                            }


                            // The quantity total overwrites the padded cell at ColumnCount - 2,
                            // which equals colCount.
                            col = tblDetails.ColumnCount - 2;

                            cell = tblDetails[col, row];

                            cell.CanGrow = true;
                            cell.Font = font;
                            cell.Text = CFormatHelper.FormatNumber(stktr.TotalQuantity, CLocale.DigitsAfterDecimalInQuantity);
                            cell.Border.Lines = BorderLines.All;
                            cell.HorzAlign = HorzAlign.Right;


                            col = tblDetails.ColumnCount - 1;

                            cell = tblDetails[col, row];

                            cell.CanGrow = true;
                            cell.Font = font;
                            cell.Text = CFormatHelper.FormatNumber(stktr.TotalAmount, CLocale.DigitsAfterDecimalInAmount);
                            cell.Border.Lines = BorderLines.All;
                            cell.HorzAlign = HorzAlign.Right;
                        }
                    }

                    report.SetParameterValue("lblTotalQuantity", CLocale.GetTextByName("lblTotalQuantity", "Total Quantity"));
                    report.SetParameterValue("valTotalQuantity", totalQty);

                    report.SetParameterValue("lblTotalAmount", CLocale.GetTextByName("lblTotalAmount", "Total Amount"));
                    report.SetParameterValue("valTotalAmount", totalAmt);

                    report.SetParameterValue("lblPreparedBy", CLocale.GetTextByName("lblPreparedBy", "Prepared By"));
                    report.SetParameterValue("valPreparedDate", CFormatHelper.FormDateTime(_StockTransfer.CreatedDate, CLocale.DateFormat));

                    report.SetParameterValue("lblCheckedBy", CLocale.GetTextByName("lblCheckedBy", "Checked By"));
                    report.SetParameterValue("valCheckedBy", _StockTransfer.VerifiedByName ?? "");
                    if (_StockTransfer.VerifiedDate != null)
                    {
                        report.SetParameterValue("valCheckedDate", CFormatHelper.FormDateTime(_StockTransfer.VerifiedDate.Value, CLocale.DateFormat));
                    }

                    report.SetParameterValue("lblApprovedBy", CLocale.GetTextByName("lblApprovedBy", "Approved By"));
                    report.SetParameterValue("valApprovedBy", _StockTransfer.ApprovedByName ?? "");
                    if (_StockTransfer.ApprovedDate != null)
                    {
                        report.SetParameterValue("valApprovedDate", CFormatHelper.FormDateTime(_StockTransfer.ApprovedDate.Value, CLocale.DateFormat));
                    }


                    report.SetParameterValue("lblDispatchedBy", CLocale.GetTextByName("lblDispatchedBy", "Dispatched By"));
                    report.SetParameterValue("valDispatchedBy", _StockTransfer.DispatchedByName ?? "");

                    report.SetParameterValue("lblReceivedBy", CLocale.GetTextByName("lblReceivedBy", "Received By"));
                    report.SetParameterValue("valReceivedBy", _StockTransfer.BranchReceivedByName ?? "");

                    PrintOrPreviewReport(report, heading, _Owner);
                }
            }
            else
            {

                // Any other type: a plain list of the detail lines, one DataTable row each,
                // without grouping by barcode, colour or size.
                DataTable stockTransferItem = new DataTable("ItemStockTransferItemsList");



                stockTransferItem.Columns.Add("ItemCode");
                stockTransferItem.Columns.Add("ItemName");
                // Typed as decimal so the column carries numbers; the other two columns keep the
                // default string type.
                stockTransferItem.Columns.Add("StockTransferred", typeof(decimal));
                stockTransferItem.AcceptChanges();

                


                if (_StockTransfer.ItemStockTransferDetails.Count > 0)
                {
                    // Lines are ordered by SerialNumber here. Lines with blank item codes are
                    // included, unlike in the grouped layouts.
                    var invDetails = _StockTransfer.ItemStockTransferDetails.OrderBy(itm => itm.SerialNumber).ToList();

                    VMItemStockTransferDetails stockTransferDetails = null;

                    int itemCnt = invDetails.Count;

                    for (int loop = 0; loop < itemCnt; loop++)
                    {
                        stockTransferDetails = invDetails[loop];

                        DataRow row = stockTransferItem.NewRow();

                        row["ItemCode"] = stockTransferDetails.ItemCode;
                        row["ItemName"] = stockTransferDetails.ItemName;
                        row["StockTransferred"] = stockTransferDetails.StockTransferred;
                        // row.Table is stockTransferItem, so this appends the row to the list
                        // table.
                        row.Table.Rows.Add(row);
                    }

                    stockTransferItem.AcceptChanges();
                }



                // The table name is what the registered DataSet exposes to the template's data
                // sources.
                stockTransferItem.TableName = "ItemStockTransferItemsList";


                DataSet ds1 = new DataSet();
                ds1.Tables.Add(stockTransferItem);
                
                ds1.AcceptChanges();

                using (Report report = new Report())
                {
                    report.Load(".\\Reports\\ItemsStockTransferDetailsReport.frx");

                    // Registering the DataSet and then enabling every data source in the report
                    // dictionary makes the list rows available to the template's bands.
                    report.RegisterData(ds1);

                    foreach (DataSourceBase item in report.Dictionary.DataSources)
                    {
                        item.Enabled = true;
                    }


                    SetReportHeaderOptions(report);




                    report.SetParameterValue("lblHeading", heading);

                    report.SetParameterValue("lblTransferFrom", CLocale.GetTextByName("TRANSFER_FROM", "Transfer From"));
                    report.SetParameterValue("valTransferFrom", _StockTransfer.TransferFromOfficeName);

                    report.SetParameterValue("lblApprovedDate", CLocale.GetTextByName("APPROVED_DATE", "Approved Date"));

                    if (_StockTransfer.ApprovedDate != null)
                    {
                        report.SetParameterValue("valApprovedDate", _StockTransfer.ApprovedDate.ToString());
                    }


                    report.SetParameterValue("lblTransferTo", CLocale.GetTextByName("TRANSFER_TO", "Transfer To"));
                    report.SetParameterValue("valTransferTo", _StockTransfer.TransferToOfficeName);


                    report.SetParameterValue("lblReceivedDate", CLocale.GetTextByName("RECEIVED_DATE", "Received Date"));
                    if (_StockTransfer.BranchReceivedDate != null)
                    {
                        report.SetParameterValue("valReceivedDate", _StockTransfer.BranchReceivedDate.ToString());
                    }

                    report.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    report.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                    report.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    report.SetParameterValue("hdrStockTransferred", CLocale.GetTextByName("hdrStockTransferred", "Stock Transferred"));


                    // Unlike the other layouts, the total label here goes through
                    // GetFormattedTranslatedLabel with the right-to-left setting.
                    report.SetParameterValue("lblTotalQuantity", GetFormattedTranslatedLabel("lblTotalQuantity", CLocale.RightToLeft, "Total Quantity"));



                    // As in the other branches, printing or preview happens before the using block
                    // disposes the report.
                    PrintOrPreviewReport(report, heading, _Owner);
                }
            }
            


        }
    }
}

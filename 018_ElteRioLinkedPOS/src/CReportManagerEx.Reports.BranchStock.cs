/*
 * Builds FastReport stock and item-movement reports from caller-supplied DataTables and hands each
 * to PrintOrPreviewReport. Every public method returns at once when
 * CAppConfig.ReportsPrintOrPreview equals "None" in any letter case. Otherwise it loads an .frx
 * template from the Reports folder, sets localized labels through CLocale.GetTextByName and prints
 * or previews inside a using block that disposes the report. Data reaches a template in one of two
 * ways: a DataSet is registered for the template's own bands, or the rows of the template table
 * "tblBranchStockDetails" are written cell by cell. BranchItemsStockReport builds a pivot of raw
 * stock rows with one column per size, while BranchItemsStockReportEx expects rows that already
 * carry per-size columns.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using FastReport;
using FastReport.Data;
using FastReport.Table;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace ElteRio.LinkedPOS
{
    public partial class CReportManagerEx
    {
        #region "CReportManagerEx"
        /// <summary>
        /// A _ReportType of 0 pivots raw stock rows into one line per base item code and color,
        /// with one column per size and per-line quantity and amount totals. Any other value
        /// registers the table as a flat list for BranchItemsStockReport.frx.
        /// </summary>
        public static void BranchItemsStockReport(string reportTitle, DataTable dtItemsStockData, IWin32Window _Owner = null, int _ReportType = 0)
        {
            // With printing and previewing turned off, nothing is read, built or loaded.
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            // Only 0 selects the pivot summary; every other number, negative ones included, takes
            // the flat list in the else branch.
            if (_ReportType == 0)
            {
                #region parameters

                // These grand totals add up every row that is grouped, including sizes whose
                // columns do not fit in the template table.
                decimal TotalQuantity = 0.0M, TotalAmount = 0.0M;
                CReportManagerEx.StkTfr currentItem = null;
                // Maps each size text to its table column. Being sorted, it fixes the
                // left-to-right order of the size columns and their headings.
                SortedDictionary<string, int> colToDisplay = new SortedDictionary<string, int>();
                // Holds the summary lines in the order their base code and color were first met,
                // since each SerNo is assigned when the line is created.
                SortedList<int, CReportManagerEx.StkTfr> serialStockListFull = new SortedList<int, CReportManagerEx.StkTfr>();
                // Finds the summary line for a "<baseCode>_<color>" key, so that rows that differ
                // only in size or suffix add into the same line.
                Dictionary<string, CReportManagerEx.StkTfr> codeStockList = new Dictionary<string, CReportManagerEx.StkTfr>();
                // Groups the summary lines by the string formed when their size keys are joined,
                // so that lines with the same set of sizes are printed next to each other.
                Dictionary<string, SortedList<int, CReportManagerEx.StkTfr>> sizeBasedGrouping = new Dictionary<string, SortedList<int, CReportManagerEx.StkTfr>>();
                Dictionary<string, Dictionary<string, Dictionary<string, VMItemStock>>> codeBasedItemStockGrouping = new Dictionary<string, Dictionary<string, Dictionary<string, VMItemStock>>>();
                #endregion parameters
                #region "Fill code based dictionary"
                // A null or empty table skips all grouping: the template still prints, with only
                // its heading row and zero totals.
                if ((dtItemsStockData?.Rows.Count ?? 0) > 0)
                {
                    string baseItemCode = "";
                    VMItemStock itmStock = null;
                    var recordCnt = dtItemsStockData.Rows.Count;
                    for (var i = 0; i < recordCnt; i++)
                    {
                        itmStock = CValueIjector.InjectFrom<VMItemStock>(new VMItemStock(), dtItemsStockData.Rows[i]);
                        // Rows with a blank ItemCode are dropped and add to no total.
                        if (!string.IsNullOrWhiteSpace(itmStock.ItemCode))
                        {
                            // The base code is the text before the first hyphen, so "SH100-RED-42"
                            // gives "SH100". A code with no hyphen, or one that starts with a
                            // hyphen (ix is 0), is kept whole, so "-42" stays "-42".
                            var ix = itmStock.ItemCode.IndexOf("-");
                            if (ix > 0)
                            {
                                baseItemCode = itmStock.ItemCode.Substring(0, ix);
                            }
                            else
                            {
                                baseItemCode = itmStock.ItemCode;
                            }
                            // A base made only of spaces, as in "  -X", is replaced by the item
                            // name, so that the row still lands in a named group.
                            if (string.IsNullOrWhiteSpace(baseItemCode))
                            {
                                baseItemCode = itmStock.ItemName;
                            }
                            if (!codeBasedItemStockGrouping.ContainsKey(baseItemCode))
                            {
                                codeBasedItemStockGrouping[baseItemCode] = new Dictionary<string, Dictionary<string, VMItemStock>>();
                            }
                            // Blank or null color and size become "", so that the color part of
                            // the line key and the size key are never null. All colorless rows of
                            // one base code then share a line.
                            if (string.IsNullOrWhiteSpace(itmStock.ItemColor))
                            {
                                itmStock.ItemColor = "";
                            }
                            if (string.IsNullOrWhiteSpace(itmStock.ItemSize))
                            {
                                itmStock.ItemSize = "";
                            }
                            if (!codeBasedItemStockGrouping[baseItemCode].ContainsKey(itmStock.ItemColor))
                            {
                                codeBasedItemStockGrouping[baseItemCode][itmStock.ItemColor] = new Dictionary<string, VMItemStock>();
                            }
                            if (!codeBasedItemStockGrouping[baseItemCode][itmStock.ItemColor].ContainsKey(itmStock.ItemSize))
                            {
                                codeBasedItemStockGrouping[baseItemCode][itmStock.ItemColor][itmStock.ItemSize] =
                                           CValueIjector.InjectFrom<VMItemStock>(new VMItemStock(), itmStock);
                            }
                            else
                            {
                                codeBasedItemStockGrouping[baseItemCode][itmStock.ItemColor][itmStock.ItemSize].StockAvailable
                                    = itmStock.StockAvailable + codeBasedItemStockGrouping[baseItemCode][itmStock.ItemColor][itmStock.ItemSize].StockAvailable;
                            }
                            // The key joins base code and color with an underscore, so "SH100" in
                            // "RED" gives "SH100_RED".
                            var stkKey = $"{baseItemCode}_{(itmStock.ItemColor ?? "")}";
                            if (!codeStockList.ContainsKey(stkKey))
                            {
                                // The initializer reads Count before the new entry is stored, so
                                // the first line gets SerNo 1, the second 2, and so on. The same
                                // number is then used as its key in serialStockListFull.
                                codeStockList[stkKey] = currentItem =
                                    new CReportManagerEx.StkTfr()
                                    {
                                        SerNo = codeStockList.Count + 1,
                                        ItemCode = baseItemCode,
                                        ItemName = itmStock.ItemName,
                                        Color = itmStock.ItemColor
                                    };
                                serialStockListFull.Add(currentItem.SerNo, currentItem);
                            }
                            else
                            {
                                currentItem = codeStockList[stkKey];
                            }
                            // Each row adds StockAvailable times SellingPricePerUnit to the line
                            // totals. The per-size tuple (quantity, amount) starts from the row's
                            // values, or adds them to the stored tuple. For example, size "M" with
                            // 3 units at 10 stores (3, 30); a second "M" row with 2 units at 10
                            // makes it (5, 50), and the line totals grow by 5 and 50.
                            decimal qty = 0.0M, amt = 0.0M;
                            if (!currentItem.SizeQuantityTotal.ContainsKey(itmStock.ItemSize))
                            {
                                // Add New ItemSize
                                qty = itmStock.StockAvailable;
                                amt = itmStock.StockAvailable * itmStock.SellingPricePerUnit;
                                currentItem.TotalQuantity += qty;
                                currentItem.TotalAmount += amt;
                            }
                            else
                            {
                                qty = itmStock.StockAvailable;
                                amt = itmStock.StockAvailable * itmStock.SellingPricePerUnit;
                                currentItem.TotalQuantity += qty;
                                currentItem.TotalAmount += amt;
                                var tupleData = currentItem.SizeQuantityTotal[itmStock.ItemSize];
                                qty = tupleData.Item1 + itmStock.StockAvailable;
                                amt = tupleData.Item2 + (itmStock.StockAvailable * itmStock.SellingPricePerUnit);
                            }
                            currentItem.SizeQuantityTotal[itmStock.ItemSize] = new Tuple<decimal, decimal>(qty, amt);

                        }
                    }
                    // Grand totals are summed from the finished lines, not from the rows, and so
                    // exclude rows dropped for a blank ItemCode.
                    foreach (var item in serialStockListFull)
                    {
                        TotalQuantity += item.Value.TotalQuantity;
                        TotalAmount += item.Value.TotalAmount;
                    }
                }
                #endregion "Fill code based dictionary"
                // The template path is relative to the process's current directory, not to the
                // executable's folder.
                using (Report frptReport = new Report())
                {
                    frptReport.Load(".\\Reports\\BranchItemsStockSummaryReport.frx");
                    SetReportHeaderOptions(frptReport);
                    frptReport.SetParameterValue("lblHeading", reportTitle);
                    frptReport.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    frptReport.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    frptReport.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));
                    frptReport.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                    frptReport.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));
                    // If the template lacks this table, no grid is filled, but the heading
                    // parameters and grand totals are still set and the report still prints.
                    TableObject fixedHeaderTable = frptReport.FindObject("tblBranchStockDetails") as TableObject;
                    if (fixedHeaderTable != null)
                        {
                            var recCnt = 0;
                            var colCnt = 0;
                            // The last two columns are the quantity and amount totals, so
                            // colsToDrawIn is the index of the quantity-total column and size
                            // columns run from 3 to colsToDrawIn - 1. A 10-column table gives
                            // colsToDrawIn 8 and room for five sizes in columns 3 to 7.
                            var colsToDrawIn = fixedHeaderTable.ColumnCount - 2;
                            // The heading cell's font is reused for every data cell written below.
                            // Columns 0 to 2 are fixed as serial, item and color.
                            Font tCellFont = (fixedHeaderTable[0, 0] as TextObject).Font;
                            // This first pass only gathers sizes and groups; no cells are written
                            // until the column layout is known.
                            foreach (var sk in serialStockListFull)
                            {
                                currentItem = sk.Value;

                                // Column Sizes
                                string colNm = "";
                                // colNm joins the size keys in the order SizeQuantityTotal lists
                                // them, with no separator, so sizes "S" and "M" give "SM". Each
                                // size seen for the first time is recorded with a provisional
                                // index.
                                foreach (var sq in currentItem.SizeQuantityTotal)
                                {
                                    colNm += sq.Key;
                                    if (!colToDisplay.ContainsKey(sq.Key))
                                    {
                                        colToDisplay.Add(sq.Key, colToDisplay.Count);
                                    }
                                }
                                // Lines are added under their SerNo, so within a group they stay
                                // in first-seen order.
                                if (!sizeBasedGrouping.ContainsKey(colNm))
                                {
                                    sizeBasedGrouping[colNm] = new SortedList<int, CReportManagerEx.StkTfr>();
                                }
                                sizeBasedGrouping[colNm].Add(currentItem.SerNo, currentItem);
                            }
                            // The provisional indexes are thrown away. Walking the sorted keys
                            // gives each size the column 3 + its sorted position: sizes met as
                            // "M", "L", "S" sort to "L", "M", "S" and get columns 3, 4 and 5.
                            var newColDic = colToDisplay;
                            colToDisplay = new SortedDictionary<string, int>();
                            foreach (var cts in newColDic)
                            {
                                colToDisplay.Add(cts.Key, colToDisplay.Count + 3);
                            }

                            // The headings are written in the same sorted order starting at column
                            // 3, so each heading sits above the column that colToDisplay gives its
                            // size. Sizes at or past the quantity-total column get no heading.
                            colCnt = 3;
                            foreach (var qx in colToDisplay)
                            {
                                if (colCnt < colsToDrawIn)
                                {
                                    (fixedHeaderTable[colCnt, 0] as TextObject).Text = qx.Key;
                                    colCnt++;
                                }
                            }

                            // outRec renumbers the lines in printed order, since grouping by size
                            // set can put them out of first-seen order.
                            var outRec = 1;
                            foreach (var sk in sizeBasedGrouping.Keys)
                            {
                                foreach (var sk2 in sizeBasedGrouping[sk])
                                {
                                    currentItem = sk2.Value;
                                    recCnt++;
                                    // Row 0 holds the headings, so data rows start at 1. Each line
                                    // appends one row, and recCnt is its index, which relies on
                                    // the template table having only its heading row.
                                    fixedHeaderTable.RowCount++;
                                    fixedHeaderTable.Rows[recCnt].AutoSize = true;

                                    colCnt = 0;
                                    TableCell tCell = fixedHeaderTable[colCnt, recCnt];
                                    tCell.CanGrow = true;
                                    tCell.Font = tCellFont;
                                    // The renumbered SerNo is written back onto the line object
                                    // and shown in column 0.
                                    currentItem.SerNo = outRec++;
                                    tCell.Text = currentItem.SerNo.ToString();
                                    tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;

                                    colCnt = 1;
                                    tCell = fixedHeaderTable[colCnt, recCnt];
                                    tCell.CanGrow = true;
                                    tCell.Font = tCellFont;
                                    tCell.Text = currentItem.ItemCode + " " + currentItem.ItemName;
                                    tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;

                                    colCnt = 2;
                                    tCell = fixedHeaderTable[colCnt, recCnt];
                                    tCell.CanGrow = true;
                                    tCell.Font = tCellFont;
                                    tCell.Text = currentItem.Color;
                                    tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;

                                    colCnt = 3;
                                    // The cells from column 3 up to and including colsToDrawIn are
                                    // blanked and bordered. That last one is the quantity-total
                                    // cell, which is filled later.
                                    while (colCnt <= colsToDrawIn)
                                    {
                                        tCell = fixedHeaderTable[colCnt, recCnt];
                                        tCell.CanGrow = true;
                                        tCell.Font = tCellFont;
                                        tCell.Text = "";
                                        tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;
                                        colCnt++;
                                    }

                                    // Each written size goes in the column of its size heading.
                                    foreach (var sq in currentItem.SizeQuantityTotal.Keys)
                                    {
                                        // A size is written only when its column lies before the
                                        // quantity-total column. Quantities of sizes that do not
                                        // fit are not shown, but they still count in the line and
                                        // grand totals.
                                        if (colToDisplay.ContainsKey(sq) && colToDisplay[sq] < colsToDrawIn)
                                        {
                                            tCell = fixedHeaderTable[colToDisplay[sq], recCnt];
                                            // Item1 of the tuple is the quantity for that size;
                                            // the per-size amount in Item2 is not printed.
                                            tCell.Text = CFormatHelper.FormatNumber(currentItem.SizeQuantityTotal[sq].Item1, CLocale.DigitsAfterDecimalInQuantity);
                                            tCell.CanGrow = true;
                                            tCell.Font = tCellFont;
                                            tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;
                                            tCell.WordWrap = true;
                                        }
                                    }

                                    // This is the same column as colsToDrawIn, so the quantity
                                    // total overwrites the blank that the earlier loop left there.
                                    colCnt = fixedHeaderTable.ColumnCount - 2;
                                    tCell = fixedHeaderTable[colCnt, recCnt];
                                    tCell.CanGrow = true;
                                    tCell.Font = tCellFont;
                                    tCell.Text = CFormatHelper.FormatNumber(currentItem.TotalQuantity, CLocale.DigitsAfterDecimalInQuantity);
                                    tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;
                                    (tCell as TextObject).HorzAlign = HorzAlign.Right;

                                    // The last column holds the line's amount, formatted with the
                                    // amount digits rather than the quantity digits.
                                    colCnt = fixedHeaderTable.ColumnCount - 1;
                                    tCell = fixedHeaderTable[colCnt, recCnt];
                                    tCell.CanGrow = true;
                                    tCell.Font = tCellFont;
                                    tCell.Text = CFormatHelper.FormatNumber(currentItem.TotalAmount, CLocale.DigitsAfterDecimalInAmount);
                                    tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;
                                    (tCell as TextObject).HorzAlign = HorzAlign.Right;
                                }
                            }
                        }
                    // The grand totals are passed as decimals for the template to format; they are
                    // zero when no rows were grouped.
                    frptReport.SetParameterValue("lblTotalQuantity", CLocale.GetTextByName("lblTotalQuantity", "Total Quantity"));
                    frptReport.SetParameterValue("valTotalQuantity", TotalQuantity);
                    frptReport.SetParameterValue("lblTotalAmount", CLocale.GetTextByName("lblTotalAmount", "Total Amount"));
                    frptReport.SetParameterValue("valTotalAmount", TotalAmount);

                    PrintOrPreviewReport(frptReport, reportTitle, _Owner);
                }
            }
            else
            {
                #region "Old Code"
                // A null table is replaced by an empty one with the four columns that the flat
                // template reads, so the report still prints with no rows.
                if (dtItemsStockData == null)
                {
                    dtItemsStockData = new DataTable("ItemsStockList");
                    dtItemsStockData.Columns.Add("ItemCode");
                    dtItemsStockData.Columns.Add("ItemName");
                    dtItemsStockData.Columns.Add("UnitOfMeasureName");
                    dtItemsStockData.Columns.Add("StockAvailable", typeof(decimal));
                    dtItemsStockData.AcceptChanges();
                }

                decimal totalStock = 0.0M;
                for (int i = 0; i < dtItemsStockData.Rows.Count; i++)
                {
                    // DBNull stock is replaced by 0 inside the caller's own table, and the caller
                    // keeps that change.
                    if (dtItemsStockData.Rows[i]["StockAvailable"] == DBNull.Value)
                    {
                        dtItemsStockData.Rows[i]["StockAvailable"] = 0.0M;
                    }
                    totalStock += dtItemsStockData.Rows[i]["StockAvailable"].ToDecimal().Value;
                }

                // The table is renamed to the data source name the template uses. A DataTable can
                // belong to only one DataSet, so Tables.Add throws if the caller's table already
                // belongs to one.
                dtItemsStockData.TableName = "ItemsStockList";
                DataSet dsItemsStockListReportData = new DataSet();
                dsItemsStockListReportData.Tables.Add(dtItemsStockData);
                dsItemsStockListReportData.AcceptChanges();

                using (Report frptReport = new Report())
                {
                    frptReport.Load(".\\Reports\\BranchItemsStockReport.frx");
                    // Registered sources start disabled in FastReport, so every source in the
                    // template dictionary is switched on before printing.
                    frptReport.RegisterData(dsItemsStockListReportData);
                    foreach (DataSourceBase item in frptReport.Dictionary.DataSources)
                    {
                        item.Enabled = true;
                    }
                    SetReportHeaderOptions(frptReport);
                    frptReport.SetParameterValue("lblHeading", reportTitle);
                    frptReport.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    frptReport.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                    frptReport.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    frptReport.SetParameterValue("hdrUOM", CLocale.GetTextByName("hdrUOM", "UOM"));
                    frptReport.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                    frptReport.SetParameterValue("hdrStockAvailable", CLocale.GetTextByName("hdrStockAvailable", "Available Stock"));
                    frptReport.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));
                    frptReport.SetParameterValue("lblTotalStockAvailable", CLocale.GetTextByName("lblTotalStockAvailable", "Total Stock Available"));
                    frptReport.SetParameterValue("lblTotalCashValueOfStockAvailable", CLocale.GetTextByName("lblTotalCashValueOfStockAvailable", "Total Cash Value of Stock Available"));

                    PrintOrPreviewReport(frptReport, reportTitle, _Owner);
                }
                #endregion "Old Code"
            }
        }

        /// <summary>
        /// With _ReportType 0, the grid is filled from rows that already hold SerNo, CommonCode,
        /// ItemName, ItemColor, TotalQuantity and ItemTotal, plus per-size quantities from data
        /// column 9 onward. Any other value prints the same flat list as BranchItemsStockReport.
        /// </summary>
        public static void BranchItemsStockReportEx(string reportTitle, DataTable dtItemsStockData, IWin32Window _Owner = null, int _ReportType = 0)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }
            if (_ReportType == 0)
            {
                #region "Old Code"
                using (Report frptReport = new Report())
                {
                    frptReport.Load(".\\Reports\\BranchItemsStockSummaryReport.frx");
                    SetReportHeaderOptions(frptReport);
                    frptReport.SetParameterValue("lblHeading", reportTitle);
                    frptReport.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    frptReport.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    frptReport.SetParameterValue("hdrColor", CLocale.GetTextByName("COL_COLOR", "Color"));
                    frptReport.SetParameterValue("hdrQty", CLocale.GetTextByName("hdrQty", "Qty"));
                    frptReport.SetParameterValue("hdrTotal", CLocale.GetTextByName("hdrTotal", "Total"));
                    decimal TotalQuantity = 0.0M, TotalAmount = 0.0M;
                    var fixedHeaderTable = frptReport.FindObject("tblBranchStockDetails") as TableObject;
                    if (fixedHeaderTable != null)
                    {
                        // Data column 9 is the first per-size quantity column, and its column name
                        // is the size heading.
                        var colStartsFrom = 9;
                        var recCnt = 0;
                        var colCnt = 0;
                        var colsToDrawIn = fixedHeaderTable.ColumnCount - 2;
                        decimal qty;
                        Font tCellFont = (fixedHeaderTable[0, 0] as TextObject).Font;
                        TableCell tCell = null;

                        colCnt = 3;
                        // Headings come from the names of data columns 9 to 23 and fill table
                        // columns 3 onward until the quantity-total column. A 10-column template
                        // shows only columns 9 to 13. The data table must have at least 24
                        // columns, or Columns[i] throws.
                        for (var i = colStartsFrom; i <= 23; i++)
                        {
                            if (colCnt < colsToDrawIn)
                            {
                                tCell = fixedHeaderTable[colCnt, 0];
                                tCell.Text = dtItemsStockData.Columns[i].ColumnName;
                                colCnt++;
                            }
                        }

                        // Each data row becomes one appended table row, in table order, with no
                        // regrouping or renumbering; the serial number is taken from the SerNo
                        // column as it stands.
                        foreach (DataRow column in dtItemsStockData.Rows)
                        {
                            recCnt++;
                            fixedHeaderTable.RowCount++;
                            fixedHeaderTable.Rows[recCnt].AutoSize = true;

                            colCnt = 0;
                            tCell = fixedHeaderTable[colCnt, recCnt];
                            tCell.CanGrow = true;
                            tCell.Font = tCellFont;
                            tCell.Text = Convert.ToString(column["SerNo"]);
                            tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;

                            colCnt = 1;
                            tCell = fixedHeaderTable[colCnt, recCnt];
                            tCell.CanGrow = true;
                            tCell.Font = tCellFont;
                            tCell.Text = Convert.ToString(column["CommonCode"]) + " " + Convert.ToString(column["ItemName"]);
                            tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;

                            colCnt = 2;
                            tCell = fixedHeaderTable[colCnt, recCnt];
                            tCell.CanGrow = true;
                            tCell.Font = tCellFont;
                            tCell.Text = Convert.ToString(column["ItemColor"]);
                            tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;
                            colStartsFrom = 9;
                            // Fourteen size cells, table columns 3 to 16, are cleared and bordered
                            // on every row, so the template table needs at least 17 columns. Data
                            // columns 9 to 22 feed them in step.
                            for (var i = 1; i <= 14; i++)
                            {
                                colCnt++;
                                tCell = fixedHeaderTable[colCnt, recCnt];
                                tCell.CanGrow = true;
                                tCell.Font = tCellFont;
                                tCell.Text = "";

                                // A size cell is filled only while its data index is below
                                // Columns.Count - 2, which keeps the last two data columns out of
                                // the size cells.
                                if (colStartsFrom < dtItemsStockData.Columns.Count - 2)
                                {
                                    qty = column[colStartsFrom].ToDecimal().Value;
                                    // Zero or negative quantities leave the cell blank instead of
                                    // printing a number.
                                    if (qty > 0.0M)
                                    {
                                        tCell.Text = CFormatHelper.FormatNumber(qty, CLocale.DigitsAfterDecimalInQuantity);
                                    }
                                }
                                tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;
                                colStartsFrom++;
                            }

                            // Convert.ToDecimal throws on DBNull, so TotalQuantity and ItemTotal
                            // need a value on every row. Each value is both shown and added to the
                            // grand total.
                            colCnt = fixedHeaderTable.ColumnCount - 2;
                            tCell = fixedHeaderTable[colCnt, recCnt];
                            tCell.CanGrow = true;
                            tCell.Font = tCellFont;
                            tCell.Text = CFormatHelper.FormatNumber(Convert.ToDecimal(column["TotalQuantity"]), CLocale.DigitsAfterDecimalInQuantity);
                            tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;
                            (tCell as TextObject).HorzAlign = HorzAlign.Right;
                            TotalQuantity += Convert.ToDecimal(column["TotalQuantity"]);

                            colCnt = fixedHeaderTable.ColumnCount - 1;
                            tCell = fixedHeaderTable[colCnt, recCnt];
                            tCell.CanGrow = true;
                            tCell.Font = tCellFont;
                            tCell.Text = CFormatHelper.FormatNumber(Convert.ToDecimal(column["ItemTotal"]), CLocale.DigitsAfterDecimalInAmount);
                            tCell.Border.Lines = BorderLines.Left | BorderLines.Right | BorderLines.Top | BorderLines.Bottom;
                            (tCell as TextObject).HorzAlign = HorzAlign.Right;
                            TotalAmount += Convert.ToDecimal(column["ItemTotal"]);
                        }
                    }
                    frptReport.SetParameterValue("lblTotalQuantity", CLocale.GetTextByName("lblTotalQuantity", "Total Quantity"));
                    frptReport.SetParameterValue("valTotalQuantity", TotalQuantity);
                    frptReport.SetParameterValue("lblTotalAmount", CLocale.GetTextByName("lblTotalAmount", "Total Amount"));
                    frptReport.SetParameterValue("valTotalAmount", TotalAmount);

                    PrintOrPreviewReport(frptReport, reportTitle, _Owner);
                }
                #endregion "Old Code"
            }
            else
            {
                // This branch is the same flat-list path as in BranchItemsStockReport, including
                // its handling of null tables and DBNull stock.
                if (dtItemsStockData == null)
                {
                    dtItemsStockData = new DataTable("ItemsStockList");
                    dtItemsStockData.Columns.Add("ItemCode");
                    dtItemsStockData.Columns.Add("ItemName");
                    dtItemsStockData.Columns.Add("UnitOfMeasureName");
                    dtItemsStockData.Columns.Add("StockAvailable", typeof(decimal));
                    dtItemsStockData.AcceptChanges();
                }

                decimal totalStock = 0.0M;
                for (int i = 0; i < dtItemsStockData.Rows.Count; i++)
                {
                    if (dtItemsStockData.Rows[i]["StockAvailable"] == DBNull.Value)
                    {
                        dtItemsStockData.Rows[i]["StockAvailable"] = 0.0M;
                    }
                    totalStock += dtItemsStockData.Rows[i]["StockAvailable"].ToDecimal().Value;
                }

                dtItemsStockData.TableName = "ItemsStockList";
                DataSet dsItemsStockListReportData = new DataSet();
                dsItemsStockListReportData.Tables.Add(dtItemsStockData);
                dsItemsStockListReportData.AcceptChanges();

                using (Report frptReport = new Report())
                {
                    frptReport.Load(".\\Reports\\BranchItemsStockReport.frx");
                    frptReport.RegisterData(dsItemsStockListReportData);
                    foreach (DataSourceBase item in frptReport.Dictionary.DataSources)
                    {
                        item.Enabled = true;
                    }
                    SetReportHeaderOptions(frptReport);
                    frptReport.SetParameterValue("lblHeading", reportTitle);
                    frptReport.SetParameterValue("hdrSerNo", CLocale.GetTextByName("hdrSer#", "Ser#"));
                    frptReport.SetParameterValue("hdrItemCode", CLocale.GetTextByName("hdrItemCode", "Item Code"));
                    frptReport.SetParameterValue("hdrItemName", CLocale.GetTextByName("hdrItemName", "Item Name"));
                    frptReport.SetParameterValue("hdrUOM", CLocale.GetTextByName("hdrUOM", "UOM"));
                    frptReport.SetParameterValue("hdrPrice", CLocale.GetTextByName("hdrPrice", "Price"));
                    frptReport.SetParameterValue("hdrStockAvailable", CLocale.GetTextByName("hdrStockAvailable", "Available Stock"));
                    frptReport.SetParameterValue("hdrItemTotal", CLocale.GetTextByName("hdrItmTot", "Total"));
                    frptReport.SetParameterValue("lblTotalStockAvailable", CLocale.GetTextByName("lblTotalStockAvailable", "Total Stock Available"));
                    frptReport.SetParameterValue("lblTotalCashValueOfStockAvailable", CLocale.GetTextByName("lblTotalCashValueOfStockAvailable", "Total Cash Value of Stock Available"));

                    PrintOrPreviewReport(frptReport, reportTitle, _Owner);
                }
            }
        }

        public static void ItemsMovementReport(DateTime? fromDate, DateTime? toDate, DataTable dtItemsMovementData, IWin32Window _Owner = null)
        {
            if (string.Compare(CAppConfig.ReportsPrintOrPreview, "None", true) == 0)
            {
                return;
            }

            // The table must not be null, since it is renamed at once. It is then wrapped in a new
            // DataSet under the name the movement template uses.
            dtItemsMovementData.TableName = "ItemsMovementList";
            DataSet dsItemsMovementListReportData = new DataSet();
            dsItemsMovementListReportData.Tables.Add(dtItemsMovementData);
            dsItemsMovementListReportData.AcceptChanges();

            using (Report frptReport = new Report())
            {
                frptReport.Load(".\\Reports\\ItemsMovementReport.frx");
                frptReport.RegisterData(dsItemsMovementListReportData);
                foreach (DataSourceBase item in frptReport.Dictionary.DataSources)
                {
                    item.Enabled = true;
                }
                SetReportHeaderOptions(frptReport);
                // The localized title serves as both the heading parameter and the title passed to
                // PrintOrPreviewReport.
                var rptTitle = CLocale.GetTextByName("ITEMS_MOVEMENT", "Items Movement");
                frptReport.SetParameterValue("lblHeading", rptTitle);
                frptReport.SetParameterValue("lblFromDate", CLocale.GetTextByName("FromDate", "From Date"));
                // Both dates need a value, because Nullable.Value throws InvalidOperationException
                // on null. Each is formatted with the locale's date format.
                frptReport.SetParameterValue("valFromDate", CFormatHelper.FormDateTime(fromDate.Value, CLocale.DateFormat));
                frptReport.SetParameterValue("lblToDate", CLocale.GetTextByName("ToDate", "To Date"));
                frptReport.SetParameterValue("valToDate", CFormatHelper.FormDateTime(toDate.Value, CLocale.DateFormat));
                frptReport.SetParameterValue("hdrDate", CLocale.GetTextByName("hdrDate", "Date"));
                frptReport.SetParameterValue("hdrDescription", CLocale.GetTextByName("hdrDescription", "Description"));
                frptReport.SetParameterValue("hdrDebit", CLocale.GetTextByName("STOCK_IN", "Stock In"));
                frptReport.SetParameterValue("hdrCredit", CLocale.GetTextByName("STOCK_OUT", "Stock Out"));

                PrintOrPreviewReport(frptReport, rptTitle, _Owner);
            }
        }
        #endregion
    }
}

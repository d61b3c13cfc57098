/*
 * Finds free rooms for a date range and guest count, draws them as a floor-by-unit calendar grid,
 * opens a reservation or check-in dialog for a chosen row, and loads an existing reservation's
 * charges and payments into the front-desk tab. btnSearch_Click fetches blocking reservations,
 * filters the units of PropertyFloorPlanMap, and rebuilds GridPropertySearchChart with one row per
 * free unit keyed "floorId_unitId" and one column per day of each month covered. Link clicks and
 * double-clicks on that grid both lead to CreateReservationOrCheckIn, which parses the row key
 * back and reads the same date pickers and guest counter the search used. LoadPropertyReservation
 * fills the m_ reservation, floor, unit and account fields shared with the rest of the control,
 * then refreshes the buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.LinkedPOS.Exceptions;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using TenTec.Windows.iGridLib;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// User Control to interact as a POS Front end for Property Management System
    /// </summary>
    public partial class PropertyFrontDeskControl : UserControl, ISalesTerminalView
    {
        #region "Search for Rooms Tab"

        /// <summary>
        /// Runs in two phases: first it builds searchResult, a map from floor key to free units,
        /// from the reservations returned by the server; then it clears and rebuilds
        /// GridPropertySearchChart from scratch, so each click discards the previous columns and
        /// rows.
        /// </summary>
        private void btnSearch_Click (object sender, EventArgs e)
        {
            // Read UnitTypeId
            int nUnitTypeId = -1;
            // The selected item or its Tag may be null or of another type; either case leaves
            // nUnitTypeId at -1, which means no unit type filter, only the guest range check.
            VMLSTPropertyUnitTypes unitType = (cboSearchPropertyUnitTypes.SelectedItem as CListBoxInt32Item)?.Tag as VMLSTPropertyUnitTypes;
            if (unitType != null)
            {
                nUnitTypeId = unitType.PropertyUnitTypeIdPK;
            }

            // Read Check In Date
            DateTime checkinDt = dtpSearchFrom.Value;

            // Read Check Out Date
            DateTime chekoutDt = dtpSearchTo.Value;

            // Read Guest Count
            int numGuests = (int) nudSearchGuestCount.Value;

            // Get Filter on status
            List<CFilter> filters = new List<CFilter>();
            // One "In" filter on the reservation status column; its values are added as strings
            // and the list is passed through Transform() to GetPropertyReservations.
            CFilter statusFilter = new CFilter
                        {
                            CLRDataType = typeof(int).ToString(),
                            ColumnName = "PropertyReservationStatusIdFK",
                            ContentType = enGridColumnContentType.Number,
                            Operator = "In"
                        };
            // Reservation status ids that block a unit
            statusFilter.Values.Add("2");
            statusFilter.Values.Add("1");
            filters.Add(statusFilter);


            // Dictionary to hold search result
            SortedList<int, List<IPropertyUnit>> searchResult = new SortedList<int, List<IPropertyUnit>>();

            // Filled through the ref argument; if the call leaves it null, the ?. below yields
            // null, null > 0 is false, and every unit falls into the no-reservation branch.
            List<VMPropertyReservations> existingReservations = null;
            CClientContext.Current.LinkedPOS.GetPropertyReservations(filters?.Transform(), false, ref existingReservations);

            // Declared outside the loops but reset to null before each unit's reservations are
            // scanned, so one unit's conflict does not carry over to the next unit.
            VMPropertyReservations existingReservation = null;

            // Walks every floor of PropertyFloorPlanMap; results go into a SortedList, so grid
            // rows later appear in ascending floor-key order.
            foreach (KeyValuePair<int, CPropertyFloor> kvp in this.PropertyFloorPlanMap)
            {
                foreach (IPropertyUnit unit in kvp.Value.FloorObjectList)
                {
                    // Reservations are matched to the unit by both floor id and unit id.
                    List <VMPropertyReservations> unitReservations = existingReservations?.FindAll(pr => pr.PropertyFloorId == unit.PropertyFloorId && pr.PropertyUnitId == unit.PropertyUnitId);
                    if(unitReservations?.Count > 0)         //Try to find out reservations in PropertyUnit
                    {
                        existingReservation = null;
                        // A reservation blocks the unit when the requested stay overlaps it:
                        // check-in inside it, check-out inside it, or the stay covering it whole.
                        // Example: a stay from day 10 to day 12 against a reservation from day 11
                        // to day 15 fails the first test and matches the second; a stay from day 1
                        // to day 30 matches only the third. Bounds are inclusive, so a check-in
                        // equal to a ReserveTo value also counts as a conflict.
                        foreach(VMPropertyReservations reservation in unitReservations)
                        {
                            if(checkinDt >= reservation.ReserveFrom && checkinDt <= reservation.ReserveTo)
                            {
                                existingReservation = reservation;
                                break;
                            }
                            else if(chekoutDt >= reservation.ReserveFrom && chekoutDt <= reservation.ReserveTo)
                            {
                                existingReservation = reservation;
                                break;
                            }
                            else if(checkinDt <= reservation.ReserveFrom && chekoutDt >= reservation.ReserveTo)
                            {
                                existingReservation = reservation;
                                break;
                            }
                        }
                        // Only units with no overlapping reservation reach the type and guest
                        // filters, which are the same as in the no-reservation branch below.
                        if (existingReservation == null)
                        {
                            // The floor entry is created even when no unit on it passes the
                            // filters; the grid phase skips floors with empty lists.
                            if (!searchResult.ContainsKey(kvp.Key))
                            {
                                searchResult.Add(kvp.Key, new List<IPropertyUnit>());
                            }

                            // Without a unit type, a unit qualifies when numGuests lies within
                            // MinGuestAllowed..MaxGuestAllowed, both ends inclusive; with a range
                            // of 1 to 3, two guests pass and four do not.
                            if (nUnitTypeId < 0)
                            {
                                if (numGuests >= unit.PropertyDefinition.MinGuestAllowed &&
                                    numGuests <= unit.PropertyDefinition.MaxGuestAllowed)
                                {
                                    searchResult[kvp.Key].Add(unit);
                                }
                            }
                            else
                            {
                                // With a unit type chosen, the unit's PropertyUnitTypeIdFK must
                                // also equal the selected id.
                                if (unit.PropertyDefinition.PropertyUnitTypeIdFK == nUnitTypeId &&
                                    numGuests >= unit.PropertyDefinition.MinGuestAllowed &&
                                    numGuests <= unit.PropertyDefinition.MaxGuestAllowed)
                                {
                                    searchResult[kvp.Key].Add(unit);
                                }
                            }
                        }
                    }
                    else                                    //No reservation on this unit
                    {
                        // Same filtering as the branch above, applied to units that have no
                        // status-filtered reservation at all.
                        if (!searchResult.ContainsKey(kvp.Key))
                        {
                            searchResult.Add(kvp.Key, new List<IPropertyUnit>());
                        }

                        if (nUnitTypeId < 0)
                        {
                            if (numGuests >= unit.PropertyDefinition.MinGuestAllowed &&
                                numGuests <= unit.PropertyDefinition.MaxGuestAllowed)
                            {
                                searchResult[kvp.Key].Add(unit);
                            }
                        }
                        else
                        {
                            if (unit.PropertyDefinition.PropertyUnitTypeIdFK == nUnitTypeId &&
                                numGuests >= unit.PropertyDefinition.MinGuestAllowed &&
                                numGuests <= unit.PropertyDefinition.MaxGuestAllowed)
                            {
                                searchResult[kvp.Key].Add(unit);
                            }
                        }
                    }
                }
            }

            // Update iGrid by filtered result
            try
            {
                // BeginUpdate suspends repainting while columns and rows are rebuilt; the finally
                // block calls EndUpdate even if building throws.
                this.GridPropertySearchChart.BeginUpdate();
                // Clearing the columns also drops the previous search's day columns, whose number
                // depends on how many months were covered.
                this.GridPropertySearchChart.Cols.Clear();
                this.GridPropertySearchChart.Rows.Clear();

                this.GridPropertySearchChart.ReadOnly = true;
                this.GridPropertySearchChart.RowMode = true;
                this.GridPropertySearchChart.SelRowsBackColor = Color.FromArgb(128, Color.LightSkyBlue);
                this.GridPropertySearchChart.SelRowsForeColor = Color.Crimson;
                this.GridPropertySearchChart.FocusRect = false;
                this.GridPropertySearchChart.DefaultRow.Height = 18;
                this.GridPropertySearchChart.BackColor = Color.White;
                this.GridPropertySearchChart.ForeColor = Color.Black;
                this.GridPropertySearchChart.GridLines.Horizontal.Color = GRIDLINE_COLOR;
                this.GridPropertySearchChart.GridLines.Vertical.Color   = GRIDLINE_COLOR;
                this.GridPropertySearchChart.RowResizeMode      = default(iGRowResizeMode);
                this.GridPropertySearchChart.RowMode            = true;
                this.GridPropertySearchChart.FocusRect          = false;
                this.GridPropertySearchChart.RowSelectionInCellMode = iGRowSelectionInCellModeTypes.None;
                this.GridPropertySearchChart.SelectionMode          = iGSelectionMode.MultiSimple;
                this.GridPropertySearchChart.SelCellsBackColor  = SystemColors.Highlight;
                this.GridPropertySearchChart.SelCellsForeColor  = SystemColors.HighlightText;
                // Two header rows let each month label in row 1 span its day columns while the
                // floor and unit headers span both rows.
                this.GridPropertySearchChart.Header.Rows.Count       = 2;

                this.GridPropertySearchChart.Header.UseXPStyles = false;
                this.GridPropertySearchChart.Header.Appearance = iGControlPaintAppearance.Style3D;
                this.GridPropertySearchChart.Header.BackColor = Color.WhiteSmoke;
                this.GridPropertySearchChart.Header.ForeColor = Color.Black;
                this.GridPropertySearchChart.Header.AllowPress = false;

                // Print it once and keep its properties
                iGCellStyle flrStyle                 = this.GridPropertySearchChart.Cols.Add("flr", CLocale.GetTextByName("FLOOR","Floor"), 100).CellStyle;
                flrStyle.BackColor                   = Color.SandyBrown;
                flrStyle.ForeColor                   = Color.White;
                flrStyle.TextAlign                   = iGContentAlignment.MiddleCenter;
                flrStyle.TextTrimming                = iGStringTrimming.None;
                flrStyle.Font                        = fFloorFont;
                // Header cell in row 0 of the floor column; spanning two rows makes it fill the
                // whole header height.
                iGColHdr flrHdr                      = this.GridPropertySearchChart.Header.Cells[0, "flr"];
                flrHdr.SpanRows                   = 2;
                flrHdr.TextAlign                     = iGContentAlignment.MiddleCenter;

                iGCellStyle unitStyle = this.GridPropertySearchChart.Cols.Add("unt", CLocale.GetTextByName("UNIT","Unit")).CellStyle;
                unitStyle.BackColor                  = Color.FloralWhite;
                unitStyle.ForeColor                  = Color.Black;
                unitStyle.TextAlign                  = iGContentAlignment.MiddleLeft;
                unitStyle.TextTrimming               = iGStringTrimming.None;
                unitStyle.Font                       = fUnitFont;
                iGColHdr untHdr                      = this.GridPropertySearchChart.Header.Cells[0, "unt"];
                untHdr.SpanRows                   = 2;
                untHdr.TextAlign                     = iGContentAlignment.MiddleCenter;

                // Freezes the floor and unit columns, indexes 0 and 1, so they stay visible while
                // the day columns scroll.
                this.GridPropertySearchChart.FrozenArea.ColCount = 2;
                this.GridPropertySearchChart.FrozenArea.ColsEdge.Color = GRIDLINE_COLOR;

                // Both colors are reassigned for every month from monthColor, indexed by the month
                // number.
                Color evenMonthColor = Color.White;
                Color oddMonthColor  = Color.White;

                // Each entry holds the index of a month's first day column, its day count, and a
                // much lighter shade used to tint that month's cells in every unit row.
                List<Tuple<int, int, Color>> monthInfo = new List<Tuple<int, int, Color>>();
                // Starts at the first day of the check-in month, so the calendar shows whole
                // months, including days before check-in and after check-out.
                DateTime orderDate = new DateTime(checkinDt.Year, checkinDt.Month, 1);
                iGColHdr dayHdr = null;
                iGCol dayCol = null;
                int nFirstCol = -1;
                // Going ahead at most up to month 240
                for (int i = checkinDt.Month; i <= 240; i++)
                {
                    // The loop ends once a month starts after the check-out value; the counter i
                    // only caps the number of months, e.g. a check-in in month 3 allows at most
                    // 238 iterations.
                    if (orderDate > chekoutDt)
                    {
                        break;
                    }
                    // One 20-pixel column is added per day of this month, so a 31-day month adds
                    // 31 columns.
                    int nEndDaysCount = DateTime.DaysInMonth(orderDate.Year, orderDate.Month);
                    evenMonthColor = monthColor[orderDate.Month];
                    // The lighter shade paints header row 0 of each day column; the month color
                    // itself paints the month label in row 1.
                    oddMonthColor = ControlPaint.Light(evenMonthColor);
                    nFirstCol = -1;
                    for (int j = 0; j < nEndDaysCount; j++)
                    {
                        DateTime ordCurDate = orderDate.AddDays(j);
                        dayCol = this.GridPropertySearchChart.Cols.Add(ordCurDate.Day.ToString(), 20);
                        // The column key carries the full date as dd-MM-yyyy, which the selection
                        // handler reads back as ColKey.
                        dayCol.Key = ordCurDate.ToString("dd-MM-yyyy");

                        dayHdr              = this.GridPropertySearchChart.Header.Cells[0, dayCol.Index];
                        dayHdr.TextAlign    = iGContentAlignment.TopCenter;
                        dayHdr.BackColor    = oddMonthColor;

                        dayHdr              = this.GridPropertySearchChart.Header.Cells[1, dayCol.Index];
                        dayHdr.TextAlign    = iGContentAlignment.TopCenter;
                        dayHdr.Value        = ordCurDate.Day.ToString();

                        // Remembers the index of the month's first day column for the spanning
                        // label and for monthInfo.
                        if (nFirstCol == -1)
                        {
                            nFirstCol = dayCol.Index;
                        }
                    }
                    // The first day cell of header row 1 spans all the month's days and takes the
                    // month label in place of its day number; for a 30-day month starting at index
                    // 2 the label covers indexes 2 to 31.
                    this.GridPropertySearchChart.Header.Cells[1, nFirstCol].SpanCols = nEndDaysCount;
                    this.GridPropertySearchChart.Header.Cells[1, nFirstCol].Value = orderDate.ToString("MMM-yyyy");
                    this.GridPropertySearchChart.Header.Cells[1, nFirstCol].Font = fFloorFont;
                    this.GridPropertySearchChart.Header.Cells[1, nFirstCol].BackColor = evenMonthColor;

                    // Lightens four times so the row tint stays far paler than the header color.
                    monthInfo.Add(new Tuple<int, int, Color>(nFirstCol, nEndDaysCount, ControlPaint.Light(ControlPaint.Light(ControlPaint.Light(ControlPaint.Light(oddMonthColor))))));

                    // Moving from the first of one month to the first of the next keeps orderDate
                    // on day 1, so DaysInMonth and AddDays stay aligned.
                    orderDate = orderDate.AddMonths(1);
                }

                untHdr.TextAlign                     = iGContentAlignment.MiddleCenter;

                // Action column after the last day column; every row shows the same
                // DefaultCellValue, chosen once for the whole search.
                iGCol TaxCol = this.GridPropertySearchChart.Cols.Add("   ", COL_WIDTH_TAX);
                // Compares only year, month and day, so a check-in picker at any time today gives
                // "Check In" and any other day gives "Reserve"; CreateReservationOrCheckIn uses
                // the same test to pick its dialog, so label and dialog agree.
                if(checkinDt.Year == DateTime.Today.Year && checkinDt.Month == DateTime.Today.Month && checkinDt.Day == DateTime.Today.Day)
                { TaxCol.DefaultCellValue = CLocale.GetTextByName("CHECK_IN", "Check In");}
                else
                { TaxCol.DefaultCellValue = CLocale.GetTextByName("RESERVE", "Reserve");}
                TaxCol.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
                TaxCol.ColHdrStyle.TextAlign = iGContentAlignment.MiddleCenter;

                // Add the hyperlink
                if (!this.hyperLinkMgr.IsAttached)
                {
                    // Handlers are wired only on the first attach; later searches reuse the
                    // attached manager, so repeated searches do not add the handlers again and
                    // make one link click fire several times.
                    this.hyperLinkMgr.CellIsLink   += hyperLinkMgr_CellIsLink;
                    this.hyperLinkMgr.CellLinkClick+= hyperLinkMgr_CellLinkClick;

                    this.hyperLinkMgr.Attach(this.GridPropertySearchChart);
                }

                // Temp variables
                int nCurUnitId  = -1;
                int nCurFloorId = -1;
                string sCurFloorName = "";
                CPropertyFloor curFloorMap = null;
                string sRowKey = "";
                // Builds one row per free unit, floor by floor; rows of a floor are contiguous,
                // which lets MergeCellsInCols join their repeated floor names.
                foreach (KeyValuePair<int, List<IPropertyUnit>> kvp in searchResult)
                {
                    // kvp.Key is the PropertyFloorPlanMap key, while the row key below uses the
                    // floor's PropertyFloorId; CreateReservationOrCheckIn looks the floor up in
                    // the map by the parsed id, so the two must match.
                    curFloorMap = this.PropertyFloorPlanMap[kvp.Key];
                    if (kvp.Value.Count <= 0)
                        continue;

                    nCurFloorId = curFloorMap.PropertyFloorId;
                    sCurFloorName = curFloorMap.PropertyFloorName;

                    iGRow floorRow = null;
                    foreach (IPropertyUnit unit in kvp.Value)
                    {
                        nCurUnitId = unit.PropertyDefinition.PropertyUnitId;

                        floorRow    = this.GridPropertySearchChart.Rows.Add();
                        // The row key "floorId_unitId", such as "3_12", is the only link between a
                        // grid row and its unit; the click and selection handlers split it on '_'.
                        floorRow.Key = sRowKey = string.Format("{0}_{1}", nCurFloorId, nCurUnitId);
                        floorRow.Cells["flr"].Value = sCurFloorName;

                        // Add the Unit
                        iGCell cCurUnit     = floorRow.Cells["unt"];
                        cCurUnit.Value      = unit.PropertyDefinition.PropertyUnitName;
                        cCurUnit.ForeColor  = Color.DimGray;
                        cCurUnit.Font       = fTaskFont;

                        int nCurMonthLastCol = -1;
                        Color curColor = Color.White;
                        // Tints each month's day cells with its monthInfo shade; a first month at
                        // index 2 with 31 days colors indexes 2 to 32, and the next month starts
                        // at 33.
                        for (int nMI = 0; nMI < monthInfo.Count; nMI++)
                        {
                            int nMonthFirstCol = monthInfo[nMI].Item1;
                            nCurMonthLastCol = nMonthFirstCol + monthInfo[nMI].Item2;
                            curColor = monthInfo[nMI].Item3;
                            for (int colIndex = nMonthFirstCol; colIndex < nCurMonthLastCol; colIndex ++)
                            {
                                floorRow.Cells[colIndex].BackColor = curColor;
                                floorRow.Cells[colIndex].Style.BackColor = curColor;
                            }
                        }
                    }
                }

                // Merges adjacent equal floor names into one cell; both fixed columns are then
                // sized to their content.
                this.GridPropertySearchChart.MergeCellsInCols("flr");
                this.GridPropertySearchChart.Cols["flr"].AutoWidth();
                this.GridPropertySearchChart.Cols["unt"].AutoWidth();
            }
            finally
            {
                this.GridPropertySearchChart.EndUpdate();
            }
        }

        /// <summary>
        /// The action column's DefaultCellValue is one of these two localized labels, so its cells
        /// become links; the match ignores case.
        /// </summary>
        private void hyperLinkMgr_CellIsLink (object sender, iGHyperlinkCellManager.iGHCMCellIsLinkEventArgs e)
        {
            e.IsLink = e.Cell.Text.StartsWith(CLocale.GetTextByName("RESERVE","Reserve"), StringComparison.InvariantCultureIgnoreCase) ||
                       e.Cell.Text.StartsWith(CLocale.GetTextByName("CHECK_IN","Check In"), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// This and the double-click handler pass only the row index on, so which column was
        /// clicked does not matter.
        /// </summary>
        private void hyperLinkMgr_CellLinkClick (object sender, iGHyperlinkCellManager.iGHCMCellLinkClickEventArgs e)
        {
            if (e == null || e.Cell == null)
            {
                return;
            }

            CreateReservationOrCheckIn(e.Cell.RowIndex);

        }

        /// <summary>
        /// A double-click on any cell of a row, not only the link, opens the same dialog for that
        /// row.
        /// </summary>
        private void GridPropertySearchChart_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            CreateReservationOrCheckIn(e.RowIndex);
        }

        /// <summary>
        /// Acts only on multi-cell selections: it finds the topmost selected row and the leftmost
        /// and rightmost selected columns, then reads that row's key and the two column keys.
        /// </summary>
        private void GridPropertySearchChart_SelectionChanged(object sender, EventArgs e)
        {
            if (this.GridPropertySearchChart.SelectedCells?.Count > 1)
            {
                // Starts at the extreme int values so the first selected cell always replaces
                // them.
                int nFirstRow = int.MaxValue;
                int nFirstCol = int.MaxValue;
                int nLastCol = int.MinValue;
                foreach (iGCell cell in this.GridPropertySearchChart.SelectedCells)
                {
                    if (cell.RowIndex < nFirstRow)
                    {
                        nFirstRow = cell.RowIndex;
                    }

                    if (cell.ColIndex < nFirstCol)
                    {
                        nFirstCol = cell.ColIndex;
                    }

                    if (cell.ColIndex > nLastCol)
                    {
                        nLastCol = cell.ColIndex;
                    }
                }
                // Keys are read from the topmost row only, so a selection over several rows is
                // reduced to that row.
                string rowKey = this.GridPropertySearchChart.Rows[nFirstRow].Key;
                string firstColKey = this.GridPropertySearchChart.Rows[nFirstRow].Cells[nFirstCol].ColKey;
                string lastColKey = this.GridPropertySearchChart.Rows[nFirstRow].Cells[nLastCol].ColKey;

                if (!string.IsNullOrWhiteSpace(rowKey) && !string.IsNullOrWhiteSpace(firstColKey) && string.IsNullOrWhiteSpace(lastColKey))
                {
                    // Parses the row key the same way as CreateReservationOrCheckIn; the ?? -1
                    // turns a null conversion result into -1.
                    string[] vals = rowKey.Split('_');
                    if (vals != null && vals.Length >= 2)
                    {
                        int nFloorId = CTypeHelper.ToInt32(vals[0], -1) ?? -1;
                        int nUnitId = CTypeHelper.ToInt32(vals[1], -1) ?? -1;
                        if (nFloorId > -1)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new reservation for the unit of the given grid row and shows it in a modal
        /// dialog; dates and guest count are read from the search controls at call time, not from
        /// the search that built the grid.
        /// </summary>
        private void CreateReservationOrCheckIn(int nRowIndex)
        {
            // A negative row index is ignored.
            if (nRowIndex < 0)
            {
                return;
            }

            int nFloorId = -1;
            string sFloorName = "";
            int nUnitId = -1;
            string sUnitName = "";
            DateTime checkinDt = dtpSearchFrom.Value;
            DateTime chekoutDt = dtpSearchTo.Value;
            int numGuests = (int)nudSearchGuestCount.Value;

            // A row without a parsable key leaves both ids at -1, and no dialog opens.
            string sRowKey = this.GridPropertySearchChart.Rows[nRowIndex].Key;
            if (!string.IsNullOrWhiteSpace(sRowKey))
            {
                string[] vals = sRowKey.Split('_');
                if (vals != null && vals.Length >= 2)
                {
                    nFloorId = CTypeHelper.ToInt32(vals[0], -1) ?? -1;
                    nUnitId = CTypeHelper.ToInt32(vals[1], -1) ?? -1;
                }
            }

            if (nFloorId > -1 && nUnitId > -1)
            {
                // The floor must be in PropertyFloorPlanMap under the parsed id, and its
                // FloorObjectList must hold a unit with the parsed PropertyUnitId.
                sFloorName = PropertyFloorPlanMap[nFloorId].PropertyFloorName;
                sUnitName = PropertyFloorPlanMap[nFloorId].FloorObjectList.FirstOrDefault(unit => unit.PropertyUnitId == nUnitId).PropertyDefinition.PropertyUnitName;

                // A new Guid string becomes the reservation id with Action set to Add; the whole
                // guest count goes into GuestCountAdults.
                VMPropertyReservations reservation = new VMPropertyReservations
                {
                    Action = enAction.Add,
                    PropertyReservationIdPK = Guid.NewGuid().ToString(),
                    PropertyFloorId = nFloorId,
                    PropertyFloorName = sFloorName,
                    PropertyUnitId = nUnitId,
                    PropertyUnitName = sUnitName,
                    ReserveFrom = checkinDt,
                    ReserveTo = chekoutDt,
                    GuestCountAdults = numGuests
                };

                // Same today test as the action column label, so a "Check In" link opens the
                // check-in dialog and a "Reserve" link the reservation dialog.
                if(checkinDt.Year == DateTime.Today.Year && checkinDt.Month == DateTime.Today.Month && checkinDt.Day == DateTime.Today.Day)
                {
                    using (PropertyUnitCheckinDialog reserveDlg = new PropertyUnitCheckinDialog())
                    {
                        reserveDlg.PropertyFloorId = nFloorId;
                        reserveDlg.PropertyFloorName = sFloorName;
                        reserveDlg.PropertyUnitId = nUnitId;
                        reserveDlg.PropertyUnitName = sUnitName;
                        reserveDlg.PropertyReservation = reservation;

                        // Modal against the hosting form; the dialog result is not read here, and
                        // the using block disposes the dialog afterwards.
                        reserveDlg.ShowDialog(this.FindForm());
                    }
                }
                else
                {
                    using (PropertyUnitReservationDialog reserveDlg = new PropertyUnitReservationDialog())
                    {
                        reserveDlg.PropertyFloorId = nFloorId;
                        reserveDlg.PropertyFloorName = sFloorName;
                        reserveDlg.PropertyUnitId = nUnitId;
                        reserveDlg.PropertyUnitName = sUnitName;
                        reserveDlg.PropertyReservation = reservation;

                        reserveDlg.ShowDialog(this.FindForm());
                    }
                }
            }
        }
        #endregion "Search for Rooms Tab"

        #region "Current Reservation Details Tab"

        /// <summary>
        /// Loads a reservation by id into m_PropertyReservation, copies its floor and unit into the
        /// control's fields, switches to FRONT_DESK, and fills the charges and payments grids with
        /// running totals.
        /// </summary>
        private void LoadPropertyReservation(string _PropertyReservationId)
        {
            // Both grids are cleared before the fetch, so a null result still leaves them empty.
            this.GridPropertyCharges.Rows.Clear();
            this.GridGuestPayments.Rows.Clear();

            CClientContext.Current.LinkedPOS.GetPropertyReservation(_PropertyReservationId, ref m_PropertyReservation);
            if (m_PropertyReservation == null)
            {
                return;
            }

            // Marks the loaded reservation with enAction.Update, as opposed to the enAction.Add
            // given to new ones in CreateReservationOrCheckIn.
            m_PropertyReservation.Action    = enAction.Update;
            m_PropertyFloorId               = m_PropertyReservation.PropertyFloorId;
            m_PropertyFloorName             = m_PropertyReservation.PropertyFloorName;
            m_PropertyUnitId                = m_PropertyReservation.PropertyUnitId;
            m_PropertyUnitName              = m_PropertyReservation.PropertyUnitName;

            this.ctrlTabFrontDesk.SelectedTab       = FRONT_DESK;
            // The status id is cast to enPropertyReservationStatus and its enum name used as the
            // localization key.
            this.lblBookingOrCheckedIn.Text         = CLocale.GetTextByName(((enPropertyReservationStatus)m_PropertyReservation.PropertyReservationStatusIdFK).ToString());
            this.lblReservationNo.Text              = m_PropertyReservation.ReservationNumber.ToString();
            this.lblFloorName.Text                  = m_PropertyFloorName;
            this.lblUnitName.Text                   = m_PropertyUnitName;

            // The account becomes Guest only when the call returns ER_OK with a non-null account;
            // the customer label uses AccountName either way.
            if (CClientContext.Current.LinkedPOS.GetAccount(m_PropertyReservation.AccountIdFK, ref m_Account) == enReturnCode.ER_OK && m_Account != null)
            {
                m_PropertyReservation.Guest = m_Account;
            }
            this.lblCustomer.Text                   = m_PropertyReservation.AccountName;

            // Get and Show Reservation Charges
            decimal dblCharges      = 0.0m;
            decimal dblTaxable      = 0.0m;
            decimal dblTax          = 0.0m;
            decimal dblNetCharges   = 0.0m;
            decimal dblPaid         = 0.0m;

            // The charge totals and all seven summary labels are set only when at least one
            // billing line exists.
            if (m_PropertyReservation.PropertyReservationBilling?.Count > 0)
            {
                int nCount = m_PropertyReservation.PropertyReservationBilling.Count;

                // Sort based on SerialNumber
                m_PropertyReservation.PropertyReservationBilling = m_PropertyReservation.PropertyReservationBilling.OrderBy(pr => pr.SerialNumber).ToList();

                VMPropertyReservationBilling charge = null;
                DataGridViewRow dgvRow = null;
                DataGridViewTextBoxCell txtCell = null;
                for (int i = 0; i < nCount; i++)
                {
                    charge = m_PropertyReservation.PropertyReservationBilling[i];

                    dgvRow = new DataGridViewRow();

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = CFormatHelper.FormDateTime(charge.BillingDate, CLocale.DateFormat);
                    dgvRow.Cells.Add(txtCell);

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = charge.Description;
                    dgvRow.Cells.Add(txtCell);

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = CFormatHelper.FormatNumber(charge.BillingAmount, CLocale.DigitsAfterDecimalInAmount);
                    txtCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvRow.Cells.Add(txtCell);

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = CFormatHelper.FormatNumber(charge.TaxableBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                    txtCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvRow.Cells.Add(txtCell);

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = CFormatHelper.FormatNumber(charge.TaxAmount, CLocale.DigitsAfterDecimalInAmount);
                    txtCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvRow.Cells.Add(txtCell);

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = CFormatHelper.FormatNumber(charge.NetBillingAmount, CLocale.DigitsAfterDecimalInAmount);
                    txtCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvRow.Cells.Add(txtCell);

                    dgvRow.Tag = charge;

                    this.GridPropertyCharges.Rows.Add(dgvRow);

                    dblCharges      += charge.BillingAmount;
                    dblTaxable      += charge.TaxableBillingAmount;
                    dblTax          += charge.TaxAmount;
                    dblNetCharges   += charge.NetBillingAmount;
                }

                // Until payments are read, Paid shows zero and Due and Balance both equal the net
                // total.
                this.lblSubTotalValue.Text = CFormatHelper.FormatNumber(dblCharges, CLocale.DigitsAfterDecimalInAmount);
                this.lblTaxableValue.Text  = CFormatHelper.FormatNumber(dblTaxable, CLocale.DigitsAfterDecimalInAmount);
                this.lblTaxValue.Text      = CFormatHelper.FormatNumber(dblTax, CLocale.DigitsAfterDecimalInAmount);
                this.lblTotalValue.Text    = CFormatHelper.FormatNumber(dblNetCharges, CLocale.DigitsAfterDecimalInAmount);
                this.lblDueValue.Text      = CFormatHelper.FormatNumber(dblNetCharges, CLocale.DigitsAfterDecimalInAmount);
                this.lblPaidValue.Text     = CFormatHelper.FormatNumber(0.0m, CLocale.DigitsAfterDecimalInAmount);
                this.lblBalanceValue.Text  = CFormatHelper.FormatNumber(dblNetCharges, CLocale.DigitsAfterDecimalInAmount);
            }

            // Payments overwrite Due, Paid and Balance. Net charges of 100.00 with payments of
            // 30.00 and 20.00 give Paid 50.00 and Balance 50.00; with no billing lines
            // dblNetCharges stays 0, so the same payments give Balance -50.00.
            if (m_PropertyReservation.PropertyReservationPayments?.Count > 0)
            {
                int nCount = m_PropertyReservation.PropertyReservationPayments.Count;

                VMPropertyReservationPayments payment = null;
                DataGridViewRow dgvRow = null;
                DataGridViewTextBoxCell txtCell = null;
                for (int i = 0; i < nCount; i++)
                {
                    payment = m_PropertyReservation.PropertyReservationPayments[i];

                    dgvRow = new DataGridViewRow();

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = CFormatHelper.FormDateTime(payment.PaymentDate, CLocale.DateFormat);
                    dgvRow.Cells.Add(txtCell);

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = payment.Description;
                    dgvRow.Cells.Add(txtCell);

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = payment.PaymentModeName;
                    dgvRow.Cells.Add(txtCell);

                    txtCell = new DataGridViewTextBoxCell();
                    txtCell.Value = CFormatHelper.FormatNumber(payment.Amount, CLocale.DigitsAfterDecimalInAmount);
                    txtCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvRow.Cells.Add(txtCell);

                    dgvRow.Tag = payment;

                    this.GridGuestPayments.Rows.Add(dgvRow);

                    dblPaid += payment.Amount;
                }

                this.lblDueValue.Text        = CFormatHelper.FormatNumber(dblNetCharges, CLocale.DigitsAfterDecimalInAmount);
                this.lblPaidValue.Text       = CFormatHelper.FormatNumber(dblPaid, CLocale.DigitsAfterDecimalInAmount);
                this.lblBalanceValue.Text    = CFormatHelper.FormatNumber(dblNetCharges - dblPaid, CLocale.DigitsAfterDecimalInAmount);
            }

            // Reached only when a reservation was loaded; the early return above skips it.
            EnableDisableButtons();
        }
        #endregion "Current Reservation Details Tab"
    }
}

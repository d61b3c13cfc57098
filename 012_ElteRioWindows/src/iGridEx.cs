/*
 * Extends the third-party iGrid control with helpers for building columns and rows, theme colours,
 * keyboard movement while editing, a right-click Copy menu, per-column "apply to all" header
 * buttons, export to an .xlsx file through OfficeOpenXml, and print preview. AddColumn is the
 * centre: it appends a grid column, records its definition in the Columns dictionary by column
 * key, and may add a footer aggregate, a header button or a non-printable entry. SetCellValue,
 * Grid_AfterCommitEdit and ApplyToAllCellsButton_Click look definitions up in that dictionary, so
 * a column must be added through AddColumn before its key is used there. AddImageColumn feeds only
 * the cursor map and the non-printable map, which OnCellMouseEnter and the print manager's
 * FilterCol handler read.
 */
using ElteRio.Common;
using ElteRio.DbClient;
using ElteRio.Windows.Theme;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using TenTec.Windows.iGridLib.Filtering;
using TenTec.Windows.iGridLib.Printing;

namespace ElteRio.Windows
{
    /// <summary>
    /// The grid subscribes to the static ThemeRenderer.OnThemeChanged event when it is constructed,
    /// and Dispose removes that subscription.
    /// </summary>
    public class iGridEx : iGrid
    {
        public readonly object SyncLocker = new object();
        public string Title { get => m_Title; set => m_Title = value; }

        /// <summary>
        /// All four delegates reuse iGAfterCommitEditEventArgs. For bulk updates these arguments
        /// are built from a row and column index, not taken from a real edit.
        /// </summary>
        public delegate void BulkUpdateCellValueChanged(object sender, iGAfterCommitEditEventArgs e);
        public delegate void BulkUpdateCompleted();
        public delegate void CellCheckStateChanged(object sender, iGAfterCommitEditEventArgs e);
        public delegate void CellValueChanged(object sender, iGAfterCommitEditEventArgs e);

        /// <summary>
        /// OnCellValueChanged is raised for committed edits in non-check columns and
        /// OnCellCheckStateChanged for check columns. The bulk events come only from the
        /// apply-to-all button.
        /// </summary>
        public event CellValueChanged OnCellValueChanged;
        public event BulkUpdateCompleted OnBulkUpdateCompleted;
        public event CellCheckStateChanged OnCellCheckStateChanged;
        public event BulkUpdateCellValueChanged OnBulkUpdateCellValueChanged;

        /// <summary>
        /// COL_WIDTH is the fixed width of image columns. ROW_HEIGHT is used as the height of every
        /// row made by AddRow and as the initial width of the apply-to-all button.
        /// </summary>
        public const int COL_WIDTH = 28;
        public const int ROW_HEIGHT = 26;

        /// <summary>
        /// Both fonts are created lazily as bold copies of the grid font as it is at that moment,
        /// are shared by all headers or by the footer, and are disposed in Dispose.
        /// </summary>
        private Font m_ColHeaderFont;
        private Font m_ColFooterFont;

        /// <summary>
        /// Mirrors the editor text box's text, refreshed on every TextBoxTextChanged.
        /// </summary>
        private string m_TextBoxText = "";
        /// <summary>
        /// Keyed by grid column index. Only image columns added with a non-null cursor get an entry
        /// here.
        /// </summary>
        private Dictionary<int, Cursor> m_CursorMap = new Dictionary<int, Cursor>();
        /// <summary>
        /// Keyed by grid column index. GridPrintManager_FilterCol drops every column found here
        /// from printing.
        /// </summary>
        private Dictionary<int, iGridColDef> m_NonPrintableColumns = new Dictionary<int, iGridColDef>();

        /// <summary>
        /// Keyed by the iGrid column key with case-insensitive comparison, so "Qty" and "QTY" are
        /// the same entry. A second AddColumn with the same key replaces the earlier definition.
        /// </summary>
        public Dictionary<string, iGridColDef> Columns = new Dictionary<string, iGridColDef>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// The print manager is bound to this grid in the constructor. The filter manager stays
        /// detached until AddFilters is called.
        /// </summary>
        private iGPrintManager m_GridPrintManager = new iGPrintManager();
        private iGAutoFilterManager m_GridFilterManager = new iGAutoFilterManager();

        private string m_Title = "";
        /// <summary>
        /// One shared menu serves every cell. It is shown on right mouse-up at the pointer
        /// position.
        /// </summary>
        private ContextMenuStrip m_ContextMenu = new ContextMenuStrip()
        {
            AutoSize = true,
            Name = "ContextMenu",
            Size = new Size(200, 30),
            Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)))
        };
        /// <summary>
        /// Its Tag holds the mouse-up arguments of the latest right click, which the click handler
        /// uses to find the cell to copy.
        /// </summary>
        private ToolStripMenuItem m_ContextMenuItemCopy = new ToolStripMenuItem()
        {
            AutoSize = true,
            Text = "COPY",
            Size = new Size(199, 30),
            Name = "ContextMenuItemCopy",
            Image = Properties.Resources.copy_16x16,
            Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)))
        };

        public iGridEx() : base()
        {
            // A single click opens the cell editor.
            SingleClickEdit = true;

            this.TextBoxKeyDown += Grid_TextBoxKeyDown;
            this.AfterCommitEdit += Grid_AfterCommitEdit;
            this.TextBoxTextChanged += Grid_TextBoxTextChanged;
            this.CustomDrawColHdrBackground += Grid_CustomDrawColHdrBackground;
            this.CellMouseUp += Grid_CellMouseUp;

            // The print manager is told to fit all columns on the page and to print cell controls
            // and the group box. Its FilterCol event lets the grid remove non-printable columns.
            m_GridPrintManager.Grid = this;
            m_GridPrintManager.FitColsOnPage = iGFitColsOnPage.All;
            m_GridPrintManager.PrintCellControls = iGPrintCellControls.All;
            m_GridPrintManager.PrintGroupBox = iGPrintGroupBox.All;
            m_GridPrintManager.PrintingOptions = iGPrintingOptions.All;
            m_GridPrintManager.FilterCol += GridPrintManager_FilterCol;

            // The footer gets the current theme colours right away. ApplyTheme sets the same
            // colours again once a handle exists or the theme changes.
            this.Footer.SeparatingLine.Width = 2;
            this.Footer.SeparatingLine.Color = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
            this.Footer.BackColor = ThemeRenderer.Theme.GridFooterBackColor;
            this.Footer.ForeColor = ThemeRenderer.Theme.GridFooterForeColor;

            // This subscription is removed in Dispose, so the static event does not keep the grid
            // alive.
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;

            // The localized text replaces the initializer's "COPY", falling back to "Copy" when no
            // translation is found.
            m_ContextMenuItemCopy.Text = CLocale.GetTextByName("COPY", "Copy");
            // Reads the cell position from the Tag set by Grid_CellMouseUp and puts the cell
            // value, converted to a string, on the clipboard. An empty or null value leaves the
            // clipboard unchanged. Exceptions from reading the cell or writing the clipboard are
            // swallowed.
            m_ContextMenuItemCopy.Click += (object sndr, EventArgs evt) =>
            {
                ToolStripMenuItem parent = sndr as ToolStripMenuItem;
                if(parent != null)
                {
                    iGCellMouseUpEventArgs e = parent.Tag as iGCellMouseUpEventArgs;
                    if(e != null)
                    {
                        try
                        {
                            string text = Convert.ToString(this.Cells[e.RowIndex, e.ColIndex].Value);
                            if(!string.IsNullOrEmpty(text))
                            {
                                Clipboard.SetText(text);
                            }
                        }
                        catch { }
                    }
                }
            };
            m_ContextMenu.Items.Add(m_ContextMenuItemCopy);
        }

        /// <summary>
        /// Re-colours the grid whenever the application theme changes.
        /// </summary>
        private void ThemeRenderer_OnThemeChanged(IntegrationKit.ITheme Theme)
        {
            this.ApplyTheme();
        }

        /// <summary>
        /// ApplyTheme does nothing while there is no window handle, so it is run again here once
        /// the handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            this.ApplyTheme();
        }

        /// <summary>
        /// Switches the cursor to the one mapped for the hovered column, or back to the default
        /// cursor. Negative row indexes and out-of-range columns leave the cursor as it is. The
        /// cursor is assigned only when it differs, which avoids needless cursor changes on every
        /// cell entry.
        /// </summary>
        protected override void OnCellMouseEnter(iGCellMouseEnterLeaveEventArgs e)
        {
            base.OnCellMouseEnter(e);

            int row = e.RowIndex;
            if (row < 0) return;

            int col = e.ColIndex;
            if (col < 0 || col >= this.Cols.Count) return;

            if (m_CursorMap.ContainsKey(col))
            {
                if (this.Cursor != m_CursorMap[col])
                {
                    this.Cursor = m_CursorMap[col];
                }
            }
            else if (this.Cursor != Cursors.Default)
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends a fixed-width, read-only, non-selectable column that cannot be sized, moved or
        /// grouped. It is not added to Columns, so SetCellValue ignores its key and its cells must
        /// be set directly. Unless _PrintCol is true, a definition built on the spot is stored as
        /// non-printable.
        /// </summary>
        public void AddImageColumn(string _Key, Cursor _Cursor = null, bool _PrintCol = false)
        {
            this.Cols.Count += 1;
            int nNewColIndex = this.Cols.Count - 1;
            iGColHdr _ColHdr = this.Header.Cells[0, nNewColIndex];
            _ColHdr.SortInfoVisible = iGBool.False;
            _ColHdr.Col.Key = _Key;
            _ColHdr.Col.AllowSizing = false;
            _ColHdr.Col.AllowMoving = false;
            _ColHdr.Col.AllowGrouping = false;
            _ColHdr.Col.MaxWidth = COL_WIDTH;
            _ColHdr.Col.MaxWidth = COL_WIDTH;
            _ColHdr.Col.Width = COL_WIDTH;
            _ColHdr.CustomDrawFlags = iGCustomDrawFlags.Background;
            _ColHdr.Col.CellStyle.ReadOnly = iGBool.True;
            _ColHdr.Col.CellStyle.Selectable = iGBool.False;
            if (_Cursor != null)
            {
                m_CursorMap[nNewColIndex] = _Cursor;
            }
            if (!_PrintCol)
            {
                m_NonPrintableColumns[nNewColIndex] = new iGridColDef()
                {
                    Index = nNewColIndex,
                    Key = _Key,
                    HeaderText = _Key,
                    Width = COL_WIDTH,
                    PrintCol = false,
                    ReadOnly = true,
                    Cursor = _Cursor != null ? _Cursor : Cursors.Default,
                    TextAlignment = iGContentAlignment.MiddleCenter,
                };
            }
        }

        /// <summary>
        /// Appends one column configured from _ColDef and writes the new index back into
        /// _ColDef.Index. The caller's object is changed and kept as the stored definition. A null
        /// definition is ignored.
        /// </summary>
        public void AddColumn(iGridColDef _ColDef)
        {
            if (_ColDef == null) return;

            if (m_ColHeaderFont == null)
            {
                m_ColHeaderFont = new Font(this.Font, FontStyle.Bold);
            }

            this.Cols.Count += 1;
            _ColDef.Index = this.Cols.Count - 1;
            iGColHdr _ColHdr = this.Header.Cells[0, this.Cols.Count - 1];
            _ColHdr.Font = m_ColHeaderFont;
            _ColHdr.TextAlign = _ColDef.TextAlignment;
            _ColHdr.SortInfoVisible = iGBool.True;
            _ColHdr.CustomDrawFlags = iGCustomDrawFlags.Background;
            // The column key falls back from Key to DataPropertyName to HeaderText. For example,
            // Key blank and DataPropertyName "Qty" give the key "Qty".
            _ColHdr.Col.Key = !string.IsNullOrWhiteSpace(_ColDef.Key) ? _ColDef.Key : !string.IsNullOrWhiteSpace(_ColDef.DataPropertyName) ? _ColDef.DataPropertyName : _ColDef.HeaderText;
            _ColHdr.Col.Text = _ColDef.HeaderText;
            _ColHdr.Col.AllowSizing = true;
            _ColHdr.Col.AllowMoving = true;
            _ColHdr.Col.AllowGrouping = true;
            _ColHdr.Col.Width = _ColDef.Width;
            _ColHdr.Col.CellStyle.ReadOnly = _ColDef.ReadOnly ? iGBool.True : iGBool.False;
            _ColHdr.Col.CellStyle.Selectable = iGBool.True;
            // Every column starts with the format "{0:0}", so a numeric 3.7 shows as 4. The date
            // and DataFormat branches below override it, DataFormat last. For example, DataFormat
            // "N2" gives "{0:N2}", even on a date column.
            _ColHdr.Col.CellStyle.FormatString = "{0:0}";
            _ColHdr.Col.CellStyle.Type = _ColDef.ColType;


            // Date columns use the locale date format both for display and in a date-picker
            // editor. New cells start empty rather than holding a default date.
            if (_ColDef.ContentType == enGridColumnContentType.Date)
            {
                _ColHdr.Col.CellStyle.FormatString = "{0:" + CLocale.DateTimeFormat + "}";

                DateTimePickerCellEditor _DateTimePickerCellEditor = new DateTimePickerCellEditor();
                _DateTimePickerCellEditor._DateTimePicker.CustomFormat = CLocale.DateTimeFormat;
                _ColHdr.Col.DefaultCellValue = null;
                _ColHdr.Col.CellStyle.CustomEditor = _DateTimePickerCellEditor;
            }

            if (!string.IsNullOrWhiteSpace(_ColDef.DataFormat))
            {
                _ColHdr.Col.CellStyle.FormatString = "{0:" + _ColDef.DataFormat + "}";
            }

            if(_ColDef.ContentType == enGridColumnContentType.ComboBox)
            {
                _ColHdr.Col.CellStyle.DropDownControl = _ColDef.DropDownList;
            }

            if (_ColDef.ColType == iGCellType.Check)
            {
                _ColHdr.Col.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                _ColHdr.Col.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
            }
            // The button is stored in Col.Tag and the header in the button's Tag. This two-way
            // link lets header painting move the button and lets the click handler find the
            // column.
            if (_ColDef.ApplyToAllCellsButton)
            {
                Button _ApplyToAllCellsButton = null;
                _ColHdr.Col.Tag = _ApplyToAllCellsButton = new Button()
                {
                    FlatStyle = FlatStyle.Flat,
                    Size = new Size(ROW_HEIGHT, 18),
                    Padding = new Padding(0),
                    Text = "",
                    Image = Windows.Properties.Resources.apply_to_all_20x20,
                    ImageAlign = ContentAlignment.MiddleRight,
                    TextImageRelation = TextImageRelation.Overlay,
                    TextAlign = ContentAlignment.TopCenter,
                    BackColor = Color.Transparent,
                    ForeColor = ControlPaint.Light(ThemeRenderer.Theme.FormTitlebarFillGradientColor1)
                };

                // Header bounds at creation time place the button first.
                // Grid_CustomDrawColHdrBackground keeps it aligned afterwards.
                Rectangle _ColHdrBounds = _ColHdr.Bounds;
                if (_ApplyToAllCellsButton.Height != _ColHdrBounds.Height)
                {
                    _ApplyToAllCellsButton.Height = _ColHdrBounds.Height;
                }
                if (_ApplyToAllCellsButton.Location.X != _ColHdrBounds.X || _ApplyToAllCellsButton.Location.Y != _ColHdrBounds.Y)
                {
                    _ApplyToAllCellsButton.Location = new Point(_ColHdrBounds.X, _ColHdrBounds.Y);
                }
                this.Controls.Add(_ApplyToAllCellsButton);
                _ApplyToAllCellsButton.Tag = _ColHdr;
                _ApplyToAllCellsButton.BringToFront();

                _ApplyToAllCellsButton.Click += ApplyToAllCellsButton_Click;
            }

            // Any column with an aggregate makes the whole footer visible. The footer cell at the
            // new column index then shows the aggregate, right-aligned.
            if (_ColDef.Summary != iGAggregateFunction.None)
            {
                if (m_ColFooterFont == null)
                {
                    m_ColFooterFont = new Font(this.Font, FontStyle.Bold);
                }

                this.Footer.Visible = true;
                this.Footer.Font = m_ColFooterFont;
                this.Footer.Cells[0, _ColDef.Index].AggregateFunction = _ColDef.Summary;
                this.Footer.Cells[0, _ColDef.Index].TextAlign = iGContentAlignment.MiddleRight;
            }

            this.Columns[_ColHdr.Col.Key] = _ColDef;
            if (!_ColDef.PrintCol)
            {
                m_NonPrintableColumns[_ColDef.Index] = _ColDef;
            }
            // Re-colours all headers so the new one matches the theme.
            ApplyTheme();
        }

        /// <summary>
        /// Appends one row at the end, gives it the fixed height and returns it so the caller can
        /// fill it with SetCellValue.
        /// </summary>
        public iGRow AddRow()
        {
            this.Rows.Count += 1;
            iGRow _Row = this.Rows[this.Rows.Count - 1];
            _Row.Height = ROW_HEIGHT;
            return _Row;
        }

        /// <summary>
        /// Sets a value by column key and applies the column's text alignment to that cell. A null
        /// row, a blank key or a key not registered through AddColumn is ignored silently. For
        /// editable text columns, the whole column's cell style gets the editable colours, not only
        /// this cell.
        /// </summary>
        public void SetCellValue(iGRow _Row, string _Key, object _Value)
        {
            if (_Row == null) return;
            if (string.IsNullOrWhiteSpace(_Key)) return;
            if (!Columns.ContainsKey(_Key)) return;

            iGridColDef _ColDef = Columns[_Key];
            _Row.Cells[_Key].Value = _Value;
            _Row.Cells[_Key].TextAlign = _ColDef.TextAlignment;

            if (_ColDef.ColType == iGCellType.Text && !_ColDef.ReadOnly)
            {
                this.Cols[_ColDef.Index].CellStyle.BackColor = ThemeRenderer.Theme.GridRowEditableCellBackColor;
                this.Cols[_ColDef.Index].CellStyle.ForeColor = ThemeRenderer.Theme.GridRowEditableCellForeColor;
            }
        }

        /// <summary>
        /// Attaching the grid to the auto-filter manager turns auto-filtering on. RemoveFilters
        /// detaches it. After Dispose the manager is null and both calls do nothing.
        /// </summary>
        public void AddFilters()
        {
            if (m_GridFilterManager != null)
            {
                m_GridFilterManager.Grid = this;
            }
        }

        public void RemoveFilters()
        {
            if (m_GridFilterManager != null)
            {
                m_GridFilterManager.Grid = null;
            }
        }

        /// <summary>
        /// Re-colours headers, row stripes, sort marks and footer from the current theme. Nothing
        /// happens before the handle exists. The work is marshalled to the grid's UI thread with
        /// Invoke, and any exception is swallowed so a theme change cannot throw into the caller.
        /// </summary>
        private void ApplyTheme()
        {
            try
            {
                if (!this.IsHandleCreated) return;

                base.Invoke(new MethodInvoker(() =>
                {
                    try
                    {
                        foreach (iGColHdr _ColHdr in this.Header.Cells)
                        {
                            _ColHdr.BackColor = ThemeRenderer.Theme.GridHeaderBackColor;
                            _ColHdr.ForeColor = ThemeRenderer.Theme.GridHeaderForeColor;
                            _ColHdr.Col.CellStyle.ForeColor = ThemeRenderer.Theme.GridRowForeColor;
                        }

                        this.BackColorOddRows = ThemeRenderer.Theme.GridOddRowBackColor;
                        this.BackColorEvenRows = ThemeRenderer.Theme.GridEvenRowBackColor;

                        this.Header.SortInfoColor = ThemeRenderer.Theme.GridHeaderForeColor;

                        this.Footer.SeparatingLine.Color = ThemeRenderer.Theme.FormTitlebarFillGradientColor2;
                        this.Footer.BackColor = ThemeRenderer.Theme.GridFooterBackColor;
                        this.Footer.ForeColor = ThemeRenderer.Theme.GridFooterForeColor;
                    }
                    catch { }
                }));
            }
            catch { }
        }

        private void Grid_TextBoxTextChanged(object sender, iGTextBoxTextChangedEventArgs e)
        {
            m_TextBoxText = this.TextBox.Text;
        }

        /// <summary>
        /// Tab, Enter and Down commit the edit and move one cell down; Up, Right and Left move the
        /// other way. After each move, a sent F2 reopens the editor in the new cell, so typing can
        /// continue from cell to cell. Other keys are left to the text box.
        /// </summary>
        private void Grid_TextBoxKeyDown(object sender, iGTextBoxKeyDownEventArgs e)
        {
            if (e.KeyValue == Keys.Tab || e.KeyValue == Keys.Return || e.KeyValue == Keys.Down)
            {
                CommitEditCurCell();
                PerformAction(iGActions.GoToNextCellBelowKeepSelection);
                SendKeys.Send("{F2}");
            }
            else if (e.KeyValue == Keys.Up)
            {
                CommitEditCurCell();
                PerformAction(iGActions.GoToNextCellAboveKeepSelection);
                SendKeys.Send("{F2}");
            }
            else if (e.KeyValue == Keys.Right)
            {
                CommitEditCurCell();
                PerformAction(iGActions.GoToNextCellRightKeepSelection);
                SendKeys.Send("{F2}");
            }
            else if (e.KeyValue == Keys.Left)
            {
                CommitEditCurCell();
                PerformAction(iGActions.GoToNextCellLeftKeepSelection);
                SendKeys.Send("{F2}");
            }
        }

        /// <summary>
        /// Paints each header with a vertical gradient from the second to the first titlebar
        /// colour. The height is reduced by one, so the bottom pixel row of the header is not
        /// painted.
        /// </summary>
        private void Grid_CustomDrawColHdrBackground(object sender, iGCustomDrawColHdrEventArgs e)
        {
            Rectangle r = new Rectangle(e.Bounds.Location, e.Bounds.Size);
            r.Height--;

            using (LinearGradientBrush b = new LinearGradientBrush(r,
                ThemeRenderer.Theme.FormTitlebarFillGradientColor2,
                ThemeRenderer.Theme.FormTitlebarFillGradientColor1,
                90)
            )
            {
                e.Graphics.FillRectangle(b, r);
            }

            // Repainting is used to keep the apply-to-all button matched to its header's height
            // and position after resizing or scrolling.
            iGColHdr colHdr = this.Header.Cells[0, e.ColIndex];

            Button applyToAllButtonColHeader = colHdr.Col.Tag as Button;
            if (applyToAllButtonColHeader != null)
            {
                Rectangle colHdrBounds = colHdr.Bounds;
                if (applyToAllButtonColHeader.Height != colHdrBounds.Height)
                {
                    applyToAllButtonColHeader.Height = colHdrBounds.Height;
                }
                if (applyToAllButtonColHeader.Location.X != colHdrBounds.X || applyToAllButtonColHeader.Location.Y != colHdrBounds.Y)
                {
                    applyToAllButtonColHeader.Location = new Point(colHdrBounds.X, colHdrBounds.Y);
                }
            }
        }

        /// <summary>
        /// Looks up the edited column's definition by key and routes the edit either to the
        /// check-state event or to the value-changed event. Out-of-range columns and columns
        /// without a key raise nothing.
        /// </summary>
        private void Grid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            int colIndex = e.ColIndex;
            if (colIndex < 0 || colIndex >= this.Cols.Count) return;
            iGColHdr colHdr = this.Header.Cells[0, colIndex];
            if (string.IsNullOrWhiteSpace(colHdr.Col.Key)) return;

            if (Columns[colHdr.Col.Key].ColType == iGCellType.Check)
            {
                if (this.OnCellCheckStateChanged != null)
                {
                    this.OnCellCheckStateChanged(sender, e);
                }
            }
            else
            {
                if (this.OnCellValueChanged != null)
                {
                    this.OnCellValueChanged(sender, e);
                }
            }
        }

        /// <summary>
        /// Copies the value of the button's column in the current row to the same column of every
        /// visible row below the current cell. Only rows after CurCell change;
        /// the current row and the rows above are left alone.
        /// </summary>
        private void ApplyToAllCellsButton_Click(object sender, EventArgs e)
        {
            // Both the current cell and the header link on the button are needed. With either
            // missing, the click does nothing.
            iGCell curCell = this.CurCell;
            Button applyToAllCellsButton = sender as Button;
            if(applyToAllCellsButton != null && curCell != null)
            {
                iGColHdr colHdr = applyToAllCellsButton.Tag as iGColHdr;
                if(colHdr != null && !string.IsNullOrWhiteSpace(colHdr.Col.Key) && Columns.ContainsKey(colHdr.Col.Key))
                {
                    iGridColDef colDef = Columns[colHdr.Col.Key];

                    // The filter manager is detached during the loop and reattached in finally,
                    // but only if it was attached before. The row count is taken once, before the
                    // loop.
                    bool bGridFilterAlreadyEnabled = false;
                    int nRowCount = this.Rows.Count;
                    try
                    {
                        this.BeginUpdate();
                        if (m_GridFilterManager.Grid != null)
                        {
                            bGridFilterAlreadyEnabled = true;
                            m_GridFilterManager.Grid = null;
                        }
                        // For example, with CurCell on row 2 of 6 rows and row 4 hidden, rows 3
                        // and 5 receive row 2's value. A failed assignment is swallowed, and the
                        // per-row event is still raised for that row.
                        for (int i = curCell.RowIndex + 1; i < nRowCount; i++)
                        {
                            if (!this.Rows[i].Visible) continue;

                            try
                            {
                                this.Rows[i].Cells[colDef.Index].Value = this.Cells[curCell.RowIndex, colDef.Index].Value;
                            }
                            catch { }


                            if (this.OnBulkUpdateCellValueChanged != null)
                            {
                                this.OnBulkUpdateCellValueChanged(this, new iGAfterCommitEditEventArgs(i, colDef.Index));
                            }
                        }
                    }
                    finally
                    {
                        // EndUpdate, reattaching the filter and OnBulkUpdateCompleted all run even
                        // if the loop throws, so listeners always get the completion call.
                        this.EndUpdate();
                        if (bGridFilterAlreadyEnabled)
                        {
                            m_GridFilterManager.Grid = this;
                        }
                        if (OnBulkUpdateCompleted != null)
                        {
                            OnBulkUpdateCompleted();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the right button opens the menu. Storing the arguments in the Copy item's Tag is
        /// what tells its click handler which cell was clicked.
        /// </summary>
        private void Grid_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                m_ContextMenuItemCopy.Tag = e;
                m_ContextMenu.Show(this, e.MousePos);
            }
        }

        /// <summary>
        /// Asks for a target path, creates the file, then builds a workbook on a single sheet
        /// inside a wait dialog and saves it to the open stream. Cancelling the dialog returns
        /// without doing anything. Failures are logged and reported with a localized error message.
        /// The stream is disposed in the delegate's finally block.
        /// </summary>
        public void ExportToExcel()
        {
            string sFilePath = "";
            bool bImportExportCompletedSunccessfully = false;
            using (SaveFileDialog _SaveFileDialog = new SaveFileDialog())
            {
                _SaveFileDialog.RestoreDirectory = false;
                _SaveFileDialog.Filter = "Excel Sheet (*.xlsx)|*.xlsx;";
                if (_SaveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    sFilePath = _SaveFileDialog.FileName;
                }
                else
                {
                    return;
                }
            }

            FileStream fsFile = null;
            try
            {
                // The file is created before any data is written, so a locked or forbidden path is
                // reported before the export starts.
                fsFile = File.Create(sFilePath);
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Err, "Failed to export data.");
                CLoggingHelper.INSTANCE.Write(ex);
                CUtility.InvokeUIMethod(this.FindForm(), (UIMethodDelegate)(() =>
                {
                    Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."));
                }));
                return;
            }

            // A blank Title is replaced permanently by the file name without extension, which also
            // becomes the sheet name.
            if (string.IsNullOrWhiteSpace(Title))
            {
                Title = Path.GetFileNameWithoutExtension(sFilePath);
            }

            int nColCount = this.Cols.Count;
            int nRowCount = this.Rows.Count;

            WaitDialog.ShowWaitDialog(CLocale.GetTextByName("INFO_EXPORTING_DATA", "Exporting data. Please wait..."),
                CLocale.GetTextByName("INFO_EXPORTING_DATA", "Exporting data. Please wait..."), (UIMethodDelegate)(() =>
                {
                    try
                    {
                        using (ExcelPackage _ExcelPkg = new ExcelPackage())
                        {
                            ExcelWorksheet _Sheet = _ExcelPkg.Workbook.Worksheets.Add(Title);
                            _Sheet.DefaultColWidth = 25;
                            string sColHeaderText = "";

                            int nRow = 1;
                            int nCol = 1;

                            // Maps a grid column index to a 1-based sheet column. Only columns
                            // with non-blank header text are exported, so image columns drop out.
                            // For example, grid columns 0 (no text), 1 "Name" and 2 "Qty" map to
                            // {1→1, 2→2}.
                            Dictionary<int, int> _Cols = new Dictionary<int, int>();

                            for (int i = 0; i < nColCount; i++)
                            {
                                sColHeaderText = Convert.ToString(this.Cols[i].Text ?? "");
                                if (!string.IsNullOrWhiteSpace(sColHeaderText))
                                {
                                    _Cols.Add(i, nCol);
                                    _Sheet.Cells[nRow, nCol].Value = sColHeaderText;
                                    _Sheet.Cells[nRow, nCol].Style.Fill.PatternType = ExcelFillStyle.Solid;
                                    _Sheet.Cells[nRow, nCol].Style.Fill.BackgroundColor.SetColor(System.Drawing.ColorTranslator.FromHtml("#00B0F0"));
                                    _Sheet.Cells[nRow, nCol].Style.Font.Bold = true;
                                    _Sheet.Cells[nRow, nCol].Style.Font.Color.SetColor(System.Drawing.Color.White);
                                    _Sheet.Cells[nRow, nCol].Style.Border.BorderAround(ExcelBorderStyle.Medium, System.Drawing.Color.White);
                                    nCol++;
                                }
                            }

                            // Grid row i goes to sheet row i+2, below the header row, and every
                            // row is written whether it is visible or not. Cell values are copied
                            // raw, not as their formatted text.
                            for (int i = 0; i < nRowCount; i++)
                            {
                                nRow++;

                                WaitDialog.UpdateWaitDialogMessage(string.Format("Exporting {0}/{1}...", i + 1, nRowCount));
                                // Lets the wait dialog repaint and show its progress text during a
                                // long loop.
                                Application.DoEvents();

                                foreach (int nCellIndex in _Cols.Keys)
                                {
                                    _Sheet.Cells[nRow, _Cols[nCellIndex]].Value = this.Cells[i, nCellIndex].Value;
                                }
                            }

                            try
                            {
                                _ExcelPkg.SaveAs(fsFile);
                            }
                            catch (Exception ex)
                            {
                                CLoggingHelper.INSTANCE.Write(CLoggingHelper.enLogEntryType.Err, "Failed to export data.");
                                CLoggingHelper.INSTANCE.Write(ex);
                                CUtility.InvokeUIMethod(this.FindForm(), (UIMethodDelegate)(() =>
                                {
                                    Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."));
                                }));
                                return;
                            }

                            // Explorer is opened and success is reported only when SaveAs
                            // succeeded.
                            System.Diagnostics.Process.Start(Path.GetDirectoryName(sFilePath), "/select, \"" + sFilePath + "\"");
                            bImportExportCompletedSunccessfully = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLoggingHelper.INSTANCE.Write(ex);
                        CUtility.InvokeUIMethod(this.FindForm(), (UIMethodDelegate)(() =>
                        {
                            Msg.Err(CLocale.GetTextByName("ERR_FAILED_EXPORTING_DATA", "Error occurred while exporting data."));
                        }));
                    }
                    finally
                    {
                        if (fsFile != null)
                        {
                            CDisposable.DisposeSafely(fsFile);
                        }
                    }
                }));

            // The flag is read after ShowWaitDialog returns, so the success message appears only
            // if the export delegate has finished and set it by then.
            if (bImportExportCompletedSunccessfully)
            {
                Msg.Info(CLocale.GetTextByName("INFO_SUCCESS_EXPORTING_DATA", "Data exported successfully!"));
            }
        }

        /// <summary>
        /// Previews only while the print manager is bound to a grid. The FilterCol handler removes
        /// non-printable columns.
        /// </summary>
        public void PrintPreview()
        {
            if (m_GridPrintManager != null && m_GridPrintManager.Grid != null)
            {
                m_GridPrintManager.PrintPreview();
            }
        }

        /// <summary>
        /// Excludes columns recorded as non-printable by AddColumn or AddImageColumn. Other columns
        /// keep the print manager's own decision.
        /// </summary>
        private void GridPrintManager_FilterCol(object sender, iGFilterColEventArgs e)
        {
            if (m_NonPrintableColumns.ContainsKey(e.ColIndex))
            {
                e.PrintCol = false;
            }
        }

        /// <summary>
        /// Removes the static theme subscription, then disposes the shared fonts and the filter
        /// manager before the base control. All of this runs whether disposing is true or false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ThemeRenderer.OnThemeChanged -= ThemeRenderer_OnThemeChanged;

            if (m_ColHeaderFont != null)
            {
                m_ColHeaderFont.Dispose();
                m_ColHeaderFont = null;
            }

            if (m_ColFooterFont != null)
            {
                m_ColFooterFont.Dispose();
                m_ColFooterFont = null;
            }

            if (m_GridFilterManager != null)
            {
                m_GridFilterManager.Dispose();
                m_GridFilterManager = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Describes one column for AddColumn. Unless set, a column is a 100-pixel, read-only,
        /// printable, left-aligned text column with no summary. Index is overwritten by AddColumn.
        /// </summary>
        public class iGridColDef
        {
            public int Index { get; set; }
            public string Key { get; set; }
            public string HeaderText { get; set; }
            public int Width { get; set; } = 100;
            public iGCellType ColType { get; set; } = iGCellType.Text;
            public bool PrintCol { get; set; } = true;
            public bool ReadOnly { get; set; } = true;
            public Cursor Cursor { get; set; } = Cursors.Default;
            public iGContentAlignment TextAlignment { get; set; } = iGContentAlignment.MiddleLeft;
            public string DataPropertyName { get; set; }
            public string DataFormat { get; set; }
            public bool ApplyToAllCellsButton { get; set; } = false;
            public enGridColumnContentType ContentType { get; set; } = enGridColumnContentType.Text;
            public iGAggregateFunction Summary { get; set; } = iGAggregateFunction.None;
            /// <summary>
            /// Used only when ContentType is ComboBox, where it becomes the column's drop-down
            /// control.
            /// </summary>
            public iGDropDownList DropDownList = null;
        }
    }
}

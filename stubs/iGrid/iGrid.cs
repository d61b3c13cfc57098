// Stand-in for the TenTec iGrid control library (not served here), written from the program's calls:
// a small grid control drawn by itself. Rows and cells hold values and show them formatted, columns can
// be sized, sorted and frozen, cells are selected and edited in a text box, a custom editor or a drop-down
// list, and the events the program subscribes to are raised on the user's actions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib.Filtering;

namespace TenTec.Windows.iGridLib
{
    public class iGrid : Control, ISupportInitialize
    {
        readonly iGColCollection m_Cols;
        readonly iGRowCollection m_Rows;
        readonly VScrollBar m_VScroll = new VScrollBar { Visible = false };
        readonly HScrollBar m_HScroll = new HScrollBar { Visible = false };
        readonly EditorTextBox m_TextBox = new EditorTextBox { Visible = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
        readonly HashSet<iGCell> m_SelCells = new HashSet<iGCell>();
        iGColPattern m_DefaultCol = new iGColPattern();
        int m_UpdateCount;
        bool m_LayoutDirty = true;

        // Layout, rebuilt by EnsureLayout.
        List<iGCol> m_VisCols = new List<iGCol>();
        readonly Dictionary<iGCol, int> m_ColLeft = new Dictionary<iGCol, int>();
        List<iGRow> m_VisRows = new List<iGRow>();
        int[] m_RowTop = new int[0];
        int[] m_HdrRowHeight = new int[] { 20 };
        int m_TotalRowsHeight, m_FrozenWidth, m_TotalColsWidth;
        Rectangle m_Inner, m_Body;

        iGRow m_CurRow;
        iGCol m_CurCol;

        // Mouse state.
        iGCol m_ResizeCol;
        int m_ResizeStartX, m_ResizeStartWidth;
        bool m_ResizeCursorSet;
        Cursor m_CursorBeforeResize;
        Hit m_DownHit, m_OverHit;
        bool m_DownWasCurrent;

        // Editing state.
        iGRow m_EditRow;
        iGCol m_EditCol;
        Control m_EditControl;
        iGCellEditorBase m_EditCustom;
        ComboBox m_EditCombo;
        bool m_Committing, m_SettingText;

        internal iGAutoFilterManager AutoFilter;
        internal iGHyperlinkCellManager Hyperlinks;

        public iGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint | ControlStyles.Selectable, true);
            TabStop = true;
            BackColor = SystemColors.Window;
            m_Cols = new iGColCollection(this);
            m_Rows = new iGRowCollection(this);
            Header = new iGHeader(this);
            Footer = new iGFooter(this);
            FrozenArea = new iGFrozenArea { Grid = this };
            SearchAsType = new iGSearchAsType { Grid = this };
            Cells = new iGCellCollection(this);

            m_VScroll.Scroll += (s, e) => { CommitEditCurCell(); Invalidate(); };
            m_HScroll.Scroll += (s, e) => { CommitEditCurCell(); Invalidate(); };
            m_VScroll.ValueChanged += (s, e) => Invalidate();
            m_HScroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(m_VScroll);
            Controls.Add(m_HScroll);
            Controls.Add(m_TextBox);
            m_TextBox.KeyDown += TextBox_KeyDown;
            m_TextBox.KeyPress += TextBox_KeyPress;
            m_TextBox.TextChanged += TextBox_TextChanged;
            m_TextBox.Leave += (s, e) => CommitEditCurCell();
        }

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public iGColCollection Cols => m_Cols;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public iGRowCollection Rows => m_Rows;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public iGCellCollection Cells { get; }
        public iGHeader Header { get; }
        public iGFooter Footer { get; }
        public iGColPattern DefaultCol { get => m_DefaultCol; set { m_DefaultCol = value ?? new iGColPattern(); Changed(true); } }
        public iGRowPattern DefaultRow { get; } = new iGRowPattern();
        public iGRowPattern DefaultAutoGroupRow { get; } = new iGRowPattern();
        public iGGroupBox GroupBox { get; } = new iGGroupBox();
        public iGSearchAsType SearchAsType { get; }
        public iGGridLines GridLines { get; } = new iGGridLines();
        public iGFrozenArea FrozenArea { get; }

        iGBorderStyle m_BorderStyle = iGBorderStyle.System;
        public iGBorderStyle BorderStyle { get => m_BorderStyle; set { m_BorderStyle = value; Changed(true); } }
        public Color BackColorOddRows { get; set; }
        public Color BackColorEvenRows { get; set; }
        public Color SelRowsBackColor { get; set; }
        public Color SelRowsForeColor { get; set; }
        public Color SelCellsBackColor { get; set; }
        public Color SelCellsForeColor { get; set; }
        public bool ReadOnly { get; set; }
        bool m_RowMode;
        public bool RowMode { get => m_RowMode; set { m_RowMode = value; Changed(false); } }
        public bool SingleClickEdit { get; set; }
        public bool FocusRect { get; set; } = true;
        public bool HotTracking { get; set; }
        public ImageList ImageList { get; set; }
        public iGSelectionMode SelectionMode { get; set; }
        public iGRowSelectionInCellModeTypes RowSelectionInCellMode { get; set; }
        public iGRowResizeMode RowResizeMode { get; set; }

        /// <summary>The text box cells are edited in.</summary>
        [Browsable(false)]
        public TextBox TextBox => m_TextBox;

        [Browsable(false)]
        public iGRow CurRow => m_CurRow;

        [Browsable(false)]
        public iGCell CurCell
        {
            get
            {
                if (m_CurRow == null) return null;
                iGCol col = m_CurCol ?? FirstVisibleCol();
                return col == null ? null : new iGCell(m_CurRow, col);
            }
            set
            {
                if (value == null) { ClearCurrent(); return; }
                SetCurrent(value.Row, value.Col, true, Keys.None);
            }
        }

        [Browsable(false)]
        public iGSelectedRowCollection SelectedRows => new iGSelectedRowCollection(m_Rows.List.Where(r => r.m_Selected).ToList());

        [Browsable(false)]
        public iGSelectedCellCollection SelectedCells
        {
            get
            {
                List<iGCell> list = new List<iGCell>();
                foreach (iGRow r in m_Rows.List)
                {
                    foreach (iGCol c in m_Cols.List)
                    {
                        if (c.Visible && (r.m_Selected || m_SelCells.Contains(new iGCell(r, c)))) list.Add(new iGCell(r, c));
                    }
                }
                return new iGSelectedCellCollection(list);
            }
        }

        #endregion

        #region Events

        public event iGCellMouseUpEventHandler CellMouseUp;
        public event iGCellMouseDownEventHandler CellMouseDown;
        public event iGCellMouseMoveEventHandler CellMouseMove;
        public event iGCellMouseEnterLeaveEventHandler CellMouseEnter;
        public event iGCellMouseEnterLeaveEventHandler CellMouseLeave;
        public event iGCellClickEventHandler CellClick;
        public event iGCellDoubleClickEventHandler CellDoubleClick;
        public event iGAfterCommitEditEventHandler AfterCommitEdit;
        public event iGTextBoxKeyDownEventHandler TextBoxKeyDown;
        public event iGTextBoxTextChangedEventHandler TextBoxTextChanged;
        public event iGTextBoxFilterCharEventHandler TextBoxFilterChar;
        public event iGCustomDrawCellEventHandler CustomDrawCellBackground;
        public event iGCustomDrawCellEventHandler CustomDrawCellForeground;
        public event iGCustomDrawColHdrEventHandler CustomDrawColHdrBackground;

        protected virtual void OnCellMouseUp(iGCellMouseUpEventArgs e) => CellMouseUp?.Invoke(this, e);
        protected virtual void OnCellMouseDown(iGCellMouseDownEventArgs e) => CellMouseDown?.Invoke(this, e);
        protected virtual void OnCellMouseMove(iGCellMouseMoveEventArgs e) => CellMouseMove?.Invoke(this, e);
        protected virtual void OnCellMouseEnter(iGCellMouseEnterLeaveEventArgs e) => CellMouseEnter?.Invoke(this, e);
        protected virtual void OnCellMouseLeave(iGCellMouseEnterLeaveEventArgs e) => CellMouseLeave?.Invoke(this, e);
        protected virtual void OnCellClick(iGCellClickEventArgs e) => CellClick?.Invoke(this, e);
        protected virtual void OnCellDoubleClick(iGCellDoubleClickEventArgs e) => CellDoubleClick?.Invoke(this, e);
        protected virtual void OnAfterCommitEdit(iGAfterCommitEditEventArgs e) => AfterCommitEdit?.Invoke(this, e);

        #endregion

        #region Updates and layout

        public void BeginUpdate() => m_UpdateCount++;

        public void EndUpdate()
        {
            if (m_UpdateCount > 0) m_UpdateCount--;
            if (m_UpdateCount == 0) { m_LayoutDirty = true; Invalidate(); }
        }

        void ISupportInitialize.BeginInit() => BeginUpdate();
        void ISupportInitialize.EndInit() => EndUpdate();

        /// <summary>Called by the model on every change; a layout change rebuilds the row and column positions.</summary>
        internal void Changed(bool layout)
        {
            if (layout) m_LayoutDirty = true;
            if (m_UpdateCount == 0) Invalidate();
        }

        internal void Reindex()
        {
            for (int i = 0; i < m_Rows.List.Count; i++) m_Rows.List[i].m_Index = i;
        }

        internal void RowsRemoved()
        {
            Reindex();
            HashSet<iGRow> live = new HashSet<iGRow>(m_Rows.List);
            if (m_EditRow != null && !live.Contains(m_EditRow)) EndEdit();
            if (m_CurRow != null && !live.Contains(m_CurRow)) m_CurRow = null;
            m_SelCells.RemoveWhere(c => !live.Contains(c.Row));
            if (m_OverHit.Row != null && !live.Contains(m_OverHit.Row)) m_OverHit = default(Hit);
            if (m_DownHit.Row != null && !live.Contains(m_DownHit.Row)) m_DownHit = default(Hit);
        }

        internal void ColsRemoved()
        {
            for (int i = 0; i < m_Cols.List.Count; i++) m_Cols.List[i].m_Index = i;
            HashSet<iGCol> live = new HashSet<iGCol>(m_Cols.List);
            if (m_EditCol != null && !live.Contains(m_EditCol)) EndEdit();
            if (m_CurCol != null && !live.Contains(m_CurCol)) m_CurCol = null;
            m_SelCells.RemoveWhere(c => !live.Contains(c.Col));
            foreach (int k in Footer.Data.Keys.Where(k => k >= m_Cols.List.Count).ToList()) Footer.Data.Remove(k);
            m_OverHit = m_DownHit = default(Hit);
        }

        int BorderWidth => m_BorderStyle == iGBorderStyle.None ? 0 : m_BorderStyle == iGBorderStyle.System ? 2 : 1;
        int HeaderHeight => Header.Visible ? m_HdrRowHeight.Sum() : 0;
        int FooterHeight => Footer.Visible ? Footer.Height : 0;

        void EnsureLayout()
        {
            if (!m_LayoutDirty) return;
            m_LayoutDirty = false;

            m_VisCols = m_Cols.List.Where(c => c.Visible).ToList();
            m_ColLeft.Clear();
            int x = 0, frozen = FrozenArea.ColCount;
            m_FrozenWidth = 0;
            foreach (iGCol c in m_VisCols)
            {
                m_ColLeft[c] = x;
                x += c.Width;
                if (c.Index < frozen) m_FrozenWidth = x;
            }
            m_TotalColsWidth = x;

            m_VisRows = m_Rows.List.Where(r => r.Visible).ToList();
            m_RowTop = new int[m_VisRows.Count];
            int y = 0;
            for (int i = 0; i < m_VisRows.Count; i++) { m_RowTop[i] = y; y += m_VisRows[i].Height; }
            m_TotalRowsHeight = y;

            m_HdrRowHeight = new int[Header.RowCount];
            for (int r = 0; r < Header.RowCount; r++)
            {
                int lines = 1, fh = Font.Height;
                foreach (iGCol c in m_VisCols)
                {
                    string t = Convert.ToString(c.HdrData(r).Value) ?? "";
                    lines = Math.Max(lines, t.Split('\n').Length);
                    fh = Math.Max(fh, HeaderFont(c, r).Height);
                }
                m_HdrRowHeight[r] = Math.Max(Header.Height, lines > 1 ? lines * fh + 4 : 0);
            }

            int b = BorderWidth;
            m_Inner = Rectangle.FromLTRB(b, b, Math.Max(b, ClientSize.Width - b), Math.Max(b, ClientSize.Height - b));
            int bodyH = m_Inner.Height - HeaderHeight - FooterHeight;
            bool needV = m_TotalRowsHeight > bodyH;
            bool needH = m_TotalColsWidth > m_Inner.Width - (needV ? m_VScroll.Width : 0);
            if (needH && !needV) needV = m_TotalRowsHeight > bodyH - m_HScroll.Height;
            int w = m_Inner.Width - (needV ? m_VScroll.Width : 0);
            bodyH -= needH ? m_HScroll.Height : 0;
            m_Body = new Rectangle(m_Inner.Left, m_Inner.Top + HeaderHeight, Math.Max(0, w), Math.Max(0, bodyH));

            m_VScroll.Visible = needV;
            if (needV)
            {
                m_VScroll.Bounds = new Rectangle(m_Inner.Right - m_VScroll.Width, m_Inner.Top, m_VScroll.Width, m_Inner.Height - (needH ? m_HScroll.Height : 0));
                m_VScroll.Maximum = Math.Max(0, m_TotalRowsHeight - 1);
                m_VScroll.LargeChange = Math.Max(1, m_Body.Height);
                m_VScroll.SmallChange = Math.Max(1, DefaultRow.Height);
                m_VScroll.Value = Math.Max(0, Math.Min(m_VScroll.Maximum, Math.Min(m_VScroll.Value, m_TotalRowsHeight - m_Body.Height)));
            }
            else m_VScroll.Value = 0;
            m_HScroll.Visible = needH;
            if (needH)
            {
                m_HScroll.Bounds = new Rectangle(m_Inner.Left, m_Inner.Bottom - m_HScroll.Height, w, m_HScroll.Height);
                int scrollable = m_TotalColsWidth - m_FrozenWidth, view = Math.Max(1, w - m_FrozenWidth);
                m_HScroll.Maximum = Math.Max(0, scrollable - 1);
                m_HScroll.LargeChange = view;
                m_HScroll.SmallChange = 20;
                m_HScroll.Value = Math.Max(0, Math.Min(m_HScroll.Maximum, Math.Min(m_HScroll.Value, scrollable - view)));
            }
            else m_HScroll.Value = 0;
        }

        protected override void OnResize(EventArgs e)
        {
            m_LayoutDirty = true;
            CommitEditCurCell();
            base.OnResize(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            m_LayoutDirty = true;
            base.OnFontChanged(e);
        }

        int ColScreenX(iGCol c)
        {
            int left = m_ColLeft[c];
            return m_Body.Left + (c.Index < FrozenArea.ColCount ? left : left - m_HScroll.Value);
        }

        int RowScreenY(int visIndex) => m_Body.Top + m_RowTop[visIndex] - m_VScroll.Value;

        int SpanWidth(iGCol start, int span)
        {
            int pos = m_VisCols.IndexOf(start), w = 0;
            for (int i = pos; i < m_VisCols.Count && m_VisCols[i].Index < start.Index + span; i++) w += m_VisCols[i].Width;
            return w;
        }

        internal Rectangle GetCellBounds(iGRow row, iGCol col)
        {
            EnsureLayout();
            int vi = m_VisRows.IndexOf(row);
            if (vi < 0 || !m_ColLeft.ContainsKey(col)) return Rectangle.Empty;
            return new Rectangle(ColScreenX(col), RowScreenY(vi), SpanWidth(col, new iGCell(row, col).SpanCols), row.Height);
        }

        internal Rectangle GetHeaderBounds(iGCol col, int hdrRow)
        {
            EnsureLayout();
            if (!m_ColLeft.ContainsKey(col) || hdrRow >= m_HdrRowHeight.Length) return Rectangle.Empty;
            iGHdrData d = col.HdrData(hdrRow);
            int top = Math.Min(m_HdrRowHeight.Length, hdrRow + d.SpanRows);
            int y = m_Inner.Top, h = 0;
            for (int r = m_HdrRowHeight.Length - 1; r >= hdrRow; r--) { if (r < top) h += m_HdrRowHeight[r]; else y += m_HdrRowHeight[r]; }
            return new Rectangle(ColScreenX(col), y, SpanWidth(col, d.SpanCols), h);
        }

        iGCol FirstVisibleCol() => m_Cols.List.FirstOrDefault(c => c.Visible);

        /// <summary>Scrolls so the cell is in view.</summary>
        void EnsureVisible(iGRow row, iGCol col)
        {
            EnsureLayout();
            int vi = m_VisRows.IndexOf(row);
            if (vi >= 0 && m_VScroll.Visible)
            {
                int top = m_RowTop[vi], bottom = top + row.Height, v = m_VScroll.Value;
                if (top < v) v = top;
                else if (bottom > v + m_Body.Height) v = bottom - m_Body.Height;
                m_VScroll.Value = Math.Max(0, Math.Min(v, m_VScroll.Maximum));
            }
            if (col != null && m_HScroll.Visible && m_ColLeft.ContainsKey(col) && col.Index >= FrozenArea.ColCount)
            {
                int left = m_ColLeft[col] - m_FrozenWidth, right = left + col.Width, h = m_HScroll.Value;
                int view = m_Body.Width - m_FrozenWidth;
                if (left < h) h = left;
                else if (right > h + view) h = right - view;
                m_HScroll.Value = Math.Max(0, Math.Min(h, m_HScroll.Maximum));
            }
        }

        #endregion

        #region Styles and values

        IEnumerable<iGCellStyle> Styles(iGCell c)
        {
            iGCellStyle s = c.Peek?.Style;
            if (s != null) yield return s;
            if (c.Col.CellStyle != null) yield return c.Col.CellStyle;
            if (m_DefaultCol.CellStyle != null) yield return m_DefaultCol.CellStyle;
        }

        T FromStyles<T>(iGCell c, Func<iGCellStyle, T> get, Func<T, bool> isSet, T fallback)
        {
            foreach (iGCellStyle s in Styles(c)) { T v = get(s); if (isSet(v)) return v; }
            return fallback;
        }

        internal bool IsReadOnly(iGCell c)
        {
            if (ReadOnly) return true;
            iGBool b = c.ReadOnly;
            if (b == iGBool.NotSet) b = FromStyles(c, s => s.ReadOnly, v => v != iGBool.NotSet, iGBool.False);
            return b == iGBool.True;
        }

        internal bool IsSelectable(iGCell c)
        {
            iGBool b = c.Selectable;
            if (b == iGBool.NotSet) b = FromStyles(c, s => s.Selectable, v => v != iGBool.NotSet, iGBool.True);
            return b != iGBool.False;
        }

        internal iGCellType CellType(iGCell c) => FromStyles(c, s => s.Type, v => v != iGCellType.NotSet, iGCellType.Text);
        internal Font CellFont(iGCell c) => c.Font ?? FromStyles(c, s => s.Font, v => v != null, Font);
        iGContentAlignment CellAlign(iGCell c)
        {
            iGContentAlignment a = c.TextAlign;
            return a != iGContentAlignment.NotSet ? a : FromStyles(c, s => s.TextAlign, v => v != iGContentAlignment.NotSet, iGContentAlignment.MiddleLeft);
        }
        iGCustomDrawFlags CellDrawFlags(iGCell c) => FromStyles(c, s => s.CustomDrawFlags, v => v != iGCustomDrawFlags.None, iGCustomDrawFlags.None);

        internal Font HeaderFont(iGCol c, int row) =>
            c.HdrData(row).Font ?? c.ColHdrStyle?.Font ?? m_DefaultCol.ColHdrStyle?.Font ?? Font;

        static bool IsEmptyValue(object v) => v == null || v is DBNull;

        /// <summary>The cell's value as text, formatted with the FormatString in force; check cells show no text.</summary>
        internal string FormatValue(iGCell c)
        {
            object v = c.Value;
            if (IsEmptyValue(v) || CellType(c) == iGCellType.Check) return "";
            string fmt = FromStyles(c, s => s.FormatString, s => !string.IsNullOrEmpty(s), null);
            if (fmt != null)
            {
                try { return string.Format(CultureInfo.CurrentCulture, fmt, v); }
                catch (FormatException) { }
            }
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        /// <summary>Sum, average, minimum or maximum of the column's visible numeric cells, or the number of its visible non-empty cells.</summary>
        internal object Aggregate(int colIndex, iGAggregateFunction fn)
        {
            if (colIndex >= m_Cols.Count) return null;
            iGCol col = m_Cols[colIndex];
            int count = 0;
            decimal sum = 0, min = decimal.MaxValue, max = decimal.MinValue;
            foreach (iGRow r in m_Rows.List)
            {
                if (!r.Visible) continue;
                object v = new iGCell(r, col).Value;
                if (IsEmptyValue(v) || (v is string && ((string)v).Length == 0)) continue;
                if (fn == iGAggregateFunction.Count) { count++; continue; }
                decimal d;
                try { d = Convert.ToDecimal(v, CultureInfo.CurrentCulture); }
                catch { continue; }
                count++; sum += d; min = Math.Min(min, d); max = Math.Max(max, d);
            }
            switch (fn)
            {
                case iGAggregateFunction.Count: return count;
                case iGAggregateFunction.Sum: return sum;
                case iGAggregateFunction.Avg: return count == 0 ? (object)null : sum / count;
                case iGAggregateFunction.Min: return count == 0 ? (object)null : min;
                case iGAggregateFunction.Max: return count == 0 ? (object)null : max;
            }
            return null;
        }

        internal SizeF MeasureText(Graphics g, string text, Font font) => g.MeasureString(text ?? "", font);

        /// <summary>Hides rows that do not match the search-as-type text or the auto filter.</summary>
        internal void ApplyFilters()
        {
            string text = SearchAsType.SearchText;
            iGCol searchCol = SearchAsType.Mode == iGSearchAsTypeMode.AsTypeFilter && text.Length > 0 && m_Cols.List.Contains(SearchAsType.SearchCol) ? SearchAsType.SearchCol : null;
            foreach (iGRow r in m_Rows.List)
            {
                bool show = true;
                if (searchCol != null && !(SearchAsType.FilterKeepCurRow && r == m_CurRow))
                {
                    string t = new iGCell(r, searchCol).Text;
                    show = SearchAsType.MatchRule == iGMatchRule.Contains
                        ? t.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0
                        : t.StartsWith(text, StringComparison.CurrentCultureIgnoreCase);
                }
                if (show && AutoFilter != null) show = AutoFilter.Matches(r);
                r.FilteredOut = !show;
            }
            Changed(true);
        }

        #endregion

        #region Current cell and selection

        internal bool IsCellSelected(iGRow r, iGCol c) => r.m_Selected || m_SelCells.Contains(new iGCell(r, c));

        internal void SetRowSelected(iGRow row, bool value)
        {
            if (value && SelectionMode == iGSelectionMode.One) ClearSelection();
            if (row.m_Selected == value) return;
            row.m_Selected = value;
            Changed(false);
        }

        void ClearSelection()
        {
            foreach (iGRow r in m_Rows.List) r.m_Selected = false;
            m_SelCells.Clear();
            Changed(false);
        }

        void ClearCurrent()
        {
            CommitEditCurCell();
            m_CurRow = null; m_CurCol = null;
            Changed(false);
        }

        /// <summary>Makes the row current and selects it; an index out of range leaves no current row.</summary>
        public void SetCurRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= m_Rows.Count) { ClearCurrent(); return; }
            iGRow row = m_Rows[rowIndex];
            iGCol col = m_CurCol != null && m_CurCol.Visible ? m_CurCol : m_Cols.List.FirstOrDefault(c => c.Visible && IsSelectable(new iGCell(row, c))) ?? FirstVisibleCol();
            SetCurrent(row, col, true, Keys.None);
        }

        public void SetCurCell(int rowIndex, int colIndex) => SetCurrent(m_Rows[rowIndex], m_Cols[colIndex], true, Keys.None);

        /// <summary>Moves the current cell; with select, the selection follows as the selection mode says.</summary>
        void SetCurrent(iGRow row, iGCol col, bool select, Keys modifiers, bool byMouse = false)
        {
            if (m_EditRow != null && (m_EditRow != row || m_EditCol != col)) CommitEditCurCell();
            m_CurRow = row; m_CurCol = col;
            if (select)
            {
                // A click toggles the clicked row or cell in MultiSimple mode, and with Ctrl in MultiExtended mode.
                bool toggle = byMouse && (SelectionMode == iGSelectionMode.MultiSimple || (SelectionMode == iGSelectionMode.MultiExtended && (modifiers & Keys.Control) != 0));
                if (RowMode)
                {
                    if (toggle) row.m_Selected = !row.m_Selected;
                    else { ClearSelection(); row.m_Selected = true; }
                }
                else if (col != null)
                {
                    iGCell c = new iGCell(row, col);
                    if (toggle) { if (!m_SelCells.Remove(c)) m_SelCells.Add(c); }
                    else { ClearSelection(); m_SelCells.Add(c); }
                }
            }
            EnsureVisible(row, col);
            Changed(false);
        }

        /// <summary>Moves the current cell by rows or columns over visible, selectable cells.</summary>
        void MoveCurrent(int dRow, int dCol, bool select)
        {
            EnsureLayout();
            if (m_VisRows.Count == 0 || m_VisCols.Count == 0) return;
            int ri = m_CurRow == null ? 0 : m_VisRows.IndexOf(m_CurRow);
            int ci = m_CurCol == null ? 0 : m_VisCols.IndexOf(m_CurCol);
            if (ri < 0) ri = 0;
            if (ci < 0) ci = 0;
            if (dRow != 0) ri = Math.Max(0, Math.Min(m_VisRows.Count - 1, ri + dRow));
            if (dCol != 0)
            {
                int n = ci + dCol;
                while (n >= 0 && n < m_VisCols.Count && !IsSelectable(new iGCell(m_VisRows[ri], m_VisCols[n]))) n += Math.Sign(dCol);
                if (n >= 0 && n < m_VisCols.Count) ci = n;
            }
            SetCurrent(m_VisRows[ri], m_VisCols[ci], select, Keys.None);
        }

        public void PerformAction(iGActions action)
        {
            switch (action)
            {
                case iGActions.ExitEditor: CommitEditCurCell(); break;
                case iGActions.GoToNextCellBelowKeepSelection: MoveCurrent(1, 0, false); break;
                case iGActions.GoToNextCellAboveKeepSelection: MoveCurrent(-1, 0, false); break;
                case iGActions.GoToNextCellLeftKeepSelection: MoveCurrent(0, -1, false); break;
                case iGActions.GoToNextCellRightKeepSelection: MoveCurrent(0, 1, false); break;
                // Called before rows are moved in: the rows selected so far are let go, so only the
                // moved rows end up selected.
                case iGActions.RemovingRows: ClearSelection(); break;
            }
        }

        /// <summary>Sorts the rows by a column's values, ascending first and then toggling.</summary>
        void SortBy(iGCol col)
        {
            CommitEditCurCell();
            int order = col.SortOrder == 1 ? -1 : 1;
            foreach (iGCol c in m_Cols.List) c.SortOrder = 0;
            col.SortOrder = order;
            List<iGRow> sorted = m_Rows.List.Select((r, i) => new { r, i }).OrderBy(x => x.r, Comparer<iGRow>.Create((a, b) => CompareValues(new iGCell(a, col).Value, new iGCell(b, col).Value) * order))
                .ThenBy(x => x.i).Select(x => x.r).ToList();
            m_Rows.List.Clear();
            m_Rows.List.AddRange(sorted);
            Reindex();
            Changed(true);
        }

        static int CompareValues(object a, object b)
        {
            if (IsEmptyValue(a)) return IsEmptyValue(b) ? 0 : -1;
            if (IsEmptyValue(b)) return 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            try { return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b)); }
            catch { return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase); }
        }

        /// <summary>Neighbouring cells of these columns with the same text are drawn as one.</summary>
        public void MergeCellsInCols(params string[] colKeys)
        {
            foreach (string k in colKeys) { iGCol c = m_Cols.Find(k); if (c != null) c.Merge = true; }
            Changed(false);
        }

        #endregion

        #region Editing

        sealed class EditorTextBox : TextBox
        {
            protected override bool IsInputKey(Keys keyData)
            {
                switch (keyData & Keys.KeyCode)
                {
                    case Keys.Tab: case Keys.Enter: case Keys.Escape: case Keys.Up: case Keys.Down: return true;
                }
                return base.IsInputKey(keyData);
            }
        }

        /// <summary>Opens the editor on the current cell; false when the cell cannot be edited.</summary>
        bool BeginEdit(string initialText)
        {
            iGCell cell = CurCell;
            if (cell == null || m_EditRow != null || IsReadOnly(cell) || CellType(cell) == iGCellType.Check) return false;
            EnsureVisible(cell.Row, cell.Col);
            Rectangle r = GetCellBounds(cell.Row, cell.Col);
            if (r.IsEmpty) return false;
            m_EditRow = cell.Row; m_EditCol = cell.Col;

            iGCellEditorBase custom = FromStyles(cell, s => s.CustomEditor, v => v != null, null);
            iGDropDownList list = FromStyles(cell, s => s.DropDownControl, v => v != null, null);
            if (custom != null && custom.EditControl != null)
            {
                m_EditCustom = custom;
                m_EditControl = custom.EditControl;
                if (m_EditControl.Parent != this) { Controls.Add(m_EditControl); m_EditControl.Leave += (s, e) => CommitEditCurCell(); }
                custom.Value = cell.Value;
                custom.SetBounds(r, r);
            }
            else if (list != null)
            {
                m_EditCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Font = CellFont(cell), Bounds = r };
                foreach (object item in list.Items) m_EditCombo.Items.Add(item);
                m_EditCombo.SelectedIndex = list.Items.FindIndex(i => Equals(iGDropDownList.ValueOf(i), cell.Value));
                m_EditCombo.SelectionChangeCommitted += (s, e) => CommitEditCurCell();
                m_EditCombo.Leave += (s, e) => CommitEditCurCell();
                m_EditCombo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) CancelEditCurCell(); };
                Controls.Add(m_EditCombo);
                m_EditControl = m_EditCombo;
            }
            else
            {
                m_SettingText = true;
                m_TextBox.Font = CellFont(cell);
                iGContentAlignment a = CellAlign(cell);
                m_TextBox.TextAlign = a.ToString().EndsWith("Right") ? HorizontalAlignment.Right : a.ToString().EndsWith("Center") ? HorizontalAlignment.Center : HorizontalAlignment.Left;
                m_TextBox.Text = initialText ?? cell.Text;
                m_SettingText = false;
                int h = m_TextBox.PreferredHeight;
                m_TextBox.Bounds = new Rectangle(r.X + 2, r.Y + Math.Max(1, (r.Height - h) / 2), Math.Max(1, r.Width - 4), Math.Min(h, r.Height - 2));
                m_EditControl = m_TextBox;
            }
            m_EditControl.Visible = true;
            m_EditControl.BringToFront();
            m_EditControl.Focus();
            if (m_EditControl == m_TextBox)
            {
                if (initialText != null) m_TextBox.SelectionStart = m_TextBox.TextLength;
                else m_TextBox.SelectAll();
                if (initialText != null) TextBox_TextChanged(m_TextBox, EventArgs.Empty);
            }
            if (m_EditCombo != null) m_EditCombo.DroppedDown = true;
            return true;
        }

        /// <summary>Text from the editor becomes a value of the type the cell held; empty text gives null.</summary>
        static object ParseText(string text, object old)
        {
            if (string.IsNullOrEmpty(text)) return null;
            if (IsEmptyValue(old) || old is string) return text;
            try
            {
                if (old is DateTime) return DateTime.Parse(text, CultureInfo.CurrentCulture);
                if (old is bool) return bool.Parse(text);
                return Convert.ChangeType(text, old.GetType(), CultureInfo.CurrentCulture);
            }
            catch { return text; }
        }

        /// <summary>Stores the editor's value in the cell being edited and raises AfterCommitEdit.</summary>
        public void CommitEditCurCell()
        {
            if (m_EditRow == null || m_Committing) return;
            m_Committing = true;
            try
            {
                iGCell cell = new iGCell(m_EditRow, m_EditCol);
                object value;
                if (m_EditCustom != null)
                    value = m_EditCustom.PassValueAsText ? ParseText(m_EditCustom.EditControl.Text, cell.Value) : m_EditCustom.Value;
                else if (m_EditCombo != null)
                    value = m_EditCombo.SelectedIndex >= 0 ? iGDropDownList.ValueOf(m_EditCombo.SelectedItem) : cell.Value;
                else
                    value = ParseText(m_TextBox.Text, cell.Value);
                EndEdit();
                cell.Value = value;
                OnAfterCommitEdit(new iGAfterCommitEditEventArgs(cell.RowIndex, cell.ColIndex));
            }
            finally { m_Committing = false; }
        }

        /// <summary>Closes the editor without changing the cell.</summary>
        void CancelEditCurCell()
        {
            if (m_EditRow == null || m_Committing) return;
            m_Committing = true;
            try { EndEdit(); }
            finally { m_Committing = false; }
        }

        void EndEdit()
        {
            Control c = m_EditControl;
            bool hadFocus = c != null && c.ContainsFocus;
            m_EditRow = null; m_EditCol = null; m_EditControl = null; m_EditCustom = null;
            if (c != null)
            {
                if (hadFocus) Focus();
                c.Visible = false;
                if (c == m_EditCombo) { Controls.Remove(c); c.Dispose(); m_EditCombo = null; }
            }
            Invalidate();
        }

        void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (m_EditRow == null) return;
            TextBoxKeyDown?.Invoke(this, new iGTextBoxKeyDownEventArgs(m_EditRow.Index, m_EditCol.Index, e.KeyCode));
            // A handler that committed the edit (and maybe moved on) has dealt with the key.
            if (m_EditRow == null) { e.Handled = e.SuppressKeyPress = true; return; }
            switch (e.KeyCode)
            {
                case Keys.Enter: CommitEditCurCell(); break;
                case Keys.Escape: CancelEditCurCell(); break;
                case Keys.Tab: CommitEditCurCell(); MoveCurrent(0, e.Shift ? -1 : 1, true); break;
                case Keys.Up: CommitEditCurCell(); MoveCurrent(-1, 0, true); break;
                case Keys.Down: CommitEditCurCell(); MoveCurrent(1, 0, true); break;
                default: return;
            }
            e.Handled = e.SuppressKeyPress = true;
        }

        void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (m_EditRow == null || e.KeyChar < ' ') return;
            iGTextBoxFilterCharEventArgs args = new iGTextBoxFilterCharEventArgs(m_EditRow.Index, m_EditCol.Index, e.KeyChar);
            TextBoxFilterChar?.Invoke(this, args);
            if (args.Char == '\0') e.Handled = true;
            else e.KeyChar = args.Char;
        }

        void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (m_EditRow == null || m_SettingText) return;
            TextBoxTextChanged?.Invoke(this, new iGTextBoxTextChangedEventArgs(m_EditRow.Index, m_EditCol.Index));
        }

        /// <summary>Flips a check cell and raises AfterCommitEdit.</summary>
        void ToggleCheck(iGCell cell)
        {
            object v = cell.Value;
            bool on = false;
            try { on = !IsEmptyValue(v) && Convert.ToBoolean(v); } catch { }
            cell.Value = !on;
            OnAfterCommitEdit(new iGAfterCommitEditEventArgs(cell.RowIndex, cell.ColIndex));
        }

        #endregion

        #region Mouse and keyboard

        enum Area { None, Header, Cell, Footer }

        struct Hit
        {
            public Area Area;
            public iGRow Row;
            public iGCol Col;
            public int HdrRow;
            public iGCol ResizeCol;
            public bool FilterGlyph;
            public bool SameCell(Hit h) => Area == Area.Cell && h.Area == Area.Cell && Row == h.Row && Col == h.Col;
        }

        iGCol ColAt(int x)
        {
            foreach (iGCol c in m_VisCols)
            {
                bool frozen = c.Index < FrozenArea.ColCount;
                if (!frozen && x < m_Body.Left + m_FrozenWidth) continue;
                int left = ColScreenX(c);
                if (x >= left && x < left + c.Width) return c;
            }
            return null;
        }

        Hit HitTest(Point p)
        {
            EnsureLayout();
            Hit h = new Hit();
            if (p.X < m_Body.Left || p.X >= m_Body.Right) return h;
            iGCol col = ColAt(p.X);
            if (Header.Visible && p.Y >= m_Inner.Top && p.Y < m_Body.Top)
            {
                h.Area = Area.Header;
                int y = m_Inner.Top;
                for (int r = m_HdrRowHeight.Length - 1; r >= 0; r--)
                {
                    if (p.Y < y + m_HdrRowHeight[r]) { h.HdrRow = r; break; }
                    y += m_HdrRowHeight[r];
                }
                foreach (iGCol c in m_VisCols)
                {
                    int right = ColScreenX(c) + c.Width;
                    if (c.AllowSizing && Math.Abs(p.X - right) <= 3 && (c.Index < FrozenArea.ColCount || right > m_Body.Left + m_FrozenWidth)) h.ResizeCol = c;
                }
                h.Col = col;
                if (col != null && AutoFilter != null && h.HdrRow == 0)
                    h.FilterGlyph = p.X >= ColScreenX(col) + col.Width - 16 && h.ResizeCol == null;
                return h;
            }
            if (p.Y >= m_Body.Top && p.Y < m_Body.Bottom && col != null)
            {
                int y = p.Y - m_Body.Top + m_VScroll.Value;
                int lo = 0, hi = m_VisRows.Count - 1, found = -1;
                while (lo <= hi)
                {
                    int mid = (lo + hi) / 2;
                    if (y < m_RowTop[mid]) hi = mid - 1;
                    else if (y >= m_RowTop[mid] + m_VisRows[mid].Height) lo = mid + 1;
                    else { found = mid; break; }
                }
                if (found < 0) return h;
                h.Area = Area.Cell;
                h.Row = m_VisRows[found];
                h.Col = SpanStart(h.Row, col);
                return h;
            }
            if (Footer.Visible && p.Y >= m_Body.Bottom && p.Y < m_Body.Bottom + FooterHeight) { h.Area = Area.Footer; h.Col = col; }
            return h;
        }

        /// <summary>The cell whose column span covers the column, or the column itself.</summary>
        iGCol SpanStart(iGRow row, iGCol col)
        {
            foreach (iGCol c in m_VisCols)
            {
                if (c.Index >= col.Index) break;
                iGCellData d = row.CellData(c, false);
                if (d != null && d.SpanCols > 1 && c.Index + d.SpanCols > col.Index) return c;
            }
            return col;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ContainsFocus) Focus();
            Hit h = HitTest(e.Location);
            m_DownHit = h;
            if (m_EditRow != null && !(h.Area == Area.Cell && h.Row == m_EditRow && h.Col == m_EditCol)) CommitEditCurCell();
            if (h.Area == Area.Header && e.Button == MouseButtons.Left)
            {
                if (h.ResizeCol != null) { m_ResizeCol = h.ResizeCol; m_ResizeStartX = e.X; m_ResizeStartWidth = h.ResizeCol.Width; Capture = true; }
                else if (h.FilterGlyph) AutoFilter.ShowMenu(h.Col, new Point(ColScreenX(h.Col) + h.Col.Width - 16, m_Body.Top));
            }
            else if (h.Area == Area.Cell)
            {
                iGCell cell = new iGCell(h.Row, h.Col);
                m_DownWasCurrent = h.Row == m_CurRow && h.Col == m_CurCol;
                iGCellMouseDownEventArgs args = new iGCellMouseDownEventArgs(h.Row.Index, h.Col.Index, e.Location, e.Button);
                OnCellMouseDown(args);
                if (m_Rows.List.Contains(h.Row))
                {
                    if (IsSelectable(cell) && !(e.Button == MouseButtons.Right && IsCellSelected(h.Row, h.Col)))
                        SetCurrent(h.Row, h.Col, true, ModifierKeys, true);
                    if (e.Button == MouseButtons.Left && CellType(cell) == iGCellType.Check && !IsReadOnly(cell)) ToggleCheck(cell);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (m_ResizeCol != null)
            {
                m_ResizeCol.Width = Math.Max(4, m_ResizeStartWidth + e.X - m_ResizeStartX);
                base.OnMouseMove(e);
                return;
            }
            Hit h = HitTest(e.Location);
            if (h.ResizeCol != null && !m_ResizeCursorSet) { m_CursorBeforeResize = Cursor; Cursor = Cursors.VSplit; m_ResizeCursorSet = true; }
            else if (h.ResizeCol == null && m_ResizeCursorSet) { Cursor = m_CursorBeforeResize; m_ResizeCursorSet = false; }
            if (!h.SameCell(m_OverHit))
            {
                if (m_OverHit.Area == Area.Cell) OnCellMouseLeave(new iGCellMouseEnterLeaveEventArgs(m_OverHit.Row.Index, m_OverHit.Col.Index));
                m_OverHit = h;
                if (h.Area == Area.Cell) OnCellMouseEnter(new iGCellMouseEnterLeaveEventArgs(h.Row.Index, h.Col.Index));
            }
            if (h.Area == Area.Cell) OnCellMouseMove(new iGCellMouseMoveEventArgs(h.Row.Index, h.Col.Index, e.Location, e.Button));
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (m_ResizeCol != null) { m_ResizeCol = null; Capture = false; base.OnMouseUp(e); return; }
            Hit h = HitTest(e.Location);
            if (h.Area == Area.Header && m_DownHit.Area == Area.Header && h.Col != null && h.Col == m_DownHit.Col && h.HdrRow == 0 &&
                h.ResizeCol == null && !h.FilterGlyph && !m_DownHit.FilterGlyph && e.Button == MouseButtons.Left && Header.AllowPress &&
                h.Col.HdrData(0).SortInfoVisible != iGBool.False)
            {
                SortBy(h.Col);
            }
            else if (h.Area == Area.Cell)
            {
                OnCellMouseUp(new iGCellMouseUpEventArgs(h.Row.Index, h.Col.Index, e.Location, e.Button));
                if (h.SameCell(m_DownHit) && m_Rows.List.Contains(h.Row))
                {
                    OnCellClick(new iGCellClickEventArgs(h.Row.Index, h.Col.Index, e.Location, e.Button));
                    if (e.Button == MouseButtons.Left && (SingleClickEdit || m_DownWasCurrent) && h.Row == m_CurRow && h.Col == m_CurCol)
                        BeginEdit(null);
                }
            }
            m_DownHit = default(Hit);
            base.OnMouseUp(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            Hit h = HitTest(e.Location);
            if (h.Area == Area.Cell)
                OnCellDoubleClick(new iGCellDoubleClickEventArgs(h.Row.Index, h.Col.Index, e.Location, e.Button));
            base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (m_OverHit.Area == Area.Cell && m_Rows.List.Contains(m_OverHit.Row))
                OnCellMouseLeave(new iGCellMouseEnterLeaveEventArgs(m_OverHit.Row.Index, m_OverHit.Col.Index));
            m_OverHit = default(Hit);
            if (m_ResizeCursorSet) { Cursor = m_CursorBeforeResize; m_ResizeCursorSet = false; }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (m_VScroll.Visible)
            {
                CommitEditCurCell();
                int v = m_VScroll.Value - Math.Sign(e.Delta) * 3 * DefaultRow.Height;
                m_VScroll.Value = Math.Max(0, Math.Min(v, m_VScroll.Maximum - m_VScroll.LargeChange + 1));
            }
            base.OnMouseWheel(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right:
                case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || m_EditRow != null) return;
            int page = Math.Max(1, m_Body.Height / Math.Max(1, DefaultRow.Height) - 1);
            switch (e.KeyCode)
            {
                case Keys.Up: MoveCurrent(-1, 0, true); break;
                case Keys.Down: MoveCurrent(1, 0, true); break;
                case Keys.Left: MoveCurrent(0, -1, true); break;
                case Keys.Right: MoveCurrent(0, 1, true); break;
                case Keys.PageUp: MoveCurrent(-page, 0, true); break;
                case Keys.PageDown: MoveCurrent(page, 0, true); break;
                case Keys.Home: MoveCurrent(-m_Rows.Count, 0, true); break;
                case Keys.End: MoveCurrent(m_Rows.Count, 0, true); break;
                case Keys.F2: BeginEdit(null); break;
                case Keys.Space:
                    iGCell c = CurCell;
                    if (c != null && CellType(c) == iGCellType.Check && !IsReadOnly(c)) ToggleCheck(c);
                    else return;
                    break;
                case Keys.Escape:
                    if (SearchAsType.SearchText.Length == 0) return;
                    SearchAsType.SearchText = "";
                    break;
                case Keys.Back:
                    string t = SearchAsType.SearchText;
                    if (SearchAsType.Mode != iGSearchAsTypeMode.AsTypeFilter || t.Length == 0) return;
                    SearchAsType.SearchText = t.Substring(0, t.Length - 1);
                    break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || e.KeyChar < ' ' || m_EditRow != null) return;
            if (SearchAsType.Mode == iGSearchAsTypeMode.AsTypeFilter && SearchAsType.SearchCol != null)
            {
                SearchAsType.SearchText += e.KeyChar;
                e.Handled = true;
            }
            else if (e.KeyChar != ' ' && BeginEdit(e.KeyChar.ToString())) e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e) { Invalidate(); base.OnGotFocus(e); }
        protected override void OnLostFocus(EventArgs e) { Invalidate(); base.OnLostFocus(e); }

        #endregion

        #region Painting

        static StringFormat MakeFormat(iGContentAlignment a, bool trim)
        {
            StringFormat f = new StringFormat(StringFormatFlags.NoWrap);
            string s = a.ToString();
            f.Alignment = s.EndsWith("Right") ? StringAlignment.Far : s.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Near;
            f.LineAlignment = s.StartsWith("Top") ? StringAlignment.Near : s.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
            f.Trimming = trim ? StringTrimming.EllipsisCharacter : StringTrimming.None;
            return f;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLayout();
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            PaintBody(g);
            PaintHeader(g);
            PaintFooter(g);
            if (m_VScroll.Visible && m_HScroll.Visible)
                using (SolidBrush b = new SolidBrush(SystemColors.Control))
                    g.FillRectangle(b, m_VScroll.Left, m_HScroll.Top, m_VScroll.Width, m_HScroll.Height);
            if (m_BorderStyle == iGBorderStyle.System) ControlPaint.DrawBorder3D(g, ClientRectangle, Border3DStyle.Sunken);
            else if (m_BorderStyle != iGBorderStyle.None) ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            base.OnPaint(e);
        }

        /// <summary>Paints the columns of one region (frozen or scrolled) for a row of cells or header cells.</summary>
        void ForEachInRegion(bool frozen, Action<iGCol> paint)
        {
            foreach (iGCol c in m_VisCols) if ((c.Index < FrozenArea.ColCount) == frozen) paint(c);
        }

        void ClipRegion(Graphics g, bool frozen, int top, int height)
        {
            int left = frozen ? m_Body.Left : m_Body.Left + m_FrozenWidth;
            int right = frozen ? m_Body.Left + m_FrozenWidth : m_Body.Right;
            g.SetClip(Rectangle.FromLTRB(left, top, Math.Min(right, m_Body.Right), top + height));
        }

        void PaintBody(Graphics g)
        {
            if (m_VisRows.Count == 0) return;
            int v = m_VScroll.Value, first = 0;
            int lo = 0, hi = m_VisRows.Count - 1;
            while (lo <= hi) { int mid = (lo + hi) / 2; if (m_RowTop[mid] + m_VisRows[mid].Height <= v) lo = mid + 1; else { first = mid; hi = mid - 1; } }
            foreach (bool frozen in new[] { false, true })
            {
                ClipRegion(g, frozen, m_Body.Top, m_Body.Height);
                for (int i = first; i < m_VisRows.Count; i++)
                {
                    int y = RowScreenY(i);
                    if (y >= m_Body.Bottom) break;
                    iGRow row = m_VisRows[i];
                    int skipTo = -1;
                    ForEachInRegion(frozen, c =>
                    {
                        if (c.Index < skipTo) return;
                        iGCell cell = new iGCell(row, c);
                        int span = cell.SpanCols;
                        skipTo = c.Index + span;
                        PaintCell(g, cell, new Rectangle(ColScreenX(c), y, SpanWidth(c, span), row.Height), i);
                    });
                }
            }
            g.ResetClip();
            if (FrozenArea.ColCount > 0 && m_FrozenWidth > 0)
                using (Pen p = new Pen(FrozenArea.ColsEdge.Color, Math.Max(1, FrozenArea.ColsEdge.Width)))
                    g.DrawLine(p, m_Body.Left + m_FrozenWidth - 1, m_Body.Top, m_Body.Left + m_FrozenWidth - 1, Math.Min(m_Body.Bottom, m_Body.Top + m_TotalRowsHeight - v));
        }

        void PaintCell(Graphics g, iGCell cell, Rectangle r, int visIndex)
        {
            iGRow row = cell.Row;
            bool selected = IsCellSelected(row, cell.Col) && IsSelectable(cell);
            bool focused = ContainsFocus;
            Color back = cell.BackColor;
            if (back.IsEmpty) back = FromStyles(cell, s => s.BackColor, c => !c.IsEmpty, Color.Empty);
            if (back.IsEmpty) back = visIndex % 2 == 0 ? BackColorOddRows : BackColorEvenRows;
            if (back.IsEmpty) back = BackColor;
            Color fore = cell.ForeColor;
            if (fore.IsEmpty) fore = FromStyles(cell, s => s.ForeColor, c => !c.IsEmpty, ForeColor);
            if (selected)
            {
                Color sb = RowMode ? SelRowsBackColor : SelCellsBackColor, sf = RowMode ? SelRowsForeColor : SelCellsForeColor;
                back = !sb.IsEmpty ? (sb.A < 255 ? Blend(back, sb) : sb) : focused ? SystemColors.Highlight : SystemColors.ControlLight;
                fore = !sf.IsEmpty ? sf : focused ? SystemColors.HighlightText : fore;
            }
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);

            iGCustomDrawFlags flags = CellDrawFlags(cell);
            if ((flags & iGCustomDrawFlags.Background) != 0)
                CustomDrawCellBackground?.Invoke(this, new iGCustomDrawCellEventArgs(g, r, row.Index, cell.ColIndex));

            bool editing = row == m_EditRow && cell.Col == m_EditCol;
            if (CellType(cell) == iGCellType.Check)
            {
                bool on = false;
                try { on = !IsEmptyValue(cell.Value) && Convert.ToBoolean(cell.Value); } catch { }
                Rectangle box = new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(g, box, (on ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
            }
            else if (!editing)
            {
                string text = cell.Text;
                Rectangle tr = Rectangle.Inflate(r, -2, 0);
                int img = cell.ImageIndex;
                if (img >= 0 && ImageList != null && img < ImageList.Images.Count)
                {
                    Size s = ImageList.ImageSize;
                    iGContentAlignment ia = cell.ImageAlign;
                    if (ia == iGContentAlignment.NotSet) ia = FromStyles(cell, st => st.ImageAlign, v => v != iGContentAlignment.NotSet, text.Length == 0 ? iGContentAlignment.MiddleCenter : iGContentAlignment.MiddleLeft);
                    string an = ia.ToString();
                    int ix = an.EndsWith("Center") ? r.X + (r.Width - s.Width) / 2 : an.EndsWith("Right") ? r.Right - s.Width - 2 : r.X + 2;
                    int iy = an.StartsWith("Top") ? r.Y + 1 : an.StartsWith("Bottom") ? r.Bottom - s.Height - 1 : r.Y + (r.Height - s.Height) / 2;
                    ImageList.Draw(g, ix, iy, s.Width, s.Height, img);
                    if (text.Length > 0) tr = Rectangle.FromLTRB(ix + s.Width + 2, r.Top, r.Right - 2, r.Bottom);
                }
                if (cell.Col.Merge && visIndex > 0 && new iGCell(m_VisRows[visIndex - 1], cell.Col).Text == text) text = "";
                if (text.Length > 0)
                {
                    Font font = CellFont(cell);
                    bool link = Hyperlinks != null && Hyperlinks.IsLink(cell);
                    Font linkFont = link ? new Font(font, font.Style | FontStyle.Underline) : null;
                    using (StringFormat f = MakeFormat(CellAlign(cell), true))
                    using (SolidBrush b = new SolidBrush(link && !selected ? Color.Blue : fore))
                        g.DrawString(text, linkFont ?? font, b, tr, f);
                    linkFont?.Dispose();
                }
            }
            if ((flags & iGCustomDrawFlags.Foreground) != 0)
                CustomDrawCellForeground?.Invoke(this, new iGCustomDrawCellEventArgs(g, r, row.Index, cell.ColIndex));

            using (Pen h = new Pen(GridLines.Horizontal.Color), vp = new Pen(GridLines.Vertical.Color))
            {
                bool mergedBelow = cell.Col.Merge && visIndex + 1 < m_VisRows.Count && new iGCell(m_VisRows[visIndex + 1], cell.Col).Text == cell.Text;
                if (!mergedBelow) g.DrawLine(h, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                g.DrawLine(vp, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            }
            if (FocusRect && focused && row == m_CurRow && cell.Col == (m_CurCol ?? cell.Col) && !RowMode && !editing)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(r, -1, -1));
        }

        static Color Blend(Color under, Color over)
        {
            float a = over.A / 255f;
            return Color.FromArgb((int)(over.R * a + under.R * (1 - a)), (int)(over.G * a + under.G * (1 - a)), (int)(over.B * a + under.B * (1 - a)));
        }

        void PaintHeader(Graphics g)
        {
            if (!Header.Visible) return;
            int y = m_Inner.Top;
            for (int hr = m_HdrRowHeight.Length - 1; hr >= 0; hr--)
            {
                int h = m_HdrRowHeight[hr], row = hr;
                foreach (bool frozen in new[] { false, true })
                {
                    ClipRegion(g, frozen, y, h);
                    int skipTo = -1;
                    ForEachInRegion(frozen, c =>
                    {
                        if (c.Index < skipTo || CoveredFromBelow(c, row)) return;
                        iGHdrData d = c.HdrData(row);
                        skipTo = c.Index + d.SpanCols;
                        int up = 0;
                        for (int k = row + 1; k < Math.Min(row + d.SpanRows, m_HdrRowHeight.Length); k++) up += m_HdrRowHeight[k];
                        // A column narrowed to nothing has no header cell to paint.
                        if (SpanWidth(c, d.SpanCols) <= 0) return;
                        if (up > 0) ClipRegion(g, frozen, m_Inner.Top, y + h - m_Inner.Top);
                        PaintHeaderCell(g, c, row, d, new Rectangle(ColScreenX(c), y - up, SpanWidth(c, d.SpanCols), h + up));
                        ClipRegion(g, frozen, y, h);
                    });
                }
                y += h;
            }
            g.ResetClip();
        }

        /// <summary>True when a header cell of a lower row spans up over this one.</summary>
        bool CoveredFromBelow(iGCol c, int row)
        {
            for (int k = 0; k < row; k++) if (c.HdrData(k).SpanRows > row - k) return true;
            return false;
        }

        void PaintHeaderCell(Graphics g, iGCol c, int row, iGHdrData d, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0) return; // a column of no width shows nothing
            if ((d.CustomDrawFlags & iGCustomDrawFlags.Background) != 0 && CustomDrawColHdrBackground != null)
                CustomDrawColHdrBackground(this, new iGCustomDrawColHdrEventArgs(g, r, row, c.Index));
            else
            {
                Color back = !d.BackColor.IsEmpty ? d.BackColor : c.ColHdrStyle != null && !c.ColHdrStyle.BackColor.IsEmpty ? c.ColHdrStyle.BackColor : Header.BackColor;
                using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, r);
            }
            if (Header.Appearance == iGControlPaintAppearance.Style3D) ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner);
            else using (Pen p = new Pen(SystemColors.ControlDark)) { g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1); g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1); }

            Rectangle tr = Rectangle.Inflate(r, -3, 0);
            if (row == 0 && c.SortOrder != 0 && d.SortInfoVisible != iGBool.False)
            {
                int cx = tr.Right - 6, cy = r.Top + r.Height / 2;
                Point[] tri = c.SortOrder > 0
                    ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                    : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
                using (SolidBrush b = new SolidBrush(Header.SortInfoColor)) g.FillPolygon(b, tri);
                tr.Width -= 12;
            }
            if (row == 0 && AutoFilter != null)
            {
                int cx = r.Right - 9, cy = r.Top + r.Height / 2;
                Color gc = AutoFilter.IsFiltered(c) ? Color.RoyalBlue : SystemColors.ControlDarkDark;
                using (SolidBrush b = new SolidBrush(gc)) g.FillPolygon(b, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) });
                tr.Width -= 14;
            }
            string text = Convert.ToString(d.Value);
            if (!string.IsNullOrEmpty(text))
            {
                iGContentAlignment a = d.TextAlign != iGContentAlignment.NotSet ? d.TextAlign
                    : c.ColHdrStyle != null && c.ColHdrStyle.TextAlign != iGContentAlignment.NotSet ? c.ColHdrStyle.TextAlign
                    : m_DefaultCol.ColHdrStyle?.TextAlign ?? iGContentAlignment.NotSet;
                if (a == iGContentAlignment.NotSet) a = iGContentAlignment.MiddleLeft;
                Color fore = !d.ForeColor.IsEmpty ? d.ForeColor : c.ColHdrStyle != null && !c.ColHdrStyle.ForeColor.IsEmpty ? c.ColHdrStyle.ForeColor : Header.ForeColor;
                using (StringFormat f = MakeFormat(a, true))
                {
                    f.FormatFlags = 0;
                    using (SolidBrush b = new SolidBrush(fore)) g.DrawString(text, HeaderFont(c, row), b, tr, f);
                }
            }
        }

        void PaintFooter(Graphics g)
        {
            if (!Footer.Visible) return;
            Rectangle fr = new Rectangle(m_Body.Left, m_Body.Bottom, m_Body.Width, FooterHeight);
            using (SolidBrush b = new SolidBrush(Footer.BackColor)) g.FillRectangle(b, fr);
            Font font = Footer.Font ?? Font;
            foreach (bool frozen in new[] { false, true })
            {
                ClipRegion(g, frozen, fr.Top, fr.Height);
                ForEachInRegion(frozen, c =>
                {
                    iGFooterData d;
                    if (!Footer.Data.TryGetValue(c.Index, out d)) return;
                    object v = d.AggregateFunction != iGAggregateFunction.None ? Aggregate(c.Index, d.AggregateFunction) : d.Value;
                    if (v == null) return;
                    string text = Convert.ToString(v);
                    if (d.AggregateFunction != iGAggregateFunction.Count && !string.IsNullOrEmpty(c.CellStyle?.FormatString))
                        try { text = string.Format(CultureInfo.CurrentCulture, c.CellStyle.FormatString, v); } catch (FormatException) { }
                    Rectangle r = new Rectangle(ColScreenX(c) + 2, fr.Top, c.Width - 4, fr.Height);
                    using (StringFormat f = MakeFormat(d.TextAlign == iGContentAlignment.NotSet ? iGContentAlignment.MiddleLeft : d.TextAlign, true))
                    using (SolidBrush b = new SolidBrush(Footer.ForeColor))
                        g.DrawString(text, font, b, r, f);
                });
            }
            g.ResetClip();
            iGPenStyle ps = Footer.SeparatingLine;
            if (ps != null && ps.Width > 0)
                using (Pen p = new Pen(ps.Color, ps.Width) { DashStyle = ps.DashStyle })
                    g.DrawLine(p, fr.Left, fr.Top + ps.Width / 2, fr.Right, fr.Top + ps.Width / 2);
        }

        #endregion

        #region Drag and drop support

        /// <summary>The row under a point in client coordinates, or null.</summary>
        internal iGRow RowAt(Point p)
        {
            Hit h = HitTest(p);
            return h.Area == Area.Cell ? h.Row : null;
        }

        #endregion
    }
}

// Stand-in for the TenTec iGrid control library (not served here), written from the program's calls:
// enums, styles, columns, rows, cells, header, footer, their collections, event arguments and delegates.
// Only the members the program uses are here; look and feel properties just keep their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    public enum iGBool { NotSet = 0, True = 1, False = 2 }
    public enum iGContentAlignment { NotSet = 0, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum iGAggregateFunction { None = 0, Sum, Count, Avg, Min, Max }
    public enum iGCellType { NotSet = 0, Text, Check }
    [Flags] public enum iGCustomDrawFlags { None = 0, Background = 1, Foreground = 2 }
    public enum iGBorderStyle { None = 0, Flat = 1, Simple = 2, System = 3, FixedSingle = 4 }
    public enum iGActions { ExitEditor, GoToNextCellBelowKeepSelection, GoToNextCellAboveKeepSelection, GoToNextCellLeftKeepSelection, GoToNextCellRightKeepSelection, RemovingRows }
    public enum iGSelectionMode { One = 0, MultiSimple, MultiExtended }
    public enum iGSearchAsTypeMode { None = 0, Seek, AsTypeFilter }
    public enum iGMatchRule { Beginning = 0, Contains }
    public enum iGRowSelectionInCellModeTypes { None = 0, SingleRow, MultipleRows }
    public enum iGRowResizeMode { None = 0, OnlyRow, AllRows }
    public enum iGStringTrimming { None = 0, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    [Flags] public enum iGStringFormatFlags { None = 0, NoWrap = 0x1000 }
    public enum iGControlPaintAppearance { Flat = 0, Style3D, StyleFlat }

    /// <summary>A line: colour, width and dash style.</summary>
    public class iGPenStyle
    {
        public iGPenStyle() : this(SystemColors.ControlDark, 1, DashStyle.Solid) { }
        public iGPenStyle(Color color, int width, DashStyle dashStyle) { Color = color; Width = width; DashStyle = dashStyle; }
        public Color Color { get; set; }
        public int Width { get; set; }
        public DashStyle DashStyle { get; set; }
    }

    /// <summary>Cell formatting shared by a column, a cell or the grid's default column. Unset values fall back.</summary>
    public class iGCellStyle
    {
        public iGCellStyle() { }
        public iGCellStyle(bool designTime) { }
        public iGBool ReadOnly { get; set; }
        public iGBool Selectable { get; set; }
        public string FormatString { get; set; }
        public iGCellType Type { get; set; }
        public iGCellEditorBase CustomEditor { get; set; }
        public iGDropDownList DropDownControl { get; set; }
        public iGContentAlignment ImageAlign { get; set; }
        public iGContentAlignment TextAlign { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public iGCustomDrawFlags CustomDrawFlags { get; set; }
        public iGStringTrimming TextTrimming { get; set; }
        public iGStringFormatFlags TextFormatFlags { get; set; }
    }

    /// <summary>Column header formatting.</summary>
    public class iGColHdrStyle
    {
        public iGColHdrStyle() { }
        public iGColHdrStyle(bool designTime) { }
        public Font Font { get; set; }
        public iGContentAlignment TextAlign { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    /// <summary>Settings new columns start from (iGrid.DefaultCol).</summary>
    public class iGColPattern
    {
        public iGCellStyle CellStyle { get; set; } = new iGCellStyle();
        public iGColHdrStyle ColHdrStyle { get; set; } = new iGColHdrStyle();
        public int Width { get; set; } = 75;
    }

    /// <summary>Settings new rows start from (iGrid.DefaultRow).</summary>
    public class iGRowPattern
    {
        public int Height { get; set; } = 18;
        public int NormalCellHeight { get; set; } = 18;
    }

    public class iGGroupBox
    {
        public bool Visible { get; set; }
        public int ColHdrSpace { get; set; }
    }

    public class iGGridLines
    {
        public iGPenStyle Horizontal { get; set; } = new iGPenStyle(SystemColors.ControlLight, 1, DashStyle.Solid);
        public iGPenStyle Vertical { get; set; } = new iGPenStyle(SystemColors.ControlLight, 1, DashStyle.Solid);
    }

    /// <summary>The first ColCount columns stay in place when the grid scrolls sideways.</summary>
    public class iGFrozenArea
    {
        internal iGrid Grid;
        int m_ColCount;
        public int ColCount { get => m_ColCount; set { m_ColCount = Math.Max(0, value); Grid?.Changed(true); } }
        public iGPenStyle ColsEdge { get; set; } = new iGPenStyle(SystemColors.ControlDark, 1, DashStyle.Solid);
    }

    /// <summary>Typing in the grid: AsTypeFilter shows only rows whose SearchCol text matches what was typed.</summary>
    public class iGSearchAsType
    {
        internal iGrid Grid;
        string m_SearchText = "";
        public iGSearchAsTypeMode Mode { get; set; }
        public iGMatchRule MatchRule { get; set; }
        public iGCol SearchCol { get; set; }
        public bool AutoCancel { get; set; } = true;
        public bool FilterKeepCurRow { get; set; }
        public bool DisplayKeyboardHint { get; set; } = true;
        public bool DisplaySearchText { get; set; } = true;
        public string SearchText
        {
            get => m_SearchText;
            set { m_SearchText = value ?? ""; Grid?.ApplyFilters(); }
        }
    }

    internal sealed class iGCellData
    {
        internal object Value;
        internal iGContentAlignment TextAlign;
        internal iGBool ReadOnly, Selectable;
        internal int ImageIndex = -1;
        internal iGContentAlignment ImageAlign;
        internal Color BackColor, ForeColor;
        internal Font Font;
        internal iGCellStyle Style;
        internal int SpanCols = 1;
    }

    internal sealed class iGHdrData
    {
        internal object Value;
        internal iGContentAlignment TextAlign;
        internal int SpanCols = 1, SpanRows = 1;
        internal Font Font;
        internal Color BackColor, ForeColor;
        internal iGCustomDrawFlags CustomDrawFlags;
        internal iGBool SortInfoVisible;
    }

    /// <summary>A grid column.</summary>
    public class iGCol
    {
        internal iGrid Grid;
        internal int m_Index;
        internal bool Merge;
        internal int SortOrder; // 0 none, 1 ascending, -1 descending
        internal readonly Dictionary<int, iGHdrData> Hdr = new Dictionary<int, iGHdrData>();
        string m_Key;
        int m_Width = 75, m_MaxWidth;
        bool m_Visible = true;

        internal iGCol(iGrid grid)
        {
            Grid = grid;
            m_Width = grid.DefaultCol.Width;
        }

        internal iGHdrData HdrData(int row)
        {
            iGHdrData d;
            if (!Hdr.TryGetValue(row, out d)) Hdr[row] = d = new iGHdrData();
            return d;
        }

        public int Index => m_Index;
        public string Key { get => m_Key; set { m_Key = value; } }
        public object Text { get => HdrData(0).Value; set { HdrData(0).Value = value; Grid.Changed(false); } }
        public int Width
        {
            get => m_Width;
            set
            {
                int w = Math.Max(0, value);
                if (m_MaxWidth > 0 && w > m_MaxWidth) w = m_MaxWidth;
                m_Width = w; Grid.Changed(true);
            }
        }
        public int MaxWidth { get => m_MaxWidth; set => m_MaxWidth = value; }
        public bool Visible { get => m_Visible; set { m_Visible = value; Grid.Changed(true); } }
        public object Tag { get; set; }
        public iGCellStyle CellStyle { get; set; } = new iGCellStyle();
        public iGColHdrStyle ColHdrStyle { get; set; } = new iGColHdrStyle();
        public object DefaultCellValue { get; set; }
        public bool AllowSizing { get; set; } = true;
        public bool AllowMoving { get; set; } = true;
        public bool AllowGrouping { get; set; } = true;
        public iGColCellCollection Cells => new iGColCellCollection(this);

        /// <summary>Sets the width to fit the header text and the text of every visible cell.</summary>
        public void AutoWidth()
        {
            using (Graphics g = Grid.CreateGraphics())
            {
                float w = Grid.MeasureText(g, Convert.ToString(Text), Grid.HeaderFont(this, 0)).Width;
                foreach (iGRow row in Grid.Rows)
                {
                    if (!row.Visible) continue;
                    iGCell c = row.Cells[m_Index];
                    w = Math.Max(w, Grid.MeasureText(g, c.Text, Grid.CellFont(c)).Width);
                }
                Width = (int)Math.Ceiling(w) + 8;
            }
        }
    }

    /// <summary>A grid row; its cells keep their values when rows move.</summary>
    public class iGRow
    {
        internal iGrid Grid;
        internal int m_Index;
        internal bool m_Visible = true, FilteredOut, m_Selected;
        internal int m_Height;
        internal readonly Dictionary<iGCol, iGCellData> Data = new Dictionary<iGCol, iGCellData>();

        internal iGRow(iGrid grid)
        {
            Grid = grid;
            m_Height = grid.DefaultRow.Height;
        }

        internal iGCellData CellData(iGCol col, bool create)
        {
            iGCellData d;
            if (!Data.TryGetValue(col, out d) && create)
            {
                Data[col] = d = new iGCellData { Value = col.DefaultCellValue };
            }
            return d;
        }

        public int Index => m_Index;
        public string Key { get; set; }
        public object Tag { get; set; }
        public int Height { get => m_Height; set { m_Height = Math.Max(1, value); Grid.Changed(true); } }
        /// <summary>False for rows hidden by code or by a filter of the grid.</summary>
        public bool Visible { get => m_Visible && !FilteredOut; set { m_Visible = value; Grid.Changed(true); } }
        public bool Selected { get => m_Selected; set => Grid.SetRowSelected(this, value); }
        public iGRowCellCollection Cells => new iGRowCellCollection(this);
    }

    /// <summary>One cell, given by its row and column.</summary>
    public class iGCell
    {
        internal readonly iGRow m_Row;
        internal readonly iGCol m_Col;

        internal iGCell(iGRow row, iGCol col)
        {
            if (row == null || col == null) throw new ArgumentOutOfRangeException();
            m_Row = row; m_Col = col;
        }

        iGrid Grid => m_Row.Grid;
        internal iGCellData Data => m_Row.CellData(m_Col, true);
        internal iGCellData Peek => m_Row.CellData(m_Col, false);

        public iGRow Row => m_Row;
        public iGCol Col => m_Col;
        public int RowIndex => m_Row.Index;
        public int ColIndex => m_Col.Index;
        public string ColKey => m_Col.Key;
        public object Value
        {
            get { iGCellData d = Peek; return d != null ? d.Value : m_Col.DefaultCellValue; }
            set { Data.Value = value; Grid.Changed(false); }
        }
        /// <summary>The value as shown: formatted with the FormatString in force.</summary>
        public string Text => Grid.FormatValue(this);
        public iGContentAlignment TextAlign { get => Peek?.TextAlign ?? iGContentAlignment.NotSet; set { Data.TextAlign = value; Grid.Changed(false); } }
        public iGBool ReadOnly { get => Peek?.ReadOnly ?? iGBool.NotSet; set => Data.ReadOnly = value; }
        public iGBool Selectable { get => Peek?.Selectable ?? iGBool.NotSet; set => Data.Selectable = value; }
        public int ImageIndex { get => Peek?.ImageIndex ?? -1; set { Data.ImageIndex = value; Grid.Changed(false); } }
        public Color BackColor { get => Peek?.BackColor ?? Color.Empty; set { Data.BackColor = value; Grid.Changed(false); } }
        public Color ForeColor { get => Peek?.ForeColor ?? Color.Empty; set { Data.ForeColor = value; Grid.Changed(false); } }
        public Font Font { get => Peek?.Font; set { Data.Font = value; Grid.Changed(false); } }
        /// <summary>The cell's own style, made on first use; what it leaves unset comes from the column.</summary>
        public iGCellStyle Style
        {
            get { iGCellData d = Data; return d.Style ?? (d.Style = new iGCellStyle()); }
            set { Data.Style = value; Grid.Changed(false); }
        }
        public iGContentAlignment ImageAlign { get => Peek?.ImageAlign ?? iGContentAlignment.NotSet; set { Data.ImageAlign = value; Grid.Changed(false); } }
        public int SpanCols { get => Peek?.SpanCols ?? 1; set { Data.SpanCols = Math.Max(1, value); Grid.Changed(false); } }
        public Rectangle Bounds => Grid.GetCellBounds(m_Row, m_Col);

        public override bool Equals(object obj) { iGCell c = obj as iGCell; return c != null && c.m_Row == m_Row && c.m_Col == m_Col; }
        public override int GetHashCode() => m_Row.GetHashCode() ^ m_Col.GetHashCode();
    }

    /// <summary>A column header cell. Row 0 is the header row next to the cells; higher rows sit above it.</summary>
    public class iGColHdr
    {
        readonly iGCol m_Col;
        readonly int m_Row;
        internal iGColHdr(iGCol col, int row) { m_Col = col; m_Row = row; }
        iGHdrData D => m_Col.HdrData(m_Row);

        public iGCol Col => m_Col;
        public int ColIndex => m_Col.Index;
        public int RowIndex => m_Row;
        public object Value { get => D.Value; set { D.Value = value; m_Col.Grid.Changed(false); } }
        public string Text => Convert.ToString(D.Value);
        public iGContentAlignment TextAlign { get => D.TextAlign; set { D.TextAlign = value; m_Col.Grid.Changed(false); } }
        public int SpanCols { get => D.SpanCols; set { D.SpanCols = Math.Max(1, value); m_Col.Grid.Changed(false); } }
        /// <summary>Header rows the cell covers, counting upwards from its own row.</summary>
        public int SpanRows { get => D.SpanRows; set { D.SpanRows = Math.Max(1, value); m_Col.Grid.Changed(false); } }
        public Font Font { get => D.Font; set { D.Font = value; m_Col.Grid.Changed(true); } }
        public Color BackColor { get => D.BackColor; set { D.BackColor = value; m_Col.Grid.Changed(false); } }
        public Color ForeColor { get => D.ForeColor; set { D.ForeColor = value; m_Col.Grid.Changed(false); } }
        public iGCustomDrawFlags CustomDrawFlags { get => D.CustomDrawFlags; set { D.CustomDrawFlags = value; m_Col.Grid.Changed(false); } }
        public iGBool SortInfoVisible { get => D.SortInfoVisible; set => D.SortInfoVisible = value; }
        public Rectangle Bounds => m_Col.Grid.GetHeaderBounds(m_Col, m_Row);

        public override bool Equals(object obj) { iGColHdr h = obj as iGColHdr; return h != null && h.m_Col == m_Col && h.m_Row == m_Row; }
        public override int GetHashCode() => m_Col.GetHashCode() ^ m_Row;
    }

    public class iGHeaderRowCollection
    {
        readonly iGHeader m_Header;
        internal iGHeaderRowCollection(iGHeader header) { m_Header = header; }
        public int Count { get => m_Header.RowCount; set { m_Header.RowCount = Math.Max(1, value); m_Header.Grid.Changed(true); } }
    }

    /// <summary>The column header area.</summary>
    public class iGHeader
    {
        internal iGrid Grid;
        internal int RowCount = 1;
        int m_Height = 20;
        bool m_Visible = true;
        internal iGHeader(iGrid grid) { Grid = grid; }

        public int Height { get => m_Height; set { m_Height = Math.Max(1, value); Grid.Changed(true); } }
        public bool Visible { get => m_Visible; set { m_Visible = value; Grid.Changed(true); } }
        public Color SortInfoColor { get; set; } = SystemColors.ControlDark;
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public iGControlPaintAppearance Appearance { get; set; }
        public bool UseXPStyles { get; set; } = true;
        /// <summary>When false, clicking a column header does not sort.</summary>
        public bool AllowPress { get; set; } = true;
        public iGHeaderRowCollection Rows => new iGHeaderRowCollection(this);
        public iGColHdrCellCollection Cells => new iGColHdrCellCollection(Grid);
    }

    public class iGColHdrCellCollection : IEnumerable
    {
        readonly iGrid m_Grid;
        internal iGColHdrCellCollection(iGrid grid) { m_Grid = grid; }
        public iGColHdr this[int rowIndex, int colIndex] => new iGColHdr(m_Grid.Cols[colIndex], rowIndex);
        /// <summary>Null when no column has the key.</summary>
        public iGColHdr this[int rowIndex, string colKey]
        {
            get { iGCol c = m_Grid.Cols.Find(colKey); return c == null ? null : new iGColHdr(c, rowIndex); }
        }
        public IEnumerator GetEnumerator()
        {
            for (int r = 0; r < m_Grid.Header.RowCount; r++)
                for (int c = 0; c < m_Grid.Cols.Count; c++)
                    yield return new iGColHdr(m_Grid.Cols[c], r);
        }
    }

    /// <summary>A footer cell showing an aggregate of its column's visible cells.</summary>
    public class iGFooterCell
    {
        readonly iGrid m_Grid;
        readonly int m_Col;
        internal iGFooterCell(iGrid grid, int col) { m_Grid = grid; m_Col = col; }
        internal iGFooterData D
        {
            get
            {
                iGFooterData d;
                if (!m_Grid.Footer.Data.TryGetValue(m_Col, out d)) m_Grid.Footer.Data[m_Col] = d = new iGFooterData();
                return d;
            }
        }
        public int ColIndex => m_Col;
        public iGAggregateFunction AggregateFunction { get => D.AggregateFunction; set { D.AggregateFunction = value; m_Grid.Changed(false); } }
        public iGContentAlignment TextAlign { get => D.TextAlign; set { D.TextAlign = value; m_Grid.Changed(false); } }
        /// <summary>The aggregate when one is set, otherwise the value given.</summary>
        public object Value
        {
            get => D.AggregateFunction != iGAggregateFunction.None ? m_Grid.Aggregate(m_Col, D.AggregateFunction) : D.Value;
            set { D.Value = value; m_Grid.Changed(false); }
        }
    }

    internal sealed class iGFooterData
    {
        internal iGAggregateFunction AggregateFunction;
        internal iGContentAlignment TextAlign;
        internal object Value;
    }

    public class iGFooterCellCollection
    {
        readonly iGrid m_Grid;
        internal iGFooterCellCollection(iGrid grid) { m_Grid = grid; }
        public iGFooterCell this[int rowIndex, int colIndex] => new iGFooterCell(m_Grid, colIndex);
        public iGFooterCell this[int rowIndex, string colKey] => new iGFooterCell(m_Grid, m_Grid.Cols[colKey].Index);
    }

    /// <summary>The footer row under the cells.</summary>
    public class iGFooter
    {
        internal iGrid Grid;
        internal readonly Dictionary<int, iGFooterData> Data = new Dictionary<int, iGFooterData>();
        bool m_Visible;
        int m_Height;
        internal iGFooter(iGrid grid) { Grid = grid; }

        public bool Visible { get => m_Visible; set { m_Visible = value; Grid.Changed(true); } }
        public int Height { get => m_Height > 0 ? m_Height : Grid.DefaultRow.Height + 2; set { m_Height = value; Grid.Changed(true); } }
        public Font Font { get; set; }
        public Color BackColor { get; set; } = SystemColors.Control;
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public iGPenStyle SeparatingLine { get; set; } = new iGPenStyle(SystemColors.ControlDark, 1, DashStyle.Solid);
        public iGFooterCellCollection Cells => new iGFooterCellCollection(Grid);
    }

    /// <summary>The grid's columns.</summary>
    public class iGColCollection : IEnumerable
    {
        readonly iGrid m_Grid;
        internal readonly List<iGCol> List = new List<iGCol>();
        internal iGColCollection(iGrid grid) { m_Grid = grid; }

        public int Count
        {
            get => List.Count;
            set
            {
                while (List.Count < value) List.Add(new iGCol(m_Grid) { m_Index = List.Count });
                if (List.Count > value) { List.RemoveRange(value, List.Count - value); m_Grid.ColsRemoved(); }
                m_Grid.Changed(true);
            }
        }
        public iGCol this[int index] => List[index];
        public iGCol this[string key]
        {
            get { iGCol c = Find(key); if (c == null) throw new ArgumentException("No column has the key \"" + key + "\"."); return c; }
        }
        internal iGCol Find(string key)
        {
            if (key == null) return null;
            foreach (iGCol c in List) if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }
        public bool KeyExists(string key) => Find(key) != null;
        public iGCol Add() { Count = Count + 1; return List[List.Count - 1]; }
        public iGCol Add(string key) { iGCol c = Add(); c.Key = key; return c; }
        public iGCol Add(string key, string text) { iGCol c = Add(key); c.Text = text; return c; }
        public iGCol Add(string key, string text, int width) { iGCol c = Add(key, text); c.Width = width; return c; }
        public iGCol Add(string text, int width) { iGCol c = Add(); c.Text = text; c.Width = width; return c; }
        public void Clear() { List.Clear(); m_Grid.ColsRemoved(); m_Grid.Changed(true); }
        public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();
    }

    /// <summary>The grid's rows.</summary>
    public class iGRowCollection : IEnumerable
    {
        readonly iGrid m_Grid;
        internal readonly List<iGRow> List = new List<iGRow>();
        internal iGRowCollection(iGrid grid) { m_Grid = grid; }

        public int Count
        {
            get => List.Count;
            set
            {
                while (List.Count < value) List.Add(new iGRow(m_Grid) { m_Index = List.Count });
                if (List.Count > value) { List.RemoveRange(value, List.Count - value); m_Grid.RowsRemoved(); }
                m_Grid.Changed(true);
            }
        }
        public iGRow this[int index] => List[index];
        /// <summary>Null when no row has the key.</summary>
        public iGRow this[string key]
        {
            get
            {
                foreach (iGRow r in List) if (string.Equals(r.Key, key, StringComparison.OrdinalIgnoreCase)) return r;
                return null;
            }
        }
        public bool KeyExists(string key) => this[key] != null;
        public iGRow Add() { Count = Count + 1; return List[List.Count - 1]; }
        public iGRow Add(string key) { iGRow r = Add(); r.Key = key; return r; }
        public iGRow Insert(int index)
        {
            iGRow r = new iGRow(m_Grid);
            List.Insert(index, r);
            m_Grid.Reindex();
            m_Grid.Changed(true);
            return r;
        }
        public void RemoveAt(int index) { List.RemoveAt(index); m_Grid.RowsRemoved(); m_Grid.Changed(true); }
        public void Remove(iGRow row) { if (List.Remove(row)) { m_Grid.RowsRemoved(); m_Grid.Changed(true); } }
        public void Clear() { List.Clear(); m_Grid.RowsRemoved(); m_Grid.Changed(true); }
        public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();
    }

    public class iGRowCellCollection : IEnumerable
    {
        readonly iGRow m_Row;
        internal iGRowCellCollection(iGRow row) { m_Row = row; }
        public int Count => m_Row.Grid.Cols.Count;
        public iGCell this[int colIndex] => new iGCell(m_Row, m_Row.Grid.Cols[colIndex]);
        public iGCell this[string colKey] => new iGCell(m_Row, m_Row.Grid.Cols[colKey]);
        public IEnumerator GetEnumerator()
        {
            foreach (iGCol c in m_Row.Grid.Cols) yield return new iGCell(m_Row, c);
        }
    }

    public class iGColCellCollection : IEnumerable
    {
        readonly iGCol m_Col;
        internal iGColCellCollection(iGCol col) { m_Col = col; }
        public int Count => m_Col.Grid.Rows.Count;
        public iGCell this[int rowIndex] => new iGCell(m_Col.Grid.Rows[rowIndex], m_Col);
        public IEnumerator GetEnumerator()
        {
            foreach (iGRow r in m_Col.Grid.Rows) yield return new iGCell(r, m_Col);
        }
    }

    public class iGCellCollection
    {
        readonly iGrid m_Grid;
        internal iGCellCollection(iGrid grid) { m_Grid = grid; }
        public iGCell this[int rowIndex, int colIndex] => new iGCell(m_Grid.Rows[rowIndex], m_Grid.Cols[colIndex]);
        public iGCell this[int rowIndex, string colKey] => new iGCell(m_Grid.Rows[rowIndex], m_Grid.Cols[colKey]);
        public iGCell this[string rowKey, string colKey] => new iGCell(m_Grid.Rows[rowKey], m_Grid.Cols[colKey]);
    }

    public class iGSelectedRowCollection : IEnumerable
    {
        readonly List<iGRow> m_List;
        internal iGSelectedRowCollection(List<iGRow> list) { m_List = list; }
        public int Count => m_List.Count;
        public iGRow this[int index] => m_List[index];
        public IEnumerator GetEnumerator() => m_List.GetEnumerator();
    }

    public class iGSelectedCellCollection : IEnumerable
    {
        readonly List<iGCell> m_List;
        internal iGSelectedCellCollection(List<iGCell> list) { m_List = list; }
        public int Count => m_List.Count;
        public iGCell this[int index] => m_List[index];
        public IEnumerator GetEnumerator() => m_List.GetEnumerator();
    }

    #region Event arguments and handlers

    public class iGCellEventArgsBase : EventArgs
    {
        public iGCellEventArgsBase(int rowIndex, int colIndex) { RowIndex = rowIndex; ColIndex = colIndex; }
        public int RowIndex { get; }
        public int ColIndex { get; }
    }

    public class iGCellMouseEventArgsBase : iGCellEventArgsBase
    {
        public iGCellMouseEventArgsBase(int rowIndex, int colIndex, Point mousePos, MouseButtons button)
            : base(rowIndex, colIndex) { MousePos = mousePos; Button = button; }
        /// <summary>The mouse position in the grid's client coordinates.</summary>
        public Point MousePos { get; }
        public MouseButtons Button { get; }
    }

    public class iGCellMouseUpEventArgs : iGCellMouseEventArgsBase
    {
        public iGCellMouseUpEventArgs(int rowIndex, int colIndex, Point mousePos, MouseButtons button)
            : base(rowIndex, colIndex, mousePos, button) { }
    }
    public class iGCellMouseDownEventArgs : iGCellMouseEventArgsBase
    {
        public iGCellMouseDownEventArgs(int rowIndex, int colIndex, Point mousePos, MouseButtons button)
            : base(rowIndex, colIndex, mousePos, button) { }
    }
    public class iGCellMouseMoveEventArgs : iGCellMouseEventArgsBase
    {
        public iGCellMouseMoveEventArgs(int rowIndex, int colIndex, Point mousePos, MouseButtons button)
            : base(rowIndex, colIndex, mousePos, button) { }
    }
    public class iGCellClickEventArgs : iGCellMouseEventArgsBase
    {
        public iGCellClickEventArgs(int rowIndex, int colIndex, Point mousePos, MouseButtons button)
            : base(rowIndex, colIndex, mousePos, button) { }
    }
    public class iGCellDoubleClickEventArgs : iGCellMouseEventArgsBase
    {
        public iGCellDoubleClickEventArgs(int rowIndex, int colIndex, Point mousePos, MouseButtons button)
            : base(rowIndex, colIndex, mousePos, button) { }
    }
    public class iGCellMouseEnterLeaveEventArgs : iGCellEventArgsBase
    {
        public iGCellMouseEnterLeaveEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
    }
    public class iGAfterCommitEditEventArgs : iGCellEventArgsBase
    {
        public iGAfterCommitEditEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
    }
    public class iGTextBoxTextChangedEventArgs : iGCellEventArgsBase
    {
        public iGTextBoxTextChangedEventArgs(int rowIndex, int colIndex) : base(rowIndex, colIndex) { }
    }
    public class iGTextBoxKeyDownEventArgs : iGCellEventArgsBase
    {
        public iGTextBoxKeyDownEventArgs(int rowIndex, int colIndex, Keys keyValue) : base(rowIndex, colIndex) { KeyValue = keyValue; }
        /// <summary>The key pressed in the editor, without modifiers.</summary>
        public Keys KeyValue { get; }
    }
    public class iGTextBoxFilterCharEventArgs : iGCellEventArgsBase
    {
        public iGTextBoxFilterCharEventArgs(int rowIndex, int colIndex, char c) : base(rowIndex, colIndex) { Char = c; }
        /// <summary>Set to '\0' to drop the typed character.</summary>
        public char Char { get; set; }
    }
    public class iGCustomDrawCellEventArgs : iGCellEventArgsBase
    {
        public iGCustomDrawCellEventArgs(Graphics graphics, Rectangle bounds, int rowIndex, int colIndex)
            : base(rowIndex, colIndex) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }
    public class iGCustomDrawColHdrEventArgs : iGCellEventArgsBase
    {
        public iGCustomDrawColHdrEventArgs(Graphics graphics, Rectangle bounds, int rowIndex, int colIndex)
            : base(rowIndex, colIndex) { Graphics = graphics; Bounds = bounds; }
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
    }

    public delegate void iGCellMouseUpEventHandler(object sender, iGCellMouseUpEventArgs e);
    public delegate void iGCellMouseDownEventHandler(object sender, iGCellMouseDownEventArgs e);
    public delegate void iGCellMouseMoveEventHandler(object sender, iGCellMouseMoveEventArgs e);
    public delegate void iGCellClickEventHandler(object sender, iGCellClickEventArgs e);
    public delegate void iGCellDoubleClickEventHandler(object sender, iGCellDoubleClickEventArgs e);
    public delegate void iGCellMouseEnterLeaveEventHandler(object sender, iGCellMouseEnterLeaveEventArgs e);
    public delegate void iGAfterCommitEditEventHandler(object sender, iGAfterCommitEditEventArgs e);
    public delegate void iGTextBoxTextChangedEventHandler(object sender, iGTextBoxTextChangedEventArgs e);
    public delegate void iGTextBoxKeyDownEventHandler(object sender, iGTextBoxKeyDownEventArgs e);
    public delegate void iGTextBoxFilterCharEventHandler(object sender, iGTextBoxFilterCharEventArgs e);
    public delegate void iGCustomDrawCellEventHandler(object sender, iGCustomDrawCellEventArgs e);
    public delegate void iGCustomDrawColHdrEventHandler(object sender, iGCustomDrawColHdrEventArgs e);

    #endregion
}

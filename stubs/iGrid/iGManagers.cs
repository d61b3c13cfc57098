// Stand-in for the TenTec iGrid control library (not served here), written from the program's calls:
// cell editors, the drop-down list, the auto filter, printing, drag and drop of rows, and hyperlink cells.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TenTec.Windows.iGridLib
{
    /// <summary>Base of an editor control hosted in a cell while it is edited.</summary>
    public abstract class iGCellEditorBase
    {
        public virtual Control EditControl => null;
        public virtual void SetBounds(Rectangle textBounds, Rectangle suggestedBounds)
        {
            if (EditControl != null) EditControl.Bounds = suggestedBounds;
        }
        /// <summary>True when the cell gets the editor control's text rather than Value.</summary>
        public virtual bool PassValueAsText => false;
        public virtual object Value
        {
            get => EditControl?.Text;
            set { if (EditControl != null) EditControl.Text = Convert.ToString(value); }
        }
    }

    /// <summary>A list the user picks a cell value from.</summary>
    public class iGDropDownList
    {
        public List<object> Items { get; } = new List<object>();
        internal static object ValueOf(object item) => item;
    }

    /// <summary>Kept for the designer; the program only creates it.</summary>
    public class iGButtonColumnManager
    {
    }

    /// <summary>Draws the cells its CellIsLink handler marks as links as underlined text and raises CellLinkClick when one is clicked.</summary>
    public class iGHyperlinkCellManager
    {
        public class iGHCMCellIsLinkEventArgs : EventArgs
        {
            public iGHCMCellIsLinkEventArgs(iGCell cell) { Cell = cell; }
            public iGCell Cell { get; }
            public bool IsLink { get; set; }
        }

        public class iGHCMCellLinkClickEventArgs : EventArgs
        {
            public iGHCMCellLinkClickEventArgs(iGCell cell) { Cell = cell; }
            public iGCell Cell { get; }
        }

        public delegate void iGHCMCellIsLinkEventHandler(object sender, iGHCMCellIsLinkEventArgs e);
        public delegate void iGHCMCellLinkClickEventHandler(object sender, iGHCMCellLinkClickEventArgs e);

        public event iGHCMCellIsLinkEventHandler CellIsLink;
        public event iGHCMCellLinkClickEventHandler CellLinkClick;

        bool m_HandSet;

        public iGrid Grid { get; private set; }
        public bool IsAttached => Grid != null;

        public void Attach(iGrid grid)
        {
            Detach();
            Grid = grid;
            grid.Hyperlinks = this;
            grid.CellClick += Grid_CellClick;
            grid.CellMouseMove += Grid_CellMouseMove;
            grid.CellMouseLeave += Grid_CellMouseLeave;
            grid.Invalidate();
        }

        void Detach()
        {
            if (Grid == null) return;
            Grid.Hyperlinks = null;
            Grid.CellClick -= Grid_CellClick;
            Grid.CellMouseMove -= Grid_CellMouseMove;
            Grid.CellMouseLeave -= Grid_CellMouseLeave;
            Grid.Invalidate();
            Grid = null;
        }

        internal bool IsLink(iGCell cell)
        {
            if (CellIsLink == null) return false;
            iGHCMCellIsLinkEventArgs e = new iGHCMCellIsLinkEventArgs(cell);
            CellIsLink(this, e);
            return e.IsLink;
        }

        void Grid_CellClick(object sender, iGCellClickEventArgs e)
        {
            iGCell cell = Grid.Cells[e.RowIndex, e.ColIndex];
            if (e.Button == MouseButtons.Left && IsLink(cell)) CellLinkClick?.Invoke(this, new iGHCMCellLinkClickEventArgs(cell));
        }

        void Grid_CellMouseMove(object sender, iGCellMouseMoveEventArgs e)
        {
            bool link = IsLink(Grid.Cells[e.RowIndex, e.ColIndex]);
            if (link && !m_HandSet) { Grid.Cursor = Cursors.Hand; m_HandSet = true; }
            else if (!link && m_HandSet) { Grid.Cursor = Cursors.Default; m_HandSet = false; }
        }

        void Grid_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
        {
            if (m_HandSet) { Grid.Cursor = Cursors.Default; m_HandSet = false; }
        }
    }

    /// <summary>Lets the user drag the selected rows of a managed grid to another managed grid (or within one).</summary>
    public class iGDragDropManager
    {
        sealed class Payload
        {
            public iGrid Source;
            public List<iGRow> Rows;
        }

        readonly List<iGrid> m_Grids = new List<iGrid>();
        iGrid m_DownGrid;
        Point m_DownPos;

        public bool AllowMoveWithinOneGrid { get; set; }

        public void Manage(iGrid grid, bool allowDrag, bool allowDrop)
        {
            if (grid == null || m_Grids.Contains(grid)) return;
            m_Grids.Add(grid);
            if (allowDrag)
            {
                grid.MouseDown += Grid_MouseDown;
                grid.MouseMove += Grid_MouseMove;
                grid.MouseUp += (s, e) => m_DownGrid = null;
            }
            if (allowDrop)
            {
                grid.AllowDrop = true;
                grid.DragOver += Grid_DragOver;
                grid.DragDrop += Grid_DragDrop;
            }
        }

        void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            iGrid grid = (iGrid)sender;
            iGRow row = grid.RowAt(e.Location);
            m_DownGrid = e.Button == MouseButtons.Left && row != null && row.Selected ? grid : null;
            m_DownPos = e.Location;
        }

        void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            iGrid grid = (iGrid)sender;
            if (m_DownGrid != grid || e.Button != MouseButtons.Left) return;
            Size d = SystemInformation.DragSize;
            if (Math.Abs(e.X - m_DownPos.X) < d.Width && Math.Abs(e.Y - m_DownPos.Y) < d.Height) return;
            m_DownGrid = null;
            List<iGRow> rows = grid.SelectedRows.Cast<iGRow>().ToList();
            if (rows.Count > 0) grid.DoDragDrop(new Payload { Source = grid, Rows = rows }, DragDropEffects.Move);
        }

        Payload Accepts(iGrid target, DragEventArgs e)
        {
            Payload p = e.Data.GetData(typeof(Payload)) as Payload;
            if (p == null || !m_Grids.Contains(p.Source) || (p.Source == target && !AllowMoveWithinOneGrid)) return null;
            return p;
        }

        void Grid_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = Accepts((iGrid)sender, e) != null ? DragDropEffects.Move : DragDropEffects.None;
        }

        void Grid_DragDrop(object sender, DragEventArgs e)
        {
            iGrid target = (iGrid)sender;
            Payload p = Accepts(target, e);
            if (p == null) return;
            iGRow at = target.RowAt(target.PointToClient(new Point(e.X, e.Y)));
            int index = at != null ? at.Index : target.Rows.Count;
            List<iGRow> rows = p.Rows.Where(r => r.Grid == p.Source && p.Source.Rows.List.Contains(r)).ToList();
            if (p.Source == target)
            {
                index -= rows.Count(r => r.Index < index);
                target.Rows.List.RemoveAll(rows.Contains);
                target.Rows.List.InsertRange(index, rows);
                target.Reindex();
                target.Changed(true);
                return;
            }
            target.BeginUpdate();
            p.Source.BeginUpdate();
            try
            {
                target.PerformAction(iGActions.RemovingRows);
                foreach (iGRow r in rows)
                {
                    iGRow n = target.Rows.Insert(index++);
                    for (int j = 0; j < Math.Min(target.Cols.Count, p.Source.Cols.Count); j++) n.Cells[j].Value = r.Cells[j].Value;
                    n.Tag = r.Tag;
                    n.Selected = true;
                }
                foreach (iGRow r in rows) p.Source.Rows.Remove(r);
            }
            finally
            {
                p.Source.EndUpdate();
                target.EndUpdate();
            }
        }
    }
}

namespace TenTec.Windows.iGridLib.Filtering
{
    /// <summary>
    /// Puts a filter button in each column header of the grid it is given. The button lists the column's
    /// values; picking one shows only the rows with that value. Setting Grid to null shows all rows again
    /// and setting it back applies the same filters.
    /// </summary>
    public class iGAutoFilterManager : IDisposable
    {
        readonly Dictionary<iGCol, string> m_Filters = new Dictionary<iGCol, string>();
        iGrid m_Grid;

        public iGrid Grid
        {
            get => m_Grid;
            set
            {
                if (m_Grid == value) return;
                iGrid old = m_Grid;
                m_Grid = null;
                if (old != null && old.AutoFilter == this) { old.AutoFilter = null; old.ApplyFilters(); }
                m_Grid = value;
                if (value != null)
                {
                    if (value.AutoFilter != null && value.AutoFilter != this) value.AutoFilter.Grid = null;
                    value.AutoFilter = this;
                    value.ApplyFilters();
                }
            }
        }

        internal bool IsFiltered(iGCol col) => m_Filters.ContainsKey(col);

        internal bool Matches(iGRow row)
        {
            foreach (KeyValuePair<iGCol, string> f in m_Filters)
            {
                if (f.Key.Grid != row.Grid || !row.Grid.Cols.List.Contains(f.Key)) continue;
                if (new iGCell(row, f.Key).Text != f.Value) return false;
            }
            return true;
        }

        internal void ShowMenu(iGCol col, Point location)
        {
            iGrid grid = m_Grid;
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem all = new ToolStripMenuItem("(All)") { Checked = !m_Filters.ContainsKey(col) };
            all.Click += (s, e) => { m_Filters.Remove(col); grid.ApplyFilters(); };
            menu.Items.Add(all);
            string current;
            m_Filters.TryGetValue(col, out current);
            IEnumerable<string> values = grid.Rows.List.Where(r => r.m_Visible).Select(r => new iGCell(r, col).Text).Distinct()
                .OrderBy(t => t, StringComparer.CurrentCultureIgnoreCase).Take(500);
            foreach (string v in values)
            {
                string value = v;
                ToolStripMenuItem item = new ToolStripMenuItem(value.Length == 0 ? "(Blanks)" : value) { Checked = value == current };
                item.Click += (s, e) => { m_Filters[col] = value; grid.ApplyFilters(); };
                menu.Items.Add(item);
            }
            menu.Closed += (s, e) => grid.BeginInvoke(new MethodInvoker(menu.Dispose));
            menu.Show(grid, location);
        }

        public void Dispose()
        {
            Grid = null;
            m_Filters.Clear();
        }
    }
}

namespace TenTec.Windows.iGridLib.Printing
{
    public enum iGFitColsOnPage { None = 0, All }
    [Flags] public enum iGPrintCellControls { None = 0, Image = 1, CheckBox = 2, ComboBox = 4, Button = 8, All = 15 }
    [Flags] public enum iGPrintingOptions { None = 0, PrintImages = 1, PrintCheckBoxes = 2, PrintComboBoxes = 4, PrintButtons = 8, All = 15 }
    public enum iGPrintGroupBox { None = 0, All }

    public class iGFilterColEventArgs : EventArgs
    {
        public iGFilterColEventArgs(int colIndex) { ColIndex = colIndex; }
        public int ColIndex { get; }
        public bool PrintCol { get; set; } = true;
    }

    public class iGFilterRowEventArgs : EventArgs
    {
        public iGFilterRowEventArgs(int rowIndex) { RowIndex = rowIndex; }
        public int RowIndex { get; }
        public bool PrintRow { get; set; } = true;
    }

    public delegate void iGFilterColEventHandler(object sender, iGFilterColEventArgs e);
    public delegate void iGFilterRowEventHandler(object sender, iGFilterRowEventArgs e);

    /// <summary>
    /// Prints the grid's visible rows and columns as a table over as many pages as needed, with the
    /// column headers on each page and the footer totals at the end. FilterCol and FilterRow can leave
    /// columns and rows out; with FitColsOnPage All the columns are narrowed to fit the page width.
    /// </summary>
    public class iGPrintManager : Component
    {
        public iGrid Grid { get; set; }
        public iGFitColsOnPage FitColsOnPage { get; set; }
        public iGPrintCellControls PrintCellControls { get; set; }
        public iGPrintGroupBox PrintGroupBox { get; set; }
        public iGPrintingOptions PrintingOptions { get; set; }

        public event iGFilterColEventHandler FilterCol;
        public event iGFilterRowEventHandler FilterRow;

        public void PrintPreview()
        {
            if (Grid == null) return;
            using (PrintDocument doc = CreateDocument())
            using (PrintPreviewDialog dlg = new PrintPreviewDialog { Document = doc, Width = 900, Height = 700 })
            {
                dlg.ShowDialog(Grid.FindForm());
            }
        }

        public void Print()
        {
            if (Grid == null) return;
            using (PrintDocument doc = CreateDocument()) doc.Print();
        }

        PrintDocument CreateDocument()
        {
            iGrid grid = Grid;
            grid.CommitEditCurCell();
            List<iGCol> cols = grid.Cols.List.Where(c => c.Visible).Where(c =>
            {
                iGFilterColEventArgs a = new iGFilterColEventArgs(c.Index);
                FilterCol?.Invoke(this, a);
                return a.PrintCol;
            }).ToList();
            List<iGRow> rows = grid.Rows.List.Where(r => r.Visible).Where(r =>
            {
                iGFilterRowEventArgs a = new iGFilterRowEventArgs(r.Index);
                FilterRow?.Invoke(this, a);
                return a.PrintRow;
            }).ToList();

            PrintDocument doc = new PrintDocument { DocumentName = grid.FindForm()?.Text ?? grid.Name };
            int next = 0;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                Graphics g = e.Graphics;
                Rectangle m = e.MarginBounds;
                float total = cols.Sum(c => c.Width);
                float scale = FitColsOnPage == iGFitColsOnPage.All && total > m.Width ? m.Width / total : 1f;
                Font font = grid.Font;
                Font bold = new Font(font, FontStyle.Bold);
                int lineH = (int)Math.Ceiling(font.GetHeight(g)) + 6;
                using (StringFormat f = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter, LineAlignment = StringAlignment.Center })
                {
                    float y = m.Top;
                    Action<Func<iGCol, string>, Font, Func<iGCol, StringAlignment>> line = (text, fnt, align) =>
                    {
                        float x = m.Left;
                        foreach (iGCol c in cols)
                        {
                            RectangleF r = new RectangleF(x, y, c.Width * scale, lineH);
                            if (r.Right > m.Right + 1) break;
                            f.Alignment = align(c);
                            g.DrawString(text(c), fnt, Brushes.Black, RectangleF.Inflate(r, -2, 0), f);
                            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                            x += r.Width;
                        }
                        y += lineH;
                    };
                    line(c => Convert.ToString(c.Text), bold, c => StringAlignment.Near);
                    while (next < rows.Count && y + lineH <= m.Bottom)
                    {
                        iGRow row = rows[next++];
                        line(c => CellText(grid, row, c), font, c => Align(new iGCell(row, c).TextAlign != iGContentAlignment.NotSet ? new iGCell(row, c).TextAlign : c.CellStyle.TextAlign));
                    }
                    e.HasMorePages = next < rows.Count || (grid.Footer.Visible && y + lineH > m.Bottom);
                    if (!e.HasMorePages && grid.Footer.Visible)
                    {
                        line(c =>
                        {
                            iGFooterCell fc = grid.Footer.Cells[0, c.Index];
                            object v = fc.Value;
                            if (v == null) return "";
                            if (fc.AggregateFunction != iGAggregateFunction.Count && !string.IsNullOrEmpty(c.CellStyle.FormatString))
                                try { return string.Format(CultureInfo.CurrentCulture, c.CellStyle.FormatString, v); } catch (FormatException) { }
                            return Convert.ToString(v);
                        }, bold, c => Align(grid.Footer.Cells[0, c.Index].TextAlign));
                    }
                }
                bold.Dispose();
            };
            return doc;
        }

        string CellText(iGrid grid, iGRow row, iGCol col)
        {
            iGCell cell = new iGCell(row, col);
            if (grid.CellType(cell) == iGCellType.Check)
            {
                if ((PrintingOptions & iGPrintingOptions.PrintCheckBoxes) == 0 && (PrintCellControls & iGPrintCellControls.CheckBox) == 0) return "";
                bool on = false;
                try { on = cell.Value != null && !(cell.Value is DBNull) && Convert.ToBoolean(cell.Value); } catch { }
                return on ? "[X]" : "[ ]";
            }
            return cell.Text;
        }

        static StringAlignment Align(iGContentAlignment a)
        {
            string s = a.ToString();
            return s.EndsWith("Right") ? StringAlignment.Far : s.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Near;
        }
    }
}

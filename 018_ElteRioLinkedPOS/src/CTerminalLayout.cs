using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Where the invoice (lookup and grid) sits against the item pictures or the summary in the
    /// sales, quotation and purchase terminal views.
    /// </summary>
    public enum enTerminalLayout
    {
        InvoiceGridRightImagesLeft,
        InvoiceGridLeftImagesRight,
        InvoiceGridRightImagesGroupsLeft,
        InvoiceGridLeftImagesGroupsRight,
        InvoiceGridRight,
        InvoiceGridLeft,
        InvoiceGridTop
    }

    /// <summary>
    /// Places the panels a terminal control built in its designer part into one of the terminal
    /// layouts. The grid row takes the height the fixed rows leave. With pictures, the pictures
    /// and the invoice share a splitter; the right/left grid layouts put the summary (info strip,
    /// totals and buttons) beside the grid instead; the top layout stacks everything.
    /// </summary>
    public static class CTerminalLayout
    {
        public const float ROW_LOOKUP = 46f;
        public const float ROW_INFO = 64f;
        public const float ROW_TOTALS = 70f;
        public const float ROW_BUTTONS = 75f;

        /// <summary>
        /// Clears the host, builds the layout and returns the table that holds the invoice. The
        /// splitter is null for the top layout.
        /// </summary>
        public static TableLayoutPanel Build(UserControl host, enTerminalLayout layout, Control lookup, Control grid,
            Control[] info, Control[] totals, Control[] buttons, Control itemBoxes, Control itemGroups, out SplitContainer splitter)
        {
            splitter = null;
            host.Controls.Clear();
            host.SuspendLayout();

            TableLayoutPanel tblMain = NewTable(1, 0);
            Control root = tblMain;
            bool summaryBeside = layout == enTerminalLayout.InvoiceGridRight || layout == enTerminalLayout.InvoiceGridLeft;

            AddRow(tblMain, lookup, ROW_LOOKUP);
            AddRow(tblMain, grid, 0f);
            TableLayoutPanel summary = summaryBeside ? NewTable(1, 0) : tblMain;
            if (info != null && info.Length > 0) AddRow(summary, summaryBeside ? Stack(info) : Strip(info), summaryBeside ? 0f : ROW_INFO);
            if (totals != null && totals.Length > 0) AddRow(summary, summaryBeside ? Stack(totals) : Strip(totals), summaryBeside ? 0f : ROW_TOTALS);
            if (buttons != null && buttons.Length > 0) AddRow(summary, summaryBeside ? Stack(buttons) : Strip(buttons), summaryBeside ? 0f : ROW_BUTTONS);

            if (layout != enTerminalLayout.InvoiceGridTop)
            {
                Control side = summary;
                if (!summaryBeside)
                {
                    TableLayoutPanel pictures = NewTable(1, 0);
                    if (itemGroups != null && (layout == enTerminalLayout.InvoiceGridRightImagesGroupsLeft || layout == enTerminalLayout.InvoiceGridLeftImagesGroupsRight))
                        AddRow(pictures, itemGroups, 60f);
                    AddRow(pictures, itemBoxes, 0f);
                    side = pictures;
                }

                splitter = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical, SplitterWidth = 6 };
                bool invoiceFirst = layout == enTerminalLayout.InvoiceGridLeftImagesRight || layout == enTerminalLayout.InvoiceGridLeftImagesGroupsRight || layout == enTerminalLayout.InvoiceGridLeft;
                splitter.Panel1.Controls.Add(invoiceFirst ? tblMain : side);
                splitter.Panel2.Controls.Add(invoiceFirst ? side : tblMain);
                root = splitter;
            }

            host.Controls.Add(root);
            host.BackColor = System.Drawing.Color.White;
            host.ResumeLayout(false);
            return tblMain;
        }

        /// <summary>
        /// A row of equally wide cells, one per control.
        /// </summary>
        public static TableLayoutPanel Strip(Control[] controls)
        {
            TableLayoutPanel tbl = NewTable(0, 1);
            foreach (Control c in controls)
            {
                tbl.ColumnCount++;
                tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / controls.Length));
                Place(tbl, c, tbl.ColumnCount - 1, 0);
            }
            return tbl;
        }

        /// <summary>
        /// A column of equally high cells, one per control.
        /// </summary>
        public static TableLayoutPanel Stack(Control[] controls)
        {
            TableLayoutPanel tbl = NewTable(1, 0);
            foreach (Control c in controls)
                AddRow(tbl, c, 100f / controls.Length, SizeType.Percent);
            return tbl;
        }

        /// <summary>
        /// Height 0 means the row is sized by percent and shares the height the fixed rows leave.
        /// </summary>
        public static void AddRow(TableLayoutPanel tbl, Control c, float height, SizeType sizeType = SizeType.Absolute)
        {
            tbl.RowCount++;
            tbl.RowStyles.Add(height <= 0f ? new RowStyle(SizeType.Percent, 100f) : new RowStyle(sizeType, height));
            Place(tbl, c, 0, tbl.RowCount - 1);
        }

        private static void Place(TableLayoutPanel tbl, Control c, int column, int row)
        {
            if (c == null) return;
            c.Parent?.Controls.Remove(c);
            tbl.Controls.Add(c, column, row);
            c.Dock = DockStyle.Fill;
            c.Margin = new Padding(2);
        }

        private static TableLayoutPanel NewTable(int columns, int rows)
        {
            TableLayoutPanel tbl = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                Margin = new Padding(0),
                Padding = new Padding(0),
                ColumnCount = columns,
                RowCount = rows,
                CellBorderStyle = TableLayoutPanelCellBorderStyle.None
            };
            if (columns == 1)
                tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            if (rows == 1)
                tbl.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            return tbl;
        }
    }
}

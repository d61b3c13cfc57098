// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// A table of rows and columns; every row holds one cell per column.
using System.Collections.Generic;

namespace FastReport.Table
{
    public class TableCell : TextObject
    {
        public int ColSpan { get; set; } = 1;
    }

    public class TableColumn : ComponentBase
    {
        public TableColumn()
        {
            Width = 64;
        }
    }

    public class TableRow : ComponentBase, IParent
    {
        private readonly List<TableCell> m_Cells = new List<TableCell>();

        public TableRow()
        {
            Height = 18.9f;
        }

        public bool AutoSize { get; set; }

        /// <summary>The cell in the given column.</summary>
        public TableCell this[int col]
        {
            get { return m_Cells[col]; }
        }

        internal int CellCount
        {
            get { return m_Cells.Count; }
        }

        internal void InsertCell(int index, TableCell cell)
        {
            cell.SetParentCore(this);
            m_Cells.Insert(index, cell);
        }

        internal void RemoveCell(int index)
        {
            m_Cells[index].ClearParentCore();
            m_Cells.RemoveAt(index);
        }

        /// <summary>Adds a cell at the end of the row.</summary>
        public void AddChild(Base child)
        {
            if (child is TableCell cell && !m_Cells.Contains(cell))
                InsertCell(m_Cells.Count, cell);
        }

        void IParent.RemoveChild(Base child)
        {
            if (child is TableCell cell && m_Cells.Contains(cell))
                RemoveCell(m_Cells.IndexOf(cell));
        }

        IEnumerable<Base> IParent.GetChildObjects()
        {
            return m_Cells;
        }
    }

    public class TableRowCollection : System.Collections.ObjectModel.Collection<TableRow>
    {
        private readonly TableObject m_Table;

        internal TableRowCollection(TableObject _Table)
        {
            m_Table = _Table;
        }

        protected override void InsertItem(int index, TableRow item)
        {
            item.SetParentCore(m_Table);
            base.InsertItem(index, item);
            // A row gets a cell for every column it lacks one for.
            while (item.CellCount < m_Table.Columns.Count)
                item.InsertCell(item.CellCount, new TableCell());
        }

        protected override void RemoveItem(int index)
        {
            this[index].ClearParentCore();
            base.RemoveItem(index);
        }
    }

    public class TableColumnCollection : System.Collections.ObjectModel.Collection<TableColumn>
    {
        private readonly TableObject m_Table;

        internal TableColumnCollection(TableObject _Table)
        {
            m_Table = _Table;
        }

        protected override void InsertItem(int index, TableColumn item)
        {
            item.SetParentCore(m_Table);
            base.InsertItem(index, item);
            // Every row that is already full gets a cell for the new column.
            foreach (TableRow row in m_Table.Rows)
            {
                if (row.CellCount < Count)
                    row.InsertCell(System.Math.Min(index, row.CellCount), new TableCell());
            }
        }

        protected override void RemoveItem(int index)
        {
            this[index].ClearParentCore();
            base.RemoveItem(index);
            foreach (TableRow row in m_Table.Rows)
            {
                if (index < row.CellCount)
                    row.RemoveCell(index);
            }
        }
    }

    public class TableObject : BreakableComponent, IParent
    {
        public TableObject()
        {
            Rows = new TableRowCollection(this);
            Columns = new TableColumnCollection(this);
        }

        public TableRowCollection Rows { get; private set; }
        public TableColumnCollection Columns { get; private set; }

        public int RowCount
        {
            get { return Rows.Count; }
            set
            {
                while (Rows.Count < value)
                    Rows.Add(new TableRow());
                while (Rows.Count > value)
                    Rows.RemoveAt(Rows.Count - 1);
            }
        }

        public int ColumnCount
        {
            get { return Columns.Count; }
            set
            {
                while (Columns.Count < value)
                    Columns.Add(new TableColumn());
                while (Columns.Count > value)
                    Columns.RemoveAt(Columns.Count - 1);
            }
        }

        /// <summary>The cell at the given column and row.</summary>
        public TableCell this[int col, int row]
        {
            get { return Rows[row][col]; }
        }

        /// <summary>The width of a table is the width of its columns.</summary>
        public override float Width
        {
            get
            {
                if (Columns == null || Columns.Count == 0)
                    return base.Width;
                float width = 0;
                foreach (TableColumn column in Columns)
                    width += column.Visible ? column.Width : 0;
                return width;
            }
            set { base.Width = value; }
        }

        /// <summary>The height of a table is the height of its rows.</summary>
        public override float Height
        {
            get
            {
                if (Rows == null || Rows.Count == 0)
                    return base.Height;
                float height = 0;
                foreach (TableRow row in Rows)
                    height += row.Visible ? row.Height : 0;
                return height;
            }
            set { base.Height = value; }
        }

        void IParent.AddChild(Base child)
        {
            if (child is TableColumn column)
                Columns.Add(column);
            else if (child is TableRow row)
                Rows.Add(row);
        }

        void IParent.RemoveChild(Base child)
        {
            if (child is TableColumn column)
                Columns.Remove(column);
            else if (child is TableRow row)
                Rows.Remove(row);
        }

        IEnumerable<Base> IParent.GetChildObjects()
        {
            foreach (TableColumn column in Columns)
                yield return column;
            foreach (TableRow row in Rows)
                yield return row;
        }
    }
}

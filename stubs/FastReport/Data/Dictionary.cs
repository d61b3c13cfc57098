// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// The report dictionary: the data sources registered by the program and the report parameters.
using System;
using System.Collections.Generic;
using System.Data;

namespace FastReport.Data
{
    public class DataComponentBase : Base
    {
        internal string Alias { get; set; } = "";
        public bool Enabled { get; set; } = true;
        internal string ReferenceName { get; set; } = "";
    }

    /// <summary>A source of rows for data bands and for [Source.Column] expressions.</summary>
    public abstract class DataSourceBase : DataComponentBase
    {
        internal abstract int RowCount { get; }
        internal abstract IList<string> ColumnNames { get; }
        internal abstract object GetValue(int row, string column);

        internal bool HasName(string name)
        {
            return string.Equals(Name, name, StringComparison.Ordinal) || string.Equals(Alias, name, StringComparison.Ordinal);
        }
    }

    /// <summary>A data source over a DataTable.</summary>
    public class TableDataSource : DataSourceBase
    {
        internal DataTable Table { get; set; }

        internal override int RowCount
        {
            get { return Table == null ? 0 : Table.Rows.Count; }
        }

        internal override IList<string> ColumnNames
        {
            get
            {
                List<string> names = new List<string>();
                if (Table != null)
                {
                    foreach (DataColumn column in Table.Columns)
                        names.Add(column.ColumnName);
                }
                return names;
            }
        }

        internal override object GetValue(int row, string column)
        {
            if (Table == null || row < 0 || row >= Table.Rows.Count || !Table.Columns.Contains(column))
                return null;
            DataRow dataRow = Table.Rows[row];
            return dataRow.RowState == DataRowState.Deleted ? null : dataRow[column];
        }
    }

    internal class Parameter : Base
    {
        internal object Value { get; set; }
    }

    public class DataSourceCollection : System.Collections.ObjectModel.Collection<DataSourceBase>
    {
    }

    internal class ParameterCollection : System.Collections.ObjectModel.Collection<Parameter>
    {
    }

    public class Dictionary : Base, IParent
    {
        public DataSourceCollection DataSources { get; } = new DataSourceCollection();
        internal ParameterCollection Parameters { get; } = new ParameterCollection();

        internal Parameter FindParameter(string name)
        {
            foreach (Parameter parameter in Parameters)
            {
                if (parameter.Name == name)
                    return parameter;
            }
            return null;
        }

        internal DataSourceBase FindDataSource(string name)
        {
            foreach (DataSourceBase source in DataSources)
            {
                if (source.HasName(name))
                    return source;
            }
            return null;
        }

        /// <summary>
        /// Binds the table to the data source of the same name (one read from a report file), or adds
        /// a new data source for it, disabled unless asked otherwise.
        /// </summary>
        internal void RegisterDataTable(DataTable table, string referenceName, bool enabled)
        {
            TableDataSource source = null;
            foreach (DataSourceBase existing in DataSources)
            {
                if (existing is TableDataSource tableSource
                    && (existing.ReferenceName == referenceName || existing.HasName(table.TableName)))
                {
                    source = tableSource;
                    break;
                }
            }
            if (source == null)
            {
                source = new TableDataSource() { Name = table.TableName, Alias = table.TableName, ReferenceName = referenceName, Enabled = enabled };
                DataSources.Add(source);
            }
            source.Table = table;
        }

        void IParent.AddChild(Base child)
        {
            if (child is DataSourceBase source)
                DataSources.Add(source);
            else if (child is Parameter parameter)
                Parameters.Add(parameter);
        }

        void IParent.RemoveChild(Base child)
        {
            if (child is DataSourceBase source)
                DataSources.Remove(source);
            else if (child is Parameter parameter)
                Parameters.Remove(parameter);
        }

        IEnumerable<Base> IParent.GetChildObjects()
        {
            // The dictionary is not part of the page layout that FindObject searches.
            return new Base[0];
        }
    }
}

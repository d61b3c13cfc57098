/*
 * Extension helpers for the WinForms layer. They classify punctuation characters, detect whether a
 * control runs in the designer, reach non-public Control members through reflection, read XML
 * children with a fallback element, filter a DataTable from a list of CFilter objects, and save
 * and restore grid column visibility. SaveColumnSettings writes a GridProperties/Columns/Column
 * document of Name and Visible pairs, and LoadColumnSettings reads the same shape back through
 * TryGetXElementValue. Failures while saving or loading column settings are logged through
 * CLoggingHelper rather than thrown.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Collections.Generic;
using System.Xml.Linq;
using ElteRio.Common;
using System.IO;

namespace ElteRio.Windows
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Cached Type objects; FilterDataTable compares DataColumn.DataType against TYPEOF_STRING,
        /// TYPEOF_DATETIME and TYPEOF_BINARY to choose how to build each clause.
        /// </summary>
        private static readonly Type TYPEOF_BYTE = typeof(System.Byte);

        private static readonly Type TYPEOF_SBYTE = typeof(System.SByte);

        private static readonly Type TYPEOF_INT16 = typeof(System.Int16);

        private static readonly Type TYPEOF_INT32 = typeof(System.Int32);

        private static readonly Type TYPEOF_INT64 = typeof(System.Int64);

        private static readonly Type TYPEOF_FLOAT = typeof(System.Single);

        private static readonly Type TYPEOF_SINGLE = typeof(System.Single);

        private static readonly Type TYPEOF_DOUBLE = typeof(System.Double);

        private static readonly Type TYPEOF_DECINAL = typeof(System.Decimal);

        private static readonly Type TYPEOF_DATETIME = typeof(System.DateTime);

        private static readonly Type TYPEOF_STRING = typeof(System.String);

        private static readonly Type TYPEOF_BINARY = typeof(System.Byte[]);

        /// <summary>
        /// Returns true for exactly the 32 printable ASCII characters from '!' to '~' that are
        /// neither letters nor digits; space, letters, digits and non-ASCII characters give false,
        /// e.g. '_' is true and 'a' false.
        /// </summary>
        public static bool IsSpecial(this Char _ch)
        {
            bool retVal = false;

            switch (_ch)
            {
                case '!':
                case '\"':
                case '#':
                case '$':
                case '%':
                case '&':
                case '\'':
                case '(':
                case ')':
                case '*':
                case '+':
                case ',':
                case '-':
                case '.':
                case '/':
                case ':':
                case ';':
                case '<':
                case '=':
                case '>':
                case '?':
                case '@':
                case '[':
                case '\\':
                case ']':
                case '^':
                case '_':
                case '`':
                case '{':
                case '|':
                case '}':
                case '~':
                    retVal = true;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true if in Design Mode
        /// </summary>
        /// <returns></returns>
        static public bool IsDesignMode(this UserControl _UserControl)
        {
            // Three checks, any of which returns true: design-time license usage, a sited control
            // in design mode anywhere up the parent chain, or a host process named devenv.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return true;

            for (Control k = _UserControl; k != null; k = k.Parent)
            {
                if ((k.Site != null) && k.Site.DesignMode)
                    return true;
            }

            if (Process.GetCurrentProcess().ProcessName == "devenv")
                return true;

            return false;
        }

        /// <summary>
        /// Extension form of CDisposable.DisposeSafely: disposes the object if it is disposable.
        /// </summary>
        public static void DisposeSafely(this object _Disposable)
        {
            CDisposable.DisposeSafely(_Disposable);
        }

        /// <summary>
        /// Extension form of CUtility.InvokeUIMethod: runs the method on the form's UI thread.
        /// </summary>
        public static void InvokeUIMethod(this Form _Form, UIMethodDelegate _UIMethodDelegate)
        {
            CUtility.InvokeUIMethod(_Form, _UIMethodDelegate);
        }

        public static void SetDoubleBuffered(this DataGridView _DataGridView, bool _DoubleBuffered)
        {
            // DoubleBuffered is protected on Control, so it is set through reflection on the
            // grid's runtime type with non-public instance binding; a failed lookup makes this
            // line throw.
            _DataGridView.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_DataGridView, _DoubleBuffered, null);
        }

        public static XElement TryGetXElementValue(this XElement xElm, string _ElementName, string _DefaultValue = "")
        {
            // Result order: the named child if present; otherwise a new DefaultValue element
            // holding _DefaultValue when that is non-empty; otherwise UIConstants.EmptyXElement.
            XElement retVal = UIConstants.EmptyXElement;

            if (!string.IsNullOrEmpty(_DefaultValue))
            {
                retVal = new XElement("DefaultValue", _DefaultValue);
            }

            if (xElm != null && !string.IsNullOrWhiteSpace(_ElementName))
            {
                XElement xChild = xElm.Element(_ElementName);
                if (xChild != null)
                {
                    retVal = xChild;
                }
            }

            return retVal;
        }

        public static DataTable FilterDataTable(this DataTable _DataTable, List<CFilter> _FiltersList)
        {
            // Returns the input table unchanged when the table is null or empty, the filter list
            // is null or empty, or no filter produced a clause; otherwise a new table built from a
            // DataView with the combined RowFilter.
            if (_DataTable != null && _DataTable.Rows.Count > 0 && _FiltersList != null && _FiltersList.Count > 0)
            {
                string filter = "";

                CFilter filterObj = null;
                for (int i = 0; i < _FiltersList.Count; i++)
                {
                    filterObj = _FiltersList[i];
                    // Filters naming a column the table lacks are skipped; each accepted clause is
                    // joined to the previous ones with AND.
                    if (_DataTable.Columns.Contains(filterObj.ColumnName))
                    {
                        if (_DataTable.Columns[filterObj.ColumnName].DataType == TYPEOF_STRING)
                        {
                            if (!string.IsNullOrWhiteSpace(filter))
                                filter += " AND ";
                            // String columns get a substring LIKE reading only Values[0]: quotes
                            // are doubled and [, ], % and * are wrapped in brackets so they match
                            // literally, e.g. 50% on Name gives Name LIKE '%50[%]%'.
                            filter += string.Format("{0} LIKE '%{1}%'", filterObj.ColumnName, string.Concat(Convert.ToString(filterObj.Values[0]).Replace("'", "''").Select(c => c == '[' || c == ']' || c == '%' || c == '*' ? "[" + c + "]" : c.ToString())));
                        }
                        else if (_DataTable.Columns[filterObj.ColumnName].DataType == TYPEOF_DATETIME)
                        {
                            if (!string.IsNullOrWhiteSpace(filter))
                                filter += " AND ";
                            // DateTime columns need Values[0] and Values[1] and give an inclusive
                            // range in #...# literals; the invariant culture keeps the date text
                            // independent of the current culture.
                            filter += string.Format(CultureInfo.InvariantCulture, "({0}>=#{1}# AND {0}<=#{2}#)", filterObj.ColumnName, filterObj.Values[0], filterObj.Values[1]);
                        }
                        else if (_DataTable.Columns[filterObj.ColumnName].DataType != TYPEOF_BINARY)
                        {
                            if (!string.IsNullOrWhiteSpace(filter))
                                filter += " AND ";
                            // Other non-binary columns get an inclusive range, e.g. Qty with 10
                            // and 20 gives (Qty>=10 AND Qty<=20); byte[] columns add nothing.
                            filter += string.Format(CultureInfo.InvariantCulture, "({0}>={1} AND {0}<={2})", filterObj.ColumnName, filterObj.Values[0], filterObj.Values[1]);
                        }
                    }
                }

                if (!string.IsNullOrWhiteSpace(filter))
                    return new DataView(_DataTable) { RowFilter = filter }.ToTable();
            }

            return _DataTable;
        }

        public static void SaveColumnSettings(this CGridColumn[] _Columns, string _FileName)
        {
            // A null or empty array writes no file.
            if (_Columns == null || _Columns.Length == 0) return;

            try
            {
                // Produces GridProperties, then Columns, then one Column element per array entry
                // in array order, each holding Name (the DataPropertyName) and Visible as true or
                // false.
                XDocument xDoc = new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement("GridProperties"));
                XElement columns = new XElement("Columns");
                xDoc.Root.Add(columns);
                for (int i = 0; i < _Columns.Length; i++)
                {
                    XElement column = new XElement("Column");
                    column.Add(new XElement("Name", _Columns[i].DataPropertyName));
                    column.Add(new XElement("Visible", _Columns[i].Visible));
                    columns.Add(column);
                }
                xDoc.Save(_FileName);
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        public static void LoadColumnSettings(this CGridColumn[] _Columns, string _FileName)
        {
            try
            {
                // A missing file leaves every column as it is.
                if (File.Exists(_FileName))
                {
                    using (FileStream fs = File.Open(_FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        XDocument xDoc = XDocument.Load(fs);
                        // If the Columns element is absent, TryGetXElementValue returns its
                        // fallback element and the Column query runs on that instead.
                        IEnumerable<XElement> xColumns = xDoc.Root.TryGetXElementValue("Columns").Elements("Column");
                        if (xColumns != null && xColumns.Count() > 0)
                        {
                            string name = "", visible = "";
                            foreach (XElement xCol in xColumns)
                            {
                                // Each entry has its own try so one bad entry does not stop the
                                // rest from loading.
                                try
                                {
                                    name = xCol.TryGetXElementValue("Name").Value;
                                    visible = xCol.TryGetXElementValue("Visible").Value;

                                    // Matches by DataPropertyName ignoring case; entries with no
                                    // matching column are ignored, and columns absent from the
                                    // file keep their current visibility.
                                    CGridColumn col = _Columns.FirstOrDefault(x => string.Compare(x.DataPropertyName, name, true) == 0);
                                    if (col != null)
                                    {
                                        // true is passed as the fallback for a Visible text that
                                        // CTypeHelper cannot convert.
                                        col.Visible = CTypeHelper.ToBoolean(visible, true).Value;
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLoggingHelper.INSTANCE.Write(ex);
            }
        }

        /// <summary>
        /// Invokes the protected Control.SetStyle through reflection; returns true only when the
        /// control is non-null and the method was found and invoked, false otherwise.
        /// </summary>
        public static bool SetStyle(this Control c, ControlStyles Style, bool value)
        {
            bool retVal = false;

            if (c != null)
            {
                MethodInfo setStyle = typeof(Control).GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic);
                if (setStyle != null)
                {
                    setStyle.Invoke(c, new object[] { Style, value });
                    retVal = true;
                }
            }

            return retVal;
        }
    }
}

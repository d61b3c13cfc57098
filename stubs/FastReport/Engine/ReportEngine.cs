// Stand-in for the FastReport library (not served as a package): internal part of the stand-in.
// Makes a report's content as lines of text cells: band by band, objects top to bottom, a data band
// once per row of its data source, [expressions] replaced by parameter and column values. No layout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using FastReport.Barcode;
using FastReport.Data;
using FastReport.Format;
using FastReport.Table;

namespace FastReport.Engine
{
    /// <summary>One line of prepared content: a text, a row of cells, or a rule.</summary>
    internal sealed class PreparedLine
    {
        public string[] Cells = new string[0];
        public bool[] RightAligned = new bool[0];
        public bool IsRule;
        public bool IsHeading;

        public bool IsRow
        {
            get { return Cells.Length > 1; }
        }
    }

    internal static class ReportEngine
    {
        private static readonly Regex s_Innermost = new Regex(@"\[([^\[\]]*)\]");
        private static readonly Regex s_FormatNumber = new Regex(@"^\s*FormatNumber\s*\((.*),(.*)\)\s*$");

        /// <summary>The current row of each data source while a data band repeats.</summary>
        private sealed class Context
        {
            public Report Report;
            public Dictionary<DataSourceBase, int> Rows = new Dictionary<DataSourceBase, int>();
        }

        public static List<PreparedLine> Prepare(Report report)
        {
            List<PreparedLine> lines = new List<PreparedLine>();
            HashSet<DataSourceBase> usedSources = new HashSet<DataSourceBase>();
            Context context = new Context() { Report = report };
            bool hasLayout = false;

            foreach (ReportPage page in report.Pages.OfType<ReportPage>())
            {
                if (!page.Visible)
                    continue;
                foreach (BandBase band in page.BandsInPrintOrder.ToList())
                {
                    if (band.Objects.Count > 0)
                        hasLayout = true;
                    if (!band.Visible)
                        continue;
                    DataBand dataBand = band as DataBand;
                    DataSourceBase source = dataBand == null ? null
                        : dataBand.DataSource ?? (dataBand.DataSourceName != null ? report.GetDataSource(dataBand.DataSourceName) : null);
                    if (source != null)
                    {
                        usedSources.Add(source);
                        for (int row = 0; row < source.RowCount; row++)
                        {
                            context.Rows[source] = row;
                            AddObjects(lines, band.Objects, context);
                        }
                        context.Rows.Remove(source);
                    }
                    else
                    {
                        AddObjects(lines, band.Objects, context);
                    }
                }
            }

            // Without a layout (no report file), the parameters the program set are the content.
            if (!hasLayout)
            {
                if (!string.IsNullOrEmpty(report.FileName))
                    lines.Add(new PreparedLine() { Cells = new[] { System.IO.Path.GetFileNameWithoutExtension(report.FileName) }, IsHeading = true });
                foreach (Parameter parameter in report.Dictionary.Parameters)
                    lines.Add(new PreparedLine() { Cells = new[] { parameter.Name + ": " + ValueToString(parameter.Value, null) } });
            }

            // Registered data that no data band shows is listed as a table of its own.
            foreach (DataSourceBase source in report.Dictionary.DataSources)
            {
                if (!source.Enabled || usedSources.Contains(source) || source.RowCount == 0)
                    continue;
                lines.Add(new PreparedLine() { IsRule = true });
                lines.Add(new PreparedLine() { Cells = new[] { string.IsNullOrEmpty(source.Alias) ? source.Name : source.Alias }, IsHeading = true });
                IList<string> columns = source.ColumnNames;
                lines.Add(new PreparedLine() { Cells = columns.ToArray(), RightAligned = new bool[columns.Count], IsHeading = true });
                for (int row = 0; row < source.RowCount; row++)
                {
                    string[] cells = new string[columns.Count];
                    bool[] right = new bool[columns.Count];
                    for (int col = 0; col < columns.Count; col++)
                    {
                        object value = source.GetValue(row, columns[col]);
                        cells[col] = ValueToString(value, null);
                        right[col] = IsNumber(value);
                    }
                    lines.Add(new PreparedLine() { Cells = cells, RightAligned = right });
                }
            }
            return lines;
        }

        /// <summary>Adds a band's visible objects: objects at the same height form one row of cells.</summary>
        private static void AddObjects(List<PreparedLine> lines, IEnumerable<ReportComponentBase> objects, Context context)
        {
            List<ReportComponentBase> visible = objects.Where(o => o.Visible).OrderBy(o => o.Top).ThenBy(o => o.Left).ToList();
            List<string> cells = new List<string>();
            List<bool> right = new List<bool>();
            float rowTop = float.NaN;

            Action flush = () =>
            {
                if (cells.Any(c => !string.IsNullOrWhiteSpace(c)))
                    lines.Add(new PreparedLine() { Cells = cells.ToArray(), RightAligned = right.ToArray() });
                cells.Clear();
                right.Clear();
            };

            foreach (ReportComponentBase component in visible)
            {
                if (!float.IsNaN(rowTop) && Math.Abs(component.Top - rowTop) >= 1)
                    flush();
                rowTop = component.Top;

                if (component is TableObject table)
                {
                    flush();
                    AddTable(lines, table, context);
                }
                else if (component is ContainerObject container)
                {
                    flush();
                    AddObjects(lines, container.Objects, context);
                }
                else if (component is LineObject)
                {
                    flush();
                    lines.Add(new PreparedLine() { IsRule = true });
                }
                else if (component is TextObject text)
                {
                    cells.Add(Expand(text.Text, text.Format, context));
                    right.Add(text.HorzAlign == HorzAlign.Right);
                }
                else if (component is TextObjectBase textBase)
                {
                    cells.Add(Expand(textBase.Text, textBase.Format, context));
                    right.Add(false);
                }
                else if (component is BarcodeObject barcode)
                {
                    cells.Add(Expand(barcode.Text, null, context));
                    right.Add(false);
                }
            }
            flush();
        }

        /// <summary>Adds a row of cells for every visible row; hidden columns and cells covered by a span are left out.</summary>
        private static void AddTable(List<PreparedLine> lines, TableObject table, Context context)
        {
            foreach (TableRow row in table.Rows)
            {
                if (!row.Visible)
                    continue;
                List<string> cells = new List<string>();
                List<bool> right = new List<bool>();
                for (int col = 0; col < row.CellCount && col < table.Columns.Count; col++)
                {
                    TableCell cell = row[col];
                    TableColumn column = table.Columns[col];
                    if (!column.Visible || column.Width <= 0)
                        continue;
                    cells.Add(cell.Visible ? Expand(cell.Text, cell.Format, context) : "");
                    right.Add(cell.HorzAlign == HorzAlign.Right);
                    col += Math.Max(cell.ColSpan, 1) - 1;
                }
                if (cells.Any(c => !string.IsNullOrWhiteSpace(c)))
                    lines.Add(new PreparedLine() { Cells = cells.ToArray(), RightAligned = right.ToArray() });
            }
        }

        /// <summary>Replaces the innermost [expressions] again and again until none is known.</summary>
        private static string Expand(string text, FormatBase format, Context context)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            const char open = '\u0001', close = '\u0002';
            bool replaced = true;
            while (replaced)
            {
                replaced = false;
                text = s_Innermost.Replace(text, match =>
                {
                    object value;
                    if (TryEvaluate(match.Groups[1].Value, context, out value))
                    {
                        replaced = true;
                        return ValueToString(value, format);
                    }
                    return open + match.Groups[1].Value + close;
                });
            }
            return text.Replace(open, '[').Replace(close, ']');
        }

        private static bool TryEvaluate(string expression, Context context, out object value)
        {
            value = null;
            string name = expression.Trim();
            Dictionary dictionary = context.Report.Dictionary;

            Parameter parameter = dictionary.FindParameter(name);
            if (parameter != null)
            {
                value = parameter.Value;
                return true;
            }

            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                DataSourceBase source = dictionary.FindDataSource(name.Substring(0, dot));
                if (source != null)
                {
                    int row;
                    if (!context.Rows.TryGetValue(source, out row))
                        row = 0;
                    value = source.GetValue(row, name.Substring(dot + 1));
                    return true;
                }
            }

            Match formatNumber = s_FormatNumber.Match(name);
            if (formatNumber.Success)
            {
                decimal number;
                int digits;
                if (decimal.TryParse(formatNumber.Groups[1].Value.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out number)
                    && int.TryParse(formatNumber.Groups[2].Value.Trim(), out digits))
                {
                    value = number.ToString("N" + digits, CultureInfo.CurrentCulture);
                    return true;
                }
            }
            return false;
        }

        internal static bool IsNumber(object value)
        {
            return value is decimal || value is double || value is float || value is int || value is long || value is short;
        }

        internal static string ValueToString(object value, FormatBase format)
        {
            if (value == null || value is DBNull)
                return "";
            if (format != null)
                return format.FormatValue(value);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}

// Stand-in for the FastReport library (not served as a package): internal part of the stand-in.
// Lays prepared content out as fixed-width text: the rows of a table get columns padded to one width.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;

namespace FastReport.Engine
{
    internal static class PlainText
    {
        private const string ColumnGap = "  ";

        public static List<string> ToLines(IList<PreparedLine> prepared)
        {
            List<string> result = new List<string>();
            int ruleWidth = 40;
            int i = 0;
            while (i < prepared.Count)
            {
                PreparedLine line = prepared[i];
                if (line.IsRule)
                {
                    result.Add(new string('-', ruleWidth));
                    i++;
                }
                else if (!line.IsRow)
                {
                    foreach (string text in (line.Cells.Length > 0 ? line.Cells[0] : "").Replace("\r\n", "\n").Split('\n'))
                        result.Add(text);
                    i++;
                }
                else
                {
                    // Consecutive rows with the same number of cells share their column widths.
                    int count = line.Cells.Length;
                    int end = i;
                    while (end < prepared.Count && prepared[end].IsRow && prepared[end].Cells.Length == count)
                        end++;
                    int[] widths = new int[count];
                    for (int r = i; r < end; r++)
                        for (int c = 0; c < count; c++)
                            widths[c] = Math.Max(widths[c], Flat(prepared[r].Cells[c]).Length);
                    for (int r = i; r < end; r++)
                    {
                        PreparedLine row = prepared[r];
                        string[] padded = new string[count];
                        for (int c = 0; c < count; c++)
                        {
                            string text = Flat(row.Cells[c]);
                            bool right = c < row.RightAligned.Length && row.RightAligned[c];
                            padded[c] = right ? text.PadLeft(widths[c]) : text.PadRight(widths[c]);
                        }
                        result.Add(string.Join(ColumnGap, padded).TrimEnd());
                    }
                    ruleWidth = Math.Max(ruleWidth, widths.Sum() + ColumnGap.Length * (count - 1));
                    i = end;
                }
            }
            return result;
        }

        public static string ToText(IList<PreparedLine> prepared)
        {
            return string.Join(Environment.NewLine, ToLines(prepared));
        }

        /// <summary>A cell's text on one line.</summary>
        public static string Flat(string text)
        {
            return (text ?? "").Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
        }
    }

    /// <summary>Prints prepared content as lines of fixed-width text.</summary>
    internal static class TextPrinter
    {
        public static void Print(Report report, PrinterSettings printerSettings)
        {
            List<string> lines = PlainText.ToLines(report.PreparedLines);
            int next = 0;
            using (Font font = new Font(FontFamily.GenericMonospace, 9f))
            using (PrintDocument document = new PrintDocument() { PrinterSettings = printerSettings })
            {
                document.DocumentName = string.IsNullOrEmpty(report.FileName) ? "Report" : report.FileName;
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float lineHeight = font.GetHeight(e.Graphics);
                    while (next < lines.Count && y + lineHeight <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += lineHeight;
                        next++;
                    }
                    e.HasMorePages = next < lines.Count;
                };
                document.Print();
            }
        }
    }
}

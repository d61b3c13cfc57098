// Stand-in for the FastReport library (not served as a package): writes the report's content as an
// HTML page: texts as paragraphs, rows of cells as tables, rules as lines.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using FastReport.Engine;

namespace FastReport.Export.Html
{
    public class HTMLExport : IReportExport
    {
        string IReportExport.Title { get { return "Web Page"; } }
        string IReportExport.Filter { get { return "HTML file (*.html)|*.html;*.htm"; } }

        public void Export(Report report, string fileName)
        {
            List<PreparedLine> lines = ReportExports.Content(report);
            StringBuilder html = new StringBuilder();
            html.AppendLine("<!DOCTYPE html>");
            html.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(fileName)) + "</title>");
            html.AppendLine("<style>table{border-collapse:collapse}td{padding:2px 8px}td.r{text-align:right}</style></head><body>");
            bool inTable = false;
            foreach (PreparedLine line in lines)
            {
                if (line.IsRow != inTable)
                {
                    html.AppendLine(inTable ? "</table>" : "<table>");
                    inTable = line.IsRow;
                }
                if (line.IsRule)
                {
                    html.AppendLine("<hr>");
                }
                else if (line.IsRow)
                {
                    html.Append("<tr>");
                    for (int i = 0; i < line.Cells.Length; i++)
                    {
                        string tag = line.IsHeading ? "th" : "td";
                        bool right = i < line.RightAligned.Length && line.RightAligned[i];
                        html.Append("<" + tag + (right ? " class=\"r\"" : "") + ">" + Encode(line.Cells[i]) + "</" + tag + ">");
                    }
                    html.AppendLine("</tr>");
                }
                else
                {
                    string tag = line.IsHeading ? "h3" : "p";
                    html.AppendLine("<" + tag + ">" + Encode(line.Cells.Length > 0 ? line.Cells[0] : "") + "</" + tag + ">");
                }
            }
            if (inTable)
                html.AppendLine("</table>");
            html.AppendLine("</body></html>");
            File.WriteAllText(fileName, html.ToString(), new UTF8Encoding(false));
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? "").Replace("\r\n", "<br>").Replace("\n", "<br>");
        }
    }
}

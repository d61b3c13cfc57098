// Stand-in for the FastReport library (not served as a package): writes the report's content as
// comma-separated values, one line of content per line of the file.
using System.IO;
using System.Linq;
using System.Text;
using FastReport.Engine;

namespace FastReport.Export.Csv
{
    public class CSVExport : IReportExport
    {
        string IReportExport.Title { get { return "CSV File"; } }
        string IReportExport.Filter { get { return "CSV file (*.csv)|*.csv"; } }

        public void Export(Report report, string fileName)
        {
            StringBuilder csv = new StringBuilder();
            foreach (PreparedLine line in ReportExports.Content(report))
            {
                if (!line.IsRule)
                    csv.AppendLine(string.Join(",", line.Cells.Select(Quote)));
            }
            File.WriteAllText(fileName, csv.ToString(), Encoding.UTF8);
        }

        private static string Quote(string cell)
        {
            cell = cell ?? "";
            if (cell.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return cell;
            return "\"" + cell.Replace("\"", "\"\"") + "\"";
        }
    }
}

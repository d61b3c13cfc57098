// Stand-in for the FastReport library (not served as a package): writes the report's content as plain text.
using System.IO;
using System.Text;
using FastReport.Engine;

namespace FastReport.Export.Text
{
    public class TextExport : IReportExport
    {
        string IReportExport.Title { get { return "Text File"; } }
        string IReportExport.Filter { get { return "Text file (*.txt)|*.txt"; } }

        public void Export(Report report, string fileName)
        {
            File.WriteAllText(fileName, PlainText.ToText(ReportExports.Content(report)), Encoding.UTF8);
        }
    }
}

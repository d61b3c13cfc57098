// Stand-in for the FastReport library (not served as a package): writes the report's content as a
// rich text document in a fixed-width font, so the columns stay lined up.
using System.IO;
using System.Text;
using FastReport.Engine;

namespace FastReport.Export.RichText
{
    public class RTFExport : IReportExport
    {
        string IReportExport.Title { get { return "Rich Text"; } }
        string IReportExport.Filter { get { return "Rich Text file (*.rtf)|*.rtf"; } }

        public void Export(Report report, string fileName)
        {
            StringBuilder rtf = new StringBuilder();
            rtf.Append(@"{\rtf1\ansi\deff0{\fonttbl{\f0\fmodern Courier New;}}\f0\fs18 ");
            foreach (string line in PlainText.ToLines(ReportExports.Content(report)))
            {
                foreach (char c in line)
                {
                    if (c == '\\' || c == '{' || c == '}')
                        rtf.Append('\\').Append(c);
                    else if (c > 127)
                        rtf.Append(@"\u").Append((short)c).Append('?');
                    else
                        rtf.Append(c);
                }
                rtf.AppendLine(@"\par");
            }
            rtf.Append('}');
            File.WriteAllText(fileName, rtf.ToString(), Encoding.ASCII);
        }
    }
}

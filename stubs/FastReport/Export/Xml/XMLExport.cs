// Stand-in for the FastReport library (not served as a package): writes the report's content as an
// Excel 2003 XML workbook, one worksheet row per line of content.
using System.Globalization;
using System.Xml.Linq;
using FastReport.Engine;

namespace FastReport.Export.Xml
{
    public class XMLExport : IReportExport
    {
        string IReportExport.Title { get { return "Excel 2003 XML"; } }
        string IReportExport.Filter { get { return "Excel 2003 XML (*.xml)|*.xml"; } }

        public void Export(Report report, string fileName)
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement table = new XElement(ss + "Table");
            foreach (PreparedLine line in ReportExports.Content(report))
            {
                XElement row = new XElement(ss + "Row");
                foreach (string cell in line.Cells)
                {
                    decimal number;
                    bool isNumber = decimal.TryParse(cell, NumberStyles.Number, CultureInfo.CurrentCulture, out number);
                    row.Add(new XElement(ss + "Cell",
                        new XElement(ss + "Data",
                            new XAttribute(ss + "Type", isNumber ? "Number" : "String"),
                            isNumber ? number.ToString(CultureInfo.InvariantCulture) : cell)));
                }
                table.Add(row);
            }
            XDocument document = new XDocument(
                new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(ss + "Workbook",
                    new XAttribute(XNamespace.Xmlns + "ss", ss.NamespaceName),
                    new XElement(ss + "Worksheet", new XAttribute(ss + "Name", "Report"), table)));
            document.Save(fileName);
        }
    }
}

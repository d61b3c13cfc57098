// Stand-in for the FastReport library (not served as a package): internal part of the stand-in.
// The export formats the preview offers, each writing the report's prepared content to a file.
using System.Collections.Generic;
using FastReport.Export.Csv;
using FastReport.Export.Html;
using FastReport.Export.Image;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using FastReport.Export.RichText;
using FastReport.Export.Text;
using FastReport.Export.Xml;

namespace FastReport.Export
{
    internal interface IReportExport
    {
        string Title { get; }
        string Filter { get; }
        void Export(Report report, string fileName);
    }

    internal static class ReportExports
    {
        public static readonly KeyValuePair<PreviewExports, IReportExport>[] All = new[]
        {
            new KeyValuePair<PreviewExports, IReportExport>(PreviewExports.PDFExport, new PDFExport()),
            new KeyValuePair<PreviewExports, IReportExport>(PreviewExports.RTFExport, new RTFExport()),
            new KeyValuePair<PreviewExports, IReportExport>(PreviewExports.HTMLExport, new HTMLExport()),
            new KeyValuePair<PreviewExports, IReportExport>(PreviewExports.XMLExport | PreviewExports.Excel2003Document, new XMLExport()),
            new KeyValuePair<PreviewExports, IReportExport>(PreviewExports.Excel2007Export, new Excel2007Export()),
            new KeyValuePair<PreviewExports, IReportExport>(PreviewExports.CSVExport, new CSVExport()),
            new KeyValuePair<PreviewExports, IReportExport>(PreviewExports.TextExport, new TextExport()),
            new KeyValuePair<PreviewExports, IReportExport>(PreviewExports.ImageExport, new ImageExport()),
        };

        /// <summary>The report's content, prepared first if it has not been.</summary>
        public static List<Engine.PreparedLine> Content(Report report)
        {
            if (report.PreparedLines == null)
                report.Prepare();
            return report.PreparedLines;
        }
    }
}

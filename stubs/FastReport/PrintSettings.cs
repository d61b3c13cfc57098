// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// Print options and the option values of the preview window.
using System;

namespace FastReport
{
    public enum PrintMode
    {
        Default,
        Split,
        Scale,
        TileScaled
    }

    public enum PagesOnSheet
    {
        One,
        Two,
        Four,
        Eight
    }

    public class PrintSettings
    {
        /// <summary>Printer name; empty means the default printer.</summary>
        public string Printer { get; set; } = "";
        public PrintMode PrintMode { get; set; } = PrintMode.Default;
        public PagesOnSheet PagesOnSheet { get; set; } = PagesOnSheet.One;
        public int PrintOnSheetRawPaperSize { get; set; }
        public bool ShowDialog { get; set; } = true;
        public int Copies { get; set; } = 1;
    }

    [Flags]
    public enum PreviewButtons
    {
        None = 0,
        Print = 1,
        Save = 4,
        Find = 16,
        Zoom = 32,
        Outline = 64,
        PageSetup = 128,
        Watermark = 512,
        Navigator = 1024,
        Close = 2048,
        CopyPage = 8192,
        DeletePage = 16384,
        All = 32767
    }

    [Flags]
    public enum PreviewExports
    {
        None = 0,
        PDFExport = 1,
        RTFExport = 2,
        HTMLExport = 4,
        XMLExport = 16,
        Excel2007Export = 32,
        Excel2003Document = 64,
        Word2007Export = 128,
        PowerPoint2007Export = 256,
        XPSExport = 2048,
        CSVExport = 4096,
        TextExport = 16384,
        ImageExport = 65536,
        JsonExport = 131072,
        All = 262143
    }

    public enum PreviewClouds
    {
        None
    }
}

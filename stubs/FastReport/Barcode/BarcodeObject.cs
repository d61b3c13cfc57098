// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// A barcode holds its text; the stand-in shows the text, it draws no bars.
namespace FastReport.Barcode
{
    public class BarcodeObject : ReportComponentBase
    {
        public string Text { get; set; } = "";
    }
}

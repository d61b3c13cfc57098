using System.Drawing;
using ElteRio.Barcoder;

namespace ElteRio.Barcode
{
    /// <summary>
    /// Draws a code as a Code 128 barcode with the Barcoder's encoder: _BarWidth pixels per
    /// module, bars _BarHeight pixels tall, and the code printed under them when _ShowText is set.
    /// </summary>
    public static class GSBarcode128Renderer
    {
        public static void DrawBarcode(Graphics g, Rectangle _Bounds, string _Code, int _BarWidth, int _BarHeight, bool _ShowText, Font _Font)
        {
            int _Height = _BarHeight + (_ShowText ? _Font.Height : 0);
            using (BarcodeHelper _Barcode = new BarcodeHelper(_Code, enBarcodeType.Code128, _Bounds.Width, _Height, _ShowText, _Font, enLabelPosition.BottomCenter, Color.Black, Color.Black, Color.White))
            {
                _Barcode.PrintBarcode(g, _Bounds, _BarWidth);
            }
        }
    }
}

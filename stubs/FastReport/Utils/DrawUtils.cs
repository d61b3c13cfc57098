// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
using System.Drawing;

namespace FastReport.Utils
{
    public static class DrawUtils
    {
        /// <summary>The size of the text in the font, in report pixels (96 per inch).</summary>
        public static SizeF MeasureString(string text, Font font)
        {
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                bitmap.SetResolution(96, 96);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.PageUnit = GraphicsUnit.Pixel;
                    return g.MeasureString(text ?? "", font);
                }
            }
        }
    }
}

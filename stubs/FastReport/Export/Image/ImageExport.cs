// Stand-in for the FastReport library (not served as a package): draws the report's content as
// fixed-width text on one picture; the file name's extension picks the picture format (PNG otherwise).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using FastReport.Engine;

namespace FastReport.Export.Image
{
    public class ImageExport : IReportExport
    {
        string IReportExport.Title { get { return "Image"; } }
        string IReportExport.Filter { get { return "PNG image (*.png)|*.png|JPEG image (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp"; } }

        public void Export(Report report, string fileName)
        {
            List<string> lines = PlainText.ToLines(ReportExports.Content(report));
            const int margin = 20;
            using (Font font = new Font(FontFamily.GenericMonospace, 10f))
            {
                SizeF charSize;
                using (Bitmap probe = new Bitmap(1, 1))
                using (Graphics g = Graphics.FromImage(probe))
                    charSize = g.MeasureString(new string('0', 10), font);
                float lineHeight = charSize.Height;
                int widest = lines.Count == 0 ? 1 : Math.Max(1, lines.Max(l => l.Length));
                int width = margin * 2 + (int)Math.Ceiling(charSize.Width / 10 * widest + charSize.Width / 10);
                int height = margin * 2 + (int)Math.Ceiling(lineHeight * Math.Max(1, lines.Count));
                using (Bitmap bitmap = new Bitmap(width, height))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.White);
                        for (int i = 0; i < lines.Count; i++)
                            g.DrawString(lines[i], font, Brushes.Black, margin, margin + i * lineHeight);
                    }
                    bitmap.Save(fileName, FormatOf(fileName));
                }
            }
        }

        private static ImageFormat FormatOf(string fileName)
        {
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return ImageFormat.Jpeg;
                case ".bmp": return ImageFormat.Bmp;
                case ".gif": return ImageFormat.Gif;
                case ".tif":
                case ".tiff": return ImageFormat.Tiff;
                default: return ImageFormat.Png;
            }
        }
    }
}

/*
 * Scales an image to an exact width and height with bicubic interpolation. The aspect ratio is not
 * kept, so a 400x200 source resized to 100x100 is squashed.
 */
namespace ElteRio.LinkedPOS.Common
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public class CImageUtility
    {
        public static Image ResizeImage(Image srcImage, int nWidth, int nHeight)
        {
            var bmp = new Bitmap(nWidth, nHeight);
            using (var gr = Graphics.FromImage(bmp))
            {
                gr.SmoothingMode = SmoothingMode.AntiAlias;
                gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                gr.DrawImage(srcImage, new Rectangle(0, 0, bmp.Width, bmp.Height));
            }

            // The caller owns the new bitmap and the source is left unchanged.
            return bmp;
        }

        public static Image ResizeImage(Image srcImage, Size newSize)
        {
            return ResizeImage(srcImage, newSize.Width, newSize.Height);
        }
    }
}

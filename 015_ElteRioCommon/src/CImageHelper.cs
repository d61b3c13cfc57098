/*
 * Scales an image to fill a fixed-size 24-bit canvas, keeping its aspect ratio and cropping
 * whatever spills past the right or bottom edge. The canvas keeps the source's DPI and goes to the
 * caller to dispose; a null source yields null.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace ElteRio.Common
{
    public class CImageHelper
    {
        public static Image ResizeImage(Image sourceImage, int Width, int Height)
        {
            Image lImage = null;
            if (sourceImage != null)
            {
                float ratio = 0f;
                float ratioWidth = 0f;
                float ratioHeight = 0f;
                ratioWidth = Width / (float)sourceImage.Width;
                ratioHeight = Height / (float)sourceImage.Height;
                // Takes the larger scale factor so the scaled image covers the whole canvas. For
                // example, a 200x100 source into 100x100 gives ratios 0.5 and 1 and picks 1, so
                // 200x100 is drawn at the origin and the right half is cut off.
                ratio = ratioHeight < ratioWidth ? ratioWidth : ratioHeight;
                int newWidth = (int)(sourceImage.Width * ratio);
                int newHeight = (int)(sourceImage.Height * ratio);
                var destImage = new Bitmap(Width, Height, PixelFormat.Format24bppRgb);
                destImage.SetResolution(sourceImage.HorizontalResolution, sourceImage.VerticalResolution);

                using (var graphics = Graphics.FromImage(destImage))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(sourceImage, new Rectangle(0, 0, newWidth, newHeight),
                          new Rectangle(0, 0, sourceImage.Width, sourceImage.Height), GraphicsUnit.Pixel);
                }
                lImage = destImage;
            }

            return lImage;
        }
    }
}

/*
 * Static GDI+ helpers that fill and outline rectangles and ellipses and draw an image inside a
 * border. Each returns quietly when the Graphics, or the given brush or image, is null. Borders
 * are inset by half the pen width so the stroke stays within the given box, and the image is inset
 * by the full border width so it sits inside that stroke.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.Barcoder
{
    public  static class PaintHelper
    {
        public static void PaintBackground(Graphics gfx, Brush brush, float nX, float nY, float nWidth, float nHeight)
        {
            if (gfx == null || brush == null)
                return;

            gfx.FillRectangle(brush, nX, nY, nWidth, nHeight);

        }
        public static void PaintOvalBackground(Graphics gfx, Brush brush, float nX, float nY, float nWidth, float nHeight)
        {
            if (gfx == null || brush == null)
                return;

            gfx.FillEllipse(brush, nX, nY, nWidth, nHeight);
        }
        /// <summary>
        /// These Color overloads create and dispose their own brush, while the Brush overloads
        /// leave disposal to the caller.
        /// </summary>
        public static void PaintBackground(Graphics gfx, Color backColor, float nX, float nY, float nWidth, float nHeight)
        {
            if (gfx == null)
                return;
            using (Brush Buffy = new SolidBrush(backColor))
                gfx.FillRectangle(Buffy, nX, nY, nWidth, nHeight);
        }
        public static void PaintOvalBackground(Graphics gfx, Color backColor, float nX, float nY, float nWidth, float nHeight)
        {
            if (gfx == null)
                return;
            using (Brush Buffy = new SolidBrush(backColor))
                gfx.FillEllipse(Buffy, nX, nY, nWidth, nHeight);
        }
        
        public static void PaintBorder(Graphics Gfx, float _BorderWidth, DashStyle _BorderStyle, Color _BorderColor, float nX, float nY, float nWidth, float nHeight)
        {
            if (Gfx == null)
                return;
            //Do not paint border if its has not been defined
            if (_BorderWidth <= 0)
                return;

            // A pen strokes centered on its path, so the rectangle is inset by half the width:
            // width 4 at 0,0,100,50 draws 2,2,96,46, whose outer edge lands on 0 and 100.
            float nOffset = _BorderWidth / 2;
            using (Pen BuffyPen = new Pen(_BorderColor, _BorderWidth) { DashStyle = _BorderStyle })
            {
                Gfx.DrawRectangle(BuffyPen, nX + nOffset, nY + nOffset, nWidth - _BorderWidth, nHeight - _BorderWidth);

            }

        }
        public static void PaintOvalBorder(Graphics Gfx, float _BorderWidth, DashStyle _BorderStyle, Color _BorderColor, float nX, float nY, float nWidth, float nHeight)
        {
            if (Gfx == null)
                return;
            //Do not paint border if its has not been defined
            if (_BorderWidth <= 0)
                return;

            // Uses the same half-width inset as PaintBorder, so the ellipse's outer edge touches
            // the given box.
            float nOffset = _BorderWidth / 2;
            using (Pen BuffyPen = new Pen(_BorderColor, _BorderWidth) { DashStyle = _BorderStyle })
            {
                Gfx.DrawEllipse(BuffyPen, nX + nOffset, nY + nOffset, nWidth - _BorderWidth, nHeight - _BorderWidth);

            }
        }
        public static void PaintImage(Graphics Gfx, Image _Image, PictureBoxSizeMode _ImageStyle, float _BorderWidth, float nX, float nY, float nWidth, float nHeight)
        {
            if (Gfx == null || _Image == null)
                return;


            // The border width is truncated before insetting: 2.7 becomes 2, so a 0,0,100,50 box
            // yields an image rectangle of 2,2,96,46.
            int nOffset = (int)_BorderWidth;
            int nTotalOffset = nOffset * 2;
            Rectangle buffyRect = new Rectangle((int)(nX + nOffset), (int)(nY + nOffset), (int)(nWidth - nTotalOffset), (int)(nHeight - nTotalOffset));

            ImageHelper.PrintImage(Gfx, buffyRect, _Image, _ImageStyle);
        }

        /// <summary>
        /// Taking the variable by ref lets it be set to null, so a second call on the same variable
        /// does nothing.
        /// </summary>
        public static void Dispose(ref Brush brush)
        {
            if (brush != null)
            {
                brush.Dispose();
                brush = null;
            }
        }

        public static void Dispose(ref Pen pen)
        {
            if (pen != null)
            {
                pen.Dispose();
                pen = null;
            }
        }
    }
}

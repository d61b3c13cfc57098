/*
 * Draws rectangle outlines on a GDI+ Graphics through native GDI calls, using the XOR mix mode.
 * Drawing the same rectangle again with the same pen erases it, which suits rubber-band selection
 * frames. The pen style starts as dotted and can be changed between draws.
 */
using ElteRio.Common;
using System;
using System.Drawing;

namespace ElteRio.ImagEditor
{
    public class RubberbandRectangle : IDisposable
    {
        private enPENSTYLES penStyle;
        private int BLACK_PEN = 0;
        private int NULL_BRUSH = 5;
        private int R2_XORPEN = 7;

        private bool m_Dispose;

        protected object SyncLocker = new object();

        public RubberbandRectangle()

        {
            penStyle = enPENSTYLES.PS_DOT;
        }

        public void Dispose()
        {
            if (!m_Dispose)
            {
                lock (SyncLocker)
                {
                    m_Dispose = true;
                }
            }
        }

        public enPENSTYLES PenStyle
        {
            get
            {
                return penStyle;
            }
            set
            {
                penStyle = value;
            }
        }

        /// <summary>
        /// The corners can be in any order. To erase a frame, call this again with the same
        /// coordinates and pen style.
        /// </summary>
        public void DrawXORRectangle(Graphics grp, int X1, int Y1, int X2, int Y2)
        {
            // GetHdc locks the Graphics, so it must not be used for drawing until ReleaseHdc runs
            // at the end.
            IntPtr hdc = grp.GetHdc();
            IntPtr hpenOrigin;
            IntPtr hpenNew;
            IntPtr hBrushOrigin;
            // A one-pixel pen is created on every call in the current style, and deleted below.
            hpenNew = CWin32NativeMethods.CreatePen(penStyle, 1, BLACK_PEN);
            CWin32NativeMethods.SetROP2(hdc, R2_XORPEN);
            hpenOrigin = CWin32NativeMethods.SelectObject(hdc, hpenNew);

            // Selecting the stock null brush leaves the interior unfilled, so only the outline is
            // XORed.
            hBrushOrigin = CWin32NativeMethods.SelectObject(hdc, CWin32NativeMethods.GetStockObject(NULL_BRUSH));
            CWin32NativeMethods.Rectangle(hdc, X1, Y1, X2, Y2);
            // The original brush and pen are restored before the new pen is deleted, because a pen
            // must not be deleted while it is still selected into the device context.
            CWin32NativeMethods.SelectObject(hdc, hBrushOrigin);
            CWin32NativeMethods.SelectObject(hdc, hpenOrigin);
            CWin32NativeMethods.DeleteObject(hpenNew);
            grp.ReleaseHdc(hdc);
        }
    }
}

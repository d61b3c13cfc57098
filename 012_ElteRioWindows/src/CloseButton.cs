/*
 * Draws a caption close button as an X, keeping one prebuilt bitmap for each visual state. It
 * paints the matching state into a device context with GDI calls. The four-colour constructor
 * fills the state-to-image table, which is stored in the base class. DrawButton blits from that
 * table, and HoverTest hit-tests the button at the window's top-right corner and redraws it in its
 * hover look.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;

namespace ElteRio.Windows
{
    public class CloseButton : CaptionButton
    {
        private CloseButton()
        {
        }

        public CloseButton(int _LocationX, int _LocationY, int _Width, int _Height) : base(_LocationX, _LocationY, _Width, _Height)
        {
        }

        /// <summary>
        /// Renders the Normal, Hover, Pressed and Disabled images. They differ only in background
        /// colour; all four use the same X stroke.
        /// </summary>
        public CloseButton(Point _Location, Size _Size, RightToLeft _RightToLeft, Color _ForeColor, Color _NormalBgColor, Color _HoverBgColor, Color _PressedBgColor, Color _DisabledBgColor) : base(_Location, _Size, _RightToLeft, _ForeColor, _NormalBgColor, _HoverBgColor, _PressedBgColor, _DisabledBgColor)
        {
            Bitmap _NormalImage = new Bitmap(_Size.Width, _Size.Height);
            using (Graphics _GFX = Graphics.FromImage(_NormalImage))
            {
                _GFX.Clear(_NormalBgColor);
                // The pen colour comes from the ForeColor property, not directly from the
                // _ForeColor argument, with a stroke width of 2.
                using (Pen _Pen = new Pen(ForeColor, 2))
                {
                    // Each diagonal runs from 33% to 66% of the size, truncated to int. For a
                    // 30x30 button, 9.9 and 19.8 become 9 and 19, so the strokes run from (9,9) to
                    // (19,19) and from (19,9) to (9,19).
                    _GFX.DrawLine(_Pen, (int)(_Size.Width * 0.33), (int)(_Size.Height * 0.33), (int)(_Size.Width * 0.66), (int)(_Size.Height * 0.66));
                    _GFX.DrawLine(_Pen, (int)(_Size.Width * 0.66), (int)(_Size.Height * 0.33), (int)(_Size.Width * 0.33), (int)(_Size.Height * 0.66));
                }
            }

            // Stores the managed Bitmap beside the GDI handle from GetHbitmap. The Bitmap is used
            // by SaveImages, and the handle is what DrawButton selects into a device context.
            ButtonImages[enCaptionButtonState.Normal] = new Tuple<Bitmap, IntPtr>(_NormalImage, _NormalImage.GetHbitmap());

            Bitmap _HoverImage = new Bitmap(_Size.Width, _Size.Height);
            using (Graphics _GFX = Graphics.FromImage(_HoverImage))
            {
                _GFX.Clear(_HoverBgColor);
                using (Pen _Pen = new Pen(ForeColor, 2))
                {
                    _GFX.DrawLine(_Pen, (int)(_Size.Width * 0.33), (int)(_Size.Height * 0.33), (int)(_Size.Width * 0.66), (int)(_Size.Height * 0.66));
                    _GFX.DrawLine(_Pen, (int)(_Size.Width * 0.66), (int)(_Size.Height * 0.33), (int)(_Size.Width * 0.33), (int)(_Size.Height * 0.66));
                }
            }

            ButtonImages[enCaptionButtonState.Hover] = new Tuple<Bitmap, IntPtr>(_HoverImage, _HoverImage.GetHbitmap());

            Bitmap _PressedImage = new Bitmap(_Size.Width, _Size.Height);
            using (Graphics _GFX = Graphics.FromImage(_PressedImage))
            {
                _GFX.Clear(_PressedBgColor);
                using (Pen _Pen = new Pen(ForeColor, 2))
                {
                    _GFX.DrawLine(_Pen, (int)(_Size.Width * 0.33), (int)(_Size.Height * 0.33), (int)(_Size.Width * 0.66), (int)(_Size.Height * 0.66));
                    _GFX.DrawLine(_Pen, (int)(_Size.Width * 0.66), (int)(_Size.Height * 0.33), (int)(_Size.Width * 0.33), (int)(_Size.Height * 0.66));
                }
            }

            ButtonImages[enCaptionButtonState.Pressed] = new Tuple<Bitmap, IntPtr>(_PressedImage, _PressedImage.GetHbitmap());

            Bitmap _DisabledImage = new Bitmap(_Size.Width, _Size.Height);
            using (Graphics _GFX = Graphics.FromImage(_DisabledImage))
            {
                _GFX.Clear(_DisabledBgColor);
                using (Pen _Pen = new Pen(ForeColor, 2))
                {
                    _GFX.DrawLine(_Pen, (int)(_Size.Width * 0.33), (int)(_Size.Height * 0.33), (int)(_Size.Width * 0.66), (int)(_Size.Height * 0.66));
                    _GFX.DrawLine(_Pen, (int)(_Size.Width * 0.66), (int)(_Size.Height * 0.33), (int)(_Size.Width * 0.33), (int)(_Size.Height * 0.66));
                }
            }

            ButtonImages[enCaptionButtonState.Disabled] = new Tuple<Bitmap, IntPtr>(_DisabledImage, _DisabledImage.GetHbitmap());

        }

        /// <summary>
        /// Writes every stored state image as "&lt;state name&gt;.png" into the given directory,
        /// for example Hover.png.
        /// </summary>
        public void SaveImages(string _Directory)
        {
            foreach (enCaptionButtonState _enum in ButtonImages.Keys)
            {
                ButtonImages[_enum].Item1.Save(Path.Combine(_Directory, string.Format("{0}.png", _enum)));
            }
        }
        /// <summary>
        /// A state with no stored image draws nothing.
        /// </summary>
        public void DrawButton(IntPtr _MemoryDC, IntPtr _TempDC, RECTANGLE _WINDOWBOUNDS, enCaptionButtonState _State)
        {
            if (ButtonImages.ContainsKey(_State))
            {
                IntPtr hOldImage = CWin32NativeMethods.SelectObject(_TempDC, ButtonImages[_State].Item2);
                // The destination x is the window width minus the button width and y is 0, so the
                // image lands flush against the top-right corner of the memory DC.
                CWin32NativeMethods.BitBlt(_MemoryDC, _WINDOWBOUNDS.Width - Rectangle.Width, 0, _WINDOWBOUNDS.Width, Rectangle.Height, _TempDC, Rectangle.X, Rectangle.Y, 0x00CC0020);  // SRCCOPY = 0x00CC0020
                // Restores the object that was previously selected, so the button bitmap does not
                // stay selected in the temporary DC.
                CWin32NativeMethods.SelectObject(_TempDC, hOldImage);
            }
        }

        public bool HoverTest(IntPtr _MemoryDC, IntPtr _TempDC, RECTANGLE _WINDOWBOUNDS, Point _Location)
        {
            // Builds the button's area in window coordinates. For example, with a window width of
            // 800 and a 46x30 button, the area is (754,0,46,30), so the point (760,10) is a hit.
            Rectangle _Rect = new Rectangle(_WINDOWBOUNDS.Width - Rectangle.Width, 0, Rectangle.Width, Rectangle.Height);
            bool _Result = _Rect.Contains(_Location);
            // Only a hit repaints, and it uses the Hover image; a miss draws nothing.
            if (_Result) DrawButton(_MemoryDC, _TempDC, _WINDOWBOUNDS, enCaptionButtonState.Hover);

            return _Result;
        }
    }
}

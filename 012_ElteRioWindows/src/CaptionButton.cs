using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// Base of the title bar buttons a themed window draws itself (CloseButton). It keeps the
    /// button's rectangle, its glyph colour and one pre-rendered image per state, as a managed
    /// Bitmap and a GDI HBITMAP.
    /// </summary>
    public class CaptionButton
    {
        protected Dictionary<enCaptionButtonState, Tuple<Bitmap, IntPtr>> ButtonImages = new Dictionary<enCaptionButtonState, Tuple<Bitmap, IntPtr>>();

        public Rectangle Rectangle { get; set; }
        public Color ForeColor { get; set; }

        protected CaptionButton()
        {
        }

        public CaptionButton(int _LocationX, int _LocationY, int _Width, int _Height)
        {
            Rectangle = new Rectangle(_LocationX, _LocationY, _Width, _Height);
        }

        public CaptionButton(Point _Location, Size _Size, RightToLeft _RightToLeft, Color _ForeColor, Color _NormalBgColor, Color _HoverBgColor, Color _PressedBgColor, Color _DisabledBgColor)
        {
            Rectangle = new Rectangle(_Location, _Size);
            ForeColor = _ForeColor;
        }
    }
}

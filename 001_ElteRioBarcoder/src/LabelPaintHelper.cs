/*
 * Draws a label and its objects with GDI+, either into a new bitmap the size of the label or onto
 * a caller's surface at an offset. The label-level Paint overloads fill the label background and
 * border, then walk LabelObjectList in order and send each item, by its ObjectType, to the
 * matching per-object Paint overload. Each per-object overload takes its rectangle as offset plus
 * the object's Location and Size, and leaves the drawing to PaintHelper, TextHelper or
 * BarcodeHelper. Design mode outlines borderless objects and makes fields show Text instead of
 * FieldValue.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// Contains methods for painting Label's objects.
    /// </summary>
    public static class LabelPaintHelper
    {
        // The width and hight of the image will match the width and hight of the label supplied.
        public static Image GetLabelImage(CLabel barcodeLabel, bool _DesignMode = false)
        {
            if (barcodeLabel == null)
            {
                return null;
            }

            // SizeF is converted by CUtilMethods.ToXPixels and ToYPixels and truncated to whole
            // pixels, so the bitmap covers the same area the label-level Paint fills at the
            // origin.
            int bmpWidth = (int)(CUtilMethods.ToXPixels(barcodeLabel.SizeF.Width));
            int bmpHight = (int)(CUtilMethods.ToYPixels(barcodeLabel.SizeF.Height));

            // The caller owns the returned Bitmap and must dispose it; the Graphics used to draw
            // on it is disposed here before returning.
            Bitmap barcodeBitmap = new Bitmap(bmpWidth, bmpHight);

            using (Graphics oGfx = Graphics.FromImage(barcodeBitmap))
            {
                // _DesignMode is not passed on, so the label is drawn with design mode off.
                Paint(oGfx, barcodeLabel);
            }

            return barcodeBitmap;
        }

        /// <summary>
        /// Paints the label at the surface origin. Only Gfx is checked for null; _Label and its
        /// LabelObjectList are used without a check.
        /// </summary>
        public static void Paint(Graphics Gfx, CLabel _Label, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            int WidthPixles = (int)(CUtilMethods.ToXPixels(_Label.SizeF.Width));
            int HightPixles = (int)(CUtilMethods.ToYPixels(_Label.SizeF.Height));

            // The background is filled before the border so that the border stays visible, and
            // objects drawn afterwards can cover both.
            PaintHelper.PaintBackground(Gfx, _Label.BackColor, 0, 0, WidthPixles, HightPixles);
            PaintHelper.PaintBorder(Gfx, _Label.BorderWidth, _Label.BorderStyle, _Label.BorderColor, 0, 0, WidthPixles, HightPixles);

            // List order is drawing order: an object later in LabelObjectList paints over earlier
            // ones where they overlap. An ObjectType with no case is skipped.
            for (int Index = 0; Index < _Label.LabelObjectList.Count; Index++)
            {
                // Each item is cast with "as" to the class its ObjectType names and drawn at
                // Point.Empty, relative to the origin. No design-mode argument is given, so every
                // per-object call runs with its default of false.
                switch (_Label.LabelObjectList[Index].ObjectType)
                {
                    case enObjectType.Barcode:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as BarcodeObject, Point.Empty);
                        break;

                    case enObjectType.Field:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as FieldObject, Point.Empty);
                        break;

                    case enObjectType.LineHorizontal:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as LineHorizontalObject, Point.Empty);
                        break;

                    case enObjectType.LineVertical:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as LineVerticalObject, Point.Empty);
                        break;

                    case enObjectType.Image:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as ImageObject, Point.Empty);
                        break;

                    case enObjectType.Rectangle:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as RectangleObject, Point.Empty);
                        break;

                    case enObjectType.Oval:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as OvalObject, Point.Empty);
                        break;

                    case enObjectType.Text:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as TextObject, Point.Empty);
                        break;
                }
            }
        }

        /// <summary>
        /// Performs the same walk as the overload above, with the label background, border and
        /// every object shifted by _Offset. Example: _Offset (40, 40) and an object at Location
        /// (10, 5) put the object's top-left at (50, 45).
        /// </summary>
        public static void Paint(Graphics Gfx, CLabel _Label, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            int WidthPixles = (int)(CUtilMethods.ToXPixels(_Label.SizeF.Width));
            int HightPixles = (int)(CUtilMethods.ToYPixels(_Label.SizeF.Height));

            PaintHelper.PaintBackground(Gfx, _Label.BackColor, _Offset.X, _Offset.Y, WidthPixles, HightPixles);
            PaintHelper.PaintBorder(Gfx, _Label.BorderWidth, _Label.BorderStyle, _Label.BorderColor, _Offset.X, _Offset.Y, WidthPixles, HightPixles);

            for (int Index = 0; Index < _Label.LabelObjectList.Count; Index++)
            {
                switch (_Label.LabelObjectList[Index].ObjectType)
                {
                    case enObjectType.Barcode:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as BarcodeObject, _Offset);
                        break;

                    case enObjectType.Field:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as FieldObject, _Offset);
                        break;

                    case enObjectType.LineHorizontal:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as LineHorizontalObject, _Offset);
                        break;

                    case enObjectType.LineVertical:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as LineVerticalObject, _Offset);
                        break;

                    case enObjectType.Image:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as ImageObject, _Offset);
                        break;

                    case enObjectType.Rectangle:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as RectangleObject, _Offset);
                        break;

                    case enObjectType.Oval:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as OvalObject, _Offset);
                        break;

                    case enObjectType.Text:
                        LabelPaintHelper.Paint(Gfx, _Label.LabelObjectList[Index] as TextObject, _Offset);
                        break;
                }
            }
        }

        /// <summary>
        /// Draws a stand-alone barcode inside its bounds, inset by the border thickness.
        /// </summary>
        public static void Paint(Graphics Gfx, BarcodeObject _Barcode, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            // Location and Size are integer drawing coordinates used as they are; only the label's
            // SizeF goes through a pixel conversion.
            Rectangle BorderBounds = new Rectangle(_Offset.X + _Barcode.Location.X, _Offset.Y + _Barcode.Location.Y, _Barcode.Size.Width, _Barcode.Size.Height);

            PaintHelper.PaintBackground(Gfx, _Barcode.BackColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);

            // A positive BorderWidth draws the object's own border. Otherwise, only in design
            // mode, the thin DashDotDot outline marks the bounds of an object that has no border.
            if (_Barcode.BorderWidth > 0.0f)
            {
                PaintHelper.PaintBorder(Gfx, _Barcode.BorderWidth, _Barcode.BorderStyle, _Barcode.BorderColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            }
            else if (_DesignMode)
            {
                PaintHelper.PaintBorder(Gfx, DESIGN_TIME_BORDER_WIDTH, DESIGN_TIME_BORDER_STYLE, DESIGN_TIME_BORDER_COLOR, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            }

            // The barcode area shrinks by the truncated border width on every side. Example:
            // 200×50 bounds with BorderWidth 2.5 give FramePixles 2 and a 196×46 area starting 2
            // pixels in. The design-time outline does not shrink the area, because BorderWidth is
            // 0 then.
            int FramePixles = (int)_Barcode.BorderWidth;
            int BorderPixles = FramePixles * 2;

            int BarcodeRectX = BorderBounds.X + FramePixles;
            int BarcodeRectY = BorderBounds.Y + FramePixles;
            int BarcodeRectWith = BorderBounds.Width - BorderPixles;
            int BarcodeRectHight = BorderBounds.Height - BorderPixles;

            Rectangle BarcodeRect = new Rectangle(BarcodeRectX, BarcodeRectY, BarcodeRectWith, BarcodeRectHight);

            // Blank text is replaced by "00000000" so that BarcodeHelper always gets a non-empty
            // value. The helper is disposed after PrintBarcode draws into BarcodeRect with the
            // object's BarWidth.
            using (BarcodeHelper oCode = new BarcodeHelper(string.IsNullOrWhiteSpace(_Barcode.Text) ? "00000000" : _Barcode.Text,
                _Barcode.BarcodeType, BarcodeRectWith, BarcodeRectHight,
                true, _Barcode.Font, _Barcode.TextPosition,
                _Barcode.BarsColor, _Barcode.TextColor, _Barcode.BackColor))
            {

                oCode.PrintBarcode(Gfx, BarcodeRect, _Barcode.BarWidth);
            }

        }

        /// <summary>
        /// Draws a data field as text or as a barcode, depending on ContentType; any other
        /// ContentType leaves only the background and border.
        /// </summary>
        public static void Paint(Graphics Gfx, FieldObject _Field, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }


            Rectangle BorderBounds = new Rectangle(_Offset.X + _Field.Location.X, _Offset.Y + _Field.Location.Y, _Field.Size.Width, _Field.Size.Height);

            PaintHelper.PaintBackground(Gfx, _Field.BackColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);

            if (_Field.BorderWidth > 0.0f)
            {
                PaintHelper.PaintBorder(Gfx, _Field.BorderWidth, _Field.BorderStyle, _Field.BorderColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            }
            else if (_DesignMode)
            {
                PaintHelper.PaintBorder(Gfx, DESIGN_TIME_BORDER_WIDTH, DESIGN_TIME_BORDER_STYLE, DESIGN_TIME_BORDER_COLOR, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            }

            if (_Field.ContentType == enContentType.Text)
            {
                // In design mode, or when FieldValue is blank, the field shows its Text; otherwise
                // it shows FieldValue. Example: FieldValue "1234" prints "1234" when printing but
                // Text in the designer; a blank FieldValue prints Text, and nothing at all if Text
                // is empty too.
                if (_DesignMode || string.IsNullOrWhiteSpace(_Field.FieldValue))
                {
                    if (!string.IsNullOrEmpty(_Field.Text))
                    {
                        TextHelper.PrintText(Gfx, _Field.Text, _Field.Font, _Field.TextColor, _Field.TextPosition, BorderBounds);
                    }
                }
                else
                {
                    TextHelper.PrintText(Gfx, _Field.FieldValue, _Field.Font, _Field.TextColor, _Field.TextPosition, BorderBounds);
                }

            }
            else if (_Field.ContentType == enContentType.Barcode)
            {
                // This is the same inset rectangle as the barcode object's. BarcodeHelper is
                // constructed with the field's full Size, while PrintBarcode draws into this inset
                // BarcodeRect.
                int FramePixles = (int)_Field.BorderWidth;
                int BorderPixles = FramePixles * 2;

                int BarcodeRectX = BorderBounds.X + FramePixles;
                int BarcodeRectY = BorderBounds.Y + FramePixles;
                int BarcodeRectWith = BorderBounds.Width - BorderPixles;
                int BarcodeRectHight = BorderBounds.Height - BorderPixles;

                Rectangle BarcodeRect = new Rectangle(BarcodeRectX, BarcodeRectY, BarcodeRectWith, BarcodeRectHight);

                // The encoded value is chosen the way the text branch chooses: Text, or "00000000"
                // when Text is blank, in design mode or when FieldValue is blank, and FieldValue
                // otherwise. TextPosition goes through the CUtilMethods.LabelPosition lookup
                // first, whereas the barcode object passes its TextPosition directly.
                if (_DesignMode || string.IsNullOrWhiteSpace(_Field.FieldValue))
                {
                    using (BarcodeHelper oCode = new BarcodeHelper(
                        string.IsNullOrWhiteSpace(_Field.Text) ? "00000000" : _Field.Text,
                                    _Field.BarcodeType, _Field.Size.Width, _Field.Size.Height, true, _Field.Font,
                                       CUtilMethods.LabelPosition[_Field.TextPosition], _Field.BarsColor, _Field.TextColor, _Field.BackColor))
                    {

                        oCode.PrintBarcode(Gfx, BarcodeRect, _Field.BarWidth);
                    }
                }
                else
                {
                    using (BarcodeHelper oCode = new BarcodeHelper(
                        string.IsNullOrWhiteSpace(_Field.FieldValue) ? "00000000" : _Field.FieldValue,
                                    _Field.BarcodeType, _Field.Size.Width, _Field.Size.Height, true, _Field.Font,
                                       CUtilMethods.LabelPosition[_Field.TextPosition], _Field.BarsColor, _Field.TextColor, _Field.BackColor))
                    {

                        oCode.PrintBarcode(Gfx, BarcodeRect, _Field.BarWidth);
                    }
                }
            }

        }

        /// <summary>
        /// Draws one horizontal line across the full width of the bounds, with no background or
        /// border. Nothing is drawn when LineHeight is 0 or less.
        /// </summary>
        public static void Paint(Graphics Gfx, LineHorizontalObject LineH, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            Rectangle BorderBounds = new Rectangle(_Offset.X + LineH.Location.X, _Offset.Y + LineH.Location.Y, LineH.Size.Width, LineH.Size.Height);

            if (LineH.LineHeight > 0.0f)
            {
                // LineHeight is the pen thickness and LineStyle its dash pattern; the pen is
                // disposed after the single DrawLine.
                using (Pen LinePen = new Pen(LineH.LineColor, LineH.LineHeight) { DashStyle = LineH.LineStyle })
                {
                    int leftX = BorderBounds.X;
                    int rightX = BorderBounds.X + BorderBounds.Width;
                    // Integer division puts the line on the middle row: Y 10 with height 3 gives
                    // linePosY 11, and height 4 gives 12.
                    int linePosY = BorderBounds.Y + BorderBounds.Height / 2;

                    Gfx.DrawLine(LinePen, new Point(leftX, linePosY), new Point(rightX, linePosY));
                }
            }
        }

        /// <summary>
        /// This is the vertical counterpart of the horizontal line, controlled by LineWidth.
        /// </summary>
        public static void Paint(Graphics Gfx, LineVerticalObject LineV, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            Rectangle BorderBounds = new Rectangle(_Offset.X + LineV.Location.X, _Offset.Y + LineV.Location.Y, LineV.Size.Width, LineV.Size.Height);

            if (LineV.LineWidth > 0.0f)
            {
                using (Pen LinePen = new Pen(LineV.LineColor, LineV.LineWidth) { DashStyle = LineV.LineStyle })
                {
                    int topY = BorderBounds.Y;
                    int bottomY = BorderBounds.Y + BorderBounds.Height;
                    // Example: X 10 with width 3 gives linePosX 11.
                    int linePosX = BorderBounds.X + BorderBounds.Width / 2;

                    Gfx.DrawLine(LinePen, new Point(linePosX, topY), new Point(linePosX, bottomY));
                }
            }
        }

        /// <summary>
        /// Draws an image in its bounds; PaintHelper.PaintImage gets the full bounds together with
        /// a border thickness in BorderPixles.
        /// </summary>
        public static void Paint(Graphics Gfx, ImageObject _Image, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            Rectangle BorderBounds = new Rectangle(_Offset.X + _Image.Location.X, _Offset.Y + _Image.Location.Y, _Image.Size.Width, _Image.Size.Height);

            PaintHelper.PaintBackground(Gfx, _Image.BackColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);

            // The thickness is truncated, so BorderWidth 2.5 passes 2.
            int BorderPixles = (int)_Image.BorderWidth;
            if (_Image.BorderWidth > 0.0f)
            {
                PaintHelper.PaintBorder(Gfx, _Image.BorderWidth, _Image.BorderStyle, _Image.BorderColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            }
            else if (_DesignMode)
            {
                // When the design outline is drawn, its width replaces the zero border thickness,
                // so PaintImage receives 1 in design mode and 0 otherwise for an image without a
                // border.
                BorderPixles = LabelPaintHelper.DESIGN_TIME_BORDER_WIDTH;
                PaintHelper.PaintBorder(Gfx, LabelPaintHelper.DESIGN_TIME_BORDER_WIDTH, LabelPaintHelper.DESIGN_TIME_BORDER_STYLE, LabelPaintHelper.DESIGN_TIME_BORDER_COLOR, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            }

            PaintHelper.PaintImage(Gfx, _Image.Image, _Image.ImageStyle, BorderPixles,
                BorderBounds.X,
                BorderBounds.Y,
                BorderBounds.Width,
                BorderBounds.Height
                );

        }

        /// <summary>
        /// Ovals always draw a border through PaintOvalBorder, whatever BorderWidth is, and never
        /// get a design-time outline.
        /// </summary>
        public static void Paint(Graphics Gfx, OvalObject _Oval, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            Rectangle BorderBounds = new Rectangle(_Offset.X + _Oval.Location.X, _Offset.Y + _Oval.Location.Y, _Oval.Size.Width, _Oval.Size.Height);

            PaintHelper.PaintOvalBackground(Gfx, _Oval.BackColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            PaintHelper.PaintOvalBorder(Gfx, _Oval.BorderWidth, _Oval.BorderStyle, _Oval.BorderColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);

        }

        /// <summary>
        /// Rectangles fill and outline using Size directly, which matches BorderBounds' width and
        /// height. The border is drawn without a width check and with no design-time outline.
        /// </summary>
        public static void Paint(Graphics Gfx, RectangleObject _Rectangle, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            Rectangle BorderBounds = new Rectangle(_Offset.X + _Rectangle.Location.X, _Offset.Y + _Rectangle.Location.Y, _Rectangle.Size.Width, _Rectangle.Size.Height);

            PaintHelper.PaintBackground(Gfx, _Rectangle.BackColor, BorderBounds.X, BorderBounds.Y, _Rectangle.Size.Width, _Rectangle.Size.Height);
            PaintHelper.PaintBorder(Gfx, _Rectangle.BorderWidth, _Rectangle.BorderStyle, _Rectangle.BorderColor, BorderBounds.X, BorderBounds.Y, _Rectangle.Size.Width, _Rectangle.Size.Height);

        }

        /// <summary>
        /// Text objects follow the barcode object's border rules. The text is laid out in the full
        /// bounds, not inset by the border, and is skipped when Text is null or empty.
        /// </summary>
        public static void Paint(Graphics Gfx, TextObject _Text, Point _Offset, bool _DesignMode = false)
        {
            if (Gfx == null)
            {
                return;
            }

            Rectangle BorderBounds = new Rectangle(_Offset.X + _Text.Location.X, _Offset.Y + _Text.Location.Y, _Text.Size.Width, _Text.Size.Height);

            PaintHelper.PaintBackground(Gfx, _Text.BackColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);

            if (_Text.BorderWidth > 0.0f)
            {
                PaintHelper.PaintBorder(Gfx, _Text.BorderWidth, _Text.BorderStyle, _Text.BorderColor, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            }
            else if (_DesignMode)
            {
                PaintHelper.PaintBorder(Gfx, DESIGN_TIME_BORDER_WIDTH, DESIGN_TIME_BORDER_STYLE, DESIGN_TIME_BORDER_COLOR, BorderBounds.X, BorderBounds.Y, BorderBounds.Width, BorderBounds.Height);
            }

            if (!string.IsNullOrEmpty(_Text.Text))
            {
                TextHelper.PrintText(Gfx, _Text.Text, _Text.Font, _Text.TextColor, _Text.TextPosition, BorderBounds);
            }
          
        }

        /// <summary>
        /// The per-object overloads draw this outline in design mode around objects whose
        /// BorderWidth is not positive: width 1, DashDotDot, in the system ControlLight colour.
        /// </summary>
        public static readonly int DESIGN_TIME_BORDER_WIDTH = 1;
        public static readonly DashStyle DESIGN_TIME_BORDER_STYLE = DashStyle.DashDotDot;
        public static readonly Color DESIGN_TIME_BORDER_COLOR = SystemColors.ControlLight;
    }
}

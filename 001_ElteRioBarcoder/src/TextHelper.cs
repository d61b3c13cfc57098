/*
 * Draws a string inside a label rectangle, inset by a fixed left and right padding, with one of
 * the nine ContentAlignment positions. The first PrintText overload measures the string with the
 * graphics object and passes that size to the second, which does the drawing inside a
 * GraphicsClipHelper scope built from the padded rectangle. With wrapping on, both PrintText and
 * PrintMultilineText hand the padded rectangle to DrawString and let a StringFormat place the
 * text. Without wrapping, they work out the start point from the caller's measured size and draw
 * at that point. PrintMultilineText uses the same placement rules but has no clip scope and no
 * empty-text check.
 */
using System;
using System.Linq;
using System.Drawing;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// Class <c>TextHelper</c> Utility class for working with text in label printing.
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// Inset in graphics units taken off the left of the caller's rectangle; together with the
        /// right inset the text width shrinks by 4, so a rect 100 wide at X=10 becomes 96 wide at
        /// X=12, and a rect narrower than 4 gives a negative width.
        /// </summary>
        public const int DEFAULT_PADDING_LEFT_TEXT_FIELD = 2;
        /// <summary>
        /// Inset taken off the right edge; it only reduces the width and never moves X.
        /// </summary>
        public const int DEFAULT_PADDING_RITE_TEXT_FIELD = 2;
        /// <summary>
        /// Prints a single-line text within a specified rectangle.
        /// </summary>
        /// <param name="gfx">Graphics reference</param>
        /// <param name="text">Text to Print</param>
        /// <param name="font">Text font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="textAlignment">Text aligment</param>
        /// <param name="rect">Text area rectangle</param>
        /// <param name="wrapText">Wraping control</param>
        public static void PrintText(Graphics gfx,
                                       string text,
                                       Font font,
                                       Color textColor,
                                       ContentAlignment textAlignment,
                                       Rectangle rect,
                                       bool wrapText = false)
        {
            // Uses the font's measured size with no layout limits, so in the non-wrapping branch
            // the centring and bottom offsets come from the full single-line extent of the string.
            PrintText(gfx, text, font, textColor, textAlignment, rect, gfx.MeasureString(text, font), wrapText);
        }


        /// <summary>
        /// Prints a single-line text within a specified rectangle.
        /// </summary>
        /// <param name="gfx">Graphics reference</param>
        /// <param name="text">Text to Print</param>
        /// <param name="font">Text font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="textAlignment">Text aligment</param>
        /// <param name="rect">Text area rectangle</param>
        /// <param name="textSize">Text size from print font</param>
        /// <param name="wrapText">Wraping control</param>
        public static void PrintText(Graphics gfx,
                                       string text,
                                       Font font,
                                       Color textColor,
                                       ContentAlignment textAlignment,
                                       Rectangle rect,
                                       SizeF textSize,
                                       bool wrapText = false)
        {


            // A null or empty string returns before any brush, clip scope or format is created, so
            // nothing is drawn and nothing needs disposing.
            if (String.IsNullOrEmpty(text)) { return; }


            // The brush is created per call from the colour and disposed when drawing ends, so
            // callers pass a Color rather than managing GDI+ objects themselves.
            using (Brush textBrush = new SolidBrush(textColor))
            {

                // Every placement below uses this padded rectangle, not the caller's rect, so
                // alignment to the right or centre is measured against the inner width.
                Rectangle textRectangle = new Rectangle(rect.X + DEFAULT_PADDING_LEFT_TEXT_FIELD, rect.Y, rect.Width - DEFAULT_PADDING_LEFT_TEXT_FIELD - DEFAULT_PADDING_RITE_TEXT_FIELD, rect.Height);
                // The helper is built from the padded rectangle and is disposed only after the
                // drawing calls inside its block have run.
                using (GraphicsClipHelper gch = new GraphicsClipHelper(gfx, textRectangle))
                {

                    // A locally owned format gets the library preset's fields copied in, so the
                    // switch below can change its alignment on this instance alone before it is
                    // disposed.
                    using (StringFormat sf = new StringFormat())
                    {
                        // Wrapping mode draws into the rectangle, so GDI+ breaks lines to the
                        // inner width and the format's two alignments place the block; no manual
                        // offsets or measured size are used.
                        if (wrapText)
                        {
                            sf.FormatFlags = StringFormat.GenericTypographic.FormatFlags;
                            sf.Alignment = StringFormat.GenericTypographic.Alignment; //near
                            sf.LineAlignment = StringFormat.GenericTypographic.LineAlignment; //near
                            sf.HotkeyPrefix = StringFormat.GenericTypographic.HotkeyPrefix;
                            sf.Trimming = StringFormat.GenericTypographic.Trimming; //none

                            // Horizontal alignment maps Left, Center and Right to Near, Center and
                            // Far, and line alignment maps Top, Middle and Bottom the same way;
                            // the preset leaves both at Near, so TopLeft needs no change.
                            switch (textAlignment)
                            {
                                case ContentAlignment.TopLeft:
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                case ContentAlignment.MiddleLeft:
                                    sf.LineAlignment = StringAlignment.Center;
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                case ContentAlignment.BottomLeft:
                                    sf.LineAlignment = StringAlignment.Far;
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                case ContentAlignment.TopCenter:
                                    sf.Alignment = StringAlignment.Center;
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                case ContentAlignment.BottomCenter:
                                    sf.Alignment = StringAlignment.Center;
                                    sf.LineAlignment = StringAlignment.Far;
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                case ContentAlignment.TopRight:
                                    sf.Alignment = StringAlignment.Far;
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                case ContentAlignment.MiddleRight:
                                    sf.Alignment = StringAlignment.Far;
                                    sf.LineAlignment = StringAlignment.Center;
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                case ContentAlignment.BottomRight:
                                    sf.Alignment = StringAlignment.Far;
                                    sf.LineAlignment = StringAlignment.Far;
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                // MiddleCenter shares its code with any value not listed above, so
                                // an unexpected alignment is drawn centred both ways.
                                case ContentAlignment.MiddleCenter: // default
                                default:
                                    sf.Alignment = StringAlignment.Center;
                                    sf.LineAlignment = StringAlignment.Center;
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                            }

                        }
                        else
                        {
                            // Non-wrapping mode draws at a computed point for most alignments, and
                            // text drawn at a point is laid out without a width limit, so it stays
                            // on the lines its own breaks give it.
                            sf.FormatFlags = StringFormat.GenericDefault.FormatFlags;
                            sf.Alignment = StringFormat.GenericDefault.Alignment;
                            sf.LineAlignment = StringFormat.GenericDefault.LineAlignment;
                            sf.HotkeyPrefix = StringFormat.GenericDefault.HotkeyPrefix;
                            sf.Trimming = StringFormat.GenericDefault.Trimming;

                            switch (textAlignment)
                            {
                                // TopLeft is the one case that still draws into the rectangle,
                                // using the default format's Near alignments.
                                case ContentAlignment.TopLeft:
                                    gfx.DrawString(text, font, textBrush, textRectangle, sf);
                                    break;
                                case ContentAlignment.MiddleLeft:
                                    // Vertical centring uses half the spare height: a 30-high
                                    // rectangle at Y=5 with text 14 high starts at 5 + (30 - 14) /
                                    // 2 = 13.
                                    gfx.DrawString(text, font, textBrush, textRectangle.X, textRectangle.Y + ((textRectangle.Height - textSize.Height) / 2), sf);
                                    break;
                                case ContentAlignment.BottomLeft:
                                    // Bottom alignment subtracts the full text height, so text
                                    // taller than the rectangle gets a start point above its top.
                                    gfx.DrawString(text, font, textBrush, textRectangle.X, textRectangle.Y + textRectangle.Height - textSize.Height, sf);
                                    break;
                                case ContentAlignment.TopCenter:
                                    // Horizontal centring uses half the spare width; with X=12,
                                    // width 96 and text 120 wide the start is 12 + (96 - 120) / 2
                                    // = 0, so the overflow is split evenly on both sides.
                                    gfx.DrawString(text, font, textBrush, textRectangle.X + ((textRectangle.Width - textSize.Width) / 2), textRectangle.Y, sf);
                                    break;
                                case ContentAlignment.MiddleCenter:
                                    gfx.DrawString(text, font, textBrush, textRectangle.X + ((textRectangle.Width - textSize.Width) / 2), textRectangle.Y + ((textRectangle.Height - textSize.Height) / 2), sf);
                                    break;
                                case ContentAlignment.BottomCenter:
                                    gfx.DrawString(text, font, textBrush, textRectangle.X + ((textRectangle.Width - textSize.Width) / 2), textRectangle.Y + textRectangle.Height - textSize.Height, sf);
                                    break;
                                case ContentAlignment.TopRight:
                                    // With Far alignment a point marks where the text ends, so
                                    // anchoring at X + Width (12 + 96 = 108 in the padding
                                    // example) makes the text end at the right inner edge.
                                    sf.Alignment = StringAlignment.Far;
                                    gfx.DrawString(text, font, textBrush, textRectangle.X + textRectangle.Width, textRectangle.Y, sf);
                                    break;
                                case ContentAlignment.MiddleRight:
                                    // Same right-edge anchor as TopRight, with the vertical offset
                                    // computed as for MiddleLeft.
                                    sf.Alignment = StringAlignment.Far;
                                    gfx.DrawString(text, font, textBrush, textRectangle.X + textRectangle.Width, textRectangle.Y + ((textRectangle.Height - textSize.Height) / 2), sf);
                                    break;
                                case ContentAlignment.BottomRight:
                                    // Right-edge anchor combined with the bottom offset, so the
                                    // text's lower right corner sits on the padded rectangle's
                                    // lower right corner.
                                    sf.Alignment = StringAlignment.Far;
                                    gfx.DrawString(text, font, textBrush, textRectangle.X + textRectangle.Width, textRectangle.Y + textRectangle.Height - textSize.Height, sf);
                                    break;
                            }

                        }
                    }
                }
            }
        }


        /// <summary>
        /// Prints a multy-line text within a specified rectangle.
        /// </summary>
        /// <param name="gfx">Graphics reference</param>
        /// <param name="text">Text to Print</param>
        /// <param name="font">Text font</param>
        /// <param name="textColor">Text color</param>
        /// <param name="textAlignment">Text aligment</param>
        /// <param name="rect">Text area rectangle</param>
        /// <param name="textSize">Text size from print font</param>
        /// <param name="wrapText">Wraping control</param>
        public static void PrintMultilineText(Graphics gfx,
                                                string text,
                                                Font font,
                                                Color textColor,
                                                ContentAlignment textAlignment,
                                                Rectangle rect,
                                                SizeF textSize,
                                                bool wrapText = false)
        {
            // Shares the padding and brush handling of PrintText, but draws without a clip scope,
            // so point-anchored text wider or taller than the rectangle is not limited by it; the
            // caller must supply textSize, since there is no measuring overload.
            using (Brush textBrush = new SolidBrush(textColor))
            {
                // Same inset as PrintText: 2 units off the left and 2 off the right.
                Rectangle textRectangle = new Rectangle(rect.X + DEFAULT_PADDING_LEFT_TEXT_FIELD, rect.Y, rect.Width - DEFAULT_PADDING_LEFT_TEXT_FIELD - DEFAULT_PADDING_RITE_TEXT_FIELD, rect.Height);
                using (StringFormat sf = new StringFormat())
                {
                    // The preset is picked once here; the switch then only overrides alignment
                    // fields where a case needs them.
                    if (wrapText)
                    {
                        sf.FormatFlags = StringFormat.GenericTypographic.FormatFlags;
                        sf.Alignment = StringFormat.GenericTypographic.Alignment;
                        sf.LineAlignment = StringFormat.GenericTypographic.LineAlignment;
                        sf.HotkeyPrefix = StringFormat.GenericTypographic.HotkeyPrefix;
                        sf.Trimming = StringFormat.GenericTypographic.Trimming;
                    }
                    else
                    {
                        sf.FormatFlags = StringFormat.GenericDefault.FormatFlags;
                        sf.Alignment = StringFormat.GenericDefault.Alignment;
                        sf.LineAlignment = StringFormat.GenericDefault.LineAlignment;
                        sf.HotkeyPrefix = StringFormat.GenericDefault.HotkeyPrefix;
                        sf.Trimming = StringFormat.GenericDefault.Trimming;
                    }

                    // Each case branches on wrapText inside the case: wrapping cases set both
                    // alignments and draw into the rectangle, non-wrapping cases draw at a point
                    // offset by textSize.
                    switch (textAlignment)
                    {
                        // TopLeft and any alignment not listed share this case, so an unknown
                        // value falls back to the top-left corner rather than to the centre as in
                        // PrintText.
                        case ContentAlignment.TopLeft:
                        default:
                            // Near and Near are set explicitly here even though they match the
                            // preset's defaults, so each wrapping case states its full placement.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Near;
                                sf.LineAlignment = StringAlignment.Near;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            break;
                        case ContentAlignment.MiddleLeft:
                            // Without wrapping, the start Y is the centre offset; with a 30-high
                            // rectangle and a text block 14 high the block starts 8 below the top.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Near;
                                sf.LineAlignment = StringAlignment.Center;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else gfx.DrawString(text, font, textBrush, textRectangle.X, textRectangle.Y + ((textRectangle.Height - textSize.Height) / 2), sf);
                            break;
                        case ContentAlignment.BottomLeft:
                            // Wrapping sets Far line alignment so the last wrapped line sits on
                            // the bottom edge; the non-wrapping path subtracts the block height
                            // instead.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Near;
                                sf.LineAlignment = StringAlignment.Far;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else gfx.DrawString(text, font, textBrush, textRectangle.X, textRectangle.Y + textRectangle.Height - textSize.Height, sf);
                            break;
                        case ContentAlignment.TopCenter:
                            // Without wrapping, only X is offset by half the spare width; Y stays
                            // at the top edge.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Center;
                                sf.LineAlignment = StringAlignment.Near;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else gfx.DrawString(text, font, textBrush, textRectangle.X + ((textRectangle.Width - textSize.Width) / 2), textRectangle.Y, sf);
                            break;
                        case ContentAlignment.MiddleCenter:
                            // Without wrapping, both offsets are applied; each line keeps the
                            // format's Near alignment, so lines shorter than the widest start at
                            // the same X as the block.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Center;
                                sf.LineAlignment = StringAlignment.Center;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else gfx.DrawString(text, font, textBrush, textRectangle.X + ((textRectangle.Width - textSize.Width) / 2), textRectangle.Y + ((textRectangle.Height - textSize.Height) / 2), sf);
                            break;
                        case ContentAlignment.BottomCenter:
                            // Non-wrapping start is the horizontal centre offset with the bottom
                            // offset, matching PrintText's BottomCenter placement.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Center;
                                sf.LineAlignment = StringAlignment.Far;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else gfx.DrawString(text, font, textBrush, textRectangle.X + ((textRectangle.Width - textSize.Width) / 2), textRectangle.Y + textRectangle.Height - textSize.Height, sf);
                            break;
                        case ContentAlignment.TopRight:
                            // Without wrapping, Far is set before drawing at the right inner edge,
                            // so each line ends at X + Width and shorter lines are right-aligned
                            // to it.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Far;
                                sf.LineAlignment = StringAlignment.Near;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else
                            {
                                sf.Alignment = StringAlignment.Far;
                                gfx.DrawString(text, font, textBrush, textRectangle.X + textRectangle.Width, textRectangle.Y, sf);
                            }
                            break;
                        case ContentAlignment.MiddleRight:
                            // Same right-edge anchoring as TopRight, with the block centred
                            // vertically from textSize.Height.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Far;
                                sf.LineAlignment = StringAlignment.Center;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else
                            {
                                sf.Alignment = StringAlignment.Far;
                                gfx.DrawString(text, font, textBrush, textRectangle.X + textRectangle.Width, textRectangle.Y + ((textRectangle.Height - textSize.Height) / 2), sf);
                            }
                            break;
                        case ContentAlignment.BottomRight:
                            // Without wrapping, the block's lower right corner is anchored at the
                            // padded rectangle's lower right corner, with lines right-aligned by
                            // the Far setting.
                            if (wrapText)
                            {
                                sf.Alignment = StringAlignment.Far;
                                sf.LineAlignment = StringAlignment.Far;
                                gfx.DrawString(text, font, textBrush, textRectangle, sf);
                            }
                            else
                            {
                                sf.Alignment = StringAlignment.Far;
                                gfx.DrawString(text, font, textBrush, textRectangle.X + textRectangle.Width, textRectangle.Y + textRectangle.Height - textSize.Height, sf);
                            }
                            break;
                    }

                }
            }
        }
    }
}

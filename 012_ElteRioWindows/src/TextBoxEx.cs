/*
 * Draws a custom frame over a TextBox after the base window procedure handles message 0x0F. It
 * first draws a 2-pixel rectangle in a background color, then draws a path outline with the
 * highlight pen only when the box is focused, editable and enabled. The background color is taken
 * from the nearest ancestor whose BackColor is not Transparent, and it is cached after the first
 * successful lookup.
 */
using ElteRio.Common;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public class TextBoxEx : TextBox
    {
        /// <summary>
        /// Color for the edge rectangle; it remains SystemColors.Control if no non-transparent
        /// ancestor is found.
        /// </summary>
        private Color m_DefaultBorderEraserColor = SystemColors.Control;
  
        /// <summary>
        /// Prevents repeated walks up the parent chain; an ancestor's BackColor changed later is
        /// ignored.
        /// </summary>
        private bool m_IsBackColorDetermined;

        public TextBoxEx()
            : base()
        {
        }

        protected override void WndProc(ref Message m)
        {
            // Base painting runs first so the frame is drawn over it.
            base.WndProc(ref m);
            if (m.Msg == 0x0F)
            {
                using (CWindowDC dc = new CWindowDC(this.Handle))
                {
                    if (this.Parent != null)
                    {
                        if (!m_IsBackColorDetermined)
                        {
                            // Stops at the first non-transparent ancestor; if all are Transparent,
                            // the search is retried on every such message.
                            for (Control parentObj = this.Parent; parentObj != null; parentObj = parentObj.Parent)
                            {
                                if (parentObj.BackColor != Color.Transparent)
                                {
                                    this.m_DefaultBorderEraserColor = parentObj.BackColor;
                                    this.m_IsBackColorDetermined = true;
                                    break;
                                }
                            }
                        }

                        using (Pen p = new Pen(m_DefaultBorderEraserColor, 2))
                        {
                            // Width - 1 and Height - 1 keep the pen inside the bounds, e.g. 100x20
                            // yields a 99x19 rectangle.
                            dc.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                        }
                    }
                    else
                    {
                        // With no parent, the box's own BackColor paints the edge and nothing is
                        // cached.
                        using (Pen p = new Pen(this.BackColor, 2))
                        {
                            dc.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                        }
                    }

                    // ReadOnly boxes get the normal pen even when focused.
                    if (this.Focused && (!this.ReadOnly) && this.Enabled)
                    {
                        // The rectangle is 3 pixels wider and taller than DisplayRectangle, e.g.
                        // 96x13 becomes 99x16; a null path skips drawing.
                        using (GraphicsPath path = CUtility.GetPath(new Rectangle(
                            this.DisplayRectangle.X, this.DisplayRectangle.Y,
                            this.DisplayRectangle.Width + 3, this.DisplayRectangle.Height + 3), 8))
                        {
                            if (path != null)
                            {
                                dc.Graphics.DrawPath(UIConstants.ControlBorderHighlightColorPen, path);
                            }
                        }
                    }
                    else
                    {
                        using (GraphicsPath path = CUtility.GetPath(new Rectangle(
                            this.DisplayRectangle.X, this.DisplayRectangle.Y,
                            this.DisplayRectangle.Width + 3, this.DisplayRectangle.Height + 3), 8))
                        {
                            if (path != null)
                            {
                                dc.Graphics.DrawPath(UIConstants.ControlBorderColorPen, path);
                            }
                        }
                    }
                }
            }
        }
    }
}

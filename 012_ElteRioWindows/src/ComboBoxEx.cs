/*
 * Draws its own frame over a ComboBox after the base window procedure handles message 0x0F. It
 * first draws a 2-pixel rectangle along the control's edge in a background color, then draws a
 * path outline whose pen depends on whether the control is focused and enabled. The background
 * color comes from the nearest ancestor whose BackColor is not Transparent, and it is cached in
 * two fields after the first lookup. Focus changes invalidate the control so the outline is
 * redrawn with the other pen.
 */
using ElteRio.Common;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// Color for the edge rectangle; it stays SystemColors.Control until an ancestor with a
        /// non-transparent BackColor is found.
        /// </summary>
        private Color m_DefaultBorderEraserColor = SystemColors.Control;

        /// <summary>
        /// Once set, the parent chain is not walked again, so a later change to an ancestor's
        /// BackColor is not picked up.
        /// </summary>
        private bool m_IsBackColorDetermined;

        public ComboBoxEx()
            : base()
        {
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Forces a repaint so the outline switches between the highlight pen and the normal
            // pen.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // The base call runs first so the extra drawing lands on top of the control's own
            // painting.
            base.WndProc(ref m);
            if (m.Msg == 0x0F)
            {
                using (CWindowDC dc = new CWindowDC(this.Handle))
                {
                    if (this.Parent != null)
                    {
                        if (!m_IsBackColorDetermined)
                        {
                            // Walks up from the direct parent; if every ancestor is Transparent,
                            // nothing is cached and the walk repeats on the next such message.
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
                            // Subtracting 1 keeps the right and bottom edges inside the control,
                            // e.g. a 160x21 box gives a 159x20 rectangle from (0,0).
                            dc.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                        }
                    }
                    else
                    {
                        // With no parent, the control's own BackColor is used and nothing is
                        // cached.
                        using (Pen p = new Pen(this.BackColor, 2))
                        {
                            dc.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
                        }
                    }

                    if (this.Focused && this.Enabled)
                    {
                        // The rectangle is one pixel narrower and shorter than DisplayRectangle; a
                        // null path means no outline is drawn.
                        using (GraphicsPath path = CUtility.GetPath(new Rectangle(
                            this.DisplayRectangle.X, this.DisplayRectangle.Y,
                            this.DisplayRectangle.Width - 1, this.DisplayRectangle.Height - 1), 8))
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
                            this.DisplayRectangle.Width - 1, this.DisplayRectangle.Height - 1), 8))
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

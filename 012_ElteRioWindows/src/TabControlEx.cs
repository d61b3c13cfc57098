/*
 * A TabControl that draws all of its own tabs. OnPaint clears the control with the theme
 * background, then for every tab fills a four-sided gradient shape and draws its label; the
 * selected tab gets the selected colours and a taller, wider shape. Colours, text formats and the
 * border colour are read from the shared ThemeRenderer.Theme on each paint, so the static
 * theme-changed event only has to trigger a repaint. Right-to-left settings are copied from the
 * containing form, or from the parent when there is no form. Tab labels are drawn mirrored inside
 * their rectangle when RightToLeft is Yes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Text;
using ElteRio.Common;
using ElteRio.Windows.Theme;
using ElteRio.IntegrationKit;

namespace ElteRio.Windows
{
    public class TabControlEx : TabControl
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_BaseColor = Color.FromArgb(45, 47, 49);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_ActiveColor = Color.FromArgb(35, 168, 109);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ShowBorder = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_ShadowLength;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        [Category("Colors")]
        public Color _BaseColor { get { return m_BaseColor; } set { m_BaseColor = value; } }
        [Category("Colors")]
        public Color _ActiveColor { get { return m_ActiveColor; } set { m_ActiveColor = value; } }
        [DefaultValue(true)]
        public bool _ShowBorder
        {
            get { return m_ShowBorder; }
            // The setter repaints at once because OnPaint draws the border rectangle only while
            // this flag is true.
            set
            {
                m_ShowBorder = value;
                Invalidate();
                Refresh();
            }
        }
        [DefaultValue(0)]
        public int _ShadowLength
        {
            get { return m_ShadowLength; }
            set { m_ShadowLength = value; Invalidate(); }
        }
        /// <summary>
        /// Takes effect on the next paint: OnPaint looks up a translated label each time but never
        /// writes it back to TabPage.Text.
        /// </summary>
        [DefaultValue(true)]
        public bool _TranslationEnabled { get { return m_TranslationEnabled; } set { m_TranslationEnabled = value; } }
        private Color BGColor = Color.FromArgb(60, 70, 73);

        public TabControlEx()
        {
            // UserPaint hands all tab drawing to OnPaint. AllPaintingInWmPaint and
            // OptimizedDoubleBuffer draw into an off-screen buffer in one pass to avoid flicker.
            // ResizeRedraw repaints the whole control when its size changes.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            DoubleBuffered = true;
            BackColor = Color.FromArgb(255, 255, 255);
            Font = new Font("Segoe UI", 10f);
            // Fixed sizing gives every tab the same 100 by 40 ItemSize whatever the length of its
            // label, and the fixed pixel insets in OnPaint are laid out against that size.
            SizeMode = TabSizeMode.Fixed;
            ItemSize = new System.Drawing.Size(100, 40);
            // This static subscription is released in Dispose.
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;
        }

        /// <summary>
        /// Colours are not cached in the control, so invalidating and refreshing is enough to show
        /// the new theme.
        /// </summary>
        private void ThemeRenderer_OnThemeChanged(ITheme theme)
        {
            Invalidate();
            Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            ThemeRenderer.OnThemeChanged -= ThemeRenderer_OnThemeChanged;
            base.Dispose(disposing);
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
        }

        /// <summary>
        /// Takes right-to-left direction and layout from the containing form and repaints only when
        /// one of them actually changed, then listens on that form for later changes. With no form
        /// but a parent, it copies the parent's RightToLeft and turns mirrored layout on only when
        /// that value is Yes; a parent set to No gives RightToLeftLayout false.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Form form = FindForm();
            if (form != null)
            {
                bool saveTheme = false;
                if (RightToLeftLayout != form.RightToLeftLayout)
                {
                    RightToLeftLayout = form.RightToLeftLayout;
                    saveTheme = true;
                }
                if (RightToLeft != form.RightToLeft)
                {
                    RightToLeft = form.RightToLeft;
                    saveTheme = true;
                }
                if (saveTheme)
                {
                    Invalidate();
                    Refresh();
                }
                form.RightToLeftChanged += new EventHandler(RightToLeftChange_Handler);
                form.RightToLeftLayoutChanged += new EventHandler(RightToLeftChange_Handler);
            }
            else if (Parent != null)
            {
                RightToLeft = Parent.RightToLeft;
                RightToLeftLayout = (Parent.RightToLeft == RightToLeft.Yes);
            }
        }

        /// <summary>
        /// Runs the same comparison as OnParentChanged whenever the form's direction or layout
        /// changes; a sender that is not a Form is ignored.
        /// </summary>
        private void RightToLeftChange_Handler(object sender, EventArgs e)
        {
            Form form = sender as Form;
            if (form != null)
            {
                bool saveTheme = false;
                if (RightToLeftLayout != form.RightToLeftLayout)
                {
                    RightToLeftLayout = form.RightToLeftLayout;
                    saveTheme = true;
                }
                if (RightToLeft != form.RightToLeft)
                {
                    RightToLeft = form.RightToLeft;
                    saveTheme = true;
                }
                if (saveTheme)
                {
                    Invalidate();
                    Refresh();
                }
            }
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
        }

        protected override void OnRightToLeftLayoutChanged(EventArgs e)
        {
            base.OnRightToLeftLayoutChanged(e);
        }

        /// <summary>
        /// base.OnPaint runs first, so any Paint event handlers still fire. The whole drawing sits
        /// in an empty catch, so an exception from the theme, the locale lookup or GDI+ ends this
        /// paint quietly and leaves whatever was already drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            try
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                // Clearing here paints over anything the Paint handlers drew and fills the area
                // where no tab is drawn.
                g.Clear(ThemeRenderer.Theme.TabControlBackColor);

                for (int i = 0; i <= TabCount - 1; i++)
                {
                    // Each tab is shifted 2 pixels to the right of the rectangle GetTabRect
                    // reports, and rec and TabRange end up as the same rectangle. Example: a tab
                    // reported at X=2, Y=2, 100 by 40 gives TabRange X=4, Y=2, 100 by 40.
                    Point set = new Point(GetTabRect(i).Location.X + 2, GetTabRect(i).Location.Y);
                    Size size = new System.Drawing.Size(GetTabRect(i).Width, GetTabRect(i).Height);
                    Rectangle rec = new Rectangle(set, size);

                    Rectangle TabRange = new Rectangle(rec.Location, new System.Drawing.Size(rec.Width, rec.Height));
                    string txt = TabPages[i].Text;
                    // The lookup receives the page text as both arguments. Only the local txt
                    // changes, so the TabPage keeps its untranslated Text and the lookup runs
                    // again on every paint.
                    if (_TranslationEnabled)
                    {
                        txt = CLocale.GetTextByName(TabPages[i].Text, TabPages[i].Text);
                    }

                    if (i == SelectedIndex)
                    {
                        // The return below leaves OnPaint entirely, so any tabs after this one,
                        // and the border, are not drawn in that paint.
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // We need to return if the range was to small or we will get an error message.
                        if (TabRange.Width == 0 || TabRange.Height == 0)
                            return;

                        // Left-aligned tabs use a diagonal gradient; all other alignments use a
                        // vertical one.
                        using (LinearGradientBrush gBrush = new LinearGradientBrush(TabRange, ThemeRenderer.Theme.TabButtonSelectedGradientTopBackColor, ThemeRenderer.Theme.TabButtonSelectedGradientBottomBackColor, (Alignment == TabAlignment.Left ? LinearGradientMode.ForwardDiagonal : LinearGradientMode.Vertical)))
                        {
                            // The blend keeps the top colour almost unchanged over most of the
                            // distance: at 80% the mix has moved only 8% toward the bottom colour,
                            // and it reaches the full bottom colour at the end. For a 40-pixel
                            // vertical gradient, the first 32 pixels shift by just 8% and the last
                            // 8 pixels carry the rest.
                            float[] relativeIntensities = { 0f, 0.08f, 1f };
                            float[] relativePositions = { 0f, 0.8f, 1f };
                            gBrush.Blend = new Blend() { Factors = relativeIntensities, Positions = relativePositions };

                            // The default corners are for top alignment: a trapezoid whose top
                            // edge is inset 3 pixels on the left and 10 on the right, over a
                            // full-width base. With TabRange X=4, Y=2, 100 by 40, the corners are
                            // (7,2), (94,2), (104,42) and (4,42).
                            PointF topLeft = new PointF(TabRange.X + 3, TabRange.Y), topRight = new PointF(TabRange.X + TabRange.Width - 10, TabRange.Y), bottomRight = new PointF(TabRange.X + TabRange.Width, (TabRange.Y + TabRange.Height)), bottomLeft = new PointF(TabRange.X, TabRange.Y + TabRange.Height);

                            // Bottom tabs flip the shape so the narrow edge is at the bottom. Left
                            // and right tabs keep a full-length edge toward the page and trim only
                            // a pixel or two at the outer corners.
                            if (Alignment == TabAlignment.Bottom)
                            {
                                topLeft = new PointF(TabRange.X, TabRange.Y);
                                topRight = new PointF(TabRange.X + TabRange.Width, TabRange.Y);
                                bottomRight = new PointF(TabRange.X + TabRange.Width - 10, (TabRange.Y + TabRange.Height));
                                bottomLeft = new PointF(TabRange.X + 3, (TabRange.Y + TabRange.Height));
                            }
                            else if (Alignment == TabAlignment.Left)
                            {
                                topLeft = new PointF(TabRange.X + 1, (TabRange.Y + 1));
                                topRight = new PointF(TabRange.X + TabRange.Width, TabRange.Y);
                                bottomRight = new PointF(TabRange.X + TabRange.Width, (TabRange.Y + TabRange.Height));
                                bottomLeft = new PointF(TabRange.X, TabRange.Y + TabRange.Height - 2);
                            }
                            else if (Alignment == TabAlignment.Right)
                            {
                                topLeft = new PointF(TabRange.X, TabRange.Y);
                                topRight = new PointF(TabRange.X + TabRange.Width, (TabRange.Y + 1));
                                bottomRight = new PointF(TabRange.X + TabRange.Width, (TabRange.Y + TabRange.Height - 2));
                                bottomLeft = new PointF(TabRange.X, TabRange.Y + TabRange.Height);
                            }
                            // The four lines close the quadrilateral, and FillPath paints the
                            // gradient only inside that outline.
                            using (GraphicsPath profilePath = new GraphicsPath())
                            {
                                profilePath.AddLine(topLeft, topRight);
                                profilePath.AddLine(topRight, bottomRight);
                                profilePath.AddLine(bottomRight, bottomLeft);
                                profilePath.AddLine(bottomLeft, topLeft);
                                g.FillPath(gBrush, profilePath);
                            }
                            //Draw text of TabPage
                            using (SolidBrush br = new SolidBrush(ThemeRenderer.Theme.TabButtonSelectedForeColor))
                            {
                                if (this.RightToLeft == RightToLeft.Yes)
                                {
                                    // note Point[] isn't passed by reference, as Point is a value.
                                    Point[] mirrorPoints = new Point[]{
                                        new Point(TabRange.Right - 1, TabRange.Top),
                                        new Point(TabRange.Left + 1, TabRange.Top),
                                        new Point(TabRange.Right -1, TabRange.Bottom)
                                    };
                                    // The matrix maps the rectangle's upper-left corner to its
                                    // right edge, its upper-right corner to the left edge and its
                                    // lower-left corner to the lower right. This is a horizontal
                                    // flip within the tab, so the label is drawn mirrored inside
                                    // TabRange.
                                    using (Matrix m = new Matrix(TabRange, mirrorPoints))
                                    {
                                        // The previous transform is restored in finally, so the
                                        // following tabs and the border are not drawn flipped even
                                        // if DrawString throws.
                                        Matrix save = g.Transform;
                                        try
                                        {
                                            g.Transform = m;
                                            g.DrawString(txt, Font, br, TabRange, ThemeRenderer.Theme.TabButtonTextFormatRightToLeft);
                                        }
                                        finally
                                        {
                                            g.Transform = save;
                                        }
                                    }
                                }
                                else
                                {
                                    // The selected label uses the whole TabRange, while unselected
                                    // labels start at the inset corner of their smaller shape.
                                    g.DrawString(txt, Font, br, TabRange, ThemeRenderer.Theme.TabButtonTextFormat);
                                }
                            }
                            continue;
                        }
                    }
                    else
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        // We need to return if the range was to small or we will get an error message.
                        if (TabRange.Width == 0 || TabRange.Height == 0)
                            return;

                        using (LinearGradientBrush gBrush = new LinearGradientBrush(TabRange, ThemeRenderer.Theme.TabButtonGradientTopBackColor, ThemeRenderer.Theme.TabButtonGradientBottomBackColor, (Alignment == TabAlignment.Left ? LinearGradientMode.ForwardDiagonal : LinearGradientMode.Vertical)))
                        {
                            float[] relativeIntensities = { 0f, 0.08f, 1f };
                            float[] relativePositions = { 0f, 0.8f, 1f };
                            gBrush.Blend = new Blend() { Factors = relativeIntensities, Positions = relativePositions };

                            // Unselected tabs are smaller. For top alignment the top edge drops 5
                            // pixels and is inset 5 on the left and 15 on the right, so with
                            // TabRange X=4, Y=2, 100 by 40 the corners are (9,7), (89,7), (104,42)
                            // and (4,42), and the selected tab stands taller.
                            PointF topLeft = new PointF(TabRange.X + 5, TabRange.Y + 5), topRight = new PointF(TabRange.X + TabRange.Width - 15, TabRange.Y + 5), bottomRight = new PointF(TabRange.X + TabRange.Width, (TabRange.Y + TabRange.Height)), bottomLeft = new PointF(TabRange.X, TabRange.Y + TabRange.Height);

                            // In the other alignments the unselected shape is likewise pulled in
                            // by a few pixels on the edge away from the page.
                            if (Alignment == TabAlignment.Bottom)
                            {
                                topLeft = new PointF(TabRange.X, TabRange.Y);
                                topRight = new PointF(TabRange.X + TabRange.Width, TabRange.Y);
                                bottomRight = new PointF(TabRange.X + TabRange.Width - 10, (TabRange.Y + TabRange.Height - 5));
                                bottomLeft = new PointF(TabRange.X + 5, (TabRange.Y + TabRange.Height) - 5);
                            }
                            else if (Alignment == TabAlignment.Left)
                            {
                                topLeft = new PointF(TabRange.X + 6, (TabRange.Y + 3));
                                topRight = new PointF(TabRange.X + TabRange.Width, TabRange.Y);
                                bottomRight = new PointF(TabRange.X + TabRange.Width, (TabRange.Y + TabRange.Height));
                                bottomLeft = new PointF(TabRange.X + 5, TabRange.Y + TabRange.Height - 3);
                            }
                            else if (Alignment == TabAlignment.Right)
                            {
                                topLeft = new PointF(TabRange.X, TabRange.Y);
                                topRight = new PointF((TabRange.X + TabRange.Width - 6), (TabRange.Y + 3));
                                bottomRight = new PointF((TabRange.X + TabRange.Width) - 5, (TabRange.Y + TabRange.Height) - 3);
                                bottomLeft = new PointF(TabRange.X, TabRange.Y + TabRange.Height);
                            }
                            using (GraphicsPath profilePath = new GraphicsPath())
                            {
                                profilePath.AddLine(topLeft, topRight);
                                profilePath.AddLine(topRight, bottomRight);
                                profilePath.AddLine(bottomRight, bottomLeft);
                                profilePath.AddLine(bottomLeft, topLeft);
                                g.FillPath(gBrush, profilePath);
                            }
                            //Draw text of TabPage
                            using (SolidBrush br = new SolidBrush(ThemeRenderer.Theme.TabButtonForeColor))
                            {
                                if (this.RightToLeft == RightToLeft.Yes)
                                {
                                    // note Point[] isn't passed by reference, as Point is a value.
                                    Point[] mirrorPoints = new Point[]{
                                        new Point(TabRange.Right - 1, TabRange.Top),
                                        new Point(TabRange.Left + 1, TabRange.Top),
                                        new Point(TabRange.Right -1, TabRange.Bottom)
                                    };
                                    using (Matrix m = new Matrix(TabRange, mirrorPoints))
                                    {
                                        Matrix save = g.Transform;
                                        try
                                        {
                                            g.Transform = m;
                                            g.DrawString(txt, Font, br, TabRange, ThemeRenderer.Theme.TabButtonTextFormatRightToLeft);
                                        }
                                        finally
                                        {
                                            g.Transform = save;
                                        }
                                    }
                                }
                                else
                                {
                                    // The left-to-right label box starts at topLeft and is 5
                                    // pixels shorter, which keeps the text inside the lowered
                                    // shape; in the top-alignment example it is X=9, Y=7, 100 by
                                    // 35. It is still TabRange.Width wide, so it reaches past the
                                    // right side of the tab.
                                    g.DrawString(txt, Font, br, (RectangleF)new Rectangle((int)topLeft.X, (int)topLeft.Y, TabRange.Width, TabRange.Height - 5), ThemeRenderer.Theme.TabButtonTextFormat);
                                }
                            }
                        }
                    }
                }

                // The border is drawn after all the tabs so it sits on top of them, and it is
                // skipped whenever a zero-sized tab made OnPaint return early.
                if (_ShowBorder)
                {
                    using (Pen penBorder = new Pen(ThemeRenderer.Theme.TabControlBorderColor))
                    {
                        g.DrawRectangle(penBorder, ClientRectangle);
                    }
                }
            }
            catch { }
        }
    }
}

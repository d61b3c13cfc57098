/*
 * A WinForms button drawn as a horizontal oval (straight top and bottom edges, semicircular ends)
 * that stands for a table on a restaurant floor design canvas and can be dragged with the mouse.
 * The public constructors bind it to a canvas and to a floor object, either a new
 * OvalHorizontalTable or an existing one, and copy that object's location and size onto the
 * control. OnPaint chooses a fill by press state and focus, draws the shadowed text, then clips
 * the control's Region to the oval path. A left single click enters the Pressed state. While
 * pressed, each mouse move shifts the control by the cursor delta, writes the new position into
 * FloorObject and moves the canvas's RightBand and BottomBand by the same amount. Mouse up returns
 * the button to Normal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using ElteRio.Common;
using ElteRio.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class FloorOvalHorizontalTable : Button, IRestaurantFloorCanvasObject
    {
        #region "Members"

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string m_DisplayText = "";
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool m_TranslationEnabled = true;

        /// <summary>
        /// The setter stores the value, then updates base.Text. If the value is blank and
        /// translation is on, the current base.Text is replaced by its CLocale lookup; otherwise
        /// base.Text becomes the given text. OnDrawText does its own lookup of Text again at paint
        /// time.
        /// </summary>
        public string DisplayText
        {
            get
            {
                return this.m_DisplayText;
            }
            set
            {
                this.m_DisplayText = value;
                if (string.IsNullOrWhiteSpace(m_DisplayText) && _TranslationEnabled)
                    base.Text = CLocale.GetTextByName(base.Text);
                else
                    base.Text = m_DisplayText;
            }
        }

        /// <summary>
        /// Controls the CLocale lookups in the DisplayText setter and in OnDrawText.
        /// DefaultValue(true) matches the field's initial value. Changing it does not repaint the
        /// control or re-apply DisplayText.
        /// </summary>
        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get
            {
                return this.m_TranslationEnabled;
            }
            set
            {
                this.m_TranslationEnabled = value;
            }
        }

        /// <summary>
        /// Insets the client area by 1 px on the left and top, takes 3 px off the width, and takes
        /// 2 px off the height when it is even or 3 px when it is odd, so the result's height is
        /// always even. Example: a 125x75 client gives (1,1,122,72); 125x76 gives (1,1,122,74).
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {


                Rectangle rc = this.ClientRectangle;

                if (rc.Height % 2 == 0)
                    return new Rectangle(1, 1, rc.Width - 3, rc.Height - 2);
                else
                    return new Rectangle(1, 1, rc.Width - 3, rc.Height - 3);
            }
        }


        //// Override the FlatStyle to ensure the button is drawn with System.Windows.Forms.FlatStyle.Standard
        public new FlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
            // The assigned value is discarded and Standard is stored, so the getter only ever
            // reports what the base holds.
            set
            {
                base.FlatStyle = FlatStyle.Standard;
            }
        }

        // State of the button
        private enButtonState enmState;

        // Button text Color
        private System.Drawing.Color _TextColor = ColorTranslator.FromHtml("#FFFFFF");

        // Button border Color
        private System.Drawing.Color _BorderColor = ColorTranslator.FromHtml("#986929");

        // Gradient top color
        private System.Drawing.Color _BackgroundGradientTopColor = ColorTranslator.FromHtml("#D5A667");

        // Gradient bottom color
        private System.Drawing.Color _BackgroundGradientBottomColor = ColorTranslator.FromHtml("#E8CDAA");

        /// <summary>
        /// Screen coordinates of the cursor at the latest mouse event during a drag.
        /// </summary>
        private System.Drawing.Point m_MouseDragPoint = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Cursor position already applied to the control, so each move adds only the change since
        /// the previous event.
        /// </summary>
        private System.Drawing.Point m_MousePrevDragPoint = new System.Drawing.Point(0, 0);
        #endregion

        #region "Implementation"

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and DoubleBuffer hands all drawing, background
        /// included, to OnPaint and buffers it. The default size of 125x75 is replaced by the
        /// public constructors through SetSize.
        /// </summary>
        protected FloorOvalHorizontalTable()
          : base()
        {
            enmState = enButtonState.Normal;

            // Set Render Style for this button


            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Set Button Location
            this.Location = new System.Drawing.Point(0, 0);

            // Set Button Size
            this.Size = new Size(125, 75);

            // The handler ignores the theme argument, because the colours are the fields set at
            // construction; it only forces an immediate repaint.
            ThemeRenderer.OnThemeChanged += theme =>
            {
                this.Invalidate();
                this.Refresh();
                return;
            };

        }

        /// <summary>
        /// Creates a new OvalHorizontalTable at the given coordinates and sizes the control from
        /// that object's Size.
        /// </summary>
        public FloorOvalHorizontalTable(RestaurantFloorDesignCanvas _FloorCanvas, int _X, int _Y)
            :this()
        {
            FloorCanvas = _FloorCanvas;
            FloorObject = new OvalHorizontalTable(_X, _Y);

            // Set Location
            this.SetLocation(_X, _Y);

            // Set Size
            this.SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }

        /// <summary>
        /// Wraps an existing table object, placing and sizing the control from its stored Location
        /// and Size.
        /// </summary>
        public FloorOvalHorizontalTable(RestaurantFloorDesignCanvas _FloorCanvas, OvalHorizontalTable _FloorObject)
            :this()
        {
            FloorCanvas = _FloorCanvas;
            FloorObject = _FloorObject;

            // Set Location
            this.SetLocation(FloorObject.Location.X, FloorObject.Location.Y);

            // Set Size
            this.SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }

        /// <summary>
        /// Strokes the oval outline: a top line between the centres of the end caps (inset by half
        /// the height), a right arc of 180° from 270°, a bottom line back, and a left arc of 180°
        /// from 90°. Each arc box is rc.Height square, so the ends are semicircles. For
        /// (1,1,122,72) the top line runs x=37 to 87, and the arc boxes are (51,1,72,72) and
        /// (1,1,72,72). For an odd height the bottom line is shortened by 1 px at each end; for
        /// even heights nExtraLength is 0.
        /// </summary>
        private void DrawBorder(Graphics g, Pen p, Rectangle rc)
        {
            int nExtraLength = Convert.ToInt32((rc.Height % 2) != 0 ? 1: 0);

            g.DrawLine(p, rc.Left + (rc.Height / 2.0f), rc.Top, rc.Right - (rc.Height / 2.0f), rc.Top);
            g.DrawArc(p, rc.Right - rc.Height, rc.Top, rc.Height, rc.Height, 270, 180);
            g.DrawLine(p, rc.Right - (rc.Height / 2.0f) - nExtraLength, rc.Bottom, rc.Left + (rc.Height / 2.0f) + nExtraLength, rc.Bottom);
            g.DrawArc(p, rc.Left, rc.Top, rc.Height, rc.Height, 90, 180);
        }

        /// <summary>
        /// Builds the same outline as DrawBorder as a figure that can be filled or used as a
        /// region. Returns null if building throws, and the draw methods check for this. The caller
        /// owns the returned path.
        /// </summary>
        private GraphicsPath GetGraphicPath(Rectangle rc)
        {
            try
            {

                int nExtraLength = Convert.ToInt32((rc.Height % 2) != 0 ? 1 : 0);

                GraphicsPath gPath = new GraphicsPath();
                gPath.AddLine(rc.Left + (rc.Height / 2.0f), rc.Top, rc.Right - (rc.Height / 2.0f), rc.Top);
                gPath.AddArc(rc.Right - rc.Height, rc.Top, rc.Height, rc.Height, 270, 180);
                gPath.AddLine(rc.Right - (rc.Height / 2.0f) - nExtraLength, rc.Bottom, rc.Left + (rc.Height / 2.0f) + nExtraLength, rc.Bottom);
                gPath.AddArc(rc.Left, rc.Top, rc.Height, rc.Height, 90, 180);

                return gPath;
            }
            catch
            {
                return null;
            }


        }

        /// <summary>
        /// Returns nMaxPixels (2) brushes of one shadow colour with falling alpha: index 0 gets 70
        /// and index 1 gets 35. The caller must dispose them, as OnDrawText does in its finally
        /// block.
        /// </summary>
        private Brush[] GetShadowBrushes()
        {
            int nMaxPixels = 2;
            Brush[] bs = new Brush[nMaxPixels - 1 + 1];

            int nAlpha = 35;
            int nBase = nMaxPixels * nAlpha;

            for (int i = bs.GetUpperBound(0); i >= 0; i += -1)
                bs[i] = new SolidBrush(Color.FromArgb(nBase - i * nAlpha, 174, 167, 124));

            return bs;
        }

        /// <summary>
        /// Used for the Normal state when the button is focused and default. The blend puts only 8%
        /// of the bottom colour at 44% of the height, so the top colour holds for the upper part
        /// and the rest shifts quickly. The outline is drawn three times, each 1 px further in:
        /// full border colour on (1,1,122,72), alpha 128 on (2,2,120,70), and alpha 64 on
        /// (3,3,118,68).
        /// </summary>
        private void OnDrawDefault(Graphics g)
        {
            Rectangle rc = BorderRectangle;
            using (GraphicsPath gPath = GetGraphicPath(rc))
            {
                if (gPath == null)
                    return;

                using (LinearGradientBrush gb = new LinearGradientBrush(rc, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    float[] relativeStops = { 0.0f, 0.08f, 1.0f };
                    float[] relativePos = { 0.0f, 0.44f, 1.0f };

                    Blend b = new Blend()
                    {
                        Factors = relativeStops,
                        Positions = relativePos
                    };

                    gb.Blend = b;

                    g.FillPath(gb, gPath);

                    using (SolidBrush sb = new SolidBrush(_BorderColor))
                    {
                        using (Pen p = new Pen(sb))
                        {
                            DrawBorder(g, p, this.BorderRectangle);
                        }
                    }

                    using (SolidBrush sb = new SolidBrush(Color.FromArgb(128, _BorderColor)))
                    {
                        using (Pen p = new Pen(sb))
                        {

                            Rectangle rcInner = new Rectangle(this.BorderRectangle.X + 1, this.BorderRectangle.Y + 1, this.BorderRectangle.Width - 2, this.BorderRectangle.Height - 2);
                            DrawBorder(g, p, rcInner);

                            rcInner.X += 1;
                            rcInner.Y += 1;
                            rcInner.Width -= 2;
                            rcInner.Height -= 2;

                            using (SolidBrush sb1 = new SolidBrush(Color.FromArgb(64, _BorderColor)))
                            {
                                using (Pen p1 = new Pen(sb1))
                                {

                                    DrawBorder(g, p1, rcInner);


                                }
                            }


                        }
                    }






                }
            }
        }

        /// <summary>
        /// Fills the intersection of BorderRectangle and the oval path with the same vertical blend
        /// as OnDrawDefault. It then strokes the outline with a diagonal gradient pen that runs
        /// from the bottom colour to the top colour and reuses that blend.
        /// </summary>
        private void OnDrawNormal(Graphics g)
        {
            Rectangle rc = BorderRectangle;
            using (GraphicsPath gPath = GetGraphicPath(rc))
            {
                if (gPath == null)
                    return;

                Region r = new Region(this.BorderRectangle);
                r.Intersect(gPath);

                using (LinearGradientBrush gb = new LinearGradientBrush(rc, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    float[] relativeStops = { 0.0f, 0.08f, 1.0f };
                    float[] relativePos = { 0.0f, 0.44f, 1.0f };

                    Blend b = new Blend()
                    {
                        Factors = relativeStops,
                        Positions = relativePos
                    };

                    gb.Blend = b;

                    g.FillRegion(gb, r);
                    using (LinearGradientBrush lgb = new LinearGradientBrush(this.BorderRectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    {
                        lgb.Blend = b;
                        DrawBorder(g, new Pen(lgb), this.BorderRectangle);
                    }










                }
            }
        }

        /// <summary>
        /// The vertical gradient is reversed, so the bottom colour sits at the top. Its blend
        /// reaches 32% of the other colour within the first 2% of the height, then ramps linearly
        /// to 100%. The outline uses the same diagonal pen as OnDrawNormal, with this blend.
        /// </summary>
        private void OnDrawPressed(Graphics g)
        {
            Rectangle rc = BorderRectangle;
            using (GraphicsPath gPath = GetGraphicPath(rc))
            {
                if (gPath == null)
                    return;

                using (LinearGradientBrush gb = new LinearGradientBrush(rc, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.Vertical))
                {
                    float[] relativeStops = { 0.0f, 0.32f, 1.0f };
                    float[] relativePos = { 0.0f, 0.02f, 1.0f };

                    Blend b = new Blend()
                    {
                        Factors = relativeStops,
                        Positions = relativePos
                    };

                    gb.Blend = b;

                    g.FillPath(gb, gPath);

                    using (LinearGradientBrush lgb = new LinearGradientBrush(this.BorderRectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    {
                        lgb.Blend = b;
                        DrawBorder(g, new Pen(lgb), this.BorderRectangle);
                    }



                }
            }
        }

        /// <summary>
        /// Looks up the text through CLocale when translation is on, then centres it in
        /// BorderRectangle by its measured size. Shadows are drawn first: brush 0 (alpha 70) offset
        /// by (1,1), then brush 1 (alpha 35) at (0,0). The main text goes on top in _TextColor. All
        /// three state branches currently draw with that same colour. The shadow brushes are
        /// disposed even if drawing throws.
        /// </summary>
        private void OnDrawText(Graphics g)
        {
            Brush[] bs = null;

            try
            {
                string strText = Text;
                if (_TranslationEnabled)
                    strText = CLocale.GetTextByName(Text);

                SizeF szText = g.MeasureString(strText, this.Font);
                bs = GetShadowBrushes();

                RectangleF rText = new RectangleF(BorderRectangle.Left + (BorderRectangle.Width - szText.Width) / 2.0f, BorderRectangle.Top + (BorderRectangle.Height - szText.Height) / 2.0f, szText.Width, szText.Height);

                for (int i = 0, loopTo = bs.GetUpperBound(0); i <= loopTo; i++)
                    g.DrawString(strText, this.Font, bs[i], rText.X + (bs.GetUpperBound(0) - i), rText.Y + (bs.GetUpperBound(0) - i));

                if (this.enmState != enButtonState.Normal)
                {
                    using (SolidBrush sb = new SolidBrush(_TextColor))
                    {
                        g.DrawString(strText, this.Font, sb, rText);
                    }
                }
                else if (this.Enabled)
                {
                    using (SolidBrush sb = new SolidBrush(_TextColor))
                    {
                        g.DrawString(strText, this.Font, sb, rText);
                    }
                }
                else
                {
                    using (SolidBrush sb = new SolidBrush(_TextColor))
                    {
                        g.DrawString(strText, this.Font, sb, rText);
                    }
                }
            }
            finally
            {
                if (bs != null && bs.Length > 0)
                {
                    for (int i = 0; i < bs.Length; i++)
                    {
                        bs[i].Dispose();
                        bs[i] = null;
                    }
                }
            }
        }

        /// <summary>
        /// Only a left single click (Clicks == 1, so double clicks are excluded) starts a press.
        /// Both drag points are seeded with the same screen position, so the first move is measured
        /// from the press point. Screen coordinates are used because client coordinates would shift
        /// as the control itself moves.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            if ((mevent.Button == MouseButtons.Left & mevent.Clicks == 1))
            {
                this.enmState = enButtonState.Pressed;

                this.m_MouseDragPoint = PointToScreen(mevent.Location);
                this.m_MousePrevDragPoint = PointToScreen(mevent.Location);

                Invalidate();
            }
        }

        /// <summary>
        /// Any button release ends the press and the drag, and repaints the button in the Normal
        /// style.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            this.enmState = enButtonState.Normal;
            Invalidate();
        }

        /// <summary>
        /// The background is painted first because UserPaint routes all drawing here. Antialiasing
        /// is turned on for the shapes and text, and the previous mode is restored at the end. The
        /// non-short-circuit &amp; evaluates both Focused and IsDefault. States other than Normal
        /// and Pressed draw no fill.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            OnPaintBackground(pevent);

            SmoothingMode prevMode = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            switch (this.enmState)
            {
                case enButtonState.Normal:
                    if (this.Focused & this.IsDefault)
                        OnDrawDefault(pevent.Graphics);
                    else
                        OnDrawNormal(pevent.Graphics);
                    break;
                case enButtonState.Pressed:
                    OnDrawPressed(pevent.Graphics);
                    break;
            }

            OnDrawText(pevent.Graphics);

            // The region path uses a rectangle grown by 1 px on each side, e.g. (1,1,122,72)
            // becomes (0,0,124,74), so the border pixels are not clipped. The visible and
            // clickable area is reset to the oval on every paint.
            Rectangle rc = new Rectangle(this.BorderRectangle.X - 1, this.BorderRectangle.Y - 1, this.BorderRectangle.Width + 2, this.BorderRectangle.Height + 2);
            this.Region = new Region(GetGraphicPath(rc));

            pevent.Graphics.SmoothingMode = prevMode;
        }

        /// <summary>
        /// Sets the hand cursor once the pointer rests over the button, and leaves it set
        /// afterwards.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// While pressed, adds the cursor's change since the last event to Top and Left. Example:
        /// previous (300,200) and current (305,198) move the control 5 px right and 2 px up. The
        /// new Left/Top, in parent coordinates, are written to FloorObject.Location, and RightBand
        /// and BottomBand get the same delta. This relies on FloorCanvas and FloorObject being set,
        /// as both public constructors do.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);

            if (enmState == enButtonState.Pressed)
            {
                this.m_MouseDragPoint = PointToScreen(mevent.Location);
                this.Top = this.Top + (this.m_MouseDragPoint.Y - this.m_MousePrevDragPoint.Y);
                this.Left = this.Left + (this.m_MouseDragPoint.X - this.m_MousePrevDragPoint.X);
                this.FloorObject.Location = new Point(this.Left, this.Top);

                this.FloorCanvas.RightBand.Top = this.FloorCanvas.RightBand.Top + (this.m_MouseDragPoint.Y - this.m_MousePrevDragPoint.Y);
                this.FloorCanvas.RightBand.Left = this.FloorCanvas.RightBand.Left + (this.m_MouseDragPoint.X - this.m_MousePrevDragPoint.X);

                this.FloorCanvas.BottomBand.Top = this.FloorCanvas.BottomBand.Top + (this.m_MouseDragPoint.Y - this.m_MousePrevDragPoint.Y);
                this.FloorCanvas.BottomBand.Left = this.FloorCanvas.BottomBand.Left + (this.m_MouseDragPoint.X - this.m_MousePrevDragPoint.X);

                // Advancing the previous point makes the next delta incremental; without it each
                // move would re-add the full offset from the press point.
                this.m_MousePrevDragPoint = this.m_MouseDragPoint;
            }
        }
        #endregion

        #region "IRestaurantFloorCanvasObject Members"

        /// <summary>
        /// Canvas whose RightBand and BottomBand follow this control while it is dragged.
        /// </summary>
        public RestaurantFloorDesignCanvas FloorCanvas { get; set; }

        /// <summary>
        /// Model object whose Size sets the control size at construction and whose Location is
        /// overwritten on every drag step.
        /// </summary>
        public IFloorObject FloorObject { get; set; }

        public bool IsActive { get; set; }

        public void SetLocation(int _X, int _Y)
        {
            this.Location = new Point(_X, _Y);
        }

        /// <summary>
        /// BorderRectangle and the region are derived from ClientRectangle at paint time, so a new
        /// size reshapes the oval on the next repaint.
        /// </summary>
        public void SetSize(int _Width, int _Height)
        {
            this.Size = new Size(_Width, _Height);
        }

        #endregion
    }
}

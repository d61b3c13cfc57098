/*
 * Draws a WinForms button as a vertical capsule: a half-circle at the top and at the bottom,
 * joined by straight sides. The shape is filled with a vertical gradient whose colors switch
 * between the canvas's vacant and occupied sets. OnPaint picks a fill routine from the
 * mouse-driven press state and the focus. It then draws centered text with a soft shadow, adding
 * order names when the table is occupied. It finally sets the control's Region to the same
 * capsule, so painting and clicks outside it are cut off. All of the geometry comes from
 * BorderRectangle, which is recomputed from the client size on every use, and theme changes force
 * a repaint.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{ 
    /// <summary>
    /// An ovalizing button control derived from the standard button control. 
    /// The standard flat style is forced.
    /// </summary>
    public class FloorDisplayOvalVerticalTable : Button, IFloorDisplayObject
    { 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string m_DisplayText = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMRestuOrder m_Order;
        public VMRestuOrder RestuOrder { get { return m_Order; } set { m_Order = value; } }
        public string DisplayText { get { return m_DisplayText; } 
            set
            {
                // The stored value is kept even when it is not shown.
                m_DisplayText = value;

                // A non-blank value, or any value when translation is off, is shown as given.
                // Otherwise the current base.Text is replaced by its CLocale lookup, so an empty
                // value keeps the old name, translated.
                if (!String.IsNullOrWhiteSpace(m_DisplayText) || !_TranslationEnabled)
                {
                    base.Text = m_DisplayText;
                }
                else
                {
                    base.Text = CLocale.GetTextByName(base.Text);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        [DefaultValue(true)]
        public bool _TranslationEnabled { get => m_TranslationEnabled; set => m_TranslationEnabled = value; }
        
        /// <summary>
        /// This is Normal or Pressed. The mouse handlers set it, and OnPaint uses it to choose the
        /// fill routine.
        /// </summary>
        private enButtonState enmState;


        /// <summary>
        /// The fields start with the vacant color set, matching m_IsOccupied being false.
        /// </summary>
        private Color _TextColor = FloorDisplayCanvas._TextColor;
        private Color _BorderColor = FloorDisplayCanvas._VacantBorderColor;
        private Color _BackgroundGradientTopColor = FloorDisplayCanvas._VacantBackgroundGradientTopColor;
        private Color _BackgroundGradientBottomColor = FloorDisplayCanvas._VacantBackgroundGradientBottomColor;

        public new FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
            // Any assigned value is ignored, so the style always stays Standard.
            set { base.FlatStyle = FlatStyle.Standard; }
        }

        private bool m_IsOccupied;
        public bool IsOccupied
        {
            get { return m_IsOccupied; }
            set
            {
                // Only the border and gradient colors change here, and the control is not
                // invalidated, so the new look appears at the next paint.
                m_IsOccupied = value;

                if (m_IsOccupied)
                {
                    _BorderColor = FloorDisplayCanvas._OccupiedBorderColor;
                    _BackgroundGradientTopColor = FloorDisplayCanvas._OccupiedBackgroundGradientTopColor;
                    _BackgroundGradientBottomColor = FloorDisplayCanvas._OccupiedBackgroundGradientBottomColor;
                }
                else
                {
                    _BorderColor = FloorDisplayCanvas._VacantBorderColor;
                    _BackgroundGradientTopColor = FloorDisplayCanvas._VacantBackgroundGradientTopColor;
                    _BackgroundGradientBottomColor = FloorDisplayCanvas._VacantBackgroundGradientBottomColor;
                }
            }
        }
        
        public bool IsNotInUse { get; set; }
        public bool IsActive { get; set; }

        private Rectangle BorderRectangle
        {
            get
            {
                var rcClient = ClientRectangle;
                // The rectangle is inset by 1 from the left and top, and its width is the client
                // width minus 3. Its height is reduced by 2 or 3 so that it is always even. For
                // example, an 85x125 client gives (1,1,82,122), and an 85x124 client also gives
                // height 122.
                if (rcClient.Height % 2 == 0)
                    return new Rectangle(1, 1, rcClient.Width - 3, rcClient.Height - 2);
                else
                    return new Rectangle(1, 1, rcClient.Width - 3, rcClient.Height - 3);
            }
        }

        public FloorDisplayOvalVerticalTable()
        {
            this.enmState = enButtonState.Normal;

            // UserPaint hands all drawing to OnPaint, and double buffering avoids flicker while
            // the gradients are drawn.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            this.Location = new Point(0, 0);
            this.Size = new Size(85, 125);
            // On a theme change the control is invalidated and redrawn at once.
            ThemeRenderer.OnThemeChanged += theme => { this.Invalidate(); this.Refresh(); };
        }
        
        public FloorDisplayOvalVerticalTable(FloorDisplayCanvas _FloorCanvas, int _X, int _Y) : this()
        {
            // The new OvalVerticalTable decides the default size, and the control copies it.
            FloorObject = new OvalVerticalTable(_X, _Y);

            SetLocation(_X, _Y);
            SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }
        
        public FloorDisplayOvalVerticalTable(FloorDisplayCanvas _FloorDisplayCanvas, OvalVerticalTable _FloorObject) : this()
        {
            // The given table object is adopted, and its stored location and size are applied to
            // the control.
            FloorDisplayCanvas = _FloorDisplayCanvas;
            FloorObject = _FloorObject;
            SetLocation(FloorObject.Location.X, FloorObject.Location.Y);
            SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }

        public void SetLocation(int _X, int _Y)
        {
            this.Location = new Point(_X, _Y);
        }

        public void SetSize(int _Width, int _Height)
        {
            this.Size = new Size(_Width, _Height);
        }

        private void DrawBorder(Graphics g, Pen p, Rectangle rc)
        {
            Convert.ToInt32(rc.Width % 2 != 0);
            // The top arc is drawn in a square whose side equals the width, from 180 to 360
            // degrees. The right side runs from half the width down to the height minus half the
            // width. The bottom arc runs 0 to 180 degrees, and the left side closes the shape. For
            // rc (1,1,82,122), the top square is (1,1,82,82), the right line runs y 42 to 82, and
            // the bottom square starts at y 41.
            g.DrawArc(p, rc.Left, rc.Top, rc.Width, rc.Width, 180, 180);
            g.DrawLine(p, rc.Left + rc.Width, rc.Top + rc.Width / 2, rc.Left + rc.Width, rc.Top + rc.Height - rc.Width / 2);
            g.DrawArc(p, rc.Left, rc.Top + rc.Height - rc.Width, rc.Width, rc.Width, 0, 180);
            g.DrawLine(p, rc.Left, rc.Top + rc.Height - rc.Width / 2, rc.Left, rc.Top + rc.Width / 2);
        }

        private GraphicsPath GetGraphicPath(Rectangle rc)
        {   
            try
            { 
                GraphicsPath g = new GraphicsPath();
                // This builds the same capsule outline that DrawBorder strokes, closed as a figure
                // so it can be filled and used as a region. Callers treat a null result as nothing
                // to draw.
                g.AddArc(rc.Left, rc.Top, rc.Width, rc.Width, 180, 180);
                g.AddLine(rc.Left + rc.Width, rc.Top + rc.Width / 2,
                       rc.Left + rc.Width, rc.Top + rc.Height - rc.Width / 2);
                g.AddArc(rc.Left, rc.Top + rc.Height - rc.Width, rc.Width, rc.Width, 0, 180);
                g.AddLine(rc.Left, rc.Top + rc.Height - rc.Width / 2, rc.Left, rc.Top + rc.Width / 2);
                g.CloseFigure();

                return g;
            }
            catch
            {
                return null;
            }
        }

        private Brush[] GetShadowBrushes()
        {
            // returns 2 brushes for drawing shadow text effect
            int numBrushes = 2;
            // The array length is numBrushes (2). Alpha is 70 minus i times 35, so index 0 gets
            // alpha 70 and index 1 gets alpha 35, both in the same fixed color. The caller
            // disposes the brushes.
            Brush[] b = new Brush[numBrushes - 1 + 1];
            int _Steps = 35;
            int _AlphaStart = numBrushes * _Steps;
            for (var i = b.GetUpperBound(0); i >= 0; i -= 1)
                b[i] = new SolidBrush(Color.FromArgb(_AlphaStart - i * _Steps, 174, 167, 124));
            return b;
        }

        /// <summary>
        /// This routine is used in the Normal state when the button is focused and default. It
        /// fills the capsule, then strokes three nested outlines: the full border color, then a 1px
        /// inset at alpha 128, then a 2px inset at alpha 64.
        /// </summary>
        private void OnDrawDefault(Graphics g)
        {
            var rcBorder = BorderRectangle;
            using (GraphicsPath path = GetGraphicPath(rcBorder))
            {
                if (path == null)
                    return;

                using (var m_Brush = new LinearGradientBrush(rcBorder, _BackgroundGradientTopColor , _BackgroundGradientBottomColor , LinearGradientMode.Vertical))
                {
                    // With factors 0, 0.08 and 1 at positions 0, 0.44 and 1, the top color holds
                    // almost unchanged down to 44% of the height and then blends to the bottom
                    // color.
                    float[] relativeIntensities = { 0.0f, 0.08f, 1.0f };
                    float[] relativePositions = { 0.0f, 0.44f, 1.0f };
                    Blend colorBlend = new Blend();
                    colorBlend.Factors = relativeIntensities;
                    colorBlend.Positions = relativePositions;
                    m_Brush.Blend = colorBlend;
                    g.FillPath(m_Brush, path);

                    using (var m_Shadow = new SolidBrush(_BorderColor))
                    {
                        using (var borderpen = new Pen(m_Shadow))
                        {
                            DrawBorder(g, borderpen, BorderRectangle);
                        }

                        using (var iPen = new SolidBrush(Color.FromArgb(128, _BorderColor)))
                        {
                            using (var innerPen = new Pen(iPen))
                            {
                                var inner = new Rectangle(BorderRectangle.X + 1, BorderRectangle.Y + 1, BorderRectangle.Width - 2, BorderRectangle.Height - 2);
                                DrawBorder(g, innerPen, inner);
                                inner.X += 1;
                                inner.Y += 1;
                                inner.Width -= 2;
                                inner.Height -= 2;

                                using (var inner2 = new SolidBrush(Color.FromArgb(64, _BorderColor)))
                                {
                                    using (var inner2Pen = new Pen(inner2))
                                    {
                                        DrawBorder(g, inner2Pen, inner);
                                    }
                                }
                            }

                        }
                    }

                }
            }
        }

        private void OnDrawNormal(Graphics g)
        {
            var rcBorder = BorderRectangle;

            using (GraphicsPath path = GetGraphicPath(rcBorder))
            {
                if (path == null)
                    return;

                // Intersecting the rectangle with the path leaves just the capsule area, which the
                // gradient then fills.
                var clipping = new Region(BorderRectangle);
                clipping.Intersect(path);

                using (var m_Brush = new LinearGradientBrush(rcBorder, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    float[] relativeIntensities = { 0.0f, 0.08f, 1.0f };
                    float[] relativePositions = { 0.0f, 0.44f, 1.0f };
                    Blend colorBlend = new Blend();
                    colorBlend.Factors = relativeIntensities;
                    colorBlend.Positions = relativePositions;
                    m_Brush.Blend = colorBlend;

                    g.FillRegion(m_Brush, clipping);

                    // The outline uses a diagonal gradient running the other way (bottom color to
                    // top color) with the same blend, which gives the edge some shading.
                    using (var m_Brush2 = new LinearGradientBrush(BorderRectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    {
                        m_Brush2.Blend = colorBlend;

                        using (var m_Pen = new Pen(m_Brush2))
                        {
                            DrawBorder(g, m_Pen, BorderRectangle);
                        }
                    }

                }
            }
        }


        private void OnDrawPressed(Graphics g)
        {
            var rcBorder = BorderRectangle;
            using (GraphicsPath path = GetGraphicPath(rcBorder))
            {
                if (path == null)
                    return;

                // The vertical gradient is reversed, and its blend reaches 32% within the first 2%
                // of the height, so the pressed button looks sunken.
                using (var m_Brush = new LinearGradientBrush(rcBorder, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.Vertical))
                {
                    float[] relativeIntensities = { 0.0f, 0.32f, 1.0f };
                    float[] relativePositions = { 0.0f, 0.02f, 1.0f };
                    Blend colorBlend = new Blend();
                    colorBlend.Factors = relativeIntensities;
                    colorBlend.Positions = relativePositions;
                    m_Brush.Blend = colorBlend;

                    g.FillPath(m_Brush, path);

                    using (var m_Brush2 = new LinearGradientBrush(BorderRectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.ForwardDiagonal) { Blend = colorBlend })
                    {
                        DrawBorder(g, new Pen(m_Brush2), BorderRectangle);
                    }
                }
            }
        }


        private void OnDrawText(Graphics g)
        {
            Brush[] b = null;
            try
            {
                // The shown text starts from base.Text and is passed through CLocale when
                // translation is on.
                var text = base.Text;

                if(_TranslationEnabled)
                {
                    text = CLocale.GetTextByName(base.Text);
                }

                if (IsOccupied && RestuOrder != null)
                {
                    // The desk name is added only when a creator name is also present. Each added
                    // name goes on its own line.
                    if (!string.IsNullOrWhiteSpace(RestuOrder.CreatedByName) && !string.IsNullOrWhiteSpace(RestuOrder.SalesDeskName))
                        text = String.Format("{0}{1}{2}{3}{4}", text, Environment.NewLine, RestuOrder.CreatedByName, Environment.NewLine, RestuOrder.SalesDeskName);
                    else if (!string.IsNullOrWhiteSpace(RestuOrder.CreatedByName))
                        text = String.Format("{0}{1}{2}", text, Environment.NewLine, RestuOrder.CreatedByName);
                }
                SizeF szText = g.MeasureString(text, this.Font);
                b = GetShadowBrushes();
                // The measured text is centered in BorderRectangle. For example, a border of
                // 82x122 and text of 40x15 give x = 1 + 21 = 22 and y = 1 + 53.5 = 54.5.
                RectangleF tr = new RectangleF(BorderRectangle.Left + (BorderRectangle.Width - szText.Width) / 2f, BorderRectangle.Top + (BorderRectangle.Height - szText.Height) / 2f, szText.Width, szText.Height);

                // The upper bound is 1, so brush 0 (alpha 70) is drawn 1px right and down, and
                // brush 1 (alpha 35) is drawn at the text position.
                for (int loopTo = b.GetUpperBound(0), i = 0; i <= loopTo; i++)
                    g.DrawString(text, this.Font, b[i], tr.X + (b.GetUpperBound(0) - i), tr.Y + (b.GetUpperBound(0) - i));
                // The main text is drawn last in _TextColor, on top of the shadow copies.
                if (enmState != enButtonState.Normal)
                {
                    using (var brush = new SolidBrush(_TextColor))
                        g.DrawString(text, this.Font, brush, tr);
                }
                else if (Enabled == true)
                {
                    using (var brush = new SolidBrush(_TextColor))
                        g.DrawString(text, this.Font, brush, tr);
                }
                else
                {
                    using (var brush = new SolidBrush(_TextColor))
                        g.DrawString(text, this.Font, brush, tr);
                }
            }
            finally
            {
                // The shadow brushes are disposed even when measuring or drawing throws.
                if (b is object && b.Length > 0)
                {
                    for (int i = 0, loopTo = b.Length - 1; i <= loopTo; i++)
                    {
                        b[i].Dispose();
                        b[i] = null;
                    }
                }
            }
        }


        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Only a single left click enters Pressed, so double clicks and other buttons do not
            // change the look.
            if ((mevent.Button == MouseButtons.Left) && (mevent.Clicks == 1))
            {
                this.enmState = enButtonState.Pressed;
                this.Invalidate();
            }
        }
         

        protected override void OnMouseUp(MouseEventArgs mevent)
        { 
            base.OnMouseUp(mevent);
            // Releasing any button returns to Normal.
            this.enmState = enButtonState.Normal;
            this.Invalidate();
        }


        protected override void OnResize(EventArgs e)
        {
            // Repainting recomputes BorderRectangle and the Region for the new client size.
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pevent)
        { 
            // The background is painted first because UserPaint leaves all drawing to this method.
            OnPaintBackground(pevent);
             
            var preSmooth = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            switch (this.enmState)
            { 
                case enButtonState.Normal:
                    // Both operands of & are evaluated. The default look requires focus and
                    // IsDefault together.
                    if (this.Focused & this.IsDefault)
                        this.OnDrawDefault(pevent.Graphics);
                    else
                        this.OnDrawNormal(pevent.Graphics);
                    break;


                case enButtonState.Pressed:
                    OnDrawPressed(pevent.Graphics);
                    break;
            }
             
            this.OnDrawText(pevent.Graphics);

            // The region rectangle is 1px larger than the border on each side, so the antialiased
            // outline is not clipped. For an 85x125 client it is (0,0,84,124).
            var s = new Rectangle(this.BorderRectangle.X-1, this.BorderRectangle.Y-1, this.BorderRectangle.Width+2, this.BorderRectangle.Height+2);
            this.Region = new Region(GetGraphicPath(s));

            // The caller's smoothing mode is restored after drawing.
            pevent.Graphics.SmoothingMode = preSmooth;
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// The second constructor sets this, and the canvas colors used above come from
        /// FloorDisplayCanvas statics.
        /// </summary>
        public FloorDisplayCanvas FloorDisplayCanvas { get; set; }
        /// <summary>
        /// The constructors set this to the table object whose location and size the control
        /// mirrors.
        /// </summary>
        public IFloorObject FloorObject { get; set; }
    }
}

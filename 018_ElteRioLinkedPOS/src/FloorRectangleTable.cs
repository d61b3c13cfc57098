/*
 * Draws a Windows Forms button as a rounded-rectangle table on a restaurant floor design canvas,
 * and lets the user drag it to a new position. The mouse handlers set enmState and the drag
 * points; OnPaint reads enmState to choose one of three face renderers, then draws the caption
 * through OnDrawText and clips the control to a rounded Region. While the left button is held,
 * each mouse move shifts the control by the screen-space delta, copies the new position into
 * FloorObject, and moves the canvas's RightBand and BottomBand by the same amount. Both public
 * constructors chain to the protected one, which sets up painting styles and default geometry.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows;
using ElteRio.Windows.Theme;

namespace ElteRio.LinkedPOS
{
    public class FloorRectangleTable : Button, IRestaurantFloorCanvasObject
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_WrapText = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_BorderRadius = 10;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enButtonType m_ButtonType = enButtonType.DefaultLight;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        /// <summary>
        /// Set to Pressed only by a single left-click in OnMouseDown and back to Normal on any
        /// mouse-up; OnPaint, OnDrawText and OnMouseMove all branch on it.
        /// </summary>
        private enButtonState enmState = enButtonState.Normal;
        private Color _TextColor = ColorTranslator.FromHtml("#FFFFFF");
        private Color _BorderColor = ColorTranslator.FromHtml("#986929");
        private Color _BackgroundGradientTopColor = ColorTranslator.FromHtml("#D5A667");
        private Color _BackgroundGradientBottomColor = ColorTranslator.FromHtml("#E8CDAA");

        /// <summary>
        /// Sets user painting and double buffering so OnPaint alone draws the whole face without
        /// flicker. The 125x75 default size holds unless a constructor overrides it.
        /// </summary>
        protected FloorRectangleTable()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            this.Location = new Point(0, 0);
            this.Size = new Size(125, 75);

            // Invalidate followed by Refresh repaints at once with the new theme, instead of
            // waiting for the next idle paint.
            ThemeRenderer.OnThemeChanged += (theme) => {
                Invalidate();
                Refresh();
            };
        }

        /// <summary>
        /// The new RectangleTable gets the given coordinates, but the control keeps the 125x75
        /// default size because only the location is applied here.
        /// </summary>
        public FloorRectangleTable(RestaurantFloorDesignCanvas _FloorCanvas, int _X, int _Y) : this()
        {
            this.FloorCanvas = _FloorCanvas;
            this.FloorObject = new RectangleTable(_X, _Y);
            this.SetLocation(_X, _Y);
        }

        /// <summary>
        /// Runs after this(), so the stored location and size replace the 125x75 default.
        /// </summary>
        public FloorRectangleTable(RestaurantFloorDesignCanvas _FloorCanvas, RectangleTable _FloorObject) : this()
        {
            this.FloorCanvas = _FloorCanvas;
            this.FloorObject = _FloorObject;
            this.SetLocation(this.FloorObject.Location.X, this.FloorObject.Location.Y);
            this.SetSize(this.FloorObject.Size.Width, this.FloorObject.Size.Height);
        }

        #region "Helper Methods"
        private void DrawBorder(System.Drawing.Graphics g, Pen p, Rectangle rc)
        {
            using (GraphicsPath path = CUtility.GetPath(rc, _BorderRadius))
                g.DrawPath(p, path);
        }
        private void DrawDisabledBorder(System.Drawing.Graphics g, Pen p, Rectangle rc)
        {
            using (GraphicsPath path = CUtility.GetPath(rc, _BorderRadius))
                g.DrawPath(p, path);
        }
        /// <summary>
        /// Returns two shadow brushes with alpha 70 at index 0 and 35 at index 1: alphaBase is
        /// 2*35=70, and each index subtracts 35 times itself. The caller must dispose them.
        /// </summary>
        private Brush[] GetShadowBrushes()
        {
            int brushCount = 2;
            // brushCount - 1 + 1 is 2, so the array has two elements and GetUpperBound(0) is 1.
            Brush[] brushes = new Brush[brushCount - 1 + 1];
            int alphaDecrement = 35;
            int alphaBase = brushCount * alphaDecrement;

            for (int alphaIndex = brushes.GetUpperBound(0); alphaIndex >= 0; alphaIndex += -1)
            {
                brushes[alphaIndex] = new SolidBrush(Color.FromArgb(alphaBase - alphaIndex * alphaDecrement, Color.FromArgb(174, 167, 124)));
            }
            return brushes;
        }
        /// <summary>
        /// Insets the client area by one pixel at the top-left and trims the width by 3. The height
        /// is trimmed by 2 when even and by 3 when odd, so the result is always even: a 125x75
        /// control and a 125x74 control both give (1,1,122,72).
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle rect = ClientRectangle;
                if ((rect.Height % 2) == 0)
                {
                    return new Rectangle(1, 1, rect.Width - 3, rect.Height - 2);
                }
                else
                {
                    return new Rectangle(1, 1, rect.Width - 3, rect.Height - 3);
                }
            }
        }
        /// <summary>
        /// Renders the focused default button: a gradient fill plus three nested outlines, each
        /// inset one pixel and fainter. With BorderRectangle (1,1,122,72), these are drawn at
        /// (1,1,122,72) fully opaque, at (2,2,120,70) with alpha 128, and at (3,3,118,68) with
        /// alpha 64.
        /// </summary>
        private void OnDrawDefault(Graphics g)
        {
            Rectangle rect = BorderRectangle;

            using (GraphicsPath path = CUtility.GetPath(rect, _BorderRadius))
            {
                // Without a path there is nothing to fill or outline, so the face is left
                // unpainted.
                if (path == null)
                    return;

                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    // At 44% of the height the blend is only 8% of the way from the top color to
                    // the bottom color, so the top color fills most of the upper half and the
                    // change is sharpest lower down.
                    var factors = new float[] { 0F, 0.08F, 1F };
                    var positions = new float[] { 0F, 0.44F, 1F };
                    var blend = new Blend
                    {
                        Factors = factors,
                        Positions = positions
                    };
                    brush.Blend = blend;

                    g.FillPath(brush, path);

                    using (SolidBrush brushInnerBorder = new SolidBrush(_BorderColor))
                    {
                        using (Pen penBorder = new Pen(brushInnerBorder))
                        {
                            DrawBorder(g, penBorder, BorderRectangle);
                        }

                        using (SolidBrush brushOuterBorder = new SolidBrush(Color.FromArgb(128, _BorderColor)))
                        {
                            using (Pen penBorder = new Pen(brushOuterBorder))
                            {
                                Rectangle rectOuterBorder = new Rectangle(BorderRectangle.X + 1, BorderRectangle.Y + 1, BorderRectangle.Width + -2, BorderRectangle.Height + -2);
                                DrawBorder(g, penBorder, rectOuterBorder);
                                // Moves the rectangle in by one more pixel on each side for the
                                // faintest outline.
                                rectOuterBorder.X += 1;
                                rectOuterBorder.Y += 1;
                                rectOuterBorder.Width += -2;
                                rectOuterBorder.Height += -2;

                                using (SolidBrush brushOuterOuterBorder = new SolidBrush(Color.FromArgb(64, _BorderColor)))
                                {
                                    using (Pen penOuterOuterBorder = new Pen(brushOuterOuterBorder))
                                    {
                                        DrawBorder(g, penOuterOuterBorder, rectOuterBorder);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Renders the ordinary face. The fill goes through a Region made by intersecting
        /// BorderRectangle with the rounded path, so the gradient stays inside the rounded corners.
        /// </summary>
        private void OnDrawNormal(Graphics g)
        {
            Rectangle rect = BorderRectangle;

            using (GraphicsPath path = CUtility.GetPath(rect, _BorderRadius))
            {
                if (path == null)
                    return;

                Region reg = new Region(BorderRectangle);
                reg.Intersect(path);
                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    var factors = new float[] { 0F, 0.08F, 1F };
                    var positions = new float[] { 0F, 0.44F, 1F };
                    var blend = new Blend
                    {
                        Factors = factors,
                        Positions = positions
                    };
                    brush.Blend = blend;

                    g.FillRegion(brush, reg);

                    // Both gradient ends are _BorderColor, so the outline comes out as a single
                    // solid color whatever blend is set.
                    using (LinearGradientBrush brushBorder = new LinearGradientBrush(BorderRectangle, _BorderColor, _BorderColor, LinearGradientMode.ForwardDiagonal))
                    {
                        brushBorder.Blend = blend;
                        DrawBorder(g, new Pen(brushBorder), BorderRectangle);
                    }
                }
            }
        }
        /// <summary>
        /// Renders the held-down face. The gradient runs from bottom color to top color, the
        /// reverse of the other renderers, so the button looks sunken.
        /// </summary>
        private void OnDrawPressed(Graphics g)
        {
            Rectangle rect = BorderRectangle;

            using (GraphicsPath path = CUtility.GetPath(rect, _BorderRadius))
            {
                if (path == null)
                    return;

                using (LinearGradientBrush brush = new LinearGradientBrush(rect, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.Vertical))
                {
                    // The blend reaches 32% of the change within the first 2% of the height, so
                    // the lighter color shifts almost at once at the top edge.
                    var factors = new float[] { 0F, 0.32F, 1F };
                    var positions = new float[] { 0F, 0.02F, 1F };
                    var blend = new Blend
                    {
                        Factors = factors,
                        Positions = positions
                    };
                    brush.Blend = blend;

                    g.FillPath(brush, path);

                    using (LinearGradientBrush brushBorder = new LinearGradientBrush(BorderRectangle, _BorderColor, _BorderColor, LinearGradientMode.ForwardDiagonal))
                    {
                        brushBorder.Blend = blend;
                        DrawBorder(g, new Pen(brushBorder), BorderRectangle);
                    }
                }
            }
        }
        /// <summary>
        /// Draws the caption twice: first as a soft shadow with two translucent layers, then in
        /// _TextColor on top. The shadow brushes are created here and released in the finally
        /// block, even if drawing throws.
        /// </summary>
        private void OnDrawText(Graphics g)
        {
            Brush[] brushes = null;
            try
            {
                string text = this.Text;
                // When translation is on, the current Text is treated as a lookup name for
                // CLocale, and the returned string is what is measured and drawn.
                if (_TranslationEnabled)
                {
                    text = CLocale.GetTextByName(this.Text);
                }

                SizeF sz = g.MeasureString(text, Font);

                brushes = GetShadowBrushes();

                // Centres the unwrapped caption inside BorderRectangle using its measured size.
                // TextAlign does not affect this path, only the wrapped one.
                RectangleF rect = new RectangleF(
                    BorderRectangle.Left + ((BorderRectangle.Width - sz.Width) / 2F), 
                    BorderRectangle.Top + ((BorderRectangle.Height - sz.Height) / 2F),
                    sz.Width,
                    sz.Height
                );

                int iUpperBrushes = brushes.GetUpperBound(0);

                // The wrapped caption is laid out in BorderRectangle with 3 pixels trimmed from
                // each side. For (1,1,122,72) that gives (4,4,116,66).
                Rectangle srect = new Rectangle(
                    BorderRectangle.X + 3, 
                    BorderRectangle.Y + 3, 
                    BorderRectangle.Width - 6, 
                    BorderRectangle.Height - 6);

                // Offset is the upper bound minus the index. Layer 0 (alpha 70) is drawn one pixel
                // right and down, and layer 1 (alpha 35) is drawn with no offset. The solid text
                // below then covers that unshifted layer.
                for (int iLoopBrushes = 0; iLoopBrushes <= iUpperBrushes; iLoopBrushes++)
                {
                    if (this._WrapText == true)
                    {
                        sz = TextHelper.MeasureString(text, this.Font, srect.Size);
                        TextHelper.PrintText(g, text, Font, brushes[iLoopBrushes], this.TextAlign, srect, sz, true);
                    }
                    else
                    {
                        checked
                        {
                            g.DrawString(text, Font, brushes[iLoopBrushes], rect.X + brushes.GetUpperBound(0) - iLoopBrushes, rect.Y + brushes.GetUpperBound(0) - iLoopBrushes);
                        }
                    }
                }

                // The pressed, enabled-normal and disabled cases each draw the final text with
                // _TextColor, wrapped or centred according to _WrapText.
                if (enmState != enButtonState.Normal)
                {
                    using (SolidBrush brush = new SolidBrush(_TextColor))
                    {
                        if (this._WrapText == true)
                        {
                            sz = TextHelper.MeasureString(text, Font, srect.Size);
                            TextHelper.PrintText(g, text, Font, brush, this.TextAlign, srect, sz, true);
                        }
                        else
                        {
                            g.DrawString(text, Font, brush, rect);
                        }
                    }
                }
                else if (this.Enabled == true)
                {
                    using (SolidBrush brush = new SolidBrush(_TextColor))
                    {
                        if (this._WrapText == true)
                        {
                            sz = TextHelper.MeasureString(text, Font, srect.Size);
                            TextHelper.PrintText(g, text, Font, brush, this.TextAlign, srect, sz, true);
                        }
                        else
                        {
                            g.DrawString(text, Font, brush, rect);
                        }
                    }
                }
                else
                {
                    using (SolidBrush brush = new SolidBrush(_TextColor))
                    {
                        if (this._WrapText == true)
                        {
                            sz = TextHelper.MeasureString(text, Font, srect.Size);
                            TextHelper.PrintText(g, text, Font, brush, this.TextAlign, srect, sz, true);
                        }
                        else
                        {
                            g.DrawString(text, Font, brush, rect);
                        }
                    }
                }
            }
            finally
            {
                // Each brush is disposed and its slot cleared; a null array (for example if an
                // exception came before GetShadowBrushes returned) is skipped.
                if ((brushes != null))
                {
                    if (brushes.Length > 0)
                    {
                        for (int i = 0; i < brushes.Length; i++)
                        {
                            brushes[i].Dispose();
                            brushes[i] = null;
                        }
                    }
                }
            }
        }
        #endregion

        #region "Mouse Events"
        /// <summary>
        /// Only a single left click starts a press; double clicks and other buttons leave the state
        /// as it was.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            if ((mevent.Button == MouseButtons.Left) & (mevent.Clicks == 1))
            {
                enmState = enButtonState.Pressed;

                // Both drag points are stored in screen coordinates, so the first move delta is
                // measured from where the press happened.
                m_MouseDragPoint = this.PointToScreen(mevent.Location);
                m_MousePrevDragPoint = this.PointToScreen(mevent.Location);

                this.Invalidate();
            }
        }
        /// <summary>
        /// Any mouse-up ends the press and the drag, since OnMouseMove only moves the table while
        /// the state is Pressed.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            enmState = enButtonState.Normal;

            this.Invalidate();
        }
        /// <summary>
        /// Paints the background first, then switches on anti-aliasing for the rounded shapes. The
        /// caller's smoothing mode is restored at the end.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            this.OnPaintBackground(pevent);

            var backupSmoothingMode = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            switch (enmState)
            {
                case enButtonState.Normal:
                    // The default-button look is used only when the control both has focus and is
                    // the form's default button; otherwise the ordinary face is drawn.
                    if (this.Focused & this.IsDefault)
                    {
                        OnDrawDefault(pevent.Graphics);
                    }
                    else
                    {
                        OnDrawNormal(pevent.Graphics);
                    }
                    break;
                case enButtonState.Pressed:
                    OnDrawPressed(pevent.Graphics);
                    break;
            }

            OnDrawText(pevent.Graphics);

            // Grows BorderRectangle by one pixel on every side. For 125x75 that gives
            // (0,0,124,74).
            Rectangle region = new Rectangle(
                    BorderRectangle.X - 1, 
                    BorderRectangle.Y - 1, 
                    BorderRectangle.Width + 2, 
                    BorderRectangle.Height + 2);
            
            // Setting Region clips both drawing and mouse hit-testing to the rounded outline, so
            // clicks in the cut-off corners fall through to the canvas.
            this.Region = new Region(CUtility.GetPath(region, _BorderRadius));

            pevent.Graphics.SmoothingMode = backupSmoothingMode;
        }
        /// <summary>
        /// The pointer becomes a hand only after the hover delay, not as soon as the mouse enters.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            this.Cursor = Cursors.Hand;
        }
        /// <summary>
        /// Screen coordinates are used because the control moves under the cursor; client-relative
        /// positions would shift with every step. Example: a previous point of (300,200) and a
        /// current point of (310,195) move the table 10 right and 5 up.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);

            // Relocate Table..
            if (this.enmState == enButtonState.Pressed)
            {
                m_MouseDragPoint = this.PointToScreen(mevent.Location);

                this.Top += (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
                this.Left += (m_MouseDragPoint.X - m_MousePrevDragPoint.X);
                // Keeps the stored floor object in step with the visible control on every move, so
                // its Location always matches Left and Top.
                this.FloorObject.Location = new Point(this.Left, this.Top);

                // Moves the canvas's RightBand and BottomBand by the same delta, so they follow
                // the dragged table.
                this.FloorCanvas.RightBand.Top += (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
                this.FloorCanvas.RightBand.Left += (m_MouseDragPoint.X - m_MousePrevDragPoint.X);

                this.FloorCanvas.BottomBand.Top += (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
                this.FloorCanvas.BottomBand.Left += (m_MouseDragPoint.X - m_MousePrevDragPoint.X);

                // Makes the next move event measure from this point, so the steps add up rather
                // than counting from the original press.
                m_MousePrevDragPoint = m_MouseDragPoint;
            }
        }
        #endregion

        #region "Control properties"
        /// <summary>
        /// Corner radius used by every rounded path here, including the clipping Region; each
        /// change triggers a repaint.
        /// </summary>
        public int _BorderRadius
        {
            get
            {
                return m_BorderRadius;
            }
            set
            {
                m_BorderRadius = value;
                this.Invalidate();
            }
        }
        public enButtonType _ButtonType
        {
            get
            {
                return m_ButtonType;
            }
            set
            {
                m_ButtonType = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// Stores the text given. If it is empty or whitespace and translation is on, base.Text is
        /// replaced by its own CLocale translation; otherwise base.Text becomes the given text.
        /// </summary>
        public string _DisplayText
        {
            get
            {
                return m_DisplayText;
            }
            set
            {
                m_DisplayText = value;
                if (string.IsNullOrWhiteSpace(m_DisplayText) && _TranslationEnabled)
                {
                    base.Text = CLocale.GetTextByName(base.Text);
                }
                else
                {
                    base.Text = m_DisplayText;
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// The designer default matches the field's initial value of true. Turning translation on
        /// also makes OnDrawText look up Text through CLocale on every paint.
        /// </summary>
        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get
            {
                return m_TranslationEnabled;
            }
            set
            {
                m_TranslationEnabled = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// When true, OnDrawText lays the caption out with TextHelper inside the inset rectangle
        /// using TextAlign; when false, it draws a single centred line.
        /// </summary>
        public bool _WrapText
        {
            get
            {
                return m_WrapText;
            }
            set
            {
                m_WrapText = value;
                this.Invalidate();
            }
        }
        #endregion

        #region "Custom Control Properties"
        public RestaurantFloorDesignCanvas FloorCanvas { get; set; }
        /// <summary>
        /// Holds the floor model that OnMouseMove updates with the control's location while
        /// dragging.
        /// </summary>
        public IFloorObject FloorObject { get; set; }
        public bool IsActive { get; set; }
        #endregion

        #region "Custom Methods"
        /// <summary>
        /// Moves only the control. FloorObject keeps its own Location, which the constructors and
        /// dragging set separately.
        /// </summary>
        public void SetLocation(int _X, int _Y)
        {
            this.Location = new Point(_X, _Y);
        }
        public void SetSize(int _Width, int _Height)
        {
            this.Size = new Size(_Width, _Height);
        }
        #endregion

        #region "RestaurantFloorDesignCanvas.cs Functions and Properties"
        /// <summary>
        /// Both points are screen coordinates: the last sampled pointer position and the one before
        /// it. Their difference gives each drag step.
        /// </summary>
        private Point m_MouseDragPoint = new Point(0, 0);
        private Point m_MousePrevDragPoint = new Point(0, 0);
        #endregion

        /// <summary>
        /// Hides Button.FlatStyle. The setter ignores the value given and always sets Standard, so
        /// the owner-drawn face cannot be swapped for another flat style.
        /// </summary>
        public new FlatStyle FlatStyle
        {
            get => base.FlatStyle;
            set => base.FlatStyle = FlatStyle.Standard;
        }
    }
}

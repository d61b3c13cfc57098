/*
 * Draws a floor-plan table as a vertical capsule (a half circle on top and bottom joined by
 * straight sides) on a Button, and lets the user drag it across its RestaurantFloorDesignCanvas.
 * OnPaint picks a background routine from enmState and focus, draws shadowed centred text, then
 * sets the control's Region to the same capsule so the area outside it is neither painted nor
 * clickable. OnMouseDown enters the Pressed state and records a screen point. OnMouseMove then
 * moves the control, writes the new location into FloorObject and shifts the canvas's RightBand
 * and BottomBand by the same amount. OnMouseUp returns to Normal.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class FloorOvalVerticalTable : Button, IRestaurantFloorCanvasObject
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        /// <summary>
        /// Text colour, outline colour and the two gradient colours; the pressed fill and the
        /// outline pens use the gradient colours in reverse order.
        /// </summary>
        private Color _TextColor   = ColorTranslator.FromHtml("#FFFFFF");
        private Color _BorderColor  = ColorTranslator.FromHtml("#986929");
        private Color _BackgroundGradientTopColor = ColorTranslator.FromHtml("#D5A667");
        private Color _BackgroundGradientBottomColor = ColorTranslator.FromHtml("#E8CDAA");

        /// <summary>
        /// Screen-space cursor positions for the drag: the current one and the one from the
        /// previous move event. Screen coordinates are used because the control itself moves while
        /// dragging, so client coordinates would shift under the cursor.
        /// </summary>
        private Point m_MouseDragPoint = new Point(0, 0);
        private Point m_MousePrevDragPoint = new Point(0, 0);

        /// <summary>
        /// Normal or Pressed; selects the paint routine and decides whether mouse moves drag the
        /// control.
        /// </summary>
        private enButtonState enmState;

        public string DisplayText
        {
            get => m_DisplayText;
            // A blank value with translation on is not stored as the text: Text is instead
            // replaced by CLocale.GetTextByName applied to the current Text. Any other value,
            // including a blank one with translation off, becomes Text directly.
            set
            {
                m_DisplayText = value;
                if (string.IsNullOrWhiteSpace(m_DisplayText) && _TranslationEnabled)
                {
                    Text = CLocale.GetTextByName(Text);
                }
                else
                {
                    Text = m_DisplayText;
                }
            }
        }

        /// <summary>
        /// DefaultValue only informs the designer; the actual initial value comes from
        /// m_TranslationEnabled being initialised to true.
        /// </summary>
        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get => m_TranslationEnabled;
            set => m_TranslationEnabled = value;
        }

        /// <summary>
        /// Hides Button.FlatStyle; the setter ignores the assigned value and always sets Standard.
        /// </summary>
        public new FlatStyle FlatStyle
        {
            get => base.FlatStyle;
            set => base.FlatStyle = FlatStyle.Standard;
        }

        /// <summary>
        /// Rectangle that every shape is drawn in: one pixel in from the top-left, three pixels
        /// narrower, and two or three pixels shorter depending on whether the height is even. For
        /// the default 85 x 125 size, the odd height gives (1, 1, 82, 122).
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle clientRectangle = ClientRectangle;
                if ((checked(clientRectangle.Height % 2) == 0))
                    return new Rectangle(checked(1), checked(1), checked(clientRectangle.Width - 3), checked(clientRectangle.Height - 2));
                return new Rectangle(checked(1), checked(1), checked(clientRectangle.Width - 3), checked(clientRectangle.Height - 3));
            }
        }

        /// <summary>
        /// Shared set-up that both public constructors chain to. UserPaint and AllPaintingInWmPaint
        /// hand all drawing to OnPaint, and the theme-change handler forces an immediate repaint.
        /// </summary>
        protected FloorOvalVerticalTable()
        {
            enmState = enButtonState.Normal;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            Location = new Point(0, 0);
            Size = new Size(85, 125);
            ThemeRenderer.OnThemeChanged += (theme) =>
            {
                Invalidate();
                Refresh();
            };
        }

        /// <summary>
        /// Creates a new OvalVerticalTable model at the given point and sizes the control from that
        /// model's Size.
        /// </summary>
        public FloorOvalVerticalTable(RestaurantFloorDesignCanvas _FloorCanvas, int _X, int _Y)
            : this()
        {
            FloorCanvas = _FloorCanvas;
            FloorObject = new OvalVerticalTable(_X, _Y);
            SetLocation(_X, _Y);
            SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }

        /// <summary>
        /// Wraps an existing model, taking position and size from it.
        /// </summary>
        public FloorOvalVerticalTable(RestaurantFloorDesignCanvas _FloorCanvas, OvalVerticalTable _FloorObject)
            : this()
        {
            FloorCanvas = _FloorCanvas;
            FloorObject = _FloorObject;
            SetLocation(FloorObject.Location.X, FloorObject.Location.Y);
            SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }

        /// <summary>
        /// Outlines the capsule in four pieces: a half circle across the top whose diameter is the
        /// rectangle width, the right side, a half circle at the bottom, and the left side back up.
        /// With rc = (1, 1, 82, 122), the arcs sit in squares starting at y = 1 and y = 41, and the
        /// straight sides run from y = 42 to y = 82.
        /// </summary>
        private void DrawBorder(Graphics g, Pen p, Rectangle rc)
        {
            g.DrawArc(p, rc.Left, rc.Top, rc.Width, rc.Width, 180, 180);
            g.DrawLine(p, rc.Left + rc.Width, rc.Top + rc.Width / 2, rc.Left + rc.Width, rc.Top + rc.Height - rc.Width / 2);
            g.DrawArc(p, rc.Left, rc.Top + rc.Height - rc.Width, rc.Width, rc.Width, 0, 180);
            g.DrawLine(p, rc.Left, rc.Top + rc.Height - rc.Width / 2, rc.Left, rc.Top + rc.Width / 2);
        }

        /// <summary>
        /// Builds the same capsule as DrawBorder, as a closed path used for filling and for the
        /// control Region. Returns null if building the path throws, and the draw routines then
        /// skip drawing.
        /// </summary>
        private GraphicsPath GetGraphicPath(Rectangle rc)
        {
            try
            {
                GraphicsPath gp = new GraphicsPath();
                gp.AddArc(rc.Left, rc.Top, rc.Width, rc.Width, 180, 180);
                gp.AddLine(rc.Left + rc.Width, rc.Top + rc.Width / 2, rc.Left + rc.Width, rc.Top + rc.Height - rc.Width / 2);
                gp.AddArc(rc.Left, rc.Top + rc.Height - rc.Width, rc.Width, rc.Width, 0, 180);
                gp.AddLine(rc.Left, rc.Top + rc.Height - rc.Width / 2, rc.Left, rc.Top + rc.Width / 2);
                gp.CloseFigure();
                return gp;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns two shadow brushes with alpha 70 and 35, computed as 2 x 35 minus i x 35. The
        /// caller owns the brushes and must dispose them.
        /// </summary>
        private Brush[] GetShadowBrushes()
        {
            int brushCount = 2;
            Brush[] brushArray = new Brush[checked(brushCount - 1 + 1)];
            int alphaStep = 35;
            int startAlpha = checked(brushCount * alphaStep);
            int upperBound = brushArray.GetUpperBound(0);
            for (int i = 0; i <= upperBound; i = checked(i + 1))
                brushArray[i] = new SolidBrush(Color.FromArgb(checked(startAlpha - i * alphaStep), 174, 167, 124));
            return brushArray;
        }
        
        /// <summary>
        /// Look for the focused default button: the gradient fill, then three outlines in the
        /// border colour at full, 128 and 64 alpha, each inset one pixel further. With the 82 x 122
        /// border rectangle these are 82 x 122 at (1, 1), 80 x 120 at (2, 2) and 78 x 118 at (3,
        /// 3).
        /// </summary>
        private void OnDrawDefault(Graphics g)
        {
            var borderRc = BorderRectangle;
            using (GraphicsPath gp = GetGraphicPath(borderRc))
            {
                if (gp == null)
                {
                    return;
                }
                using (LinearGradientBrush lgb = new LinearGradientBrush(borderRc, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    // The blend keeps the fill close to the top colour for the first 44% of the
                    // height (only 8% of the way to the bottom colour), then moves to the full
                    // bottom colour by the end.
                    lgb.Blend = new Blend
                    {
                        Factors = new float[] { 0f, 0.08f, 1f },
                        Positions = new float[] { 0f, 0.44f, 1f }
                    };
                    g.FillPath(lgb, gp);

                    using (SolidBrush br = new SolidBrush(_BorderColor))
                    {
                        using (Pen p1 = new Pen(br))
                        {
                            DrawBorder(g, p1, BorderRectangle);
                        }

                        using (SolidBrush br2 = new SolidBrush(Color.FromArgb(128, _BorderColor)))
                        {
                            using (Pen p2 = new Pen(br2))
                            {
                                DrawBorder(g, p2, new Rectangle(BorderRectangle.X + 1, BorderRectangle.Y + 1, BorderRectangle.Width - 2, BorderRectangle.Height - 2));
                                var newRect = new Rectangle(BorderRectangle.X + 1, BorderRectangle.Y + 1, BorderRectangle.Width - 2, BorderRectangle.Height - 2);
                                newRect.X += 1;
                                newRect.Y += 1;
                                newRect.Width -= 2;
                                newRect.Height -= 2;
                                using (SolidBrush br3 = new SolidBrush(Color.FromArgb(64, _BorderColor)))
                                {
                                    using (Pen p3 = new Pen(br3))
                                    {
                                        DrawBorder(g, p3, newRect);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Look for a released control that is not both focused and default: fills the capsule with
        /// the vertical gradient, then outlines it with a diagonal gradient whose colours run the
        /// other way.
        /// </summary>
        private void OnDrawNormal(Graphics g)
        {
            var borderRc = BorderRectangle;
            using (GraphicsPath gp = GetGraphicPath(borderRc))
            {
                if (gp == null)
                {
                    return;
                }
                // The fill is limited to the border rectangle intersected with the capsule path.
                var clippingRegion = new Region(BorderRectangle);
                clippingRegion.Intersect(gp);
                
                using (LinearGradientBrush lgb = new LinearGradientBrush(borderRc, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    var blend = new Blend
                    {
                        Factors = new float[] { 0f, 0.08f, 1f },
                        Positions = new float[] { 0f, 0.44f, 1f }
                    };
                    lgb.Blend = blend;
                    g.FillRegion(lgb, clippingRegion);
                    using (LinearGradientBrush lgb2 = new LinearGradientBrush(BorderRectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    {
                        lgb2.Blend = blend;
                        DrawBorder(g, new Pen(lgb2), BorderRectangle);
                    }

                }
            }
        }

        /// <summary>
        /// Pressed look: the vertical fill starts from the bottom colour and reaches 32% of the way
        /// to the top colour within the first 2% of the height, then blends evenly to the top
        /// colour. The outline uses the same diagonal gradient as the normal look.
        /// </summary>
        private void OnDrawPressed(Graphics g)
        {
            Rectangle rectangle = BorderRectangle;
            using (GraphicsPath gp = GetGraphicPath(rectangle))
            {
                if (gp == null)
                {
                    return;
                }
                using (LinearGradientBrush lgb = new LinearGradientBrush(rectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.Vertical))
                {
                    var blend = new Blend()
                    {
                        Factors = new float[] { 0f, 0.32f, 1f },
                        Positions = new float[] { 0f, 0.02f, 1f }
                    };
                    lgb.Blend = blend;
                    g.FillPath(lgb, gp);

                    using (LinearGradientBrush lgb2 = new LinearGradientBrush(BorderRectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    {
                        lgb2.Blend = blend;
                        DrawBorder(g, new Pen(lgb2), BorderRectangle);
                    }
                }
            }
        }
        
        /// <summary>
        /// Draws Text centred in BorderRectangle, looked up through CLocale when translation is on.
        /// The shadow brushes are drawn first, offset by upperBound minus i: the alpha-70 copy one
        /// pixel down and right, the alpha-35 copy in place. The text colour then goes on top. The
        /// finally block disposes the shadow brushes even if measuring or drawing throws.
        /// </summary>
        private void OnDrawText(Graphics g)
        {
            Brush[] br2 = null;
            try
            {
                var textToDisplay = Text;
                if (_TranslationEnabled)
                {
                    textToDisplay = CLocale.GetTextByName(Text);
                }
                SizeF stringSize = g.MeasureString(textToDisplay, Font);
                br2 = GetShadowBrushes();
                RectangleF rc = new RectangleF(
                    BorderRectangle.Left + (BorderRectangle.Width - stringSize.Width) / 2,
                    BorderRectangle.Top + (BorderRectangle.Height - stringSize.Height) / 2,
                    stringSize.Width,
                    stringSize.Height);
                int upperBound = br2.GetUpperBound(0);
                for (int i = 0; i <= upperBound; i = checked(i + 1))
                    g.DrawString(textToDisplay, Font, br2[i], rc.X + (br2.GetUpperBound(0) - i), rc.Y + (br2.GetUpperBound(0) - i));
                if (enmState != enButtonState.Normal)
                {
                    using (SolidBrush br = new SolidBrush(_TextColor))
                    {
                        g.DrawString(textToDisplay, Font, br, rc);
                    }
                }
                else if (Enabled)
                {
                    using (SolidBrush br = new SolidBrush(_TextColor))
                    {
                        g.DrawString(textToDisplay, Font, br, rc);
                    }
                }
                else
                {
                    using (SolidBrush br = new SolidBrush(_TextColor))
                    {
                        g.DrawString(textToDisplay, Font, br, rc);
                    }
                }

            }
            finally
            {
                if (br2 != null && br2.Length != 0)
                {
                    for (int i = 0; i < br2.Length; i++)
                    {
                        br2[i].Dispose();
                        br2[i] = null;
                    }
                }
            }           
        }

        /// <summary>
        /// Only a single left click starts a press and drag. Both drag points start at the cursor's
        /// screen position, so the first move applies only the distance moved since this click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left && mevent.Clicks == 1)
            {
                enmState = enButtonState.Pressed;
                m_MouseDragPoint = PointToScreen(mevent.Location);
                m_MousePrevDragPoint = PointToScreen(mevent.Location);
                Invalidate();
            }
        }

        /// <summary>
        /// Releasing any mouse button ends the press and the drag.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            enmState = enButtonState.Normal;
            Invalidate();
        }

        /// <summary>
        /// Paints the background first, then the state-specific shape, then the text. The Region is
        /// set from a capsule one pixel larger on each side than BorderRectangle, so the visible
        /// and clickable area follows the shape. The smoothing mode is restored at the end because
        /// the Graphics object belongs to the paint event.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            OnPaintBackground(pevent);
            SmoothingMode smoothingMode = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            switch (enmState)
            {
                case enButtonState.Normal:
                    // The default look is used only when the control is both focused and the
                    // default button; in every other case the normal look is drawn.
                    if (!Focused | !IsDefault)
                        OnDrawNormal(pevent.Graphics);
                    else
                        OnDrawDefault(pevent.Graphics);
                    break;
                case enButtonState.Pressed:
                    OnDrawPressed(pevent.Graphics);
                    break;
            }
            OnDrawText(pevent.Graphics);
            Region = new Region(GetGraphicPath(new Rectangle(checked(BorderRectangle.X - 1), checked(BorderRectangle.Y - 1), checked(BorderRectangle.Width + 2), checked(BorderRectangle.Height + 2))));
            pevent.Graphics.SmoothingMode = smoothingMode;
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Cursor = Cursors.Hand;
        }

        /// <summary>
        /// While pressed, each move adds the change in screen position to Top and Left and copies
        /// the result into FloorObject.Location. The canvas's two resize handles get the same
        /// offset so they stay on the table's edges. Example: previous (300, 200) and current (305,
        /// 198) move everything 5 right and 2 up. The current point then becomes the previous one.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);
            if (enmState == enButtonState.Pressed)
            {
                m_MouseDragPoint = PointToScreen(mevent.Location);
                Top = Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                Left = Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                FloorObject.Location = new Point(Left, Top);
                FloorCanvas.RightBand.Top = FloorCanvas.RightBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                FloorCanvas.RightBand.Left = FloorCanvas.RightBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                FloorCanvas.BottomBand.Top = FloorCanvas.BottomBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                FloorCanvas.BottomBand.Left = FloorCanvas.BottomBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                m_MousePrevDragPoint = m_MouseDragPoint;
            }
        }

        /// <summary>
        /// Set by both public constructors; OnMouseMove moves its RightBand and BottomBand.
        /// </summary>
        public RestaurantFloorDesignCanvas FloorCanvas
        {
            get;
            set;
        }

        /// <summary>
        /// Model holding this table's text, type, location and size; dragging here updates its
        /// location, and the canvas handles update its size.
        /// </summary>
        public IFloorObject FloorObject
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the canvas when it places the object; not read in this class.
        /// </summary>
        public bool IsActive
        {
            get;
            set;
        }

        /// <summary>
        /// SetLocation and SetSize belong to the canvas-object interface; the canvas calls SetSize
        /// again after loading a stored floor.
        /// </summary>
        public void SetLocation(int _X, int _Y)
        {
            Location = new Point(_X, _Y);
        }

        public void SetSize(int _Width, int _Height)
        {
            Size = new Size(_Width, _Height);
        }
    }
}

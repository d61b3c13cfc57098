/*
 * Draws a restaurant floor-plan table as a horizontal stadium-shaped WinForms button, with
 * straight top and bottom edges and semicircular ends. The colors start with the canvas's vacant
 * colors and switch to its occupied colors when IsOccupied is set. The mouse handlers flip
 * enmState between Normal and Pressed, and each change invalidates the control. OnPaint then picks
 * one of three fill drawers, draws the caption with a soft shadow, and finally clips the control's
 * Region to the same outline. The caption can be translated through CLocale, and on an occupied
 * table with an order it gains the creator name and sales desk name.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;

using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class FloorDisplayOvalHorizontalTable : Button, IFloorDisplayObject
    {
        //  Private Variable(s)
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMRestuOrder m_Order;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        /// <summary>
        /// Either Normal or Pressed; only the mouse handlers change it, and OnPaint uses it to
        /// choose the fill drawer.
        /// </summary>
        private enButtonState enmState;
        private bool m_IsOccupied;

        /// <summary>
        /// These start as the canvas's vacant colors; the IsOccupied setter swaps the border and
        /// gradient colors, while the text color is never changed here.
        /// </summary>
        private Color _TextColor = FloorDisplayCanvas._TextColor;
        private Color _BorderColor = FloorDisplayCanvas._VacantBorderColor;
        private Color _BackgroundGradientTopColor = FloorDisplayCanvas._VacantBackgroundGradientTopColor;
        private Color _BackgroundGradientBottomColor = FloorDisplayCanvas._VacantBackgroundGradientBottomColor;

        //  Constructor(s)
        public FloorDisplayOvalHorizontalTable() : base()
        {
            enmState = enButtonState.Normal;

            // With UserPaint, OnPaint draws the whole face, and double buffering hides the
            // intermediate fills, borders and text that each repaint produces.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Location = new Point(0, 0);
            // Default size, used until a floor object supplies its own through SetSize.
            this.Size = new Size(125, 75);

            // The handler repaints this control whenever the shared theme renderer reports a new
            // theme.
            ThemeRenderer.OnThemeChanged += delegate (ITheme theme)
            {
                this.Invalidate();
                this.Refresh();
            };
        }

        public FloorDisplayOvalHorizontalTable(FloorDisplayCanvas _FloorCanvas, int _X, int _Y): this()
        {
            // Creates a new floor object at the given position; the canvas argument is not kept by
            // this constructor.
            this.FloorObject = new OvalHorizontalTable(_X, _Y);

            SetLocation(_X, _Y);
            SetSize(this.FloorObject.Size.Width, this.FloorObject.Size.Height);
        }

        /// <summary>
        /// Wraps an existing floor object, so the button takes its position and size from that
        /// object.
        /// </summary>
        public FloorDisplayOvalHorizontalTable(FloorDisplayCanvas _FloorDisplayCanvas, OvalHorizontalTable _FloorObject) : this()
        {
            this.FloorDisplayCanvas = _FloorDisplayCanvas;
            this.FloorObject = _FloorObject;

            SetLocation(this.FloorObject.Location.X, this.FloorObject.Location.Y);
            SetSize(this.FloorObject.Size.Width, this.FloorObject.Size.Height);
        }

        //  Getter(s)
        public VMRestuOrder RestuOrder
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        public string DisplayText
        {
            get { return m_DisplayText; }
            set 
            { 
                m_DisplayText = value;

                // A non-blank value, or any value while translation is off, becomes Text as given;
                // a blank value with translation on keeps the current Text and replaces it with
                // its translation.
                if (!string.IsNullOrWhiteSpace(m_DisplayText) || this._TranslationEnabled == false)
                    this.Text = m_DisplayText;
                else
                    this.Text = CLocale.GetTextByName(this.Text);
            }
        }

        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get { return m_TranslationEnabled; }
            set { m_TranslationEnabled = value; }
        }

        /// <summary>
        /// Hides the base property; whatever value is assigned, the setter stores
        /// FlatStyle.Standard.
        /// </summary>
        public new FlatStyle FlatStyle
        {
            get { return base.FlatStyle; }
            set { base.FlatStyle = FlatStyle.Standard; }
        }

        /// <summary>
        /// Insets the client area by one pixel at the top and left and narrows it by 3; the height
        /// loses 2 when even and 3 when odd, so the result has an even height. Example: 125x75
        /// gives (1,1,122,72).
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle rc = this.ClientRectangle;

                if (rc.Height % 2 == 0)
                    return new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 2);
                else
                    return new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 3, rc.Height - 3);
            }
        }

        //  Helper(s)
        private void DrawBorder(Graphics g, Pen p, Rectangle rc)
        {
            // For an odd height, the bottom line is pulled in by one pixel at each end; even
            // heights give 0.
            int nDiameterAdj = Convert.ToInt32(rc.Height % 2 != 0 ? 1 : 0);

            g.DrawLine(p, rc.Left + (rc.Height / 2.0f), rc.Top, rc.Right - (rc.Height / 2.0f), rc.Top);
            g.DrawArc(p, rc.Right - rc.Height, rc.Top, rc.Height, rc.Height, 270, 180);
            g.DrawLine(p, rc.Right - (rc.Height / 2.0f) - nDiameterAdj, rc.Bottom, rc.Left + (rc.Height / 2.0f) + nDiameterAdj, rc.Bottom);
            g.DrawArc(p, rc.Left, rc.Top, rc.Height, rc.Height, 90, 180);
        }

        /// <summary>
        /// Builds the same outline as DrawBorder, adding the segments in drawing order so they form
        /// one figure that can be filled or used as a Region; any exception yields null, which the
        /// fill drawers check for.
        /// </summary>
        private GraphicsPath GetGraphicPath(Rectangle rc)
        {
            try
            {
                int nDiameterAdj = Convert.ToInt32(rc.Height % 2 != 0 ? 1 : 0);
                GraphicsPath g = new GraphicsPath();

                g.AddLine(rc.Left + (rc.Height / 2.0f), rc.Top, rc.Right - (rc.Height / 2.0f), rc.Top);
                g.AddArc(rc.Right - rc.Height, rc.Top, rc.Height, rc.Height, 270, 180);
                g.AddLine(rc.Right - (rc.Height / 2.0f) - nDiameterAdj, rc.Bottom, rc.Left + (rc.Height / 2.0f) + nDiameterAdj, rc.Bottom);
                g.AddArc(rc.Left, rc.Top, rc.Height, rc.Height, 90, 180);

                return g;
            }
            catch
            {
                return null;
            }            
        }

        /// <summary>
        /// Returns two translucent brushes of one color, with alpha nEnd - i*35: 70 for index 0 and
        /// 35 for index 1. The caller owns and disposes them.
        /// </summary>
        private Brush[] GetShadowBrushes()
        {
            const int n = 2;
            Brush[] arrBrush = new Brush[n];
            const int nBase = 35;
            int nEnd = n * nBase;

            for (int c = arrBrush.GetUpperBound(0), i = 0; i <= c; i++)
            {
                arrBrush[i] = new SolidBrush(Color.FromArgb(nEnd - (i * nBase), 174, 167, 124));
            }

            return arrBrush;
        }

        //  Drawers
        private void OnDrawDefault(Graphics g)
        {
            Rectangle rc = this.BorderRectangle;

            using (GraphicsPath g2 = GetGraphicPath(rc))
            {
                if (g2 == null) return;

                using (LinearGradientBrush lgb = new LinearGradientBrush(rc, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    // The blend holds close to the top color (8% of the way) until 44% of the
                    // height, then goes to the bottom color at the bottom edge.
                    float[] factors = { 0.0f, 0.08f, 1.0f };
                    float[] positions = { 0.0f, 0.44f, 1.0f };
                    Blend bl = new Blend();

                    bl.Factors = factors;
                    bl.Positions = positions;
                    lgb.Blend = bl;

                    g.FillPath(lgb, g2);

                    using (SolidBrush br = new SolidBrush(_BorderColor))
                    {
                        using (Pen p = new Pen(br))
                        {
                            DrawBorder(g, p, this.BorderRectangle);
                        }

                        using (SolidBrush br2 = new SolidBrush(Color.FromArgb(128, _BorderColor)))
                        {
                            using (Pen p = new Pen(br2))
                            {
                                // First inner ring: the border rectangle shrunk by one pixel on
                                // every side; the lines below shrink it once more for the faintest
                                // ring.
                                Rectangle rc2 = new Rectangle(this.BorderRectangle.X + 1, this.BorderRectangle.Y + 1, this.BorderRectangle.Width - 2, this.BorderRectangle.Height - 2);

                                DrawBorder(g, p, rc2);

                                rc2.X += 1;
                                rc2.Y += 1;
                                rc2.Width -= 2;
                                rc2.Height -= 2;

                                using (SolidBrush br3 = new SolidBrush(Color.FromArgb(64, _BorderColor)))
                                {
                                    using (Pen p2 = new Pen(br3))
                                    {
                                        DrawBorder(g, p2, rc2);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Idle look: the same vertical gradient fill, with the outline stroked by a diagonal
        /// gradient pen that runs from the bottom color to the top color.
        /// </summary>
        private void OnDrawNormal(Graphics g)
        {
            Rectangle rc = this.BorderRectangle;

            using (GraphicsPath g2 = GetGraphicPath(rc))
            {
                if (g2 == null) return;

                // The region is the border rectangle intersected with the outline path, so the
                // fill covers only the stadium shape.
                Region r = new Region(this.BorderRectangle);

                r.Intersect(g2);

                using (LinearGradientBrush lgb = new LinearGradientBrush(rc, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    float[] factors = { 0.0f, 0.08f, 1.0f };
                    float[] positions = { 0.0f, 0.44f, 1.0f };
                    Blend bl = new Blend();

                    bl.Factors = factors;
                    bl.Positions = positions;
                    lgb.Blend = bl;

                    g.FillRegion(lgb, r);

                    using (LinearGradientBrush lgb2 = new LinearGradientBrush(this.BorderRectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    {
                        lgb2.Blend = bl;
                        DrawBorder(g, new Pen(lgb2), this.BorderRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Pressed look: the gradient runs the other way, with the bottom color at the top of the
        /// shape.
        /// </summary>
        private void OnDrawPressed(Graphics g)
        {
            Rectangle rc = this.BorderRectangle;

            using (GraphicsPath g2 = GetGraphicPath(rc))
            {
                if (g2 == null) return;

                using (LinearGradientBrush lgb = new LinearGradientBrush(rc, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.Vertical))
                {
                    // The blend reaches 32% of the way to the end color within the first 2% of the
                    // height, then changes evenly to the end color at the bottom.
                    float[] factors = { 0.0f, 0.32f, 1.0f };
                    float[] positions = { 0.0f, 0.02f, 1.0f };
                    Blend bl = new Blend();

                    bl.Factors = factors;
                    bl.Positions = positions;
                    lgb.Blend = bl;

                    g.FillPath(lgb, g2);

                    using (LinearGradientBrush lgb2 = new LinearGradientBrush(this.BorderRectangle, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    {
                        lgb2.Blend = bl;
                        DrawBorder(g, new Pen(lgb2), this.BorderRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Composes the caption and draws it centered in the border rectangle, first as two offset
        /// shadow copies and then in _TextColor. The shadow brushes are disposed in finally, even
        /// if drawing throws.
        /// </summary>
        private void OnDrawText(Graphics g)
        {
            Brush[] arrShadowBrushes = null;

            try
            {
                string strText = this.Text;

                if (this._TranslationEnabled)
                    strText = CLocale.GetTextByName(this.Text);

                // For an occupied table with an order, adds the creator name and the desk name on
                // new lines when both are non-blank, and only the creator when just that is set;
                // with a blank creator the caption is unchanged.
                if (this.IsOccupied == true && this.RestuOrder != null)
                {
                    if (!string.IsNullOrWhiteSpace(this.RestuOrder.CreatedByName) && !string.IsNullOrWhiteSpace(this.RestuOrder.SalesDeskName))
                        strText = string.Format("{0}{1}{2}{3}{4}", strText, System.Environment.NewLine, this.RestuOrder.CreatedByName, System.Environment.NewLine, this.RestuOrder.SalesDeskName);
                    else if (!string.IsNullOrWhiteSpace(this.RestuOrder.CreatedByName))
                        strText = string.Format("{0}{1}{2}", strText, System.Environment.NewLine, this.RestuOrder.CreatedByName);
                }
                    

                SizeF size = g.MeasureString(strText, this.Font);

                arrShadowBrushes = GetShadowBrushes();
                // Centers the measured text; a 50x15 caption in (1,1,122,72) starts at x 37, y
                // 29.5.
                RectangleF rcface = new RectangleF(this.BorderRectangle.Left + (this.BorderRectangle.Width - size.Width) / 2, this.BorderRectangle.Top + (this.BorderRectangle.Height - size.Height) / 2, size.Width, size.Height);

                for (int i = 0; i <= arrShadowBrushes.GetUpperBound(0); i++)
                {
                    // Brush i is offset by (upper bound - i): the alpha-70 copy lands one pixel
                    // right and down, and the alpha-35 copy sits under the main text.
                    g.DrawString(strText, this.Font, arrShadowBrushes[i], rcface.X + (arrShadowBrushes.GetUpperBound(0) - i), rcface.Y + (arrShadowBrushes.GetUpperBound(0) - i));
                }

                // Every branch draws with _TextColor, so the state and Enabled don't change the
                // caption color.
                if (enmState != enButtonState.Normal)
                {
                    using (SolidBrush brBlack = new SolidBrush(_TextColor))
                    {
                        g.DrawString(strText, this.Font, brBlack, rcface);
                    }
                }
                else if (this.Enabled)
                {
                    using (SolidBrush brBlack = new SolidBrush(_TextColor))
                    {
                        g.DrawString(strText, this.Font, brBlack, rcface);
                    }
                }
                else
                {
                    using (SolidBrush brBlack = new SolidBrush(_TextColor))
                    {
                        g.DrawString(strText, this.Font, brBlack, rcface);
                    }
                }
            }
            finally
            {
                if (arrShadowBrushes != null && arrShadowBrushes.Length > 0)
                {
                    for (int i = 0; i < arrShadowBrushes.Length; i++)
                    {
                        arrShadowBrushes[i].Dispose();
                        arrShadowBrushes[i] = null;
                    }
                }
            }
        }

        //  OnPaint Method(s)
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Only a single left click enters the pressed look; a double-click, where Clicks is 2,
            // leaves the state unchanged.
            if (mevent.Button == MouseButtons.Left && mevent.Clicks == 1)
            {
                enmState = enButtonState.Pressed;
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            // Releasing any button returns the control to the normal look.
            enmState = enButtonState.Normal;
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            // The repaint recomputes BorderRectangle and the Region, so the shape follows the new
            // size.
            this.Invalidate();
        }

        /// <summary>
        /// Paints the background, then the state-based fill, then the text, with anti-aliasing
        /// switched on just for this paint and the caller's smoothing mode put back at the end.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            this.OnPaintBackground(pevent);

            SmoothingMode _SmoothingMode = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            switch (enmState)
            {
                case enButtonState.Normal:
                    // The default look needs both focus and IsDefault; otherwise the normal look
                    // is used.
                    if (this.Focused == true && this.IsDefault == true)
                        OnDrawDefault(pevent.Graphics);
                    else
                        OnDrawNormal(pevent.Graphics);
                    break;

                case enButtonState.Pressed:
                    OnDrawPressed(pevent.Graphics);
                    break;
            }

            OnDrawText(pevent.Graphics);

            // The outline is grown by one pixel on every side so the antialiased edge isn't cut
            // off; setting it as the Region limits both the visible area and mouse hits to that
            // shape.
            Rectangle rect = new Rectangle(this.BorderRectangle.X - 1, this.BorderRectangle.Y - 1, this.BorderRectangle.Width + 2, this.BorderRectangle.Height + 2);                
            this.Region = new Region(GetGraphicPath(rect));

            pevent.Graphics.SmoothingMode = _SmoothingMode;
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            // Shows a hand cursor once the pointer rests over the table; this method does not set
            // it back.
            this.Cursor = Cursors.Hand;
        }

        //  IFloorDisplayObject Interface Implementation(s)
        public FloorDisplayCanvas FloorDisplayCanvas
        { get; set; }

        public IFloorObject FloorObject
        { get; set; }

        /// <summary>
        /// Switches the border and gradient colors between the canvas's occupied and vacant colors;
        /// marking the table vacant also drops the order. The setter doesn't repaint, so the new
        /// colors appear at the next paint.
        /// </summary>
        public bool IsOccupied
        {
            get { return m_IsOccupied; }
            set
            {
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
                    m_Order = null;
                }
            }
        }

        public bool IsNotInUse
        { get; set; }

        public bool IsActive
        { get; set; }

        /// <summary>
        /// Moves only the control; the floor object's own location is not updated here.
        /// </summary>
        public void SetLocation(int _X, int _Y)
        {
            this.Location = new Point(_X, _Y);
        }

        public void SetSize(int _Width, int _Height)
        {
            this.Size = new Size(_Width, _Height);
        }
    }
}

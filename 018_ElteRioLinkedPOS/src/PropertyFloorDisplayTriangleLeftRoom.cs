/*
 * Draws a floor-plan room as a Windows Forms panel shaped like a right triangle, with its square
 * corner at the bottom left, and clips the control's window to that triangle. The public
 * constructors either create a new TriangleLeftRoom model at a given point or adopt an existing
 * model's location and size. IsOccupied and IsReserved take border and fill colours from the
 * static palette on PropertyFloorDisplayCanvas. OnPaint turns BorderRectangle into a triangle with
 * GetPath, shrinks it with Inflat, then strokes, fills and labels the smaller shape. Theme changes
 * force an immediate repaint, and Dispose drops that subscription.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using ElteRio.Common;
using ElteRio.Windows.Theme;
using ElteRio.Windows;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    public class PropertyFloorDisplayTriangleLeftRoom : Panel, IPropertyFloorDisplayObject
    {
        /// <summary>
        /// Default outline colour until IsOccupied or IsReserved replaces it with a canvas palette
        /// colour.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_BorderColor = ColorTranslator.FromHtml("#303030");
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_FillColor = Color.WhiteSmoke;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_TextColor = ColorTranslator.FromHtml("#000000");
        /// <summary>
        /// Last values given to IsOccupied and IsReserved. When IsOccupied is set false, it reads
        /// the reserved flag to choose its fallback colours.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsOccupied = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsReserved = false;
        /// <summary>
        /// Text last passed to _DisplayText. It is kept apart from the control's Text, which may
        /// hold a looked-up string instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        /// <summary>
        /// The colour setters store the value without invalidating, so changes made through them,
        /// including by IsOccupied and IsReserved, appear on the next repaint.
        /// </summary>
        public Color _BorderColor
        {
            set { m_BorderColor = value; }
            get { return m_BorderColor; }
        }

        public Color _FillColor
        {
            set { m_FillColor = value; }
            get { return m_FillColor; }
        }

        public Color _TextColor
        {
            set { m_TextColor = value; }
            get { return m_TextColor; }
        }

        /// <summary>
        /// Non-blank text, or any text while translation is off, becomes the control's Text
        /// unchanged. A null or whitespace value with translation on replaces Text with the result
        /// of CLocale.GetTextByName called on the control's current Text. Either way the control is
        /// invalidated so OnPaint draws the new label.
        /// </summary>
        public string _DisplayText
        {
            set
            {
                m_DisplayText = value;

                //translation
                if (!String.IsNullOrWhiteSpace(m_DisplayText) || _TranslationEnabled == false)
                {
                    base.Text = m_DisplayText;
                }
                else
                {
                    base.Text = CLocale.GetTextByName(base.Text);
                }
            
                this.Invalidate();
            }
            get { return m_DisplayText; }
        }

        /// <summary>
        /// This is only stored and a repaint requested. The flag is consulted the next time
        /// _DisplayText is assigned, not applied to the text already shown.
        /// </summary>
        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            set
            {
                m_TranslationEnabled = value;
                this.Invalidate();
            }
            get { return m_TranslationEnabled; }
        }

        /// <summary>
        /// IsOccupied reads this: if it is non-null at the moment IsOccupied is set true, the
        /// second occupied palette is used, so assign it first.
        /// </summary>
        public VMRestuOrder RestuOrder { get; set; }

        /// <summary>
        /// Gives the triangle's bounds: width minus 3, and height trimmed to an even number (2 off
        /// an even height, 3 off an odd one). For the default 125 by 100 client area this gives
        /// 1,1,122,98. GetPath uses only the width and height, not the 1,1 offset.
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle r = this.ClientRectangle;
                if (r.Height % 2 == 0)
                {
                    return new Rectangle(1, 1, r.Width - 3, r.Height - 2);
                }
                else
                {
                    return new Rectangle(1, 1, r.Width - 3, r.Height - 3);
                }
            }
        }

        /// <summary>
        /// Shared setup for the public constructors: user painting with double buffering, a default
        /// 125 by 100 size at the origin, a Tahoma font, and a theme subscription that Dispose
        /// removes.
        /// </summary>
        protected PropertyFloorDisplayTriangleLeftRoom()
            : base()
        {
            //activates double buffering
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            this.Location = new Point(0, 0);
            this.Size = new Size(125, 100);
            this.Font = new Font("Tahoma", 9.5f);

            ThemeRenderer.OnThemeChanged += this.ThemeRenderer_OnThemeChanged;
        }

        /// <summary>
        /// Invalidate marks the control dirty and Refresh forces the repaint now, so the new theme
        /// shows at once.
        /// </summary>
        private void ThemeRenderer_OnThemeChanged(ElteRio.IntegrationKit.ITheme theme)
        {
            this.Invalidate();
            this.Refresh();
        }

        /// <summary>
        /// Unsubscribing here stops later theme changes from calling into a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ThemeRenderer.OnThemeChanged -= this.ThemeRenderer_OnThemeChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates a new TriangleLeftRoom at X, Y and places the control there. The control keeps
        /// its 125 by 100 default size.
        /// </summary>
        public PropertyFloorDisplayTriangleLeftRoom(PropertyFloorDisplayCanvas _FloorCanvas, int _X, int _Y)
            : this()
        {
            this.FloorCanvas = _FloorCanvas;
            this.FloorObject = new TriangleLeftRoom(_X, _Y);
            this.SetLocation(_X, _Y);
        }

        /// <summary>
        /// Takes both location and size from an existing model, so the control matches a stored
        /// layout.
        /// </summary>
        public PropertyFloorDisplayTriangleLeftRoom(PropertyFloorDisplayCanvas _FloorCanvas, TriangleLeftRoom _FloorObject)
            : this()
        {
            this.FloorCanvas = _FloorCanvas;
            this.FloorObject = _FloorObject;
            this.SetLocation(this.FloorObject.Location.X, this.FloorObject.Location.Y);
            this.SetSize(this.FloorObject.Size.Width, this.FloorObject.Size.Height);
        }

        /// <summary>
        /// Drawing order is background, window Region, then strokes and fill on the inset triangle,
        /// with the label last so it sits above the fill. The incoming smoothing mode is restored
        /// at the end so anti-aliasing does not carry over to later users of the Graphics object.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            this.OnPaintBackground(pevent);

            SmoothingMode sm = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle r = this.BorderRectangle;

            using (Pen p = new Pen(this._BorderColor))
            {
                using (GraphicsPath gp = GetPath(r))
                {
                    // The window is clipped to the full triangle on each paint. Area beyond the
                    // hypotenuse is not part of the control, so it is neither painted nor receives
                    // mouse input, and the clip follows size changes.
                    this.Region = new Region(gp);

                    // Drawing uses a triangle pulled inward by Inflat so the thick outline stays
                    // inside the clipped region. With a 122 by 98 border rectangle, the corners
                    // 0,0 / 0,98 / 122,98 become 3,6 / 3,95 / 113,95.
                    using (GraphicsPath sgp = Inflat(gp, 3))
                    {
                        // The width-3 stroke, fill, second stroke and width-5 dashed stroke all
                        // use the same border colour.
                        p.Width = 3;
                        pevent.Graphics.DrawPath(p, sgp);

                        using (Brush b = new SolidBrush(this._FillColor))
                        {
                            pevent.Graphics.FillPath(b, sgp);
                        }

                        pevent.Graphics.DrawPath(p, sgp);

                        p.Width = 5;
                        p.DashStyle = DashStyle.Dash;
                        pevent.Graphics.DrawPath(p, sgp);

                        // The label sits 6 pixels from the left, with its bottom 6 pixels above
                        // the border height, in the wide lower-left part of the triangle. A label
                        // taller than that space gets a negative Y.
                        Size sf = TextRenderer.MeasureText(this.Text, this.Font);

                        float x = 6;
                        float y = r.Height - sf.Height - 6;

                        using (SolidBrush b = new SolidBrush(this._TextColor))
                        {
                            pevent.Graphics.DrawString(this.Text, this.Font, b, x, y);
                        }
                    }
                }
            }

            pevent.Graphics.SmoothingMode = sm;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Only a single left-button press repaints, while every button release repaints.
            if (mevent.Button == MouseButtons.Left && mevent.Clicks == 1)
            {
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            this.Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Switches to the hand cursor once hovering is detected. This class never resets it.
            this.Cursor = Cursors.Hand;
        }

        public PropertyFloorDisplayCanvas FloorCanvas
        {
            set;
            get;
        }

        /// <summary>
        /// The layout model for this shape, typed as IPropertyUnit. Both constructors supply a
        /// TriangleLeftRoom.
        /// </summary>
        public IPropertyUnit FloorObject
        {
            set;
            get;
        }

        /// <summary>
        /// Occupied wins: true picks the occupied colours, or the second occupied set when
        /// RestuOrder is non-null. False falls back to reserved or vacant colours by the current
        /// IsReserved value. Nothing is invalidated here.
        /// </summary>
        public bool IsOccupied
        {
            set
            {
                m_IsOccupied = value;

                if (m_IsOccupied)
                {
                    this._BorderColor = PropertyFloorDisplayCanvas._OccupiedBorderColor;
                    this._FillColor = PropertyFloorDisplayCanvas._OccupiedBackgroundGradientTopColor;

                    if (RestuOrder != null)
                    {
                        this._BorderColor = PropertyFloorDisplayCanvas._OccupiedBorderColor2;
                        this._FillColor = PropertyFloorDisplayCanvas._OccupiedBackgroundGradientTopColor2;
                    }
                }
                else
                {
                    if (this.IsReserved)
                    {
                        this._BorderColor = PropertyFloorDisplayCanvas._ReservedBorderColor;
                        this._FillColor = PropertyFloorDisplayCanvas._ReservedBackgroundGradientTopColor;
                    }
                    else
                    {
                        this._BorderColor = PropertyFloorDisplayCanvas._VacantBorderColor;
                        this._FillColor = PropertyFloorDisplayCanvas._VacantBackgroundGradientTopColor;
                    }
                }
            }
            get { return m_IsOccupied; }
        }

        /// <summary>
        /// Sets reserved or vacant colours without checking IsOccupied. Setting this after
        /// IsOccupied = true replaces the occupied colours, so set IsReserved first when both
        /// change.
        /// </summary>
        public bool IsReserved
        {
            set
            {
                m_IsReserved = value;

                if (m_IsReserved)
                {
                    this._BorderColor = PropertyFloorDisplayCanvas._ReservedBorderColor;
                    this._FillColor = PropertyFloorDisplayCanvas._ReservedBackgroundGradientTopColor;
                }
                else
                {
                    this._BorderColor = PropertyFloorDisplayCanvas._VacantBorderColor;
                    this._FillColor = PropertyFloorDisplayCanvas._VacantBackgroundGradientTopColor;
                }
            }
            get { return m_IsReserved; }
        }

        public bool IsNotInUse
        {
            set;
            get;
        }

        public bool IsActive
        {
            set;
            get;
        }

        /// <summary>
        /// Moves only the control. FloorObject's location is not touched here.
        /// </summary>
        public void SetLocation(int _X, int _Y)
        {
            this.Location = new Point(_X, _Y);
        }

        public void SetSize(int _Width, int _Height)
        {
            this.Size = new Size(_Width, _Height);
        }

        /// <summary>
        /// Builds the triangle from the rectangle's width and height only, anchored at client 0,0,
        /// with the square corner at 0,height. The point order here is what Inflat indexes into.
        /// </summary>
        private GraphicsPath GetPath(Rectangle rc)
        {
            GraphicsPath p = new GraphicsPath();

            p.AddPolygon(new PointF[] {
                        new PointF(0, 0),
                        new PointF(0, rc.Height),
                        new PointF(rc.Width, rc.Height)

                    });

            p.CloseFigure();
            return p;
        }

        /// <summary>
        /// Returns a new three-point path with corners moved inward by multiples of the offset. The
        /// top corner moves right by it and down by twice it. The square corner moves right and up
        /// by it. The far corner moves left by three times it and up by it. A null path is returned
        /// as is.
        /// </summary>
        private GraphicsPath Inflat(GraphicsPath gp, float _InflateBy)
        {
            GraphicsPath sp = gp;

            if (gp != null)
            {
                sp = new GraphicsPath();

                sp.AddPolygon(new PointF[] {
                        new PointF(gp.PathPoints[0].X + _InflateBy, gp.PathPoints[0].Y + _InflateBy+_InflateBy),
                        new PointF(gp.PathPoints[1].X + _InflateBy, gp.PathPoints[1].Y - _InflateBy - 0),
                        new PointF(gp.PathPoints[2].X - _InflateBy-_InflateBy-_InflateBy, gp.PathPoints[2].Y - _InflateBy)
                    });
            }

            return sp;
        }
    }
}

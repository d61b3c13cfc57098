/*
 * Draws a wall segment on the floor plan as a Windows Forms panel clipped to a band. The band is a
 * plain rectangle when the inset height equals the wall width, otherwise a parallelogram running
 * from top left to bottom right. Each control starts with a new GUID string as its Text, and the
 * point-based constructor copies it into the new Wall model so both hold the same string. Status
 * properties pick colours from PropertyFloorDisplayCanvas, and OnPaint strokes and fills an inset
 * copy of the band without drawing any text.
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
    public class PropertyFloorDisplayWall : Panel, IPropertyFloorDisplayObject
    {
        /// <summary>
        /// Default outline colour until IsOccupied or IsReserved assigns a palette colour.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_BorderColor = ColorTranslator.FromHtml("#303030");
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_FillColor = Color.WhiteSmoke;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_TextColor = ColorTranslator.FromHtml("#000000");
        /// <summary>
        /// Last status values. IsOccupied's false branch reads the reserved flag.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsOccupied = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsReserved = false;
        /// <summary>
        /// Set to the GUID string by the parameterless constructor, and afterwards to whatever
        /// _DisplayText receives.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        /// <summary>
        /// Vertical thickness of the band in pixels. GetPath compares it with the inset height to
        /// choose between rectangle and parallelogram.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_WallWidth = 20;

        /// <summary>
        /// The colour setters do not invalidate, so new colours appear on the next paint.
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
        /// Non-blank text, or any text with translation off, becomes Text unchanged. A blank value
        /// with translation on makes Text the result of CLocale.GetTextByName on the current Text.
        /// Text is not drawn by OnPaint here.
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
        /// Only consulted when _DisplayText is next assigned, and setting it just requests a
        /// repaint.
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

        [DefaultValue(true)]
        public int _WallWidth
        {
            set
            {
                m_WallWidth = value;
                this.Invalidate();
            }
            get { return m_WallWidth; }
        }

        /// <summary>
        /// Non-null at the time IsOccupied becomes true selects the second occupied palette.
        /// </summary>
        public VMRestuOrder RestuOrder { get; set; }

        /// <summary>
        /// Width minus 3, and height cut to an even number. For example, client heights of 22 and
        /// 23 both give 20, matching the default wall width, so GetPath draws a rectangle.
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
        /// Common setup: double-buffered user painting, 300 by 20 default size at the origin,
        /// Tahoma font, a GUID text and a theme-change handler.
        /// </summary>
        protected PropertyFloorDisplayWall()
            : base()
        {
            //activates double buffering
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            this.Location = new Point(0, 0);
            this.Size = new Size(300, 20);
            this.Font = new Font("Tahoma", 9.5f);
            // Both Text and m_DisplayText start as the same fresh GUID string, so each wall built
            // this way carries distinct text.
            this.Text = this.m_DisplayText = Guid.NewGuid().ToString();

            // Invalidate then Refresh repaints at once in the new theme colours.
            ThemeRenderer.OnThemeChanged += delegate(ElteRio.IntegrationKit.ITheme theme)
            {
                this.Invalidate();
                this.Refresh();
            };
        }

        /// <summary>
        /// New Wall model at X, Y, with the control at its default size. The control's GUID text is
        /// written into the model's Text.
        /// </summary>
        public PropertyFloorDisplayWall(PropertyFloorDisplayCanvas _FloorCanvas, int _X, int _Y)
            : this()
        {
            this.FloorCanvas = _FloorCanvas;
            this.FloorObject = new Wall(_X, _Y);
            this.SetLocation(_X, _Y);

            ((Wall)this.FloorObject).Text = this.Text;
        }

        /// <summary>
        /// Takes location and size from an existing Wall. The control's Text keeps the GUID
        /// generated by the parameterless constructor.
        /// </summary>
        public PropertyFloorDisplayWall(PropertyFloorDisplayCanvas _FloorCanvas, Wall _FloorObject)
            : this()
        {
            this.FloorCanvas = _FloorCanvas;
            this.FloorObject = _FloorObject;
            this.SetLocation(this.FloorObject.Location.X, this.FloorObject.Location.Y);
            this.SetSize(this.FloorObject.Size.Width, this.FloorObject.Size.Height);
        }

        /// <summary>
        /// Background, window Region from the full band, then width-3 stroke, fill, second stroke
        /// and width-5 dashed stroke on the inset band. The caller's smoothing mode is restored at
        /// the end.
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
                    // Clips the window to the band on every paint, so the triangles of the
                    // rectangle outside a slanted wall are neither painted nor receive mouse
                    // input.
                    this.Region = new Region(gp);

                    using (GraphicsPath sgp = Inflat(gp, 3))
                    {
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
                    }
                }
            }

            pevent.Graphics.SmoothingMode = sm;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // A single left-button press repaints, and any release repaints.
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
            // Hand cursor on hover, not reset by this class.
            this.Cursor = Cursors.Hand;
        }

        public PropertyFloorDisplayCanvas FloorCanvas
        {
            set;
            get;
        }

        public IPropertyUnit FloorObject
        {
            set;
            get;
        }

        /// <summary>
        /// True picks occupied colours, or the second set when RestuOrder is non-null. False falls
        /// back to reserved or vacant by IsReserved. No repaint is requested.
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
        /// Applies reserved or vacant colours regardless of IsOccupied, so setting it after
        /// IsOccupied = true hides the occupied colours.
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
        /// Moves the control only, leaving FloorObject's location as it was.
        /// </summary>
        public void SetLocation(int _X, int _Y)
        {
            this.Location = new Point(_X, _Y);
        }

        public void SetSize(int _Width, int _Height)
        {
            this.Size = new Size(_Width, _Height);
        }

        private GraphicsPath GetPath(Rectangle rc)
        {
            GraphicsPath p = new GraphicsPath();

            // An inset height equal to the wall width makes the band the whole rectangle, from 0,0
            // to width,height.
            if (rc.Height == this._WallWidth)
            {
                p.AddPolygon(new PointF[] {
                        new PointF(0+0, 0+0),
                        new PointF((float)rc.Width-0, 0+0),
                        new PointF((float)rc.Width-0, (float)rc.Height-0),
                        new PointF(0+0, (float)rc.Height-0)
                    });
            }
            else
            {
                // a is how far the band drops across the width, and c offsets the top-left and
                // bottom-right corners by the wall width scaled by a over the width. For a 200 by
                // 102 client area, the rectangle is 197 by 100, a = 80, c = 20 × 80 / 197 ≈ 8.12,
                // giving corners 8.12,0 / 197,80 / 188.88,100 / 0,20.
                int a = rc.Height - this._WallWidth;
                float c = this._WallWidth * (((float)rc.Height - (float)this._WallWidth) / rc.Width);

                p.AddPolygon(new PointF[]{
                    new PointF((0+0) + c, 0+0),
                    new PointF((float)rc.Width-0, (float)a),
                    new PointF((float)rc.Width-0 - c, (float)this._WallWidth+a),
                    new PointF(0+0, (float)this._WallWidth)
                });

            }

            p.CloseFigure();
            return p;
        }

        /// <summary>
        /// Moves each corner 3 pixels in x and y toward the inside, assuming GetPath's order of
        /// top-left, top-right, bottom-right, bottom-left. For the rectangle this is a plain
        /// 3-pixel inset. For the parallelogram, the corners move along the axes rather than along
        /// the slanted edges. A null path is returned unchanged.
        /// </summary>
        private GraphicsPath Inflat(GraphicsPath gp, float _InflateBy)
        {
            GraphicsPath sp = gp;

            if (gp != null)
            {
                sp = new GraphicsPath();

                    sp.AddPolygon(new PointF[] {
                        new PointF(gp.PathPoints[0].X + _InflateBy, gp.PathPoints[0].Y + _InflateBy),
                        new PointF(gp.PathPoints[1].X - _InflateBy, gp.PathPoints[1].Y + _InflateBy),
                        new PointF(gp.PathPoints[2].X - _InflateBy, gp.PathPoints[2].Y - _InflateBy),
                        new PointF(gp.PathPoints[3].X + _InflateBy, gp.PathPoints[3].Y - _InflateBy)
                    });
            }

            return sp;
        }


    }
}

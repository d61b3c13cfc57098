/*
 * Draws a floor-plan room as a Windows Forms panel shaped like a downward-pointing triangle, wide
 * edge at the top and apex at the bottom centre, and clips the control's window to it.
 * Constructors either create a new TriangleTopRoom model at a point or adopt an existing model's
 * location and size. IsOccupied and IsReserved take border and fill colours from
 * PropertyFloorDisplayCanvas's static palette. OnPaint builds the triangle from BorderRectangle
 * with GetPath, shrinks it with Inflat, then strokes, fills and labels it centred along the top
 * edge. Theme changes force an immediate repaint, and Dispose unsubscribes from them.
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
    public class PropertyFloorDisplayTriangleTopRoom : Panel, IPropertyFloorDisplayObject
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_WrapText = false;
        /// <summary>
        /// Last values given to IsOccupied and IsReserved. IsOccupied's false branch reads the
        /// reserved one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsOccupied = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsReserved = false;
        /// <summary>
        /// Text last passed to _DisplayText, separate from the control's Text, which may hold a
        /// looked-up string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        /// <summary>
        /// None of the colour setters invalidate, so a new colour shows on the next repaint.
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
        /// Non-blank text, or any text with translation off, is shown as given. A null or
        /// whitespace value with translation on makes Text the result of CLocale.GetTextByName on
        /// the control's current Text. The control then repaints.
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
        /// Changing this only requests a repaint. It is read the next time _DisplayText is
        /// assigned.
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

        public bool _WrapText
        {
            set
            {
                m_WrapText = value;
                this.Invalidate();
            }
            get { return m_WrapText; }
        }

        /// <summary>
        /// If non-null when IsOccupied is set true, selects the second occupied palette, so it must
        /// be assigned before IsOccupied.
        /// </summary>
        public VMRestuOrder RestuOrder { get; set; }

        /// <summary>
        /// Width minus 3, and height trimmed to an even number: 2 off an even height, 3 off an odd
        /// one. The default 125 by 75 client area has an odd height, so the result is 1,1,122,72.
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
        /// Common setup for both public constructors: double-buffered user painting, a 125 by 75
        /// default size at the origin, Tahoma font and a theme subscription that Dispose removes.
        /// </summary>
        protected PropertyFloorDisplayTriangleTopRoom()
            : base()
        {
            //activates double buffering
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            this.Location = new Point(0, 0);
            this.Size = new Size(125, 75);
            this.Font = new Font("Tahoma", 9.5f);

            ThemeRenderer.OnThemeChanged += this.ThemeRenderer_OnThemeChanged;
        }

        /// <summary>
        /// Refresh after Invalidate paints synchronously, so the new theme appears immediately.
        /// </summary>
        private void ThemeRenderer_OnThemeChanged(ElteRio.IntegrationKit.ITheme theme)
        {
            this.Invalidate();
            this.Refresh();
        }

        /// <summary>
        /// Removing the handler here keeps theme changes from reaching a disposed control.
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
        /// New TriangleTopRoom at X, Y. The control keeps the default 125 by 75 size.
        /// </summary>
        public PropertyFloorDisplayTriangleTopRoom(PropertyFloorDisplayCanvas _FloorCanvas, int _X, int _Y)
            : this()
        {
            this.FloorCanvas = _FloorCanvas;
            this.FloorObject = new TriangleTopRoom(_X, _Y);
            this.SetLocation(_X, _Y);
        }

        /// <summary>
        /// Adopts an existing model and copies its location and size onto the control.
        /// </summary>
        public PropertyFloorDisplayTriangleTopRoom(PropertyFloorDisplayCanvas _FloorCanvas, TriangleTopRoom _FloorObject)
            : this()
        {
            this.FloorCanvas = _FloorCanvas;
            this.FloorObject = _FloorObject;
            this.SetLocation(this.FloorObject.Location.X, this.FloorObject.Location.Y);
            this.SetSize(this.FloorObject.Size.Width, this.FloorObject.Size.Height);
        }

        /// <summary>
        /// Background first, then the window Region, then strokes and fill on the inset triangle,
        /// and the label last. The caller's smoothing mode is put back at the end.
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
                    // The window is clipped to the full triangle on every paint. The two lower
                    // corners outside it are neither painted nor receive mouse input, and the clip
                    // tracks resizing.
                    this.Region = new Region(gp);

                    // With a 122 by 72 rectangle, Inflat turns 0,0 / 122,0 / 61,72 into 6,3 /
                    // 116,3 / 61,69, keeping the thick outline inside the clip.
                    using (GraphicsPath sgp = Inflat(gp, 3))
                    {
                        // The width-3 stroke, fill, second stroke and width-5 dashed stroke share
                        // one border colour.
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

                        Size sf = TextRenderer.MeasureText(this.Text, this.Font);

                        // Integer arithmetic centres the label on the wide top edge, and y = 6
                        // puts it just below the inset edge at 3. A label wider than the rectangle
                        // gets a negative X and is cut off by the region on both sides.
                        float x = (r.Width - sf.Width) / 2;
                        float y = 6;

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

            // A single left-button press repaints, while any release repaints.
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
            // Hand cursor on hover. This class never resets it.
            this.Cursor = Cursors.Hand;
        }

        public PropertyFloorDisplayCanvas FloorCanvas
        {
            set;
            get;
        }

        /// <summary>
        /// Layout model, typed as IPropertyUnit. The constructors store a TriangleTopRoom.
        /// </summary>
        public IPropertyUnit FloorObject
        {
            set;
            get;
        }

        /// <summary>
        /// True picks occupied colours, switched to the second occupied set when RestuOrder is
        /// non-null. False falls back to reserved or vacant by the current IsReserved. No repaint
        /// is requested.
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
        /// Overwrites colours with reserved or vacant ones even when occupied, so when both flags
        /// change, set this before IsOccupied.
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
        /// Moves only the control, not FloorObject.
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
        /// Top edge spans the rectangle's width at y = 0, and the apex is at the bottom middle.
        /// rc.Width / 2 is integer division, so a width of 122 gives 61 and an odd width rounds
        /// down.
        /// </summary>
        private GraphicsPath GetPath(Rectangle rc)
        {
            GraphicsPath p = new GraphicsPath();

                    p.AddPolygon(new PointF[] {
                        new PointF(0, 0),
                        new PointF(rc.Width, 0),
                        new PointF(rc.Width / 2, rc.Height)

                    });

            p.CloseFigure();
            return p;
        }

        /// <summary>
        /// Moves the two top corners inward by twice the offset and down by it, and moves the apex
        /// up by it. This depends on GetPath's point order. A null path is returned unchanged.
        /// </summary>
        private GraphicsPath Inflat(GraphicsPath gp, float _InflateBy)
        {
            GraphicsPath sp = gp;

            if (gp != null)
            {
                sp = new GraphicsPath();

                    sp.AddPolygon(new PointF[] {
                        new PointF(gp.PathPoints[0].X + _InflateBy + _InflateBy, gp.PathPoints[0].Y + _InflateBy),
                        new PointF(gp.PathPoints[1].X - _InflateBy - _InflateBy, gp.PathPoints[1].Y + _InflateBy),
                        new PointF(gp.PathPoints[2].X - 0, gp.PathPoints[2].Y - _InflateBy)
                    });
            }

            return sp;
        }


    }
}

/*
 * Draws one room as an upward-pointing triangle on a floor canvas: a Panel whose window region is
 * cut to a triangle built from its client size, filled and outlined in colours chosen by the
 * occupancy flags, with Text centred near the base. OnPaint builds the outer triangle with
 * GetPath, applies it as Region, then shrinks it with Inflat and draws on the smaller triangle.
 * Colour, theme, mouse and disposal handling follow the rectangle room: the setters store colours
 * for the next repaint, and the static theme handler is removed in Dispose.
 */
using System;
using System.Diagnostics;
using ElteRio.LinkedPOS.IntegrationKit;
using System.Windows.Forms;
using ElteRio.Windows.Theme;
using System.Drawing;
using System.ComponentModel;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    public class PropertyFloorDisplayTriangleBottomRoom : Panel, IPropertyFloorDisplayObject
    {
        #region Properties

        public PropertyFloorDisplayCanvas FloorCanvas { get; set; }

        public IPropertyUnit FloorObject { get; set; }
        /// <summary>
        /// The RestuOrder test runs only when IsOccupied is assigned. An order attached afterwards
        /// does not switch to the second occupied palette until the flag is set again.
        /// </summary>
        public bool IsOccupied
        {
            get
            {
                return m_IsOccupied;
            }
            set
            {
                m_IsOccupied = value;
                if (m_IsOccupied)
                {
                    _BorderColor = PropertyFloorDisplayCanvas._OccupiedBorderColor;
                    _FillColor = PropertyFloorDisplayCanvas._OccupiedBackgroundGradientTopColor;
                    if (RestuOrder != null)
                    {
                        _BorderColor = PropertyFloorDisplayCanvas._OccupiedBorderColor2;
                        _FillColor = PropertyFloorDisplayCanvas._OccupiedBackgroundGradientTopColor2;
                    }
                }
                else
                {
                    if (IsReserved)
                    {
                        _BorderColor = PropertyFloorDisplayCanvas._ReservedBorderColor;
                        _FillColor = PropertyFloorDisplayCanvas._ReservedBackgroundGradientTopColor;
                    }
                    else
                    {
                        _BorderColor = PropertyFloorDisplayCanvas._VacantBorderColor;
                        _FillColor = PropertyFloorDisplayCanvas._VacantBackgroundGradientTopColor;
                    }
                }
            }
        }

        /// <summary>
        /// Ignores IsOccupied, so setting IsReserved after IsOccupied = true replaces the occupied
        /// colours with reserved or vacant ones.
        /// </summary>
        public bool IsReserved
        {
            get
            {
                return m_IsReserved;
            }
            set
            {
                m_IsReserved = value;
                if (m_IsReserved)
                {
                    _BorderColor = PropertyFloorDisplayCanvas._ReservedBorderColor;
                    _FillColor = PropertyFloorDisplayCanvas._ReservedBackgroundGradientTopColor;
                }
                else
                {
                    _BorderColor = PropertyFloorDisplayCanvas._VacantBorderColor;
                    _FillColor = PropertyFloorDisplayCanvas._VacantBackgroundGradientTopColor;

                }
            }
        }


        public bool IsNotInUse { get; set; }
        public bool IsActive { get; set; }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsOccupied = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_IsReserved = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_BorderColor = ColorTranslator.FromHtml("#303030");

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_FillColor = Color.WhiteSmoke;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_TextColor = ColorTranslator.FromHtml("#000000");

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        public Color _BorderColor
        {
            get
            {
                return m_BorderColor;
            }
            set
            {
                m_BorderColor = value;
            }
        }

        public Color _FillColor
        {
            get
            {
                return m_FillColor;
            }
            set
            {
                m_FillColor = value;
            }
        }

        public Color _TextColor
        {
            get
            {
                return m_TextColor;
            }
            set
            {
                m_TextColor = value;
            }
        }

        /// <summary>
        /// When the new value is blank and translation is enabled, Text becomes
        /// CLocale.GetTextByName applied to the existing Text, not to the new value. Otherwise Text
        /// takes the value as given.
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

                if (!String.IsNullOrWhiteSpace(m_DisplayText) || !_TranslationEnabled)
                {
                    Text = m_DisplayText;
                }
                else
                {
                    Text = CLocale.GetTextByName(Text);
                }
              
                Invalidate();
            }
        }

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
                Invalidate();
            }
        }
        public VMRestuOrder RestuOrder { get; set; }

        /// <summary>
        /// For the default 125x100 client area, the even height gives (1,1,122,98). A height of 101
        /// also gives (1,1,122,98), so the triangle's height changes only on every second pixel of
        /// panel height.
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle rc = this.ClientRectangle;

                if ((rc.Height % 2) == 0)
                {
                    return new Rectangle(1, 1, (rc.Width - 3), rc.Height - 2);
                }

                return new Rectangle(1, 1, (rc.Width - 3), (rc.Height - 3));
            }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// The default size of 125x100 is taller than the rectangle room's 125x75, and the styles
        /// route all drawing through OnPaint with double buffering.
        /// </summary>
        protected PropertyFloorDisplayTriangleBottomRoom()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            Location = new Point(0, 0);
            Size = new Size(125, 100);
            Font = new Font("Tahoma", 9.5f);

            // The static event subscription is removed when the control is disposed.
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;
        }

        private void ThemeRenderer_OnThemeChanged(ElteRio.IntegrationKit.ITheme theme)
        {
            Invalidate();
            Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ThemeRenderer.OnThemeChanged -= ThemeRenderer_OnThemeChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a new TriangleBottomRoom at the point. SetSize is not called, so the panel keeps
        /// the 125x100 default.
        /// </summary>
        public PropertyFloorDisplayTriangleBottomRoom(PropertyFloorDisplayCanvas _FloorCanvas, int _X, int _Y)
            : this()
        {
            FloorCanvas = _FloorCanvas;
            FloorObject = new TriangleBottomRoom(_X, _Y);
            SetLocation(_X, _Y);
        }

        public PropertyFloorDisplayTriangleBottomRoom(PropertyFloorDisplayCanvas _FloorCanvas, TriangleBottomRoom _FloorObject)
            : this()
        {
            FloorCanvas = _FloorCanvas;
            FloorObject = _FloorObject;
            SetLocation(FloorObject.Location.X, FloorObject.Location.Y);
            SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }

        #endregion Constructor

        #region Method
        /// <summary>
        /// Region is reassigned on every paint, so after a resize the clickable shape follows the
        /// new size only once the panel has repainted. With 125x100, the outer triangle is
        /// (0,98),(122,98),(61,0) and the drawn one is (6,95),(116,95),(61,3). The fill lies
        /// between two width-3 outlines so the border stays on top, and a 5-pixel dashed outline is
        /// laid over it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            OnPaintBackground(pevent);
            var pm = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rc = BorderRectangle;

            using (Pen p = new Pen(_BorderColor))
            {
                using (System.Drawing.Drawing2D.GraphicsPath gp = GetPath(rc))
                {
                    Region = new Region(gp);
                    using (System.Drawing.Drawing2D.GraphicsPath gpTmp = Inflat(gp, (float)3))
                    {
                        p.Width = 3;
                        pevent.Graphics.DrawPath(p, gpTmp);
                        using (Brush b = new SolidBrush(_FillColor))
                        {
                            pevent.Graphics.FillPath(b, gpTmp);
                        }

                        pevent.Graphics.DrawPath(p, gpTmp);
                        p.Width = 5;
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        pevent.Graphics.DrawPath(p, gpTmp);


                        // Centres the text horizontally in BorderRectangle and lifts it 6 pixels
                        // above its bottom. For a 122x98 rectangle and text measuring 30x15, it
                        // starts at (46,77), and a label wider than 122 gives a negative x.
                        var textSize = TextRenderer.MeasureText(Text, Font);
                        var xText = (rc.Width - textSize.Width) / 2;
                        var yText = (rc.Height - textSize.Height - 6);
                        using (SolidBrush sb = new SolidBrush(_TextColor))
                        {
                            pevent.Graphics.DrawString(Text, Font, sb, xText, yText);
                        }
                    }
                }
            }

            pevent.Graphics.SmoothingMode = pm;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Both operands of & are evaluated, and only a single left click triggers a repaint
            // here.
            if (mevent.Button == MouseButtons.Left & mevent.Clicks == 1)
            {
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            Invalidate();

        }

        /// <summary>
        /// The hand cursor is left in place, since nothing in this class resets it.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Cursor = Cursors.Hand;

        }

        /// <summary>
        /// Moves the panel only, and neither this method nor SetSize writes back to FloorObject.
        /// </summary>
        public void SetLocation(int _X, int _Y)
        {
            Location = new Point(_X, _Y);
        }

        public void SetSize(int _Width, int _Height)
        {
            Size = new Size(_Width, _Height);
        }
        #endregion Method

        #region GP

        /// <summary>
        /// Uses only rc.Width and rc.Height, so the 1-pixel offset of BorderRectangle is dropped
        /// and the base lies on rc.Height. The points are base-left, base-right and apex in that
        /// order, which Inflat relies on. Integer division puts the apex at 61 for a width of 122
        /// and at 62 for a width of 125.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetPath(Rectangle rc)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddPolygon(new PointF[] { new PointF(0, rc.Height), new PointF(rc.Width, rc.Height), new PointF(rc.Width / 2, 0) });
            return gp;
        }

        /// <summary>
        /// Moves each vertex inward for a positive amount: the base corners go twice the amount
        /// toward the centre and the amount upward, and the apex goes the amount downward. With 3,
        /// this turns (0,98),(122,98),(61,0) into (6,95),(116,95),(61,3). It reads PathPoints 0 to
        /// 2 by index, so it expects GetPath's three-point order, and a null path is returned as
        /// null.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath Inflat(System.Drawing.Drawing2D.GraphicsPath gp, float _InflateBy)
        {
            System.Drawing.Drawing2D.GraphicsPath gpRes = gp;

            if (gp != null)
            {
                gpRes = new System.Drawing.Drawing2D.GraphicsPath();
                gpRes.AddPolygon(new PointF[] { new PointF(gp.PathPoints[0].X + _InflateBy + _InflateBy, gp.PathPoints[0].Y - _InflateBy), new PointF(gp.PathPoints[1].X - _InflateBy - _InflateBy, gp.PathPoints[1].Y - _InflateBy), new PointF(gp.PathPoints[2].X, gp.PathPoints[2].Y + _InflateBy) });
            }

            return gpRes;
        }

        #endregion GP
    }
}

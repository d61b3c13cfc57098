/*
 * Draws one rectangular room on a floor canvas as a double-buffered Panel: a filled rectangle with
 * a solid and a dashed border, in colours picked by the occupancy flags, and the room's Text near
 * its top-left corner. The occupancy setters only store colours, so they show at the next repaint,
 * which mouse presses, releases and theme changes trigger. The panel subscribes to the static
 * ThemeRenderer.OnThemeChanged in its constructor and removes the handler in Dispose. Its own
 * SetLocation and SetSize move the panel only, and nothing here copies those values back to
 * FloorObject.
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
    public class PropertyFloorDisplayRectangleRoom: Panel, IPropertyFloorDisplayObject
    {
        #region Properties

        public PropertyFloorDisplayCanvas FloorCanvas { get; set; }

        public IPropertyUnit FloorObject { get; set; }
        /// <summary>
        /// Reads RestuOrder at the moment of assignment, so RestuOrder must be set first for the
        /// second occupied palette to be chosen. When the flag is cleared, the colours fall back to
        /// reserved or vacant according to IsReserved. No Invalidate is called here.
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
        /// Sets reserved or vacant colours without looking at IsOccupied, so whichever of the two
        /// flags is assigned last decides the colours. For example, assigning IsReserved = false
        /// after IsOccupied = true shows vacant colours.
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
        /// A non-blank value, or any value when translation is off, becomes Text directly. A blank
        /// value with translation on leaves m_DisplayText blank and replaces Text with
        /// CLocale.GetTextByName of the current Text.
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
        /// Leaves a 1-pixel margin at the top and left and trims the right by 2, while the bottom
        /// trim depends on whether the height is odd or even. The default 125x75 client area (odd
        /// height) gives (1,1,122,72), and a height of 100 gives (1,1,122,98).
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
        /// Protected, so outside code goes through one of the public constructors, which set
        /// FloorCanvas and FloorObject after these defaults. UserPaint with AllPaintingInWmPaint
        /// and DoubleBuffer sends all drawing through OnPaint into an off-screen buffer.
        /// </summary>
        protected PropertyFloorDisplayRectangleRoom()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            Location = new Point(0, 0);
            Size = new Size(125, 75);
            Font = new Font("Tahoma", 9.5f);

            // The static event holds this handler until the room is disposed.
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;
        }

        /// <summary>
        /// Refresh after Invalidate repaints at once rather than waiting for the message queue.
        /// </summary>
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
        /// Creates a new RectangleRoom at the given point. SetSize is not called, so the panel
        /// keeps its default 125x75 size.
        /// </summary>
        public PropertyFloorDisplayRectangleRoom(PropertyFloorDisplayCanvas _FloorCanvas, int _X, int _Y)
            : this()
        {
            FloorCanvas = _FloorCanvas;
            FloorObject = new RectangleRoom(_X, _Y);
            SetLocation(_X, _Y);
        }

        /// <summary>
        /// Copies the unit's position and size onto the panel.
        /// </summary>
        public PropertyFloorDisplayRectangleRoom(PropertyFloorDisplayCanvas _FloorCanvas, RectangleRoom _FloorObject)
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
        /// With the default 125x75 panel, BorderRectangle (1,1,122,72) inflated by -3 gives
        /// (4,4,116,66). That area is outlined, filled, and outlined again at width 3 so the border
        /// lies over the fill, then overdrawn with a 5-pixel dashed line, and Text is drawn at
        /// (9,9). SmoothingMode is restored afterwards because the Graphics object belongs to the
        /// paint event.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            OnPaintBackground(pevent);
            var pm = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rc = new Rectangle(BorderRectangle.Location, BorderRectangle.Size);

            using (Pen p = new Pen(_BorderColor))
            {
                rc.Inflate(-3, -3);
                p.Width = 3;
                pevent.Graphics.DrawRectangle(p, rc);
                using (Brush b = new SolidBrush(_FillColor))
                {
                    pevent.Graphics.FillRectangle(b, rc);
                }
                pevent.Graphics.DrawRectangle(p, rc);
                p.Width = 5;
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                pevent.Graphics.DrawRectangle(p, rc);

                using (SolidBrush sb = new SolidBrush(_TextColor))
                {
                    pevent.Graphics.DrawString(Text, Font, sb, rc.X + 5, rc.Y + 5);
                }
            }

            pevent.Graphics.SmoothingMode = pm;
        }

        /// <summary>
        /// The &amp; evaluates both sides. Only a single left click repaints here, while OnMouseUp
        /// repaints on any release.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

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
        /// Sets the hand cursor on hover, and nothing in this class resets it.
        /// </summary>
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Cursor = Cursors.Hand;

        }

        /// <summary>
        /// Moves the panel only and leaves FloorObject.Location as it was.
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

    }
}

/*
 * Draws one small square drag handle of a rubber-band selection frame and turns mouse drags on it
 * into step events. RubberBand creates these handles, places each with SetLocation and polls them
 * through HitTest. HitTest sets the canvas cursor and starts a drag on a left press inside the
 * square. While the left button stays down, HitTest passes the pointer to HandleMouseDown.
 * HandleMouseDown measures the movement since the previous poll and raises OnBandLocationChanged
 * with that delta, leaving the handle's own position to the subscriber.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.ComponentModel;
using ElteRio.Barcoder.BarcodeDesigner;

/// <summary>
/// Raised during a handle drag; the tracker's MousePositionChangeX/Y hold the pointer movement
/// since the previous step.
/// </summary>
public delegate void BandLocationChanged(Band _Band, MouseTracker _MouseTrace);

namespace ElteRio.Barcoder.BarcodeDesigner
{
    /// <summary>
    /// Hides the class from the Windows Forms designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class Band
    {
        #region Public Events

        public event BandLocationChanged OnBandLocationChanged;

        #endregion

        #region Variables

        private LabelDrawingCanvasControl m_LabelCanvasControl;
        private RubberBand m_RubberBand;

        private enRubberBandType m_BandType;
        /// <summary>
        /// Cursor shown while the pointer is over this handle; the constructor picks it from the
        /// band type.
        /// </summary>
        private Cursor m_MouseOverCursor = Cursors.SizeAll;

        private Color m_BackColor = Color.Black;
        private Color m_BorderColor = Color.Black;
        private Point m_Location = new Point(0, 0);
        private Size m_Size = new Size(5, 5);
        /// <summary>
        /// The square that is drawn and hit-tested. SetLocation rebuilds it, but the Location and
        /// Size setters do not, so changing those alone moves nothing on screen.
        /// </summary>
        private Rectangle BoundingRectangle = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Drag state kept between HitTest calls. It must stay a field, because its properties are
        /// set in place, which a struct returned by a property would not allow.
        /// </summary>
        private MouseTracker MouseTrace;

        #endregion

        #region Public Property

        public LabelDrawingCanvasControl LabelCanvasControl
        {
            get { return m_LabelCanvasControl; }
        }

        public RubberBand RubberBand
        {
            get { return m_RubberBand; }
        }

        public enRubberBandType BandType
        {
            get { return m_BandType; }
            set { m_BandType = value; }
        }
        public Cursor MouseOverCursor
        {
            get { return m_MouseOverCursor; }
        }

        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; }
        }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; }
        }

        public Point Location
        {
            get { return m_Location; }
            set { m_Location = value; }
        }

        public Size Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }

        #endregion

        /// <summary>
        /// The defaults give a 5 x 5 black square at the origin, not yet offset the way SetLocation
        /// offsets it.
        /// </summary>
        protected Band()
        {
            BandType = enRubberBandType.LeftTop;
            Location = new Point(0, 0);
            Size = new Size(5, 5);
            BackColor = Color.Black;
            BorderColor = Color.Black;

            BoundingRectangle = new Rectangle(Location.X, Location.Y, Size.Width, Size.Height);
        }

        public Band(LabelDrawingCanvasControl _LabelCanvasControl, RubberBand _RubberBand, enRubberBandType _RubberBandType) : this()
        {
            m_LabelCanvasControl = _LabelCanvasControl;
            m_RubberBand = _RubberBand;
            BandType = _RubberBandType;

            // The cursor mirrors the role RubberBand gives the handle: bottom-middle, right-middle
            // and bottom-right resize vertically, horizontally and diagonally, and the other
            // handles move the object.
            switch (_RubberBandType)
            {
                case enRubberBandType.MiddleBot:
                    m_MouseOverCursor = Cursors.SizeNS;
                    break;
                case enRubberBandType.RightMid:
                    m_MouseOverCursor = Cursors.SizeWE;
                    break;
                case enRubberBandType.RightBot:
                    m_MouseOverCursor = Cursors.SizeNWSE;
                    break;
                default:
                    m_MouseOverCursor = Cursors.SizeAll;
                    break;
            }
        }

        public void Draw(Graphics Gfx)
        {
            // Both the fill and the outline use BorderColor.
            using (Brush BorderBrush = new SolidBrush(BorderColor))
            {
                Gfx.FillRectangle(BorderBrush, BoundingRectangle);
            }
            using (Pen BorderPen = new Pen(BorderColor))
            {
                Gfx.DrawRectangle(BorderPen, BoundingRectangle);
            }
        }

        public void SetLocation(int _X, int _Y)
        {
            Location = new Point(_X, _Y);
            // The 2-pixel offset centres the default 5 x 5 square on the point: SetLocation(100,
            // 50) covers x 98 to 102 and y 48 to 52. With a different Size, the top-left stays at
            // point minus 2, so the square is no longer centred.
            BoundingRectangle = new Rectangle(Location.X - 2, Location.Y - 2, Size.Width, Size.Height);
        }

        public bool HitTest(int _X, int _Y)
        {
            bool _HitResult = false;

            // A drag already in progress continues while the left button is held, even after the
            // pointer leaves the square, so a fast drag keeps the handle. Releasing the button
            // ends the drag.
            if (MouseTrace.IsMouseDown)
            {
                if (Control.MouseButtons == MouseButtons.Left)
                {
                    HandleMouseDown(Control.MouseButtons, Cursor.Position);
                    return _HitResult = true;
                }
                else
                {
                    MouseTrace.IsMouseDown = false;
                }
            }
            // Containment uses the passed coordinates, while drag deltas use Cursor.Position
            // screen coordinates. Only differences of screen positions are taken, so the two
            // origins never mix.
            _HitResult = this.BoundingRectangle.Contains(_X, _Y);

            if (_HitResult)
            {
                if (LabelCanvasControl.Cursor != m_MouseOverCursor)
                {
                    LabelCanvasControl.Cursor = m_MouseOverCursor;
                }
                if (Control.MouseButtons == MouseButtons.Left)
                {
                    // A left press inside the square starts a drag. Pressed, current and previous
                    // are set to the same screen point and the deltas are cleared, so the first
                    // step is measured from here.
                    if (!MouseTrace.IsMouseDown)
                    {
                        Point _MousePointedAt = new Point(Cursor.Position.X, Cursor.Position.Y);
                        MouseTrace.MousePressedAtPostion = new Point(_MousePointedAt.X, _MousePointedAt.Y);
                        MouseTrace.MouseCurrentPostion = new Point(_MousePointedAt.X, _MousePointedAt.Y);
                        MouseTrace.MousePreviousPosition = new Point(_MousePointedAt.X, _MousePointedAt.Y);
                        MouseTrace.MousePositionChangeX = 0;
                        MouseTrace.MousePositionChangeY = 0;
                        MouseTrace.IsMouseDown = true;
                    }
                    else
                    {
                        HandleMouseDown(Control.MouseButtons, Cursor.Position);
                    }
                }

            }
            else
            {
                MouseTrace.IsMouseDown = false;
            }

            return _HitResult;
        }

        private void HandleMouseDown(MouseButtons _MouseButton, Point _CurrentPostion)
        {
            if (_MouseButton == MouseButtons.Left)
            {
                MouseTrace.MouseCurrentPostion = new Point(_CurrentPostion.X, _CurrentPostion.Y);

                // The delta is measured since the previous poll, not since the press: previous
                // (200, 100) and current (205, 98) give a step of (5, -2).
                int _MousePositionChangeX = _CurrentPostion.X - MouseTrace.MousePreviousPosition.X;
                int _MousePositionChangeY = _CurrentPostion.Y - MouseTrace.MousePreviousPosition.Y;

                int _NewLocationX = Location.X + _MousePositionChangeX;
                int _NewLocationY = Location.Y + _MousePositionChangeY;

                if (_NewLocationX != 0 || _NewLocationY != 0)
                {
                    if (OnBandLocationChanged != null)
                    {
                        MouseTracker _MouseTrace = new MouseTracker(Control.MouseButtons, this.MouseTrace.IsMouseDown, MouseTrace.MousePressedAtPostion, this.MouseTrace.MouseCurrentPostion, this.MouseTrace.MousePreviousPosition, this.MouseTrace.MousePressedAtPostion, _MousePositionChangeX, _MousePositionChangeY);

                        OnBandLocationChanged(this, _MouseTrace);
                    }
                }
                // Advancing the previous position keeps each step incremental; without it, every
                // event would repeat the whole distance since the press.
                MouseTrace.MousePreviousPosition = new Point(_CurrentPostion.X, _CurrentPostion.Y);
            }
        }
    }
}

/*
 * A selection frame for one label object on the canvas: a dashed rectangle with eight drag handles
 * at its corners and edge midpoints. Position and size are read from and written to LabelObject,
 * and the cached BoundingRectangle is rebuilt after each change. Handle positions are recomputed
 * only by UpdateRubberBandLocation or SetRubberBandLocation. HitTestRubberBand polls the handles,
 * whose drag steps arrive through the eight subscribed handlers and go on to MoveControl or
 * ResizeControl. HandleMouseDown drags the whole object by the pointer step and reports it through
 * OnLabelCanvasObjectLocationChanged.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Linq;
using System.ComponentModel;

namespace ElteRio.Barcoder.BarcodeDesigner
{
    [ToolboxItem(false)]
    public partial class RubberBand
    {
        #region Public Events
        /// <summary>
        /// Raised by HandleMouseDown after the object has moved, with the canvas object and a copy
        /// of the tracker.
        /// </summary>
        public event LabelCanvasObjectLocationChanged OnLabelCanvasObjectLocationChanged;
        #endregion

        #region Private Variables

        protected LabelDrawingCanvasControl m_CanvasControl;
        protected ILabelObject m_LabelObject;
        protected ILabelCanvasObject m_LabelCanvasObject;

        protected Band m_LeftTop;
        protected Band m_LeftMid;
        protected Band m_LeftBot;
        protected Band m_MiddleTop;
        protected Band m_MiddleBot;
        protected Band m_RightTop;
        protected Band m_RightMid;
        protected Band m_RightBot;

        protected bool m_Active = false;

        protected Rectangle m_BoundingRectangle = new Rectangle(0, 0, 0, 0);
        protected bool m_Visible = true;

        /// <summary>
        /// Holds the eight handles in enRubberBandType order; this order is also the hit-test
        /// priority.
        /// </summary>
        private List<Band> m_AllBands = new List<Band>();
        
        /// <summary>
        /// Drag state for whole-object moves; it is kept as a field so its properties can be set in
        /// place.
        /// </summary>
        protected MouseTracker MouseTrace;

        #endregion

        #region Public Propery

        public LabelDrawingCanvasControl CanvasControl
        {
            get { return m_CanvasControl; }
        }

        public virtual ILabelObject LabelObject
        {
            get { return m_LabelObject; }
        }

        public virtual ILabelCanvasObject LabelCanvasObject
        {
            get { return m_LabelCanvasObject; }
            protected set { m_LabelCanvasObject = value; }
        }

        public Band LeftTop
        {
            get { return m_LeftTop; }
        }

        public Band LeftMid
        {
            get { return m_LeftMid; }
        }

        public Band LeftBot
        {
            get { return m_LeftBot; }
        }

        public Band MiddleTop
        {
            get { return m_MiddleTop; }
        }

        public Band MiddleBot
        {
            get { return m_MiddleBot; }
        }


        public Band RightTop
        {
            get { return m_RightTop; }
        }

        public Band RightMid
        {
            get { return m_RightMid; }
        }

        public Band RightBot
        {
            get { return m_RightBot; }
        }

        /// <summary>
        /// Reads through LabelObject, so it reflects the object's current position; the protected
        /// setter goes through the virtual SetLocation.
        /// </summary>
        public virtual  Point Location
        {
            get { return this.LabelObject.Location; }
            protected set { SetLocation(value.X, value.Y); }
        }

        /// <summary>
        /// Setting Size calls SetSize, which leaves the handles where they were.
        /// </summary>
        public virtual Size Size
        {
            get { return LabelObject.Size; }
            set { SetSize(value.Width, value.Height); }
        }

        public Rectangle BoundingRectangle
        {
            get { return m_BoundingRectangle; }
            protected set { m_BoundingRectangle = value; }
        }

        public virtual  bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; }
        }

        public virtual bool Active
        {
            get
            {
                return m_Active;
            }
            set
            {
                m_Active = value;
            }
        }

        public List<Band> AllBands
        {
            get { return m_AllBands; }
        }

        /// <summary>
        /// Without a canvas nothing is editable, and the move, resize and drag methods return
        /// early.
        /// </summary>
        public virtual bool IsEditable
        {
            get
            {
                if (CanvasControl == null)
                    return false;
                return CanvasControl.IsEditable;
            }
        }

        #endregion

        /// <summary>
        /// With no canvas, the handles receive a null canvas and IsEditable is false.
        /// </summary>
        protected RubberBand()
        {
            this.Init(null, 0, 0, 0, 0);
        }

        public RubberBand(LabelDrawingCanvasControl _CanvasControl, int _X , int _Y, int _WIDTH, int _HEIGHT)
        {
            this.Init(_CanvasControl, _X, _Y, _WIDTH, _HEIGHT);
        }

        /// <summary>
        /// Writes Location and Size through the virtual LabelObject, so that property must already
        /// return an object during construction. The handles are created, listed and placed before
        /// their events are subscribed.
        /// </summary>
        private void Init(LabelDrawingCanvasControl _CanvasControl, int _X, int _Y, int _WIDTH, int _HEIGHT)
        {
            m_CanvasControl = _CanvasControl;
            LabelObject.Location = new Point(_X, _Y);
            LabelObject.Size = new Size(_WIDTH, _HEIGHT);
            m_BoundingRectangle = new Rectangle(Location.X, Location.Y, Size.Width, Size.Height);

            m_LeftTop = new Band(_CanvasControl, this, enRubberBandType.LeftTop);
            m_LeftMid = new Band(_CanvasControl, this, enRubberBandType.LeftMid);
            m_LeftBot = new Band(_CanvasControl, this, enRubberBandType.LeftBot);
            m_MiddleTop = new Band(_CanvasControl, this, enRubberBandType.MiddleTop);
            m_MiddleBot = new Band(_CanvasControl, this, enRubberBandType.MiddleBot);
            m_RightTop = new Band(_CanvasControl, this, enRubberBandType.RightTop);
            m_RightMid = new Band(_CanvasControl, this, enRubberBandType.RightMid);
            m_RightBot = new Band(_CanvasControl, this, enRubberBandType.RightBot);

            AllBands.Add(m_LeftTop);
            AllBands.Add(m_LeftMid);
            AllBands.Add(m_LeftBot);
            AllBands.Add(m_MiddleTop);
            AllBands.Add(m_MiddleBot);
            AllBands.Add(m_RightTop);
            AllBands.Add(m_RightMid);
            AllBands.Add(m_RightBot);

            SetRubberBandLocation(Location.X, Location.Y);

            m_LeftTop.OnBandLocationChanged += new BandLocationChanged(LeftTop_OnBandLocationChanged);
            m_LeftMid.OnBandLocationChanged += new BandLocationChanged(LeftMid_OnBandLocationChanged);
            m_LeftBot.OnBandLocationChanged += new BandLocationChanged(LeftBot_OnBandLocationChanged);
            m_MiddleTop.OnBandLocationChanged += new BandLocationChanged(MiddleTop_OnBandLocationChanged);
            m_MiddleBot.OnBandLocationChanged += new BandLocationChanged(MiddleBot_OnBandLocationChanged);
            m_RightTop.OnBandLocationChanged += new BandLocationChanged(RightTop_OnBandLocationChanged);
            m_RightMid.OnBandLocationChanged += new BandLocationChanged(RightMid_OnBandLocationChanged);
            m_RightBot.OnBandLocationChanged += new BandLocationChanged(RightBot_OnBandLocationChanged);
        }

        public void DrawRubberBand(Graphics Gfx)
        {
            if (Gfx == null)
            {
                return;
            }
            // An inactive selection draws nothing, not even its frame.
            if (!m_Active)
            {
                return;
            }
            // The frame is drawn first and the handles after, so the squares cover the dashed
            // line.
            using (Pen _RectanglePen = new Pen(SystemColors.ControlDark, 1))
            {
                _RectanglePen.DashStyle = DashStyle.DashDotDot;
                Gfx.DrawRectangle(_RectanglePen, BoundingRectangle);
            }

            LeftTop.Draw(Gfx);
            LeftMid.Draw(Gfx);
            LeftBot.Draw(Gfx);
            MiddleTop.Draw(Gfx);
            MiddleBot.Draw(Gfx);
            RightTop.Draw(Gfx);
            RightMid.Draw(Gfx);
            RightBot.Draw(Gfx);
        }

        public void UpdateRubberBandLocation()
        {
            // Handles sit on the corners and edge midpoints, using integer halves. Location (10,
            // 20) with Size (100, 40) puts LeftMid at (10, 40), MiddleTop at (60, 20) and RightBot
            // at (110, 60); a width of 101 still gives a midpoint offset of 50.
            m_LeftTop.SetLocation(Location.X, Location.Y);
            m_LeftMid.SetLocation(Location.X, Location.Y + Size.Height / 2);
            m_LeftBot.SetLocation(Location.X, Location.Y + Size.Height);
            m_MiddleTop.SetLocation(Location.X + Size.Width / 2, Location.Y);
            m_MiddleBot.SetLocation(Location.X + Size.Width / 2, Location.Y + Size.Height);
            m_RightTop.SetLocation(Location.X + Size.Width, Location.Y);
            m_RightMid.SetLocation(Location.X + Size.Width, Location.Y + Size.Height / 2);
            m_RightBot.SetLocation(Location.X + Size.Width, Location.Y + Size.Height);
        }

        public void SetRubberBandLocation(int _X, int _Y)
        {
            // Unlike SetLocation, this writes the position unconditionally and also moves the
            // handles.
            LabelObject.Location = new Point(_X, _Y);
            m_BoundingRectangle = new Rectangle(Location.X, Location.Y, Size.Width,  Size.Height);

            UpdateRubberBandLocation();
        }

        public void SetRubberBandSize(int _WIDTH, int _HEIGHT)
        {
            // The handles are not moved here; call UpdateRubberBandLocation afterwards for them to
            // follow the new size.
            LabelObject.Size = new Size(_WIDTH, _HEIGHT);
            m_BoundingRectangle = new Rectangle(Location.X, Location.Y, Size.Width, Size.Height);
        }

        public bool HitTestRubberBand(int _X, int _Y )
        {
            bool _HitResult = false;
            // Expects AllBands to hold the eight handles added by Init. The loop stops at the
            // first handle that reports a hit. Because HitTest also sets the cursor and drag
            // state, handles after it are not polled in that call.
            for (int _i = 0; _i < 8; _i++)
            {
                if (_HitResult = AllBands[_i].HitTest(_X, _Y))
                {
                    return _HitResult;
                }
            }
            return _HitResult;
            
        }

        /// <summary>
        /// LeftTop, LeftMid, LeftBot, MiddleTop and RightTop drag the object; MiddleBot, RightMid
        /// and RightBot resize it.
        /// </summary>
        void LeftTop_OnBandLocationChanged(Band _Band, MouseTracker _MouseTrace)
        {
            MoveControl(_Band, _MouseTrace);
        }

        void LeftMid_OnBandLocationChanged(Band _Band, MouseTracker _MouseTrace)
        {
            MoveControl(_Band, _MouseTrace);
        }

        void LeftBot_OnBandLocationChanged(Band _Band, MouseTracker _MouseTrace)
        {
            MoveControl(_Band, _MouseTrace);
        }

        void MiddleTop_OnBandLocationChanged(Band _Band, MouseTracker _MouseTrace)
        {
            MoveControl(_Band, _MouseTrace);
        }

        void RightTop_OnBandLocationChanged(Band _Band, MouseTracker _MouseTrace)
        {
            MoveControl(_Band, _MouseTrace);
        }

        void MiddleBot_OnBandLocationChanged(Band _Band, MouseTracker _MouseTrace)
        {
            ResizeControl(_Band, _MouseTrace);
        }

        void RightMid_OnBandLocationChanged(Band _Band, MouseTracker _MouseTrace)
        {
            ResizeControl(_Band, _MouseTrace);
        }

        void RightBot_OnBandLocationChanged(Band _Band, MouseTracker _MouseTrace)
        {
            ResizeControl(_Band, _MouseTrace);
        }

        public virtual void SetLocation(int _X, int _Y)
        {
            // Skips the write when the position is unchanged; the handles are not moved here
            // either.
            if (LabelObject.Location.X != _X || LabelObject.Location.Y != _Y)
            {
                LabelObject.Location = new Point(_X, _Y);
                m_BoundingRectangle = new Rectangle(Location.X, Location.Y, Size.Width, Size.Height);
            }
        }

        public virtual void MoveLocationByPixels(int _XPixels, int _YPixels)
        {
            if (!IsEditable)
                return;
            // A zero offset on both axes leaves the object and frame untouched.
            if (_XPixels != 0 || _YPixels != 0)
            {
                LabelObject.Location = new Point(this.Location.X + _XPixels, this.Location.Y + _YPixels);
                m_BoundingRectangle = new Rectangle(Location.X, Location.Y, Size.Width, Size.Height);
            }
        }

        public virtual void SetSize(int _WIDTH, int _HEIGHT)
        {
            if (LabelObject.Size.Width != _WIDTH || LabelObject.Size.Height != _HEIGHT)
            {
                LabelObject.Size = new Size(_WIDTH, _HEIGHT);
                m_BoundingRectangle = new Rectangle(Location.X, Location.Y, Size.Width, Size.Height);
            }
        }

        public virtual void ResizeByPixels(int _WIDTHPixels, int _HEIGHTPixels)
        {
            if (!IsEditable)
                return;
            if (_WIDTHPixels != 0 || _HEIGHTPixels != 0)
            {
                // Each axis is checked on its own, and a step that would leave it under 10 pixels
                // is dropped, not clamped. For example, width 12 with -5 would give 7, so the
                // width stays 12 while a valid height change still applies. A dimension already
                // under 10 changes only when one step brings it to 10 or more.
                if (this.LabelObject.Size.Width + _WIDTHPixels < 10)
                    _WIDTHPixels = 0;
                if (LabelObject.Size.Height + _HEIGHTPixels < 10)
                    _HEIGHTPixels = 0;
                LabelObject.Size = new Size(LabelObject.Size.Width + _WIDTHPixels, LabelObject.Size.Height + _HEIGHTPixels);
                m_BoundingRectangle = new Rectangle(Location.X, Location.Y, Size.Width, Size.Height);

            }
        }

        protected virtual void HandleMouseDown(MouseButtons _MouseButton, Point _CurrentPostion)
        {
            if (!IsEditable)
                return;
            if (_MouseButton == MouseButtons.Left)
            {
                MouseTrace.MouseCurrentPostion = new Point(_CurrentPostion.X, _CurrentPostion.Y);

                // Same step logic as in Band: the delta is measured from the previous poll, not
                // from the press.
                int _MousePositionChangeX = _CurrentPostion.X - MouseTrace.MousePreviousPosition.X;
                int _MousePositionChangeY = _CurrentPostion.Y - MouseTrace.MousePreviousPosition.Y;

                int _NewLocationX = Location.X + _MousePositionChangeX;
                int _NewLocationY = Location.Y + _MousePositionChangeY;

                if (_NewLocationX != 0 || _NewLocationY != 0)
                {
                    // The snapshot is built before the move, so its MousePositionChangeX/Y carry
                    // the step being applied.
                    MouseTracker _MouseTrace = new MouseTracker(Control.MouseButtons, this.MouseTrace.IsMouseDown, MouseTrace.MousePressedAtPostion, this.MouseTrace.MouseCurrentPostion, this.MouseTrace.MousePreviousPosition, this.MouseTrace.MousePressedAtPostion, _MousePositionChangeX, _MousePositionChangeY);

                    // SetLocation updates only the object and the frame; the handles stay put
                    // until UpdateRubberBandLocation runs.
                    SetLocation(_NewLocationX, _NewLocationY);

                    if (OnLabelCanvasObjectLocationChanged != null)
                    {
                        OnLabelCanvasObjectLocationChanged(LabelCanvasObject, _MouseTrace);
                    }
                }
                // Advancing the previous position keeps each drag step incremental.
                MouseTrace.MousePreviousPosition = new Point(_CurrentPostion.X, _CurrentPostion.Y);
            }
        }
    }
}

#region using...

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ElteRio.Barcoder.BarcodeDesigner
{
    /// <summary>
    /// A label canvas element wrapping a BarcodeObject; position, size and visibility are read from
    /// and written to that object, so the control and the object never hold separate copies.
    /// </summary>
    public class BarcodeControl : RubberBand, ILabelCanvasObject
    {
        #region Members

        /// <summary>
        /// Replaced by the constructor that takes a BarcodeObject; only the other constructors keep
        /// this default instance.
        /// </summary>
        private BarcodeObject m_Barcode = new BarcodeObject();

        public override ILabelObject LabelObject
        {
            get { return m_Barcode; }
        }

        public BarcodeObject Barcode
        {
            get { return m_Barcode; }
        }

        public override bool Visible
        {
            get { return m_Barcode.Visible; }
            set { m_Barcode.Visible = value; }
        }

        public override Point Location
        {
            get { return m_Barcode.Location; }
            protected set { m_Barcode.Location = value; }
        }

        public override Size Size
        {
            get { return m_Barcode.Size; }
            set { m_Barcode.Size = value; }
        }

        #region Events

        /// <summary>
        ///     It handles canvas object is activated by user event
        /// </summary>
        public event LabelCanvasObjectActivated OnLabelCanvasObjectActivated;


        /// <summary>
        ///     It handles canvas object is deactivated by user event
        /// </summary>
        public event LabelCanvasObjectDeactivated OnLabelCanvasObjectDeactivated;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Calls Init with a null canvas, so SetLocation and SetSize would reach
        /// m_CanvasControl.UpdateCanvas whenever the stored location or size differs from the
        /// requested one.
        /// </summary>
        private BarcodeControl ()
        {
            Init(null, 0, 0);
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="_LabelCanvasControl">
        ///     Canvas.
        /// </param>
        public BarcodeControl(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
            : base(_LabelCanvasControl, _X, _Y, 200, 50)
        {
            Init(_LabelCanvasControl, _X, _Y);
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="_LabelCanvasControl">
        ///     Canvas.
        /// </param>
        public BarcodeControl(LabelDrawingCanvasControl _LabelCanvasControl, BarcodeObject _Barcode, int _X, int _Y)
            : base(_LabelCanvasControl, _X, _Y, 200, 50)
        {
            // Assigned before anything else so that Visible, SetLocation and SetSize below act on
            // the supplied object rather than the default one.
            m_Barcode = _Barcode;

            LabelCanvasObject = this;

            // Writes the object's own value back through the property, which stores it on the same
            // object.
            Visible = m_Barcode.Visible;

            //Set Location
            SetLocation(_X, _Y);

            //Set Size
            SetSize(m_Barcode.Size.Width, m_Barcode.Size.Height);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Shared by the parameterless and coordinate constructors; the canvas argument is not used
        /// here, and the default size of 200 by 50 matches the base call.
        /// </summary>
        private void Init(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
        {
            LabelCanvasObject = this;

            Visible = true;

            //Set Location
            SetLocation(_X, _Y);

            //Set Size
            SetSize(200, 50);
        }

        #endregion

        #region Move and Resize member methods

        /// <summary>
        ///     It sets Barcode location.
        /// </summary>
        /// <param name="_X">
        ///     X axis location in pixels.
        /// </param>
        /// <param name="_Y">
        ///     Y axis location in pixels.
        /// </param>
        public override void SetLocation(int _X, int _Y)
        {
            // Skips the move, band update and canvas redraw when the position is unchanged, so
            // repeated calls with the same point cost nothing.
            if (LabelObject.Location.X != _X || LabelObject.Location.Y != _Y)
            {
                base.SetLocation(_X, _Y);

                //Update Rubber Band Location
                UpdateRubberBandLocation();

                //Refresh Canvas
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It moves barcode by pixels.
        /// </summary>
        /// <param name="_XPixels">
        ///     By how many pixels X axis must be moved.
        /// </param>
        /// <param name="_YPixels">
        ///     By how many pixels Y axis must be moved.
        /// </param>
        public override void MoveLocationByPixels(int _XPixels, int _YPixels)
        {
            // A zero offset on both axes is a no-op and triggers no redraw.
            if (_XPixels != 0 || _YPixels != 0)
            {
                //Move Barcode
                base.MoveLocationByPixels(_XPixels, _YPixels);

                //Update Rubber Band Location
                UpdateRubberBandLocation();

                //Refresh Canvas
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It sets Barcode size.
        /// </summary>
        /// <param name="_WIDTH">
        ///     Barcode width in pixels.
        /// </param>
        /// <param name="_HEIGHT">
        ///     Barcode height in pixels.
        /// </param>
        public override void SetSize(int _WIDTH, int _HEIGHT)
        {
            //Check Minimum size
            if (_WIDTH < 10)
            {
                // Both sides are clamped to at least 10 pixels, so a drag past the opposite edge
                // yields a 10 pixel box, never a zero or negative one. For example, width 12
                // dragged by -30 gives 10, not -18.
                _WIDTH = 10;
            }

            if (_HEIGHT < 10)
            {
                _HEIGHT = 10;
            }

            // Compared after clamping, so a request that clamps to the current size causes no
            // redraw.
            if (LabelObject.Size.Width != _WIDTH || LabelObject.Size.Height != _HEIGHT)
            {
                //Set Barcode Size
                base.SetSize(_WIDTH, _HEIGHT);

                //Update Rubber Band Size
                UpdateRubberBandLocation();
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It resizes Barcode object by pixels.
        /// </summary>
        /// <param name="_WIDTHPixels">
        ///     By how many pixels must be resized.
        /// </param>
        /// <param name="_HEIGHTPixels">
        ///     By how many pixels must be resized.
        /// </param>
        public override void ResizeByPixels(int _WIDTHPixels, int _HEIGHTPixels)
        {
            if (_WIDTHPixels != 0 || _HEIGHTPixels != 0)
            {
                //Resize Barcode
                base.ResizeByPixels(_WIDTHPixels, _HEIGHTPixels);

                //Update Rubber Band Location
                UpdateRubberBandLocation();
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It moves barcode control.
        /// </summary>
        protected override void MoveControl(Band _Band, MouseTracker _MouseTrace)
        {
            enRubberBandType _BandType = _Band.BandType;
            // Any handle on the left or top edge drags the whole box; the size stays the same. The
            // remaining handles are handled by ResizeControl.
            if (_BandType == enRubberBandType.LeftTop | _BandType == enRubberBandType.LeftMid | _BandType == enRubberBandType.LeftBot | _BandType == enRubberBandType.MiddleTop | _BandType == enRubberBandType.RightTop)
            {
                // MousePositionChangeX and Y are the step since the last mouse event, so each call
                // adds one step to the current position.
                SetLocation(Location.X + _MouseTrace.MousePositionChangeX, Location.Y + _MouseTrace.MousePositionChangeY);
            }
        }

        /// <summary>
        ///     It Resizes barcode control.
        /// </summary>
        protected override void ResizeControl(Band _Band, MouseTracker _MouseTrace)
        {
            // Only the right and bottom handles resize, and only along the axes they face, so the
            // top left corner stays in place.
            switch (_Band.BandType)
            {
                case enRubberBandType.RightMid:
                    SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height);
                    break;

                case enRubberBandType.MiddleBot:
                    SetSize(Size.Width, Size.Height + _MouseTrace.MousePositionChangeY);
                    break;

                case enRubberBandType.RightBot:
                    // Both axes change together, and SetSize clamps each one separately to the
                    // minimum of 10.
                    SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height + _MouseTrace.MousePositionChangeY);
                    break;
            }
        }

        #endregion

        #region ILabelCanvasObject Members

        /// <summary>
        ///     It draws barcode object.
        /// </summary>
        /// <param name="Gfx">
        ///     Graphics
        /// </param>
        public virtual void Draw(Graphics Gfx)
        {
            // Nothing is painted when there is no Graphics or the object is hidden, and the rubber
            // band is then not drawn either.
            if (Gfx == null || !Visible)
            {
                return;
            }

            // Any exception while painting is swallowed, so one element that fails to paint does
            // not stop the rest of the canvas from being drawn.
            try
            {
                // The band is drawn after the barcode so that the handles appear on top of it.
                LabelPaintHelper.Paint(Gfx, Barcode, Point.Empty, true);

                //Draw Rubber band
                DrawRubberBand(Gfx);
            }
            catch
            {
            }
        }

        /// <summary>
        ///     Canvas Object mouse hit test.
        /// </summary>
        /// <param name="_X">
        ///     X axis position.
        /// </param>
        /// <param name="_Y">
        ///     Y axis position.
        /// </param>
        /// <returns>
        ///     True if is hit.
        ///     False if is not hit.
        /// </returns>
        public virtual bool HitTest(int _X, int _Y)
        {
            // A hidden element cannot be hit, so it can be neither selected nor dragged.
            if (!Visible)
            {
                return false;
            }

            bool _IsHit = false;

            //IF RUBBER BAND IS HIT RETURN
            if ((_IsHit = HitTestRubberBand(_X, _Y)))
            {
                return _IsHit;
            }
            else
            {

                // While a drag that started here is in progress, the pointer may leave the box, so
                // the drag continues on the left button alone, without a bounds test.
                if (MouseTrace.IsMouseDown)
                {
                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        HandleMouseDown(Control.MouseButtons, Cursor.Position);
                        return _IsHit = true;
                    }
                    else
                    {
                        // The left button was released elsewhere, so the drag state is cleared
                        // before testing the box again.
                        MouseTrace.IsMouseDown = false;
                    }
                }

                // _X and _Y are tested against the box here, while the drag code uses
                // Cursor.Position, which is in screen coordinates.
                _IsHit = BoundingRectangle.Contains(_X, _Y);

                if (_IsHit)
                {
                    if (CanvasControl.Cursor != Cursors.Hand)
                    {
                        CanvasControl.Cursor = Cursors.Hand;
                    }

                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        // All three tracker positions are set to the same point, with zero change,
                        // so the first move measures from where the press happened.
                        Point _Pos = new Point(Cursor.Position.X, Cursor.Position.Y);

                        if (!MouseTrace.IsMouseDown)
                        {
                            //Get current position
                            MouseTrace.MousePressedAtPostion = new Point(_Pos.X, _Pos.Y);

                            MouseTrace.MouseCurrentPostion = new Point(_Pos.X, _Pos.Y);

                            MouseTrace.MousePreviousPosition = new Point(_Pos.X, _Pos.Y);

                            MouseTrace.MousePositionChangeX = 0;
                            MouseTrace.MousePositionChangeY = 0;

                            //Set Move Rubber Band flag to true as mouse is down
                            MouseTrace.IsMouseDown = true;

                            //Activate this barcode
                            Activate();
                            // A new press only selects the element and starts tracking; movement
                            // begins on the following call.
                            return _IsHit;
                        }
                        else
                        {
                            HandleMouseDown(Control.MouseButtons, _Pos);
                        }
                    }
                }
                else
                {
                    // Leaving the box with no drag active drops any stale pressed state.
                    MouseTrace.IsMouseDown = false;
                }
            }


            return _IsHit;
        }

        /// <summary>
        /// Raises the event only when the state actually changes, so repeated calls notify
        /// subscribers once.
        /// </summary>
        public virtual void Activate()
        {
            if (!Active)
            {
                Active = true;

                if (OnLabelCanvasObjectActivated != null)
                {
                    OnLabelCanvasObjectActivated(this);
                }
            }
        }

        public virtual void Deactivate()
        {
            if (Active)
            {
                Active = false;

                if (OnLabelCanvasObjectDeactivated != null)
                {
                    OnLabelCanvasObjectDeactivated(this);
                }
            }
        }

        #endregion
    }
}

#region using...

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ElteRio.Barcoder.BarcodeDesigner
{
    /// <summary>
    /// A label canvas element wrapping a FieldObject; the default size is 200 by 22, and like the
    /// other elements it keeps a minimum of 10 by 10.
    /// </summary>
    public class FieldControl : RubberBand, ILabelCanvasObject
    {
        #region Members

        private FieldObject m_Field = new FieldObject();

        public override ILabelObject LabelObject
        {
            get { return m_Field; }
        }

        public FieldObject Field
        {
            get { return m_Field; }
        }

        public override bool Visible
        {
            get { return m_Field.Visible; }
            set { m_Field.Visible = value; }
        }

        public override Point Location
        {
            get { return m_Field.Location; }
            protected set
            {
                // Writes only when the value differs, so setting the same location leaves the
                // object untouched.
                if (m_Field.Location != value)
                {
                    m_Field.Location = value;
                }
            }
        }

        public override Size Size
        {
            get { return m_Field.Size; }
            set
            {
                if (m_Field.Size != value)
                {
                    // Unlike the barcode and text controls, this setter goes through SetSize, so
                    // assigned sizes are clamped to 10 and cause a redraw.
                    SetSize(value.Width, value.Height);
                }
            }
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
        /// Calls Init with a null canvas, so the first SetLocation or SetSize that changes a value
        /// reaches m_CanvasControl.UpdateCanvas.
        /// </summary>
        private FieldControl()
        {
            Init(null, 0, 0);
        }


        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="_LabelCanvasControl">
        ///     Canvas.
        /// </param>
        public FieldControl(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
            : base(_LabelCanvasControl, _X, _Y, 200, 22)
        {
            Init(_LabelCanvasControl, _X, _Y);
        }

        /// <summary>
        /// The base starts at 200 by 50, but SetSize below replaces that with the field's stored
        /// size, clamped to at least 10.
        /// </summary>
        public FieldControl(LabelDrawingCanvasControl _LabelCanvasControl, FieldObject _Field, int _X, int _Y)
            : base(_LabelCanvasControl, _X, _Y, 200, 50)
        {
            // Assigned first so that the calls below read and write the supplied field.
            m_Field = _Field;

            LabelCanvasObject = this;

            Visible = m_Field.Visible;

            //Set Location
            SetLocation(_X, _Y);

            //Set Size
            SetSize(m_Field.Size.Width, m_Field.Size.Height);
        }

        #endregion

        #region Initialization

        private void Init(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
        {
            LabelCanvasObject = this;

            Visible = true;

            //Set Location
            SetLocation(_X, _Y);

            //Set Size
            SetSize(200, 22);
        }

        #endregion

        #region Move and Resize member methods

        /// <summary>
        ///     It sets Field location.
        /// </summary>
        /// <param name="_X">
        ///     X axis location in pixels.
        /// </param>
        /// <param name="_Y">
        ///     Y axis location in pixels.
        /// </param>
        public override void SetLocation(int _X, int _Y)
        {
            // The move, band update and canvas redraw happen only when the point differs from the
            // stored one.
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
        ///     It moves Field by pixels.
        /// </summary>
        /// <param name="_XPixels">
        ///     By how many pixels X axis must be moved.
        /// </param>
        /// <param name="_YPixels">
        ///     By how many pixels Y axis must be moved.
        /// </param>
        public override void MoveLocationByPixels(int _XPixels, int _YPixels)
        {
            // A zero offset on both axes causes no move and no redraw.
            if (_XPixels != 0 || _YPixels != 0)
            {
                //Move Field
                base.MoveLocationByPixels(_XPixels, _YPixels);

                //Update Rubber Band Location
                UpdateRubberBandLocation();

                //Refresh Canvas
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It sets Field size.
        /// </summary>
        /// <param name="_WIDTH">
        ///     Field width in pixels.
        /// </param>
        /// <param name="_HEIGHT">
        ///     Field height in pixels.
        /// </param>
        public override void SetSize(int _WIDTH, int _HEIGHT)
        {
            //Check Minimum size
            if (_WIDTH < 10)
            {
                // Clamping keeps the box at least 10 by 10 while the user drags a handle inward;
                // for example, height 15 changed by -20 becomes 10.
                _WIDTH = 10;
            }

            if (_HEIGHT < 10)
            {
                _HEIGHT = 10;
            }

            // Compared after clamping, so an inward drag that is already at the minimum causes no
            // redraw.
            if (LabelObject.Size.Width != _WIDTH || LabelObject.Size.Height != _HEIGHT)
            {
                //Set Field Size
                base.SetSize(_WIDTH, _HEIGHT);

                //Update Rubber Band Size
                UpdateRubberBandLocation();
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It resizes Field object by pixels.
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
                //Resize Field
                base.ResizeByPixels(_WIDTHPixels, _HEIGHTPixels);

                //Update Rubber Band Location
                UpdateRubberBandLocation();
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It moves Field control.
        /// </summary>
        protected override void MoveControl(Band _Band, MouseTracker _MouseTrace)
        {
            enRubberBandType _BandType = _Band.BandType;
            // Left or top handles move the box instead of resizing it, and its size is unchanged.
            if (_BandType == enRubberBandType.LeftTop | _BandType == enRubberBandType.LeftMid | _BandType == enRubberBandType.LeftBot | _BandType == enRubberBandType.MiddleTop | _BandType == enRubberBandType.RightTop)
            {
                // Adds the change since the last mouse event, so the box follows the pointer step
                // by step.
                SetLocation(Location.X + _MouseTrace.MousePositionChangeX, Location.Y + _MouseTrace.MousePositionChangeY);
            }
        }

        /// <summary>
        ///     It sets Field size.
        /// </summary>
        protected override void ResizeControl(Band _Band, MouseTracker _MouseTrace)
        {
            // Only the right and bottom handles resize, which keeps the top left corner in place.
            switch (_Band.BandType)
            {
                case enRubberBandType.RightMid:
                    SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height);
                    break;

                case enRubberBandType.MiddleBot:
                    SetSize(Size.Width, Size.Height + _MouseTrace.MousePositionChangeY);
                    break;

                case enRubberBandType.RightBot:
                    SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height + _MouseTrace.MousePositionChangeY);
                    break;
            }
        }

        #endregion

        #region ILabelCanvasObject Members

        public virtual void Draw(Graphics Gfx)
        {
            // Hidden elements, or a call with no Graphics, draw neither the field nor its handles.
            if (Gfx == null || !Visible)
            {
                return;
            }

            // Painting errors are swallowed so the rest of the canvas still draws.
            try
            {
                LabelPaintHelper.Paint(Gfx, Field, Point.Empty, true);
                DrawRubberBand(Gfx);
            }
            catch
            {
            }
        }

        public virtual bool HitTest(int _X, int _Y)
        {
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
                // A drag in progress continues while the left button is held, even when the
                // pointer has left the box.
                if (MouseTrace.IsMouseDown)
                {
                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        HandleMouseDown(Control.MouseButtons, Cursor.Position);
                        return _IsHit = true;
                    }
                    else
                    {
                        MouseTrace.IsMouseDown = false;
                    }
                }

                // Tests the canvas point; the drag code below uses screen coordinates from
                // Cursor.Position.
                _IsHit = BoundingRectangle.Contains(_X, _Y);

                if (_IsHit)
                {
                    if (CanvasControl.Cursor != Cursors.Hand)
                    {
                        CanvasControl.Cursor = Cursors.Hand;
                    }

                    if (Control.MouseButtons == MouseButtons.Left)
                    {
                        Point _Pos = new Point(Cursor.Position.X, Cursor.Position.Y);

                        // The first press records one starting point with zero change and selects
                        // the field; dragging starts on the next call.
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

                            //Activate this field
                            Activate();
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
                    // A pointer outside the box with no active drag clears the pressed flag.
                    MouseTrace.IsMouseDown = false;
                }
            }

            return _IsHit;
        }

        /// <summary>
        /// The event is raised only when the state changes.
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

#region using...

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ElteRio.Barcoder.BarcodeDesigner
{
    /// <summary>
    /// A label canvas element wrapping a TextObject; the default size is 150 by 22, and the minimum
    /// is 10 by 10.
    /// </summary>
    public class TextControl : RubberBand, ILabelCanvasObject
    {
        #region Members

        /// <summary>
        /// Replaced when the constructor that takes a TextObject is used.
        /// </summary>
        private TextObject m_Text = new TextObject();

        public override ILabelObject LabelObject
        {
            get { return m_Text; }
        }

        /// <summary>
        /// This property hides Control.Text if RubberBand derives from Control, so it returns the
        /// TextObject, not a string.
        /// </summary>
        public TextObject Text
        {
            get { return m_Text; }
        }

        public override bool Visible
        {
            get { return m_Text.Visible; }
            set { m_Text.Visible = value; }
        }

        public override Point Location
        {
            get { return m_Text.Location; }
            protected set { m_Text.Location = value; }
        }

        public override Size Size
        {
            get { return m_Text.Size; }
            // Writes straight to the object, without clamping or a redraw; use SetSize to enforce
            // the minimum.
            set { m_Text.Size = value; }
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
        private TextControl()
        {
            Init(null, 0, 0);
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        public TextControl(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
            : base(_LabelCanvasControl, _X, _Y, 150, 22)
        {
            Init(_LabelCanvasControl, _X, _Y);
        }

        /// <summary>
        ///     Constructor.
        /// </summary>
        public TextControl(LabelDrawingCanvasControl _LabelCanvasControl, TextObject _Text, int _X, int _Y)
            : base(_LabelCanvasControl, _X, _Y, 200, 50)
        {
            // Assigned first so that the calls below act on the supplied object.
            m_Text = _Text;

            LabelCanvasObject = this;

            Visible = m_Text.Visible;

            //Set Location
            SetLocation(_X, _Y);

            //Set Size
            SetSize(m_Text.Size.Width, m_Text.Size.Height);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// The default size of 150 by 22 matches the base call; the canvas argument is not used
        /// here.
        /// </summary>
        private void Init(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
        {
            LabelCanvasObject = this;

            Visible = true;

            //Set Location
            SetLocation(_X, _Y);

            //Set Size
            SetSize(150, 22);
        }

        #endregion

        #region Move and Resize member methods

        /// <summary>
        ///     It sets Text location.
        /// </summary>
        /// <param name="_X">
        ///     X axis location in pixels.
        /// </param>
        /// <param name="_Y">
        ///     Y axis location in pixels.
        /// </param>
        public override void SetLocation(int _X, int _Y)
        {
            // An unchanged position skips the band update and the redraw.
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
        ///     It moves Text by pixels.
        /// </summary>
        /// <param name="_XPixels">
        ///     By how many pixels X axis must be moved.
        /// </param>
        /// <param name="_YPixels">
        ///     By how many pixels Y axis must be moved.
        /// </param>
        public override void MoveLocationByPixels(int _XPixels, int _YPixels)
        {
            // A zero offset on both axes is ignored, with no redraw.
            if (_XPixels != 0 || _YPixels != 0)
            {
                base.MoveLocationByPixels(_XPixels, _YPixels);

                //Update Rubber Band Location
                UpdateRubberBandLocation();

                //Refresh Canvas
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It sets Text size.
        /// </summary>
        /// <param name="_WIDTH">
        ///     Text width in pixels.
        /// </param>
        /// <param name="_HEIGHT">
        ///     Text height in pixels.
        /// </param>
        public override void SetSize(int _WIDTH, int _HEIGHT)
        {
            //Check Minimum size
            if (_WIDTH < 10)
            {
                // Neither side drops below 10 pixels; for example, width 20 dragged by -50 becomes
                // 10.
                _WIDTH = 10;
            }

            if (_HEIGHT < 10)
            {
                _HEIGHT = 10;
            }

            // Compared after clamping, so no redraw happens when the clamped size equals the
            // current one.
            if (LabelObject.Size.Width != _WIDTH || LabelObject.Size.Height != _HEIGHT)
            {
                base.SetSize(_WIDTH, _HEIGHT);

                //Update Rubber Band Size
                UpdateRubberBandLocation();
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It resizes Text object by pixels.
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
                base.ResizeByPixels(_WIDTHPixels, _HEIGHTPixels);

                //Update Rubber Band Location
                UpdateRubberBandLocation();
                m_CanvasControl.UpdateCanvas();
            }
        }

        /// <summary>
        ///     It Moves Text control.
        /// </summary>
        protected override void MoveControl(Band _Band, MouseTracker _MouseTrace)
        {
            enRubberBandType _BandType = _Band.BandType;
            // Handles on the left or top edge move the text box; its size is kept.
            if (_BandType == enRubberBandType.LeftTop | _BandType == enRubberBandType.LeftMid | _BandType == enRubberBandType.LeftBot | _BandType == enRubberBandType.MiddleTop | _BandType == enRubberBandType.RightTop)
            {
                SetLocation(Location.X + _MouseTrace.MousePositionChangeX, Location.Y + _MouseTrace.MousePositionChangeY);
            }
        }

        /// <summary>
        ///     It Resizes Text control.
        /// </summary>
        protected override void ResizeControl(Band _Band, MouseTracker _MouseTrace)
        {
            // Right and bottom handles grow or shrink the box from its fixed top left corner.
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

        /// <summary>
        ///     It draws Text object.
        /// </summary>
        /// <param name="Gfx">
        ///     Graphics
        /// </param>
        public virtual void Draw(Graphics Gfx)
        {
            // A hidden element, or a call with no Graphics, draws nothing, handles included.
            if (Gfx == null || !Visible)
            {
                return;
            }

            // Painting failures are swallowed so the canvas redraw finishes.
            try
            {
                LabelPaintHelper.Paint(Gfx, Text, Point.Empty, true);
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
                // An active drag keeps going while the left button is held, even outside the box.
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

                // Checks the canvas point; drag tracking uses screen coordinates.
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

                        // The first press fixes the starting point with zero change and selects
                        // the text; movement begins on the next call.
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

                            //Activate this text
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
                    // Outside the box with no drag active, the pressed flag is cleared.
                    MouseTrace.IsMouseDown = false;
                }
            }

            return _IsHit;
        }

        /// <summary>
        ///     It handles when text object located on canvas is activated
        /// </summary>
        public virtual void Activate()
        {
            // Subscribers are told only when the state changes from inactive to active.
            if (!Active)
            {
                Active = true;

                if (OnLabelCanvasObjectActivated != null)
                {
                    OnLabelCanvasObjectActivated(this);
                }

                return;
            }
        }

        /// <summary>
        ///     It handles when text object located on canvas is deactivated
        /// </summary>
        public virtual void Deactivate()
        {
            // Raises the deactivation event only when the element was active.
            if (Active)
            {
                Active = false;

                if (OnLabelCanvasObjectDeactivated != null)
                {
                    OnLabelCanvasObjectDeactivated(this);
                }

                return;
            }
        }

        #endregion
    }
}

/*
 * Places an oval element on the label design canvas as an object that can be dragged and resized
 * by its rubber-band handles. Visibility, location and size are stored in the wrapped OvalObject,
 * so the control forwards its properties to it. HitTest interprets each pointer position as a
 * handle drag, a continuing body drag or a new press, and a new press activates the control and
 * raises its event. SetLocation and SetSize apply only real changes, then re-place the handles and
 * repaint the canvas, while Draw paints the oval followed by its handles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeDesigner
{
	public class OvalControl : RubberBand, ILabelCanvasObject
	{
		#region [LabelCanvasObject_Events]
		public event LabelCanvasObjectActivated OnLabelCanvasObjectActivated;
		public event LabelCanvasObjectDeactivated OnLabelCanvasObjectDeactivated;
		#endregion

		#region [ILabelCanvasObject_Members]
		public override ILabelObject LabelObject { get { return m_Oval; } }
		public OvalObject Oval { get { return m_Oval; } }

		public override bool Visible
		{
			get { return m_Oval.Visible; }
			set { m_Oval.Visible = value; }
		}

		public override Point Location
		{
			get { return m_Oval.Location; }
			protected set
			{
				m_Oval.Location = value;
			}
		}

		public override Size Size
		{
			get
			{
				return m_Oval.Size;
			}
			set
			{
				// Direct write to the OvalObject: unlike SetSize it does not enforce the 10-pixel
				// minimum, re-place the handles or repaint.
				m_Oval.Size = value;
			}
		}
		#endregion

		private OvalObject m_Oval = new OvalObject();

		private OvalControl()
			: base()
		{
			Init(null, 0, 0);
		}

		/// <summary>
		/// The base receives the same 100x80 default that Init later applies.
		/// </summary>
		public OvalControl(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
			: base(_LabelCanvasControl, _X, _Y, 100, 80)
		{
			Init(_LabelCanvasControl, _X, _Y);
		}

		public OvalControl(LabelDrawingCanvasControl _LabelCanvasControl, OvalObject _Oval, int _X, int _Y)
			: base(_LabelCanvasControl, _X, _Y, 200, 50)
		{
			m_Oval = _Oval;

			LabelCanvasObject = this;
			Visible = m_Oval.Visible;
			SetLocation(_X, _Y);
			// The base's 200x50 is replaced by the oval's stored size, so a loaded OvalObject
			// keeps its dimensions.
			SetSize(m_Oval.Size.Width, m_Oval.Size.Height);
		}

		private void Init(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
		{
			LabelCanvasObject = this;
			Visible = true;
			SetLocation(_X, _Y);
			SetSize(100, 80);
		}

		public override void SetLocation(int _X, int _Y)
		{
			if ((LabelObject.Location.X != _X) || (LabelObject.Location.Y != _Y))
			{
				base.SetLocation(_X, _Y);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}

		public override void MoveLocationByPixels(int _XPixels, int _YPixels)
		{
			if ((_XPixels != 0) || (_YPixels != 0))
			{
				base.MoveLocationByPixels(_XPixels, _YPixels);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}

		/// <summary>
		/// Each side is clamped to at least 10 before the comparison; for example SetSize(100, 3)
		/// becomes 100x10, and an unchanged result causes no repaint.
		/// </summary>
		public override void SetSize(int _WIDTH, int _HEIGHT)
		{
			// Set Limit Min size
			if (_WIDTH < 10) { _WIDTH = 10; }
			if (_HEIGHT < 10) { _HEIGHT = 10; }

			if ((LabelObject.Size.Width != _WIDTH) || (LabelObject.Size.Height != _HEIGHT))
			{
				base.SetSize(_WIDTH, _HEIGHT);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}

		public override void ResizeByPixels(int _WIDTHPixels, int _HEIGHTPixels)
		{
			if ((_WIDTHPixels != 0) || (_HEIGHTPixels != 0))
			{
				base.ResizeByPixels(_WIDTHPixels, _HEIGHTPixels);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}

		/// <summary>
		/// Left and top handles move the oval by the mouse delta; the resizing handles are handled
		/// in ResizeControl.
		/// </summary>
		protected override void MoveControl(Band _Band, MouseTracker _MouseTrace)
		{
			switch (_Band.BandType)
			{
				case enRubberBandType.LeftTop:
				case enRubberBandType.LeftMid:
				case enRubberBandType.LeftBot:
				case enRubberBandType.MiddleTop:
				case enRubberBandType.RightTop:
				 
					SetLocation(Location.X + _MouseTrace.MousePositionChangeX, Location.Y + _MouseTrace.MousePositionChangeY);
					break;
			}
		}

		/// <summary>
		/// The right edge changes the width, the bottom edge the height and the bottom-right corner
		/// both, with the top-left corner fixed; for example 100x80 dragged on RightBot by -95, +20
		/// becomes 10x100 after clamping.
		/// </summary>
		protected override void ResizeControl(Band _Band, MouseTracker _MouseTrace)
		{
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

		/// <summary>
		/// Draws the oval at zero offset and then its handles; any exception is swallowed.
		/// </summary>
		public virtual void Draw(Graphics Gfx)
		{
			if (Gfx == null) { return; }

			if (!Visible) { return; }

			try
			{
				LabelPaintHelper.Paint(Gfx, Oval, Point.Empty, false);
				DrawRubberBand(Gfx);
			}
			catch { }
		}

		/// <summary>
		/// The handle test comes first so that resizing takes priority over moving the body.
		/// </summary>
		public virtual bool HitTest(int _X, int _Y)
		{
			if (!Visible) { return false; }

			bool bIsIn = false;

			// check if rubber band's been selected
			bIsIn = HitTestRubberBand(_X, _Y);
			if (bIsIn) { return bIsIn; }

			// if mouse still down and left mouse's pressed then move object
			if (MouseTrace.IsMouseDown)
			{
				// If left mouse button is pressed then handle MouseDown
				if (Control.MouseButtons == MouseButtons.Left)
				{
					// An ongoing drag continues while the left button is held, even outside the
					// bounds, so quick moves keep the oval attached; a released button ends it.
					HandleMouseDown(Control.MouseButtons, Cursor.Position);
					bIsIn = true;
					return bIsIn;
				}
				else
				{
					MouseTrace.IsMouseDown = false;
				}
			}

			bIsIn = BoundingRectangle.Contains(_X, _Y);
			if (bIsIn)
			{
				// Update world cursor
				if (CanvasControl.Cursor != Cursors.Hand)
				{
					CanvasControl.Cursor = Cursors.Hand;
				}

				// if mouse is down and move ...
				if (Control.MouseButtons == MouseButtons.Left)
				{
					// Setup previous position tracker
					Point CurrentMouseLocation = new Point(Cursor.Position.X, Cursor.Position.Y);

					// The first left press inside the bounds only sets up the tracker with zero
					// delta and activates, so the oval does not jump on the click.
					if (!MouseTrace.IsMouseDown)
					{
						// Init MousePress
						MouseTrace.MousePressedAtPostion = new Point(CurrentMouseLocation.X, CurrentMouseLocation.Y);
						MouseTrace.MouseCurrentPostion = new Point(CurrentMouseLocation.X, CurrentMouseLocation.Y);
						MouseTrace.MousePreviousPosition = new Point(CurrentMouseLocation.X, CurrentMouseLocation.Y);
						MouseTrace.MousePositionChangeX = 0;
						MouseTrace.MousePositionChangeY = 0;
						MouseTrace.IsMouseDown = true;
						Activate();
						return bIsIn;
					}
					else
					{
						HandleMouseDown(Control.MouseButtons, CurrentMouseLocation);
					}
				}
			}
			else
			{		
				// If mouse move away from object, don't move it around ...
				MouseTrace.IsMouseDown = false;
			}

			return bIsIn;
		}

		public virtual void Activate()
		{
			// The event fires only on the change from inactive to active.
			if (this.Active == false)
			{
				this.Active = true;

				if (OnLabelCanvasObjectActivated != null)
				{
					OnLabelCanvasObjectActivated(this);
				}
			}		
		}

		public virtual void Deactivate()
		{
			if (this.Active)
			{
				this.Active = false;

				if (OnLabelCanvasObjectDeactivated != null)
				{
					OnLabelCanvasObjectDeactivated(this);
				}
			}
		}
	}
}

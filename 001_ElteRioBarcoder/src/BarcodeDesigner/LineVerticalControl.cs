/*
 * Places a vertical line on the label design canvas as an object that can be dragged by its
 * handles and stretched downward. Visibility, location and size are kept in the wrapped
 * LineVerticalObject, and writes to Size pass through SetSize, which keeps the line at least 3
 * wide and 10 high. The canvas passes pointer positions to HitTest, which gives handles priority,
 * continues a drag while the left button stays down and activates the control on a first press
 * inside its bounds. Position and size changes that take effect re-place the handles and repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeDesigner
{
	public class LineVerticalControl : RubberBand, ILabelCanvasObject
	{
		#region [LabelCanvasObject_Events]
		public event LabelCanvasObjectActivated OnLabelCanvasObjectActivated;
		public event LabelCanvasObjectDeactivated OnLabelCanvasObjectDeactivated;
		#endregion

		#region [ILabelCanvasObject_Members]
		public override ILabelObject LabelObject { get { return m_LineV; } }
		public LineVerticalObject LineV { get { return m_LineV; } }

		public override bool Visible
		{
			get { return m_LineV.Visible; }
			set { m_LineV.Visible = value; }
		}

		public override Point Location
		{
			get { return m_LineV.Location; }
			protected set
			{
				m_LineV.Location = value;
			}
		}

		public override Size Size
		{
			get
			{
				return m_LineV.Size;
			}
			set
			{
				// Routing through SetSize applies the minimum size, the handle update and the
				// repaint to property writes as well.
				SetSize(value.Width, value.Height);
			}
		}
		#endregion

		private LineVerticalObject m_LineV = new LineVerticalObject();

		private LineVerticalControl()
			: base()
		{
			Init(null, 0, 0);
		}

		/// <summary>
		/// The base gets the same 3x100 default as Init, so the handles agree with the line from
		/// the start.
		/// </summary>
		public LineVerticalControl(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
			: base(_LabelCanvasControl, _X, _Y, 3, 100)
		{
			Init(_LabelCanvasControl, _X, _Y);
		}

		public LineVerticalControl(LabelDrawingCanvasControl _LabelCanvasControl, LineVerticalObject _LineV, int _X, int _Y)
			: base(_LabelCanvasControl, _X, _Y, 200, 50)
		{
			m_LineV = _LineV;

			LabelCanvasObject = this;
			Visible = m_LineV.Visible;
			SetLocation(_X, _Y);
			// The 200x50 passed to the base is replaced by the stored line's own size, clamped by
			// SetSize.
			SetSize(m_LineV.Size.Width, m_LineV.Size.Height);
		}

		private void Init(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
		{
			LabelCanvasObject = this;
			Visible = true;
			SetLocation(_X, _Y);
			SetSize(3, 100);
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
		/// Width is raised to 3 and height to 10 when smaller; for example SetSize(1, 4) gives
		/// 3x10.
		/// </summary>
		public override void SetSize(int _WIDTH, int _HEIGHT)
		{
			// Set Limit Min size
			if (_WIDTH < 3) { _WIDTH = 3; }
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
				// Goes through SetSize so the minimum holds; for example a 3x100 line resized by
				// 0, -95 ends at 3x10.
				SetSize(LabelObject.Size.Width + _WIDTHPixels, LabelObject.Size.Height + _HEIGHTPixels);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}

		/// <summary>
		/// Handles on the left or top edge move the line by the mouse delta rather than resizing
		/// it.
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
		/// Both the bottom and the bottom-right handle change only the height, so the line
		/// stretches vertically and keeps its width; the right-middle handle is not handled here.
		/// </summary>
		protected override void ResizeControl(Band _Band, MouseTracker _MouseTrace)
		{
			switch (_Band.BandType)
			{
				case enRubberBandType.MiddleBot:
					SetSize(Size.Width, Size.Height + _MouseTrace.MousePositionChangeY);
					break;
				case enRubberBandType.RightBot:
					SetSize(Size.Width, Size.Height + _MouseTrace.MousePositionChangeY);
					break;
			}
		}

		/// <summary>
		/// Paints the line at zero offset followed by its handles; exceptions are swallowed so the
		/// caller's paint continues.
		/// </summary>
		public virtual void Draw(Graphics Gfx)
		{
			if (Gfx == null) { return; }

			if (!Visible) { return; }

			try
			{
				LabelPaintHelper.Paint(Gfx, LineV, Point.Empty, false);
				DrawRubberBand(Gfx);
			}
			catch { }
		}

		/// <summary>
		/// Checks the handles first so that grabbing a handle is handled by the band and not taken
		/// as a body drag.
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
					// Once a drag has started it continues while the left button is held, even
					// after the pointer leaves the bounds; any other button state ends it.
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

					// The first press records identical start, current and previous points with
					// zero delta and activates; nothing moves until the next call.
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
			// The event is raised only when the state actually changes from inactive to active.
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

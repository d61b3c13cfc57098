/*
 * Places a horizontal line on the label design canvas as an object that can be dragged by its
 * handles and stretched sideways. Visibility, location and size are kept in the wrapped
 * LineHorizontalObject, and every write to Size is routed through SetSize, which enforces a
 * minimum of 10 wide and 3 high. HitTest runs the pointer logic: handles first, then a drag that
 * is still in progress, then the line's bounds, where a first left press activates the control.
 * Each actual change re-places the handles and repaints the canvas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeDesigner
{
	public class LineHorizontalControl : RubberBand, ILabelCanvasObject
	{
		#region [LabelCanvasObject_Events]
		public event LabelCanvasObjectActivated OnLabelCanvasObjectActivated;
		public event LabelCanvasObjectDeactivated OnLabelCanvasObjectDeactivated;
		#endregion

		#region [ILabelCanvasObject_Members]
		public override ILabelObject LabelObject { get { return m_LineH; } }
		public LineHorizontalObject LineH { get { return m_LineH; } }

		public override bool Visible
		{
			get { return m_LineH.Visible; }
			set { m_LineH.Visible = value; }
		}

		public override Point Location
		{
			get { return m_LineH.Location; }
			protected set
			{
				m_LineH.Location = value;
			}
		}

		public override Size Size
		{
			get
			{
				return m_LineH.Size;
			}
			set
			{
				// Unlike a plain field write, this goes through SetSize, so the minimum size and
				// the repaint also apply to property assignments.
				SetSize(value.Width, value.Height);
			}
		}
		#endregion

		private LineHorizontalObject m_LineH = new LineHorizontalObject();

		private LineHorizontalControl()
			: base()
		{
			Init(null, 0, 0);
		}

		/// <summary>
		/// The base receives the same 150x3 default that Init applies, so the handles start out
		/// matching the line.
		/// </summary>
		public LineHorizontalControl(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
			: base(_LabelCanvasControl, _X, _Y, 150, 3)
		{
			Init(_LabelCanvasControl, _X, _Y);
		}

		public LineHorizontalControl(LabelDrawingCanvasControl _LabelCanvasControl, LineHorizontalObject _LineH, int _X, int _Y)
			: base(_LabelCanvasControl, _X, _Y, 200, 50)
		{
			m_LineH = _LineH;

			LabelCanvasObject = this;
			Visible = m_LineH.Visible;
			SetLocation(_X, _Y);
			// The 200x50 given to the base is overwritten here by the stored line's size, clamped
			// by SetSize.
			SetSize(m_LineH.Size.Width, m_LineH.Size.Height);
		}

		private void Init(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
		{
			LabelCanvasObject = this;
			Visible = true;
			SetLocation(_X, _Y);
			SetSize(150, 3);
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
		/// A height below 3 or a width below 10 is raised; for example SetSize(6, 1) yields 10x3.
		/// </summary>
		public override void SetSize(int _WIDTH, int _HEIGHT)
		{
			// Set Limit Min size
			if (_WIDTH < 10) { _WIDTH = 10; }
			if (_HEIGHT < 3) { _HEIGHT = 3; }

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
				// Resizing by pixels goes through SetSize, so the minimum applies; for example a
				// 150x3 line resized by -145, 0 ends at 10x3.
				SetSize(LabelObject.Size.Width + _WIDTHPixels, LabelObject.Size.Height + _HEIGHTPixels);
				UpdateRubberBandLocation();
				m_CanvasControl.UpdateCanvas();
			}
		}

		/// <summary>
		/// The left and top handles move the line by the mouse delta; the remaining handles are
		/// ignored here.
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
		/// Both handled cases change only the width, so dragging the bottom-right corner stretches
		/// the line horizontally and its height stays as set.
		/// </summary>
		protected override void ResizeControl(Band _Band, MouseTracker _MouseTrace)
		{
			switch (_Band.BandType)
			{
				case enRubberBandType.RightMid:
					SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height);
					break;
				case enRubberBandType.RightBot:
					SetSize(Size.Width + _MouseTrace.MousePositionChangeX, Size.Height);
					break;
			}
		}

		/// <summary>
		/// The line is painted at zero offset and then its handles; any exception is swallowed.
		/// </summary>
		public virtual void Draw(Graphics Gfx)
		{
			if (Gfx == null) { return; }

			if (!Visible) { return; }

			try
			{
				LabelPaintHelper.Paint(Gfx, LineH, Point.Empty, false);
				DrawRubberBand(Gfx);
			}
			catch { }
		}

		/// <summary>
		/// Handles are tested before the body, so a press on a handle is handled by the band and is
		/// not treated as a move.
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
					// A drag in progress keeps going while the left button is held, even outside
					// the bounds; a different button state clears it.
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

					// A new press stores identical press, current and previous points with zero
					// delta and activates, so the line does not jump on the first click.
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
			// Raises the event only on a real state change, so repeated activation stays silent.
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

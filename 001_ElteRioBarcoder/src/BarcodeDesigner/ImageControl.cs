/*
 * Places an image element on the label design canvas as an object that can be dragged and resized
 * by its rubber-band handles. Visibility, location and size live in the wrapped ImageObject, so
 * the properties forward to it and the control keeps no copy of its own. The canvas passes pointer
 * positions to HitTest, which treats each one as a handle drag, a body drag or a new press, and
 * activates the control on a first press. Each real change of position or size re-places the
 * handles and repaints the canvas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Barcoder.BarcodeDesigner
{
	public class ImageControl : RubberBand, ILabelCanvasObject
	{
		#region [LabelCanvasObject_Events]
		public event LabelCanvasObjectActivated OnLabelCanvasObjectActivated;
		public event LabelCanvasObjectDeactivated OnLabelCanvasObjectDeactivated;
		#endregion

		#region [ILabelCanvasObject_Members]
		public override ILabelObject LabelObject { get { return m_Image; } }
		public ImageObject Image { get { return m_Image; } }

		public override bool Visible
		{
			get { return m_Image.Visible; }
			set { m_Image.Visible = value; }
		}

		public override Point Location
		{
			get { return m_Image.Location; }
			protected set
			{
				m_Image.Location = value;
			}
		}

		/// <summary>
		/// The setter writes straight to the ImageObject, so unlike SetSize it skips the 10-pixel
		/// minimum, the handle update and the repaint.
		/// </summary>
		public override Size Size
		{
			get
			{
				return m_Image.Size;
			}
			set
			{
				m_Image.Size = value;
			}
		}
		#endregion

		private ImageObject m_Image = new ImageObject();

		private ImageControl()
			: base()
		{
			Init(null, 0, 0);
		}

		public ImageControl(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
			: base(_LabelCanvasControl, _X, _Y, 75, 75)
		{
			Init(_LabelCanvasControl, _X, _Y);
		}

		/// <summary>
		/// The 200x50 passed to the base is replaced at once by SetSize with the image's own size,
		/// so an existing ImageObject keeps its dimensions.
		/// </summary>
		public ImageControl(LabelDrawingCanvasControl _LabelCanvasControl, ImageObject _Image, int _X, int _Y)
			: base(_LabelCanvasControl, _X, _Y, 200, 50)
		{
			m_Image = _Image;

			LabelCanvasObject = this;
			Visible = m_Image.Visible;
			SetLocation(_X, _Y);
			SetSize(m_Image.Size.Width, m_Image.Size.Height);
			// SetLocation does nothing when the image already holds (_X, _Y), so the handles are
			// placed explicitly here.
			SetRubberBandLocation(_X, _Y);
		}

		private void Init(LabelDrawingCanvasControl _LabelCanvasControl, int _X, int _Y)
		{
			LabelCanvasObject = this;
			Visible = true;
			SetLocation(_X, _Y);
			SetSize(75, 75);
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
		/// Both sides are clamped to at least 10 before the comparison; for example SetSize(4, 40)
		/// becomes 10x40, and if that equals the current size nothing is redrawn.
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
		/// Handles on the left or top edge move the whole image by the mouse delta instead of
		/// resizing it.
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
		/// Only the right, bottom and bottom-right handles resize, with the top-left corner fixed;
		/// for example a 75x75 image dragged on RightBot by +5, -3 becomes 80x72 through SetSize.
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
		/// Paints the image with no offset and then its handles; any exception is swallowed, so a
		/// failing paint does not reach the caller.
		/// </summary>
		public virtual void Draw(Graphics Gfx)
		{
			if (Gfx == null) { return; }

			if (!Visible) { return; }

			try
			{
				LabelPaintHelper.Paint(Gfx, Image, Point.Empty, false);
				DrawRubberBand(Gfx);
			}
			catch { }
		}

		/// <summary>
		/// Handles are tested first, so a press on a handle is handled by the band and is not taken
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
					// While a drag is in progress and the left button is still held, the drag goes
					// on even if the pointer has left the bounds, so a fast move does not drop the
					// object; releasing the button ends it.
					HandleMouseDown(Control.MouseButtons, Cursor.Position);
					bIsIn = true;
					return bIsIn;
				}
				else
				{
					MouseTrace.IsMouseDown = false;
				}
			}

			// Bounds use the given (_X, _Y), while drag tracking below uses Cursor.Position.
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

					// The first left press only records the start point with zero delta and
					// activates the control; movement begins on a later call that finds the mouse
					// already down.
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

		/// <summary>
		/// The event fires only on the change from inactive to active, so activating an active
		/// control raises nothing.
		/// </summary>
		public virtual void Activate()
		{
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

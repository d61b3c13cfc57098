/*
 * Draws a right-triangle floor-plan room whose right angle sits at the bottom-right, and lets the
 * user drag it with the left mouse button. The protected constructor sets the common styles and
 * defaults. The public ones then attach a canvas and an IPropertyUnit, either newly made at a
 * point or restored with its saved size. On each paint, GetPath produces the triangle, which also
 * becomes the control's clip region, and Inflat produces the inset copy that is stroked and
 * filled. The mouse handlers share the drag fields and move the control, the unit's Location and
 * two canvas bands together.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.Windows.Theme;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
	public class FloorTriangleRightRoom: Panel, IPropertyFloorCanvasObject
	{		
		#region "--> Variable Declarations"
		
		#region "--> Public Variable Declarations"

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_BorderColor = ColorTranslator.FromHtml("#303030");	
		/// <summary>
		/// Changing this does not invalidate the control, so the new color appears only on the next
		/// repaint.
		/// </summary>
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

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_FillColor = Color.WhiteSmoke;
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

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_TextColor = ColorTranslator.FromHtml("#000000");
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

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private String m_DisplayText = "";
		/// <summary>
		/// Assigning this updates Control.Text, which OnPaint renders, and invalidates the control.
		/// </summary>
		public String _DisplayText
		{
			get
			{
				return m_DisplayText;
			}
			set
			{
				m_DisplayText = value;
				// Text takes the value as given whenever it is non-blank or translation is
				// disabled.
				if (String.IsNullOrWhiteSpace(m_DisplayText) == false || _TranslationEnabled == false)
					this.Text = m_DisplayText;
				else
					this.Text = CLocale.GetTextByName(this.Text);

				this.Invalidate();
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_TranslationEnabled = true;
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
				this.Invalidate();
			}
		}
		#endregion

		#region "--> Private Variable Declarations"

		/// <summary>
		/// The even-height case subtracts 2 and the odd case 3, so the height is always even. A
		/// client area of 125 by 101 gives 122 by 98. Only Width and Height reach GetPath.
		/// </summary>
		private Rectangle BorderRectangle
		{
			get
			{
				Rectangle r = this.ClientRectangle;
				if (r.Height % 2 == 0)
					return new Rectangle(1, 1, r.Width - 3, r.Height - 2);
				else
					return new Rectangle(1, 1, r.Width - 3, r.Height - 3);
			}
		}

		#endregion

		/// <summary>
		/// Both points are in screen coordinates. Client coordinates would change as the control
		/// itself moves during the drag.
		/// </summary>
		private Point m_MouseDragPoint = new Point(0, 0);
		private Point m_MousePrevDragPoint = new Point(0, 0);
		private bool m_IsMouseDown = false;
		#endregion

		/// <summary>
		/// Shared setup for both public constructors: owner-drawn, double-buffered, 125 by 100 and
		/// Tahoma 9.5.
		/// </summary>
		protected FloorTriangleRightRoom()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.Location = new Point(0, 0);
			this.Size = new Size(125, 100);
			this.Font = new Font("Tahoma", 9.5f);

			PropertyFloorDesignCanvas.RepaintOnThemeChange(this);
		}

		/// <summary>
		/// Makes a fresh TriangleRightRoom at the given point and keeps the default control size.
		/// </summary>
		public FloorTriangleRightRoom(PropertyFloorDesignCanvas _FloorCanvas, int _X, int _Y) : this()
		{
			this.PropertyFloorCanvas = _FloorCanvas;
			this.PropertyUnitObject = new TriangleRightRoom(_X, _Y);
			this.SetLocation(_X, _Y);
		}

		/// <summary>
		/// Rebuilds a saved room, applying its stored location and size.
		/// </summary>
		public FloorTriangleRightRoom(PropertyFloorDesignCanvas _FloorCanvas, TriangleRightRoom _FloorObject) : this()
		{
			this.PropertyFloorCanvas = _FloorCanvas;
			this.PropertyUnitObject = _FloorObject;
			this.SetLocation(this.PropertyUnitObject.Location.X, this.PropertyUnitObject.Location.Y);
			this.SetSize(this.PropertyUnitObject.Size.Width, this.PropertyUnitObject.Size.Height);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			this.OnPaintBackground(pevent);

			SmoothingMode sm = pevent.Graphics.SmoothingMode;
			pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle rc = this.BorderRectangle;
			using (Pen p = new Pen(this._BorderColor))
			{
				using (GraphicsPath path = GetPath(rc))
				{
					// The clip region confines hit-testing and drawing to the triangle, so its
					// empty corner does not block the canvas.
					this.Region = new Region(path);
					// The stroked and filled shape is inset so the wide pens stay within the clip
					// region.
					using (GraphicsPath path2 = Inflat(path, 3))
					{
						p.Width = 3;
						// The solid outline is drawn before the fill and again after it, and a
						// 5-pixel dashed stroke follows on top.
						pevent.Graphics.DrawPath(p, path2);
						using (Brush fb = new SolidBrush(this._FillColor))
						{
							pevent.Graphics.FillPath(fb, path2);
						}
						pevent.Graphics.DrawPath(p, path2);
						p.Width = 5;
						p.DashStyle = DashStyle.Dash;
						pevent.Graphics.DrawPath(p, path2);

						Size size = System.Windows.Forms.TextRenderer.MeasureText(this.Text, this.Font);

						// The text is right-aligned, 6 pixels in from the right and from the
						// bottom, near the right angle. With rc 122 by 98 and text measuring 40 by
						// 16, it starts at (76,76).
						int x = rc.Width - size.Width - 6;
						int y = rc.Height - size.Height - 6;

						using (SolidBrush tb = new SolidBrush(this._TextColor))
						{
							pevent.Graphics.DrawString(this.Text, this.Font, tb, x, y);
						}
					}
				}
			}
			pevent.Graphics.SmoothingMode = sm;
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);
			// A drag begins only on a single left click.
			if (mevent.Button == MouseButtons.Left && mevent.Clicks == 1)
			{
				m_IsMouseDown = true;
				m_MouseDragPoint = this.PointToScreen(mevent.Location);
				m_MousePrevDragPoint = this.PointToScreen(mevent.Location);
				this.Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			// Releasing any button stops the drag.
			m_IsMouseDown = false;
			this.Invalidate();
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			this.Cursor = Cursors.Hand;
		}

		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			base.OnMouseMove(mevent);
			if (m_IsMouseDown)
			{
				m_MouseDragPoint = this.PointToScreen(mevent.Location);
				// The control shifts by however far the cursor moved on screen since the previous
				// event.
				this.Top = this.Top + (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
				this.Left = this.Left + (m_MouseDragPoint.X - m_MousePrevDragPoint.X);

				// The unit's Location mirrors the control's new Left and Top.
				this.PropertyUnitObject.Location = new Point(this.Left, this.Top);

				// RightBand and BottomBand on the canvas get the same offset so they travel with
				// the room.
				this.PropertyFloorCanvas.RightBand.Top = this.PropertyFloorCanvas.RightBand.Top + (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
				this.PropertyFloorCanvas.RightBand.Left = this.PropertyFloorCanvas.RightBand.Left + (m_MouseDragPoint.X - m_MousePrevDragPoint.X);

				this.PropertyFloorCanvas.BottomBand.Top = this.PropertyFloorCanvas.BottomBand.Top + (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
				this.PropertyFloorCanvas.BottomBand.Left = this.PropertyFloorCanvas.BottomBand.Left + (m_MouseDragPoint.X - m_MousePrevDragPoint.X);

				// The previous point is advanced so deltas do not accumulate.
				m_MousePrevDragPoint = m_MouseDragPoint;
			}
		}

		#region "--> Methods Implementation from IPropertyFloorCanvasObject"

		public PropertyFloorDesignCanvas PropertyFloorCanvas { get; set; }
		public IPropertyUnit PropertyUnitObject { get; set; }
		public bool IsActive { get; set; }

		public void SetLocation(int _X, int _Y)
		{
			this.Location = new Point(_X, _Y);
		}
		public void SetSize(int _Width, int _Height)
		{
			this.Size = new Size(_Width, _Height);
		}

		#endregion

		#region "--> Private Methods"

		/// <summary>
		/// The vertices are top-right, bottom-right and bottom-left of rc, measured from 0,0. For
		/// 122 by 98 they are (122,0), (122,98) and (0,98).
		/// </summary>
		private GraphicsPath GetPath(Rectangle rc)
		{
			GraphicsPath path = new GraphicsPath();
			PointF[] points = {
				new PointF(rc.Width, 0),
				new PointF(rc.Width, rc.Height),
				new PointF(0, rc.Height)
			};
			path.AddPolygon(points);
			path.CloseFigure();

			return path;
		}

		/// <summary>
		/// The three points are moved inward in GetPath's order. With inset 3, (122,0), (122,98)
		/// and (0,98) become (119,6), (119,95) and (9,95). The sharp corners move further so the
		/// inset stays inside the hypotenuse.
		/// </summary>
		private GraphicsPath Inflat(GraphicsPath gp, float _InflateBy)
		{
			GraphicsPath gpi = gp;

			if (gp != null)
			{
				gpi = new GraphicsPath();
				PointF[] points = {
					new PointF(gp.PathPoints[0].X - _InflateBy, gp.PathPoints[0].Y + _InflateBy + _InflateBy),
					new PointF(gp.PathPoints[1].X - _InflateBy, gp.PathPoints[1].Y - _InflateBy),
					new PointF(gp.PathPoints[2].X + _InflateBy + _InflateBy + _InflateBy, gp.PathPoints[2].Y - _InflateBy)
				};
				gpi.AddPolygon(points);
			}
			return gpi;
		}
		#endregion
	}
}

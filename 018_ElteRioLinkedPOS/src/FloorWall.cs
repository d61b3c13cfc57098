/*
 * Draws a wall segment on a floor-plan canvas and lets the user drag it with the left mouse
 * button. The wall is either a straight horizontal band or a slanted band running from top-left to
 * bottom-right, depending on whether the inner height equals the wall thickness. The protected
 * constructor gives each wall a fresh GUID as its text. The public constructors then link a canvas
 * and a Wall unit, copying that GUID into a newly created Wall. Painting clips the control to the
 * band and outlines and fills an inset copy, without drawing any text. Dragging moves the control,
 * the unit's Location and the canvas bands together.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows.Theme;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
	public class FloorWall : Panel, IPropertyFloorCanvasObject
	{
		#region "--> Variable Declarations"

		#region "--> Public Variable Declarations"

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_BorderColor = ColorTranslator.FromHtml("#303030");		
		/// <summary>
		/// The setter does not repaint, so a new border color appears on the next paint.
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
		/// Assigning this also writes Control.Text and repaints the wall. OnPaint here does not
		/// draw the text.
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
				// Non-blank input, or any input with translation off, is copied straight to Text.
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

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int m_WallWidth = 20;		
		[DefaultValue(true)]
		public int _WallWidth
		{
			get
			{
				return m_WallWidth;
			}

			set
			{
				m_WallWidth = value;
				this.Invalidate();
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private VMPropertyDefinitions m_PropertyUnit = new VMPropertyDefinitions();		
		public VMPropertyDefinitions PropertyUnit
		{
			get
			{
				return m_PropertyUnit;
			}

			set
			{
				m_PropertyUnit = value;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<String> m_PropertyAmenities = new List<string>();		
		/// <summary>
		/// Replacing the list repaints the control. Adding to or removing from the existing list
		/// does not.
		/// </summary>
		public List<String> PropertyAmenities
		{
			get
			{
				return m_PropertyAmenities;
			}
			set
			{
				m_PropertyAmenities = value;
				this.Invalidate();
			}
		}		
		#endregion

		#region "--> Private Variable Declarations"

		/// <summary>
		/// The result's height is always even: a client height of 22 or 23 both give 20. The width
		/// is cut by 3. GetPath reads only the size.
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
		/// These are screen-coordinate drag anchors, because the control moves under the cursor
		/// during a drag.
		/// </summary>
		private Point m_MouseDragPoint = new Point(0, 0);
		private Point m_MousePrevDragPoint = new Point(0, 0);
		private bool m_IsMouseDown = false;
		#endregion

		/// <summary>
		/// Owner-drawn, double-buffered setup with a 300 by 20 default. Text and m_DisplayText are
		/// set to one new GUID string, so each wall starts with its own text.
		/// </summary>
		protected FloorWall()
		{
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.Location = new Point(0, 0);
			this.Size = new Size(300, 20);
			this.Font = new Font("Tahoma", 9.5f);
			this.Text = this.m_DisplayText = Guid.NewGuid().ToString();
			

			PropertyFloorDesignCanvas.RepaintOnThemeChange(this);
		}

		/// <summary>
		/// Creates a new Wall at the point and copies the GUID text from this() into it, so the
		/// unit and the control share that text.
		/// </summary>
		public FloorWall(PropertyFloorDesignCanvas _FloorCanvas, int _X, int _Y):this()
		{
			this.PropertyFloorCanvas = _FloorCanvas;
			this.PropertyUnitObject = new Wall(_X, _Y);
			this.SetLocation(_X, _Y);
			((Wall)this.PropertyUnitObject).Text = this.Text;
		}

		/// <summary>
		/// Restores a saved wall's location and size from the unit object.
		/// </summary>
		public FloorWall(PropertyFloorDesignCanvas _FloorCanvas, Wall _FloorObject) : this()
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
					// Clipping to the band keeps hit-testing and drawing within the wall's shape,
					// which matters when it is slanted.
					this.Region = new Region(path);
					using (GraphicsPath path2 = Inflat(path, 3))
					{
						p.Width = 3;
						// The outline is drawn before and after the fill, then a 5-pixel dashed
						// stroke follows. Unlike the room controls, no text is drawn.
						pevent.Graphics.DrawPath(p, path2);
						using (Brush fb = new SolidBrush(this._FillColor))
						{
							pevent.Graphics.FillPath(fb, path2);
						}
						pevent.Graphics.DrawPath(p, path2);
						p.Width = 5;
						p.DashStyle = DashStyle.Dash;
						pevent.Graphics.DrawPath(p, path2);
					}
				}
			}
			pevent.Graphics.SmoothingMode = sm;
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);
			// Only a single left click begins dragging.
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
			// A release of any button ends the drag.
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
				// The control is offset by the screen-space movement since the last event.
				this.Top = this.Top + (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
				this.Left = this.Left + (m_MouseDragPoint.X - m_MousePrevDragPoint.X);

				// The unit's Location is kept in step with the control's position.
				this.PropertyUnitObject.Location = new Point(this.Left, this.Top);

				// RightBand and BottomBand are shifted by the same delta as the wall.
				this.PropertyFloorCanvas.RightBand.Top = this.PropertyFloorCanvas.RightBand.Top + (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
				this.PropertyFloorCanvas.RightBand.Left = this.PropertyFloorCanvas.RightBand.Left + (m_MouseDragPoint.X - m_MousePrevDragPoint.X);

				this.PropertyFloorCanvas.RightAngleBand.Top = this.PropertyFloorCanvas.BottomBand.Top + (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
				// RightAngleBand's Left follows the horizontal delta too.
				this.PropertyFloorCanvas.RightAngleBand.Left = this.PropertyFloorCanvas.RightAngleBand.Left + (m_MouseDragPoint.X - m_MousePrevDragPoint.X);

				this.PropertyFloorCanvas.BottomBand.Top = this.PropertyFloorCanvas.BottomBand.Top + (m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
				this.PropertyFloorCanvas.BottomBand.Left = this.PropertyFloorCanvas.BottomBand.Left + (m_MouseDragPoint.X - m_MousePrevDragPoint.X);
				
				// Advancing the previous point makes each move apply only new motion.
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

		private GraphicsPath GetPath(Rectangle rc)
		{
			GraphicsPath path = new GraphicsPath();
			// An inner height equal to _WallWidth gives an axis-aligned rectangle. For a 300 by 22
			// control, rc is 297 by 20, so the four corners are (0,0), (297,0), (297,20) and
			// (0,20).
			if (rc.Height == _WallWidth)
			{
				PointF[] points = {
					new PointF(0, 0),
					new PointF(rc.Width, 0),
					new PointF(rc.Width, rc.Height),
					new PointF(0, rc.Height)
				};
				path.AddPolygon(points);
			}
			else
			{
				int adjustedHeight = rc.Height - _WallWidth;
				// The top edge runs from (adjustment,0) to (Width, Height-_WallWidth), and the
				// bottom edge runs parallel to it, _WallWidth lower. With rc 297 by 120 and a
				// width of 20, adjustedHeight is 100 and adjustment is 20×100/297≈6.73. The points
				// are then (6.73,0), (297,100), (290.27,120) and (0,20).
				float adjustment = (float)_WallWidth * (((float)rc.Height - (float)_WallWidth) / (float)rc.Width);
				PointF[] points = {
					new PointF(0 + adjustment, 0),
					new PointF(rc.Width, adjustedHeight),
					new PointF(rc.Width - adjustment, _WallWidth + adjustedHeight),
					new PointF(0, _WallWidth)
				};
				path.AddPolygon(points);
			}
			path.CloseFigure();

			return path;
		}

		/// <summary>
		/// This assumes exactly four points in GetPath's order and moves each corner 3 pixels
		/// toward the inside on both axes. The rectangle (0,0), (297,0), (297,20), (0,20) becomes
		/// (3,3), (294,3), (294,17), (3,17).
		/// </summary>
		private GraphicsPath Inflat(GraphicsPath gp, float _InflateBy)
		{
			GraphicsPath gpi = gp;

			if (gp != null)
			{
				gpi = new GraphicsPath();
				PointF[] points = {
				new PointF(gp.PathPoints[0].X + _InflateBy, gp.PathPoints[0].Y + _InflateBy),
				new PointF(gp.PathPoints[1].X - _InflateBy, gp.PathPoints[1].Y + _InflateBy),
				new PointF(gp.PathPoints[2].X - _InflateBy, gp.PathPoints[2].Y - _InflateBy),
				new PointF(gp.PathPoints[3].X + _InflateBy, gp.PathPoints[3].Y - _InflateBy)
			};
				gpi.AddPolygon(points);
			}

			return gpi;
		}

		#endregion


	}
}

/*
 * Draws one five-sided room on a floor layout as a Panel whose colors follow its occupancy and
 * reservation state. Both public constructors chain to the protected one, which turns on
 * double-buffered user painting, sets a 125x100 default size and a font, and subscribes to theme
 * changes. They then place the panel from coordinates or from an existing Polygon5Room. The
 * IsOccupied and IsReserved setters copy colors from static members of PropertyFloorDisplayCanvas
 * into fields that OnPaint reads. Each paint builds a pentagon from BorderRectangle, clips the
 * panel to it and draws a shrunken copy with the text near the bottom.
 */
using ElteRio.Common;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows.Theme;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
	public class PropertyFloorDisplayPolygon5Room : Panel, IPropertyFloorDisplayObject
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_BorderColor = ColorTranslator.FromHtml("#303030");

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_FillColor = Color.WhiteSmoke;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Color m_TextColor = ColorTranslator.FromHtml("#000000");

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string m_DisplayText = "";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool m_TranslationEnabled = true;

		private bool m_IsOccupied;

		private bool m_IsReserved;

		public PropertyFloorDisplayCanvas FloorCanvas
		{
			get;
			set;
		}

		public IPropertyUnit FloorObject
		{
			get;
			set;
		}

		public Color _BorderColor
		{
			get
			{
				return this.m_BorderColor;
			}
			set
			{
				this.m_BorderColor = value;
			}
		}

		public Color _FillColor
		{
			get
			{
				return this.m_FillColor;
			}
			set
			{
				this.m_FillColor = value;
			}
		}

		public Color _TextColor
		{
			get
			{
				return this.m_TextColor;
			}
			set
			{
				this.m_TextColor = value;
			}
		}

		public string _DisplayText
		{
			get
			{
				return this.m_DisplayText;
			}
			set
			{
				this.m_DisplayText = value;
				// A non-blank value, or any value when translation is off, becomes Text as is.
				// Otherwise the current Text, not the new value, is looked up by name. So setting
				// "" leaves _DisplayText empty while Text holds the lookup result.
				if (!string.IsNullOrWhiteSpace(this.m_DisplayText) || !this._TranslationEnabled)
				{
					base.Text = this.m_DisplayText;
				}
				else
				{
					base.Text = CLocale.GetTextByName(base.Text);
				}
				base.Invalidate();
			}
		}

		[DefaultValue(true)]
		public bool _TranslationEnabled
		{
			get
			{
				return this.m_TranslationEnabled;
			}
			set
			{
				// This only repaints; Text is recomputed on the next _DisplayText assignment, not
				// here.
				this.m_TranslationEnabled = value;
				base.Invalidate();
			}
		}

		public bool IsOccupied
		{
			get
			{
				return this.m_IsOccupied;
			}
			set
			{
				// Colors are fixed when this is set. Occupied takes the second occupied pair only
				// if RestuOrder is already non-null, so assign RestuOrder first. Unoccupied falls
				// back to the reserved or vacant pair. Nothing invalidates, so the change shows on
				// the next paint.
				this.m_IsOccupied = value;
				if (this.m_IsOccupied)
				{
					this._BorderColor = PropertyFloorDisplayCanvas._OccupiedBorderColor;
					this._FillColor = PropertyFloorDisplayCanvas._OccupiedBackgroundGradientTopColor;
					if (this.RestuOrder != null)
					{
						this._BorderColor = PropertyFloorDisplayCanvas._OccupiedBorderColor2;
						this._FillColor = PropertyFloorDisplayCanvas._OccupiedBackgroundGradientTopColor2;
					}
				}
				else if (this.IsReserved)
				{
					this._BorderColor = PropertyFloorDisplayCanvas._ReservedBorderColor;
					this._FillColor = PropertyFloorDisplayCanvas._ReservedBackgroundGradientTopColor;
				}
				else
				{
					this._BorderColor = PropertyFloorDisplayCanvas._VacantBorderColor;
					this._FillColor = PropertyFloorDisplayCanvas._VacantBackgroundGradientTopColor;
				}
			}
		}

		public bool IsReserved
		{
			get
			{
				return this.m_IsReserved;
			}
			set
			{
				// This overwrites the colors even on an occupied room: IsOccupied = true followed
				// by IsReserved = false leaves vacant colors. Set this before IsOccupied when both
				// change.
				this.m_IsReserved = value;
				if (this.m_IsReserved)
				{
					this._BorderColor = PropertyFloorDisplayCanvas._ReservedBorderColor;
					this._FillColor = PropertyFloorDisplayCanvas._ReservedBackgroundGradientTopColor;
				}
				else
				{
					this._BorderColor = PropertyFloorDisplayCanvas._VacantBorderColor;
					this._FillColor = PropertyFloorDisplayCanvas._VacantBackgroundGradientTopColor;
				}
			}
		}

		public VMRestuOrder RestuOrder { get; set; }

		public bool IsNotInUse { get; set; }

		public bool IsActive { get; set; }

		private Rectangle BorderRectangle
		{
			get
			{
				// Trims 3 px of width and 2 or 3 px of height so the result height is always even:
				// 125x100 and 125x101 both give (1,1,122,98). GetPath reads only its size, so the
				// shape starts at (0,0).
				Rectangle clientRectangle = base.ClientRectangle;
				if (clientRectangle.Height % 2 == 0)
				{
					return new Rectangle(1, 1, clientRectangle.Width - 3, clientRectangle.Height - 2);
				}
				return new Rectangle(1, 1, clientRectangle.Width - 3, clientRectangle.Height - 3);
			}
		}

		protected PropertyFloorDisplayPolygon5Room()
		{
			base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			base.Location = new Point(0, 0);
			base.Size = new Size(125, 100);
			base.Font = new Font("Tahoma", 9.5f);
			// The static event holds this handler until the room is disposed.
			ThemeRenderer.OnThemeChanged += this.ThemeRenderer_OnThemeChanged;
		}

		/// <summary>
		/// The theme argument is not read; Refresh after Invalidate repaints at once instead of
		/// waiting for a later paint message.
		/// </summary>
		private void ThemeRenderer_OnThemeChanged(ElteRio.IntegrationKit.ITheme theme)
		{
			base.Invalidate();
			base.Refresh();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				ThemeRenderer.OnThemeChanged -= this.ThemeRenderer_OnThemeChanged;
			}
			base.Dispose(disposing);
		}

		public PropertyFloorDisplayPolygon5Room(PropertyFloorDisplayCanvas _FloorCanvas, int _X, int _Y)
			: this()
		{
			this.FloorCanvas = _FloorCanvas;
			// The new unit gets the same coordinates, and size stays at the 125x100 default
			// because SetSize is not called.
			FloorObject = new Polygon5Room(_X, _Y);
			SetLocation(_X, _Y);
		}

		public PropertyFloorDisplayPolygon5Room(PropertyFloorDisplayCanvas _FloorCanvas, Polygon5Room _FloorObject)
			: this()
		{
			this.FloorCanvas = _FloorCanvas;
			FloorObject = _FloorObject;
			SetLocation(this.FloorObject.Location.X, this.FloorObject.Location.Y);
			SetSize(this.FloorObject.Size.Width, this.FloorObject.Size.Height);
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			OnPaintBackground(pevent);
			SmoothingMode smoothingMode = pevent.Graphics.SmoothingMode;
			pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle borderRectangle = this.BorderRectangle;
			using (Pen pen = new Pen(_BorderColor))
			{
				using (GraphicsPath graphicsPath = GetPath(borderRectangle))
				{
					// The Region is reset to the full pentagon on every paint, so drawing and
					// clicks outside the shape are cut off.
					base.Region = new Region(graphicsPath);
					using (GraphicsPath graphicsPath2 = Inflate(graphicsPath, 3f))
					{
						// Strokes use the path shrunk by 3 px so they stay inside the Region. The
						// order is a solid outline, the fill over its inner half, the outline
						// again, then a 5 px dashed stroke on top.
						pen.Width = 3f;
						pevent.Graphics.DrawPath(pen, graphicsPath2);
						using (Brush brush = new SolidBrush(_FillColor))
						{
							pevent.Graphics.FillPath(brush, graphicsPath2);
						}
						pevent.Graphics.DrawPath(pen, graphicsPath2);
						pen.Width = 5f;
						pen.DashStyle = DashStyle.Dash;
						pevent.Graphics.DrawPath(pen, graphicsPath2);
						Size size = TextRenderer.MeasureText(base.Text, Font);
						// Text is centered across the border rectangle, 6 px above its bottom: a
						// 122x98 rectangle with 40x16 text gives x = 41, y = 76.
						int x = (borderRectangle.Width - size.Width) / 2;
						int y = borderRectangle.Height - size.Height - 6;
						using (SolidBrush brush2 = new SolidBrush(_TextColor))
						{
							pevent.Graphics.DrawString(base.Text, Font, brush2, (float)x, (float)y);
						}
					}
				}
			}
			pevent.Graphics.SmoothingMode = smoothingMode;
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);
			if (mevent.Button == MouseButtons.Left && mevent.Clicks == 1)
			{
				base.Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			base.Invalidate();
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			base.Cursor = Cursors.Hand;
		}

		public void SetLocation(int _X, int _Y)
		{
			base.Location = new Point(_X, _Y);
		}

		public void SetSize(int _Width, int _Height)
		{
			base.Size = new Size(_Width, _Height);
		}

		private GraphicsPath GetPath(Rectangle rc)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			int halfWidth = rc.Width / 2;
			int quarterWidth = rc.Width / 4;
			int halfHeight = rc.Height / 2;
			// Vertices run left-middle, top-center, right-middle, then the bottom at three and one
			// quarter width. Integer truncation gives (0,49), (61,0), (122,49), (90,98), (30,98)
			// for a 122x98 rectangle.
			graphicsPath.AddPolygon(new PointF[5]
			{
				new PointF(0f, halfHeight),
				new PointF(halfWidth, 0f),
				new PointF(rc.Width, halfHeight),
				new PointF((float)(quarterWidth * 3), rc.Height),
				new PointF(quarterWidth, rc.Height)
			});
			graphicsPath.CloseFigure();
			return graphicsPath;
		}

		private GraphicsPath Inflate(GraphicsPath gp, float _InflateBy)
		{
			GraphicsPath graphicsPath = gp;
			if (gp != null)
			{
				graphicsPath = new GraphicsPath();
				// Each vertex moves inward, which relies on PathPoints keeping GetPath's order.
				// The sides move 3 px in along x, the top 3 px down, and the bottom pair 3 px up
				// and 1.5 px toward the middle. The example becomes (3,49), (61,3), (119,49),
				// (88.5,95), (31.5,95).
				graphicsPath.AddPolygon(new PointF[5]
				{
					new PointF(gp.PathPoints[0].X + _InflateBy, gp.PathPoints[0].Y),
					new PointF(gp.PathPoints[1].X, gp.PathPoints[1].Y + _InflateBy),
					new PointF(gp.PathPoints[2].X - _InflateBy, gp.PathPoints[2].Y),
					new PointF(gp.PathPoints[3].X - _InflateBy / 2f, gp.PathPoints[3].Y - _InflateBy),
					new PointF(gp.PathPoints[4].X + _InflateBy / 2f, gp.PathPoints[4].Y - _InflateBy)
				});
			}
			return graphicsPath;
		}
	}
}

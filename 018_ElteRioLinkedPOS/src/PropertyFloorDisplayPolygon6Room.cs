/*
 * Draws one six-sided room on a floor layout as a Panel colored by whether it is occupied,
 * reserved or vacant. The protected constructor sets double-buffered user painting, a 125x100
 * default size and a font, and subscribes to theme changes. Both public constructors run it first
 * and then position the panel from coordinates or from an existing Polygon6Room. State setters
 * copy colors from static members of PropertyFloorDisplayCanvas into fields read by OnPaint.
 * OnPaint builds a hexagon from BorderRectangle, clips the panel to it, draws an inset copy and
 * centers the text near the bottom.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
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
	public class PropertyFloorDisplayPolygon6Room : Panel, IPropertyFloorDisplayObject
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
				// Blank text with translation on is not stored in Text. Instead the existing Text
				// is passed by name to CLocale.GetTextByName, so _DisplayText and Text can differ
				// afterwards.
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
				// This only requests a repaint; whether translation applies is decided the next
				// time _DisplayText is set.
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
				// The color choice happens once, here. When occupied, the second occupied pair
				// wins only if RestuOrder was set beforehand. When not occupied, IsReserved picks
				// reserved over vacant. No invalidation follows, so the new colors appear on the
				// next paint.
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
				// This always replaces the current colors, so clearing it after IsOccupied = true
				// shows vacant colors on an occupied room. Set it before IsOccupied when both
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
				// The height drop of 2 for even or 3 for odd heights always leaves an even height:
				// 125x100 gives (1,1,122,98) and 125x99 gives (1,1,122,96). Only Width and Height
				// reach GetPath.
				Rectangle clientRectangle = base.ClientRectangle;
				if (clientRectangle.Height % 2 == 0)
				{
					return new Rectangle(1, 1, clientRectangle.Width - 3, clientRectangle.Height - 2);
				}
				return new Rectangle(1, 1, clientRectangle.Width - 3, clientRectangle.Height - 3);
			}
		}

		protected PropertyFloorDisplayPolygon6Room()
		{
			base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			base.Location = new Point(0, 0);
			base.Size = new Size(125, 100);
			base.Font = new Font("Tahoma", 9.5f);
			// The static event holds this handler until the room is disposed.
			ThemeRenderer.OnThemeChanged += this.ThemeRenderer_OnThemeChanged;
		}

		/// <summary>
		/// The theme argument is not read; Refresh forces the repaint immediately rather than on a
		/// later paint message.
		/// </summary>
		private void ThemeRenderer_OnThemeChanged(ITheme theme)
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

		public PropertyFloorDisplayPolygon6Room(PropertyFloorDisplayCanvas _FloorCanvas, int _X, int _Y)
			: this()
		{
			this.FloorCanvas = _FloorCanvas;
			// The unit is created at the given coordinates, and the panel keeps its 125x100
			// default size since SetSize is not called.
			FloorObject = new Polygon6Room(_X, _Y);
			SetLocation(_X, _Y);
		}

		public PropertyFloorDisplayPolygon6Room(PropertyFloorDisplayCanvas _FloorCanvas, Polygon6Room _FloorObject)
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
					// Resetting Region to the full hexagon on every paint clips both drawing and
					// mouse hits to the shape.
					base.Region = new Region(graphicsPath);
					using (GraphicsPath graphicsPath2 = Inflate(graphicsPath, 3f))
					{
						// Everything is stroked on the 3 px inset path so the wide pen stays
						// within the Region. The sequence is a 3 px outline, the fill, the outline
						// again, then a 5 px dashed stroke over it.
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
						// Horizontal centering plus a 6 px bottom margin: for a 122x98 rectangle
						// and 40x16 text, x = 41 and y = 76.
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
			int width = rc.Width / 4;
			int halfHeight = rc.Height / 2;
			// Vertices run bottom-left, bottom-right, right-middle, top-right, top-left,
			// left-middle at quarter widths. For 122x98, quarter = 30 gives (30,98), (90,98),
			// (122,49), (90,0), (30,0), (0,49).
			graphicsPath.AddPolygon(new PointF[6]
			{
				new PointF(width, rc.Height),
				new PointF((float)(width * 3), rc.Height),
				new PointF((float)rc.Width, halfHeight),
				new PointF((float)(width * 3), 0f),
				new PointF(width, 0f),
				new PointF(0f, halfHeight)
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
				// Shrinks the shape by moving vertices inward in GetPath's order. The bottom pair
				// moves 3 px up and the top pair 3 px down, each also 1.5 px toward the middle,
				// and the side points move 3 px in. The example becomes (31.5,95), (88.5,95),
				// (119,49), (88.5,3), (31.5,3), (3,49).
				graphicsPath.AddPolygon(new PointF[6]
				{
					new PointF(gp.PathPoints[0].X + _InflateBy / 2f, gp.PathPoints[0].Y - _InflateBy),
					new PointF(gp.PathPoints[1].X - _InflateBy / 2f, gp.PathPoints[1].Y - _InflateBy),
					new PointF(gp.PathPoints[2].X - _InflateBy, gp.PathPoints[2].Y),
					new PointF(gp.PathPoints[3].X - _InflateBy / 2f, gp.PathPoints[3].Y + _InflateBy),
					new PointF(gp.PathPoints[4].X + _InflateBy / 2f, gp.PathPoints[4].Y + _InflateBy),
					new PointF(gp.PathPoints[5].X + _InflateBy, gp.PathPoints[5].Y)
				});
			}
			return graphicsPath;
		}
	}
}

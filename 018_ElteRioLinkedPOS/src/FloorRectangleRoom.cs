/*
 * Draws a draggable rectangular room on the floor design canvas as a double-buffered panel, and
 * keeps the control's position in step with the RectangleRoom unit it wraps. The constructors
 * attach a canvas and then either create a new unit at a point or adopt an existing one, copying
 * its location and size onto the control. OnPaint draws a filled box with a dashed border inside
 * BorderRectangle and writes Text near its top-left corner. A single left press starts a drag, and
 * OnMouseMove shifts the control, the unit's Location and the canvas's RightBand and BottomBand by
 * the same screen delta until OnMouseUp ends it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows.Theme;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
	#region [FloorRectangleRoomBand]

	public class FloorRectangleRoom : Panel, IPropertyFloorCanvasObject
	{
		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private Color m_BorderColor = ColorTranslator.FromHtml( "#303030" );
		public Color _BorderColor
		{
			get { return m_BorderColor; }
			set { m_BorderColor = value; }
		}

		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private Color m_FillColor = Color.WhiteSmoke;
		public Color _FillColor
		{
			get { return m_FillColor; }
			set { m_FillColor = value; }
		}

		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private Color m_TextColor = ColorTranslator.FromHtml( "#000000" );
		public Color _TextColor
		{
			get { return m_TextColor; }
			set { m_TextColor = value; }
		}

		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private string m_DisplayText = "";
		public string _DisplayText
		{
			get { return m_DisplayText; }
			set
			{
				m_DisplayText = value;
				// A null or blank value with translation on does not clear the caption. Instead,
				// the current base.Text is looked up by name through CLocale and the result is
				// shown. Any other value is shown exactly as given.
				if ( String.IsNullOrWhiteSpace( m_DisplayText ) && _TranslationEnabled )
				{
					base.Text = CLocale.GetTextByName( base.Text );
				}
				else
				{
					base.Text = m_DisplayText;
				}
				this.Invalidate();
			}
		}

		[System.Diagnostics.DebuggerBrowsable( System.Diagnostics.DebuggerBrowsableState.Never )]
		private bool m_TranslationEnabled = true;
		[System.ComponentModel.DefaultValue( true )]
		public bool _TranslationEnabled
		{
			get { return m_TranslationEnabled; }
			// Changing this flag only repaints. It does not run the caption choice in _DisplayText
			// again, so it affects the caption only at the next assignment of that property.
			set
			{
				m_TranslationEnabled = value;
				this.Invalidate();
			}
		}

		protected FloorRectangleRoom()
			: base()
		{
			// UserPaint with AllPaintingInWmPaint and DoubleBuffer sends all drawing through
			// OnPaint into an off-screen buffer, which stops flicker while the room is dragged.
			SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );

			this.Location = new Point( 0, 0 );
			this.Size = new Size( 125, 75 );
			this.Font = new Font( "Tahoma", 9.5f );

			// The handler holds the room only weakly, so the static event does not keep the room
			// alive after it leaves the canvas.
			PropertyFloorDesignCanvas.RepaintOnThemeChange(this);
		}

		/// <summary>
		/// Creates a fresh RectangleRoom at the given point. No size is copied, so the control
		/// keeps the 125 by 75 default set by the parameterless constructor.
		/// </summary>
		public FloorRectangleRoom(PropertyFloorDesignCanvas _FloorCanvas, Int32 _X, Int32 _Y) : this()
		{
			this.PropertyFloorCanvas = _FloorCanvas;
			this.PropertyUnitObject = new RectangleRoom( _X, _Y );
			this.SetLocation( _X, _Y );
		}

		/// <summary>
		/// Adopts the given unit and copies its stored location and size onto the control, so the
		/// unit must not be null.
		/// </summary>
		public FloorRectangleRoom(PropertyFloorDesignCanvas _FloorCanvas, RectangleRoom _FloorObject) : this()
		{
			this.PropertyFloorCanvas = _FloorCanvas;
			this.PropertyUnitObject = _FloorObject;
			this.SetLocation( this.PropertyUnitObject.Location.X, this.PropertyUnitObject.Location.Y );
			this.SetSize( this.PropertyUnitObject.Size.Width, this.PropertyUnitObject.Size.Height );
		}

		protected override void OnPaint(PaintEventArgs pevent)
		{
			OnPaintBackground( pevent );

			System.Drawing.Drawing2D.SmoothingMode backupSmoothingMode = pevent.Graphics.SmoothingMode;
			pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// With the default 125 by 75 client area the height is odd, so BorderRectangle gives
			// (1,1,122,72). Inflate(-3,-3) below turns that into (4,4,116,66), and the text starts
			// at (9,9).
			Rectangle mClientRectangle = BorderRectangle;

			using ( Pen newPen = new Pen( this._BorderColor ) )
			{
                mClientRectangle.Inflate(-3, -3);
				newPen.Width = 3.0F;
				pevent.Graphics.DrawRectangle( newPen, mClientRectangle );

				// The fill covers the inner half of the first 3-pixel stroke, which is why the
				// border is drawn again after it. A 5-pixel dashed stroke is then laid over the
				// solid one.
				using ( Brush fb = new SolidBrush( _FillColor ) )
				{
					pevent.Graphics.FillRectangle( fb, mClientRectangle );
				}

				pevent.Graphics.DrawRectangle( newPen, mClientRectangle );

				newPen.Width = 5.0F;
				newPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
				pevent.Graphics.DrawRectangle( newPen, mClientRectangle );

				using ( SolidBrush newBrush = new SolidBrush( _TextColor ) )
				{
					int text_X = mClientRectangle.X + 5;
                    int text_Y = mClientRectangle.Y + 5;
					
					pevent.Graphics.DrawString( this.Text, this.Font, newBrush, text_X, text_Y );
				}
			}

			pevent.Graphics.SmoothingMode = backupSmoothingMode;
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown( mevent );

			// Only a single left press starts a drag. The second press of a double click and
			// presses of other buttons leave the drag flag as it was.
			if ( ( mevent.Button == MouseButtons.Left ) && ( mevent.Clicks == 1 ) )
			{
				m_IsMouseDown = true;
				// Screen coordinates are kept because the control itself moves during the drag,
				// which would shift any point measured in its own client coordinates.
				m_MouseDragPoint = this.PointToScreen( mevent.Location );
				m_MousePrevDragPoint = this.PointToScreen( mevent.Location );

				this.Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp( mevent );
			// Release of any button ends the drag.
			m_IsMouseDown = false;
			this.Invalidate();
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover( e );

			this.Cursor = Cursors.Hand;
		}

		Point m_MouseDragPoint = new Point( 0, 0 );
		Point m_MousePrevDragPoint = new Point( 0, 0 );
		private bool m_IsMouseDown;

		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			base.OnMouseMove( mevent );

			if ( m_IsMouseDown )
			{
				m_MouseDragPoint = this.PointToScreen( mevent.Location );

				// Each move applies the screen delta since the last event. With a previous point
				// of (200,300) and a new one of (210,295), the room moves 10 pixels right and 5
				// up, and both bands below move the same way so they stay with it.
				this.Top = this.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
				this.Left = this.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
				this.PropertyUnitObject.Location = new Point( this.Left, this.Top );

                this.PropertyFloorCanvas.RightBand.Top = (this.PropertyFloorCanvas.RightBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
                this.PropertyFloorCanvas.RightBand.Left = (this.PropertyFloorCanvas.RightBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X);

                this.PropertyFloorCanvas.BottomBand.Top = (this.PropertyFloorCanvas.BottomBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
                this.PropertyFloorCanvas.BottomBand.Left = (this.PropertyFloorCanvas.BottomBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X);

				// Storing the new point makes the next event measure only the further motion, not
				// the total since the press.
				m_MousePrevDragPoint = m_MouseDragPoint;
			}
		}

		private Rectangle BorderRectangle
		{
			get
			{
				Rectangle mClientRectangle = this.ClientRectangle;

                // Leaves a 1-pixel margin at the top and left and trims 3 pixels of width. The
                // height loses 2 when even and 3 when odd, so the bottom edge (Y plus Height)
                // comes out odd either way: a height of 74 and a height of 75 both give 73.
                if (mClientRectangle.Height % 2 == 0)
                {
                    return new Rectangle(1, 1, mClientRectangle.Width - 3, mClientRectangle.Height - 2);
                }
                else
                {
                    return new Rectangle(1, 1, mClientRectangle.Width - 3, mClientRectangle.Height - 3);
                }
			}
		}

		#region IPropertyFloorCanvasObject Members

		public PropertyFloorDesignCanvas PropertyFloorCanvas { get; set; }

		public IPropertyUnit PropertyUnitObject { get; set; }

		public bool IsActive { get; set; }

		public void SetLocation(int _X, int _Y)
		{
			this.Location = new Point( _X, _Y );
		}

		public void SetSize(int _Width, int _Height)
		{
			this.Size = new Size( _Width, _Height );
		}
		#endregion
	}

	#endregion
}

/*
 * Draws a draggable room shaped as a triangle with its base at the bottom and its apex at the top
 * middle, and keeps the control's position in step with the TriangleBottomRoom unit it wraps. Each
 * paint builds a triangle from BorderRectangle with GetPath and clips the control's Region to it.
 * It then fills and outlines a smaller triangle made by Inflat and places Text centered just above
 * the base. Mouse handling works like the rectangular room: a single left press starts a drag, and
 * each move shifts the control, the unit's Location and the canvas's RightBand and BottomBand by
 * the same screen delta until release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows.Theme;
using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    #region [FloorBottomTriangleRoomBand]

    public class FloorTriangleBottomRoom : Panel, IPropertyFloorCanvasObject
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Color m_BorderColor = ColorTranslator.FromHtml("#303030");
        public Color _BorderColor
        {
            get { return m_BorderColor; }
            set { m_BorderColor = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Color m_FillColor = Color.WhiteSmoke;
        public Color _FillColor
        {
            get { return m_FillColor; }
            set { m_FillColor = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Color m_TextColor = ColorTranslator.FromHtml("#000000");
        public Color _TextColor
        {
            get { return m_TextColor; }
            set { m_TextColor = value; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        public string _DisplayText
        {
            get { return m_DisplayText; }
            set
            {
                m_DisplayText = value;
                // When the new value is null or blank and translation is on, the caption becomes
                // the CLocale lookup of the current base.Text rather than an empty string.
                // Otherwise the value is shown unchanged.
                if (String.IsNullOrWhiteSpace(m_DisplayText) && _TranslationEnabled)
                {
                    base.Text = CLocale.GetTextByName(base.Text);
                }
                else
                {
                    base.Text = m_DisplayText;
                }
                this.Invalidate();
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        [System.ComponentModel.DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get { return m_TranslationEnabled; }
            // Only triggers a repaint. The caption is not chosen again until _DisplayText is next
            // assigned.
            set
            {
                m_TranslationEnabled = value;
                this.Invalidate();
            }
        }

        protected FloorTriangleBottomRoom()
            : base()
        {
            // Routes all drawing through OnPaint into an off-screen buffer so the shape does not
            // flicker while being dragged.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            this.Location = new Point(0, 0);
            this.Size = new Size(125, 100);
            this.Font = new Font("Tahoma", 9.5f);

            // The handler holds the room only weakly, so the static event does not keep a room
            // alive after it is taken off the canvas.
            PropertyFloorDesignCanvas.RepaintOnThemeChange(this);
        }

        /// <summary>
        /// Builds a fresh TriangleBottomRoom at the point. No size is copied, so the control keeps
        /// the 125 by 100 default from the parameterless constructor.
        /// </summary>
        public FloorTriangleBottomRoom(PropertyFloorDesignCanvas _FloorCanvas, Int32 _X, Int32 _Y)
            : this()
        {
            this.PropertyFloorCanvas = _FloorCanvas;
            this.PropertyUnitObject = new TriangleBottomRoom(_X, _Y);
            this.SetLocation(_X, _Y);
        }

        /// <summary>
        /// Uses the given unit itself and copies its stored location and size onto the control, so
        /// the unit must not be null.
        /// </summary>
        public FloorTriangleBottomRoom(PropertyFloorDesignCanvas _FloorCanvas, TriangleBottomRoom _FloorObject)
            : this()
        {
            this.PropertyFloorCanvas = _FloorCanvas;
            this.PropertyUnitObject = _FloorObject;
            this.SetLocation(this.PropertyUnitObject.Location.X, this.PropertyUnitObject.Location.Y);
            this.SetSize(this.PropertyUnitObject.Size.Width, this.PropertyUnitObject.Size.Height);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            OnPaintBackground(pevent);

            System.Drawing.Drawing2D.SmoothingMode backupSmoothingMode = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // With the default 125 by 100 client area the height is even, so BorderRectangle gives
            // (1,1,122,98). GetPath then yields corners (0,98), (122,98) and (61,0), because it
            // uses only the width and height and ignores the rectangle's 1-pixel offset.
            Rectangle mClientRectangle = BorderRectangle;

            using (Pen newPen = new Pen(this._BorderColor))
            {
                using (System.Drawing.Drawing2D.GraphicsPath gPath = GetPath(mClientRectangle))
                {
                    // Setting Region on every paint trims the control's window to the outer
                    // triangle. The corners outside it are neither painted nor reached by mouse
                    // input, and the clip follows any change of size.
                    this.Region = new Region(gPath);

                    // Inflat pulls the corners inward so the 3-pixel and 5-pixel strokes below
                    // stay inside the clipped region. For the default size the drawn triangle runs
                    // through (6,95), (116,95) and (61,3).
                    using (System.Drawing.Drawing2D.GraphicsPath inflatedPath = Inflat(gPath, 3.0F))
                    {
                        newPen.Width = 3;
                        pevent.Graphics.DrawPath(newPen, inflatedPath);

                        // The fill covers the inner half of the first stroke, so the outline is
                        // drawn again afterwards and then overlaid with a wider dashed stroke.
                        using (Brush fb = new SolidBrush(_FillColor))
                        {
                            pevent.Graphics.FillPath(fb, inflatedPath);
                        }

                        pevent.Graphics.DrawPath(newPen, inflatedPath);

                        newPen.Width = 5.0F;
                        newPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        pevent.Graphics.DrawPath(newPen, inflatedPath);

                        // The caption is centered across the rectangle's width and set 6 pixels
                        // above its bottom. Text measured at 40 by 15 in a 122 by 98 rectangle
                        // lands at (41,77). Text wider than the rectangle gets a negative X and is
                        // clipped by the region.
                        Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
                        int text_X = ((mClientRectangle.Width - textSize.Width) / 2);
                        int text_Y = ((mClientRectangle.Height - textSize.Height) - 6);

                        using (SolidBrush newBrush = new SolidBrush(_TextColor))
                        {
                            pevent.Graphics.DrawString(this.Text, this.Font, newBrush, text_X, text_Y);

                        }
                    }
                }
            }

            pevent.Graphics.SmoothingMode = backupSmoothingMode;
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            // Only a single left press starts a drag, so the second press of a double click is
            // ignored here.
            if (mevent.Button == MouseButtons.Left && mevent.Clicks == 1)
            {
                m_IsMouseDown = true;
                // Screen coordinates stay valid while the control moves under the pointer, unlike
                // client coordinates.
                m_MouseDragPoint = this.PointToScreen(mevent.Location);
                m_MousePrevDragPoint = this.PointToScreen(mevent.Location);

                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // Any button release ends the drag.
            m_IsMouseDown = false;
            this.Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            this.Cursor = Cursors.Hand;
        }

        Point m_MouseDragPoint = new Point(0, 0);
        Point m_MousePrevDragPoint = new Point(0, 0);
        private bool m_IsMouseDown;

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);

            if (m_IsMouseDown)
            {
                m_MouseDragPoint = this.PointToScreen(mevent.Location);

                // Adds the screen delta since the previous event to the control, the unit and both
                // bands. A move from (200,300) to (190,310) shifts each of them 10 pixels left and
                // 10 down.
                this.Top = this.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                this.Left = this.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                this.PropertyUnitObject.Location = new Point(this.Left, this.Top);

                this.PropertyFloorCanvas.RightBand.Top = (this.PropertyFloorCanvas.RightBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
                this.PropertyFloorCanvas.RightBand.Left = (this.PropertyFloorCanvas.RightBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X);

                this.PropertyFloorCanvas.BottomBand.Top = (this.PropertyFloorCanvas.BottomBand.Top + m_MouseDragPoint.Y - m_MousePrevDragPoint.Y);
                this.PropertyFloorCanvas.BottomBand.Left = (this.PropertyFloorCanvas.BottomBand.Left + m_MouseDragPoint.X - m_MousePrevDragPoint.X);

                // The next event then measures only the motion after this one.
                m_MousePrevDragPoint = m_MouseDragPoint;
            }
        }

        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle mClientRectangle = this.ClientRectangle;

                // Keeps a 1-pixel top and left margin and trims 3 pixels of width. The height
                // loses 2 when even and 3 when odd, so Y plus Height is odd in both cases, for
                // example 99 for heights of 100 and 101.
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
            this.Location = new Point(_X, _Y);
        }

        public void SetSize(int _Width, int _Height)
        {
            this.Size = new Size(_Width, _Height);
        }
        #endregion

        /// <summary>
        /// Builds a closed triangle in the order bottom-left, bottom-right, apex, and Inflat
        /// depends on that order. rc.Width / 2 is integer division, so an odd width such as 123
        /// puts the apex at 61.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetPath(Rectangle rc)
        {
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            var A = new PointF(0, rc.Height);
            var B = new PointF(rc.Width, rc.Height);
            var C = new PointF((rc.Width / 2), 0);

            PointF[] _Vertices =
            {
                A,
                B,
                C
            };

            gp.AddPolygon(_Vertices);
            return gp;
        }

        /// <summary>
        /// Returns a new path in which the first two points move up by _InflateBy and toward the
        /// center by twice _InflateBy, and the third point moves down by _InflateBy, so a positive
        /// value shrinks the triangle. It reads PathPoints by index, so the input needs at least
        /// three points in GetPath's order. A null path comes back as null.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath Inflat(System.Drawing.Drawing2D.GraphicsPath gp, float _InflateBy)
        {
            System.Drawing.Drawing2D.GraphicsPath inflatedPath = gp;

            if (gp != null)
            {
                inflatedPath = new System.Drawing.Drawing2D.GraphicsPath();

                var A = new PointF(gp.PathPoints[0].X + _InflateBy + _InflateBy, gp.PathPoints[0].Y - _InflateBy);
                var B = new PointF(gp.PathPoints[1].X - _InflateBy - _InflateBy, gp.PathPoints[1].Y - _InflateBy);
                var C = new PointF(gp.PathPoints[2].X, gp.PathPoints[2].Y + _InflateBy);

                PointF[] _Vertices =
                {
                    A,
                    B,
                    C
                };

                inflatedPath.AddPolygon(_Vertices);
            }

            return inflatedPath;
        }
    }

    #endregion
}

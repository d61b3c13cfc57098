/*
 * Draws a hexagon-shaped room on the floor design canvas and lets the user drag it with the left
 * mouse button. Each paint turns the client size into a drawing box and a six-point path. The
 * control's window region is clipped to that path, and a copy moved 3 pixels inward is filled and
 * outlined, with the caption above the flat bottom edge. While the left button is held, the
 * control follows the cursor's screen delta. The same delta also moves the canvas's right and
 * bottom bands, and the new Left/Top is copied into the bound property unit, which the public
 * constructors supply along with the canvas.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using System.Drawing;
using ElteRio.Windows;
using ElteRio.Windows.Theme;
using ElteRio.IntegrationKit;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;

namespace ElteRio.LinkedPOS
{
    public class FloorPolygon6Room : Panel, IPropertyFloorCanvasObject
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
        /// <summary>
        /// Set by a single left-button press and cleared by any button release; mouse moves drag
        /// the room only while it is true.
        /// </summary>
        private bool m_IsMouseDown = false;

        /// <summary>
        /// Both points are in screen coordinates because the control moves under the cursor during
        /// a drag, which would make client-space points shift with it.
        /// </summary>
        Point m_MouseDragPoint = new Point(0, 0);
        Point m_MousePrevDragPoint = new Point(0, 0);


        #region properties
        /// <summary>
        /// These colour setters store the value without invalidating, so a new colour shows only
        /// when the control next repaints.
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

        /// <summary>
        /// A non-blank value, or any value with translation off, becomes Text directly. Otherwise
        /// the existing Text is treated as a name, looked up through CLocale.GetTextByName, and
        /// replaced with the lookup's result.
        /// </summary>
        public string _DisplayText
        {
            get
            {
                return m_DisplayText;
            }
            set
            {
                m_DisplayText = value;
                // Example: with translation on, "Lobby" is shown directly, whereas an empty or
                // whitespace value keeps the earlier Text and replaces it with its localized text.
                if (!string.IsNullOrWhiteSpace(m_DisplayText) || !_TranslationEnabled)
                {
                    this.Text = m_DisplayText;
                }
                else
                {
                    this.Text = CLocale.GetTextByName(this.Text);
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Setting this only triggers a repaint. Text is recomputed only when _DisplayText is
        /// assigned, so the flag has to be set first to influence it.
        /// </summary>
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

        /// <summary>
        /// Box starting at (1,1) whose width is Width-3 and whose height is always even: an even
        /// client height loses 2, an odd one loses 3. Example: 125x100 and 125x101 both give a
        /// height of 98 and a width of 122.
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle rect = this.ClientRectangle;
                if ((rect.Height % 2 == 0))
                {
                    return new Rectangle(1, 1, rect.Width - 3, rect.Height - 2);
                }
                else
                {
                    return new Rectangle(1, 1, rect.Width - 3, rect.Height - 3);
                }
            }
        }

        /// <summary>
        /// Common initialisation reached through both public constructors: owner-drawn,
        /// double-buffered painting, a 125x100 default size at (0,0) and a 9.5 pt Tahoma font. The
        /// canvas and unit properties are left null here.
        /// </summary>
        protected FloorPolygon6Room() : base()
        {
            this.SetStyle((ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer), true);
            this.Location = new Point(0, 0);
            this.Size = new Size(125, 100);
            this.Font = new Font("Tahoma", 9.5f);

            // The handler holds the room only weakly, so the static theme event does not keep a
            // room alive after it leaves the canvas or is disposed.
            PropertyFloorDesignCanvas.RepaintOnThemeChange(this);
        }

        /// <summary>
        /// Creates a new Polygon6Room unit at (_X, _Y) and places the control there; the size
        /// remains the 125x100 default.
        /// </summary>
        public FloorPolygon6Room(PropertyFloorDesignCanvas _FloorCanvas, int _X, int _Y) : this()
        {
            PropertyFloorCanvas = _FloorCanvas;
            PropertyUnitObject = new Polygon6Room(_X, _Y);

            this.SetLocation(_X, _Y);
        }

        /// <summary>
        /// Restores a room from an existing unit, taking both location and size from it.
        /// </summary>
        public FloorPolygon6Room(PropertyFloorDesignCanvas _FloorCanvas, Polygon6Room _FloorObject) : this()
        {
            PropertyFloorCanvas = _FloorCanvas;
            PropertyUnitObject = _FloorObject;

            this.SetLocation(PropertyUnitObject.Location.X, PropertyUnitObject.Location.Y);
            this.SetSize(PropertyUnitObject.Size.Width, PropertyUnitObject.Size.Height);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            this.OnPaintBackground(pevent);
            SmoothingMode oldSmoothingMode = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            Rectangle rc = this.BorderRectangle;

            using (Pen borderPen = new Pen(this._BorderColor))
            {
                using (GraphicsPath gp = this.GetPath(rc))
                {
                    // The un-inset hexagon becomes the window region, so the four corner triangles
                    // of the client rectangle are removed from the control. It is recreated on
                    // each paint and so tracks resizing.
                    this.Region = new Region(gp);
                    // Drawing uses a copy moved 3 pixels inward. The 3 and 5 pixel strokes are
                    // centred on their path, and on the region's edge their outer half would be
                    // clipped.
                    using (GraphicsPath gpinflate = this.Inflate(gp, 3))
                    {
                        borderPen.Width = 3f;
                        pevent.Graphics.DrawPath(borderPen, gpinflate);

                        using (Brush b = new SolidBrush(this._FillColor))
                        {
                            pevent.Graphics.FillPath(b, gpinflate);
                        }

                        // The fill covered the inner half of the first solid stroke, so the
                        // outline is drawn again over it.
                        pevent.Graphics.DrawPath(borderPen, gpinflate);

                        // The pen is changed in place to a 5-pixel dash for a final pass over the
                        // same outline; any later use of the pen would carry these settings.
                        borderPen.Width = 5f;
                        borderPen.DashStyle = DashStyle.Dash;
                        pevent.Graphics.DrawPath(borderPen, gpinflate);

                        //measure the string to centre it horizontally
                        SizeF drawSize = TextRenderer.MeasureText(this.Text, this.Font);

                        // Centred horizontally in the drawing box and set 6 pixels above its
                        // bottom edge, inside the hexagon's flat base. Example: a 40x15 caption in
                        // a 122x98 box is drawn at x=41, y=77.
                        int x = (rc.Width - (int)drawSize.Width) / 2;
                        int y = rc.Height - (int)drawSize.Height - 6;

                        using (SolidBrush br = new SolidBrush(this._TextColor))
                        {
                            pevent.Graphics.DrawString(this.Text, this.Font, br, x, y);
                        }


                    }
                }
            }


            pevent.Graphics.SmoothingMode = oldSmoothingMode;
        }

        /// <summary>
        /// Only a single left click starts a drag; a double click has Clicks == 2 and is ignored.
        /// Both points start at the press position, so the first move's delta is measured from it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left & mevent.Clicks == 1)
            {
                m_IsMouseDown = true;
                m_MouseDragPoint = this.PointToScreen(mevent.Location);
                m_MousePrevDragPoint = this.PointToScreen(mevent.Location);

                this.Invalidate();

            }
        }

        /// <summary>
        /// Releasing any mouse button stops the drag.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);

            m_IsMouseDown = false;
            this.Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);

            // The hand cursor remains assigned to the control after this, so it shows on every
            // later visit too.
            this.Cursor = Cursors.Hand;
        }

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);

            if (m_IsMouseDown)
            {
                m_MouseDragPoint = this.PointToScreen(mevent.Location);
                // Shifts the control by the screen distance the cursor moved since the last event.
                // Example: from (400,200) to (396,210) moves it 4 left and 10 down.
                this.Top += m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                this.Left += m_MouseDragPoint.X - m_MousePrevDragPoint.X;

                // The unit's location tracks the control's Left/Top in the parent's client
                // coordinates.
                this.PropertyUnitObject.Location = new Point(this.Left, this.Top);

                // The canvas's right and bottom bands are shifted by the same delta, keeping them
                // in the same position relative to the room.
                PropertyFloorCanvas.RightBand.Top += m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                PropertyFloorCanvas.RightBand.Left += m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                PropertyFloorCanvas.BottomBand.Top += m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                PropertyFloorCanvas.BottomBand.Left += m_MouseDragPoint.X - m_MousePrevDragPoint.X;

                // Storing the current point makes the next move apply only its own increment.
                m_MousePrevDragPoint = m_MouseDragPoint;

            }

        }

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

        #region region for hexagon
        /// <summary>
        /// Six vertices in the order bottom left, bottom right, right middle, top right, top left,
        /// left middle, from rc's size only with (0,0) as origin. Example: a 122x98 box gives
        /// (30,98), (90,98), (122,49), (90,0), (30,0), (0,49); 122/4 truncates to 30.
        /// </summary>
        private GraphicsPath GetPath(Rectangle rc)
        {
            GraphicsPath gp = new GraphicsPath();
            int pathWidth = rc.Width / 4;
            int pathHeight = rc.Height / 2;

            gp.AddPolygon(new[] { new PointF(pathWidth, (float)rc.Height), new PointF(pathWidth * 3, (float)rc.Height), new PointF(rc.Width, pathHeight), new PointF(pathWidth*3, 0), new PointF(pathWidth, 0), new PointF(0, pathHeight) });
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// Builds a new path from gp's six points, each moved inward. The bottom and top points
        /// move vertically by _InflateBy and inward by half of it, and the side points move
        /// horizontally by _InflateBy. With 3 the example becomes (31.5,95), (88.5,95), (119,49),
        /// (88.5,3), (31.5,3), (3,49). Indices 0 to 5 assume GetPath's point order; a null gp is
        /// returned unchanged.
        /// </summary>
        private GraphicsPath Inflate(GraphicsPath gp, float _InflateBy)
        {
            GraphicsPath startPath = gp;
            if (gp != null)
            {
                startPath = new GraphicsPath();
                startPath.AddPolygon(new[] { new PointF(gp.PathPoints[0].X + _InflateBy/2, gp.PathPoints[0].Y - _InflateBy),
                    new PointF(gp.PathPoints[1].X - _InflateBy/2, gp.PathPoints[1].Y - _InflateBy),
                        new PointF(gp.PathPoints[2].X - _InflateBy, gp.PathPoints[2].Y),
                        new PointF((gp.PathPoints[3].X - (_InflateBy / 2)), (gp.PathPoints[3].Y + _InflateBy)),
                        new PointF((gp.PathPoints[4].X + (_InflateBy / 2)), (gp.PathPoints[4].Y + _InflateBy)),
                        new PointF(gp.PathPoints[5].X + _InflateBy, gp.PathPoints[5].Y)});
            }

            return startPath;
        }
        #endregion
    }
}

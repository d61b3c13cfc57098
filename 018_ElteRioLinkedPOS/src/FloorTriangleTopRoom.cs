/*
 * Draws a triangular room with its wide edge at the top and its point at the bottom, and lets the
 * user drag it on the floor design canvas. Each paint turns the client size into a drawing box and
 * a three-point path. The window region is clipped to that triangle, and a copy moved inward is
 * filled and outlined, with the caption near the top edge. A left-button drag moves the control by
 * the cursor's screen delta. It copies the new Left/Top into the bound property unit and moves the
 * canvas's right and bottom bands by the same amount.
 */
using System;
using System.Windows.Forms;
using ElteRio.Common;
using System.Drawing;
using ElteRio.Windows.Theme;
using ElteRio.IntegrationKit;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing.Drawing2D;

namespace ElteRio.LinkedPOS
{
    public class FloorTriangleTopRoom : Panel, IPropertyFloorCanvasObject
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_BorderColor = ColorTranslator.FromHtml("#303030");
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_FillColor = Color.WhiteSmoke;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Color m_TextColor = ColorTranslator.FromHtml("#000000");
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_WrapText = false;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        /// <summary>
        /// True between a single left-button press and the next release of any button; mouse moves
        /// drag the room only while set.
        /// </summary>
        private bool m_IsMouseDown = false;

        /// <summary>
        /// Kept in screen coordinates because the control moves during the drag, so client-space
        /// points would move along with it.
        /// </summary>
        Point m_MouseDragPoint = new Point(0, 0);
        Point m_MousePrevDragPoint = new Point(0, 0);


        #region properties
        /// <summary>
        /// The colour setters store the value without invalidating; the new colour is used at the
        /// next repaint.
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
        /// A non-blank value, or any value when translation is disabled, is shown as Text
        /// unchanged. Otherwise the control's current Text is used as a name for
        /// CLocale.GetTextByName and replaced with the result.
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

                // Example: with translation on, "Terrace" is shown directly, while an empty or
                // whitespace value keeps the earlier Text and substitutes its localized text.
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
        /// This setter only repaints; Text changes only in the _DisplayText setter, so set this
        /// flag first if it should affect the shown caption.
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

        public bool _WrapText
        {
            get
            {
                return m_WrapText;
            }
            set
            {
                m_WrapText = value;
                this.Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// Box starting at (1,1) with width Width-3 and an even height: an even client height loses
        /// 2, an odd one loses 3. Example: a 125x100 control gives (1,1,122,98).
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
        /// Base setup chained from both public constructors: owner-drawn, double-buffered painting,
        /// a 125x100 default size at (0,0) and a 9.5 pt Tahoma font, with no canvas or unit bound
        /// yet.
        /// </summary>
        protected FloorTriangleTopRoom() : base()
        {
            this.SetStyle((ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer), true);
            this.Location = new Point(0, 0);
            this.Size = new Size(125, 100);
            this.Font = new Font("Tahoma", 9.5f);

            // The handler holds the room only weakly, so the static theme event does not keep a
            // room alive after removal.
            PropertyFloorDesignCanvas.RepaintOnThemeChange(this);
        }

        /// <summary>
        /// Creates a TriangleTopRoom unit at (_X, _Y) and positions the control there, keeping the
        /// default 125x100 size.
        /// </summary>
        public FloorTriangleTopRoom(PropertyFloorDesignCanvas _FloorCanvas, int _X, int _Y) : this()
        {
            PropertyFloorCanvas = _FloorCanvas;
            PropertyUnitObject = new TriangleTopRoom(_X, _Y);

            this.SetLocation(_X, _Y);
        }

        /// <summary>
        /// Restores a room from an existing unit, copying its location and size.
        /// </summary>
        public FloorTriangleTopRoom(PropertyFloorDesignCanvas _FloorCanvas, TriangleTopRoom _FloorObject) : this()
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
                    // The un-inset triangle becomes the window region, so the two lower corners of
                    // the client rectangle are cut from the control. It is rebuilt on each paint
                    // and so follows resizing.
                    this.Region = new Region(gp);
                    // Strokes are drawn on an inward copy so the 3 and 5 pixel pens, centred on
                    // the path, are not half clipped by the region edge.
                    using (GraphicsPath gpinflate = this.Inflat(gp, 3))
                    {
                        borderPen.Width = 3f;
                        pevent.Graphics.DrawPath(borderPen, gpinflate);

                        using (Brush b = new SolidBrush(this._FillColor))
                        {
                            pevent.Graphics.FillPath(b, gpinflate);
                        }

                        // The fill covered the inner half of the first 3-pixel stroke, so the
                        // solid outline is redrawn on top.
                        pevent.Graphics.DrawPath(borderPen, gpinflate);

                        // The pen is switched in place to a 5-pixel dash for the last outline
                        // pass; later uses of it would keep these settings.
                        borderPen.Width = 5f;
                        borderPen.DashStyle = DashStyle.Dash;
                        pevent.Graphics.DrawPath(borderPen, gpinflate);

                        //measure the string to centre it horizontally
                        SizeF drawSize = TextRenderer.MeasureText(this.Text, this.Font);

                        // Centred across the box width and fixed 6 pixels from the top, where the
                        // triangle is widest. Example: a 40x15 caption in a 122x98 box is drawn at
                        // x=41, y=6.
                        int x = (rc.Width - (int)drawSize.Width) / 2;
                        int y = 6;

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
        /// Only a single left click begins a drag; a double click (Clicks == 2) does not. Both
        /// points start at the press position, so the first move is measured from it.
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
        /// Any button release ends the drag.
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

            // The hand cursor stays assigned to the control after the hover, so it also appears on
            // later visits.
            this.Cursor = Cursors.Hand;
        }

        protected override void OnMouseMove(MouseEventArgs mevent)
        {
            base.OnMouseMove(mevent);

            if (m_IsMouseDown)
            {
                m_MouseDragPoint = this.PointToScreen(mevent.Location);
                // Moves the control by the cursor's screen travel since the previous event.
                // Example: from (300,150) to (320,150) moves it 20 to the right.
                this.Top += m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                this.Left += m_MouseDragPoint.X - m_MousePrevDragPoint.X;

                // The unit's location is kept equal to the control's Left/Top in the parent's
                // client coordinates.
                this.PropertyUnitObject.Location = new Point(this.Left, this.Top);

                // The canvas's right and bottom bands follow the room by the same delta, keeping
                // their relative position.
                PropertyFloorCanvas.RightBand.Top += m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                PropertyFloorCanvas.RightBand.Left += m_MouseDragPoint.X - m_MousePrevDragPoint.X;
                PropertyFloorCanvas.BottomBand.Top += m_MouseDragPoint.Y - m_MousePrevDragPoint.Y;
                PropertyFloorCanvas.BottomBand.Left += m_MouseDragPoint.X - m_MousePrevDragPoint.X;

                // Each move's increment is applied once, because the current point becomes the
                // base for the next event.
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

        #region region for triangle
        /// <summary>
        /// Three vertices: top left, top right and bottom middle, from rc's size only with (0,0) as
        /// origin. Example: a 122x98 box gives (0,0), (122,0), (61,98).
        /// </summary>
        private GraphicsPath GetPath(Rectangle rc)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddPolygon(new[] { new PointF(0, 0), new PointF(rc.Width, 0), new PointF(rc.Width / 2, (float) rc.Height) });
            gp.CloseFigure();
            return gp;
        }

        /// <summary>
        /// Builds a new triangle from gp's three points moved inward. Both top corners move 3 down
        /// and twice _InflateBy toward the middle, and the bottom point moves up by _InflateBy.
        /// With 3 the example becomes (6,3), (116,3), (61,95). It assumes GetPath's point order,
        /// and a null gp is returned unchanged.
        /// </summary>
        private GraphicsPath Inflat(GraphicsPath gp, float _InflateBy)
        {
            GraphicsPath startPath = gp;
            if (gp != null)
            {
                startPath = new GraphicsPath();
                startPath.AddPolygon(new[] { new PointF(gp.PathPoints[0].X + _InflateBy + _InflateBy, gp.PathPoints[0].Y + _InflateBy),
                    new PointF(gp.PathPoints[1].X - _InflateBy - _InflateBy, gp.PathPoints[1].Y + _InflateBy),
                        new PointF(gp.PathPoints[2].X, gp.PathPoints[2].Y - _InflateBy)});
            }

            return startPath;
        }
        #endregion
    }
}

/*
 * Draws a rounded-rectangle table button on a floor layout entirely by hand. OnPaint picks a
 * background routine from the press state and focus, then draws the label with a two-step shadow,
 * then clips the control's Region to the rounded outline. The fill and border colours start as the
 * canvas's vacant scheme, and IsOccupied swaps them for the occupied scheme. When the table is
 * occupied and has an order, the label adds the order's creator and sales-desk names. Mouse down
 * and up switch enmState between Pressed and Normal, and SetLocation and SetSize place the control
 * from its floor object.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.LinkedPOS.IntegrationKit;
using ElteRio.Windows;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace ElteRio.LinkedPOS
{
    #region LINKEDPOS
    public class FloorDisplayRectangleTable : Button, IFloorDisplayObject
    {
        // MEMBER VARIABLES.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_BorderRadius = 10;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private enButtonType m_ButtonType = enButtonType.Default;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private VMRestuOrder m_Order;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_WrapText = false;
        //
        private enButtonState enmState = enButtonState.Normal;
        /// <summary>
        /// These are field initialisers, so they read canvas-wide defaults rather than an instance.
        /// A new table therefore looks vacant until IsOccupied is set, and IsOccupied never changes
        /// the text colour.
        /// </summary>
        private Color _TextColor = FloorDisplayCanvas._TextColor;
        private Color _BorderColor = FloorDisplayCanvas._VacantBorderColor;
        private Color _BackgroundGradientTopColor = FloorDisplayCanvas._VacantBackgroundGradientTopColor;
        private Color _BackgroundGradientBottomColor = FloorDisplayCanvas._VacantBackgroundGradientBottomColor;
        /// <summary>
        /// Backing flag for IsOccupied. Its setter also switches the three colour fields above.
        /// </summary>
        private bool m_IsOccupied = false;
        //

        // PROPERTIES.
        public VMRestuOrder RestuOrder
        {
            get
            {
                return m_Order;
            }
            set
            {
                m_Order = value;
            }
        }
        //

        // PROPERTIES.
        public int _BorderRadius
        {
            get
            {
                return m_BorderRadius;
            }
            // Each appearance setter calls Invalidate so the new value is drawn on the next paint.
            set
            {
                m_BorderRadius = value;
                Invalidate();
            }
        }
        public enButtonType _ButtonType
        {
            get
            {
                return m_ButtonType;
            }
            set
            {
                m_ButtonType = value;
                Invalidate();
            }
        }
        public string _DisplayText
        {
            get
            {
                return m_DisplayText;
            }
            set
            {
                m_DisplayText = value;

                // If the new value is blank and translation is on, base.Text is kept and replaced
                // by its own localized lookup. Otherwise Text becomes the display text exactly as
                // given. OnDrawText looks up Text again when translation is enabled.
                if (string.IsNullOrWhiteSpace(m_DisplayText) && _TranslationEnabled)
                {
                    base.Text = CLocale.GetTextByName(base.Text);
                }
                else
                {
                    base.Text = m_DisplayText;
                }
                Invalidate();
            }
        }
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
                Invalidate();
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
                Invalidate();
            }
        }
        /// <summary>
        /// Hides the inherited FlatStyle. The setter ignores the value passed in and always sets
        /// Standard, so the custom painting cannot be switched to another style.
        /// </summary>
        public new FlatStyle FlatStyle
        {
            get
            {
                return base.FlatStyle;
            }
            set
            {
                base.FlatStyle = FlatStyle.Standard;
            }
        }
        /// <summary>
        /// Paint area inset 1 px from the top-left corner. Width shrinks by 3, and height by 2 when
        /// even or by 3 when odd. Example: the default 125x75 client gives (1,1,122,72), and 125x76
        /// gives (1,1,122,74).
        /// </summary>
        private Rectangle BorderRectangle
        {
            get
            {
                Rectangle _RC = this.ClientRectangle;
                if ((_RC.Height % 2) == 0)
                {
                    return new Rectangle(1, 1, (_RC.Width - 3), (_RC.Height - 2));
                }
                else
                {
                    return new Rectangle(1, 1, (_RC.Width - 3), (_RC.Height - 3));
                }
            }
        }
        //

        public FloorDisplayRectangleTable()
        {
            // UserPaint and AllPaintingInWmPaint route all drawing through OnPaint, and
            // DoubleBuffer paints off-screen to limit flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Location = new Point(0, 0);
            this.Size = new Size(125, 75);
            this.enmState = enButtonState.Normal;
            // Repaints the table whenever the application theme changes.
            ElteRio.Windows.Theme.ThemeRenderer.OnThemeChanged += delegate (ITheme theme)
            {
                Invalidate();
                Refresh();
            };
        }
        /// <summary>
        /// Builds a new RectangleTable at the given point. This overload does not assign
        /// FloorDisplayCanvas and keeps the default 125x75 size.
        /// </summary>
        public FloorDisplayRectangleTable(FloorDisplayCanvas _FloorDisplayCanvas, int _X, int _Y) : this()
        {
            FloorObject = new RectangleTable(_X, _Y);
            this.SetLocation(_X, _Y);
        }
        /// <summary>
        /// Stores the canvas and takes both position and size from the existing floor object.
        /// </summary>
        public FloorDisplayRectangleTable(FloorDisplayCanvas _FloorDisplayCanvas, RectangleTable _FloorObject) : this()
        {
            FloorDisplayCanvas = _FloorDisplayCanvas;
            FloorObject = _FloorObject;
            SetLocation(FloorObject.Location.X, FloorObject.Location.Y);
            SetSize(FloorObject.Size.Width, FloorObject.Size.Height);
        }

        /// <summary>
        /// Strokes the rounded outline of rc with the given pen. The temporary path is disposed
        /// afterwards, but the pen stays owned by the caller.
        /// </summary>
        private void DrawBorder(Graphics g, Pen p, Rectangle rc)
        {
            using (GraphicsPath _GP = CUtility.GetPath(rc, _BorderRadius))
            {
                g.DrawPath(p, _GP);
            }
        }
        /// <summary>
        /// Builds one shadow brush per step with a fixed RGB colour. Alpha starts at steps times
        /// factor and drops by factor each time, so with 2 steps and factor 35 the alphas are 70
        /// and 35. The caller must dispose the brushes.
        /// </summary>
        private Brush[] GetShadowBrushes()
        {
            int _Steps = 2;
            Brush[] _Brushes = new Brush[_Steps - 1 + 1];
            int _ShadowFactor = 35;
            int _StartAlphaValue = _Steps * _ShadowFactor;
            // _I is the array's upper bound, 1 here, so the loop runs for indices 0 and 1.
            for (int _I = _Brushes.GetUpperBound(0), _Loop = 0; _Loop <= _I; _Loop += 1)
            {
                _Brushes[_Loop] = new SolidBrush(Color.FromArgb((_StartAlphaValue - (_Loop * _ShadowFactor)), 174, 167, 124));
            }
            return _Brushes;
        }
        /// <summary>
        /// Used while Normal when the button is both focused and the form's default. It fills the
        /// rounded shape with a vertical gradient and then draws three nested borders that fade
        /// inward.
        /// </summary>
        private void OnDrawDefault(Graphics g)
        {
            Rectangle _RC = BorderRectangle;
            using (GraphicsPath _GP = CUtility.GetPath(_RC, _BorderRadius))
            {
                // If GetPath gives no path, no background or border is drawn. OnPaint still draws
                // the text afterwards.
                if (_GP == null)
                {
                    return;
                }
                using (LinearGradientBrush _LG = new LinearGradientBrush(_RC, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    // The blend keeps the mix at 8% bottom colour up to 44% of the height, then
                    // ramps to the full bottom colour at the lower edge. So the top colour fills
                    // nearly the upper half.
                    float[] _Factors = new float[] {
                        0.0F,
                        0.08F,
                        1.0F};
                    float[] _Positions = new float[] {
                        0.0F,
                        0.44F,
                        1.0F};
                    Blend _BL = new Blend();
                    _BL.Factors = _Factors;
                    _BL.Positions = _Positions;
                    _LG.Blend = _BL;
                    g.FillPath(_LG, _GP);
                    //
                    using (SolidBrush _SB = new SolidBrush(_BorderColor))
                    {
                        using (Pen _PN = new Pen(_SB))
                        {
                            // Outer border at full colour, then a 50% alpha border (128) inset 1
                            // px, then a 25% alpha border (64) inset 2 px.
                            DrawBorder(g, _PN, BorderRectangle);
                        }
                        using (SolidBrush _SBInner = new SolidBrush(Color.FromArgb(128, _BorderColor)))
                        {
                            using (Pen _PNInner = new Pen(_SBInner))
                            {
                                Rectangle _URC = new Rectangle(BorderRectangle.X + 1, BorderRectangle.Y + 1, BorderRectangle.Width - 2, BorderRectangle.Height - 2);
                                DrawBorder(g, _PNInner, _URC);
                                _URC.X += 1;
                                _URC.Y += 1;
                                _URC.Width -= 2;
                                _URC.Height -= 2;
                                using (SolidBrush _SBInnerMost = new SolidBrush(Color.FromArgb(64, _BorderColor)))
                                {
                                    using (Pen _PNInnerMost = new Pen(_SBInnerMost))
                                    {
                                        DrawBorder(g, _PNInnerMost, _URC);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Normal-state background. It fills BorderRectangle intersected with the rounded path,
        /// which gives the rounded shape, using the same top-heavy blend as OnDrawDefault.
        /// </summary>
        private void OnDrawNormal(Graphics g)
        {
            Rectangle _RC = BorderRectangle;
            using (GraphicsPath _GP = CUtility.GetPath(_RC, _BorderRadius))
            {
                if (_GP == null)
                {
                    return;
                }
                Region _Reg = new Region(BorderRectangle);
                _Reg.Intersect(_GP);
                using (LinearGradientBrush _LG = new LinearGradientBrush(_RC, _BackgroundGradientTopColor, _BackgroundGradientBottomColor, LinearGradientMode.Vertical))
                {
                    float[] _Factors = new float[] {
                        0.0F,
                        0.08F,
                        1.0F};
                    float[] _Positions = new float[] {
                        0.0F,
                        0.44F,
                        1.0F};
                    Blend _BL = new Blend();
                    _BL.Factors = _Factors;
                    _BL.Positions = _Positions;
                    _LG.Blend = _BL;
                    g.FillRegion(_LG, _Reg);
                    //
                    using (LinearGradientBrush _LB = new LinearGradientBrush(BorderRectangle, _BorderColor, _BorderColor, LinearGradientMode.ForwardDiagonal))
                    {
                        _LB.Blend = _BL;
                        DrawBorder(g, new Pen(_LB), BorderRectangle);
                    }
                }
            }
        }
        /// <summary>
        /// Pressed-state background. The gradient runs from the bottom colour at the top to the top
        /// colour at the bottom, so the colours are flipped compared with Normal.
        /// </summary>
        private void OnDrawPressed(Graphics g)
        {
            Rectangle _RC = BorderRectangle;
            using (GraphicsPath _GP = CUtility.GetPath(_RC, _BorderRadius))
            {
                if (_GP == null)
                {
                    return;
                }
                using (LinearGradientBrush _LG = new LinearGradientBrush(_RC, _BackgroundGradientBottomColor, _BackgroundGradientTopColor, LinearGradientMode.Vertical))
                {
                    // The mix already reaches 32% at 2% of the height and then ramps to full. So
                    // the change starts almost at the top edge, unlike the 44% plateau used for
                    // Normal.
                    float[] _Factors = new float[] {
                        0.0F,
                        0.32F,
                        1.0F};
                    float[] _Positions = new float[] {
                        0.0F,
                        0.02F,
                        1.0F};
                    Blend _BL = new Blend();
                    _BL.Factors = _Factors;
                    _BL.Positions = _Positions;
                    _LG.Blend = _BL;
                    g.FillPath(_LG, _GP);
                    //
                    using (LinearGradientBrush _LB = new LinearGradientBrush(BorderRectangle, _BorderColor, _BorderColor, LinearGradientMode.ForwardDiagonal))
                    {
                        _LB.Blend = _BL;
                        DrawBorder(g, new Pen(_LB), BorderRectangle);
                    }
                }
            }
        }
        /// <summary>
        /// Builds the label and draws it twice: first the shadow passes, then the main text in
        /// _TextColor. The shadow brushes are released in the finally block even if drawing throws.
        /// </summary>
        private void OnDrawText(Graphics g)
        {
            Brush[] _Brushes = null;
            try
            {
                string _Text = Text;
                if (_TranslationEnabled)
                    _Text = CLocale.GetTextByName(Text);
                // The desk name is added only when a creator name is present. For example, Text
                // "T5" with creator "C" and desk "D" draws three lines, "T5", "C" and "D". With
                // only a desk name, nothing is added.
                if (IsOccupied && this.RestuOrder != null)
                {
                    if (!string.IsNullOrWhiteSpace(this.RestuOrder.CreatedByName) && !string.IsNullOrWhiteSpace(this.RestuOrder.SalesDeskName))
                    {
                        _Text = string.Format("{0}{1}{2}{3}{4}", _Text, Environment.NewLine, this.RestuOrder.CreatedByName, Environment.NewLine, this.RestuOrder.SalesDeskName);
                    }
                    else if (!string.IsNullOrWhiteSpace(this.RestuOrder.CreatedByName))
                    {
                        _Text = string.Format("{0}{1}{2}", _Text, Environment.NewLine, this.RestuOrder.CreatedByName);
                    }
                }
                // The size is measured once with GDI+ to centre unwrapped text. Example: a 122x72
                // border area and 40x15 text give an origin of (1+41, 1+28.5) = (42, 29.5).
                SizeF _TextSize = g.MeasureString(_Text, this.Font);
                //
                float _TLXG = this.BorderRectangle.Left + ((this.BorderRectangle.Width - _TextSize.Width) / 2);
                float _TLYG = this.BorderRectangle.Top + ((this.BorderRectangle.Height - _TextSize.Height) / 2);
                RectangleF _RCF = new RectangleF(_TLXG, _TLYG, _TextSize.Width, _TextSize.Height);
                // DRAW TEXT SHADOW.
                _Brushes = GetShadowBrushes();
                int _UB = _Brushes.GetUpperBound(0);
                // Wrapped text is laid out in the border area shrunk by 3 px on each side.
                Rectangle rect_1 = new Rectangle(BorderRectangle.X + 3, BorderRectangle.Y + 3, BorderRectangle.Width - 6, BorderRectangle.Height - 6);
                for (int i = 0; i <= _UB; i++)
                {
                    // In wrap mode both shadow passes print into rect_1 with no offset.
                    if (_WrapText)
                    {
                        // MEASURE STRING.
                        _TextSize = TextHelper.MeasureString(_Text, this.Font, new Size(rect_1.Width, rect_1.Height));
                        TextHelper.PrintText(g, _Text, this.Font, _Brushes[i], this.TextAlign, rect_1, _TextSize, _WrapText);
                    }
                    else
                    {
                        // The offset is upper bound minus i. Pass 0 (alpha 70) is shifted 1 px
                        // right and down, and pass 1 (alpha 35) sits exactly where the main text
                        // will cover it.
                        g.DrawString(_Text, this.Font, _Brushes[i], _RCF.X + (_UB - i), _RCF.Y + (_UB - i));
                    }
                }
                //
                switch (enmState)
                {
                    case enButtonState.Pressed:
                        {
                            using (SolidBrush _SB = new SolidBrush(_TextColor))
                            {
                                if (_WrapText)
                                {
                                    // MEASURE STRING.
                                    _TextSize = TextHelper.MeasureString(_Text, this.Font, new Size(rect_1.Width, rect_1.Height));
                                    // DRAW TEXT.
                                    TextHelper.PrintText(g, _Text, this.Font, _SB, this.TextAlign, rect_1, _TextSize, _WrapText);
                                }
                                else
                                {
                                    g.DrawString(_Text, this.Font, _SB, _RCF);
                                }
                            }
                            break;
                        }
                    default:
                        {
                            if (this.Enabled)
                            {
                                using (SolidBrush _SB = new SolidBrush(_TextColor))
                                {
                                    if (_WrapText)
                                    {
                                        // MEASURE STRING.
                                        _TextSize = TextHelper.MeasureString(_Text, this.Font, new Size(rect_1.Width, rect_1.Height));
                                        TextHelper.PrintText(g, _Text, this.Font, _SB, this.TextAlign, rect_1, _TextSize, _WrapText);
                                    }
                                    else
                                    {
                                        g.DrawString(_Text, this.Font, _SB, _RCF);
                                    }
                                }
                            }
                            else
                            {
                                using (SolidBrush _SB = new SolidBrush(_TextColor))
                                {
                                    if (_WrapText)
                                    {
                                        // MEASURE STRING.
                                        _TextSize = TextHelper.MeasureString(_Text, this.Font, new Size(rect_1.Width, rect_1.Height));
                                        TextHelper.PrintText(g, _Text, this.Font, _SB, this.TextAlign, rect_1, _TextSize, _WrapText);
                                    }
                                    else
                                    {
                                        g.DrawString(_Text, this.Font, _SB, _RCF);
                                    }
                                }
                            }
                            break;
                        }
                }
            }
            finally
            {
                // The brushes are disposed here because GetShadowBrushes hands over ownership. The
                // slots are nulled so the array holds no disposed objects.
                if (_Brushes != null && _Brushes.Length > 0)
                {
                    for (int _Loop = 0; _Loop < _Brushes.Length; _Loop++)
                    {
                        _Brushes[_Loop].Dispose();
                        _Brushes[_Loop] = null;
                    }
                }
            }
        }
        /// <summary>
        /// Only a single left click enters Pressed, so the second press of a double-click (Clicks
        /// == 2) leaves the state unchanged.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);
            if (mevent.Button == MouseButtons.Left & mevent.Clicks == 1)
            {
                enmState = enButtonState.Pressed;
                Invalidate();
            }
        }
        /// <summary>
        /// Any button release returns to Normal and repaints, even when the press did not set
        /// Pressed.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            enmState = enButtonState.Normal;
            Invalidate();
        }
        /// <summary>
        /// Order matters: background first, then the shape for the state, then text on top, and
        /// finally the clip Region. If enmState is neither Normal nor Pressed, only the text is
        /// drawn over the background.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            OnPaintBackground(pevent);
            // Anti-aliasing is turned on for the curved edges, and the previous mode is restored
            // at the end so the shared Graphics object is left as it was found.
            SmoothingMode _OldSM = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            switch (enmState)
            {
                case enButtonState.Normal:
                    {
                        if (this.Focused & this.IsDefault)
                        {
                            OnDrawDefault(pevent.Graphics);
                        }
                        else
                        {
                            OnDrawNormal(pevent.Graphics);
                        }
                        break;
                    }
                case enButtonState.Pressed:
                    {
                        OnDrawPressed(pevent.Graphics);
                        break;
                    }
            }
            OnDrawText(pevent.Graphics);
            // The Region outline grows the border area by 1 px on each side so the stroked border
            // is not cut off. Example: 125x75 gives (1,1,122,72), which becomes (0,0,124,74). The
            // corners outside the outline are then neither painted nor clickable.
            Rectangle _RC = new Rectangle(BorderRectangle.X - 1, BorderRectangle.Y - 1, BorderRectangle.Width + 2, BorderRectangle.Height + 2);
            this.Region = new Region(CUtility.GetPath(_RC, _BorderRadius));
            pevent.Graphics.SmoothingMode = _OldSM;
        }
        [SuppressMessage("Microsoft.Usage", "CA1801:Review unused parameters", MessageId = "e")]
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Shows the hand cursor while the pointer rests over the table.
            this.Cursor = Cursors.Hand;
        }

        #region LINKEDPOS
        public FloorDisplayCanvas FloorDisplayCanvas { get; set; }
        public IFloorObject FloorObject { get; set; }
        /// <summary>
        /// Switches the border and gradient colours between the occupied and vacant schemes. The
        /// setter does not invalidate, so the new colours appear on the next paint. The label's
        /// order lines depend on this flag as well.
        /// </summary>
        public bool IsOccupied
        {
            get
            {
                return m_IsOccupied;
            }
            set
            {
                m_IsOccupied = value;
                if (m_IsOccupied)
                {
                    _BorderColor = FloorDisplayCanvas._OccupiedBorderColor;
                    _BackgroundGradientTopColor = FloorDisplayCanvas._OccupiedBackgroundGradientTopColor;
                    _BackgroundGradientBottomColor = FloorDisplayCanvas._OccupiedBackgroundGradientBottomColor;
                }
                else
                {
                    _BorderColor = FloorDisplayCanvas._VacantBorderColor;
                    _BackgroundGradientTopColor = FloorDisplayCanvas._VacantBackgroundGradientTopColor;
                    _BackgroundGradientBottomColor = FloorDisplayCanvas._VacantBackgroundGradientBottomColor;
                }
            }
        }
        public bool IsNotInUse { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Sets the control's position in the parent's client coordinates.
        /// </summary>
        public void SetLocation(int _X, int _Y)
        {
            this.Location = new Point(_X, _Y);
        }

        /// <summary>
        /// Sets the control's size. BorderRectangle, and therefore all drawing and the Region,
        /// follow from it.
        /// </summary>
        public void SetSize(int _Width, int _Height)
        {
            this.Size = new Size(_Width, _Height);
        }
        #endregion
    }
    #endregion
}

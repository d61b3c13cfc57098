/*
 * Draws a WinForms button by hand: a capsule (rounded-end) shape with gradient fills and borders
 * whose colours come from ThemeRenderer.Theme. OnPaint chooses one of four body looks from the
 * press state, Enabled, Focused and IsDefault, then draws the text with a soft shadow. It finally
 * sets the control's Region to the capsule so the corners outside it are cut away. Mouse down and
 * up switch the press state and request a repaint. The text can be passed through CLocale
 * translation. A handler on the static ThemeRenderer.OnThemeChanged event repaints on theme
 * changes and is removed in Dispose.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElteRio.Common;
using ElteRio.Windows.Theme;

namespace ElteRio.Windows {
    /// <summary>
    /// Every shape is derived from BorderRectangle, so the fill, the outline and the clipping
    /// Region follow the control size.
    /// </summary>
    public class ButtonEx : Button {
        // Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";
        
        /// <summary>
        /// A non-blank value, or translation turned off, is copied to Text as is. A blank value
        /// with translation on instead replaces Text with CLocale.GetTextByName of the current
        /// Text. OnDrawText translates Text again at paint time when translation is on.
        /// </summary>
        public string DisplayText {
            get => m_DisplayText;
            
            set {
                m_DisplayText = value;
                
                if (!string.IsNullOrWhiteSpace(m_DisplayText) || !_TranslationEnabled) {
                    this.Text = m_DisplayText;
                }
                else {
                    this.Text = CLocale.GetTextByName($"{this.Text}");
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        [DefaultValue(true)]
        public bool _TranslationEnabled {
            get => m_TranslationEnabled;
            set => m_TranslationEnabled = value;
        }

        /// <summary>
        /// Hides the base property. Any value assigned is replaced by FlatStyle.Standard.
        /// </summary>
        public new FlatStyle FlatStyle {
            get => base.FlatStyle;
            set => base.FlatStyle = FlatStyle.Standard;
        }

        /// <summary>
        /// Insets 1 px at left and top and shrinks the width by 3. The height shrinks by 2 when
        /// even and by 3 when odd, so the result is always even. For example, a 75×23 client area
        /// gives (1,1,72,20), and 75×24 gives (1,1,72,22).
        /// </summary>
        private Rectangle BorderRectangle {
            get {
                Rectangle rc = this.ClientRectangle;
                
                if (rc.Height % 2 == 0) {
                    return new Rectangle(1, 1, rc.Width - 3, rc.Height - 2);
                }
                
                return new Rectangle(1, 1, rc.Width - 3, rc.Height - 3);
            }
        }

        /// <summary>
        /// Pressed from a left single-click down until any mouse up. OnPaint and OnDrawText branch
        /// on it.
        /// </summary>
        private enButtonState enmState;

        /// <summary>
        /// The theme handler the constructor adds to the static event; Dispose removes it.
        /// </summary>
        private Action<ElteRio.IntegrationKit.ITheme> m_ThemeChanged;

        // Methods
        public ButtonEx() {
            this.enmState = enButtonState.Normal;
            // UserPaint hands all drawing to OnPaint. AllPaintingInWmPaint with DoubleBuffer draws
            // background and foreground into an off-screen buffer in one pass, which avoids
            // flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // With Height 17 the client height is odd, so BorderRectangle is 14 px tall, and each
            // half-circle end is 14 px across.
            this.Height = 17;
            this.Font   = new Font("Tahoma", 9.5f);
            
            // Repaints on every theme change. Refresh paints at once instead of waiting for the
            // queued invalidation. Dispose removes the handler.
            WeakReference<ButtonEx> weakSelf = new WeakReference<ButtonEx>(this);
            // Captures only a weak reference, so the static event does not keep the button alive.
            // A collected or disposed button makes the handler do nothing.
            m_ThemeChanged = theme => {
                // Refresh control
                if (weakSelf.TryGetTarget(out ButtonEx self) && !self.IsDisposed) {
                    self.Invalidate();
                    self.Refresh();
                }
            };
            // The event is static, so this handler stays attached for the life of the process
            // unless Dispose removes it.
            ThemeRenderer.OnThemeChanged += m_ThemeChanged;
        }

        /// <summary>
        /// On the finalizer path (disposing false) the handler is not removed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing)
                ThemeRenderer.OnThemeChanged -= m_ThemeChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Traces a capsule whose end diameter equals rc.Height. The top line joins the two end
        /// centres, the right half-circle sweeps 180° from 270°, then the bottom line, then the
        /// left half-circle from 90°. For rc (1,1,72,14): the top line runs x 8→66 at y 1, and the
        /// right arc's box spans x 59–73. h shifts the bottom line ends by 1 px when the height is
        /// odd.
        /// </summary>
        private void DrawBorder(Graphics g, Pen p, Rectangle rc) {
            int h = Convert.ToInt32(rc.Height % 2 != 0 ? 1 : 0);
            
            // draw lines
            g.DrawLine(p, rc.Left + (float)(rc.Height / 2d), rc.Top, rc.Right - (float)(rc.Height / 2d), rc.Top);
            g.DrawArc(p, rc.Right - rc.Height, rc.Top, rc.Height, rc.Height, 270, 180);
            g.DrawLine(p, rc.Right - (float)(rc.Height / 2d) - h, rc.Bottom, rc.Left + (float)(rc.Height / 2d) + h, rc.Bottom);
            g.DrawArc(p, rc.Left, rc.Top, rc.Height, rc.Height, 90, 180);
        }

        /// <summary>
        /// Used only by OnDrawDisabled. It traces the same capsule outline with the given pen.
        /// </summary>
        private void DrawDisabledBorder(Graphics g, Pen p, Rectangle rc) {
            int h = Convert.ToInt32(rc.Height % 2 != 0 ? 1 : 0);
            
            // draw lines
            g.DrawLine(p, rc.Left + (float)(rc.Height / 2d), rc.Top, rc.Right - (float)(rc.Height / 2d), rc.Top);
            g.DrawArc(p, rc.Right - rc.Height, rc.Top, rc.Height, rc.Height, 270, 180);
            g.DrawLine(p, rc.Right - (float)(rc.Height / 2d) - h, rc.Bottom, rc.Left + (float)(rc.Height / 2d) + h, rc.Bottom);
            g.DrawArc(p, rc.Left, rc.Top, rc.Height, rc.Height, 90, 180);
        }

        /// <summary>
        /// Builds the same capsule as one figure. Consecutive AddLine and AddArc segments in a
        /// figure are joined, and filling closes it implicitly. The caller owns the returned path.
        /// It returns null on failure, and each OnDraw method then draws nothing.
        /// </summary>
        private GraphicsPath GetGraphicPath(Rectangle rc) {
            try {
                int h = Convert.ToInt32(rc.Height % 2 != 0 ? 1 : 0);
                GraphicsPath path = new GraphicsPath();
                
                // define border path
                path.AddLine(rc.Left + (float)(rc.Height / 2d), rc.Top, rc.Right - (float)(rc.Height / 2d), rc.Top);
                path.AddArc(rc.Right - rc.Height, rc.Top, rc.Height, rc.Height, 270, 180);
                path.AddLine(rc.Right - (float)(rc.Height / 2d) - h, rc.Bottom, rc.Left + (float)(rc.Height / 2d) + h, rc.Bottom);
                path.AddArc(rc.Left, rc.Top, rc.Height, rc.Height, 90, 180);
                return path;
            }
            catch {
                return null;
            }
        }

        /// <summary>
        /// Depth 2 gives two brushes of one fixed colour with alpha 70 − i·35: index 0 has alpha 70
        /// and index 1 has alpha 35. The caller must dispose them.
        /// </summary>
        private Brush[] GetShadowBrushes() {
            int intMaxShadowDepth      = 2;
            Brush[] brushes            = new Brush[intMaxShadowDepth - 1 + 1];
            int alphaPerShadowDepth    = 35;
            int totalAlphaToGeneration = intMaxShadowDepth * alphaPerShadowDepth;
            
            for (int i = brushes.GetUpperBound(0); i >= 0; i += -1) {
                brushes[i] = new SolidBrush(Color.FromArgb(totalAlphaToGeneration - i * alphaPerShadowDepth, 174, 167, 124));
            }
            
            return brushes;
        }

        /// <summary>
        /// The look for the focused default button: the normal gradient fill, then three nested
        /// outlines. Each is inset 1 px per side, and they fade from full to 128 to 64 alpha. For
        /// BorderRectangle (1,1,72,14) the outlines are (1,1,72,14), (2,2,70,12) and (3,3,68,10).
        /// </summary>
        private void OnDrawDefault(Graphics g) {
            Rectangle rcBorder      = BorderRectangle;

            using (GraphicsPath borderPath = GetGraphicPath(rcBorder)) {
                if (borderPath == null) return;
                
                // fill background color with gradient
                using (LinearGradientBrush brush = new LinearGradientBrush(rcBorder, ThemeRenderer.Theme.BackgroundGradientTopColor, ThemeRenderer.Theme.BackgroundGradientBottomColor, LinearGradientMode.Vertical)) {
                    // The blend holds the colour at 8 % of the way from top to bottom colour until
                    // 44 % of the height, then ramps fully to the bottom colour. This gives a flat
                    // upper half and a graded lower half.
                    Blend blend = new Blend() {
                        Factors   = new float[] { 0f, 0.08f, 1f},
                        Positions = new float[] { 0f, 0.44f, 1f}
                    };
                    
                    brush.Blend = blend;
                    g.FillPath(brush, borderPath);

                    // draw border
                    using (SolidBrush borderBrush = new SolidBrush(ThemeRenderer.Theme.BorderDefaultColor))
                    using (Pen borderPen          = new Pen(borderBrush)) {
                        DrawBorder(g, borderPen, BorderRectangle);
                    }
                    
                    // draw border
                    using (SolidBrush borderBrush = new SolidBrush(Color.FromArgb(128, ThemeRenderer.Theme.BorderDefaultColor)))
                    using (Pen borderPen          = new Pen(borderBrush)) {
                        Rectangle rcBounds = new Rectangle(BorderRectangle.X + 1, BorderRectangle.Y + 1, BorderRectangle.Width - 2, BorderRectangle.Height - 2);
                        
                        DrawBorder(g, borderPen, rcBounds);
                        rcBounds.X++;
                        rcBounds.Y++;
                        rcBounds.Width  -= 2;
                        rcBounds.Height -= 2;
                        
                        using (SolidBrush releasedBorderBrush = new SolidBrush(Color.FromArgb(64, ThemeRenderer.Theme.BorderDefaultColor)))
                        using (Pen releasedBorderPen          = new Pen(releasedBorderBrush)) {
                            DrawBorder(g, releasedBorderPen, rcBounds);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same fill layout using the disabled colours, plus one diagonal-gradient outline that
        /// reuses the fill's blend.
        /// </summary>
        private void OnDrawDisabled(Graphics g) {
            Rectangle rcBorder      = BorderRectangle;

            using (GraphicsPath borderPath = GetGraphicPath(rcBorder)) {
                if (borderPath == null) return;
                
                // fill background color with gradient
                using (LinearGradientBrush brush = new LinearGradientBrush(rcBorder, ThemeRenderer.Theme.DisabledTopColor, ThemeRenderer.Theme.DisabledBottomColor, LinearGradientMode.Vertical)) {
                    Blend blend = new Blend() {
                        Factors   = new float[] { 0f, 0.08f, 1f},
                        Positions = new float[] { 0f, 0.44f, 1f}
                    };
                    
                    brush.Blend = blend;

                    // this is the background
                    g.FillPath(brush, borderPath);
                    
                    // draw border
                    using (LinearGradientBrush borderBrush = new LinearGradientBrush(BorderRectangle, ThemeRenderer.Theme.DisabledBorderGradientBottomColor, ThemeRenderer.Theme.DisabledBorderGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    using (Pen borderPen                   = new Pen(borderBrush)) {
                        borderBrush.Blend = blend;
                        DrawDisabledBorder(g, borderPen, BorderRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the intersection of BorderRectangle and the capsule path instead of calling
        /// FillPath, so the fill stays inside both shapes.
        /// </summary>
        private void OnDrawNormal(Graphics g) {
            Rectangle rcBorder      = BorderRectangle;

            using (GraphicsPath borderPath = GetGraphicPath(rcBorder)) {
                if (borderPath == null) return;
                
                Region clippingRegion   = new Region(BorderRectangle);
                
                clippingRegion.Intersect(borderPath);

                // fill background color with gradient
                using (LinearGradientBrush brush = new LinearGradientBrush(rcBorder, ThemeRenderer.Theme.BackgroundGradientTopColor, ThemeRenderer.Theme.BackgroundGradientBottomColor, LinearGradientMode.Vertical)) {
                    Blend blend = new Blend() {
                        Factors   = new float[] { 0f, 0.08f, 1f},
                        Positions = new float[] { 0f, 0.44f, 1f}
                    };
                    
                    brush.Blend = blend;
                    g.FillRegion(brush, clippingRegion);

                    // draw border
                    using (LinearGradientBrush borderBrush = new LinearGradientBrush(BorderRectangle, ThemeRenderer.Theme.BorderGradientBottomColor, ThemeRenderer.Theme.BorderGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    using (Pen borderPen                   = new Pen(borderBrush)) {
                        borderBrush.Blend = blend;
                        DrawBorder(g, borderPen, BorderRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the gradient's top and bottom colours. This blend jumps to 32 % by 2 % of the
        /// height, so the darker end shows almost at once, and the button looks pushed in.
        /// </summary>
        private void OnDrawPressed(Graphics g) {
            Rectangle rcBorder      = BorderRectangle;

            using (GraphicsPath borderPath = GetGraphicPath(rcBorder)) {
                if (borderPath == null) return;
                
                // fill background color with gradient
                using (LinearGradientBrush brush = new LinearGradientBrush(rcBorder, ThemeRenderer.Theme.BackgroundGradientBottomColor, ThemeRenderer.Theme.BackgroundGradientTopColor, LinearGradientMode.Vertical)) {
                    Blend blend = new Blend() {
                        Factors   = new float[] { 0f, 0.32f, 1f},
                        Positions = new float[] { 0f, 0.02f, 1f}
                    };
                    
                    brush.Blend = blend;
                    g.FillPath(brush, borderPath);

                    // draw border
                    using (LinearGradientBrush borderBrush = new LinearGradientBrush(BorderRectangle, ThemeRenderer.Theme.BorderGradientBottomColor, ThemeRenderer.Theme.BorderGradientTopColor, LinearGradientMode.ForwardDiagonal))
                    using (Pen borderPen                   = new Pen(borderBrush)) {
                        borderBrush.Blend = blend;
                        DrawBorder(g, borderPen, BorderRectangle);
                    }
                }
            }
        }

        /// <summary>
        /// Centres the measured text in BorderRectangle. For a width of 72 and a text width of 40,
        /// x = 1 + 16 = 17. It draws two shadow copies before the text: alpha 70 offset 1 px right
        /// and down, then alpha 35 at no offset.
        /// </summary>
        private void OnDrawText(Graphics g) {
            Brush[] shadowBrushes = null;
            
            try {
                string strText = this.Text;

                if (_TranslationEnabled) {
                    strText = CLocale.GetTextByName(this.Text);
                }
                
                SizeF szText      = g.MeasureString(strText, this.Font);
                shadowBrushes     = GetShadowBrushes();
                
                PointF ptTopLeft  = new PointF(BorderRectangle.Left + (BorderRectangle.Width - szText.Width) / 2f, BorderRectangle.Top + (BorderRectangle.Height - szText.Height) / 2f);
                RectangleF rcText = new RectangleF(ptTopLeft, new SizeF(szText.Width, szText.Height));
                
                // draw shadow
                for (int i = 0; i <= shadowBrushes.GetUpperBound(0); i++) {
                    g.DrawString(strText, this.Font, shadowBrushes[i], rcText.X + (shadowBrushes.GetUpperBound(0) - i), rcText.Y + (shadowBrushes.GetUpperBound(0) - i));
                }
                
                // draw text
                if (enmState != enButtonState.Normal) {
                    using (SolidBrush textBrush = new SolidBrush(ThemeRenderer.Theme.MouseDownFontColor)) {
                        g.DrawString(strText, this.Font, textBrush, rcText);
                    }
                }
                else if (this.Enabled) {
                    using (SolidBrush textBrush = new SolidBrush(ThemeRenderer.Theme.MouseUpFontColor)) {
                        g.DrawString(strText, this.Font, textBrush, rcText);
                    }
                }
                else {
                    using (SolidBrush textBrush = new SolidBrush(ThemeRenderer.Theme.DisabledFontColor)) {
                        g.DrawString(strText, this.Font, textBrush, rcText);
                    }
                }
            }
            finally {
                // Runs even when measuring or drawing throws, so the shadow brushes are always
                // disposed.
                if (shadowBrushes != null && shadowBrushes.Length > 0) {
                    for (int i = 0; i < shadowBrushes.Length; i++) {
                        shadowBrushes[i].Dispose();
                        shadowBrushes[i] = null;
                    }
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);
            
            // Clicks == 1 leaves the second press of a double-click out of the pressed look. The
            // non-short-circuit & still evaluates both sides.
            if (mevent.Button == MouseButtons.Left & mevent.Clicks == 1) {
                this.enmState = enButtonState.Pressed;
                this.Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs mevent) {
            base.OnMouseUp(mevent);
            // Any button's release resets the state, even one that never set Pressed.
            this.enmState = enButtonState.Normal;
            this.Invalidate();
        }

        protected override void OnResize(EventArgs e) {
            // BorderRectangle, the fills and the Region all depend on ClientRectangle, so a size
            // change needs a full repaint.
            this.Invalidate();
        }
        
        protected override void OnPaint(PaintEventArgs pevent) {
            // Paints the parent-supplied background first, because UserPaint leaves the whole
            // surface to this method.
            base.OnPaintBackground(pevent);
            SmoothingMode intPrevSmoothingMode  = pevent.Graphics.SmoothingMode;
            pevent.Graphics.SmoothingMode       = SmoothingMode.AntiAlias;
            
            switch (enmState) {
                case enButtonState.Normal: {
                        if (!this.Enabled) {
                            OnDrawDisabled(pevent.Graphics);
                        }
                        else if (!this.Focused | !this.IsDefault) {
                            OnDrawNormal(pevent.Graphics);
                        }
                        else {
                            OnDrawDefault(pevent.Graphics);
                        }
                    
                        break;
                    }
                case enButtonState.Pressed: {
                        OnDrawPressed(pevent.Graphics);
                        break;
                    }
            }
            
            // The text is drawn after the body so it sits on top of the fill and borders.
            OnDrawText(pevent.Graphics);
            
            // One pixel larger on every side than BorderRectangle, so antialiased outline pixels
            // are not cut off. For (1,1,72,14) this gives (0,0,74,16).
            Rectangle enclosedRect   = new Rectangle(BorderRectangle.X - 1, BorderRectangle.Y - 1, BorderRectangle.Width + 2, BorderRectangle.Height + 2);
            this.Region              = new Region(GetGraphicPath(enclosedRect));
            // Restores the caller's smoothing mode, which was saved before antialiasing was turned
            // on.
            pevent.Graphics.SmoothingMode = intPrevSmoothingMode;
        }

        #region Nested type: enButtonState
        /// <summary>
        /// Only two states. Disabled, focused and default looks are derived in OnPaint from the
        /// control's own properties.
        /// </summary>
        internal enum enButtonState : int {
            Normal,
            Pressed
        }
        #endregion
    }
}

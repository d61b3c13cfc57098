/*
 * A Label that combines localized text, an optional fixed display text, and theme-driven colors.
 * The Text and _DisplayText setters apply one precedence: a non-blank _DisplayText is shown;
 * otherwise the text is passed through CLocale unless _TranslationEnabled is false. Colors are
 * applied by OnThemePropertyChange. Every color-affecting setter calls it, and so does the
 * ThemeRenderer.OnThemeChanged event. It picks theme colors from _LabelType and _ThemeEnabled, or
 * falls back to the last colors assigned through BackColor and ForeColor. With the theme on,
 * OnPaintBackground also draws a diagonal gradient over the plain background.
 */
using ElteRio.Common;
using ElteRio.IntegrationKit;
using ElteRio.Windows.Theme;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace ElteRio.Windows {
    public class LabelEx : Label {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_DisplayText = "";


        #region Overrrides
        public override string Text {
            get {
                return base.Text;
            }
            set {
                base.Text = value;          //internal use

                // A non-blank _DisplayText wins over any assigned text, so setting Text then has no
                // visible effect; with translation disabled the assigned text is shown as is.
                if (!String.IsNullOrWhiteSpace(m_DisplayText)) {
                    base.Text = m_DisplayText;
                    return;
                }
                if (!_TranslationEnabled) {
                    return;
                }

                // For example, Text = "Heading1" first stores "Heading1", then replaces it with
                // CLocale.GetTextByName("Heading1").
                base.Text = CLocale.GetTextByName(base.Text);
            }
        }
        [DefaultValue("")]
        public string _DisplayText {
            get {
                return m_DisplayText;
            }
            set {
                m_DisplayText = value;

                // Same precedence as the Text setter; clearing _DisplayText to blank falls back to
                // translating the current base text, or keeps it when translation is disabled.
                if (!String.IsNullOrWhiteSpace(m_DisplayText)) {
                    base.Text = m_DisplayText;
                    return;
                }
                if (!_TranslationEnabled) {
                    return;
                }

                // base.Text may already hold a translated string here, and that string is then
                // used as the lookup name.
                base.Text = CLocale.GetTextByName(base.Text);
            }
        }
        private bool m_AutoSize;
        /// <summary>
        /// Hides the base property, so only calls made through a LabelEx reference record the value
        /// in m_AutoSize.
        /// </summary>
        public new bool AutoSize {
            get {
                return base.AutoSize;
            }
            set {
                m_AutoSize = value;
                base.AutoSize = value;
            }
        }
        #endregion

        #region Properties
        private enLabelType m_LabelType;
        [DefaultValue(typeof(enLabelType), "Default")]
        public enLabelType _LabelType {
            get {
                return m_LabelType;
            }
            set {
                // A new type takes effect at once, because colors are recomputed here.
                m_LabelType = value;
                OnThemePropertyChange();
            }
        }
        /// <summary>
        /// Remembers the caller's color so that turning the theme off, with _LabelType Default,
        /// restores it.
        /// </summary>
        private Color _backColor = SystemColors.Control;
        public new Color BackColor {
            get {
                return base.BackColor;
            }
            set {
                // The value reaches the control, but OnThemePropertyChange then replaces it at
                // once with a theme color when the theme is on or _LabelType is not Default.
                _backColor = base.BackColor = value;
                OnThemePropertyChange();
            }
        }
        private Color _foreColor = SystemColors.ControlText;
        public new Color ForeColor {
            get {
                return base.ForeColor;
            }
            set {
                _foreColor = base.ForeColor = value;
                OnThemePropertyChange();
            }
        }
        #endregion

        #region Theme Specific
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_ThemeEnabled = false;
        [DefaultValue(false)]
        public bool _ThemeEnabled {
            get {
                return m_ThemeEnabled;
            }
            set {
                // Colors are recomputed only on a real change.
                if (m_ThemeEnabled != value) {
                    m_ThemeEnabled = value;
                    OnThemePropertyChange();
                }
            }
        }

        //the following are internal use only, so we don't need to expose them to the outside
        private Color m_BackColor = SystemColors.Control;
        private Color m_ForeColor = SystemColors.ControlText;
        #endregion

        #region Do Not Translation
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;
        [DefaultValue(true)]
        public bool _TranslationEnabled {
            get {
                return m_TranslationEnabled;
            }
            set {
                m_TranslationEnabled = value;
            }
        }
        #endregion

        /// <summary>
        /// Field initializers have already run, so the Text assignment below sees an empty
        /// _DisplayText with translation on and shows the translated "Heading1".
        /// </summary>
        public LabelEx() {
            AutoSize = false;
            Margin = new Padding(0);
            Size = new Size(150, 23);
            Text = "Heading1";
            TextAlign = ContentAlignment.MiddleCenter;

            //Theme related
            OnThemePropertyChange();
            // Every label subscribes to the shared theme event and unsubscribes when disposed.
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;
        }

        /// <summary>
        /// Runs for every theme change, so labels follow the current theme without being rebuilt.
        /// </summary>
        private void ThemeRenderer_OnThemeChanged(ITheme theme) {
            OnThemePropertyChange();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Without this, the theme event would keep a reference to the disposed label and
                // go on calling its handler.
                ThemeRenderer.OnThemeChanged -= ThemeRenderer_OnThemeChanged;
            }
            base.Dispose(disposing);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent) {
            // The base paints the plain BackColor first; the gradient is drawn over it only while
            // the theme is enabled.
            base.OnPaintBackground(pevent);

            if (!_ThemeEnabled) {
                return;
            }

            var _Graphics = pevent.Graphics;
            var rect = new Rectangle(ClientRectangle.Location, ClientRectangle.Size);
            // ForwardDiagonal runs from the top-left corner, in the top color, toward the
            // bottom-right corner, in the bottom color.
            using (var brush = new LinearGradientBrush(ClientRectangle, ThemeRenderer.Theme.TabButtonGradientTopBackColor, ThemeRenderer.Theme.TabButtonGradientBottomBackColor, LinearGradientMode.ForwardDiagonal)) {

                //Paint the rectangle
                var smoothingMode = _Graphics.SmoothingMode;
                try {
                    _Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    float[] relativeIntensities = new float[] { 0.0f, 0.08f, 1.0f };   /* This array defines the weighting of the colors at each blend position below */
                    float[] relativePositions = new float[] { 0.0f, 0.8f, 1.0f };   /* This array defines each position along the length of the control */
                    // Trace: at 0% of the length the blend factor is 0 (pure top color), at 80%
                    // only 8% of the bottom color is mixed in, and at 100% it is pure bottom
                    // color. Most of the label therefore stays near the top color, and the shift
                    // happens in the last fifth.
                    brush.Blend = new Blend { Factors = relativeIntensities, Positions = relativePositions };
                    _Graphics.FillRectangle(brush, rect);
                }
                finally {
                    _Graphics.SmoothingMode = smoothingMode;
                }
            }
        }

        private void OnThemePropertyChange() {
            // Only the Default type honours _ThemeEnabled; with the theme off it restores the
            // colors last set through BackColor and ForeColor.
            if (_LabelType == enLabelType.Default) {
                if (_ThemeEnabled) {
                    base.BackColor = ThemeRenderer.Theme.LabelBackColor;
                    base.ForeColor = ThemeRenderer.Theme.LabelForeColor;
                }
                else {
                    base.BackColor = _backColor;
                    base.ForeColor = _foreColor;
                }
            }
            else
                switch (_LabelType) {
                    // Non-Default types take theme colors even when _ThemeEnabled is false. A type
                    // not listed here leaves the current colors unchanged.
                    case enLabelType.Info:
                        base.BackColor = ThemeRenderer.Theme.BackgroundGradientTopColorInfo;
                        base.ForeColor = ThemeRenderer.Theme.MouseUpFontColorInfo;
                        break;
                    case enLabelType.Secondary:
                        base.BackColor = ThemeRenderer.Theme.BackgroundGradientTopColorSecondary;
                        base.ForeColor = ThemeRenderer.Theme.MouseUpFontColorSecondary;
                        break;
                    case enLabelType.Success:
                        base.BackColor = ThemeRenderer.Theme.BackgroundGradientTopColorSuccess;
                        base.ForeColor = ThemeRenderer.Theme.MouseUpFontColorSuccess;
                        break;
                    case enLabelType.Warning:
                        base.BackColor = ThemeRenderer.Theme.BackgroundGradientTopColorWarning;
                        base.ForeColor = ThemeRenderer.Theme.MouseUpFontColorWarning;
                        break;
                    case enLabelType.Danger:
                        base.BackColor = ThemeRenderer.Theme.BackgroundGradientTopColorDanger;
                        base.ForeColor = ThemeRenderer.Theme.MouseUpFontColorDanger;
                        break;
                }
            Invalidate();
            // Refresh repaints at once instead of waiting for the next paint message, so the new
            // colors show right after the call.
            Refresh();
        }
    }
}

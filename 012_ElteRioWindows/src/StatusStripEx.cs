/*
 * A StatusStrip that paints with the Professional renderer, coloured by the status-strip colour
 * table, and follows the shared theme. The constructor applies the theme once and subscribes to
 * the static theme-changed event. Each later change reapplies colours and text and repaints the
 * strip until Dispose detaches the handler.
 */
using System.Windows.Forms;
using System.Diagnostics;
using ElteRio.Common;
using ElteRio.Windows.Theme;
using ElteRio.IntegrationKit;
using ElteRio.DbClient;

namespace ElteRio.Windows
{
    public class StatusStripEx : StatusStrip
    {
        public bool _TranslationEnabled { get { return m_TranslationEnabled; } set { m_TranslationEnabled = value; } }

        #region Constructors and Private Variables

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        public StatusStripEx()
        {
            RenderMode = ToolStripRenderMode.Professional;
            Renderer = new ToolStripProfessionalRenderer(new StatusStripExProfessionalColorTable());
            ApplyTheme();
            // The handler is attached to a static event and removed again when the strip is disposed.
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;
        }

        #endregion

        private void ThemeRenderer_OnThemeChanged(ITheme theme)
        {
            ApplyTheme();
            Invalidate();
            Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ThemeRenderer.OnThemeChanged -= ThemeRenderer_OnThemeChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The strip's own ForeColor comes from the menu-strip theme entry, while each item gets
        /// the status-strip entry. With translation on, item.Text is overwritten with the lookup
        /// result, so each theme change looks up the already replaced text again.
        /// </summary>
        private void ApplyTheme()
        {
            ForeColor = ThemeRenderer.Theme.MenuStripForeColor;
            foreach (ToolStripItem item in Items)
            {
                if (_TranslationEnabled)
                {
                    item.Text = ElteRio.Common.CLocale.GetTextByName(item.Text);
                }
                item.ForeColor = ThemeRenderer.Theme.StatusStripForeColor;
            }
        }
    }
}

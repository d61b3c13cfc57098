/*
 * A ToolStrip drawn by the professional renderer with a custom colour table, and recoloured,
 * optionally relabelled, from ThemeRenderer's current theme. The constructor applies the theme
 * once and subscribes to the static ThemeRenderer.OnThemeChanged, which reapplies it and repaints.
 * Dispose removes that subscription, so the static event no longer refers to the strip.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using ElteRio.Windows.Theme;

namespace ElteRio.Windows
{
    public class ToolStripEx : ToolStrip
    {
        public ToolStripEx()
            : base()
        {
            this.RenderMode = ToolStripRenderMode.Professional;
            this.Renderer = new ToolStripProfessionalRenderer(new ToolStripExProfessionalColorTable());
            // A new strip has no items yet, so this first call only sets ForeColor.
            ApplyTheme();
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;
        }

        private void ThemeRenderer_OnThemeChanged(ElteRio.IntegrationKit.ITheme theme)
        {
            ApplyTheme();
            this.Invalidate();
            // Invalidate marks the strip for repaint, and Refresh repaints it at once with the new
            // colours.
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing matters because the event is static and would otherwise keep the
            // disposed strip reachable.
            if (disposing)
                ThemeRenderer.OnThemeChanged -= ThemeRenderer_OnThemeChanged;
            base.Dispose(disposing);
        }

        private void ApplyTheme()
        {
            // Walks three levels: top items, the children of drop-down buttons, and the children
            // of those children that are menu items. Top items get translated text but no colour
            // of their own. Each call passes the current, possibly already translated, text back
            // in as the lookup key.
            this.ForeColor = ThemeRenderer.Theme.ToolStripForeColor;
            foreach (ToolStripItem item in this.Items)
            {
                if (_TranslationEnabled)
                    item.Text = Common.CLocale.GetTextByName(item.Text);
                if (item is ToolStripDropDownButton)
                {
                    foreach (ToolStripItem dropDownButtonItem in (item as ToolStripDropDownButton).DropDownItems)
                    {
                        if (_TranslationEnabled)
                            dropDownButtonItem.Text = Common.CLocale.GetTextByName(dropDownButtonItem.Text);
                        dropDownButtonItem.ForeColor = ThemeRenderer.Theme.ToolStripForeColor;
                        if (dropDownButtonItem is ToolStripMenuItem)
                        {
                            foreach (ToolStripItem dropDownButtonSubItem in (dropDownButtonItem as ToolStripMenuItem).DropDownItems)
                            {
                                if (_TranslationEnabled)
                                    dropDownButtonSubItem.Text = Common.CLocale.GetTextByName(dropDownButtonSubItem.Text);
                                dropDownButtonSubItem.ForeColor = ThemeRenderer.Theme.ToolStripForeColor;
                            }
                        }
                    }
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        /// <summary>
        /// Read only inside ApplyTheme, so a change has an effect at the next theme change and does
        /// not restore or retranslate existing text.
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
            }
        }
    }
}

using ElteRio.Common;
using System.ComponentModel;
using System.Windows.Forms;
using ElteRio.Windows.Theme;
using System.Diagnostics;

namespace ElteRio.Windows
{
    public class MenuStripEx : MenuStrip
    {
        #region Public

        /// <summary>
        /// The constructor applies the theme while this is still true, so turning it off only
        /// affects later theme changes.
        /// </summary>
        [DefaultValue(true)]
        public bool _TranslationEnabled
        {
            get { return m_TranslationEnabled; }
            set
            {
                m_TranslationEnabled = value;
            }
        }

        #endregion Public

        #region Private

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_TranslationEnabled = true;

        #region Constructors
        public MenuStripEx() : base()
        {
            this.RenderMode = ToolStripRenderMode.Professional;
            this.Renderer = new ToolStripProfessionalRenderer(new MenuStripExProfessionalColorTable());
            // This runs before a form adds any items, so items added afterwards keep their raw
            // captions and colours until the first theme change.
            ApplyTheme();

            // Captions are translated in place, so each theme change looks up the text left by the
            // previous translation.
            ThemeRenderer.OnThemeChanged += (theme) =>
            {
                ApplyTheme();
                Invalidate();
                Refresh();
            };
        }
        #endregion Constructors

        #region Methods



        private void ApplyTheme()
        {
            this.ForeColor = ThemeRenderer.Theme.MenuStripForeColor;

            // Every top-level item must be a ToolStripMenuItem, or the loop cast fails.
            foreach(ToolStripMenuItem item in this.Items)
            {
                if (_TranslationEnabled == true)
                    item.Text = CLocale.GetTextByName(item.Text);

                item.ForeColor = ThemeRenderer.Theme.MenuItemForeColor;

                // Only three menu levels are visited; items nested deeper keep their text and
                // colour.
                foreach (var subItem in item.DropDownItems)
                {
                    if (_TranslationEnabled == true)
                        (subItem as ToolStripItem).Text = CLocale.GetTextByName((subItem as ToolStripItem).Text);

                    (subItem as ToolStripItem).ForeColor = ThemeRenderer.Theme.MenuItemForeColor;

                    if (subItem is ToolStripMenuItem)
                    {
                        foreach (var subSubItem in (subItem as ToolStripMenuItem).DropDownItems)
                        {
                            if (_TranslationEnabled == true)
                                (subSubItem as ToolStripItem).Text = CLocale.GetTextByName((subSubItem as ToolStripItem).Text);

                            (subSubItem as ToolStripItem).ForeColor = ThemeRenderer.Theme.MenuItemForeColor;
                        }
                    }
                }
            }
        }
        #endregion Methods

        #endregion Private
    }
}

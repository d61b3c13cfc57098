using ElteRio.Common;
using System;
using System.Linq;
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
        /// The theme is first applied to the items when the handle is created, so turning it off
        /// before then also skips the initial translation.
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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_InitialThemeApplied = false;

        #region Constructors
        public MenuStripEx() : base()
        {
            this.RenderMode = ToolStripRenderMode.Professional;
            this.Renderer = new ToolStripProfessionalRenderer(new MenuStripExProfessionalColorTable());
            // This runs before a form adds any items; items added afterwards are themed when the
            // handle is created.
            ApplyTheme();

            // Captions are translated in place, so each theme change looks up the text left by the
            // previous translation. The handler is removed again when the menu is disposed.
            ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;
        }
        #endregion Constructors

        private void ThemeRenderer_OnThemeChanged(ElteRio.IntegrationKit.ITheme theme)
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

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!m_InitialThemeApplied)
            {
                m_InitialThemeApplied = true;
                ApplyTheme();
            }
        }

        #region Methods



        private void ApplyTheme()
        {
            this.ForeColor = ThemeRenderer.Theme.MenuStripForeColor;

            // Only top-level ToolStripMenuItems are themed; other top-level items are skipped.
            foreach(ToolStripMenuItem item in this.Items.OfType<ToolStripMenuItem>())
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

/*
 * Gives a tool strip drawn by the professional renderer with a custom colour table, taking its
 * text colour from the current theme. It can also pass item texts through CLocale.GetTextByName.
 * ApplyTheme runs at construction and again on every ThemeRenderer.OnThemeChanged event. Dispose
 * removes that subscription.
 */
namespace ElteRio.ImagEditor
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;
    using ElteRio.Common;
    using ElteRio.IntegrationKit;
    using ElteRio.Windows.Theme;

    public class ToolStripEx : ToolStrip
    {

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool m_TranslationEnabled = true;

		[DefaultValue(true)]
		public bool _TranslationEnabled { get { return m_TranslationEnabled; } set { m_TranslationEnabled = value; } }

		public ToolStripEx()
			: base()
		{
			RenderMode = ToolStripRenderMode.Professional;
			Renderer = new ToolStripProfessionalRenderer(new ToolStripExProfessionalColorTable());
			// Items is still empty when the constructor runs, so only the strip's ForeColor takes
			// effect here.
			ApplyTheme();
			ThemeRenderer.OnThemeChanged += ThemeRenderer_OnThemeChanged;
        }

		/// <summary>
		/// Invalidate and Refresh force an immediate repaint so the new colours show.
		/// </summary>
		void ThemeRenderer_OnThemeChanged(ITheme theme) { ApplyTheme(); Invalidate(); Refresh(); }

		protected override void Dispose(bool disposing)
		{
			// Unsubscribing from the static event lets the disposed strip be released.
			if (disposing)
				ThemeRenderer.OnThemeChanged -= ThemeRenderer_OnThemeChanged;
			base.Dispose(disposing);
		}

		void ApplyTheme()
		{
			ForeColor = ThemeRenderer.Theme.ToolStripForeColor;
			foreach (ToolStripItem item in Items)
			{
				// Top-level items get only translation here; their colour comes from the strip's
				// ForeColor.
				if (_TranslationEnabled) { item.Text = CLocale.GetTextByName(item.Text); }
				if (item is ToolStripDropDownButton)
				{
					foreach (ToolStripItem dropdownitem in (item as ToolStripDropDownButton).DropDownItems)
					{
						if (_TranslationEnabled) { dropdownitem.Text = CLocale.GetTextByName(dropdownitem.Text); }
						dropdownitem.ForeColor = ThemeRenderer.Theme.ToolStripForeColor;
						if (dropdownitem is ToolStripMenuItem)
						{
							// Nested items are visited only two levels under a drop-down button.
							foreach (ToolStripItem subdropdownitem in ((ToolStripMenuItem)dropdownitem).DropDownItems)
							{
								if (_TranslationEnabled) { subdropdownitem.Text = CLocale.GetTextByName(subdropdownitem.Text); }
								subdropdownitem.ForeColor = ThemeRenderer.Theme.ToolStripForeColor;
							}
						}
					}
				}
			}
		}
	}
}

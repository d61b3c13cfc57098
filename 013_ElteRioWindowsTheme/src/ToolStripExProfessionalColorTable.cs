/*
 * Feeds the WinForms ProfessionalColorTable from the active theme. Each overridden property reads
 * the matching property of ThemeRenderer.Theme every time it is asked, with no caching, so a theme
 * assigned there later shows up on the next query. Properties not overridden here, such as
 * MenuStripGradientBegin or the StatusStrip gradients, keep the base class defaults, so setting
 * them on a theme has no effect through this table.
 */
using ElteRio.IntegrationKit;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElteRio.Windows.Theme{
	public class ToolStripExProfessionalColorTable : ProfessionalColorTable{

        /// <summary>
        /// The theme decides both the drop-down outline and the outline of a highlighted item. For
        /// example, WhiteTheme returns (240,240,240) here and white for MenuItemBorder.
        /// </summary>
        public override Color MenuBorder{
			get{
				return ThemeRenderer.Theme.MenuBorder;
			}
		}

		public override Color MenuItemBorder{
			get{
				return ThemeRenderer.Theme.MenuItemBorder;
			}
		}

		/// <summary>
		/// The pressed gradient is read as three stops, so the theme must supply the middle stop
		/// too. WhiteTheme gives greys of 247, 242 and 251.
		/// </summary>
		public override Color MenuItemPressedGradientBegin{
			get{
				return ThemeRenderer.Theme.MenuItemPressedGradientBegin;
			}
		}

		public override Color MenuItemPressedGradientMiddle{
			get{
				return ThemeRenderer.Theme.MenuItemPressedGradientMiddle;
			}
		}

		public override Color MenuItemPressedGradientEnd{
			get{
				return ThemeRenderer.Theme.MenuItemPressedGradientEnd;
			}
		}

		public override Color MenuItemSelectedGradientBegin{
			get{
				return ThemeRenderer.Theme.MenuItemSelectedGradientBegin;
			}
		}

		public override Color MenuItemSelectedGradientEnd{
			get{
				return ThemeRenderer.Theme.MenuItemSelectedGradientEnd;
			}
		}

		public override Color MenuItemSelected{
			get{
				return ThemeRenderer.Theme.MenuItemSelected;
			}
		}


        public override Color ToolStripBorder{
			get{
				return ThemeRenderer.Theme.ToolStripBorder;
			}
		}

		public override Color ToolStripContentPanelGradientBegin{
			get{
				return ThemeRenderer.Theme.ToolStripContentPanelGradientBegin;
			}
		}

		public override Color ToolStripContentPanelGradientEnd{
			get{
				return ThemeRenderer.Theme.ToolStripContentPanelGradientEnd;
			}
		}

		public override Color ToolStripDropDownBackground{
			get{
				return ThemeRenderer.Theme.ToolStripDropDownBackground;
			}
		}

		public override Color ToolStripGradientBegin{
			get{
				return ThemeRenderer.Theme.ToolStripGradientBegin;
			}
		}

		public override Color ToolStripGradientMiddle{
			get{
				return ThemeRenderer.Theme.ToolStripGradientMiddle;
			}
		}

		public override Color ToolStripGradientEnd{
			get{
				return ThemeRenderer.Theme.ToolStripGradientEnd;
			}
		}

		public override Color ToolStripPanelGradientBegin{
			get{
				return ThemeRenderer.Theme.ToolStripPanelGradientBegin;
			}
		}

		public override Color ToolStripPanelGradientEnd{
			get{
				return ThemeRenderer.Theme.ToolStripPanelGradientEnd;
			}
		}

		/// <summary>
		/// The image-margin stops also come straight from the theme. WhiteTheme sets them to 242,
		/// 247 and 251, the same three greys as its ToolStrip gradient.
		/// </summary>
		public override Color ImageMarginGradientBegin{
			get{
				return ThemeRenderer.Theme.ImageMarginGradientBegin;
			}
		}

		public override Color ImageMarginGradientMiddle{
			get{
				return ThemeRenderer.Theme.ImageMarginGradientMiddle;
			}
		}

		public override Color ImageMarginGradientEnd{
			get{
				return ThemeRenderer.Theme.ImageMarginGradientEnd;
			}
		}

    }
}

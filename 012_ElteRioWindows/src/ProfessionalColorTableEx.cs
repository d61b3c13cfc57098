/*
 * Supplies the colors that a ToolStripProfessionalRenderer paints with, taken from the current
 * application theme. Every override reads ThemeRenderer.Theme on each access and nothing is
 * cached, so after a theme change the next paint by a renderer holding this table uses the new
 * colors without a new table being built. Colors not overridden here keep the base
 * ProfessionalColorTable values. ThemeRenderer.Theme has to be set before any renderer paints with
 * this table, because every getter dereferences it.
 */
using ElteRio.Windows.Theme;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    /// <summary>
    /// Holds no state of its own, so any number of renderers can share one instance and all follow
    /// the same theme.
    /// </summary>
    public class ProfessionalColorTableEx : ProfessionalColorTable
    {
        /// <summary>
        /// The ButtonChecked group colors tool strip buttons in their checked state: a three-stop
        /// gradient, plus a highlight and its border.
        /// </summary>
        public override Color ButtonCheckedGradientBegin => ThemeRenderer.Theme.ButtonCheckedGradientBegin;

        public override Color ButtonCheckedGradientEnd => ThemeRenderer.Theme.ButtonCheckedGradientEnd;

        public override Color ButtonCheckedGradientMiddle => ThemeRenderer.Theme.ButtonCheckedGradientMiddle;

        public override Color ButtonCheckedHighlight => ThemeRenderer.Theme.ButtonCheckedHighlight;

        public override Color ButtonCheckedHighlightBorder => ThemeRenderer.Theme.ButtonCheckedHighlightBorder;

        /// <summary>
        /// The ButtonPressed group covers a button while the mouse is held down on it, with a
        /// border, a three-stop gradient and highlight colors.
        /// </summary>
        public override Color ButtonPressedBorder => ThemeRenderer.Theme.ButtonPressedBorder;

        public override Color ButtonPressedGradientBegin => ThemeRenderer.Theme.ButtonPressedGradientBegin;

        public override Color ButtonPressedGradientMiddle => ThemeRenderer.Theme.ButtonPressedGradientMiddle;

        public override Color ButtonPressedGradientEnd => ThemeRenderer.Theme.ButtonPressedGradientEnd;

        public override Color ButtonPressedHighlight => ThemeRenderer.Theme.ButtonPressedHighlight;

        public override Color ButtonPressedHighlightBorder => ThemeRenderer.Theme.ButtonPressedHighlightBorder;

        /// <summary>
        /// The ButtonSelected group covers a button under the mouse; its gradient end is overridden
        /// further down, apart from the rest of the group.
        /// </summary>
        public override Color ButtonSelectedBorder => ThemeRenderer.Theme.ButtonSelectedBorder;

        public override Color ButtonSelectedGradientBegin => ThemeRenderer.Theme.ButtonSelectedGradientBegin;

        public override Color ButtonSelectedGradientMiddle => ThemeRenderer.Theme.ButtonSelectedGradientMiddle;

        public override Color ButtonSelectedHighlight => ThemeRenderer.Theme.ButtonSelectedHighlight;

        public override Color ButtonSelectedHighlightBorder => ThemeRenderer.Theme.ButtonSelectedHighlightBorder;

        /// <summary>
        /// The check colors fill the box behind the check mark of a checked menu item in its
        /// normal, pressed and selected states.
        /// </summary>
        public override Color CheckBackground => ThemeRenderer.Theme.CheckBackground;

        public override Color CheckPressedBackground => ThemeRenderer.Theme.CheckPressedBackground;

        public override Color CheckSelectedBackground => ThemeRenderer.Theme.CheckSelectedBackground;

        public override Color ButtonSelectedGradientEnd => ThemeRenderer.Theme.ButtonSelectedGradientEnd;

        /// <summary>
        /// The menu colors cover drop-down and item borders, the menu strip background gradient,
        /// and top-level items while they are pressed or selected.
        /// </summary>
        public override Color MenuBorder => ThemeRenderer.Theme.MenuBorder;

        public override Color MenuItemBorder => ThemeRenderer.Theme.MenuItemBorder;

        public override Color MenuStripGradientBegin => ThemeRenderer.Theme.MenuStripGradientBegin;

        public override Color MenuStripGradientEnd => ThemeRenderer.Theme.MenuStripGradientEnd;

        public override Color MenuItemPressedGradientBegin => ThemeRenderer.Theme.MenuItemPressedGradientBegin;

        public override Color MenuItemPressedGradientMiddle => ThemeRenderer.Theme.MenuItemPressedGradientMiddle;

        public override Color MenuItemPressedGradientEnd => ThemeRenderer.Theme.MenuItemPressedGradientEnd;

        public override Color MenuItemSelectedGradientBegin => ThemeRenderer.Theme.MenuItemSelectedGradientBegin;

        public override Color MenuItemSelectedGradientEnd => ThemeRenderer.Theme.MenuItemSelectedGradientEnd;

        public override Color MenuItemSelected => ThemeRenderer.Theme.MenuItemSelected;

        /// <summary>
        /// Drop-down background and image margin colors paint the drop-down surface and the column
        /// that holds item images and check marks.
        /// </summary>
        public override Color ToolStripDropDownBackground => ThemeRenderer.Theme.ToolStripDropDownBackground;

        public override Color ImageMarginGradientBegin => ThemeRenderer.Theme.ImageMarginGradientBegin;

        public override Color ImageMarginGradientMiddle => ThemeRenderer.Theme.ImageMarginGradientMiddle;

        public override Color ImageMarginGradientEnd => ThemeRenderer.Theme.ImageMarginGradientEnd;

        /// <summary>
        /// The grip colors draw the dotted handle used to move a tool strip.
        /// </summary>
        public override Color GripDark => ThemeRenderer.Theme.GripDark;

        public override Color GripLight => ThemeRenderer.Theme.GripLight;

        public override Color ImageMarginRevealedGradientBegin => ThemeRenderer.Theme.ImageMarginRevealedGradientBegin;

        public override Color ImageMarginRevealedGradientMiddle => ThemeRenderer.Theme.ImageMarginRevealedGradientMiddle;

        public override Color ImageMarginRevealedGradientEnd => ThemeRenderer.Theme.ImageMarginRevealedGradientEnd;

        /// <summary>
        /// The overflow button colors paint the button that shows items which do not fit on the
        /// strip.
        /// </summary>
        public override Color OverflowButtonGradientBegin => ThemeRenderer.Theme.OverflowButtonGradientBegin;

        public override Color OverflowButtonGradientMiddle => ThemeRenderer.Theme.OverflowButtonGradientMiddle;

        public override Color OverflowButtonGradientEnd => ThemeRenderer.Theme.OverflowButtonGradientEnd;

        /// <summary>
        /// The rafting container, separator and status strip colors are themed here as well, so
        /// those parts follow the same theme as the menus.
        /// </summary>
        public override Color RaftingContainerGradientBegin => ThemeRenderer.Theme.RaftingContainerGradientBegin;

        public override Color RaftingContainerGradientEnd => ThemeRenderer.Theme.RaftingContainerGradientEnd;

        public override Color SeparatorDark => ThemeRenderer.Theme.SeparatorDark;

        public override Color SeparatorLight => ThemeRenderer.Theme.SeparatorLight;

        public override Color StatusStripGradientBegin => ThemeRenderer.Theme.StatusStripGradientBegin;

        public override Color StatusStripGradientEnd => ThemeRenderer.Theme.StatusStripGradientEnd;

        /// <summary>
        /// The tool strip, content panel and tool strip panel colors cover strip borders and
        /// backgrounds and the panels that host strips.
        /// </summary>
        public override Color ToolStripBorder => ThemeRenderer.Theme.ToolStripBorder;

        public override Color ToolStripContentPanelGradientBegin => ThemeRenderer.Theme.ToolStripContentPanelGradientBegin;

        public override Color ToolStripContentPanelGradientEnd => ThemeRenderer.Theme.ToolStripContentPanelGradientEnd;

        public override Color ToolStripGradientBegin => ThemeRenderer.Theme.ToolStripGradientBegin;

        public override Color ToolStripGradientMiddle => ThemeRenderer.Theme.ToolStripGradientMiddle;

        public override Color ToolStripGradientEnd => ThemeRenderer.Theme.ToolStripGradientEnd;

        public override Color ToolStripPanelGradientBegin => ThemeRenderer.Theme.ToolStripPanelGradientBegin;

        public override Color ToolStripPanelGradientEnd => ThemeRenderer.Theme.ToolStripPanelGradientEnd;
    }
}

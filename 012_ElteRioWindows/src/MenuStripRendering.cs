/*
 * Supplies the colours that the Professional tool strip renderer uses for menus and status strips,
 * taking each one from the current ThemeRenderer.Theme. Each overridden getter reads the theme on
 * every call and caches nothing, so after a theme switch the next repaint shows the new colours
 * without creating a new table. Colours not overridden here come from the ProfessionalColorTable
 * base.
 */
using System.Windows.Forms;
using System.Drawing;
using ElteRio.Windows.Theme;

namespace ElteRio.Windows
{
    /// <summary>
    /// Holds no state of its own, so one instance can back a ToolStripProfessionalRenderer for a
    /// menu strip. Every border, gradient, selection and image-margin colour it reports is whatever
    /// the shared theme holds when the renderer asks.
    /// </summary>
    public class MenuStripExProfessionalColorTable : ProfessionalColorTable
    {
        public override System.Drawing.Color MenuBorder
        {
            get { return ThemeRenderer.Theme.MenuBorder; }
        }
        public override System.Drawing.Color MenuItemBorder
        {
            get { return ThemeRenderer.Theme.MenuItemBorder; }
        }
        public override System.Drawing.Color MenuStripGradientBegin
        {
            get { return Theme.ThemeRenderer.Theme.MenuStripGradientBegin; }
        }
        public override System.Drawing.Color MenuStripGradientEnd
        {
            get {  return ThemeRenderer.Theme.MenuStripGradientEnd; }
        }
        public override System.Drawing.Color MenuItemPressedGradientBegin
        {
            get { return ThemeRenderer.Theme.MenuItemPressedGradientBegin; }
        }
        public override System.Drawing.Color MenuItemPressedGradientMiddle
        {
            get { return ThemeRenderer.Theme.MenuItemPressedGradientMiddle; }
        }
        public override System.Drawing.Color MenuItemPressedGradientEnd
        {
            get { return ThemeRenderer.Theme.MenuItemPressedGradientEnd; }
        }
        public override System.Drawing.Color MenuItemSelectedGradientBegin
        {
            get { return ThemeRenderer.Theme.MenuItemSelectedGradientBegin; }
        }
        public override System.Drawing.Color MenuItemSelectedGradientEnd
        {
            get { return ThemeRenderer.Theme.MenuItemSelectedGradientEnd ; }
        }
        public override System.Drawing.Color MenuItemSelected
        {
            get { return ThemeRenderer.Theme.MenuItemSelected; }
        }
        public override System.Drawing.Color ToolStripDropDownBackground
        {
            get { return ThemeRenderer.Theme.ToolStripDropDownBackground; }
        }
        /// <summary>
        /// The image margin is the column beside drop-down items, and its three gradient stops come
        /// from three separate theme entries.
        /// </summary>
        public override System.Drawing.Color ImageMarginGradientBegin
        {
            get { return ThemeRenderer.Theme.ImageMarginGradientBegin; }
        }
        public override System.Drawing.Color ImageMarginGradientMiddle
        {
            get { return ThemeRenderer.Theme.ImageMarginGradientMiddle; }
        }
        public override System.Drawing.Color ImageMarginGradientEnd
        {
            get { return ThemeRenderer.Theme.ImageMarginGradientEnd; }
        }
    }
    /// <summary>
    /// StatusStripEx builds its renderer from this table, so only the strip's background gradient
    /// follows the theme here.
    /// </summary>
    public class StatusStripExProfessionalColorTable : ProfessionalColorTable
    {
        public override System.Drawing.Color StatusStripGradientBegin
        {
            get { return Theme.ThemeRenderer.Theme.StatusStripGradientBegin; }
        }
        public override System.Drawing.Color StatusStripGradientEnd
        {
            get { return ThemeRenderer.Theme.StatusStripGradientEnd; }
        }
    }
}

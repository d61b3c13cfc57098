/*
 * Builds a blue palette by running the DarkTheme base constructor first and then overwriting its
 * colour members, pens and brushes in one constructor body. Every colour is fixed when the object
 * is created. Many later assignments copy values set a few lines earlier, so the order of the
 * statements decides the result. The pens and brushes are built from the colours as they stand at
 * that moment, so they do not follow any later change to those colours. Groups are set one after
 * another: form frame, menus, tool strips, status strip, tonal and status variants, then labels,
 * tabs and grid.
 */
namespace ElteRio.Windows.Theme
{
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    /// <summary>
    /// Blue colored theme color replacements on top of the Dark theme
    /// </summary>
    public class BlueTheme : DarkTheme
    {
        /// <summary>
        /// The base constructor has already run when this body starts. Any member not assigned here
        /// keeps the value DarkTheme gave it, for example FormBackgroundFillColor and
        /// TitlebarTextColor, which are read below.
        /// </summary>
        public BlueTheme()
        {
            // Replaces whatever name the base constructor stored, so code that reads ThemeName
            // sees this palette's label rather than the parent's.
            this.ThemeName = "BlueTheme";

            // The two title bar colours are the anchors of the palette: (91,107,198) and
            // (48,63,159) come back below as borders, menu borders, tab colours and grid colours.
            FormTitlebarFillGradientColor1 = Color.FromArgb(91, 107, 198);
            FormTitlebarFillGradientColor2 = Color.FromArgb(48, 63, 159);
            // These GDI+ objects capture the colour values as they are at this line, because Color
            // is a struct. Reassigning FormTitlebarFillGradientColor1 or
            // FormTitlebarFillGradientColor2 afterwards would leave this brush and the two pens
            // below in the old colours, so they must be rebuilt together with the colours.
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);
            // FormBackgroundFillColor is not set in this constructor, so this brush takes the fill
            // colour inherited from the base theme, not a blue one.
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);

            // The menu strip gradient runs from (69,84,178) to the slightly lighter (82,98,190).
            // Most menu, tool strip and status strip members below copy these two values, so they
            // must be assigned before those copies.
            MenuStripForeColor = Color.FromArgb(247, 255, 255);
            MenuStripGradientBegin = Color.FromArgb(69, 84, 178);
            MenuStripGradientEnd = Color.FromArgb(82, 98, 190);

            // Menu items reuse the strip values by copy, not by reference. Changing
            // MenuStripForeColor or MenuStripGradientEnd after this point would not reach the item
            // colours.
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;
            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            // (52,68,163) is darker than both strip gradient ends, so the middle of a pressed item
            // dips below its edges. This value is then reused as the start of the selected, image
            // margin, tool strip and panel gradients.
            MenuItemPressedGradientMiddle = Color.FromArgb(52, 68, 163);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;
            MenuItemSelected = MenuStripGradientBegin;
            // A selected item starts at the dark pressed middle (52,68,163) and ends at the strip
            // end (82,98,190).
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            // The menu border takes the darker title bar colour (48,63,159), while single items
            // take the lighter (91,107,198).
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;
            // The image margin gradient reorders the pressed colours: (52,68,163) at the start,
            // (69,84,178) in the middle and (82,98,190) at the end.
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;

            // Tool strip members come after the menu block because they copy MenuBorder,
            // MenuStripForeColor and MenuItemPressedGradientMiddle. Moving this block higher would
            // copy the base theme's values instead.
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            // Traced through the copies, the tool strip gradient runs (52,68,163) → (69,84,178) →
            // (82,98,190), so it grows lighter from start to end.
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;
            // The content panel stops at (69,84,178), whereas the tool strip panel above goes on
            // to (82,98,190), so the content panel ends a shade darker.
            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            ToolStripDropDownBackground = MenuStripGradientEnd;

            // The status strip uses the menu strip gradient in reverse order: it starts at
            // (82,98,190) and ends at (69,84,178).
            StatusStripForeColor = MenuStripForeColor;
            StatusStripGradientBegin = MenuStripGradientEnd;
            StatusStripGradientEnd = MenuStripGradientBegin;

            // The tonal backgrounds come in five steps, LightLight, Light, plain, Dark and
            // DarkDark. Each sets its plain and gradient top/bottom pairs to the same two values.
            // Here the lightest step goes from (213,217,240) to (121,134,208).
            BackgroundTopColorLightLight = Color.FromArgb(213, 217, 240);
            BackgroundBottomColorLightLight = Color.FromArgb(121, 134, 208);
            BackgroundGradientTopColorLightLight = Color.FromArgb(213, 217, 240);
            BackgroundGradientBottomColorLightLight = Color.FromArgb(121, 134, 208);

            // Unlike its top and bottom borders, this variant's border gradient is neutral grey,
            // going from (140,140,140) to the lighter (176,176,176).
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);

            // Font colours follow one pattern in every variant below: (245,245,245) normally and
            // after mouse up, (255,255,192) while pressed or held down, and (227,227,227) when
            // disabled. The Secondary block is the exception.
            FontColorLightLight = Color.FromArgb(245, 245, 245);
            MouseDownFontColorLightLight = Color.FromArgb(255, 255, 192);
            PressedFontColorLightLight = Color.FromArgb(255, 255, 192);
            MouseUpFontColorLightLight = Color.FromArgb(245, 245, 245);
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);

            // The tonal variants use flat (192,192,192) for every disabled fill and border, so a
            // disabled control shows no gradient or blue tint at any tonal step.
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);

            // The Light step goes from (154,164,220) to (82,99,194), one shade darker than
            // LightLight at both ends.
            BackgroundTopColorLight = Color.FromArgb(154, 164, 220);
            BackgroundBottomColorLight = Color.FromArgb(82, 99, 194);
            BackgroundGradientTopColorLight = Color.FromArgb(154, 164, 220);
            BackgroundGradientBottomColorLight = Color.FromArgb(82, 99, 194);

            // The Light step keeps the same top, bottom and default border colours as LightLight,
            // but its border gradient goes from the slate (108,123,136) to the dark (26,36,60).
            BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLight = Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorLight = Color.FromArgb(26, 36, 60);

            FontColorLight = Color.FromArgb(245, 245, 245);
            MouseDownFontColorLight = Color.FromArgb(255, 255, 192);
            PressedFontColorLight = Color.FromArgb(255, 255, 192);
            MouseUpFontColorLight = Color.FromArgb(245, 245, 245);
            DisabledFontColorLight = Color.FromArgb(227, 227, 227);

            DisabledTopColorLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLight = Color.FromArgb(192, 192, 192);

            // The plain (unsuffixed) step goes from (118,132,207) to (48,63,159). Its bottom
            // matches FormTitlebarFillGradientColor2.
            BackgroundTopColor = Color.FromArgb(118, 132, 207);
            BackgroundBottomColor = Color.FromArgb(48, 63, 159);
            BackgroundGradientTopColor = Color.FromArgb(118, 132, 207);
            BackgroundGradientBottomColor = Color.FromArgb(48, 63, 159);

            // The plain step's borders reuse the two title bar colours, (91,107,198) at the top
            // and (48,63,159) at the bottom, instead of the brighter blue borders of the lighter
            // steps.
            BorderDefaultColor = Color.FromArgb(91, 107, 198);
            BorderTopColor = Color.FromArgb(91, 107, 198);
            BorderBottomColor = Color.FromArgb(48, 63, 159);
            BorderGradientTopColor = Color.FromArgb(91, 107, 198);
            BorderGradientBottomColor = Color.FromArgb(48, 63, 159);

            FontColor = Color.FromArgb(245, 245, 245);
            MouseDownFontColor = Color.FromArgb(255, 255, 192);
            PressedFontColor = Color.FromArgb(255, 255, 192);
            MouseUpFontColor = Color.FromArgb(245, 245, 245);
            DisabledFontColor = Color.FromArgb(227, 227, 227);

            DisabledTopColor = Color.FromArgb(192, 192, 192);
            DisabledBottomColor = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColor = Color.FromArgb(192, 192, 192);

            // The Dark step goes from (91,106,206) to (36,47,119).
            BackgroundTopColorDark = Color.FromArgb(91, 106, 206);
            BackgroundBottomColorDark = Color.FromArgb(36, 47, 119);
            BackgroundGradientTopColorDark = Color.FromArgb(91, 106, 206);
            BackgroundGradientBottomColorDark = Color.FromArgb(36, 47, 119);

            // The Dark and DarkDark steps share one border set: (108,123,136) at the top and
            // default, and (26,36,60) at the bottom.
            BorderDefaultColorDark = Color.FromArgb(108, 123, 136);
            BorderTopColorDark = Color.FromArgb(108, 123, 136);
            BorderBottomColorDark = Color.FromArgb(26, 36, 60);
            BorderGradientTopColorDark = Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorDark = Color.FromArgb(26, 36, 60);

            FontColorDark = Color.FromArgb(245, 245, 245);
            MouseDownFontColorDark = Color.FromArgb(255, 255, 192);
            PressedFontColorDark = Color.FromArgb(255, 255, 192);
            MouseUpFontColorDark = Color.FromArgb(245, 245, 245);
            DisabledFontColorDark = Color.FromArgb(227, 227, 227);

            DisabledTopColorDark = Color.FromArgb(192, 192, 192);
            DisabledBottomColorDark = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorDark = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorDark = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorDark = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorDark = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorDark = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorDark = Color.FromArgb(192, 192, 192);

            // The DarkDark step fades from (70,86,200) to pure black (0,0,0), the only variant
            // here whose gradient reaches black.
            BackgroundTopColorDarkDark = Color.FromArgb(70, 86, 200);
            BackgroundBottomColorDarkDark = Color.FromArgb(0, 0, 0);
            BackgroundGradientTopColorDarkDark = Color.FromArgb(70, 86, 200);
            BackgroundGradientBottomColorDarkDark = Color.FromArgb(0, 0, 0);

            BorderDefaultColorDarkDark = Color.FromArgb(108, 123, 136);
            BorderTopColorDarkDark = Color.FromArgb(108, 123, 136);
            BorderBottomColorDarkDark = Color.FromArgb(26, 36, 60);
            BorderGradientTopColorDarkDark = Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorDarkDark = Color.FromArgb(26, 36, 60);

            FontColorDarkDark = Color.FromArgb(245, 245, 245);
            MouseDownFontColorDarkDark = Color.FromArgb(255, 255, 192);
            PressedFontColorDarkDark = Color.FromArgb(255, 255, 192);
            MouseUpFontColorDarkDark = Color.FromArgb(245, 245, 245);
            DisabledFontColorDarkDark = Color.FromArgb(227, 227, 227);

            DisabledTopColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBottomColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorDarkDark = Color.FromArgb(192, 192, 192);

            // The Secondary variant is a near-white surface: (252,252,252) at the top and
            // (235,237,240) at the bottom, with a uniform grey-blue border (190,197,206) on every
            // edge.
            BackgroundTopColorSecondary = Color.FromArgb(252, 252, 252); /* FC FC FC */
            BackgroundBottomColorSecondary = Color.FromArgb(235, 237, 240); /* EB ED F0 */
            BackgroundGradientTopColorSecondary = Color.FromArgb(252, 252, 252); /* FC FC FC */
            BackgroundGradientBottomColorSecondary = Color.FromArgb(235, 237, 240); /* EB ED F0 */

            BorderDefaultColorSecondary = Color.FromArgb(190, 197, 206); /* BE C5 CE */
            BorderTopColorSecondary = Color.FromArgb(190, 197, 206); /* BE C5 CE */
            BorderBottomColorSecondary = Color.FromArgb(190, 197, 206); /* BE C5 CE */
            BorderGradientTopColorSecondary = Color.FromArgb(190, 197, 206); /* BE C5 CE */
            BorderGradientBottomColorSecondary = Color.FromArgb(190, 197, 206); /* BE C5 CE */

            // Secondary text stays (73,80,120) in every interaction state, so pressing a secondary
            // control does not change its text colour.
            FontColorSecondary = Color.FromArgb(73, 80, 120);
            MouseDownFontColorSecondary = Color.FromArgb(73, 80, 120);
            PressedFontColorSecondary = Color.FromArgb(73, 80, 120);
            MouseUpFontColorSecondary = Color.FromArgb(73, 80, 120);
            DisabledFontColor = Color.FromArgb(227, 227, 227);

            DisabledTopColor = Color.FromArgb(192, 192, 192);
            DisabledBottomColor = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColor = Color.FromArgb(192, 192, 192);

            // Info, Success, Warning and Danger each set their own gradient and a darker
            // single-colour border. Their disabled states use a lighter tint of the same hue
            // instead of the grey of the tonal steps. Info goes from (50,154,251) to (4,105,199)
            // with border (2,54,103).
            BackgroundTopColorInfo = Color.FromArgb(50, 154, 251); /* 329AFB */
            BackgroundBottomColorInfo = Color.FromArgb(4, 105, 199); /* 0469C7 */
            BackgroundGradientTopColorInfo = Color.FromArgb(50, 154, 251); /* 329AFB */
            BackgroundGradientBottomColorInfo = Color.FromArgb(4, 105, 199); /* 0469C7 */

            BorderDefaultColorInfo = Color.FromArgb(2, 54, 103); /* 023667 */
            BorderTopColorInfo = Color.FromArgb(2, 54, 103); /* 023667 */
            BorderBottomColorInfo = Color.FromArgb(2, 54, 103); /* 023667 */
            BorderGradientTopColorInfo = Color.FromArgb(2, 54, 103); /* 023667 */
            BorderGradientBottomColorInfo = Color.FromArgb(2, 54, 103); /* 023667 */

            FontColorInfo = Color.FromArgb(245, 245, 245);
            MouseDownFontColorInfo = Color.FromArgb(255, 255, 192);
            PressedFontColorInfo = Color.FromArgb(255, 255, 192);
            MouseUpFontColorInfo = Color.FromArgb(245, 245, 245);
            DisabledFontColorInfo = Color.FromArgb(227, 227, 227);

            // A disabled Info fill is a pale blue gradient from (185,220,254) to (127,192,253).
            // All four disabled border members repeat the lower colour.
            DisabledTopColorInfo = Color.FromArgb(185, 220, 254); /* B9DCFE */
            DisabledBottomColorInfo = Color.FromArgb(127, 192, 253); /*  7FC0FD */
            DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254); /* B9DCFE */
            DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253); /*  7FC0FD */
            DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253); /*  7FC0FD */
            DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253); /*  7FC0FD */
            DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253); /*  7FC0FD */
            DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253); /*  7FC0FD */

            // Success goes from (95,219,67) to (54,165,30), with the border (46,138,25) on every
            // edge.
            BackgroundTopColorSuccess = Color.FromArgb(95, 219, 67); /* 5FDB43 */
            BackgroundBottomColorSuccess = Color.FromArgb(54, 165, 30); /* 36A51E */
            BackgroundGradientTopColorSuccess = Color.FromArgb(95, 219, 67); /* 5FDB43 */
            BackgroundGradientBottomColorSuccess = Color.FromArgb(54, 165, 30); /* 36A51E */

            BorderDefaultColorSuccess = Color.FromArgb(46, 138, 25); /* 2E8A19 */
            BorderTopColorSuccess = Color.FromArgb(46, 138, 25); /* 2E8A19 */
            BorderBottomColorSuccess = Color.FromArgb(46, 138, 25); /* 2E8A19 */
            BorderGradientTopColorSuccess = Color.FromArgb(46, 138, 25); /* 2E8A19 */
            BorderGradientBottomColorSuccess = Color.FromArgb(46, 138, 25); /* 2E8A19 */

            FontColorSuccess = Color.FromArgb(245, 245, 245);
            MouseDownFontColorSuccess = Color.FromArgb(255, 255, 192);
            PressedFontColorSuccess = Color.FromArgb(255, 255, 192);
            MouseUpFontColorSuccess = Color.FromArgb(245, 245, 245);
            DisabledFontColorSuccess = Color.FromArgb(227, 227, 227);

            // Success follows the same disabled rule as Info: a pale green fill from (192,241,181)
            // to (150,231,132), with the lower colour used for every disabled border.
            DisabledTopColorSuccess = Color.FromArgb(192, 241, 181); /* C0F1B5 */
            DisabledBottomColorSuccess = Color.FromArgb(150, 231, 132); /* 96E784 */
            DisabledGradientTopColorSuccess = Color.FromArgb(192, 241, 181); /* C0F1B5 */
            DisabledGradientBottomColorSuccess = Color.FromArgb(150, 231, 132); /* 96E784 */
            DisabledBorderTopColorSuccess = Color.FromArgb(150, 231, 132); /* 96E784 */
            DisabledBorderBottomColorSuccess = Color.FromArgb(150, 231, 132); /* 96E784 */
            DisabledBorderGradientTopColorSuccess = Color.FromArgb(150, 231, 132); /* 96E784 */
            DisabledBorderGradientBottomColorSuccess = Color.FromArgb(150, 231, 132); /* 96E784 */

            // Warning goes from (250,184,89) to (230,137,6).
            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89); /* FAB859 */
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6); /* E68906 */
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89); /* FAB859 */
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6); /* E68906 */

            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2); /* 633B02 */
            BorderTopColorWarning = Color.FromArgb(99, 59, 2); /* 633B02 */
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2); /* 633B02 */
            // Warning is the only status variant whose border gradient, (223,167,0), differs from
            // its top, bottom and default border, (99,59,2).
            BorderGradientTopColorWarning = Color.FromArgb(223, 167, 0); /* DFA700 */
            BorderGradientBottomColorWarning = Color.FromArgb(223, 167, 0); /* DFA700 */

            FontColorWarning = Color.FromArgb(245, 245, 245);
            MouseDownFontColorWarning = Color.FromArgb(255, 255, 192);
            PressedFontColorWarning = Color.FromArgb(255, 255, 192);
            MouseUpFontColorWarning = Color.FromArgb(245, 245, 245);
            DisabledFontColorWarning = Color.FromArgb(227, 227, 227);

            // A disabled Warning fill goes from (253,224,182) to (251,199,125), and the lower
            // colour is used for every disabled border.
            DisabledTopColorWarning = Color.FromArgb(253, 224, 182); /* FDE0B6 */
            DisabledBottomColorWarning = Color.FromArgb(251, 199, 125); /* FBC77D */
            DisabledGradientTopColorWarning = Color.FromArgb(253, 224, 182); /* FDE0B6 */
            DisabledGradientBottomColorWarning = Color.FromArgb(251, 199, 125); /* FBC77D */
            DisabledBorderTopColorWarning = Color.FromArgb(251, 199, 125); /* FBC77D */
            DisabledBorderBottomColorWarning = Color.FromArgb(251, 199, 125); /* FBC77D */
            DisabledBorderGradientTopColorWarning = Color.FromArgb(251, 199, 125); /* FBC77D */
            DisabledBorderGradientBottomColorWarning = Color.FromArgb(251, 199, 125); /* FBC77D */

            // Danger goes from (251,27,25) to (188,2,0), with the border (154,2,0) on every edge.
            BackgroundTopColorDanger = Color.FromArgb(251, 27, 25); /* FB1B19 */
            BackgroundBottomColorDanger = Color.FromArgb(188, 2, 0); /* BC0200 */
            BackgroundGradientTopColorDanger = Color.FromArgb(251, 27, 25); /* FB1B19 */
            BackgroundGradientBottomColorDanger = Color.FromArgb(188, 2, 0); /* BC0200 */

            BorderDefaultColorDanger = Color.FromArgb(154, 2, 0); /* 9A0200 */
            BorderTopColorDanger = Color.FromArgb(154, 2, 0); /* 9A0200 */
            BorderBottomColorDanger = Color.FromArgb(154, 2, 0); /* 9A0200 */
            BorderGradientTopColorDanger = Color.FromArgb(154, 2, 0); /* 9A0200 */
            BorderGradientBottomColorDanger = Color.FromArgb(154, 2, 0); /* 9A0200 */

            FontColorDanger = Color.FromArgb(245, 245, 245);
            MouseDownFontColorDanger = Color.FromArgb(255, 255, 192);
            PressedFontColorDanger = Color.FromArgb(255, 255, 192);
            MouseUpFontColorDanger = Color.FromArgb(245, 245, 245);
            DisabledFontColorDanger = Color.FromArgb(227, 227, 227);

            // A disabled Danger fill goes from (251,161,160) to (248,105,104), and the lower
            // colour is used for every disabled border.
            DisabledTopColorDanger = Color.FromArgb(251, 161, 160); /* FBA1A0 */
            DisabledBottomColorDanger = Color.FromArgb(248, 105, 104); /* F86968 */
            DisabledGradientTopColorDanger = Color.FromArgb(251, 161, 160); /* FBA1A0 */
            DisabledGradientBottomColorDanger = Color.FromArgb(248, 105, 104); /* F86968 */
            DisabledBorderTopColorDanger = Color.FromArgb(248, 105, 104); /* F86968 */
            DisabledBorderBottomColorDanger = Color.FromArgb(248, 105, 104); /* F86968 */
            DisabledBorderGradientTopColorDanger = Color.FromArgb(248, 105, 104); /* F86968 */
            DisabledBorderGradientBottomColorDanger = Color.FromArgb(248, 105, 104); ; /* F86968 */

            // Labels use the lighter title bar colour (91,107,198) with near-white text
            // (247,255,255), the same foreground as the menu strip.
            LabelBackColor = Color.FromArgb(91, 107, 198);
            LabelForeColor = Color.FromArgb(247, 255, 255);
            // Tab controls and pages have white bodies framed by (91,107,198), so only the tab
            // buttons carry the blue gradient.
            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(91, 107, 198);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(91, 107, 198);
            TabButtonForeColor = Color.FromArgb(247, 255, 255);
            // Unselected tab buttons go from (91,107,198) at the top to (48,63,159) at the bottom.
            TabButtonGradientTopBackColor = Color.FromArgb(91, 107, 198);
            TabButtonGradientBottomBackColor = Color.FromArgb(48, 63, 159);
            TabButtonSelectedForeColor = Color.FromArgb(247, 255, 255);
            // A selected tab reverses the unselected gradient, dark (48,63,159) at the top to
            // (91,107,198) at the bottom, which sets it apart by direction alone while the text
            // colour stays the same.
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(48, 63, 159);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(91, 107, 198);

            // The grid block is last because it reads the title bar colours assigned at the top.
            // Header and row text take TitlebarTextColor, which is not set in this constructor, so
            // it comes from the base theme.
            GridHeaderBackColor = FormTitlebarFillGradientColor2;
            GridHeaderForeColor = TitlebarTextColor;
            // ControlPaint.Light returns a lighter shade of (91,107,198) for odd rows. Even rows
            // use (91,107,198) unchanged, which gives alternating light and darker stripes.
            GridOddRowBackColor = ControlPaint.Light(FormTitlebarFillGradientColor1);
            GridEvenRowBackColor = FormTitlebarFillGradientColor1;
            GridRowForeColor = TitlebarTextColor;
            // Editable cells use plain black on white instead of the theme colours, so they differ
            // from the read-only cells around them.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;
            // The footer reuses the even row colour (91,107,198), with fixed white text instead of
            // TitlebarTextColor.
            GridFooterBackColor = FormTitlebarFillGradientColor1;
            GridFooterForeColor = Color.White;
        }
    }
}

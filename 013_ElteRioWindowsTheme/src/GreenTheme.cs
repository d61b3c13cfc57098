/*
 * Builds a green color scheme as a subclass of Theme. Its constructor overwrites inherited color,
 * pen and brush properties after base() has run. The two title bar greens are set first. Many
 * menu, tool strip, status strip and grid values are then copied from those greens or from each
 * other, so the order of the assignments decides what each copy receives. Control styling is set
 * in a repeated block per variant: five tonal levels from LightLight to DarkDark, then Secondary,
 * Info, Success, Warning and Danger. Each block gives background, border, text-state and disabled
 * colors. The class adds no members beyond this constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows.Theme
{
    /// <summary>
    /// A concrete theme whose only behavior is its constructor. Every property it assigns is
    /// inherited, since none is declared in this class.
    /// </summary>
    public class GreenTheme : Theme
    {
        /// <summary>
        /// base() runs before any line here, so each assignment below replaces whatever the base
        /// constructor left. Properties this constructor reads but never assigns, such as
        /// FormBackgroundFillColor and TitlebarTextColor, keep the values they had when base()
        /// returned.
        /// </summary>
        public GreenTheme()
            : base()
        {
            // Stores the theme's name as a plain literal; nothing else in this constructor reads
            // it.
            ThemeName = "GreenTheme";
            // The title bar gradient pair: color 1 is the lighter green (82,182,87) and color 2
            // the darker (56,142,60). Many later lines copy these two properties, so they must be
            // assigned before anything that reads them.
            FormTitlebarFillGradientColor1 = System.Drawing.Color.FromArgb(82, 182, 87);
            FormTitlebarFillGradientColor2 = System.Drawing.Color.FromArgb(56, 142, 60);
            // The brush and both pens are built from the colors as they stand at this point. Each
            // GDI+ object keeps its own Color, so reassigning the color properties later does not
            // recolor these objects.
            FormTitlebarFillGradientColor2Brush = new System.Drawing.SolidBrush(FormTitlebarFillGradientColor2);
            // The border pen uses the lighter title bar green, and the background pen uses the
            // darker one.
            FormBorderPen = new System.Drawing.Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen = new System.Drawing.Pen(FormTitlebarFillGradientColor2);
            // FormBackgroundFillColor is not assigned anywhere in this constructor, so this brush
            // is filled with whatever value the property holds after base() returns.
            FormBackgroundBrush = new System.Drawing.SolidBrush(FormBackgroundFillColor);
            // Menu strip palette: near-white text and a gradient from (68,161,73) to the slightly
            // lighter (77,174,81). Most menu item, tool strip and status strip colors below are
            // copies of these values.
            MenuStripForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            MenuStripGradientBegin = System.Drawing.Color.FromArgb(68, 161, 73);
            MenuStripGradientEnd = System.Drawing.Color.FromArgb(77, 174, 81);
            // Each right-hand side is read at this moment and copied, because Color is a value
            // type. Changing MenuStripForeColor afterwards would leave the menu item color at the
            // old value.
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;
            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            // Pressed items keep the strip's begin and end colors but pass through a darker
            // middle, (59,146,63). That middle value is then reused as the start of the selected,
            // image margin, tool strip and panel gradients.
            MenuItemPressedGradientMiddle = System.Drawing.Color.FromArgb(59, 146, 63);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;
            // The flat selected color matches the strip's gradient start. The selected gradient
            // instead runs from the darker pressed middle to the strip end.
            MenuItemSelected = MenuStripGradientBegin;
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            // The menu border takes the darker title bar green and item borders take the lighter
            // one, both read from the values set at the top.
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;
            // The image margin ramps steadily lighter: begin (59,146,63), middle (68,161,73), end
            // (77,174,81).
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;
            // The tool strip border copies MenuBorder, so it depends on MenuBorder already being
            // assigned. Moving this line above that assignment would copy the base's value
            // instead.
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            // The tool strip gradient uses the same three greens in the same order as the image
            // margin: (59,146,63), then (68,161,73), then (77,174,81).
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;
            // The content panel gradient ends on the strip begin (68,161,73) rather than the strip
            // end. Its range is therefore narrower than the tool strip panel's, which ends at
            // (77,174,81).
            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            // The drop-down background uses the lightest menu green, (77,174,81).
            ToolStripDropDownBackground = MenuStripGradientEnd;
            StatusStripForeColor = MenuStripForeColor;
            // The status strip gradient is the menu strip gradient reversed: it begins at
            // (77,174,81) and ends at (68,161,73).
            StatusStripGradientBegin = MenuStripGradientEnd;
            StatusStripGradientEnd = MenuStripGradientBegin;
            // LightLight, the palest tonal level. Every variant block sets the same properties
            // with its own suffix. Each block gives the background pair and the
            // background-gradient pair identical colors; here both run from (206,232,207) down to
            // (120,189,123).
            BackgroundTopColorLightLight = System.Drawing.Color.FromArgb(206, 232, 207);
            BackgroundBottomColorLightLight = System.Drawing.Color.FromArgb(120, 189, 123);
            BackgroundGradientTopColorLightLight = System.Drawing.Color.FromArgb(206, 232, 207);
            BackgroundGradientBottomColorLightLight = System.Drawing.Color.FromArgb(120, 189, 123);
            // The default and top border share one color while the bottom border takes another.
            // The border gradient pair in this block is a separate set of greys, (140,140,140) to
            // (176,176,176).
            BorderDefaultColorLightLight = System.Drawing.Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = System.Drawing.Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = System.Drawing.Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLightLight = System.Drawing.Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = System.Drawing.Color.FromArgb(176, 176, 176);
            // Text colors follow one pattern in every block except Secondary. Normal and mouse-up
            // text are (245,245,245), mouse-down and pressed text are (255,255,192), and disabled
            // text is (227,227,227).
            FontColorLightLight = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColorLightLight = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColorLightLight = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColorLightLight = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColorLightLight = System.Drawing.Color.FromArgb(227, 227, 227);
            // In the five tonal blocks every disabled fill and border color is the same grey,
            // (192,192,192). A disabled control therefore looks the same at any tonal level.
            DisabledTopColorLightLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = System.Drawing.Color.FromArgb(192, 192, 192);

            // Light level: the fill runs from (162,210,164) to (80,168,84). Its border gradient is
            // the slate pair (108,123,136) to (26,36,60), which the Dark and DarkDark blocks also
            // use for theirs.
            BackgroundTopColorLight = System.Drawing.Color.FromArgb(162, 210, 164);
            BackgroundBottomColorLight = System.Drawing.Color.FromArgb(80, 168, 84);
            BackgroundGradientTopColorLight = System.Drawing.Color.FromArgb(162, 210, 164);
            BackgroundGradientBottomColorLight = System.Drawing.Color.FromArgb(80, 168, 84);
            BorderDefaultColorLight = System.Drawing.Color.FromArgb(19, 123, 185);
            BorderTopColorLight = System.Drawing.Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = System.Drawing.Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLight = System.Drawing.Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorLight = System.Drawing.Color.FromArgb(26, 36, 60);
            FontColorLight = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColorLight = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColorLight = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColorLight = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColorLight = System.Drawing.Color.FromArgb(227, 227, 227);
            DisabledTopColorLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBottomColorLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLight = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLight = System.Drawing.Color.FromArgb(192, 192, 192);

            // The unsuffixed, middle tonal level. Its fill ends at (56,142,60), and its borders
            // use both title bar greens. These are written as literals rather than copies, so
            // editing the title bar colors above will not change them.
            BackgroundTopColor = System.Drawing.Color.FromArgb(121, 196, 125);
            BackgroundBottomColor = System.Drawing.Color.FromArgb(56, 142, 60);
            BackgroundGradientTopColor = System.Drawing.Color.FromArgb(121, 196, 125);
            BackgroundGradientBottomColor = System.Drawing.Color.FromArgb(56, 142, 60);
            BorderDefaultColor = System.Drawing.Color.FromArgb(82, 182, 87);
            BorderTopColor = System.Drawing.Color.FromArgb(82, 182, 87);
            BorderBottomColor = System.Drawing.Color.FromArgb(56, 142, 60);
            BorderGradientTopColor = System.Drawing.Color.FromArgb(82, 182, 87);
            BorderGradientBottomColor = System.Drawing.Color.FromArgb(56, 142, 60);
            FontColor = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColor = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColor = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColor = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColor = System.Drawing.Color.FromArgb(227, 227, 227);
            DisabledTopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientTopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderTopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColor = System.Drawing.Color.FromArgb(192, 192, 192);

            // Dark level: the fill runs from (85,187,90) to (46,112,49). All its border colors
            // come from the slate pair used by the Light border gradient.
            BackgroundTopColorDark = System.Drawing.Color.FromArgb(85, 187, 90);
            BackgroundBottomColorDark = System.Drawing.Color.FromArgb(46, 112, 49);
            BackgroundGradientTopColorDark = System.Drawing.Color.FromArgb(85, 187, 90);
            BackgroundGradientBottomColorDark = System.Drawing.Color.FromArgb(46, 112, 49);
            BorderDefaultColorDark = System.Drawing.Color.FromArgb(108, 123, 136);
            BorderTopColorDark = System.Drawing.Color.FromArgb(108, 123, 136);
            BorderBottomColorDark = System.Drawing.Color.FromArgb(26, 36, 60);
            BorderGradientTopColorDark = System.Drawing.Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorDark = System.Drawing.Color.FromArgb(26, 36, 60);
            FontColorDark = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColorDark = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColorDark = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColorDark = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColorDark = System.Drawing.Color.FromArgb(227, 227, 227);
            DisabledTopColorDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBottomColorDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorDark = System.Drawing.Color.FromArgb(192, 192, 192);

            // DarkDark level: the bottom fill color is pure black (0,0,0), so the gradient fades
            // from (63,146,67) all the way to black.
            BackgroundTopColorDarkDark = System.Drawing.Color.FromArgb(63, 146, 67);
            BackgroundBottomColorDarkDark = System.Drawing.Color.FromArgb(0, 0, 0);
            BackgroundGradientTopColorDarkDark = System.Drawing.Color.FromArgb(63, 146, 67);
            BackgroundGradientBottomColorDarkDark = System.Drawing.Color.FromArgb(0, 0, 0);
            BorderDefaultColorDarkDark = System.Drawing.Color.FromArgb(108, 123, 136);
            BorderTopColorDarkDark = System.Drawing.Color.FromArgb(108, 123, 136);
            BorderBottomColorDarkDark = System.Drawing.Color.FromArgb(26, 36, 60);
            BorderGradientTopColorDarkDark = System.Drawing.Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorDarkDark = System.Drawing.Color.FromArgb(26, 36, 60);
            FontColorDarkDark = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColorDarkDark = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColorDarkDark = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColorDarkDark = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColorDarkDark = System.Drawing.Color.FromArgb(227, 227, 227);
            DisabledTopColorDarkDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBottomColorDarkDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorDarkDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorDarkDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorDarkDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorDarkDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorDarkDark = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorDarkDark = System.Drawing.Color.FromArgb(192, 192, 192);

            // Secondary level: a neutral near-white fill, (252,252,252) to (235,237,240), with one
            // grey-blue, (190,197,206), for every border color.
            BackgroundTopColorSecondary = System.Drawing.Color.FromArgb(252, 252, 252);
            BackgroundBottomColorSecondary = System.Drawing.Color.FromArgb(235, 237, 240);
            BackgroundGradientTopColorSecondary = System.Drawing.Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorSecondary = System.Drawing.Color.FromArgb(235, 237, 240);
            BorderDefaultColorSecondary = System.Drawing.Color.FromArgb(190, 197, 206);
            BorderTopColorSecondary = System.Drawing.Color.FromArgb(190, 197, 206);
            BorderBottomColorSecondary = System.Drawing.Color.FromArgb(190, 197, 206);
            BorderGradientTopColorSecondary = System.Drawing.Color.FromArgb(190, 197, 206);
            BorderGradientBottomColorSecondary = System.Drawing.Color.FromArgb(190, 197, 206);
            // Unlike the other blocks, Secondary gives all four text states the same dark color,
            // (73,80,120), so hover and press do not change its text.
            FontColorSecondary = System.Drawing.Color.FromArgb(73, 80, 120);
            MouseDownFontColorSecondary = System.Drawing.Color.FromArgb(73, 80, 120);
            PressedFontColorSecondary = System.Drawing.Color.FromArgb(73, 80, 120);
            MouseUpFontColorSecondary = System.Drawing.Color.FromArgb(73, 80, 120);
            DisabledFontColor = System.Drawing.Color.FromArgb(227, 227, 227);
            DisabledTopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientTopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderTopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColor = System.Drawing.Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColor = System.Drawing.Color.FromArgb(192, 192, 192);

            // Info, Success, Warning and Danger each use a single hue. Their disabled colors are
            // hardcoded lighter tints of that hue rather than the shared grey. For Info the fill
            // runs from (50,154,251) to (4,105,199).
            BackgroundTopColorInfo = System.Drawing.Color.FromArgb(50, 154, 251);
            BackgroundBottomColorInfo = System.Drawing.Color.FromArgb(4, 105, 199);
            BackgroundGradientTopColorInfo = System.Drawing.Color.FromArgb(50, 154, 251);
            BackgroundGradientBottomColorInfo = System.Drawing.Color.FromArgb(4, 105, 199);
            // All five Info border colors are one dark blue, (2,54,103).
            BorderDefaultColorInfo = System.Drawing.Color.FromArgb(2, 54, 103);
            BorderTopColorInfo = System.Drawing.Color.FromArgb(2, 54, 103);
            BorderBottomColorInfo = System.Drawing.Color.FromArgb(2, 54, 103);
            BorderGradientTopColorInfo = System.Drawing.Color.FromArgb(2, 54, 103);
            BorderGradientBottomColorInfo = System.Drawing.Color.FromArgb(2, 54, 103);
            FontColorInfo = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColorInfo = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColorInfo = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColorInfo = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColorInfo = System.Drawing.Color.FromArgb(227, 227, 227);
            // The disabled Info fill runs from (185,220,254) to (127,192,253), and that bottom
            // tint is reused for all four disabled border colors.
            DisabledTopColorInfo = System.Drawing.Color.FromArgb(185, 220, 254);
            DisabledBottomColorInfo = System.Drawing.Color.FromArgb(127, 192, 253);
            DisabledGradientTopColorInfo = System.Drawing.Color.FromArgb(185, 220, 254);
            DisabledGradientBottomColorInfo = System.Drawing.Color.FromArgb(127, 192, 253);
            DisabledBorderTopColorInfo = System.Drawing.Color.FromArgb(127, 192, 253);
            DisabledBorderBottomColorInfo = System.Drawing.Color.FromArgb(127, 192, 253);
            DisabledBorderGradientTopColorInfo = System.Drawing.Color.FromArgb(127, 192, 253);
            DisabledBorderGradientBottomColorInfo = System.Drawing.Color.FromArgb(127, 192, 253);

            // Success has the same layout: fill (95,219,67) to (54,165,30), a single border color
            // (46,138,25), and disabled fill (192,241,181) to (150,231,132).
            BackgroundTopColorSuccess = System.Drawing.Color.FromArgb(95, 219, 67);
            BackgroundBottomColorSuccess = System.Drawing.Color.FromArgb(54, 165, 30);
            BackgroundGradientTopColorSuccess = System.Drawing.Color.FromArgb(95, 219, 67);
            BackgroundGradientBottomColorSuccess = System.Drawing.Color.FromArgb(54, 165, 30);
            BorderDefaultColorSuccess = System.Drawing.Color.FromArgb(46, 138, 25);
            BorderTopColorSuccess = System.Drawing.Color.FromArgb(46, 138, 25);
            BorderBottomColorSuccess = System.Drawing.Color.FromArgb(46, 138, 25);
            BorderGradientTopColorSuccess = System.Drawing.Color.FromArgb(46, 138, 25);
            BorderGradientBottomColorSuccess = System.Drawing.Color.FromArgb(46, 138, 25);
            FontColorSuccess = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColorSuccess = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColorSuccess = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColorSuccess = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColorSuccess = System.Drawing.Color.FromArgb(227, 227, 227);
            // As in Info, the bottom disabled tint (150,231,132) also serves as every disabled
            // border color.
            DisabledTopColorSuccess = System.Drawing.Color.FromArgb(192, 241, 181);
            DisabledBottomColorSuccess = System.Drawing.Color.FromArgb(150, 231, 132);
            DisabledGradientTopColorSuccess = System.Drawing.Color.FromArgb(192, 241, 181);
            DisabledGradientBottomColorSuccess = System.Drawing.Color.FromArgb(150, 231, 132);
            DisabledBorderTopColorSuccess = System.Drawing.Color.FromArgb(150, 231, 132);
            DisabledBorderBottomColorSuccess = System.Drawing.Color.FromArgb(150, 231, 132);
            DisabledBorderGradientTopColorSuccess = System.Drawing.Color.FromArgb(150, 231, 132);
            DisabledBorderGradientBottomColorSuccess = System.Drawing.Color.FromArgb(150, 231, 132);

            // Warning fill runs from (250,184,89) to (230,137,6).
            BackgroundTopColorWarning = System.Drawing.Color.FromArgb(250, 184, 89);
            BackgroundBottomColorWarning = System.Drawing.Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = System.Drawing.Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = System.Drawing.Color.FromArgb(230, 137, 6);
            // Of the four single-hue blocks, only Warning gives its border gradient pair,
            // (223,167,0), a different color from its default, top and bottom borders, (99,59,2).
            BorderDefaultColorWarning = System.Drawing.Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = System.Drawing.Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = System.Drawing.Color.FromArgb(99, 59, 2);
            BorderGradientTopColorWarning = System.Drawing.Color.FromArgb(223, 167, 0);
            BorderGradientBottomColorWarning = System.Drawing.Color.FromArgb(223, 167, 0);
            FontColorWarning = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColorWarning = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColorWarning = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColorWarning = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColorWarning = System.Drawing.Color.FromArgb(227, 227, 227);
            // The disabled Warning fill runs from (253,224,182) to (251,199,125), and the lower
            // tint is reused for all disabled borders.
            DisabledTopColorWarning = System.Drawing.Color.FromArgb(253, 224, 182);
            DisabledBottomColorWarning = System.Drawing.Color.FromArgb(251, 199, 125);
            DisabledGradientTopColorWarning = System.Drawing.Color.FromArgb(253, 224, 182);
            DisabledGradientBottomColorWarning = System.Drawing.Color.FromArgb(251, 199, 125);
            DisabledBorderTopColorWarning = System.Drawing.Color.FromArgb(251, 199, 125);
            DisabledBorderBottomColorWarning = System.Drawing.Color.FromArgb(251, 199, 125);
            DisabledBorderGradientTopColorWarning = System.Drawing.Color.FromArgb(251, 199, 125);
            DisabledBorderGradientBottomColorWarning = System.Drawing.Color.FromArgb(251, 199, 125);

            // Danger fill runs from (251,27,25) to (188,2,0). Every border color is (154,2,0).
            BackgroundTopColorDanger = System.Drawing.Color.FromArgb(251, 27, 25);
            BackgroundBottomColorDanger = System.Drawing.Color.FromArgb(188, 2, 0);
            BackgroundGradientTopColorDanger = System.Drawing.Color.FromArgb(251, 27, 25);
            BackgroundGradientBottomColorDanger = System.Drawing.Color.FromArgb(188, 2, 0);
            BorderDefaultColorDanger = System.Drawing.Color.FromArgb(154, 2, 0);
            BorderTopColorDanger = System.Drawing.Color.FromArgb(154, 2, 0);
            BorderBottomColorDanger = System.Drawing.Color.FromArgb(154, 2, 0);
            BorderGradientTopColorDanger = System.Drawing.Color.FromArgb(154, 2, 0);
            BorderGradientBottomColorDanger = System.Drawing.Color.FromArgb(154, 2, 0);
            FontColorDanger = System.Drawing.Color.FromArgb(245, 245, 245);
            MouseDownFontColorDanger = System.Drawing.Color.FromArgb(255, 255, 192);
            PressedFontColorDanger = System.Drawing.Color.FromArgb(255, 255, 192);
            MouseUpFontColorDanger = System.Drawing.Color.FromArgb(245, 245, 245);
            DisabledFontColorDanger = System.Drawing.Color.FromArgb(227, 227, 227);
            // The disabled Danger fill runs from (251,161,160) to (248,105,104), and the lower
            // tint is reused for all four disabled border colors.
            DisabledTopColorDanger = System.Drawing.Color.FromArgb(251, 161, 160);
            DisabledBottomColorDanger = System.Drawing.Color.FromArgb(248, 105, 104);
            DisabledGradientTopColorDanger = System.Drawing.Color.FromArgb(251, 161, 160);
            DisabledGradientBottomColorDanger = System.Drawing.Color.FromArgb(248, 105, 104);
            DisabledBorderTopColorDanger = System.Drawing.Color.FromArgb(248, 105, 104);
            DisabledBorderBottomColorDanger = System.Drawing.Color.FromArgb(248, 105, 104);
            DisabledBorderGradientTopColorDanger = System.Drawing.Color.FromArgb(248, 105, 104);
            DisabledBorderGradientBottomColorDanger = System.Drawing.Color.FromArgb(248, 105, 104);

            // The label background equals the lighter title bar green but is written as a literal,
            // so it does not follow later edits to that property.
            LabelBackColor = System.Drawing.Color.FromArgb(82, 182, 87);
            LabelForeColor = System.Drawing.Color.FromArgb(247, 255, 255);

            // Tab controls and pages get white backgrounds framed by the darker green (56,142,60).
            TabControlBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            TabControlBorderColor = System.Drawing.Color.FromArgb(56, 142, 60);
            TabPageBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            TabPageBorderColor = System.Drawing.Color.FromArgb(56, 142, 60);
            TabButtonForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            // Unselected tab buttons shade from (82,182,87) at the top to (56,142,60) at the
            // bottom. The selected lines swap the two, so a selected tab's gradient runs the
            // opposite way.
            TabButtonGradientTopBackColor = System.Drawing.Color.FromArgb(82, 182, 87);
            TabButtonGradientBottomBackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            TabButtonSelectedForeColor = System.Drawing.Color.FromArgb(247, 255, 255);
            TabButtonSelectedGradientTopBackColor = System.Drawing.Color.FromArgb(56, 142, 60);
            TabButtonSelectedGradientBottomBackColor = System.Drawing.Color.FromArgb(82, 182, 87);

            // Grid colors are copied from the title bar greens, so these lines must stay after the
            // title bar assignments at the top.
            GridHeaderBackColor = FormTitlebarFillGradientColor2;
            // TitlebarTextColor is not assigned in this constructor, so header and row text take
            // whatever value it holds after base().
            GridHeaderForeColor = TitlebarTextColor;
            // ControlPaint.Light returns a lighter shade of the color it is given. Odd rows get a
            // paler version of (82,182,87) while even rows use (82,182,87) itself, which gives
            // alternating bands.
            GridOddRowBackColor = ControlPaint.Light(FormTitlebarFillGradientColor1);
            GridEvenRowBackColor = FormTitlebarFillGradientColor1;
            GridRowForeColor = TitlebarTextColor;
            // Editable cells and the footer text use plain white and black rather than any theme
            // green.
            GridRowEditableCellBackColor = System.Drawing.Color.White;
            GridRowEditableCellForeColor = System.Drawing.Color.Black;
            GridFooterBackColor = FormTitlebarFillGradientColor1;
            GridFooterForeColor = System.Drawing.Color.White;
        }
    }
}

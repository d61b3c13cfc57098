/*
 * Sets up a navy-blue color scheme by subclassing DarkTheme and, in its constructor, overwriting
 * inherited colors, pens and brushes with blue values. C# runs DarkTheme's parameterless
 * constructor first, so any setting not assigned here keeps whatever value the base left. The two
 * title bar gradient colors are assigned first and then read by most later groups: form pens and
 * brushes, menu and tool strip colors, the unsuffixed button palette, tab buttons and grid colors.
 * The order of assignments matters because later lines read values set earlier, and a few lines
 * read inherited values such as FormBackgroundFillColor and TitlebarTextColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows.Theme
{
    /// <summary>
    /// Has no members of its own; all of its behavior comes from the values its constructor stores
    /// into properties declared on DarkTheme or its ancestors.
    /// </summary>
    public class NavyBlueTheme : DarkTheme
    {
        /// <summary>
        /// Every assignment runs after the base constructor, so a property set here replaces the
        /// DarkTheme value for this instance only, and properties left out keep the base value.
        /// </summary>
        public NavyBlueTheme()
        {
            // Sets the instance's ThemeName property to "NavyBlueTheme".
            ThemeName = "NavyBlueTheme";

            // These two colors must stay first, because the pens, brushes, menu borders,
            // unsuffixed background set, tab buttons and grid colors below all copy them; Color is
            // a struct, so each copy is taken at the moment of assignment and does not follow
            // later changes.
            FormTitlebarFillGradientColor1 = Color.FromArgb(0, 60, 183);
            FormTitlebarFillGradientColor2 = Color.FromArgb(0, 32, 96);
            // The brush and both pens capture the colors as they stand now, so changing
            // FormTitlebarFillGradientColor1 or 2 after this point would leave these drawing
            // objects on the old values unless they are rebuilt.
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);
            // FormBackgroundFillColor is not assigned anywhere in this constructor, so this brush
            // is filled with the value left by the base class, not with a navy color.
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);

            MenuStripForeColor = Color.FromArgb(247, 255, 255);
            MenuStripGradientBegin = Color.FromArgb(0, 60, 183);
            MenuStripGradientEnd = Color.FromArgb(13, 91, 255);

            // Menu items take the strip's foreground, and their backdrop takes the gradient end,
            // (13, 91, 255).
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;

            // These locals give three shared shades that the pressed, selected, image-margin, tool
            // strip and status strip gradients reuse: cold1 is (0, 60, 183), cold2 is (52, 68,
            // 163), and hot is (13, 91, 255). Because they are copied here, editing
            // MenuStripGradientBegin or MenuStripGradientEnd above retints every group that uses
            // them.
            var theme_color_cold1 = MenuStripGradientBegin;
            var theme_color_cold2 = Color.FromArgb(52, 68, 163);
            var theme_color_hot = MenuStripGradientEnd;

            // A pressed item runs from (0, 60, 183) through (52, 68, 163) to (13, 91, 255).
            MenuItemPressedGradientBegin = theme_color_cold1;
            MenuItemPressedGradientMiddle = theme_color_cold2;
            MenuItemPressedGradientEnd = theme_color_hot;

            // The selected item uses cold1 as its single color, while its gradient starts one
            // shade later at cold2 and ends at hot.
            MenuItemSelected = theme_color_cold1;
            MenuItemSelectedGradientBegin = theme_color_cold2;
            MenuItemSelectedGradientEnd = theme_color_hot;

            // Menu borders reuse the title bar colors, so MenuBorder becomes (0, 32, 96) and
            // MenuItemBorder (0, 60, 183).
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;

            // The image margin and the tool strip start at cold2 and pass through cold1 before
            // ending at hot, which is a different order from the pressed-item gradient.
            ImageMarginGradientBegin = theme_color_cold2;
            ImageMarginGradientMiddle = theme_color_cold1;
            ImageMarginGradientEnd = theme_color_hot;

            // Reads MenuBorder, which must already hold the title bar's second color from the line
            // above; moving this line earlier would pick up the inherited value instead.
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            ToolStripGradientBegin = theme_color_cold2;
            ToolStripGradientMiddle = theme_color_cold1;
            ToolStripGradientEnd = theme_color_hot;
            ToolStripPanelGradientBegin = theme_color_cold2;
            ToolStripPanelGradientEnd = theme_color_hot;
            ToolStripContentPanelGradientBegin = theme_color_cold2;
            ToolStripContentPanelGradientEnd = theme_color_cold1;
            ToolStripDropDownBackground = theme_color_hot;
            StatusStripForeColor = MenuStripForeColor;
            // The status strip runs in the reverse direction, from hot (13, 91, 255) down to cold1
            // (0, 60, 183).
            StatusStripGradientBegin = theme_color_hot;
            StatusStripGradientEnd = theme_color_cold1;


            // Each palette variant below fills the same kinds of slots: plain and gradient
            // background top/bottom, border edges and border gradient, five font states, and
            // disabled fills and borders. In this LightLight set the bottom reuses the title bar's
            // first color rather than a literal.
            BackgroundTopColorLightLight = Color.FromArgb(72, 112, 202);
            BackgroundBottomColorLightLight = FormTitlebarFillGradientColor1;
            BackgroundGradientTopColorLightLight = Color.FromArgb(72, 112, 202);
            BackgroundGradientBottomColorLightLight = FormTitlebarFillGradientColor1;

            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            // Unlike the blue border edges above, the border gradient in this variant is grey,
            // going from (140, 140, 140) to (176, 176, 176).
            BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);

            // The font states follow one rule through most of the variants: (245, 245, 245) for
            // normal and mouse-up, (255, 255, 192) for mouse-down and pressed, and (227, 227, 227)
            // for disabled.
            FontColorLightLight = Color.FromArgb(245, 245, 245);
            MouseDownFontColorLightLight = Color.FromArgb(255, 255, 192);
            PressedFontColorLightLight = Color.FromArgb(255, 255, 192);
            MouseUpFontColorLightLight = Color.FromArgb(245, 245, 245);
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);

            // Every disabled fill and border slot in this variant is the same (192, 192, 192), so
            // a disabled control shows no gradient; the Light, unsuffixed, Dark and DarkDark sets
            // follow the same rule.
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);


            // The Light set uses literals that are close to, but separate from, the title bar
            // colors, so retuning FormTitlebarFillGradientColor1 does not change them.
            BackgroundTopColorLight = Color.FromArgb(56, 98, 194);
            BackgroundBottomColorLight = Color.FromArgb(0, 57, 174);
            BackgroundGradientTopColorLight = Color.FromArgb(56, 98, 194);
            BackgroundGradientBottomColorLight = Color.FromArgb(0, 57, 174);

            BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = Color.FromArgb(82, 179, 237);
            // This variant's border gradient runs from (108, 123, 136) to (26, 36, 60), the same
            // pair the Dark and DarkDark sets use.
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


            // The unsuffixed background and border slots are tied entirely to the two title bar
            // colors, so a change to those two colors at the top of the constructor retints this
            // whole set.
            BackgroundTopColor = FormTitlebarFillGradientColor1;
            BackgroundBottomColor = FormTitlebarFillGradientColor2;
            BackgroundGradientTopColor = FormTitlebarFillGradientColor1;
            BackgroundGradientBottomColor = FormTitlebarFillGradientColor2;

            BorderDefaultColor = FormTitlebarFillGradientColor1;
            BorderTopColor = FormTitlebarFillGradientColor1;
            BorderBottomColor = FormTitlebarFillGradientColor2;
            BorderGradientTopColor = FormTitlebarFillGradientColor1;
            BorderGradientBottomColor = FormTitlebarFillGradientColor2;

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


            // The Dark set repeats (0, 60, 183) as a literal rather than reading
            // FormTitlebarFillGradientColor1, so that top color stays fixed if the title bar color
            // is changed.
            BackgroundTopColorDark = Color.FromArgb(0, 60, 183);
            BackgroundBottomColorDark = Color.FromArgb(0, 35, 108);
            BackgroundGradientTopColorDark = Color.FromArgb(0, 60, 183);
            BackgroundGradientBottomColorDark = Color.FromArgb(0, 35, 108);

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


            // DarkDark keeps the same top as Dark but fades all the way to (0, 0, 0) at the
            // bottom.
            BackgroundTopColorDarkDark = Color.FromArgb(0, 60, 183);
            BackgroundBottomColorDarkDark = Color.FromArgb(0, 0, 0);
            BackgroundGradientTopColorDarkDark = Color.FromArgb(0, 60, 183);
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


            // The Secondary set inverts the scheme: light backgrounds from (252, 252, 252) to
            // (235, 237, 240), a single grey-blue border (190, 197, 206) and dark text.
            BackgroundTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BackgroundGradientTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorSecondary = Color.FromArgb(235, 237, 240);

            BorderDefaultColorSecondary = Color.FromArgb(190, 197, 206);
            BorderTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderBottomColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientBottomColorSecondary = Color.FromArgb(190, 197, 206);

            // All four Secondary font states share (73, 80, 120), so pressing a control in this
            // set gives no text color change.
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


            // The Info, Success, Warning and Danger sets follow one pattern: a two-stop
            // background, a single darker border color, the shared font states, and disabled slots
            // drawn from two lighter tints of the same hue instead of grey.
            BackgroundTopColorInfo = Color.FromArgb(50, 154, 251);
            BackgroundBottomColorInfo = Color.FromArgb(4, 105, 199);
            BackgroundGradientTopColorInfo = Color.FromArgb(50, 154, 251);
            BackgroundGradientBottomColorInfo = Color.FromArgb(4, 105, 199);

            BorderDefaultColorInfo = Color.FromArgb(2, 54, 103);
            BorderTopColorInfo = Color.FromArgb(2, 54, 103);
            BorderBottomColorInfo = Color.FromArgb(2, 54, 103);
            BorderGradientTopColorInfo = Color.FromArgb(2, 54, 103);
            BorderGradientBottomColorInfo = Color.FromArgb(2, 54, 103);

            FontColorInfo = Color.FromArgb(245, 245, 245);
            MouseDownFontColorInfo = Color.FromArgb(255, 255, 192);
            PressedFontColorInfo = Color.FromArgb(255, 255, 192);
            MouseUpFontColorInfo = Color.FromArgb(245, 245, 245);
            DisabledFontColorInfo = Color.FromArgb(227, 227, 227);

            // For Info the disabled fill fades from (185, 220, 254) to (127, 192, 253), and every
            // disabled border slot uses the second of these.
            DisabledTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253);


            // Success uses a green background from (95, 219, 67) to (54, 165, 30) with a (46, 138,
            // 25) border.
            BackgroundTopColorSuccess = Color.FromArgb(95, 219, 67);
            BackgroundBottomColorSuccess = Color.FromArgb(54, 165, 30);
            BackgroundGradientTopColorSuccess = Color.FromArgb(95, 219, 67);
            BackgroundGradientBottomColorSuccess = Color.FromArgb(54, 165, 30);

            BorderDefaultColorSuccess = Color.FromArgb(46, 138, 25);
            BorderTopColorSuccess = Color.FromArgb(46, 138, 25);
            BorderBottomColorSuccess = Color.FromArgb(46, 138, 25);
            BorderGradientTopColorSuccess = Color.FromArgb(46, 138, 25);
            BorderGradientBottomColorSuccess = Color.FromArgb(46, 138, 25);

            FontColorSuccess = Color.FromArgb(245, 245, 245);
            MouseDownFontColorSuccess = Color.FromArgb(255, 255, 192);
            PressedFontColorSuccess = Color.FromArgb(255, 255, 192);
            MouseUpFontColorSuccess = Color.FromArgb(245, 245, 245);
            DisabledFontColorSuccess = Color.FromArgb(227, 227, 227);

            DisabledTopColorSuccess = Color.FromArgb(192, 241, 181);
            DisabledBottomColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledGradientTopColorSuccess = Color.FromArgb(192, 241, 181);
            DisabledGradientBottomColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledBorderTopColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledBorderBottomColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledBorderGradientTopColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledBorderGradientBottomColorSuccess = Color.FromArgb(150, 231, 132);


            // Warning runs from (250, 184, 89) to (230, 137, 6).
            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);

            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
            // Only in the Warning set does the border gradient, (223, 167, 0), differ from the
            // border edge color (99, 59, 2).
            BorderGradientTopColorWarning = Color.FromArgb(223, 167, 0);
            BorderGradientBottomColorWarning = Color.FromArgb(223, 167, 0);

            FontColorWarning = Color.FromArgb(245, 245, 245);
            MouseDownFontColorWarning = Color.FromArgb(255, 255, 192);
            PressedFontColorWarning = Color.FromArgb(255, 255, 192);
            MouseUpFontColorWarning = Color.FromArgb(245, 245, 245);
            DisabledFontColorWarning = Color.FromArgb(227, 227, 227);

            DisabledTopColorWarning = Color.FromArgb(253, 224, 182);
            DisabledBottomColorWarning = Color.FromArgb(251, 199, 125);
            DisabledGradientTopColorWarning = Color.FromArgb(253, 224, 182);
            DisabledGradientBottomColorWarning = Color.FromArgb(251, 199, 125);
            DisabledBorderTopColorWarning = Color.FromArgb(251, 199, 125);
            DisabledBorderBottomColorWarning = Color.FromArgb(251, 199, 125);
            DisabledBorderGradientTopColorWarning = Color.FromArgb(251, 199, 125);
            DisabledBorderGradientBottomColorWarning = Color.FromArgb(251, 199, 125);


            // Danger runs from (251, 27, 25) to (188, 2, 0) with a (154, 2, 0) border, and its
            // disabled tints are (251, 161, 160) and (248, 105, 104).
            BackgroundTopColorDanger = Color.FromArgb(251, 27, 25);
            BackgroundBottomColorDanger = Color.FromArgb(188, 2, 0);
            BackgroundGradientTopColorDanger = Color.FromArgb(251, 27, 25);
            BackgroundGradientBottomColorDanger = Color.FromArgb(188, 2, 0);

            BorderDefaultColorDanger = Color.FromArgb(154, 2, 0);
            BorderTopColorDanger = Color.FromArgb(154, 2, 0);
            BorderBottomColorDanger = Color.FromArgb(154, 2, 0);
            BorderGradientTopColorDanger = Color.FromArgb(154, 2, 0);
            BorderGradientBottomColorDanger = Color.FromArgb(154, 2, 0);

            FontColorDanger = Color.FromArgb(245, 245, 245);
            MouseDownFontColorDanger = Color.FromArgb(255, 255, 192);
            PressedFontColorDanger = Color.FromArgb(255, 255, 192);
            MouseUpFontColorDanger = Color.FromArgb(245, 245, 245);
            DisabledFontColorDanger = Color.FromArgb(227, 227, 227);

            DisabledTopColorDanger = Color.FromArgb(251, 161, 160);
            DisabledBottomColorDanger = Color.FromArgb(248, 105, 104);
            DisabledGradientTopColorDanger = Color.FromArgb(251, 161, 160);
            DisabledGradientBottomColorDanger = Color.FromArgb(248, 105, 104);
            DisabledBorderTopColorDanger = Color.FromArgb(248, 105, 104);
            DisabledBorderBottomColorDanger = Color.FromArgb(248, 105, 104);
            DisabledBorderGradientTopColorDanger = Color.FromArgb(248, 105, 104);
            DisabledBorderGradientBottomColorDanger = Color.FromArgb(248, 105, 104);


            // LabelBackColor repeats the value of MenuStripGradientEnd as a literal, and the tab
            // borders below repeat the title bar's first color the same way, so neither follows
            // edits to those colors.
            LabelBackColor = Color.FromArgb(13, 91, 255);
            LabelForeColor = Color.FromArgb(247, 255, 255);
            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(0, 60, 183);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(0, 60, 183);
            TabButtonForeColor = Color.FromArgb(247, 255, 255);
            // An unselected tab button runs from the title bar's first color to its second, and a
            // selected one reverses the two, so selection shows as a flipped gradient.
            TabButtonGradientTopBackColor = FormTitlebarFillGradientColor1;
            TabButtonGradientBottomBackColor = FormTitlebarFillGradientColor2;
            TabButtonSelectedForeColor = Color.FromArgb(247, 255, 255);
            TabButtonSelectedGradientTopBackColor = FormTitlebarFillGradientColor2;
            TabButtonSelectedGradientBottomBackColor = FormTitlebarFillGradientColor1;
            GridHeaderBackColor = FormTitlebarFillGradientColor2;
            // TitlebarTextColor is not assigned in this constructor, so the grid header and row
            // text use the value inherited from the base class.
            GridHeaderForeColor = TitlebarTextColor;
            // ControlPaint.Light returns a lighter shade of (0, 60, 183), so odd rows come out
            // lighter than even rows, which use that color directly.
            GridOddRowBackColor = ControlPaint.Light(FormTitlebarFillGradientColor1);
            GridEvenRowBackColor = FormTitlebarFillGradientColor1;
            GridRowForeColor = TitlebarTextColor;
            // Editable cells switch to white with black text, which sets them apart from the blue
            // row backgrounds.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;
            // The footer reuses the even-row blue but, unlike the header and rows, takes fixed
            // white text instead of the inherited title bar text color.
            GridFooterBackColor = FormTitlebarFillGradientColor1;
            GridFooterForeColor = Color.White;
        }
    }
}

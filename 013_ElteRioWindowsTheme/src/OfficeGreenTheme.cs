/*
 * Builds a green color scheme on top of LightTheme by overwriting inherited colors, pens and
 * brushes in a single constructor, with no other members. The assignments run top to bottom, and
 * many later values read earlier ones. Menu item, tool strip, status strip, grid and pen values
 * copy colors set a few lines above, so a source must be assigned before anything that reads it.
 * Each tier (LightLight, Light, Standard, Dark, DarkDark) and each role (Secondary, Info, Success,
 * Warning, Danger) sets the same group of background, border, font and disabled colors, so the
 * palettes can be swapped per control state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows.Theme
{
    /// <summary>
    /// Anything this subclass does not assign keeps the value the LightTheme constructor left,
    /// because the base constructor finishes before this body starts.
    /// </summary>
    public class OfficeGreenTheme : LightTheme
    {
        public OfficeGreenTheme()
        {
            // The string is stored as given; nothing in this class reads it back.
            ThemeName = "OfficeGreenTheme";

            // Color.FromArgb with three arguments gives a fully opaque color, so none of the theme
            // colors here blend with what is behind them.
            FormTitlebarFillGradientColor1 = Color.FromArgb(195, 221, 152);
            // The second title bar color feeds several other members below. It is read into the
            // background brush, the background pen and MenuBorder, and then into ToolStripBorder,
            // so editing it here changes all four. Other members use the same literal 170,207,107
            // but do not read this member: BackgroundBottomColor, TabControlBorderColor and
            // TabPageBorderColor. Those do not follow a change made here.
            FormTitlebarFillGradientColor2 = Color.FromArgb(170, 207, 107);

            // The brush is built from the color as it stands at this point. Moving this line above
            // the assignment to FormTitlebarFillGradientColor2 would fill with the inherited value
            // instead.
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);

            // The border is drawn with the lighter title bar color (195,221,152), and the pen on
            // the next line uses the darker one (170,207,107).
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);
            // FormBackgroundFillColor is not assigned anywhere in this constructor, so this brush
            // takes whatever value the base class set.
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);

            // These three menu strip colors and the pressed middle color set a little further down
            // are the sources for nearly every menu, tool strip and status strip value that
            // follows. All the foreground colors resolve to 8,8,8.
            MenuStripForeColor = Color.FromArgb(8, 8, 8);
            MenuStripGradientBegin = Color.FromArgb(186, 216, 136);
            MenuStripGradientEnd = Color.FromArgb(193, 220, 150);

            // Color is a value type, so each of these assignments copies the current value.
            // Changing MenuStripForeColor after this line would not update the menu item colors.
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;
            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            // This is the only new literal in the menu block. It is reused as the selected
            // gradient begin, the image margin begin and the gradient begin of the tool strip,
            // tool strip panel and content panel.
            MenuItemPressedGradientMiddle = Color.FromArgb(178, 211, 122);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;
            MenuItemSelected = MenuStripGradientBegin;
            // The selected item gradient runs from the pressed middle color (178,211,122) to the
            // menu strip end (193,220,150). The selected highlight is therefore a little darker at
            // its start than the strip itself.
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;
            // The image margin reads the colors in the order middle, begin, end. The order
            // matters: it gives 178,211,122, then 186,216,136, then 193,220,150, a steady
            // lightening across the margin.
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;

            // ToolStripBorder reads MenuBorder, which was just set from
            // FormTitlebarFillGradientColor2. Because of this chain, the menu block has to stay
            // above the tool strip block.
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;
            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            // Unlike the other tool strip gradients, the content panel ends on the menu strip
            // begin color (186,216,136) rather than the end color.
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            ToolStripDropDownBackground = MenuStripGradientEnd;

            StatusStripForeColor = MenuStripForeColor;
            // The status strip swaps the menu strip pair. It runs from 193,220,150 down to
            // 186,216,136, the reverse direction of the menu strip gradient.
            StatusStripGradientBegin = MenuStripGradientEnd;
            StatusStripGradientEnd = MenuStripGradientBegin;

            // LightLight
            BackgroundTopColorLightLight = Color.FromArgb(247, 251, 240);
            // In every tier, the top and gradient top colors are equal, and so are the bottom and
            // gradient bottom colors. A flat fill and a gradient fill of the same tier therefore
            // start and end on the same colors.
            BackgroundBottomColorLightLight = Color.FromArgb(216, 233, 186);
            BackgroundGradientTopColorLightLight = Color.FromArgb(247, 251, 240);
            BackgroundGradientBottomColorLightLight = Color.FromArgb(216, 233, 186);
            // The two lightest tiers use blue borders: 19,123,185 at the top and 82,179,237 at the
            // bottom. The Standard tier below uses a flat grey of 112,112,112.
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            // In this tier the gradient border is a light grey pair (140 to 176) rather than the
            // blue of the plain border.
            BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);
            // Across the five numbered tiers, the text is 8,8,8 at rest and on mouse up, and
            // 50,50,50 on mouse down and while pressed. Disabled text is 227,227,227.
            FontColorLightLight = Color.FromArgb(8, 8, 8);
            MouseDownFontColorLightLight = Color.FromArgb(50, 50, 50);
            PressedFontColorLightLight = Color.FromArgb(50, 50, 50);
            MouseUpFontColorLightLight = Color.FromArgb(8, 8, 8);
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);
            // Disabled fills and borders in every numbered tier are one flat grey, 192,192,192. A
            // disabled control therefore looks the same in every tier, apart from nothing at all.
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);

            // Light
            BackgroundTopColorLight = Color.FromArgb(236, 244, 223);
            // The bottom color darkens tier by tier: 216,233,186 for LightLight, 182,213,123 here,
            // 170,207,107 for Standard, 150,196,72 for Dark and 111,148,48 for DarkDark.
            BackgroundBottomColorLight = Color.FromArgb(182, 213, 123);
            BackgroundGradientTopColorLight = Color.FromArgb(236, 244, 223);
            BackgroundGradientBottomColorLight = Color.FromArgb(182, 213, 123);
            BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = Color.FromArgb(82, 179, 237);
            // The Light tier's gradient border uses the same slate pair as the Dark tiers,
            // 108,123,136 to 26,36,60, while its plain border stays blue.
            BorderGradientTopColorLight = Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorLight = Color.FromArgb(26, 36, 60);
            FontColorLight = Color.FromArgb(8, 8, 8);
            MouseDownFontColorLight = Color.FromArgb(50, 50, 50);
            PressedFontColorLight = Color.FromArgb(50, 50, 50);
            MouseUpFontColorLight = Color.FromArgb(8, 8, 8);
            DisabledFontColorLight = Color.FromArgb(227, 227, 227);
            DisabledTopColorLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLight = Color.FromArgb(192, 192, 192);

            // Standard
            BackgroundTopColor = Color.FromArgb(210, 231, 189);
            BackgroundBottomColor = Color.FromArgb(170, 207, 107);
            BackgroundGradientTopColor = Color.FromArgb(210, 231, 189);
            BackgroundGradientBottomColor = Color.FromArgb(170, 207, 107);
            // Every border member in the Standard tier is the same grey. A gradient border here
            // draws as a solid line.
            BorderDefaultColor = Color.FromArgb(112, 112, 112);
            BorderTopColor = Color.FromArgb(112, 112, 112);
            BorderBottomColor = Color.FromArgb(112, 112, 112);
            BorderGradientTopColor = Color.FromArgb(112, 112, 112);
            BorderGradientBottomColor = Color.FromArgb(112, 112, 112);
            FontColor = Color.FromArgb(8, 8, 8);
            MouseDownFontColor = Color.FromArgb(50, 50, 50);
            PressedFontColor = Color.FromArgb(50, 50, 50);
            MouseUpFontColor = Color.FromArgb(8, 8, 8);
            DisabledFontColor = Color.FromArgb(227, 227, 227);
            DisabledTopColor = Color.FromArgb(192, 192, 192);
            DisabledBottomColor = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColor = Color.FromArgb(192, 192, 192);

            // Standard-Dark
            BackgroundTopColorDark = Color.FromArgb(210, 231, 189);
            BackgroundBottomColorDark = Color.FromArgb(150, 196, 72);
            BackgroundGradientTopColorDark = Color.FromArgb(210, 231, 189);
            BackgroundGradientBottomColorDark = Color.FromArgb(150, 196, 72);
            // The Dark and DarkDark tiers share one border scheme. It runs from 108,123,136 at the
            // top to 26,36,60 at the bottom, and the gradient border uses the same pair.
            BorderDefaultColorDark = Color.FromArgb(108, 123, 136);
            BorderTopColorDark = Color.FromArgb(108, 123, 136);
            BorderBottomColorDark = Color.FromArgb(26, 36, 60);
            BorderGradientTopColorDark = Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorDark = Color.FromArgb(26, 36, 60);
            FontColorDark = Color.FromArgb(8, 8, 8);
            MouseDownFontColorDark = Color.FromArgb(50, 50, 50);
            PressedFontColorDark = Color.FromArgb(50, 50, 50);
            MouseUpFontColorDark = Color.FromArgb(8, 8, 8);
            DisabledFontColorDark = Color.FromArgb(227, 227, 227);
            DisabledTopColorDark = Color.FromArgb(192, 192, 192);
            DisabledBottomColorDark = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorDark = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorDark = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorDark = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorDark = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorDark = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorDark = Color.FromArgb(192, 192, 192);

            // Standard-Dark-Dark
            BackgroundTopColorDarkDark = Color.FromArgb(210, 231, 189);
            // DarkDark's bottom of 111,148,48 is the deepest green in the theme. It pairs with the
            // shared 210,231,189 top, which makes this tier's gradient the steepest.
            BackgroundBottomColorDarkDark = Color.FromArgb(111, 148, 48);
            BackgroundGradientTopColorDarkDark = Color.FromArgb(210, 231, 189);
            BackgroundGradientBottomColorDarkDark = Color.FromArgb(111, 148, 48);
            BorderDefaultColorDarkDark = Color.FromArgb(108, 123, 136);
            BorderTopColorDarkDark = Color.FromArgb(108, 123, 136);
            BorderBottomColorDarkDark = Color.FromArgb(26, 36, 60);
            BorderGradientTopColorDarkDark = Color.FromArgb(108, 123, 136);
            BorderGradientBottomColorDarkDark = Color.FromArgb(26, 36, 60);
            FontColorDarkDark = Color.FromArgb(8, 8, 8);
            MouseDownFontColorDarkDark = Color.FromArgb(50, 50, 50);
            PressedFontColorDarkDark = Color.FromArgb(50, 50, 50);
            MouseUpFontColorDarkDark = Color.FromArgb(8, 8, 8);
            DisabledFontColorDarkDark = Color.FromArgb(227, 227, 227);
            DisabledTopColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBottomColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorDarkDark = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorDarkDark = Color.FromArgb(192, 192, 192);

            // Generic Card (Secondary

            BackgroundTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BackgroundGradientTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BorderDefaultColorSecondary = Color.FromArgb(190, 197, 206);
            BorderTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderBottomColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientBottomColorSecondary = Color.FromArgb(190, 197, 206);
            // All four text states in Secondary share 73,80,120, so pressing a control with this
            // role does not change its text color.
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

            // Info, Success, Warning and Danger follow one pattern. Each has a saturated
            // background, text of 245,245,245, and text of 255,255,192 on mouse down or press.
            // Each also has disabled fills that are paler tints of the same hue.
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
            // The disabled fill fades from the lighter tint to the darker one (185,220,254 to
            // 127,192,253), and every disabled border takes the darker tint.
            DisabledTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253);

            BackgroundTopColorSuccess = Color.FromArgb(95, 219, 67);
            BackgroundBottomColorSuccess = Color.FromArgb(54, 165, 30);
            BackgroundGradientTopColorSuccess = Color.FromArgb(95, 219, 67);
            BackgroundGradientBottomColorSuccess = Color.FromArgb(54, 165, 30);
            // Success keeps a single border green, 46,138,25, for the plain, top, bottom and
            // gradient border members.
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

            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);
            // Warning is the one role whose gradient border (223,167,0) differs from its plain
            // border (99,59,2). Code that picks the gradient border draws a golden outline instead
            // of the dark brown one.
            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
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

            BackgroundTopColorDanger = Color.FromArgb(251, 27, 25);
            BackgroundBottomColorDanger = Color.FromArgb(188, 2, 0);
            BackgroundGradientTopColorDanger = Color.FromArgb(251, 27, 25);
            BackgroundGradientBottomColorDanger = Color.FromArgb(188, 2, 0);
            // The Danger border, 154,2,0, is darker than both ends of the red background, which
            // runs from 251,27,25 to 188,2,0.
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

            // The label background is the same literal as the unselected tab button's top color,
            // 186,211,146. The two are separate assignments, so editing one leaves the other as it
            // is.
            LabelBackColor = Color.FromArgb(186, 211, 146);
            LabelForeColor = Color.FromArgb(8, 8, 8);

            // Tab controls and tab pages sit on plain white inside a green border.
            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(170, 207, 107);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(170, 207, 107);
            TabButtonForeColor = Color.FromArgb(8, 8, 8);
            // An unselected tab button runs from 186,211,146 at the top to 170,207,107 at the
            // bottom.
            TabButtonGradientTopBackColor = Color.FromArgb(186, 211, 146);
            TabButtonGradientBottomBackColor = Color.FromArgb(170, 207, 107);
            TabButtonSelectedForeColor = Color.FromArgb(8, 8, 8);
            // A selected tab button swaps the unselected gradient, darker at the top and lighter
            // at the bottom. Only the direction of the gradient tells the two states apart,
            // because both use 8,8,8 text.
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(170, 207, 107);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(186, 211, 146);

            // Standard colors

            GridHeaderBackColor = this.BackgroundGradientBottomColor;
            GridHeaderForeColor = this.FontColorLightLight;

            // ControlPaint.LightLight lightens the Light tier top color (236,244,223) even
            // further. This gives odd rows a paler shade than even rows, which use that color
            // unchanged.
            GridOddRowBackColor = ControlPaint.LightLight(this.BackgroundTopColorLight);
            GridEvenRowBackColor = this.BackgroundTopColorLight;
            GridRowForeColor = this.FontColorLightLight;

            // Editable cells use fixed white and black rather than any palette member, so they
            // keep the same look whatever the tier colors are.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;

            // The footer reuses the even row background and draws the same near-black text used
            // for rows.
            GridFooterBackColor = this.BackgroundTopColorLight;
            GridFooterForeColor = this.FontColorLightLight;

        }
    }
}

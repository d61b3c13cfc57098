/*
 * Builds a near-white theme by letting LightTheme initialise every property and then overwriting
 * most of them with fixed RGB values. Many assignments copy a color set a few lines earlier rather
 * than repeat the numbers, so the order of statements decides the result. The properties fall into
 * groups: form title bar and background, menu and tool strips, ten button-style tiers (LightLight
 * through DarkDark, then Secondary, Info, Success, Warning and Danger), each with background,
 * border, font and disabled colors, and finally labels, tabs and grids.
 */
using System.Drawing;

namespace ElteRio.Windows.Theme{
    /// <summary>
    /// A light theme with a white color scheme
    /// </summary>
	public class WhiteTheme : LightTheme{
        /// <summary>
        /// base() runs first, so anything this constructor does not assign keeps the value
        /// LightTheme gave it. Color is a value type, so a line such as MenuItemForeColor =
        /// MenuStripForeColor copies the color as it is at that moment. Reassigning the source
        /// afterwards would not change the copy.
        /// </summary>
        public WhiteTheme(): base(){
            ThemeName = "WhiteTheme";
            // The two title-bar greys (255 and 240) are the seeds for many later properties, so
            // they must be set before any line that reads them.
            FormTitlebarFillGradientColor1 = Color.FromArgb(255, 255, 255);
            FormTitlebarFillGradientColor2 = Color.FromArgb(240, 240, 240);
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);
            // FormBackgroundFillColor is not set in this constructor, so the brush uses whatever
            // value it holds after the base constructor.
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);
            // The menu palette is three greys: 247 (begin), 251 (end) and, two lines further on,
            // 242 (pressed middle). Most menu and strip properties below copy one of them.
            MenuStripForeColor = Color.FromArgb(8, 8, 8);
            MenuStripGradientBegin = Color.FromArgb(247, 247, 247);
            MenuStripGradientEnd = Color.FromArgb(251, 251, 251);
            // Menu items reuse the strip's near-black text (8,8,8) and its lighter end grey (251)
            // as the item background.
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;
            // The pressed gradient runs 247 → 242 → 251, darkest in the middle.
            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            MenuItemPressedGradientMiddle = Color.FromArgb(242, 242, 242);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;
            MenuItemSelected = MenuStripGradientBegin;
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            // The menu outline is the 240 title-bar grey, while a single item is outlined in white
            // (255).
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;
            // Image-margin stops are 242 → 247 → 251, taken from the pressed-gradient values set
            // just above.
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            // ToolStrip gradient 242 → 247 → 251, panel gradient 242 → 251, content panel gradient
            // 242 → 247, and drop-down background 251.
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;
            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            ToolStripDropDownBackground = MenuStripGradientEnd;
            // The status strip runs the other way from the menu strip, from 251 down to 247.
            StatusStripForeColor = MenuStripForeColor;
            StatusStripGradientBegin = MenuStripGradientEnd;
            StatusStripGradientEnd = MenuStripGradientBegin;
            // The LightLight tier has a white background at both ends: bottom and gradient bottom
            // copy FormTitlebarFillGradientColor1, which is also 255.
            BackgroundTopColorLightLight = Color.FromArgb(255, 255, 255);
            BackgroundBottomColorLightLight = FormTitlebarFillGradientColor1;
            BackgroundGradientTopColorLightLight = Color.FromArgb(255, 255, 255);
            BackgroundGradientBottomColorLightLight = FormTitlebarFillGradientColor1;
            // Border top and default are (19,123,185) and the bottom is the lighter (82,179,237).
            // The gradient border pair uses greys 140 → 176 instead.
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);
            // The font tier pattern repeats in most groups: normal and mouse-up text (8,8,8),
            // mouse-down and pressed text (50,50,50), disabled text (227,227,227).
            FontColorLightLight = Color.FromArgb(8, 8, 8);
            MouseDownFontColorLightLight = Color.FromArgb(50, 50, 50);
            PressedFontColorLightLight = Color.FromArgb(50, 50, 50);
            MouseUpFontColorLightLight = Color.FromArgb(8, 8, 8);
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);
            // The disabled fill and border colors of this tier are all the same grey (192).
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            // The Light tier fades from white at the top to 245 at the bottom. It keeps the blue
            // top and bottom borders of LightLight but uses (108,123,136) → (26,36,60) for the
            // gradient border.
            BackgroundTopColorLight = Color.FromArgb(255, 255, 255);
            BackgroundBottomColorLight = Color.FromArgb(245, 245, 245);
            BackgroundGradientTopColorLight = Color.FromArgb(255, 255, 255);
            BackgroundGradientBottomColorLight = Color.FromArgb(245, 245, 245);
            BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = Color.FromArgb(82, 179, 237);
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
            // The default tier copies the title-bar greys, 255 at the top and 240 at the bottom,
            // with a flat 112 grey border on every edge.
            BackgroundTopColor = FormTitlebarFillGradientColor1;
            BackgroundBottomColor = FormTitlebarFillGradientColor2;
            BackgroundGradientTopColor = FormTitlebarFillGradientColor1;
            BackgroundGradientBottomColor = FormTitlebarFillGradientColor2;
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
            // Dark and DarkDark keep a white top and darken only the bottom, to 225 here and 210
            // below. Background bottoms across the tiers therefore step 255, 245, 240, 225, 210.
            BackgroundTopColorDark = FormTitlebarFillGradientColor1;
            BackgroundBottomColorDark = Color.FromArgb(225, 225, 225);
            BackgroundGradientTopColorDark = FormTitlebarFillGradientColor1;
            BackgroundGradientBottomColorDark = Color.FromArgb(225, 225, 225);
            // These border values match the Light tier's gradient border pair: (108,123,136) at
            // the top and default, (26,36,60) at the bottom.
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
            // DarkDark repeats the Dark tier's borders, fonts and disabled greys. Only the 210
            // background bottom differs.
            BackgroundTopColorDarkDark = FormTitlebarFillGradientColor1;
            BackgroundBottomColorDarkDark = Color.FromArgb(210, 210, 210);
            BackgroundGradientTopColorDarkDark = FormTitlebarFillGradientColor1;
            BackgroundGradientBottomColorDarkDark = Color.FromArgb(210, 210, 210);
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
            // The Secondary tier has a slightly cool grey fill, (252,252,252) → (235,237,240), a
            // flat (190,197,206) border, and (73,80,120) text for every pointer state.
            BackgroundTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BackgroundGradientTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BorderDefaultColorSecondary = Color.FromArgb(190, 197, 206);
            BorderTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderBottomColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientBottomColorSecondary = Color.FromArgb(190, 197, 206);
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
            // The Info tier uses a saturated fill, (50,154,251) → (4,105,199), with a darker
            // (2,54,103) border on all edges.
            BackgroundTopColorInfo = Color.FromArgb(50, 154, 251);
            BackgroundBottomColorInfo = Color.FromArgb(4, 105, 199);
            BackgroundGradientTopColorInfo = Color.FromArgb(50, 154, 251);
            BackgroundGradientBottomColorInfo = Color.FromArgb(4, 105, 199);
            BorderDefaultColorInfo = Color.FromArgb(2, 54, 103);
            BorderTopColorInfo = Color.FromArgb(2, 54, 103);
            BorderBottomColorInfo = Color.FromArgb(2, 54, 103);
            BorderGradientTopColorInfo = Color.FromArgb(2, 54, 103);
            BorderGradientBottomColorInfo = Color.FromArgb(2, 54, 103);
            // Text on the saturated tiers is light: (245,245,245) normally and (255,255,192) while
            // the mouse is down or pressed. Success, Warning and Danger repeat the same values.
            FontColorInfo = Color.FromArgb(245, 245, 245);
            MouseDownFontColorInfo = Color.FromArgb(255, 255, 192);
            PressedFontColorInfo = Color.FromArgb(255, 255, 192);
            MouseUpFontColorInfo = Color.FromArgb(245, 245, 245);
            DisabledFontColorInfo = Color.FromArgb(227, 227, 227);
            // The disabled colors of the saturated tiers are paler tints of the tier's own fill,
            // not grey. Here the fill goes (185,220,254) → (127,192,253) and the disabled border
            // copies the bottom tint.
            DisabledTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            // Success follows the Info layout with fill (95,219,67) → (54,165,30), border
            // (46,138,25), and disabled tints (192,241,181) → (150,231,132).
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
            // Warning follows the Info layout with fill (250,184,89) → (230,137,6) and border
            // (99,59,2).
            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);
            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
            // Unlike the other saturated tiers, Warning's gradient border (223,167,0) differs from
            // its top, bottom and default border.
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
            // Danger follows the Info layout with fill (251,27,25) → (188,2,0), border (154,2,0),
            // and disabled tints (251,161,160) → (248,105,104).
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
            // Labels are near-black text on white.
            LabelBackColor = Color.FromArgb(255, 255, 255);
            LabelForeColor = Color.FromArgb(8, 8, 8);
            // The tab control and tab page are white. The control border is the 240 grey and the
            // page border is (113,186,240).
            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(240, 240, 240);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(113, 186, 240);
            TabButtonForeColor = Color.FromArgb(8, 8, 8);
            // An unselected tab button fades 255 → 240. A selected one reverses to 240 → 255, and
            // both use (8,8,8) text.
            TabButtonGradientTopBackColor = Color.FromArgb(255, 255, 255);
            TabButtonGradientBottomBackColor = Color.FromArgb(240, 240, 240);
            TabButtonSelectedForeColor = Color.FromArgb(8, 8, 8);
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(240, 240, 240);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(255, 255, 255);
            // The grid colors read tier values set earlier, so they have to stay last. The header
            // takes the default tier's gradient bottom (240) and the LightLight font (8,8,8).
            GridHeaderBackColor = BackgroundGradientBottomColor;
            GridHeaderForeColor = FontColorLightLight;
            // ControlPaint.LightLight returns a lighter version of the Light tier's 245 bottom
            // grey. Odd rows are therefore paler than even rows, which use 245 directly.
            GridOddRowBackColor = System.Windows.Forms.ControlPaint.LightLight(BackgroundBottomColorLight);
            GridEvenRowBackColor = BackgroundBottomColorLight;
            GridRowForeColor = FontColorLightLight;
            // Editable cells ignore the palette and use plain white background with black text.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;
            // The footer matches the even rows: 245 background with the LightLight text color.
            GridFooterBackColor = BackgroundBottomColorLight;
            GridFooterForeColor = FontColorLightLight;

        }

	}
}

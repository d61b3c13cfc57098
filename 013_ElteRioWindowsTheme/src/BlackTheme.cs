/*
 * Gives a dark color scheme its concrete values by assigning, in its constructor, the color, pen
 * and brush members it gets from the DarkTheme hierarchy. All the work happens once, at
 * construction. The DarkTheme constructor runs first, so any member not assigned here keeps the
 * value the base left, and some assignments here read such values (FormBackgroundFillColor,
 * TitlebarTextColor). Many colors are defined in terms of ones set earlier in the same
 * constructor, so the order of the statements decides which values end up shared. Pens and brushes
 * take a copy of a color when they are created and do not follow later changes to that color
 * member.
 */
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace ElteRio.Windows.Theme {
    /// <summary>
    /// Adds no members of its own: it differs from DarkTheme only in the values its constructor
    /// writes.
    /// </summary>
    public class BlackTheme : DarkTheme {
        #region Public Constructors

        /// <summary>
        /// Overwrites values set by the base constructor, which has already run by the time this
        /// body starts.
        /// </summary>
        public BlackTheme() {

            // Replaces the name stored by the base constructor, so code that reads ThemeName sees
            // this theme's name.
            ThemeName = "BlackTheme";

            #region Background Colors

            // These two endpoints feed much of what follows: the form pens and brush, the menu
            // borders, and the grid header, rows and footer. For example, the grid's even rows
            // reuse Color1, (108, 123, 136).
            FormTitlebarFillGradientColor1 = Color.FromArgb(108, 123, 136);
            FormTitlebarFillGradientColor2 = Color.FromArgb(14, 20, 33);
            // Must come after the Color2 assignment: Color is a struct, so the brush copies
            // whatever value Color2 holds at this moment. Moved higher, it would capture the base
            // theme's color.
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);
            // The border pen draws with the light endpoint and the background pen with the dark
            // one. Both copy the colors as they stand now.
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);
            // FormBackgroundFillColor is not assigned in this constructor, so this brush uses the
            // value left by the DarkTheme constructor.
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);

            // Becomes the shared foreground for menu items, tool strips and the status strip
            // through the aliases below.
            MenuStripForeColor = Color.FromArgb(247, 255, 255);
            MenuStripGradientBegin = Color.FromArgb(59, 70, 83);
            MenuStripGradientEnd = Color.FromArgb(76, 87, 100);
            // Menu items take the strip's text color and its gradient end (76, 87, 100) as their
            // background.
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;
            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            // The only new color in the menu block. The pressed gradient runs from (59, 70, 83)
            // down to this darker (38, 46, 59) and back up to (76, 87, 100).
            MenuItemPressedGradientMiddle = Color.FromArgb(38, 46, 59);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;
            MenuItemSelected = MenuStripGradientBegin;
            // The selected gradient starts at the dark pressed middle rather than at the strip's
            // begin color.
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            // The menu border takes the dark titlebar endpoint and the item border takes the light
            // one.
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;
            // The same three colors in a new order: dark middle, then pressed begin (59, 70, 83),
            // then end (76, 87, 100).
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;
            // Reads MenuBorder, so it has to stay below that assignment or it would copy the base
            // value.
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            // The tool strip starts at the dark (38, 46, 59) and passes through the strip's begin
            // and end colors.
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;
            // Unlike the panel above, the content panel gradient ends at the menu strip's begin
            // color (59, 70, 83), not its end.
            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            // Matches MenuItemBackColor, so drop-downs blend with the items they contain.
            ToolStripDropDownBackground = MenuStripGradientEnd;
            StatusStripForeColor = MenuStripForeColor;
            // Reverses the menu strip gradient: from (76, 87, 100) to (59, 70, 83).
            StatusStripGradientBegin = MenuStripGradientEnd;
            StatusStripGradientEnd = MenuStripGradientBegin;
            // Start of the per-variant slots. The LightLight, Light, unsuffixed, Dark, DarkDark,
            // Secondary, Info, Success, Warning and Danger groups follow in turn, each with the
            // same kinds of slot. In every group here, the plain and Gradient background pairs
            // hold identical values, so a control gets the same fill whichever pair it reads.
            BackgroundTopColorLightLight = Color.FromArgb(211, 211, 211);
            BackgroundBottomColorLightLight = Color.FromArgb(102, 119, 123);
            BackgroundGradientTopColorLightLight = Color.FromArgb(211, 211, 211);
            BackgroundGradientBottomColorLightLight = Color.FromArgb(102, 119, 123);
            // The default and top borders share (19, 123, 185), while the bottom border is a
            // lighter (82, 179, 237). The gradient border pair below uses grays instead.
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);
            // In most variants, the normal and mouse-up font colors are both (245, 245, 245), and
            // mouse-down and pressed are both (255, 255, 192). Releasing the button therefore
            // returns the text to its normal color.
            FontColorLightLight = Color.FromArgb(245, 245, 245);
            MouseDownFontColorLightLight = Color.FromArgb(255, 255, 192);
            PressedFontColorLightLight = Color.FromArgb(255, 255, 192);
            MouseUpFontColorLightLight = Color.FromArgb(245, 245, 245);
            // The disabled font is (227, 227, 227). All eight disabled fill and border slots share
            // (192, 192, 192), so a disabled control gets a flat gray with no visible gradient.
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            // The Light background runs from (164, 164, 164) down to (62, 68, 70).
            BackgroundTopColorLight = Color.FromArgb(164, 164, 164);
            BackgroundBottomColorLight = Color.FromArgb(62, 68, 70);
            BackgroundGradientTopColorLight = Color.FromArgb(164, 164, 164);
            BackgroundGradientBottomColorLight = Color.FromArgb(62, 68, 70);
            BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = Color.FromArgb(82, 179, 237);
            // The gradient border copies the unsuffixed background pair below, (108, 123, 136) to
            // (26, 36, 60), not the blue plain border above.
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
            // The unsuffixed variant uses just two colors for every background and border slot:
            // (108, 123, 136) for the default and top slots, and (26, 36, 60) for the bottom.
            BackgroundTopColor = Color.FromArgb(108, 123, 136);
            BackgroundBottomColor = Color.FromArgb(26, 36, 60);
            BackgroundGradientTopColor = Color.FromArgb(108, 123, 136);
            BackgroundGradientBottomColor = Color.FromArgb(26, 36, 60);
            BorderDefaultColor = Color.FromArgb(108, 123, 136);
            BorderTopColor = Color.FromArgb(108, 123, 136);
            BorderBottomColor = Color.FromArgb(26, 36, 60);
            BorderGradientTopColor = Color.FromArgb(108, 123, 136);
            BorderGradientBottomColor = Color.FromArgb(26, 36, 60);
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
            // Dark deepens only the background, from (87, 101, 117) to (10, 10, 10). Its borders
            // repeat the unsuffixed pair.
            BackgroundTopColorDark = Color.FromArgb(87, 101, 117);
            BackgroundBottomColorDark = Color.FromArgb(10, 10, 10);
            BackgroundGradientTopColorDark = Color.FromArgb(87, 101, 117);
            BackgroundGradientBottomColorDark = Color.FromArgb(10, 10, 10);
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
            // DarkDark goes from neutral gray (90, 90, 90) down to pure black, again with the
            // unsuffixed border pair.
            BackgroundTopColorDarkDark = Color.FromArgb(90, 90, 90);
            BackgroundBottomColorDarkDark = Color.FromArgb(0, 0, 0);
            BackgroundGradientTopColorDarkDark = Color.FromArgb(90, 90, 90);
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
            // Secondary inverts the scheme: a near-white background from (252, 252, 252) to (235,
            // 237, 240), with one gray (190, 197, 206) in every border slot.
            BackgroundTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BackgroundGradientTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BorderDefaultColorSecondary = Color.FromArgb(190, 197, 206);
            BorderTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderBottomColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientBottomColorSecondary = Color.FromArgb(190, 197, 206);
            // All four font states share (73, 80, 120). A Secondary control's text does not change
            // color when pressed or released.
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
            // Info, Success, Warning and Danger share a layout: a saturated top-to-bottom fill and
            // one dark border color. When disabled, they use a pale tint at the top, a deeper tint
            // at the bottom, and the deeper tint in all disabled border slots. For Info these are
            // (185, 220, 254) over (127, 192, 253).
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
            DisabledTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            // Success fill runs from (95, 219, 67) to (54, 165, 30), with the border (46, 138, 25)
            // in all five border slots.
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
            // Warning fill runs from (250, 184, 89) to (230, 137, 6). Its plain borders are a dark
            // brown (99, 59, 2).
            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);
            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
            // Warning is the one status variant whose gradient borders, (223, 167, 0), differ from
            // its plain borders.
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
            // Danger fill runs from (251, 27, 25) to (188, 2, 0), with the border (154, 2, 0) in
            // all five border slots.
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
            // Labels get their own background (111, 126, 140) and a near-white text color (247,
            // 255, 255).
            LabelBackColor = Color.FromArgb(111, 126, 140);
            LabelForeColor = Color.FromArgb(247, 255, 255);

            // The tab borders use the same value as FormTitlebarFillGradientColor2 but as a
            // literal. Changing the titlebar color above will not carry over to them.
            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(14, 20, 33);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(14, 20, 33);
            TabButtonForeColor = Color.FromArgb(247, 255, 255);
            // Unselected tab buttons shade from light (108, 123, 136) at the top to dark (14, 20,
            // 33) at the bottom.
            TabButtonGradientTopBackColor = Color.FromArgb(108, 123, 136);
            TabButtonGradientBottomBackColor = Color.FromArgb(14, 20, 33);
            TabButtonSelectedForeColor = Color.FromArgb(247, 255, 255);
            // The selected tab reverses the unselected gradient (dark on top, light below), which
            // makes it stand out from its neighbors.
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(14, 20, 33);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(108, 123, 136);

            // TitlebarTextColor is not assigned in this constructor, so the grid header, row and
            // footer text all use the value left by the DarkTheme constructor.
            GridHeaderBackColor = FormTitlebarFillGradientColor2;
            GridHeaderForeColor = TitlebarTextColor;
            // ControlPaint.Light returns a lighter shade of its argument. Odd rows come out
            // lighter than the even rows' (108, 123, 136), which gives alternating bands.
            GridOddRowBackColor = ControlPaint.Light(FormTitlebarFillGradientColor1);
            GridEvenRowBackColor = FormTitlebarFillGradientColor1;
            GridRowForeColor = TitlebarTextColor;
            // Editable cells use fixed white and black rather than theme colors, which sets them
            // apart from the banded rows around them.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;
            // The footer matches the even rows rather than the header.
            GridFooterBackColor = FormTitlebarFillGradientColor1;
            GridFooterForeColor = TitlebarTextColor;


            #endregion Background Colors

        }

        #endregion Public Constructors
    }
}

/*
 * Builds a gray, opaque palette by assigning the inherited Theme properties in one constructor, so
 * a DarkTheme is fully configured as soon as it is created. The constructor runs top to bottom. It
 * first sets the two titlebar colors and creates the pen and brush objects from them. It then
 * derives the menu, tool strip and status strip colors, mostly by copying a few base grays into
 * many properties. Next come repeated blocks with the same property shapes, one per suffix
 * (LightLight, Light, none, Dark, DarkDark, Secondary, Info, Success, Warning, Danger), followed
 * by label, tab and grid colors. Many later assignments read earlier ones, so moving a line above
 * the line it reads from changes the result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows.Theme
{
    /// <summary>
    /// Adds no members beyond the constructor; all of its colors live in the Theme properties that
    /// the constructor sets.
    /// </summary>
    public class DarkTheme : Theme
    {
        /// <summary>
        /// Three-argument Color.FromArgb gives alpha 255, so every color built from a literal here
        /// is fully opaque. Color is a struct, so each property-to-property copy takes the value it
        /// has at that moment.
        /// </summary>
        public DarkTheme()
        {
            ThemeName = "DarkTheme";
            // The two titlebar grays (142,140,142 and 97,95,97) are the source for the pens,
            // brushes, menu borders, grid header and grid rows below. They must be assigned before
            // any of those lines.
            FormTitlebarFillGradientColor1 = Color.FromArgb(142, 140, 142);
            FormTitlebarFillGradientColor2 = Color.FromArgb(97, 95, 97);
            // SolidBrush and Pen take the color value when they are constructed, so reassigning
            // the titlebar colors after these lines would not update this brush, FormBorderPen or
            // FormBackgroundPen. Each is a GDI+ object that implements IDisposable.
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);
            // FormBackgroundFillColor is not assigned in this constructor, so the brush is built
            // from whatever value that property holds when this line runs.
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);
            // Three base grays drive the strips: 117,115,117 (begin), 130,128,130 (end) and
            // 102,100,102 (pressed middle). Later lines copy these values, so changing
            // MenuStripGradientBegin afterward would not reach MenuItemSelected or the tool strip
            // colors.
            MenuStripForeColor = Color.FromArgb(247, 255, 255);
            MenuStripGradientBegin = Color.FromArgb(117, 115, 117);
            MenuStripGradientEnd = Color.FromArgb(130, 128, 130);
            // Menu items share the strip's near-white text and use the strip's end gray as their
            // back color.
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;
            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            MenuItemPressedGradientMiddle = Color.FromArgb(102, 100, 102);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;
            MenuItemSelected = MenuStripGradientBegin;
            // Selected items run from the darker pressed middle (102,100,102) to the strip end
            // (130,128,130), so the highlight starts darker than the bar itself.
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            // Borders reuse the titlebar pair: the menu border is the darker 97,95,97 and item
            // borders the lighter 142,140,142.
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;
            // The image margin starts at the darkest of the three grays (102,100,102), then passes
            // through the begin gray and ends at the end gray.
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;
            // Tool strips copy the menu border and text color and reuse the same three grays.
            // ToolStripBorder reads MenuBorder, so it must stay after the MenuBorder assignment.
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;
            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            // The content panel gradient ends at 117,115,117, darker than the 130,128,130 end used
            // by the tool strip panel.
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            ToolStripDropDownBackground = MenuStripGradientEnd;
            StatusStripForeColor = MenuStripForeColor;
            // Begin and end are swapped relative to the menu strip (130,128,130 to 117,115,117),
            // so the status strip's gradient runs the opposite way.
            StatusStripGradientBegin = MenuStripGradientEnd;
            StatusStripGradientEnd = MenuStripGradientBegin;
            // Each suffix block sets the same shape of properties, and each Background pair
            // matches its BackgroundGradient pair. The plain Border top/bottom are separate from
            // the BorderGradient top/bottom: in this LightLight block the plain borders are blue
            // (19,123,185 to 82,179,237) while the gradient borders are gray.
            BackgroundTopColorLightLight = Color.FromArgb(240, 240, 240);
            BackgroundBottomColorLightLight = Color.FromArgb(180, 180, 180);
            BackgroundGradientTopColorLightLight = Color.FromArgb(240, 240, 240);
            BackgroundGradientBottomColorLightLight = Color.FromArgb(180, 180, 180);
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);
            // Text colors follow one pattern per block: MouseUp repeats the base font color and
            // MouseDown equals Pressed. Here dark text 8,8,8 becomes 50,50,50 when pressed,
            // against a background that runs from 240 to 180 gray.
            FontColorLightLight = Color.FromArgb(8, 8, 8);
            MouseDownFontColorLightLight = Color.FromArgb(50, 50, 50);
            PressedFontColorLightLight = Color.FromArgb(50, 50, 50);
            MouseUpFontColorLightLight = Color.FromArgb(8, 8, 8);
            // In the LightLight, Light, unsuffixed, Dark and DarkDark blocks, all the disabled
            // fills and borders are 192 gray and the disabled text is 227 gray.
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            // Light differs from LightLight in its darker 201 to 140 background and in its
            // BorderGradient pair (108,123,136 to 26,36,60). That pair matches the one used by the
            // unsuffixed, Dark and DarkDark blocks.
            BackgroundTopColorLight = Color.FromArgb(201, 201, 201);
            BackgroundBottomColorLight = Color.FromArgb(140, 140, 140);
            BackgroundGradientTopColorLight = Color.FromArgb(201, 201, 201);
            BackgroundGradientBottomColorLight = Color.FromArgb(140, 140, 140);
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
            // The unsuffixed block bottoms out at 97,95,97, the titlebar's second color. It
            // switches to light text (245,245,245), which turns to 255,255,192 on mouse down and
            // when pressed. Its plain border and border gradient pairs are identical.
            BackgroundTopColor = Color.FromArgb(170, 170, 170);
            BackgroundBottomColor = Color.FromArgb(97, 95, 97);
            BackgroundGradientTopColor = Color.FromArgb(170, 170, 170);
            BackgroundGradientBottomColor = Color.FromArgb(97, 95, 97);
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
            // Dark and DarkDark keep the unsuffixed block's borders and text and only deepen the
            // background: 150 to 50 here, and 120 to pure black in DarkDark.
            BackgroundTopColorDark = Color.FromArgb(150, 150, 150);
            BackgroundBottomColorDark = Color.FromArgb(50, 50, 50);
            BackgroundGradientTopColorDark = Color.FromArgb(150, 150, 150);
            BackgroundGradientBottomColorDark = Color.FromArgb(50, 50, 50);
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
            BackgroundTopColorDarkDark = Color.FromArgb(120, 120, 120);
            BackgroundBottomColorDarkDark = Color.FromArgb(0, 0, 0);
            BackgroundGradientTopColorDarkDark = Color.FromArgb(120, 120, 120);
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
            // Secondary runs from near white (252) to 235,237,240. It uses one border color,
            // 190,197,206, in all five border slots, and a single text color, 73,80,120, for all
            // four font states, so pressing does not change its text.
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
            // Info, Success, Warning and Danger share the unsuffixed block's light text and
            // pressed color but each has its own hue. Their disabled fill is a lighter tint of
            // that hue, and their disabled borders reuse the disabled bottom color. For example,
            // disabled Info runs from 185,220,254 to 127,192,253, with 127,192,253 borders.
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
            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);
            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
            // Among Info, Success, Warning and Danger, Warning is the only block whose
            // BorderGradient pair (223,167,0) differs from its plain border (99,59,2).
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
            // Labels sit on a mid gray (135,133,135) with near-white text.
            LabelBackColor = Color.FromArgb(135, 133, 135);
            LabelForeColor = Color.FromArgb(250, 248, 250);
            // Tab control and tab page backgrounds are white, framed by the titlebar's darker
            // gray.
            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(97, 95, 97);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(97, 95, 97);
            TabButtonForeColor = Color.FromArgb(250, 248, 250);
            // Unselected tab buttons use the titlebar gradient, 142,140,142 to 97,95,97. The
            // selected state swaps top and bottom, so selection is shown by reversing the gradient
            // while the text stays 250,248,250.
            TabButtonGradientTopBackColor = Color.FromArgb(142, 140, 142);
            TabButtonGradientBottomBackColor = Color.FromArgb(97, 95, 97);
            TabButtonSelectedForeColor = Color.FromArgb(250, 248, 250);
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(97, 95, 97);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(142, 140, 142);
            // The grid header takes the titlebar's darker gray as its back color.
            GridHeaderBackColor = FormTitlebarFillGradientColor2;
            // TitlebarTextColor is not assigned in this constructor, so the header text takes
            // whatever value that property holds when this line runs.
            GridHeaderForeColor = TitlebarTextColor;
            // ControlPaint.LightLight moves a color toward white. Applying it twice to 142,140,142
            // makes odd rows a step lighter than even rows, which get one application, so
            // alternate rows stay distinguishable.
            GridOddRowBackColor = ControlPaint.LightLight(ControlPaint.LightLight(FormTitlebarFillGradientColor1));
            GridEvenRowBackColor = ControlPaint.LightLight(FormTitlebarFillGradientColor1);
            GridRowForeColor = Color.FromArgb(8, 8, 8);
            // Editable cells use pure white and black, which stand apart from the gray-derived odd
            // and even row colors.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;
            // The footer repeats the even-row background and the dark row text, so it matches the
            // body rows rather than the darker header.
            GridFooterBackColor = ControlPaint.LightLight(FormTitlebarFillGradientColor1);
            GridFooterForeColor = Color.FromArgb(8, 8, 8);
        }
    }
}

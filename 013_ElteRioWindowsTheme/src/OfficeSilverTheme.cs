/*
 * Builds a silver variant of LightTheme by reassigning inherited palette members in its
 * constructor, after the LightTheme constructor has already run. Two titlebar greys and three menu
 * greys are set first. Many later members copy them, so the order of the lines matters. Ten tiers
 * of button-style colours follow: four neutral shades, a Secondary style and four coloured styles.
 * Label, tab and grid colours come last, and the grid ones are read back from the base tier. Each
 * construction makes its own pens and brushes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElteRio.Windows.Theme
{
    /// <summary>
    /// Adds no members of its own; everything it changes goes through inherited members assigned in
    /// the constructor.
    /// </summary>
    public class OfficeSilverTheme : LightTheme
    {
        /// <summary>
        /// C# runs the LightTheme constructor first, so each assignment here replaces an inherited
        /// value. Any member not assigned here keeps whatever the base left in it.
        /// </summary>
        public OfficeSilverTheme()
        {
            ThemeName = "OfficeSilverTheme";

            // These two greys seed much of the file. The 245 grey becomes the border pen, the menu
            // item border and the top of the base, Dark and DarkDark backgrounds. The 227,228,229
            // grey becomes the brush, the menu border and the base background bottom.
            FormTitlebarFillGradientColor1 = Color.FromArgb(245, 245, 245);
            FormTitlebarFillGradientColor2 = Color.FromArgb(227, 228, 229);
            // SolidBrush keeps its own copy of the colour, so it has to be built after Color2 is
            // assigned, and reassigning Color2 later would not recolour it.
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);

            // The border pen takes the lighter titlebar grey and the background pen the darker
            // one. Like the brush, each pen keeps the colour it was built with.
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);
            // FormBackgroundFillColor is not assigned in this constructor, so this brush is built
            // from whatever value the base constructor left in it.
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);

            // Three menu greys seed the strip palette: begin 235,235,236, end 241,241,241 and the
            // pressed middle 229,230,231 set a few lines down. Every strip member below is copied
            // from one of these or from the titlebar greys.
            MenuStripForeColor = Color.FromArgb(8, 8, 8);
            MenuStripGradientBegin = Color.FromArgb(235, 235, 236);
            MenuStripGradientEnd = Color.FromArgb(241, 241, 241);
            // Menu items reuse the strip's text colour and end grey, so item text and strip text
            // always match at construction time.
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;
            // The pressed gradient runs 235 to 229 to 241, dipping darker in the middle before it
            // reaches the strip's end grey.
            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            MenuItemPressedGradientMiddle = Color.FromArgb(229, 230, 231);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;
            MenuItemSelected = MenuStripGradientBegin;
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;
            // The image margin puts the same three greys in another order: 229 first, 235 in the
            // middle and 241 last. It lightens steadily rather than dipping like the pressed
            // gradient.
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;
            // This copies MenuBorder, which already holds the 227,228,229 titlebar grey. Moved
            // above the MenuBorder line, it would copy the inherited value instead.
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            // Tool strips repeat the image margin order, 229 to 235 to 241, so the strip and the
            // menu margin shade alike.
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;
            // The content panel stops at 235, while the panel above runs on to 241.
            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            ToolStripDropDownBackground = MenuStripGradientEnd;
            StatusStripForeColor = MenuStripForeColor;
            // The status strip runs opposite to the menu strip, 241 at its begin end and 235 at
            // the other.
            StatusStripGradientBegin = MenuStripGradientEnd;
            StatusStripGradientEnd = MenuStripGradientBegin;

            // In the LightLight tier the fill fades from pure white to the 245 titlebar grey. The
            // main border runs from 19,123,185 at the top to the lighter 82,179,237 at the bottom.
            BackgroundTopColorLightLight = Color.FromArgb(255, 255, 255);
            BackgroundBottomColorLightLight = FormTitlebarFillGradientColor1;
            BackgroundGradientTopColorLightLight = Color.FromArgb(255, 255, 255);
            BackgroundGradientBottomColorLightLight = FormTitlebarFillGradientColor1;
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            // Gradient borders in this tier are neutral greys, 140 over 176, while the Light tier
            // uses slate tones for the same members.
            BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);
            // The neutral tiers share one font pattern: 8,8,8 normally and after mouse-up,
            // 50,50,50 while pressed or held down, and 227,227,227 when disabled.
            FontColorLightLight = Color.FromArgb(8, 8, 8);
            MouseDownFontColorLightLight = Color.FromArgb(50, 50, 50);
            PressedFontColorLightLight = Color.FromArgb(50, 50, 50);
            MouseUpFontColorLightLight = Color.FromArgb(8, 8, 8);
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);
            // Every disabled fill and border in this tier is the same 192 grey, so any gradient
            // drawn between two of them comes out as one flat colour.
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);

            // The Light tier falls from 252 to 230, a stronger drop than LightLight's 255 to 245.
            BackgroundTopColorLight = Color.FromArgb(252, 252, 252);
            BackgroundBottomColorLight = Color.FromArgb(230, 230, 230);
            BackgroundGradientTopColorLight = Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorLight = Color.FromArgb(230, 230, 230);
            BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = Color.FromArgb(82, 179, 237);
            // The slate pair 108,123,136 over 26,36,60 is the same pair the Dark tiers use for
            // their borders.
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

            // The unsuffixed tier takes its fill straight from the titlebar greys, 245 over
            // 227,228,229, so it matches the titlebar gradient colours.
            BackgroundTopColor = FormTitlebarFillGradientColor1;
            BackgroundBottomColor = FormTitlebarFillGradientColor2;
            BackgroundGradientTopColor = FormTitlebarFillGradientColor1;
            BackgroundGradientBottomColor = FormTitlebarFillGradientColor2;
            // All five border members here are one 112 grey, so top, bottom and gradient borders
            // look alike.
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

            // Dark keeps the 245 top but lowers the bottom to 200. Across the neutral tiers the
            // bottom grey steps 245, 230, 227, 200 and 185, from LightLight to DarkDark.
            BackgroundTopColorDark = FormTitlebarFillGradientColor1;
            BackgroundBottomColorDark = Color.FromArgb(200, 200, 200);
            BackgroundGradientTopColorDark = FormTitlebarFillGradientColor1;
            BackgroundGradientBottomColorDark = Color.FromArgb(200, 200, 200);
            // Dark default and top borders are slate 108,123,136, and the bottom border is the
            // deeper 26,36,60.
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

            // DarkDark matches Dark member for member except for the 185 bottom fill.
            BackgroundTopColorDarkDark = FormTitlebarFillGradientColor1;
            BackgroundBottomColorDarkDark = Color.FromArgb(185, 185, 185);
            BackgroundGradientTopColorDarkDark = FormTitlebarFillGradientColor1;
            BackgroundGradientBottomColorDarkDark = Color.FromArgb(185, 185, 185);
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

            // Secondary fades from 252 to a faintly blue 235,237,240, and a single 190,197,206
            // serves all five border members.
            BackgroundTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BackgroundGradientTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BorderDefaultColorSecondary = Color.FromArgb(190, 197, 206);
            BorderTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderBottomColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientBottomColorSecondary = Color.FromArgb(190, 197, 206);
            // The text stays 73,80,120 in all four states, so pressing a Secondary control does
            // not change its text colour.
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

            // The coloured tiers share one layout: a bright top over a deeper bottom, a darker
            // border colour, near-white 245 text that turns 255,255,192 while pressed or held
            // down, and disabled fills that are paler versions of the background.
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
            // The Info disabled fill runs 185,220,254 over 127,192,253, and every disabled border
            // reuses the lower of the two. Success, Warning and Danger follow the same rule with
            // their own pairs.
            DisabledTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253);

            // Success runs 95,219,67 over 54,165,30, with 46,138,25 for all five border members.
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

            // Warning runs 250,184,89 over 230,137,6.
            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);
            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
            // Warning is the only coloured tier whose gradient borders, 223,167,0, differ from its
            // default, top and bottom border, 99,59,2.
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

            // Danger runs 251,27,25 over 188,2,0, with the darker 154,2,0 for all five border
            // members.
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

            // The label background is the same 236 grey as the top of an unselected tab button,
            // and the label text is the 8,8,8 used across the theme.
            LabelBackColor = Color.FromArgb(236, 236, 236);
            LabelForeColor = Color.FromArgb(8, 8, 8);

            // Tab controls and pages sit on white with a 216,217,221 border. That border matches
            // the bottom of an unselected tab button and the top of a selected one.
            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(216, 217, 221);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(216, 217, 221);
            TabButtonForeColor = Color.FromArgb(8, 8, 8);
            // Unselected buttons shade from 236 down to 216,217,221. The selected ones below swap
            // the two, so a selected tab shows an inverted gradient with unchanged 8,8,8 text.
            TabButtonGradientTopBackColor = Color.FromArgb(236, 236, 236);
            TabButtonGradientBottomBackColor = Color.FromArgb(216, 217, 221);
            TabButtonSelectedForeColor = Color.FromArgb(8, 8, 8);
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(216, 217, 221);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(236, 236, 236);

            // Grid colours are read from base-tier members assigned earlier, so these lines must
            // stay after them. The header background comes out as 227,228,229 and the header text
            // as 8,8,8.
            GridHeaderBackColor = BackgroundGradientBottomColor;
            GridHeaderForeColor = MouseUpFontColor;
            // Odd rows pass the 245 even-row grey through ControlPaint.LightLight, which returns a
            // much lighter tint, so odd and even rows differ only slightly.
            GridOddRowBackColor = ControlPaint.LightLight(BackgroundTopColor);
            GridEvenRowBackColor = BackgroundTopColor;
            // Row text comes from the LightLight tier rather than the base tier. Both hold 8,8,8
            // here, so changing only one of them would split row text from header text.
            GridRowForeColor = MouseUpFontColorLightLight;
            // Editable cells use the fixed Color.White and Color.Black rather than theme members,
            // so they stay the same whatever the tiers above are set to.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;
            // The footer background is the same light 245 grey as the even rows, and the footer
            // text matches the header text.
            GridFooterBackColor = BackgroundTopColor;
            GridFooterForeColor = MouseUpFontColor;
        }
  }
}

/*
 * Builds a light colour palette by filling, in one constructor, the colour, brush and pen members
 * that LightTheme inherits from Theme. Values flow downward: a few base greys are set first and
 * many later members copy them. Color is a value type, so each copy takes the value held at that
 * moment and does not follow later changes, which makes the order of assignments matter. Brushes
 * and pens are built from colours already assigned and keep the colour they were given. The
 * palette runs through five grey tiers, from LightLight to DarkDark, then the Secondary, Info,
 * Success, Warning and Danger variants, and ends with label, tab and grid colours.
 */
using System.Drawing;
using System.Windows.Forms;
using ElteRio.Windows.Theme;

namespace ElteRio.Windows.Theme
{
    /// <summary>
    /// Declares no members of its own, so everything it changes is assigned in the constructor
    /// below, and a caller who wants other values must set them on the instance after construction.
    /// </summary>
    public class LightTheme : Theme
    {
        /// <summary>
        /// Runs straight through with no branching. Each member gets either a literal RGB value or
        /// a copy of a member set earlier in this constructor, so moving a block above its sources
        /// would copy whatever value those sources held before.
        /// </summary>
        public LightTheme()
        {
            //
            // Light Theme
            //

            // Name
            ThemeName = "LightTheme";


            //
            // Form
            //

            // Titlebar Fill Background
            FormTitlebarFillGradientColor1 = System.Drawing.Color.FromArgb(225, 225, 225);
            // The darker titlebar grey (150) is set before the brush on the next line, because
            // that brush reads it at construction.
            FormTitlebarFillGradientColor2 = System.Drawing.Color.FromArgb(150, 150, 150);
            // SolidBrush keeps the Color it was given, so reassigning
            // FormTitlebarFillGradientColor2 afterwards leaves this brush painting grey 150.
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);

            // Border Pen
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            // The border pen takes the lighter titlebar grey (225) and this pen the darker one
            // (150). Both must follow the titlebar assignments above to pick up those values.
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);

            // Background
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);


            //
            // Flat Button
            //

            // Background Hover - Light
            FlatButtonBackgroundHoverLightColor = System.Drawing.Color.FromArgb(PercentageToColorComponent(40), ToColor(0x111111));
            // The colour set just above uses the FromArgb(int, Color) overload. It keeps the red,
            // green and blue of the colour returned by ToColor and replaces only the alpha with
            // the result of PercentageToColorComponent(40). The brush is created after that colour
            // so it carries that alpha.
            FlatButtonBackgroundHoverLightBrush = new SolidBrush(FlatButtonBackgroundHoverLightColor);

            // Background Pressed - Light
            FlatButtonBackgroundPressedLightColor = System.Drawing.Color.FromArgb(PercentageToColorComponent(60), ToColor(0x111111));
            // Pressed uses the same base colour as hover, with argument 60 instead of 40, so the
            // two states differ only in alpha.
            FlatButtonBackgroundPressedLightBrush = new SolidBrush(FlatButtonBackgroundPressedLightColor);


            //
            // Titlebar
            //

            // Titlebar Text
            TitlebarTextColor = Color.FromArgb(153, 0x08, 0x07, 0x08);
            // The three-argument FromArgb sets alpha to 255, so this brush paints the same RGB as
            // TitlebarTextColor but fully opaque. TitlebarTextColor itself has alpha 153, which is
            // 60% of 255 (153 / 255 = 0.6), so text drawn with the colour and text drawn with the
            // brush will not look the same.
            TitlebarTextBrush = new SolidBrush(Color.FromArgb(0x08, 0x07, 0x08));


            //
            // Menu Strip
            //

            // Menu Strip - General
            MenuStripForeColor = Color.FromArgb(8, 8, 8);
            // The strip gradient runs from 187 to 208. The menu, tool strip and status strip
            // blocks below reuse these two greys, so changing them here shifts all three.
            MenuStripGradientBegin = Color.FromArgb(187, 187, 187);
            MenuStripGradientEnd = Color.FromArgb(208, 208, 208);

            // Menu Item - Level - First
            MenuItemForeColor = MenuStripForeColor;
            // First-level items copy the strip values: near-black text (8) on the strip's gradient
            // end (208).
            MenuItemBackColor = MenuStripGradientEnd;
            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            // The pressed gradient dips in the middle, going 187 to 157 and back up to 208. Its
            // middle value is the only new grey in this block, and later lines copy it.
            MenuItemPressedGradientMiddle = Color.FromArgb(157, 157, 157);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;
            MenuItemSelected = MenuStripGradientBegin;
            // The selected gradient starts at 157, the pressed middle, so it needs that value
            // assigned above. It then runs to 208, while the plain selected colour stays at 187.
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            // The menu border takes the darker titlebar grey (150) and the item border the lighter
            // one (225), both copied as they stand at this point.
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;

            // Image Margins - Custom
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            // The image margin gradient reorders the pressed colours as 157, 187, 208, so it
            // brightens steadily instead of dipping.
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;

            // Tool Strip Override
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            // The tool strip repeats the 157, 187, 208 ramp and borrows the menu border and text
            // colour, so tool strips and menus share one look.
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;
            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            // The content panel stops at 187, while the other panel gradient above ends at 208.
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            ToolStripDropDownBackground = MenuStripGradientEnd;

            // Setup status strip style
            StatusStripForeColor = MenuStripForeColor;
            StatusStripGradientBegin = MenuStripGradientEnd;
            // The status strip runs the strip gradient in reverse, 208 to 187, so it darkens where
            // the menu strip brightens.
            StatusStripGradientEnd = MenuStripGradientBegin;


            //
            // Light-Light Colors
            //
            BackgroundTopColorLightLight = Color.FromArgb(250, 250, 250);
            // LightLight is the palest grey tier. Its top and bottom values (250, 215) are
            // repeated in the Gradient members, so a control reading either pair draws the same
            // ramp.
            BackgroundBottomColorLightLight = Color.FromArgb(215, 215, 215);
            BackgroundGradientTopColorLightLight = Color.FromArgb(250, 250, 250);
            BackgroundGradientBottomColorLightLight = Color.FromArgb(215, 215, 215);

            // This tier's default and top borders share one blue, and the bottom border is a
            // lighter blue. The border gradient below uses greys (140 to 176) instead.
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
            BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);

            FontColorLightLight = Color.FromArgb(8, 8, 8);

            MouseDownFontColorLightLight = Color.FromArgb(50, 50, 50);

            PressedFontColorLightLight = Color.FromArgb(50, 50, 50);

            MouseUpFontColorLightLight = Color.FromArgb(8, 8, 8);

            // Disabled text (227) is lighter than the disabled fill (192) in every grey tier, so
            // it stays visible as light text on mid grey.
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);

            // All eight disabled fill and border members in this tier share grey 192, so a
            // disabled control shows no gradient or border contrast.
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);


            //
            // Light Colors
            //

            BackgroundTopColorLight = Color.FromArgb(235, 235, 235);
            // The Light tier is darker than LightLight: 235 to 172 instead of 250 to 215.
            BackgroundBottomColorLight = Color.FromArgb(172, 172, 172);
            BackgroundGradientTopColorLight = Color.FromArgb(235, 235, 235);
            BackgroundGradientBottomColorLight = Color.FromArgb(172, 172, 172);

            BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = Color.FromArgb(82, 179, 237);
            // The border gradient here goes from blue-grey to dark navy, the same pair the Dark
            // and DarkDark tiers use. The solid top and bottom borders keep the LightLight blues.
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


            //
            // Colors
            //

            BackgroundTopColor = Color.FromArgb(225, 225, 225);
            // The base tier repeats the titlebar greys 225 and 150 as literals. It does not copy
            // FormTitlebarFillGradientColor1 or 2, so changing the titlebar leaves these values
            // unchanged.
            BackgroundBottomColor = Color.FromArgb(150, 150, 150);
            BackgroundGradientTopColor = Color.FromArgb(225, 225, 225);
            BackgroundGradientBottomColor = Color.FromArgb(150, 150, 150);

            // The default border equals the bottom grey (150). Top borders use 225, matching the
            // background ramp.
            BorderDefaultColor = Color.FromArgb(150, 150, 150);
            BorderTopColor = Color.FromArgb(225, 225, 225);
            BorderBottomColor = Color.FromArgb(150, 150, 150);
            BorderGradientTopColor = Color.FromArgb(225, 225, 225);
            BorderGradientBottomColor = Color.FromArgb(150, 150, 150);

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


            //
            // Dark Colors
            //

            BackgroundTopColorDark = Color.FromArgb(200, 200, 200);
            // The Dark tier steps down again, to 200 and 120. Font and disabled values stay the
            // same as in the lighter tiers, so only the fills and borders change between tiers.
            BackgroundBottomColorDark = Color.FromArgb(120, 120, 120);
            BackgroundGradientTopColorDark = Color.FromArgb(200, 200, 200);
            BackgroundGradientBottomColorDark = Color.FromArgb(120, 120, 120);

            // Every border member in this tier uses the blue-grey and navy pair, with no separate
            // solid-border colour.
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


            //
            // Dark-Dark Colors
            //

            BackgroundTopColorDarkDark = Color.FromArgb(175, 175, 175);
            // DarkDark is the darkest grey ramp (175 to 100). Its borders and text match the Dark
            // tier exactly.
            BackgroundBottomColorDarkDark = Color.FromArgb(100, 100, 100);
            BackgroundGradientTopColorDarkDark = Color.FromArgb(175, 175, 175);
            BackgroundGradientBottomColorDarkDark = Color.FromArgb(100, 100, 100);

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


            //
            // Secondary
            //

            BackgroundTopColorSecondary = Color.FromArgb(252, 252, 252);
            // The Secondary fill goes from near white to a slightly blue-tinted grey (235, 237,
            // 240) instead of a neutral grey.
            BackgroundBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BackgroundGradientTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorSecondary = Color.FromArgb(235, 237, 240);

            // All five Secondary border members share one blue-grey, so the border draws as a flat
            // colour even where a gradient is requested.
            BorderDefaultColorSecondary = Color.FromArgb(190, 197, 206);
            BorderTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderBottomColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientBottomColorSecondary = Color.FromArgb(190, 197, 206);

            // Secondary keeps one text colour (73, 80, 120) for normal, mouse-down, pressed and
            // mouse-up, so its text does not change between these states.
            FontColorSecondary = Color.FromArgb(73, 80, 120);

            MouseDownFontColorSecondary = Color.FromArgb(73, 80, 120);

            PressedFontColorSecondary = Color.FromArgb(73, 80, 120);

            MouseUpFontColorSecondary = Color.FromArgb(73, 80, 120);

            // Inside the Secondary block, these lines assign the Secondary-suffixed Disabled
            // properties. They repeat the same 227 and 192 values that were set for the base tier
            // above.
            DisabledFontColorSecondary = Color.FromArgb(227, 227, 227);

            DisabledTopColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBottomColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorSecondary = Color.FromArgb(192, 192, 192);


            //
            // Info
            //

            BackgroundTopColorInfo = Color.FromArgb(50, 154, 251);
            // Info fills run from lighter to deeper blue, and every border member shares one dark
            // blue.
            BackgroundBottomColorInfo = Color.FromArgb(4, 105, 199);
            BackgroundGradientTopColorInfo = Color.FromArgb(50, 154, 251);
            BackgroundGradientBottomColorInfo = Color.FromArgb(4, 105, 199);

            BorderDefaultColorInfo = Color.FromArgb(2, 54, 103);
            BorderTopColorInfo = Color.FromArgb(2, 54, 103);
            BorderBottomColorInfo = Color.FromArgb(2, 54, 103);
            BorderGradientTopColorInfo = Color.FromArgb(2, 54, 103);
            BorderGradientBottomColorInfo = Color.FromArgb(2, 54, 103);

            FontColorInfo = Color.FromArgb(245, 245, 245);

            // The coloured variants switch text from 245 grey-white to a pale yellow (255, 255,
            // 192) on mouse-down and press, and back to 245 on mouse-up.
            MouseDownFontColorInfo = Color.FromArgb(255, 255, 192);

            PressedFontColorInfo = Color.FromArgb(255, 255, 192);

            MouseUpFontColorInfo = Color.FromArgb(245, 245, 245);

            DisabledFontColorInfo = Color.FromArgb(227, 227, 227);

            // Disabled Info uses lighter tints of its own blue instead of the shared grey 192.
            // Each disabled border repeats the disabled bottom fill, so the outline blends into
            // the lower edge.
            DisabledTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253);


            //
            // Success
            //

            BackgroundTopColorSuccess = Color.FromArgb(95, 219, 67);
            // Success follows the Info layout with greens: a two-step fill, one darker border for
            // every border member, and the same text and state colours.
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

            // The disabled greens are lighter tints of the fill, with the border again equal to
            // the disabled bottom colour.
            DisabledTopColorSuccess = Color.FromArgb(192, 241, 181);
            DisabledBottomColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledGradientTopColorSuccess = Color.FromArgb(192, 241, 181);
            DisabledGradientBottomColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledBorderTopColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledBorderBottomColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledBorderGradientTopColorSuccess = Color.FromArgb(150, 231, 132);
            DisabledBorderGradientBottomColorSuccess = Color.FromArgb(150, 231, 132);

            //
            // Warning
            //

            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
            // Warning fills run from light orange (250, 184, 89) to deep orange (230, 137, 6).
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);

            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
            // Warning is the only coloured variant whose border gradient (223, 167, 0) differs
            // from its solid borders (99, 59, 2). Controls that draw a gradient border therefore
            // show a brighter outline than those that draw solid top and bottom borders.
            BorderGradientTopColorWarning = Color.FromArgb(223, 167, 0);
            BorderGradientBottomColorWarning = Color.FromArgb(223, 167, 0);

            FontColorWarning = Color.FromArgb(245, 245, 245);

            MouseDownFontColorWarning = Color.FromArgb(255, 255, 192);

            PressedFontColorWarning = Color.FromArgb(255, 255, 192);

            MouseUpFontColorWarning = Color.FromArgb(245, 245, 245);

            DisabledFontColorWarning = Color.FromArgb(227, 227, 227);

            // Disabled Warning uses pale orange tints, with the border matching the disabled
            // bottom colour as in the other coloured variants.
            DisabledTopColorWarning = Color.FromArgb(253, 224, 182);
            DisabledBottomColorWarning = Color.FromArgb(251, 199, 125);
            DisabledGradientTopColorWarning = Color.FromArgb(253, 224, 182);
            DisabledGradientBottomColorWarning = Color.FromArgb(251, 199, 125);
            DisabledBorderTopColorWarning = Color.FromArgb(251, 199, 125);
            DisabledBorderBottomColorWarning = Color.FromArgb(251, 199, 125);
            DisabledBorderGradientTopColorWarning = Color.FromArgb(251, 199, 125);
            DisabledBorderGradientBottomColorWarning = Color.FromArgb(251, 199, 125);

            //
            // Danger
            //

            BackgroundTopColorDanger = Color.FromArgb(251, 27, 25);
            // Danger fills run from bright to dark red, and every border member shares one darker
            // red.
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

            // Disabled Danger uses pink tints of the fill, with the same border rule as the other
            // coloured variants.
            DisabledTopColorDanger = Color.FromArgb(251, 161, 160);
            DisabledBottomColorDanger = Color.FromArgb(248, 105, 104);
            DisabledGradientTopColorDanger = Color.FromArgb(251, 161, 160);
            DisabledGradientBottomColorDanger = Color.FromArgb(248, 105, 104);
            DisabledBorderTopColorDanger = Color.FromArgb(248, 105, 104);
            DisabledBorderBottomColorDanger = Color.FromArgb(248, 105, 104);
            DisabledBorderGradientTopColorDanger = Color.FromArgb(248, 105, 104);
            DisabledBorderGradientBottomColorDanger = Color.FromArgb(248, 105, 104);


            //
            // Form - Labels
            //
            LabelBackColor = Color.FromArgb(235, 235, 235);
            // Labels sit on 235, the top of the Light tier, with the same near-black text used
            // elsewhere.
            LabelForeColor = Color.FromArgb(8, 8, 8);


            //
            // Tab Control
            //
            TabControlBackColor = Color.FromArgb(255, 255, 255);
            // The tab control and its pages use a white back with the 150 grey border.
            TabControlBorderColor = Color.FromArgb(150, 150, 150);

            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(150, 150, 150);

            TabButtonForeColor = Color.FromArgb(8, 8, 8);
            TabButtonGradientTopBackColor = Color.FromArgb(225, 225, 225);
            TabButtonGradientBottomBackColor = Color.FromArgb(150, 150, 150);

            TabButtonSelectedForeColor = Color.FromArgb(8, 8, 8);
            // The selected tab reverses the unselected gradient, 150 to 225 instead of 225 to 150,
            // which makes it look pressed in.
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(150, 150, 150);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(225, 225, 225);


            //
            // Grid
            //
            GridHeaderBackColor = BackgroundGradientBottomColor;
            // The grid copies the base tier's bottom grey and the LightLight text colour, so this
            // block must stay below those tiers to read their assigned values.
            GridHeaderForeColor = FontColorLightLight;

            // ControlPaint.LightLight returns a much lighter colour than its input, so odd rows
            // start from 250 and come out paler than even rows, which use the Light tier's 235.
            // This gives alternating row shading.
            GridOddRowBackColor = ControlPaint.LightLight(BackgroundTopColorLightLight);
            GridEvenRowBackColor = BackgroundTopColorLight;
            GridRowForeColor = FontColorLightLight;

            // Editable cells use the named White and Black colours directly, not palette members,
            // so changing the grey tiers does not affect them.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;

            // The footer reuses the light titlebar grey (225) with the near-black text of the rows.
            GridFooterBackColor = FormTitlebarFillGradientColor1;
            GridFooterForeColor = FontColorLightLight;
        }
    }
}

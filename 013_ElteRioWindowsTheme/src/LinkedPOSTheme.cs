/*
 * Defines a light-and-dark blue color scheme by assigning, in one constructor, the colors, pens
 * and brushes of the inherited Theme members. The constructor runs straight through with no
 * branches: titlebar and form colors first, then GDI+ pens and brushes built from them, then one
 * block of background, border, font and disabled colors per named variant, then label, tab and
 * grid colors. Some values are computed from colors set earlier (the titlebar brush, both pens,
 * the grid header and the grid row and footer shades), so those lines must stay below the colors
 * they read. A few groups of properties are assigned more than once, and the value written last is
 * the one the property holds when the constructor ends.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.Windows.Theme
{
    /// <summary>
    /// A Theme subclass that adds no members of its own; all it contributes is the set of values
    /// its constructor writes into the inherited members.
    /// </summary>
    public class LinkedPOSTheme : Theme
    {
        /// <summary>
        /// Takes no arguments, so creating an instance yields the whole scheme; apart from the two
        /// helpers used for the flat-button colors and ControlPaint for the grid shades, it reads
        /// nothing but values it has already assigned.
        /// </summary>
        public LinkedPOSTheme()
        {
            // A plain string equal to the class name; renaming the class does not change it.
            ThemeName = "LinkedPOSTheme";

            // Color1 is the lighter and Color2 the darker of the two titlebar colors; Color1 also
            // feeds the border pen and every grid row and footer shade, and Color2 the background
            // pen, its own brush and the grid header, so changing either recolors those as well.
            FormTitlebarFillGradientColor1 = Color.FromArgb(95, 185, 239);
            FormTitlebarFillGradientColor2 = Color.FromArgb(23, 152, 227);
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);

            FormBackgroundFillColor = Color.FromArgb(255, 255, 255);

            // Pen(Color) gives a width of 1, so the form border is a one-pixel line in the lighter
            // titlebar color.
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            // Despite its name, this pen uses the darker titlebar color and is four units wide,
            // four times the border pen.
            FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2, 4);
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);

            // Color.FromArgb(alpha, baseColor) keeps the red, green and blue of the base color and
            // only replaces the alpha, which must be 0 to 255 or FromArgb throws.
            FlatButtonBackgroundHoverLightColor = Color.FromArgb(PercentageToColorComponent(80), ToColor(10066329));
            FlatButtonBackgroundHoverLightBrush = new SolidBrush(FlatButtonBackgroundHoverLightColor);
            // Same base color as the hover color, with 100 passed to the helper instead of 80, so
            // hover and pressed differ only in their alpha.
            FlatButtonBackgroundPressedLightColor = Color.FromArgb(PercentageToColorComponent(100), ToColor(10066329));
            FlatButtonBackgroundPressedLightBrush = new SolidBrush(FlatButtonBackgroundPressedLightColor);

            TitlebarTextColor = Color.FromArgb(255, 255, 255);
            TitlebarTextBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
            TitlebarTextWrap = false;


            // Background colors run from light at the top (143, 206, 243) to darker at the bottom
            // (21, 141, 213), and each gradient pair repeats the plain top and bottom pair. This
            // whole group, fonts and disabled colors included, is assigned again further down with
            // identical values, so a change made only here is replaced by those later assignments.
            BackgroundTopColor = Color.FromArgb(143, 206, 243);
            BackgroundBottomColor = Color.FromArgb(21, 141, 213);
            BackgroundGradientTopColor = Color.FromArgb(143, 206, 243);
            BackgroundGradientBottomColor = Color.FromArgb(21, 141, 213);
            // Border colors run the other way from the background, darker at the top (19, 123,
            // 185) and lighter at the bottom (82, 179, 237).
            BorderDefaultColor = Color.FromArgb(19, 123, 185);
            BorderTopColor = Color.FromArgb(19, 123, 185);
            BorderBottomColor = Color.FromArgb(82, 179, 237);
            BorderGradientTopColor = Color.FromArgb(19, 123, 185);
            BorderGradientBottomColor = Color.FromArgb(82, 179, 237);

            // Normal and mouse-up text share an off-white of 245, while mouse-down and pressed
            // text turn a pale yellow, so only the pressed states change the text color.
            FontColor = Color.FromArgb(245, 245, 245);
            MouseDownFontColor = Color.FromArgb(255, 255, 192);
            PressedFontColor = Color.FromArgb(255, 255, 192);
            MouseUpFontColor = Color.FromArgb(245, 245, 245);

            // Every disabled fill and border is the same flat gray of 192, so disabled controls
            // show no gradient; their text at 227 is lighter than that fill.
            DisabledFontColor = Color.FromArgb(227, 227, 227);
            DisabledTopColor = Color.FromArgb(192, 192, 192);
            DisabledBottomColor = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColor = Color.FromArgb(192, 192, 192);


            // The LightLight, Light, unsuffixed, Dark and DarkDark blocks differ only in their
            // background colors; borders, fonts and disabled colors are the same in all five.
            BackgroundTopColorLightLight = Color.FromArgb(206, 233, 249);
            BackgroundBottomColorLightLight = Color.FromArgb(154, 210, 242);
            BackgroundGradientTopColorLightLight = Color.FromArgb(206, 233, 249);
            BackgroundGradientBottomColorLightLight = Color.FromArgb(154, 210, 242);
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderGradientBottomColorLightLight = Color.FromArgb(82, 179, 237);

            FontColorLightLight = Color.FromArgb(245, 245, 245);
            MouseDownFontColorLightLight = Color.FromArgb(255, 255, 192);
            PressedFontColorLightLight = Color.FromArgb(255, 255, 192);
            MouseUpFontColorLightLight = Color.FromArgb(245, 245, 245);

            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);

            // The Light backgrounds (175, 220, 246 to 103, 185, 233) sit between LightLight and
            // the unsuffixed colors, so the five blocks step from palest to darkest.
            BackgroundTopColorLight = Color.FromArgb(175, 220, 246);
            BackgroundBottomColorLight = Color.FromArgb(103, 185, 233);
            BackgroundGradientTopColorLight = Color.FromArgb(175, 220, 246);
            BackgroundGradientBottomColorLight = Color.FromArgb(103, 185, 233);
            BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLight = Color.FromArgb(19, 123, 185);
            BorderGradientBottomColorLight = Color.FromArgb(82, 179, 237);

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

            // Repeats the unsuffixed block from the top of the constructor value for value; being
            // later, these are the assignments that stay.
            BackgroundTopColor = Color.FromArgb(143, 206, 243);
            BackgroundBottomColor = Color.FromArgb(21, 141, 213);
            BackgroundGradientTopColor = Color.FromArgb(143, 206, 243);
            BackgroundGradientBottomColor = Color.FromArgb(21, 141, 213);
            BorderDefaultColor = Color.FromArgb(19, 123, 185);
            BorderTopColor = Color.FromArgb(19, 123, 185);
            BorderBottomColor = Color.FromArgb(82, 179, 237);
            BorderGradientTopColor = Color.FromArgb(19, 123, 185);
            BorderGradientBottomColor = Color.FromArgb(82, 179, 237);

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

            // Dark keeps a fairly light top (108, 187, 235) but drops the bottom to 26, 112, 163,
            // which gives a steeper gradient than the unsuffixed block.
            BackgroundTopColorDark = Color.FromArgb(108, 187, 235);
            BackgroundBottomColorDark = Color.FromArgb(26, 112, 163);
            BackgroundGradientTopColorDark = Color.FromArgb(108, 187, 235);
            BackgroundGradientBottomColorDark = Color.FromArgb(26, 112, 163);
            BorderDefaultColorDark = Color.FromArgb(19, 123, 185);
            BorderTopColorDark = Color.FromArgb(19, 123, 185);
            BorderBottomColorDark = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorDark = Color.FromArgb(19, 123, 185);
            BorderGradientBottomColorDark = Color.FromArgb(82, 179, 237);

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

            // DarkDark has the widest gradient of the five, from 90, 174, 225 down to a near-black
            // 10, 42, 62.
            BackgroundTopColorDarkDark = Color.FromArgb(90, 174, 225);
            BackgroundBottomColorDarkDark = Color.FromArgb(10, 42, 62);
            BackgroundGradientTopColorDarkDark = Color.FromArgb(90, 174, 225);
            BackgroundGradientBottomColorDarkDark = Color.FromArgb(10, 42, 62);
            BorderDefaultColorDarkDark = Color.FromArgb(19, 123, 185);
            BorderTopColorDarkDark = Color.FromArgb(19, 123, 185);
            BorderBottomColorDarkDark = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorDarkDark = Color.FromArgb(19, 123, 185);
            BorderGradientBottomColorDarkDark = Color.FromArgb(82, 179, 237);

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

            // Secondary is a near-white fill with a single gray for every border value, so its
            // border shows no gradient.
            BackgroundTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BackgroundGradientTopColorSecondary = Color.FromArgb(252, 252, 252);
            BackgroundGradientBottomColorSecondary = Color.FromArgb(235, 237, 240);
            BorderDefaultColorSecondary = Color.FromArgb(190, 197, 206);
            BorderTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderBottomColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientTopColorSecondary = Color.FromArgb(190, 197, 206);
            BorderGradientBottomColorSecondary = Color.FromArgb(190, 197, 206);

            // All four text states use the same dark 73, 80, 120, so secondary text does not
            // change color when pressed.
            FontColorSecondary = Color.FromArgb(73, 80, 120);
            MouseDownFontColorSecondary = Color.FromArgb(73, 80, 120);
            PressedFontColorSecondary = Color.FromArgb(73, 80, 120);
            MouseUpFontColorSecondary = Color.FromArgb(73, 80, 120);

            // These write the unsuffixed Disabled properties once more, with the same values as
            // before; as the final writes in the constructor, they are the values those properties
            // keep.
            DisabledFontColor = Color.FromArgb(227, 227, 227);
            DisabledTopColor = Color.FromArgb(192, 192, 192);
            DisabledBottomColor = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColor = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColor = Color.FromArgb(192, 192, 192);

            // Info, Success, Warning and Danger keep the shared font colors but each has its own
            // fill, its own darker border and its own pale disabled colors instead of the gray
            // used above.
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
            // The disabled fill is a paler version of the Info blue, and the disabled border takes
            // the disabled bottom color, so a disabled Info control's border blends into the
            // bottom of its fill.
            DisabledTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254);
            DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253);
            DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253);

            // Success follows the same pattern in green: one border color (46, 138, 25) for all
            // five border values, and pale green disabled colors whose border repeats the disabled
            // bottom.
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

            // Warning fades from 250, 184, 89 to 230, 137, 6, with a dark brown border and pale
            // orange disabled colors.
            BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
            BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
            BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);
            BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
            BorderTopColorWarning = Color.FromArgb(99, 59, 2);
            BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
            // Unlike the other colored variants, Warning's border gradient pair (223, 167, 0)
            // differs from its plain border colors (99, 59, 2), so code that paints the border
            // gradient and code that paints the plain border give different colors here.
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

            // Danger uses one dark red border (154, 2, 0) for all five border values, with pink
            // disabled colors whose border repeats the disabled bottom.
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

            // The same blue, 113, 186, 240, recurs in the tab borders and tab gradients below, but
            // each is a separate literal, so changing it in one place does not change the others.
            LabelBackColor = Color.FromArgb(113, 186, 240);
            LabelForeColor = Color.FromArgb(247, 255, 255);

            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(113, 186, 240);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(113, 186, 240);
            TabButtonForeColor = Color.FromArgb(247, 255, 255);
            // Unselected tab buttons fade from that blue at the top to a near-white bottom, the
            // same near-white used for their text.
            TabButtonGradientTopBackColor = Color.FromArgb(113, 186, 240);
            TabButtonGradientBottomBackColor = Color.FromArgb(247, 255, 255);
            TabButtonSelectedForeColor = Color.FromArgb(247, 255, 255);
            // The selected top color has the same value as the darker titlebar color but is
            // written as a literal, so changing the titlebar color leaves selected tabs as they
            // are.
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(23, 152, 227);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(113, 186, 240);

            GridHeaderBackColor = FormTitlebarFillGradientColor2;
            GridHeaderForeColor = TitlebarTextColor;
            // Each ControlPaint.LightLight call returns a lighter version of its input, so
            // repeated calls move the color toward white; odd rows get four passes from the
            // lighter titlebar color and even rows three, which makes odd rows the lighter of the
            // two row shades.
            GridOddRowBackColor = ControlPaint.LightLight(ControlPaint.LightLight(ControlPaint.LightLight(ControlPaint.LightLight(FormTitlebarFillGradientColor1))));
            // Three passes, one fewer than the odd rows, which gives the alternating stripe its
            // slightly deeper shade.
            GridEvenRowBackColor = ControlPaint.LightLight(ControlPaint.LightLight(ControlPaint.LightLight(FormTitlebarFillGradientColor1)));
            // A near-black text color of 8 on each channel, used on both row shades.
            GridRowForeColor = Color.FromArgb(8, 8, 8);
            // Editable cells use pure white with black text, unlike the tinted rows around them.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;

            // Computed by the same three passes as the even rows from the same starting color, so
            // the footer always matches the even-row shade, including after a change to the
            // titlebar color.
            GridFooterBackColor = ControlPaint.LightLight(ControlPaint.LightLight(ControlPaint.LightLight(FormTitlebarFillGradientColor1)));
            // Matches the row text color, so footer text and row text look the same.
            GridFooterForeColor = Color.FromArgb(8, 8, 8);
        }
    }
}

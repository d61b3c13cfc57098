/*
 * Builds a blue variant of the light theme. The constructor runs after the base LightTheme
 * constructor, overwrites the inherited color members with blue-toned values, and creates a few
 * pens and brushes from them. A few literal colors for the title bar and menu strip are reused to
 * derive the menu, tool strip and status strip colors. The grid colors at the end read values set
 * in the Dark region, so those assignments must stay above the lines that read them. Each named
 * region assigns background, border, font and disabled-state colors for a control style.
 */
using System.Windows.Forms;
using System.Drawing;

using System.Drawing.Design;

namespace ElteRio.Windows.Theme
{
	/// <summary>
	/// Only the constructor is defined here. Every member it assigns comes from LightTheme or its
	/// bases, so any member the constructor leaves alone keeps the base value.
	/// </summary>
	public class OfficeBlueTheme: LightTheme
	{
		public OfficeBlueTheme()
		{
			// The name is a plain string set on the inherited member. Anything that finds themes
			// by this name has to match it exactly.
			ThemeName = "OfficeBlueTheme";

			#region General

			// The two title bar colors are the sources for several later values: pens, a brush,
			// and the menu and menu item borders. Changing them here changes all of those.
			FormTitlebarFillGradientColor1 = Color.FromArgb(237, 244, 255);
			FormTitlebarFillGradientColor2 = Color.FromArgb(171, 204, 253);
			// The brush takes the color's value when it is created. If
			// FormTitlebarFillGradientColor2 is reassigned later, the brush keeps painting the old
			// color.
			FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);

			// The border pen uses the lighter title bar color and the background pen uses the
			// darker one. Both are built from the values assigned just above, so these lines must
			// come after them.
			FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
			FormBackgroundPen = new Pen(FormTitlebarFillGradientColor2);
			// FormBackgroundFillColor is not assigned in this constructor. The brush gets whatever
			// value it holds after the base constructor has run.
			FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);

			// Near-black menu text. Tool strip and status strip text copy this same value further
			// down.
			MenuStripForeColor = Color.FromArgb(8, 8, 8);
			MenuStripGradientBegin = Color.FromArgb(203, 223, 254);
			MenuStripGradientEnd = Color.FromArgb(223, 235, 255);
			// Color is a value type, so each of these assignments copies the current color.
			// Changing MenuStripGradientEnd after these lines does not update MenuItemBackColor or
			// the other members copied from it.
			MenuItemForeColor = MenuStripForeColor;
			MenuItemBackColor = MenuStripGradientEnd;
			MenuItemPressedGradientBegin = MenuStripGradientBegin;
			// This mid-blue is the one new literal in the menu block. The selected-item gradient,
			// the image margin and the tool strip panels reuse it below.
			MenuItemPressedGradientMiddle = Color.FromArgb(177, 208, 253);
			MenuItemPressedGradientEnd = MenuStripGradientEnd;
			MenuItemSelected = MenuStripGradientBegin;
			// The selected gradient runs from the mid-blue to the strip's end color. The pressed
			// gradient goes begin, mid, end, so both states share the same end color.
			MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
			MenuItemSelectedGradientEnd = MenuStripGradientEnd;
			MenuBorder = FormTitlebarFillGradientColor2;
			MenuItemBorder = FormTitlebarFillGradientColor1;
			// The image margin uses the pressed gradient's colors in a different order: middle,
			// then begin, then end.
			ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
			ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
			ImageMarginGradientEnd = MenuItemPressedGradientEnd;

			// The tool strip block holds no new colors. Every value is copied from the menu
			// members assigned above, so the two strips always match within this theme.
			ToolStripBorder = MenuBorder;
			ToolStripForeColor = MenuStripForeColor;
			ToolStripGradientBegin = MenuItemPressedGradientMiddle;
			ToolStripGradientMiddle = MenuStripGradientBegin;
			ToolStripGradientEnd = MenuStripGradientEnd;
			ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
			ToolStripPanelGradientEnd = MenuStripGradientEnd;
			ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
			// The content panel gradient ends on MenuStripGradientBegin, while the other panel
			// gradient ends on MenuStripGradientEnd.
			ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
			ToolStripDropDownBackground = MenuStripGradientEnd;

			StatusStripForeColor = MenuStripForeColor;
			// The status strip gradient reverses the menu strip's begin and end colors, so it runs
			// from lighter at the start to darker at the end.
			StatusStripGradientBegin = MenuStripGradientEnd;
			StatusStripGradientEnd = MenuStripGradientBegin;

			#endregion

			#region LightLight

			// The LightLight set pairs a near-white top with a pale bottom. Its borders go from a
			// darker blue at the top to a lighter blue at the bottom.
			BackgroundTopColorLightLight = Color.FromArgb(244, 249, 250);
			BackgroundBottomColorLightLight = Color.FromArgb(217, 232, 215);
			BackgroundGradientTopColorLightLight = Color.FromArgb(244, 249, 250);
			BackgroundGradientBottomColorLightLight = Color.FromArgb(217, 232, 255);
			BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
			BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
			BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
			// The gradient border colors in this set are neutral grays, not the blues used for the
			// top and bottom borders.
			BorderGradientTopColorLightLight = Color.FromArgb(140, 140, 140);
			BorderGradientBottomColorLightLight = Color.FromArgb(176, 176, 176);
			FontColorLightLight = Color.FromArgb(8, 8, 8);
			// Mouse-down and pressed text use a softer gray, (50,50,50). Mouse-up goes back to the
			// normal font color (8,8,8).
			MouseDownFontColorLightLight = Color.FromArgb(50, 50, 50);
			PressedFontColorLightLight = Color.FromArgb(50, 50, 50);
			MouseUpFontColorLightLight = Color.FromArgb(8, 8, 8);

			// Disabled controls in this set use one flat gray, (192,192,192), for every surface
			// and border, with lighter gray text.
			DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);
			DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
			DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
			DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
			DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
			DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
			DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
			DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
			DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);

			#endregion

			#region Light

			// The Light set uses the same border blues as LightLight, but a slightly deeper blue
			// background.
			BackgroundTopColorLight = Color.FromArgb(240, 247, 255);
			BackgroundBottomColorLight = Color.FromArgb(213, 230, 255);
			BackgroundGradientTopColorLight = Color.FromArgb(240, 247, 255);
			BackgroundGradientBottomColorLight = Color.FromArgb(213, 230, 255);
			BorderDefaultColorLight = Color.FromArgb(19, 123, 185);
			BorderTopColorLight = Color.FromArgb(19, 123, 185);
			BorderBottomColorLight = Color.FromArgb(82, 179, 237);
			// Unlike LightLight, the gradient border here runs from a slate tone at the top to a
			// dark navy at the bottom.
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

			#endregion

			#region Dark

			// The Dark region assigns the unsuffixed members. Its background is a stronger blue
			// gradient, and every border color is one gray, (112,112,112).
			BackgroundTopColor = Color.FromArgb(235, 243, 255);
			// BackgroundTopColor and BackgroundGradientBottomColor assigned here are read later
			// for the grid header, row and footer colors.
			BackgroundBottomColor = Color.FromArgb(191, 219, 255);
			BackgroundGradientTopColor = Color.FromArgb(235, 243, 255);
			BackgroundGradientBottomColor = Color.FromArgb(191, 219, 255);
			BorderDefaultColor = Color.FromArgb(112, 112, 112);
			BorderTopColor = Color.FromArgb(112, 112, 112);
			BorderBottomColor = Color.FromArgb(112, 112, 112);
			BorderGradientTopColor = Color.FromArgb(112, 112, 112);
			BorderGradientBottomColor = Color.FromArgb(112, 112, 112);
			FontColor = Color.FromArgb(8, 8, 8);
			MouseDownFontColor = Color.FromArgb(50, 50, 50);
			PressedFontColor = Color.FromArgb(50, 50, 50);
			MouseUpFontColor = Color.FromArgb(8, 8, 8);

			// The Secondary region assigns these same unsuffixed Disabled members again with
			// identical values. Because the later assignment wins, editing only these lines has no
			// effect.
			DisabledFontColor = Color.FromArgb(227, 227, 227);
			DisabledTopColor = Color.FromArgb(192, 192, 192);
			DisabledBottomColor = Color.FromArgb(192, 192, 192);
			DisabledGradientTopColor = Color.FromArgb(192, 192, 192);
			DisabledGradientBottomColor = Color.FromArgb(192, 192, 192);
			DisabledBorderTopColor = Color.FromArgb(192, 192, 192);
			DisabledBorderBottomColor = Color.FromArgb(192, 192, 192);
			DisabledBorderGradientTopColor = Color.FromArgb(192, 192, 192);
			DisabledBorderGradientBottomColor = Color.FromArgb(192, 192, 192);

			#endregion

			#region DarkDark

            // This region fills two suffixed sets, Dark and DarkDark. They share the top color and
            // border colors and differ only in how deep the bottom blue is.
            BackgroundTopColorDark = Color.FromArgb(235, 243, 255);
            BackgroundBottomColorDark = Color.FromArgb(143, 191, 255);
            BackgroundGradientTopColorDark = Color.FromArgb(235, 243, 255);
            BackgroundGradientBottomColorDark = Color.FromArgb(143, 191, 255);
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

            // The DarkDark set has the deepest bottom blue of the blue sets, (111,172,255). Its
            // borders match the Dark-suffixed set.
            BackgroundTopColorDarkDark = Color.FromArgb(235, 243, 255);
            BackgroundBottomColorDarkDark = Color.FromArgb(111, 172, 255);
            BackgroundGradientTopColorDarkDark = Color.FromArgb(235, 243, 255);
            BackgroundGradientBottomColorDarkDark = Color.FromArgb(111, 172, 255);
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

			#endregion

			#region Secondary

			// The Secondary set is a near-white to light-gray gradient with a single blue-gray
			// border. Its text is slate, (73,80,120), in every mouse state, so the text does not
			// change when pressed.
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

			// These lines write the unsuffixed Disabled members, not Secondary-suffixed ones. As
			// the last assignments in the constructor, they set the final disabled colors used for
			// the unsuffixed set.
			DisabledFontColor = Color.FromArgb(227, 227, 227);
			DisabledTopColor = Color.FromArgb(192, 192, 192);
			DisabledBottomColor = Color.FromArgb(192, 192, 192);
			DisabledGradientTopColor = Color.FromArgb(192, 192, 192);
			DisabledGradientBottomColor = Color.FromArgb(192, 192, 192);
			DisabledBorderTopColor = Color.FromArgb(192, 192, 192);
			DisabledBorderBottomColor = Color.FromArgb(192, 192, 192);
			DisabledBorderGradientTopColor = Color.FromArgb(192, 192, 192);
			DisabledBorderGradientBottomColor = Color.FromArgb(192, 192, 192);
			
			#endregion

			#region Info

			// Info, Success, Warning and Danger follow one pattern: a saturated gradient, a darker
			// border and near-white text. Pressed text is pale yellow, (255,255,192), and mouse-up
			// returns to the base font color.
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
			// Disabled Info controls do not turn gray. They use lighter tints of the same blue,
			// and the border matches the gradient's bottom tint.
			DisabledTopColorInfo = Color.FromArgb(185, 220, 254);
			DisabledBottomColorInfo = Color.FromArgb(127, 192, 253);
			DisabledGradientTopColorInfo = Color.FromArgb(185, 220, 254);
			DisabledGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
			DisabledBorderTopColorInfo = Color.FromArgb(127, 192, 253);
			DisabledBorderBottomColorInfo = Color.FromArgb(127, 192, 253);
			DisabledBorderGradientTopColorInfo = Color.FromArgb(127, 192, 253);
			DisabledBorderGradientBottomColorInfo = Color.FromArgb(127, 192, 253);
			
			#endregion

			#region Success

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
			// As with Info, disabled Success surfaces use pale greens. The border color equals the
			// bottom tint, (150,231,132).
			DisabledTopColorSuccess = Color.FromArgb(192, 241, 181);
			DisabledBottomColorSuccess = Color.FromArgb(150, 231, 132);
			DisabledGradientTopColorSuccess = Color.FromArgb(192, 241, 181);
			DisabledGradientBottomColorSuccess = Color.FromArgb(150, 231, 132);
			DisabledBorderTopColorSuccess = Color.FromArgb(150, 231, 132);
			DisabledBorderBottomColorSuccess = Color.FromArgb(150, 231, 132);
			DisabledBorderGradientTopColorSuccess = Color.FromArgb(150, 231, 132);
			DisabledBorderGradientBottomColorSuccess = Color.FromArgb(150, 231, 132);
			
			#endregion

			#region Warning

			BackgroundTopColorWarning = Color.FromArgb(250, 184, 89);
			BackgroundBottomColorWarning = Color.FromArgb(230, 137, 6);
			BackgroundGradientTopColorWarning = Color.FromArgb(250, 184, 89);
			BackgroundGradientBottomColorWarning = Color.FromArgb(230, 137, 6);
			BorderDefaultColorWarning = Color.FromArgb(99, 59, 2);
			BorderTopColorWarning = Color.FromArgb(99, 59, 2);
			BorderBottomColorWarning = Color.FromArgb(99, 59, 2);
			// In the Warning set only, the gradient border is an amber tone, different from the
			// dark brown top and bottom border colors.
			BorderGradientTopColorWarning = Color.FromArgb(223, 167, 0);
			BorderGradientBottomColorWarning = Color.FromArgb(223, 167, 0);
			FontColorWarning = Color.FromArgb(245, 245, 245);
			MouseDownFontColorWarning = Color.FromArgb(255, 255, 192);
			PressedFontColorWarning = Color.FromArgb(255, 255, 192);
			MouseUpFontColorWarning = Color.FromArgb(245, 245, 245);

			DisabledFontColorWarning = Color.FromArgb(227, 227, 227);
			// Disabled Warning surfaces use pale orange tints. The border reuses the bottom tint,
			// (251,199,125).
			DisabledTopColorWarning = Color.FromArgb(253, 224, 182);
			DisabledBottomColorWarning = Color.FromArgb(251, 199, 125);
			DisabledGradientTopColorWarning = Color.FromArgb(253, 224, 182);
			DisabledGradientBottomColorWarning = Color.FromArgb(251, 199, 125);
			DisabledBorderTopColorWarning = Color.FromArgb(251, 199, 125);
			DisabledBorderBottomColorWarning = Color.FromArgb(251, 199, 125);
			DisabledBorderGradientTopColorWarning = Color.FromArgb(251, 199, 125);
			DisabledBorderGradientBottomColorWarning = Color.FromArgb(251, 199, 125);
			
			#endregion

			#region Danger

			// The Danger set uses one dark red, (154,2,0), for all five border members, and a
			// bright-to-deep red fill.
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
			// Disabled Danger surfaces use pink tints of the red. The border reuses the bottom
			// tint, (248,105,104).
			DisabledTopColorDanger = Color.FromArgb(251, 161, 160);
			DisabledBottomColorDanger = Color.FromArgb(248, 105, 104);
			DisabledGradientTopColorDanger = Color.FromArgb(251, 161, 160);
			DisabledGradientBottomColorDanger = Color.FromArgb(248, 105, 104);
			DisabledBorderTopColorDanger = Color.FromArgb(248, 105, 104);
			DisabledBorderBottomColorDanger = Color.FromArgb(248, 105, 104);
			DisabledBorderGradientTopColorDanger = Color.FromArgb(248, 105, 104);
			DisabledBorderGradientBottomColorDanger = Color.FromArgb(248, 105, 104);
			
			#endregion

			// Label background is the same light blue as the top of the unselected tab button
			// gradient.
			LabelBackColor = Color.FromArgb(208, 225, 254);
			LabelForeColor = Color.FromArgb(8, 8, 8);

			// Tab control and tab page are white and share the border color (191,219,255). This
			// matches the Dark set's bottom background color.
			TabControlBackColor = Color.FromArgb(255, 255, 255);
			TabControlBorderColor = Color.FromArgb(191, 219, 255);
			TabPageBackColor = Color.FromArgb(255, 255, 255);
			TabPageBorderColor = Color.FromArgb(191, 219, 255);
			TabButtonForeColor = Color.FromArgb(8, 8, 8);
			// The selected tab button uses the same two colors as the unselected one with top and
			// bottom swapped. This swap is the only visual difference between the two states apart
			// from the text color.
			TabButtonGradientTopBackColor = Color.FromArgb(208, 225, 254);
			TabButtonGradientBottomBackColor = Color.FromArgb(191, 219, 255);
			TabButtonSelectedForeColor = Color.FromArgb(8, 8, 8);
			TabButtonSelectedGradientTopBackColor = Color.FromArgb(191, 219, 255);
			TabButtonSelectedGradientBottomBackColor = Color.FromArgb(208, 225, 254);

			// These grid lines read members assigned earlier in this constructor, so they must
			// stay below the regions that set them. With the current values, the header gets
			// (191,219,255) and the text gets (8,8,8).
			GridHeaderBackColor = BackgroundGradientBottomColor;
			GridHeaderForeColor = FontColorLightLight;
			// ControlPaint.LightLight returns a much lighter form of the Dark set's top color,
			// (235,243,255). Odd rows are paler than even rows, which use that top color
			// unchanged.
			GridOddRowBackColor = ControlPaint.LightLight(BackgroundTopColor);
			GridEvenRowBackColor = BackgroundTopColor;
			GridRowForeColor = FontColorLightLight;
			// Editable cells use the fixed system white and black, not a theme color, so they
			// stand out from both row tints.
			GridRowEditableCellBackColor = Color.White;
			GridRowEditableCellForeColor = Color.Black;
			// The footer uses the same background as even rows and the same text color as the
			// header.
			GridFooterBackColor = BackgroundTopColor;
			GridFooterForeColor = FontColorLightLight;
		}

	}
}

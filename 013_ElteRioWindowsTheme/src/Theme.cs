/*
 * Supplies the default colors, window metrics and drawing objects for a themed Windows Forms look,
 * as an abstract base that implements the integration kit's theme interface. Each value lives in a
 * virtual, settable property. The constructor fills them in one pass and builds pens, brushes,
 * string formats and a font from colors assigned earlier in that same pass, so the order of its
 * lines matters wherever one value is copied from another. Two protected helpers turn a packed RGB
 * integer and a percentage into color parts for the constructor and for derived themes. A derived
 * theme can override a property or assign it after the base constructor has run. Values copied
 * from other values at construction do not follow later changes to their source.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElteRio.IntegrationKit;

namespace ElteRio.Windows.Theme
{
	/// <summary>
	/// Abstract but with no abstract members, so a concrete theme only has to subclass it. All
	/// public members apart from the constructor are virtual properties, so a subclass can replace
	/// any single value without touching the constructor.
	/// </summary>
	public abstract class Theme : ElteRio.IntegrationKit.ITheme
	{

		#region constructor #public #constructor Theme()
		/// <summary>
		/// Assigns every default through the virtual setters. A subclass override of a setter
		/// therefore runs here, before the subclass constructor body, and must not rely on state
		/// that body sets. Later lines read properties set by earlier ones, such as the title bar
		/// colors feeding pens, menu borders and grid colors. Moving a line above the one it reads
		/// would pick up the property's default, Color.Empty for colors or null for pens and
		/// brushes.
		/// </summary>
		public Theme()
		{
			
            // Replaces the empty string that the backing field's initializer stored before this
            // body started. A subclass wanting its own name assigns it after this constructor
            // returns or overrides the property.
            ThemeName = "Theme";
            SYSTEM_ICON_WIDTH = 16;
            SYSTEM_ICON_HEIGHT = 16;
            // The array is shared by reference through the property. Changing one element changes
            // it for every reader of this theme instance, while assigning a new array leaves any
            // array already handed out untouched.
            FOCUS_RECT_PATTERN = new float[] { 2,4,2,4 };
       
            // Win32 hit-test codes for the resizable edges and corners, fixed by the platform
            // rather than chosen for looks: left 10, right 11, top 12, top-left 13, top-right 14,
            // bottom 15, bottom-left 16, bottom-right 17.
            HTBOTTOMLEFT  = 16;
            HTBOTTOMRIGHT  = 17;
            HTLEFT  = 10;
            HTRIGHT  = 11;
            HTBOTTOM  = 15;
            HTTOP  = 12;
            HTTOPLEFT  = 13;
            HTTOPRIGHT  = 14;
            // Caption hit-test code and the messages ThemedForm sends to start the system move and
            // size loops; these are Win32 values as well.
            HTCAPTION = 2;
            WM_NCLBUTTONDOWN = 0x00A1;
            WM_SYSCOMMAND = 0x0112;

            // Frame sizes for the themed window; the title bar value also sets the initial button
            // width two lines down.
            BORDER_WIDTH = 7;
            FORM_PADDING = 1;
            TITLE_BAR_HEIGHT = 24;
            // Copied once, so title bar buttons start square at 24 by 24. A later change to
            // TITLE_BAR_HEIGHT leaves this at 24 unless it is set as well.
            TITLE_BAR_BUTTON_WIDTH =  TITLE_BAR_HEIGHT;
            
            // Win32 flag values: the monitor lookup default that picks the nearest monitor, popup
            // menu tracking flags where TPM_RETURNCMD makes the tracking call return the chosen
            // command, and WMSZ_* edge codes for sizing. The WMSZ numbering is not the hit-test
            // numbering above, so the two sets cannot be swapped: left is 1 here but 10 as a
            // hit-test code, and bottom-right is 8 here but 17 there.
            MONITOR_DEFAULTTONEAREST = 2;
            TPM_LEFTALIGN = 0x0000U;
            TPM_RETURNCMD = 0x100;
            WMSZ_TOP = 3;
            WMSZ_TOPLEFT = 4;
            WMSZ_TOPRIGHT = 5;
            WMSZ_LEFT = 1;
            WMSZ_RIGHT = 2;
            WMSZ_BOTTOM = 6;
            WMSZ_BOTTOMLEFT = 7;
            WMSZ_BOTTOMRIGHT = 8;

            // These two title bar colors are the theme's base palette. Later lines copy them into
            // a brush, two pens, the menu borders and the grid colors. Color is a struct, so each
            // copy is taken now, and reassigning either property after construction does not
            // update anything derived from it here.
            FormTitlebarFillGradientColor1 = Color.FromArgb(95, 185, 239);
            FormTitlebarFillGradientColor2 = Color.FromArgb(23, 152, 227);
            
            // Only the second gradient color gets a ready-made brush; no brush is built here for
            // the first.
            FormTitlebarFillGradientColor2Brush = new SolidBrush(FormTitlebarFillGradientColor2);
            FormBackgroundFillColor = Color.FromArgb(255, 255, 255);

            // The border pen uses gradient color 1, and FormBackgroundPen uses gradient color 2
            // rather than FormBackgroundFillColor. The white fill color reaches drawing only
            // through FormBackgroundBrush.
            FormBorderPen = new Pen(FormTitlebarFillGradientColor1);
            FormBackgroundPen= new Pen(FormTitlebarFillGradientColor2);
            FormBackgroundBrush = new SolidBrush(FormBackgroundFillColor);
            
           
            // PercentageToColorComponent(80) gives (int)(0.8 * 255) = 204, and 100 gives 255. The
            // hover color is therefore the ToColor result at alpha 204, and the pressed color is
            // the same RGB fully opaque. Color.FromArgb(int, Color) keeps the RGB of its second
            // argument and replaces only the alpha.
            FlatButtonBackgroundHoverLightColor = Color.FromArgb(PercentageToColorComponent(80),ToColor(0x99CCFF));
            FlatButtonBackgroundHoverLightBrush = new SolidBrush(FlatButtonBackgroundHoverLightColor);
            FlatButtonBackgroundPressedLightColor = Color.FromArgb(PercentageToColorComponent(100),ToColor(0x99CCFF));
            FlatButtonBackgroundPressedLightBrush = new SolidBrush(FlatButtonBackgroundPressedLightColor);
            
            TitlebarTextColor = Color.FromArgb(255, 255, 255);

            // Built from its own white literal rather than from TitlebarTextColor, so the two
            // match only because the literals match. Changing the color later leaves this brush
            // white.
            TitlebarTextBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
            // Near alignment with NoWrap keeps the caption on one line, starting at the left edge
            // and centred vertically. The right-to-left variant below differs only in Far
            // alignment, which pushes the text to the right edge.
            TitlebarTextFormat = new System.Drawing.StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.NoWrap
            };
            TitlebarTextFormatRightToLeft = new System.Drawing.StringFormat
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center,
                FormatFlags = StringFormatFlags.NoWrap
            };
            // A 9.5 point font created once per theme instance and handed out by reference through
            // TitlebarTextFont.
            TitlebarTextFont = new Font("Tahoma", 9.5f, FontStyle.Regular);
            // This flag and the NoWrap flag on the two StringFormat objects are separate values.
            // Setting this to true does not remove NoWrap from those formats.
            TitlebarTextWrap = false;


            // The menu strip's near-black text and its two gradient colors are the source for most
            // menu, tool strip and status strip colors below. Each is copied by value at the point
            // of assignment.
            MenuStripForeColor = Color.FromArgb(8,8, 8);
     
            
            
            MenuStripGradientBegin = Color.FromArgb(133, 201, 241);
            MenuStripGradientEnd = Color.FromArgb(179, 221, 246);
            
           
            MenuItemForeColor = MenuStripForeColor;
            MenuItemBackColor = MenuStripGradientEnd;

            MenuItemPressedGradientBegin = MenuStripGradientBegin;
            // The only new color in this group; on every channel it lies between the strip's begin
            // (133, 201, 241) and end (179, 221, 246) colors.
            MenuItemPressedGradientMiddle = Color.FromArgb(164, 214, 244);
            MenuItemPressedGradientEnd = MenuStripGradientEnd;

            // A selected item's plain color is the strip's begin color, and its gradient runs from
            // the middle color to the strip's end color. The menu border takes title bar color 2
            // and the item border takes title bar color 1.
            MenuItemSelected = MenuStripGradientBegin;
            MenuItemSelectedGradientBegin = MenuItemPressedGradientMiddle;
            MenuItemSelectedGradientEnd = MenuStripGradientEnd;
            MenuBorder = FormTitlebarFillGradientColor2;
            MenuItemBorder = FormTitlebarFillGradientColor1;

         
            // Begin and middle are swapped relative to the pressed gradient, so the image margin
            // runs 164, then dips to 133, then rises to 179 on the red channel.
            ImageMarginGradientBegin = MenuItemPressedGradientMiddle;
            ImageMarginGradientMiddle = MenuItemPressedGradientBegin;
            ImageMarginGradientEnd = MenuItemPressedGradientEnd;

            // The tool strip repeats the image margin's dip-in-the-middle gradient. The tool strip
            // panel runs from the middle color to the end color, the content panel from the middle
            // color to the begin color, and drop-downs use the plain end color.
            ToolStripBorder = MenuBorder;
            ToolStripForeColor = MenuStripForeColor;
            ToolStripGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripGradientMiddle = MenuStripGradientBegin;
            ToolStripGradientEnd = MenuStripGradientEnd;
           
            ToolStripPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripPanelGradientEnd = MenuStripGradientEnd;

            ToolStripContentPanelGradientBegin = MenuItemPressedGradientMiddle;
            ToolStripContentPanelGradientEnd = MenuStripGradientBegin;
            ToolStripDropDownBackground = MenuStripGradientEnd;

            // The status strip gradient is the menu strip's reversed: it begins on the strip's end
            // color and ends on its begin color.
            StatusStripForeColor = MenuStripForeColor;
            StatusStripGradientBegin = MenuStripGradientEnd;
            StatusStripGradientEnd = MenuStripGradientBegin;


           
            // Five blue button style sets follow: LightLight, Light, the unsuffixed set, Dark and
            // DarkDark. In each set the Background and BackgroundGradient pairs hold equal values.
            // All five share one border, font and disabled palette, so only the background colors
            // differ between them. The top color darkens on every channel at each step, with red
            // going 206, 175, 143, 108, 90.
            BackgroundTopColorLightLight = Color.FromArgb(206, 233, 249);
            BackgroundBottomColorLightLight = Color.FromArgb(154, 210, 242);
            BackgroundGradientTopColorLightLight = Color.FromArgb(206, 233, 249);
            BackgroundGradientBottomColorLightLight = Color.FromArgb(154, 210, 242);
            // The border gradient colors equal the top and bottom border colors in every blue set,
            // and BorderDefault equals BorderTop.
            BorderDefaultColorLightLight = Color.FromArgb(19, 123, 185);
            BorderTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderBottomColorLightLight = Color.FromArgb(82, 179, 237);
            BorderGradientTopColorLightLight = Color.FromArgb(19, 123, 185);
            BorderGradientBottomColorLightLight = Color.FromArgb(82, 179, 237);
            // MouseUpFontColor equals FontColor and MouseDownFontColor equals PressedFontColor in
            // this set and in every set below. In Secondary all four of these colors are one
            // value.
            FontColorLightLight = Color.FromArgb(245, 245, 245);
            MouseDownFontColorLightLight = Color.FromArgb(255, 255, 192);
            PressedFontColorLightLight = Color.FromArgb(255, 255, 192);
            MouseUpFontColorLightLight = Color.FromArgb(245, 245, 245);
            DisabledFontColorLightLight = Color.FromArgb(227, 227, 227);
            // All eight disabled fill and border colors in the blue sets are the same grey, 192 on
            // each channel. A disabled gradient in these sets therefore runs between two equal
            // colors.
            DisabledTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorLightLight = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorLightLight = Color.FromArgb(192, 192, 192);

  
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

        
            // The middle step of the blue scale; the properties without a style suffix read these
            // values.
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



            // The bottom colors do not darken on every channel: Dark's bottom red, 26, is above
            // the unsuffixed set's 21 while its green and blue drop. A scale built by
            // interpolating from these values would not be monotonic in red.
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

         
            // DarkDark's bottom color, 10, 42, 62, is the darkest bottom of the blue sets on every
            // channel.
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

          
            // The Secondary set is a light grey fill with one grey used for all five border
            // colors. Its slate text color is the same in every enabled state. Its disabled colors
            // match the blue sets' grey.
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
            DisabledFontColorSecondary = Color.FromArgb(227, 227, 227);
            DisabledTopColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBottomColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledGradientTopColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledGradientBottomColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBorderTopColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBorderBottomColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientTopColorSecondary = Color.FromArgb(192, 192, 192);
            DisabledBorderGradientBottomColorSecondary = Color.FromArgb(192, 192, 192);

           
            // Info, Success, Warning and Danger each use one dark border color and tinted disabled
            // colors rather than the shared grey. In each of them the disabled bottom color is
            // reused for all four disabled border colors.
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
            // Warning is the only set whose border gradient colors, 223, 167, 0, differ from its
            // top and bottom border color, 99, 59, 2. Code that chooses between plain and gradient
            // borders shows a visible difference only for this set.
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

            // One light blue, 113, 186, 240, serves as the label background and also as the tab
            // control and tab page borders, the top of the tab button gradient and the bottom of
            // the selected tab gradient. Each use is its own literal, so changing one leaves the
            // others.
            LabelBackColor = Color.FromArgb(113, 186, 240);
            LabelForeColor = Color.FromArgb(247, 255, 255);

            TabControlBackColor = Color.FromArgb(255, 255, 255);
            TabControlBorderColor = Color.FromArgb(113, 186, 240);
            TabPageBackColor = Color.FromArgb(255, 255, 255);
            TabPageBorderColor = Color.FromArgb(113, 186, 240);
            TabButtonForeColor = Color.FromArgb(247, 255, 255);
            TabButtonGradientTopBackColor = Color.FromArgb(113, 186, 240);
            TabButtonGradientBottomBackColor = Color.FromArgb(247, 255, 255);
            TabButtonSelectedForeColor = Color.FromArgb(247, 255, 255);
            // The same value as FormTitlebarFillGradientColor2, but written as a literal, so it
            // does not follow a change to the title bar color.
            TabButtonSelectedGradientTopBackColor = Color.FromArgb(23, 152, 227);
            TabButtonSelectedGradientBottomBackColor = Color.FromArgb(113, 186, 240);
            // Both tab formats centre text on both axes, so the right-to-left variant lays text
            // out the same way. They are separate objects, so either can be changed alone.
            TabButtonTextFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };
            TabButtonTextFormatRightToLeft = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
            };

     
         

            // The grid header follows the title bar's second color and text color. Odd rows use
            // ControlPaint.LightLight of title bar color 1, a much lighter tint, while even rows
            // use that color itself, so rows alternate between tint and base.
            GridHeaderBackColor = FormTitlebarFillGradientColor2;
            GridHeaderForeColor = TitlebarTextColor;
            GridOddRowBackColor = ControlPaint.LightLight(FormTitlebarFillGradientColor1);
            GridEvenRowBackColor = FormTitlebarFillGradientColor1;
            GridRowForeColor = FormTitlebarFillGradientColor2;
            // Editable cells use fixed black on white and do not follow the palette.
            GridRowEditableCellBackColor = Color.White;
            GridRowEditableCellForeColor = Color.Black;

            // The footer colors are literals, independent of the title bar and menu palette.
            GridFooterBackColor = Color.FromArgb(192, 255, 255);
            GridFooterForeColor = Color.FromArgb(64, 64, 64);
		}
        
	
        #endregion constructor #public #constructor


        #region ITheme #default #ITheme

        /// <summary>
        /// Starts empty through its initializer; the constructor then stores "Theme" through the
        /// virtual setter.
        /// </summary>
        private string m_ThemeName = "";
        public virtual string ThemeName { get { return m_ThemeName; } set { m_ThemeName = value; } }


        /// <summary>
        /// Auto-properties with public setters: anyone holding the theme can replace a value, and
        /// the next reader of that property sees the replacement. Pens, brushes and colors derived
        /// from it at construction keep their old values.
        /// </summary>
        public virtual int SYSTEM_ICON_WIDTH { get; set; }
        public virtual int SYSTEM_ICON_HEIGHT { get; set; }
        public virtual float[] FOCUS_RECT_PATTERN{ get; set; }
        public virtual int HTBOTTOMLEFT { get; set; }
        public virtual int HTBOTTOMRIGHT { get; set; }
        public virtual int HTLEFT { get; set; }
        public virtual int HTRIGHT { get; set; }
        public virtual int HTBOTTOM { get; set; }
        public virtual int HTTOP { get; set; }
        public virtual int HTTOPLEFT { get; set; }
        public virtual int HTTOPRIGHT { get; set; }
        public virtual int HTCAPTION { get; set; }
        public virtual int WM_NCLBUTTONDOWN { get; set; }
        public virtual int WM_SYSCOMMAND { get; set; }
        public virtual int BORDER_WIDTH { get; set; }
        public virtual int FORM_PADDING { get; set; }
        public virtual int TITLE_BAR_HEIGHT { get; set; }
        public virtual int TITLE_BAR_BUTTON_WIDTH { get; set; }
        public virtual int MONITOR_DEFAULTTONEAREST { get; set; }
        /// <summary>
        /// Typed uint unlike the other flags; the int literals assigned in the constructor fit and
        /// convert implicitly.
        /// </summary>
        public virtual uint TPM_LEFTALIGN { get; set; }
        public virtual uint TPM_RETURNCMD { get; set; }
        public virtual int WMSZ_TOP { get; set; }
        public virtual int WMSZ_TOPLEFT { get; set; }
        public virtual int WMSZ_TOPRIGHT { get; set; }
        public virtual int WMSZ_LEFT { get; set; }
        public virtual int WMSZ_RIGHT { get; set; }
        public virtual int WMSZ_BOTTOM { get; set; }
        public virtual int WMSZ_BOTTOMLEFT { get; set; }
        public virtual int WMSZ_BOTTOMRIGHT { get; set; }
        public virtual Color FormTitlebarFillGradientColor1 { get; set; }
        public virtual Color FormTitlebarFillGradientColor2 { get; set; }
        /// <summary>
        /// Pen and brush properties return the same instance on every read until reassigned, so all
        /// readers share one GDI+ object per property.
        /// </summary>
        public virtual Brush FormTitlebarFillGradientColor2Brush { get; set; }
        public virtual Color FormBackgroundFillColor { get; set; }
        public virtual Pen FormBorderPen { get; set; }
        public virtual Pen FormBackgroundPen { get; set; }
        public virtual Brush FormBackgroundBrush { get; set; }
        public virtual Color FlatButtonBackgroundHoverLightColor { get; set; }
        public virtual Brush FlatButtonBackgroundHoverLightBrush { get; set; }
        public virtual Color FlatButtonBackgroundPressedLightColor { get; set; }
        public virtual Brush FlatButtonBackgroundPressedLightBrush { get; set; }
        public virtual Color TitlebarTextColor { get; set; }
        public virtual Brush TitlebarTextBrush { get; set; }
        public virtual StringFormat TitlebarTextFormat { get; set; }
        public virtual StringFormat TitlebarTextFormatRightToLeft { get; set; }
        public virtual Font TitlebarTextFont { get; set; }
        public virtual bool TitlebarTextWrap { get; set; }
        public virtual Color MenuStripForeColor { get; set; }
        public virtual Color MenuStripGradientBegin { get; set; }
        public virtual Color MenuStripGradientEnd { get; set; }
        public virtual Color MenuItemForeColor { get; set; }
        public virtual Color MenuItemBackColor { get; set; }
        public virtual Color MenuItemPressedGradientBegin { get; set; }
        public virtual Color MenuItemPressedGradientMiddle { get; set; }
        public virtual Color MenuItemPressedGradientEnd { get; set; }
        public virtual Color MenuItemSelectedGradientBegin { get; set; }
        public virtual Color MenuItemSelectedGradientEnd { get; set; }
        public virtual Color MenuItemSelected { get; set; }
        public virtual Color MenuBorder { get; set; }
        public virtual Color MenuItemBorder { get; set; }
        public virtual Color ImageMarginGradientBegin { get; set; }
        public virtual Color ImageMarginGradientMiddle { get; set; }
        public virtual Color ImageMarginGradientEnd { get; set; }
        /// <summary>
        /// The constructor assigns nothing to the properties from here through SeparatorLight. They
        /// stay Color.Empty unless a derived theme sets them.
        /// </summary>
        public virtual Color ButtonCheckedGradientBegin { get; set; }
        public virtual Color ButtonCheckedGradientMiddle { get; set; }
        public virtual Color ButtonCheckedGradientEnd { get; set; }
        public virtual Color ButtonCheckedHighlight { get; set; }
        public virtual Color ButtonCheckedHighlightBorder { get; set; }
        public virtual Color ButtonPressedBorder { get; set; }
        public virtual Color ButtonPressedGradientBegin { get; set; }
        public virtual Color ButtonPressedGradientMiddle { get; set; }
        public virtual Color ButtonPressedGradientEnd { get; set; }
        public virtual Color ButtonPressedHighlight { get; set; }
        public virtual Color ButtonPressedHighlightBorder { get; set; }
        public virtual Color ButtonSelectedBorder { get; set; }
        public virtual Color ButtonSelectedGradientBegin { get; set; }
        public virtual Color ButtonSelectedGradientMiddle { get; set; }
        public virtual Color ButtonSelectedGradientEnd { get; set; }
        public virtual Color ButtonSelectedHighlight { get; set; }
        public virtual Color ButtonSelectedHighlightBorder { get; set; }
        public virtual Color CheckBackground { get; set; }
        public virtual Color CheckPressedBackground { get; set; }
        public virtual Color CheckSelectedBackground { get; set; }
        public virtual Color GripDark { get; set; }
        public virtual Color GripLight { get; set; }
        public virtual Color ImageMarginRevealedGradientBegin { get; set; }
        public virtual Color ImageMarginRevealedGradientMiddle { get; set; }
        public virtual Color ImageMarginRevealedGradientEnd { get; set; }
        public virtual Color OverflowButtonGradientBegin { get; set; }
        public virtual Color OverflowButtonGradientMiddle { get; set; }
        public virtual Color OverflowButtonGradientEnd { get; set; }
        public virtual Color RaftingContainerGradientBegin { get; set; }
        public virtual Color RaftingContainerGradientEnd { get; set; }
        public virtual Color SeparatorDark { get; set; }
        public virtual Color SeparatorLight { get; set; }
        public virtual Color ToolStripForeColor { get; set; }
        public virtual Color ToolStripBorder { get; set; }
        public virtual Color ToolStripContentPanelGradientBegin { get; set; }
        public virtual Color ToolStripContentPanelGradientEnd { get; set; }
        public virtual Color ToolStripDropDownBackground { get; set; }
        public virtual Color ToolStripPanelGradientBegin { get; set; }
        public virtual Color ToolStripPanelGradientEnd { get; set; }
        public virtual Color ToolStripGradientBegin { get; set; }
        public virtual Color ToolStripGradientMiddle { get; set; }
        public virtual Color ToolStripGradientEnd { get; set; }
        public virtual Color StatusStripForeColor { get; set; }
        public virtual Color StatusStripGradientBegin { get; set; }
        public virtual Color StatusStripGradientEnd { get; set; }
        public virtual Color LabelBackColor { get; set; }
        public virtual Color LabelForeColor { get; set; }
        /// <summary>
        /// From here on, each style set (LightLight, Light, unsuffixed, Dark, DarkDark, Secondary,
        /// Info, Success, Warning, Danger) declares the same 22 properties in the same order: five
        /// font colors, four gradient colors, three border colors, two background colors and eight
        /// disabled colors.
        /// </summary>
        public virtual Color FontColorLightLight { get; set; }
        public virtual Color PressedFontColorLightLight { get; set; }
        public virtual Color MouseDownFontColorLightLight { get; set; }
        public virtual Color MouseUpFontColorLightLight { get; set; }
        public virtual Color DisabledFontColorLightLight { get; set; }
        public virtual Color BackgroundGradientTopColorLightLight { get; set; }
        public virtual Color BackgroundGradientBottomColorLightLight { get; set; }
        public virtual Color BorderGradientTopColorLightLight { get; set; }
        public virtual Color BorderGradientBottomColorLightLight { get; set; }
        public virtual Color BorderDefaultColorLightLight { get; set; }
        public virtual Color BorderTopColorLightLight { get; set; }
        public virtual Color BorderBottomColorLightLight { get; set; }
        public virtual Color BackgroundTopColorLightLight { get; set; }
        public virtual Color BackgroundBottomColorLightLight { get; set; }
        public virtual Color DisabledTopColorLightLight { get; set; }
        public virtual Color DisabledBottomColorLightLight { get; set; }
        public virtual Color DisabledGradientTopColorLightLight { get; set; }
        public virtual Color DisabledGradientBottomColorLightLight { get; set; }
        public virtual Color DisabledBorderTopColorLightLight { get; set; }
        public virtual Color DisabledBorderBottomColorLightLight { get; set; }
        public virtual Color DisabledBorderGradientTopColorLightLight { get; set; }
        public virtual Color DisabledBorderGradientBottomColorLightLight { get; set; }
        public virtual Color FontColorLight { get; set; }
        public virtual Color PressedFontColorLight { get; set; }
        public virtual Color MouseDownFontColorLight { get; set; }
        public virtual Color MouseUpFontColorLight { get; set; }
        public virtual Color DisabledFontColorLight { get; set; }
        public virtual Color BackgroundGradientTopColorLight { get; set; }
        public virtual Color BackgroundGradientBottomColorLight { get; set; }
        public virtual Color BorderGradientTopColorLight { get; set; }
        public virtual Color BorderGradientBottomColorLight { get; set; }
        public virtual Color BorderDefaultColorLight { get; set; }
        public virtual Color BorderTopColorLight { get; set; }
        public virtual Color BorderBottomColorLight { get; set; }
        public virtual Color BackgroundTopColorLight { get; set; }
        public virtual Color BackgroundBottomColorLight { get; set; }
        public virtual Color DisabledTopColorLight { get; set; }
        public virtual Color DisabledBottomColorLight { get; set; }
        public virtual Color DisabledGradientTopColorLight { get; set; }
        public virtual Color DisabledGradientBottomColorLight { get; set; }
        public virtual Color DisabledBorderTopColorLight { get; set; }
        public virtual Color DisabledBorderBottomColorLight { get; set; }
        public virtual Color DisabledBorderGradientTopColorLight { get; set; }
        public virtual Color DisabledBorderGradientBottomColorLight { get; set; }
        public virtual Color FontColor { get; set; }
        public virtual Color PressedFontColor { get; set; }
        public virtual Color MouseDownFontColor { get; set; }
        public virtual Color MouseUpFontColor { get; set; }
        public virtual Color DisabledFontColor { get; set; }
        public virtual Color BackgroundGradientTopColor { get; set; }
        public virtual Color BackgroundGradientBottomColor { get; set; }
        public virtual Color BorderGradientTopColor { get; set; }
        public virtual Color BorderGradientBottomColor { get; set; }
        public virtual Color BorderDefaultColor { get; set; }
        public virtual Color BorderTopColor { get; set; }
        public virtual Color BorderBottomColor { get; set; }
        public virtual Color BackgroundTopColor { get; set; }
        public virtual Color BackgroundBottomColor { get; set; }
        public virtual Color DisabledTopColor { get; set; }
        public virtual Color DisabledBottomColor { get; set; }
        public virtual Color DisabledGradientTopColor { get; set; }
        public virtual Color DisabledGradientBottomColor { get; set; }
        public virtual Color DisabledBorderTopColor { get; set; }
        public virtual Color DisabledBorderBottomColor { get; set; }
        public virtual Color DisabledBorderGradientTopColor { get; set; }
        public virtual Color DisabledBorderGradientBottomColor { get; set; }
        public virtual Color FontColorDark { get; set; }
        public virtual Color PressedFontColorDark { get; set; }
        public virtual Color MouseDownFontColorDark { get; set; }
        public virtual Color MouseUpFontColorDark { get; set; }
        public virtual Color DisabledFontColorDark { get; set; }
        public virtual Color BackgroundGradientTopColorDark { get; set; }
        public virtual Color BackgroundGradientBottomColorDark { get; set; }
        public virtual Color BorderGradientTopColorDark { get; set; }
        public virtual Color BorderGradientBottomColorDark { get; set; }
        public virtual Color BorderDefaultColorDark { get; set; }
        public virtual Color BorderTopColorDark { get; set; }
        public virtual Color BorderBottomColorDark { get; set; }
        public virtual Color BackgroundTopColorDark { get; set; }
        public virtual Color BackgroundBottomColorDark { get; set; }
        public virtual Color DisabledTopColorDark { get; set; }
        public virtual Color DisabledBottomColorDark { get; set; }
        public virtual Color DisabledGradientTopColorDark { get; set; }
        public virtual Color DisabledGradientBottomColorDark { get; set; }
        public virtual Color DisabledBorderTopColorDark { get; set; }
        public virtual Color DisabledBorderBottomColorDark { get; set; }
        public virtual Color DisabledBorderGradientTopColorDark { get; set; }
        public virtual Color DisabledBorderGradientBottomColorDark { get; set; }
        public virtual Color FontColorDarkDark { get; set; }
        public virtual Color PressedFontColorDarkDark { get; set; }
        public virtual Color MouseDownFontColorDarkDark { get; set; }
        public virtual Color MouseUpFontColorDarkDark { get; set; }
        public virtual Color DisabledFontColorDarkDark { get; set; }
        public virtual Color BackgroundGradientTopColorDarkDark { get; set; }
        public virtual Color BackgroundGradientBottomColorDarkDark { get; set; }
        public virtual Color BorderGradientTopColorDarkDark { get; set; }
        public virtual Color BorderGradientBottomColorDarkDark { get; set; }
        public virtual Color BorderDefaultColorDarkDark { get; set; }
        public virtual Color BorderTopColorDarkDark { get; set; }
        public virtual Color BorderBottomColorDarkDark { get; set; }
        public virtual Color BackgroundTopColorDarkDark { get; set; }
        public virtual Color BackgroundBottomColorDarkDark { get; set; }
        public virtual Color DisabledTopColorDarkDark { get; set; }
        public virtual Color DisabledBottomColorDarkDark { get; set; }
        public virtual Color DisabledGradientTopColorDarkDark { get; set; }
        public virtual Color DisabledGradientBottomColorDarkDark { get; set; }
        public virtual Color DisabledBorderTopColorDarkDark { get; set; }
        public virtual Color DisabledBorderBottomColorDarkDark { get; set; }
        public virtual Color DisabledBorderGradientTopColorDarkDark { get; set; }
        public virtual Color DisabledBorderGradientBottomColorDarkDark { get; set; }
        public virtual Color FontColorSecondary { get; set; }
        public virtual Color PressedFontColorSecondary { get; set; }
        public virtual Color MouseDownFontColorSecondary { get; set; }
        public virtual Color MouseUpFontColorSecondary { get; set; }
        public virtual Color DisabledFontColorSecondary { get; set; }
        public virtual Color BackgroundGradientTopColorSecondary { get; set; }
        public virtual Color BackgroundGradientBottomColorSecondary { get; set; }
        public virtual Color BorderGradientTopColorSecondary { get; set; }
        public virtual Color BorderGradientBottomColorSecondary { get; set; }
        public virtual Color BorderDefaultColorSecondary { get; set; }
        public virtual Color BorderTopColorSecondary { get; set; }
        public virtual Color BorderBottomColorSecondary { get; set; }
        public virtual Color BackgroundTopColorSecondary { get; set; }
        public virtual Color BackgroundBottomColorSecondary { get; set; }
        public virtual Color DisabledTopColorSecondary { get; set; }
        public virtual Color DisabledBottomColorSecondary { get; set; }
        public virtual Color DisabledGradientTopColorSecondary { get; set; }
        public virtual Color DisabledGradientBottomColorSecondary { get; set; }
        public virtual Color DisabledBorderTopColorSecondary { get; set; }
        public virtual Color DisabledBorderBottomColorSecondary { get; set; }
        public virtual Color DisabledBorderGradientTopColorSecondary { get; set; }
        public virtual Color DisabledBorderGradientBottomColorSecondary { get; set; }
        public virtual Color FontColorInfo { get; set; }
        public virtual Color PressedFontColorInfo { get; set; }
        public virtual Color MouseDownFontColorInfo { get; set; }
        public virtual Color MouseUpFontColorInfo { get; set; }
        public virtual Color DisabledFontColorInfo { get; set; }
        public virtual Color BackgroundGradientTopColorInfo { get; set; }
        public virtual Color BackgroundGradientBottomColorInfo { get; set; }
        public virtual Color BorderGradientTopColorInfo { get; set; }
        public virtual Color BorderGradientBottomColorInfo { get; set; }
        public virtual Color BorderDefaultColorInfo { get; set; }
        public virtual Color BorderTopColorInfo { get; set; }
        public virtual Color BorderBottomColorInfo { get; set; }
        public virtual Color BackgroundTopColorInfo { get; set; }
        public virtual Color BackgroundBottomColorInfo { get; set; }
        public virtual Color DisabledTopColorInfo { get; set; }
        public virtual Color DisabledBottomColorInfo { get; set; }
        public virtual Color DisabledGradientTopColorInfo { get; set; }
        public virtual Color DisabledGradientBottomColorInfo { get; set; }
        public virtual Color DisabledBorderTopColorInfo { get; set; }
        public virtual Color DisabledBorderBottomColorInfo { get; set; }
        public virtual Color DisabledBorderGradientTopColorInfo { get; set; }
        public virtual Color DisabledBorderGradientBottomColorInfo { get; set; }
        public virtual Color FontColorSuccess { get; set; }
        public virtual Color PressedFontColorSuccess { get; set; }
        public virtual Color MouseDownFontColorSuccess { get; set; }
        public virtual Color MouseUpFontColorSuccess { get; set; }
        public virtual Color DisabledFontColorSuccess { get; set; }
        public virtual Color BackgroundGradientTopColorSuccess { get; set; }
        public virtual Color BackgroundGradientBottomColorSuccess { get; set; }
        public virtual Color BorderGradientTopColorSuccess { get; set; }
        public virtual Color BorderGradientBottomColorSuccess { get; set; }
        public virtual Color BorderDefaultColorSuccess { get; set; }
        public virtual Color BorderTopColorSuccess { get; set; }
        public virtual Color BorderBottomColorSuccess { get; set; }
        public virtual Color BackgroundTopColorSuccess { get; set; }
        public virtual Color BackgroundBottomColorSuccess { get; set; }
        public virtual Color DisabledTopColorSuccess { get; set; }
        public virtual Color DisabledBottomColorSuccess { get; set; }
        public virtual Color DisabledGradientTopColorSuccess { get; set; }
        public virtual Color DisabledGradientBottomColorSuccess { get; set; }
        public virtual Color DisabledBorderTopColorSuccess { get; set; }
        public virtual Color DisabledBorderBottomColorSuccess { get; set; }
        public virtual Color DisabledBorderGradientTopColorSuccess { get; set; }
        public virtual Color DisabledBorderGradientBottomColorSuccess { get; set; }
        public virtual Color FontColorWarning { get; set; }
        public virtual Color PressedFontColorWarning { get; set; }
        public virtual Color MouseDownFontColorWarning { get; set; }
        public virtual Color MouseUpFontColorWarning { get; set; }
        public virtual Color DisabledFontColorWarning { get; set; }
        public virtual Color BackgroundGradientTopColorWarning { get; set; }
        public virtual Color BackgroundGradientBottomColorWarning { get; set; }
        public virtual Color BorderGradientTopColorWarning { get; set; }
        public virtual Color BorderGradientBottomColorWarning { get; set; }
        public virtual Color BorderDefaultColorWarning { get; set; }
        public virtual Color BorderTopColorWarning { get; set; }
        public virtual Color BorderBottomColorWarning { get; set; }
        public virtual Color BackgroundTopColorWarning { get; set; }
        public virtual Color BackgroundBottomColorWarning { get; set; }
        public virtual Color DisabledTopColorWarning { get; set; }
        public virtual Color DisabledBottomColorWarning { get; set; }
        public virtual Color DisabledGradientTopColorWarning { get; set; }
        public virtual Color DisabledGradientBottomColorWarning { get; set; }
        public virtual Color DisabledBorderTopColorWarning { get; set; }
        public virtual Color DisabledBorderBottomColorWarning { get; set; }
        public virtual Color DisabledBorderGradientTopColorWarning { get; set; }
        public virtual Color DisabledBorderGradientBottomColorWarning { get; set; }
        public virtual Color FontColorDanger { get; set; }
        public virtual Color PressedFontColorDanger { get; set; }
        public virtual Color MouseDownFontColorDanger { get; set; }
        public virtual Color MouseUpFontColorDanger { get; set; }
        public virtual Color DisabledFontColorDanger { get; set; }
        public virtual Color BackgroundGradientTopColorDanger { get; set; }
        public virtual Color BackgroundGradientBottomColorDanger { get; set; }
        public virtual Color BorderGradientTopColorDanger { get; set; }
        public virtual Color BorderGradientBottomColorDanger { get; set; }
        public virtual Color BorderDefaultColorDanger { get; set; }
        public virtual Color BorderTopColorDanger { get; set; }
        public virtual Color BorderBottomColorDanger { get; set; }
        public virtual Color BackgroundTopColorDanger { get; set; }
        public virtual Color BackgroundBottomColorDanger { get; set; }
        public virtual Color DisabledTopColorDanger { get; set; }
        public virtual Color DisabledBottomColorDanger { get; set; }
        public virtual Color DisabledGradientTopColorDanger { get; set; }
        public virtual Color DisabledGradientBottomColorDanger { get; set; }
        public virtual Color DisabledBorderTopColorDanger { get; set; }
        public virtual Color DisabledBorderBottomColorDanger { get; set; }
        public virtual Color DisabledBorderGradientTopColorDanger { get; set; }
        public virtual Color DisabledBorderGradientBottomColorDanger { get; set; }
        /// <summary>
        /// Tab colors and formats, filled by the constructor's tab block from literals rather than
        /// from the title bar palette.
        /// </summary>
        public virtual Color TabControlBackColor { get; set; }
        public virtual Color TabControlBorderColor { get; set; }
        public virtual Color TabPageBackColor { get; set; }
        public virtual Color TabPageBorderColor { get; set; }
        public virtual Color TabButtonForeColor { get; set; }
        public virtual Color TabButtonGradientTopBackColor { get; set; }
        public virtual Color TabButtonGradientBottomBackColor { get; set; }
        public virtual Color TabButtonSelectedForeColor { get; set; }
        public virtual Color TabButtonSelectedGradientTopBackColor { get; set; }
        public virtual Color TabButtonSelectedGradientBottomBackColor { get; set; }
        public virtual StringFormat TabButtonTextFormat { get; set; }
        public virtual StringFormat TabButtonTextFormatRightToLeft { get; set; }
        /// <summary>
        /// Grid colors; the header and row colors are copies of title bar values taken at
        /// construction.
        /// </summary>
        public virtual Color GridHeaderBackColor { get; set; }
        public virtual Color GridHeaderForeColor { get; set; }
        public virtual Color GridEvenRowBackColor { get; set; }
        public virtual Color GridOddRowBackColor { get; set; }
        public virtual Color GridRowForeColor { get; set; }
        public virtual Color GridRowEditableCellBackColor { get; set; }
        public virtual Color GridRowEditableCellForeColor { get; set; }
        public virtual Color GridFooterBackColor { get; set; }
        public virtual Color GridFooterForeColor { get; set; }

        #endregion ITheme


        #region Math helpers

        /// <summary>
        /// Reads only the low 24 bits as red, green and blue, so any value in the top byte is
        /// ignored and the result is always fully opaque. Callers wanting transparency wrap the
        /// result in Color.FromArgb(alpha, color), as the flat button colors do.
        /// </summary>
        protected Color ToColor(int argb)
        {
            // Masks out each byte and shifts it down. For example 0x123456 gives red (0x120000 >>
            // 16) = 18, green (0x3400 >> 8) = 52 and blue 0x56 = 86.
            return Color.FromArgb((argb & 0xFF0000) >> 16, (argb & 0x00FF00) >> 8, argb & 0x0000FF);
        }

        /// <summary>
        /// Maps 0 to 100 onto 0 to 255 by scaling and truncating, so 50 gives 127 rather than 128.
        /// Values outside 0 to 100 give results outside the byte range, which Color.FromArgb
        /// rejects with an exception when used as alpha.
        /// </summary>
        protected int PercentageToColorComponent(int percentage)
        {
            // Dividing by 100d forces floating-point division. With integer division any
            // percentage below 100 would become 0 before scaling.
            return (int)((percentage / 100d) * 0xFF);
        }

        #endregion
    }

}

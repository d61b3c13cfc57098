/*
 * Declares everything a theme must expose so drawing code can read it from one object: a name,
 * integer sizes and codes, GDI+ drawing objects and a large palette of colours. Every member is a
 * read-write property, so the contract fixes no values; an implementation chooses them, and any
 * holder of the reference can change them while the program runs. Color members are
 * System.Drawing.Color structs and are returned as copies, while Brush, Pen, Font, StringFormat
 * and the float array are references. Most colours repeat one 22-member pattern across ten
 * variants, so a theme supplies 220 of them from those blocks alone.
 */
using System.Drawing;

namespace ElteRio.IntegrationKit
{
    /// <summary>
    /// There are no methods or events, so the contract gives no way to learn that a setter changed
    /// a value; code that read a value earlier keeps the old one until it reads the property again.
    /// </summary>
    public interface ITheme
    {
        //#################################### Various constants

        string ThemeName { get; set; }

        /// <summary>
        /// These integers are properties, not const fields, so each theme instance carries its own
        /// values and callers must read them from the theme instance they draw with.
        /// </summary>
        int SYSTEM_ICON_WIDTH { get; set; }
        int SYSTEM_ICON_HEIGHT { get; set; }
        /// <summary>
        /// This is the only array-typed member, so the getter hands back an array reference;
        /// whether changing an element alters the theme's own data depends on the implementation.
        /// The type also allows null or an empty array.
        /// </summary>
        float[] FOCUS_RECT_PATTERN { get; set; }

        /// <summary>
        /// These are the only unsigned integers here, so combining the two, for example with |,
        /// stays uint and needs no cast.
        /// </summary>
        uint TPM_LEFTALIGN { get; set; }
        uint TPM_RETURNCMD { get; set; }

        /// <summary>
        /// There are eight codes, named for four sides and four corners. Because they are
        /// properties, they cannot serve as C# case labels, which must be constants, so code
        /// matching a value against them needs if/else or switch patterns with when clauses.
        /// </summary>
        int WMSZ_TOP { get; set; }
        int WMSZ_TOPLEFT { get; set; }
        int WMSZ_TOPRIGHT { get; set; }
        int WMSZ_LEFT { get; set; }
        int WMSZ_RIGHT { get; set; }
        int WMSZ_BOTTOM { get; set; }
        int WMSZ_BOTTOMLEFT { get; set; }
        int WMSZ_BOTTOMRIGHT { get; set; }

        /// <summary>
        /// These are hit-test codes for the same eight sides and corners plus the caption. Like the
        /// group above, they are run-time values, so case labels cannot use them, and nothing in
        /// the type makes them distinct from one another.
        /// </summary>
        int HTBOTTOMLEFT { get; set; }
        int HTBOTTOMRIGHT { get; set; }
        int HTLEFT { get; set; }
        int HTRIGHT { get; set; }
        int HTBOTTOM { get; set; }
        int HTTOP { get; set; }
        int HTTOPLEFT { get; set; }
        int HTTOPRIGHT { get; set; }
        int HTCAPTION { get; set; }
        /// <summary>
        /// There are two message identifiers here, and the type does not tie HTCAPTION or any other
        /// code to either of them, so any pairing happens in the code that reads them.
        /// </summary>
        int WM_NCLBUTTONDOWN { get; set; }
        int WM_SYSCOMMAND { get; set; }

        /// <summary>
        /// These are frame measures as plain ints. The type allows zero or negative values, so
        /// layout code that subtracts or divides by them gets no range check from the contract.
        /// </summary>
        int BORDER_WIDTH { get; set; }
        int FORM_PADDING { get; set; }
        int TITLE_BAR_HEIGHT { get; set; }
        int TITLE_BAR_BUTTON_WIDTH { get; set; }

        int MONITOR_DEFAULTTONEAREST { get; set; }

        /// <summary>
        /// Both title bar gradient colours are given as Color values. Only the second has a Brush
        /// counterpart below, so the first reaches drawing code only as a Color.
        /// </summary>
        Color FormTitlebarFillGradientColor1 { get; set; }
        Color FormTitlebarFillGradientColor2 { get; set; }
        /// <summary>
        /// This brush is tied to FormTitlebarFillGradientColor2 by name only. The two are separate
        /// properties, so the contract alone does not guarantee that setting one updates the other.
        /// </summary>
        Brush FormTitlebarFillGradientColor2Brush { get; set; }
        Color FormBackgroundFillColor { get; set; }
        /// <summary>
        /// Pen and Brush wrap native GDI+ resources and implement IDisposable, but ITheme does not
        /// extend IDisposable. The contract therefore leaves open who disposes an object when a
        /// setter replaces it, or when the theme is dropped.
        /// </summary>
        Pen FormBorderPen { get; set; }
        Pen FormBackgroundPen { get; set; }
        Brush FormBackgroundBrush { get; set; }

        /// <summary>
        /// The hover and pressed shades are each given twice, as a Color and as a Brush. As with
        /// the title bar pair, keeping each Brush in step with its Color is left to the
        /// implementation.
        /// </summary>
        Color FlatButtonBackgroundHoverLightColor { get; set; }
        Brush FlatButtonBackgroundHoverLightBrush { get; set; }
        Color FlatButtonBackgroundPressedLightColor { get; set; }
        Brush FlatButtonBackgroundPressedLightBrush { get; set; }

        /// <summary>
        /// The title bar text is again a Color and Brush pair, with the same independence between
        /// the two members.
        /// </summary>
        Color TitlebarTextColor { get; set; }
        Brush TitlebarTextBrush { get; set; }
        /// <summary>
        /// There are two separate StringFormat objects, one for left-to-right and one for
        /// right-to-left text. The reader chooses between them. A StringFormat is a reference, so
        /// changing properties on an instance affects every caller holding that same instance.
        /// </summary>
        StringFormat TitlebarTextFormat { get; set; }
        StringFormat TitlebarTextFormatRightToLeft { get; set; }
        /// <summary>
        /// Font is another IDisposable GDI+ object with the same open disposal question. The wrap
        /// setting that follows is the only bool member of the interface.
        /// </summary>
        Font TitlebarTextFont { get; set; }
        bool TitlebarTextWrap { get; set; }

        /// <summary>
        /// The menu strip gradient ends are plain Color values with no Brush counterparts, so code
        /// filling with them has to build its own brush.
        /// </summary>
        Color MenuStripForeColor { get; set; }
        Color MenuStripGradientBegin { get; set; }
        Color MenuStripGradientEnd { get; set; }

        /// <summary>
        /// Every menu item state has its own Color. Pressed has three gradient stops, Begin, Middle
        /// and End, while Selected has two, so a theme must supply each stop separately.
        /// </summary>
        Color MenuItemForeColor { get; set; }
        Color MenuItemBackColor { get; set; }
        Color MenuItemPressedGradientBegin { get; set; }
        Color MenuItemPressedGradientMiddle { get; set; }
        Color MenuItemPressedGradientEnd { get; set; }
        Color MenuItemSelectedGradientBegin { get; set; }
        Color MenuItemSelectedGradientEnd { get; set; }
        Color MenuItemSelected { get; set; }
        Color MenuBorder { get; set; }
        Color MenuItemBorder { get; set; }

        /// <summary>
        /// This is a long run of independent Color values for margins, checked, pressed and
        /// selected buttons, checks, grips, overflow and separators. Changing a Begin colour leaves
        /// its Middle and End untouched, and equal stops are allowed.
        /// </summary>
        Color ImageMarginGradientBegin { get; set; }
        Color ImageMarginGradientMiddle { get; set; }
        Color ImageMarginGradientEnd { get; set; }
        Color ButtonCheckedGradientBegin { get; set; }
        Color ButtonCheckedGradientMiddle { get; set; }
        Color ButtonCheckedGradientEnd { get; set; }
        Color ButtonCheckedHighlight { get; set; }
        Color ButtonCheckedHighlightBorder { get; set; }
        Color ButtonPressedBorder { get; set; }
        Color ButtonPressedGradientBegin { get; set; }
        Color ButtonPressedGradientMiddle { get; set; }
        Color ButtonPressedGradientEnd { get; set; }
        Color ButtonPressedHighlight { get; set; }
        Color ButtonPressedHighlightBorder { get; set; }
        Color ButtonSelectedBorder { get; set; }
        Color ButtonSelectedGradientBegin { get; set; }
        Color ButtonSelectedGradientMiddle { get; set; }
        Color ButtonSelectedGradientEnd { get; set; }
        Color ButtonSelectedHighlight { get; set; }
        Color ButtonSelectedHighlightBorder { get; set; }
        Color CheckBackground { get; set; }
        Color CheckPressedBackground { get; set; }
        Color CheckSelectedBackground { get; set; }
        Color GripDark { get; set; }
        Color GripLight { get; set; }
        Color ImageMarginRevealedGradientBegin { get; set; }
        Color ImageMarginRevealedGradientMiddle { get; set; }
        Color ImageMarginRevealedGradientEnd { get; set; }
        Color OverflowButtonGradientBegin { get; set; }
        Color OverflowButtonGradientMiddle { get; set; }
        Color OverflowButtonGradientEnd { get; set; }
        Color RaftingContainerGradientBegin { get; set; }
        Color RaftingContainerGradientEnd { get; set; }
        Color SeparatorDark { get; set; }
        Color SeparatorLight { get; set; }

        /// <summary>
        /// The tool strip and its panels each take their own gradient stops, and the strip itself
        /// has three.
        /// </summary>
        Color ToolStripForeColor { get; set; }
        Color ToolStripBorder { get; set; }
        Color ToolStripContentPanelGradientBegin { get; set; }
        Color ToolStripContentPanelGradientEnd { get; set; }
        Color ToolStripDropDownBackground { get; set; }
        Color ToolStripPanelGradientBegin { get; set; }
        Color ToolStripPanelGradientEnd { get; set; }
        Color ToolStripGradientBegin { get; set; }
        Color ToolStripGradientMiddle { get; set; }
        Color ToolStripGradientEnd { get; set; }

        /// <summary>
        /// The status strip takes one fore colour and a two-stop gradient.
        /// </summary>
        Color StatusStripForeColor { get; set; }
        Color StatusStripGradientBegin { get; set; }
        Color StatusStripGradientEnd { get; set; }

        /// <summary>
        /// This back and fore colour pair is shared by labels.
        /// </summary>
        Color LabelBackColor { get; set; }
        Color LabelForeColor { get; set; }

        /// <summary>
        /// This is the first of ten blocks that repeat the same 22 suffixes and differ only in a
        /// trailing variant: LightLight, Light, none, Dark, DarkDark, Secondary, Info, Success,
        /// Warning and Danger. The 22 are: 5 font colours (normal, pressed, mouse down, mouse up,
        /// disabled), then 17 fill and border colours as top/bottom or gradient pairs, plus one
        /// default border. That gives 10 × 22 = 220 members.
        /// </summary>
        Color FontColorLightLight { get; set; }
        Color PressedFontColorLightLight { get; set; }
        Color MouseDownFontColorLightLight { get; set; }
        Color MouseUpFontColorLightLight { get; set; }
        Color DisabledFontColorLightLight { get; set; }
        Color BackgroundGradientTopColorLightLight { get; set; }
        Color BackgroundGradientBottomColorLightLight { get; set; }
        Color BorderGradientTopColorLightLight { get; set; }
        Color BorderGradientBottomColorLightLight { get; set; }
        Color BorderDefaultColorLightLight { get; set; }
        Color BorderTopColorLightLight { get; set; }
        Color BorderBottomColorLightLight { get; set; }
        Color BackgroundTopColorLightLight { get; set; }
        Color BackgroundBottomColorLightLight { get; set; }
        Color DisabledTopColorLightLight { get; set; }
        Color DisabledBottomColorLightLight { get; set; }
        Color DisabledGradientTopColorLightLight { get; set; }
        Color DisabledGradientBottomColorLightLight { get; set; }
        Color DisabledBorderTopColorLightLight { get; set; }
        Color DisabledBorderBottomColorLightLight { get; set; }
        Color DisabledBorderGradientTopColorLightLight { get; set; }
        Color DisabledBorderGradientBottomColorLightLight { get; set; }

        /// <summary>
        /// This is the Light block with the same 22 suffixes. These members have no default bodies,
        /// so adding a suffix here without adding it to the other nine blocks leaves the variants
        /// uneven, and every implementing class must add the new property too.
        /// </summary>
        Color FontColorLight { get; set; }
        Color PressedFontColorLight { get; set; }
        Color MouseDownFontColorLight { get; set; }
        Color MouseUpFontColorLight { get; set; }
        Color DisabledFontColorLight { get; set; }
        Color BackgroundGradientTopColorLight { get; set; }
        Color BackgroundGradientBottomColorLight { get; set; }
        Color BorderGradientTopColorLight { get; set; }
        Color BorderGradientBottomColorLight { get; set; }
        Color BorderDefaultColorLight { get; set; }
        Color BorderTopColorLight { get; set; }
        Color BorderBottomColorLight { get; set; }
        Color BackgroundTopColorLight { get; set; }
        Color BackgroundBottomColorLight { get; set; }
        Color DisabledTopColorLight { get; set; }
        Color DisabledBottomColorLight { get; set; }
        Color DisabledGradientTopColorLight { get; set; }
        Color DisabledGradientBottomColorLight { get; set; }
        Color DisabledBorderTopColorLight { get; set; }
        Color DisabledBorderBottomColorLight { get; set; }
        Color DisabledBorderGradientTopColorLight { get; set; }
        Color DisabledBorderGradientBottomColorLight { get; set; }

        /// <summary>
        /// This is the base block, with no trailing variant. Its names, such as FontColor and
        /// BorderTopColor, are the bare suffixes the other nine blocks extend.
        /// </summary>
        Color FontColor { get; set; }
        Color PressedFontColor { get; set; }
        Color MouseDownFontColor { get; set; }
        Color MouseUpFontColor { get; set; }
        Color DisabledFontColor { get; set; }
        Color BackgroundGradientTopColor { get; set; }
        Color BackgroundGradientBottomColor { get; set; }
        Color BorderGradientTopColor { get; set; }
        Color BorderGradientBottomColor { get; set; }
        Color BorderDefaultColor { get; set; }
        Color BorderTopColor { get; set; }
        Color BorderBottomColor { get; set; }
        Color BackgroundTopColor { get; set; }
        Color BackgroundBottomColor { get; set; }
        Color DisabledTopColor { get; set; }
        Color DisabledBottomColor { get; set; }
        Color DisabledGradientTopColor { get; set; }
        Color DisabledGradientBottomColor { get; set; }
        Color DisabledBorderTopColor { get; set; }
        Color DisabledBorderBottomColor { get; set; }
        Color DisabledBorderGradientTopColor { get; set; }
        Color DisabledBorderGradientBottomColor { get; set; }

        /// <summary>
        /// This is the Dark block, following the same 22-suffix layout as the Light block.
        /// </summary>
        Color FontColorDark { get; set; }
        Color PressedFontColorDark { get; set; }
        Color MouseDownFontColorDark { get; set; }
        Color MouseUpFontColorDark { get; set; }
        Color DisabledFontColorDark { get; set; }
        Color BackgroundGradientTopColorDark { get; set; }
        Color BackgroundGradientBottomColorDark { get; set; }
        Color BorderGradientTopColorDark { get; set; }
        Color BorderGradientBottomColorDark { get; set; }
        Color BorderDefaultColorDark { get; set; }
        Color BorderTopColorDark { get; set; }
        Color BorderBottomColorDark { get; set; }
        Color BackgroundTopColorDark { get; set; }
        Color BackgroundBottomColorDark { get; set; }
        Color DisabledTopColorDark { get; set; }
        Color DisabledBottomColorDark { get; set; }
        Color DisabledGradientTopColorDark { get; set; }
        Color DisabledGradientBottomColorDark { get; set; }
        Color DisabledBorderTopColorDark { get; set; }
        Color DisabledBorderBottomColorDark { get; set; }
        Color DisabledBorderGradientTopColorDark { get; set; }
        Color DisabledBorderGradientBottomColorDark { get; set; }

        /// <summary>
        /// This is the DarkDark block, again with the same 22 suffixes.
        /// </summary>
        Color FontColorDarkDark{ get; set; }
        Color PressedFontColorDarkDark { get; set; }
        Color MouseDownFontColorDarkDark { get; set; }
        Color MouseUpFontColorDarkDark { get; set; }
        Color DisabledFontColorDarkDark { get; set; }
        Color BackgroundGradientTopColorDarkDark { get; set; }
        Color BackgroundGradientBottomColorDarkDark { get; set; }
        Color BorderGradientTopColorDarkDark { get; set; }
        Color BorderGradientBottomColorDarkDark { get; set; }
        Color BorderDefaultColorDarkDark { get; set; }
        Color BorderTopColorDarkDark { get; set; }
        Color BorderBottomColorDarkDark { get; set; }
        Color BackgroundTopColorDarkDark { get; set; }
        Color BackgroundBottomColorDarkDark { get; set; }
        Color DisabledTopColorDarkDark { get; set; }
        Color DisabledBottomColorDarkDark { get; set; }
        Color DisabledGradientTopColorDarkDark { get; set; }
        Color DisabledGradientBottomColorDarkDark { get; set; }
        Color DisabledBorderTopColorDarkDark { get; set; }
        Color DisabledBorderBottomColorDarkDark { get; set; }
        Color DisabledBorderGradientTopColorDarkDark { get; set; }
        Color DisabledBorderGradientBottomColorDarkDark { get; set; }

        /// <summary>
        /// This is the Secondary block. From here on the variants are named by role rather than by
        /// shade, but the 22 suffixes are unchanged.
        /// </summary>
        Color FontColorSecondary { get; set; }
        Color PressedFontColorSecondary { get; set; }
        Color MouseDownFontColorSecondary { get; set; }
        Color MouseUpFontColorSecondary { get; set; }
        Color DisabledFontColorSecondary { get; set; }
        Color BackgroundGradientTopColorSecondary { get; set; }
        Color BackgroundGradientBottomColorSecondary { get; set; }
        Color BorderGradientTopColorSecondary { get; set; }
        Color BorderGradientBottomColorSecondary { get; set; }
        Color BorderDefaultColorSecondary { get; set; }
        Color BorderTopColorSecondary { get; set; }
        Color BorderBottomColorSecondary { get; set; }
        Color BackgroundTopColorSecondary { get; set; }
        Color BackgroundBottomColorSecondary { get; set; }
        Color DisabledTopColorSecondary { get; set; }
        Color DisabledBottomColorSecondary { get; set; }
        Color DisabledGradientTopColorSecondary { get; set; }
        Color DisabledGradientBottomColorSecondary { get; set; }
        Color DisabledBorderTopColorSecondary { get; set; }
        Color DisabledBorderBottomColorSecondary { get; set; }
        Color DisabledBorderGradientTopColorSecondary { get; set; }
        Color DisabledBorderGradientBottomColorSecondary { get; set; }

        /// <summary>
        /// This is the Info block, with the same 22 suffixes.
        /// </summary>
        Color FontColorInfo { get; set; }
        Color PressedFontColorInfo { get; set; }
        Color MouseDownFontColorInfo { get; set; }
        Color MouseUpFontColorInfo { get; set; }
        Color DisabledFontColorInfo { get; set; }
        Color BackgroundGradientTopColorInfo { get; set; }
        Color BackgroundGradientBottomColorInfo { get; set; }
        Color BorderGradientTopColorInfo { get; set; }
        Color BorderGradientBottomColorInfo { get; set; }
        Color BorderDefaultColorInfo { get; set; }
        Color BorderTopColorInfo { get; set; }
        Color BorderBottomColorInfo { get; set; }
        Color BackgroundTopColorInfo { get; set; }
        Color BackgroundBottomColorInfo { get; set; }
        Color DisabledTopColorInfo { get; set; }
        Color DisabledBottomColorInfo { get; set; }
        Color DisabledGradientTopColorInfo { get; set; }
        Color DisabledGradientBottomColorInfo { get; set; }
        Color DisabledBorderTopColorInfo { get; set; }
        Color DisabledBorderBottomColorInfo { get; set; }
        Color DisabledBorderGradientTopColorInfo { get; set; }
        Color DisabledBorderGradientBottomColorInfo { get; set; }

        /// <summary>
        /// This is the Success block, with the same 22 suffixes.
        /// </summary>
        Color FontColorSuccess { get; set; }
        Color PressedFontColorSuccess { get; set; }
        Color MouseDownFontColorSuccess { get; set; }
        Color MouseUpFontColorSuccess { get; set; }
        Color DisabledFontColorSuccess { get; set; }
        Color BackgroundGradientTopColorSuccess { get; set; }
        Color BackgroundGradientBottomColorSuccess { get; set; }
        Color BorderGradientTopColorSuccess { get; set; }
        Color BorderGradientBottomColorSuccess { get; set; }
        Color BorderDefaultColorSuccess { get; set; }
        Color BorderTopColorSuccess { get; set; }
        Color BorderBottomColorSuccess { get; set; }
        Color BackgroundTopColorSuccess { get; set; }
        Color BackgroundBottomColorSuccess { get; set; }
        Color DisabledTopColorSuccess { get; set; }
        Color DisabledBottomColorSuccess { get; set; }
        Color DisabledGradientTopColorSuccess { get; set; }
        Color DisabledGradientBottomColorSuccess { get; set; }
        Color DisabledBorderTopColorSuccess { get; set; }
        Color DisabledBorderBottomColorSuccess { get; set; }
        Color DisabledBorderGradientTopColorSuccess { get; set; }
        Color DisabledBorderGradientBottomColorSuccess { get; set; }

        /// <summary>
        /// This is the Warning block, with the same 22 suffixes.
        /// </summary>
        Color FontColorWarning { get; set; }
        Color PressedFontColorWarning { get; set; }
        Color MouseDownFontColorWarning { get; set; }
        Color MouseUpFontColorWarning { get; set; }
        Color DisabledFontColorWarning { get; set; }
        Color BackgroundGradientTopColorWarning { get; set; }
        Color BackgroundGradientBottomColorWarning { get; set; }
        Color BorderGradientTopColorWarning { get; set; }
        Color BorderGradientBottomColorWarning { get; set; }
        Color BorderDefaultColorWarning { get; set; }
        Color BorderTopColorWarning { get; set; }
        Color BorderBottomColorWarning { get; set; }
        Color BackgroundTopColorWarning { get; set; }
        Color BackgroundBottomColorWarning { get; set; }
        Color DisabledTopColorWarning { get; set; }
        Color DisabledBottomColorWarning { get; set; }
        Color DisabledGradientTopColorWarning { get; set; }
        Color DisabledGradientBottomColorWarning { get; set; }
        Color DisabledBorderTopColorWarning { get; set; }
        Color DisabledBorderBottomColorWarning { get; set; }
        Color DisabledBorderGradientTopColorWarning { get; set; }
        Color DisabledBorderGradientBottomColorWarning { get; set; }

        /// <summary>
        /// This is the Danger block, the last of the ten, with the same 22 suffixes.
        /// </summary>
        Color FontColorDanger { get; set; }
        Color PressedFontColorDanger { get; set; }
        Color MouseDownFontColorDanger { get; set; }
        Color MouseUpFontColorDanger { get; set; }
        Color DisabledFontColorDanger { get; set; }
        Color BackgroundGradientTopColorDanger { get; set; }
        Color BackgroundGradientBottomColorDanger { get; set; }
        Color BorderGradientTopColorDanger { get; set; }
        Color BorderGradientBottomColorDanger { get; set; }
        Color BorderDefaultColorDanger { get; set; }
        Color BorderTopColorDanger { get; set; }
        Color BorderBottomColorDanger { get; set; }
        Color BackgroundTopColorDanger { get; set; }
        Color BackgroundBottomColorDanger { get; set; }
        Color DisabledTopColorDanger { get; set; }
        Color DisabledBottomColorDanger { get; set; }
        Color DisabledGradientTopColorDanger { get; set; }
        Color DisabledGradientBottomColorDanger { get; set; }
        Color DisabledBorderTopColorDanger { get; set; }
        Color DisabledBorderBottomColorDanger { get; set; }
        Color DisabledBorderGradientTopColorDanger { get; set; }
        Color DisabledBorderGradientBottomColorDanger { get; set; }

        /// <summary>
        /// The tab control, pages and buttons each get separate colours. Normal and selected tab
        /// buttons each take a top/bottom gradient pair and a fore colour.
        /// </summary>
        Color TabControlBackColor { get; set; }
        Color TabControlBorderColor { get; set; }
        Color TabPageBackColor { get; set; }
        Color TabPageBorderColor { get; set; }
        Color TabButtonGradientTopBackColor { get; set; }
        Color TabButtonGradientBottomBackColor { get; set; }
        Color TabButtonForeColor { get; set; }
        Color TabButtonSelectedGradientTopBackColor { get; set; }
        Color TabButtonSelectedGradientBottomBackColor { get; set; }
        Color TabButtonSelectedForeColor { get; set; }
        /// <summary>
        /// This fully qualified System.Drawing.StringFormat is the same type as the unqualified
        /// StringFormat above, because the file imports System.Drawing. The LTR/RTL pair works like
        /// the title bar pair.
        /// </summary>
        System.Drawing.StringFormat TabButtonTextFormat { get; set; }
        System.Drawing.StringFormat TabButtonTextFormatRightToLeft { get; set; }

        /// <summary>
        /// Even and odd rows have separate back colours, while row text has one fore colour.
        /// Editable cells and the footer each get their own back and fore pair.
        /// </summary>
        Color GridHeaderBackColor { get; set; }
        Color GridHeaderForeColor { get; set; }
        Color GridEvenRowBackColor { get; set; }
        Color GridOddRowBackColor { get; set; }
        Color GridRowForeColor { get; set; }
        Color GridRowEditableCellBackColor { get; set; }
        Color GridRowEditableCellForeColor { get; set; }
        Color GridFooterBackColor { get; set; }
        Color GridFooterForeColor { get; set; }
    }
}

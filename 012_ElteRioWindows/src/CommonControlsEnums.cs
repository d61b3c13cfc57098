/*
 * Declares style and state enums for buttons, labels and badges, plus the content kinds a text box
 * can be limited to. Button and badge types share the same fourteen values: a five-step default
 * shade range, a five-step secondary range, then four status styles. Each member carries an
 * explicit value, so saved integers depend on these numbers, not on declaration order.
 */
using System;

namespace ElteRio.Windows
{
    #region Public Enums for CButton

    /// <summary>
    /// Finalize is an alias of Success and holds the same value 10, so the two compare equal and
    /// cannot be told apart at run time.
    /// </summary>
    public enum enButtonType
    {
        DefaultLightLight = 0,
        DefaultLight = 1,
        Default = 2,
        DefaultDark = 3,
        DefaultDarkDark = 4,
        SecondaryLightLight = 5,
        SecondaryLight = 6,
        Secondary = 7,
        SecondaryDark = 8,
        SecondaryDarkDark = 9,
        Success = 10,
        Info = 11,
        Warning = 12,
        Danger = 13,
        // names the callers use
        Finalize = Success,
    }

    public enum enButtonState
    {
        Normal = 0,
        Pressed = 1
    }

    #endregion Public Enums for CButton

    #region Public Enums for CLabel

    /// <summary>
    /// Label types have only one default and one secondary shade, numbered 0 to 5, so their
    /// integers do not line up with button or badge types; Success is 2 here but 10 there.
    /// </summary>
    public enum enLabelType
    {
        Default = 0,
        Secondary = 1,
        Success = 2,
        Info = 3,
        Warning = 4,
        Danger = 5
    }

    #endregion Public Enums for CLabel

    #region Public Enums for CBadge

    public enum enBadgeType
    {
        DefaultLightLight = 0,
        DefaultLight = 1,
        Default = 2,
        DefaultDark = 3,
        DefaultDarkDark = 4,
        SecondaryLightLight = 5,
        SecondaryLight = 6,
        Secondary = 7,
        SecondaryDark = 8,
        SecondaryDarkDark = 9,
        Success = 10,
        Info = 11,
        Warning = 12,
        Danger = 13
    }

    #endregion Public Enums for CBadge

    #region Firefly CTextBoxEx

    /// <summary>
    /// The first twelve members are Boolean and the numeric types, the rest are text rules such as
    /// Password, Email, letter case and character sets; the numeric members sit one higher than in
    /// enNumericType, so Int32 is 5 here but 4 there.
    /// </summary>
    public enum enTextBoxContentType
    {
        Boolean = 0,
        Byte = 1,
        SByte = 2,
        Int16 = 3,
        UInt16 = 4,
        Int32 = 5,
        UInt32 = 6,
        Int64 = 7,
        UInt64 = 8,
        Float = 9,
        Double = 10,
        Decimal = 11,
        Password = 12,
        Email = 13,
        UppercaseChars = 14,
        LowercaseChars = 15,
        Alphabets = 16,
        AlphaNumeric = 17,
        AllowedChars = 18,
        NotAllowedChars = 19,
        Text = 20,
        AllowedCharsCustom = 21,
        NotAllowedCharsCustom = 22
    }

    #endregion Firefly CTextBoxEx
}

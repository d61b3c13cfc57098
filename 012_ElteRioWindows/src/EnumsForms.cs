/*
 * Declares state enums for a window's control box, its caption buttons, normal or maximized state,
 * and resize direction.
 */
namespace ElteRio.Windows
{
    #region Public Enums for CControlBox

    /// <summary>
    /// Each state pairs X, Max or Min with Over or Down; None is 6 rather than 0, so a field left
    /// at its default reads as XOver.
    /// </summary>
    public enum enControlBoxButtonState
    {
        XOver = 0,
        MaxOver = 1,
        MinOver = 2,
        XDown = 3,
        MaxDown = 4,
        MinDown = 5,
        None = 6
    }

    #endregion Public Enums for CControlBox

    #region Public Enums for CCaptionButton

    public enum enCaptionButtonState
    {
        Normal = 0,
        Hover = 1,
        Pressed = 2,
        Disabled = 3
    }

    #endregion Public Enums for CCaptionButton

    #region Public Enums for CControl

    public enum enControlState
    {
        Normal = 0,
        Maximized = 1
    }

    /// <summary>
    /// None is 8, so the default value 0 means Top, not no direction.
    /// </summary>
    public enum enResizeDirection
    {
        Top = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 3,
        Left = 4,
        Right = 5,
        BottomRight = 6,
        Bottom = 7,
        None = 8
    }

    #endregion Public Enums for CControl
}

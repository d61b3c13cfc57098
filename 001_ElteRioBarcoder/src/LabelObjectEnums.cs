/*
 * Enumerations shared by label objects: element kinds, barcode symbologies, docking and alignment,
 * external field types, content kinds, caption positions, application modes and rubber-band
 * handles.
 */
using System;

namespace ElteRio.Barcoder
{
    public enum enObjectType
    {
        None,
        LineHorizontal,
        LineVertical,
        Text,
        Rectangle,
        Oval,
        Image,
        Barcode,
        Field
    }

    public enum enBarcodeType
    {
        None,
        Code11, 
        Code128,
        Code128A,
        Code128B,
        Code128C,
        Code39,
        Code39Extended,
        Code93, 
        EAN13,
        EAN8
    }
    public enum enHorizontalDocking
    { 
        Top,
        Bottom
    }

    public enum enVerticalDocking
    { 
        Left, 
        Right
    }
    public enum enAlignmentPosition
    { 
        Center,
        Left,
        Right
    }
    public enum enExternalFieldType
    {
        None, String, Integer, Decimal
    }
    public enum enContentType
    { 
        Barcode,
        Text
    }

    public enum enLabelPosition
    {
        TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight 
    }

    /// <summary>
    /// The aliases equal IntegratedFixedWorkspace, so a switch cannot have separate cases for them,
    /// and ToString may return any of the four names.
    /// </summary>
    public enum enApplicationMode
    { 
        Standalone,
        IntegratedFixedWorkspace,
        IntegratedFlexibleWorkspace,
        // names the callers use
        BarcodeSticker = IntegratedFixedWorkspace,
        DesignLabelMode = IntegratedFixedWorkspace,
        ItemLabel = IntegratedFixedWorkspace
    }

    /// <summary>
    /// The order matches RubberBand.AllBands. Band chooses its cursor from this value.
    /// </summary>
    public enum enRubberBandType
    {
        LeftTop,
        LeftMid,
        LeftBot,
        MiddleTop,
        MiddleBot,
        RightTop,
        RightMid,
        RightBot
    }
}

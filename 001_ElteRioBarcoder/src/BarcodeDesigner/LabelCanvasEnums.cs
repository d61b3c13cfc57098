/*
 * Names the kinds of canvas change (canvas appearance; object add, delete, move, resize, property
 * edit) and undo versus redo.
 */
namespace ElteRio.Barcoder.BarcodeDesigner
{
    public enum enLabelCanvasAction
    {
        CavasSizeChanged,
        CavasColorChanged,
        CavasBorderSizeChanged,
        CavasBorderColorChanged,
        CavasBorderStyleChanged,
        ObjectAdded,
        ObjectDeleted,
        ObjectMoved,
        ObjectSizeChanged,
        ObjectPropertyChanged
    }

    public enum enActionType
    {
        Undo,
        Redo
    }
}

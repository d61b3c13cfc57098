/*
 * Global event signatures for the designer: property changes before and after, object activation,
 * addition and deletion, object drags carrying a MouseTracker snapshot, and canvas activation and
 * resizing.
 */
using ElteRio.Barcoder;
using ElteRio.Barcoder.BarcodeDesigner;

public delegate void PropertyValueChanged(ILabelCanvasObject _LabelCanvasObject);
public delegate void BeforePropertyValueChanged(ILabelCanvasObject _LabelCanvasObject);

public delegate void LabelCanvasObjectActivated(ILabelCanvasObject _LabelCanvasObject);
public delegate void LabelCanvasObjectDeactivated(ILabelCanvasObject _LabelCanvasObject);

public delegate void LabelCanvasObjectAdded(ILabelCanvasObject _LabelCanvasObject);
public delegate void LabelCanvasObjectDeleted(ILabelCanvasObject _LabelCanvasObject);

/// <summary>
/// RubberBand raises this after moving its object; the tracker's MousePositionChangeX/Y hold the
/// step just applied.
/// </summary>
public delegate void LabelCanvasObjectLocationChanged(ILabelCanvasObject _LabelCanvasObject, MouseTracker  _MouseTrace);
public delegate void LabelCanvasObjectSizeChanged(ILabelCanvasObject _LabelCanvasObject, MouseTracker _MouseTrace);

public delegate void LabelDrawingCanvasActivated(LabelDrawingCanvasControl _CanvasControl);
public delegate void LabelDrawingCanvasDeActivated(LabelDrawingCanvasControl _CanvasControl);
public delegate void LabelDrawingCanvasSizeChanged(LabelDrawingCanvasControl _CanvasControl);

/*
 * Delegate signature for handlers that receive an IPropertyFloorCanvasObject floor item.
 */
using ElteRio.LinkedPOS;

public delegate void PropertyFloorCanvasObjectActivated(IPropertyFloorCanvasObject _FloorObject);

/*
 * Delegate signature for handlers that receive an IPropertyFloorDisplayObject floor item.
 */
using ElteRio.LinkedPOS;

public delegate void PropertyFloorDisplayObjectActivated(IPropertyFloorDisplayObject _FloorObject);

/*
 * Delegate signature for handlers that receive an IPropertyFloorDisplayObject floor item.
 */
using ElteRio.LinkedPOS;

public delegate void PropertyFloorDisplayObjectSelected(IPropertyFloorDisplayObject _FloorObject);

/*
 * Delegate signature for handlers that receive an IFloorDisplayObject floor item.
 */
using ElteRio.LinkedPOS;

public delegate void FloorDisplayObjectSelected(IFloorDisplayObject _FloorObject);

/*
 * Delegate signature for handlers that receive an IFloorDisplayObject floor item.
 */
using ElteRio.LinkedPOS;

public delegate void FloorDisplayObjectDoubleClicked(IFloorDisplayObject _FloorObject);

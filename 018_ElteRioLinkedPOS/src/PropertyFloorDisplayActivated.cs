/*
 * Delegate signature for handlers that receive a PropertyFloorDisplayCanvas instance.
 */
using ElteRio.LinkedPOS;

public delegate void PropertyFloorDisplayActivated(PropertyFloorDisplayCanvas _FloorCanvas);

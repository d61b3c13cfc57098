/*
 * Delegate signature for handlers that receive a FloorDisplayCanvas instance.
 */
using ElteRio.LinkedPOS;

public delegate void FloorDisplayActivated(FloorDisplayCanvas _FloorCanvas);

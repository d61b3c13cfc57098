/*
 * Delegate signature for handlers that receive a PropertyFloorDesignCanvas instance.
 */
using ElteRio.LinkedPOS;

public delegate void PropertyFloorCanvasActivated(PropertyFloorDesignCanvas _FloorCanvas);

/*
 * Delegate signature for handlers that receive a RestaurantFloorDesignCanvas instance.
 */
using ElteRio.LinkedPOS;

public delegate void RestaurantFloorCanvasActivated(RestaurantFloorDesignCanvas _FloorCanvas);

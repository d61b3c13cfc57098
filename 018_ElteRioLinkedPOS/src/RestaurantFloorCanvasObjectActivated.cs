/*
 * Delegate signature for handlers that receive an IRestaurantFloorCanvasObject floor item.
 */
using ElteRio.LinkedPOS;

public delegate void RestaurantFloorCanvasObjectActivated(IRestaurantFloorCanvasObject _FloorObject);

/*
 * Maps a floor object type to the matching canvas object on a design canvas, either as a new table
 * placed at a point or built from an existing floor object model. Types with no case, including
 * Line, yield null, so callers must check the result.
 */
namespace ElteRio.LinkedPOS
{
    public static class RestaurantFloorCanvasObjectFactory
    {
        /// <summary>
        /// Create an instance based on a factory pattern
        /// </summary>
        /// <param name="_FloorObjectType"></param>
        /// <returns></returns>
        public static IRestaurantFloorCanvasObject CreateObject(RestaurantFloorDesignCanvas _FloorCanvas, enRestaurantFloorObjectType _FloorObjectType, int _X, int _Y)
        {
            // Stays null when the type matches no case, since the switch has no default.
            IRestaurantFloorCanvasObject floorCanvasObject = null;

            switch (_FloorObjectType)
            {
                case enRestaurantFloorObjectType.RectangleTable:
                    floorCanvasObject = new FloorRectangleTable(_FloorCanvas, _X, _Y);
                    break;

                case enRestaurantFloorObjectType.OvalHorizontalTable:
                    floorCanvasObject = new FloorOvalHorizontalTable(_FloorCanvas, _X, _Y);
                    break;

                case enRestaurantFloorObjectType.OvalVerticalTable:
                    floorCanvasObject = new FloorOvalVerticalTable(_FloorCanvas, _X, _Y);
                    break;
            }

            return floorCanvasObject;
        }

        /// <summary>
        /// The model is cast with as, so one whose class does not match the given type reaches the
        /// constructor as null; the type argument, not the model's own class, picks the case.
        /// </summary>
        public static IRestaurantFloorCanvasObject CreateObject(RestaurantFloorDesignCanvas _FloorCanvas, enRestaurantFloorObjectType _FloorObjectType, IFloorObject _FloorObject)
        {
            IRestaurantFloorCanvasObject floorCanvasObject = null;

            switch (_FloorObjectType)
            {
                case enRestaurantFloorObjectType.RectangleTable:
                    floorCanvasObject = new FloorRectangleTable(_FloorCanvas, _FloorObject as RectangleTable);
                    break;

                case enRestaurantFloorObjectType.OvalHorizontalTable:
                    floorCanvasObject = new FloorOvalHorizontalTable(_FloorCanvas, _FloorObject as OvalHorizontalTable);
                    break;

                case enRestaurantFloorObjectType.OvalVerticalTable:
                    floorCanvasObject = new FloorOvalVerticalTable(_FloorCanvas, _FloorObject as OvalVerticalTable);
                    break;
                // Line has a case but creates nothing, so this overload returns null for it.
                case enRestaurantFloorObjectType.Line:
                    break;
            }

            return floorCanvasObject;
        }
    }
}

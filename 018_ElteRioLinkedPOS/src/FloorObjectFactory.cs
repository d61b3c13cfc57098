/*
 * Maps a floor object type to a new concrete object placed at the given point, with each type's
 * own default size coming from its constructor.
 */
namespace ElteRio.LinkedPOS
{
    public static class FloorObjectFactory
    {
        public static IFloorObject CreateObject(
            enRestaurantFloorObjectType _FloorObjectType,
            int _X, int _Y)
        {
            IFloorObject floorObject = null;
            switch (_FloorObjectType)
            {
                case enRestaurantFloorObjectType.RectangleTable: floorObject = new RectangleTable(_X, _Y); break;
                case enRestaurantFloorObjectType.OvalHorizontalTable: floorObject = new OvalHorizontalTable(_X, _Y); break;
                case enRestaurantFloorObjectType.OvalVerticalTable: floorObject = new OvalVerticalTable(_X, _Y); break;
                case enRestaurantFloorObjectType.Line: floorObject = new LineObject(_X, _Y); break;
            }
            // Any enum value without a case above yields null, so callers must check the result
            // before using it.
            return floorObject;
        }
    }
}

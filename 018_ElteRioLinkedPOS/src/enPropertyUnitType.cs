/*
 * Shapes a property floor unit can take, from a wall to rooms of several outlines.
 */
namespace ElteRio.LinkedPOS
{
    public enum enPropertyUnitType
    {
        /// <summary>
        /// None is value 0, the default of an unset enPropertyUnitType field.
        /// </summary>
        None,
        Wall,
        RectangleRoom,
        TriangleBottomRoom,
        TriangleTopRoom,
        TriangleLeftRoom,
        TriangleRightRoom,
        Polygon5Room,
        Polygon6Room
    }
}

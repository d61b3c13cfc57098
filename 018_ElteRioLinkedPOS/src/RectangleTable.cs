/*
 * A floor table whose type is RectangleTable, starting 125 wide and 75 high at the given point.
 */
using ElteRio.Barcoder;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class RectangleTable : FloorObject
    {
        private RectangleTable() { }

        public RectangleTable(
            int _X, int _Y)
            : base(enRestaurantFloorObjectType.RectangleTable, _X, _Y, 125, 75)
        {
        }
    }
}

/*
 * A floor table whose type is OvalHorizontalTable, starting 125 wide and 75 high at the given
 * point.
 */
using ElteRio.Barcoder;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElteRio.LinkedPOS
{
    public class OvalHorizontalTable : FloorObject
    {
        private GraphicsPath OvalPath { get; set; }

        private OvalHorizontalTable() { }

        public OvalHorizontalTable(
            int _X, int _Y)
            : base(enRestaurantFloorObjectType.OvalHorizontalTable, _X, _Y, 125, 75)
        {
        }
    }
}

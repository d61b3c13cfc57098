/*
 * Oval table floor object; constructing one at a point passes its type and the fixed values 85 and
 * 125 to FloorObject.
 */
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

namespace ElteRio.LinkedPOS
{
    public class OvalVerticalTable : FloorObject
    {
        GraphicsPath OvalPath { get; set; }

        private OvalVerticalTable()
        {
        }

        public OvalVerticalTable(int _X, int _Y)
            : base(enRestaurantFloorObjectType.OvalVerticalTable, _X, _Y, 85, 125)
        {
        }
    }
}

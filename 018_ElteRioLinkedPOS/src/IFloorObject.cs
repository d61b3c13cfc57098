/*
 * Data contract for a restaurant floor item. Its type, geometry and text styling use
 * System.Drawing types. Save takes an XElement, and Open builds an IFloorObject from an XElement.
 */
using System.Xml.Linq;
using System.Drawing;

namespace ElteRio.LinkedPOS
{
    public interface IFloorObject
    {
        int OrderId { get; set; }
        enRestaurantFloorObjectType ObjectType { get; set; }
        Point Location { get; set; }
        Size Size { get; set; }
        Color BackColor { get; set; }
        string Text { get; set; }
        Color TextColor { get; set; }
        Font Font { get; set; }
        ContentAlignment TextPosition { get; set; }

        void Save(XElement xElem);
        IFloorObject Open(XElement xElem);
    }
}

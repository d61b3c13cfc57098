/*
 * Data model of a label element: identity, order, kind, visibility and geometry, plus copying
 * values from another element and saving to or loading from XML elements.
 */
using System;
using System.Xml.Linq;
using System.Drawing;

namespace ElteRio.Barcoder
{
    public interface ILabelObject
    {
        int ObjectOrderId { get; set; }
        Guid ObjectId { get; set; }
        enObjectType ObjectType { get; set; }
        bool Visible { get; set; }
        Point Location { get; set; }
        Size Size { get; set; }
        void SetValues(ILabelObject _LabelObject);
        void Save(XElement parentElement);
        void Open(XElement objectElement);
    }
}

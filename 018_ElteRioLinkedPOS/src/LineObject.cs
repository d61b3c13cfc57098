/*
 * A floor object drawn as a straight line, with its own width, colour and dash style. It overrides
 * Save and Open to store only its identity, geometry and line settings, leaving out the base text,
 * font and colour fields.
 */
using ElteRio.Barcoder;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ElteRio.LinkedPOS
{
    public class LineObject : FloorObject
    {
        public float LineWidth { get; set; }
        public Color LineColor { get; set; }
        public DashStyle LineStyle { get; set; }

        /// <summary>
        /// Private, so outside code must go through the public constructor, which sets the line
        /// defaults.
        /// </summary>
        private LineObject() { }

        /// <summary>
        /// A new line is 125 wide and 1 high; it also inherits the base defaults such as the "T1"
        /// label and Arial font, which Save never writes out.
        /// </summary>
        public LineObject(
            int _X, int _Y)
            : base(enRestaurantFloorObjectType.Line, _X, _Y, 125, 1)
        {
            this.LineWidth = 1.0f;
            this.LineColor = Color.SaddleBrown;
            this.LineStyle = DashStyle.Solid;
        }

        #region Open Save

        /// <summary>
        /// Saves this instance into the specified element.
        /// </summary>
        /// <param name="xElem">The parent XML element.</param>
        public override void Save(XElement xElem)
        {
            // Writes the same element name and geometry layout as FloorObject.Save, so a file can
            // mix lines and tables under one parent.
            var elemFloorObject = new XElement("FloorObject");
            xElem.Add(elemFloorObject);

            elemFloorObject.Add(new XElement("OrderId", OrderId));

            elemFloorObject.Add(new XElement("ObjectType", ObjectType.ToString()));

            elemFloorObject.Add(new XElement("Location",
                new XAttribute("X", Location.X),
                new XAttribute("Y", Location.Y)
            ));

            elemFloorObject.Add(new XElement("Size",
                new XAttribute("Width", Size.Width),
                new XAttribute("Height", Size.Height)
            ));

            // LineWidth is a float, so XElement formats it with XmlConvert, independent of the
            // current culture.
            elemFloorObject.Add(new XElement("LineWidth", this.LineWidth));

            elemFloorObject.Add(new XElement("LineColor", System.Drawing.ColorTranslator.ToHtml(LineColor)));

            elemFloorObject.Add(new XElement("LineStyle", LineStyle.ToString()));
        }

        /// <summary>
        /// Opens the specified XML element.
        /// </summary>
        /// <param name="xElem">The XML element.</param>
        /// <returns>IFloorObject interface</returns>
        public override IFloorObject Open(XElement xElem)
        {
            // Text, Font, BackColor and TextColor are not read back, so after Open they keep
            // whatever values the instance already held.
            OrderId = CUtilMethods.GetElementInt32Value(xElem, "OrderId", 1);
            ObjectType = (enRestaurantFloorObjectType)Enum.Parse(typeof(enRestaurantFloorObjectType), xElem.TryGetXElement("ObjectType", "").Value);
            Location = new Point(
                int.Parse(xElem.TryGetXElement("Location", "").Attribute("X").Value),
                int.Parse(xElem.TryGetXElement("Location", "").Attribute("Y").Value));
            Size = new Size(
                int.Parse(xElem.TryGetXElement("Size", "").Attribute("Width").Value),
                int.Parse(xElem.TryGetXElement("Size", "").Attribute("Height").Value));
            // Falls back to a width of 1 when the value cannot be read.
            LineWidth = CUtilMethods.GetElementFloatValue(xElem, "LineWidth", 1f);
            LineColor = System.Drawing.ColorTranslator.FromHtml(xElem.TryGetXElement("LineColor", "").Value);
            // Enum.Parse throws if LineStyle is not a DashStyle member name, which stops the load.
            LineStyle = (DashStyle)Enum.Parse(typeof(DashStyle), xElem.TryGetXElement("LineStyle", "").Value);

            return this;
        }

        #endregion Open Save
    }
}

/*
 * Base type for items placed on a restaurant floor layout, holding position, size, colours, label
 * text, font and text alignment. Subclasses call the protected constructor to fix the object type
 * and default size. Save appends a new "FloorObject" child to a parent element, while Open expects
 * to be handed that child element itself and overwrites every property from it. Both methods are
 * virtual so subtypes such as LineObject can store a different set of fields.
 */
using System;
using System.Drawing;
using System.Xml.Linq;
using ElteRio.Barcoder;
using System.Windows.Forms;


namespace ElteRio.LinkedPOS
{
    public class FloorObject : IFloorObject
    {
        public int OrderId { get; set; }

        public enRestaurantFloorObjectType ObjectType { get; set; }

        public bool IsActive { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Color BackColor { get; set; }

        public Color TextColor { get; set; }

        public string Text { get; set; }

        public Font Font { get; set; }

        public ContentAlignment TextPosition { get; set; }

        #region OpenSave

        /// <summary>
        /// Leaves every property at its default, so Font and Text are null; Save would throw on
        /// Font.FontFamily until Open or the other constructor has filled them.
        /// </summary>
        protected FloorObject() { }

        /// <summary>
        /// Gives each new object a fixed starting look: the caller's position and size, the label
        /// "T1", white text, Arial 11 regular and centred text.
        /// </summary>
        protected FloorObject(
            enRestaurantFloorObjectType _ObjectType,
            int _X, int _Y, int _Width, int _Height)
        {
            ObjectType = _ObjectType;
            Location = new Point(_X, _Y);
            Size = new Size(_Width, _Height);
            BackColor = System.Drawing.ColorTranslator.FromHtml("#d5a667");
            TextColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
            Text = "T1";
            Font = new Font("Arial", 11f, FontStyle.Regular);
            TextPosition = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Saves this instance into the specified element.
        /// </summary>
        /// <param name="xElem">The parent XML element.</param>
        public virtual void Save(XElement xElem)
        {
            // Each call adds a fresh element instead of replacing one, so saving the same object
            // twice into one parent produces two "FloorObject" children.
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

            // ColorTranslator.ToHtml writes known colours by name and all others as "#RRGGBB",
            // dropping alpha; FromHtml in Open reads both forms, but any transparency is lost on a
            // round trip.
            elemFloorObject.Add(new XElement("BackColor", System.Drawing.ColorTranslator.ToHtml(BackColor)));

            elemFloorObject.Add(new XElement("TextColor", System.Drawing.ColorTranslator.ToHtml(TextColor)));

            elemFloorObject.Add(new XElement("Text", Text));

            // XAttribute formats the float Size with XmlConvert, so it is written
            // culture-independently (e.g. "11" or "11.5"); Style is written as the enum's text,
            // such as "Bold, Italic".
            elemFloorObject.Add(new XElement("Font",
                new XAttribute("FontFamily", Font.FontFamily.Name.ToString()),
                new XAttribute("Size", Font.Size),
                new XAttribute("Style", Font.Style),
                new XAttribute("Unit", Font.Unit)
            ));

            elemFloorObject.Add(new XElement("TextPosition", TextPosition.ToString()));
        }

        /// <summary>
        /// Opens the specified XML element.
        /// </summary>
        /// <param name="xElem">The XML element.</param>
        /// <returns>IFloorObject interface</returns>
        public virtual IFloorObject Open(XElement xElem)
        {
            // xElem here is the "FloorObject" element that Save created, not the parent Save was
            // given; the 1 passed in is the fallback value for OrderId.
            OrderId = CUtilMethods.GetElementInt32Value(xElem, "OrderId", 1);
            // Enum.Parse throws if the stored text is not a member name of the enum, so an
            // unrecognised ObjectType stops the whole load.
            ObjectType = (enRestaurantFloorObjectType)System.Enum.Parse(typeof(enRestaurantFloorObjectType), xElem.TryGetXElement("ObjectType", "").Value);
            // XElement.Attribute returns null when the attribute is absent, so a missing X, Y,
            // Width or Height ends in an exception rather than a default.
            Location = new Point(
                int.Parse(xElem.TryGetXElement("Location", "").Attribute("X").Value),
                int.Parse(xElem.TryGetXElement("Location", "").Attribute("Y").Value));
            Size = new Size(
                int.Parse(xElem.TryGetXElement("Size", "").Attribute("Width").Value),
                int.Parse(xElem.TryGetXElement("Size", "").Attribute("Height").Value));
            BackColor = System.Drawing.ColorTranslator.FromHtml(xElem.TryGetXElement("BackColor", "").Value);
            TextColor = System.Drawing.ColorTranslator.FromHtml(xElem.TryGetXElement("TextColor", "").Value);
            Text = CUtilMethods.GetElementStringValue(xElem, "Text", "");
            Font = new Font(
                xElem.TryGetXElement("Font", "").Attribute("FontFamily").Value,
                float.Parse(xElem.TryGetXElement("Font", "").Attribute("Size").Value, System.Globalization.CultureInfo.InvariantCulture),
                (FontStyle)Enum.Parse(typeof(FontStyle), xElem.TryGetXElement("Font", "").Attribute("Style").Value),
                (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), xElem.TryGetXElement("Font", "").Attribute("Unit").Value));
            TextPosition = (ContentAlignment)System.Enum.Parse(typeof(ContentAlignment), xElem.TryGetXElement("TextPosition", "").Value);

            // Returns the same instance so a caller can create an object and load it in one
            // expression.
            return this;
        }

        #endregion OpenSave
    }
}

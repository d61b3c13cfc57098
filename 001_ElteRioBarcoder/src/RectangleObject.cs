/*
 * Holds the position, fill and border settings of a rectangle on a label and carries them between
 * instances and XML. SetValues copies from another RectangleObject, Save appends a LabelObject
 * element, and Open reads the same names back, so the two must change together. Its entries use
 * the same names as the shared part of the barcode and text objects.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    public class RectangleObject : ILabelObject
    {
        #region Properties
        public int ObjectOrderId { get; set; }
        public Guid ObjectId { get; set; }
        public enObjectType ObjectType { get; set; }
        public bool Visible { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Color BackColor { get; set; }
        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public DashStyle BorderStyle { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// A new rectangle gets a fresh Guid, a white fill and a 1-wide solid black border. Order,
        /// location and size stay at zero.
        /// </summary>
        public RectangleObject()
        {
            this.ObjectType = enObjectType.Rectangle;
            this.ObjectId = Guid.NewGuid();
            this.Visible = true;
            this.BackColor = Color.White;
            this.BorderWidth = 1;
            this.BorderColor = Color.Black;
            this.BorderStyle = DashStyle.Solid;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Null or anything but a RectangleObject fails the cast, and the call does nothing. A
        /// match copies all ten properties, ObjectId included, so both instances then share one
        /// identity.
        /// </summary>
        public void SetValues(ILabelObject _LabelObject)
        {
            RectangleObject _Rectangle = _LabelObject as RectangleObject;
            if (_Rectangle != null)
            {
                this.ObjectOrderId = _Rectangle.ObjectOrderId;
                this.ObjectId = _Rectangle.ObjectId;
                this.ObjectType = _Rectangle.ObjectType;
                this.Visible = _Rectangle.Visible;
                this.Location = _Rectangle.Location;
                this.Size = _Rectangle.Size;
                this.BackColor = _Rectangle.BackColor;
                this.BorderWidth = _Rectangle.BorderWidth;
                this.BorderColor = _Rectangle.BorderColor;
                this.BorderStyle = _Rectangle.BorderStyle;
            }
        }

        /// <summary>
        /// Writes the ten properties under a new LabelObject appended to parentElement. Visible
        /// goes out as True or False, and the float BorderWidth in invariant form, e.g. 1.5.
        /// </summary>
        public void Save(XElement parentElement)
        {
            XElement _LabelObject = new XElement("LabelObject");
            _LabelObject.Add(new XElement("ObjectOrderId", this.ObjectOrderId));
            _LabelObject.Add(new XElement("ObjectId", this.ObjectId.ToString()));
            _LabelObject.Add(new XElement("ObjectType", this.ObjectType.ToString()));
            _LabelObject.Add(new XElement("Visible", this.Visible.ToString()));
            _LabelObject.Add(new XElement("Location", new XAttribute("X", this.Location.X), new XAttribute("Y", this.Location.Y)));
            _LabelObject.Add(new XElement("Size", new XAttribute("Width", this.Size.Width), new XAttribute("Height", this.Size.Height)));
            _LabelObject.Add(new XElement("BackColor", ColorTranslator.ToHtml(this.BackColor)));
            _LabelObject.Add(new XElement("BorderWidth", this.BorderWidth));
            _LabelObject.Add(new XElement("BorderColor", ColorTranslator.ToHtml(this.BorderColor)));
            _LabelObject.Add(new XElement("BorderStyle", this.BorderStyle.ToString()));
            parentElement.Add(_LabelObject);
        }
        /// <summary>
        /// Order, id, Visible and BorderWidth go through helpers given 0, a new Guid, true and 0 as
        /// defaults. The other fields are parsed directly and throw on unreadable text, leaving any
        /// properties already assigned changed.
        /// </summary>
        public void Open(XElement objectElement)
        {
            this.ObjectOrderId = CUtilMethods.GetElementInt32Value(objectElement, "ObjectOrderId", 0);
            this.ObjectId = CUtilMethods.GetElementGuidValue(objectElement, "ObjectId", Guid.NewGuid());
            this.ObjectType = (enObjectType)Enum.Parse(typeof(enObjectType), objectElement.TryGetXElement("ObjectType", "").Value);
            this.Visible = CUtilMethods.GetElementBoolValue(objectElement, "Visible", true);
            // Needs both attributes of each element; Width=200 and Height=50 become Size(200, 50).
            this.Location = new Point(Int32.Parse(objectElement.TryGetXElement("Location", "").Attribute("X").Value), Int32.Parse(objectElement.TryGetXElement("Location", "").Attribute("Y").Value));
            this.Size = new Size(Int32.Parse(objectElement.TryGetXElement("Size", "").Attribute("Width").Value), Int32.Parse(objectElement.TryGetXElement("Size", "").Attribute("Height").Value));
            this.BackColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BackColor", "").Value);
            this.BorderWidth = CUtilMethods.GetElementFloatValue(objectElement, "BorderWidth", 0);
            this.BorderColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BorderColor", "").Value);
            // Must be a DashStyle member name such as Solid or Dash, the form ToString gave in
            // Save.
            this.BorderStyle = (DashStyle)Enum.Parse(typeof(DashStyle), objectElement.TryGetXElement("BorderStyle", "").Value);
        }
        #endregion
    }
}

/*
 * Holds a free text element of a label: its box, fill, border, text, font and colour, and the
 * text's alignment inside the box. It moves these settings between instances and XML. SetValues
 * copies from another TextObject, Save appends a LabelObject element, and Open reads the same
 * names back. Its layout follows the barcode object's, except that it has no bar entries and
 * TextPosition is a ContentAlignment rather than an enLabelPosition.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    public class TextObject : ILabelObject
    {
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
        public Color TextColor { get; set; }
        public String Text { get; set; }
        public Font Font { get; set; }
        public ContentAlignment TextPosition { get; set; }

        /// <summary>
        /// Differs from the barcode defaults: BorderWidth starts at 0, and the text reads Text,
        /// centred both ways through MiddleCenter.
        /// </summary>
        public TextObject()
        {
            this.ObjectType = enObjectType.Text;
            this.ObjectId = Guid.NewGuid();
            this.Visible = true;
            this.BackColor = Color.White;
            this.Text = "Text";
            this.Font = new Font("Arial", 11.25f, FontStyle.Bold);
            this.TextPosition = ContentAlignment.MiddleCenter;
            this.TextColor = Color.Black;
            this.BorderWidth = 0;
            this.BorderColor = Color.Black;
            this.BorderStyle = DashStyle.Solid;
        }

        /// <summary>
        /// Copies only from another TextObject; null or a different type leaves this one untouched.
        /// ObjectId is copied, and Font is assigned by reference, so both instances then share one
        /// Font object.
        /// </summary>
        public void SetValues(ILabelObject _LabelObject)
        {
            TextObject _TestObject = _LabelObject as TextObject;
            if (_TestObject != null)
            {
                this.ObjectOrderId = _TestObject.ObjectOrderId;
                this.ObjectId = _TestObject.ObjectId;
                this.ObjectType = _TestObject.ObjectType;
                this.Visible = _TestObject.Visible;
                this.Location = _TestObject.Location;
                this.Size = _TestObject.Size;
                this.BackColor = _TestObject.BackColor;
                this.BorderWidth = _TestObject.BorderWidth;
                this.BorderColor = _TestObject.BorderColor;
                this.BorderStyle = _TestObject.BorderStyle;
                this.TextColor = _TestObject.TextColor;
                this.Text = _TestObject.Text;
                this.Font = _TestObject.Font;
                this.TextPosition = _TestObject.TextPosition;
            }
        }

        /// <summary>
        /// Writes fourteen entries as children of a new LabelObject appended to parentElement,
        /// which must not be null.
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
            _LabelObject.Add(new XElement("TextColor", ColorTranslator.ToHtml(this.TextColor)));
            _LabelObject.Add(new XElement("Text", this.Text));
            // Keeps family name, size, style and unit; the default font gives Size 11.25, Style
            // Bold and Unit Point. A combined style is written as, e.g., "Bold, Underline" and
            // comes back through Enum.Parse.
            _LabelObject.Add(new XElement("Font", new XAttribute("FontFamily", this.Font.FontFamily.Name.ToString()), new XAttribute("Size", this.Font.Size), new XAttribute("Style", this.Font.Style), new XAttribute("Unit", this.Font.Unit)));
            // ContentAlignment.ToString gives names such as MiddleCenter, which Open parses back.
            _LabelObject.Add(new XElement("TextPosition", this.TextPosition.ToString()));
            parentElement.Add(_LabelObject);
        }

        /// <summary>
        /// Rebuilds all fourteen properties from an element written by Save. Order, id, Visible,
        /// BorderWidth and Text go through helpers with defaults. The rest are parsed directly and
        /// throw on unreadable text, with earlier assignments already done.
        /// </summary>
        public void Open(XElement objectElement)
        {
            this.ObjectOrderId = CUtilMethods.GetElementInt32Value(objectElement, "ObjectOrderId", 0);
            this.ObjectId = CUtilMethods.GetElementGuidValue(objectElement, "ObjectId", Guid.NewGuid());
            this.ObjectType = (enObjectType)Enum.Parse(typeof(enObjectType), objectElement.TryGetXElement("ObjectType", "").Value);
            this.Visible = CUtilMethods.GetElementBoolValue(objectElement, "Visible", true);
            this.Location = new Point(Int32.Parse(objectElement.TryGetXElement("Location", "").Attribute("X").Value), Int32.Parse(objectElement.TryGetXElement("Location", "").Attribute("Y").Value));
            this.Size = new Size(Int32.Parse(objectElement.TryGetXElement("Size", "").Attribute("Width").Value), Int32.Parse(objectElement.TryGetXElement("Size", "").Attribute("Height").Value));
            this.BackColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BackColor", "").Value);
            this.BorderWidth = CUtilMethods.GetElementFloatValue(objectElement, "BorderWidth", 0);
            this.BorderColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BorderColor", "").Value);
            this.BorderStyle = (DashStyle)Enum.Parse(typeof(DashStyle), objectElement.TryGetXElement("BorderStyle", "").Value);
            this.TextColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("TextColor", "").Value);
            // The default passed here is an empty string, not the constructor's Text.
            this.Text = CUtilMethods.GetElementStringValue(objectElement, "Text", "");
            // The font size is parsed with the invariant culture, matching how Save writes it.
            this.Font = new Font(objectElement.TryGetXElement("Font", "").Attribute("FontFamily").Value, float.Parse(objectElement.TryGetXElement("Font", "").Attribute("Size").Value, CultureInfo.InvariantCulture), (FontStyle)Enum.Parse(typeof(FontStyle), objectElement.TryGetXElement("Font", "").Attribute("Style").Value), (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), objectElement.TryGetXElement("Font", "").Attribute("Unit").Value));
            // Parsed as ContentAlignment, so the name must be one of its members, e.g. TopLeft or
            // MiddleCenter; Enum.Parse throws ArgumentException otherwise.
            this.TextPosition = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), objectElement.TryGetXElement("TextPosition", "").Value);
        }
    }
}

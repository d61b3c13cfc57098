/*
 * Describes one field placed on a label: its data binding (internal name, display name, data type,
 * value), its box (location, size, background, border) and how its content looks as text or as a
 * barcode. SetValues copies every property from another FieldObject. Save writes one LabelObject
 * element with a child per property, and Open reads the same element names back, so the two must
 * change together. Enums are stored by name and colors as HTML color strings, while location, size
 * and font are stored as attributes.
 */
using System;
using System.Drawing;
using System.Xml.Linq;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace ElteRio.Barcoder
{
    public class FieldObject : ILabelObject, IField
    {
        #region Data Members
        public int ObjectOrderId { get; set; }
        public Guid ObjectId { get; set; }
        public enObjectType ObjectType { get; set; }
        public string FieldInternalName { get; set; }
        public string FieldName { get; set; }
        public Type FieldDataType { get; set; }
        public string FieldValue { get; set; }
        public string DisplayText { get; set; }
        public bool Visible { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Color BackColor { get; set; }
        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public DashStyle BorderStyle { get; set; }
        public enContentType ContentType { get; set; }
        public enBarcodeType BarcodeType { get; set; }
        public Color BarsColor { get; set; }
        public int BarWidth { get; set; }
        public Color TextColor { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public ContentAlignment TextPosition { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Each new instance gets a fresh ObjectId; the other values are the defaults a newly
        /// placed field starts with, showing the text "Field" in bold Arial.
        /// </summary>
        public FieldObject()
        {
            ObjectType = enObjectType.Field;
            ObjectId = Guid.NewGuid();
            Visible = true;
            BackColor = Color.White;
            BorderWidth = 0;
            BorderColor = Color.Black;
            BorderStyle = DashStyle.Solid;
            ContentType = enContentType.Text;
            BarWidth = 2;
            BarcodeType = enBarcodeType.Code128;
            BarsColor = Color.Black;
            Text = "Field";
            // This Font constructor measures size in points, so 11.25 pt is 15 pixels at 96 DPI.
            Font = new Font("Arial", 11.25f, FontStyle.Bold);
            TextPosition = ContentAlignment.MiddleCenter;
            TextColor = Color.Black;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Copies only from another FieldObject; null or any other ILabelObject leaves this object
        /// unchanged. ObjectId is copied too, so the result carries the source's identity, and Font
        /// and FieldDataType end up as shared references rather than new instances.
        /// </summary>
        public void SetValues(ILabelObject _LabelObject)
        {
            FieldObject Source = _LabelObject as FieldObject;
            if (Source != null)
            {
                this.ObjectOrderId = Source.ObjectOrderId;
                this.ObjectId = Source.ObjectId;
                this.ObjectType = Source.ObjectType;
                this.FieldInternalName = Source.FieldInternalName;
                this.FieldName = Source.FieldName;
                this.FieldDataType = Source.FieldDataType;
                this.FieldValue = Source.FieldValue;
                this.DisplayText = Source.DisplayText;
                this.Visible = Source.Visible;
                this.Location = Source.Location;
                this.Size = Source.Size;
                this.BackColor = Source.BackColor;
                this.BorderWidth = Source.BorderWidth;
                this.BorderColor = Source.BorderColor;
                this.BorderStyle = Source.BorderStyle;
                this.ContentType = Source.ContentType;
                this.BarcodeType = Source.BarcodeType;
                this.BarsColor = Source.BarsColor;
                this.BarWidth = Source.BarWidth;
                this.TextColor = Source.TextColor;
                this.Text = Source.Text;
                this.Font = Source.Font;
                this.TextPosition = Source.TextPosition;
            }
        }
        public void Save(XElement parentElement)
        {
            // These element names are the contract with Open and with CLabel.Open, which picks the
            // factory type from the ObjectType child.
            XElement buffyObjectElement = new XElement("LabelObject");
            buffyObjectElement.Add(new XElement("ObjectOrderId", ObjectOrderId));
            buffyObjectElement.Add(new XElement("ObjectId", ObjectId.ToString()));
            buffyObjectElement.Add(new XElement("FieldInternalName", FieldInternalName));
            buffyObjectElement.Add(new XElement("FieldName", FieldName));
            // Type.ToString gives the type's full name, such as "System.String", which
            // Type.GetType in Open resolves back.
            buffyObjectElement.Add(new XElement("FieldDataType", FieldDataType.ToString()));
            buffyObjectElement.Add(new XElement("FieldValue", FieldValue));
            buffyObjectElement.Add(new XElement("DisplayText", DisplayText));
            buffyObjectElement.Add(new XElement("ObjectType", ObjectType.ToString()));
            buffyObjectElement.Add(new XElement("Visible", Visible.ToString()));
            buffyObjectElement.Add(new XElement("Location", new XAttribute("X", Location.X), new XAttribute("Y", Location.Y)));
            buffyObjectElement.Add(new XElement("Size", new XAttribute("Width", Size.Width), new XAttribute("Height", Size.Height)));
            // ColorTranslator.ToHtml writes known colors by name and others as #RRGGBB with no
            // alpha, so a color is read back fully opaque.
            buffyObjectElement.Add(new XElement("BackColor", ColorTranslator.ToHtml(BackColor)));
            buffyObjectElement.Add(new XElement("BorderWidth", BorderWidth));
            buffyObjectElement.Add(new XElement("BorderColor", ColorTranslator.ToHtml(BorderColor)));
            buffyObjectElement.Add(new XElement("BorderStyle", BorderStyle.ToString()));
            buffyObjectElement.Add(new XElement("ContentType", ContentType.ToString()));
            buffyObjectElement.Add(new XElement("BarcodeType", BarcodeType.ToString()));
            buffyObjectElement.Add(new XElement("BarsColor", ColorTranslator.ToHtml(BarsColor)));
            buffyObjectElement.Add(new XElement("BarWidth", BarWidth));
            buffyObjectElement.Add(new XElement("TextColor", ColorTranslator.ToHtml(TextColor)));
            buffyObjectElement.Add(new XElement("Text", Text));
            // Style is written as enum text, so combined flags appear as "Bold, Italic", which
            // Enum.Parse in Open accepts. Size is measured in the font's own Unit, which is why
            // Unit is stored alongside it.
            buffyObjectElement.Add(new XElement("Font", new XAttribute("FontFamily", Font.FontFamily.Name.ToString()),
                                                          new XAttribute("Size", Font.Size),
                                                          new XAttribute("Style", Font.Style),
                                                          new XAttribute("Unit", Font.Unit)));
            buffyObjectElement.Add(new XElement("TextPosition", TextPosition.ToString()));
            parentElement.Add(buffyObjectElement);
        }

        /// <summary>
        /// Values parsed directly here (enums, colors, and the Location, Size and Font attributes)
        /// throw on text they cannot read. Properties assigned before that point keep their new
        /// values, so a failed Open leaves the object partly loaded. The other fields go through
        /// the GetElement...Value helpers with the default shown beside each.
        /// </summary>
        public void Open(XElement objectElement)
        {
            ObjectOrderId = objectElement.GetElementInt32Value("ObjectOrderId", 0);
            ObjectId = objectElement.GetElementGuidValue("ObjectId", Guid.NewGuid());
            FieldInternalName = objectElement.GetElementStringValue("FieldInternalName", "");
            FieldName = objectElement.GetElementStringValue("FieldName", "");
            // Type.GetType returns null when the name cannot be resolved, so FieldDataType may be
            // null after Open.
            FieldDataType = Type.GetType(objectElement.GetElementStringValue("FieldDataType", ""));
            FieldValue = objectElement.GetElementStringValue("FieldValue", "");
            DisplayText = objectElement.GetElementStringValue("DisplayText", "");
            // This is the same child that CLabel.Open read to choose this object's type through
            // the factory.
            ObjectType = ((enObjectType)Enum.Parse(typeof(enObjectType), objectElement.TryGetXElement("ObjectType", "").Value));
            Visible = objectElement.GetElementBoolValue("Visible", true);
            // Location and Size are whole numbers taken from the X/Y and Width/Height attributes,
            // e.g. X="10" Y="20" gives Point(10, 20).
            Location = new Point(Int32.Parse(objectElement.TryGetXElement("Location", "").Attribute("X").Value),
                                    Int32.Parse(objectElement.TryGetXElement("Location", "").Attribute("Y").Value));
            Size = new Size(Int32.Parse(objectElement.TryGetXElement("Size", "").Attribute("Width").Value),
                               Int32.Parse(objectElement.TryGetXElement("Size", "").Attribute("Height").Value));
            BackColor = ColorTranslator.FromHtml
                        (objectElement.TryGetXElement("BackColor", "").Value);
            BorderWidth = objectElement.GetElementInt32Value("BorderWidth", 0);
            BorderColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BorderColor", "").Value);
            BorderStyle = ((DashStyle)Enum.Parse(typeof(DashStyle), objectElement.TryGetXElement("BorderStyle", "").Value));
            ContentType = ((enContentType)Enum.Parse(typeof(enContentType), objectElement.TryGetXElement("ContentType", "").Value));
            BarcodeType = ((enBarcodeType)Enum.Parse(typeof(enBarcodeType), objectElement.TryGetXElement("BarcodeType", "").Value));
            BarsColor = ColorTranslator.FromHtml
                      (objectElement.TryGetXElement("BarsColor", "").Value);
            BarWidth = objectElement.GetElementInt32Value("BarWidth", 0);
            TextColor = ColorTranslator.FromHtml
                        (objectElement.TryGetXElement("TextColor", "").Value);
            Text = objectElement.GetElementStringValue("Text", "");
            // The font is rebuilt from family name, invariant-culture size, style and unit, e.g.
            // Arial, 11.25, Bold, Point reproduces the default font.
            Font = new Font(objectElement.TryGetXElement("Font", "").Attribute("FontFamily").Value,
                               float.Parse(objectElement.TryGetXElement("Font", "").Attribute("Size").Value, CultureInfo.InvariantCulture),
                               ((FontStyle)Enum.Parse(typeof(FontStyle), objectElement.TryGetXElement("Font", "").Attribute("Style").Value)),
                               ((GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), objectElement.TryGetXElement("Font", "").Attribute("Unit").Value)));
            // ContentAlignment is stored by name, such as "MiddleCenter", the constructor's
            // default.
            TextPosition = ((ContentAlignment)Enum.Parse(typeof(ContentAlignment), objectElement.TryGetXElement("TextPosition", "").Value));
        }
       
        #endregion
    }
}

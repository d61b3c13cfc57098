/*
 * Keeps the settings of one barcode element on a label and moves them between memory, another
 * instance and XML. The constructor fills working defaults. SetValues copies every property from
 * another BarcodeObject. Save appends one LabelObject element holding each property as a child
 * element or attribute, and Open reads that same layout back. Save and Open must change together:
 * each name Save writes is a name Open looks up, and the enum and colour text Save writes is the
 * text Open parses.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    public class BarcodeObject : ILabelObject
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
        public enBarcodeType BarcodeType { get; set; }
        public Color BarsColor { get; set; }
        public int BarWidth { get; set; }
        public Color TextColor { get; set; }
        public String Text { get; set; }
        public Font Font { get; set; }
        public enLabelPosition TextPosition { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// A new barcode gets a fresh Guid and the defaults below. ObjectOrderId, Location and Size
        /// are not set, so they stay 0, (0,0) and 0×0 until a caller or Open fills them.
        /// </summary>
        public BarcodeObject()
        {
            this.ObjectType = enObjectType.Barcode;
            this.ObjectId = Guid.NewGuid();
            this.Visible = true;
            this.BackColor = Color.White;
            this.BorderWidth = 1;
            this.BorderColor = Color.Black;
            this.BorderStyle = DashStyle.Solid;
            this.BarWidth = 2;
            this.BarcodeType = enBarcodeType.Code128;
            this.BarsColor = Color.Black;
            this.Text = "000000000000";
            // Font(string, float, FontStyle) measures in points, so Save writes Unit as Point for
            // this default.
            this.Font = new Font("Arial", 11.25f, FontStyle.Bold);
            this.TextPosition = enLabelPosition.BottomCenter;
            this.TextColor = Color.Black;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies only when the argument is a BarcodeObject; null or any other ILabelObject fails
        /// the as cast, and this instance stays unchanged with no error. ObjectId is copied too, so
        /// afterwards both instances carry one identity.
        /// </summary>
        public void SetValues(ILabelObject _LabelObject)
        {
            BarcodeObject _BarcodeObject = _LabelObject as BarcodeObject;
            if (_BarcodeObject != null)
            {
                this.ObjectOrderId = _BarcodeObject.ObjectOrderId;
                this.ObjectId = _BarcodeObject.ObjectId;
                this.ObjectType = _BarcodeObject.ObjectType;
                this.Visible = _BarcodeObject.Visible;
                this.Location = _BarcodeObject.Location;
                this.Size = _BarcodeObject.Size;
                this.BackColor = _BarcodeObject.BackColor;
                this.BorderWidth = _BarcodeObject.BorderWidth;
                this.BorderColor = _BarcodeObject.BorderColor;
                this.BorderStyle = _BarcodeObject.BorderStyle;
                this.BarcodeType = _BarcodeObject.BarcodeType;
                this.BarsColor = _BarcodeObject.BarsColor;
                this.BarWidth = _BarcodeObject.BarWidth;
                this.TextColor = _BarcodeObject.TextColor;
                this.Text = _BarcodeObject.Text;
                // Font is a reference type, so both objects now point to the same Font instance
                // rather than two equal copies.
                this.Font = _BarcodeObject.Font;
                this.TextPosition = _BarcodeObject.TextPosition;
            }
        }

        /// <summary>
        /// Builds one LabelObject element and adds it as the last child of parentElement, which
        /// must not be null. XElement and XAttribute write float values such as BorderWidth and
        /// Font.Size in invariant form, e.g. 11.25 with a dot.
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
            // ColorTranslator.ToHtml writes a name such as White for known colours and #RRGGBB
            // otherwise, with no alpha channel; Open turns the text back with FromHtml.
            _LabelObject.Add(new XElement("BackColor", ColorTranslator.ToHtml(this.BackColor)));
            _LabelObject.Add(new XElement("BorderWidth", this.BorderWidth));
            _LabelObject.Add(new XElement("BorderColor", ColorTranslator.ToHtml(this.BorderColor)));
            _LabelObject.Add(new XElement("BorderStyle", this.BorderStyle.ToString()));
            _LabelObject.Add(new XElement("BarcodeType", this.BarcodeType.ToString()));
            _LabelObject.Add(new XElement("BarsColor", ColorTranslator.ToHtml(this.BarsColor)));
            _LabelObject.Add(new XElement("BarWidth", this.BarWidth));
            _LabelObject.Add(new XElement("TextColor", ColorTranslator.ToHtml(this.TextColor)));
            _LabelObject.Add(new XElement("Text", this.Text));
            // Style is a flags enum written through its ToString, so Bold plus Italic goes out as
            // "Bold, Italic", a form Enum.Parse in Open accepts.
            _LabelObject.Add(new XElement("Font", new XAttribute("FontFamily", this.Font.FontFamily.Name.ToString()), new XAttribute("Size", this.Font.Size), new XAttribute("Style", this.Font.Style), new XAttribute("Unit", this.Font.Unit)));
            _LabelObject.Add(new XElement("TextPosition", this.TextPosition.ToString()));
            parentElement.Add(_LabelObject);
        }

        /// <summary>
        /// Overwrites each property from one element written by Save. Enum.Parse, Int32.Parse and
        /// FromHtml throw on text they can't read, and any properties assigned before the throw
        /// keep their new values.
        /// </summary>
        public void Open(XElement objectElement)
        {
            // A null element returns at once and leaves every property as it was.
            if (objectElement == null) return;
            this.ObjectOrderId = CUtilMethods.GetElementInt32Value(objectElement, "ObjectOrderId", 0);
            this.ObjectId = CUtilMethods.GetElementGuidValue(objectElement, "ObjectId", Guid.NewGuid());
            // ObjectType comes from the file rather than staying at the constructor's Barcode.
            // Enum.Parse is case-sensitive here and throws ArgumentException on a name outside
            // enObjectType.
            this.ObjectType = (enObjectType)Enum.Parse(typeof(enObjectType), objectElement.TryGetXElement("ObjectType", "").Value);
            this.Visible = CUtilMethods.GetElementBoolValue(objectElement, "Visible", true);
            // Both X and Y attributes are needed; X=10 and Y=20 give Point(10, 20).
            this.Location = new Point(Int32.Parse(objectElement.TryGetXElement("Location", "").Attribute("X").Value), Int32.Parse(objectElement.TryGetXElement("Location", "").Attribute("Y").Value));
            this.Size = new Size(Int32.Parse(objectElement.TryGetXElement("Size", "").Attribute("Width").Value), Int32.Parse(objectElement.TryGetXElement("Size", "").Attribute("Height").Value));
            this.BackColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BackColor", "").Value);
            this.BorderWidth = CUtilMethods.GetElementFloatValue(objectElement, "BorderWidth", 0);
            this.BorderColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BorderColor", "").Value);
            this.BorderStyle = (DashStyle)Enum.Parse(typeof(DashStyle), objectElement.TryGetXElement("BorderStyle", "").Value);
            this.BarcodeType = (enBarcodeType)Enum.Parse(typeof(enBarcodeType), objectElement.TryGetXElement("BarcodeType", "").Value);
            this.BarsColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BarsColor", "").Value);
            this.BarWidth = CUtilMethods.GetElementInt32Value(objectElement, "BarWidth", 0);
            this.TextColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("TextColor", "").Value);
            this.Text = CUtilMethods.GetElementStringValue(objectElement, "Text", "");
            // float.Parse uses the invariant culture, matching how Save writes the size through
            // XAttribute, so the value reads the same whatever the machine's decimal separator.
            this.Font = new Font(objectElement.TryGetXElement("Font", "").Attribute("FontFamily").Value, float.Parse(objectElement.TryGetXElement("Font", "").Attribute("Size").Value, CultureInfo.InvariantCulture), (FontStyle)Enum.Parse(typeof(FontStyle), objectElement.TryGetXElement("Font", "").Attribute("Style").Value), (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), objectElement.TryGetXElement("Font", "").Attribute("Unit").Value));
            this.TextPosition = (enLabelPosition)Enum.Parse(typeof(enLabelPosition), objectElement.TryGetXElement("TextPosition", "").Value);
        }
        #endregion
    }
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// A picture on the label, drawn inside its border the way a PictureBox with ImageStyle would.
    /// The picture is saved as base64 PNG text.
    /// </summary>
    public class ImageObject : ILabelObject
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
        public PictureBoxSizeMode ImageStyle { get; set; }
        public Image Image { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// New images show the no-image picture, zoomed, with no border.
        /// </summary>
        public ImageObject()
        {
            this.ObjectType = enObjectType.Image;
            this.ObjectId = Guid.NewGuid();
            this.Visible = true;
            this.BackColor = Color.White;
            this.BorderWidth = 0;
            this.BorderColor = Color.Black;
            this.BorderStyle = DashStyle.Solid;
            this.ImageStyle = PictureBoxSizeMode.Zoom;
            this.Image = Properties.Resources.no_image_32x32;
        }
        #endregion

        #region Methods
        public void SetValues(ILabelObject _LabelObject)
        {
            ImageObject _Image = _LabelObject as ImageObject;
            if (_Image != null)
            {
                this.ObjectOrderId = _Image.ObjectOrderId;
                this.ObjectId = _Image.ObjectId;
                this.ObjectType = _Image.ObjectType;
                this.Visible = _Image.Visible;
                this.Location = _Image.Location;
                this.Size = _Image.Size;
                this.BackColor = _Image.BackColor;
                this.BorderWidth = _Image.BorderWidth;
                this.BorderColor = _Image.BorderColor;
                this.BorderStyle = _Image.BorderStyle;
                this.ImageStyle = _Image.ImageStyle;
                this.Image = _Image.Image;
            }
        }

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
            _LabelObject.Add(new XElement("ImageStyle", this.ImageStyle.ToString()));
            _LabelObject.Add(new XElement("Image", ImageHelper.ToBase64String(this.Image)));
            parentElement.Add(_LabelObject);
        }

        /// <summary>
        /// An Image element that is missing or not readable leaves the current picture in place.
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
            this.ImageStyle = (PictureBoxSizeMode)CUtilMethods.GetElementEnumValue(objectElement, "ImageStyle", typeof(PictureBoxSizeMode), this.ImageStyle);
            this.Image = ImageHelper.ToImage(CUtilMethods.GetElementStringValue(objectElement, "Image", ""), this.Image);
        }
        #endregion
    }
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// A framed oval holding the same settings as a rectangle: placement, fill and border.
    /// </summary>
    public class OvalObject : ILabelObject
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
        public OvalObject()
        {
            this.ObjectType = enObjectType.Oval;
            this.ObjectId = Guid.NewGuid();
            this.Visible = true;
            this.BackColor = Color.White;
            this.BorderWidth = 1;
            this.BorderColor = Color.Black;
            this.BorderStyle = DashStyle.Solid;
        }
        #endregion

        #region Methods
        public void SetValues(ILabelObject _LabelObject)
        {
            OvalObject _Oval = _LabelObject as OvalObject;
            if (_Oval != null)
            {
                this.ObjectOrderId = _Oval.ObjectOrderId;
                this.ObjectId = _Oval.ObjectId;
                this.ObjectType = _Oval.ObjectType;
                this.Visible = _Oval.Visible;
                this.Location = _Oval.Location;
                this.Size = _Oval.Size;
                this.BackColor = _Oval.BackColor;
                this.BorderWidth = _Oval.BorderWidth;
                this.BorderColor = _Oval.BorderColor;
                this.BorderStyle = _Oval.BorderStyle;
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
            parentElement.Add(_LabelObject);
        }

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
        }
        #endregion
    }
}

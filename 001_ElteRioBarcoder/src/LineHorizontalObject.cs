using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// A horizontal line drawn through the middle of its bounds; LineHeight is the pen thickness.
    /// </summary>
    public class LineHorizontalObject : ILabelObject
    {
        #region Properties
        public int ObjectOrderId { get; set; }
        public Guid ObjectId { get; set; }
        public enObjectType ObjectType { get; set; }
        public bool Visible { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public float LineHeight { get; set; }
        public Color LineColor { get; set; }
        public DashStyle LineStyle { get; set; }
        #endregion

        #region Constructors
        public LineHorizontalObject()
        {
            this.ObjectType = enObjectType.LineHorizontal;
            this.ObjectId = Guid.NewGuid();
            this.Visible = true;
            this.LineHeight = 1;
            this.LineColor = Color.Black;
            this.LineStyle = DashStyle.Solid;
        }
        #endregion

        #region Methods
        public void SetValues(ILabelObject _LabelObject)
        {
            LineHorizontalObject _LineH = _LabelObject as LineHorizontalObject;
            if (_LineH != null)
            {
                this.ObjectOrderId = _LineH.ObjectOrderId;
                this.ObjectId = _LineH.ObjectId;
                this.ObjectType = _LineH.ObjectType;
                this.Visible = _LineH.Visible;
                this.Location = _LineH.Location;
                this.Size = _LineH.Size;
                this.LineHeight = _LineH.LineHeight;
                this.LineColor = _LineH.LineColor;
                this.LineStyle = _LineH.LineStyle;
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
            _LabelObject.Add(new XElement("LineHeight", this.LineHeight));
            _LabelObject.Add(new XElement("LineColor", ColorTranslator.ToHtml(this.LineColor)));
            _LabelObject.Add(new XElement("LineStyle", this.LineStyle.ToString()));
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
            this.LineHeight = CUtilMethods.GetElementFloatValue(objectElement, "LineHeight", 0);
            this.LineColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("LineColor", "").Value);
            this.LineStyle = (DashStyle)Enum.Parse(typeof(DashStyle), objectElement.TryGetXElement("LineStyle", "").Value);
        }
        #endregion
    }
}

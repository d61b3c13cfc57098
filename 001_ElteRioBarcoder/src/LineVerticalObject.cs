using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// A vertical line drawn through the middle of its bounds; LineWidth is the pen thickness.
    /// </summary>
    public class LineVerticalObject : ILabelObject
    {
        #region Properties
        public int ObjectOrderId { get; set; }
        public Guid ObjectId { get; set; }
        public enObjectType ObjectType { get; set; }
        public bool Visible { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public float LineWidth { get; set; }
        public Color LineColor { get; set; }
        public DashStyle LineStyle { get; set; }
        #endregion

        #region Constructors
        public LineVerticalObject()
        {
            this.ObjectType = enObjectType.LineVertical;
            this.ObjectId = Guid.NewGuid();
            this.Visible = true;
            this.LineWidth = 1;
            this.LineColor = Color.Black;
            this.LineStyle = DashStyle.Solid;
        }
        #endregion

        #region Methods
        public void SetValues(ILabelObject _LabelObject)
        {
            LineVerticalObject _LineV = _LabelObject as LineVerticalObject;
            if (_LineV != null)
            {
                this.ObjectOrderId = _LineV.ObjectOrderId;
                this.ObjectId = _LineV.ObjectId;
                this.ObjectType = _LineV.ObjectType;
                this.Visible = _LineV.Visible;
                this.Location = _LineV.Location;
                this.Size = _LineV.Size;
                this.LineWidth = _LineV.LineWidth;
                this.LineColor = _LineV.LineColor;
                this.LineStyle = _LineV.LineStyle;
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
            _LabelObject.Add(new XElement("LineWidth", this.LineWidth));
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
            this.LineWidth = CUtilMethods.GetElementFloatValue(objectElement, "LineWidth", 0);
            this.LineColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("LineColor", "").Value);
            this.LineStyle = (DashStyle)Enum.Parse(typeof(DashStyle), objectElement.TryGetXElement("LineStyle", "").Value);
        }
        #endregion
    }
}

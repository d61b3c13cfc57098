/*
 * Holds label-wide settings (size, background, border) plus an ordered list of label objects, and
 * moves them to and from child elements of an XElement. Save writes the settings, then stamps each
 * object with its list index as ObjectOrderId before letting it write itself. Open reads the
 * settings back, rebuilds each object through LabelObjectFactory from its ObjectType text, and
 * sorts by ObjectOrderId, so list order survives a save and open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    public class CLabel
    {
        #region Members
        public SizeF SizeF { get; set; }
        public Color BackColor { get; set; }
        public float BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public DashStyle BorderStyle { get; set; }
        public List<ILabelObject> LabelObjectList { get; private set; }
        #endregion
        #region Public Methods
        public CLabel()
        {
            SizeF = new SizeF(3, 1.5f);
            BackColor = Color.White;
            BorderWidth = 0;
            BorderColor = Color.Black;
            BorderStyle = DashStyle.Solid;
            LabelObjectList = new List<ILabelObject>();
        }
        public void Save(XElement paretntElement)
        {
            if (paretntElement == null)
                return;

            // Width and height go out as float attributes; Open parses them with the invariant
            // culture.
            paretntElement.Add(new XElement("SizeF", new XAttribute("Width", SizeF.Width), new XAttribute("Height", SizeF.Height)));
            paretntElement.Add(new XElement("BackColor", ColorTranslator.ToHtml(BackColor)));
            paretntElement.Add(new XElement("BorderWidth", BorderWidth));
            paretntElement.Add(new XElement("BorderColor", ColorTranslator.ToHtml(BorderColor)));
            paretntElement.Add(new XElement("BorderStyle", BorderStyle));

            List<ILabelObject> list = LabelObjectList;
            int iCount = list.Count;
            for (int i = 0; i < iCount; ++i)
            {
                ILabelObject ilo = list[i];
                // Renumbering here keeps ids dense and equal to list positions, e.g. three objects
                // get 0, 1 and 2 whatever ids they carried before.
                ilo.ObjectOrderId = i;
                ilo.Save(paretntElement);
            }
        }
        public void Open(XElement objectElement)
        {
            if (objectElement == null)
                return;

            // XAttribute writes floats culture-independently, so parsing with the invariant
            // culture reads "1.5" correctly even where the current culture uses a comma.
            SizeF = new SizeF(float.Parse(objectElement.TryGetXElement("SizeF", "").Attribute("Width").Value, CultureInfo.InvariantCulture),
                                 float.Parse(objectElement.TryGetXElement("SizeF", "").Attribute("Height").Value, CultureInfo.InvariantCulture));
            BackColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BackColor", "").Value);
            BorderWidth = objectElement.GetElementFloatValue("BorderWidth", 0F);
            BorderColor = ColorTranslator.FromHtml(objectElement.TryGetXElement("BorderColor", "").Value);
            // Enum.Parse takes the enum name Save wrote, such as "Solid", and throws on text that
            // is not a DashStyle name.
            BorderStyle = ((DashStyle)Enum.Parse(typeof(DashStyle), objectElement.TryGetXElement("BorderStyle", "").Value));

            IEnumerable<XElement> objects = objectElement.Elements("LabelObject");
            if (objects != null)
            {
                foreach (XElement labelObjectElement in objects)
                {
                    enObjectType type =
                        (enObjectType)Enum.Parse(typeof(enObjectType),
                                                 labelObjectElement.TryGetXElement("ObjectType", "").Value);
                    // The factory returns a blank object of the right type at 0, 0, and the Open
                    // call below fills in the stored values.
                    ILabelObject ilObj = LabelObjectFactory.CreateObject(type,0,0);
                    ilObj.Open(labelObjectElement);
                    // Objects are appended to the current list, so opening into a CLabel that
                    // already has objects keeps them alongside the loaded ones.
                    LabelObjectList.Add(ilObj);
                }

                // OrderBy is stable: ids 2, 0, 1 come out as 0, 1, 2, and duplicate ids keep their
                // file order.
                LabelObjectList = LabelObjectList.OrderBy(o => o.ObjectOrderId).ToList();
            }
        }
        #endregion
    }
}

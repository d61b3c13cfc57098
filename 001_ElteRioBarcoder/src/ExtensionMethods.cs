/*
 * Extension helpers for WinForms controls, XML lookups, label canvas objects and fonts: a
 * recursive test of whether one control lies inside another, a child-element lookup that never
 * returns null, and font comparisons that report whether name, size or style differ.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using System.Xml.Linq;

namespace ElteRio.Barcoder
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Shared element with an empty Value, returned by TryGetXElement for missing children;
        /// changing it would change every later lookup that falls back to it.
        /// </summary>
        private static readonly XElement EmptyXElement = new XElement("EmptyXElement", "");

        /// <summary>
        /// Checks Contains first, then recurses depth-first through each child's Controls and stops
        /// at the first match; a null on either side gives false.
        /// </summary>
        public static bool IsMyChild(this Control _ParentControl, Control _ChildControl)
        {
            bool IsMyChildInput = false;

            if (_ParentControl != null && _ChildControl != null)
            {
                IsMyChildInput = _ParentControl.Contains(_ChildControl);

                if (IsMyChildInput == false)
                {
                    foreach (Control _SubOnScreenControl in _ParentControl.Controls)
                    {
                        IsMyChildInput = _SubOnScreenControl.IsMyChild(_ChildControl);
                        if (IsMyChildInput == true) break;
                    }
                }
            }
            return IsMyChildInput;
        }

        /// <summary>
        /// Function to try get the XElement based on the element name
        /// </summary>
        public static XElement TryGetXElement(this XElement xElm, string _ElementName, string _DefaultValue = "")
        {
            XElement _ReturnElm = ExtensionMethods.EmptyXElement;

            // A non-empty default becomes a fresh element named DefaultValue whose Value is that
            // default; a null element, a blank name or a missing child returns this fallback.
            if (!string.IsNullOrEmpty(_DefaultValue)) _ReturnElm = new XElement("DefaultValue", _DefaultValue);

            if (xElm != null && !string.IsNullOrWhiteSpace(_ElementName))
            {
                XElement _XElm = xElm.Element(_ElementName);
                if (_XElm != null)
                    _ReturnElm = _XElm;
            }
            return _ReturnElm;
        }

        /// <summary>
        /// True only for a RubberBand whose Active flag is set; every other canvas object gives
        /// false.
        /// </summary>
        public static bool IsActive(this ILabelCanvasObject _LabelCanvasObject)
        {
            return (_LabelCanvasObject is BarcodeDesigner.RubberBand) && (_LabelCanvasObject as BarcodeDesigner.RubberBand).Active;
        }

        /// <summary>
        /// Names compare case-insensitively; if either font is null the fonts count as unchanged.
        /// </summary>
        public static bool IsFontChanged(this Font f1, Font f2)
        {
            if (f1 != null && f2 != null)
            {
                if (string.Compare(f1.Name, f2.Name, true) != 0
                        || f1.Size != f2.Size
                        || f1.Style != f2.Style)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A null font or a blank family name gives false, as if nothing changed.
        /// </summary>
        public static bool IsFontChanged(this Font f1, string fontFamily, float fontSize, FontStyle fontStyle)
        {
            if (f1 != null && !string.IsNullOrWhiteSpace(fontFamily))
            {
                if (string.Compare(f1.Name, fontFamily, true) != 0
                        || f1.Size != fontSize
                        || f1.Style != fontStyle)
                    return true;
            }
            return false;
        }
    }
}

/*
 * Shared static helpers for the barcode designer: a lazily filled map from ContentAlignment to
 * label positions, inch and pixel conversions that read process-wide DPI values, readers that pull
 * typed values out of XML child elements and attributes, and a few string and image utilities.
 * Each XML reader goes through one string getter per source (child element or attribute) and then
 * tries to parse, so a parse failure returns the caller's default instead of throwing. ImageHelper
 * draws an image into a rectangle in a chosen PictureBoxSizeMode and converts images to and from
 * PNG Base64 text.
 */
using System;
using System.Text;
using System.Linq;
using System.Collections.Generic;

using System.IO;
using System.Xml.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

namespace ElteRio.Barcoder
{
    /// <summary>
    /// Static holder for these helpers; the DPI values and the alignment map live in static fields,
    /// so every caller in the process shares them.
    /// </summary>
    public static class CUtilMethods
    {
        /// <summary>
        /// Backing map for LabelPosition; it starts empty, is filled on the first read of the
        /// property, and the same instance is then handed to every caller.
        /// </summary>
        private static Dictionary<ContentAlignment, enLabelPosition> m_LabelPosition = new Dictionary<ContentAlignment, enLabelPosition>();

        public static Dictionary<ContentAlignment, enLabelPosition> LabelPosition
        {
            get
            {
                // Fills only while the map is empty, so later reads add nothing; nine alignments
                // fold into six positions because the three Middle alignments land on the Bottom
                // positions, e.g. MiddleCenter and BottomCenter both give BottomCenter.
                if (m_LabelPosition.Count == 0)
                {
                    m_LabelPosition.Add(ContentAlignment.TopLeft, enLabelPosition.TopLeft);
                    m_LabelPosition.Add(ContentAlignment.TopCenter, enLabelPosition.TopCenter);
                    m_LabelPosition.Add(ContentAlignment.TopRight, enLabelPosition.TopRight);
                    m_LabelPosition.Add(ContentAlignment.MiddleLeft, enLabelPosition.BottomLeft);
                    m_LabelPosition.Add(ContentAlignment.MiddleCenter, enLabelPosition.BottomCenter);
                    m_LabelPosition.Add(ContentAlignment.MiddleRight, enLabelPosition.BottomRight);
                    m_LabelPosition.Add(ContentAlignment.BottomLeft, enLabelPosition.BottomLeft);
                    m_LabelPosition.Add(ContentAlignment.BottomCenter, enLabelPosition.BottomCenter);
                    m_LabelPosition.Add(ContentAlignment.BottomRight, enLabelPosition.BottomRight);
                }
                return m_LabelPosition;
            }
        }

        #region Pixels and Graphics related
        /// <summary>
        /// Defaults to 96 dots per inch; setting DpiX changes every later ToXPixels and ToXInches
        /// result across the process, since these conversions read the shared value rather than a
        /// device.
        /// </summary>
        private static float m_DpiX = 96;
        public static float DpiX
        {
            get { return m_DpiX; }
            set { m_DpiX = value; }
        }

        /// <summary>
        /// Vertical counterpart of DpiX, read by ToYPixels and ToYInches.
        /// </summary>
        private static float m_DpiY = 96;
        public static float DpiY
        {
            get { return m_DpiY; }
            set { m_DpiY = value; }
        }

        /// <summary>
        /// Builds up to three lines: the message, the message of the first inner exception only
        /// (deeper ones are not walked), and the stack trace; a null exception yields an empty
        /// string.
        /// </summary>
        public static string GetExceptionDetails(Exception oException)
        {
            StringBuilder _OutputString = new StringBuilder();
            if (oException != null)
                _OutputString.AppendLine("Exception : " + oException.Message);

            if (oException != null && oException.InnerException != null)
                _OutputString.AppendLine("Inner Exception : " + oException.InnerException.Message);

            if (oException != null)
                _OutputString.AppendLine("Stack Trace : " + oException.StackTrace);

            return _OutputString.ToString();
        }

        /// <summary>
        /// The cast truncates toward zero, so 1.5 inches at 96 dpi gives 144 pixels and 2.01 inches
        /// gives 192 rather than 193.
        /// </summary>
        public static int ToXPixels(float _Inches)
        {
            return (int)(DpiX * _Inches);
        }

        public static int ToYPixels(float _Inches)
        {
            return (int)(DpiY * _Inches);
        }

        /// <summary>
        /// Takes the DPI explicitly and ignores the shared DpiX and DpiY.
        /// </summary>
        public static int ToPixels(float Dpi, float _Inches)
        {
            return (int)(Dpi * _Inches);
        }

        /// <summary>
        /// Divides the argument by DpiX, turning a pixel count into inches: 144 at 96 dpi gives
        /// 1.5; a DpiX of zero yields infinity or NaN rather than an exception, as this is float
        /// division.
        /// </summary>
        public static float ToXInches(float _Inches)
        {
            return _Inches / DpiX;
        }

        public static float ToYInches(float _Inches)
        {
            return _Inches / DpiY;
        }

        /// <summary>
        /// Explicit-DPI counterpart of ToXInches and ToYInches.
        /// </summary>
        public static float ToInches(float Dpi, float _Inches)
        {
            return _Inches / Dpi;
        }

        #region Helper Methods to Read the XElement

        /// <summary>
        /// To get the Sub XElement from the Parent XELement
        /// </summary>
        public static XElement GetElement(XDocument _Document, string _ElementName)
        {
            XElement _XElement = null;
            if (_Document != null && !string.IsNullOrWhiteSpace(_ElementName))
            {
                // Searches only the root's direct children, not the root itself.
                _XElement = GetElement(_Document.Root, _ElementName);
            }
            return _XElement;
        }

        /// <summary>
        /// To get the Sub XElement from the Parent XELement 
        /// </summary>
        public static XElement GetElement(XElement _Element, string _ElementName)
        {
            XElement _GetElement = null;
            if (_Element != null && !string.IsNullOrWhiteSpace(_ElementName))
            {
                // The string converts to an XName, so a namespaced element matches only when the
                // name includes its namespace; only direct children are searched, not deeper
                // descendants.
                IEnumerable<XElement> _XElements = (from elm in _Element.Elements()
                                                    where elm.Name == _ElementName
                                                    select elm);

                // Count() runs the whole query before First() runs it again; with several
                // same-named children the first in document order wins.
                if (_XElements != null && _XElements.Count() > 0)
                {
                    _GetElement = _XElements.First();
                }
            }
            return _GetElement;
        }


        /// <summary>
        /// To get the Sub Element Value from the Parent Element
        /// </summary>
        public static string GetElementStringValue(this XElement _Element, string _ElementName, string _DefaultValue = "")
        {
            // The default survives only when the element is null or the name null or empty:
            // TryGetXElement never returns null and hands back an empty element for a missing
            // child, so a missing child yields the empty string, not _DefaultValue.
            string _GetElementValue = _DefaultValue;

            if (_Element != null && !string.IsNullOrEmpty(_ElementName))
            {
                XElement _XElement = _Element.TryGetXElement(_ElementName);
                if (_XElement != null)
                {
                    _GetElementValue = _XElement.Value;
                }
            }
            return _GetElementValue;
        }

        public static bool GetElementBoolValue(this XElement _Element, string _ElementName, bool _DefaultValue = false)
        {
            bool _GetElementValue = _DefaultValue;
            // A missing child comes back as an empty string, bool.TryParse rejects it and the
            // untouched _DefaultValue is returned; TryParse accepts True or false in any casing,
            // but not 1 or 0.
            string _GetElementStringValue = CUtilMethods.GetElementStringValue(_Element, _ElementName, _DefaultValue.ToString());

            bool _OutInt = false;
            if (bool.TryParse(_GetElementStringValue, out _OutInt)) { _GetElementValue = _OutInt; }

            return _GetElementValue;
        }

        public static Int32 GetElementInt32Value(this XElement _Element, string _ElementName, Int32 _DefaultValue = 0)
        {
            Int32 _GetElementValue = _DefaultValue;
            string _GetElementStringValue = CUtilMethods.GetElementStringValue(_Element, _ElementName, _DefaultValue.ToString());

            int _OutInt = 0;
            // Parses with the current culture; text such as 12.5, an empty string from a missing
            // child, or a value beyond Int32 such as 3000000000 all fail and leave the default in
            // place.
            if (int.TryParse(_GetElementStringValue, out _OutInt)) { _GetElementValue = _OutInt; }

            return _GetElementValue;
        }

        public static float GetElementFloatValue(this XElement _Element, string _ElementName, float _DefaultValue = 0)
        {
            float _GetElementValue = _DefaultValue;
            // float.TryParse here uses the invariant culture, matching how the values are written
            // through XElement, so "1.5" reads the same whatever the machine's decimal separator.
            string _GetElementStringValue = CUtilMethods.GetElementStringValue(_Element, _ElementName, _DefaultValue.ToString());

            float _OutFloat = 0;
            // AllowThousands lets a comma group digits, so 1,234.5 reads as 1234.5; an empty
            // string from a missing child fails and the default stays.
            if (float.TryParse(_GetElementStringValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _OutFloat)) { _GetElementValue = _OutFloat; }

            return _GetElementValue;
        }


        public static Guid GetElementGuidValue(this XElement _Element, string _ElementName, Guid _DefaultValue)
        {
            Guid _GetElementValue = _DefaultValue;

            if (_Element != null && !string.IsNullOrEmpty(_ElementName))
            {
                // TryGetXElement is called directly; a missing child gives an empty string, the
                // Guid constructor throws on it and the catch restores the default.
                XElement _XElement = _Element.TryGetXElement(_ElementName);
                if (_XElement != null)
                {
                    try { _GetElementValue = new Guid(_XElement.Value); } catch { _GetElementValue = _DefaultValue; }
                }
            }
            return _GetElementValue;
        }

        /// <summary>
        /// Precondition: _DefaultValue must be non-null, because its ToString() runs before the try
        /// block and would throw there.
        /// </summary>
        public static object GetElementEnumValue(XElement _Element, string _ElementName, Type _EnumType, object _DefaultValue)
        {
            object _GetElementValue = _DefaultValue;

            string _GetElementStringValue = CUtilMethods.GetElementStringValue(_Element, _ElementName, _DefaultValue.ToString());

            try
            {
                // Member names match in any casing; Enum.Parse also accepts a number such as 5
                // even when no member has that value, while an empty string or a type that is not
                // an enum throws into the catch and gives the default.
                object _ParseEnumValue = Enum.Parse(_EnumType, _GetElementStringValue, true);
                if (_ParseEnumValue != null) _GetElementValue = _ParseEnumValue;
            }
            catch { _GetElementValue = _DefaultValue; }

            return _GetElementValue;
        }
        #endregion Helper Methods to Read the XElement

        #region Helper Methods to Read the XAttribute

        /// <summary>
        /// To get the Sub Attribute Value from the Parent Attribute
        /// </summary>
        public static string GetAttributeStringValue(XElement _Element, string _AttributeName, string _DefaultValue = "")
        {
            string _GetAttributeValue = _DefaultValue;

            if (_Element != null && !string.IsNullOrEmpty(_AttributeName))
            {
                // Only attributes on this element are searched, compared as XName, so a namespaced
                // attribute needs its namespace; unlike the element reader, a missing attribute
                // keeps _DefaultValue.
                XAttribute _XAttribute = (from _XAtt in _Element.Attributes()
                                          where _XAtt.Name == _AttributeName
                                          select _XAtt).FirstOrDefault();
                if (_XAttribute != null)
                {
                    _GetAttributeValue = _XAttribute.Value;
                }
            }
            return _GetAttributeValue;
        }

        public static bool GetAttributeBoolValue(XElement _Element, string _AttributeName, bool _DefaultValue = false)
        {
            bool _GetAttributeValue = _DefaultValue;
            // For a missing attribute the default goes out as True or False text and parses back
            // to itself.
            string _GetAttributeStringValue = CUtilMethods.GetAttributeStringValue(_Element, _AttributeName, _DefaultValue.ToString());

            bool _OutInt = false;
            if (bool.TryParse(_GetAttributeStringValue, out _OutInt)) { _GetAttributeValue = _OutInt; }

            return _GetAttributeValue;
        }

        public static Int32 GetAttributeInt32Value(XElement _Element, string _AttributeName, Int32 _DefaultValue = 0)
        {
            Int32 _GetAttributeValue = _DefaultValue;
            string _GetAttributeStringValue = CUtilMethods.GetAttributeStringValue(_Element, _AttributeName, _DefaultValue.ToString());

            int _OutInt = 0;
            if (int.TryParse(_GetAttributeStringValue, out _OutInt)) { _GetAttributeValue = _OutInt; }
            return _GetAttributeValue;
        }

        public static float GetAttributeFloatValue(XElement _Element, string _AttributeName, float _DefaultValue = 0)
        {
            float _GetAttributeValue = _DefaultValue;
            string _GetAttributeStringValue = CUtilMethods.GetAttributeStringValue(_Element, _AttributeName, _DefaultValue.ToString());

            float _OutFloat = 0;
            // This float.TryParse uses the current culture, so whether 1.5 parses depends on the
            // machine's decimal separator.
            if (float.TryParse(_GetAttributeStringValue, out _OutFloat)) { _GetAttributeValue = _OutFloat; }
            return _GetAttributeValue;
        }

        public static object GetAttributeEnumValue(XElement _Element, string _AttributeName, Type _EnumType, object _DefaultValue)
        {
            object _GetAttributeValue = _DefaultValue;

            // As with the element reader, a null _DefaultValue throws before the try block; failed
            // or non-enum parses return the default.
            string _GetAttributeStringValue = CUtilMethods.GetAttributeStringValue(_Element, _AttributeName, _DefaultValue.ToString());

            try
            {
                object _ParseEnumValue = Enum.Parse(_EnumType, _GetAttributeStringValue, true);

                if (_ParseEnumValue != null)
                    _GetAttributeValue = _ParseEnumValue;
            }
            catch { _GetAttributeValue = _DefaultValue; }

            return _GetAttributeValue;
        }
        #endregion Helper Methods to Read the XAttribute

        #endregion Pixels and Graphics related

        #region Helper Methods
        /// <summary>
        /// Null returns false; anything that parses as one Int64 returns true at once. Longer digit
        /// runs are cut into 18-character chunks that must each parse on their own, since 18 digits
        /// always fit in an Int64.
        /// </summary>
        public static bool CheckNumericOnly(string Data)
        {
            Int64 _Number = 0;
            if (Data != null)
            {
                if (Int64.TryParse(Data, out _Number))
                    return true;
            }
            else
            {
                return false;
            }

            int _MaxStringLengthInt64 = 18;
            string MyString = Data;
            // The chunk count is the length divided by 18, rounded up: 40 characters give 2 full
            // chunks plus 1 for the 4-character remainder, so 3. An empty string gives 0 chunks,
            // so nothing is checked below and the method returns true.
            string[] _MyStringIn18s = new string[Data.Length / _MaxStringLengthInt64 + ((Data.Length % _MaxStringLengthInt64) != 0 ? 1 : 0)];
            int i = 0;
            while (i < _MyStringIn18s.Length)
            {
                if (MyString.Length >= _MaxStringLengthInt64)
                {
                    _MyStringIn18s[i++] = MyString.Substring(0, _MaxStringLengthInt64);
                    MyString = MyString.Substring(_MaxStringLengthInt64);
                }
                else
                {
                    // Only the last chunk can be shorter than 18, so MyString need not shrink
                    // here; i reaching the array length ends the loop.
                    _MyStringIn18s[i++] = MyString.Substring(0);
                }
            }

            foreach (string _MyString in _MyStringIn18s)
            {
                // Int64.TryParse accepts a leading sign and surrounding whitespace, so a chunk
                // such as -5 passes as well as plain digits.
                if (!Int64.TryParse(_MyString, out _Number))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Scales the source to cover the whole width-by-height box and crops the overflow evenly
        /// from both sides, so the output has the requested size. The result is a new image the
        /// caller owns, except after an exception, when the source itself comes back.
        /// </summary>
        public static Image ResizeImageKeepAspectRatio(Image source, int width, int height)
        {
            Image _Return = null;

            try
            {
                if (source.Width != width || source.Height != height)
                {
                    using (Bitmap _Bitmap = new Bitmap(width, height))
                    {
                        using (Graphics _Graphics = Graphics.FromImage(_Bitmap))
                        {
                            _Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            _Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            _Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                            float ratio;
                            // ratioX holds the height ratio and ratioY the width ratio; the
                            // smaller is used so the scaled image is at least as large as the box
                            // both ways. Source 200 by 100 into 100 by 100: ratioX 1, ratioY 2,
                            // ratio 1, final size 200 by 100.
                            float ratioX = (float)source.Height / (float)height;
                            float ratioY = (float)source.Width / (float)width;

                            if (ratioY < ratioX)
                            {
                                ratio = ratioY;
                            }
                            else
                            {
                                ratio = ratioX;
                            }

                            int iFinalImageWidth = (int)(source.Width / ratio);
                            int iFinalImageHeight = (int)(source.Height / ratio);
                            // Truncation can leave the scaled size one pixel short of the box;
                            // these clamps keep it at least box-sized so no blank edge appears.
                            if (iFinalImageWidth < width)
                            {
                                iFinalImageWidth = width;
                            }
                            if (iFinalImageHeight < height)
                            {
                                iFinalImageHeight = height;
                            }
                            int x1 = 0;
                            int y1 = 0;

                            // Half the overflow becomes a negative draw offset: for the 200-wide
                            // result in a 100-wide box x1 is 50, so the image is drawn at -50 and
                            // its middle 100 columns remain.
                            if (iFinalImageWidth > width)
                            {
                                x1 = ((iFinalImageWidth - width) / 2);
                            }
                            if (iFinalImageHeight > height)
                            {
                                y1 = ((iFinalImageHeight - height) / 2);
                            }
                            _Graphics.DrawImage(source, -x1, -y1, iFinalImageWidth, iFinalImageHeight);
                        }
                        // Cloned because the using block disposes _Bitmap on exit.
                        _Return = (Image)_Bitmap.Clone();
                    }
                }
                else
                {
                    // Already the requested size, so a copy is returned that the caller can
                    // dispose independently of source.
                    _Return = (Image)source.Clone();
                }
            }
            catch (Exception)
            {
                // Failures such as a null source, or a zero width or height rejected by the Bitmap
                // constructor, end here and return the source itself, not a copy.
                _Return = source;
            }

            return _Return;
        }

        public static bool IsBase64String(string _Base64String)
        {
            if (string.IsNullOrWhiteSpace(_Base64String))
            {
                return false;
            }
            else
            {
                _Base64String = _Base64String.Trim(); // Remove leading and trailing white space
                // The trimmed text must have a length divisible by 4 and hold only Base64 letters,
                // digits, plus and slash, with up to three trailing equals signs: QQ== passes, QQ=
                // fails on length, and inner spaces fail the pattern.
                return (_Base64String.Length % 4 == 0) && System.Text.RegularExpressions.Regex.IsMatch(_Base64String, @"^[a-zA-Z0-9\+/]*={0,3}$", System.Text.RegularExpressions.RegexOptions.None);
            }
        }
        #endregion Helper Methods

    }

    #region ImageHelper
    /// <summary>
    /// Draws images into rectangles and converts them to and from PNG Base64 text.
    /// </summary>
    public static class ImageHelper
    {
        public static void PrintImage(Graphics Gfx, Rectangle _ImageBounds, Image _Image, PictureBoxSizeMode _ImageStyle)
        {
            // Rectangle.Empty is all zeros, so a rectangle at a non-zero location with zero size
            // still goes on to drawing.
            if (Gfx == null || _Image == null || _ImageBounds == Rectangle.Empty) return;

            // The state is restored in finally, so the caller gets back its own compositing,
            // interpolation and smoothing settings even if drawing throws.
            var state = Gfx.Save();

            try
            {
                // SourceCopy writes the image pixels, alpha included, over the destination without
                // blending.
                Gfx.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                Gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                Gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                Gfx.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                // The helper is disposed before the graphics state is restored.
                using (GraphicsClipHelper _GraphicsClipHelper = new GraphicsClipHelper(Gfx, _ImageBounds))
                {
                    Rectangle _PictureBoxImageBounds = new Rectangle(0, 0, _Image.Width, _Image.Height);
                    switch (_ImageStyle)
                    {
                        case PictureBoxSizeMode.StretchImage: Gfx.DrawImage(_Image, _ImageBounds, _PictureBoxImageBounds, GraphicsUnit.Pixel); break;
                        case PictureBoxSizeMode.CenterImage:
                            // Integer halves put the image centre on the bounds centre; an image
                            // larger than the bounds gets a negative offset.
                            int centerX = _ImageBounds.X + ((_ImageBounds.Width / 2) - (_Image.Width / 2));
                            int centerY = _ImageBounds.Y + ((_ImageBounds.Height / 2) - (_Image.Height / 2));
                            Gfx.DrawImageUnscaled(_Image, centerX, centerY);
                            break;
                        case PictureBoxSizeMode.Zoom:
                            float _RatioX = (float)_ImageBounds.Width / (float)_Image.Width;
                            float _RatioY = (float)_ImageBounds.Height / (float)_Image.Height;
                            // The smaller ratio fits the whole image inside the bounds: bounds 200
                            // by 100 and image 400 by 100 give ratios 0.5 and 1, so the image is
                            // drawn 200 by 50, 25 pixels below the top edge.
                            double _Ratio = _RatioX < _RatioY ? _RatioX : _RatioY;

                            int _DestWidth = (int)(_PictureBoxImageBounds.Width * _Ratio);
                            int _DestHeight = (int)(_PictureBoxImageBounds.Height * _Ratio);
                            int _DestX = _ImageBounds.X + ((_ImageBounds.Width / 2) - (_DestWidth / 2));
                            int _DestY = _ImageBounds.Y + ((_ImageBounds.Height / 2) - (_DestHeight / 2));
                            Gfx.DrawImage(_Image, new Rectangle(_DestX, _DestY, _DestWidth, _DestHeight), _PictureBoxImageBounds, GraphicsUnit.Pixel);
                            break;
                        // Normal, AutoSize and any other mode draw unscaled at the top-left corner
                        // of the bounds.
                        case PictureBoxSizeMode.Normal:
                        default:
                            Gfx.DrawImageUnscaled(_Image, _ImageBounds.Location);
                            break;
                    }
                }
            }
            finally
            {
                Gfx.Restore(state);
            }
        }

        /// <summary>
        /// Encodes as PNG whatever the image's own format; a null image yields the empty string.
        /// </summary>
        public static string ToBase64String(Image _Image)
        {
            string _ImageTextString = string.Empty;
            if (_Image != null)
            {
                using (MemoryStream _MemoryStream = new MemoryStream())
                {
                    _Image.Save(_MemoryStream, System.Drawing.Imaging.ImageFormat.Png);
                    _ImageTextString = Convert.ToBase64String(_MemoryStream.ToArray());
                }
            }
            return _ImageTextString;
        }

        public static Image ToImage(string base64String, Image defaultImage = null)
        {
            Image _Image = defaultImage;

            if (!string.IsNullOrEmpty(base64String))
            {
                try
                {
                    // The inner call gets null as its default, so text that decodes as Base64 but
                    // not as an image returns null; defaultImage covers only empty input and
                    // malformed Base64, which throws FormatException into the catch.
                    return ToImage(Convert.FromBase64String(base64String), null);
                }
                catch { _Image = defaultImage; }
            }
            return _Image;
        }

        public static Image ToImage(byte[] _ImageData, Image defaultImage = null)
        {
            Image _Image = defaultImage;

            // Null or empty data and bytes that do not decode as an image return defaultImage.
            if (_ImageData != null && _ImageData.Length > 0)
            {
                try
                {
                    // GDI+ may need the source stream for the life of the image, so the
                    // stream is left open and is reclaimed once the image is no longer used.
                    MemoryStream _MemoryStream = new MemoryStream(_ImageData);
                    _Image = Image.FromStream(_MemoryStream);
                }
                catch { _Image = defaultImage; }
            }
            return _Image;
        }
    }
    #endregion ImageHelper
}

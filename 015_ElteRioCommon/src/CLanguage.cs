/*
 * Holds one language's ISO code, names, text direction, digit counts after the decimal point and
 * date and time format strings, filled from an XML node whose child element names are matched
 * ignoring case. Every value is trimmed before use. Unlike CCountry, parse errors are not caught,
 * so malformed RightToLeft or digit-count text makes the constructor throw. Elements not listed
 * are ignored and absent ones leave the property at null, false or 0.
 */
using System;
using System.Xml;

namespace ElteRio.Common
{
    internal class CLanguage
    {
        public string ISO { get; set; }
        public string langFullName { get; set; }
        public string langNativeFullName { get; set; }
        public bool   rightToLeft { get; set; }
        public int    digitsAfterDecimalInNumber { get; set; }
        public int    digitsAfterDecimalInAmount { get; set; }
        public int    digitsAfterDecimalInQuantity { get; set; }
        public string dateFormat { get; set; }
        public string timeFormat { get; set; }
        public string dateTimeFormat { get; set; }
        public string dateFormatLong { get; set; }
        public string timeFormatLong { get; set; }
        public string dateTimeFormatLong { get; set; }

        public CLanguage()
        {
        }

        /// <summary>
        /// A repeated child element overwrites the value read from the earlier one.
        /// </summary>
        public CLanguage(XmlNode node)
        {
            if ((node != null) && (node.HasChildNodes))
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (String.Compare(childNode.Name, "ISO", true) == 0)
                    {
                        ISO                          = childNode.InnerText.Trim();
                    }
                    else if (String.Compare(childNode.Name, "LanguageFullName", true) == 0)
                    {
                        langFullName                 = childNode.InnerText.Trim();
                    }
                    else if (String.Compare(childNode.Name, "LanguageNativeFullName", true) == 0)
                    {
                        langNativeFullName           = childNode.InnerText.Trim();
                    }
                    else if (String.Compare(childNode.Name, "RightToLeft", true) == 0)
                    {
                        // Convert.ToBoolean accepts only "True" or "False" in any case; text such
                        // as "1" or "yes" throws FormatException.
                        rightToLeft                  = System.Convert.ToBoolean(childNode.InnerText.Trim());
                    }
                    else if (String.Compare(childNode.Name, "DigitsAfterDecimalInNumber", true) == 0)
                    {
                        // The text is parsed as Int16 and then widened, so values outside -32768
                        // to 32767 throw OverflowException although the property is int; "2" gives
                        // 2.
                        digitsAfterDecimalInNumber   = System.Convert.ToInt16(childNode.InnerText.Trim());
                    }
                    else if (String.Compare(childNode.Name, "DigitsAfterDecimalInAmount", true) == 0)
                    {
                        digitsAfterDecimalInAmount   = System.Convert.ToInt16(childNode.InnerText.Trim());
                    }
                    else if (String.Compare(childNode.Name, "DigitsAfterDecimalInQuantity", true) == 0)
                    {
                        digitsAfterDecimalInQuantity = System.Convert.ToInt16(childNode.InnerText.Trim());
                    }
                    else if (String.Compare(childNode.Name, "DateFormat", true) == 0)
                    {
                        // Format strings are stored as given, without checking that they are valid
                        // date or time patterns.
                        dateFormat                   = childNode.InnerText.Trim();
                    }
                    else if (String.Compare(childNode.Name, "TimeFormat", true) == 0)
                    {
                        timeFormat                   = childNode.InnerText.Trim();
                    }
                    else if (String.Compare(childNode.Name, "DateTimeFormat", true) == 0)
                    {
                        dateTimeFormat               = childNode.InnerText.Trim();
                    }
                    else if (String.Compare(childNode.Name, "DateFormatLong", true) == 0)
                    {
                        dateFormatLong               = childNode.InnerText.Trim();
                    }
                    else if (String.Compare(childNode.Name, "TimeFormatLong", true) == 0)
                    {
                        timeFormatLong               = childNode.InnerText.Trim();
                    }
                    else if (String.Compare(childNode.Name, "DateTimeFormatLong", true) == 0)
                    {
                        dateTimeFormatLong           = childNode.InnerText.Trim();
                    }
                }
            }
        }
    }
}

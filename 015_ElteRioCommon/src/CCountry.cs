/*
 * Holds one country's ISO code, currency code, names, dialing code and flag image, and builds them
 * from one of three sources: an XML node with named child elements, a text line whose fields
 * follow a colon and are split by semicolons, or a data row with fixed column names. Flag images
 * are decoded from base64 through CTypeHelper.ToImage, and a decoding failure leaves Flag null
 * rather than failing construction. ToString returns Name when it is set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Xml;

namespace ElteRio.Common
{
    public class CCountry
    {
        public string ISO { get; set; }
        public string CurrISO { get; set; }
        public string Name { get; set; }
        public string NativeName { get; set; }
        public string Code { get; set; }
        public Image  Flag { get; set; }

        public CCountry()
        {
        }

        /// <summary>
        /// Child element names match ignoring case, unknown elements are skipped and a repeated
        /// element overwrites the earlier one; NativeName is not read from XML, and values are
        /// taken untrimmed.
        /// </summary>
        public CCountry(XmlNode node)
        {
            if ((node != null) && (node.HasChildNodes))
            {
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    if (String.Compare(childNode.Name, "ISO", true) == 0)
                    {
                        ISO = childNode.InnerText;
                    }
                    else if (String.Compare(childNode.Name, "Name", true) == 0)
                    {
                        Name = childNode.InnerText;
                    }
                    else if (String.Compare(childNode.Name, "CurrISO", true) == 0)
                    {
                        CurrISO = childNode.InnerText;
                    }
                    else if (String.Compare(childNode.Name, "Code", true) == 0)
                    {
                        Code = childNode.InnerText;
                    }
                    else if (String.Compare(childNode.Name, "Flag", true) == 0)
                    {
                        try
                        {
                            Flag = CTypeHelper.ToImage(System.Convert.FromBase64String(childNode.InnerText), null);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        public CCountry(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // Everything up to the first colon is discarded; with no colon or a colon in first
            // place every property stays null. Example: "C:DE;EUR;Germany;Deutschland;49" gives
            // ISO "DE", CurrISO "EUR", Name "Germany", NativeName "Deutschland", Code "49".
            int i = text.IndexOf(":");

            if (i > 0)
            {
                string s = text.Substring(i + 1);

                if ((string.IsNullOrWhiteSpace(s)) || (s.IndexOf(";") < 0))
                {
                    return;
                }

                string[] arr = s.Split(';');

                // Fewer than five fields sets nothing at all, not even the first ones.
                if (arr.Length < 5)
                {
                    return;
                }

                this.ISO = arr[0].Trim();
                this.CurrISO = arr[1].Trim();
                this.Name = arr[2].Trim();
                this.NativeName = arr[3].Trim();
                this.Code = arr[4].Trim();

                this.Flag = null;

                // The flag is read only when there are exactly six fields, so a line with a
                // seventh field keeps Flag null.
                if ((arr.Length == 6) && (!string.IsNullOrWhiteSpace(arr[5])))
                {
                    try
                    {
                        this.Flag = CTypeHelper.ToImage(System.Convert.FromBase64String(arr[5]), null);
                    }
                    catch
                    {
                    }
                }
            }
        }

        public CCountry(DataRow dataRow)
        {
            if (dataRow == null)
            {
                return;
            }

            // Each property comes from a fixed column name, with an empty string passed as the
            // fallback value.
            this.ISO = CTypeHelper.ToStr(dataRow, "CountryISOPK", "");
            this.CurrISO = CTypeHelper.ToStr(dataRow, "CurrencyISOCode", "");
            this.Name = CTypeHelper.ToStr(dataRow, "CountryName", "");
            this.NativeName = CTypeHelper.ToStr(dataRow, "LangText", "");
            this.Code = CTypeHelper.ToStr(dataRow, "InternationalDialingCode", "");

            this.Flag = null;

            string thumbnail = CTypeHelper.ToStr(dataRow, "CountryFlagThumbnail", "");

            if (!string.IsNullOrWhiteSpace(thumbnail))
            {
                try
                {
                    this.Flag = CTypeHelper.ToImage(System.Convert.FromBase64String(thumbnail), null);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Falls back to the type name when Name is null or blank.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                return base.ToString();
            }

            return this.Name;
        }
    }
}

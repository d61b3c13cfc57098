/*
 * Reads and writes appSettings entries in XML configuration files. The path overloads load the
 * file with OpenXmlDocument and pass the document to the XmlDocument overloads, which find the
 * first appSettings node through CXmlHelper.FirstNode and match child entries by their key
 * attribute, ignoring case. Every typed reader goes through ReadStringAppSettings, handing it the
 * default in text form and parsing what comes back, so a missing key and unparsable text both give
 * the default. Failures are not thrown to callers; they come back as null, false or the default
 * value.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ElteRio.Common
{
    public static class CConfigHelper
    {
        public static XmlDocument OpenXmlDocument(string _XmlDocPath)
        {
            XmlDocument oXmlDoc = null;

            // A null, blank or nonexistent path returns null at once, without trying to open
            // anything.
            if ((!string.IsNullOrWhiteSpace(_XmlDocPath)) && (File.Exists(_XmlDocPath)))
            {
                try
                {
                    // FileShare.ReadWrite lets the read succeed while another handle still has the
                    // file open for writing.
                    using (FileStream oFS = new FileStream(_XmlDocPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        using (XmlReader oXR = XmlReader.Create(oFS))
                        {
                            oXmlDoc = new XmlDocument();

                            oXmlDoc.Load(oXR);
                        }
                    }
                }
                catch
                {
                    // Any read or XML parse error also gives null, so callers cannot tell
                    // malformed XML from a missing file.
                    oXmlDoc = null;
                }
            }

            return oXmlDoc;
        }

        /// <summary>
        /// The file is rewritten only when it loaded, the key is not blank and the in-memory update
        /// reported success; a file with no appSettings node is left untouched and false is
        /// returned.
        /// </summary>
        public static bool SaveUpdateAppSettings(string _ConfigFilePath, string _KeyName, string _Value)
        {
            bool bOK = false;
            XmlDocument oXmlDoc = OpenXmlDocument(_ConfigFilePath);

            if ((oXmlDoc != null) && (!string.IsNullOrWhiteSpace(_KeyName)))
            {
                try
                {
                    bool isOK = SaveUpdateAppSettings(oXmlDoc, _KeyName, _Value);

                    if (isOK)
                    {
                        // FileMode.Truncate empties the existing file, and the whole document is
                        // then written back as indented UTF-8, so the saved layout follows that
                        // formatting rather than the file's earlier layout.
                        using (FileStream oFS = new FileStream(_ConfigFilePath, FileMode.Truncate, FileAccess.Write, FileShare.Read))
                        {
                            using (XmlTextWriter oXTW = new XmlTextWriter(oFS, Encoding.UTF8))
                            {
                                oXTW.Formatting = Formatting.Indented;
                                oXmlDoc.Save(oXTW);
                            }
                        }

                        bOK = true;
                    }
                }
                catch
                {
                }
            }

            return bOK;
        }

        /// <summary>
        /// Changes only the document in memory; saving it is up to the caller, as the path overload
        /// does.
        /// </summary>
        public static bool SaveUpdateAppSettings(XmlDocument xmlDoc, string _KeyName, string _Value)
        {
            bool ok1 = false;
            bool ok2 = false;

            if (xmlDoc != null)
            {
                XmlNode oXmlNode1 = CXmlHelper.FirstNode(xmlDoc, "appSettings");

                if (oXmlNode1 != null)
                {
                    // The loop does not stop at the first hit, so every entry whose key matches
                    // ignoring case gets the new value, e.g. both "Port" and "port".
                    foreach (XmlNode oXmlNode2 in oXmlNode1.ChildNodes)
                    {
                        // Nodes such as comments have no Attributes collection and entries without
                        // a key attribute are passed over.
                        if ((oXmlNode2.Attributes != null) && (oXmlNode2.Attributes["key"] != null) && (String.Compare(oXmlNode2.Attributes["key"].Value, _KeyName, true) == 0))
                        {
                            oXmlNode2.Attributes["value"].Value = _Value;

                            ok1 = true;
                        }
                    }

                    // A new add element with key and value attributes is appended at the end of
                    // appSettings only when no existing key matched.
                    if (!ok1)
                    {
                        XmlNode xmlNodeNew = xmlDoc.CreateNode(XmlNodeType.Element, "add", "");
                        XmlAttribute xmlKey = xmlDoc.CreateAttribute("key");
                        XmlAttribute xmlValue = xmlDoc.CreateAttribute("value");

                        xmlKey.Value = _KeyName;
                        xmlValue.Value = _Value;

                        xmlNodeNew.Attributes.Append(xmlKey);
                        xmlNodeNew.Attributes.Append(xmlValue);

                        oXmlNode1.AppendChild(xmlNodeNew);

                        ok2 = true;
                    }
                }
            }

            // False only when the document is null or has no appSettings node; otherwise an entry
            // was either updated or added.
            return (ok1 || ok2);
        }

        public static string ReadStringAppSettings(string _ConfigFilePath, string _KeyName, string _DefaultValue = "")
        {
            // A null default is turned into an empty string so the method never returns null.
            string sValue = _DefaultValue ?? "";

            // A blank key returns the default without opening the file.
            if (!string.IsNullOrWhiteSpace(_KeyName))
            {
                XmlDocument oXmlDoc = OpenXmlDocument(_ConfigFilePath);

                if (oXmlDoc != null)
                {
                    sValue = ReadStringAppSettings(oXmlDoc, _KeyName, _DefaultValue);
                }
            }

            return sValue;
        }

        public static string ReadStringAppSettings(XmlDocument oXmlDoc, string _KeyName, string _DefaultValue = "")
        {
            string sValue = _DefaultValue ?? "";

            if ((!string.IsNullOrWhiteSpace(_KeyName)) && (oXmlDoc != null))
            {
                XmlNode oXmlNode1 = CXmlHelper.FirstNode(oXmlDoc, "appSettings");

                if (oXmlNode1 != null)
                {
                    foreach (XmlNode oXmlNode2 in oXmlNode1.ChildNodes)
                    {
                        if ((oXmlNode2.Attributes != null) && (oXmlNode2.Attributes["key"] != null) && (String.Compare(oXmlNode2.Attributes["key"].Value, _KeyName, true) == 0))
                        {
                            // The first matching entry wins, unlike the update overload which
                            // changes every match; a matching entry with no value attribute gives
                            // the default.
                            sValue = (oXmlNode2.Attributes["value"] == null) ? (_DefaultValue ?? "") : oXmlNode2.Attributes["value"].Value;
                            break;
                        }
                    }
                }
            }

            return sValue;
        }

        public static bool ReadBoolAppSettings(XmlDocument oXmlDoc, string _KeyName, bool _DefaultValue)
        {
            bool bValue = _DefaultValue;
            bool val;

            // Example: with default true the text "True" is passed as fallback, so a missing key
            // parses back to true, while stored text "yes" fails TryParse and also gives true.
            if (bool.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                bValue = val;
            }

            return bValue;
        }

        public static byte ReadByteAppSettings(XmlDocument oXmlDoc, string _KeyName, byte _DefaultValue)
        {
            byte nValue = _DefaultValue;
            byte val;

            // Each numeric reader follows the same pattern; text out of range for the type, such
            // as "300" for a byte, fails TryParse and leaves the default.
            if (byte.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static sbyte ReadSByteAppSettings(XmlDocument oXmlDoc, string _KeyName, sbyte _DefaultValue)
        {
            sbyte nValue = _DefaultValue;
            sbyte val;

            if (sbyte.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static short ReadInt16AppSettings(XmlDocument oXmlDoc, string _KeyName, short _DefaultValue)
        {
            short nValue = _DefaultValue;
            short val;

            if (short.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static ushort ReadUInt16AppSettings(XmlDocument oXmlDoc, string _KeyName, ushort _DefaultValue)
        {
            ushort nValue = _DefaultValue;
            ushort val;

            if (ushort.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static int ReadInt32AppSettings(XmlDocument oXmlDoc, string _KeyName, int _DefaultValue)
        {
            int nValue = _DefaultValue;
            int val;

            if (int.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static uint ReadUInt32AppSettings(XmlDocument oXmlDoc, string _KeyName, uint _DefaultValue)
        {
            uint nValue = _DefaultValue;
            uint val;

            if (uint.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static long ReadInt64AppSettings(XmlDocument oXmlDoc, string _KeyName, long _DefaultValue)
        {
            long nValue = _DefaultValue;
            long val;

            if (long.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static ulong ReadUInt64AppSettings(XmlDocument oXmlDoc, string _KeyName, ulong _DefaultValue)
        {
            ulong nValue = _DefaultValue;
            ulong val;

            if (ulong.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static float ReadFloatAppSettings(XmlDocument oXmlDoc, string _KeyName, float _DefaultValue)
        {
            float nValue = _DefaultValue;
            float val;

            // Both Convert.ToString of the default and TryParse use the current culture, so the
            // decimal separator expected in the stored text depends on the running culture.
            if (float.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static decimal ReadDecimalAppSettings(XmlDocument oXmlDoc, string _KeyName, decimal _DefaultValue)
        {
            decimal nValue = _DefaultValue;
            decimal val;

            if (decimal.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                nValue = val;
            }

            return nValue;
        }

        public static DateTime ReadDateTimeAppSettings(XmlDocument oXmlDoc, string _KeyName, DateTime _DefaultValue)
        {
            DateTime oValue = _DefaultValue;
            DateTime val;

            // The stored text is parsed with the current culture's date rules, so the same file
            // can read differently under different cultures.
            if (DateTime.TryParse(ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), out val))
            {
                oValue = val;
            }

            return oValue;
        }

        public static T ReadEnumAppSettings<T>(XmlDocument oXmlDoc, string _KeyName, T _DefaultValue)
        {
            T eValue = _DefaultValue;
            // Matching ignores case, and text that names no member gives the default.
            object val = null;

            try
            {
                // Enum.Parse throws when T is not an enum type or the text is empty; the throw is
                // caught and leaves val null. Numeric text such as "2" parses to that underlying
                // value even when no member has it.
                val = Enum.Parse(typeof(T), ReadStringAppSettings(oXmlDoc, _KeyName, System.Convert.ToString(_DefaultValue)), true);
            }
            catch
            {
            }

            // The type test also rejects a null val, so any failed parse keeps the default.
            if (val is T)
            {
                eValue = (T)val;
            }

            return eValue;
        }
    }
}

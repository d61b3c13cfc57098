using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ElteRio.Common
{
    /// <summary>
    /// The program's language settings: texts looked up by name in the locale source, the layout
    /// direction of the language, and the number and date formats.
    /// </summary>
    public static class CLocale
    {
        /// <summary>
        /// DataTable: rows of text id (first column) and text (second column), as the locale table
        /// query returns them. XDocument: one element per text id under the root.
        /// </summary>
        public enum enLocalSourceType
        {
            DataTable,
            XDocument,
        }

        private static object m_LocaleSource = null;
        private static Dictionary<string, string> m_Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static enLocalSourceType LocaleSourceType { get; set; } = enLocalSourceType.DataTable;

        /// <summary>
        /// Setting the source reads all its texts at once; set LocaleSourceType first.
        /// </summary>
        public static object LocaleSource
        {
            get { return m_LocaleSource; }
            set
            {
                Dictionary<string, string> _Texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                if (LocaleSourceType == enLocalSourceType.DataTable && value is DataTable)
                {
                    DataTable _DataTable = (DataTable)value;
                    if (_DataTable.Columns.Count >= 2)
                    {
                        foreach (DataRow _Row in _DataTable.Rows)
                        {
                            string _TextId = CTypeHelper.ToStr(_Row[0], "");
                            if (!string.IsNullOrWhiteSpace(_TextId))
                            {
                                _Texts[_TextId.Trim()] = CTypeHelper.ToStr(_Row[1], "");
                            }
                        }
                    }
                }
                else if (LocaleSourceType == enLocalSourceType.XDocument && value is XDocument && ((XDocument)value).Root != null)
                {
                    foreach (XElement _Element in ((XDocument)value).Root.Elements())
                    {
                        _Texts[_Element.Name.LocalName] = _Element.Value;
                    }
                }

                m_Texts = _Texts;
                m_LocaleSource = value;
            }
        }

        public static bool IsLoaded
        {
            get { return m_LocaleSource != null; }
        }

        /// <summary>
        /// Returns the text of the current language for _TextName. When the source has no text, or
        /// a blank one, for that name, _DefaultText is returned, or _TextName itself when no default
        /// is given.
        /// </summary>
        public static string GetTextByName(this string _TextName, string _DefaultText = null)
        {
            string _Text;
            if (_TextName != null && m_Texts.TryGetValue(_TextName.Trim(), out _Text) && !string.IsNullOrWhiteSpace(_Text))
            {
                return _Text;
            }
            return _DefaultText ?? _TextName;
        }

        public static string SetControlText(string _TextName)
        {
            return GetTextByName(_TextName);
        }

        /// <summary>
        /// The control's current text is the name looked up.
        /// </summary>
        public static string SetControlText(Control _Control)
        {
            return GetTextByName(_Control.Text);
        }

        #region Language

        public static string LanguageISO { get; set; } = LanguageConstants.LANGUAGE_ISO_ENGLISH;

        /// <summary>
        /// Display name paired with LanguageISO in LanguageConstants (LANGUAGE_ISO_X goes with
        /// LANGUAGE_X); the culture's English name for a code not listed there.
        /// </summary>
        public static string LanguageFullName
        {
            get
            {
                foreach (FieldInfo _Field in typeof(LanguageConstants).GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (_Field.Name.StartsWith("LANGUAGE_ISO_") && string.Compare(_Field.GetValue(null) as string, LanguageISO, true) == 0)
                    {
                        FieldInfo _NameField = typeof(LanguageConstants).GetField("LANGUAGE_" + _Field.Name.Substring("LANGUAGE_ISO_".Length));
                        if (_NameField != null)
                        {
                            return _NameField.GetValue(null) as string;
                        }
                    }
                }
                CultureInfo _Culture = GetCulture();
                return _Culture != null ? _Culture.EnglishName : LanguageISO;
            }
        }

        /// <summary>
        /// True for a language written right to left (Urdu, Arabic, ...).
        /// </summary>
        public static bool RightToLeft
        {
            get
            {
                CultureInfo _Culture = GetCulture();
                return _Culture != null && _Culture.TextInfo.IsRightToLeft;
            }
        }

        private static CultureInfo GetCulture()
        {
            try
            {
                return string.IsNullOrWhiteSpace(LanguageISO) ? null : CultureInfo.GetCultureInfo(LanguageISO.Trim());
            }
            catch (CultureNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Lays the form or control out in the direction of the current language.
        /// </summary>
        public static void SetLayout(Control _Control)
        {
            _Control.RightToLeft = RightToLeft ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;

            Form _Form = _Control as Form;
            if (_Form != null)
            {
                _Form.RightToLeftLayout = RightToLeft;
            }
        }

        /// <summary>
        /// Countries by ISO code, for country pickers.
        /// </summary>
        public static Dictionary<string, CCountry> CountryByISO { get; } = new Dictionary<string, CCountry>(StringComparer.OrdinalIgnoreCase);

        #endregion Language

        #region Number and date formats

        public static int DigitsAfterDecimalInNumber { get; set; } = 0;
        public static int DigitsAfterDecimalInAmount { get; set; } = 2;
        public static int DigitsAfterDecimalInQuantity { get; set; } = 2;

        public static string DateFormat { get; set; } = "dd-MM-yyyy";
        public static string TimeFormat { get; set; } = "hh:mm:ss tt";
        public static string DateTimeFormat { get; set; } = "dd-MM-yyyy hh:mm:ss tt";

        public static string FormatDate(DateTime _Date)
        {
            return _Date.ToString(DateFormat);
        }

        #endregion Number and date formats
    }
}

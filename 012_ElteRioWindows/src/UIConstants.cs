/*
 * Static values shared across the UI: a border color and two lazily created shared pens, character
 * sets, date and time format strings, option labels, an empty XElement and item image size
 * strings. Pens are built on first read and then reused.
 */
using ElteRio.DbClient;
using System.Drawing;
using System.Xml.Linq;


namespace ElteRio.Windows {
    /// <summary>
    /// Shared UI constants
    /// </summary>
    public static class UIConstants {
        #region Pen
        /// <summary>
        /// Parsed once from an HTML hex string when the class is first used.
        /// </summary>
        private static Color m_ControlBorderColor = ColorTranslator.FromHtml("#D3D3D3");
        public static Color ControlBorderColor { get { return m_ControlBorderColor; } }

        private static Pen m_ControlBorderColorPen = null;
        public static Pen ControlBorderColorPen {
            get {
                if (m_ControlBorderColorPen == null) {
                    // One Pen is shared by every caller, so callers must not dispose it, or later
                    // readers would get a disposed pen.
                    m_ControlBorderColorPen = new Pen(ColorTranslator.FromHtml("#D3D3D3"));
                }
                return m_ControlBorderColorPen;
            }
        }

        /// <summary>
        /// Character sets, each listed in ascending order.
        /// </summary>
        public const string DIGITS = "0123456789";
        public const string LOWERCASE_LETTERS = "abcdefghijklmnopqrstuvwxyz";
        public const string UPPERCASE_LETTERS = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        #endregion

        #region LocalDataFields
        /// <summary>
        /// "HH" is the 24-hour clock, so morning and afternoon times format distinctly.
        /// </summary>
        public const string DATE_FORMAT = "d/M/yyyy";
        public const string TIME_FORMAT = "HH:mm:ss";
        /// <summary>
        /// DATE_FORMAT and TIME_FORMAT joined by a space. Day and month have no leading zeros, so
        /// day 5 of month 3 gives "5/3". In .NET custom formats "/" is the current culture's date
        /// separator, so the output may use another character.
        /// </summary>
        public const string DATE_TIME_FORMAT = "d/M/yyyy HH:mm:ss";
        #endregion

        #region Common
        public const string NEW = "<New>";
        /// <summary>
        /// Angle brackets set these entries apart from ordinary option text in lists.
        /// </summary>
        public const string SELECT = "<Select>";
        #endregion

        #region Options
        public const string PAYMENT_MODE_NONE = "None";
        public const string PAYMENT_MODE_CASH = "Cash";
        public const string PAYMENT_MODE_DEBIT_CARD = "Debit Card";
        public const string PAYMENT_MODE_CREDIT_CARD = "Credit Card";
        public const string PAYMENT_MODE_CHEQUE = "Cheque";
        public const string PAYMENT_MODE_VOUCHER = "Voucher";

        public const string STATUS_ACTIVE = "Active";
        public const string STATUS_INACTIVE = "Inactive";

        public const string GENDER_MALE = "Male";
        public const string GENDER_FEMALE = "Female";
        #endregion

        /// <summary>
        /// One shared, mutable instance, so any change made through this field is seen by every
        /// user.
        /// </summary>
        public static readonly XElement EmptyXElement = new XElement("EmptyXElement", "");

        /// <summary>
        /// Each size is two numbers joined by "x", listed from largest to smallest.
        /// </summary>
        public const string ITEM_IMAGE_SIZE_LARGEST = "150x114";
        public const string ITEM_IMAGE_SIZE_LARGE = "135x103";
        public const string ITEM_IMAGE_SIZE_MEDIUM = "120x91";
        public const string ITEM_IMAGE_SIZE_SMALL = "105x80";
        public const string ITEM_IMAGE_SIZE_SMALLEST = "90x68";

        private static Pen m_ControlBorderHighlightColorPen = null;
        public static Pen ControlBorderHighlightColorPen {
            get {
                // The HotTrack color is read once, at first access, and the pen is reused after
                // that.
                return m_ControlBorderHighlightColorPen ?? (m_ControlBorderHighlightColorPen = new Pen(SystemColors.HotTrack));
            }
        }
    }
}

// Stand-in for the FastReport library (not served as a package): only the members LinkedPOS calls.
// Display formats of text object values.
using System;
using System.Globalization;

namespace FastReport.Format
{
    public abstract class FormatBase
    {
        internal abstract string FormatValue(object value);
    }

    public class NumberFormat : FormatBase
    {
        public int DecimalDigits { get; set; } = 2;
        public string DecimalSeparator { get; set; } = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        public bool UseLocale { get; set; } = true;

        internal override string FormatValue(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (!(value is IConvertible) || value is string || value is DateTime || value is bool)
                return value.ToString();
            decimal number = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            NumberFormatInfo info = UseLocale
                ? (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone()
                : (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            info.NumberDecimalDigits = DecimalDigits;
            if (!UseLocale)
                info.NumberDecimalSeparator = DecimalSeparator;
            return number.ToString("N", info);
        }
    }
}

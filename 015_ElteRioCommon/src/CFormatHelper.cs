/*
 * Extension methods that turn decimals and dates into display strings using the current culture's
 * separators. FormatNumber picks one of a fixed set of custom format patterns by the requested
 * decimal count, and FormDateTime passes a caller-given pattern straight to DateTime.ToString.
 */
using System;

namespace ElteRio.Common
{
    public static class CFormatHelper
    {
        /// <summary>
        /// Rounds to exactly _DecimalPlaces fractional digits, padding with trailing zeros, with no
        /// thousands separators. For example 3.14159m with 2 gives "3.14", with 4 gives "3.1416",
        /// and 2.5m with 3 gives "2.500".
        /// </summary>
        public static string FormatNumber(this decimal _Number, int _DecimalPlaces)
        {
            // The integer pattern is the fallback: any count outside 1 to 18, including zero and
            // negatives, keeps this value, so 3.14159m with 0 or 25 gives "3".
            string lFormattedValue = string.Format("{0:0}", _Number);
            switch (_DecimalPlaces)
            {
                case 1:
                    lFormattedValue = string.Format("{0:0.0}", _Number);
                    break;
                case 2:
                    lFormattedValue = string.Format("{0:0.00}", _Number);
                    break;
                case 3:
                    lFormattedValue = string.Format("{0:0.000}", _Number);
                    break;
                case 4:
                    lFormattedValue = string.Format("{0:0.0000}", _Number);
                    break;
                case 5:
                    lFormattedValue = string.Format("{0:0.00000}", _Number);
                    break;
                case 6:
                    lFormattedValue = string.Format("{0:0.000000}", _Number);
                    break;
                case 7:
                    lFormattedValue = string.Format("{0:0.0000000}", _Number);
                    break;
                case 8:
                    lFormattedValue = string.Format("{0:0.00000000}", _Number);
                    break;
                case 9:
                    lFormattedValue = string.Format("{0:0.000000000}", _Number);
                    break;
                case 10:
                    lFormattedValue = string.Format("{0:0.0000000000}", _Number);
                    break;
                case 11:
                    lFormattedValue = string.Format("{0:0.00000000000}", _Number);
                    break;
                case 12:
                    lFormattedValue = string.Format("{0:0.000000000000}", _Number);
                    break;
                case 13:
                    lFormattedValue = string.Format("{0:0.0000000000000}", _Number);
                    break;
                case 14:
                    lFormattedValue = string.Format("{0:0.00000000000000}", _Number);
                    break;
                case 15:
                    lFormattedValue = string.Format("{0:0.000000000000000}", _Number);
                    break;
                case 16:
                    lFormattedValue = string.Format("{0:0.0000000000000000}", _Number);
                    break;
                case 17:
                    lFormattedValue = string.Format("{0:0.00000000000000000}", _Number);
                    break;
                case 18:
                    lFormattedValue = string.Format("{0:0.000000000000000000}", _Number);
                    break;
                default:
                    break;
            }

            return lFormattedValue;
        }
        /// <summary>
        /// Uses the current culture; an invalid pattern makes DateTime.ToString throw
        /// FormatException, and a null or empty pattern gives the general format.
        /// </summary>
        public static string FormDateTime(this DateTime _DateTime, string _Format)
        {
            return _DateTime.ToString(_Format);
        }
    }
}

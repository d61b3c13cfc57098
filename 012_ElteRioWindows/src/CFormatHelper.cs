/*
 * Turns raw cell values into display values for grid columns, and decodes stored image bytes.
 * Format switches on the column's content type. Date and time values become strings in the CLocale
 * formats, and tick counts become dates. Numeric kinds are rounded to the column's decimal places
 * and passed to FormatNumber for a fixed-decimal string. Other kinds are returned unchanged. Both
 * Format and FormatImage catch their failures and fall back to the caller's default instead of
 * throwing.
 */
using ElteRio.Common;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    internal static class CFormatHelper
    {
        public static object Format(CGridColumn colDef, object _Value, Object _DefaultValue = null)
        {
            // The default is returned when colDef or _Value is null, when a ticks column gets a
            // non-decimal value, or when anything inside the try throws.
            var _Res = _DefaultValue;
            try
            {
                if (colDef != null && _Value != null)
                {
                    switch (colDef.ContentType)
                    {
                        case enGridColumnContentType.Boolean:
                            _Res = _Value;
                            break;

                        case enGridColumnContentType.Date:
                            _Res = _Value;
                            // Values that are not DateTime, such as strings, are shown as they
                            // came in; the same holds for the Time and DateTime cases.
                            if (_Value is DateTime) { _Res = ((DateTime)_Value).ToString(CLocale.DateFormat); }
                            break;
                        case enGridColumnContentType.Time:
                            _Res = _Value;
                            if (_Value is DateTime) { _Res = ((DateTime)_Value).ToString(CLocale.TimeFormat); }
                            break;
                        case enGridColumnContentType.DateTime:
                            _Res = _Value;
                            if (_Value is DateTime) { _Res = ((DateTime)_Value).ToString(CLocale.DateTimeFormat); }
                            break;

                        case enGridColumnContentType.DateAsTicks:
                            // Only a boxed decimal passes this test; a long or int tick count
                            // leaves the result at the default.
                            var _DateTicks = _Value as decimal?;
                            if (_DateTicks != null)
                            {
                                // The cast drops any fraction of a tick, and a count outside the
                                // DateTime range throws and is caught, giving the default.
                                var _Date = new DateTime((long)_DateTicks);
                                _Res = _Date.ToString(CLocale.DateFormat);
                            }
                            break;
                        case enGridColumnContentType.DateTimeAsTicks:
                            var _DateTimeTicks = _Value as decimal?;
                            if (_DateTimeTicks != null)
                            {
                                var _DateTime = new DateTime((long)_DateTimeTicks);
                                _Res = _DateTime.ToString(CLocale.DateTimeFormat);
                            }
                            break;

                        case enGridColumnContentType.Number:
                        case enGridColumnContentType.NumberWithDecimal:
                        case enGridColumnContentType.Amount:
                        case enGridColumnContentType.Quantity:
                            // Unlike the other cases, a value that cannot be read as a number
                            // yields the integer 0 rather than the default.
                            _Res = 0;
                            if (_Value == null) { break; }
                            var _ValueNum = _Value.ToDecimal();
                            if (_ValueNum == null) { break; }
                            // Math.Round on decimal rounds midpoints to even, so 2.345 with two
                            // places becomes 2.34 and prints as "2.34"; a place count below 0 or
                            // above 28 throws and the default is returned.
                            _Res = FormatNumber(Math.Round(_ValueNum.Value, colDef._DecimalPlaces), colDef._DecimalPlaces);
                            break;

                        //---------------------------------------------------------
                        default:
                            _Res = _Value;
                            break;
                    }
                }
            }
            catch
            {
                _Res = _DefaultValue;
            }
            return _Res;
        }

        public static string FormatNumber(decimal _Number, int _DecimalPlaces)
        {
            // Any place count outside 1 to 18, including 0 and negatives, keeps this whole-number
            // pattern with no decimal point.
            var _Res = string.Format("{0:0}", _Number);


            // Each case pads to exactly that many decimals, using the current culture's separator
            // and no grouping; for example, 1.5 with 2 places gives "1.50".
            switch (_DecimalPlaces)
            {
                case 1:
                    _Res = string.Format("{0:0.0}", _Number);
                    break;

                case 2:
                    _Res = string.Format("{0:0.00}", _Number);
                    break;

                case 3:
                    _Res = string.Format("{0:0.000}", _Number);
                    break;

                case 4:
                    _Res = string.Format("{0:0.0000}", _Number);
                    break;

                case 5:
                    _Res = string.Format("{0:0.00000}", _Number);
                    break;

                case 6:
                    _Res = string.Format("{0:0.000000}", _Number);
                    break;

                case 7:
                    _Res = string.Format("{0:0.0000000}", _Number);
                    break;

                case 8:
                    _Res = string.Format("{0:0.00000000}", _Number);
                    break;

                case 9:
                    _Res = string.Format("{0:0.000000000}", _Number);
                    break;

                case 10:
                    _Res = string.Format("{0:0.0000000000}", _Number);
                    break;

                case 11:
                    _Res = string.Format("{0:0.00000000000}", _Number);
                    break;

                case 12:
                    _Res = string.Format("{0:0.000000000000}", _Number);
                    break;

                case 13:
                    _Res = string.Format("{0:0.0000000000000}", _Number);
                    break;

                case 14:
                    _Res = string.Format("{0:0.00000000000000}", _Number);
                    break;

                case 15:
                    _Res = string.Format("{0:0.000000000000000}", _Number);
                    break;

                case 16:
                    _Res = string.Format("{0:0.0000000000000000}", _Number);
                    break;

                case 17:
                    _Res = string.Format("{0:0.00000000000000000}", _Number);
                    break;

                case 18:
                    _Res = string.Format("{0:0.000000000000000000}", _Number);
                    break;
            }
            return _Res;
        }

        public static Image FormatImage(object _Value, Image _DefaultImage = null)
        {
            Image _ImageRes = _DefaultImage;
            if (_Value != null)
            {
                // Only a non-empty byte array is decoded; any other type, including an image
                // object, returns the default.
                var Bytes = _Value as byte[];
                if (Bytes != null && Bytes.Length != 0)
                {
                    try
                    {
                        // GDI+ needs the stream for the life of the image, so it is left open.
                        var MS = new MemoryStream(Bytes);
                        _ImageRes = Image.FromStream(MS);
                    }
                    catch
                    {
                        // Bytes that are not a readable image format make FromStream throw, which
                        // lands here.
                        _ImageRes = _DefaultImage;
                    }
                }
            }
            return _ImageRes;
        }
    }
}

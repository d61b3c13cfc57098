/*
 * Provides stateless range and format checks that report an enReturnCode instead of throwing. The
 * result is OK on success, MINIMUM_VALUE_REQUIRED or EXCEED_FROM_MAX_VALUE when a number or string
 * length falls outside inclusive bounds, and EMAIL_INVALID for an address MailAddress rejects. The
 * lower bound is tested before the upper one, so exactly one code comes back even when the bounds
 * are inverted.
 */
using ElteRio.LinkedPOS.Exceptions;
using System.Net.Mail;

namespace ElteRio.LinkedPOS.Common
{
    public static class CValidator
    {
        /// <summary>
        /// Both bounds are inclusive. ValidateInt(0) is OK, ValidateInt(-1) gives
        /// MINIMUM_VALUE_REQUIRED, and ValidateInt(5, 0, 3) gives EXCEED_FROM_MAX_VALUE.
        /// </summary>
        public static enReturnCode ValidateInt(int _Value, int _MinValue = 0, int _MaxValue = int.MaxValue)
        {
            enReturnCode _ReturnCode = enReturnCode.OK;
            if (_Value < _MinValue)
            {
                _ReturnCode = enReturnCode.MINIMUM_VALUE_REQUIRED;
            }
            else if (_Value > _MaxValue)
            {
                _ReturnCode = enReturnCode.EXCEED_FROM_MAX_VALUE;
            }
            return _ReturnCode;
        }
        /// <summary>
        /// The default ceiling is int.MaxValue plus six decimal places, so with the defaults
        /// 2147483647.5 passes while 2147483648 gives EXCEED_FROM_MAX_VALUE.
        /// </summary>
        public static enReturnCode ValidateDecimal(decimal _Value, decimal _MinValue = 0, decimal _MaxValue = 2147483647.999999m)
        {
            enReturnCode _ReturnCode = enReturnCode.OK;
            if (_Value < _MinValue)
            {
                _ReturnCode = enReturnCode.MINIMUM_VALUE_REQUIRED;
            }
            else if (_Value > _MaxValue)
            {
                _ReturnCode = enReturnCode.EXCEED_FROM_MAX_VALUE;
            }
            return _ReturnCode;
        }
        /// <summary>
        /// Same comparisons as ValidateDecimal, but the default ceiling is decimal.MaxValue, so
        /// with the defaults only negative values fail.
        /// </summary>
        public static enReturnCode ValidateCalculated(decimal _Value, decimal _MinValue = 0, decimal _MaxValue = decimal.MaxValue)
        {
            enReturnCode _ReturnCode = enReturnCode.OK;
            if (_Value < _MinValue)
            {
                _ReturnCode = enReturnCode.MINIMUM_VALUE_REQUIRED;
            }
            else if (_Value > _MaxValue)
            {
                _ReturnCode = enReturnCode.EXCEED_FROM_MAX_VALUE;
            }
            return _ReturnCode;
        }
        /// <summary>
        /// Compares Length against inclusive bounds. With the defaults an empty string passes and a
        /// 256-character string gives EXCEED_FROM_MAX_VALUE. _Value must not be null, since Length
        /// is read directly.
        /// </summary>
        public static enReturnCode ValidateString(string _Value, int _MinLength = 0, int _MaxLength = 255)
        {
            enReturnCode _ReturnCode = enReturnCode.OK;
            if (_Value.Length < _MinLength)
            {
                _ReturnCode = enReturnCode.MINIMUM_VALUE_REQUIRED;
            }
            else if (_Value.Length > _MaxLength)
            {
                _ReturnCode = enReturnCode.EXCEED_FROM_MAX_VALUE;
            }
            return _ReturnCode;
        }
        /// <summary>
        /// True only for the ASCII punctuation listed below. Digits, letters, spaces and every
        /// other character give false.
        /// </summary>
        private static bool IsSpecial(char _ch)
        {
            bool _IsSpecial = false;
            switch (_ch)
            {
                case '!':
                case '"':
                case '#':
                case '$':
                case '%':
                case '&':
                case '\'':
                case '(':
                case ')':
                case '*':
                case '+':
                case ',':
                case '-':
                case '.':
                case '/':
                case ':':
                case ';':
                case '<':
                case '=':
                case '>':
                case '?':
                case '@':
                case '[':
                case '\\':
                case ']':
                case '^':
                case '_':
                case '`':
                case '{':
                case '|':
                case '}':
                case '~':
                    _IsSpecial = true;
                    break;
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    break;
            }
            return _IsSpecial;
        }
        public static enReturnCode IsValidEmail(string _Email)
        {
            // Starts as EMAIL_INVALID, so null, empty or whitespace input returns it without being
            // parsed.
            enReturnCode _ReturnCode = enReturnCode.EMAIL_INVALID;
            try
            {
                if (!string.IsNullOrWhiteSpace(_Email))
                {
                    _ = new MailAddress(_Email);
                    _ReturnCode = enReturnCode.OK;
                }
            }
            catch
            {
                // Any exception raised while parsing maps to EMAIL_INVALID, not only format
                // errors.
                _ReturnCode = enReturnCode.EMAIL_INVALID;
            }
            return _ReturnCode;
        }
    }
}

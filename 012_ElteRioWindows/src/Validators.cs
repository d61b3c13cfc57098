/*
 * Checks text input against a .NET numeric type or a character rule, on top of the CValidator base
 * check. Each class overrides two Validate overloads. The two-argument one calls base.Validate
 * first and applies its own test only when that passes and the text is non-empty. The
 * four-argument one calls the two-argument one and, on failure, builds a message that uses the
 * display name. The numeric classes parse with the type's TryParse and return the original text
 * unchanged on success, and the character classes test each character in turn. None of the classes
 * declares fields; the last two read character lists held by CValidator.
 */
using System;

namespace ElteRio.Windows
{
    /// <summary>
    /// Accepts text that fits in an unsigned 8-bit byte, after the base check has passed.
    /// </summary>
    public class ByteValidator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 3 to the CValidator constructor; these are the only settings this
        /// class gives the base check.
        /// </summary>
        public ByteValidator()
            : base(false, 1, 3)
        {

        }

        /// <summary>
        /// Returns true when the base check passes and the text is either null, empty or parses as
        /// a byte. Null or empty text skips the parse, so for it the result is whatever
        /// base.Validate decided.
        /// </summary>
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            // The base check runs first; if it fails, the parse is skipped and _ConvertedValue
            // keeps the value the base assigned.
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                byte _byteVal = 0;
                // The parse uses the current culture and the default integer style, which allows
                // surrounding whitespace and a leading sign. So "255" and " 7 " pass, while "256",
                // "-1" and "1.0" fail. The parsed number itself is thrown away.
                if (byte.TryParse(_Value, out _byteVal) == true)
                {
                    _Valid = true;
                    // The original text is returned, not a normalised form of the number, so " 7 "
                    // comes back with its spaces.
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    // A failed parse clears the converted value, replacing whatever the base check
                    // had put there.
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        /// <summary>
        /// Wraps the two-argument overload and adds a message for the user when it fails; a passing
        /// value leaves the message empty.
        /// </summary>
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            // Both out parameters are set up front so that every return path has them assigned.
            // The message stays empty on success.
            _ValidationMessage = string.Empty;

            // This is a virtual call, so an override of the two-argument Validate in a further
            // subclass would run here.
            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // With display name Age, this names Age and the range "0"-"255", taken from
                // byte.MinValue and byte.MaxValue. The same range is reported whatever made the
                // check fail, including a rejection by the base check.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                                                    byte.MinValue, byte.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Same pattern as ByteValidator, for the signed 8-bit range -128 to 127.
    /// </summary>
    public class SByteValidator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 4 to the CValidator constructor.
        /// </summary>
        public SByteValidator()
            : base(false, 1, 4)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                sbyte _sbyteVal = 0;
                // "-128" and "+127" pass; "128" and "-129" fail because they are out of range, not
                // because they are malformed.
                if (sbyte.TryParse(_Value, out _sbyteVal) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // The range in the message is "-128"-"127", formatted with the current culture.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                                                    sbyte.MinValue, sbyte.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Same pattern as ByteValidator, for signed 16-bit integers.
    /// </summary>
    public class Int16Validator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 6 to the CValidator constructor.
        /// </summary>
        public Int16Validator()
            : base(false, 1, 6)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                Int16 _int16Val = 0;
                // "-32768" passes and "40000" fails. Thousands separators such as "1,000" also
                // fail, because the default integer style does not allow them.
                if (Int16.TryParse(_Value, out _int16Val) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // The message reports -32768 to 32767 no matter why the value failed.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                                        Int16.MinValue, Int16.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Same pattern as ByteValidator, for unsigned 16-bit integers.
    /// </summary>
    public class UInt16Validator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 5 to the CValidator constructor.
        /// </summary>
        public UInt16Validator()
            : base(false, 1, 5)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                UInt16 _uint16Val = 0;
                // "65535" passes, while "65536" and "-5" fail because they fall outside 0 to
                // 65535.
                if (UInt16.TryParse(_Value, out _uint16Val) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                        UInt16.MinValue, UInt16.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Same pattern as ByteValidator, for signed 32-bit integers.
    /// </summary>
    public class Int32Validator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 11 to the CValidator constructor.
        /// </summary>
        public Int32Validator()
            : base(false, 1, 11)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                Int32 _int32Val = 0;
                // "2147483647" passes; "2147483648", one above Int32.MaxValue, fails.
                if (Int32.TryParse(_Value, out _int32Val) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                        Int32.MinValue, Int32.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Same pattern as ByteValidator, for unsigned 32-bit integers.
    /// </summary>
    public class UInt32Validator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 10 to the CValidator constructor.
        /// </summary>
        public UInt32Validator()
            : base(false, 1, 10)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                UInt32 _uint32Val = 0;
                // "4294967295" passes; any negative nonzero value and "4294967296" fail.
                if (UInt32.TryParse(_Value, out _uint32Val) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                        UInt32.MinValue, UInt32.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Same pattern as ByteValidator, for signed 64-bit integers.
    /// </summary>
    public class Int64Validator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 20 to the CValidator constructor.
        /// </summary>
        public Int64Validator()
            : base(false, 1, 20)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                Int64 _int64Val = 0;
                // The full range is -9223372036854775808 to 9223372036854775807; one past either
                // end fails.
                if (Int64.TryParse(_Value, out _int64Val) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                        Int64.MinValue, Int64.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Same pattern as ByteValidator, for unsigned 64-bit integers.
    /// </summary>
    public class UInt64Validator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 19 to the CValidator constructor.
        /// </summary>
        public UInt64Validator()
            : base(false, 1, 19)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                UInt64 _uint64Val = 0;
                // The full range is 0 to 18446744073709551615, which is 20 digits long.
                if (UInt64.TryParse(_Value, out _uint64Val) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                        UInt64.MinValue, UInt64.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Accepts text that parses as a single-precision float, after the base check has passed.
    /// </summary>
    public class FloatValidator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 20 to the CValidator constructor.
        /// </summary>
        public FloatValidator()
            : base(false, 1, 20)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                Single _floatVal = 0;
                // Float parsing allows exponents and thousands separators under the current
                // culture. Under an English culture "1e3" passes, and "1,5" is read as 15 because
                // the comma is taken as a group separator. Under a culture that uses a decimal
                // comma, the same "1,5" means one and a half.
                if (Single.TryParse(_Value, out _floatVal) == true)
                {
                    _Valid = true;
                    // Only the text is returned, so callers get the raw string and not the rounded
                    // float value.
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // Single.MinValue and Single.MaxValue are printed in exponent notation, so the
                // message shows a range like -3.4E+38 to 3.4E+38 and not plain digits.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                              Single.MinValue, Single.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Same as FloatValidator, but parses as a double-precision number.
    /// </summary>
    public class DoubleValidator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 27 to the CValidator constructor.
        /// </summary>
        public DoubleValidator()
            : base(false, 1, 27)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                double _doubleVal = 0;
                // Culture and style rules match the float case: exponents and group separators are
                // accepted, and the decimal separator comes from the current culture.
                if (double.TryParse(_Value, out _doubleVal) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                                      Double.MinValue, Double.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Accepts text that parses as a decimal, after the base check has passed.
    /// </summary>
    public class DecimalValidator : CValidator
    {
        /// <summary>
        /// Passes false, 1 and 30 to the CValidator constructor.
        /// </summary>
        public DecimalValidator()
            : base(false, 1, 30)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                decimal _decimalVal = 0;
                // decimal.TryParse uses Number style, which allows a sign, a decimal point and
                // thousands separators but no exponent. So "1234.56" passes and "1e3" fails,
                // although FloatValidator and DoubleValidator accept "1e3".
                if (decimal.TryParse(_Value, out _decimalVal) == true)
                {
                    _Valid = true;
                    _ConvertedValue = _Value;
                }
                else
                {
                    _Valid = false;
                    _ConvertedValue = string.Empty;
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // Decimal.MinValue and Decimal.MaxValue print as full 29-digit integers, giving a
                // long range in the message.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName,
                                                                                                             Decimal.MinValue, Decimal.MaxValue);
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Accepts text made only of letters, after the base check has passed.
    /// </summary>
    public class AlphabetValidator : CValidator
    {
        /// <summary>
        /// Passes false, 0 and Byte.MaxValue (255) to CValidator, the same settings every character
        /// validator below uses.
        /// </summary>
        public AlphabetValidator()
            : base(false, 0, Byte.MaxValue)
        {

        }
        /// <summary>
        /// Null or empty text skips the letter scan, so for it the result is the base check's
        /// result.
        /// </summary>
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                // The scan stops at the first character that fails; for "ab1c" it stops at index
                // 2.
                for (int i = 0; i < _Value.Length; i++)
                {
                    // Char.IsLetter accepts any Unicode letter, so "é" or Greek letters pass as
                    // well as a-z and A-Z. Digits, spaces and punctuation fail. The test runs on
                    // each UTF-16 code unit separately.
                    if (Char.IsLetter(_Value[i]) == false)
                    {
                        _Valid = false;
                        break;
                    }
                }
            }
            // On failure _ConvertedValue is not cleared; it keeps whatever base.Validate set.
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // The message always lists "a-z"-"A-Z", whichever character was rejected.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\" only.", _DisplayName, "a-z", "A-Z");
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Accepts text whose every character is an uppercase letter.
    /// </summary>
    public class UppercaseAlphabetValidator : CValidator
    {
        public UppercaseAlphabetValidator()
            : base(false, 0, Byte.MaxValue)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                for (int i = 0; i < _Value.Length; i++)
                {
                    // Char.IsUpper is true only for uppercase letters, so "AB C" fails at the
                    // space and "A1" fails at the digit.
                    if (Char.IsUpper(_Value[i]) == false)
                    {
                        _Valid = false;
                        break;
                    }
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // The message uses a single placeholder and reports only "A-Z".
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\" only.", _DisplayName, "A-Z");
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Accepts text whose every character is a lowercase letter.
    /// </summary>
    public class LowercaseAlphabetValidator : CValidator
    {
        public LowercaseAlphabetValidator()
            : base(false, 0, Byte.MaxValue)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                for (int i = 0; i < _Value.Length; i++)
                {
                    // Char.IsLower is true only for lowercase letters, so "abc" passes and "aBc"
                    // fails at index 1.
                    if (Char.IsLower(_Value[i]) == false)
                    {
                        _Valid = false;
                        break;
                    }
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\" only.", _DisplayName, "a-z");
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Accepts text made only of letters and digits.
    /// </summary>
    public class AlphaNumericValidator : CValidator
    {
        public AlphaNumericValidator()
            : base(false, 0, Byte.MaxValue)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            if (_Valid && !string.IsNullOrEmpty(_Value))
            {
                for (int i = 0; i < _Value.Length; i++)
                {
                    // Char.IsLetterOrDigit accepts Unicode letters and decimal digits, so "ab_12"
                    // fails at the underscore at index 2.
                    if (Char.IsLetterOrDigit(_Value[i]) == false)
                    {
                        _Valid = false;
                        break;
                    }
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            bool _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // The message fills three ranges, "a-z", "A-Z" and "0-9", after the display name.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\"-\"{3}\" only.",
                                                                                                _DisplayName, "a-z", "A-Z", "0-9");
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Accepts text whose every character appears in m_AllowedChars, a string inherited from
    /// CValidator.
    /// </summary>
    public class AllowedCharsValidator : CValidator
    {
        public AllowedCharsValidator()
            : base(false, 0, Byte.MaxValue)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            // When m_AllowedChars is null or empty the character check is skipped, so any text
            // that passes the base check is valid.
            if (_Valid && !string.IsNullOrEmpty(_Value) && !string.IsNullOrEmpty(m_AllowedChars))
            {
                //Check if AllowedChars contains each character in _Value - if not, then invalid.
                for (int i = 0; i < _Value.Length; i++)
                {
                    // IndexOf with a char is ordinal and case-sensitive. With allowed characters
                    // "abc", "abca" passes and "abD" fails at index 2. Repeated characters in
                    // either string make no difference.
                    if (m_AllowedChars.IndexOf(_Value[i]) < 0)
                    {
                        _Valid = false;
                        break;
                    }
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            bool _Valid = false;
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // The message lists the fixed ranges a-z, A-Z and 0-9; it does not show the
                // contents of m_AllowedChars.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\"-\"{3}\" only.", _DisplayName,
                                                                               "a-z", "A-Z", "0-9");
            }
            return _Valid;
        }
    }

    /// <summary>
    /// Rejects text that contains any character from m_NotAllowedChars, a string inherited from
    /// CValidator.
    /// </summary>
    public class NotAllowedCharsValidator : CValidator
    {
        public NotAllowedCharsValidator()
            : base(false, 0, Byte.MaxValue)
        {

        }
        public override bool Validate(string _Value, out string _ConvertedValue)
        {
            bool _Valid = false;
            _Valid = base.Validate(_Value, out _ConvertedValue);
            // A null or empty m_NotAllowedChars skips the check, so any text that passes the base
            // check is valid.
            if (_Valid && !string.IsNullOrEmpty(_Value) && !string.IsNullOrEmpty(m_NotAllowedChars))
            {
                //Check if NotAllowedChars contains any character in _Value - if yes, then invalid.
                for (int i = 0; i < _Value.Length; i++)
                {
                    // A single match is enough to fail. With "<>" as the list, "a<b" fails at
                    // index 1 and "ab" passes. The match is ordinal and case-sensitive.
                    if (m_NotAllowedChars.IndexOf(_Value[i]) >= 0)
                    {
                        _Valid = false;
                        break;
                    }
                }
            }
            return _Valid;
        }
        public override bool Validate(string _Value, out string _ConvertedValue, string _DisplayName, out string _ValidationMessage)
        {
            bool _Valid = false;
            _ConvertedValue = string.Empty;
            _ValidationMessage = string.Empty;

            _Valid = Validate(_Value, out _ConvertedValue);
            if (_Valid == false)
            {
                // The message is the same fixed a-z, A-Z, 0-9 text as AllowedCharsValidator and
                // does not name the rejected character.
                _ValidationMessage = string.Format("\"{0}\" has invalid value. It can contain values betnween \"{1}\"-\"{2}\"-\"{3}\" only.", _DisplayName,
                                                                               "a-z", "A-Z", "0-9");
            }
            return _Valid;
        }
    }
}

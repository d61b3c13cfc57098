/*
 * Converts loosely typed values (boxed objects, DataRow cells and string dictionary entries) into
 * typed results, and moves data between DataTables and plain objects. Each scalar converter
 * follows one pattern: the object overload skips null, DBNull, blank text, DateTime and byte[]
 * values, parses the Convert.ToString text, and falls back to the caller's default on any
 * exception. The DataRow and dictionary overloads only look up the column or key and delegate to
 * that object overload. Table and list conversions read and write properties through getter and
 * setter maps from CValueIjector, and create objects through a lock-guarded cache of emitted
 * parameterless constructors. Smaller helpers cover base36 and base64 text, image bytes, date
 * boundaries, clamping, CLocale-driven rounding and expression evaluation over DataRow columns.
 */
#region Using Directives

using System;
using System.Data;
using System.Web;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using System.Numerics;
using System.Reflection;
using System.Reflection.Emit;


using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Globalization;

using System.Data.Common;
using System.Data.SqlClient;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using System.Resources;

using System.Xml.Serialization;

using System.Runtime.Serialization;
using System.Security.Cryptography;


#endregion

namespace ElteRio.Common
{
    /// <summary>
    /// Being a static class lets the methods whose first parameter carries `this` act as extension
    /// methods on object, DataRow, DataTable, DateTime, byte[], Image, string and IEnumerable; the
    /// other methods are called as CTypeHelper members.
    /// </summary>
    public static class CTypeHelper
    {
        #region "Constants"

        /// <summary>
        /// Cached typeof(byte[]), which NormalizeDataTable compares against each column's DataType
        /// to find binary columns.
        /// </summary>
        public static readonly Type ByteArrayType = typeof(byte[]);
        /// <summary>
        /// Accepts an optional sign, digits and at most one '.' followed by digits, such as
        /// "-12.5", "+.5" or "7."; it rejects "1,000" and "1e5", and it also matches a lone "-" or
        /// ".", which later checks must reject.
        /// </summary>
        public static readonly Regex REGEX_DECIMAL_PATTERN = new Regex(@"^[-+]?[0-9]*(?:\.[0-9]*)?$");
        /// <summary>
        /// The decimal range held as BigInteger, so ToDecimal can compare the integer part of a
        /// string of any length, say 40 digits, against decimal's limits without overflowing.
        /// </summary>
        private static readonly BigInteger MAX_VALUE = (BigInteger)Decimal.MaxValue;
        private static readonly BigInteger MIN_VALUE = (BigInteger)Decimal.MinValue;
        /// <summary>
        /// Backing store for DATA_TYPE_MAP; it starts empty and gets its entries the first time the
        /// property is read.
        /// </summary>
        private static readonly Dictionary<Type, Type> m_DATA_TYPE_MAP = new Dictionary<Type, Type>();
        private static Dictionary<Type, Type> DATA_TYPE_MAP
        {
            get
            {
                // The map is filled only while it is empty, so the first read adds the 14 entries
                // below and later reads return the same filled dictionary.
                if (m_DATA_TYPE_MAP.Count == 0)
                {
                    // Each entry maps a Nullable<T> type to its T, for example typeof(int?) to
                    // typeof(int) and typeof(DateTime?) to typeof(DateTime).
                    m_DATA_TYPE_MAP[typeof(bool?)] = typeof(bool);
                    m_DATA_TYPE_MAP[typeof(char?)] = typeof(char);
                    m_DATA_TYPE_MAP[typeof(byte?)] = typeof(byte);
                    m_DATA_TYPE_MAP[typeof(sbyte?)] = typeof(sbyte);
                    m_DATA_TYPE_MAP[typeof(Int16?)] = typeof(Int16);
                    m_DATA_TYPE_MAP[typeof(UInt16?)] = typeof(UInt16);
                    m_DATA_TYPE_MAP[typeof(Int32?)] = typeof(Int32);
                    m_DATA_TYPE_MAP[typeof(UInt32?)] = typeof(UInt32);
                    m_DATA_TYPE_MAP[typeof(Int64?)] = typeof(Int64);
                    m_DATA_TYPE_MAP[typeof(UInt64?)] = typeof(UInt64);
                    m_DATA_TYPE_MAP[typeof(float?)] = typeof(float);
                    m_DATA_TYPE_MAP[typeof(double?)] = typeof(double);
                    m_DATA_TYPE_MAP[typeof(decimal?)] = typeof(decimal);
                    m_DATA_TYPE_MAP[typeof(DateTime?)] = typeof(DateTime);
                }
                return m_DATA_TYPE_MAP;
            }
        }
        #endregion

        #region"Type Converters"

        /// <summary>
        /// Parses a value as a boolean. Only text that bool.Parse accepts succeeds, so "True" or "
        /// false " give a result, while a boxed int 1 becomes "1" and yields _DefaultValue.
        /// </summary>
        public static bool? ToBoolean(
              this object _Value
            , bool? _DefaultValue = null )
        {
            // The result starts as the default, so every path that skips parsing or fails returns
            // the caller's fallback, which is null unless one is given.
            bool? _RetValue = _DefaultValue;
            try
            {
                // Null, DBNull, whitespace-only text, a DateTime and a byte[] are never parsed;
                // these inputs leave the default in place.
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // bool.Parse ignores case and surrounding white space, so "TRUE" gives true
                    // and "yes" throws into the catch below.
                    _RetValue = bool.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                // Any parse exception, either a FormatException or one thrown while converting to
                // text, is swallowed here and replaced by the default.
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Reads a named cell and converts it with the object overload. A missing column returns
        /// _DefaultValue instead of the ArgumentException the DataRow indexer would raise.
        /// </summary>
        public static bool? ToBoolean(
              DataRow dataRow
            , string ColumnName
            , bool? _DefaultValue = null)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToBoolean(dataRow[ColumnName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Dictionary form, with no optional default here, so callers must pass one. The stored
        /// string goes through the object overload unchanged.
        /// </summary>
        public static bool? ToBoolean(
              Dictionary<string, string> _Dictionary
            , string _KeyName
            , bool? _DefaultValue)
        {
            // A null dictionary or a key that is absent both give the default, so callers do not
            // need to check for either before calling.
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToBoolean(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Parses a value as a byte in the range 0 to 255; anything outside that range or not
        /// numeric gives the default.
        /// </summary>
        public static byte? ToByte(
            object _Value
            , byte? _DefaultValue = null)
        {
            byte? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // For example, "255" gives 255, while "256" overflows and "-1" or "3.0" fail
                    // to parse; all three land in the catch and return the default.
                    _RetValue = byte.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Looks up the column and converts its value; a missing column gives _DefaultValue.
        /// </summary>
        public static byte? ToByte(
            DataRow dataRow
            , string ColumnName
            , byte? _DefaultValue = null)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToByte(dataRow[ColumnName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// A null dictionary or a missing key gives the default; otherwise the string is parsed as
        /// a byte.
        /// </summary>
        public static byte? ToByte(
              Dictionary<string, string> _Dictionary
            , string _KeyName
            , byte? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToByte(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Parses a signed byte in the range -128 to 127; there is no optional default here, unlike
        /// ToByte.
        /// </summary>
        public static sbyte? ToSByte(
              object _Value
            , sbyte? _DefaultValue)
        {
            sbyte? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // "-128" parses, but "200" overflows sbyte and returns the default through the
                    // catch.
                    _RetValue = sbyte.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Missing columns return _DefaultValue; present ones are parsed by the object overload.
        /// </summary>
        public static sbyte? ToSByte(
              DataRow dataRow
            , string ColumnName
            , sbyte? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToSByte(dataRow[ColumnName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Dictionary lookup that hands the stored string to the object overload, with the default
        /// used for a null dictionary or a missing key.
        /// </summary>
        public static sbyte? ToSByte(
              Dictionary<string, string> _Dictionary
            , string _KeyName
            , sbyte? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToSByte(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Parses a 16-bit signed integer from the value's text; failure or a skipped type gives
        /// _DefaultValue.
        /// </summary>
        public static Int16? ToInt16(
              object _Value
            , Int16? _DefaultValue)
        {
            Int16? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // Int16 runs from -32768 to 32767, so "40000" throws OverflowException and the
                    // catch returns the default.
                    _RetValue = Int16.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Unlike the boolean and byte forms, this overload returns null, not _DefaultValue, when
        /// the column is missing; the default only applies to a present column whose value cannot
        /// be parsed.
        /// </summary>
        public static Int16? ToInt16(
              DataRow dataRow
            , string ColumnName
            , Int16? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToInt16(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }

        /// <summary>
        /// A null dictionary or an absent key returns _DefaultValue here, even though the DataRow
        /// form returns null for a missing column.
        /// </summary>
        public static Int16? ToInt16(
              Dictionary<string, string> _Dictionary
            , string _KeyName
            , Int16? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToInt16(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Parses an unsigned 16-bit integer, 0 to 65535, from the value's text.
        /// </summary>
        public static UInt16? ToUInt16(
              object _Value
            , UInt16? _DefaultValue)
        {
            UInt16? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // A negative text such as "-1" is out of range for UInt16 and ends in the
                    // catch, so it yields the default rather than wrapping.
                    _RetValue = UInt16.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// A missing column gives null, while an unparsable cell gives _DefaultValue.
        /// </summary>
        public static UInt16? ToUInt16(
              DataRow dataRow
            , string ColumnName
            , UInt16? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToUInt16(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }
        /// <summary>
        /// Falls back to the default for a null dictionary or a missing key.
        /// </summary>
        public static UInt16? ToUInt16(
              Dictionary<string, string> _Dictionary
            , string _KeyName
            , UInt16? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToUInt16(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Shortcut with 0 as the default, so the result is never null: a parsed number or 0.
        /// </summary>
        public static Int32? ToInt32(this object _Value) { return ToInt32(_Value, 0); }

        /// <summary>
        /// Extension on object that parses a 32-bit integer. ToPoint and ToSize call it with a
        /// default of 0 for each coordinate.
        /// </summary>
        public static Int32? ToInt32(
              this object _Value
            , Int32? _DefaultValue)
        {
            Int32? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // Int32.Parse uses the integer style with the current culture: " 42 " and "-7"
                    // parse, but "12.0" and "1,000" throw and yield the default.
                    _RetValue = Int32.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Extension on DataRow that returns null when the column is missing and _DefaultValue when
        /// the cell is present but not an integer.
        /// </summary>
        public static Int32? ToInt32(
              this DataRow dataRow
            , string ColumnName
            , Int32? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToInt32(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }
        /// <summary>
        /// A null dictionary or an absent key returns the default.
        /// </summary>
        public static Int32? ToInt32(
            Dictionary<string, string> _Dictionary
            , string _KeyName
            , Int32? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToInt32(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Make sure Value is between minimum and maximum
        /// </summary>
        public static int ToInt32MinMax(int _Value, int _Min, int _Max)
        {
            // The lower bound is checked first. With a range of 0 to 100, -5 becomes 0, 150
            // becomes 100 and 42 is returned unchanged.
            if (_Value >= _Min)
            {
                if (_Value > _Max)
                {
                    _Value = _Max;
                }
            }
            else
            {
                _Value = _Min;
            }
            
            return _Value;
        }
        /// <summary>
        /// Parses an unsigned 32-bit integer; negative or non-integer text gives the default.
        /// </summary>
        public static UInt32? ToUInt32(
              object _Value
            , UInt32? _DefaultValue)
        {
            UInt32? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // The range is 0 to 4294967295, so "4294967296" overflows into the catch.
                    _RetValue = UInt32.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// A missing column returns null; a present column goes to the object overload.
        /// </summary>
        public static UInt32? ToUInt32(
              DataRow dataRow
            , string ColumnName
            , UInt32? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToUInt32(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }
        /// <summary>
        /// Dictionary form that falls back to the default when the dictionary is null or lacks the
        /// key.
        /// </summary>
        public static UInt32? ToUInt32(
              Dictionary<string, string> _Dictionary
            , string _KeyName
            , UInt32? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToUInt32(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Extension on object that parses a 64-bit signed integer, falling back to the default
        /// when the input is blank, a DateTime, a byte[] or not an integer.
        /// </summary>
        public static Int64? ToInt64(
              this object _Value
            , Int64? _DefaultValue)
        {
            Int64? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // The same integer style as Int32 applies, so a decimal point or a group
                    // separator in the text makes the parse fail.
                    _RetValue = Int64.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Returns null for a missing column, otherwise the parsed cell or the default.
        /// </summary>
        public static Int64? ToInt64(
              DataRow dataRow
            , string ColumnName
            , Int64? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToInt64(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }
        /// <summary>
        /// The default covers both a null dictionary and a missing key.
        /// </summary>
        public static Int64? ToInt64(
              Dictionary<string, string> _Dictionary
            , string _KeyName
            , Int64? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToInt64(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Reports whether the value's text is a 64-bit integer, without raising on bad input.
        /// </summary>
        public static bool IsInt64(object _Value)
        {
            bool _RetValue = false;
            if (_Value != null)
            {
                try
                {
                    string _InputValue = Convert.ToString(_Value);
                    // Whitespace-only text is rejected before parsing, so "  " gives false.
                    if (!string.IsNullOrWhiteSpace(_InputValue))
                    {
                        Int64 _Temp = (Int64)0;
                        // TryParse uses the current culture and integer style: "12" is true, while
                        // "12.5" and "9223372036854775808" (one past Int64.MaxValue) are false.
                        if (Int64.TryParse(_InputValue, out _Temp))
                        {
                            _RetValue = true;
                        }
                    }
                }
                catch
                {
                    // Only an exception from Convert.ToString can reach this catch, since TryParse
                    // does not throw for bad text.
                    _RetValue = false;
                }
            }
            return _RetValue;
        }

        /// <summary>
        /// Parses an unsigned 64-bit integer; negative text such as "-1" falls back to the default.
        /// </summary>
        public static UInt64? ToUInt64(
              object _Value
            , UInt64? _DefaultValue)
        {
            UInt64? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    _RetValue = UInt64.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// A missing column gives null; a present column is parsed by the object overload.
        /// </summary>
        public static UInt64? ToUInt64(
              DataRow dataRow
            , string ColumnName
            , UInt64? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToUInt64(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }
        /// <summary>
        /// A null dictionary or a missing key yields the default.
        /// </summary>
        public static UInt64? ToUInt64(
            Dictionary<string, string> _Dictionary
            , string _KeyName
            , UInt64? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToUInt64(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Extension on object that parses a single-precision float from the value's text.
        /// </summary>
        public static float? ToFloat(
              this object _Value
            , float? _DefaultValue)
        {
            float? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // float.Parse follows the current culture's decimal mark and allows exponents,
                    // so "1e3" gives 1000. The same text can give different results under
                    // different cultures.
                    _RetValue = float.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Returns null when the column is absent; otherwise the cell is parsed or the default is
        /// used.
        /// </summary>
        public static float? ToFloat(
              DataRow dataRow
            , string ColumnName
            , float? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToFloat(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }
        /// <summary>
        /// Dictionary lookup that uses the default for a null dictionary or a missing key.
        /// </summary>
        public static float? ToFloat(
           Dictionary<string, string> _Dictionary
           , string _KeyName
           , float? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToFloat(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Parses a double from the value's text with the current culture, falling back to the
        /// default on skipped types or bad text.
        /// </summary>
        public static double? ToDouble(
                  object _Value
                , double? _DefaultValue)
        {
            double? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // As with float, exponents and group separators of the current culture are
                    // allowed, so "2.5E-3" parses as 0.0025.
                    _RetValue = double.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }
       
        /// <summary>
        /// A missing column yields null; a present but unparsable cell yields _DefaultValue.
        /// </summary>
        public static double? ToDouble(
              DataRow dataRow
            , string ColumnName
            , double? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToDouble(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }
        /// <summary>
        /// Falls back to the default when the dictionary is null or lacks the key.
        /// </summary>
        public static double? ToDouble(
            Dictionary<string, string> _Dictionary
            , string _KeyName
            , double? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToDouble(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Extension on object that parses a decimal, using TryParse first and, when that fails,
        /// checking the integer part against decimal's range. IsDecimal and EvalExpression depend
        /// on it.
        /// </summary>
        public static decimal? ToDecimal(
              this object _Value
            , decimal? _DefaultValue = null)
        {
            decimal? _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    decimal _TempRetValue = 0;
                    string _Expected = Convert.ToString(_Value);

                    // decimal.TryParse uses the Number style with the current culture: under a '.'
                    // decimal mark "1,234.5" parses, but exponents such as "1e3" do not.
                    if (decimal.TryParse(_Expected, out _TempRetValue))
                    {
                        _RetValue = _TempRetValue;
                    }
                    else
                    {
                        // Reached only when TryParse failed. The text is cut at the first '.' so
                        // the integer part alone can be measured.
                        if (_Expected.Length > 0)
                        {
                            int _Index = _Expected.IndexOf(".");
                            if (_Index >= 0)
                            {
                                // For example, "123456789012345678901234567890.5" becomes a
                                // 30-digit integer that is larger than MAX_VALUE (about 7.9e28),
                                // so the default is returned.
                                _Expected = _Expected.Substring(0, _Index);
                            }

                            BigInteger _TempNumber;
                            // Text that is not an integer, such as "abc", fails here too, and the
                            // result stays at the default set at the top.
                            if (BigInteger.TryParse(_Expected, out _TempNumber))
                            {
                                if (_TempNumber > MAX_VALUE)
                                {
                                    _RetValue = _DefaultValue;
                                }
                                else if (_TempNumber < MIN_VALUE)
                                {
                                    _RetValue = _DefaultValue;
                                }
                            }
                        }
                    }
                }
            }
            catch 
            {
                // Exceptions from Convert.ToString or from BigInteger handling end here with the
                // default.
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Returns null when the column is missing; otherwise the cell goes to the object overload.
        /// </summary>
        public static decimal? ToDecimal(
             DataRow dataRow
            , string ColumnName
            , decimal? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToDecimal(dataRow[ColumnName], _DefaultValue);
            }
            return null;
        }
        /// <summary>
        /// The default covers a null dictionary and a missing key; the stored text is parsed by the
        /// object overload.
        /// </summary>
        public static decimal? ToDecimal(
            Dictionary<string, string> _Dictionary
            , string _KeyName
            , decimal? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToDecimal(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }
        

        /// <summary>
        /// True only if the trimmed text matches REGEX_DECIMAL_PATTERN and ToDecimal can parse it,
        /// so "12.50" is true while "1,000", "1e5" and "-" are false.
        /// </summary>
        public static bool IsDecimal(object _Value)
        {
            bool _RetValue = false;
            if (_Value != null)
            {
                try
                {
                    // The text is trimmed before both checks, so " 3.5 " is treated the same as
                    // "3.5".
                    string _InputValue = Convert.ToString(_Value).Trim();
                    if (!string.IsNullOrWhiteSpace(_InputValue) )
                    {
                        // The regex check runs first, so text that decimal.TryParse would accept,
                        // such as "1,000", is still rejected.
                        _RetValue = REGEX_DECIMAL_PATTERN.IsMatch(_InputValue);
                        if (_RetValue)
                        {
                            // decimal.MinValue is passed as a marker default: any parse failure
                            // comes back as that value and is read as "not a decimal".
                            decimal? _Temp = ToDecimal((object)_InputValue, decimal.MinValue);
                            _RetValue = _Temp != decimal.MinValue; 
                        }
                    }
                }
                catch 
                {
                    _RetValue = false;
                }
            }
            return _RetValue;
        }

        /// <summary>
        /// Reports whether the integer part of the value exceeds MaxValue; anything that is not an
        /// integer string, such as blank text or "abc", reports false.
        /// </summary>
        public static bool IsGreaterThanMaximum(object _Value, decimal MaxValue = Decimal.MaxValue)
        {
            bool _RetValue = false;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    string _Expected = Convert.ToString(_Value);
                    if (_Expected.Length > 0)
                    {
                        // The fractional part is dropped before parsing, so only the digits before
                        // the first '.' are compared.
                        int _Index = _Expected.IndexOf(".");
                        if (_Index >= 0)
                        {
                            _Expected = _Expected.Substring(0, _Index);
                        }
                        BigInteger _TempNumber;
                        // BigInteger.TryParse allows integer text of any length, so values far
                        // beyond decimal or long ranges can still be compared.
                        if (BigInteger.TryParse(_Expected, out _TempNumber))
                        {
                            // The cast to BigInteger truncates MaxValue. With MaxValue 12, "12.9"
                            // becomes 12 and is not greater, while "13" is.
                            _RetValue = _TempNumber > (BigInteger)MaxValue;
                        }
                    }
                }
            }
            catch 
            {
                _RetValue = false;
            }
            return _RetValue;
        }
        /// <summary>
        /// Mirror of IsGreaterThanMaximum that reports whether the integer part of the value is
        /// below MinValue.
        /// </summary>
        public static bool IsLessThanMinimum(object _Value, decimal MinValue = Decimal.MinValue)
        {
            bool _RetValue = false;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    string _Expected = Convert.ToString(_Value);
                    if (_Expected.Length > 0)
                    {
                        int _Index = _Expected.IndexOf(".");
                        if (_Index >= 0)
                        {
                            _Expected = _Expected.Substring(0, _Index);
                        }
                        BigInteger _TempNumber;
                        if (BigInteger.TryParse(_Expected, out _TempNumber))
                        {
                            // With MinValue -12, "-12.9" is cut to "-12", which is not less, so
                            // the result is false; "-13" gives true.
                            _RetValue = _TempNumber < (BigInteger)MinValue;
                        }
                    }
                }
            }
            catch
            {
                _RetValue = false;
            }
            return _RetValue;
        }
        

        /// <summary>
        /// Extension that turns a DateTime or date text into a DateTime. The default is a
        /// non-nullable DateTime, so every path returns a value despite the nullable return type.
        /// </summary>
        public static DateTime? ToDateTime(
              this object _Value
            , DateTime _DefaultValue)
        {
            DateTime? _RetValue = _DefaultValue;
            try
            {
                // Unlike the numeric converters, a DateTime value is not skipped here; it is
                // returned directly by the branch below.
                if (!IsNullOrEmpty(_Value) && !IsByteArray(_Value))
                {
                    if(_Value is DateTime)
                    {
                        _RetValue = (DateTime)_Value;
                    }
                    else if (_Value is DateTime?)
                    {
                        _RetValue = _Value as DateTime?;
                    }
                    else if (_Value is String)
                    {
                        // DateTime.Parse uses the current culture, so "03/02/2020" may read as 3
                        // February or 2 March depending on the thread's settings.
                        DateTime _Date = DateTime.Parse(_Value as String);
                        _RetValue = _Date;
                    }
                    else
                    {
                        // Other types go through their text form; anything DateTime.Parse rejects
                        // ends in the catch and returns the default.
                        _RetValue = DateTime.Parse(Convert.ToString(_Value));
                    }
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }
        /// <summary>
        /// Same conversion as ToDateTime, but the default is nullable and is null when omitted, so
        /// blank or unparsable input yields null.
        /// </summary>
        public static DateTime? ToDateTimeNullable(
             object _Value
         , DateTime? _DefaultValue = null)
        {
            DateTime? _RetValue = _DefaultValue;
            try
            {
                // Null, DBNull, blank text and byte[] leave the default in place.
                if (!IsNullOrEmpty(_Value) && !IsByteArray(_Value))
                {
                    if (_Value is DateTime)
                    {
                        _RetValue = (DateTime)_Value;
                    }
                    else if (_Value is DateTime?)
                    {
                        _RetValue = _Value as DateTime?;
                    }
                    else if (_Value is String)
                    {
                        DateTime _Date = DateTime.Parse(_Value as String);
                        _RetValue = _Date;
                    }
                    else
                    {
                        // Non-string values are formatted with Convert.ToString and parsed with
                        // the current culture.
                        DateTime _Date = DateTime.Parse(Convert.ToString(_Value));
                        _RetValue = _Date;
                    }
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }
        /// <summary>
        /// Parses text with an exact format under the invariant culture. DateTime values pass
        /// through unchanged, and a blank format falls back to CLocale.DateTimeFormat.
        /// </summary>
        public static DateTime? ToDateTime(
              object _Value
            , string _DateTimeFormat
            , DateTime _DefaultValue)
        {
            DateTime? _RetValue = _DefaultValue;
            try
            {
                // The fallback lets callers pass null or "" and still use the application's
                // configured date format.
                if (string.IsNullOrWhiteSpace(_DateTimeFormat))
                {
                    _DateTimeFormat = CLocale.DateTimeFormat;
                }

                if (!IsNullOrEmpty(_Value) && !IsByteArray(_Value))
                {
                    if (_Value is DateTime)
                    {
                        _RetValue = (DateTime)_Value;
                    }
                    else if (_Value is DateTime?)
                    {
                        _RetValue = _Value as DateTime?;
                    }
                    else
                    {
                        DateTime _TempRetValue;
                        // TryParseExact with DateTimeStyles.None allows no extra white space. With
                        // format "dd/MM/yyyy", "02/03/2020" gives 2 March, while "2/3/2020" or "
                        // 02/03/2020" leave the default.
                        if (DateTime.TryParseExact(Convert.ToString(_Value), _DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out _TempRetValue))
                        {
                            _RetValue = _TempRetValue;
                        }
                    }
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Extension with the same exact-format rules as the overload above, but it throws and
        /// catches instead of using TryParse, and it defaults to null.
        /// </summary>
        public static DateTime? ToDateTimeNullable(
             this object _Value
                , string _DateTimeFormat
            ,  DateTime? _DefaultValue = null)
        {
            DateTime? _RetValue = _DefaultValue;
            try
            {
                if (string.IsNullOrWhiteSpace(_DateTimeFormat))
                {
                    _DateTimeFormat = CLocale.DateTimeFormat;
                }

                if (!IsNullOrEmpty(_Value) && !IsByteArray(_Value))
                {
                    if (_Value is DateTime)
                    {
                        _RetValue = (DateTime)_Value;
                    }
                    else if (_Value is DateTime?)
                    {
                        _RetValue = _Value as DateTime?;
                    }
                    else if (_Value is String)
                    {
                        // ParseExact throws FormatException on a mismatch; the catch below turns
                        // that into _DefaultValue.
                        DateTime _Date = DateTime.ParseExact(_Value as String, _DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None);
                        _RetValue = _Date;
                    }
                    else
                    {
                        DateTime _Date = DateTime.ParseExact(Convert.ToString(_Value),
                            _DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None);
                        _RetValue = _Date;
                    }
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }
        /// <summary>
        /// A missing column returns _DefaultValue here, not null; a present cell goes through
        /// culture-dependent parsing.
        /// </summary>
        public static DateTime? ToDateTime(
              DataRow dataRow
            , string ColumnName
            , DateTime _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToDateTime(dataRow[ColumnName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Dictionary form: a null dictionary or a missing key gives the default; otherwise the
        /// text is parsed with the current culture.
        /// </summary>
        public static DateTime? ToDateTime(
            Dictionary<string, string> _Dictionary
            , string _KeyName
            , DateTime _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToDateTime(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Wraps the value as nullable and uses that overload, so the result here always has a
        /// value.
        /// </summary>
        public static DateTime? ToStartOfDay(this DateTime dateTime) { return ToStartOfDay((DateTime?)dateTime); }
        /// <summary>
        /// Same wrapping as ToStartOfDay, returning the last whole second of the day.
        /// </summary>
        public static DateTime? ToEndOfDay(this DateTime dateTime) { return ToEndOfDay((DateTime?)dateTime); }
        /// <summary>
        /// Keeps the date and sets the time to midnight. Null input gives null.
        /// </summary>
        public static DateTime? ToStartOfDay(this DateTime? dateTime)
        {
            if (dateTime.HasValue)
            {
                // This DateTime constructor produces Kind Unspecified, so a Utc or Local input
                // loses its Kind.
                return new DateTime(dateTime.Value.Year, dateTime.Value.Month, dateTime.Value.Day, 0, 0, 0);
            }
            return null;
        }
        /// <summary>
        /// Keeps the date and sets the time to 23:59:59.
        /// </summary>
        public static DateTime? ToEndOfDay(this DateTime? dateTime)
        {
            if (dateTime.HasValue)
            {
                // Milliseconds and ticks are zero, so a time such as 23:59:59.500 on the same day
                // is later than the returned value.
                return new DateTime(dateTime.Value.Year, dateTime.Value.Month, dateTime.Value.Day, 23, 59, 59);
            }
            return null;
        }
        /// <summary>
        /// Replaces dates up to and including 1970 with the given default, which is null when
        /// omitted; null input stays null.
        /// </summary>
        public static DateTime? NormalizeDateTime(DateTime? dateTime, DateTime? _DefalutValue = null)
        {
            if (dateTime.HasValue)
            {
                // The check uses the year only: 31 December 1970 is replaced, while 1 January 1971
                // is kept.
                if (dateTime.Value.Year <= 1970)
                {
                    dateTime = _DefalutValue;
                }                
            }
            return dateTime;
        }
        /// <summary>
        /// The default pattern uses "HH", the 24-hour clock. For example, 15:05:00 on 2 March 2020
        /// prints as "2/3/2020 15:05:00".
        /// </summary>
        public static string ToDateTimeString(
              object _Value
            , string _DateTimePattern = "d/M/yyyy HH:mm:ss"
            , string _DefaultValue = "")
        {
            // The default is returned for null, DBNull, blank text, byte[] and anything that fails
            // to parse or format.
            string _RetValue = _DefaultValue;
            if (!IsNullOrEmpty(_Value) && !IsByteArray(_Value))
            {
                try
                {
                    // DateTime values are formatted directly; other values are parsed first.
                    if (_Value is DateTime)
                    {
                        _RetValue = ((DateTime)_Value).ToString(_DateTimePattern);
                    }
                    else if (_Value is DateTime?)
                    {
                        _RetValue = (_Value as DateTime?).Value.ToString(_DateTimePattern);
                    }
                    else
                    {
                        // Non-DateTime input is parsed with the current culture before formatting,
                        // so the same text can map to different dates on different machines.
                        _RetValue = DateTime.Parse(Convert.ToString(_Value)).ToString(_DateTimePattern);
                    }
                }
                catch
                {
                    // Catches both parse failures and invalid format patterns, returning the
                    // default for either.
                    _RetValue = _DefaultValue;
                }
            }
            return _RetValue;
        }
        /// <summary>
        /// Formats a named cell. A missing column gives _DefaultValue, which is "" when omitted.
        /// </summary>
        public static string ToDateTimeString(
              DataRow dataRow
            , string ColumnName
            , string _DateTimePattern = "d/M/yyyy HH:mm:ss"
            , string _DefaultValue = "")
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToDateTimeString(dataRow[ColumnName], _DateTimePattern, _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Shortcut with "" as the default, so the result is never null.
        /// </summary>
        public static string ToStr(this object _Value) { return ToStr(_Value, ""); }

        /// <summary>
        /// Extension on object that returns its text form. Blank text is returned as is, but
        /// DateTime and byte[] values give the default.
        /// </summary>
        public static string ToStr(
              this object _Value
            , string _DefaultValue)
        {
            string _RetValue = _DefaultValue;
            try
            {
                // IsNull is used instead of IsNullOrEmpty, so "  " comes back unchanged rather
                // than replaced by the default.
                if (!IsNull(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // Convert.ToString formats numbers with the current culture, so 2.5 can become
                    // "2,5" where ',' is the decimal mark.
                    _RetValue = Convert.ToString(_Value);
                }
            }
            catch
            {
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// Extension on DataRow; a missing column returns _DefaultValue, which is "" when omitted.
        /// </summary>
        public static string ToStr(
              this DataRow dataRow
            , string _ColumnName
            , string _DefaultValue = "")
        {
            if (dataRow.Table.Columns.Contains(_ColumnName))
            {
                return ToStr(dataRow[_ColumnName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Returns the stored string directly, without trimming or conversion; only a null
        /// dictionary or a missing key gives the default.
        /// </summary>
        public static string ToStr(
           Dictionary<string, string> _Dictionary
           , string _KeyName
           , string _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return _Dictionary[_KeyName];
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Returns a new GUID as 36 uppercase characters: 32 hex digits in groups separated by
        /// hyphens.
        /// </summary>
        public static string NewGuid()
        {
            string _Guid = Guid.NewGuid().ToString().ToUpper();
            return _Guid;
        }

        /// <summary>
        /// Parses a Guid from the value's text; null, DBNull, DateTime and byte[] values give
        /// _DefaultValue through ToStr.
        /// </summary>
        public static Guid ToGuid(
              object _Value
            , Guid _DefaultValue)
        {
            string _Guid = ToStr(_Value, _DefaultValue.ToString());
            // No try block surrounds this call, so an empty or non-GUID string such as "abc"
            // raises a FormatException to the caller instead of returning the default.
            return new Guid(_Guid);
        }

        /// <summary>
        /// A missing column gives _DefaultValue; a present column is parsed by the object overload,
        /// which may throw on bad text.
        /// </summary>
        public static Guid ToGuid(
              DataRow dataRow
            , string ColumnName
            , Guid _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToGuid(dataRow[ColumnName], _DefaultValue);
            }
            return _DefaultValue;
        }
        /// <summary>
        /// Dictionary form that uses the default for a null dictionary or a missing key; a
        /// malformed stored string still raises from the object overload.
        /// </summary>
        public static Guid ToGuid(
              Dictionary<string, string> _Dictionary
            , string _KeyName
            , Guid _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return ToGuid(_Dictionary[_KeyName], _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Reports whether the value is a Guid or text that parses as one, without throwing.
        /// </summary>
        public static bool IsGuid(object _Value)
        {
            if (_Value != null)
            {
                // A boxed Guid is accepted without going through its text form.
                if(_Value is Guid || _Value is Guid?)
                {
                    return true; 
                }

                string _Guid = Convert.ToString(_Value);
                Guid _TempGuid;
                // Guid.TryParse accepts the standard formats, including 32 bare hex digits and
                // forms wrapped in braces or parentheses.
                if(!string.IsNullOrWhiteSpace(_Guid) && Guid.TryParse(_Guid, out _TempGuid))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Parses "x&lt;sep&gt;y" into a Point. Blank text, or text with none of the recognised
        /// separators, gives _DefaultValue.
        /// </summary>
        public static Point ToPoint(
              string _PointString
            , Point _DefaultValue)
        {
            Point _RetValue = _DefaultValue;
            if (!string.IsNullOrWhiteSpace(_PointString))
            {
                // A space marks "no separator found"; it is never used for splitting, so "10 20"
                // returns the default.
                char _DELIMITER = ' ';
                // Separators are tried in a fixed order: ';' first, then ',', then ':'. So "1,2;3"
                // splits on ';' into "1,2" and "3".
                if (_PointString.Contains(";"))
                {
                    _DELIMITER = ';';
                }
                else if (_PointString.Contains(","))
                {
                    _DELIMITER = ',';
                }
                else if (_PointString.Contains(":"))
                {
                    _DELIMITER = ':';
                }
                if (_DELIMITER != ' ')
                {
                    string[] _PointArray = _PointString.Split(new char[] { _DELIMITER });
                    // Pieces after the second are ignored, so "1,2,3" gives (1, 2).
                    if (_PointArray != null && _PointArray.Length >= 2)
                    {
                        // Each piece is parsed with a default of 0, so "x,5" gives (0, 5) rather
                        // than the default point.
                        Int32 _X = ToInt32(_PointArray[0], 0).Value;
                        Int32 _Y = ToInt32(_PointArray[1], 0).Value;
                        _RetValue = new Point(_X, _Y);
                    }
                }
            }
            return _RetValue;
        }

        /// <summary>
        /// Parses "width&lt;sep&gt;height" into a Size using the same separator rules as ToPoint;
        /// for example "800;600" gives 800 by 600.
        /// </summary>
        public static Size ToSize(
              string _SizeString
            , Size _DefaultValue)
        {
            Size _RetValue = _DefaultValue;
            if (!string.IsNullOrWhiteSpace(_SizeString))
            {
                char _DELIMITER = ' ';
                if (_SizeString.Contains(";"))
                {
                    _DELIMITER = ';';
                }
                else if (_SizeString.Contains(","))
                {
                    _DELIMITER = ',';
                }
                else if (_SizeString.Contains(":"))
                {
                    _DELIMITER = ':';
                }
                if (_DELIMITER != ' ')
                {
                    string[] _SizeArray = _SizeString.Split(new char[] { _DELIMITER });
                    if (_SizeArray != null && _SizeArray.Length >= 2)
                    {
                        // Non-numeric pieces become 0, and pieces after the second are ignored.
                        Int32 _Width = ToInt32(_SizeArray[0], 0).Value;
                        Int32 _Height = ToInt32(_SizeArray[1], 0).Value;
                        _RetValue = new Size(_Width, _Height);
                    }
                }
            }
            return _RetValue;
        }

        /// <summary>
        /// Parses the value's text into a member of _EnumType, or returns _DefaultValue for blank
        /// input, DateTime, byte[] or an unknown name.
        /// </summary>
        public static object ToEnum(
              object _Value
            , Type _EnumType
            , object _DefaultValue)
        {
            object _RetValue = _DefaultValue;
            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // Enum.Parse ignores case here and also accepts comma-separated names and
                    // numeric text; a number such as "99" becomes that value even if no member has
                    // it.
                    _RetValue = Enum.Parse(_EnumType, Convert.ToString(_Value), true);
                }
            }
            catch
            {
                // An unknown name, or a _EnumType that is not an enum, ends here with the default.
                _RetValue = _DefaultValue;
            }
            return _RetValue;
        }

        /// <summary>
        /// The enum member _Value names or holds, or null when it names none.
        /// </summary>
        public static object ToEnum(this object _Value, Type _EnumType)
        {
            return ToEnum(_Value, _EnumType, null);
        }

        /// <summary>
        /// A missing column gives _DefaultValue; a present one is parsed into _EnumType.
        /// </summary>
        public static object ToEnum(
              DataRow dataRow
            , string ColumnName
            , Type _EnumType
            , object _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToEnum(dataRow[ColumnName], _EnumType, _DefaultValue);
            }
            return _DefaultValue;
        }

        /// <summary>
        /// Encodes bytes as base64; a null or empty array gives "" instead of throwing.
        /// </summary>
        public static string ToBase64String(byte[] _ByteArray)
        {
            string _RetValue = "";
            if (_ByteArray != null && _ByteArray.Length > 0)
            {
                _RetValue = Convert.ToBase64String(_ByteArray);
            }
            return _RetValue;
        }

        /// <summary>
        /// Decodes base64 text; blank input or text that is not valid base64 gives null.
        /// </summary>
        public static byte[] FromBase64String(string _Base64String)
        {
            byte[] _RetValue = null;
            if (!string.IsNullOrWhiteSpace(_Base64String) && _Base64String.Length > 0)
            {
                try
                {
                    _RetValue = Convert.FromBase64String(_Base64String);
                }
                catch
                {
                }
            }
            return _RetValue;
        }
        #endregion

        #region "Misc converters"

        /// <summary>
        /// Writes a non-negative number in base 36 by recursing on the quotient and appending the
        /// remainder digit; for example 100 is 2*36+28, which gives "2S".
        /// </summary>
        public static string ToBase36(long NumericValue)
        {
            // A negative number passes this test, and its cast to byte lands above 35 (-1 becomes
            // 255), so NumberToBase36Digit throws.
            if (NumericValue < 36)
                return NumberToBase36Digit((byte)NumericValue).ToString();
            else
                return ToBase36(NumericValue / 36) + NumberToBase36Digit((byte)(NumericValue % 36)).ToString();
        }
        /// <summary>
        /// Maps 0 to 9 to '0' to '9' and 10 to 35 to 'A' to 'Z' by adding 0x37, so 10 becomes 0x41
        /// ('A') and 35 becomes 0x5A ('Z').
        /// </summary>
        private static char NumberToBase36Digit(byte NumericValue)
        {
            if (NumericValue > 35)
                throw new Exception(string.Format("Invalid number for Base36 {0}.", NumericValue));
            else if (NumericValue <= 9)
                return NumericValue.ToString()[0];
            else
                return Convert.ToChar(NumericValue + 0x37);
        }

        /// <summary>
        /// Extension that decodes image bytes into an Image, or returns _DefaultImage for null,
        /// empty or undecodable data.
        /// </summary>
        public static Image ToImage(this byte[] _ImageData, Image _DefaultImage = null)
        {
            Image _RetValue = _DefaultImage;
            if (_ImageData != null && _ImageData.Length > 0)
            {
                // GDI+ keeps reading from the source stream for the life of the Image, so the
                // stream is left open for the returned image.
                MemoryStream _Stream = new MemoryStream(_ImageData);
                try
                {
                    // Image.FromStream throws ArgumentException for bytes it cannot decode; the
                    // catch turns that into the default image.
                    _RetValue = Image.FromStream(_Stream);
                }
                catch
                {
                    _RetValue = _DefaultImage;
                }
            }
            return _RetValue;
        }

        /// <summary>
        /// Extension that encodes an Image in its own format. Exceptions from Save are not caught.
        /// A call with a single argument binds here, not to the overload below, because C# prefers
        /// the candidate that needs no default arguments.
        /// </summary>
        public static byte[] FromImage(this Image _Image)
        {
            byte[] _RetValue = null;
            if (_Image != null)
            {
                using (MemoryStream _Stream = new MemoryStream())
                {
                    // An in-memory bitmap has no file encoder for its raw format, so it is written
                    // as PNG instead.
                    if (_Image.RawFormat.Guid == ImageFormat.MemoryBmp.Guid)
                    {
                        _Image.Save(_Stream, ImageFormat.Png);
                    }
                    else
                    {
                        // Other images are written back in the format they were loaded from, for
                        // example a JPEG as JPEG.
                        _Image.Save(_Stream, _Image.RawFormat);
                    }
                    _Stream.Flush();
                    _RetValue = _Stream.ToArray();
                }
            }
            return _RetValue;
        }
        /// <summary>
        /// Encodes as PNG regardless of the source format, and returns _DefaultImageBytes for a
        /// null image or when Save throws.
        /// </summary>
        public static byte[] FromImage(Image _Image, byte[] _DefaultImageBytes = null)
        {
            byte[] _RetValue = _DefaultImageBytes;
            if (_Image != null)
            {
                using (MemoryStream _Stream = new MemoryStream())
                {
                    try
                    {
                        _Image.Save(_Stream, ImageFormat.Png);
                        _Stream.Flush();
                        _RetValue = _Stream.ToArray();
                    }
                    catch
                    {
                        _RetValue = _DefaultImageBytes;
                    }
                }
            }
            return _RetValue;
        }

        #endregion

        #region "Extension methods"
        /// <summary>
        /// Replaces each byte[] column with a string column of the same name holding "0x" plus
        /// uppercase hex. Null and empty tables are returned unchanged.
        /// </summary>
        public static DataTable NormalizeDataTable(DataTable dataTable)
        {
            // The null-conditional check means a null table or one without rows is returned as is,
            // so an empty table keeps its byte[] columns.
            if (dataTable?.Rows.Count > 0)
            {
                var _Columns = dataTable.Columns;
                int _ColumnCount = _Columns.Count;
                // Maps each binary column's old ordinal to the ordinal of the string column that
                // replaces it.
                Dictionary<int, int> _ByteArrayColumnMap = new Dictionary<int, int>();
                for (int index = 0; index < _ColumnCount; index++)
                {
                    DataColumn dataColumn = _Columns[index];
                    if (dataColumn.DataType == CTypeHelper.ByteArrayType)
                    {
                        string inactiveColumnName = dataColumn.ColumnName;
                        // Renaming first frees the original name, so the new string column can
                        // take it.
                        dataColumn.ColumnName = string.Format("ToBeRemoved{0}", index);
                        // The new column is appended at the end, so converted columns move to the
                        // end of the column order.
                        dataTable.Columns.Add(inactiveColumnName, typeof(string));
                        _ByteArrayColumnMap[index] = dataTable.Columns[inactiveColumnName].Ordinal;
                    }
                }

                DataRow _Record = null;
                var _Rows = dataTable.Rows;
                int _RowCount = _Rows.Count;
                if (_ByteArrayColumnMap.Count > 0)
                {
                    for (int index = 0; index < _RowCount; index++)
                    {
                        _Record = _Rows[index];
                        foreach (int byteArrayCoulmnIndex in _ByteArrayColumnMap.Keys)
                        {
                            // DBNull cells are skipped, leaving the new string cell DBNull.
                            if (_Record[byteArrayCoulmnIndex] != DBNull.Value)
                            {
                                // For example, bytes { 0x0A, 0xFF } become "0x0AFF".
                                _Record[_ByteArrayColumnMap[byteArrayCoulmnIndex]] = "0x" + string.Join("", ((byte[])_Record[byteArrayCoulmnIndex]).Select(b => b.ToString("X2")).ToArray());
                            }
                        }
                    }
                    // Removal waits until every row has been copied, so the ordinals stored in the
                    // map stay valid during the row loop.
                    foreach (int byteArrayCoulmnIndex in _ByteArrayColumnMap.Keys)
                    {
                        dataTable.Columns.Remove(string.Format("ToBeRemoved{0}", byteArrayCoulmnIndex));
                    }
                    // AcceptChanges marks every row Unchanged, so any earlier Added or Modified
                    // states are gone afterwards.
                    dataTable.AcceptChanges();
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Builds a new DataTable with one column per property and one row per item. Null or empty
        /// input gives an empty table with no columns.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> items, bool commitChanges = true)
        {
            DataTable _RetValue = new DataTable();
            // Count() and First() each enumerate items again, on top of the foreach below.
            if (items != null && items.Count() > 0)
            {
                // The property map comes from the first item, so the column set follows that item.
                var _PropertyMap = CValueIjector.GetPropertyMap(items.First());
                Dictionary<string, int> _ColumnMap = new Dictionary<string, int>();

                var _Keys = _PropertyMap.Keys;
                foreach (string _Key in _Keys)
                {
                    Tuple<PropertyGetDelegate, PropertySetDelegate, Type> _GetterSetterType = _PropertyMap[_Key];
                    // DataColumn does not accept Nullable<T> as a type, so nullable properties
                    // become columns of the underlying type and null values are stored as DBNull.
                    if (_GetterSetterType.Item3.IsGenericType && _GetterSetterType.Item3.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        _RetValue.Columns.Add(_Key, _GetterSetterType.Item3.GetGenericArguments()[0]);
                    }
                    else
                    {
                        _RetValue.Columns.Add(_Key, _GetterSetterType.Item3);
                    }

                    // Each column's ordinal equals the number of columns added before it, which
                    // matches the order of the Columns.Add calls above.
                    _ColumnMap[_Key] = _ColumnMap.Count;
                }

                object _Value = null;
                PropertyGetDelegate _Getter = null;
                foreach (T _Item in items)
                {
                    var _Record = _RetValue.NewRow();
                    foreach (string property in _ColumnMap.Keys)
                    {
                        _Getter = _PropertyMap[property].Item1;
                        // A property with no getter leaves its cell at the column's default value.
                        if (_Getter != null)
                        {
                            _Value = _Getter(_Item);
                            _Record[_ColumnMap[property]] = _Value == null ? DBNull.Value : _Value;
                        }
                    }
                    _RetValue.Rows.Add(_Record);
                }

                // With commitChanges false, the rows stay in the Added state, for example for a
                // later data adapter insert.
                if (commitChanges)
                {
                    _RetValue.AcceptChanges();
                }
            }
            return _RetValue;
        }

        
        /// <summary>
        /// Fills an existing table from items, matching column names to property names. Null or
        /// empty items leave the table untouched, even when appendItems is false.
        /// </summary>
        public static DataTable ToDataTable<T>(this DataTable dataTable, IEnumerable<T> items, bool appendItems = false, bool commitChanges = true)
        {
            if (dataTable != null && items != null && items.Count() > 0)
            {
                if (!appendItems)
                {
                    // Without appendItems, existing rows are cleared before the new ones are
                    // added.
                    dataTable.Rows.Clear();
                }
                object _Value = null;
                // Column name to ordinal map for the existing table; columns that have no matching
                // property keep their default values in new rows.
                Dictionary<string, int> _ColumnMap = CValueIjector.GetColumsIndexes(dataTable.Columns);
                Dictionary<string, Tuple<PropertyGetDelegate, PropertySetDelegate, Type>> _GetterSetterTypeMap = CValueIjector.GetPropertyMap(items.First());
                foreach (T _Item in items)
                {
                   
                    var _Record = dataTable.NewRow();
                    // The row is added after it is filled, so column constraints and events see
                    // its final values.
                    foreach (string _ColumnName in _ColumnMap.Keys)
                    {
                        // Properties with no matching column are ignored, and so are columns with
                        // no matching property.
                        if (_GetterSetterTypeMap.ContainsKey(_ColumnName))
                        {
                            PropertyGetDelegate _Getter = _GetterSetterTypeMap[_ColumnName].Item1;
                            if (_Getter != null)
                            {
                                _Value = _Getter(_Item);
                                _Record[_ColumnMap[_ColumnName]] = _Value == null ? DBNull.Value : _Value;
                            }
                        }
                    }
                    dataTable.Rows.Add(_Record);
                }
                // Accepting changes marks both kept and new rows as Unchanged.
                if (commitChanges)
                {
                    dataTable.AcceptChanges();
                }
            }
            return dataTable;
        }

        /// <summary>
        /// Appends one new T to list for each row, setting each property that has a same-named
        /// column. Existing list items stay in place, and a null list or table returns list as is.
        /// </summary>
        public static List<T> FromDataTable<T>(this List<T> list, DataTable dataTable)
        {
            if (list != null && dataTable != null)
            {
                Dictionary<string, int> _ColumnMap = CValueIjector.GetColumsIndexes(dataTable.Columns);
                // Unlike ToDataTable, the map comes from typeof(T), so it does not depend on any
                // existing instance.
                Dictionary<string, Tuple<PropertyGetDelegate, PropertySetDelegate, Type>> _GetterSetterTypeMap = CValueIjector.GetPropertyMap(typeof(T));

                object _Value = null;
                var _Rows = dataTable.Rows;
                int _RowCount = _Rows.Count;
                for (int index = 0; index < _RowCount; index++)
                {
                    // Each object comes from the cached emitted constructor, so T needs a public
                    // parameterless constructor.
                    T _Item = CreateInstance<T>();
                    
                    foreach (string propertyName in _GetterSetterTypeMap.Keys)
                    {
                        // Properties without a matching column keep the values their constructor
                        // set.
                        if (_ColumnMap.ContainsKey(propertyName))
                        {
                            _Value = _Rows[index][_ColumnMap[propertyName]];
                            // DBNull becomes null before the setter runs; the cell value is passed
                            // without conversion in this method.
                            _GetterSetterTypeMap[propertyName].Item2(_Item, _Value == DBNull.Value ? null : _Value);
                        }
                    }
                    list.Add(_Item);
                }
            }
            return list;
        }

        /// <summary>
        /// Turns one object into a DataRow of a new single-row table with one column per property.
        /// A null source gives null.
        /// </summary>
        public static DataRow ToDataRow<T>(this T _SourceObject)
        {
            if (_SourceObject != null)
            {
                var _PropertyMap = CValueIjector.GetPropertyMap(_SourceObject);
                Dictionary<string, int> _ColumnMap = new Dictionary<string, int>();
                var _Keys = _PropertyMap.Keys;

                DataTable _RetValue = new DataTable();
                foreach (string _Key in _Keys)
                {
                    Tuple<PropertyGetDelegate, PropertySetDelegate, Type> _GetterSetterType = _PropertyMap[_Key];
                    if (_GetterSetterType.Item3.IsGenericType && _GetterSetterType.Item3.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        _RetValue.Columns.Add(_Key, _GetterSetterType.Item3.GetGenericArguments()[0]);
                    }
                    else
                    {
                        _RetValue.Columns.Add(_Key, _GetterSetterType.Item3);
                    }

                    _ColumnMap[_Key] = _ColumnMap.Count;
                }

                object _Value = null;
                DataRow _Record = _RetValue.NewRow();
                foreach (string _Key in _Keys)
                {
                    PropertyGetDelegate _Getter = _PropertyMap[_Key].Item1;
                    if (_Getter != null)
                    {
                        _Value = _Getter(_SourceObject);
                        // Null property values are stored as DBNull, as in ToDataTable.
                        _Record[_ColumnMap[_Key]] = _Value == null ? DBNull.Value : _Value;
                    }
                }
                // The row stays attached to its new table, so callers can still reach Table and
                // the column names through it.
                _RetValue.Rows.Add(_Record);
                _RetValue.Rows[0].AcceptChanges();
                _RetValue.AcceptChanges();
                return _RetValue.Rows[0];
            }
            return null;
        }
        /// <summary>
        /// True only for a row with more than one column, so a row from a single-column table
        /// counts as not valid.
        /// </summary>
        public static bool IsValid(this DataRow dataRow)
        {
            return dataRow != null
                && dataRow.ItemArray != null
                && dataRow.ItemArray.Length > 1;
        }
        /// <summary>
        /// True for a non-null table with at least one column, whether or not it has rows.
        /// </summary>
        public static bool IsValid(this DataTable dataTable)
        {
            return dataTable != null
                && dataTable.Columns.Count > 0;
        }

        /// <summary>
        /// Substitutes each "[ColumnName]" in _Expression with that column's value and evaluates
        /// the result with DataTable.Compute; any failure gives _DefaultValue.
        /// </summary>
        public static decimal EvalExpression(this DataRow dataRow, string _Expression, decimal _DefaultValue)
        {
            decimal _RetValue = _DefaultValue;
            // A row failing IsValid, including one with a single column, or a blank expression
            // returns the default without evaluating.
            if (dataRow.IsValid() && !string.IsNullOrWhiteSpace(_Expression))
            {
                try
                {
                    string _ColumnName = "";
                    string _EvalExpression = string.Copy(_Expression);
                    var _Columns = dataRow.Table.Columns;
                    foreach (DataColumn dataColumn in _Columns)
                    {
                        // Only bracketed names are substituted; a bare column name in the
                        // expression is left for Compute to handle.
                        _ColumnName = "[" + dataColumn.ColumnName + "]";
                        if (_EvalExpression.Contains(_ColumnName))
                        {
                            if (dataRow[dataColumn] == DBNull.Value)
                            {
                                // DBNull cells count as 0, so "[Qty] * [Price]" with a null Qty
                                // evaluates to 0.
                                _EvalExpression = _EvalExpression.Replace(_ColumnName, "0");
                            }
                            else
                            {
                                // Column text uses the invariant culture, so 2.5 is read by
                                // Compute as 2.5 under a ',' decimal mark too.
                                object _ColumnValue = dataRow[dataColumn];
                                // DateTime and byte[] cells become 0. Other values are inserted as
                                // their invariant text, so a string cell is pasted into the
                                // expression as is.
                                _EvalExpression = _EvalExpression.Replace(_ColumnName, IsDate(_ColumnValue) || IsByteArray(_ColumnValue) ? "0" : Convert.ToString(_ColumnValue, CultureInfo.InvariantCulture));
                            }
                        }
                    }
                    // Compute runs on an empty scratch table with an empty filter, so it only
                    // evaluates the substituted text.
                    using (DataTable _Expr = new DataTable("EXPR"))
                    {
                        // For example, Qty 3 and Price 2.5 turn "[Qty] * [Price]" into "3 * 2.5",
                        // which gives 7.5 as a decimal.
                        _RetValue = ToDecimal(_Expr.Compute(_EvalExpression, ""), _DefaultValue).Value;
                    }
                }
                catch 
                {
                    _RetValue = _DefaultValue;
                }
            }
            return _RetValue;
        }
        #endregion

        #region"Debug"


        /// <summary>
        /// Formats an exception's message, the first inner exception's message if there is one, and
        /// the stack trace. A null exception gives "".
        /// </summary>
        public static string GetExceptionDetails(Exception oException)
        {
            string _RetValue = "";
            if (oException != null)
            {
                StringBuilder _Builder = new StringBuilder();
                _Builder.AppendLine("Exception : " + oException.Message);
                if (oException.InnerException != null)
                {
                    // Only one level of inner exception is included; deeper inner exceptions are
                    // not listed.
                    _Builder.AppendLine("Inner Exception : " + oException.InnerException.Message);
                }
                // The stack trace follows the message lines; it may be null for an exception that
                // was never thrown.
                _Builder.Append(oException.StackTrace);
                _RetValue = _Builder.ToString();
            }
            return _RetValue;
        }

        #endregion

        #region "Validation"


        /// <summary>
        /// True for both null and DBNull.Value, which database cells use for missing values.
        /// </summary>
        public static bool IsNull(object _Value)
        {
            return (_Value == DBNull.Value || _Value == null);
        }

        /// <summary>
        /// True for null, DBNull and any value whose text is empty or whitespace only; " " is true,
        /// while 0 and false are not.
        /// </summary>
        public static bool IsNullOrEmpty(object _Value)
        {
            bool _RetValue = _Value == DBNull.Value || _Value == null;

            if (!_RetValue)
            {
                string _TempValueString = "";
                try
                {
                    // If converting to text throws, the string stays "" and the value is treated
                    // as empty.
                    _TempValueString = Convert.ToString(_Value);
                }
                catch
                {
                }
                _RetValue = string.IsNullOrWhiteSpace(_TempValueString);
            }

            return _RetValue;
        }

        /// <summary>
        /// True when the runtime type is DateTime; a boxed DateTime? holding a value also
        /// qualifies, since it is boxed as a plain DateTime.
        /// </summary>
        public static bool IsDate(object _Value)
        {
            bool _RetValue = false;
            if (!IsNull(_Value))
            {
                Type type = _Value.GetType();

                _RetValue = (type == typeof(DateTime)
                    || type.UnderlyingSystemType == typeof(DateTime));
            }
            return _RetValue;
        }
        /// <summary>
        /// True when the runtime type is byte[], as binary database columns return it.
        /// </summary>
        public static bool IsByteArray(object _Value)
        {
            bool _RetValue = false;
            if (!IsNull(_Value))
            {
                Type type = _Value.GetType();

                _RetValue = (type == typeof(byte[])
                    || type.UnderlyingSystemType == typeof(byte[]));
            }
            return _RetValue;
        }
        #endregion

        /// <summary>
        /// Rounds to CLocale.DigitsAfterDecimalInAmount digits. With two digits, banker's rounding
        /// turns 2.345 into 2.34 and the away-from-zero mode gives 2.35.
        /// </summary>
        public static decimal Round(decimal _Amount, bool _UseBankersRounding = true)
        {
            decimal _RetValue = _Amount;
            if (_UseBankersRounding)
            {
                // Math.Round on decimal rounds half to even by default, which is the banker's mode
                // chosen here.
                _RetValue = Math.Round(_Amount, CLocale.DigitsAfterDecimalInAmount);
            }
            else
            {
                _RetValue = Math.Round(_Amount, CLocale.DigitsAfterDecimalInAmount, MidpointRounding.AwayFromZero);
            }
            return _RetValue;
        }

        /// <summary>
        /// Parses "k1:v1;k2:v2" into a dictionary with trimmed keys and values; blank input gives
        /// an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> ToKeyVaueDictionary(
              this string _Value
            , char _KeyValueSeparator = ':'
            , char _RecordSeparator = ';')
        {
            Dictionary<string, string> _RetValue = new Dictionary<string, string>();
            if (!string.IsNullOrWhiteSpace(_Value))
            {
                string[] _Records = _Value.Split(_RecordSeparator);
                if (_Records != null && _Records.Length > 0)
                {
                    foreach (string _Record in _Records)
                    {
                        // Empty records from ";;" or a trailing ';' are skipped, but a record of
                        // spaces still adds the key "".
                        if (!string.IsNullOrEmpty(_Record))
                        {
                            string[] _KV = _Record.Split(_KeyValueSeparator);
                            if (_KV != null && _KV.Length > 0 && _KV[0] != null)
                            {
                                // "a:1;b" gives {a: "1", b: ""}, "k:v:w" keeps only "v", and a
                                // repeated key keeps its last value.
                                _RetValue[_KV[0].Trim()] = _KV.Length > 1 && _KV[1] != null ? _KV[1].Trim() : "";
                            }
                        }
                    }
                }
            }
            return _RetValue;
        }

        /// <summary>
        /// Compares two arrays byte by byte; either array null, or arrays of different lengths,
        /// give false.
        /// </summary>
        public static bool IsSame(byte[] array1, byte[] array2)
        {
            // Two null arrays compare as false, not as equal.
            bool _RetValue = array1 != null && array2 != null && array1.Length == array2.Length;
            if (_RetValue)
            {
                for (int index = 0; index < array1.Length; index++)
                {
                    if (array1[index] != array2[index])
                    {
                        _RetValue = false;
                        break;
                    }
                }
            }
            return _RetValue;
        }


        /// <summary>
        /// Creates a T through a cached delegate that calls its public parameterless constructor.
        /// </summary>
        public static T CreateInstance<T>()
        {
            return (T)GetConstructor(typeof(T)).Invoke();
        }
        /// <summary>
        /// Resolves a type by name and returns its constructor delegate; a null name means
        /// System.Object, and a name Type.GetType cannot find gives null.
        /// </summary>
        private static ConstructorDelegate GetConstructor(string typeName)
        {
            return GetConstructor(Type.GetType(typeName ?? "System.Object"));
        }
        /// <summary>
        /// Returns the cached constructor delegate for _Type, emitting and caching one on the first
        /// request. A null type gives null.
        /// </summary>
        private static ConstructorDelegate GetConstructor(Type _Type)
        {
            if (_Type != null)
            {
                // The cache is locked, so two threads that build the same type at the same
                // time do not write to it at once.
                lock (ConstructorsMap)
                {
                if (ConstructorsMap.ContainsKey(_Type))
                {
                    return ConstructorsMap[_Type];
                }
                else
                {
                    // Only a public constructor with no parameters is looked up here.
                    ConstructorInfo _Ctor = _Type.GetConstructor(new Type[0]);
                    DynamicMethod _Method = new DynamicMethod(string.Format("{0}Ctor", _Type.Name), _Type, new Type[0], typeof(Activator));
                    ILGenerator _Gen = _Method.GetILGenerator();
                    // The emitted method runs newobj on that constructor and returns the new
                    // instance, so later calls skip reflection.
                    _Gen.Emit(OpCodes.Newobj, _Ctor);
                    _Gen.Emit(OpCodes.Ret);
                    // The delegate is stored before it is returned, so each type is emitted once.
                    return (ConstructorsMap[_Type] = (ConstructorDelegate)_Method.CreateDelegate(typeof(ConstructorDelegate)));
                }
                }
            }
            return null;
        }
        /// <summary>
        /// Cache from type to its emitted constructor delegate; it also serves as the lock object
        /// in GetConstructor.
        /// </summary>
        private static readonly Dictionary<Type, ConstructorDelegate> ConstructorsMap = new Dictionary<Type, ConstructorDelegate>();
    }
}

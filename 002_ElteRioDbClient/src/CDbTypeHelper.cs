/*
 * Converts loosely typed values, chiefly DataRow cells and string settings dictionaries, into
 * typed results, and copies data between DataTables, DataRows and plain objects by matching
 * property names to column names. The scalar converters share one pattern. An object overload
 * screens the value with IsNullOrEmpty, IsDate and IsByteArray, parses its string form, and falls
 * back to the caller's default on any failure. The DataRow and dictionary overloads first check
 * that the column or key exists and then delegate to it. The reflection helpers build columns from
 * public properties, unwrapping Nullable<T>, and several of them call AcceptChanges so rows come
 * back Unchanged. The only mutable static state is the lazily filled nullable-type map.
 */
namespace ElteRio.DbClient
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Numerics;


    /// <summary>
    /// Holds only static members. The generic methods whose first parameter is marked this are
    /// extension methods, so callers can invoke them on sequences, DataTables, DataRows and
    /// arbitrary objects.
    /// </summary>
    internal static class CDbTypeHelper
    {
        #region Common Properties...

        //... For Converting Data Type between Non Nullable 7 Nullable... 
        //... In Case of Database Operations...
        private static Dictionary<Type, Type> DATA_TYPE_MAP
        {
            // The first read that finds the map empty fills it with 14 entries. Each maps
            // Nullable<T> of Boolean, Char, DateTime or a built-in numeric type to T itself. Later
            // reads return the same dictionary without refilling it.
            get
            {
                if (m_DATA_TYPE_MAP.Count == 0)
                {

                    m_DATA_TYPE_MAP[typeof(Nullable<System.Boolean>)] = typeof(System.Boolean);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.Char>)] = typeof(System.Char);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.Byte>)] = typeof(System.Byte);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.SByte>)] = typeof(System.SByte);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.Int16>)] = typeof(System.Int16);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.UInt16>)] = typeof(System.UInt16);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.Int32>)] = typeof(System.Int32);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.UInt32>)] = typeof(System.UInt32);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.Int64>)] = typeof(System.Int64);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.UInt64>)] = typeof(System.UInt64);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.Single>)] = typeof(System.Single);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.Double>)] = typeof(System.Double);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.Decimal>)] = typeof(System.Decimal);
                    m_DATA_TYPE_MAP[typeof(Nullable<System.DateTime>)] = typeof(System.DateTime);

                }

                return m_DATA_TYPE_MAP;
            }
        }

        //... Maximum and Minimum values for Decimal...
        private static readonly BigInteger MAX_VALUE = (BigInteger)Decimal.MaxValue;
        /// <summary>
        /// These hold the Decimal range as BigInteger. ToDecimal can then compare integer text far
        /// too large for Decimal against the limits without overflowing.
        /// </summary>
        private static readonly BigInteger MIN_VALUE = (BigInteger)Decimal.MinValue;

        //... Dictionary with Non Nullable Values...
        private static Dictionary<Type, Type> m_DATA_TYPE_MAP = new Dictionary<Type, Type>();

        /// <summary>
        /// The sign is optional, and digits on either side of the point are optional. So '5.', '.5'
        /// and '-12' match, while '1,000', '1e5' and ' 5' do not. The pattern always expects '.' as
        /// the separator, whatever the current culture uses.
        /// </summary>
        public static readonly Regex REGEX_DECIMAL_PATTERN = new Regex(@"^[-+]?[0-9]*(?:\.[0-9]*)?$");

        #endregion


        #region Conversion Common Functions...

        /// <summary>
        /// Boolean.Parse accepts only 'True' or 'False', in any letter case and with surrounding
        /// whitespace. So '1', 'yes' or a numeric 1 fall back to the default. Null, DBNull, blank
        /// strings, DateTime values and byte arrays are screened out first and also return the
        /// default.
        /// </summary>
        public static System.Boolean? ToBoolean(object _Value, System.Boolean? _DefaultValue = default(System.Boolean?))
        {
            System.Boolean? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = Boolean.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        /// <summary>
        /// Returns the default when the table has no such column. An existing column holding DBNull
        /// also gives the default, through the object overload's IsNullOrEmpty check.
        /// </summary>
        public static System.Boolean? ToBoolean(DataRow dataRow, string ColumnName, System.Boolean? _DefaultValue = default(System.Boolean?))
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToBoolean(dataRow[ColumnName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.Boolean? ToBoolean(Dictionary<String, String> _Dictionary, String _KeyName, System.Boolean? _DefaultValue)
        {
            // A null dictionary or an absent key gives the default. A present key is parsed like
            // any other string, so an empty setting also yields the default.
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToBoolean(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }

        

        /// <summary>
        /// The numeric converters parse the current-culture string form of the value, so
        /// non-integer or out-of-range values fail. For example, 3.7 formats as '3.7' and
        /// Byte.Parse rejects it, and 256 overflows Byte. Both cases return the default.
        /// </summary>
        public static System.Byte? ToByte(object _Value, System.Byte? _DefaultValue = default(System.Byte?))
        {
            System.Byte? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = Byte.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static System.Byte? ToByte(DataRow dataRow, string ColumnName, System.Byte? _DefaultValue = default(System.Byte?))
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToByte(dataRow[ColumnName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.Byte? ToByte(Dictionary<String, String> _Dictionary, String _KeyName, System.Byte? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToByte(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        /// <summary>
        /// Same pattern for the range -128 to 127, so '-129' overflows and gives the default.
        /// Unlike ToByte, the default here is not optional and every caller must pass one.
        /// </summary>
        public static System.SByte? ToSByte(object _Value, SByte? _DefaultValue)
        {
            System.SByte? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = SByte.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static System.SByte? ToSByte(DataRow dataRow, string ColumnName, SByte? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToSByte(dataRow[ColumnName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.SByte? ToSByte(Dictionary<String, String> _Dictionary, String _KeyName, SByte? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToSByte(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        /// <summary>
        /// A bool value formats as 'True' and fails Int16.Parse. Booleans therefore give the
        /// default rather than 0 or 1.
        /// </summary>
        public static System.Int16? ToInt16(object _Value, System.Int16? _DefaultValue)
        {
            System.Int16? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = Int16.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }

            return Result;
        }

        public static System.Int16? ToInt16(DataRow dataRow, string ColumnName, System.Int16? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToInt16(dataRow[ColumnName], _DefaultValue);
            }

            // When the column is missing, this overload returns null rather than _DefaultValue.
            // The same holds for the other numeric DataRow overloads from Int16 through Decimal,
            // whereas the Boolean, Byte and SByte ones return the default.
            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.Int16? ToInt16(Dictionary<String, String> _Dictionary, String _KeyName, System.Int16? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToInt16(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        /// <summary>
        /// Negative text such as '-1' fails UInt16.Parse and gives the default; it does not wrap
        /// around to a large positive number.
        /// </summary>
        public static System.UInt16? ToUInt16(object _Value, UInt16? _DefaultValue)
        {
            System.UInt16? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = UInt16.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static System.UInt16? ToUInt16(DataRow dataRow, string ColumnName, UInt16? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return CDbTypeHelper.ToUInt16(dataRow[ColumnName], _DefaultValue);
            }

            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.UInt16? ToUInt16(Dictionary<String, String> _Dictionary, String _KeyName, UInt16? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToUInt16(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        /// <summary>
        /// ToPoint and ToSize call this with a default of 0, which is why their .Value reads always
        /// succeed. Under the default integer style, Int32.Parse allows surrounding whitespace and
        /// a sign but no group separator or decimal point. So ' 42 ' gives 42, while '1,000' gives
        /// the default.
        /// </summary>
        public static System.Int32? ToInt32(object _Value, System.Int32? _DefaultValue)
        {
            System.Int32? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = Int32.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }

            return Result;
        }

        public static System.Int32? ToInt32(DataRow dataRow, string ColumnName, System.Int32? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToInt32(dataRow[ColumnName], _DefaultValue);
            }

            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.Int32? ToInt32(Dictionary<String, String> _Dictionary, String _KeyName, System.Int32? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToInt32(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        public static System.UInt32? ToUInt32(object _Value, System.UInt32? _DefaultValue)
        {
            System.UInt32? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = UInt32.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static System.UInt32? ToUInt32(DataRow dataRow, string ColumnName, System.UInt32? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToUInt32(dataRow[ColumnName], _DefaultValue);
            }

            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.UInt32? ToUInt32(Dictionary<String, String> _Dictionary, String _KeyName, System.UInt32? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToUInt32(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        /// <summary>
        /// A Decimal keeps its scale when formatted: 5.00m becomes '5.00', which Int64.Parse
        /// rejects. It therefore yields the default even though the value is whole.
        /// </summary>
        public static System.Int64? ToInt64(object _Value, System.Int64? _DefaultValue)
        {
            System.Int64? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = Int64.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }

            return Result;
        }

        public static System.Int64? ToInt64(DataRow dataRow, string ColumnName, System.Int64? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToInt64(dataRow[ColumnName], _DefaultValue);
            }

            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.Int64? ToInt64(Dictionary<String, String> _Dictionary, String _KeyName, System.Int64? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToInt64(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// Unlike the converters, this takes no default and does not screen dates or byte arrays.
        /// It only reports whether the current-culture string form parses as Int64. A double 3.0
        /// formats as '3' and returns true, while 3.5 returns false. Null, DBNull (whose string
        /// form is empty) and blank strings return false.
        /// </summary>
        public static bool IsInt64(object _Value)
        {
            bool Result = false;


            if (_Value != null)
            {
                try
                {
                    string StrValue = Convert.ToString(_Value);

                    if (!string.IsNullOrWhiteSpace(StrValue))
                    {
                        Int64 IntValue = 0;

                        if (Int64.TryParse(StrValue, out IntValue))
                        {
                            //... Int64 Successfully Converted...
                            Result = true;
                        }
                    }
                }
                catch
                {
                    Result = false;
                }
            }


            return Result;
        }



        public static System.UInt64? ToUInt64(object _Value, System.UInt64? _DefaultValue)
        {
            System.UInt64? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = UInt64.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static System.UInt64? ToUInt64(DataRow dataRow, string ColumnName, System.UInt64? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return CDbTypeHelper.ToUInt64(dataRow[ColumnName], _DefaultValue);
            }

            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.UInt64? ToUInt64(Dictionary<String, String> _Dictionary, String _KeyName, System.UInt64? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToUInt64(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        public static System.Single? ToFloat(object _Value, System.Single? _DefaultValue)
        {
            System.Single? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    // Single.Parse accepts the current culture's decimal separator, group
                    // separators and an exponent. So under a culture using '.', '1.5e3' gives
                    // 1500. The value's own formatting and this parse use the same culture, so
                    // ordinary numbers round-trip.
                    Result = Single.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static System.Single? ToFloat(DataRow dataRow, string ColumnName, System.Single? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToFloat(dataRow[ColumnName], _DefaultValue);
            }

            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.Single? ToFloat(Dictionary<String, String> _Dictionary, String _KeyName, System.Single? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToFloat(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        public static System.Double? ToDouble(object _Value, System.Double? _DefaultValue)
        {
            System.Double? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = Double.Parse(Convert.ToString(_Value));
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static System.Double? ToDouble(DataRow dataRow, string ColumnName, System.Double? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToDouble(dataRow[ColumnName], _DefaultValue);
            }

            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.Double? ToDouble(Dictionary<String, String> _Dictionary, String _KeyName, System.Double? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToDouble(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }



        public static System.Decimal? ToDecimal(object _Value, Decimal? _DefaultValue)
        {
            System.Decimal? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Decimal tempDecimal;
                    tempDecimal = 0;

                    string strValue = Convert.ToString(_Value);

                    // Decimal.TryParse handles ordinary text in the current culture. Text it
                    // rejects, such as digits beyond the Decimal range, goes on to the BigInteger
                    // check below.
                    if (Decimal.TryParse(strValue, out tempDecimal))
                    {
                        Result = tempDecimal;
                    }
                    else if (strValue.Length > 0)
                    {
                        // The fraction is cut at the first '.', so only the integer part is
                        // checked. BigInteger can hold that part however many digits it has.
                        int EndIndex = strValue.IndexOf(".");

                        if (EndIndex >= 0)
                        {
                            strValue = strValue.Substring(0, EndIndex);
                        }

                        BigInteger tempBigInt;

                        // An integer part below MIN_VALUE or above MAX_VALUE leaves the default in
                        // Result. Text that BigInteger cannot parse leaves the default there too.
                        if (BigInteger.TryParse(strValue, out tempBigInt))
                        {
                            //... Check Upper Limit...
                            if (tempBigInt > MAX_VALUE)
                            {
                                Result = _DefaultValue;
                            }
                            //... Check Lower Limit...
                            else if (tempBigInt < MIN_VALUE)
                            {
                                Result = _DefaultValue;
                            }
                        }
                    }
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static System.Decimal? ToDecimal(DataRow dataRow, string ColumnName, System.Decimal? _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToDecimal(dataRow[ColumnName], _DefaultValue);
            }

            return null;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static System.Decimal? ToDecimal(Dictionary<String, String> _Dictionary, String _KeyName, System.Decimal? _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToDecimal(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// Checks only the shape, through the regex, not the range. A 32-digit integer matches
        /// although it does not fit in Decimal. Text with a comma separator fails even under
        /// cultures that write decimals that way.
        /// </summary>
        public static bool IsDecimal(object _Value)
        {
            bool Result = false;


            if (_Value != null)
            {
                try
                {
                    string StrValue = Convert.ToString(_Value);

                    if (!string.IsNullOrWhiteSpace(StrValue))
                    {
                        Result = CDbTypeHelper.REGEX_DECIMAL_PATTERN.IsMatch(StrValue);
                    }
                }
                catch
                {
                    Result = false;
                }
            }


            return Result;
        }

        /// <summary>
        /// The value is truncated at the first '.' before the comparison. With MaxValue 100,
        /// '100.9' becomes 100 and is not greater, while '101' is. Null, blank, DateTime, byte[]
        /// and unparseable input all return false.
        /// </summary>
        public static bool IsGreaterThanMaximum(object _Value, decimal MaxValue = decimal.MaxValue)
        {
            bool Result = false;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    string strValue = Convert.ToString(_Value);

                    if (strValue.Length > 0)
                    {
                        int EndIndex = strValue.IndexOf(".");

                        if (EndIndex >= 0)
                        {
                            strValue = strValue.Substring(0, EndIndex);
                        }

                        BigInteger tempBigInt;

                        if (BigInteger.TryParse(strValue, out tempBigInt))
                        {
                            // The explicit BigInteger conversion drops any fraction of the limit.
                            // A limit of 99.5 therefore compares as 99, so '100' counts as greater
                            // and '99.9' does not.
                            Result = tempBigInt > (BigInteger)MaxValue;
                        }
                    }
                }
            }
            catch
            {
                Result = false;
            }


            return Result;
        }

        /// <summary>
        /// Mirrors IsGreaterThanMaximum. With MinValue -100, '-100.9' truncates to -100 and is not
        /// less, while '-101' is.
        /// </summary>
        public static bool IsLessThanMinimum(object _Value, decimal MinValue = decimal.MinValue)
        {
            bool Result = false;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    string strValue = Convert.ToString(_Value);

                    if (strValue.Length > 0)
                    {
                        int EndIndex = strValue.IndexOf(".");

                        if (EndIndex >= 0)
                        {
                            strValue = strValue.Substring(0, EndIndex);
                        }

                        BigInteger tempBigInt;

                        if (BigInteger.TryParse(strValue, out tempBigInt))
                        {
                            Result = tempBigInt < (BigInteger)MinValue;
                        }
                    }
                }
            }
            catch
            {
                Result = false;
            }


            return Result;
        }

        /// <summary>
        /// DateTime values pass through untouched. Other values are parsed from their string form
        /// with the current culture, so day-first text parses only under a day-first culture.
        /// Because the default is a non-nullable DateTime, every path returns a value and never
        /// null.
        /// </summary>
        public static DateTime? ToDateTime(object _Value, DateTime _DefaultValue)
        {
            DateTime? Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsByteArray(_Value))
                {
                    if (_Value is DateTime)
                    {
                        Result = (DateTime)_Value;
                    }
                    else if (_Value is DateTime?)
                    {
                        Result = (DateTime?)_Value;
                    }
                    else
                    {
                        Result = DateTime.Parse(Convert.ToString(_Value));
                    }
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static DateTime? ToDateTime(DataRow dataRow, string ColumnName, DateTime _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToDateTime(dataRow[ColumnName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static DateTime? ToDateTime(Dictionary<String, String> _Dictionary, String _KeyName, DateTime _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToDateTime(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// To Get Start of the day date time
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static DateTime ToStartOfDay(DateTime dateTime)
        {
            // The result has DateTimeKind.Unspecified whatever Kind the input had, so a UTC value
            // loses its UTC marking.
            return new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0);
        }

        /// <summary>
        /// To Get End of the day date time
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static DateTime ToEndOfDay(DateTime dateTime)
        {
            // Milliseconds and ticks are zero, so a time of 23:59:59.500 on the same day is later
            // than this value. Kind is Unspecified, as in ToStartOfDay.
            return new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59);
        }

        /// <summary>
        /// Clean from the VistaTime Year Issues...
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="_DefalutValue"></param>
        /// <returns></returns>
        public static DateTime? NormalizeDateTime(DateTime? dateTime, DateTime? _DefalutValue = default(DateTime?))
        {
            //... A Patch for VistaTime DateTime Issues...
            if (dateTime.HasValue)
            {
                // Any value in year 1970 or earlier is replaced by the default, which is null when
                // none is passed. A year-1970 value becomes the default, a year-1971 value is
                // kept, and a null input is returned as it is.
                if (dateTime.Value.Year <= 1970)
                {
                    dateTime = _DefalutValue;
                }
            }

            return dateTime;

        }

        /// <summary>
        /// To Get DateTime String Converted to a Specified Pattern
        /// </summary>
        /// <param name="_Value"></param>
        /// <param name="_DateTimePattern"></param>
        /// <returns></returns>
        public static String ToDateTimeString(object _Value, string _DateTimePattern = "d/M/yyyy HH:mm:ss", string _DefaultValue = "")
        {
            // The value is always turned into text and parsed back, even when it is already a
            // DateTime, using the current culture both ways. In a custom pattern, '/' and ':'
            // stand for the culture's date and time separators. So the default pattern prints
            // other separators, such as dots, under cultures that use them.
            String Result = _DefaultValue;

            if (!IsNullOrEmpty(_Value) && !IsByteArray(_Value))
            {
                try
                {
                    Result = DateTime.Parse(Convert.ToString(_Value)).ToString(_DateTimePattern);
                }
                catch
                {
                    Result = _DefaultValue;
                }
            }

            return Result;
        }

        public static String ToDateTimeString(DataRow dataRow, String ColumnName, string _DateTimePattern = "d/M/yyyy HH:mm:ss", string _DefaultValue = "")
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToDateTimeString(dataRow[ColumnName], _DateTimePattern, _DefaultValue);
            }


            return _DefaultValue;
        }

        /// <summary>
        /// Uses IsNull rather than IsNullOrEmpty, so empty and whitespace strings come back as they
        /// are. Null, DBNull, DateTime and byte[] values give the default.
        /// </summary>
        public static string ToStr(object _Value, string _DefaultValue)
        {
            string Result = _DefaultValue;

            try
            {
                if (!IsNull(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = Convert.ToString(_Value);
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static string ToStr(DataRow dataRow, string _ColumnName, string _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(_ColumnName))
            {
                return ToStr(dataRow[_ColumnName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static string ToStr(Dictionary<String, String> _Dictionary, String _KeyName, string _DefaultValue)
        {
            // Returns the stored string directly, even when it is empty, without the screening
            // done by the object overload.
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return _Dictionary[_KeyName];
            }

            return _DefaultValue;
        }



        public static string NewGuid()
        {
            // Produces the hyphenated 36-character form in upper case, so the hex letters appear
            // as A-F.
            return Guid.NewGuid().ToString().ToUpper();
        }

        /// <summary>
        /// Null, DBNull, DateTime and byte[] values turn into the default's text and so parse back
        /// to the default itself. Any other text must be a valid Guid, or the Guid constructor
        /// throws to the caller, since nothing here catches it.
        /// </summary>
        public static Guid ToGuid(object _Value, Guid _DefaultValue)
        {
            return new Guid(ToStr(_Value, _DefaultValue.ToString()));
        }

        public static Guid ToGuid(DataRow dataRow, string ColumnName, Guid _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToGuid(dataRow[ColumnName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// For Configuration Dictionary Issues
        /// </summary>
        /// <param name="_Dictionary"></param>
        /// <param name="_KeyName"></param>
        /// <param name="_DefaultValue"></param>
        /// <returns></returns>
        public static Guid ToGuid(Dictionary<String, String> _Dictionary, String _KeyName, Guid _DefaultValue)
        {
            if (_Dictionary != null && _Dictionary.ContainsKey(_KeyName))
            {
                return CDbTypeHelper.ToGuid(_Dictionary[_KeyName], _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// The recursion emits the most significant digit first. For 100, it returns ToBase36(2)
        /// plus the digit for 28, that is '2' + 'S' = '2S'. For 36, it returns '10'.
        /// </summary>
        public static string ToBase36(long NumericValue)
        {
            if (NumericValue < 36)
            {
                return NumberToBase36Digit((byte)NumericValue).ToString();
            }
            else
            {
                return ToBase36(NumericValue / 36) + NumberToBase36Digit((byte)(NumericValue % 36)).ToString();
            }
        }

        /// <summary>
        /// Values 0-9 map to their own digit characters, and 10-35 have 55 added. So 10 becomes 65
        /// ('A') and 35 becomes 90 ('Z').
        /// </summary>
        private static char NumberToBase36Digit(byte NumericValue)
        {
            if (NumericValue > 35)
            {
                throw new Exception(string.Format("Invalid number for Base36 {0}.", NumericValue));
            }

            if (NumericValue <= 9)
            {
                return NumericValue.ToString()[0];
            }
            else
            {
                //..Alphabets begin at char 65;
                return (char)(NumericValue + 55);
            }
        }

        /// <summary>
        /// The separator is chosen by priority: ';' first, then ',', then ':'. Text with none of
        /// them returns the default. '10,20' gives (10, 20), and in '1;2,3' the ';' wins, leaving
        /// '2,3' as Y.
        /// </summary>
        public static Point ToPoint(string _PointString, Point _DefaultValue)
        {
            Point Result = _DefaultValue;

            if (!string.IsNullOrWhiteSpace(_PointString))
            {
                char Seperator = ' ';

                if (_PointString.Contains(";"))
                {
                    Seperator = ';';
                }
                else if (_PointString.Contains(","))
                {
                    Seperator = ',';
                }
                else if (_PointString.Contains(":"))
                {
                    Seperator = ':';
                }

                if (Seperator != ' ')
                {
                    string[] Pair = _PointString.Split(Seperator);

                    if (Pair != null)
                    {
                        if (Pair.Length >= 2)
                        {
                            // ToInt32 with a default of 0 never returns null here, so unparseable
                            // parts become 0 instead of falling back to the point default. For
                            // example, '10;abc' gives (10, 0). Parts after the second are ignored.
                            int X = CDbTypeHelper.ToInt32(Pair[0], 0).Value;
                            int Y = CDbTypeHelper.ToInt32(Pair[1], 0).Value;

                            Result = new Point(X, Y);
                        }
                    }
                }
            }


            return Result;
        }

        /// <summary>
        /// Uses the same separator rules as ToPoint. '640:480' gives width 640 and height 480, and
        /// negative parts such as '-5,10' are kept as given.
        /// </summary>
        public static Size ToSize(string _SizeString, Size _DefaultValue)
        {
            Size Result = _DefaultValue;

            if (!string.IsNullOrWhiteSpace(_SizeString))
            {
                char Seperator = ' ';

                if (_SizeString.Contains(";"))
                {
                    Seperator = ';';
                }
                else if (_SizeString.Contains(","))
                {
                    Seperator = ',';
                }
                else if (_SizeString.Contains(":"))
                {
                    Seperator = ':';
                }

                if (Seperator != ' ')
                {
                    string[] Pair = _SizeString.Split(Seperator);

                    if (Pair != null)
                    {
                        if (Pair.Length >= 2)
                        {
                            int X = CDbTypeHelper.ToInt32(Pair[0], 0).Value;
                            int Y = CDbTypeHelper.ToInt32(Pair[1], 0).Value;

                            Result = new Size(X, Y);
                        }
                    }
                }
            }


            return Result;
        }

        /// <summary>
        /// Enum.Parse is called case-insensitively, so 'red' matches Red. It also accepts numeric
        /// text and comma-separated names, which it combines. A number with no named member comes
        /// back as that enum value rather than the default. A non-enum _EnumType throws inside the
        /// try and yields the default.
        /// </summary>
        public static object ToEnum(object _Value, Type _EnumType, object _DefaultValue)
        {
            object Result = _DefaultValue;

            try
            {
                if (!IsNullOrEmpty(_Value) && !IsDate(_Value) && !IsByteArray(_Value))
                {
                    Result = Enum.Parse(_EnumType, Convert.ToString(_Value), true);
                }
            }
            catch
            {
                Result = _DefaultValue;
            }


            return Result;
        }

        public static object ToEnum(DataRow dataRow, string ColumnName, Type _EnumType, object _DefaultValue)
        {
            if (dataRow.Table.Columns.Contains(ColumnName))
            {
                return ToEnum(dataRow[ColumnName], _EnumType, _DefaultValue);
            }

            return _DefaultValue;
        }

        /// <summary>
        /// A null array returns the default. Data that Image.FromStream cannot decode throws and
        /// also returns the default.
        /// </summary>
        public static Image ToImage(byte[] _ImageData, Image _DefaultImage = null)
        {
            Image Result = _DefaultImage;

            if (_ImageData != null)
            {
                MemoryStream ImagteData = new MemoryStream(_ImageData);
                {
                    try
                    {
                        // GDI+ requires the stream to stay open for as long as the Image is in
                        // use, so the stream is left open for the lifetime of the returned image.
                        Result = Image.FromStream(ImagteData);
                    }
                    catch
                    {
                        Result = _DefaultImage;
                    }
                }
            }


            return Result;
        }

        /// <summary>
        /// Get Image Format Independet Image Bytes...
        /// </summary>
        /// <param name="_Image"></param>
        /// <returns></returns>
        public static byte[] FromImage(Image _Image)
        {
            // Has no exception handling, so a failing Save propagates to the caller.
            byte[] Result = null;

            if (_Image != null)
            {
                using (MemoryStream ImageStrem = new MemoryStream())
                {
                    // Saving in RawFormat keeps the original encoding. An image created in memory
                    // has a RawFormat with no encoder, so PNG is used for it instead.
                    _Image.Save(ImageStrem, _Image.RawFormat.Guid == ImageFormat.MemoryBmp.Guid ? ImageFormat.Png : _Image.RawFormat);
                    ImageStrem.Flush();

                    Result = ImageStrem.ToArray();
                }
            }


            return Result;
        }

        /// <summary>
        /// A call with only an image binds to the one-parameter overload above, because C# prefers
        /// a candidate that needs no optional arguments. This overload runs only when a second
        /// argument is passed, and it always writes PNG regardless of the source format.
        /// </summary>
        public static byte[] FromImage(Image _Image, byte[] _DefaultImageBytes = null)
        {
            //... Setting Default Image Bytes...
            byte[] Result = _DefaultImageBytes;

            if (_Image != null)
            {
                using (MemoryStream ImageStrem = new MemoryStream())
                {
                    try
                    {
                        _Image.Save(ImageStrem, ImageFormat.Png);
                        ImageStrem.Flush();

                        Result = ImageStrem.ToArray();
                    }
                    catch
                    {
                        Result = _DefaultImageBytes;
                    }
                }
            }


            return Result;
        }

        #endregion


        #region Cross Conversion between Classes and DataTable and DataRow...

        /// <summary>
        /// Normalizing DataTable if there is an invalid DataType...
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static DataTable NormalizeDataTable(DataTable dataTable)
        {
            if (dataTable != null)
            {
                string NewColumName = "";

                // The string columns appended during the loop are reached later, but they are not
                // byte[] and are left alone.
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    DataColumn dataColumn = dataTable.Columns[i];

                    // Each byte[] column is replaced by a string column of the same name holding
                    // hex text. The new column sits at the end of the column order.
                    if (dataColumn.DataType == typeof(byte[]))
                    {
                        NewColumName = dataColumn.ColumnName;

                        // The old column is renamed first so the new column can be added under the
                        // original name without a duplicate-name clash.
                        dataColumn.ColumnName = "ToBeRemoved";

                        dataTable.Columns.Add(NewColumName, typeof(String));

                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            if (dataRow[dataColumn] != DBNull.Value)
                            {
                                // Bytes are written as uppercase hex after a '0x' prefix. For
                                // example, {10, 255} becomes '0x0AFF' and an empty array becomes
                                // '0x'. DBNull cells are skipped and stay DBNull in the new
                                // column.
                                dataRow[NewColumName] = "0x" + string.Join("", ((byte[])dataRow[dataColumn]).Select(b => b.ToString("X2")).ToArray());
                            }
                        }

                        dataTable.Columns.Remove(dataColumn);

                        //... The Next Column has moved to the Current Index...
                        i--;

                        // Commits once per converted column. Every row in the table, including
                        // rows edited before the call, ends up Unchanged.
                        dataTable.AcceptChanges();
                    }
                }
            }


            return dataTable;
        }

        /// <summary>
        /// To Convert List to DataTable through Reflection...
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="items"></param>
        /// <param name="commitChanges"></param>
        /// <returns></returns>
        public static DataTable ToDataTable<T>(this IEnumerable<T> items, bool commitChanges = true)
        {
            var tb = new DataTable();

            var properties = typeof(T).GetProperties();
            // A null items sequence returns an empty table with no columns at all.
            if (properties != null && items != null)
            {
                foreach (var prop in properties)
                {
                    // DataColumn does not accept Nullable<T> as its data type. Such properties get
                    // a column of T, and their null values are stored as DBNull.
                    if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        tb.Columns.Add(prop.Name, prop.PropertyType.GetGenericArguments()[0]);
                    }
                    else
                    {
                        tb.Columns.Add(prop.Name, prop.PropertyType);
                    }
                }

                foreach (var item in items)
                {
                    DataRow row = tb.NewRow();

                    for (int i = 0; i < properties.Length; i++)
                    {
                        var value = properties[i].GetValue(item, null);
                        row[properties[i].Name] = value != null ? value : DBNull.Value;
                    }

                    tb.Rows.Add(row);
                }

                // Without AcceptChanges the rows stay in the Added state, which a data adapter
                // treats as pending inserts.
                if (commitChanges)
                {
                    //... Commit the DB Changes...
                    tb.AcceptChanges();
                }
            }


            return tb;
        }

        /// <summary>
        /// To Convert List to DataTable through Reflection...
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataTable"></param>
        /// <param name="items"></param>
        /// <param name="commitChanges"></param>
        /// <returns></returns>
        public static DataTable ToDataTable<T>(this DataTable dataTable, IEnumerable<T> items, bool appendItems = false, bool commitChanges = true)
        {
            if (dataTable != null && items != null)
            {
                // When not appending, existing rows are cleared but the columns and their types
                // stay as they are.
                if (!appendItems)
                {
                    //... Clear the Rows and keep the Columns Intact...
                    dataTable.Rows.Clear();
                }

                //... Getting it in line with Model...
                if (dataTable.Columns.Count == 0)
                {
                    // Columns are built from T only for a table with none. A table that already
                    // has columns keeps them, and properties without a matching column are skipped
                    // when rows are filled.
                    var properties = typeof(T).GetProperties();
                    if (properties != null)
                    {
                        foreach (var prop in properties)
                        {
                            if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                            {
                                dataTable.Columns.Add(prop.Name, prop.PropertyType.GetGenericArguments()[0]);
                            }
                            else
                            {
                                dataTable.Columns.Add(prop.Name, prop.PropertyType);
                            }
                        }
                    }
                }

                if (dataTable.Columns.Count > 0)
                {
                    foreach (var item in items)
                    {
                        DataRow row = dataTable.NewRow();

                        // This binds to InjectFrom(DataRow, T), which copies each property that
                        // has a same-named column. The row is still detached there, so that
                        // overload's AcceptChanges check does not fire and the row is added in the
                        // Added state.
                        InjectFrom(row, item);

                        //... Adding the New Row, once filled...
                        dataTable.Rows.Add(row);
                    }
                }

                if (commitChanges)
                {
                    //... Commit the DB Changes...
                    dataTable.AcceptChanges();
                }
            }


            return dataTable;
        }

        /// <summary>
        /// To Convert DataTable to List
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        public static List<T> FromDataTable<T>(this List<T> list, DataTable dataTable)
        {
            // Rows are appended to the list as it stands, without clearing it first. T needs a
            // public parameterless constructor, otherwise Activator.CreateInstance throws.
            if (list != null && dataTable != null)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    T item = (T)Activator.CreateInstance(typeof(T));

                    // This binds to InjectFrom(T, DataRow), which converts each matching column
                    // with Convert.ChangeType. A single-column table fails IsValid there, leaving
                    // every item with its constructed values.
                    InjectFrom(item, dataTable.Rows[i]);

                    //... Adding to List...
                    list.Add(item);
                }
            }


            return list;
        }

        public static DataRow ToDataRow<T>(this T _Object)
        {
            if (_Object != null)
            {
                //... Creating New DataTable and DataRow...
                DataTable dataTable = new DataTable();

                // The runtime type is used, so an object passed as its base type still contributes
                // every public property of its actual type.
                Type objType = _Object.GetType();

                var properties = objType.GetProperties();

                //... Create the Columns at first...
                foreach (var prop in properties)
                {
                    if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    {
                        dataTable.Columns.Add(prop.Name, prop.PropertyType.GetGenericArguments()[0]);
                    }
                    else
                    {
                        dataTable.Columns.Add(prop.Name, prop.PropertyType);

                    }
                }


                //... Add the Data Row...
                var dataRow = dataTable.NewRow();

                //... Copy the Properties...
                foreach (var prop in properties)
                {
                    // Non-generic and Nullable<T> property types are filled; a null value is
                    // stored as DBNull.
                    if (!prop.PropertyType.IsGenericType || Nullable.GetUnderlyingType(prop.PropertyType) != null)
                    {
                        var value = prop.GetValue(_Object, null);
                        dataRow[prop.Name] = value != null ? value : DBNull.Value;
                    }
                }

                // Generic properties that are not Nullable<T>, such as a List<int>, get a column
                // but no value, so their cell reads DBNull.
                dataTable.Rows.Add(dataRow);


                // Commits the single row so it comes back Unchanged. It still belongs to the
                // one-row table created here.
                dataTable.Rows[0].AcceptChanges();
                dataTable.AcceptChanges();

                return
                dataTable.Rows[0];
            }


            return null;
        }

        /// <summary>
        /// To Convert DataRow to Class Object...
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="_Object"></param>
        /// <param name="_DataRow"></param>
        public static T InjectFrom<T>(this T _Object, DataRow _DataRow)
        {
            // IsValid rejects rows with fewer than two columns, so for a single-column row the
            // object is returned untouched.
            if (IsValid(_DataRow))
            {
                Type objType = _Object.GetType();
                var properties = objType.GetProperties();

                foreach (var prop in properties)
                {
                    if (_DataRow.Table.Columns.Contains(prop.Name))
                    {
                        //... Ignore the Injecting Values...
                        var ignoreProp = prop.CustomAttributes.FirstOrDefault(attr => attr.AttributeType == typeof(IgnoreAutoInjectAttribute));

                        if (ignoreProp == null)
                        {
                            // A DBNull cell sets null, which reflection stores as the type's
                            // default for a value-type property, such as 0 for int.
                            if (_DataRow[prop.Name] == System.DBNull.Value)
                            {
                                prop.SetValue(_Object, null);
                            }
                            else
                            {
                                // Non-nullable targets convert to the property type, and
                                // Nullable<T> targets convert to T. Convert.ChangeType uses the
                                // current culture and throws on overflow or when no conversion
                                // exists, for example an Int64 cell above int range going into an
                                // int property. Nothing here catches that.
                                if (Nullable.GetUnderlyingType(prop.PropertyType) == null)
                                {
                                    prop.SetValue(_Object, Convert.ChangeType(_DataRow[prop.Name], prop.PropertyType), null);
                                }
                                else
                                {
                                    prop.SetValue(_Object, Convert.ChangeType(_DataRow[prop.Name], Nullable.GetUnderlyingType(prop.PropertyType)), null);
                                }
                            }
                        }
                    }
                }
            }


            return _Object;
        }

        /// <summary>
        /// To Transfer Between Two Objects RO
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="_Object"></param>
        /// <param name="_SourceObject"></param>
        /// <returns></returns>
        public static T InjectFrom<T>(this T _Object, Object _SourceObject)
        {
            if (_Object != null && _SourceObject != null)
            {
                Type objType = _Object.GetType();
                Type objSourceType = _SourceObject.GetType();

                var objProps = objType.GetProperties();
                var objSourceProps = objSourceType.GetProperties();

                foreach (var dsnProp in objProps)
                {
                    // Names match case-insensitively, and the first matching source property wins.
                    // Target properties with no match in the source keep their current values.
                    var srcProp = objSourceProps.FirstOrDefault(p => string.Compare(p.Name, dsnProp.Name, true) == 0);

                    if (srcProp != null)
                    {
                        //... Ignore the Injecting Values...
                        var ignoreProp = dsnProp.CustomAttributes.FirstOrDefault(attr => attr.AttributeType == typeof(IgnoreAutoInjectAttribute));

                        if (ignoreProp == null)
                        {
                            // Both branches handle the source value the same way. Null sets null,
                            // and any other value goes through Convert.ChangeType to the target
                            // type or to its underlying type. So a string '42' can fill an int or
                            // an int? property.
                            if (Nullable.GetUnderlyingType(dsnProp.PropertyType) == null)
                            {
                                var value = srcProp.GetValue(_SourceObject);

                                if (value == null)
                                {
                                    dsnProp.SetValue(_Object, null);
                                }
                                else
                                {
                                    dsnProp.SetValue(_Object, Convert.ChangeType(value, dsnProp.PropertyType));
                                }
                            }
                            else
                            {
                                var value = srcProp.GetValue(_SourceObject);

                                if (value == null)
                                {
                                    dsnProp.SetValue(_Object, null);
                                }
                                else
                                {
                                    dsnProp.SetValue(_Object, Convert.ChangeType(value, Nullable.GetUnderlyingType(dsnProp.PropertyType)));
                                }
                            }
                        }
                    }
                }
            }


            return _Object;
        }

        /// <summary>
        /// To Convert Class Object to DataRow...
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataRow"></param>
        /// <param name="_Object"></param>
        public static void InjectFrom<T>(this DataRow dataRow, T _Object)
        {
            // Every public property with a same-named column is written, with null stored as
            // DBNull. Unlike the object-filling overloads, this direction does not check the
            // IgnoreAutoInject attribute.
            if (_Object != null)
            {
                Type objType = _Object.GetType();
                var properties = objType.GetProperties();

                foreach (var prop in properties)
                {
                    if (dataRow.Table.Columns.Contains(prop.Name))
                    {
                        var value = prop.GetValue(_Object, null);
                        dataRow[prop.Name] = value != null ? value : DBNull.Value;
                    }
                }

                // A row already in a table in the Unchanged state becomes Modified after the
                // writes and is accepted straight back to Unchanged. No pending update is left for
                // a data adapter. Added and Detached rows keep their state.
                if (dataRow.RowState == DataRowState.Modified)
                {
                    dataRow.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// To Convert One DataRow to Another DataRow by copying its properties values...
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="sourceDataRow"></param>
        public static void InjectFrom(this DataRow dataRow, DataRow sourceDataRow)
        {
            if (dataRow != null && sourceDataRow != null)
            {
                foreach (DataColumn dataColumn in dataRow.Table.Columns)
                {
                    // Columns[name] returns null for a name the source table lacks, so those
                    // target cells keep their values. Matching values are assigned as they are, so
                    // the target column's type must accept them.
                    var objCol = sourceDataRow.Table.Columns[dataColumn.ColumnName];

                    if (objCol != null)
                    {
                        dataRow[dataColumn.ColumnName] = sourceDataRow[dataColumn.ColumnName];
                    }
                }

                // Follows the same state rule as the object overload above: only a row that became
                // Modified is accepted.
                if (dataRow.RowState == DataRowState.Modified)
                {
                    dataRow.AcceptChanges();
                }
            }
        }

        public static T InjectFrom<T>(this T _Object, Hashtable _PropertiesDictionary)
        {
            if (_Object != null && _PropertiesDictionary != null)
            {
                Type objType = _Object.GetType();
                var properties = objType.GetProperties();

                foreach (var prop in properties)
                {
                    // The Hashtable matches keys with its own comparer, which for string keys is
                    // case-sensitive by default. This is stricter than the case-insensitive
                    // object-to-object overload.
                    if (_PropertiesDictionary.ContainsKey(prop.Name))
                    {
                        //... Ignore the Injecting Values...
                        var ignoreProp = prop.CustomAttributes.FirstOrDefault(attr => attr.AttributeType == typeof(IgnoreAutoInjectAttribute));

                        if (ignoreProp == null)
                        {
                            // Values convert as in the other overloads. An entry Age = '42' fills
                            // an int Age with 42, while a null entry sets null, which becomes 0
                            // for an int.
                            if (Nullable.GetUnderlyingType(prop.PropertyType) == null)
                            {
                                var value = _PropertiesDictionary[prop.Name];

                                if (value == null)
                                {
                                    prop.SetValue(_Object, null);
                                }
                                else
                                {
                                    prop.SetValue(_Object, Convert.ChangeType(value, prop.PropertyType), null);
                                }
                            }
                            else
                            {
                                var value = _PropertiesDictionary[prop.Name];

                                if (value == null)
                                {
                                    prop.SetValue(_Object, null);
                                }
                                else
                                {
                                    prop.SetValue(_Object, Convert.ChangeType(value, Nullable.GetUnderlyingType(prop.PropertyType)), null);
                                }
                            }
                        }
                    }
                }
            }


            return _Object;
        }

        /// <summary>
        /// To Override the DataRow Column Name Value by Plain Value...
        /// </summary>
        /// <param name="dataRow"></param>
        /// <param name="columnName"></param>
        /// <param name="_Value"></param>
        public static void InjectValue(this DataRow dataRow, string columnName, object _Value)
        {
            if (dataRow != null && !string.IsNullOrWhiteSpace(columnName))
            {
                if (dataRow.Table.Columns.Contains(columnName))
                {
                    // The value is assigned as given, so the column's type must accept it.
                    dataRow[columnName] = _Value;

                    if (dataRow.RowState == DataRowState.Modified)
                    {
                        // Table.AcceptChanges commits every row in the table, not only this one.
                        // Other Added or Modified rows become Unchanged, and rows marked Deleted
                        // are removed. This runs only when this row became Modified, so an Added
                        // row leaves the table untouched.
                        dataRow.AcceptChanges();
                        dataRow.Table.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// To Check if the DataRow is created from DataTable as DataTable.Rows[0] will always return the InValid Row...
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static bool IsValid(this DataRow dataRow)
        {
            // True only when the row has at least two columns. A row from a single-column table
            // counts as invalid, which makes InjectFrom(T, DataRow) and EvalExpression skip it.
            return dataRow != null && dataRow.ItemArray != null && dataRow.ItemArray.Length > 1 ? true : false;
        }

        /// <summary>
        /// To Check if the DataRow is created from DataTable as DataTable.Rows[0] will always return the InValid Row...
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        public static bool IsValid(this DataTable dataTable)
        {
            // Any table with at least one column counts as valid, even one with no rows.
            return dataTable != null && dataTable.Columns.Count > 0 ? true : false;
        }

        #endregion


        #region Auxilary Helpers...

        public static decimal EvalExpression(this DataRow dataRow, string _Expression, decimal _DefaultValue)
        {
            decimal Result = _DefaultValue;

            // Single-column rows fail IsValid and return the default without any evaluation.
            if (IsValid(dataRow) && !string.IsNullOrWhiteSpace(_Expression))
            {
                try
                {
                    string Column = "";

                    string ExpressionValue = string.Copy(_Expression);

                    foreach (DataColumn dataColumn in dataRow.Table.Columns)
                    {
                        // Tokens include their brackets, so '[A]' cannot match inside '[AB]'. Each
                        // occurrence of a token is replaced.
                        Column = "[" + dataColumn.ColumnName + "]";

                        if (ExpressionValue.Contains(Column))
                        {
                            if (dataRow[dataColumn] == DBNull.Value)
                            {
                                // DBNull counts as 0, so '[Price]*[Qty]' with an empty Qty
                                // evaluates to 0.
                                ExpressionValue = ExpressionValue.Replace(Column, "0");
                            }
                            else
                            {
                                // A value is inserted as its invariant-culture text. For a string
                                // column, text containing operators or spaces changes the meaning
                                // of the expression. DateTime and byte-array values become "0".
                                object ColumnValue = dataRow[dataColumn];
                                ExpressionValue = ExpressionValue.Replace(Column, CDbTypeHelper.IsDate(ColumnValue) || CDbTypeHelper.IsByteArray(ColumnValue) ? "0" : Convert.ToString(ColumnValue, CultureInfo.InvariantCulture));
                            }
                        }
                    }


                    using (DataTable dataTable = new DataTable("EXPR"))
                    {
                        // Compute evaluates the substituted text on an empty table with no row
                        // filter. Price 12.5 and Qty 3 turn '[Price]*[Qty]' into '12.5*3', which
                        // gives 37.5. A bracketed name with no matching column stays in the text,
                        // and Compute cannot resolve it here. That error, like any syntax error,
                        // lands in the catch and returns _DefaultValue.
                        Result = CDbTypeHelper.ToDecimal(dataTable.Compute(ExpressionValue, ""), _DefaultValue).Value;
                    }
                }
                catch
                {
                    Result = _DefaultValue;
                }
            }


            return Result;
        }

        /// <summary>
        /// Includes only the message of the first inner exception, not deeper ones or the inner
        /// stack trace. The output is an 'Exception : ' line, an optional 'Inner Exception : '
        /// line, then the outer stack trace with no trailing newline. A null exception gives an
        /// empty string.
        /// </summary>
        public static String GetExceptionDetails(Exception oException)
        {
            string Result = "";

            if (oException != null)
            {
                StringBuilder sbMessage = new StringBuilder();

                sbMessage.AppendLine("Exception : " + oException.Message);

                if (oException.InnerException != null)
                {
                    sbMessage.AppendLine("Inner Exception : " + oException.InnerException.Message);
                }

                sbMessage.Append(oException.StackTrace);

                Result = sbMessage.ToString();
            }


            return Result;
        }

        /// <summary>
        /// Treats DBNull.Value the same as null. Empty strings do not count as null here.
        /// </summary>
        public static Boolean IsNull(object _Value)
        {
            return (_Value == null || _Value == DBNull.Value);
        }

        /// <summary>
        /// To Chedk Whether Value is Empty or has Zero value...
        /// </summary>
        /// <param name="_Value"></param>
        /// <returns></returns>
        public static Boolean IsNullOrEmpty(object _Value)
        {
            // A value is blank when its string form is empty or whitespace. A numeric 0 formats as
            // '0' and is not blank, and a value whose ToString throws is treated as blank.
            bool Result = (_Value == null || _Value == DBNull.Value);

            if (!Result)
            {
                String strValue = "";

                try
                {
                    strValue = Convert.ToString(_Value);
                }
                catch { }

                Result = string.IsNullOrWhiteSpace(strValue);
            }


            return Result;
        }

        /// <summary>
        /// True only for a boxed DateTime. A DateTime? with a value boxes as DateTime and qualifies
        /// too, while DateTimeOffset values and date strings do not.
        /// </summary>
        public static Boolean IsDate(object _Value)
        {
            bool Result = false;

            if (!IsNull(_Value))
            {
                Type PropType = _Value.GetType();

                Result = (PropType == typeof(DateTime) || PropType.UnderlyingSystemType == typeof(DateTime));
            }


            return Result;
        }

        /// <summary>
        /// True only for byte[]. Byte arrays and DateTime values are what the converters screen out
        /// before parsing.
        /// </summary>
        public static Boolean IsByteArray(object _Value)
        {
            bool Result = false;

            if (!IsNull(_Value))
            {
                Type PropType = _Value.GetType();

                Result = (PropType == typeof(byte[]) || PropType.UnderlyingSystemType == typeof(byte[]));
            }


            return Result;
        }

        /// <summary>
        /// Splits records first, then keys from values, trimming both. For example, 'a:1; b : 2;c'
        /// gives a = '1', b = '2' and c = ''. Blank input returns an empty dictionary, never null.
        /// </summary>
        public static Dictionary<string, string> ToKeyVaueDictionary(string _Value, char _KeyValueSeparator = ':', char _RecordSeparator = ';')
        {
            Dictionary<string, string> Result = new Dictionary<string, string>();

            if (!string.IsNullOrWhiteSpace(_Value))
            {
                string[] Records = _Value.Split(_RecordSeparator);

                if (Records == null || Records.Length == 0)
                {
                    return Result;
                }

                foreach (string Record in Records)
                {
                    if (!string.IsNullOrEmpty(Record))
                    {
                        string[] KeyValue = Record.Split(_KeyValueSeparator);

                        if (KeyValue != null && KeyValue.Length > 0 && KeyValue[0] != null)
                        {
                            // Later duplicate keys overwrite earlier ones. A record with more than
                            // one key-value separator keeps only the text up to the second, so
                            // 'k:1:2' stores '1'.
                            Result[KeyValue[0].Trim()] = KeyValue.Length > 1 && KeyValue[1] != null ? KeyValue[1].Trim() : "";
                        }
                    }
                }
            }


            return Result;
        }

        /// <summary>
        /// Two null arrays, or a single null, do not count as the same, while two empty arrays do.
        /// The loop stops at the first differing byte.
        /// </summary>
        public static bool IsSame(byte[] array1, byte[] array2)
        {
            bool Result = (array1 != null && array2 != null && array1.Length == array2.Length);

            if (Result)
            {
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] != array2[i])
                    {
                        Result = false;

                        break;
                    }
                }
            }

            return Result;
        }

        #endregion

    }
}

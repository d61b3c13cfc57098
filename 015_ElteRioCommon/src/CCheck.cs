using System;

namespace ElteRio.Common
{
    public static class CCheck
    {
        /// <summary>
        /// Check _Value is null or not.
        /// </summary>
        /// <param name="_Value"></param>
        /// <returns></returns>
        public static bool IsNull(Object _Value)
        {
            return (_Value == null);
        }

        /// <summary>
        /// Check _Value is null of empty string.
        /// </summary>
        /// <param name="_Value"></param>
        /// <returns></returns>
        public static bool IsNullOrEmpty(Object _Value)
        {
            // Convert.ToString turns a non-string value into its text form, so an object whose
            // text is empty also counts as empty.
            return ((_Value == null) || (System.Convert.ToString(_Value).Length == 0));
        }

        /// <summary>
        /// Check _Value is null or in empty string.
        /// </summary>
        /// <param name="_Value"></param>
        /// <returns></returns>
        public static bool IsNullOrWhiteSpace(Object _Value)
        {
            // Text made only of spaces, tabs or line breaks counts as empty after Trim.
            return ((_Value == null) || (System.Convert.ToString(_Value).Trim().Length == 0));
        }

        /// <summary>
        /// This method will return true if handle code is "OK"
        /// </summary>
        /// <param name="_ReturnCode"></param>
        /// <returns></returns>
        public static bool IsOK(string _ReturnCode)
        {
            // Comparison ignores case, so "ok" and "Ok" also pass; null or blank codes return
            // false.
            return (!IsNullOrWhiteSpace(_ReturnCode) && (String.Compare(_ReturnCode, "OK", true) == 0));
        }

        /// <summary>
        /// Compare two string using case in-sensitive default value.
        /// </summary>
        /// <param name="_Value1"></param>
        /// <param name="_Value2"></param>
        /// <param name="IgnoreCase"></param> 
        /// <returns></returns>
        public static bool IsSame(string _Value1, string _Value2, bool IgnoreCase = true)
        {
            bool isOK = false;

            // Two nulls count as the same, while one null against any string, even an empty one,
            // does not.
            if ((_Value1 == null) && (_Value2 == null))
            {
                isOK = true;
            }
            else if ((_Value1 != null) && (_Value2 != null))
            {
                isOK = (String.Compare(_Value1, _Value2, IgnoreCase) == 0);
            }

            return isOK;
        }
    }
}

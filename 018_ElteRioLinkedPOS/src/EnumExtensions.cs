using System;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Enum helpers used when enum values are written into grid filters as numbers.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// The enum's underlying numeric value as an int.
        /// </summary>
        public static int AsInt(this Enum _Value)
        {
            return Convert.ToInt32(_Value);
        }
    }
}

/*
 * Declares numeric field enums: where decimal places come from (system or custom), what a decimal
 * holds, and which .NET numeric type applies.
 */
using System;

namespace ElteRio.Windows
{
    public enum enDecimalPlacesMode
    {
        System = 0,
        Custom = 1
    }

    public enum enDecimalContentType
    {
        Default = 0,
        Amount = 1,
        Quantity = 2
    }

    /// <summary>
    /// Members run Byte through Decimal with explicit values 0 to 10, so stored integers keep their
    /// meaning only while these numbers stay fixed.
    /// </summary>
    public enum enNumericType
    {
        Byte = 0,
        SByte = 1,
        Int16 = 2,
        UInt16 = 3,
        Int32 = 4,
        UInt32 = 5,
        Int64 = 6,
        UInt64 = 7,
        Float = 8,
        Double = 9,
        Decimal = 10
    }
}

/*
 * Declares enums for date and time display mode, where the display format comes from, and fixed or
 * percentage sizing.
 */
using System;

namespace ElteRio.Windows
{
    public enum enDateTimeDisplayMode
    {
        Date = 0,
        Time = 1,
        DateTime = 2
    }

    public enum enDateTimeDisplayFormat
    {
        System = 0,
        Custom = 1
    }

    public enum enSizeType
    {
        Fixed = 0,
        Percent = 1
    }
}

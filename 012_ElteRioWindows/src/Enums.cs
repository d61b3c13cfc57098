/*
 * Declares grid enums for column width behaviour, the kind of content a column shows, and the
 * aggregate computed for a column.
 */
using System;

namespace ElteRio.Windows
{
    #region Enums for Grid

    public enum enColumnWidthStyle
    {
        Fixed = 0,
        Resizable = 1
    }

    public enum enGridColumnContentType
    {
        Boolean = 0,
        Number = 1,
        NumberWithDecimal = 2,
        Date = 3,
        Time = 4,
        DateTime = 5,
        DateAsTicks = 6,
        DateTimeAsTicks = 7,
        Text = 8,
        Image = 9,
        Amount = 10,
        Quantity = 11,
        Translated = 12,
        ComboBox = 13
    }

    public enum enAggregateType
    {
        /// <summary>
        /// None is 0, so any enAggregateType field left at its default value means no aggregate.
        /// </summary>
        None = 0,
        Count = 1,
        Sum = 2,
        Average = 3,
        Minimum = 4,
        Maximum = 5
    }

    #endregion Enums for Grid
}

/*
 * Holds one column filter the user picked (object, column, CLR type, text and optional bounds) and
 * turns it into a one-line description. A range is shown only when its array has at least two
 * elements.
 */
using System;

namespace ElteRio.Windows
{
    public class CSelectedFilter
    {
        public string ObjectName { get; set; }
        public string ColumnDisplayName { get; set; }
        public string ColumnDataPropertyName { get; set; }
        public Type CLRType { get; set; }
        public string FilterText { get; set; }
        public decimal[] NumRange { get; set; }
        public DateTime[] DateRange { get; set; }

        public override string ToString()
        {
            // The numeric range is checked before the date range. A null or one-element array
            // falls through, so NumRange {5} prints only the column name and type.
            if (NumRange?.Length > 1)
            {
                return $"Column Name = {ColumnDisplayName}, Type = {CLRType}, Between = {NumRange[0]} and {NumRange[1]}";
            }
            else if (DateRange?.Length > 1)
            {
                return $"Column Name = {ColumnDisplayName}, Type = {CLRType}, Between = {DateRange[0].ToString()} and {DateRange[1].ToString()}";
            }
            else
            {
                return $"Column Name = {ColumnDisplayName}, Type = {CLRType}";
            }
        }
    }
}

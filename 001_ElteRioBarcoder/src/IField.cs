/*
 * Describes a named data field with its type, value and display text.
 */
using System;

namespace ElteRio.Barcoder
{
    public interface IField
    {
        string FieldName  { get; set; }
        Type FieldDataType  { get; set; }
        string FieldValue { get; set; }
        string DisplayText { get; set; }
    }
}

using ElteRio.Common;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// One data field of a label with the value it is to print, as edited in
    /// LabelFieldValueEditorDialog before the label designer opens.
    /// </summary>
    public class CFieldValue
    {
        public string FieldName { get; set; }

        public string FieldValue { get; set; }

        public enContentType FieldValueType { get; set; }
    }
}

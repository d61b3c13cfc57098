/*
 * Declares the description of a grid column: its ID, the data property it binds to, display name,
 * content type, alignment, format, order, width, visibility and filtering.
 */
using ElteRio;
using System;
using System.Windows.Forms;

namespace ElteRio.Windows
{
    public interface IGridColumn
    {
        Guid ColumnID { get; set; }
        string DataPropertyName { get; set; }
        string DisplayName { get; set; }

        enGridColumnContentType ContentType { get; set; }
        HorizontalAlignment ContentAlign { get; set; }
        string DisplayFormat { get; set; }

        int DisplayOrder { get; set; }
        int Width { get; set; }
        bool Visible { get; set; }
        bool AllowFilter { get; set; }
    }
}

/*
 * Declares row click and double-click callbacks, each passing the row's index and its DataRow.
 */
using ElteRio;
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace ElteRio.Windows
{
    public delegate void RowClicked
    (
        int _RowIndex,
        DataRow _RowData
    );

    public delegate void RowDoubleClicked
    (
        int _RowIndex,
        DataRow _RowData
    );
}

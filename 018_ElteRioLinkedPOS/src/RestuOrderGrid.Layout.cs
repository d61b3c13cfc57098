using System.Windows.Forms;

namespace ElteRio.LinkedPOS {
    public partial class RestuOrderGrid : UserControl {

        /// <summary>
        /// Columns of dgvRestuOrder that SetViewSize styles, at their COL_INDEX_* positions.
        /// </summary>
        private enum enInvoiceGrid {
            Description = COL_INDEX_NAME,
            Quantity = COL_INDEX_QUANTITY,
            LineTotal = COL_INDEX_PRICE
        }

        /// <summary>
        /// The same three columns under the names the default styling uses: the text column
        /// first, then the two numeric columns.
        /// </summary>
        private enum RestuOrderDataGridViewColumnsIndex {
            QTY = COL_INDEX_NAME,
            PRICE = COL_INDEX_QUANTITY,
            TOTAL = COL_INDEX_PRICE
        }

        /// <summary>
        /// Absolute-sized rows of tblInvoiceGrid, at their ROW_INDEX_* positions; the grid row
        /// (ROW_INDEX_INV_GRID) is percent-sized and has no entry.
        /// </summary>
        private enum enRestuOrderRow {
            Heading1 = ROW_INDEX_TOOLBAR,
            Heading2 = ROW_INDEX_TOOLBAR2,
            Toolbar = ROW_INDEX_TXT_NOTES,
            Gap = ROW_INDEX_BTN_NOTES,
            CustLedger = ROW_INDEX_TIP_DLVRY_CHG,
            TextFields = ROW_INDEX_SVC_CHG,
            Receipts = ROW_INDEX_DISC_TAX,
            Totals = ROW_INDEX_CUST_INV_TOTAL,
            LineItemButtons = ROW_INDEX_REF_NUMBER
        }
    }
}

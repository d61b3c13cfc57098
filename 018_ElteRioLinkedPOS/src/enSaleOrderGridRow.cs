namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// Rows of the table that holds the sale order items grid in SaleOrderControl: the items
    /// toolbar, the grid, and the invoice notes under it.
    /// </summary>
    public enum enSaleOrderGridRow
    {
        GridToolbar = SaleOrderControl.ROW_INDEX_TOOLBAR,
        SaleOrderItems = SaleOrderControl.ROW_INDEX_GRID,
        InvoiceNotes = SaleOrderControl.ROW_INDEX_TXT_NOTES
    }
}

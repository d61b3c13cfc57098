/*
 * Delegate signature for handlers that receive a SupplierSelectionControl.
 */
namespace ElteRio.LinkedPOS
{
    public delegate void BrowseSupplierClickHandler(SupplierSelectionControl _Field);
}

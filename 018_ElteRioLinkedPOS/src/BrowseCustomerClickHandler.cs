/*
 * Delegate signature for handlers that receive a CustomerSelectionControl.
 */
namespace ElteRio.LinkedPOS
{
    public delegate void BrowseCustomerClickHandler(CustomerSelectionControl _Field);
}

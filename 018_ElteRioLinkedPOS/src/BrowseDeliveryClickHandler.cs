/*
 * Delegate signature for handlers that receive a DeliverySelectionControl.
 */
namespace ElteRio.LinkedPOS
{
    public delegate void BrowseDeliveryClickHandler(DeliverySelectionControl _Field);
}

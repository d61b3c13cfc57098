/*
 * Global delegate signature for handlers that receive a VMOrderDeliveryAddress record.
 */
using ElteRio.LinkedPOS.IntegrationKit;

public delegate void OrderDeliveryAddressSelected(VMOrderDeliveryAddress _OrderDeliveryAddress);

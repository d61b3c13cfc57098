/*
 * Global delegate signature for handlers that receive a VMAccounts record.
 */
using ElteRio.LinkedPOS.IntegrationKit;

public delegate void OrderCustomerChanged(VMAccounts _Customer);

/*
 * Global delegate signature for handlers that receive a VMRestuOrder record.
 */
using ElteRio.LinkedPOS.IntegrationKit;

public delegate void RestuOrderCancelled(VMRestuOrder _RestuOrder); 

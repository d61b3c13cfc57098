/*
 * Global parameterless delegate signature, declared with no arguments at all.
 */
using ElteRio.LinkedPOS.IntegrationKit;

public delegate void RestuOrderReset(); 

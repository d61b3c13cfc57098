/*
 * Global delegate signature for handlers that receive a SplitPaymentItemControl instance.
 */
using ElteRio.LinkedPOS;

public delegate void SplitPaymentItemDeleted(SplitPaymentItemControl _SplittedOrderItem);

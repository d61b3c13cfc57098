/*
 * Delegate signature for handlers that receive a SplitPaymentControl instance.
 */
using ElteRio.LinkedPOS;

public delegate void ItemSplitPaymentCompleted(SplitPaymentControl _SplittedOrderControl);

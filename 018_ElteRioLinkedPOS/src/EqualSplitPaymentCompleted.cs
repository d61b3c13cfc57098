/*
 * Delegate signature for handlers that receive an EqualSplitPaymentControl instance.
 */
using ElteRio.LinkedPOS;

public delegate void EqualSplitPaymentCompleted(EqualSplitPaymentControl _EqualSplitPaymentControl);

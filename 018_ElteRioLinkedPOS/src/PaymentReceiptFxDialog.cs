using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The foreign currency payment the payment dialogs open when the cashier picks "Foreign":
    /// the multi-currency dialog under the names its callers use. The account is the customer the
    /// receipts are taken from, and the total of received instruments is the local equivalent of
    /// every currency received.
    /// </summary>
    public class PaymentReceiptFxDialog : MultiCurrencyPaymentDialog
    {
        public int _DecimalPlaces
        {
            get { return DecimalPlaces; }
            set { DecimalPlaces = value; }
        }

        public VMAccounts _Account
        {
            get { return Customer; }
            set { Customer = value; }
        }

        public decimal _TotalOfRcvdInstruments
        {
            get { return _TotalAmount; }
        }
    }
}

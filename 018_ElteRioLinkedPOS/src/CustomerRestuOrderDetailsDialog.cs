namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The restaurant order details opened from a customer's ledger.
    /// </summary>
    public class CustomerRestuOrderDetailsDialog : RestuOrderDetailsDialog
    {
        public CustomerRestuOrderDetailsDialog(string _RestuOrderIdPK) : base(_RestuOrderIdPK)
        {
        }
    }
}

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The sale order details opened from a customer's ledger: the same view, without the return
    /// and exchange actions.
    /// </summary>
    public class CustomerSaleOrderDetailsDialog : SaleOrderDetailsDialog
    {
        public CustomerSaleOrderDetailsDialog(string _SaleOrderId) : base(_SaleOrderId)
        {
            m_AllowReturn = false;
        }
    }
}

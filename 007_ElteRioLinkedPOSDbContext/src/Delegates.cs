namespace ElteRio.LinkedPOS.DbContext
{
    /// <summary>
    /// Raised by CDbContext when the order routing engine sends or receives an online order; the
    /// handler gets the order as a row of the Orders table.
    /// </summary>
    public delegate void OnlineOrderSent(Orders _Order);
    public delegate void OnlineOrderRcvd(Orders _Order);
}

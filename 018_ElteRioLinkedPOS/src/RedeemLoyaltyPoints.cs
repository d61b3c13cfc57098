using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// dueAmount is passed by ref, so the handler lowers the amount due directly after redeeming
    /// points.
    /// </summary>
    public delegate void RedeemLoyaltyPoints(VMDiscountDefinitionSold loyaltyDiscount, ref decimal dueAmount);
}

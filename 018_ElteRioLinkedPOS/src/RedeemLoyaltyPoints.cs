using System.Windows.Forms;
using ElteRio.LinkedPOS.IntegrationKit;

namespace ElteRio.LinkedPOS
{
    /// <summary>
    /// The payment dialog passes the points the customer redeems; the handler applies them to the
    /// order and returns whether a loyalty discount applied.
    /// </summary>
    public delegate bool RedeemLoyaltyPoints(decimal points);
}

/*
 * Declares the OrderRcvd and OrderSent delegate types, each taking one Orders argument and
 * returning nothing.
 */
using ElteRio.Common;

namespace ElteRio.LinkedPOS.OrderRouting
{
    public delegate void OrderRcvd(Orders _Order);
    public delegate void OrderSent(Orders _Order);
}

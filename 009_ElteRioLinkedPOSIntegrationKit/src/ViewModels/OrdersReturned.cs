/*
 * OrdersReturned has no fields, and its constructor taking an Orders has an empty body.
 */
using ElteRio.Common;

using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class OrdersReturned
    {
        public OrdersReturned() { }

        public OrdersReturned(Orders _Order) { }
    }
}

/*
 * Orders has no fields, and both of its constructors have empty bodies.
 */
using ElteRio.Common;

using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class Orders
    {
        public Orders() { }
        public Orders(Orders _Order) { }
    }
}

/*
 * Holds one sale-order status lookup row: an integer key and a text id of at most 50 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class SaleOrderStatus : ViewModelBase
    {
        public int SaleOrderStatusIdPK { get; set; }

        [MaxLength(50)]
        public string SaleOrderStatusTextId { get; set; }
    }
}

/*
 * Holds one gift-voucher sold-status lookup row: an integer key, a text id and a name, with
 * neither string length-limited.
 */
using System.ComponentModel.DataAnnotations;

namespace ElteRio.LinkedPOS.IntegrationKit.ViewModels
{
    public class VMGiftVoucherSoldStatus : ViewModelBase
    {
        public int GiftVoucherSoldStatusIdPK { get; set; }
        public string GiftVoucherSoldStatusTextId { get; set; }
        public string GiftVoucherSoldStatusName { get; set; }
    }
}

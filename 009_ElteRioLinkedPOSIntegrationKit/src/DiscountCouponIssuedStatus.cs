/*
 * Carries one issued-status row for discount coupons: an integer key, a text id and a display
 * name.
 */
using System.ComponentModel.DataAnnotations;
using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class DiscountCouponIssuedStatus : ViewModels.ViewModelBase
    {
        public int DiscountCouponStatusIdPK { get; set; }
        public string DiscountCouponStatusTextId { get; set; }
        public string DiscountCouponStatusName { get; set; }
    }
}

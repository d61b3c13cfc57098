/*
 * Describes one order delivery status: its numeric id, text id, display name and a DisplayOrder
 * number.
 */
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMOrderDeliveryStatus : ViewModelBase
    {
        public int OrderDeliveryStatusIdPK { get; set; }

        public string OrderDeliveryStatusTextId { get; set; }

        public string OrderDeliveryStatusName { get; set; }

        public int DisplayOrder { get; set; }

    }
}

/*
 * Records the delivery of an order to an address. It keeps who delivered it and when it was
 * assigned and delivered, who received it, up to two witnesses with identity numbers, up to three
 * evidence images, a status and comments. The created and modified user and time are non-nullable,
 * while the assignment time, delivery time and delivering user id may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

using ElteRio.LinkedPOS.IntegrationKit.ViewModels;

using ElteRio.Common;

namespace ElteRio.LinkedPOS.IntegrationKit
{
    public class VMOrderDeliveryDetails : ViewModelBase
    {
        public string OrderDeliveryIdPK { get; set; }
        public string OrderIdFK { get; set; }
        public string OrderDeliveryAddressIdFK { get; set; }
        public string DeliveredByUserProfileIdFK { get; set; }
        public int? DeliveredBy { get; set; }
        public string DeliveredByFullName { get; set; }

        public DateTime? AssignedAtDateTime { get; set; }

        public DateTime? DeliveredAtDateTime { get; set; }

        public string ReceivedByFullName { get; set; }

        public string ReceivedByIdentityNumber { get; set; }

        public string Witness1FullName { get; set; }
        public string Witness1IdentityNumber { get; set; }

        public string Witness2FullName { get; set; }
        public string Witness2IdentityNumber { get; set; }

        /// <summary>
        /// The evidence images are raw byte arrays with no length limit here, and nothing checks
        /// their format.
        /// </summary>
        public byte[] EvidenceImage1 { get; set; }
        public byte[] EvidenceImage2 { get; set; }
        public byte[] EvidenceImage3 { get; set; }

        public int OrderDeliveryStatusIdFK { get; set; }
        public string OrderDeliveryStatusName { get; set; }

        public string Comments { get; set; }

        public int CreatedBy { get; set; }
        public string CreatedByFullName { get; set; }

        public DateTime CreatedAtDateTime { get; set; }

        public int ModifiedBy { get; set; }
        public string ModifiedByFullName { get; set; }

        public DateTime ModifiedAtDateTime { get; set; }

    }
}
